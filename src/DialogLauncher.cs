internal sealed class DialogLauncher
{
    private ExportContext model;

    private XmlInvoiceImporter options;

    private bool readOnly;

    public DialogLauncher(ExportContext exportContext, XmlInvoiceImporter importer, bool isReadOnly)
    {
        SetModel(exportContext);
        SetOptions(importer);
        SetReadOnly(isReadOnly);
    }

    public ExportContext GetModel()
    {
        return this.model;
    }

    public void SetModel(ExportContext value)
    {
        this.model = value;
    }

    public XmlInvoiceImporter GetOptions()
    {
        return this.options;
    }

    public void SetOptions(XmlInvoiceImporter value)
    {
        this.options = value;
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
        // A form shown with ShowDialog is not disposed on close, so the using block releases it.
        using (ResultsForm form = new ResultsForm())
        {
            // Must come before ShowDialog, which blocks until the window closes.
            form.SetSession(this);
            form.ShowDialog();
        }
    }
}
