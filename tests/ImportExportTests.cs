using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The chain MainForm.RunImport and RunExport drive, as far as the hidden strings let it run.
/// </summary>
public class ImportExportTests
{
    [Fact]
    public void TheImportStopsInLoadXmlAndItsErrorReachesTheUser()
    {
        using (TestSetup setup = new TestSetup())
        {
            MainForm form = new MainForm(setup.Context);
            TestSetup.Call(form, "LoadSettings");
            TestSetup.Get<FileBrowseBox>(form, "fileBoxDocument").FileName = "FV";
            FileBrowseBox input = TestSetup.Get<FileBrowseBox>(form, "fileBoxInput");

            // Even a well-formed file fails inside the import. The user gets exactly one error,
            // and the importer keeps its own last error.
            input.FileName = setup.WriteFile("invoices.xml", "<invoices><invoice/></invoices>");
            Assert.False((bool)TestSetup.Call(form, "RunImport"));
            Assert.Equal(StringTable.Get(1835202116), Assert.Single(setup.Context.Errors));
            Assert.Equal(StringTable.hc(1835184819), TestSetup.Get<XmlInvoiceImporter>(form, "importer").GetLastError());

            // Malformed XML also fails, and the importer's last error is set from the string
            // table.
            input.FileName = setup.WriteFile("broken.xml", "<invoices>");
            Assert.False((bool)TestSetup.Call(form, "RunImport"));
            Assert.Equal(StringTable.hc(1835185486), TestSetup.Get<XmlInvoiceImporter>(form, "importer").GetLastError());
        }
    }

    [Fact]
    public void TheExportIsRefusedForLicenceTypeOne()
    {
        // The setup's config is rewritten to LicenseType=1, for which the export is refused with a
        // single warning.
        using (TestSetup setup = new TestSetup("LicenseType=2", "LicenseType=1"))
        {
            MainForm form = new MainForm(setup.Context);
            Assert.False((bool)TestSetup.Call(form, "RunExport"));
            Assert.Equal(StringTable.Get(1835188858), Assert.Single(setup.Context.Warnings));
        }
    }

    [Fact]
    public void BatchRunnerHandsEachFileToTheConverter()
    {
        using (TestSetup setup = new TestSetup())
        {
            // "b c.xml" contains a space, so the protocol must show that path whole.
            List<string> files = new List<string> { setup.WriteFile("a.xml", "<a/>"), setup.WriteFile("b c.xml", "<b/>") };
            BatchRunner runner = new BatchRunner(setup.Context, files, new Form(), "conversion.def");
            // Only RunBatch runs with the setup folder as the process-wide current directory. The
            // finally restores the old one even if it throws, so later tests are unaffected.
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = setup.Folder;
            try
            {
                Assert.True(runner.RunBatch());
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }

            // The processed names are also what the context logged, in the same order.
            Assert.Equal(2, runner.ProcessedFiles.Count);
            Assert.Equal(runner.ProcessedFiles, setup.Context.GetLog());
            // The second processed entry names a file in the setup folder. Its text holds both
            // input paths, the definition name, the host and the config path.
            string protocol = File.ReadAllText(Path.Combine(setup.Folder, runner.ProcessedFiles[1]));
            Assert.Contains("a=" + files[0], protocol);
            Assert.Contains("a=" + files[1], protocol);
            Assert.Contains("fn=conversion.def", protocol);
            Assert.Contains("pp=localhost", protocol);
            Assert.Contains("p=" + setup.ConfigPath, protocol);
        }
    }

    [Fact]
    public void BatchRunnerStopsWhenTheConverterCannotStart()
    {
        // With the converter folder pointing nowhere, the batch stops after the first file and the
        // archive name comes from the string table.
        using (TestSetup setup = new TestSetup("ConverterFolder=" + TestSetup.ToolsFolder, "ConverterFolder=missing"))
        {
            List<string> files = new List<string> { setup.WriteFile("a.xml", "<a/>"), setup.WriteFile("b.xml", "<b/>") };
            BatchRunner runner = new BatchRunner(setup.Context, files, new Form(), string.Empty);
            Assert.False(runner.RunBatch());
            Assert.Equal(StringTable.Get(1835172720), runner.ArchiveName);
            Assert.Single(runner.ProcessedFiles);
        }
    }

    [Fact]
    public void ForImportTypeTwoAWorkFolderThatCannotBeSyncedLeavesNothingToConvert()
    {
        // With ImportType=2 the work folder has to be synced first. When that fails, RunBatch
        // still returns true but processes nothing.
        using (TestSetup setup = new TestSetup("ImportType=1", "ImportType=2"))
        {
            BatchRunner runner = new BatchRunner(setup.Context, new List<string> { setup.WriteFile("a.xml", "<a/>") }, new Form(), string.Empty);
            Assert.True(runner.RunBatch());
            Assert.Empty(runner.ProcessedFiles);
        }
    }
}
