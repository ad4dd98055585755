using System.Collections.Generic;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Merkt sich während der Optimierung der Vorschläge den besten Zwischenstand: den höchsten
    /// erreichten Fortschritt in Prozent und eine Kopie der Vorschläge dieser Runde. Wird die
    /// Optimierung nach der Höchstzahl der Runden abgebrochen (Abbruch), gelten diese Vorschläge.
    /// </summary>
    internal sealed class AlleVernietzungenDurch
    {
        /// <summary>Höchster bisher erreichter Fortschritt; vor der ersten Runde kleiner als jeder Wert.</summary>
        public double besterWert = double.MinValue;

        /// <summary>Die Optimierung wurde nach der Höchstzahl der Runden beendet.</summary>
        public bool Abbruch;

        /// <summary>Kopie der Vorschläge der besten Runde.</summary>
        public List<Vorschlag> Vorschlaege = new List<Vorschlag>();

        /// <summary>
        /// Speichert eine Kopie der Vorschläge als vorläufig gültiges Ende; spätere Änderungen an
        /// der übergebenen Liste berühren die Kopie nicht.
        /// </summary>
        public void ZeitweiseGültigeEnde(List<Vorschlag> vorschlaege)
        {
            Vorschlaege = new List<Vorschlag>(vorschlaege.Count);
            foreach (Vorschlag v in vorschlaege)
            {
                Vorschlaege.Add(new Vorschlag(v.Beschreibung, v.Vorsorgeart, v.Zuordnung, v.Beitrag, v.BeitragAG, v.AuszahlungZahlweise) { Aktiv = v.Aktiv });
            }
        }
    }
}
