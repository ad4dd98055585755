/*
 * Holds one numeric total for further income, starting at zero, and three fixed German hint texts
 * that can be read as properties. DeepCopy returns a field-by-field clone of the instance.
 */
using Finanzplaner.ViewModel;

namespace Finanzplaner.InvestitionsRechner
{
    public sealed class EinnahmenErgebnisse : ViewModelBase, IDeepCopy<EinnahmenErgebnisse>
    {
        #region Felder

        /// <summary>
        /// A new instance reports zero here until SummeWeitereEinnahmen is assigned.
        /// </summary>
        private double summeWeitereEinnahmen = 0;

        #endregion

        #region Konstruktoren

        public EinnahmenErgebnisse()
        {

        }

        #endregion

        #region Methoden + Usecases + Eigenschaft

        public double SummeWeitereEinnahmen
        {
            get { return this.summeWeitereEinnahmen; }
            // The value is stored as given, without a range check, so negative totals are kept as
            // they are.
            set { this.summeWeitereEinnahmen = value; }
        }

        public string HinweisDynamik
        {
            get
            {
                // The embedded \r\n sequences set where the hint text breaks into lines.
                return "Hier können Sie eine Dynamik für die Einnahme festlegen. Bei Fallenden Einnahmen kann hier\r\neine negative Dynamik festgelegt werden.";
            }
        }

        public string BeginnTTT
        {
            get
            {
                return "Füllen Sie dieses Feld nur aus, wenn der Einzahlungszeitpunkt nicht dem Prognosezeitpunkt\r\nentspricht. Durch das Eintragen eines Wertes wird dieser als fest angenommen und ändert\r\nsich nicht bei einer nachträglichen Änderung des Prognosedatums.\r\n\r\nDurch Klicken auf die blaue Jahreszahl können Sie alternativ das gewünschte Alter vorgeben.";
            }
        }

        /// <summary>
        /// Built like BeginnTTT, but the text is about the end date instead of the start date.
        /// </summary>
        public string EndeTTT
        {
            get
            {
                return "Füllen Sie dieses Feld nur aus, wenn der Zeitpunkt nicht dem Rentenbeginnzeitpunkt\r\nentspricht. Durch das Eintragen eines Wertes wird dieser als fest angenommen und ändert\r\nsich nicht bei einer nachträglichen Änderung des gewünschten Rentenbeginns.\r\n\r\nDurch Klicken auf die blaue Jahreszahl können Sie alternativ das gewünschte Alter vorgeben.";
            }
        }

        public EinnahmenErgebnisse DeepCopy()
        {
            // The only field declared here is a double, so the clone's copy is independent. Any
            // fields inherited from ViewModelBase are copied shallowly by MemberwiseClone.
            return MemberwiseClone() as EinnahmenErgebnisse;
        }

        #endregion
    }
}
