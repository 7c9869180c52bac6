using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class EntryEditTests
{
    /// <summary>
    /// Builds a record whose name is three spaces, so a save meets a name that is blank but not
    /// empty.
    /// </summary>
    private static InvoiceRecord Record(ExportContext context)
    {
        DataTable entries = new DataTable("Entries");
        entries.Columns.Add("Id", typeof(int));
        entries.Columns.Add("Name");
        InvoiceRecord record = new InvoiceRecord(context, entries, 1, FormatCode.Adresar, calverio.ImportDataTypeEnum.VystaveneFaktury, "caption", "description");
        record.SetName("   ");
        return record;
    }

    [Fact]
    public void SaveRefusesAnEmptyNameAndAsksBeforeKeepingABlankPath()
    {
        using (TestSetup setup = new TestSetup())
        {
            InvoiceRecord record = Record(setup.Context);
            EntryEditForm form = new EntryEditForm();
            form.Entry = record;
            // Declining the blank-path question must keep the dialog open. Escape then cancels it,
            // and the record keeps its three-space name and empty path, so neither save wrote
            // anything back.
            setup.Context.Answer = DialogResult.No;
            DialogResult result = DialogResult.None;
            TestSetup.WithDialog(dialog =>
            {
                TestSetup.Call(dialog, "ulozit");
                // The first save, with only spaces in the name, gives exactly one error and no
                // question yet.
                Assert.Single(setup.Context.Errors);
                TestSetup.Get<TextBox>(dialog, "txtKomentar").Text = "name";
                TestSetup.Call(dialog, "ulozit");
                Assert.Single(setup.Context.Questions);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                TestSetup.Call(dialog, "dm_KeyDown", dialog, new KeyEventArgs(Keys.Escape));
            }, () => result = form.ShowDialog());

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("   ", record.GetName());
            Assert.Equal(string.Empty, record.GetFilePath());
        }
    }

    [Fact]
    public void TheBrowseButtonExportsTheRecordsListAndTakesThePathOnlyWhenExportSucceeds()
    {
        using (TestSetup setup = new TestSetup())
        {
            EntryEditForm form = new EntryEditForm();
            form.Entry = Record(setup.Context);
            // The path is set before the dialog opens, because a failed export must leave this
            // value in the box.
            form.Entry.SetFilePath("old.xml");
            TestSetup.WithDialog(dialog =>
            {
                FileBrowseBox path = TestSetup.Get<FileBrowseBox>(dialog, "fbxSoubor");
                Assert.Equal("old.xml", path.FileName);
                TestSetup.Call(dialog, "exportovat");
                // A successful export replaces the path with a file in the work folder named from
                // the string table. Its first row carries the code ADR.
                Assert.Equal(Path.Combine(setup.Context.GetWorkFolder(), StringTable.Get(1835146174) + ".xml"), path.FileName);
                DataTable exported = new DataTable();
                exported.ReadXml(path.FileName);
                Assert.Equal("ADR", exported.Rows[0]["Code"]);

                // Without hostdata.xml in the setup folder the export fails. The box keeps the
                // path typed in, and exactly one error is reported.
                File.Delete(Path.Combine(setup.Folder, "hostdata.xml"));
                path.FileName = "old.xml";
                TestSetup.Call(dialog, "exportovat");
                Assert.Equal("old.xml", path.FileName);
                Assert.Single(setup.Context.Errors);
                // Closes the dialog so ShowDialog returns.
                dialog.DialogResult = DialogResult.Cancel;
            }, () => form.ShowDialog());
        }
    }

    [Fact]
    public void KeyValueStoreKeepsItsEntriesThroughText()
    {
        KeyValueStore store = new KeyValueStore();
        store.SetValue("a", "1");
        store.SetValue("b", "2");
        // Setting an existing key replaces its value in place, so "a" stays at index 0.
        store.SetValue("a", "3");
        Assert.Equal(0, store.IndexOfKey("a"));
        Assert.Equal(-1, store.IndexOfKey("c"));

        KeyValueStore copy = new KeyValueStore();
        // Newlines before and after the text are ignored on load.
        copy.LoadFromText(Environment.NewLine + store.ToText() + Environment.NewLine);
        Assert.Equal(store.ToText(), copy.ToText());
        // Each pair is written as key, separator, value and newline, in the order the keys were
        // first set.
        Assert.Equal("a" + StringTable.Get(1835178695) + "3" + Environment.NewLine + "b" + StringTable.Get(1835178695) + "2" + Environment.NewLine, copy.ToText());

        // Both lines of a duplicated key are kept. IndexOfKey gives the first, and SetValue
        // changes only that one.
        copy.LoadFromText("b" + StringTable.Get(1835178695) + "first" + Environment.NewLine + "b" + StringTable.Get(1835178695) + "second");
        Assert.Equal(0, copy.IndexOfKey("b"));
        copy.SetValue("b", "new");
        Assert.StartsWith("b" + StringTable.Get(1835178695) + "new" + Environment.NewLine + "b", copy.ToText());
    }
}
