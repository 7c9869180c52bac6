using System;
using System.Data;
using System.IO;

/// <summary>
/// One list of the host's data, which the host data (folder and file name) holds under the name
/// of its FileFormat. A list's first column is its code. Load loads the list, GetList is the
/// loaded table and GetError the error of the last step that failed.
/// </summary>
internal sealed class ExportWriter
{
    private readonly ExportContext context;
    private readonly FileFormat format;
    private readonly string dataDirectory;
    private readonly string dataFileName;
    private DataTable list;
    private string error = string.Empty;
    private string title = string.Empty;
    private string fileName = string.Empty;

    /// <summary>
    /// The data type has one value, whose lists are the ones the host data holds.
    /// </summary>
    public ExportWriter(ExportContext context, FileFormat format, string dataDirectory, string dataFileName, calverio.ImportDataTypeEnum dataType)
    {
        this.context = context;
        this.format = format;
        this.dataDirectory = dataDirectory;
        this.dataFileName = dataFileName;
    }

    public bool Load()
    {
        try
        {
            list = new QueryConnection(dataDirectory, dataFileName).GetTable(format.ToString());
        }
        catch (Exception ex)
        {
            error = string.Format("The host data '{0}' could not be read.{1}{1}{2}", Path.Combine(dataDirectory, dataFileName), Environment.NewLine, ex.Message);
            return false;
        }
        if (list == null)
        {
            error = string.Format("The host data '{0}' has no list '{1}'.", Path.Combine(dataDirectory, dataFileName), format);
            return false;
        }
        return true;
    }

    public DataTable GetList()
    {
        return list;
    }

    public string GetError()
    {
        return error;
    }

    public void SetTitle(string value)
    {
        title = value;
    }

    /// <summary>
    /// After SelectFile, the code of the row picked; after Export, the path of the file written.
    /// </summary>
    public string GetFileName()
    {
        return fileName;
    }

    /// <summary>
    /// The name of the file Export writes, without folder and extension.
    /// </summary>
    public void SetFileName(string value)
    {
        fileName = value;
    }

    /// <summary>
    /// Shows the list and lets the user pick a row; false when the list cannot be loaded (the
    /// error is shown) or nothing is picked.
    /// </summary>
    public bool SelectFile()
    {
        if (!Load())
        {
            context.ShowError(GetError());
            return false;
        }
        using (GridDialog dialog = new GridDialog(title, false, false))
        {
            dialog.Grid.DataSource = list;
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK || dialog.Grid.CurrentRow == null)
            {
                return false;
            }
            fileName = dialog.Grid.CurrentRow.Cells[0].Value.ToString();
        }
        return true;
    }

    /// <summary>
    /// Writes the list, with its schema, to the file named by SetFileName in the work folder.
    /// False, with the error shown, when the list cannot be loaded or written.
    /// </summary>
    public bool Export()
    {
        if (!Load())
        {
            context.ShowError(GetError());
            return false;
        }
        string path = Path.Combine(context.GetWorkFolder(), fileName + ".xml");
        try
        {
            Directory.CreateDirectory(context.GetWorkFolder());
            list.WriteXml(path, XmlWriteMode.WriteSchema);
        }
        catch (Exception ex)
        {
            error = string.Format("The file '{0}' could not be written.{1}{1}{2}", path, Environment.NewLine, ex.Message);
            context.ShowError(GetError());
            return false;
        }
        fileName = path;
        return true;
    }
}
