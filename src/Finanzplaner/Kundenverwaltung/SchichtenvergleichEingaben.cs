/*
 * Holds the inputs for comparing pension routes: one DurchfuehrungswegEingaben per route, the
 * optimisation settings, the proposals and the growth and mortality assumptions used as defaults
 * for new cases. All properties are plain auto-properties, so setting one directly raises no
 * change notification. Only SetzeWerkseinstellungen announces its changes, and it does so as a
 * single notification after a whole reset. DeepCopy, and Clone through it, return a copy whose
 * route inputs can be edited without touching the original.
 */
using Finanzplaner.Allgemein;
using System.Collections.Generic;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Vorgaben des Schichtenvergleichs der Ruhestandsplanung: die Konditionen je Durchführungsweg,
    /// wonach die Optimierung sucht, die Vorschläge und die Hochrechnungsannahmen des Standards in
    /// den Optionen.
    /// </summary>
    public sealed class SchichtenvergleichEingaben : ViewModelBase, IDeepCopy<SchichtenvergleichEingaben>
    {
        // Konditionen je Durchführungsweg
        [XMLParser]
        public DurchfuehrungswegEingaben BasisRente { get; set; } = new DurchfuehrungswegEingaben();
        [XMLParser]
        public DurchfuehrungswegEingaben Direktversicherung { get; set; } = new DurchfuehrungswegEingaben();
        [XMLParser]
        public DurchfuehrungswegEingaben UKasse { get; set; } = new DurchfuehrungswegEingaben();
        [XMLParser]
        public DurchfuehrungswegEingaben RiesterRente { get; set; } = new DurchfuehrungswegEingaben();
        [XMLParser]
        public DurchfuehrungswegEingaben Leibrente { get; set; } = new DurchfuehrungswegEingaben();
        [XMLParser]
        public DurchfuehrungswegEingaben InvestmentAuszahlplan { get; set; } = new DurchfuehrungswegEingaben();
        [XMLParser]
        public DurchfuehrungswegEingaben Systemvergleich { get; set; } = new DurchfuehrungswegEingaben();

        // Optimierung
        [XMLParser]
        public eOptimierungsvorgabe Optimierungsvorgabe { get; set; }
        [XMLParser]
        public double OptimierungMaxBeitrag { get; set; }
        [XMLParser]
        public bool RentenInOptimierungVorgeben { get; set; }
        /// <summary>
        /// Zuordnung starts at Kunde and is not part of the reset in SetzeWerkseinstellungen, so it
        /// keeps whatever value was last set.
        /// </summary>
        [XMLParser]
        public eZuordnung Zuordnung { get; set; } = eZuordnung.Kunde;
        /// <summary>
        /// Vorschlaege has no XMLParser attribute, unlike every other input here, and
        /// SetzeWerkseinstellungen leaves the list as it is.
        /// </summary>
        public List<Vorschlag> Vorschlaege { get; set; } = new List<Vorschlag>();

        // Annahmen des Standards für neue Fälle
        [XMLParser]
        public double Inflationierung_Steuertabelle { get; set; }
        [XMLParser]
        public double Dynamik_K { get; set; }
        [XMLParser]
        public double Dynamik_P { get; set; }
        [XMLParser]
        public double BBGSteigerung { get; set; }
        [XMLParser]
        public double BBGSteigerungKV { get; set; }
        [XMLParser]
        public double BBGKnappschaftSteigerung { get; set; }
        [XMLParser]
        public double BezugsgroesseSteigerung { get; set; }
        [XMLParser]
        public double Rentenwert_Steigerung { get; set; }
        /// <summary>
        /// PKVSteigerung starts at 4.0 and PKVSteigerungRuhestand at 3.0, the same values
        /// SetzeWerkseinstellungen restores; every other growth rate starts and resets at 0.
        /// </summary>
        [XMLParser]
        public double PKVSteigerung { get; set; } = 4.0;
        [XMLParser]
        public double PKVSteigerungRuhestand { get; set; } = 3.0;
        [XMLParser]
        public double GKVSteigerungDurchschnittlicherZusatzbeitrag { get; set; }
        [XMLParser]
        public eSterbetafeln Sterbetafel { get; set; } = eSterbetafeln.DAV2004R;
        [XMLParser]
        public bool NeueFoerderhoechstgrenze { get; set; }
        [XMLParser]
        public bool BRSG_Beruecksichtigen { get; set; }

        /// <summary>
        /// Setzt die Optimierung, die Konditionen der Durchführungswege und die Annahmen auf die
        /// Werte eines neuen Falls zurück (wie Fall.SetzeWerkseinstellungen: PKV +4 % / +3 % im
        /// Ruhestand, sonst keine Steigerung, Sterbetafel DAV 2004 R). Die Vorschläge bleiben.
        /// </summary>
        public void SetzeWerkseinstellungen()
        {
            // Fresh instances replace the route inputs rather than resetting them in place, so any
            // object still holding the old instances keeps its old values.
            BasisRente = new DurchfuehrungswegEingaben();
            Direktversicherung = new DurchfuehrungswegEingaben();
            UKasse = new DurchfuehrungswegEingaben();
            RiesterRente = new DurchfuehrungswegEingaben();
            Leibrente = new DurchfuehrungswegEingaben();
            InvestmentAuszahlplan = new DurchfuehrungswegEingaben();
            Systemvergleich = new DurchfuehrungswegEingaben();
            // The optimisation goes back to Luecke, with no maximum contribution and no preset
            // pensions.
            Optimierungsvorgabe = eOptimierungsvorgabe.Luecke;
            OptimierungMaxBeitrag = 0;
            RentenInOptimierungVorgeben = false;
            Inflationierung_Steuertabelle = 0;
            Dynamik_K = 0;
            Dynamik_P = 0;
            BBGSteigerung = 0;
            BBGSteigerungKV = 0;
            BBGKnappschaftSteigerung = 0;
            BezugsgroesseSteigerung = 0;
            Rentenwert_Steigerung = 0;
            PKVSteigerung = 4.0;
            PKVSteigerungRuhestand = 3.0;
            GKVSteigerungDurchschnittlicherZusatzbeitrag = 0;
            Sterbetafel = eSterbetafeln.DAV2004R;
            NeueFoerderhoechstgrenze = false;
            BRSG_Beruecksichtigen = false;
            // An empty property name is the INotifyPropertyChanged convention for "all properties
            // changed". It is needed because the auto-property assignments above raise nothing, so
            // bound views would otherwise keep showing the old values.
            OnPropertyChanged(string.Empty);
        }

        public SchichtenvergleichEingaben DeepCopy()
        {
            // MemberwiseClone already copies every number, flag and enum; the reference-typed
            // members are then replaced one by one below.
            var copy = (SchichtenvergleichEingaben)this.MemberwiseClone();
            copy.BasisRente = BasisRente.DeepCopy();
            copy.Direktversicherung = Direktversicherung.DeepCopy();
            copy.UKasse = UKasse.DeepCopy();
            copy.RiesterRente = RiesterRente.DeepCopy();
            copy.Leibrente = Leibrente.DeepCopy();
            copy.InvestmentAuszahlplan = InvestmentAuszahlplan.DeepCopy();
            copy.Systemvergleich = Systemvergleich.DeepCopy();
            // The copy gets its own list, so adding or removing entries leaves the original list
            // unchanged, but both lists hold the same Vorschlag objects.
            copy.Vorschlaege = new List<Vorschlag>(Vorschlaege);
            return copy;
        }

        public SchichtenvergleichEingaben Clone()
        {
            // Clone gives exactly the DeepCopy result.
            return DeepCopy();
        }
    }
}
