using System;
using System.Data;
using System.IO;
using System.Linq;

/// <summary>
/// The translation table of one item: each row turns a value of the imported file (Source) into
/// the host's value (Target). The tables of an item are XML files in a folder named after the item
/// beside the settings INI; the key is a table's name.
/// </summary>
internal sealed class ItemLoader
{
    private const string SourceColumn = "Source";
    private const string TargetColumn = "Target";

    private readonly ExportContext context;
    private readonly string key;
    private readonly FormatCode item;
    private DataTable table;
    private string result;

    /// <summary>
    /// The data type has one value, which shares the tables of each item.
    /// </summary>
    public ItemLoader(ExportContext context, string key, FormatCode item, calverio.ImportDataTypeEnum dataType)
    {
        this.context = context;
        this.key = key ?? string.Empty;
        this.item = item;
        this.result = this.key;
    }

    private string GetFolder()
    {
        return Path.Combine(Path.GetDirectoryName(context.GetIniPath()), item.ToString());
    }

    private string GetPath(string name)
    {
        return Path.Combine(GetFolder(), name + ".xml");
    }

    /// <summary>
    /// The table of that name, or a new empty one when there is none.
    /// </summary>
    private DataTable LoadTable(string name)
    {
        DataTable loaded = new DataTable();
        if (name.Length > 0 && File.Exists(GetPath(name)))
        {
            loaded.ReadXml(GetPath(name));
            return loaded;
        }
        loaded.TableName = "Translation";
        loaded.Columns.Add(SourceColumn, typeof(string));
        loaded.Columns.Add(TargetColumn, typeof(string));
        return loaded;
    }

    /// <summary>
    /// Loads the table named by the key; false, with an empty table, when there is none.
    /// </summary>
    public bool Load()
    {
        table = LoadTable(key);
        return key.Length > 0 && File.Exists(GetPath(key));
    }

    public DataTable GetTable()
    {
        return table;
    }

    /// <summary>
    /// Lets the user choose a table by name, or type a new name, and edit its rows. On OK the
    /// table is saved, without the rows that have neither Source nor Target, and its name becomes
    /// the result; false on Cancel or without a name.
    /// </summary>
    public bool Edit()
    {
        using (GridDialog dialog = new GridDialog(item.ToString(), true, true))
        {
            if (Directory.Exists(GetFolder()))
            {
                dialog.NameBox.Items.AddRange(Directory.GetFiles(GetFolder(), "*.xml").Select(f => (object)Path.GetFileNameWithoutExtension(f)).ToArray());
            }
            dialog.NameBox.Text = key;
            table = LoadTable(key);
            dialog.Grid.DataSource = table;
            dialog.NameBox.SelectedIndexChanged += (sender, e) =>
            {
                table = LoadTable(dialog.NameBox.Text);
                dialog.Grid.DataSource = table;
            };
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }
            string name = dialog.NameBox.Text.Trim();
            if (name.Length == 0)
            {
                context.ShowWarning("The translation table has no name, so it was not saved.");
                return false;
            }
            dialog.Grid.EndEdit();
            dialog.BindingContext[table].EndCurrentEdit();
            foreach (DataRow row in table.Select("ISNULL(" + SourceColumn + ", '') = '' AND ISNULL(" + TargetColumn + ", '') = ''"))
            {
                table.Rows.Remove(row);
            }
            Directory.CreateDirectory(GetFolder());
            table.WriteXml(GetPath(name), XmlWriteMode.WriteSchema);
            result = name;
        }
        return true;
    }

    public string GetResult()
    {
        return result;
    }
}
