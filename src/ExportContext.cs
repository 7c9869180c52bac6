using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// What the wizard's parts share: the configuration (a file of the program's own, read with
/// IniSettings), the licence data in it, the folders, the list of temporary files deleted on close,
/// the log and the messages shown to the user.
/// </summary>
internal class ExportContext
{
    private const string PendingListName = "pending.lst";

    private readonly string configPath;
    private readonly string title;
    private readonly string version;
    private readonly string temporaryFolder;
    private string reportFolder;
    private IniSettings config;
    private ConfigSettings settings;
    private List<string> temporaryFiles = new List<string>();
    private List<string> log = new List<string>();

    public ExportContext(string configPath)
    {
        this.configPath = configPath;
        Assembly program = typeof(ExportContext).Assembly;
        title = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(program, typeof(AssemblyProductAttribute))).Product;
        version = program.GetName().Version.ToString();
        temporaryFolder = Path.Combine(Path.GetTempPath(), title);
    }

    /// <summary>
    /// Traces the text; with keep it also goes into the log.
    /// </summary>
    public void SetStatus(string text, bool keep)
    {
        Trace.WriteLine(text);
        if (keep)
        {
            log.Add(text);
        }
    }

    /// <summary>
    /// Starts the lists afresh and deletes the temporary files that a run which ended while the
    /// report tool was open left listed (see SaveTemporaryFileList).
    /// </summary>
    public void Initialize()
    {
        temporaryFiles = new List<string>();
        log = new List<string>();
        string pendingList = Path.Combine(temporaryFolder, PendingListName);
        if (File.Exists(pendingList))
        {
            foreach (string file in File.ReadAllLines(pendingList))
            {
                File.Delete(file);
            }
            File.Delete(pendingList);
        }
    }

    public string GetTitle()
    {
        return title;
    }

    public string GetVersion()
    {
        return version;
    }

    /// <summary>
    /// The program targets .NET Framework 4 and later.
    /// </summary>
    public bool CheckRuntime()
    {
        if (Environment.Version.Major < 4)
        {
            ShowError(string.Format("This program needs .NET Framework 4.8; the runtime is {0}.", Environment.Version));
            return false;
        }
        return true;
    }

    public bool LoadConfig(string path)
    {
        if (!File.Exists(path))
        {
            ShowError(string.Format("The configuration file '{0}' was not found.", path));
            return false;
        }
        config = new IniSettings(path, true);
        settings = new ConfigSettings(path, config);
        return true;
    }

    public string GetConfigPath()
    {
        return configPath;
    }

    private string ReadConfig(string key)
    {
        return config.Read(ConfigSettings.ConfigSection, key, string.Empty);
    }

    private string ReadLicence(string key)
    {
        return config.Read(ConfigSettings.LicenceSection, key, string.Empty);
    }

    private string ResolveConfigPath(string key)
    {
        return ConfigSettings.ResolvePath(configPath, ReadConfig(key));
    }

    public string GetIniPath()
    {
        return ResolveConfigPath("SettingsIni");
    }

    public string GetHelpFile()
    {
        return ResolveConfigPath("HelpFile");
    }

    public string GetWorkFolder()
    {
        return ResolveConfigPath("WorkFolder");
    }

    public int GetImportType()
    {
        return config.Read(ConfigSettings.ConfigSection, "ImportType", 0);
    }

    public ConfigSettings GetSettings()
    {
        return settings;
    }

    /// <summary>
    /// Asks the vendor's licence server about the licence in the configuration: to renew it, or
    /// to check it. A refusal is shown, as an error at start and as a warning while running.
    /// </summary>
    public bool CheckLicense(bool renew, bool running)
    {
        string message;
        if (LicenseServer.Verify(GetSettings().GetServiceAddress(), renew ? "renew" : "check", GetProductCode(), GetLicenseKey(), out message))
        {
            return true;
        }
        if (running)
        {
            ShowWarning(message);
        }
        else
        {
            ShowError(message);
        }
        return false;
    }

    public string GetProductCode()
    {
        return ReadLicence("ProductCode");
    }

    public string GetLicenseKey()
    {
        return ReadLicence("LicenseKey");
    }

    /// <summary>
    /// The licence's last day (yyyy-MM-dd); DateTime.MinValue, so already past, when none is given.
    /// </summary>
    public DateTime GetExpirationDate()
    {
        DateTime date;
        return DateTime.TryParseExact(ReadLicence("ExpirationDate"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
    }

    /// <summary>
    /// 1 may not export, 2 is limited in time and to one data source; 1 when none is given.
    /// </summary>
    public int GetLicenseType()
    {
        return config.Read(ConfigSettings.LicenceSection, "LicenseType", 1);
    }

    public string GetRegisteredId()
    {
        return ReadLicence("RegisteredId");
    }

    public bool IsSharedInstall()
    {
        return config.Read(ConfigSettings.LicenceSection, "SharedInstall", false);
    }

    public string GetDataSource()
    {
        return ReadLicence("DataSource");
    }

    /// <summary>
    /// Makes the work folder that exports write into.
    /// </summary>
    public void CompleteStartup()
    {
        Directory.CreateDirectory(GetWorkFolder());
    }

    /// <summary>
    /// The VAT rate from the [Rates] section, in per cent; 0 when none is given.
    /// </summary>
    public decimal GetRate(RateKind kind)
    {
        decimal rate;
        return decimal.TryParse(config.Read("Rates", kind.ToString(), string.Empty), NumberStyles.Number, CultureInfo.InvariantCulture, out rate) ? rate : 0m;
    }

    public List<string> GetTemporaryFiles()
    {
        return temporaryFiles;
    }

    public List<string> GetLog()
    {
        return log;
    }

    /// <summary>
    /// Picks the temporary folder named name for the next files (see GetTemporaryFolder); with
    /// clear, the files left in it are deleted.
    /// </summary>
    public void SelectTemporaryFolder(string name, bool clear)
    {
        reportFolder = Path.Combine(temporaryFolder, name);
        Directory.CreateDirectory(reportFolder);
        if (clear)
        {
            foreach (string file in Directory.GetFiles(reportFolder))
            {
                File.Delete(file);
            }
        }
    }

    /// <summary>
    /// The folder temporary files are written into, ending in a separator: the one
    /// SelectTemporaryFolder picked last, else the program's temporary folder.
    /// </summary>
    public string GetTemporaryFolder()
    {
        string folder = reportFolder ?? temporaryFolder;
        Directory.CreateDirectory(folder);
        return folder + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// The folder of the external report tools.
    /// </summary>
    public string GetReportToolFolder()
    {
        return ResolveConfigPath("ReportToolFolder");
    }

    /// <summary>
    /// Writes the list of temporary files to disk before an external tool runs, so that Initialize
    /// deletes them next time if this run ends before it can.
    /// </summary>
    public void SaveTemporaryFileList()
    {
        Directory.CreateDirectory(temporaryFolder);
        File.WriteAllLines(Path.Combine(temporaryFolder, PendingListName), temporaryFiles);
    }

    public virtual void ShowError(string message)
    {
        MessageBox.Show(message, GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public virtual void ShowWarning(string message)
    {
        MessageBox.Show(message, GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public virtual DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(text, caption, buttons, icon);
    }
}
