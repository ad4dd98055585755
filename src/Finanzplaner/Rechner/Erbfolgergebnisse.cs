using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnisse der gesetzlichen Erbfolge: die Erben mit ihren Anteilen (kompakt nur die Erben,
    /// vollständig alle Personen des Stammbaums), die Legende der Darstellung und die Hinweise.
    /// </summary>
    public sealed class Erbfolgergebnisse
    {
        public Erbfolgergebnisse()
        {
            ErgebnisListeKompakt = new List<StammbaumPerson>();
            ErgebnisListeVollstaendig = new List<StammbaumPerson>();
            Legende = new List<ErbfolgergebnisseLegende>();
            WichtigerHinweis = "Die Darstellung zeigt die gesetzliche Erbfolge nach dem BGB (§§ 1924 ff.) für die erfassten "
                + "Personen. Ein Testament oder ein Erbvertrag geht der gesetzlichen Erbfolge vor; Pflichtteilsansprüche sind "
                + "nicht berücksichtigt.";
            Risikohinweis = "Die Berechnung ersetzt keine Rechts- oder Steuerberatung. Für eine verbindliche Auskunft wenden "
                + "Sie sich an einen Rechtsanwalt, Notar oder Steuerberater.";
        }

        /// <summary>Personen mit einem Erbanteil, nach Anteil sortiert.</summary>
        public List<StammbaumPerson> ErgebnisListeKompakt { get; set; }

        /// <summary>Alle Personen des Stammbaums mit ihrem Ergebnis.</summary>
        public List<StammbaumPerson> ErgebnisListeVollstaendig { get; set; }

        public List<ErbfolgergebnisseLegende> Legende { get; set; }

        public string WichtigerHinweis { get; set; }

        public string Risikohinweis { get; set; }
    }
}
