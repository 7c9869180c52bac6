using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>
/// An INI file: [section] lines, key=value lines under them, and ; or # comments. The file is read
/// when the object is made; Write changes the copy in memory until Save writes the whole file back.
/// Sections and keys are matched without regard to case and keep the order they were read in.
/// </summary>
internal sealed class IniSettings
{
    private readonly string path;
    private readonly Encoding encoding;
    private Dictionary<string, Dictionary<string, string>> sections;
    private List<string> sectionOrder;

    /// <summary>
    /// A missing file starts empty. With unicode the file is read and written as UTF-8, otherwise
    /// in the system's ANSI code page.
    /// </summary>
    public IniSettings(string path, bool unicode)
    {
        this.path = path;
        this.encoding = unicode ? Encoding.UTF8 : Encoding.Default;
        this.sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        this.sectionOrder = new List<string>();
        if (!File.Exists(path))
        {
            return;
        }
        Dictionary<string, string> current = null;
        foreach (string rawLine in File.ReadAllLines(path, encoding))
        {
            string line = rawLine.Trim();
            if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
            {
                continue;
            }
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                current = GetSection(line.Substring(1, line.Length - 2).Trim());
                continue;
            }
            int separator = line.IndexOf('=');
            if (current != null && separator > 0)
            {
                current[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
            }
        }
    }

    private Dictionary<string, string> GetSection(string section)
    {
        Dictionary<string, string> values;
        if (!sections.TryGetValue(section, out values))
        {
            values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            sections.Add(section, values);
            sectionOrder.Add(section);
        }
        return values;
    }

    private string ReadText(string section, string key)
    {
        Dictionary<string, string> values;
        string value;
        if (sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
        {
            return value;
        }
        return null;
    }

    public string Read(string section, string key, string defaultValue)
    {
        return ReadText(section, key) ?? defaultValue;
    }

    /// <summary>
    /// The default when the key is missing or does not hold a whole number.
    /// </summary>
    public int Read(string section, string key, int defaultValue)
    {
        int value;
        return int.TryParse(ReadText(section, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
    }

    /// <summary>
    /// 1 or true is true, 0 or false is false; anything else gives the default.
    /// </summary>
    public bool Read(string section, string key, bool defaultValue)
    {
        string text = ReadText(section, key);
        if (text == "1" || string.Equals(text, bool.TrueString, StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }
        if (text == "0" || string.Equals(text, bool.FalseString, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }
        return defaultValue;
    }

    /// <summary>
    /// Sets the value in memory; with saveNow the file is written at once. A null value is
    /// written as an empty one.
    /// </summary>
    public void Write(string section, string key, string value, bool saveNow)
    {
        GetSection(section)[key] = value ?? string.Empty;
        if (saveNow)
        {
            Save();
        }
    }

    public void Write(string section, string key, int value, bool saveNow)
    {
        Write(section, key, value.ToString(CultureInfo.InvariantCulture), saveNow);
    }

    public void Write(string section, string key, bool value, bool saveNow)
    {
        Write(section, key, value ? "1" : "0", saveNow);
    }

    public void Save()
    {
        StringBuilder text = new StringBuilder();
        foreach (string section in sectionOrder)
        {
            text.AppendLine("[" + section + "]");
            foreach (KeyValuePair<string, string> pair in sections[section])
            {
                text.AppendLine(pair.Key + "=" + pair.Value);
            }
            text.AppendLine();
        }
        string folder = Path.GetDirectoryName(Path.GetFullPath(path));
        Directory.CreateDirectory(folder);
        File.WriteAllText(path, text.ToString(), encoding);
    }

    /// <summary>
    /// Drops the values held in memory; nothing is written.
    /// </summary>
    public void Close()
    {
        sections.Clear();
        sectionOrder.Clear();
    }
}
