using System;
using System.IO;
using System.Threading;

internal static class FileUtils
{
    /// <summary>
    /// A licence limited in time passes until the end of its expiration day and only when it is
    /// registered.
    /// </summary>
    public static bool Check(DateTime expiration, string registeredId, out string message)
    {
        message = string.Empty;
        if (DateTime.Now.Date > expiration.Date)
        {
            message = string.Format("The licence expired on {0}.", expiration.ToShortDateString());
            return false;
        }
        if (string.IsNullOrEmpty(registeredId))
        {
            message = "The licence is not registered.";
            return false;
        }
        return true;
    }

    /// <summary>
    /// A licence bound to a data source passes only for that data source, whatever the case of
    /// its letters.
    /// </summary>
    public static bool Check(string licensedSource, string dataSource, out string message)
    {
        message = string.Empty;
        if (!string.Equals(licensedSource, dataSource, StringComparison.OrdinalIgnoreCase))
        {
            message = string.Format("The licence is for the data source '{0}', not for '{1}'.", licensedSource, dataSource);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Copies each file of the folder from into the folder to when it is missing there or older,
    /// trying a file that is in use up to attempts times, a tenth of a second apart. False when
    /// the folder from does not exist or a file could not be copied.
    /// </summary>
    public static bool SyncFolder(string from, string to, int attempts)
    {
        if (!Directory.Exists(from))
        {
            return false;
        }
        Directory.CreateDirectory(to);
        foreach (string source in Directory.GetFiles(from))
        {
            string target = Path.Combine(to, Path.GetFileName(source));
            if (File.Exists(target) && File.GetLastWriteTimeUtc(target) >= File.GetLastWriteTimeUtc(source))
            {
                continue;
            }
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    File.Copy(source, target, true);
                    break;
                }
                catch (IOException)
                {
                    if (attempt >= attempts)
                    {
                        return false;
                    }
                    Thread.Sleep(100);
                }
            }
        }
        return true;
    }
}
