using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Nettoeinnahmen und Verbindlichkeiten einer Person nach DIN 77230, wie sie in der
    /// Erfassung der Finanzanalyse (Norm) eingegeben werden. Alle Beträge sind Monatswerte in Euro.
    /// </summary>
    public sealed class FinanzAnalyseNorm_Eingaben_Person : ViewModelBase
    {
        public FinanzAnalyseNorm_Eingaben_Person()
        {
        }

        [XMLParser(0, 1, "")]
        public double Nettoerwerbseinkommen { get; set; }
        [XMLParser(0, 1, "")]
        public double Nettorenteneinkommen { get; set; }
        [XMLParser(0, 1, "")]
        public double Nettovermoegenseinkommen { get; set; }
        [XMLParser(0, 1, "")]
        public double NettoeinkommenVermietungVerpachtung { get; set; }
        [XMLParser(0, 1, "")]
        public double NettoeinkommenVermietungVerpachtungImRuhestand { get; set; }
        [XMLParser(0, 1, "")]
        public double NettovermoegenseinkommenBetrieb { get; set; }
        [XMLParser(0, 1, "")]
        public double NettovermoegenseinkommenBetriebWegfall { get; set; }
        [XMLParser(0, 1, "")]
        public double NettovermoegenseinkommenSonstige { get; set; }
        [XMLParser(0, 1, "")]
        public double SonstigeNettoeinkommen { get; set; }
        /// <summary>Zugesagter Rahmen der Dispositionskredite.</summary>
        [XMLParser(0, 1, "")]
        public double zugesagteDispositionskredite { get; set; }
        /// <summary>Davon in Anspruch genommen.</summary>
        [XMLParser(0, 1, "")]
        public double InanspruchgenommeneDispositionskredite { get; set; }
        [XMLParser(0, 1, "")]
        public double Buergschaft { get; set; }

        /// <summary>
        /// Bringt die Dispo-Angaben in eine gültige Form: negative Beträge gelten als 0, und ein
        /// genutzter Dispo über dem zugesagten Rahmen hebt den Rahmen auf den genutzten Betrag.
        /// </summary>
        public void CheckDispoEingaben()
        {
            if (zugesagteDispositionskredite < 0)
                zugesagteDispositionskredite = 0;
            if (InanspruchgenommeneDispositionskredite < 0)
                InanspruchgenommeneDispositionskredite = 0;
            if (InanspruchgenommeneDispositionskredite > zugesagteDispositionskredite)
                zugesagteDispositionskredite = InanspruchgenommeneDispositionskredite;
        }
    }
}
