/*
 * Shows the importer's header table in a grid and the current row's Text2 column in a read-only
 * text box below it. The session passed to SetSession supplies the importer, the context
 * (temporary folders, report tool folder, messages) and the read-only flag, so it must be set
 * before Load runs InitializeGrid. Printing and PDF saving both go through ExportReport, which
 * writes two XML files to a temporary folder, runs an external tool on them and waits for it while
 * the form is disabled. After the export, activateTimer fires once and ActivateWindow brings the
 * form back to the front. Each toolbar action first stops that timer so a pending tick cannot pull
 * the form forward in the middle of it.
 */
using lcdgv;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Dialog that lists the e-mail rows from GetImporter().GetHeaderTable(), shows the body of the current row and
/// can hand the list to an external report tool. The session must be set before the form loads.
/// </summary>
internal sealed class ResultsForm : Form
{
    private BindingSource bindingSource;
    private IContainer components;
    private LCGrid resultsGrid;
    private ToolStrip toolStrip;
    private ToolStripButton closeButton;
    private Panel bottomPanel;
    private Label captionLabel;
    private Panel headerPanel;
    private TextBox emailTextBox;
    private Panel textPanel;
    private ToolStripButton printButton;
    private ToolStripButton savePdfButton;
    /// <summary>
    /// Used as a one-shot timer: StartActivateTimer enables it, and its first tick (after the 2000
    /// ms interval set in InitializeComponent) disables it again.
    /// </summary>
    private System.Windows.Forms.Timer activateTimer;
    private ToolStripButton openAttachmentsButton;
    /// <summary>
    /// Holds the session; it stays null until SetSession is called, and every action on the form
    /// dereferences it.
    /// </summary>
    private DialogLauncher session;

    #region

    /// <summary>
    /// ActivateWindow uses this to change the foreground lock timeout around its
    /// SetForegroundWindow call.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern bool SystemParametersInfo(uint uiAction, uint uiParam, uint pvParam, uint fWinIni);

    // Api definitions:
    [DllImport("user32.dll")]
    public static extern bool SetForegroundWindow(IntPtr hWnd);
    /// <summary>
    /// Restores a minimized window before it is brought to the foreground.
    /// </summary>
    [DllImport("User32.dll")]
    private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
    #endregion

    public ResultsForm()
    {
        this.InitializeComponent();
    }

    public DialogLauncher GetSession()
    {
        return this.session;
    }

    public void SetSession(DialogLauncher session)
    {
        this.session = session;
    }

    private void ResultsForm_Load(object sender, EventArgs e)
    {
        this.InitializeGrid();
    }

    private void InitializeGrid()
    {
        // The attachments button is hidden in read-only mode, so OpenAttachments is reachable only
        // when the session is writable.
        this.openAttachmentsButton.Visible = !this.GetSession().GetReadOnly();
        this.resultsGrid.InterlockingSignal = "Přehled e-mailů";
        this.resultsGrid.AddColumn("Text", "Předmět", true, 100);
        this.resultsGrid.AddColumn("Num3", "Přílohy", true, 80);
        this.resultsGrid.AddColumn("File", "Příloha 1", true, 200);
        this.resultsGrid.AddColumn("File2", "Příloha 2", true, 200);
        this.resultsGrid.AddColumn("Text2", "Text", true, 300);
        // The last column added (Text2) takes the remaining width of the grid.
        this.resultsGrid.dgwMain.Columns[this.resultsGrid.dgwMain.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.resultsGrid.AllowSelectRows = true;
        this.resultsGrid.dgwMain.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgwMain_CellFormatting);
        this.bindingSource = new BindingSource();
        // The grid and emailTextBox share this one BindingSource, so moving to another row in the
        // grid shows that row's Text2 in the text box.
        this.bindingSource.DataSource = this.GetSession().GetImporter().GetHeaderTable();
        this.resultsGrid.dgwMain.DataSource = this.bindingSource;
        this.emailTextBox.DataBindings.Add("Text", this.bindingSource, "Text2");
        // The filter set here is also reused by ExportReport when no rows are selected, so the
        // export matches the rows the grid shows.
        if (!this.GetSession().GetReadOnly())
        {
            // Outside read-only mode, rows not imported are hidden. In read-only mode all rows
            // are shown.
            this.bindingSource.Filter = string.Format("EmailType <> {0}", (int)RowStatus.neimportovano);
        }
    }

    private void closeButton_Click(object sender, System.EventArgs e)
    {
        this.CloseForm();
    }

    private void CloseForm()
    {
        this.StopActivateTimer();
        // Setting DialogResult closes a form shown with ShowDialog; this form only ever returns
        // Cancel.
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    private void dgwMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        // Header cells have index -1 and are skipped.
        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
        {
            // Only data-bound rows are coloured; a row whose bound item is not a DataRowView keeps
            // its default colour.
            DataRowView rowView = this.resultsGrid.MainGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (rowView != null)
            {
                Color foreColor = System.Drawing.Color.Black;
                // Rows with an error or not imported are drawn red, every other row black.
                if ((int)rowView["EmailType"] == (int)RowStatus.chyba || (int)rowView["EmailType"] == (int)RowStatus.neimportovano)
                {
                    foreColor = System.Drawing.Color.Red;
                }
                e.CellStyle.ForeColor = foreColor;
            }
        }
    }

    private void printButton_Click(object sender, EventArgs e)
    {
        this.PrintEmails();
    }

    private void PrintEmails()
    {
        this.StopActivateTimer();
        // An empty output path makes ExportReport use the printer path: data source type
        // "printerurl" and the PrintMailView temporary folder.
        this.ExportReport(string.Empty);
    }

    private void savePdfButton_Click(object sender, EventArgs e)
    {
        this.SavePdf();
    }

    private void SavePdf()
    {
        this.StopActivateTimer();
        SaveFileDialog SaveFileDialog = new SaveFileDialog();
        SaveFileDialog.Filter = "PDF soubor (*.pdf)|*.pdf";
        SaveFileDialog.FilterIndex = 0;
        // If the dialog is cancelled, nothing is exported.
        if (SaveFileDialog.ShowDialog() != DialogResult.OK)
            return;
        // The PDF is opened with its associated application only when ExportReport returns true.
        // Any failure to open it, including a file the tool never produced, is ignored by the
        // empty catch.
        if (this.ExportReport(SaveFileDialog.FileName))
        {
            ProcessStartInfo ProcessStartInfo = new ProcessStartInfo();
            ProcessStartInfo.FileName = SaveFileDialog.FileName;
            try
            {
                Process.Start(ProcessStartInfo);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Writes a one-row info data set, which tells the tool the mode, the RW.exe path, the printer
    /// and the output file, and a copy of the rows to report. It then runs Print_iReport.exe on
    /// both files. It returns false only when writing one of the files fails.
    /// </summary>
    private bool ExportReport(string OutputFile)
    {
        DataTable DataSourceInfoTable;
        DataRow DataSourceInfoTableRow;
        string xmlDataSourceFileName, xmlInputDataSourceFileName;
        ProcessStartInfo ProcessStartInfo;
        bool OutputFileNameIsPresent = !string.IsNullOrEmpty(OutputFile);
        // The folder is selected before GetTemporaryFolder is read below, so each mode writes its
        // files into its own folder.
        this.GetSession().GetContext().SelectTemporaryFolder(OutputFileNameIsPresent ? "Integrated_Reports_PrintMail_TempFolder" : "Integrated_Reports_PrintMailView_TempFolder", false);
        string PrinterUNCName = string.Empty;
        // Reads the default printer's name; if that throws, an empty name is passed as Parameter1.
        PrinterSettings printerSettings = new PrinterSettings();
        try
        {
            PrinterUNCName = printerSettings.PrinterName;
        }
        catch
        {
        }

        DataSet DataSourceInfoFile = new DataSet("DataSourceInfo");
        DataSourceInfoTable = new DataTable("DataSourceInfoRow");
        DataSourceInfoTable.Columns.Add("DataSourceType", typeof(string));
        DataSourceInfoTable.Columns.Add("Parameter0", typeof(string));
        DataSourceInfoTable.Columns.Add("Parameter1", typeof(string));
        DataSourceInfoTable.Columns.Add("Parameter2", typeof(int));
        DataSourceInfoTable.Columns.Add("Parameter3", typeof(int));
        DataSourceInfoTable.Columns.Add("Parameter4", typeof(int));
        DataSourceInfoTable.Columns.Add("Parameter5", typeof(string));
        DataSourceInfoFile.Tables.Add(DataSourceInfoTable);
        DataSourceInfoTableRow = DataSourceInfoTable.NewRow();
        // For example, SavePdf with a chosen path gives "rptfile" with that path in Parameter5,
        // and printing gives "printerurl" with an empty Parameter5.
        DataSourceInfoTableRow["DataSourceType"] = OutputFileNameIsPresent ? "rptfile" : "printerurl";
        DataSourceInfoTableRow["Parameter0"] = this.GetSession().GetContext().GetReportToolFolder() + "\\RW.exe";
        DataSourceInfoTableRow["Parameter1"] = PrinterUNCName;
        DataSourceInfoTableRow["Parameter2"] = 1;
        DataSourceInfoTableRow["Parameter3"] = 9999;
        DataSourceInfoTableRow["Parameter4"] = 1;
        DataSourceInfoTableRow["Parameter5"] = OutputFile;
        DataSourceInfoTable.Rows.Add(DataSourceInfoTableRow);

        DataSet DataSourceFile = new DataSet("DataSource");
        // Clone copies only the schema. ImportRow below then adds the chosen rows with their
        // column types and values.
        DataTable DataSourceTable = this.GetSession().GetImporter().GetHeaderTable().Clone();
        DataSourceFile.Tables.Add(DataSourceTable);
        DataRow[] selectedRows;
        // Rows selected in the grid take precedence. Otherwise every row passing the grid's filter
        // is exported, sorted the same way as the grid. For example, a descending sort on Text
        // gives the sort expression "Text DESC". An unset filter (read-only mode) selects every
        // row.
        if (this.resultsGrid.SelectedCount > 0)
        {
            selectedRows = this.resultsGrid.SelectedRows;
        }
        else
        {
            string sortExpression = string.Empty;
            if (!string.IsNullOrEmpty(this.resultsGrid.SortedColumnName))
                sortExpression = string.Format("{0} {1}", this.resultsGrid.SortedColumnName, (this.resultsGrid.SortStyle == System.Windows.Forms.SortOrder.Descending ? "DESC" : "ASC"));

            selectedRows = this.GetSession().GetImporter().GetHeaderTable().Select(this.bindingSource.Filter, sortExpression);
        }

        foreach (DataRow each in selectedRows)
        {
            DataSourceTable.ImportRow(each);
        }

        // A new GUID for each file means repeated exports never reuse a file name.
        xmlDataSourceFileName = this.GetSession().GetContext().GetTemporaryFolder() + System.Guid.NewGuid().ToString();
        xmlInputDataSourceFileName = this.GetSession().GetContext().GetTemporaryFolder() + System.Guid.NewGuid().ToString();

        try
        {
            DataSourceInfoFile.WriteXml(xmlDataSourceFileName, XmlWriteMode.WriteSchema);
        }
        catch (Exception E)
        {
            this.GetSession().GetContext().ShowError(string.Format("Nepodařilo se vytvořit soubor '{0}'.{1}{1}{2}", xmlDataSourceFileName, System.Environment.NewLine, E.Message));
            // On a write failure the method returns false before anything is registered in GetTemporaryFiles()
            // or the form is disabled.
            return false;
        }

        try
        {
            DataSourceFile.WriteXml(xmlInputDataSourceFileName, XmlWriteMode.WriteSchema);
        }
        catch (Exception E)
        {
            this.GetSession().GetContext().ShowError(string.Format("Nepodařilo se vytvořit soubor '{0}'.{1}{1}{2}", xmlInputDataSourceFileName, System.Environment.NewLine, E.Message));
            return false;
        }

        // Both files are registered and the list is saved only after both writes have succeeded.
        this.GetSession().GetContext().GetTemporaryFiles().Add(xmlDataSourceFileName);
        this.GetSession().GetContext().GetTemporaryFiles().Add(xmlInputDataSourceFileName);

        this.GetSession().GetContext().SaveTemporaryFileList();
        // DoEvents lets pending messages run before the form is disabled and the UI thread blocks
        // in WaitForExit.
        System.Windows.Forms.Application.DoEvents();
        this.Enabled = false;

        ProcessStartInfo = new ProcessStartInfo();
        ProcessStartInfo.FileName = this.GetSession().GetContext().GetReportToolFolder() + "\\Print_iReport.exe";
        // The info file is passed first and the data file second, each one quoted.
        ProcessStartInfo.Arguments = string.Format("\"{0}\" \"{1}\"", xmlDataSourceFileName, xmlInputDataSourceFileName);

        try
        {
            using (Process reportProcess = Process.Start(ProcessStartInfo))
            {
                // The UI thread is blocked until the tool exits. Any exception from starting or
                // waiting, for example a missing executable, is reported through ShowError instead
                // of ending the export.
                reportProcess.WaitForInputIdle();
                reportProcess.WaitForExit();
            }
        }
        catch (Exception E)
        {
            this.GetSession().GetContext().ShowError(string.Format("Nepodařilo se spustit aplikaci '{0}'.{1}{1}{2}", ProcessStartInfo.FileName, System.Environment.NewLine, E.Message));
        }

        // Runs whether or not the tool started. The result is true whenever both XML files were
        // written, and the activation timer brings the form back about 2 s later.
        this.Enabled = true;
        this.StartActivateTimer();

        return true;
    }

    private void StartActivateTimer()
    {
        this.activateTimer.Enabled = true;
    }

    private void StopActivateTimer()
    {
        this.activateTimer.Enabled = false;
        // Also clears TopMost in case ActivateWindow was interrupted between its two TopMost
        // assignments.
        this.TopMost = false;
    }

    private void ActivateWindow()
    {
        try
        {

            // The restore and foreground steps run only for a minimized window; the TopMost toggle
            // below runs in every case.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                const uint SPI_SETFOREGROUNDLOCKTIMEOUT = 0x00002001;
                const int SW_SHOWNORMAL = 1;
                const uint SPIF_UPDATEINIFILE = 0x1;
                const uint SPIF_SENDCHANGE = 0x2;
                uint oldTimeout = 200000;

                // The foreground lock timeout is set to 0 so that SetForegroundWindow is not
                // blocked. Afterwards it is set to the fixed 200000 held in oldTimeout, not to a
                // value read from the system. Both flags save the setting to the user profile and
                // broadcast the change.
                SystemParametersInfo(SPI_SETFOREGROUNDLOCKTIMEOUT, 0, 0, SPIF_UPDATEINIFILE | SPIF_SENDCHANGE);
                ShowWindowAsync(this.Handle, SW_SHOWNORMAL);
                SetForegroundWindow(this.Handle);
                SystemParametersInfo(SPI_SETFOREGROUNDLOCKTIMEOUT, oldTimeout, oldTimeout, SPIF_UPDATEINIFILE | SPIF_SENDCHANGE);
            }
            // Switching TopMost on and then off raises the window above the others without leaving
            // it pinned on top.
            this.TopMost = true;
            this.TopMost = false;
        }
        catch { }
    }

    private void activateTimer_Tick(object sender, EventArgs e)
    {
        // Disabling the timer first makes each StartActivateTimer produce a single activation.
        this.activateTimer.Enabled = false;
        this.ActivateWindow();
    }

    private void openAttachmentsButton_Click(object sender, EventArgs e)
    {
        this.OpenAttachments();
    }

    private void OpenAttachments()
    {
        this.StopActivateTimer();
        // Each entry of GetProcessedCodes is handed to the shell as a file to open. An empty list
        // only shows a warning.
        if (this.GetSession().GetImporter().GetProcessedCodes().Count == 0)
        {
            this.GetSession().GetContext().ShowWarning("Není vybrána příloha k emailové zprávě!");
            return;
        }
        foreach (string attachment in this.GetSession().GetImporter().GetProcessedCodes())
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = attachment;
            try
            {
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                this.GetSession().GetContext().ShowError(string.Format("Nepodařilo se vytvořit soubor '{0}'.{1}{1}{2}", attachment, System.Environment.NewLine, ex.Message));
                // The first failure stops the loop, so the remaining entries are not opened.
                return;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // The timer is created with components, so disposing components also disposes the timer.
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the designer layout: a toolstrip on top, the grid filling the middle and a bottom
    /// panel holding the read-only multiline text box. It wires the button Click, timer Tick and
    /// form Load handlers. The grid columns, the binding and the CellFormatting handler are added
    /// later by InitializeGrid.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsForm));
            this.resultsGrid = new lcdgv.LCGrid();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.savePdfButton = new System.Windows.Forms.ToolStripButton();
            this.openAttachmentsButton = new System.Windows.Forms.ToolStripButton();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.textPanel = new System.Windows.Forms.Panel();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.captionLabel = new System.Windows.Forms.Label();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.activateTimer = new System.Windows.Forms.Timer(this.components);
            this.toolStrip.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.textPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // resultsGrid
            // 
            this.resultsGrid.AllowInsertKeyForSelectRows = false;
            this.resultsGrid.AllowRowHeaderClickForSelectRows = true;
            this.resultsGrid.AllowSearch = true;
            this.resultsGrid.AllowSelectColumns = true;
            this.resultsGrid.AllowSelectRows = false;
            this.resultsGrid.AllowSortColumns = true;
            this.resultsGrid.AllowSpaceBarKeyForSelectRows = false;
            this.resultsGrid.AllowUserEditCells = false;
            this.resultsGrid.AlwaysVisibleColNames = ((System.Collections.Generic.List<string>)(resources.GetObject("ol.AlwaysVisibleColNames")));
            this.resultsGrid.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
            this.resultsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsGrid.FirstVisibleDisplayIndexForMoveCursor = 0;
            this.resultsGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.resultsGrid.FullRowGridColor = System.Drawing.Color.FromArgb(176, 196, 222);
            this.resultsGrid.FullText = false;
            this.resultsGrid.InterlockingSignal = null;
            this.resultsGrid.Location = new System.Drawing.Point(0, 25);
            this.resultsGrid.Name = "resultsGrid";
            this.resultsGrid.PrimaryGUIDKeyName = "uiId";
            this.resultsGrid.SelectionGridColor = System.Drawing.Color.FromArgb(0, 32, 96);
            this.resultsGrid.Size = new System.Drawing.Size(1155, 612);
            this.resultsGrid.TabIndex = 5;
            this.resultsGrid.UseClasicDataGridViewMouseWheel = false;
            this.resultsGrid.UseMoveCursorRightAfterEnterKeyPress = false;
            this.resultsGrid.UseSimpleBackColor = false;
            this.resultsGrid.VisibleFullTextButton = true;
            this.resultsGrid.VisibleSearchColumnCaption = true;
            this.resultsGrid.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeButton,
            this.printButton,
            this.savePdfButton,
            this.openAttachmentsButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1155, 25);
            this.toolStrip.TabIndex = 4;
            this.toolStrip.Text = "toolStrip1";
            // 
            // closeButton
            // 
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("dk.Image")));
            this.closeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(57, 22);
            this.closeButton.Text = "Zavřít";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // printButton
            // 
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("oq.Image")));
            this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(72, 22);
            this.printButton.Text = "Vyčistit";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // savePdfButton
            // 
            this.savePdfButton.Image = ((System.Drawing.Image)(resources.GetObject("os.Image")));
            this.savePdfButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.savePdfButton.Name = "savePdfButton";
            this.savePdfButton.Size = new System.Drawing.Size(84, 22);
            this.savePdfButton.Text = "Uložit PDF";
            this.savePdfButton.Click += new System.EventHandler(this.savePdfButton_Click);
            // 
            // openAttachmentsButton
            // 
            this.openAttachmentsButton.Image = ((System.Drawing.Image)(resources.GetObject("ku.Image")));
            this.openAttachmentsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openAttachmentsButton.Name = "openAttachmentsButton";
            this.openAttachmentsButton.Size = new System.Drawing.Size(193, 22);
            this.openAttachmentsButton.Text = "Otevřít vybrané přílohy";
            this.openAttachmentsButton.Click += new System.EventHandler(this.openAttachmentsButton_Click);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.textPanel);
            this.bottomPanel.Controls.Add(this.captionLabel);
            this.bottomPanel.Controls.Add(this.headerPanel);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 637);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1155, 113);
            this.bottomPanel.TabIndex = 6;
            // 
            // textPanel
            // 
            this.textPanel.Controls.Add(this.emailTextBox);
            this.textPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPanel.Location = new System.Drawing.Point(0, 28);
            this.textPanel.Name = "textPanel";
            this.textPanel.Padding = new System.Windows.Forms.Padding(12, 6, 0, 6);
            this.textPanel.Size = new System.Drawing.Size(1155, 85);
            this.textPanel.TabIndex = 2;
            // 
            // emailTextBox
            // 
            this.emailTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.emailTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailTextBox.Location = new System.Drawing.Point(12, 6);
            this.emailTextBox.Multiline = true;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.ReadOnly = true;
            this.emailTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.emailTextBox.Size = new System.Drawing.Size(1143, 73);
            this.emailTextBox.TabIndex = 1;
            // 
            // captionLabel
            // 
            this.captionLabel.AutoSize = true;
            this.captionLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.captionLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.captionLabel.Location = new System.Drawing.Point(6, 6);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(214, 15);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.Text = "ol";
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(1155, 28);
            this.headerPanel.TabIndex = 0;
            // 
            // activateTimer
            // 
            this.activateTimer.Interval = 2000;
            this.activateTimer.Tick += new System.EventHandler(this.activateTimer_Tick);
            // 
            // ResultsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1155, 750);
            this.Controls.Add(this.resultsGrid);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "ResultsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Přehled e-mailu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ResultsForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.textPanel.ResumeLayout(false);
            this.textPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
}
