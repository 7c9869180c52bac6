// Stand-in for the report renderer (Print_iReport.exe). The real tool renders a report to a
// printer or a PDF file; this one reads the two XML files ResultsForm writes (the data source info
// and the data rows), and for "rptfile" writes the rows as text, one line a row, to Parameter5.
// For "printerurl" there is no printer here: it writes the rows to its standard output.
using System;
using System.Data;
using System.IO;
using System.Linq;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("Print_iReport: expects the data source info file and the data file");
            return 1;
        }
        DataSet info = new DataSet();
        info.ReadXml(args[0], XmlReadMode.ReadSchema);
        DataSet data = new DataSet();
        data.ReadXml(args[1], XmlReadMode.ReadSchema);
        DataRow source = info.Tables[0].Rows[0];
        DataTable rows = data.Tables[0];
        TextWriter output = source["DataSourceType"].ToString() == "rptfile" ? new StreamWriter(source["Parameter5"].ToString()) : Console.Out;
        output.WriteLine(string.Join("\t", rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
        foreach (DataRow row in rows.Rows)
        {
            output.WriteLine(string.Join("\t", row.ItemArray));
        }
        output.Flush();
        if (output != Console.Out)
        {
            output.Dispose();
        }
        return 0;
    }
}
