using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Direction of a cash flow; Einzahlung is 0 and the default.
    /// </summary>
    public enum eZahlungstyp
    {
        [Finanzplaner.Allgemein.StringValue("Einzahlung")]
        Einzahlung,
        [Finanzplaner.Allgemein.StringValue("Auszahlung")]
        Auszahlung
    }
}
