/*
 * Runs a wizard window that takes the user from license checks, through choosing an XML source
 * file and import options, to importing it and then exporting and batch-processing the result.
 * Navigation moves a page index forward or back over tab pages whose headers are hidden, and
 * GoNext does the work tied to the page being left before it advances. Options for each data type
 * live in parallel arrays indexed by the selected data type. They are loaded from an INI file at
 * startup, copied to and from the options page controls, and written back when the form closes.
 * The importer created by the import step is kept in a field and reused by the result pages, the
 * export step and the detail dialogs. A timer clears the form's initial top-most setting after it
 * is shown and brings the window forward once.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using calverio;

/// <summary>
/// Zakladni okno importu, glavni sekvenci srovna okna
/// a procedury, ktere predstavuji jednotlive kroky.
/// Zabrazuje prubeh akce, starosti o okno formulare.
/// </summary>
internal sealed class MainForm : Form
{
	/// <summary>
	/// True while code copies stored values into the controls. The check-box handlers test it so
	/// that each assignment does not re-run UpdateItemButtons, which is called once at the end
	/// instead.
	/// </summary>
	private bool isLoading;

	/// <summary>
	/// Null before the first import and replaced by each RunImport call that gets past the
	/// document-code check. The result pages, RunExport and the detail dialogs all read the
	/// importer from the last import.
	/// </summary>
	private XmlInvoiceImporter importer;

	/// <summary>
	/// This array and the next seven hold one entry per ImportDataTypeEnum member, indexed by the
	/// data type combo's SelectedIndex. They are allocated in LoadSettings, so every method that
	/// uses them depends on LoadSettings having run first.
	/// </summary>
	private int[] lookupKinds;

	private string[] documentCodes;

	private bool[] itemOneEnabled;

	private bool[] itemTwoEnabled;

	private bool[] itemThreeEnabled;

	private bool[] itemFourEnabled;

	private bool[] itemFiveEnabled;

	private bool[] itemSixEnabled;

	/// <summary>
	/// Each of the six item keys is a single value shared by every data type, unlike the enabled
	/// flags, and the keys are read and written in their own INI section.
	/// </summary>
	private string itemOneKey;

	private string itemTwoKey;

	private string itemThreeKey;

	private string itemFourKey;

	private string itemFiveKey;

	private string itemSixKey;

	private IContainer components;

	private WizardTabs tabControl1;

	private TabPage tabIntroduction;

	private PictureBox pictureBoxSecurity;

	private System.Windows.Forms.Timer timerTopMost;

	private Label labelIntro;

	private Panel panelLicenseInfo;

	private LinkLabel linkContact;

	private Label labelDataSource;

	private Label labelVersion;

	private Label labelDataSourceCaption;

	private Label labelVersionCaption;

	private TabPage tabProcess;

	private Label labelProcessTitle;

	private ToolTip toolTip1;

	private PictureBox pictureBoxProcess;

	private Label labelProcessNote;

	private Label labelProcessStatus;

	private LinkLabel linkHelp;

	private LinkLabel linkLicenseCheck;

	private Label labelExpDate;

	private Label labelExpDateLabel;

	private Panel panelLicenseEnd;

	private Label labelLicenseEnd;

	private Label labelHelp;

	private TabPage tabSource;

	private GroupBox groupBoxType;

	private ComboBox comboBoxType;

	private GroupBox groupBoxFile;

	private TabPage tabExport;

	private Panel panelControls;

	private Button buttonNext;

	private Button buttonCancel;

	private Button buttonBack;

	private PictureBox pictureBoxSource;

	private Label labelSourceIntro;

	private Label labelSourceNote;

	private LinkLabel linkSourceHelp;

	private TabPage tabIO;

	private Label labelIOIntro;

	private GroupBox groupBoxOptions;

	private ComboBox comboBoxLookup;

	private FileBrowseBox fileBoxInput;

	private GroupBox groupBoxItems;

	private Button buttonItemOne;

	private CheckBox checkBoxItemOne;

	private Button buttonItemSix;

	private CheckBox checkBoxItemSix;

	private Button buttonItemFive;

	private CheckBox checkBoxItemFive;

	private Button buttonItemFour;

	private CheckBox checkBoxItemFour;

	private Button buttonItemThree;

	private CheckBox checkBoxItemThree;

	private Button buttonItemTwo;

	private CheckBox checkBoxItemTwo;

	private Label labelItemsWarning;

	private Label labelLookup;

	private Label labelDocument;

	private FileBrowseBox fileBoxDocument;

	private NumericInput numericRateOne;

	private Label labelRateThree;

	private NumericInput numericRateThree;

	private Label labelRateTwo;

	private NumericInput numericRateTwo;

	private Label labelRateOne;

	private LinkLabel linkInputHelp;

	private Label labelItemsInfo;

	private Label labelSuffixThree;

	private Label labelSuffixTwo;

	private Label labelSuffixOne;

	private TabPage tabImportResult;

	private Label labelResultHeader;

	private Button buttonShowImport;

	private Label labelResultInfo;

	private PictureBox pictureBoxResult;

	private Label labelErrorCount;

	private Label labelErrorCaption;

	private Label labelCount;

	private Label labelCountCaption;

	private Label labelExportHeader;

	private PictureBox pictureBoxExport;

	private Button buttonShowUnmatched;

	private Label labelUnmatchedCount;

	private Label labelUnmatchedCaption;

	private Label labelIssueDate;

	private Label labelIssueDateCaption;

	private Label labelExportInfo;

	/// <summary>
	/// Set by the constructor through SetContext and passed to every helper object this form
	/// creates.
	/// </summary>
	private ExportContext context;

	/// <summary>
	/// These native calls are used only by RestoreWindow, to bring a minimized window to the front.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SystemParametersInfo")] public static extern bool SystemParametersInfo
		(UInt32 uiAction, UInt32 uiParam, UInt32 pvParam, UInt32 fWinIni);
	[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")] public static extern bool SetForegroundWindow(IntPtr hWnd);
	[DllImport("User32.dll", EntryPoint = "ShowWindowAsync")] static extern bool ShowWindowAsync(IntPtr hWnd,int nCmdShow);

	public MainForm(ExportContext context)
	{
		// Stores the context before building controls. The context is initialized and used later,
		// by Startup from the Load event.
		SetContext(context); InitializeComponent();
	}

	public ExportContext GetContext()
	{
		return context;
	}

	public void SetContext(ExportContext value)
	{
		context = value;
	}

	/// <summary>
	/// Puvodni zahajovaci sekvence.
	/// Obsahuje inicializaci aplikace, nacteni konfigurace
	/// a kontrolu licence.
	/// </summary>
	private bool Startup()
	{
		bool result = false;
		// Each failed step returns false, and MainForm_Load then ends the process. LoadSettings
		// runs only after the runtime and configuration checks pass.
		GetContext().SetStatus(StringTable.Get(1835189330), false);
		GetContext().Initialize();
		Text = GetContext().GetTitle();
		if (!GetContext().CheckRuntime()) return result;
		if (!GetContext().LoadConfig(GetContext().GetConfigPath())) return result;
 		LoadSettings(); // nastaveni a nacteni dat u importu
		// The license is checked after the form's settings are loaded. On success, the license
		// panel on the first page is filled before the activation dialog appears.
		if (!GetContext().CheckLicense(false, false)) return result;
		ShowLicenseInfo(); // informace o licenci
		GetContext().SetStatus(StringTable.Get(1835189369), false);
		// The second-to-last flag passed to the dialog is true for every license type other than
		// 2. If the dialog's Run returns false, startup stops.
		ActivationDialog dialog = new ActivationDialog(StringTable.Get(1835189442), GetContext().GetProductCode(), GetContext().GetExpirationDate(),
		               GetContext().GetLicenseKey(), GetContext().GetSettings().GetLicenseNumber(), GetContext().GetLicenseType() != 2, this, false
		              );
		if (!dialog.Run()) return result;
		GetContext().SetStatus(StringTable.Get(1835189330), false);
		GetContext().CompleteStartup();
		// Processes pending window messages so that the form can paint before the Load event
		// finishes.
		Application.DoEvents();
		result = true;
		return result;
	}
	/// <summary>
	/// Prevede data z konfiguracniho dokumentu do
	/// formulare.
	/// </summary>
	private void LoadSettings()
	{
		// inicialilaze a nacteni konfigurace
		isLoading = true;
		// The data type index and the input path use the section named by the context settings.
		// The rates come from the context, not the INI file. The per-type values use key names
		// formatted with the type index, so type 0 and type 1 get separate keys.
		IniSettings settings = new IniSettings(GetContext().GetIniPath(), true);
		comboBoxType.SelectedIndex = settings.Read(GetContext().GetSettings().GetSection(), StringTable.Get(1835189459), 0);
		fileBoxInput.FileName = settings.Read(GetContext().GetSettings().GetSection(), StringTable.Get(1835189478), string.Empty);
		numericRateOne.Value = GetContext().GetRate(RateKind.First);
		numericRateTwo.Value = GetContext().GetRate(RateKind.Second);
		numericRateThree.Value = GetContext().GetRate(RateKind.Third);
		itemOneKey = settings.Read(StringTable.Get(1835189511), StringTable.Get(1835189516), string.Empty);
		itemTwoKey = settings.Read(StringTable.Get(1835189511), StringTable.Get(1835189554), string.Empty);
		itemThreeKey = settings.Read(StringTable.Get(1835189511), StringTable.Get(1835189581), string.Empty);
		itemFourKey = settings.Read(StringTable.Get(1835189511), StringTable.Get(1835189609), string.Empty);
		itemFiveKey = settings.Read(StringTable.Get(1835189511), StringTable.Get(1835189638), string.Empty);
		itemSixKey = settings.Read(StringTable.Get(1835189511), StringTable.Get(1835189661), string.Empty);
		// The array length follows the number of enum members, so adding a member to
		// ImportDataTypeEnum adds a slot and its own set of INI keys with no other change here.
		int count = System.Enum.GetNames(typeof(ImportDataTypeEnum)).Length;
		lookupKinds = new int[count];
		documentCodes = new string[count];
		itemOneEnabled = new bool[count];
		itemTwoEnabled = new bool[count];
		itemThreeEnabled = new bool[count];
		itemFourEnabled = new bool[count];
		itemFiveEnabled = new bool[count];
		itemSixEnabled = new bool[count];
		for (int index = 0; index < count; index++)
		{
			lookupKinds[index] = settings.Read(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835189691), index), 0);
			documentCodes[index] = settings.Read(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835189719), index), string.Empty);
			itemOneEnabled[index] = settings.Read(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835189741), index), false);
			itemTwoEnabled[index] = settings.Read(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835188744), index), false);
			itemThreeEnabled[index] = settings.Read(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835188768), index), false);
			itemFourEnabled[index] = settings.Read(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835188793), index), false);
			itemFiveEnabled[index] = settings.Read(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835188819), index), false);
			itemSixEnabled[index] = settings.Read(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835188839), index), false);
		}
		// UpdateItemButtons runs with the check boxes as they stand now. The per-type flags reach
		// the check boxes only when ShowPageSettings runs.
		UpdateItemButtons(); settings.Close();
		settings = null; isLoading = false;
	}
	/// <summary>
	/// Ulozi data z formulare do konfiguracniho dokumentu.
	/// </summary>
	private void SaveSettings()
	{
		// ulozeni data konfigurace
		IniSettings settings = new IniSettings(GetContext().GetIniPath(), true);
		// Writes the same keys that LoadSettings reads, so a key renamed in one method must be
		// renamed in the other. The rates are not written here.
		settings.Write(GetContext().GetSettings().GetSection(), StringTable.Get(1835189459), comboBoxType.SelectedIndex, false);
		settings.Write(GetContext().GetSettings().GetSection(), StringTable.Get(1835189478), fileBoxInput.FileName, false);
		settings.Write(StringTable.Get(1835189511), StringTable.Get(1835189516), itemOneKey, false);
		settings.Write(StringTable.Get(1835189511), StringTable.Get(1835189554), itemTwoKey, false);
		settings.Write(StringTable.Get(1835189511), StringTable.Get(1835189581), itemThreeKey, false);
		settings.Write(StringTable.Get(1835189511), StringTable.Get(1835189609), itemFourKey, false);
		settings.Write(StringTable.Get(1835189511), StringTable.Get(1835189638), itemFiveKey, false);
		settings.Write(StringTable.Get(1835189511), StringTable.Get(1835189661), itemSixKey, false);
		// Writes the values StorePageSettings last stored in the arrays. Edits on the options page
		// are therefore kept only after that page has been left through GoBack or GoNext.
		int count = System.Enum.GetNames(typeof(ImportDataTypeEnum)).Length;
		for (int index = 0; index < count; index++)
		{
			settings.Write(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835189691), index), lookupKinds[index], false);
			settings.Write(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835189719), index), documentCodes[index], false);
			settings.Write(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835189741), index), itemOneEnabled[index], false);
			settings.Write(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835188744), index), itemTwoEnabled[index], false);
			settings.Write(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835188768), index), itemThreeEnabled[index], false);
			settings.Write(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835188793), index), itemFourEnabled[index], false);
			settings.Write(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835188819), index), itemFiveEnabled[index], false);
			settings.Write(GetContext().GetSettings().GetSection(), string.Format(StringTable.Get(1835188839), index), itemSixEnabled[index], false);
		}
		settings.Save();
		settings.Close(); settings = null;
	}
	/// <summary>
	/// Prevede data z dokumentu do formulare pro konkretni zalozku.
	/// </summary>
	private void ShowPageSettings()
	{
		isLoading = true;
		// Needs a valid selection, because an index of -1 fails on the array access. The stored
		// lookup kind goes straight to a combo position, so it must be 0 to 3, matching the four
		// items of comboBoxLookup.
		int index = comboBoxType.SelectedIndex;
		comboBoxLookup.SelectedIndex = lookupKinds[index];
		fileBoxDocument.FileName = documentCodes[index];
		checkBoxItemOne.Checked = itemOneEnabled[index];
		checkBoxItemTwo.Checked = itemTwoEnabled[index];
		checkBoxItemThree.Checked = itemThreeEnabled[index];
		checkBoxItemFour.Checked = itemFourEnabled[index];
		checkBoxItemFive.Checked = itemFiveEnabled[index];
		checkBoxItemSix.Checked = itemSixEnabled[index];
		UpdateItemButtons();
		isLoading = false;
	}
	/// <summary>
	/// Z formulare vezme data.
	/// </summary>
	private void StorePageSettings()
	{
		// This is the reverse of ShowPageSettings. It is called when leaving the options page in
		// either direction.
		int index = comboBoxType.SelectedIndex;
		lookupKinds[index] = comboBoxLookup.SelectedIndex;
		documentCodes[index] = fileBoxDocument.FileName;
		itemOneEnabled[index] = checkBoxItemOne.Checked;
		itemTwoEnabled[index] = checkBoxItemTwo.Checked;
		itemThreeEnabled[index] = checkBoxItemThree.Checked;
		itemFourEnabled[index] = checkBoxItemFour.Checked;
		itemFiveEnabled[index] = checkBoxItemFive.Checked;
		itemSixEnabled[index] = checkBoxItemSix.Checked;
	}
	/// <summary>
	/// Podle nastaveni formulare zmeni Enabled jednotlivych
	/// tlacitek pro zadani hodnot atributu.
	/// </summary>
	private void UpdateItemButtons()
	{
		// Each edit button can be used only while its check box is ticked, so a key can be edited
		// only for an enabled item.
		buttonItemOne.Enabled = checkBoxItemOne.Checked;
		buttonItemTwo.Enabled = checkBoxItemTwo.Checked;
		buttonItemThree.Enabled = checkBoxItemThree.Checked;
		buttonItemFour.Enabled = checkBoxItemFour.Checked;
		buttonItemFive.Enabled = checkBoxItemFive.Checked;
		buttonItemSix.Enabled = checkBoxItemSix.Checked;
	}
	/// <summary>
	/// Spusti opakovaci procedurou.
	/// </summary>
	private void StartTopMostTimer()
	{
		timerTopMost.Enabled = true;
	}
	/// <summary>
	/// Zastavi opakovaci casovac. A dosadi nastaveni Vzdy navrchu na false.
	/// Tato procedura se vola vzdy pred otevrenim dialogoveho okna. Jinak se
	/// okno dostane vznad dialog.
	/// </summary>
	private void StopTopMost()
	{
		timerTopMost.Enabled = false;
		TopMost = false;
	}

	/// <summary>
	/// Reaguje na otevrneni okna zafixovanim na
	/// vrch.
	/// </summary>
	private void MainForm_Shown(object sender, EventArgs e)
	{
		// The form is created with TopMost set. This timer clears that setting after its interval
		// and brings the window forward.
		StartTopMostTimer();
	}

	/// <summary>
	/// Reaguje na zavreni okna - uvolneni promenych
	/// a souboru.
	/// </summary>
	private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		// Every close, including one started by CloseApplication, saves the settings and deletes
		// temporary files here.
		ReleaseResources();
	}

	private void CloseApplication()
	{
		// The settings are released before Close. Close raises FormClosed, which saves the form's
		// options through ReleaseResources.
		if (GetContext().GetSettings() != null)
			GetContext().GetSettings().Release();
		Close();
	}

	/// <summary>
	/// Uvolni vsechny deklarovane promenne a provede
	/// uvolneni vsech docasnych souboru.
	/// </summary>
	private void ReleaseResources()
	{
		SaveSettings();
		foreach (string temporaryFile in GetContext().GetTemporaryFiles())
		{
			// A file that cannot be deleted is skipped, so the remaining files are still tried.
			try { File.Delete(temporaryFile); }
			catch { }
		}
	}

	/// <summary>
	/// Uzavirani tlacitkem.
	/// </summary>
	private void buttonCancel_Click(object sender, EventArgs e)
	{
		CancelWizard();
	}

	/// <summary>
	/// Provede procedury nutne pri uzavirani.
	/// </summary>
	private void CancelWizard()
	{
		StopTopMost();
		CloseApplication();
	}

	/// <summary>
	/// Okno se minimalizovalo - je potreba
	/// jej do popreddi dat.
	/// </summary>
	private void timerTopMost_Tick(object sender, EventArgs e)
	{
		// StopTopMost also disables the timer, so each StartTopMostTimer call restores the window
		// once.
		StopTopMost();
		RestoreWindow();
	}

	/// <summary>
	/// Okno minimalizovano na konci procedura
	/// ukaze skryte okno.
	/// </summary>
	private void RestoreWindow()
	{
		try
		{
			// Ukaze okno pred ostatni okna:
			if (WindowState == FormWindowState.Minimized)
			{
				// Only a minimized window gets the native sequence. SystemParametersInfo is called
				// with one set of values before ShowWindowAsync and SetForegroundWindow, and with
				// another set after them.
				SystemParametersInfo(0x2001, 0, 0, 0x0003);
				ShowWindowAsync(this.Handle, 1);
				SetForegroundWindow(this.Handle);
				SystemParametersInfo(0x2001, 200000, 200000, 0x0003);
			}
			// Turning TopMost on and then straight off raises the window above the others once
			// without leaving it pinned. Any exception in this method is ignored.
			TopMost = true; TopMost = false;
		}
		catch { }
	}

	/// <summary>
	/// Procedura se spousti pri otevirani okna.
	/// Provede vse potrebne akce.
	/// </summary>
	private void MainForm_Load(object sender, EventArgs e)
	{
		// A failed startup ends the process with exit code 0 before any page is used. PageIndex is
		// already 0, so MovePage(false) does not move; it only sets the button captions and Back's
		// enabled state for the first page.
		if (!Startup()) System.Environment.Exit(0);
		MovePage(false);
	}

	/// <summary>
	/// Provede potrebne kontroly licence a export importovanych dat.
	/// </summary>
	bool RunExport()
	{
		bool result = false;
		InvoiceXmlExporter exporter;
		FileValidator validator;
		BatchRunner runner;
		string message = string.Empty;
		// License type 1 blocks export outright. Type 2 must pass the expiration check and, unless
		// the install is shared, a second check built from the data source and the database name.
		if (GetContext().GetLicenseType() == 1)
		{
			GetContext().ShowWarning(StringTable.Get(1835188858));
			return result;
		}
		if (GetContext().GetLicenseType() == 2 && !FileUtils.Check(GetContext().GetExpirationDate(), GetContext().GetRegisteredId(), out message))
		{
			System.Windows.Forms.MessageBox.Show(message, StringTable.Get(1835193820),
			                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
			return result;
		}
		if (GetContext().GetLicenseType() == 2 && GetContext().IsSharedInstall() == false && !FileUtils.Check(StringTable.Get(1835195531) + GetContext().GetDataSource(), GetContext().GetSettings().GetDatabaseName(), out message))
		{
			System.Windows.Forms.MessageBox.Show(message, StringTable.Get(1835193820),
			                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
			return result;
		}
		// The window title is saved before the export steps and restored after the batch run.
		string textTemp = this.Text;
		// Needs the importer from a successful RunImport. GoNext reaches this method only from the
		// import result page.
		exporter = new InvoiceXmlExporter(GetContext(), importer);
		if (!exporter.ExportAll())
		{
			GetContext().ShowError(exporter.GetOutputPath());
			return result;
		}
		validator = new FileValidator(GetContext(), StringTable.Get(1835189153));
		if (!validator.Validate())
		{
			GetContext().ShowError(validator.GetError());
			return result;
		}
		// The runner receives the files the exporter saved and the path the validator produced, so
		// the three steps must run in this order.
		runner = new BatchRunner(GetContext(), exporter.GetSavedFiles(), this, validator.GetPath());
		if (!runner.RunBatch())
		{
			GetContext().ShowError(runner.ArchiveName);
			return result;
		}
		// The runner's processed list goes back to the importer before MarkUnmatchedDocuments
		// runs. ShowExportResult later counts the header rows whose status is neimportovano.
		importer.SetProcessedCodes(runner.ProcessedFiles);
		this.Text = textTemp;
		if (!importer.MarkUnmatchedDocuments())
		{
			GetContext().ShowError(importer.GetLastError());
			return result;
		}
		result = true;
		return result;
	}

	private void BrowseInputFile()
	{
		Cursor = Cursors.WaitCursor;
		OpenFileDialog dialog = new OpenFileDialog();
		dialog.Filter = StringTable.Get(1835189170);
		dialog.FilterIndex = 0;
		// Only an OK result replaces the path; cancelling keeps the previous file.
		if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			fileBoxInput.FileName = dialog.FileName;
		UpdateItemButtons();
		Cursor = Cursors.Default;
	}

	private void ShowProcess(string title, string status, string note)
	{
		// Switches to the progress page and hides all three navigation buttons. It then processes
		// messages so the page paints before the caller starts long work on the UI thread.
		// ReturnToPage undoes this.
		labelProcessTitle.Text = title;
		labelProcessStatus.Text = status;
		labelProcessNote.Text = note;
		tabControl1.CurrentPage = tabProcess;
		buttonBack.Visible = false;
		buttonNext.Visible = false;
		buttonCancel.Visible = false;
		Application.DoEvents();
	}

	private void ReturnToPage(TabPage page)
	{
		// Called with the page the work started from, whether the work succeeded or not, so a
		// failure leaves the user where they were.
		tabControl1.CurrentPage = page;
		buttonBack.Visible = true;
		buttonNext.Visible = true;
		buttonCancel.Visible = true;
	}

	private void RecheckLicense()
	{
		StopTopMost();
		// Nothing changes unless the user answers Yes and the forced check succeeds. Only then is
		// the license panel redrawn.
		if (GetContext().ShowMessage(StringTable.Get(1835188253), StringTable.Get(1835188322),
		                             MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
			return;
		if (!GetContext().CheckLicense(true, true))
			return;
		ShowLicenseInfo();
	}

	private void ShowLicenseInfo()
	{
		labelVersion.Text = string.Format(StringTable.Get(1835188334), GetContext().GetVersion());
		labelDataSource.Text = GetContext().GetDataSource();
		// The expiry row and the warning panel start hidden and are shown only for license type 2.
		labelExpDateLabel.Visible = false;
		labelExpDate.Visible = false;
		panelLicenseEnd.Visible = false;
		if (GetContext().GetLicenseType() == 2)
		{
			labelExpDate.Text = GetContext().GetExpirationDate().ToShortDateString();
			labelExpDate.Visible = true;
			labelExpDateLabel.Visible = true;
			// If the expiry date is past, the date turns red, the warning panel is shown, and the
			// method returns before the softer check.
			if (DateTime.Now.Date > GetContext().GetExpirationDate())
			{
				labelExpDate.ForeColor = Color.Red;
				labelLicenseEnd.Text = StringTable.Get(1835188356);
				labelLicenseEnd.BackColor = Color.FromArgb(255, 174, 136);
				panelLicenseEnd.Visible = true;
				return;
			}
			labelExpDate.ForeColor = Color.DarkGreen;
			// Example: with expiry 20 days from today, today plus 30 days is later, so the yellow
			// panel shows; with expiry 45 days away, nothing extra shows. An expiry date equal to
			// today is not past, so it lands here and shows green with the warning.
			if (DateTime.Now.Date.AddDays(30d) > GetContext().GetExpirationDate())
			{
				labelLicenseEnd.Text = StringTable.Get(1835204189);
				labelLicenseEnd.BackColor = Color.FromArgb(255, 255, 89);
				panelLicenseEnd.Visible = true;
			}
		}
	}

	private void linkContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		OpenContact();
	}

	private void OpenContact()
	{
		StopTopMost();
		ProcessStartInfo info = new ProcessStartInfo();
		info.UseShellExecute = true;
		// Builds the target by filling a string-table template with the link's text and the window
		// title, then hands it to the shell.
		info.FileName = string.Format(StringTable.Get(1835203651), linkContact.Text, GetContext().GetTitle());
		Process.Start(info);
	}

	private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowMainHelp();
	}

	private void ShowMainHelp()
	{
		StopTopMost();
		Help.ShowHelp(this, GetContext().GetHelpFile(), StringTable.Get(1835203678));
	}

	private void linkLicenseCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		RecheckLicense();
	}

	private void buttonBack_Click(object sender, EventArgs e)
	{
		GoBack();
	}

	private void GoBack()
	{
		StopTopMost();
		// Leaving the options page stores its controls in the per-type arrays. The values then
		// reappear when the page is shown again and are written on close.
		if (tabControl1.CurrentPage == tabIO)
			StorePageSettings();
		MovePage(false);
	}

	private void buttonNext_Click(object sender, EventArgs e)
	{
		GoNext();
	}

	private void GoNext()
	{
		StopTopMost();
		bool result = false;
		// The page checks are separate ifs, not else-ifs. Each block that does work puts the
		// current page back to its own page, so only the block for the page being left runs, and
		// then MovePage(true) advances one page.
		if (tabControl1.CurrentPage == tabIntroduction)
		{
			// For license types other than 2, the license is checked again here. The result is not
			// used, and the wizard moves on either way.
			if (GetContext().GetLicenseType() != 2)
				GetContext().CheckLicense(false, true);
		}
		if (tabControl1.CurrentPage == tabSource)
		{
			// An empty or missing input file keeps the user on this page. Otherwise the options
			// page is filled for the selected data type.
			if (!CheckInputFile()) return;
			ShowPageSettings();
		}
		if (tabControl1.CurrentPage == tabIO)
		{
			// Storing first keeps the arrays in step with the options used for this import.
			StorePageSettings();
			ShowProcess(string.Empty, StringTable.Get(1835203693), string.Empty);
			result = RunImport();
			ReturnToPage(tabIO);
			// A failed or declined import stays on the options page. A successful one fills the
			// result page before moving to it.
			if (!result) return;
			ShowImportResult();
		}
		if (tabControl1.CurrentPage == tabImportResult)
		{
			ShowProcess(StringTable.Get(1835203778), string.Empty,
			            StringTable.Get(1835203881) + System.Environment.NewLine + StringTable.Get(1835204016));
			// The export runs behind the progress page. On success the export page is filled and
			// becomes the next page.
			result = RunExport();
			ReturnToPage(tabImportResult);
			if (!result) return;
			ShowExportResult();
		}
		MovePage(true);
	}

	private void MovePage(bool forward)
	{
		if (forward)
		{
			// The index is clamped at both ends, so extra calls on the first or last page only
			// refresh the buttons.
			if (tabControl1.PageIndex < tabControl1.TabCount - 1)
				tabControl1.PageIndex = tabControl1.PageIndex + 1;
		}
		else if (tabControl1.PageIndex > 0)
			tabControl1.PageIndex = tabControl1.PageIndex - 1;
		buttonBack.Text = StringTable.Get(1835203107);
		buttonBack.Enabled = tabControl1.PageIndex > 0;
		// On the last page, Next gets the caption the Cancel button is also given. The import
		// result page has its own caption, and every other page uses a third one.
		if (tabControl1.PageIndex >= tabControl1.TabCount - 1)
		{
			buttonNext.Text = StringTable.Get(1835187953);
			return;
		}
		if (tabControl1.CurrentPage == tabImportResult)
		{
			buttonNext.Text = StringTable.Get(1835203120);
			return;
		}
		buttonNext.Text = StringTable.Get(1835203145);
	}

	private bool CheckInputFile()
	{
		bool result = false;
		string fileName = fileBoxInput.FileName;
		// A path that is only whitespace counts as empty and gets a warning. A path that does not
		// exist gets an error naming it.
		if (string.IsNullOrEmpty(fileName.Trim()))
		{
			GetContext().ShowWarning(StringTable.Get(1835203164));
			return result;
		}
		if (!File.Exists(fileName))
		{
			GetContext().ShowError(string.Format(StringTable.Get(1835203204), fileName));
			return result;
		}
		result = true;
		return result;
	}

	private void ShowExportResult()
	{
		buttonShowUnmatched.Visible = false;
		labelUnmatchedCaption.Visible = false;
		labelUnmatchedCount.Visible = false;
		// Counts the rows the export did not import. Any such row turns the header red and shows
		// the count and the button that lists them.
		int count = importer.GetHeaderTable().Select(string.Format(StringTable.Get(1835173005), (int)RowStatus.neimportovano)).Length;
		if (count > 0)
		{
			labelExportHeader.Text = StringTable.Get(1835203272);
			labelExportHeader.BackColor = Color.FromArgb(192, 0, 0);
			buttonShowUnmatched.Visible = true;
			labelUnmatchedCount.Text = count.ToString();
			labelUnmatchedCaption.Visible = true;
			labelUnmatchedCount.Visible = true;
		}
		else
		{
			labelExportHeader.Text = StringTable.Get(1835203421);
			labelExportHeader.BackColor = Color.Green;
		}
		// Back and Next are hidden, so Cancel is the only way out of the export page.
		buttonBack.Visible = false;
		buttonNext.Visible = false;
	}

	private void ShowImportResult()
	{
		// The first matching check wins. Any row with an error makes the header red even when rows
		// with a warning also exist. Example: with 10 rows, 1 with an error and 3 with a warning,
		// the header is red and the error count shows 1.
		int total = importer.GetHeaderTable().Select().Length;
		int errors = importer.GetHeaderTable().Select(string.Format(StringTable.Get(1835173005), (int)RowStatus.chyba)).Length;
		int warnings = importer.GetHeaderTable().Select(string.Format(StringTable.Get(1835173005), (int)RowStatus.varovani)).Length;
		if (errors > 0)
		{
			labelResultHeader.Text = StringTable.Get(1835203488);
			labelResultHeader.BackColor = Color.FromArgb(192, 0, 0);
		}
		else if (warnings > 0)
		{
			labelResultHeader.Text = StringTable.Get(1835202635);
			labelResultHeader.BackColor = Color.FromArgb(255, 128, 0);
		}
		else
		{
			labelResultHeader.Text = StringTable.Get(1835202820);
			labelResultHeader.BackColor = Color.Green;
		}
		// The error count and its caption are shown only when at least one row has an error.
		// Warnings show only in the header colour.
		labelCount.Text = total.ToString();
		labelErrorCount.Text = errors.ToString();
		labelErrorCount.Visible = errors > 0;
		labelErrorCaption.Visible = errors > 0;
		// An issue date of DateTime.MinValue gets a fixed text instead of a formatted date.
		labelIssueDate.Text = importer.GetIssueDate() == DateTime.MinValue
			? StringTable.Get(1835202912)
			: string.Format(StringTable.Get(1835202903), importer.GetIssueDate().ToString());
	}

	/// <summary>
	/// Nastavi a provede import zvoleneho souboru.
	/// </summary>
	bool RunImport()
	{
		bool result = false;
		// An empty or whitespace document code stops before a new importer is created, so any
		// earlier importer stays in place.
		if (string.IsNullOrEmpty(fileBoxDocument.FileName.Trim()))
		{ // neni zvolena evidence pro import
			GetContext().ShowWarning(StringTable.Get(1835202943));
			return result;
		}
		// Each run builds a fresh importer. The combo indexes are cast straight to
		// ImportDataTypeEnum and LookupKind, so the order of the combo items must match the order
		// of the enum members.
		importer = new XmlInvoiceImporter(GetContext());
		importer.SetImportDataType((ImportDataTypeEnum)comboBoxType.SelectedIndex);
		importer.SetXmlPath(fileBoxInput.FileName);
		importer.SetRateOne(numericRateOne.Value);
		importer.SetRateTwo(numericRateTwo.Value);
		importer.SetRateThree(numericRateThree.Value);

		importer.SetLookupKind((LookupKind)comboBoxLookup.SelectedIndex);
		importer.SetDocumentCode(fileBoxDocument.FileName);
		importer.SetItemOneEnabled(checkBoxItemOne.Checked);
		// The item keys come from fields shared by all data types, while the enabled flags come
		// from the check boxes.
		importer.SetItemOneKey(itemOneKey);
		importer.SetItemTwoEnabled(checkBoxItemTwo.Checked);
		importer.SetItemTwoKey(itemTwoKey);
		importer.SetItemThreeEnabled(checkBoxItemThree.Checked);
		importer.SetItemThreeKey(itemThreeKey);
		importer.SetItemFourEnabled(checkBoxItemFour.Checked);
		importer.SetItemFourKey(itemFourKey);
		importer.SetItemFiveEnabled(checkBoxItemFive.Checked);
		importer.SetItemFiveKey(itemFiveKey);
		importer.SetItemSixEnabled(checkBoxItemSix.Checked);
		importer.SetItemSixKey(itemSixKey);

		if (!importer.ImportDocuments()) // hlavni import
		{
			GetContext().ShowError(string.Format(StringTable.Get(1835202116), importer.GetLastError()));
			return result;
		}
		// If the importer reports a root name that differs from the database name, the user must
		// confirm. Answering No returns false, so the wizard stays on the options page even though
		// the import has already run.
		if (!string.IsNullOrEmpty(importer.GetXmlRootName()) && importer.GetXmlRootName() != GetContext().GetSettings().GetDatabaseName())
		{// v jine evidenci to chce potvrdit
			if (GetContext().ShowMessage(string.Format(StringTable.Get(1835202263), importer.GetXmlRootName(), GetContext().GetSettings().GetDatabaseName()), StringTable.Get(1835188322),
			          MessageBoxButtons.YesNo, MessageBoxIcon.Warning) !=
			   System.Windows.Forms.DialogResult.Yes)
				return result;
		}
		result = true;
		return result;
	}

	private void fileBoxInput_BrowseClick(object sender, EventArgs e)
	{
		BrowseInputFile();
	}

	private void checkBoxItemOne_CheckedChanged(object sender, EventArgs e)
	{
		if (isLoading == false) UpdateItemButtons();
	}

	private void checkBoxItemTwo_CheckedChanged(object sender, EventArgs e)
	{
		if (isLoading == false) UpdateItemButtons();
	}

	private void checkBoxItemThree_CheckedChanged(object sender, EventArgs e)
	{
		if (isLoading == false) UpdateItemButtons();
	}

	private void checkBoxItemFour_CheckedChanged(object sender, EventArgs e)
	{
		if (isLoading == false) UpdateItemButtons();
	}

	private void checkBoxItemFive_CheckedChanged(object sender, EventArgs e)
	{
		if (isLoading == false) UpdateItemButtons();
	}

	private void checkBoxItemSix_CheckedChanged(object sender, EventArgs e)
	{
		if (isLoading == false) UpdateItemButtons();
	}

	private void buttonItemOne_Click(object sender, EventArgs e)
	{
		EditItemOne();
	}

	private void EditItemOne()
	{
		// The loader edits the current key for the selected data type. The key changes only when
		// Edit returns true, and the new key is kept for all data types and saved on close.
		ItemLoader loader = new ItemLoader(GetContext(), itemOneKey, FormatCode.ItemOne, (ImportDataTypeEnum)comboBoxType.SelectedIndex);
		if (loader.Edit()) itemOneKey = loader.GetResult();
	}

	private void buttonItemTwo_Click(object sender, EventArgs e)
	{
		EditItemTwo();
	}

	private void EditItemTwo()
	{
		ItemLoader loader = new ItemLoader(GetContext(), itemTwoKey, FormatCode.ItemTwo, (ImportDataTypeEnum)comboBoxType.SelectedIndex);
		if (loader.Edit()) itemTwoKey = loader.GetResult();
	}

	private void buttonItemThree_Click(object sender, EventArgs e)
	{
		EditItemThree();
	}

	private void EditItemThree()
	{
		ItemLoader loader = new ItemLoader(GetContext(), itemThreeKey, FormatCode.ItemThree, (ImportDataTypeEnum)comboBoxType.SelectedIndex);
		if (loader.Edit()) itemThreeKey = loader.GetResult();
	}

	private void buttonItemFour_Click(object sender, EventArgs e)
	{
		EditItemFour();
	}

	private void EditItemFour()
	{
		ItemLoader loader = new ItemLoader(GetContext(), itemFourKey, FormatCode.ItemFour, (ImportDataTypeEnum)comboBoxType.SelectedIndex);
		if (loader.Edit()) itemFourKey = loader.GetResult();
	}

	private void buttonItemFive_Click(object sender, EventArgs e)
	{
		EditItemFive();
	}

	private void EditItemFive()
	{
		ItemLoader loader = new ItemLoader(GetContext(), itemFiveKey, FormatCode.ItemFive, (ImportDataTypeEnum)comboBoxType.SelectedIndex);
		if (loader.Edit()) itemFiveKey = loader.GetResult();
	}

	private void buttonItemSix_Click(object sender, EventArgs e)
	{
		EditItemSix();
	}

	private void EditItemSix()
	{
		ItemLoader loader = new ItemLoader(GetContext(), itemSixKey, FormatCode.ItemSix, (ImportDataTypeEnum)comboBoxType.SelectedIndex);
		if (loader.Edit()) itemSixKey = loader.GetResult();
	}

	private void fileBoxDocument_BrowseClick(object sender, EventArgs e)
	{
		SelectDocument();
	}

	private void SelectDocument()
	{
		Cursor = Cursors.WaitCursor;
		string title = StringTable.Get(1835201574);
		ExportWriter writer;
		ImportDataTypeEnum dataType = (ImportDataTypeEnum)comboBoxType.SelectedIndex;
		// For the VystaveneFaktury type, an extra string is appended to the dialog title.
		if (dataType == ImportDataTypeEnum.VystaveneFaktury)
			title += StringTable.Get(1835201873);
		writer = new ExportWriter(GetContext(), FileFormat.Xml, GetContext().GetSettings().GetDataDirectory(), GetContext().GetSettings().GetDataFileName(), dataType);
		writer.SetTitle(title);
		// Only a confirmed selection replaces the code in fileBoxDocument. The code is copied to
		// the per-type array when the page is left.
		if (writer.SelectFile()) // manualni vyber
			fileBoxDocument.FileName = writer.GetFileName();
		Cursor = Cursors.Default;
	}

	private void buttonShowImport_Click(object sender, EventArgs e)
	{
		OpenImportDialog();
	}

	private void OpenImportDialog()
	{
		Cursor = Cursors.WaitCursor;
		// Both result dialogs use the importer from the last import. The boolean is the only
		// difference between this call and the one in OpenUnmatchedDialog.
		DialogLauncher launcher = new DialogLauncher(GetContext(), importer, true);
		launcher.OpenDialog();
		Cursor = Cursors.Default;
	}

	private void buttonShowUnmatched_Click(object sender, EventArgs e)
	{
		OpenUnmatchedDialog();
	}

	private void OpenUnmatchedDialog()
	{
		Cursor = Cursors.WaitCursor;
		DialogLauncher launcher = new DialogLauncher(GetContext(), importer, false);
		launcher.OpenDialog();
		Cursor = Cursors.Default;
	}

	private void linkSourceHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowSourceHelp();
	}

	private void ShowSourceHelp()
	{
		Help.ShowHelp(this, GetContext().GetHelpFile(), StringTable.Get(1835201104));
	}

	private void linkInputHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowInputHelp();
	}

	private void ShowInputHelp()
	{
		Help.ShowHelp(this, GetContext().GetHelpFile(), StringTable.Get(1835201135));
	}

	/// <summary>
	/// Dispose the resources
	/// </summary>
	/// <param name="disposing">true if disposing of managed resources</param>
	protected override void Dispose(bool disposing)
	{
		// The timer and the tooltip were created with components as their container, so disposing
		// components disposes them too.
		if (disposing)
			if (components != null)
				components.Dispose();

		base.Dispose(disposing);
	}

	/// <summary>
	/// Adds six pages in index order: introduction, source, options, import result, export and
	/// progress, with the tab headers hidden. MovePage's index arithmetic follows this order. The
	/// method also sets the form to TopMost, the timer to 2000 ms, the rate inputs to a minimum and
	/// start value of 1 with no decimals, and the four lookup choices whose positions map to
	/// LookupKind.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
		this.timerTopMost = new System.Windows.Forms.Timer(this.components);
		this.toolTip1 = new ToolTip(this.components);
		this.panelControls = new Panel();
		this.buttonBack = new Button();
		this.buttonNext = new Button();
		this.buttonCancel = new Button();
		this.tabControl1 = new WizardTabs();
		this.tabIntroduction = new TabPage();
		this.linkHelp = new LinkLabel();
		this.labelHelp = new Label();
		this.panelLicenseEnd = new Panel();
		this.labelLicenseEnd = new Label();
		this.panelLicenseInfo = new Panel();
		this.labelExpDate = new Label();
		this.labelExpDateLabel = new Label();
		this.linkLicenseCheck = new LinkLabel();
		this.linkContact = new LinkLabel();
		this.labelDataSource = new Label();
		this.labelVersion = new Label();
		this.labelDataSourceCaption = new Label();
		this.labelVersionCaption = new Label();
		this.labelIntro = new Label();
		this.pictureBoxSecurity = new PictureBox();
		this.tabSource = new TabPage();
		this.labelSourceNote = new Label();
		this.linkSourceHelp = new LinkLabel();
		this.labelSourceIntro = new Label();
		this.pictureBoxSource = new PictureBox();
		this.groupBoxType = new GroupBox();
		this.comboBoxType = new ComboBox();
		this.groupBoxFile = new GroupBox();
		this.fileBoxInput = new FileBrowseBox();
		this.tabIO = new TabPage();
		this.linkInputHelp = new LinkLabel();
		this.labelIOIntro = new Label();
		this.groupBoxItems = new GroupBox();
		this.labelItemsInfo = new Label();
		this.labelItemsWarning = new Label();
		this.buttonItemSix = new Button();
		this.checkBoxItemSix = new CheckBox();
		this.buttonItemFive = new Button();
		this.checkBoxItemFive = new CheckBox();
		this.buttonItemFour = new Button();
		this.checkBoxItemFour = new CheckBox();
		this.buttonItemThree = new Button();
		this.checkBoxItemThree = new CheckBox();
		this.buttonItemTwo = new Button();
		this.checkBoxItemTwo = new CheckBox();
		this.buttonItemOne = new Button();
		this.checkBoxItemOne = new CheckBox();
		this.groupBoxOptions = new GroupBox();
		this.labelSuffixThree = new Label();
		this.labelSuffixTwo = new Label();
		this.labelSuffixOne = new Label();
		this.labelRateThree = new Label();
		this.numericRateThree = new NumericInput();
		this.labelRateTwo = new Label();
		this.numericRateTwo = new NumericInput();
		this.labelRateOne = new Label();
		this.numericRateOne = new NumericInput();
		this.labelDocument = new Label();
		this.fileBoxDocument = new FileBrowseBox();
		this.labelLookup = new Label();
		this.comboBoxLookup = new ComboBox();
		this.tabImportResult = new TabPage();
		this.labelIssueDate = new Label();
		this.labelIssueDateCaption = new Label();
		this.labelErrorCount = new Label();
		this.labelErrorCaption = new Label();
		this.labelCount = new Label();
		this.labelCountCaption = new Label();
		this.buttonShowImport = new Button();
		this.labelResultInfo = new Label();
		this.pictureBoxResult = new PictureBox();
		this.labelResultHeader = new Label();
		this.tabExport = new TabPage();
		this.labelExportInfo = new Label();
		this.labelUnmatchedCount = new Label();
		this.labelUnmatchedCaption = new Label();
		this.pictureBoxExport = new PictureBox();
		this.buttonShowUnmatched = new Button();
		this.labelExportHeader = new Label();
		this.tabProcess = new TabPage();
		this.labelProcessStatus = new Label();
		this.labelProcessNote = new Label();
		this.pictureBoxProcess = new PictureBox();
		this.labelProcessTitle = new Label();
		this.panelControls.SuspendLayout();
		this.tabControl1.SuspendLayout();
		this.tabIntroduction.SuspendLayout();
		this.panelLicenseEnd.SuspendLayout();
		this.panelLicenseInfo.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecurity)).BeginInit();
		this.tabSource.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxSource)).BeginInit();
		this.groupBoxType.SuspendLayout();
		this.groupBoxFile.SuspendLayout();
		this.tabIO.SuspendLayout();
		this.groupBoxItems.SuspendLayout();
		this.groupBoxOptions.SuspendLayout();
		this.tabImportResult.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxResult)).BeginInit();
		this.tabExport.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxExport)).BeginInit();
		this.tabProcess.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxProcess)).BeginInit();
		this.SuspendLayout();
		// 
		// timerTopMost
		// 
		this.timerTopMost.Interval = 2000;
		this.timerTopMost.Tick += new System.EventHandler(this.timerTopMost_Tick);
		// 
		// panelControls
		// 
		this.panelControls.BackColor = System.Drawing.Color.WhiteSmoke;
		this.panelControls.Controls.Add(this.buttonBack);
		this.panelControls.Controls.Add(this.buttonNext);
		this.panelControls.Controls.Add(this.buttonCancel);
		this.panelControls.Dock = DockStyle.Bottom;
		this.panelControls.Location = new System.Drawing.Point(0, 392);
		this.panelControls.Name = StringTable.Get(1835192651);
		this.panelControls.Size = new System.Drawing.Size(649, 46);
		this.panelControls.TabIndex = 10;
		// 
		// buttonBack
		// 
		this.buttonBack.Location = new System.Drawing.Point(346, 12);
		this.buttonBack.Name = StringTable.Get(1835201153);
		this.buttonBack.Size = new System.Drawing.Size(87, 27);
		this.buttonBack.TabIndex = 2;
		this.buttonBack.Text = StringTable.Get(1835174447);
		this.buttonBack.UseVisualStyleBackColor = true;
		this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
		// 
		// buttonNext
		// 
		this.buttonNext.Location = new System.Drawing.Point(441, 12);
		this.buttonNext.Name = StringTable.Get(1835201175);
		this.buttonNext.Size = new System.Drawing.Size(87, 27);
		this.buttonNext.TabIndex = 1;
		this.buttonNext.Text = StringTable.Get(1835174447);
		this.buttonNext.UseVisualStyleBackColor = true;
		this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
		// 
		// buttonCancel
		// 
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.Location = new System.Drawing.Point(535, 12);
		this.buttonCancel.Name = StringTable.Get(1835201185);
		this.buttonCancel.Size = new System.Drawing.Size(87, 27);
		this.buttonCancel.TabIndex = 0;
		this.buttonCancel.Text = StringTable.Get(1835187953);
		this.buttonCancel.UseVisualStyleBackColor = true;
		this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
		// 
		// tabControl1
		// 
		this.tabControl1.Controls.Add(this.tabIntroduction);
		this.tabControl1.Controls.Add(this.tabSource);
		this.tabControl1.Controls.Add(this.tabIO);
		this.tabControl1.Controls.Add(this.tabImportResult);
		this.tabControl1.Controls.Add(this.tabExport);
		this.tabControl1.Controls.Add(this.tabProcess);
		this.tabControl1.Dock = DockStyle.Fill;
		this.tabControl1.ItemSize = new System.Drawing.Size(44, 1);
		this.tabControl1.Location = new System.Drawing.Point(0, 0);
		this.tabControl1.Name = StringTable.Get(1835201203);
		this.tabControl1.PageIndex = 0;
		this.tabControl1.ShowTabs = false;
		this.tabControl1.Size = new System.Drawing.Size(649, 392);
		this.tabControl1.TabIndex = 0;
		// 
		// tabIntroduction
		// 
		this.tabIntroduction.BackColor = System.Drawing.SystemColors.Control;
		this.tabIntroduction.Controls.Add(this.linkHelp);
		this.tabIntroduction.Controls.Add(this.labelHelp);
		this.tabIntroduction.Controls.Add(this.panelLicenseEnd);
		this.tabIntroduction.Controls.Add(this.panelLicenseInfo);
		this.tabIntroduction.Controls.Add(this.labelIntro);
		this.tabIntroduction.Controls.Add(this.pictureBoxSecurity);
		this.tabIntroduction.Location = new System.Drawing.Point(4, 5);
		this.tabIntroduction.Name = StringTable.Get(1835201213);
		this.tabIntroduction.Padding = new Padding(3);
		this.tabIntroduction.Size = new System.Drawing.Size(641, 383);
		this.tabIntroduction.TabIndex = 0;
		this.tabIntroduction.Text = StringTable.Get(1835201213);
		// 
		// linkHelp
		// 
		this.linkHelp.AutoSize = true;
		this.linkHelp.BackColor = System.Drawing.SystemColors.Control;
		this.linkHelp.Location = new System.Drawing.Point(366, 74);
		this.linkHelp.Name = StringTable.Get(1835201224);
		this.linkHelp.Size = new System.Drawing.Size(66, 15);
		this.linkHelp.TabIndex = 14;
		this.linkHelp.TabStop = true;
		this.linkHelp.Text = StringTable.Get(1835201241);
		this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
		// 
		// labelHelp
		// 
		this.labelHelp.AutoSize = true;
		this.labelHelp.Location = new System.Drawing.Point(196, 74);
		this.labelHelp.Name = StringTable.Get(1835201262);
		this.labelHelp.Size = new System.Drawing.Size(172, 15);
		this.labelHelp.TabIndex = 17;
		this.labelHelp.Text = StringTable.Get(1835201279);
		// 
		// panelLicenseEnd
		// 
		this.panelLicenseEnd.BackColor = System.Drawing.Color.Silver;
		this.panelLicenseEnd.Controls.Add(this.labelLicenseEnd);
		this.panelLicenseEnd.Location = new System.Drawing.Point(196, 212);
		this.panelLicenseEnd.Name = StringTable.Get(1835201314);
		this.panelLicenseEnd.Size = new System.Drawing.Size(432, 83);
		this.panelLicenseEnd.TabIndex = 16;
		// 
		// labelLicenseEnd
		// 
		this.labelLicenseEnd.BackColor = System.Drawing.Color.Silver;
		this.labelLicenseEnd.Dock = DockStyle.Fill;
		this.labelLicenseEnd.Location = new System.Drawing.Point(0, 0);
		this.labelLicenseEnd.Name = StringTable.Get(1835201348);
		this.labelLicenseEnd.Size = new System.Drawing.Size(432, 83);
		this.labelLicenseEnd.TabIndex = 0;
		this.labelLicenseEnd.Text = StringTable.Get(1835192754);
		// 
		// panelLicenseInfo
		// 
		this.panelLicenseInfo.BackColor = System.Drawing.Color.White;
		this.panelLicenseInfo.Controls.Add(this.labelExpDate);
		this.panelLicenseInfo.Controls.Add(this.labelExpDateLabel);
		this.panelLicenseInfo.Controls.Add(this.linkLicenseCheck);
		this.panelLicenseInfo.Controls.Add(this.linkContact);
		this.panelLicenseInfo.Controls.Add(this.labelDataSource);
		this.panelLicenseInfo.Controls.Add(this.labelVersion);
		this.panelLicenseInfo.Controls.Add(this.labelDataSourceCaption);
		this.panelLicenseInfo.Controls.Add(this.labelVersionCaption);
		this.panelLicenseInfo.Location = new System.Drawing.Point(196, 298);
		this.panelLicenseInfo.Name = StringTable.Get(1835201390);
		this.panelLicenseInfo.Size = new System.Drawing.Size(432, 60);
		this.panelLicenseInfo.TabIndex = 13;
		// 
		// labelExpDate
		// 
		this.labelExpDate.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		this.labelExpDate.Location = new System.Drawing.Point(357, 40);
		this.labelExpDate.Name = StringTable.Get(1835201405);
		this.labelExpDate.Size = new System.Drawing.Size(73, 18);
		this.labelExpDate.TabIndex = 11;
		this.labelExpDate.Text = StringTable.Get(1835192754);
		// 
		// labelExpDateLabel
		// 
		this.labelExpDateLabel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		this.labelExpDateLabel.Location = new System.Drawing.Point(1, 40);
		this.labelExpDateLabel.Name = StringTable.Get(1835201438);
		this.labelExpDateLabel.Size = new System.Drawing.Size(356, 18);
		this.labelExpDateLabel.TabIndex = 10;
		this.labelExpDateLabel.Text = StringTable.Get(1835201472);
		// 
		// linkLicenseCheck
		// 
		this.linkLicenseCheck.AutoSize = true;
		this.linkLicenseCheck.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
		this.linkLicenseCheck.Location = new System.Drawing.Point(346, 21);
		this.linkLicenseCheck.Name = StringTable.Get(1835200577);
		this.linkLicenseCheck.Size = new System.Drawing.Size(80, 15);
		this.linkLicenseCheck.TabIndex = 8;
		this.linkLicenseCheck.TabStop = true;
		this.linkLicenseCheck.Text = StringTable.Get(1835200605);
		this.linkLicenseCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLicenseCheck_LinkClicked);
		// 
		// linkContact
		// 
		this.linkContact.AutoSize = true;
		this.linkContact.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		this.linkContact.Location = new System.Drawing.Point(299, 1);
		this.linkContact.Name = StringTable.Get(1835200642);
		this.linkContact.Size = new System.Drawing.Size(124, 15);
		this.linkContact.TabIndex = 6;
		this.linkContact.TabStop = true;
		this.linkContact.Text = StringTable.Get(1835175366);
		this.linkContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContact_LinkClicked);
		// 
		// labelDataSource
		// 
		this.labelDataSource.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
		this.labelDataSource.Location = new System.Drawing.Point(134, 21);
		this.labelDataSource.Name = StringTable.Get(1835200656);
		this.labelDataSource.Size = new System.Drawing.Size(296, 18);
		this.labelDataSource.TabIndex = 4;
		this.labelDataSource.Text = StringTable.Get(1835174447);
		// 
		// labelVersion
		// 
		this.labelVersion.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		this.labelVersion.Location = new System.Drawing.Point(134, 1);
		this.labelVersion.Name = StringTable.Get(1835191705);
		this.labelVersion.Size = new System.Drawing.Size(296, 18);
		this.labelVersion.TabIndex = 3;
		this.labelVersion.Text = StringTable.Get(1835174447);
		// 
		// labelDataSourceCaption
		// 
		this.labelDataSourceCaption.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
		this.labelDataSourceCaption.Location = new System.Drawing.Point(1, 21);
		this.labelDataSourceCaption.Name = StringTable.Get(1835191269);
		this.labelDataSourceCaption.Size = new System.Drawing.Size(132, 18);
		this.labelDataSourceCaption.TabIndex = 1;
		this.labelDataSourceCaption.Text = StringTable.Get(1835200683);
		// 
		// labelVersionCaption
		// 
		this.labelVersionCaption.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		this.labelVersionCaption.Location = new System.Drawing.Point(1, 1);
		this.labelVersionCaption.Name = StringTable.Get(1835188220);
		this.labelVersionCaption.Size = new System.Drawing.Size(132, 18);
		this.labelVersionCaption.TabIndex = 0;
		this.labelVersionCaption.Text = StringTable.Get(1835200720);
		// 
		// labelIntro
		// 
		this.labelIntro.Location = new System.Drawing.Point(196, 23);
		this.labelIntro.Name = StringTable.Get(1835200741);
		this.labelIntro.Size = new System.Drawing.Size(432, 36);
		this.labelIntro.TabIndex = 12;
		this.labelIntro.Text = StringTable.Get(1835200759);
		// 
		// pictureBoxSecurity
		// 
		this.pictureBoxSecurity.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1835191907));
		this.pictureBoxSecurity.Location = new System.Drawing.Point(0, 0);
		this.pictureBoxSecurity.Name = StringTable.Get(1835191931);
		this.pictureBoxSecurity.Size = new System.Drawing.Size(159, 310);
		this.pictureBoxSecurity.SizeMode = PictureBoxSizeMode.AutoSize;
		this.pictureBoxSecurity.TabIndex = 8;
		this.pictureBoxSecurity.TabStop = false;
		// 
		// tabSource
		// 
		this.tabSource.BackColor = System.Drawing.SystemColors.Control;
		this.tabSource.Controls.Add(this.labelSourceNote);
		this.tabSource.Controls.Add(this.linkSourceHelp);
		this.tabSource.Controls.Add(this.labelSourceIntro);
		this.tabSource.Controls.Add(this.pictureBoxSource);
		this.tabSource.Controls.Add(this.groupBoxType);
		this.tabSource.Controls.Add(this.groupBoxFile);
		this.tabSource.Location = new System.Drawing.Point(4, 5);
		this.tabSource.Name = StringTable.Get(1835200968);
		this.tabSource.Padding = new Padding(3);
		this.tabSource.Size = new System.Drawing.Size(641, 383);
		this.tabSource.TabIndex = 2;
		this.tabSource.Text = StringTable.Get(1835200968);
		// 
		// labelSourceNote
		// 
		this.labelSourceNote.Location = new System.Drawing.Point(14, 255);
		this.labelSourceNote.Name = StringTable.Get(1835200992);
		this.labelSourceNote.Size = new System.Drawing.Size(609, 35);
		this.labelSourceNote.TabIndex = 24;
		this.labelSourceNote.Text = StringTable.Get(1835201009);
		// 
		// linkSourceHelp
		// 
		this.linkSourceHelp.AutoSize = true;
		this.linkSourceHelp.Location = new System.Drawing.Point(84, 48);
		this.linkSourceHelp.Name = StringTable.Get(1835200072);
		this.linkSourceHelp.Size = new System.Drawing.Size(247, 15);
		this.linkSourceHelp.TabIndex = 23;
		this.linkSourceHelp.TabStop = true;
		this.linkSourceHelp.Text = StringTable.Get(1835200088);
		this.linkSourceHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSourceHelp_LinkClicked);
		// 
		// labelSourceIntro
		// 
		this.labelSourceIntro.Location = new System.Drawing.Point(84, 14);
		this.labelSourceIntro.Name = StringTable.Get(1835200191);
		this.labelSourceIntro.Size = new System.Drawing.Size(539, 35);
		this.labelSourceIntro.TabIndex = 22;
		this.labelSourceIntro.Text = StringTable.Get(1835200200);
		// 
		// pictureBoxSource
		// 
		this.pictureBoxSource.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1835200451));
		this.pictureBoxSource.Location = new System.Drawing.Point(14, 14);
		this.pictureBoxSource.Name = StringTable.Get(1835200471);
		this.pictureBoxSource.Size = new System.Drawing.Size(48, 48);
		this.pictureBoxSource.SizeMode = PictureBoxSizeMode.AutoSize;
		this.pictureBoxSource.TabIndex = 21;
		this.pictureBoxSource.TabStop = false;
		// 
		// groupBoxType
		// 
		this.groupBoxType.Controls.Add(this.comboBoxType);
		this.groupBoxType.Location = new System.Drawing.Point(14, 102);
		this.groupBoxType.Name = StringTable.Get(1835200481);
		this.groupBoxType.Size = new System.Drawing.Size(609, 59);
		this.groupBoxType.TabIndex = 20;
		this.groupBoxType.TabStop = false;
		this.groupBoxType.Text = StringTable.Get(1835200505);
		// 
		// comboBoxType
		// 
		this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
		this.comboBoxType.FormattingEnabled = true;
		this.comboBoxType.Items.AddRange(new object[] {
        		StringTable.Get(1835199503)});
		this.comboBoxType.Location = new System.Drawing.Point(9, 22);
		this.comboBoxType.Name = StringTable.Get(1835199535);
		this.comboBoxType.Size = new System.Drawing.Size(592, 23);
		this.comboBoxType.TabIndex = 2;
		// 
		// groupBoxFile
		// 
		this.groupBoxFile.Controls.Add(this.fileBoxInput);
		this.groupBoxFile.Location = new System.Drawing.Point(14, 180);
		this.groupBoxFile.Name = StringTable.Get(1835199559);
		this.groupBoxFile.Size = new System.Drawing.Size(609, 59);
		this.groupBoxFile.TabIndex = 19;
		this.groupBoxFile.TabStop = false;
		this.groupBoxFile.Text = StringTable.Get(1835199581);
		// 
		// fileBoxInput
		// 
		this.fileBoxInput.FileName = string.Empty;
		this.fileBoxInput.AccSet = false;
		this.fileBoxInput.Font = new System.Drawing.Font(StringTable.Get(1835179527), 9f);
		this.fileBoxInput.Location = new System.Drawing.Point(9, 22);
		this.fileBoxInput.MaximumSize = new System.Drawing.Size(2333, 23);
		this.fileBoxInput.MaxLength = 32767;
		this.fileBoxInput.Name = StringTable.Get(1835199614);
		this.fileBoxInput.ReadOnly = true;
		this.fileBoxInput.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1835199645));
		this.fileBoxInput.Size = new System.Drawing.Size(593, 23);
		this.fileBoxInput.TabIndex = 25;
		this.fileBoxInput.UseValue = null;
		this.fileBoxInput.BrowseClick += new System.EventHandler(this.fileBoxInput_BrowseClick);
		// 
		// tabIO
		// 
		this.tabIO.BackColor = System.Drawing.SystemColors.Control;
		this.tabIO.Controls.Add(this.linkInputHelp);
		this.tabIO.Controls.Add(this.labelIOIntro);
		this.tabIO.Controls.Add(this.groupBoxItems);
		this.tabIO.Controls.Add(this.groupBoxOptions);
		this.tabIO.Location = new System.Drawing.Point(4, 5);
		this.tabIO.Name = StringTable.Get(1835199698);
		this.tabIO.Padding = new Padding(3);
		this.tabIO.Size = new System.Drawing.Size(641, 383);
		this.tabIO.TabIndex = 4;
		this.tabIO.Text = StringTable.Get(1835199698);
		// 
		// linkInputHelp
		// 
		this.linkInputHelp.AutoSize = true;
		this.linkInputHelp.Location = new System.Drawing.Point(327, 29);
		this.linkInputHelp.Name = StringTable.Get(1835199713);
		this.linkInputHelp.Size = new System.Drawing.Size(89, 15);
		this.linkInputHelp.TabIndex = 27;
		this.linkInputHelp.TabStop = true;
		this.linkInputHelp.Text = StringTable.Get(1835199729);
		this.linkInputHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInputHelp_LinkClicked);
		// 
		// labelIOIntro
		// 
		this.labelIOIntro.Location = new System.Drawing.Point(14, 14);
		this.labelIOIntro.Name = StringTable.Get(1835199764);
		this.labelIOIntro.Size = new System.Drawing.Size(609, 35);
		this.labelIOIntro.TabIndex = 25;
		this.labelIOIntro.Text = StringTable.Get(1835199781);
		// 
		// groupBoxItems
		// 
		this.groupBoxItems.Controls.Add(this.labelItemsInfo);
		this.groupBoxItems.Controls.Add(this.labelItemsWarning);
		this.groupBoxItems.Controls.Add(this.buttonItemSix);
		this.groupBoxItems.Controls.Add(this.checkBoxItemSix);
		this.groupBoxItems.Controls.Add(this.buttonItemFive);
		this.groupBoxItems.Controls.Add(this.checkBoxItemFive);
		this.groupBoxItems.Controls.Add(this.buttonItemFour);
		this.groupBoxItems.Controls.Add(this.checkBoxItemFour);
		this.groupBoxItems.Controls.Add(this.buttonItemThree);
		this.groupBoxItems.Controls.Add(this.checkBoxItemThree);
		this.groupBoxItems.Controls.Add(this.buttonItemTwo);
		this.groupBoxItems.Controls.Add(this.checkBoxItemTwo);
		this.groupBoxItems.Controls.Add(this.buttonItemOne);
		this.groupBoxItems.Controls.Add(this.checkBoxItemOne);
		this.groupBoxItems.Location = new System.Drawing.Point(14, 137);
		this.groupBoxItems.Name = StringTable.Get(1835199049);
		this.groupBoxItems.Size = new System.Drawing.Size(609, 254);
		this.groupBoxItems.TabIndex = 26;
		this.groupBoxItems.TabStop = false;
		this.groupBoxItems.Text = StringTable.Get(1835199068);
		// 
		// labelItemsInfo
		// 
		this.labelItemsInfo.Location = new System.Drawing.Point(9, 78);
		this.labelItemsInfo.Name = StringTable.Get(1835190629);
		this.labelItemsInfo.Size = new System.Drawing.Size(591, 110);
		this.labelItemsInfo.TabIndex = 19;
		this.labelItemsInfo.Text = resources.GetString(StringTable.Get(1835199098));
		// 
		// labelItemsWarning
		// 
		this.labelItemsWarning.ForeColor = System.Drawing.Color.SaddleBrown;
		this.labelItemsWarning.Location = new System.Drawing.Point(9, 195);
		this.labelItemsWarning.Name = StringTable.Get(1835199119);
		this.labelItemsWarning.Size = new System.Drawing.Size(598, 46);
		this.labelItemsWarning.TabIndex = 18;
		this.labelItemsWarning.Text = resources.GetString(StringTable.Get(1835199128));
		// 
		// buttonItemSix
		// 
		this.buttonItemSix.Location = new System.Drawing.Point(525, 46);
		this.buttonItemSix.Name = StringTable.Get(1835199148);
		this.buttonItemSix.Size = new System.Drawing.Size(76, 27);
		this.buttonItemSix.TabIndex = 17;
		this.buttonItemSix.Text = StringTable.Get(1835199179);
		this.buttonItemSix.UseVisualStyleBackColor = true;
		this.buttonItemSix.Click += new System.EventHandler(this.buttonItemSix_Click);
		// 
		// checkBoxItemSix
		// 
		this.checkBoxItemSix.AutoSize = true;
		this.checkBoxItemSix.Location = new System.Drawing.Point(447, 50);
		this.checkBoxItemSix.Name = StringTable.Get(1835199188);
		this.checkBoxItemSix.Size = new System.Drawing.Size(68, 19);
		this.checkBoxItemSix.TabIndex = 15;
		this.checkBoxItemSix.Text = StringTable.Get(1835199214);
		this.checkBoxItemSix.UseVisualStyleBackColor = true;
		this.checkBoxItemSix.CheckedChanged += new System.EventHandler(this.checkBoxItemSix_CheckedChanged);
		// 
		// buttonItemFive
		// 
		this.buttonItemFive.Location = new System.Drawing.Point(525, 18);
		this.buttonItemFive.Name = StringTable.Get(1835199239);
		this.buttonItemFive.Size = new System.Drawing.Size(76, 27);
		this.buttonItemFive.TabIndex = 14;
		this.buttonItemFive.Text = StringTable.Get(1835199179);
		this.buttonItemFive.UseVisualStyleBackColor = true;
		this.buttonItemFive.Click += new System.EventHandler(this.buttonItemFive_Click);
		// 
		// checkBoxItemFive
		// 
		this.checkBoxItemFive.AutoSize = true;
		this.checkBoxItemFive.Location = new System.Drawing.Point(447, 22);
		this.checkBoxItemFive.Name = StringTable.Get(1835199263);
		this.checkBoxItemFive.Size = new System.Drawing.Size(66, 19);
		this.checkBoxItemFive.TabIndex = 12;
		this.checkBoxItemFive.Text = StringTable.Get(1835199282);
		this.checkBoxItemFive.UseVisualStyleBackColor = true;
		this.checkBoxItemFive.CheckedChanged += new System.EventHandler(this.checkBoxItemFive_CheckedChanged);
		// 
		// buttonItemFour
		// 
		this.buttonItemFour.Location = new System.Drawing.Point(346, 46);
		this.buttonItemFour.Name = StringTable.Get(1835199292);
		this.buttonItemFour.Size = new System.Drawing.Size(76, 27);
		this.buttonItemFour.TabIndex = 11;
		this.buttonItemFour.Text = StringTable.Get(1835199179);
		this.buttonItemFour.UseVisualStyleBackColor = true;
		this.buttonItemFour.Click += new System.EventHandler(this.buttonItemFour_Click);
		// 
		// checkBoxItemFour
		// 
		this.checkBoxItemFour.AutoSize = true;
		this.checkBoxItemFour.Location = new System.Drawing.Point(241, 50);
		this.checkBoxItemFour.Name = StringTable.Get(1835199322);
		this.checkBoxItemFour.Size = new System.Drawing.Size(72, 19);
		this.checkBoxItemFour.TabIndex = 9;
		this.checkBoxItemFour.Text = StringTable.Get(1835199347);
		this.checkBoxItemFour.UseVisualStyleBackColor = true;
		this.checkBoxItemFour.CheckedChanged += new System.EventHandler(this.checkBoxItemFour_CheckedChanged);
		// 
		// buttonItemThree
		// 
		this.buttonItemThree.Location = new System.Drawing.Point(346, 18);
		this.buttonItemThree.Name = StringTable.Get(1835199370);
		this.buttonItemThree.Size = new System.Drawing.Size(76, 27);
		this.buttonItemThree.TabIndex = 8;
		this.buttonItemThree.Text = StringTable.Get(1835199179);
		this.buttonItemThree.UseVisualStyleBackColor = true;
		this.buttonItemThree.Click += new System.EventHandler(this.buttonItemThree_Click);
		// 
		// checkBoxItemThree
		// 
		this.checkBoxItemThree.AutoSize = true;
		this.checkBoxItemThree.Location = new System.Drawing.Point(241, 22);
		this.checkBoxItemThree.Name = StringTable.Get(1835199399);
		this.checkBoxItemThree.Size = new System.Drawing.Size(91, 19);
		this.checkBoxItemThree.TabIndex = 6;
		this.checkBoxItemThree.Text = StringTable.Get(1835199423);
		this.checkBoxItemThree.UseVisualStyleBackColor = true;
		this.checkBoxItemThree.CheckedChanged += new System.EventHandler(this.checkBoxItemThree_CheckedChanged);
		// 
		// buttonItemTwo
		// 
		this.buttonItemTwo.Location = new System.Drawing.Point(141, 46);
		this.buttonItemTwo.Name = StringTable.Get(1835199450);
		this.buttonItemTwo.Size = new System.Drawing.Size(76, 27);
		this.buttonItemTwo.TabIndex = 5;
		this.buttonItemTwo.Text = StringTable.Get(1835199179);
		this.buttonItemTwo.UseVisualStyleBackColor = true;
		this.buttonItemTwo.Click += new System.EventHandler(this.buttonItemTwo_Click);
		// 
		// checkBoxItemTwo
		// 
		this.checkBoxItemTwo.AutoSize = true;
		this.checkBoxItemTwo.Location = new System.Drawing.Point(9, 50);
		this.checkBoxItemTwo.Name = StringTable.Get(1835199478);
		this.checkBoxItemTwo.Size = new System.Drawing.Size(92, 19);
		this.checkBoxItemTwo.TabIndex = 3;
		this.checkBoxItemTwo.Text = StringTable.Get(1835198477);
		this.checkBoxItemTwo.UseVisualStyleBackColor = true;
		this.checkBoxItemTwo.CheckedChanged += new System.EventHandler(this.checkBoxItemTwo_CheckedChanged);
		// 
		// buttonItemOne
		// 
		this.buttonItemOne.Location = new System.Drawing.Point(141, 18);
		this.buttonItemOne.Name = StringTable.Get(1835198504);
		this.buttonItemOne.Size = new System.Drawing.Size(76, 27);
		this.buttonItemOne.TabIndex = 2;
		this.buttonItemOne.Text = StringTable.Get(1835199179);
		this.buttonItemOne.UseVisualStyleBackColor = true;
		this.buttonItemOne.Click += new System.EventHandler(this.buttonItemOne_Click);
		// 
		// checkBoxItemOne
		// 
		this.checkBoxItemOne.AutoSize = true;
		this.checkBoxItemOne.Location = new System.Drawing.Point(9, 22);
		this.checkBoxItemOne.Name = StringTable.Get(1835198543);
		this.checkBoxItemOne.Size = new System.Drawing.Size(119, 19);
		this.checkBoxItemOne.TabIndex = 0;
		this.checkBoxItemOne.Text = StringTable.Get(1835198569);
		this.checkBoxItemOne.UseVisualStyleBackColor = true;
		this.checkBoxItemOne.CheckedChanged += new System.EventHandler(this.checkBoxItemOne_CheckedChanged);
		// 
		// groupBoxOptions
		// 
		this.groupBoxOptions.Controls.Add(this.labelSuffixThree);
		this.groupBoxOptions.Controls.Add(this.labelSuffixTwo);
		this.groupBoxOptions.Controls.Add(this.labelSuffixOne);
		this.groupBoxOptions.Controls.Add(this.labelRateThree);
		this.groupBoxOptions.Controls.Add(this.numericRateThree);
		this.groupBoxOptions.Controls.Add(this.labelRateTwo);
		this.groupBoxOptions.Controls.Add(this.numericRateTwo);
		this.groupBoxOptions.Controls.Add(this.labelRateOne);
		this.groupBoxOptions.Controls.Add(this.numericRateOne);
		this.groupBoxOptions.Controls.Add(this.labelDocument);
		this.groupBoxOptions.Controls.Add(this.fileBoxDocument);
		this.groupBoxOptions.Controls.Add(this.labelLookup);
		this.groupBoxOptions.Controls.Add(this.comboBoxLookup);
		this.groupBoxOptions.Location = new System.Drawing.Point(14, 51);
		this.groupBoxOptions.Name = StringTable.Get(1835198614);
		this.groupBoxOptions.Size = new System.Drawing.Size(609, 80);
		this.groupBoxOptions.TabIndex = 23;
		this.groupBoxOptions.TabStop = false;
		// 
		// labelSuffixThree
		// 
		this.labelSuffixThree.AutoSize = true;
		this.labelSuffixThree.Location = new System.Drawing.Point(590, 50);
		this.labelSuffixThree.Name = StringTable.Get(1835191945);
		this.labelSuffixThree.Size = new System.Drawing.Size(17, 15);
		this.labelSuffixThree.TabIndex = 28;
		this.labelSuffixThree.Text = StringTable.Get(1835198639);
		// 
		// labelSuffixTwo
		// 
		this.labelSuffixTwo.AutoSize = true;
		this.labelSuffixTwo.Location = new System.Drawing.Point(500, 50);
		this.labelSuffixTwo.Name = StringTable.Get(1835192120);
		this.labelSuffixTwo.Size = new System.Drawing.Size(17, 15);
		this.labelSuffixTwo.TabIndex = 13;
		this.labelSuffixTwo.Text = StringTable.Get(1835198639);
		// 
		// labelSuffixOne
		// 
		this.labelSuffixOne.AutoSize = true;
		this.labelSuffixOne.Location = new System.Drawing.Point(408, 50);
		this.labelSuffixOne.Name = StringTable.Get(1835192258);
		this.labelSuffixOne.Size = new System.Drawing.Size(17, 15);
		this.labelSuffixOne.TabIndex = 12;
		this.labelSuffixOne.Text = StringTable.Get(1835198639);
		// 
		// labelRateThree
		// 
		this.labelRateThree.AutoSize = true;
		this.labelRateThree.Location = new System.Drawing.Point(521, 50);
		this.labelRateThree.Name = StringTable.Get(1835191548);
		this.labelRateThree.Size = new System.Drawing.Size(32, 15);
		this.labelRateThree.TabIndex = 11;
		this.labelRateThree.Text = StringTable.Get(1835198647);
		// 
		// numericRateThree
		// 
		this.numericRateThree.AutoFormat = true;
		this.numericRateThree.DecimalPlaces = 0;
		this.numericRateThree.DecimalSeparator = StringTable.Get(1835179622);
		this.numericRateThree.Format = StringTable.Get(1835179630);
		this.numericRateThree.Value = new decimal(new int[] {
            		1,
            		0,
            		0,
            		0});
		this.numericRateThree.Location = new System.Drawing.Point(560, 46);
		this.numericRateThree.Mask = StringTable.Get(1835198659);
		this.numericRateThree.EmptyText = StringTable.Get(1835179646);
		this.numericRateThree.Name = StringTable.Get(1835198666);
		this.numericRateThree.Minimum = new decimal(new int[] {
            		1,
            		0,
            		0,
            		0});
		this.numericRateThree.Size = new System.Drawing.Size(26, 23);
		this.numericRateThree.TabIndex = 10;
		this.numericRateThree.Text = StringTable.Get(1835179654);
		this.numericRateThree.TextAlign = HorizontalAlignment.Right;
		// 
		// labelRateTwo
		// 
		this.labelRateTwo.AutoSize = true;
		this.labelRateTwo.Location = new System.Drawing.Point(432, 50);
		this.labelRateTwo.Name = StringTable.Get(1835191694);
		this.labelRateTwo.Size = new System.Drawing.Size(30, 15);
		this.labelRateTwo.TabIndex = 9;
		this.labelRateTwo.Text = StringTable.Get(1835198693);
		// 
		// numericRateTwo
		// 
		this.numericRateTwo.AutoFormat = true;
		this.numericRateTwo.DecimalPlaces = 0;
		this.numericRateTwo.DecimalSeparator = StringTable.Get(1835179622);
		this.numericRateTwo.Format = StringTable.Get(1835179630);
		this.numericRateTwo.Value = new decimal(new int[] {
            		1,
            		0,
            		0,
            		0});
		this.numericRateTwo.Location = new System.Drawing.Point(470, 46);
		this.numericRateTwo.Mask = StringTable.Get(1835198659);
		this.numericRateTwo.EmptyText = StringTable.Get(1835179654);
		this.numericRateTwo.Name = StringTable.Get(1835198708);
		this.numericRateTwo.Minimum = new decimal(new int[] {
            		1,
            		0,
            		0,
            		0});
		this.numericRateTwo.Size = new System.Drawing.Size(26, 23);
		this.numericRateTwo.TabIndex = 8;
		this.numericRateTwo.Text = StringTable.Get(1835179654);
		this.numericRateTwo.TextAlign = HorizontalAlignment.Right;
		// 
		// labelRateOne
		// 
		this.labelRateOne.AutoSize = true;
		this.labelRateOne.Location = new System.Drawing.Point(307, 50);
		this.labelRateOne.Name = StringTable.Get(1835191729);
		this.labelRateOne.Size = new System.Drawing.Size(60, 15);
		this.labelRateOne.TabIndex = 7;
		this.labelRateOne.Text = StringTable.Get(1835198732);
		// 
		// numericRateOne
		// 
		this.numericRateOne.AutoFormat = true;
		this.numericRateOne.DecimalPlaces = 0;
		this.numericRateOne.DecimalSeparator = StringTable.Get(1835179622);
		this.numericRateOne.Format = StringTable.Get(1835179630);
		this.numericRateOne.Value = new decimal(new int[] {
            		1,
            		0,
            		0,
            		0});
		this.numericRateOne.Location = new System.Drawing.Point(378, 46);
		this.numericRateOne.Mask = StringTable.Get(1835198659);
		this.numericRateOne.EmptyText = StringTable.Get(1835179654);
		this.numericRateOne.Name = StringTable.Get(1835198755);
		this.numericRateOne.Minimum = new decimal(new int[] {
            		1,
            		0,
            		0,
            		0});
		this.numericRateOne.Size = new System.Drawing.Size(26, 23);
		this.numericRateOne.TabIndex = 6;
		this.numericRateOne.Text = StringTable.Get(1835179654);
		this.numericRateOne.TextAlign = HorizontalAlignment.Right;
		// 
		// labelDocument
		// 
		this.labelDocument.AutoSize = true;
		this.labelDocument.Location = new System.Drawing.Point(5, 50);
		this.labelDocument.Name = StringTable.Get(1835191010);
		this.labelDocument.Size = new System.Drawing.Size(153, 15);
		this.labelDocument.TabIndex = 5;
		this.labelDocument.Text = StringTable.Get(1835198778);
		// 
		// fileBoxDocument
		// 
		this.fileBoxDocument.FileName = string.Empty;
		this.fileBoxDocument.AccSet = false;
		this.fileBoxDocument.Font = new System.Drawing.Font(StringTable.Get(1835179527), 9f);
		this.fileBoxDocument.Location = new System.Drawing.Point(166, 46);
		this.fileBoxDocument.MaximumSize = new System.Drawing.Size(2333, 23);
		this.fileBoxDocument.MaxLength = 32767;
		this.fileBoxDocument.Name = StringTable.Get(1835198837);
		this.fileBoxDocument.ReadOnly = true;
		this.fileBoxDocument.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1835198860));
		this.fileBoxDocument.Size = new System.Drawing.Size(136, 23);
		this.fileBoxDocument.TabIndex = 4;
		this.fileBoxDocument.UseValue = null;
		this.fileBoxDocument.BrowseClick += new System.EventHandler(this.fileBoxDocument_BrowseClick);
		// 
		// labelLookup
		// 
		this.labelLookup.AutoSize = true;
		this.labelLookup.Location = new System.Drawing.Point(5, 23);
		this.labelLookup.Name = StringTable.Get(1835191160);
		this.labelLookup.Size = new System.Drawing.Size(145, 15);
		this.labelLookup.TabIndex = 3;
		this.labelLookup.Text = StringTable.Get(1835198905);
		// 
		// comboBoxLookup
		// 
		this.comboBoxLookup.DropDownStyle = ComboBoxStyle.DropDownList;
		this.comboBoxLookup.FormattingEnabled = true;
		this.comboBoxLookup.Items.AddRange(new object[] {
        		StringTable.Get(1835198964),
        		StringTable.Get(1835185797),
        		StringTable.Get(1835198049),
        		StringTable.Get(1835198080)});
		this.comboBoxLookup.Location = new System.Drawing.Point(166, 18);
		this.comboBoxLookup.Name = StringTable.Get(1835198105);
		this.comboBoxLookup.Size = new System.Drawing.Size(434, 23);
		this.comboBoxLookup.TabIndex = 2;
		// 
		// tabImportResult
		// 
		this.tabImportResult.BackColor = System.Drawing.SystemColors.Control;
		this.tabImportResult.Controls.Add(this.labelIssueDate);
		this.tabImportResult.Controls.Add(this.labelIssueDateCaption);
		this.tabImportResult.Controls.Add(this.labelErrorCount);
		this.tabImportResult.Controls.Add(this.labelErrorCaption);
		this.tabImportResult.Controls.Add(this.labelCount);
		this.tabImportResult.Controls.Add(this.labelCountCaption);
		this.tabImportResult.Controls.Add(this.buttonShowImport);
		this.tabImportResult.Controls.Add(this.labelResultInfo);
		this.tabImportResult.Controls.Add(this.pictureBoxResult);
		this.tabImportResult.Controls.Add(this.labelResultHeader);
		this.tabImportResult.Location = new System.Drawing.Point(4, 5);
		this.tabImportResult.Name = StringTable.Get(1835198133);
		this.tabImportResult.Padding = new Padding(3);
		this.tabImportResult.Size = new System.Drawing.Size(641, 383);
		this.tabImportResult.TabIndex = 5;
		this.tabImportResult.Text = StringTable.Get(1835198133);
		// 
		// labelIssueDate
		// 
		this.labelIssueDate.AutoSize = true;
		this.labelIssueDate.BackColor = System.Drawing.SystemColors.Control;
		this.labelIssueDate.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelIssueDate.Location = new System.Drawing.Point(269, 145);
		this.labelIssueDate.Name = StringTable.Get(1835198152);
		this.labelIssueDate.Size = new System.Drawing.Size(15, 15);
		this.labelIssueDate.TabIndex = 31;
		this.labelIssueDate.Text = StringTable.Get(1835174447);
		// 
		// labelIssueDateCaption
		// 
		this.labelIssueDateCaption.AutoSize = true;
		this.labelIssueDateCaption.BackColor = System.Drawing.SystemColors.Control;
		this.labelIssueDateCaption.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelIssueDateCaption.Location = new System.Drawing.Point(84, 145);
		this.labelIssueDateCaption.Name = StringTable.Get(1835198188);
		this.labelIssueDateCaption.Size = new System.Drawing.Size(171, 15);
		this.labelIssueDateCaption.TabIndex = 30;
		this.labelIssueDateCaption.Text = StringTable.Get(1835198233);
		// 
		// labelErrorCount
		// 
		this.labelErrorCount.BackColor = System.Drawing.SystemColors.Control;
		this.labelErrorCount.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
		this.labelErrorCount.Location = new System.Drawing.Point(260, 127);
		this.labelErrorCount.Name = StringTable.Get(1835198296);
		this.labelErrorCount.Size = new System.Drawing.Size(47, 15);
		this.labelErrorCount.TabIndex = 29;
		this.labelErrorCount.Text = StringTable.Get(1835174447);
		this.labelErrorCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// labelErrorCaption
		// 
		this.labelErrorCaption.AutoSize = true;
		this.labelErrorCaption.BackColor = System.Drawing.SystemColors.Control;
		this.labelErrorCaption.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
		this.labelErrorCaption.Location = new System.Drawing.Point(84, 127);
		this.labelErrorCaption.Name = StringTable.Get(1835198337);
		this.labelErrorCaption.Size = new System.Drawing.Size(117, 15);
		this.labelErrorCaption.TabIndex = 28;
		this.labelErrorCaption.Text = StringTable.Get(1835198387);
		// 
		// labelCount
		// 
		this.labelCount.BackColor = System.Drawing.SystemColors.Control;
		this.labelCount.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelCount.Location = new System.Drawing.Point(260, 108);
		this.labelCount.Name = StringTable.Get(1835198409);
		this.labelCount.Size = new System.Drawing.Size(47, 15);
		this.labelCount.TabIndex = 27;
		this.labelCount.Text = StringTable.Get(1835174447);
		this.labelCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// labelCountCaption
		// 
		this.labelCountCaption.AutoSize = true;
		this.labelCountCaption.BackColor = System.Drawing.SystemColors.Control;
		this.labelCountCaption.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelCountCaption.Location = new System.Drawing.Point(84, 108);
		this.labelCountCaption.Name = StringTable.Get(1835198447);
		this.labelCountCaption.Size = new System.Drawing.Size(144, 15);
		this.labelCountCaption.TabIndex = 26;
		this.labelCountCaption.Text = StringTable.Get(1835197462);
		// 
		// buttonShowImport
		// 
		this.buttonShowImport.Location = new System.Drawing.Point(498, 108);
		this.buttonShowImport.Name = StringTable.Get(1835197519);
		this.buttonShowImport.Size = new System.Drawing.Size(120, 27);
		this.buttonShowImport.TabIndex = 25;
		this.buttonShowImport.Text = StringTable.Get(1835187346);
		this.buttonShowImport.UseVisualStyleBackColor = true;
		this.buttonShowImport.Click += new System.EventHandler(this.buttonShowImport_Click);
		// 
		// labelResultInfo
		// 
		this.labelResultInfo.BackColor = System.Drawing.SystemColors.Control;
		this.labelResultInfo.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelResultInfo.Location = new System.Drawing.Point(84, 62);
		this.labelResultInfo.Name = StringTable.Get(1835190915);
		this.labelResultInfo.Size = new System.Drawing.Size(539, 35);
		this.labelResultInfo.TabIndex = 24;
		this.labelResultInfo.Text = StringTable.Get(1835197555);
		// 
		// pictureBoxResult
		// 
		this.pictureBoxResult.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1835197803));
		this.pictureBoxResult.Location = new System.Drawing.Point(14, 14);
		this.pictureBoxResult.Name = StringTable.Get(1835197828);
		this.pictureBoxResult.Size = new System.Drawing.Size(48, 48);
		this.pictureBoxResult.SizeMode = PictureBoxSizeMode.AutoSize;
		this.pictureBoxResult.TabIndex = 23;
		this.pictureBoxResult.TabStop = false;
		// 
		// labelResultHeader
		// 
		this.labelResultHeader.BackColor = System.Drawing.SystemColors.ControlDarkDark;
		this.labelResultHeader.ForeColor = System.Drawing.Color.White;
		this.labelResultHeader.Location = new System.Drawing.Point(84, 20);
		this.labelResultHeader.Name = StringTable.Get(1835197859);
		this.labelResultHeader.Padding = new Padding(3, 5, 0, 0);
		this.labelResultHeader.Size = new System.Drawing.Size(546, 25);
		this.labelResultHeader.TabIndex = 0;
		this.labelResultHeader.Text = StringTable.Get(1835174447);
		// 
		// tabExport
		// 
		this.tabExport.BackColor = System.Drawing.SystemColors.Control;
		this.tabExport.Controls.Add(this.labelExportInfo);
		this.tabExport.Controls.Add(this.labelUnmatchedCount);
		this.tabExport.Controls.Add(this.labelUnmatchedCaption);
		this.tabExport.Controls.Add(this.pictureBoxExport);
		this.tabExport.Controls.Add(this.buttonShowUnmatched);
		this.tabExport.Controls.Add(this.labelExportHeader);
		this.tabExport.Location = new System.Drawing.Point(4, 5);
		this.tabExport.Name = StringTable.Get(1835197887);
		this.tabExport.Padding = new Padding(3);
		this.tabExport.Size = new System.Drawing.Size(641, 383);
		this.tabExport.TabIndex = 3;
		this.tabExport.Text = StringTable.Get(1835197907);
		// 
		// labelExportInfo
		// 
		this.labelExportInfo.AutoSize = true;
		this.labelExportInfo.Location = new System.Drawing.Point(84, 81);
		this.labelExportInfo.Name = StringTable.Get(1835197917);
		this.labelExportInfo.Size = new System.Drawing.Size(328, 15);
		this.labelExportInfo.TabIndex = 30;
		this.labelExportInfo.Text = StringTable.Get(1835197949);
		// 
		// labelUnmatchedCount
		// 
		this.labelUnmatchedCount.BackColor = System.Drawing.SystemColors.Control;
		this.labelUnmatchedCount.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
		this.labelUnmatchedCount.Location = new System.Drawing.Point(348, 62);
		this.labelUnmatchedCount.Name = StringTable.Get(1835197054);
		this.labelUnmatchedCount.Size = new System.Drawing.Size(47, 15);
		this.labelUnmatchedCount.TabIndex = 29;
		this.labelUnmatchedCount.Text = StringTable.Get(1835174447);
		this.labelUnmatchedCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// labelUnmatchedCaption
		// 
		this.labelUnmatchedCaption.AutoSize = true;
		this.labelUnmatchedCaption.BackColor = System.Drawing.SystemColors.Control;
		this.labelUnmatchedCaption.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
		this.labelUnmatchedCaption.Location = new System.Drawing.Point(84, 62);
		this.labelUnmatchedCaption.Name = StringTable.Get(1835197088);
		this.labelUnmatchedCaption.Size = new System.Drawing.Size(254, 15);
		this.labelUnmatchedCaption.TabIndex = 28;
		this.labelUnmatchedCaption.Text = StringTable.Get(1835197139);
		// 
		// pictureBoxExport
		// 
		this.pictureBoxExport.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1835197232));
		this.pictureBoxExport.Location = new System.Drawing.Point(14, 14);
		this.pictureBoxExport.Name = StringTable.Get(1835197266);
		this.pictureBoxExport.Size = new System.Drawing.Size(48, 48);
		this.pictureBoxExport.SizeMode = PictureBoxSizeMode.AutoSize;
		this.pictureBoxExport.TabIndex = 27;
		this.pictureBoxExport.TabStop = false;
		// 
		// buttonShowUnmatched
		// 
		this.buttonShowUnmatched.Location = new System.Drawing.Point(498, 62);
		this.buttonShowUnmatched.Name = StringTable.Get(1835197290);
		this.buttonShowUnmatched.Size = new System.Drawing.Size(120, 27);
		this.buttonShowUnmatched.TabIndex = 26;
		this.buttonShowUnmatched.Text = StringTable.Get(1835187346);
		this.buttonShowUnmatched.UseVisualStyleBackColor = true;
		this.buttonShowUnmatched.Click += new System.EventHandler(this.buttonShowUnmatched_Click);
		// 
		// labelExportHeader
		// 
		this.labelExportHeader.BackColor = System.Drawing.SystemColors.ControlDarkDark;
		this.labelExportHeader.ForeColor = System.Drawing.Color.White;
		this.labelExportHeader.Location = new System.Drawing.Point(84, 20);
		this.labelExportHeader.Name = StringTable.Get(1835197327);
		this.labelExportHeader.Padding = new Padding(3, 5, 0, 0);
		this.labelExportHeader.Size = new System.Drawing.Size(546, 25);
		this.labelExportHeader.TabIndex = 1;
		this.labelExportHeader.Text = StringTable.Get(1835174447);
		// 
		// tabProcess
		// 
		this.tabProcess.Controls.Add(this.labelProcessStatus);
		this.tabProcess.Controls.Add(this.labelProcessNote);
		this.tabProcess.Controls.Add(this.pictureBoxProcess);
		this.tabProcess.Controls.Add(this.labelProcessTitle);
		this.tabProcess.Location = new System.Drawing.Point(4, 5);
		this.tabProcess.Name = StringTable.Get(1835197348);
		this.tabProcess.Padding = new Padding(3);
		this.tabProcess.Size = new System.Drawing.Size(641, 383);
		this.tabProcess.TabIndex = 1;
		this.tabProcess.Text = StringTable.Get(1835197348);
		this.tabProcess.UseVisualStyleBackColor = true;
		// 
		// labelProcessStatus
		// 
		this.labelProcessStatus.Font = new System.Drawing.Font(StringTable.Get(1835179527), 9f, FontStyle.Bold);
		this.labelProcessStatus.ForeColor = System.Drawing.Color.SteelBlue;
		this.labelProcessStatus.Location = new System.Drawing.Point(7, 272);
		this.labelProcessStatus.Name = StringTable.Get(1835197364);
		this.labelProcessStatus.Size = new System.Drawing.Size(621, 22);
		this.labelProcessStatus.TabIndex = 3;
		this.labelProcessStatus.Text = StringTable.Get(1835174447);
		this.labelProcessStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// labelProcessNote
		// 
		this.labelProcessNote.Font = new System.Drawing.Font(StringTable.Get(1835179527), 9f, FontStyle.Bold);
		this.labelProcessNote.ForeColor = System.Drawing.Color.SteelBlue;
		this.labelProcessNote.Location = new System.Drawing.Point(7, 342);
		this.labelProcessNote.Name = StringTable.Get(1835197393);
		this.labelProcessNote.Size = new System.Drawing.Size(621, 37);
		this.labelProcessNote.TabIndex = 2;
		this.labelProcessNote.Text = StringTable.Get(1835174447);
		this.labelProcessNote.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// pictureBoxProcess
		// 
		this.pictureBoxProcess.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1835197422));
		this.pictureBoxProcess.Location = new System.Drawing.Point(243, 121);
		this.pictureBoxProcess.Name = StringTable.Get(1835196422);
		this.pictureBoxProcess.Size = new System.Drawing.Size(128, 128);
		this.pictureBoxProcess.SizeMode = PictureBoxSizeMode.AutoSize;
		this.pictureBoxProcess.TabIndex = 1;
		this.pictureBoxProcess.TabStop = false;
		// 
		// labelProcessTitle
		// 
		this.labelProcessTitle.Font = new System.Drawing.Font(StringTable.Get(1835179527), 9f, FontStyle.Bold);
		this.labelProcessTitle.ForeColor = System.Drawing.Color.SteelBlue;
		this.labelProcessTitle.Location = new System.Drawing.Point(7, 9);
		this.labelProcessTitle.Name = StringTable.Get(1835196436);
		this.labelProcessTitle.Size = new System.Drawing.Size(621, 22);
		this.labelProcessTitle.TabIndex = 0;
		this.labelProcessTitle.Text = StringTable.Get(1835174447);
		this.labelProcessTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// MainForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(649, 438);
		this.Controls.Add(this.tabControl1);
		this.Controls.Add(this.panelControls);
		this.Font = new System.Drawing.Font(StringTable.Get(1835179527), 9f);
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1835174555))));
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.Name = StringTable.Get(1835196460);
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringTable.Get(1835174447);
		this.TopMost = true;
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
		this.Load += new System.EventHandler(this.MainForm_Load);
		this.Shown += new System.EventHandler(this.MainForm_Shown);
		this.panelControls.ResumeLayout(false);
		this.tabControl1.ResumeLayout(false);
		this.tabIntroduction.ResumeLayout(false);
		this.tabIntroduction.PerformLayout();
		this.panelLicenseEnd.ResumeLayout(false);
		this.panelLicenseInfo.ResumeLayout(false);
		this.panelLicenseInfo.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecurity)).EndInit();
		this.tabSource.ResumeLayout(false);
		this.tabSource.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxSource)).EndInit();
		this.groupBoxType.ResumeLayout(false);
		this.groupBoxFile.ResumeLayout(false);
		this.tabIO.ResumeLayout(false);
		this.tabIO.PerformLayout();
		this.groupBoxItems.ResumeLayout(false);
		this.groupBoxItems.PerformLayout();
		this.groupBoxOptions.ResumeLayout(false);
		this.groupBoxOptions.PerformLayout();
		this.tabImportResult.ResumeLayout(false);
		this.tabImportResult.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxResult)).EndInit();
		this.tabExport.ResumeLayout(false);
		this.tabExport.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxExport)).EndInit();
		this.tabProcess.ResumeLayout(false);
		this.tabProcess.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxProcess)).EndInit();
		this.ResumeLayout(false);
	}
}
