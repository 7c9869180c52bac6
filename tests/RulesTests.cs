/*
 * Checks the helpers the import jobs lean on, one rule per test. Tests that touch files or
 * configuration run inside a TestSetup, which copies the sample configuration into a fresh
 * temporary folder and deletes it on dispose. The others call static helpers or
 * AppServices.Instance directly.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

/// <summary>
/// The rules the jobs rest on.
/// </summary>
public class RulesTests
{
    [Fact]
    public void IniSettingsKeepEachTypeAndGiveTheDefaultForWhatIsMissingOrUnreadable()
    {
        using (TestSetup setup = new TestSetup())
        {
            // The sub folder does not exist yet, so reading 42 back later shows that the folder
            // gets created on the way.
            string path = Path.Combine(setup.Folder, "sub", "test.ini");
            IniSettings settings = new IniSettings(path, true);
            // With false as the last argument the writes stay in memory, and the file appears only
            // after Save, as the next assertion checks.
            settings.Write("A", "number", 42, false);
            settings.Write("A", "text", "one=two", false);
            settings.Write("B", "flag", true, false);
            Assert.False(File.Exists(path));
            settings.Save();

            IniSettings read = new IniSettings(path, true);
            // Section and key are matched without regard to case: written as A/number, read back
            // as a/NUMBER.
            Assert.Equal(42, read.Read("a", "NUMBER", 0));
            // The second '=' inside the value survives the write and the read.
            Assert.Equal("one=two", read.Read("A", "text", string.Empty));
            Assert.True(read.Read("B", "flag", false));
            // A stored value that does not parse as the default's type yields the default:
            // "one=two" is no int, so 7 comes back, and no bool, so true.
            Assert.Equal(7, read.Read("A", "text", 7));
            Assert.True(read.Read("A", "text", true));
            Assert.Equal("none", read.Read("C", "text", "none"));
            read.Close();
            // After Close every key reads as missing and gives its default.
            Assert.Equal(0, read.Read("A", "number", 0));
        }
    }

    [Fact]
    public void TheLicenceChecksRefuseAnExpiredOrUnregisteredLicenceAndAnotherDataSource()
    {
        string message;
        // Expiry is inclusive: a licence ending today passes, and one ending yesterday fails with
        // a message mentioning expiry.
        Assert.True(FileUtils.Check(DateTime.Now.Date, "id", out message));
        Assert.False(FileUtils.Check(DateTime.Now.Date.AddDays(-1), "id", out message));
        Assert.Contains("expired", message);
        // An empty registration id fails even with a valid date.
        Assert.False(FileUtils.Check(DateTime.Now.Date, string.Empty, out message));
        // The data-source overload ignores case, so DEMO matches demo but not OTHER.
        Assert.True(FileUtils.Check("DEMO", "demo", out message));
        Assert.False(FileUtils.Check("DEMO", "OTHER", out message));
    }

    [Fact]
    public void RoundingGoesUpOrDownToTheGivenDecimals()
    {
        // RoundUp moves toward positive infinity at the given decimals: 10.01 becomes 11 or 10.1,
        // and -10.99 becomes -10, not -11.
        Assert.Equal(11m, RoundingHelper.RoundUp(10.01m, 0));
        Assert.Equal(10.1m, RoundingHelper.RoundUp(10.01m, 1));
        Assert.Equal(-10m, RoundingHelper.RoundUp(-10.99m, 0));
        // RoundDown moves toward negative infinity, so -10.01 becomes -11.
        Assert.Equal(10m, RoundingHelper.RoundDown(10.99m, 0));
        Assert.Equal(10.9m, RoundingHelper.RoundDown(10.99m, 1));
        Assert.Equal(-11m, RoundingHelper.RoundDown(-10.01m, 0));
        // A value already at the requested precision is left as it is.
        Assert.Equal(5m, RoundingHelper.RoundUp(5m, 2));
    }

    [Fact]
    public void SyncFolderCopiesNewFilesAndRefusesAMissingFolder()
    {
        using (TestSetup setup = new TestSetup())
        {
            string from = Path.Combine(setup.Folder, "from");
            string to = Path.Combine(setup.Folder, "to");
            Directory.CreateDirectory(from);
            File.WriteAllText(Path.Combine(from, "a.xml"), "new");
            Directory.CreateDirectory(to);
            File.WriteAllText(Path.Combine(to, "a.xml"), "old");
            // Backdating the target's copy by a day makes the source file the newer one.
            File.SetLastWriteTimeUtc(Path.Combine(to, "a.xml"), DateTime.UtcNow.AddDays(-1));

            Assert.True(FileUtils.SyncFolder(from, to, 20));
            Assert.Equal("new", File.ReadAllText(Path.Combine(to, "a.xml")));
            // A missing source folder gives false rather than an exception.
            Assert.False(FileUtils.SyncFolder(Path.Combine(setup.Folder, "missing"), to, 20));
        }
    }

    [Fact]
    public void FileValidatorFindsTheConvertersFileOrSaysWhichIsMissing()
    {
        using (TestSetup setup = new TestSetup())
        {
            // TestSetup points the tools folder at build/tools, so the converter is found there
            // and GetPath returns that full path.
            FileValidator found = new FileValidator(setup.Context, "m2h.exe");
            Assert.True(found.Validate());
            Assert.Equal(Path.Combine(TestSetup.ToolsFolder, "m2h.exe"), found.GetPath());
            FileValidator missing = new FileValidator(setup.Context, "missing.def");
            Assert.False(missing.Validate());
            // For a missing file, the error names the path that was looked up.
            Assert.Contains(missing.GetPath(), missing.GetError());
        }
    }

    [Fact]
    public void HostQueriesGiveNullOneRowOrSeveral()
    {
        using (TestSetup setup = new TestSetup())
        {
            QueryConnection connection = setup.Context.GetSettings();
            // Of the sample's two Xml rows, only FV2 is expected to meet both conditions.
            FilterSpec oneCode = QueryService.cw.acj(new[] { "Code LIKE 'FV%'", "Name LIKE '%second%'" });
            QueryResult one = QueryService.aci(connection, "Xml", oneCode, null, null, 0, -1);
            Assert.Equal(1, one.vx);
            Assert.Equal("FV2", one.vy("Code").apj());
            // Without a filter, two rows are expected; passing 1 and 1 instead of 0 and -1 is
            // expected to yield FV2 as the Code.
            Assert.Equal(2, QueryService.aci(connection, "Xml", null, null, null, 0, -1).vx);
            Assert.Equal("FV2", QueryService.aci(connection, "Xml", null, null, null, 1, 1).vy("Code").apj());
            // A filter that matches nothing and a list name that does not exist both give null
            // rather than an empty result.
            Assert.Null(QueryService.aci(connection, "Xml", QueryService.cw.acj(new[] { "Code = 'none'" }), null, null, 0, -1));
            Assert.Null(QueryService.aci(connection, "NoSuchList", null, null, null, 0, -1));
        }
    }

    [Fact]
    public void PartnerIdsTellTheEmptyOneFromANewOne()
    {
        // The empty id and the empty string both count as empty, a new id does not, and two new
        // ids differ.
        Assert.True(AppServices.Instance.IsEmptyPartnerId(AppServices.Instance.GetEmptyPartnerId()));
        Assert.True(AppServices.Instance.IsEmptyPartnerId(string.Empty));
        Assert.False(AppServices.Instance.IsEmptyPartnerId(AppServices.Instance.NewPartnerId()));
        Assert.NotEqual(AppServices.Instance.NewPartnerId(), AppServices.Instance.NewPartnerId());
    }
}
