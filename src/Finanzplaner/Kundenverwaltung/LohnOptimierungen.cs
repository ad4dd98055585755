/*
 * Holds a person's salary-optimisation settings: four switches, the employer's fee, a start date,
 * seventeen named LohnOptimierung building blocks and a free list of further ones. Every setter
 * stores the value and raises OnPropertyChanged only when the value actually changes. Reads and
 * writes go through the properties, while the calculation methods and DeepCopy read the backing
 * fields directly. The travel-allowance value and its label read only the Fahrtkostenzuschuss
 * block and share the two per-kilometre rate helpers, so the figure and its explanation follow the
 * same rule. DeepCopy gives a copy whose building blocks and list are separate objects.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Steuer- und sozialversicherungsbegünstigte Gehaltsbestandteile einer Person (Lohnoptimierungen
    /// im Gehaltsrechner): die benannten Bausteine und eine freie Liste weiterer Optimierungen.
    /// </summary>
    public sealed class LohnOptimierungen : ViewModelBase, IDeepCopy<LohnOptimierungen>
    {
        /// <summary>
        /// The three switches start as false. The numeric fee starts as 0, and BeginnDerOptimierung
        /// starts as DateTime.MinValue until a value is set.
        /// </summary>
        private bool _onTopAktiv;
        private bool _AusBruttoMoeglich;
        private bool _ausBruttoAktiv;
        private bool _VertraglicheEntgeltoptimierungAusweisen;
        private double _HonorarKostenAG;
        private DateTime _BeginnDerOptimierung;
        /// <summary>
        /// Each named block starts as a fresh instance, so its getter is not null unless a caller
        /// sets null. The calculations and DeepCopy both allow for that case.
        /// </summary>
        private LohnOptimierung _Sachzuwendung37b = new LohnOptimierung();
        private LohnOptimierung _Fehlgeldentschaedigungen = new LohnOptimierung();
        private LohnOptimierung _bKV = new LohnOptimierung();
        private LohnOptimierung _WarenUndBezingutschein = new LohnOptimierung();
        private LohnOptimierung _GaragenGeld = new LohnOptimierung();
        private LohnOptimierung _Erholungsbeihilfe = new LohnOptimierung();
        private LohnOptimierung _Handykostenzuschuss = new LohnOptimierung();
        private LohnOptimierung _Arbeitskleidung = new LohnOptimierung();
        private LohnOptimierung _Werkzeuggeld = new LohnOptimierung();
        private LohnOptimierung _VerpflegungsmehraufwandSteuerfrei = new LohnOptimierung();
        private LohnOptimierung _VerpflegungsmehraufwandPauschalSteuer = new LohnOptimierung();
        private LohnOptimierung _Werbeflaechenmietvertrag = new LohnOptimierung();
        private LohnOptimierung _Gesundheitsfuersorge = new LohnOptimierung();
        private LohnOptimierung _Internetpauschale = new LohnOptimierung();
        private LohnOptimierung _Kinderbetreuungszuschuss = new LohnOptimierung();
        private LohnOptimierung _Essensgutscheine = new LohnOptimierung();
        private LohnOptimierung _Fahrtkostenzuschuss = new LohnOptimierung();
        /// <summary>
        /// Starts as an empty list, not null. DeepCopy also always gives the copy a list, even when
        /// this field has been set to null.
        /// </summary>
        private FpList<LohnOptimierung> _WeitereOptimierungen = new FpList<LohnOptimierung>();

        /// <summary>Optimierungen zusätzlich zum bisherigen Gehalt (on top)</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool onTopAktiv
        {
            get { return _onTopAktiv; }
            set { if (value != _onTopAktiv) { _onTopAktiv = value; OnPropertyChanged(nameof(onTopAktiv)); } }
        }

        /// <summary>Umwandlung aus dem Bruttogehalt ist möglich</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool AusBruttoMoeglich
        {
            get { return _AusBruttoMoeglich; }
            set { if (value != _AusBruttoMoeglich) { _AusBruttoMoeglich = value; OnPropertyChanged(nameof(AusBruttoMoeglich)); } }
        }

        /// <summary>Optimierungen durch Umwandlung aus dem Bruttogehalt</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool ausBruttoAktiv
        {
            get { return _ausBruttoAktiv; }
            set { if (value != _ausBruttoAktiv) { _ausBruttoAktiv = value; OnPropertyChanged(nameof(ausBruttoAktiv)); } }
        }

        /// <summary>Vertragliche Entgeltoptimierung im Bericht ausweisen</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public bool VertraglicheEntgeltoptimierungAusweisen
        {
            get { return _VertraglicheEntgeltoptimierungAusweisen; }
            set { if (value != _VertraglicheEntgeltoptimierungAusweisen) { _VertraglicheEntgeltoptimierungAusweisen = value; OnPropertyChanged(nameof(VertraglicheEntgeltoptimierungAusweisen)); } }
        }

        /// <summary>Honorarkosten des Arbeitgebers</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double HonorarKostenAG
        {
            get { return _HonorarKostenAG; }
            set { if (value != _HonorarKostenAG) { _HonorarKostenAG = value; OnPropertyChanged(nameof(HonorarKostenAG)); } }
        }

        /// <summary>Beginn der Optimierung</summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public DateTime BeginnDerOptimierung
        {
            get { return _BeginnDerOptimierung; }
            // DateTime uses value equality, so setting the same date again raises no event.
            set { if (value != _BeginnDerOptimierung) { _BeginnDerOptimierung = value; OnPropertyChanged(nameof(BeginnDerOptimierung)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Sachzuwendung37b
        {
            get { return _Sachzuwendung37b; }
            // The static object.Equals counts two nulls as equal, so replacing null with null
            // raises no event. Otherwise the comparison goes through LohnOptimierung's Equals. The
            // same pattern holds for every block property below and for WeitereOptimierungen.
            set { if (!Equals(value, _Sachzuwendung37b)) { _Sachzuwendung37b = value; OnPropertyChanged(nameof(Sachzuwendung37b)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Fehlgeldentschaedigungen
        {
            get { return _Fehlgeldentschaedigungen; }
            set { if (!Equals(value, _Fehlgeldentschaedigungen)) { _Fehlgeldentschaedigungen = value; OnPropertyChanged(nameof(Fehlgeldentschaedigungen)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung bKV
        {
            get { return _bKV; }
            set { if (!Equals(value, _bKV)) { _bKV = value; OnPropertyChanged(nameof(bKV)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung WarenUndBezingutschein
        {
            get { return _WarenUndBezingutschein; }
            set { if (!Equals(value, _WarenUndBezingutschein)) { _WarenUndBezingutschein = value; OnPropertyChanged(nameof(WarenUndBezingutschein)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung GaragenGeld
        {
            get { return _GaragenGeld; }
            set { if (!Equals(value, _GaragenGeld)) { _GaragenGeld = value; OnPropertyChanged(nameof(GaragenGeld)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Erholungsbeihilfe
        {
            get { return _Erholungsbeihilfe; }
            set { if (!Equals(value, _Erholungsbeihilfe)) { _Erholungsbeihilfe = value; OnPropertyChanged(nameof(Erholungsbeihilfe)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Handykostenzuschuss
        {
            get { return _Handykostenzuschuss; }
            set { if (!Equals(value, _Handykostenzuschuss)) { _Handykostenzuschuss = value; OnPropertyChanged(nameof(Handykostenzuschuss)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Arbeitskleidung
        {
            get { return _Arbeitskleidung; }
            set { if (!Equals(value, _Arbeitskleidung)) { _Arbeitskleidung = value; OnPropertyChanged(nameof(Arbeitskleidung)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Werkzeuggeld
        {
            get { return _Werkzeuggeld; }
            set { if (!Equals(value, _Werkzeuggeld)) { _Werkzeuggeld = value; OnPropertyChanged(nameof(Werkzeuggeld)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung VerpflegungsmehraufwandSteuerfrei
        {
            get { return _VerpflegungsmehraufwandSteuerfrei; }
            set { if (!Equals(value, _VerpflegungsmehraufwandSteuerfrei)) { _VerpflegungsmehraufwandSteuerfrei = value; OnPropertyChanged(nameof(VerpflegungsmehraufwandSteuerfrei)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung VerpflegungsmehraufwandPauschalSteuer
        {
            get { return _VerpflegungsmehraufwandPauschalSteuer; }
            set { if (!Equals(value, _VerpflegungsmehraufwandPauschalSteuer)) { _VerpflegungsmehraufwandPauschalSteuer = value; OnPropertyChanged(nameof(VerpflegungsmehraufwandPauschalSteuer)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Werbeflaechenmietvertrag
        {
            get { return _Werbeflaechenmietvertrag; }
            set { if (!Equals(value, _Werbeflaechenmietvertrag)) { _Werbeflaechenmietvertrag = value; OnPropertyChanged(nameof(Werbeflaechenmietvertrag)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Gesundheitsfuersorge
        {
            get { return _Gesundheitsfuersorge; }
            set { if (!Equals(value, _Gesundheitsfuersorge)) { _Gesundheitsfuersorge = value; OnPropertyChanged(nameof(Gesundheitsfuersorge)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Internetpauschale
        {
            get { return _Internetpauschale; }
            set { if (!Equals(value, _Internetpauschale)) { _Internetpauschale = value; OnPropertyChanged(nameof(Internetpauschale)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Kinderbetreuungszuschuss
        {
            get { return _Kinderbetreuungszuschuss; }
            set { if (!Equals(value, _Kinderbetreuungszuschuss)) { _Kinderbetreuungszuschuss = value; OnPropertyChanged(nameof(Kinderbetreuungszuschuss)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Essensgutscheine
        {
            get { return _Essensgutscheine; }
            set { if (!Equals(value, _Essensgutscheine)) { _Essensgutscheine = value; OnPropertyChanged(nameof(Essensgutscheine)); } }
        }

        [XMLParser(0, 1, "")]
        public LohnOptimierung Fahrtkostenzuschuss
        {
            get { return _Fahrtkostenzuschuss; }
            set { if (!Equals(value, _Fahrtkostenzuschuss)) { _Fahrtkostenzuschuss = value; OnPropertyChanged(nameof(Fahrtkostenzuschuss)); } }
        }

        /// <summary>Weitere, frei benannte Optimierungen</summary>
        [XMLParser(0, 1, "")]
        public FpList<LohnOptimierung> WeitereOptimierungen
        {
            get { return _WeitereOptimierungen; }
            set { if (!Equals(value, _WeitereOptimierungen)) { _WeitereOptimierungen = value; OnPropertyChanged(nameof(WeitereOptimierungen)); } }
        }

        /// <summary>Die benannten Bausteine, ohne die weiteren Optimierungen</summary>
        public List<LohnOptimierung> AlleLohnoptimierungenOhneWeitereLohnoptimierungenLanvaRen
        {
            get
            {
                // Builds a new list on each get, in the fields' declaration order, with all
                // seventeen named blocks. The items are the stored objects themselves, so editing
                // an item changes this object. Adding to or removing from the returned list
                // changes nothing here. An entry is null if that block was set to null.
                return new List<LohnOptimierung> { _Sachzuwendung37b, _Fehlgeldentschaedigungen, _bKV, _WarenUndBezingutschein, _GaragenGeld, _Erholungsbeihilfe, _Handykostenzuschuss, _Arbeitskleidung, _Werkzeuggeld, _VerpflegungsmehraufwandSteuerfrei, _VerpflegungsmehraufwandPauschalSteuer, _Werbeflaechenmietvertrag, _Gesundheitsfuersorge, _Internetpauschale, _Kinderbetreuungszuschuss, _Essensgutscheine, _Fahrtkostenzuschuss };
            }
        }

        /// <summary>
        /// Monatlicher Fahrtkostenzuschuss in Höhe der Entfernungspauschale (§ 9 Abs. 1 S. 3 Nr. 4
        /// EStG), den der Arbeitgeber nach § 40 Abs. 2 S. 2 EStG pauschal versteuern kann:
        /// Arbeitstage im Monat (Menge) mal Entfernungskilometer mal Satz je km.
        /// </summary>
        public double GetEntfernungspauschaleWert(DateTime datum)
        {
            // Only this block counts. A missing block, a zero or negative Menge, or a zero or
            // negative Entfernung all give 0 instead of a partial amount.
            LohnOptimierung fk = _Fahrtkostenzuschuss;
            if (fk == null || fk.Menge <= 0 || fk.Entfernung <= 0)
                return 0;
            // Splits the distance into the first 20 km and the rest, because each part has its own
            // rate. For 25 km this gives bis20 = 20 and ab21 = 5. For 12 km it gives 12 and 0.
            int bis20 = Math.Min(fk.Entfernung, 20);
            int ab21 = fk.Entfernung - bis20;
            // Example: Menge 15 and Entfernung 25, with rates 0.30 up to 20 km and 0.38 beyond.
            // That is 15 × (20 × 0.30 + 5 × 0.38) = 15 × 7.9 = 118.5, rounded to two decimals.
            // Both rates are read with the same datum, so one call uses a single year's rules.
            return Math.Round(fk.Menge * (bis20 * SatzBis20Km(datum) + ab21 * SatzAb21Km(datum)), 2);
        }

        /// <summary>Rechenweg der Entfernungspauschale, z. B. "15 Tage x 25 km"</summary>
        public string GetEntfernungspauschaleBeschriftung(DateTime datum)
        {
            LohnOptimierung fk = _Fahrtkostenzuschuss;
            // Unlike the value method, a missing block does not return early. It produces "0 Tage
            // x 0 km x …" with the first rate formatted by toEuroString.
            int menge = fk?.Menge ?? 0;
            int entfernung = fk?.Entfernung ?? 0;
            string text = menge + " Tage x " + entfernung + " km x " + SatzBis20Km(datum).toEuroString();
            // The second rate is shown only when part of the distance actually lies beyond 20 km
            // and the two rates differ. For 25 km at 0.30 and 0.38, the label gets "(ab dem 21. km
            // …)" with 0.38 formatted. When both rates are equal, the single rate already
            // describes the whole distance.
            if (entfernung > 20 && SatzAb21Km(datum) != SatzBis20Km(datum))
                text += " (ab dem 21. km " + SatzAb21Km(datum).toEuroString() + ")";
            return text;
        }

        /// <summary>Satz je Entfernungskilometer für die ersten 20 km</summary>
        private static double SatzBis20Km(DateTime datum)
        {
            // Only the year of datum matters, not the month or day, so every date in one calendar
            // year gets the same rate.
            return datum.Year >= 2026 ? 0.38 : 0.30;
        }

        /// <summary>Satz je Entfernungskilometer ab dem 21. km (0,35 € 2021, 0,38 € ab 2022)</summary>
        private static double SatzAb21Km(DateTime datum)
        {
            // Years are checked from newest to oldest. Any year before the two named years falls
            // through to 0.30.
            if (datum.Year >= 2022) return 0.38;
            if (datum.Year == 2021) return 0.35;
            return 0.30;
        }

        public LohnOptimierungen DeepCopy()
        {
            // MemberwiseClone copies the value fields (switches, fee, date) and every reference,
            // including the fields of ViewModelBase. The steps below replace the shared references
            // so the copy does not point at the original's objects.
            LohnOptimierungen tmp = (LohnOptimierungen)this.MemberwiseClone();
            // Called on the copy before anything else, so that handlers carried over by
            // MemberwiseClone are cleared and do not hear the copy's changes.
            tmp.ClearEventHandlers();
            // The null-conditional keeps a null block null in the copy instead of throwing. Each
            // non-null block is copied through its own DeepCopy.
            tmp._Sachzuwendung37b = _Sachzuwendung37b?.DeepCopy();
            tmp._Fehlgeldentschaedigungen = _Fehlgeldentschaedigungen?.DeepCopy();
            tmp._bKV = _bKV?.DeepCopy();
            tmp._WarenUndBezingutschein = _WarenUndBezingutschein?.DeepCopy();
            tmp._GaragenGeld = _GaragenGeld?.DeepCopy();
            tmp._Erholungsbeihilfe = _Erholungsbeihilfe?.DeepCopy();
            tmp._Handykostenzuschuss = _Handykostenzuschuss?.DeepCopy();
            tmp._Arbeitskleidung = _Arbeitskleidung?.DeepCopy();
            tmp._Werkzeuggeld = _Werkzeuggeld?.DeepCopy();
            tmp._VerpflegungsmehraufwandSteuerfrei = _VerpflegungsmehraufwandSteuerfrei?.DeepCopy();
            tmp._VerpflegungsmehraufwandPauschalSteuer = _VerpflegungsmehraufwandPauschalSteuer?.DeepCopy();
            tmp._Werbeflaechenmietvertrag = _Werbeflaechenmietvertrag?.DeepCopy();
            tmp._Gesundheitsfuersorge = _Gesundheitsfuersorge?.DeepCopy();
            tmp._Internetpauschale = _Internetpauschale?.DeepCopy();
            tmp._Kinderbetreuungszuschuss = _Kinderbetreuungszuschuss?.DeepCopy();
            tmp._Essensgutscheine = _Essensgutscheine?.DeepCopy();
            tmp._Fahrtkostenzuschuss = _Fahrtkostenzuschuss?.DeepCopy();
            // The copy always gets a new list. If the original field is null, the copy ends up
            // with an empty list rather than null.
            tmp._WeitereOptimierungen = new FpList<LohnOptimierung>();
            if (_WeitereOptimierungen != null)
            {
                // Each element is copied with DeepCopy without a null check, so the list must not
                // contain null entries. The order of the elements is kept.
                foreach (LohnOptimierung lo in _WeitereOptimierungen)
                    tmp._WeitereOptimierungen.Add(lo.DeepCopy());
            }
            return tmp;
        }
    }
}
