/// <summary>
/// Holds an export context, an invoice importer and a read-only flag, and opens a results form as a
/// modal dialog with this launcher handed over as its session.
/// </summary>
internal sealed class DialogLauncher
{
    private ExportContext context;

    private XmlInvoiceImporter importer;

    private bool readOnly;

    /// <summary>
    /// Values are assigned through the public setters rather than directly.
    /// </summary>
    public DialogLauncher(ExportContext exportContext, XmlInvoiceImporter importer, bool isReadOnly)
    {
        SetContext(exportContext);
        SetImporter(importer);
        SetReadOnly(isReadOnly);
    }

    public ExportContext GetContext()
    {
        return this.context;
    }

    public void SetContext(ExportContext value)
    {
        this.context = value;
    }

    public XmlInvoiceImporter GetImporter()
    {
        return this.importer;
    }

    public void SetImporter(XmlInvoiceImporter value)
    {
        this.importer = value;
    }

    public bool GetReadOnly()
    {
        return this.readOnly;
    }

    public void SetReadOnly(bool value)
    {
        this.readOnly = value;
    }

    public void OpenDialog()
    {
        // ShowDialog blocks until the form closes, after which the using block disposes it.
        using (ResultsForm form = new ResultsForm())
        {
            // The session is set before the dialog is shown.
            form.SetSession(this);
            form.ShowDialog();
        }
    }
}
