using Finanzplaner.Allgemein;

namespace GarviTra.Tierhalter.Enums
{
    /// <summary>
    /// The "ja" option shows "(EU)" in its display text, but the member name is just ja.
    /// </summary>
    public enum evors_v   //  Wurde in den letzten fuenf Versicherungsjahren Schadenersatz geleistet?
    {
        [StringValue("Unbekannt")] 
        Unbekannt = 0, 
        [StringValue("nein")]
        nein = 1, 
        [StringValue("ja (EU)")]
        ja = 2,
    }


}
