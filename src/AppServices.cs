using System;
using System.IO;

/// <summary>
/// Shared helpers. A partner id is a GUID in text; the empty one is all zeros.
/// </summary>
internal sealed class AppServices
{
    public static readonly AppServices Instance = new AppServices();

    private AppServices()
    {
    }

    /// <summary>
    /// The full path, ending in a separator, so that a name can be appended.
    /// </summary>
    public string NormalizePath(string path)
    {
        string full = Path.GetFullPath(path);
        return full.EndsWith(Path.DirectorySeparatorChar.ToString()) ? full : full + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// The empty partner id.
    /// </summary>
    public string GetEmptyPartnerId()
    {
        return Guid.Empty.ToString();
    }

    /// <summary>
    /// A new partner id.
    /// </summary>
    public string NewPartnerId()
    {
        return Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Whether the text is no partner id: empty, or the empty id.
    /// </summary>
    public bool IsEmptyPartnerId(string text)
    {
        Guid id;
        return string.IsNullOrEmpty(text) || (Guid.TryParse(text, out id) && id == Guid.Empty);
    }
}
