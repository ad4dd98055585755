/*
 * Carries the output of PensionsHelper.Berechnen: HTML hint text, service durations, the per-year
 * factor and the resulting rate; the Zurechnungszeit fields are set only for the two incapacity
 * types.
 */
namespace Finanzplaner.Rechner
{
    public sealed class PensionsHelperErgebnis
    {
        public PensionsHelperErgebnis()
        {
        }
        public string HinweisText { get; set; }
        public DauerJT DauerDienstzeitBisHeute { get; set; }
        public DauerJT DauerDienstzeit { get; set; }
        public DauerJT Zurechnungszeit { get; set; }
        public DauerJT ZurechnungszeitBeruecksichtigt { get; set; }
        public int MonatebisRente { get; set; }
        public double RuhegehaltssatzFaktor { get; set; }
        public double Versorgungssatz { get; set; }
    }
}
