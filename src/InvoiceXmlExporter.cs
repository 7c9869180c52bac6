/*
 * Turns rows from an importer's header table into XML files, with at most batchSize invoices per
 * file. ExportAll filters the header table and loops over the rows. When a batch is full it saves
 * the open document through SaveDocument and starts a new one through CreateDocument, and for
 * every row it adds one invoice through AddItem and FillInvoice. The document, root and pack node
 * fields hold the open batch between these calls, so CreateDocument must run before AddItem. Each
 * saved path goes both into this exporter's list and into the context's temporary file list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using calverio;

/// <summary>
/// Not thread-safe: the open batch lives in instance fields, so one instance should run one
/// ExportAll at a time.
/// </summary>
internal sealed class InvoiceXmlExporter
{
    /// <summary>
    /// The batch being built. It is null before the first CreateDocument and after each successful
    /// save, and ExportAll reads a non-null value as an unsaved batch.
    /// </summary>
    private XmlDocument document;
    /// <summary>
    /// Set by CreateDocument as the single top element under the declaration; the pack node hangs
    /// below it.
    /// </summary>
    private XmlNode rootNode;
    /// <summary>
    /// Parent of every invoice element in the open batch. CreateDocument replaces it and AddItem
    /// appends to it.
    /// </summary>
    private XmlNode packNode;
    private ExportContext context;
    private XmlInvoiceImporter importer;
    /// <summary>
    /// Within this class it is written only when a save fails, and then it holds the formatted
    /// failure text, not a path.
    /// </summary>
    private string outputPath;
    /// <summary>
    /// Paths of every file this exporter has saved. The list is the live one given to SetSavedFiles
    /// or the constructor, so callers see additions directly.
    /// </summary>
    private List<string> savedFiles;
    /// <summary>
    /// Most invoices per file. The constructor sets 100, and a value of zero or less puts each row
    /// in its own file.
    /// </summary>
    private int batchSize;
    #region " kons/destr "


    /// <summary>
    /// Starts with an empty saved-file list and a batch size of 100. The output path stays null
    /// until a save fails.
    /// </summary>
    public InvoiceXmlExporter(ExportContext context, XmlInvoiceImporter importer)
    {
        this.SetContext(context);
        this.SetImporter(importer);
        this.SetSavedFiles(new List<string>());
        this.SetBatchSize(100);
    }
    #endregion
    #region " ppty "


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
    public string GetOutputPath()
    {
        return this.outputPath;
    }
    public void SetOutputPath(string value)
    {
        this.outputPath = value;
    }
    /// <summary>
    /// Returns the live list rather than a copy, so changes made by the caller affect later
    /// exports.
    /// </summary>
    public List<string> GetSavedFiles()
    {
        return this.savedFiles;
    }
    public void SetSavedFiles(List<string> value)
    {
        this.savedFiles = value;
    }
    public int GetBatchSize()
    {
        return this.batchSize;
    }
    /// <summary>
    /// Takes effect on the next ExportAll, because that call reads the size at the start of each
    /// row.
    /// </summary>
    public void SetBatchSize(int value)
    {
        this.batchSize = value;
    }
    #endregion
    #region " cinnost objektu "


    /// <summary>
    /// Returns false at the first failed save or add. Files saved before that stay recorded in both
    /// lists, and the batch being built is not written. Exceptions from the row casts in
    /// FillInvoice are not caught here.
    /// </summary>
    public bool ExportAll()
    {
        bool result = false;
        int count;
        // The filter text is formatted with the integer value of RowStatus.chyba, so the meaning
        // of the selection depends on the table's filter string.
        DataRow[] rows = this.GetImporter().GetHeaderTable().Select(string.Format(StringTable.hc(1835187356), (int)RowStatus.chyba));
        // Starting one above the batch size makes the first row open a document. Example with size
        // 100 and 250 rows: rows 1, 101 and 201 each open a new file, giving files of 100, 100 and
        // 50.
        count = this.GetBatchSize() + 1;
        foreach (DataRow row in rows)
        {
            // Count is one more than the number of invoices in the open batch, so this is true
            // once the batch holds batchSize invoices.
            if (count > this.GetBatchSize())
            {
                // The null check skips the save on the first row of a call, when no batch has been
                // opened yet in that call.
                if (this.document != null && !this.SaveDocument())
                {
                    return result;
                }
                if (!this.CreateDocument())
                {
                    return result;
                }
                // Reset to one because the row below becomes the first invoice of the fresh
                // document.
                count = 1;
            }
            if (!this.AddItem(row))
            {
                return result;
            }
            count++;
        }
        // Writes the last, possibly partial, batch. If the filter selected no rows and no earlier
        // batch is open, nothing is saved and the method still returns true.
        if (this.document != null && !this.SaveDocument())
        {
            return result;
        }
        result = true;
        return result;
    }
    /// <summary>
    /// Only the VystaveneFaktury data type produces an element. For any other type nothing is
    /// appended and the method still returns true, so those rows add nothing to the file.
    /// </summary>
    private bool AddItem(DataRow row)
    {
        bool result = false;
        XmlNode item;
        switch (this.GetImporter().GetImportDataType())
        {
            case ImportDataTypeEnum.VystaveneFaktury:
                {
                    item = this.document.CreateElement(StringTable.hc(1835143355));
                    // The element is attached to the pack node only after FillInvoice succeeds, so
                    // a false result leaves no partial invoice in the batch.
                    if (!this.FillInvoice(row, item))
                    {
                        return result;
                    }
                    this.packNode.AppendChild(item);
                    break;
                }
        }
        result = true;
        return result;
    }
    /// <summary>
    /// Replaces any previous document without saving it, so ExportAll saves first. The pack element
    /// name depends on the data type in the same switch shape as AddItem. Always returns true.
    /// </summary>
    private bool CreateDocument()
    {
        string packName = string.Empty;
        switch (this.GetImporter().GetImportDataType())
        {
            case ImportDataTypeEnum.VystaveneFaktury:
                {
                    packName = StringTable.hc(1835143365);
                    break;
                }
        }
        this.document = new XmlDocument();
        // Version and encoding come from the string table. A null standalone argument leaves that
        // attribute out of the declaration.
        XmlDeclaration declaration = this.document.CreateXmlDeclaration(StringTable.hc(1835143385), StringTable.hc(1835143399), null);
        this.document.AppendChild(declaration);
        this.rootNode = this.document.CreateElement(StringTable.hc(1835143411));
        this.document.AppendChild(this.rootNode);
        this.packNode = this.document.CreateElement(packName);
        this.rootNode.AppendChild(this.packNode);
        return true;
    }
    /// <summary>
    /// Writes the open document to a new file in the folder from GetTemporaryFolder, then records
    /// the path in this exporter's list and in the list returned by GetTemporaryFiles.
    /// </summary>
    private bool SaveDocument()
    {
        bool saved = false;
        string folder = this.GetContext().GetTemporaryFolder();
        Guid fileId = Guid.NewGuid();
        // The folder text is joined straight to the GUID's hyphenated string with no separator and
        // no extension, so the folder value must already end with a path separator to put the file
        // inside it.
        string path = folder + fileId.ToString();
        try
        {
            this.document.Save(path);
            saved = true;
        }
        catch (Exception ex)
        {
            // The failure message combines the path and the exception text. A caller that gets
            // false can read it through GetOutputPath, and the unsaved document stays in the
            // field.
            this.SetOutputPath(string.Format(StringTable.hc(1835143427), path, ex.Message));
            return saved;
        }
        this.GetSavedFiles().Add(path);
        // Recording the path in the context too lets whatever owns the temporary folder find every
        // file this run produced.
        this.GetContext().GetTemporaryFiles().Add(path);
        // Clearing the field marks the batch as written, so the next ExportAll call does not save
        // it again on its first row.
        this.document = null;
        saved = true;
        return saved;
    }
    /// <summary>
    /// Appends the invoice's child elements to the given node in a fixed order. The direct casts to
    /// bool, DateTime, decimal and int throw if a column holds DBNull or another type, and that
    /// exception leaves this method. The only return is true.
    /// </summary>
    private bool FillInvoice(DataRow row, XmlNode node)
    {
        XmlNode element, group, sub, itemNode, currency, vatNode, itemsNode;
        XmlDocument owner = node.OwnerDocument;
        // Read once here because it decides both the VAT block further down and the element name
        // used for each item's amount.
        bool hasVat = (bool)row[StringTable.hc(1835181268)];

        element = owner.CreateElement(StringTable.hc(1835143550));
        element.InnerText = row[StringTable.hc(1835173814)].ToString();
        node.AppendChild(element);
        // Optional text fields are skipped when the column's text is empty. DBNull.ToString gives
        // an empty string, so null columns are skipped too.
        if (!string.IsNullOrEmpty(row[StringTable.hc(1835183784)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835183784));
            element.InnerText = row[StringTable.hc(1835183784)].ToString();
            node.AppendChild(element);
        }
        element = owner.CreateElement(StringTable.hc(1835173885));
        // Local mode writes the date with the machine's local time-zone offset, so the same row
        // exported on machines in different zones gives different text.
        element.InnerText = XmlConvert.ToString((DateTime)row[StringTable.hc(1835173866)], XmlDateTimeSerializationMode.Local);
        node.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143561));
        element.InnerText = XmlConvert.ToString((DateTime)row[StringTable.hc(1835183840)], XmlDateTimeSerializationMode.Local);
        node.AppendChild(element);
        // Decides whether the optional date element below is written. The same column sets the
        // flag element written after the rates.
        if ((bool)row[StringTable.hc(1835184203)])
        {
            element = owner.CreateElement(StringTable.hc(1835143577));
            element.InnerText = XmlConvert.ToString((DateTime)row[StringTable.hc(1835183885)], XmlDateTimeSerializationMode.Local);
            node.AppendChild(element);
        }
        element = owner.CreateElement(StringTable.hc(1835143594));
        element.InnerText = XmlConvert.ToString((DateTime)row[StringTable.hc(1835183940)], XmlDateTimeSerializationMode.Local);
        node.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143604));
        element.InnerText = XmlConvert.ToString((DateTime)row[StringTable.hc(1835183994)], XmlDateTimeSerializationMode.Local);
        node.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143622));
        // The same date column as the earlier element at the top, written again under a different
        // element name.
        element.InnerText = XmlConvert.ToString((DateTime)row[StringTable.hc(1835173866)], XmlDateTimeSerializationMode.Local);
        node.AppendChild(element);
        if (!string.IsNullOrEmpty(row[StringTable.hc(1835186831)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835143639));
            element.InnerText = row[StringTable.hc(1835186831)].ToString();
            node.AppendChild(element);
        }
        if (!string.IsNullOrEmpty(row[StringTable.hc(1835186892)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835143654));
            element.InnerText = row[StringTable.hc(1835186892)].ToString();
            node.AppendChild(element);
        }
        if (!string.IsNullOrEmpty(row[StringTable.hc(1835172914)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835187157));
            element.InnerText = row[StringTable.hc(1835172914)].ToString();
            node.AppendChild(element);
        }
        if (!string.IsNullOrEmpty(row[StringTable.hc(1835183106)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835143665));
            element.InnerText = row[StringTable.hc(1835183106)].ToString();
            node.AppendChild(element);
        }
        if (!string.IsNullOrEmpty(row[StringTable.hc(1835183154)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835142656));
            element.InnerText = row[StringTable.hc(1835183154)].ToString();
            node.AppendChild(element);
        }
        if (!string.IsNullOrEmpty(row[StringTable.hc(1835186741)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835142675));
            element.InnerText = row[StringTable.hc(1835186741)].ToString();
            node.AppendChild(element);
        }
        if (!string.IsNullOrEmpty(row[StringTable.hc(1835186956)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835186956));
            element.InnerText = row[StringTable.hc(1835186956)].ToString();
            node.AppendChild(element);
        }
        if (!string.IsNullOrEmpty(row[StringTable.hc(1835187017)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835187017));
            element.InnerText = row[StringTable.hc(1835187017)].ToString();
            node.AppendChild(element);
        }
        if (!string.IsNullOrEmpty(row[StringTable.hc(1835187059)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835187059));
            element.InnerText = row[StringTable.hc(1835187059)].ToString();
            node.AppendChild(element);
        }
        // The document code comes from the importer rather than the row, so every invoice in a run
        // gets the same value.
        if (!string.IsNullOrEmpty(this.GetImporter().GetDocumentCode()))
        {
            element = owner.CreateElement(StringTable.hc(1835142680));
            element.InnerText = this.GetImporter().GetDocumentCode();
            node.AppendChild(element);
        }
        element = owner.CreateElement(StringTable.hc(1835184203));
        // A true value gives one table string and false gives the other. The same pair of strings
        // is used for the flag on each item below.
        element.InnerText = (bool)row[StringTable.hc(1835184203)] ? StringTable.hc(1835179654) : StringTable.hc(1835179646);
        node.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835142694));
        // A fixed table value, not taken from the row.
        element.InnerText = StringTable.hc(1835142707);
        node.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835142715));
        // Rates two and one come from the importer and are the same for every invoice in the run.
        element.InnerText = XmlConvert.ToString(this.GetImporter().GetRateTwo());
        node.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835142731));
        element.InnerText = XmlConvert.ToString(this.GetImporter().GetRateOne());
        node.AppendChild(element);

        // Amount group holding five decimal columns from the header row, with an optional currency
        // part.
        group = owner.CreateElement(StringTable.hc(1835142747));
        node.AppendChild(group);
        element = owner.CreateElement(StringTable.hc(1835142763));
        element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835182311)]);
        group.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835142773));
        element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835182432)]);
        group.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835142790));
        element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835182515)]);
        group.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835142802));
        element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835181651)]);
        group.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835142812));
        element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835181720)]);
        group.AppendChild(element);
        // The currency sub-group is added only when rate three is not zero. With a zero rate the
        // amount group has just its five amounts.
        if (this.GetImporter().GetRateThree() != 0m)
        {
            sub = owner.CreateElement(StringTable.hc(1835142825));
            group.AppendChild(sub);
            currency = owner.CreateElement(StringTable.hc(1835142850));
            sub.AppendChild(currency);
            element = owner.CreateElement(StringTable.hc(1835142865));
            element.InnerText = XmlConvert.ToString(this.GetImporter().GetRateThree());
            currency.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835142877));
            element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835181876)]);
            currency.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835142888));
            element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835181958)]);
            currency.AppendChild(element);
        }
        // One decimal column feeds two sibling elements with different names.
        element = owner.CreateElement(StringTable.hc(1835180506));
        element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835196023)]);
        node.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835142902));
        element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835196023)]);
        node.AppendChild(element);

        // The VAT block repeats the amount group layout (same element names) but reads its own
        // columns, after a small group with a text, an integer and a decimal column.
        if (hasVat)
        {
            vatNode = owner.CreateElement(StringTable.hc(1835142918));
            node.AppendChild(vatNode);
            group = owner.CreateElement(StringTable.hc(1835142929));
            vatNode.AppendChild(group);
            element = owner.CreateElement(StringTable.hc(1835142942));
            element.InnerText = row[StringTable.hc(1835181092)].ToString();
            group.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835142948));
            element.InnerText = XmlConvert.ToString((int)row[StringTable.hc(1835181163)]);
            group.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835142965));
            element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835181218)]);
            group.AppendChild(element);

            group = owner.CreateElement(StringTable.hc(1835142747));
            vatNode.AppendChild(group);
            element = owner.CreateElement(StringTable.hc(1835142763));
            element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835180517)]);
            group.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835142773));
            element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835196131)]);
            group.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835142790));
            element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835196162)]);
            group.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835142802));
            element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835196188)]);
            group.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835142812));
            element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835196220)]);
            group.AppendChild(element);
            // Unlike the earlier amount group, this sub element is always appended and stays empty
            // when rate three is zero.
            sub = owner.CreateElement(StringTable.hc(1835142825));
            group.AppendChild(sub);
            if (this.GetImporter().GetRateThree() != 0m)
            {
                currency = owner.CreateElement(StringTable.hc(1835142850));
                sub.AppendChild(currency);
                element = owner.CreateElement(StringTable.hc(1835142865));
                element.InnerText = XmlConvert.ToString(this.GetImporter().GetRateThree());
                currency.AppendChild(element);
                element = owner.CreateElement(StringTable.hc(1835142877));
                element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835196255)]);
                currency.AppendChild(element);
                element = owner.CreateElement(StringTable.hc(1835142888));
                element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835196290)]);
                currency.AppendChild(element);
            }
            element = owner.CreateElement(StringTable.hc(1835180506));
            element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835180506)]);
            vatNode.AppendChild(element);
            // Appended to the invoice node, not the VAT node, although it reads the same column as
            // the element just above.
            element = owner.CreateElement(StringTable.hc(1835142978));
            element.InnerText = XmlConvert.ToString((decimal)row[StringTable.hc(1835180506)]);
            node.AppendChild(element);
        }

        // First partner group. Its two address sub-elements, built just below, read the same four
        // columns, so both addresses are identical.
        group = owner.CreateElement(StringTable.hc(1835142993));
        node.AppendChild(group);
        // The element is written only when IsEmptyPartnerId returns false for the column text; the
        // second partner group repeats this check.
        if (!AppServices.Instance.IsEmptyPartnerId(row[StringTable.hc(1835185163)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835185176));
            element.InnerText = row[StringTable.hc(1835185163)].ToString();
            group.AppendChild(element);
        }
        // The same column also fills the element written after the first address.
        element = owner.CreateElement(StringTable.hc(1835195396));
        element.InnerText = row[StringTable.hc(1835172877)].ToString();
        group.AppendChild(element);
        sub = owner.CreateElement(StringTable.hc(1835143004));
        group.AppendChild(sub);
        element = owner.CreateElement(StringTable.hc(1835143027));
        element.InnerText = row[StringTable.hc(1835183421)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143039));
        element.InnerText = row[StringTable.hc(1835183495)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143051));
        element.InnerText = row[StringTable.hc(1835183563)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143057));
        element.InnerText = row[StringTable.hc(1835182719)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143074));
        element.InnerText = row[StringTable.hc(1835172877)].ToString();
        group.AppendChild(element);
        sub = owner.CreateElement(StringTable.hc(1835143090));
        group.AppendChild(sub);
        element = owner.CreateElement(StringTable.hc(1835143027));
        element.InnerText = row[StringTable.hc(1835183421)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143039));
        element.InnerText = row[StringTable.hc(1835183495)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143051));
        element.InnerText = row[StringTable.hc(1835183563)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143057));
        element.InnerText = row[StringTable.hc(1835182719)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835196397));
        element.InnerText = row[StringTable.hc(1835185737)].ToString();
        group.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835195412));
        element.InnerText = row[StringTable.hc(1835185847)].ToString();
        group.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835196414));
        element.InnerText = row[StringTable.hc(1835185780)].ToString();
        group.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143105));
        element.InnerText = row[StringTable.hc(1835182648)].ToString();
        group.AppendChild(element);
        sub = owner.CreateElement(StringTable.hc(1835143119));
        group.AppendChild(sub);
        element = owner.CreateElement(StringTable.hc(1835143125));
        element.InnerText = row[StringTable.hc(1835182797)].ToString();
        sub.AppendChild(element);

        // Second partner group. It uses its own address columns but takes the contact fields from
        // the same columns as the first group.
        group = owner.CreateElement(StringTable.hc(1835143137));
        node.AppendChild(group);
        if (!AppServices.Instance.IsEmptyPartnerId(row[StringTable.hc(1835185163)].ToString()))
        {
            element = owner.CreateElement(StringTable.hc(1835185176));
            element.InnerText = row[StringTable.hc(1835185163)].ToString();
            group.AppendChild(element);
        }
        element = owner.CreateElement(StringTable.hc(1835143770));
        element.InnerText = row[StringTable.hc(1835182922)].ToString();
        group.AppendChild(element);
        sub = owner.CreateElement(StringTable.hc(1835143153));
        group.AppendChild(sub);
        element = owner.CreateElement(StringTable.hc(1835143027));
        element.InnerText = row[StringTable.hc(1835183000)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143039));
        element.InnerText = row[StringTable.hc(1835183087)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143051));
        element.InnerText = row[StringTable.hc(1835182136)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143057));
        element.InnerText = row[StringTable.hc(1835182212)].ToString();
        sub.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835196397));
        element.InnerText = row[StringTable.hc(1835185737)].ToString();
        group.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835195412));
        element.InnerText = row[StringTable.hc(1835185847)].ToString();
        group.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835196414));
        element.InnerText = row[StringTable.hc(1835185780)].ToString();
        group.AppendChild(element);
        element = owner.CreateElement(StringTable.hc(1835143105));
        element.InnerText = row[StringTable.hc(1835182648)].ToString();
        group.AppendChild(element);
        sub = owner.CreateElement(StringTable.hc(1835143119));
        group.AppendChild(sub);
        element = owner.CreateElement(StringTable.hc(1835143125));
        element.InnerText = row[StringTable.hc(1835182797)].ToString();
        sub.AppendChild(element);

        itemsNode = owner.CreateElement(StringTable.hc(1835143164));
        node.AppendChild(itemsNode);
        // Detail rows are picked with a filter formatted from the header row's key column text.
        // With no matches the items element is still written, but empty.
        foreach (DataRow detail in this.GetImporter().GetDetailTable().Select(string.Format(StringTable.hc(1835142160), row[StringTable.hc(1835174392)].ToString())))
        {
            itemNode = owner.CreateElement(StringTable.hc(1835142184));
            itemsNode.AppendChild(itemNode);
            element = owner.CreateElement(StringTable.hc(1835187157));
            element.InnerText = detail[StringTable.hc(1835187157)].ToString();
            itemNode.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835180902));
            element.InnerText = XmlConvert.ToString((decimal)detail[StringTable.hc(1835180902)]);
            itemNode.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835180961));
            element.InnerText = XmlConvert.ToString((decimal)detail[StringTable.hc(1835180961)]);
            itemNode.AppendChild(element);
            // The amount's element name depends on the header's VAT flag, while the value always
            // comes from the same detail column.
            if (hasVat)
            {
                element = owner.CreateElement(StringTable.hc(1835142918));
            }
            else
            {
                element = owner.CreateElement(StringTable.hc(1835142202));
            }
            element.InnerText = XmlConvert.ToString((decimal)detail[StringTable.hc(1835181455)]);
            itemNode.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835142215));
            // The detail column must hold a boxed int. It is cast to InvoiceKind and mapped to a
            // code string.
            element.InnerText = this.GetVatRateCode((InvoiceKind)(int)detail[StringTable.hc(1835180992)]);
            itemNode.AppendChild(element);
            // Optional detail fields follow the same empty-text rule as the header's optional
            // fields.
            if (!string.IsNullOrEmpty(detail[StringTable.hc(1835186831)].ToString()))
            {
                element = owner.CreateElement(StringTable.hc(1835142225));
                element.InnerText = detail[StringTable.hc(1835186831)].ToString();
                itemNode.AppendChild(element);
            }
            if (!string.IsNullOrEmpty(detail[StringTable.hc(1835186892)].ToString()))
            {
                element = owner.CreateElement(StringTable.hc(1835143654));
                element.InnerText = detail[StringTable.hc(1835186892)].ToString();
                itemNode.AppendChild(element);
            }
            if (!string.IsNullOrEmpty(detail[StringTable.hc(1835186956)].ToString()))
            {
                element = owner.CreateElement(StringTable.hc(1835186956));
                element.InnerText = detail[StringTable.hc(1835186956)].ToString();
                itemNode.AppendChild(element);
            }
            if (!string.IsNullOrEmpty(detail[StringTable.hc(1835187017)].ToString()))
            {
                element = owner.CreateElement(StringTable.hc(1835187017));
                element.InnerText = detail[StringTable.hc(1835187017)].ToString();
                itemNode.AppendChild(element);
            }
            if (!string.IsNullOrEmpty(detail[StringTable.hc(1835187059)].ToString()))
            {
                element = owner.CreateElement(StringTable.hc(1835187059));
                element.InnerText = detail[StringTable.hc(1835187059)].ToString();
                itemNode.AppendChild(element);
            }
            element = owner.CreateElement(StringTable.hc(1835142240));
            // A fixed table value for every item, the same string GetVatRateCode uses by default.
            element.InnerText = StringTable.hc(1835179646);
            itemNode.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835180863));
            element.InnerText = XmlConvert.ToString((decimal)detail[StringTable.hc(1835180863)]);
            itemNode.AppendChild(element);
            group = owner.CreateElement(StringTable.hc(1835142262));
            itemNode.AppendChild(group);
            element = owner.CreateElement(StringTable.hc(1835142283));
            element.InnerText = detail[StringTable.hc(1835180933)].ToString();
            group.AppendChild(element);
            element = owner.CreateElement(StringTable.hc(1835142290));
            element.InnerText = (bool)detail[StringTable.hc(1835180163)] ? StringTable.hc(1835179654) : StringTable.hc(1835179646);
            group.AppendChild(element);
        }
        return true;
    }
    /// <summary>
    /// Maps kinds to code strings. Kinds not listed keep the starting value, which equals the bo
    /// result. Kinds bq and bt give the same code.
    /// </summary>
    private string GetVatRateCode(InvoiceKind kind)
    {
        string code = StringTable.hc(1835179646);
        switch (kind)
        {
            case InvoiceKind.bo:
                {
                    code = StringTable.hc(1835179646);
                    break;
                }
            case InvoiceKind.bq:
            case InvoiceKind.bt:
                {
                    code = StringTable.hc(1835179654);
                    break;
                }
            case InvoiceKind.br:
                {
                    code = StringTable.hc(1835142301);
                    break;
                }
            case InvoiceKind.bs:
                {
                    code = StringTable.hc(1835142309);
                    break;
                }
        }
        return code;
    }
    #endregion
}
