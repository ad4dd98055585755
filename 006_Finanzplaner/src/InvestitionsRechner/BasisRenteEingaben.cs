using Finanzplaner.ViewModel;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Eingaben des Basis-Renten-Rechners: die Beiträge je Jahr ab dem Jahr "von", das angezeigte Jahr
    /// der Vorsorgeaufwendungen und welche Spalten gezeigt werden.
    /// </summary>
    public sealed class BasisRenteEingaben
    {
        /// <summary>Erstes Jahr der Berechnung.</summary>
        public int von;

        public FpList<BasisRenteBeitragJahr> Beitraege = new FpList<BasisRenteBeitragJahr>();

        /// <summary>Jahr, dessen Günstigerprüfung zuletzt geöffnet wurde.</summary>
        public int JahrGP;

        /// <summary>Jahr, für das die Vorsorgeaufwendungen gezeigt werden.</summary>
        public int ActualJahrVorsorgeaufwand { get; set; }

        public eVisibility ZeigeZuVersteurndesEinkommen;
        public eVisibility ZeigeSteuerSatz;
        public eVisibility ZeigeBEG;
        public eVisibility ZeigeAEG;
        public eVisibility ZeigeSoli;

        /// <summary>Wie der Steuervorteil nach AEG bzw. BEG ausgewiesen wird.</summary>
        public eOptionSteuervorteilAEG VorgabeAEG;
        public eOptionSteuervorteilAEG VorgabeBEG;

        public void SetAktuellesJahr(int jahr)
        {
            ActualJahrVorsorgeaufwand = jahr;
        }

        /// <summary>
        /// Fügt einen Beitrag für das Jahr nach dem letzten erfassten an (ohne Einträge: das Jahr "von").
        /// </summary>
        public void AddBeitrag()
        {
            int jahr = von;
            foreach (BasisRenteBeitragJahr b in Beitraege)
            {
                if (b.Jahr >= jahr)
                {
                    jahr = b.Jahr + 1;
                }
            }
            Beitraege.Add(new BasisRenteBeitragJahr(jahr, 0));
        }
    }
}
