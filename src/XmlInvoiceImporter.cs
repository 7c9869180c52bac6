/*
 * Reads an invoice XML file into two in-memory DataTables: one header row per document and one
 * detail row per line item or advance, linked by a Guid. ImportDocuments runs four stages in a
 * fixed order. It parses the XML and computes totals, flags documents that already exist, resolves
 * partner ids, and then translates and checks six coded values against loaded code lists. Problems
 * with a row set its RowStatus and add text to its message column, while a failing stage returns
 * false and leaves its reason in lastError. Rates, item switches, lookup kind, document code and
 * the XML path must be set before ImportDocuments is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

/// <summary>
/// Instances keep state between calls. The tables and the partnerIds cache are created only in the
/// constructor, so a second ImportDocuments call on the same object adds rows to the existing
/// tables.
/// </summary>
internal sealed class XmlInvoiceImporter
{
    /// <summary>
    /// The parsed document and its root stay in fields after LoadXml. The root is where the
    /// document-node and issue-date XPath queries start.
    /// </summary>
    XmlDocument xmlDocument;
    XmlElement rootElement;

    /// <summary>
    /// Shared by every XPath query in this class. LoadXml fills it from the root element's
    /// attributes, so GetNodeText and the other node readers only resolve prefixed paths after
    /// LoadXml has run.
    /// </summary>
    private XmlNamespaceManager namespaceManager;

    /// <summary>
    /// Caches partner ids issued by AppServices when the partner query returns null, keyed by the
    /// lower-cased source id, so rows naming the same partner share one new id. Nothing clears it,
    /// so entries carry over to later imports on this instance.
    /// </summary>
    Dictionary<string, string> partnerIds;

    /// <summary>
    /// Each of the six coded items has a loader and a writer. The loader is created only when that
    /// item is enabled and supplies the translation table. The writer is always loaded and supplies
    /// the list of accepted codes that CheckLookupValue tests against.
    /// </summary>
    private ItemLoader itemOneLoader;
    private ExportWriter itemOneWriter;

    private ItemLoader itemTwoLoader;
    private ExportWriter itemTwoWriter;

    private ItemLoader itemThreeLoader;
    private ExportWriter itemThreeWriter;

    private ItemLoader itemFourLoader;
    private ExportWriter itemFourWriter;

    private ItemLoader itemFiveLoader;
    private ExportWriter itemFiveWriter;

    private ItemLoader itemSixLoader;
    private ExportWriter itemSixWriter;

    private ExportContext importContext;
    /// <summary>
    /// Only VystaveneFaktury gives values to the XPath paths, the duplicate-check query and the
    /// error for existing documents. With any other value those stay empty strings.
    /// </summary>
    private calverio.ImportDataTypeEnum importDataType;
    private string xmlPath;
    /// <summary>
    /// Rates used by GetVatRate to turn a line's code into a number, and by SumDetails to map that
    /// number back to a rate group. They default to 0 and must be set before import, because both
    /// methods run inside LoadXml.
    /// </summary>
    private decimal rateOne;
    private decimal rateTwo;
    private decimal rateThree;
    private LookupKind lookupKind;
    private string documentCode;

    /// <summary>
    /// Per-item switch and key pairs. The switch decides whether TranslateLookupValue maps the
    /// value or blanks it, and the key is passed to the ItemLoader created for that item in
    /// LoadLookups.
    /// </summary>
    private bool itemOneEnabled;
    private string itemOneKey;
    private bool itemTwoEnabled;
    private string itemTwoKey;
    private bool itemThreeEnabled;
    private string itemThreeKey;
    private bool itemFourEnabled;
    private string itemFourKey;
    private bool itemFiveEnabled;
    private string itemFiveKey;
    private bool itemSixEnabled;
    private string itemSixKey;
    private string xmlRootName;

    /// <summary>
    /// Read in LoadXml from an attribute under the date path. If the node or attribute is missing
    /// or cannot be parsed, the value is DateTime.MinValue.
    /// </summary>
    private DateTime issueDate;

    /// <summary>
    /// Both tables are created once in CreateTables. Detail rows point to their header through a
    /// Guid column, and all joins go through DataTable.Select filters, since no DataRelation is
    /// defined.
    /// </summary>
    private DataTable headerTable;
    private DataTable detailTable;

    private List<string> processedCodes;

    /// <summary>
    /// Holds the reason for the most recent false return from a loading or validation step. It is
    /// not reset when a new import starts, so it only describes the current call after a false
    /// result.
    /// </summary>
    private string lastError;

    /// <summary>
    /// CreateTables must run before any import, because every stage reads and writes these tables.
    /// The context is stored first because later stages take their settings and data directory from
    /// it.
    /// </summary>
    public XmlInvoiceImporter(ExportContext context)
    {
        SetImportContext(context);
        CreateTables();

        partnerIds = new Dictionary<string, string>();
        SetProcessedCodes(new List<string>());
    }

    public ExportContext GetImportContext()
    {
        return this.importContext;
    }
    public void SetImportContext(ExportContext value)
    {
        this.importContext = value;
    }
    public calverio.ImportDataTypeEnum GetImportDataType()
    {
        return this.importDataType;
    }
    public void SetImportDataType(calverio.ImportDataTypeEnum value)
    {
        this.importDataType = value;
    }
    public string GetXmlPath()
    {
        return this.xmlPath;
    }
    /// <summary>
    /// Passed to XmlDocument.Load and repeated in error messages. A path that fails to load ends
    /// the import in its first stage.
    /// </summary>
    public void SetXmlPath(string value)
    {
        this.xmlPath = value;
    }
    public decimal GetRateOne()
    {
        return this.rateOne;
    }
    public void SetRateOne(decimal value)
    {
        this.rateOne = value;
    }
    public decimal GetRateTwo()
    {
        return this.rateTwo;
    }
    public void SetRateTwo(decimal value)
    {
        this.rateTwo = value;
    }
    public decimal GetRateThree()
    {
        return this.rateThree;
    }
    public void SetRateThree(decimal value)
    {
        this.rateThree = value;
    }

    public LookupKind GetLookupKind()
    {
        return this.lookupKind;
    }
    /// <summary>
    /// Read by both ResolvePartners and GetPartnerColumn, so the id column taken from the row and
    /// the column named in the partner query follow the same kind.
    /// </summary>
    public void SetLookupKind(LookupKind value)
    {
        this.lookupKind = value;
    }

    public string GetDocumentCode()
    {
        return this.documentCode;
    }
    /// <summary>
    /// Checked in ValidateLookups against the loaded document code list. A code that is not in the
    /// list stops the import there, before any item list is loaded.
    /// </summary>
    public void SetDocumentCode(string value)
    {
        this.documentCode = value;
    }

    public bool GetItemOneEnabled()
    {
        return this.itemOneEnabled;
    }
    public void SetItemOneEnabled(bool value)
    {
        this.itemOneEnabled = value;
    }
    public string GetItemOneKey()
    {
        return this.itemOneKey;
    }
    public void SetItemOneKey(string value)
    {
        this.itemOneKey = value;
    }
    public bool GetItemTwoEnabled()
    {
        return this.itemTwoEnabled;
    }
    public void SetItemTwoEnabled(bool value)
    {
        this.itemTwoEnabled = value;
    }
    public string GetItemTwoKey()
    {
        return this.itemTwoKey;
    }
    public void SetItemTwoKey(string value)
    {
        this.itemTwoKey = value;
    }
    public bool GetItemThreeEnabled()
    {
        return this.itemThreeEnabled;
    }
    public void SetItemThreeEnabled(bool value)
    {
        this.itemThreeEnabled = value;
    }
    public string GetItemThreeKey()
    {
        return this.itemThreeKey;
    }
    public void SetItemThreeKey(string value)
    {
        this.itemThreeKey = value;
    }
    public bool GetItemFourEnabled()
    {
        return this.itemFourEnabled;
    }
    public void SetItemFourEnabled(bool value)
    {
        this.itemFourEnabled = value;
    }
    public string GetItemFourKey()
    {
        return this.itemFourKey;
    }
    public void SetItemFourKey(string value)
    {
        this.itemFourKey = value;
    }
    public bool GetItemFiveEnabled()
    {
        return this.itemFiveEnabled;
    }
    public void SetItemFiveEnabled(bool value)
    {
        this.itemFiveEnabled = value;
    }
    public string GetItemFiveKey()
    {
        return this.itemFiveKey;
    }
    public void SetItemFiveKey(string value)
    {
        this.itemFiveKey = value;
    }
    public bool GetItemSixEnabled()
    {
        return this.itemSixEnabled;
    }
    public void SetItemSixEnabled(bool value)
    {
        this.itemSixEnabled = value;
    }
    public string GetItemSixKey()
    {
        return this.itemSixKey;
    }
    public void SetItemSixKey(string value)
    {
        this.itemSixKey = value;
    }
    public string GetXmlRootName()
    {
        return this.xmlRootName;
    }
    /// <summary>
    /// Private because the value comes only from the root element in LoadXml.
    /// XmlElement.GetAttribute gives an empty string when the attribute is missing.
    /// </summary>
    private void SetXmlRootName(string value)
    {
        this.xmlRootName = value;
    }

    public DateTime GetIssueDate()
    {
        return this.issueDate;
    }
    private void SetIssueDate(DateTime value)
    {
        this.issueDate = value;
    }

    public DataTable GetHeaderTable()
    {
        return this.headerTable;
    }
    /// <summary>
    /// A replacement table must keep the columns CreateTables defines, because every stage indexes
    /// columns by name and unboxes their values with fixed types.
    /// </summary>
    public void SetHeaderTable(DataTable value)
    {
        this.headerTable = value;
    }

    public DataTable GetDetailTable()
    {
        return this.detailTable;
    }
    public void SetDetailTable(DataTable value)
    {
        this.detailTable = value;
    }

    public List<string> GetProcessedCodes()
    {
        return this.processedCodes;
    }
    public void SetProcessedCodes(List<string> value)
    {
        this.processedCodes = value;
    }

    public string GetLastError()
    {
        return this.lastError;
    }
    private void SetLastError(string value)
    {
        this.lastError = value;
    }

    /// <summary>
    /// Returns false as soon as one stage fails. Rows already added or changed by earlier stages
    /// stay in the tables, and the reason is read from GetLastError.
    /// </summary>
    public bool ImportDocuments()
    {
        return RunImport();
    }

    /// <summary>
    /// It only has rows to act on after ImportDocuments has filled the header table, and it always
    /// returns true.
    /// </summary>
    public bool MarkUnmatchedDocuments()
    {
        return MarkUnmatchedRows();
    }
    private bool MarkUnmatchedRows()
    {
        // Rows are picked by the status filter built around RowStatus.chyba, then tested one by
        // one with DocumentExists on the document number column.
        DataRow[] rows = GetHeaderTable().Select(string.Format(StringTable.hc(1835187356), (int)RowStatus.chyba));
        foreach (DataRow row in rows)
        {
            if (!DocumentExists(row[StringTable.hc(1835173814)].ToString()))
            {
                row.BeginEdit();
                // Unlike AppendMessage, this assignment overwrites the message column, so earlier
                // warnings on the row are replaced by the single fixed text.
                row[StringTable.hc(1835173026)] = (int)RowStatus.neimportovano;
                row[StringTable.hc(1835172955)] = StringTable.hc(1835187376);
                // AcceptChanges ends the pending edit and commits it, so the row is left Unchanged
                // rather than Modified. Every edit in this class follows this BeginEdit and
                // AcceptChanges pattern.
                row.AcceptChanges();
            }
        }
        return true;
    }

    private bool RunImport()
    {
        // The stages must run in this order. Existing documents are set to chyba before
        // ResolvePartners, whose warnings skip rows already in chyba, and the lookup checks run
        // last, on codes read by LoadXml.
        bool result = false;
        if (!LoadXml())
        {
            return result;
        }
        if (!MarkExistingDocuments())
        {
            return result;
        }
        if (!ResolvePartners())
        {
            return result;
        }
        if (!ValidateLookups())
        {
            return result;
        }
        result = true;
        return result;
    }
    /// <summary>
    /// Checks the document code, loads the six item lists, then translates and checks each header
    /// and its details. It returns false only when a list fails to load or the document code is
    /// unknown. An unknown item code only produces a warning on the header.
    /// </summary>
    private bool ValidateLookups()
    {
        bool result = false;
        // The document code list comes from the same data directory and file name as the item
        // writers. A load failure is written into lastError together with the writer's own error
        // text.
        ExportWriter documentCodes = new ExportWriter(GetImportContext(), FileFormat.DocumentCodes, GetImportContext().GetSettings().GetDataDirectory(), GetImportContext().GetSettings().GetDataFileName(), GetImportDataType());

        if (!documentCodes.Load())
        {
            SetLastError(string.Format(StringTable.hc(1835187511), documentCodes.GetError()));
            return result;
        }

        if (documentCodes.GetList().Select(string.Format(StringTable.hc(1835187616), GetDocumentCode())).Length < 1)
        {
            SetLastError(string.Format(StringTable.hc(1835187642), GetDocumentCode()));
            return result;
        }

        // Item lists are loaded only after the document code passes, so a bad code fails without
        // loading any of the six lists.
        if (!LoadLookups())
        {
            return result;
        }

        // For each selected header, every item is translated first and then checked, so the check
        // sees the translated code. The header carries all six items.
        foreach (DataRow header in GetHeaderTable().Select(string.Format(StringTable.hc(1835187356), (int)RowStatus.chyba)))
        {
            TranslateLookupValue(header, FormatCode.ItemOne);
            CheckLookupValue(header, header, FormatCode.ItemOne, false);
            TranslateLookupValue(header, FormatCode.ItemTwo);
            CheckLookupValue(header, header, FormatCode.ItemTwo, false);
            TranslateLookupValue(header, FormatCode.ItemThree);
            CheckLookupValue(header, header, FormatCode.ItemThree, false);
            TranslateLookupValue(header, FormatCode.ItemFour);
            CheckLookupValue(header, header, FormatCode.ItemFour, false);
            TranslateLookupValue(header, FormatCode.ItemFive);
            CheckLookupValue(header, header, FormatCode.ItemFive, false);
            TranslateLookupValue(header, FormatCode.ItemSix);
            CheckLookupValue(header, header, FormatCode.ItemSix, false);

            // Details of this header are found by a filter on their header id. ItemOne is skipped
            // because the detail table has no column for it. The header row is passed in so that a
            // failed detail check marks the header.
            foreach (DataRow detail in GetDetailTable().Select(string.Format(StringTable.hc(1835186719), header[StringTable.hc(1835174392)].ToString())))
            {
                TranslateLookupValue(detail, FormatCode.ItemTwo);
                CheckLookupValue(header, detail, FormatCode.ItemTwo, true);
                TranslateLookupValue(detail, FormatCode.ItemThree);
                CheckLookupValue(header, detail, FormatCode.ItemThree, true);
                TranslateLookupValue(detail, FormatCode.ItemFour);
                CheckLookupValue(header, detail, FormatCode.ItemFour, true);
                TranslateLookupValue(detail, FormatCode.ItemFive);
                CheckLookupValue(header, detail, FormatCode.ItemFive, true);
                TranslateLookupValue(detail, FormatCode.ItemSix);
                CheckLookupValue(header, detail, FormatCode.ItemSix, true);
            }
        }

        result = true;
        return result;
    }
    /// <summary>
    /// Looks up the row's value for one item in that item's writer list. When the value is absent,
    /// it blanks the value, sets the header to varovani and appends a message. Empty values return
    /// early, so a disabled item, already blanked by TranslateLookupValue, never produces a
    /// warning.
    /// </summary>
    private void CheckLookupValue(DataRow header, DataRow row, FormatCode kind, bool isDetail)
    {
        string column = string.Empty;
        ExportWriter writer = null;
        string label = string.Empty;
        string value;
        string source;
        switch (kind)
        {
            case FormatCode.ItemOne:
                {
                    column = StringTable.hc(1835186741);
                    writer = itemOneWriter;
                    label = StringTable.hc(1835186766);
                    break;
                }

            case FormatCode.ItemTwo:
                {
                    column = StringTable.hc(1835186831);
                    writer = itemTwoWriter;
                    label = StringTable.hc(1835186845);
                    break;
                }

            case FormatCode.ItemThree:
                {
                    column = StringTable.hc(1835186892);
                    writer = itemThreeWriter;
                    label = StringTable.hc(1835186915);
                    break;
                }

            case FormatCode.ItemFour:
                {
                    column = StringTable.hc(1835186956);
                    writer = itemFourWriter;
                    label = StringTable.hc(1835186972);
                    break;
                }

            case FormatCode.ItemFive:
                {
                    column = StringTable.hc(1835187017);
                    writer = itemFiveWriter;
                    label = StringTable.hc(1835187035);
                    break;
                }

            case FormatCode.ItemSix:
                {
                    column = StringTable.hc(1835187059);
                    writer = itemSixWriter;
                    label = StringTable.hc(1835187069);
                    break;
                }
        }

        value = row[column].ToString();
        if (string.IsNullOrEmpty(value))
        {
            return;
        }

        // Single quotes are doubled so the value can sit inside the quoted filter expression. For
        // example, O'Neil becomes O''Neil.
        if (writer.GetList().Select(string.Format(StringTable.hc(1835187616), value.Replace("'", "''"))).Length < 1)
        {
            row.BeginEdit();
            row[column] = string.Empty;
            row.AcceptChanges();
            source = label;
            // For a detail, the source text also carries the detail's item id, so the header
            // message shows which line held the unknown code.
            if (isDetail)
            {
                source = string.Format(StringTable.hc(1835187108), row[StringTable.hc(1835187157)].ToString(), label);
            }
            header.BeginEdit();
            // The header status is set to varovani here without first testing its current status,
            // whereas ResolvePartners leaves a chyba status in place.
            header[StringTable.hc(1835173026)] = (int)RowStatus.varovani;
            AppendMessage(header, string.Format(StringTable.hc(1835187169), source, value));
            header.AcceptChanges();
        }
    }
    /// <summary>
    /// Maps a raw code through the item's translation table. A disabled item has its column
    /// blanked. For an enabled item, the value is replaced by the matching entry's value, or left
    /// as read from the XML when nothing matches.
    /// </summary>
    private void TranslateLookupValue(DataRow row, FormatCode kind)
    {
        string column = string.Empty;
        bool enabled = false;
        ItemLoader loader = null;
        DataRow[] found = null;

        switch (kind)
        {
            case FormatCode.ItemOne:
                {
                    column = StringTable.hc(1835186741);
                    enabled = GetItemOneEnabled();
                    loader = itemOneLoader;
                    break;
                }

            case FormatCode.ItemTwo:
                {
                    column = StringTable.hc(1835186831);
                    enabled = GetItemTwoEnabled();
                    loader = itemTwoLoader;
                    break;
                }

            case FormatCode.ItemThree:
                {
                    column = StringTable.hc(1835186892);
                    enabled = GetItemThreeEnabled();
                    loader = itemThreeLoader;
                    break;
                }

            case FormatCode.ItemFour:
                {
                    column = StringTable.hc(1835186956);
                    enabled = GetItemFourEnabled();
                    loader = itemFourLoader;
                    break;
                }

            case FormatCode.ItemFive:
                {
                    column = StringTable.hc(1835187017);
                    enabled = GetItemFiveEnabled();
                    loader = itemFiveLoader;
                    break;
                }

            case FormatCode.ItemSix:
                {
                    column = StringTable.hc(1835187059);
                    enabled = GetItemSixEnabled();
                    loader = itemSixLoader;
                    break;
                }
        }

        row.BeginEdit();
        // The loader field is null for a disabled item, so the enabled test must come before any
        // use of the loader.
        if (!enabled)
        {
            row[column] = string.Empty;
        }
        else
        {
            // When the translation table has several rows for the same code, only the first match
            // is used.
            found = loader.GetTable().Select(string.Format(StringTable.hc(1835186459), row[column].ToString().Replace("'", "''")));
            if (found.Length > 0)
            {
                row[column] = found[0][StringTable.hc(1835186487)];
            }
        }
        row.AcceptChanges();
    }
    /// <summary>
    /// Loads the six items in order, each as an optional loader followed by a required writer. The
    /// loader's Load result is not checked, while a writer that fails stops the method with its
    /// error and leaves the later items unloaded.
    /// </summary>
    private bool LoadLookups()
    {
        bool result = false;
        if (GetItemOneEnabled())
        {
            itemOneLoader = new ItemLoader(GetImportContext(), GetItemOneKey(), FormatCode.ItemOne, GetImportDataType());
            itemOneLoader.Load();
        }

        itemOneWriter = new ExportWriter(GetImportContext(), FileFormat.ItemOne, GetImportContext().GetSettings().GetDataDirectory(), GetImportContext().GetSettings().GetDataFileName(), GetImportDataType());
        if (!itemOneWriter.Load())
        {
            SetLastError(itemOneWriter.GetError());
            return result;
        }

        if (GetItemTwoEnabled())
        {
            itemTwoLoader = new ItemLoader(GetImportContext(), GetItemTwoKey(), FormatCode.ItemTwo, GetImportDataType());
            itemTwoLoader.Load();
        }

        itemTwoWriter = new ExportWriter(GetImportContext(), FileFormat.ItemTwo, GetImportContext().GetSettings().GetDataDirectory(), GetImportContext().GetSettings().GetDataFileName(), GetImportDataType());
        if (!itemTwoWriter.Load())
        {
            SetLastError(itemTwoWriter.GetError());
            return result;
        }

        if (GetItemThreeEnabled())
        {
            itemThreeLoader = new ItemLoader(GetImportContext(), GetItemThreeKey(), FormatCode.ItemThree, GetImportDataType());
            itemThreeLoader.Load();
        }

        itemThreeWriter = new ExportWriter(GetImportContext(), FileFormat.ItemThree, GetImportContext().GetSettings().GetDataDirectory(), GetImportContext().GetSettings().GetDataFileName(), GetImportDataType());
        if (!itemThreeWriter.Load())
        {
            SetLastError(itemThreeWriter.GetError());
            return result;
        }

        if (GetItemFourEnabled())
        {
            itemFourLoader = new ItemLoader(GetImportContext(), GetItemFourKey(), FormatCode.ItemFour, GetImportDataType());
            itemFourLoader.Load();
        }

        itemFourWriter = new ExportWriter(GetImportContext(), FileFormat.ItemFour, GetImportContext().GetSettings().GetDataDirectory(), GetImportContext().GetSettings().GetDataFileName(), GetImportDataType());
        if (!itemFourWriter.Load())
        {
            SetLastError(itemFourWriter.GetError());
            return result;
        }

        if (GetItemFiveEnabled())
        {
            itemFiveLoader = new ItemLoader(GetImportContext(), GetItemFiveKey(), FormatCode.ItemFive, GetImportDataType());
            itemFiveLoader.Load();
        }

        itemFiveWriter = new ExportWriter(GetImportContext(), FileFormat.ItemFive, GetImportContext().GetSettings().GetDataDirectory(), GetImportContext().GetSettings().GetDataFileName(), GetImportDataType());
        if (!itemFiveWriter.Load())
        {
            SetLastError(itemFiveWriter.GetError());
            return result;
        }

        if (GetItemSixEnabled())
        {
            itemSixLoader = new ItemLoader(GetImportContext(), GetItemSixKey(), FormatCode.ItemSix, GetImportDataType());
            itemSixLoader.Load();
        }

        itemSixWriter = new ExportWriter(GetImportContext(), FileFormat.ItemSix, GetImportContext().GetSettings().GetDataDirectory(), GetImportContext().GetSettings().GetDataFileName(), GetImportDataType());
        if (!itemSixWriter.Load())
        {
            SetLastError(itemSixWriter.GetError());
            return result;
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Every selected row whose document number already exists goes through an edit. Only
    /// VystaveneFaktury sets chyba and appends a message; for other types the edit changes nothing.
    /// The method always returns true.
    /// </summary>
    private bool MarkExistingDocuments()
    {
        foreach (DataRow row in GetHeaderTable().Select(string.Format(StringTable.hc(1835187356), (int)RowStatus.chyba)))
        {
            if (DocumentExists(row[StringTable.hc(1835173814)].ToString()))
            {
                row.BeginEdit();

                calverio.ImportDataTypeEnum dataType = GetImportDataType();
                if (dataType == calverio.ImportDataTypeEnum.VystaveneFaktury)
                {
                    row[StringTable.hc(1835173026)] = (int)RowStatus.chyba;
                    AppendMessage(row, StringTable.hc(1835186500));
                }
                row.AcceptChanges();
            }
        }
        return true;
    }
    /// <summary>
    /// For each selected header, takes the partner id from the column that LookupKind names and
    /// looks the partner up. A blank id gives a warning. A non-null result whose vx is 1 sets the
    /// partner column, and any other non-null result gives a warning. A null result assigns a new
    /// id, shared across rows with the same id in any letter case. The method always returns true.
    /// </summary>
    private bool ResolvePartners()
    {
        string partnerId = string.Empty;
        string partnerLabel = string.Empty;
        QueryResult result;
        string key;
        foreach (DataRow row in GetHeaderTable().Select(string.Format(StringTable.hc(1835187356), (int)RowStatus.chyba)))
        {
            row.BeginEdit();
            switch (GetLookupKind())
            {
                case LookupKind.ciOdesilatele:
                    {
                        partnerId = row[StringTable.hc(1835185737)].ToString();
                        partnerLabel = StringTable.hc(1835185762);
                        break;
                    }

                case LookupKind.ciPrijemce:
                    {
                        partnerId = row[StringTable.hc(1835185780)].ToString();
                        partnerLabel = StringTable.hc(1835185797);
                        break;
                    }

                case LookupKind.ciPlatce:
                    {
                        partnerId = row[StringTable.hc(1835172877)].ToString();
                        partnerLabel = StringTable.hc(1835185808);
                        break;
                    }

                case LookupKind.ciVystavovatele:
                    {
                        partnerId = row[StringTable.hc(1835185847)].ToString();
                        partnerLabel = StringTable.hc(1835185862);
                        break;
                    }
            }

            // Whitespace-only ids count as empty. A row already in chyba keeps that status and
            // gets no extra message.
            if (string.IsNullOrEmpty(partnerId.Trim()))
            {
                if ((RowStatus)row[StringTable.hc(1835173026)] != RowStatus.chyba)
                {
                    row[StringTable.hc(1835173026)] = (int)RowStatus.varovani;
                    AppendMessage(row, string.Format(StringTable.hc(1835185889), partnerLabel));
                }
            }
            else
            {
                ConfigSettings settings = GetImportContext().GetSettings();
                string query = StringTable.hc(1835186148);
                string[] conditions = new string[1];
                // The condition pairs the column from GetPartnerColumn, which follows the same
                // LookupKind as the switch above, with the id after its quotes are doubled.
                conditions[0] = string.Format(StringTable.hc(1835186165), GetPartnerColumn(), partnerId.Replace("'", "''"));
                result = QueryService.aci(settings, query, QueryService.cw.acj(conditions), null, null, 0, -1);
                if (result != null)
                {
                    if (result.vx == 1)
                    {
                        row[StringTable.hc(1835185163)] = result.vy(StringTable.hc(1835185176)).apj();
                    }
                    else if ((RowStatus)row[StringTable.hc(1835173026)] != RowStatus.chyba)
                    {
                        row[StringTable.hc(1835173026)] = (int)RowStatus.varovani;
                        AppendMessage(row, string.Format(StringTable.hc(1835185189), partnerLabel));
                    }
                }
                else
                {
                    // Lower-casing the key makes the cache ignore letter case: ABC123 and abc123
                    // both map to abc123 and receive the same new partner id.
                    key = partnerId.ToLower();
                    if (partnerIds.ContainsKey(key))
                    {
                        row[StringTable.hc(1835185163)] = partnerIds[key];
                    }
                    else
                    {
                        row[StringTable.hc(1835185163)] = AppServices.Instance.NewPartnerId();
                        partnerIds.Add(key, row[StringTable.hc(1835185163)].ToString());
                    }
                }
            }

            row.AcceptChanges();
        }
        return true;
    }
    /// <summary>
    /// Adds a message to the row's message column. When the column already has text, a separator
    /// string is put in front, so messages from several stages accumulate. For example, A followed
    /// by B gives A, the separator, then B.
    /// </summary>
    private void AppendMessage(DataRow row, string message)
    {
        if (!string.IsNullOrEmpty(row[StringTable.hc(1835172955)].ToString()))
        {
            row[StringTable.hc(1835172955)] += StringTable.hc(1835185472);
        }
        row[StringTable.hc(1835172955)] += message;
    }
    /// <summary>
    /// Parses the file, registers namespaces, reads each document node into the tables and finally
    /// reads the issue date. A load or read failure returns false with the path and exception
    /// message in lastError. A missing or bad issue date does not fail the method.
    /// </summary>
    private bool LoadXml()
    {
        bool result = false;

        xmlDocument = new XmlDocument();
        // With no resolver, external DTDs and entities referenced by the file are not fetched
        // while loading.
        xmlDocument.XmlResolver = null;
        try
        {
            xmlDocument.Load(GetXmlPath());
        }
        catch (Exception ex)
        {
            SetLastError(string.Format(StringTable.hc(1835185486), GetXmlPath(), ex.Message));
            return result;
        }

        rootElement = xmlDocument.DocumentElement;

        namespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
        // Root attributes whose prefix equals the compared string are registered as namespace
        // bindings, with the local name as prefix and the value as URI, so the XPath expressions
        // below can use those prefixes.
        foreach (XmlAttribute attribute in rootElement.Attributes)
        {
            if (attribute.Prefix == StringTable.hc(1835184699))
            {
                namespaceManager.AddNamespace(attribute.LocalName, attribute.Value);
            }
        }

        SetXmlRootName(rootElement.GetAttribute(StringTable.hc(1835184711)));

        string documentPath = string.Empty;
        string datePath = string.Empty;
        // Only VystaveneFaktury supplies the document and date paths; otherwise both stay empty
        // strings.
        if (GetImportDataType() == calverio.ImportDataTypeEnum.VystaveneFaktury)
        {
            documentPath = StringTable.hc(1835184717);
            datePath = StringTable.hc(1835184774);
        }

        try
        {
            // ReadDocument returns true on every path, so the early exit never triggers from its
            // return value. Parse errors in any document throw instead, land in the catch below
            // and abort the whole file, while rows already added for earlier documents stay in the
            // tables.
            foreach (XmlNode documentNode in rootElement.SelectNodes(documentPath, namespaceManager))
            {
                if (!ReadDocument(documentNode))
                {
                    return result;
                }
            }
        }
        catch (Exception ex)
        {
            SetLastError(string.Format(StringTable.hc(1835184819), GetXmlPath(), ex.Message));
            return result;
        }

        try
        {
            // A missing node or attribute throws on the null access, and a malformed value throws
            // in XmlConvert; both fall to the catch. Unspecified mode keeps the clock value
            // without any time-zone conversion.
            SetIssueDate(XmlConvert.ToDateTime(rootElement.SelectSingleNode(datePath, namespaceManager).Attributes.GetNamedItem(StringTable.hc(1835185048)).InnerText, XmlDateTimeSerializationMode.Unspecified));
        }
        catch
        {
            SetIssueDate(DateTime.MinValue);
        }

        result = true;
        return result;
    }
    /// <summary>
    /// Builds one header row from a document node. It sets status and flags, reads text, date and
    /// amount fields from the header and summary paths, and fills empty fields from fallbacks. It
    /// then computes totals and creates detail rows for items and advances. The header is added
    /// only after its details exist, and SumDetails runs after the add.
    /// </summary>
    private bool ReadDocument(XmlNode node)
    {
        DataRow row;
        string prefix = string.Empty;
        string headerPath = string.Empty;
        string summaryPath = string.Empty;
        string itemPath = string.Empty;
        string advancePath = string.Empty;
        string documentType;

        if (GetImportDataType() == calverio.ImportDataTypeEnum.VystaveneFaktury)
        {
            // The prefix and the four paths are format arguments for the XPath templates below;
            // outside VystaveneFaktury they stay empty.
            prefix = StringTable.hc(1835185068);
            headerPath = StringTable.hc(1835185082);
            summaryPath = StringTable.hc(1835185106);
            itemPath = StringTable.hc(1835185129);
            advancePath = StringTable.hc(1835184145);
        }

        // Each header gets a fresh Guid, which its detail rows copy as their parent link. Status
        // starts at zadny, the message at an empty string and the boolean column at false.
        row = GetHeaderTable().NewRow();
        row[StringTable.hc(1835174392)] = Guid.NewGuid();
        row[StringTable.hc(1835173026)] = (int)RowStatus.zadny;
        row[StringTable.hc(1835172955)] = string.Empty;
        row[StringTable.hc(1835184203)] = false;
        if (GetImportDataType() == calverio.ImportDataTypeEnum.VystaveneFaktury)
        {
            // The document type is compared with two strings. The first is accepted as it is. The
            // second is accepted and sets the boolean column to true. Any other value, including
            // an empty one, sets the row to chyba and puts the type in the message.
            documentType = GetNodeText(node, string.Format(StringTable.hc(1835184212), headerPath, prefix));
            if (documentType != StringTable.hc(1835184242))
            {
                if (documentType == StringTable.hc(1835184262))
                {
                    row[StringTable.hc(1835184203)] = true;
                }
                else if ((RowStatus)row[StringTable.hc(1835173026)] != RowStatus.chyba)
                {
                    row[StringTable.hc(1835173026)] = (int)RowStatus.chyba;
                    AppendMessage(row, string.Format(StringTable.hc(1835184284), documentType));
                }
            }
        }

        // The presence of this node alone, whatever its content, sets the row to chyba unless it
        // is already in that state.
        if (node.SelectSingleNode(string.Format(StringTable.hc(1835184501), headerPath, prefix), namespaceManager) != null && (RowStatus)row[StringTable.hc(1835173026)] != RowStatus.chyba)
        {
            row[StringTable.hc(1835173026)] = (int)RowStatus.chyba;
            AppendMessage(row, StringTable.hc(1835184520));
        }

        // The document number read here is the value that DocumentExists looks up in
        // MarkExistingDocuments and MarkUnmatchedRows.
        row[StringTable.hc(1835173814)] = GetNodeText(node, string.Format(StringTable.hc(1835183745), headerPath, prefix));
        row[StringTable.hc(1835183784)] = GetNodeText(node, string.Format(StringTable.hc(1835183800), headerPath, prefix));
        row[StringTable.hc(1835173866)] = GetNodeDate(node, string.Format(StringTable.hc(1835183827), headerPath, prefix));
        row[StringTable.hc(1835183840)] = GetNodeDate(node, string.Format(StringTable.hc(1835183867), headerPath, prefix));
        row[StringTable.hc(1835183885)] = GetNodeDate(node, string.Format(StringTable.hc(1835183909), headerPath, prefix));
        row[StringTable.hc(1835183940)] = GetNodeDate(node, string.Format(StringTable.hc(1835183967), headerPath, prefix));
        row[StringTable.hc(1835183994)] = GetNodeDate(node, string.Format(StringTable.hc(1835184012), headerPath, prefix));
        // The item columns read here hold raw codes, which ValidateLookups later translates and
        // checks.
        row[StringTable.hc(1835186831)] = GetNodeText(node, string.Format(StringTable.hc(1835184038), headerPath, prefix));
        row[StringTable.hc(1835186892)] = GetNodeText(node, string.Format(StringTable.hc(1835184069), headerPath, prefix));
        row[StringTable.hc(1835172914)] = GetNodeText(node, string.Format(StringTable.hc(1835184109), headerPath, prefix));
        row[StringTable.hc(1835183106)] = GetNodeText(node, string.Format(StringTable.hc(1835183124), headerPath, prefix));
        row[StringTable.hc(1835183154)] = GetNodeText(node, string.Format(StringTable.hc(1835183179), headerPath, prefix));
        row[StringTable.hc(1835186741)] = GetNodeText(node, string.Format(StringTable.hc(1835183209), headerPath, prefix));
        row[StringTable.hc(1835186956)] = GetNodeText(node, string.Format(StringTable.hc(1835183243), headerPath, prefix));
        row[StringTable.hc(1835187017)] = GetNodeText(node, string.Format(StringTable.hc(1835183270), headerPath, prefix));
        row[StringTable.hc(1835187059)] = GetNodeText(node, string.Format(StringTable.hc(1835183303), headerPath, prefix));
        // The partner column starts with the value AppServices gives for an empty partner.
        // ResolvePartners overwrites it when the query finds a single match or when it issues a
        // new id.
        row[StringTable.hc(1835185163)] = AppServices.Instance.GetEmptyPartnerId();
        row[StringTable.hc(1835185737)] = GetNodeText(node, string.Format(StringTable.hc(1835183328), headerPath, prefix));
        row[StringTable.hc(1835172877)] = GetNodeText(node, string.Format(StringTable.hc(1835183371), headerPath, prefix));
        row[StringTable.hc(1835183421)] = GetNodeText(node, string.Format(StringTable.hc(1835183436), headerPath, prefix));
        row[StringTable.hc(1835183495)] = GetNodeText(node, string.Format(StringTable.hc(1835183510), headerPath, prefix));
        row[StringTable.hc(1835183563)] = GetNodeText(node, string.Format(StringTable.hc(1835183572), headerPath, prefix));
        row[StringTable.hc(1835185780)] = GetNodeText(node, string.Format(StringTable.hc(1835182602), headerPath, prefix));
        row[StringTable.hc(1835182648)] = GetNodeText(node, string.Format(StringTable.hc(1835182665), headerPath, prefix));
        row[StringTable.hc(1835182719)] = GetNodeText(node, string.Format(StringTable.hc(1835182739), headerPath, prefix));
        row[StringTable.hc(1835182797)] = GetNodeText(node, string.Format(StringTable.hc(1835182818), headerPath, prefix));
        row[StringTable.hc(1835185847)] = GetNodeText(node, string.Format(StringTable.hc(1835182870), headerPath, prefix));
        row[StringTable.hc(1835182922)] = GetNodeText(node, string.Format(StringTable.hc(1835182940), headerPath, prefix));
        row[StringTable.hc(1835183000)] = GetNodeText(node, string.Format(StringTable.hc(1835183026), headerPath, prefix));
        row[StringTable.hc(1835183087)] = GetNodeText(node, string.Format(StringTable.hc(1835182081), headerPath, prefix));
        row[StringTable.hc(1835182136)] = GetNodeText(node, string.Format(StringTable.hc(1835182156), headerPath, prefix));
        row[StringTable.hc(1835182212)] = GetNodeText(node, string.Format(StringTable.hc(1835182243), headerPath, prefix));

        // Five fields fall back to another header field when the XML leaves them empty. For
        // example, the first one takes the value of the column ResolvePartners reads for ciPlatce.
        if (string.IsNullOrEmpty(row[StringTable.hc(1835182922)].ToString()))
        {
            row[StringTable.hc(1835182922)] = row[StringTable.hc(1835172877)];
        }
        if (string.IsNullOrEmpty(row[StringTable.hc(1835183000)].ToString()))
        {
            row[StringTable.hc(1835183000)] = row[StringTable.hc(1835183421)];
        }
        if (string.IsNullOrEmpty(row[StringTable.hc(1835183087)].ToString()))
        {
            row[StringTable.hc(1835183087)] = row[StringTable.hc(1835183495)];
        }
        if (string.IsNullOrEmpty(row[StringTable.hc(1835182136)].ToString()))
        {
            row[StringTable.hc(1835182136)] = row[StringTable.hc(1835183563)];
        }
        if (string.IsNullOrEmpty(row[StringTable.hc(1835182212)].ToString()))
        {
            row[StringTable.hc(1835182212)] = row[StringTable.hc(1835182719)];
        }

        // This amount column holds the sum of two summary values, and a missing node counts as 0.
        // For example, 100.00 and 20.50 give 120.50.
        row[StringTable.hc(1835182311)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835182341), summaryPath, prefix));
        row[StringTable.hc(1835182311)] = (decimal)row[StringTable.hc(1835182311)] + GetNodeDecimal(node, string.Format(StringTable.hc(1835182380), summaryPath, prefix));
        row[StringTable.hc(1835182432)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835182468), summaryPath, prefix));
        row[StringTable.hc(1835182515)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835182546), summaryPath, prefix));
        row[StringTable.hc(1835182590)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835181607), summaryPath, prefix));
        row[StringTable.hc(1835181651)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835181680), summaryPath, prefix));
        row[StringTable.hc(1835181720)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835181752), summaryPath, prefix));
        row[StringTable.hc(1835181797)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835181839), summaryPath, prefix));
        row[StringTable.hc(1835181876)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835181916), summaryPath, prefix));
        row[StringTable.hc(1835181958)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835181993), summaryPath, prefix));
        row[StringTable.hc(1835182032)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835182077), summaryPath, prefix));
        row[StringTable.hc(1835181092)] = GetNodeText(node, string.Format(StringTable.hc(1835181110), summaryPath, prefix));
        row[StringTable.hc(1835181163)] = GetNodeInt(node, string.Format(StringTable.hc(1835181179), summaryPath, prefix));
        row[StringTable.hc(1835181218)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835181235), summaryPath, prefix));

        // A zero amount or rate, including one from a missing node, is replaced by 1, so the
        // division in ApplyTotals never divides by zero. With both at 1, the exchange rate is 1.
        if ((int)row[StringTable.hc(1835181163)] == 0)
        {
            row[StringTable.hc(1835181163)] = 1;
        }
        if ((decimal)row[StringTable.hc(1835181218)] == 0)
        {
            row[StringTable.hc(1835181218)] = 1;
        }
        // This boolean is true whenever the text read from the summary is non-empty. It decides
        // how ApplyTotals and ReadDetail read amounts.
        row[StringTable.hc(1835181268)] = !string.IsNullOrEmpty(row[StringTable.hc(1835181092)].ToString());
        // ApplyTotals needs the amounts above already in the row and the boolean set just before
        // it, so it must come after them.
        ApplyTotals(row, GetNodeDecimal(node, string.Format(StringTable.hc(1835181285), summaryPath, prefix)), GetNodeText(node, string.Format(StringTable.hc(1835181330), summaryPath, prefix)));

        // Items are read before advances. Both go through ReadDetail and differ only in the
        // isAdvance argument.
        foreach (XmlNode itemNode in node.SelectNodes(itemPath, namespaceManager))
        {
            ReadDetail(itemNode, prefix, row, false);
        }
        foreach (XmlNode advanceNode in node.SelectNodes(advancePath, namespaceManager))
        {
            ReadDetail(advanceNode, prefix, row, true);
        }

        // SumDetails finds the details by header id and adds their amounts on top of the values
        // ApplyTotals stored.
        GetHeaderTable().Rows.Add(row);
        SumDetails(row);
        return true;
    }
    /// <summary>
    /// Creates one detail row under the given header. Advances get a fixed item id string instead
    /// of one read from the node. When the header's boolean from the summary text is true, seven
    /// amounts are read separately; otherwise four are read and three paired columns copy them.
    /// </summary>
    private void ReadDetail(XmlNode node, string prefix, DataRow header, bool isAdvance)
    {
        DataRow detail = GetDetailTable().NewRow();
        detail[StringTable.hc(1835174392)] = Guid.NewGuid();
        detail[StringTable.hc(1835181363)] = header[StringTable.hc(1835174392)];
        detail[StringTable.hc(1835187157)] = isAdvance ? StringTable.hc(1835181388) : GetNodeText(node, string.Format(StringTable.hc(1835181379), prefix));

        if ((bool)header[StringTable.hc(1835181268)])
        {
            detail[StringTable.hc(1835181455)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835181466), prefix));
            detail[StringTable.hc(1835181506)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835181527), prefix));
            detail[StringTable.hc(1835181563)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835180555), prefix));
            detail[StringTable.hc(1835180588)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835180614), prefix));
            detail[StringTable.hc(1835180655)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835180673), prefix));
            detail[StringTable.hc(1835180704)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835180725), prefix));
            detail[StringTable.hc(1835180761)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835180784), prefix));
        }
        else
        {
            detail[StringTable.hc(1835181455)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835180820), prefix));
            detail[StringTable.hc(1835181506)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835180673), prefix));
            detail[StringTable.hc(1835181563)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835180725), prefix));
            detail[StringTable.hc(1835180588)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835180784), prefix));
            // These copies make the second set of columns equal to the first, so SumDetails, which
            // reads from both sets, adds the same values into both groups of header columns.
            detail[StringTable.hc(1835180655)] = detail[StringTable.hc(1835181506)];
            detail[StringTable.hc(1835180704)] = detail[StringTable.hc(1835181563)];
            detail[StringTable.hc(1835180761)] = detail[StringTable.hc(1835180588)];
        }

        detail[StringTable.hc(1835180863)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835180875), prefix));
        detail[StringTable.hc(1835180902)] = GetNodeDecimal(node, string.Format(StringTable.hc(1835180912), prefix));
        detail[StringTable.hc(1835180933)] = GetNodeText(node, string.Format(StringTable.hc(1835180944), prefix));
        // The rate is the number GetVatRate gives for the node's code. SumDetails later compares
        // it with the three rates to choose the header group.
        detail[StringTable.hc(1835180961)] = GetVatRate(GetNodeText(node, string.Format(StringTable.hc(1835180978), prefix)));
        // The type column is 4 when the first flag is true and 3 when the second is true; the
        // second wins if both are true. Otherwise it is 0.
        detail[StringTable.hc(1835180992)] = GetNodeBool(node, string.Format(StringTable.hc(1835181010), prefix)) ? 4 : 0;
        if (GetNodeBool(node, string.Format(StringTable.hc(1835181025), prefix)))
        {
            detail[StringTable.hc(1835180992)] = 3;
        }
        detail[StringTable.hc(1835186831)] = GetNodeText(node, string.Format(StringTable.hc(1835181043), prefix));
        detail[StringTable.hc(1835186892)] = GetNodeText(node, string.Format(StringTable.hc(1835180046), prefix));
        detail[StringTable.hc(1835186956)] = GetNodeText(node, string.Format(StringTable.hc(1835180082), prefix));
        detail[StringTable.hc(1835187017)] = GetNodeText(node, string.Format(StringTable.hc(1835180105), prefix));
        detail[StringTable.hc(1835187059)] = GetNodeText(node, string.Format(StringTable.hc(1835180134), prefix));
        // Stored so advance rows can be told apart from items; SumDetails sums both kinds alike.
        detail[StringTable.hc(1835180163)] = isAdvance;
        GetDetailTable().Rows.Add(detail);
    }
    /// <summary>
    /// Maps a code to a rate. The first compared string gives 0, and the next three give rate one,
    /// two or three. Any other code, including an empty one, also gives 0. For example, after
    /// SetRateTwo(15) the third string yields 15.
    /// </summary>
    private decimal GetVatRate(string vatCode)
    {
        decimal rate = 0;
        if (vatCode == StringTable.hc(1835180183))
        {
            rate = 0;
        }
        else if (vatCode == StringTable.hc(1835180188))
        {
            rate = GetRateOne();
        }
        else if (vatCode == StringTable.hc(1835180201))
        {
            rate = GetRateTwo();
        }
        else if (vatCode == StringTable.hc(1835180215))
        {
            rate = GetRateThree();
        }
        return rate;
    }

    /// <summary>
    /// Adds each detail's amounts into header columns whose names are built from a rate group name,
    /// then computes two grand totals. The group is the first of rates one, two and three that
    /// equals the detail's rate, otherwise a default name. Every built name must be a decimal
    /// column that already holds a value, since the cast throws on DBNull.
    /// </summary>
    private void SumDetails(DataRow header)
    {
        string rateName = string.Empty;
        string column = string.Empty;
        decimal rate = 0;
        foreach (DataRow detail in GetDetailTable().Select(string.Format(StringTable.hc(1835180227), header[StringTable.hc(1835174392)].ToString())))
        {
            // Reset for each detail, so each line is grouped on its own rate and never inherits
            // the previous line's group.
            rateName = StringTable.hc(1835180278);
            rate = (decimal)detail[StringTable.hc(1835180961)];
            // If two configured rates are equal, the earlier one wins. With all rates left at 0, a
            // zero-rate line lands in the rate-one group.
            if (rate == GetRateOne())
            {
                rateName = StringTable.hc(1835180292);
            }
            else if (rate == GetRateTwo())
            {
                rateName = StringTable.hc(1835180312);
            }
            else if (rate == GetRateThree())
            {
                rateName = StringTable.hc(1835180333);
            }

            header.BeginEdit();
            column = string.Format(StringTable.hc(1835180357), rateName);
            header[column] = (decimal)header[column] + (decimal)detail[StringTable.hc(1835180655)];
            column = string.Format(StringTable.hc(1835180387), rateName);
            header[column] = (decimal)header[column] + (decimal)detail[StringTable.hc(1835181506)];
            // Zero-rate lines only add to the first two column groups; the other four groups are
            // summed only for lines with a non-zero rate.
            if (rate != 0)
            {
                column = string.Format(StringTable.hc(1835180404), rateName);
                header[column] = (decimal)header[column] + (decimal)detail[StringTable.hc(1835180704)];
                column = string.Format(StringTable.hc(1835180429), rateName);
                header[column] = (decimal)header[column] + (decimal)detail[StringTable.hc(1835181563)];
                column = string.Format(StringTable.hc(1835180449), rateName);
                header[column] = (decimal)header[column] + (decimal)detail[StringTable.hc(1835180761)];
                column = string.Format(StringTable.hc(1835180476), rateName);
                header[column] = (decimal)header[column] + (decimal)detail[StringTable.hc(1835180588)];
            }
            header.AcceptChanges();
        }

        header.BeginEdit();
        // The first total adds four columns that ApplyTotals set. The second adds four amount
        // columns read from the summary, so the two totals come from different sources.
        header[StringTable.hc(1835180506)] = (decimal)header[StringTable.hc(1835180517)] + (decimal)header[StringTable.hc(1835195910)] + (decimal)header[StringTable.hc(1835195946)] + (decimal)header[StringTable.hc(1835195983)];
        header[StringTable.hc(1835196023)] = (decimal)header[StringTable.hc(1835182311)] + (decimal)header[StringTable.hc(1835182590)] + (decimal)header[StringTable.hc(1835181797)] + (decimal)header[StringTable.hc(1835182032)];
        header.AcceptChanges();
    }
    /// <summary>
    /// Rounds the summary amount according to the rounding mode text, then fills the per-group
    /// base, VAT and total columns. The modes are no rounding, half away from zero to 0 or 1
    /// decimals, or RoundingHelper up or down to 0 or 1 decimals. Any other text leaves the amount
    /// unchanged. For example, 12.45 at 1 decimal gives 12.5, and 12.5 at 0 decimals gives 13.
    /// </summary>
    private void ApplyTotals(DataRow header, decimal amount, string roundingMode)
    {
        decimal total;
        // The same string that GetVatRate maps to rate 0 means no rounding here.
        if (roundingMode == StringTable.hc(1835180183))
        {
            total = amount;
        }
        else if (roundingMode == StringTable.hc(1835196039))
        {
            total = System.Math.Round(amount, 0, System.MidpointRounding.AwayFromZero);
        }
        else if (roundingMode == StringTable.hc(1835196048))
        {
            total = System.Math.Round(amount, 1, System.MidpointRounding.AwayFromZero);
        }
        else if (roundingMode == StringTable.hc(1835196071))
        {
            total = RoundingHelper.RoundUp(amount, 0);
        }
        else if (roundingMode == StringTable.hc(1835196082))
        {
            total = RoundingHelper.RoundUp(amount, 1);
        }
        else if (roundingMode == StringTable.hc(1835196099))
        {
            total = RoundingHelper.RoundDown(amount, 0);
        }
        else if (roundingMode == StringTable.hc(1835196108))
        {
            total = RoundingHelper.RoundDown(amount, 1);
        }
        else
        {
            total = amount;
        }

        // With the boolean set, amounts are divided by the exchange rate, which is the rate column
        // divided by the int amount column. For example, at rate 25 per 1, a total of 250 becomes
        // 10.00 and VAT of 43.39 becomes 1.74, so the base is 8.26. Each group is rounded to two
        // places on its own.
        if ((bool)header[StringTable.hc(1835181268)])
        {
            decimal exchangeRate = (decimal)header[StringTable.hc(1835181218)] / (int)header[StringTable.hc(1835181163)];
            decimal amountZero = System.Math.Round((decimal)header[StringTable.hc(1835182311)] / exchangeRate, 2, System.MidpointRounding.AwayFromZero);
            decimal totalOne = System.Math.Round((decimal)header[StringTable.hc(1835182590)] / exchangeRate, 2, System.MidpointRounding.AwayFromZero);
            decimal vatOne = System.Math.Round((decimal)header[StringTable.hc(1835182515)] / exchangeRate, 2, System.MidpointRounding.AwayFromZero);
            header[StringTable.hc(1835196131)] = totalOne - vatOne;
            header[StringTable.hc(1835196162)] = vatOne;
            header[StringTable.hc(1835195910)] = totalOne;

            decimal totalTwo = System.Math.Round((decimal)header[StringTable.hc(1835181797)] / exchangeRate, 2, System.MidpointRounding.AwayFromZero);
            decimal vatTwo = System.Math.Round((decimal)header[StringTable.hc(1835181720)] / exchangeRate, 2, System.MidpointRounding.AwayFromZero);
            header[StringTable.hc(1835196188)] = totalTwo - vatTwo;
            header[StringTable.hc(1835196220)] = vatTwo;
            header[StringTable.hc(1835195946)] = totalTwo;

            decimal totalThree = System.Math.Round((decimal)header[StringTable.hc(1835182032)] / exchangeRate, 2, System.MidpointRounding.AwayFromZero);
            decimal vatThree = System.Math.Round((decimal)header[StringTable.hc(1835181958)] / exchangeRate, 2, System.MidpointRounding.AwayFromZero);
            header[StringTable.hc(1835196255)] = totalThree - vatThree;
            header[StringTable.hc(1835196290)] = vatThree;
            header[StringTable.hc(1835195983)] = totalThree;

            // The rounded total decides, not the sum of the rounded groups: any difference goes
            // into amountZero. For example, a total of 14.01 against a sum of 4.00 + 10.00 gives
            // an amountZero of 4.01.
            decimal sum = amountZero + totalOne + totalTwo + totalThree;
            if (total != sum)
            {
                amountZero += (total - sum);
            }
            header[StringTable.hc(1835180517)] = amountZero;
        }
        else
        {
            // Without the boolean, the summary values are copied unchanged into the same target
            // columns, and the rounded total is not used.
            header[StringTable.hc(1835180517)] = header[StringTable.hc(1835182311)];
            header[StringTable.hc(1835196131)] = header[StringTable.hc(1835182432)];
            header[StringTable.hc(1835196162)] = header[StringTable.hc(1835182515)];
            header[StringTable.hc(1835195910)] = header[StringTable.hc(1835182590)];
            header[StringTable.hc(1835196188)] = header[StringTable.hc(1835181651)];
            header[StringTable.hc(1835196220)] = header[StringTable.hc(1835181720)];
            header[StringTable.hc(1835195946)] = header[StringTable.hc(1835181797)];
            header[StringTable.hc(1835196255)] = header[StringTable.hc(1835181876)];
            header[StringTable.hc(1835196290)] = header[StringTable.hc(1835181958)];
            header[StringTable.hc(1835195983)] = header[StringTable.hc(1835182032)];
        }
    }
    /// <summary>
    /// Returns the InnerText of the first node the XPath selects, which joins all descendant text,
    /// or an empty string when nothing matches. Every XPath here uses the shared namespace manager.
    /// </summary>
    private string GetNodeText(XmlNode node, string path)
    {
        string text = string.Empty;
        XmlNode found = node.SelectSingleNode(path, namespaceManager);
        if (found != null)
        {
            text = found.InnerText;
        }
        return text;
    }
    /// <summary>
    /// Empty or missing text gives DateTime.MinValue. Other text must be an XML date or dateTime
    /// and is converted to local time, so a malformed value throws FormatException up to LoadXml.
    /// </summary>
    private DateTime GetNodeDate(XmlNode node, string path)
    {
        DateTime value = DateTime.MinValue;

        string text = GetNodeText(node, path);
        if (!string.IsNullOrEmpty(text))
        {
            value = XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Local);
        }
        return value;
    }
    /// <summary>
    /// XmlConvert expects the XML schema number form, so 1234.5 parses but 1,5 throws. Empty or
    /// missing text gives 0.
    /// </summary>
    private decimal GetNodeDecimal(XmlNode node, string path)
    {
        decimal value = 0;

        string text = GetNodeText(node, path);
        if (!string.IsNullOrEmpty(text))
        {
            value = XmlConvert.ToDecimal(text);
        }
        return value;
    }
    /// <summary>
    /// Empty text gives 0, which ReadDocument then turns into 1 for the amount column. Non-integer
    /// text throws FormatException and out-of-range text throws OverflowException.
    /// </summary>
    private int GetNodeInt(XmlNode node, string path)
    {
        int value = 0;
        string text = GetNodeText(node, path);
        if (!string.IsNullOrEmpty(text))
        {
            value = XmlConvert.ToInt32(text);
        }
        return value;
    }
    /// <summary>
    /// Accepts true, false, 1 or 0 as XML booleans; empty or missing text gives false.
    /// </summary>
    private bool GetNodeBool(XmlNode node, string path)
    {
        bool value = false;

        string text = GetNodeText(node, path);
        if (!string.IsNullOrEmpty(text))
        {
            value = XmlConvert.ToBoolean(text);
        }
        return value;
    }
    /// <summary>
    /// Returns true only when the query call returns a non-null result. For VystaveneFaktury the
    /// filter has three conditions: one with the database name from settings, one with the
    /// quote-doubled document number and one fixed string.
    /// </summary>
    private bool DocumentExists(string documentNumber)
    {
        bool result = false;
        string query = string.Empty;
        FilterSpec filter = null;
        if (GetImportDataType() == calverio.ImportDataTypeEnum.VystaveneFaktury)
        {
            query = StringTable.hc(1835196320);
            string[] conditions = new string[3];
            conditions[0] = string.Format(StringTable.hc(1835196337), GetImportContext().GetSettings().GetDatabaseName());
            conditions[1] = string.Format(StringTable.hc(1835196352), documentNumber.Replace("'", "''"));
            conditions[2] = StringTable.hc(1835196379);
            filter = QueryService.cw.acj(conditions);
        }

        if (QueryService.aci(GetImportContext().GetSettings(), query, filter, null, null, 0, -1) != null)
        {
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Gives the column named in the partner query for each LookupKind, matched to the id column
    /// ResolvePartners reads for the same kind. Any other kind gives an empty string.
    /// </summary>
    private string GetPartnerColumn()
    {
        string column = string.Empty;

        switch (GetLookupKind())
        {
            case LookupKind.ciOdesilatele:
                {
                    column = StringTable.hc(1835196397);
                    break;
                }
            case LookupKind.ciPrijemce:
                {
                    column = StringTable.hc(1835196414);
                    break;
                }
            case LookupKind.ciPlatce:
                {
                    column = StringTable.hc(1835195396);
                    break;
                }
            case LookupKind.ciVystavovatele:
                {
                    column = StringTable.hc(1835195412);
                    break;
                }
        }

        return column;
    }
    /// <summary>
    /// Defines the schemas every stage relies on. Columns have no default values, so a column that
    /// no code path assigns holds DBNull, and a cast such as (decimal) on it throws.
    /// </summary>
    private void CreateTables()
    {
        SetHeaderTable(new DataTable(StringTable.hc(1835195424)));
        GetHeaderTable().Columns.Add(StringTable.hc(1835174392), typeof(Guid));
        GetHeaderTable().Columns.Add(StringTable.hc(1835173026), typeof(int));
        GetHeaderTable().Columns.Add(StringTable.hc(1835172955), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835195442), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835173814), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183784), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835173866), typeof(DateTime));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183840), typeof(DateTime));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183940), typeof(DateTime));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183994), typeof(DateTime));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183885), typeof(DateTime));
        GetHeaderTable().Columns.Add(StringTable.hc(1835186831), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835186892), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835172914), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183106), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183154), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835186741), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835186956), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835187017), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835187059), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835185163), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835185737), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835172877), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183421), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183495), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183563), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835185780), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835182648), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835182719), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835182797), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835185847), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835182922), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183000), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835183087), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835182136), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835182212), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835182311), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835182432), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835182515), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835182590), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835181651), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835181720), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835181797), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835181876), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835181958), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835182032), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835196023), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835180517), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835196131), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835196162), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835195910), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835196188), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835196220), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835195946), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835196255), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835196290), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835195983), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835180506), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835181092), typeof(string));
        GetHeaderTable().Columns.Add(StringTable.hc(1835181163), typeof(int));
        GetHeaderTable().Columns.Add(StringTable.hc(1835181218), typeof(decimal));
        GetHeaderTable().Columns.Add(StringTable.hc(1835181268), typeof(bool));
        GetHeaderTable().Columns.Add(StringTable.hc(1835184203), typeof(bool));

        // The detail table has a Guid id, a Guid column holding the header's id, and columns for
        // ItemTwo to ItemSix, but none for ItemOne.
        SetDetailTable(new DataTable(StringTable.hc(1835195467)));
        GetDetailTable().Columns.Add(StringTable.hc(1835174392), typeof(Guid));
        GetDetailTable().Columns.Add(StringTable.hc(1835181363), typeof(Guid));
        GetDetailTable().Columns.Add(StringTable.hc(1835187157), typeof(string));
        GetDetailTable().Columns.Add(StringTable.hc(1835181455), typeof(decimal));
        GetDetailTable().Columns.Add(StringTable.hc(1835180902), typeof(decimal));
        GetDetailTable().Columns.Add(StringTable.hc(1835180933), typeof(string));
        GetDetailTable().Columns.Add(StringTable.hc(1835180863), typeof(decimal));
        GetDetailTable().Columns.Add(StringTable.hc(1835180961), typeof(decimal));
        GetDetailTable().Columns.Add(StringTable.hc(1835180992), typeof(int));
        GetDetailTable().Columns.Add(StringTable.hc(1835186831), typeof(string));
        GetDetailTable().Columns.Add(StringTable.hc(1835186892), typeof(string));
        GetDetailTable().Columns.Add(StringTable.hc(1835186956), typeof(string));
        GetDetailTable().Columns.Add(StringTable.hc(1835187017), typeof(string));
        GetDetailTable().Columns.Add(StringTable.hc(1835187059), typeof(string));
        GetDetailTable().Columns.Add(StringTable.hc(1835180163), typeof(bool));
        GetDetailTable().Columns.Add(StringTable.hc(1835181506), typeof(decimal));
        GetDetailTable().Columns.Add(StringTable.hc(1835181563), typeof(decimal));
        GetDetailTable().Columns.Add(StringTable.hc(1835180588), typeof(decimal));
        GetDetailTable().Columns.Add(StringTable.hc(1835180655), typeof(decimal));
        GetDetailTable().Columns.Add(StringTable.hc(1835180704), typeof(decimal));
        GetDetailTable().Columns.Add(StringTable.hc(1835180761), typeof(decimal));
    }
}
