/*
 * Selects which contracts are meant: existing only (0), new only (1) or both (2), each with a
 * label.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eRiesterRechnerAnsicht
    {
        [StringValue("nur Bestandsverträge")] Bestandsvertraege,
        [StringValue("nur Neu-Verträge")] Neuvertraege,
        [StringValue("Alle Verträge (Neu + Bestand)")] AlleVertraege
    }   
}
