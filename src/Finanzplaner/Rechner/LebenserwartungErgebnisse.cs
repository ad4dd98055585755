/*
 * Holds the life-expectancy results: the time until retirement, the annuity duration under each of
 * three mortality tables, and one list of year rows per table. The constructor fills every member
 * with an empty result, empty text or empty list, so a consumer can read the object before any
 * calculation without null checks.
 */
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnis des Lebenserwartungsrechners: die Zeit bis zum Rentenbeginn, die Verrentungsdauer
    /// nach den drei Sterbetafeln und je Tafel die Tabelle der Lebenserwartung nach Alter.
    /// </summary>
    public sealed class LebenserwartungErgebnisse
    {
        public LebenserwartungErgebnisse()
        {
            DauerBisRentenBeginn = new AlterErgebnis();
            VerrentungsdauerDAV2004 = new AlterErgebnis();
            VerrentungsdauerUnisex = new AlterErgebnis();
            VerrentungsdauerStat = new AlterErgebnis();
            WichtigerHinweis = string.Empty;
            Quelle = string.Empty;
            // Each table gets its own list, so filling one list never changes the others.
            JahreDAV2004 = new List<LebenserwartungJahr>();
            JahreStat = new List<LebenserwartungJahr>();
            JahreUnisex = new List<LebenserwartungJahr>();
        }

        public AlterErgebnis DauerBisRentenBeginn { get; set; }
        public AlterErgebnis VerrentungsdauerDAV2004 { get; set; }
        public AlterErgebnis VerrentungsdauerUnisex { get; set; }
        public AlterErgebnis VerrentungsdauerStat { get; set; }
        public string WichtigerHinweis { get; set; }
        public string Quelle { get; set; }
        public List<LebenserwartungJahr> JahreDAV2004 { get; set; }
        public List<LebenserwartungJahr> JahreStat { get; set; }
        public List<LebenserwartungJahr> JahreUnisex { get; set; }
    }
}
