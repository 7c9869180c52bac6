using System.IO;

/// <summary>
/// The [Config] section and the licence number of the program's configuration file. It is also the connection to the
/// host's data, which lies in DataFile in DataDirectory. Relative folders and files are taken from
/// the configuration file's folder.
/// </summary>
internal sealed class ConfigSettings : QueryConnection
{
    public const string ConfigSection = "Config";
    public const string LicenceSection = "Licence";

    private readonly string configPath;
    private readonly IniSettings config;

    public ConfigSettings(string configPath, IniSettings config)
        : base(ResolvePath(configPath, config.Read(ConfigSection, "DataDirectory", string.Empty)), config.Read(ConfigSection, "DataFile", string.Empty))
    {
        this.configPath = configPath;
        this.config = config;
    }

    /// <summary>
    /// The path as it is when rooted, else taken from the configuration file's folder.
    /// </summary>
    public static string ResolvePath(string configPath, string path)
    {
        return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(configPath)), path));
    }

    private string Read(string key)
    {
        return config.Read(ConfigSection, key, string.Empty);
    }

    /// <summary>
    /// The settings INI section that MainForm keeps its page values in.
    /// </summary>
    public string GetSection()
    {
        return Read("Section");
    }

    public string GetConverterFolder()
    {
        return ResolvePath(configPath, Read("ConverterFolder"));
    }

    public string GetServiceAddress()
    {
        return Read("ServiceAddress");
    }

    public string GetServiceKey()
    {
        return Read("ServiceKey");
    }

    public string GetConfigPath()
    {
        return Path.GetFullPath(configPath);
    }

    /// <summary>
    /// The host data set (agenda) that the imported documents belong to.
    /// </summary>
    public string GetDatabaseName()
    {
        return Read("DatabaseName");
    }

    public string GetDataDirectory()
    {
        return ResolvePath(configPath, Read("DataDirectory"));
    }

    public string GetDataFileName()
    {
        return Read("DataFile");
    }

    /// <summary>
    /// Folder and file of the host data that record exports read.
    /// </summary>
    public string GetSourcePath()
    {
        return ResolvePath(configPath, Read("SourcePath"));
    }

    public string GetTargetPath()
    {
        return Read("TargetPath");
    }

    public string GetLicenseNumber()
    {
        return config.Read(LicenceSection, "LicenseNumber", string.Empty);
    }
}
