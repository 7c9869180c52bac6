// Stand-in for the host accounting system's data API. The host keeps its data in a database this
// build cannot reach; here the data is one XML file of the host's (a DataSet: one element name a
// table, one child element a column), which the configuration locates by folder and file name.
// A query names a table and its conditions are DataTable.Select expressions, all of which a row
// must meet.
using System.Data;
using System.IO;
using System.Linq;

public class QueryConnection
{
    private readonly string dataDirectory;
    private readonly string dataFileName;
    private DataSet data;

    public QueryConnection(string dataDirectory, string dataFileName)
    {
        this.dataDirectory = dataDirectory;
        this.dataFileName = dataFileName;
    }

    /// <summary>
    /// The named table of the host data, or null when the data has no such table. The file is
    /// read on first use; a missing or unreadable file throws.
    /// </summary>
    public DataTable GetTable(string name)
    {
        if (data == null)
        {
            DataSet loaded = new DataSet();
            loaded.ReadXml(Path.Combine(dataDirectory, dataFileName));
            data = loaded;
        }
        return data.Tables[name];
    }

    /// <summary>
    /// Drops the loaded data; the next query reads the file again.
    /// </summary>
    public void Release()
    {
        data = null;
    }
}

public sealed class FilterSpec
{
    public FilterSpec(string expression)
    {
        Expression = expression;
    }

    public string Expression { get; private set; }
}

/// <summary>
/// Sort order of a query. The program hands in none, so rows keep the order of the data.
/// </summary>
public sealed class SortSpec
{
}

/// <summary>
/// Paging of a query. The program hands in none and pages with aci's start and count.
/// </summary>
public sealed class PagingSpec
{
}

public sealed class QueryColumn
{
    private readonly object firstValue;

    public QueryColumn(object firstValue)
    {
        this.firstValue = firstValue;
    }

    /// <summary>
    /// The first row's value as text.
    /// </summary>
    public string apj()
    {
        return firstValue == null ? string.Empty : firstValue.ToString();
    }
}

public sealed class QueryResult
{
    private readonly DataRow[] rows;

    public QueryResult(DataRow[] rows)
    {
        this.rows = rows;
    }

    /// <summary>
    /// Number of rows found.
    /// </summary>
    public int vx
    {
        get { return rows.Length; }
    }

    /// <summary>
    /// One column of the rows found.
    /// </summary>
    public QueryColumn vy(string column)
    {
        return new QueryColumn(rows[0][column]);
    }
}

public static class QueryService
{
    /// <summary>
    /// Rows of the table named by query that meet the filter, from row start on, at most count of
    /// them (all when count is negative); null when no row matches or the table does not exist.
    /// </summary>
    public static QueryResult aci(QueryConnection connection, string query, FilterSpec filter, SortSpec sort, PagingSpec paging, int start, int count)
    {
        DataTable table = connection.GetTable(query);
        if (table == null)
        {
            return null;
        }
        DataRow[] rows = table.Select(filter == null ? null : filter.Expression).Skip(start).ToArray();
        if (count >= 0)
        {
            rows = rows.Take(count).ToArray();
        }
        return rows.Length == 0 ? null : new QueryResult(rows);
    }

    public static class cw
    {
        /// <summary>
        /// A filter that a row meets when it meets every condition.
        /// </summary>
        public static FilterSpec acj(string[] conditions)
        {
            return new FilterSpec(string.Join(" AND ", conditions.Select(c => "(" + c + ")")));
        }
    }
}
