/*
 * Splits one year's income by source of provision. Each amount has a tooltip text of the same name
 * with the suffix TTT. Both are plain properties filled from outside, with no logic.
 */
namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Einkünfte eines Jahres nach Versorgungsquelle, für die Ansicht "Versorgungssituation".
    /// </summary>
    public sealed class GuenstigerpruefungErgebnisseVersorgungssituation
    {
        /// <summary>
        /// The amounts start at 0 because the class has no constructor. A source that the
        /// calculation does not fill therefore shows as 0.
        /// </summary>
        public double SonstigeEinkuenfte { get; set; }
        public double GesetzlicheRenten { get; set; }
        public double Basisrente { get; set; }
        public double betrieblichenAV { get; set; }
        public double RiesterRenten { get; set; }
        public double privateRentenversicherungen { get; set; }
        public double Lebensversicherungen { get; set; }
        public double Fondspolicen { get; set; }
        public double Geldanlagen { get; set; }

        // Tooltip-Texte je Versorgungsquelle (Aufschlüsselung des Betrags); null zeigt einen leeren Tooltip.
        public string SonstigeEinkuenfteTTT { get; set; }
        /// <summary>
        /// Each text belongs to the amount of the same name without TTT. The texts start as null.
        /// </summary>
        public string GesetzlicheRentenTTT { get; set; }
        public string BasisrenteTTT { get; set; }
        public string betrieblichenAVTTT { get; set; }
        public string RiesterRentenTTT { get; set; }
        public string privateRentenversicherungenTTT { get; set; }
        public string LebensversicherungenTTT { get; set; }
        public string FondspolicenTTT { get; set; }
        public string GeldanlagenTTT { get; set; }
    }
}
