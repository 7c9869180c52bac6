using System.Data;

/// <summary>
/// The record EntryEditForm edits: a name and a file path, shown under the record's caption and
/// description. Its name must be unique among the rows of GetEntries, the table of all records.
/// </summary>
internal sealed class InvoiceRecord
{
    private readonly ExportContext context;
    private readonly DataTable entries;
    private readonly int id;
    private readonly FormatCode format;
    private readonly calverio.ImportDataTypeEnum items;
    private readonly string caption;
    private readonly string description;
    private string name = string.Empty;
    private string filePath = string.Empty;

    public InvoiceRecord(ExportContext context, DataTable entries, int id, FormatCode format, calverio.ImportDataTypeEnum items, string caption, string description)
    {
        this.context = context;
        this.entries = entries;
        this.id = id;
        this.format = format;
        this.items = items;
        this.caption = caption;
        this.description = description;
    }

    public ExportContext GetContext()
    {
        return context;
    }

    public DataTable GetEntries()
    {
        return entries;
    }

    public int GetId()
    {
        return id;
    }

    public FormatCode GetFormat()
    {
        return format;
    }

    /// <summary>
    /// The data type whose lists the browse button exports.
    /// </summary>
    public calverio.ImportDataTypeEnum GetItems()
    {
        return items;
    }

    public string GetCaption()
    {
        return caption;
    }

    public string GetDescription()
    {
        return description;
    }

    public string GetName()
    {
        return name;
    }

    public void SetName(string value)
    {
        name = value;
    }

    public string GetFilePath()
    {
        return filePath;
    }

    public void SetFilePath(string value)
    {
        filePath = value;
    }
}
