using Finanzplaner.Allgemein;

namespace GarviTra.Tierhalter.Enums
{
    /// <summary>
    /// This list has a "Bitte wählen" prompt at 1, so nein is 2 and ja is 3.
    /// </summary>
    public enum evorvers5   //  Hat eigenes Pferd einmal ein fremdes Pferd bei Ausuebung der Reittaetigkeit beschaedigt, fuer die keine ausreichende PHV bestand
    {
        [StringValue("Unbekannt")] 
        Unbekannt = 0, 
        [StringValue("-- Bitte wählen --")]
        _MINUS_ = 1, 
        [StringValue("nein")]
        nein = 2, 
        [StringValue("ja")]
        ja = 3,
    }


}
