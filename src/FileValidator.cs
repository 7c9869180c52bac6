using System.IO;

/// <summary>
/// Finds the file of the given name in the converter's folder; its path is handed to the
/// converter (/fn).
/// </summary>
internal sealed class FileValidator
{
    private readonly ExportContext context;
    private readonly string name;
    private string path;
    private string error;

    public FileValidator(ExportContext context, string name)
    {
        this.context = context;
        this.name = name;
    }

    public bool Validate()
    {
        path = Path.Combine(context.GetSettings().GetConverterFolder(), name);
        error = string.Empty;
        if (!File.Exists(path))
        {
            error = string.Format("The converter's file '{0}' was not found.", path);
            return false;
        }
        return true;
    }

    public string GetError()
    {
        return error;
    }

    public string GetPath()
    {
        return path;
    }
}
