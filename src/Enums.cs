/// <summary>
/// State of an imported document row. MainForm counts varovani and chyba after the import and
/// neimportovano after the export.
/// </summary>
internal enum RowStatus : int
{
    zadny = 0,
    varovani = 1,
    chyba = 2,
    neimportovano = 3
}

/// <summary>
/// Which partner's identification number finds the partner. The order is that of comboBoxLookup's
/// items.
/// </summary>
internal enum LookupKind : int
{
    ciOdesilatele,
    ciPrijemce,
    ciPlatce,
    ciVystavovatele
}

internal enum RateKind : int
{
    First,
    Second,
    Third
}

/// <summary>
/// An agenda of the host, or one of the six items that have a translation table.
/// </summary>
internal enum FormatCode : int
{
    VydaneFaktury,
    PrijateFaktury,
    Objednavky,
    Adresar,
    Zasoby,
    Banka,
    ItemOne,
    ItemTwo,
    ItemThree,
    ItemFour,
    ItemFive,
    ItemSix
}

/// <summary>
/// A list of the host's data that ExportWriter reads; the host data holds each under this name.
/// </summary>
internal enum FileFormat : int
{
    VydaneFaktury,
    PrijateFaktury,
    Objednavky,
    Adresar,
    Zasoby,
    Banka,
    Xml,
    ItemFour,
    ItemFive,
    ItemSix,
    ItemOne,
    ItemTwo,
    ItemThree,
    DocumentCodes
}

/// <summary>
/// Kind of an item line, stored as its number (the importer stores 0, 3 or 4).
/// </summary>
internal enum InvoiceKind : int
{
    bo = 0,
    bq = 2,
    br = 3,
    bs = 4,
    bt = 5
}
