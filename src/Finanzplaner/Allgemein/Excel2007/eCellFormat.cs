namespace Finanzplaner.Allgemein.Excel2007
{
    /// <summary>
    /// Cell formats for spreadsheet export; stringg and integerTTZ are kept under these exact
    /// names.
    /// </summary>
    public enum eCellFormat
    {
        // ReSharper disable InconsistentNaming
        euro2,
        stringg,
        percent2,
        percent3,
        percent4,
        integer,
        integerTTZ,
        // ReSharper restore InconsistentNaming
        date
    }
}
