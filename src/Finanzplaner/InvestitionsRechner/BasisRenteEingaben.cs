using Finanzplaner.ViewModel;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Eingaben des Basis-Renten-Rechners: die Beiträge je Jahr ab dem Jahr "von", das angezeigte Jahr
    /// der Vorsorgeaufwendungen und welche Spalten gezeigt werden.
    /// </summary>
    public sealed class BasisRenteEingaben : ViewModelBase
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

        /// <summary>Beitragsvorgabe alter Fälle (Version 2.x): konstant, dynamisch, steuerfinanziert ...</summary>
        public eRürupOption BeitragsOption;

        /// <summary>Beitrag alter Fälle (Version 2.x) in Euro.</summary>
        public double Beitrag;

        /// <summary>Dynamik des Beitrags alter Fälle (Version 2.x) in Prozent.</summary>
        public double Dynamik;

        /// <summary>Rendite der Ansparphase alter Fälle (Version 2.x) in Prozent.</summary>
        public double RenditeAnsparphase;

        /// <summary>Rendite der Auszahlungsphase alter Fälle (Version 2.x) in Prozent.</summary>
        public double RenditeAuszahlungsphase;

        /// <summary>Ob das zu versteuernde Einkommen alter Fälle als Steuersatz oder als Betrag vorgegeben ist.</summary>
        public eVorgabeZVE VorgabeZVE;

        /// <summary>Vorgegebenes zu versteuerndes Einkommen alter Fälle (Version 2.x).</summary>
        public double zuVersteuerendesEinkommen;
    }
}
