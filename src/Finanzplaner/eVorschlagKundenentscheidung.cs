/*
 * A customer's answer to a proposal: pending (0, the default), accepted or rejected, each with a
 * German label.
 */
namespace Finanzplaner
{
    public enum eVorschlagKundenentscheidung
    {
        [Finanzplaner.Allgemein.StringValue("ausstehend")]
        VorschlagAusstehend,
        [Finanzplaner.Allgemein.StringValue("Vorschlag angenommen")]
        VorschlagAngenommen,
        [Finanzplaner.Allgemein.StringValue("Vorschlag abgelehnt")]
        VorschlagAbgelehnt
    }
}
