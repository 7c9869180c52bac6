// Stand-in for the program's string table. The program hides its own texts behind numeric ids;
// this stand-in decodes none of them: every id comes back as its invariant decimal text, so
// captions and messages show numbers, and INI keys, column names, filters and XPaths are those
// numbers too.
using System.Globalization;

public static class StringTable
{
    public static string Get(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The second name the importer and the exporter call for the same lookup.
    /// </summary>
    public static string hc(int id)
    {
        return Get(id);
    }
}
