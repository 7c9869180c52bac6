/*
 * Startup reads the saved settings before the licence check, so the input box holds the INI value
 * even though Startup returns false and records exactly one error.
 */
using Xunit;

public class StartupTests
{
    [Fact]
    public void StartupLoadsConfigAndSettingsThenStopsAtTheLicenceRefusal()
    {
        using (TestSetup setup = new TestSetup())
        {
            setup.WriteFile("settings.ini", "[Import]\n" + StringTable.Get(1835189478) + "=saved.xml\n");
            MainForm form = new MainForm(setup.Context);

            Assert.False((bool)TestSetup.Call(form, "Startup"));

            Assert.Equal("saved.xml", TestSetup.Get<FileBrowseBox>(form, "fileBoxInput").FileName);
            string refusal = Assert.Single(setup.Context.Errors);
            Assert.Contains("refused the check request", refusal);
        }
    }
}
