/*
 * Drives MainForm's wizard by calling its private methods through TestSetup in the order Load
 * would, then reads its controls and fields back. Each test builds its own TestSetup, whose
 * RecordingContext collects errors, warnings and questions so the assertions can count them. Modal
 * dialogs the form opens are answered by TestSetup.WithDialog, which finds the open modal form on
 * a timer and sets its DialogResult.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The wizard's pages behind the licence check, from MainForm's own methods as Load reaches them.
/// </summary>
public class WizardTests
{
    /// <summary>
    /// Runs LoadSettings and then MovePage with false, the steps Load takes once past the licence
    /// check, leaving the form on its first page with Back disabled.
    /// </summary>
    private static MainForm OpenWizard(TestSetup setup)
    {
        MainForm form = new MainForm(setup.Context);
        TestSetup.Call(form, "LoadSettings");
        TestSetup.Call(form, "MovePage", false);
        return form;
    }

    [Fact]
    public void NextAndBackMoveThroughThePagesAndCheckTheInputFile()
    {
        using (TestSetup setup = new TestSetup())
        {
            MainForm form = OpenWizard(setup);
            WizardTabs tabs = TestSetup.Get<WizardTabs>(form, "tabControl1");
            FileBrowseBox input = TestSetup.Get<FileBrowseBox>(form, "fileBoxInput");
            Assert.False(TestSetup.Get<Button>(form, "buttonBack").Enabled);

            // GoNext from the first page needs no input and lands on tabSource.
            TestSetup.Call(form, "GoNext");
            Assert.Same(TestSetup.Get<TabPage>(form, "tabSource"), tabs.CurrentPage);

            // A blank name only warns and a missing file gives an error; in both cases the page
            // stays on tabSource, and each list is expected to hold exactly one message.
            input.FileName = " ";
            TestSetup.Call(form, "GoNext");
            Assert.Single(setup.Context.Warnings);
            input.FileName = Path.Combine(setup.Folder, "missing.xml");
            TestSetup.Call(form, "GoNext");
            Assert.Single(setup.Context.Errors);
            Assert.Same(TestSetup.Get<TabPage>(form, "tabSource"), tabs.CurrentPage);

            // Only an existing file lets GoNext pass to tabIO, whose rate boxes the test expects
            // to hold 21 and 12.
            input.FileName = setup.WriteFile("invoices.xml", "<invoices/>");
            TestSetup.Call(form, "GoNext");
            Assert.Same(TestSetup.Get<TabPage>(form, "tabIO"), tabs.CurrentPage);
            Assert.Equal(21m, TestSetup.Get<NumericInput>(form, "numericRateOne").Value);
            Assert.Equal(12m, TestSetup.Get<NumericInput>(form, "numericRateTwo").Value);

            // Back is enabled here because tabSource is not the first page.
            TestSetup.Call(form, "GoBack");
            Assert.Same(TestSetup.Get<TabPage>(form, "tabSource"), tabs.CurrentPage);
            Assert.True(TestSetup.Get<Button>(form, "buttonBack").Enabled);
        }
    }

    [Fact]
    public void PageValuesAreSavedOnCloseAndReadOnTheNextStartAndTemporaryFilesGo()
    {
        using (TestSetup setup = new TestSetup())
        {
            MainForm form = OpenWizard(setup);
            TestSetup.Get<FileBrowseBox>(form, "fileBoxInput").FileName = "next.xml";
            TestSetup.Get<FileBrowseBox>(form, "fileBoxDocument").FileName = "FV2";
            TestSetup.Get<ComboBox>(form, "comboBoxLookup").SelectedIndex = (int)LookupKind.ciPlatce;
            TestSetup.Get<CheckBox>(form, "checkBoxItemThree").Checked = true;
            TestSetup.Set(form, "itemSixKey", "units");
            // StorePageSettings copies the page values into the settings; ReleaseResources must
            // then save them and delete the files listed as temporary, which the File.Exists check
            // and the reopened form confirm.
            TestSetup.Call(form, "StorePageSettings");
            string temporary = setup.WriteFile("report.tmp", "x");
            setup.Context.GetTemporaryFiles().Add(temporary);

            TestSetup.Call(form, "ReleaseResources");

            Assert.False(File.Exists(temporary));
            // A new context on the same configuration, without Initialize, reads the saved values
            // back, and ShowPageSettings puts them into the controls.
            RecordingContext next = new RecordingContext(setup.ConfigPath);
            next.LoadConfig(setup.ConfigPath);
            MainForm reopened = new MainForm(next);
            TestSetup.Call(reopened, "LoadSettings");
            TestSetup.Call(reopened, "ShowPageSettings");
            Assert.Equal("next.xml", TestSetup.Get<FileBrowseBox>(reopened, "fileBoxInput").FileName);
            Assert.Equal("FV2", TestSetup.Get<FileBrowseBox>(reopened, "fileBoxDocument").FileName);
            Assert.Equal((int)LookupKind.ciPlatce, TestSetup.Get<ComboBox>(reopened, "comboBoxLookup").SelectedIndex);
            Assert.True(TestSetup.Get<CheckBox>(reopened, "checkBoxItemThree").Checked);
            // buttonItemThree is enabled because its check box was stored as checked, while
            // checkBoxItemOne was never checked and stays off.
            Assert.True(TestSetup.Get<Button>(reopened, "buttonItemThree").Enabled);
            Assert.False(TestSetup.Get<CheckBox>(reopened, "checkBoxItemOne").Checked);
            Assert.Equal("units", TestSetup.Get<string>(reopened, "itemSixKey"));
        }
    }

    [Fact]
    public void AnItemButtonKeepsTheTableTheUserSavesAndTheImporterLoadsIt()
    {
        using (TestSetup setup = new TestSetup())
        {
            MainForm form = OpenWizard(setup);
            // The drive action names the table and fills it; moving the current cell onto the
            // new-row line leaves no added row as the current one when OK closes the dialog.
            TestSetup.WithDialog(dialog =>
            {
                GridDialog grid = (GridDialog)dialog;
                grid.NameBox.Text = "units";
                ((DataTable)grid.Grid.DataSource).Rows.Add("ks", "pcs");
                ((DataTable)grid.Grid.DataSource).Rows.Add("m", "metre");
                grid.Grid.CurrentCell = grid.Grid.Rows[grid.Grid.NewRowIndex].Cells[0];
                dialog.DialogResult = DialogResult.OK;
            }, () => TestSetup.Call(form, "EditItemTwo"));
            // On OK, the name typed into the dialog becomes itemTwoKey; on Cancel, as next,
            // itemOneKey stays empty.
            Assert.Equal("units", TestSetup.Get<string>(form, "itemTwoKey"));

            TestSetup.WithDialog(dialog => dialog.DialogResult = DialogResult.Cancel, () => TestSetup.Call(form, "EditItemOne"));
            Assert.Equal(string.Empty, TestSetup.Get<string>(form, "itemOneKey"));

            // ItemLoader reads a saved table by name and item format, with Source and Target
            // columns holding the two rows. The same name under ItemOne finds nothing, so Load
            // gives false and an empty table.
            ItemLoader loader = new ItemLoader(setup.Context, "units", FormatCode.ItemTwo, calverio.ImportDataTypeEnum.VystaveneFaktury);
            Assert.True(loader.Load());
            Assert.Equal(2, loader.GetTable().Rows.Count);
            Assert.Equal("pcs", loader.GetTable().Select("Source = 'ks'")[0]["Target"]);
            Assert.Equal("metre", loader.GetTable().Select("Source = 'm'")[0]["Target"]);
            ItemLoader otherItem = new ItemLoader(setup.Context, "units", FormatCode.ItemOne, calverio.ImportDataTypeEnum.VystaveneFaktury);
            Assert.False(otherItem.Load());
            Assert.Equal(0, otherItem.GetTable().Rows.Count);
        }
    }

    [Fact]
    public void TheDocumentButtonPutsThePickedCodeInTheBoxOrShowsWhyItCannot()
    {
        using (TestSetup setup = new TestSetup())
        {
            MainForm form = OpenWizard(setup);
            FileBrowseBox document = TestSetup.Get<FileBrowseBox>(form, "fileBoxDocument");
            // Picking row 1 puts FV2, the second document, into the box.
            TestSetup.WithDialog(dialog =>
            {
                DataGridView grid = ((GridDialog)dialog).Grid;
                grid.CurrentCell = grid.Rows[1].Cells[1];
                dialog.DialogResult = DialogResult.OK;
            }, () => TestSetup.Call(form, "SelectDocument"));
            Assert.Equal("FV2", document.FileName);

            // Breaking hostdata.xml makes SelectDocument report that the file could not be read.
            // Because it runs without WithDialog, the test only ends if no modal dialog opens, and
            // the box keeps FV2.
            File.WriteAllText(Path.Combine(setup.Folder, "hostdata.xml"), "<HostData><broken>");
            TestSetup.Call(form, "SelectDocument");
            Assert.Contains("could not be read", Assert.Single(setup.Context.Errors));
            Assert.Equal("FV2", document.FileName);
        }
    }

    [Fact]
    public void TheLicencePanelShowsExpiryNoticesAndARefusedRecheckChangesNothing()
    {
        // Three expiries cover the cases: 60 days keeps the initial colour and text, 10 days falls
        // under the 30-day notice, and -1 is expired.
        foreach (int days in new[] { 10, -1, 60 })
        {
            string expiry = DateTime.Now.Date.AddDays(days).ToString("yyyy-MM-dd");
            // The sample's expiry entry is replaced with today plus days, in the same yyyy-MM-dd
            // form.
            using (TestSetup setup = new TestSetup("ExpirationDate=2027-12-31", "ExpirationDate=" + expiry))
            {
                MainForm form = OpenWizard(setup);
                Label notice = TestSetup.Get<Label>(form, "labelLicenseEnd");
                Color initialColor = notice.BackColor;
                string initialText = notice.Text;
                TestSetup.Call(form, "ShowLicenseInfo");
                // Expired shows a light red panel and a red date, under 30 days a yellow panel;
                // otherwise the panel keeps its look and the date is dark green.
                Color expected = days < 0 ? Color.FromArgb(255, 174, 136) : days < 30 ? Color.FromArgb(255, 255, 89) : initialColor;
                Assert.Equal(expected, notice.BackColor);
                Assert.Equal(days < 0 ? Color.Red : Color.DarkGreen, TestSetup.Get<Label>(form, "labelExpDate").ForeColor);
                Assert.Equal(days < 0 ? StringTable.Get(1835188356) : days < 30 ? StringTable.Get(1835204189) : initialText, notice.Text);
                Assert.Equal("DEMO", TestSetup.Get<Label>(form, "labelDataSource").Text);

                if (days == 10)
                {
                    // RecheckLicense asks once and RecordingContext answers Yes; the refused
                    // renewal only warns and leaves the panel colour as it was.
                    TestSetup.Call(form, "RecheckLicense");
                    Assert.Single(setup.Context.Questions);
                    Assert.Contains("refused the renew request", Assert.Single(setup.Context.Warnings));
                    Assert.Equal(expected, notice.BackColor);
                }
            }
        }
    }

    [Fact]
    public void TheActivationDialogConfirmsOnlyWithOk()
    {
        foreach (DialogResult answer in new[] { DialogResult.OK, DialogResult.Cancel })
        {
            // This dialog needs no TestSetup; the timer closes it with the given result, and Run
            // gives true only for OK.
            ActivationDialog dialog = new ActivationDialog("title", "SAMPLE", DateTime.Now, "KEY-123456", "0001", false, null, false);
            bool confirmed = false;
            TestSetup.WithDialog(form => form.DialogResult = answer, () => confirmed = dialog.Run());
            Assert.Equal(answer == DialogResult.OK, confirmed);
        }
    }
}
