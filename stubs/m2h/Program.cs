// Stand-in for the host's import converter (m2h.exe). The real converter imports a batch file into
// the host's database; this one reads the arguments BatchRunner builds (/fn= /id= /pp= /m2h= /p=
// /a=), appends a protocol of what it was given to the /id file, and exits 0.
using System;
using System.Collections.Generic;
using System.IO;

internal static class Program
{
    private static int Main(string[] args)
    {
        Dictionary<string, string> given = new Dictionary<string, string>();
        foreach (string arg in args)
        {
            int separator = arg.IndexOf('=');
            if (arg.StartsWith("/") && separator > 0)
            {
                given[arg.Substring(1, separator - 1)] = arg.Substring(separator + 1);
            }
        }
        string protocol;
        if (!given.TryGetValue("id", out protocol) || protocol.Length == 0)
        {
            Console.Error.WriteLine("m2h: no protocol file given (/id=)");
            return 1;
        }
        string batch;
        given.TryGetValue("a", out batch);
        string batchState = File.Exists(batch) ? new FileInfo(batch).Length + " bytes" : "not found";
        using (StreamWriter writer = File.AppendText(protocol))
        {
            writer.WriteLine("m2h stand-in, {0:s}", DateTime.Now);
            foreach (KeyValuePair<string, string> pair in given)
            {
                writer.WriteLine("{0}={1}", pair.Key, pair.Value);
            }
            writer.WriteLine("batch: {0}", batchState);
        }
        return 0;
    }
}
