/*
 * Three shared static string-to-integer maps, null until some code assigns them.
 */
using System.Collections.Generic;

internal sealed class LookupTables {

    internal static Dictionary<string, int> NameCodes;

    internal static Dictionary<string, int> TypeCodes;

    internal static Dictionary<string, int> CodeNames;
}
