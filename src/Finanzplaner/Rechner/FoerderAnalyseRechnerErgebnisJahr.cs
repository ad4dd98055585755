/*
 * A plain data row holding one FoerderAnalyseRechnerErgebnisJahrDetail per product, with no
 * behaviour.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eine Zeile des Vergleichs der Förderanalyse (Ansparphase oder Renten): die Werte je
    /// Durchführungsweg.
    /// </summary>
    public sealed class FoerderAnalyseRechnerErgebnisJahr
    {
        /// <summary>
        /// Every detail starts as its own new instance, so a fresh row can be filled without null
        /// checks and no two rows share a detail object.
        /// </summary>
        public FoerderAnalyseRechnerErgebnisJahrDetail BasisRente { get; set; } = new FoerderAnalyseRechnerErgebnisJahrDetail();
        public FoerderAnalyseRechnerErgebnisJahrDetail DV { get; set; } = new FoerderAnalyseRechnerErgebnisJahrDetail();
        public FoerderAnalyseRechnerErgebnisJahrDetail Riester { get; set; } = new FoerderAnalyseRechnerErgebnisJahrDetail();
        public FoerderAnalyseRechnerErgebnisJahrDetail LV { get; set; } = new FoerderAnalyseRechnerErgebnisJahrDetail();
        public FoerderAnalyseRechnerErgebnisJahrDetail Auszahlplan { get; set; } = new FoerderAnalyseRechnerErgebnisJahrDetail();
    }
}
