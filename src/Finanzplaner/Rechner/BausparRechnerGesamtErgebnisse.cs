/*
 * Holds the texts shown with the three-contract comparison: a fixed notice and the summary Fazit,
 * which BausparRechnerGesamt.Berechnen sets.
 */
namespace Finanzplaner.Rechner
{
    public sealed class BausparRechnerGesamtErgebnisse
    {
        public BausparRechnerGesamtErgebnisse()
        {

        }

        public string WichtigerHinweis
        {
            get
            {
                // The notice says that savings interest ignores withholding tax and that deposits
                // are paid monthly at month end, which is how Berechnen adds them.
                return "Die Berechnung wurde auf Basis der erfassten Daten durchgeführt. Bei allen finanzmathematischen Berechnungen handelt es sich " +
                    "um modellhafte Darstellungen. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen." +
                    "Die Berechnungen erfolgen trotz größter Sorgfalt ohne Gewähr. Bei der Berechnung der Guthabenzinsen in der Ansparphase wurde " +
                    "eine eventuell anfallende Abgeltungssteuer aus Vereinfachungsgründen nicht berücksichtigt. Die Zahlung " +
                    "der Sparrate erfolgt monatlich nachschüssig.";
            }
        }

        public string Fazit { get; set; }
    }
}
