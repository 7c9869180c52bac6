using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using lcdgv;
using Xunit;

/// <summary>
/// The overview dialog as DialogLauncher opens it, on a table with the dialog's columns handed in
/// through the importer's SetHeaderTable.
/// </summary>
public class ResultsFormTests
{
    /// <summary>
    /// Three rows with the statuses zadny, chyba and neimportovano. The read-only dialog lists all
    /// three. The editable one leaves out "c", the neimportovano row.
    /// </summary>
    private static XmlInvoiceImporter ImporterWithEmails(ExportContext context)
    {
        DataTable emails = new DataTable("Emails");
        emails.Columns.Add("Text");
        emails.Columns.Add("Num3", typeof(int));
        emails.Columns.Add("File");
        emails.Columns.Add("File2");
        emails.Columns.Add("Text2");
        emails.Columns.Add("EmailType", typeof(int));
        emails.Rows.Add("b", 0, "", "", "body b", (int)RowStatus.zadny);
        emails.Rows.Add("a", 0, "", "", "body a", (int)RowStatus.chyba);
        emails.Rows.Add("c", 0, "", "", "body c", (int)RowStatus.neimportovano);
        XmlInvoiceImporter importer = new XmlInvoiceImporter(context);
        importer.SetHeaderTable(emails);
        return importer;
    }

    /// <summary>
    /// Opens the dialog as DialogLauncher does, runs use on it, then closes it.
    /// </summary>
    private static void WithResultsForm(ExportContext context, XmlInvoiceImporter importer, bool readOnly, Action<ResultsForm> use)
    {
        DialogLauncher launcher = new DialogLauncher(context, importer, readOnly);
        TestSetup.WithDialog(form =>
        {
            try
            {
                // CloseForm runs in finally, so the dialog closes even when an assertion inside
                // use throws, and OpenDialog can return.
                use((ResultsForm)form);
            }
            finally
            {
                TestSetup.Call(form, "CloseForm");
            }
        }, launcher.OpenDialog);
    }

    private static string[] ReportedTexts(string pdf)
    {
        // The first line is skipped as a header. The first tab-separated field of each other line
        // is the row's Text.
        return File.ReadAllLines(pdf).Skip(1).Select(line => line.Split('\t')[0]).ToArray();
    }

    [Fact]
    public void PrintHandsTheListedRowsToTheReportTool()
    {
        using (TestSetup setup = new TestSetup())
        {
            foreach (bool readOnly in new[] { true, false })
            {
                // The context's temporary-file list is shared by both passes, so it is cleared to
                // count only this pass's files.
                setup.Context.GetTemporaryFiles().Clear();
                WithResultsForm(setup.Context, ImporterWithEmails(setup.Context), readOnly, form =>
                {
                    Assert.Equal(readOnly ? 3 : 2, TestSetup.Get<LCGrid>(form, "resultsGrid").dgwMain.Rows.Count);
                    TestSetup.Call(form, "printButton_Click", form, EventArgs.Empty);
                    // The form must be enabled again once printing is done.
                    Assert.True(form.Enabled);
                });
                Assert.Empty(setup.Context.Errors);
                List<string> files = setup.Context.GetTemporaryFiles();
                // Printing leaves two temporary files: the first mentions the printer URL, the
                // second holds the listed rows with their schema.
                Assert.Equal(2, files.Count);
                Assert.Contains("printerurl", File.ReadAllText(files[0]));
                Assert.Equal(readOnly ? 3 : 2, ReadRows(files[1]));
            }
        }
    }

    private static int ReadRows(string dataFile)
    {
        DataSet data = new DataSet();
        data.ReadXml(dataFile, XmlReadMode.ReadSchema);
        return data.Tables[0].Rows.Count;
    }

    [Fact]
    public void SavePdfWritesTheRowsInTheGridsOrderOrOnlyTheMarkedOnes()
    {
        using (TestSetup setup = new TestSetup())
        {
            string pdf = Path.Combine(setup.Folder, "emails.pdf");
            WithResultsForm(setup.Context, ImporterWithEmails(setup.Context), false, form =>
            {
                LCGrid grid = TestSetup.Get<LCGrid>(form, "resultsGrid");
                // The export follows the grid's current sort, not the table's row order.
                grid.dgwMain.Sort(grid.dgwMain.Columns["Text"], ListSortDirection.Ascending);
                Assert.True((bool)TestSetup.Call(form, "ExportReport", pdf));
                Assert.Equal(new[] { "a", "b" }, ReportedTexts(pdf));

                grid.dgwMain.Sort(grid.dgwMain.Columns["Text"], ListSortDirection.Descending);
                Assert.True((bool)TestSetup.Call(form, "ExportReport", pdf));
                Assert.Equal(new[] { "b", "a" }, ReportedTexts(pdf));

                // Once a row is marked, only marked rows are written. Row 1 of the descending view
                // is "a".
                grid.ToggleRow(1);
                Assert.True((bool)TestSetup.Call(form, "ExportReport", pdf));
                Assert.Equal(new[] { "a" }, ReportedTexts(pdf));
            });
            Assert.Empty(setup.Context.Errors);
        }
    }

    [Fact]
    public void AReportToolThatCannotStartIsReportedAndTheFormComesBack()
    {
        // With the report tool's folder missing, the error names Print_iReport.exe and the form
        // comes back enabled.
        using (TestSetup setup = new TestSetup("ReportToolFolder=" + TestSetup.ToolsFolder, "ReportToolFolder=missing"))
        {
            WithResultsForm(setup.Context, ImporterWithEmails(setup.Context), true, form =>
            {
                TestSetup.Call(form, "PrintEmails");
                Assert.True(form.Enabled);
            });
            Assert.Contains("Print_iReport.exe", Assert.Single(setup.Context.Errors));
        }
    }

    [Fact]
    public void OpenAttachmentsWarnsWithoutFilesAndOpensEachProtocolFile()
    {
        using (TestSetup setup = new TestSetup())
        {
            XmlInvoiceImporter importer = ImporterWithEmails(setup.Context);
            // With no processed codes, the button only warns.
            WithResultsForm(setup.Context, importer, false, form => TestSetup.Call(form, "openAttachmentsButton_Click", form, EventArgs.Empty));
            Assert.Single(setup.Context.Warnings);

            string[] opened = { Path.Combine(setup.Folder, "opened1"), Path.Combine(setup.Folder, "opened2") };
            foreach (string marker in opened)
            {
                // Each protocol is a shell script that creates a marker file, so its opening can
                // be seen on disk. chmod makes it runnable.
                string protocol = setup.WriteFile(Path.GetFileName(marker) + ".sh", "#!/bin/sh\ntouch " + marker + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + protocol).WaitForExit();
                importer.GetProcessedCodes().Add(protocol);
            }
            WithResultsForm(setup.Context, importer, false, form => TestSetup.Call(form, "OpenAttachments"));
            // The scripts run as separate processes, so the test polls up to 50 × 100 ms = 5 s for
            // both markers.
            for (int wait = 0; wait < 50 && !opened.All(File.Exists); wait++)
            {
                Thread.Sleep(100);
            }
            Assert.All(opened, marker => Assert.True(File.Exists(marker)));
            Assert.Empty(setup.Context.Errors);
        }
    }
}
