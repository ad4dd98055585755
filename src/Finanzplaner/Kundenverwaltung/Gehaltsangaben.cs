/*
 * Holds an adult's salary inputs as properties that the salary, tax and pension calculators read,
 * together with the results object those calculators fill. Each full setter compares the new value
 * with the stored one and raises PropertyChanged only on a real change, so bound views refresh
 * only when a value moves. The Minijob and ZVK flags and the ZVK model are auto-properties and
 * raise no notification at all. Extra gross and net items live in two lists whose active flags can
 * be switched as a whole and read back as a three-state summary. DeepCopy builds a copy whose
 * special payments, results and list entries are separate objects from this instance's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The salary data of an adult as the salary and tax calculators read them: gross salary, tax
    /// class, capital-forming benefits, benefits in kind, sliding-zone and public-service
    /// supplementary pension (ZVK) settings.
    /// </summary>
    public sealed class Gehaltsangaben : ViewModelBase, IDeepCopy<Gehaltsangaben>
    {
        private double _bruttogehalt;
        private double _rentePension;
        private int _stundenLohn;
        /// <summary>
        /// Starts at class 1, which SteuerklasseEnum maps to the first enum member (1 − 1 = 0).
        /// </summary>
        private int _steuerklasse = 1;
        /// <summary>
        /// Starts at 1.0. The factor is stored exactly as entered, and nothing in this class checks
        /// its range.
        /// </summary>
        private double _steuerklasse_IV_Faktor = 1.0;
        private eKinderfreibetragGesamt _kinderfreibetrag;
        private bool _kinderfreibetragVorgeben;
        private double _vWL_AG;
        private double _vWL_AN;
        private double _dynamik;
        private double _einkuenfte;
        private double _geltwerterVorteil;
        private double _abweichendesNettogehalt;
        private double _freiHinzurechnungBetrag;
        private double _nettoGehalt;
        private double _berufsgenossenschaftsbeitrag;
        private bool _gleitzonenregelungAV;
        private bool _gleitzonenregelungKV;
        private bool _gleitzonenregelungPV;
        private bool _gleitzonenregelungRV;
        private bool _uebergangsregelungGleitzone;
        private bool _werksstudentenregelungAnwenden;
        private bool _zweitJob;
        /// <summary>
        /// Both liability flags start as true, so a new record counts as liable to unemployment and
        /// pension insurance until one is switched off.
        /// </summary>
        private bool _arbeitslosenversicherungsPflichtig = true;
        private bool _rentenversicherungsPflichtig = true;
        private eRVAnteilSelbstaendiger _rVAnteilSelbstaendiger;
        private bool _rVZuschussSelbstaendiger;
        private eRegelungUnter400 _regelungUnter400Euro;
        private eZusatzversorgung _zusatzversorgung;
        private double _zVKAGBeitragKapitaldeckung;
        private double _zVKANBeitragKapitaldeckung;
        private double _zVKArbeitgeberumlage;
        private double _zVKArbeitnehmerumlage;
        private double _zVKMaxPauschalversteuert;
        private double _zVKPflichtigesBrutto;
        private eBeamtenStatus _beamtenStatus;
        private eBundeslandBesoldungstabelle _besoldungBundesland;
        private int _stellenAmtszulage;
        /// <summary>
        /// The three special payments and the results start as new objects, so a fresh instance
        /// never returns null for them. Only a setter can store null here, and DeepCopy allows for
        /// that with ?..
        /// </summary>
        private Sonderzahlung _sonderzahlung1 = new Sonderzahlung();
        private Sonderzahlung _sonderzahlung2 = new Sonderzahlung();
        private Sonderzahlung _sonderzahlung3 = new Sonderzahlung();
        private GehaltsangabenErgebnisse _ergebnisse = new GehaltsangabenErgebnisse();

        /// <summary>
        /// Does nothing itself; every default comes from the field initialisers above.
        /// </summary>
        public Gehaltsangaben()
        {
        }

        /// <summary>
        /// Monthly gross salary.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Bruttogehalt
        {
            get => this._bruttogehalt;
            set
            {
                // Equals(object, object) boxes both doubles and uses double.Equals, so storing NaN
                // over NaN counts as no change. The == test used by setters such as VWL_AG treats
                // NaN as always different and raises PropertyChanged again.
                if (Equals(value, this._bruttogehalt))
                    return;
                this._bruttogehalt = value;
                OnPropertyChanged(nameof(Bruttogehalt));
            }
        }

        /// <summary>
        /// Monthly pension or civil-servant pension (instead of a salary).
        /// </summary>
        [XMLParser(0, 1, "")]
        public double RentePension
        {
            get => this._rentePension;
            set
            {
                if (Equals(value, this._rentePension))
                    return;
                this._rentePension = value;
                OnPropertyChanged(nameof(RentePension));
            }
        }

        /// <summary>
        /// Hourly wage of a mini job.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int StundenLohn
        {
            get => this._stundenLohn;
            set
            {
                // Plain integer compare; the hourly wage is kept as a whole number here, while
                // MindestLohn below is a double.
                if (value == this._stundenLohn)
                    return;
                this._stundenLohn = value;
                OnPropertyChanged(nameof(StundenLohn));
            }
        }

        /// <summary>
        /// Tax class 1 to 6.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int Steuerklasse
        {
            get => this._steuerklasse;
            set
            {
                // No range check: a value such as 0 or 7 is stored as given, and only
                // SteuerklasseEnum clamps it when reading.
                if (value == this._steuerklasse)
                    return;
                this._steuerklasse = value;
                OnPropertyChanged(nameof(Steuerklasse));
            }
        }

        /// <summary>
        /// Factor of the tax class IV with factor procedure, as entered.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Steuerklasse_IV_Faktor
        {
            get => this._steuerklasse_IV_Faktor;
            set
            {
                // Exact == comparison of doubles, so 1.0 and 0.9999999 count as different and both
                // raise PropertyChanged.
                if (value == this._steuerklasse_IV_Faktor)
                    return;
                this._steuerklasse_IV_Faktor = value;
                OnPropertyChanged(nameof(Steuerklasse_IV_Faktor));
            }
        }

        [XMLParser(0, 1, "")]
        public eKinderfreibetragGesamt Kinderfreibetrag
        {
            get => this._kinderfreibetrag;
            set
            {
                // Kinderfreibetrag and KinderfreibetragVorgeben are stored independently; setting
                // one never changes the other.
                if (value == this._kinderfreibetrag)
                    return;
                this._kinderfreibetrag = value;
                OnPropertyChanged(nameof(Kinderfreibetrag));
            }
        }

        [XMLParser(0, 1, "")]
        public bool KinderfreibetragVorgeben
        {
            get => this._kinderfreibetragVorgeben;
            set
            {
                if (value == this._kinderfreibetragVorgeben)
                    return;
                this._kinderfreibetragVorgeben = value;
                OnPropertyChanged(nameof(KinderfreibetragVorgeben));
            }
        }

        /// <summary>
        /// Employer's capital-forming benefit (VWL), monthly.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double VWL_AG
        {
            get => this._vWL_AG;
            set
            {
                if (value == this._vWL_AG)
                    return;
                this._vWL_AG = value;
                OnPropertyChanged(nameof(VWL_AG));
            }
        }

        /// <summary>
        /// Employee's capital-forming saving (VWL), monthly.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double VWL_AN
        {
            get => this._vWL_AN;
            set
            {
                if (Equals(value, this._vWL_AN))
                    return;
                this._vWL_AN = value;
                OnPropertyChanged(nameof(VWL_AN));
            }
        }

        /// <summary>
        /// Yearly salary increase, percent.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Dynamik
        {
            get => this._dynamik;
            set
            {
                if (Equals(value, this._dynamik))
                    return;
                this._dynamik = value;
                OnPropertyChanged(nameof(Dynamik));
            }
        }

        [XMLParser(0, 1, "")]
        public double Einkuenfte
        {
            get => this._einkuenfte;
            set
            {
                if (Equals(value, this._einkuenfte))
                    return;
                this._einkuenfte = value;
                OnPropertyChanged(nameof(Einkuenfte));
            }
        }

        [XMLParser(0, 1, "")]
        public double GeltwerterVorteil
        {
            get => this._geltwerterVorteil;
            set
            {
                if (Equals(value, this._geltwerterVorteil))
                    return;
                this._geltwerterVorteil = value;
                OnPropertyChanged(nameof(GeltwerterVorteil));
            }
        }

        [XMLParser(0, 1, "")]
        public double AbweichendesNettogehalt
        {
            get => this._abweichendesNettogehalt;
            set
            {
                if (value == this._abweichendesNettogehalt)
                    return;
                this._abweichendesNettogehalt = value;
                OnPropertyChanged(nameof(AbweichendesNettogehalt));
            }
        }

        [XMLParser(0, 1, "")]
        public double FreiHinzurechnungBetrag
        {
            get => this._freiHinzurechnungBetrag;
            set
            {
                if (Equals(value, this._freiHinzurechnungBetrag))
                    return;
                this._freiHinzurechnungBetrag = value;
                OnPropertyChanged(nameof(FreiHinzurechnungBetrag));
            }
        }

        [XMLParser(0, 1, "")]
        public double NettoGehalt
        {
            get => this._nettoGehalt;
            set
            {
                if (Equals(value, this._nettoGehalt))
                    return;
                this._nettoGehalt = value;
                OnPropertyChanged(nameof(NettoGehalt));
            }
        }

        [XMLParser(0, 1, "")]
        public double Berufsgenossenschaftsbeitrag
        {
            get => this._berufsgenossenschaftsbeitrag;
            set
            {
                if (Equals(value, this._berufsgenossenschaftsbeitrag))
                    return;
                this._berufsgenossenschaftsbeitrag = value;
                OnPropertyChanged(nameof(Berufsgenossenschaftsbeitrag));
            }
        }

        [XMLParser(0, 1, "")]
        public bool GleitzonenregelungAV
        {
            get => this._gleitzonenregelungAV;
            set
            {
                if (value == this._gleitzonenregelungAV)
                    return;
                this._gleitzonenregelungAV = value;
                OnPropertyChanged(nameof(GleitzonenregelungAV));
            }
        }

        [XMLParser(0, 1, "")]
        public bool GleitzonenregelungKV
        {
            get => this._gleitzonenregelungKV;
            set
            {
                if (value == this._gleitzonenregelungKV)
                    return;
                this._gleitzonenregelungKV = value;
                OnPropertyChanged(nameof(GleitzonenregelungKV));
            }
        }

        [XMLParser(0, 1, "")]
        public bool GleitzonenregelungPV
        {
            get => this._gleitzonenregelungPV;
            set
            {
                if (value == this._gleitzonenregelungPV)
                    return;
                this._gleitzonenregelungPV = value;
                OnPropertyChanged(nameof(GleitzonenregelungPV));
            }
        }

        [XMLParser(0, 1, "")]
        public bool GleitzonenregelungRV
        {
            get => this._gleitzonenregelungRV;
            set
            {
                if (value == this._gleitzonenregelungRV)
                    return;
                this._gleitzonenregelungRV = value;
                OnPropertyChanged(nameof(GleitzonenregelungRV));
            }
        }

        [XMLParser(0, 1, "")]
        public bool UebergangsregelungGleitzone
        {
            get => this._uebergangsregelungGleitzone;
            set
            {
                if (value == this._uebergangsregelungGleitzone)
                    return;
                this._uebergangsregelungGleitzone = value;
                OnPropertyChanged(nameof(UebergangsregelungGleitzone));
            }
        }

        [XMLParser(0, 1, "")]
        public bool WerksstudentenregelungAnwenden
        {
            get => this._werksstudentenregelungAnwenden;
            set
            {
                if (value == this._werksstudentenregelungAnwenden)
                    return;
                this._werksstudentenregelungAnwenden = value;
                OnPropertyChanged(nameof(WerksstudentenregelungAnwenden));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZweitJob
        {
            get => this._zweitJob;
            set
            {
                if (value == this._zweitJob)
                    return;
                this._zweitJob = value;
                OnPropertyChanged(nameof(ZweitJob));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ArbeitslosenversicherungsPflichtig
        {
            get => this._arbeitslosenversicherungsPflichtig;
            set
            {
                if (value == this._arbeitslosenversicherungsPflichtig)
                    return;
                this._arbeitslosenversicherungsPflichtig = value;
                OnPropertyChanged(nameof(ArbeitslosenversicherungsPflichtig));
            }
        }

        [XMLParser(0, 1, "")]
        public bool RentenversicherungsPflichtig
        {
            get => this._rentenversicherungsPflichtig;
            set
            {
                if (value == this._rentenversicherungsPflichtig)
                    return;
                this._rentenversicherungsPflichtig = value;
                OnPropertyChanged(nameof(RentenversicherungsPflichtig));
            }
        }

        [XMLParser(0, 1, "")]
        public eRVAnteilSelbstaendiger RVAnteilSelbstaendiger
        {
            get => this._rVAnteilSelbstaendiger;
            set
            {
                if (value == this._rVAnteilSelbstaendiger)
                    return;
                this._rVAnteilSelbstaendiger = value;
                OnPropertyChanged(nameof(RVAnteilSelbstaendiger));
            }
        }

        [XMLParser(0, 1, "")]
        public bool RVZuschussSelbstaendiger
        {
            get => this._rVZuschussSelbstaendiger;
            set
            {
                if (value == this._rVZuschussSelbstaendiger)
                    return;
                this._rVZuschussSelbstaendiger = value;
                OnPropertyChanged(nameof(RVZuschussSelbstaendiger));
            }
        }

        [XMLParser(0, 1, "")]
        public eRegelungUnter400 RegelungUnter400Euro
        {
            get => this._regelungUnter400Euro;
            set
            {
                if (value == this._regelungUnter400Euro)
                    return;
                this._regelungUnter400Euro = value;
                OnPropertyChanged(nameof(RegelungUnter400Euro));
            }
        }

        [XMLParser(0, 1, "")]
        public eZusatzversorgung Zusatzversorgung
        {
            get => this._zusatzversorgung;
            set
            {
                if (value == this._zusatzversorgung)
                    return;
                this._zusatzversorgung = value;
                OnPropertyChanged(nameof(Zusatzversorgung));
            }
        }

        [XMLParser(0, 1, "")]
        public double ZVKAGBeitragKapitaldeckung
        {
            get => this._zVKAGBeitragKapitaldeckung;
            set
            {
                if (Equals(value, this._zVKAGBeitragKapitaldeckung))
                    return;
                this._zVKAGBeitragKapitaldeckung = value;
                OnPropertyChanged(nameof(ZVKAGBeitragKapitaldeckung));
            }
        }

        [XMLParser(0, 1, "")]
        public double ZVKANBeitragKapitaldeckung
        {
            get => this._zVKANBeitragKapitaldeckung;
            set
            {
                if (Equals(value, this._zVKANBeitragKapitaldeckung))
                    return;
                this._zVKANBeitragKapitaldeckung = value;
                OnPropertyChanged(nameof(ZVKANBeitragKapitaldeckung));
            }
        }

        [XMLParser(0, 1, "")]
        public double ZVKArbeitgeberumlage
        {
            get => this._zVKArbeitgeberumlage;
            set
            {
                if (Equals(value, this._zVKArbeitgeberumlage))
                    return;
                this._zVKArbeitgeberumlage = value;
                OnPropertyChanged(nameof(ZVKArbeitgeberumlage));
            }
        }

        [XMLParser(0, 1, "")]
        public double ZVKArbeitnehmerumlage
        {
            get => this._zVKArbeitnehmerumlage;
            set
            {
                if (Equals(value, this._zVKArbeitnehmerumlage))
                    return;
                this._zVKArbeitnehmerumlage = value;
                OnPropertyChanged(nameof(ZVKArbeitnehmerumlage));
            }
        }

        [XMLParser(0, 1, "")]
        public double ZVKMaxPauschalversteuert
        {
            get => this._zVKMaxPauschalversteuert;
            set
            {
                if (Equals(value, this._zVKMaxPauschalversteuert))
                    return;
                this._zVKMaxPauschalversteuert = value;
                OnPropertyChanged(nameof(ZVKMaxPauschalversteuert));
            }
        }

        [XMLParser(0, 1, "")]
        public double ZVKPflichtigesBrutto
        {
            get => this._zVKPflichtigesBrutto;
            set
            {
                if (Equals(value, this._zVKPflichtigesBrutto))
                    return;
                this._zVKPflichtigesBrutto = value;
                OnPropertyChanged(nameof(ZVKPflichtigesBrutto));
            }
        }

        [XMLParser(0, 1, "")]
        public eBeamtenStatus BeamtenStatus
        {
            get => this._beamtenStatus;
            set
            {
                if (value == this._beamtenStatus)
                    return;
                this._beamtenStatus = value;
                OnPropertyChanged(nameof(BeamtenStatus));
            }
        }

        [XMLParser(0, 1, "")]
        public eBundeslandBesoldungstabelle BesoldungBundesland
        {
            get => this._besoldungBundesland;
            set
            {
                if (value == this._besoldungBundesland)
                    return;
                this._besoldungBundesland = value;
                OnPropertyChanged(nameof(BesoldungBundesland));
            }
        }

        [XMLParser(0, 1, "")]
        public int StellenAmtszulage
        {
            get => this._stellenAmtszulage;
            set
            {
                if (value == this._stellenAmtszulage)
                    return;
                this._stellenAmtszulage = value;
                OnPropertyChanged(nameof(StellenAmtszulage));
            }
        }

        [XMLParser(0, 1, "")]
        public Sonderzahlung Sonderzahlung1
        {
            get => this._sonderzahlung1;
            set
            {
                // For a reference type, Equals uses reference identity unless Sonderzahlung
                // overrides it. Assigning the same instance again raises nothing, and edits made
                // inside the instance never pass through this setter.
                if (Equals(value, this._sonderzahlung1))
                    return;
                this._sonderzahlung1 = value;
                OnPropertyChanged(nameof(Sonderzahlung1));
            }
        }

        [XMLParser(0, 1, "")]
        public Sonderzahlung Sonderzahlung2
        {
            get => this._sonderzahlung2;
            set
            {
                if (Equals(value, this._sonderzahlung2))
                    return;
                this._sonderzahlung2 = value;
                OnPropertyChanged(nameof(Sonderzahlung2));
            }
        }

        [XMLParser(0, 1, "")]
        public Sonderzahlung Sonderzahlung3
        {
            get => this._sonderzahlung3;
            set
            {
                if (Equals(value, this._sonderzahlung3))
                    return;
                this._sonderzahlung3 = value;
                OnPropertyChanged(nameof(Sonderzahlung3));
            }
        }

        public GehaltsangabenErgebnisse Ergebnisse
        {
            get => this._ergebnisse;
            set
            {
                // Unlike the input properties, Ergebnisse carries no XMLParser attribute. It is
                // replaced only through this setter and is copied separately in DeepCopy.
                if (Equals(value, this._ergebnisse))
                    return;
                this._ergebnisse = value;
                OnPropertyChanged(nameof(Ergebnisse));
            }
        }

        /// <summary>
        /// The tax class as enum value (1 = Eins ... 6 = Sechs).
        /// </summary>
        public eSteuerklasse SteuerklasseEnum
        {
            // Turns class 1..6 into 0..5 and clamps the result. Steuerklasse 4 gives 3; 0 gives
            // −1, raised to 0; 9 gives 8, lowered to 5. An out-of-range stored class therefore
            // reads as the first or last enum member.
            get => (eSteuerklasse)Math.Max(0, Math.Min(5, this._steuerklasse - 1));
            // Goes through the Steuerklasse setter, so the only notification raised here names
            // Steuerklasse. An enum value of 2 stores class 3.
            set => Steuerklasse = (int)value + 1;
        }

        private double _abweichendesZuvJahreseinkommen;

        /// <summary>
        /// Taxable yearly income given in place of the one computed from the salary.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double AbweichendesZuvJahreseinkommen
        {
            get => this._abweichendesZuvJahreseinkommen;
            set
            {
                if (Equals(value, this._abweichendesZuvJahreseinkommen))
                    return;
                this._abweichendesZuvJahreseinkommen = value;
                OnPropertyChanged(nameof(AbweichendesZuvJahreseinkommen));
            }
        }

        private double _einmalbezuege;

        /// <summary>
        /// One-off payments of the year already settled in earlier payrolls.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Einmalbezuege
        {
            get => this._einmalbezuege;
            set
            {
                if (Equals(value, this._einmalbezuege))
                    return;
                this._einmalbezuege = value;
                OnPropertyChanged(nameof(Einmalbezuege));
            }
        }

        /// <summary>
        /// Starts as null, not as an empty string, so code reading Notizen has to allow for null.
        /// </summary>
        private string _notizen;

        /// <summary>
        /// The adviser's notes on the salary.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get => this._notizen;
            set
            {
                // Equals dispatches to string.Equals, so the texts are compared by content, and
                // null against null counts as no change.
                if (Equals(value, this._notizen))
                    return;
                this._notizen = value;
                OnPropertyChanged(nameof(Notizen));
            }
        }

        /// <summary>
        /// Returns a copy that shares no mutable sub-object with this instance. Value fields and
        /// the immutable notes string come from MemberwiseClone. The three special payments and the
        /// results are deep-copied, and both item lists are rebuilt from copies of each entry.
        /// </summary>
        public Gehaltsangaben DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Gehaltsangaben output = (Gehaltsangaben)this.MemberwiseClone();
            // Called on the clone right after MemberwiseClone, which copies every field of the
            // object, including fields declared in the base class.
            output.ClearEventHandlers();
            // Writes the private fields directly rather than through the setters, so building the
            // copy raises no PropertyChanged. The ?. keeps a null payment null instead of
            // throwing.
            output._sonderzahlung1 = this._sonderzahlung1?.DeepCopy();
            output._sonderzahlung2 = this._sonderzahlung2?.DeepCopy();
            output._sonderzahlung3 = this._sonderzahlung3?.DeepCopy();
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            // A new list is needed because the clone still points at this instance's list. Filling
            // it with copies, in the original order, keeps edits to the copy's items from reaching
            // this instance.
            output._bruttobezuege = new FpList<BruttoBezug>();
            foreach (BruttoBezug b in this._bruttobezuege) output._bruttobezuege.Add(b.DeepCopy());
            // Net items get the same treatment as the gross items: a fresh list holding a copy of
            // each entry, in the same order.
            output._nettobezuege = new FpList<NettoBezug>();
            foreach (NettoBezug n in this._nettobezuege) output._nettobezuege.Add(n.DeepCopy());
            return output;
        }
            // Gehaltsrechner: weitere Bezüge und Vorgaben
        private FpList<BruttoBezug> _bruttobezuege = new FpList<BruttoBezug>();
        /// <summary>
        /// Both item lists start empty, so GetBruttoAktivStatus and GetNettoAktivStatus return
        /// false on a new instance.
        /// </summary>
        private FpList<NettoBezug> _nettobezuege = new FpList<NettoBezug>();
        /// <summary>
        /// Starts false; the two preset gross amounts below are stored whatever this flag holds,
        /// since no setter in this class reads it.
        /// </summary>
        private bool _abweichendeBruttoGehaelterVorgeben;
        private double _steuerpflichtigesBruttogehalt;
        private double _sozialversicherungspflichtigesBruttogehalt;
        private double _arbeitsstundenProMonat;
        private double _mindestLohn;

        /// <summary>Weitere Bruttobezüge (Zulagen, Sachbezüge, Einmalzahlungen)</summary>
        [XMLParser(0, 1, "")]
        public FpList<BruttoBezug> Bruttobezuege
        {
            get => this._bruttobezuege;
            set
            {
                // Replacing the whole list raises PropertyChanged, but adding or removing entries
                // in the current list does not pass through here.
                if (Equals(value, this._bruttobezuege))
                    return;
                this._bruttobezuege = value;
                OnPropertyChanged(nameof(Bruttobezuege));
            }
        }

        /// <summary>Netto-Bezüge (+) und Netto-Abzüge (-)</summary>
        [XMLParser(0, 1, "")]
        public FpList<NettoBezug> Nettobezuege
        {
            get => this._nettobezuege;
            set
            {
                // As with the gross list, only swapping the list object notifies; edits to the
                // list's contents do not.
                if (Equals(value, this._nettobezuege))
                    return;
                this._nettobezuege = value;
                OnPropertyChanged(nameof(Nettobezuege));
            }
        }

        /// <summary>Steuer- und SV-pflichtiges Bruttogehalt abweichend vorgeben</summary>
        [XMLParser(0, 1, "")]
        public bool AbweichendeBruttoGehaelterVorgeben
        {
            get => this._abweichendeBruttoGehaelterVorgeben;
            set
            {
                if (value == this._abweichendeBruttoGehaelterVorgeben)
                    return;
                this._abweichendeBruttoGehaelterVorgeben = value;
                OnPropertyChanged(nameof(AbweichendeBruttoGehaelterVorgeben));
            }
        }

        /// <summary>Vorgegebenes steuerpflichtiges Bruttogehalt (0: wie errechnet)</summary>
        [XMLParser(0, 1, "")]
        public double SteuerpflichtigesBruttogehalt
        {
            get => this._steuerpflichtigesBruttogehalt;
            set
            {
                // 0 is a valid stored value that the summary comment gives a meaning; this setter
                // does not treat it specially.
                if (value == this._steuerpflichtigesBruttogehalt)
                    return;
                this._steuerpflichtigesBruttogehalt = value;
                OnPropertyChanged(nameof(SteuerpflichtigesBruttogehalt));
            }
        }

        /// <summary>Vorgegebenes SV-pflichtiges Bruttogehalt (0: wie errechnet)</summary>
        [XMLParser(0, 1, "")]
        public double SozialversicherungspflichtigesBruttogehalt
        {
            get => this._sozialversicherungspflichtigesBruttogehalt;
            set
            {
                if (value == this._sozialversicherungspflichtigesBruttogehalt)
                    return;
                this._sozialversicherungspflichtigesBruttogehalt = value;
                OnPropertyChanged(nameof(SozialversicherungspflichtigesBruttogehalt));
            }
        }

        /// <summary>Arbeitsstunden im Monat (für den Stundenlohn)</summary>
        [XMLParser(0, 1, "")]
        public double ArbeitsstundenProMonat
        {
            get => this._arbeitsstundenProMonat;
            set
            {
                if (value == this._arbeitsstundenProMonat)
                    return;
                this._arbeitsstundenProMonat = value;
                OnPropertyChanged(nameof(ArbeitsstundenProMonat));
            }
        }

        /// <summary>Tariflicher oder gesetzlicher Mindestlohn je Stunde</summary>
        [XMLParser(0, 1, "")]
        public double MindestLohn
        {
            get => this._mindestLohn;
            set
            {
                if (value == this._mindestLohn)
                    return;
                this._mindestLohn = value;
                OnPropertyChanged(nameof(MindestLohn));
            }
        }

        /// <summary>Minijob: Beschäftigung in einem Privathaushalt</summary>
        [XMLParser(0, 1, "")]
        public bool Minijob_Beschaeftigung_Privathaushalt { get; set; }

        /// <summary>Minijob: der Arbeitnehmer stockt den Beitrag zur Rentenversicherung auf (rentenversicherungspflichtig)</summary>
        [XMLParser(0, 1, "")]
        public bool Minijob_Beitragsaufstockung_GRV { get; set; }

        /// <summary>ZVK: der Arbeitgeber trägt die volle Pauschalsteuer</summary>
        [XMLParser(0, 1, "")]
        public bool ZVKAGVollePauschalsteuer { get; set; }

        /// <summary>ZVK: Finanzierungsmodell der Zusatzversorgungskasse (Aufzehr- oder Verteilmodell)</summary>
        [XMLParser(0, 1, "")]
        public eZVKModell ZVKModell { get; set; } = eZVKModell.Verteillmodell;

        /// <summary>Setzt alle Bruttobezüge aktiv oder inaktiv.</summary>
        public void SetBruttoAktiv(bool value)
        {
            // Sets every entry whatever its current state. The list-level PropertyChanged follows
            // once after the loop, even when the list is empty or no entry changed.
            foreach (BruttoBezug bezug in this._bruttobezuege)
                bezug.Aktiv = value;
            OnPropertyChanged(nameof(Bruttobezuege));
        }

        /// <summary>true: alle Bruttobezüge aktiv, false: keiner oder keine Bezüge, null: gemischt.</summary>
        public bool? GetBruttoAktivStatus()
        {
            // An empty list reports false, the same as a list with no active entry, so the result
            // alone cannot tell those two cases apart.
            if (this._bruttobezuege.Count == 0)
                return false;
            // Counts the active entries once, then compares. With 4 entries: 4 active gives true,
            // 0 active gives false, and 2 active gives null (mixed).
            int aktiv = this._bruttobezuege.Count(b => b.Aktiv);
            if (aktiv == this._bruttobezuege.Count)
                return true;
            return aktiv == 0 ? false : (bool?)null;
        }

        /// <summary>Setzt alle Nettobezüge aktiv oder inaktiv.</summary>
        public void SetNettoAktiv(bool value)
        {
            // Same pattern as SetBruttoAktiv: all entries are set, then one notification names the
            // whole net list.
            foreach (NettoBezug bezug in this._nettobezuege)
                bezug.Aktiv = value;
            OnPropertyChanged(nameof(Nettobezuege));
        }

        /// <summary>true: alle Nettobezüge aktiv, false: keiner oder keine Bezüge, null: gemischt.</summary>
        public bool? GetNettoAktivStatus()
        {
            // Empty net list gives false, as on the gross side.
            if (this._nettobezuege.Count == 0)
                return false;
            // With 3 entries: all 3 active gives true, none gives false, and 1 or 2 give null.
            int aktiv = this._nettobezuege.Count(b => b.Aktiv);
            if (aktiv == this._nettobezuege.Count)
                return true;
            return aktiv == 0 ? false : (bool?)null;
        }

        #region Besoldung (Beamte)

        /// <summary>
        /// The retirement group and step are kept apart from today's step, so current pay and the
        /// pay the pension is computed from can be set independently.
        /// </summary>
        private eBesoldungsgruppenAll _besoldungsgruppeRuhestand;
        private eBesoldungsstufen _besoldungsstufe;
        private eBesoldungsstufen _besoldungsstufeRuhestand;

        /// <summary>Besoldungsgruppe, aus der das Ruhegehalt berechnet wird (z. B. A 13)</summary>
        [XMLParser(0, 1, "")]
        public eBesoldungsgruppenAll BesoldungsgruppeRuhestand
        {
            get => this._besoldungsgruppeRuhestand;
            set
            {
                if (value == this._besoldungsgruppeRuhestand)
                    return;
                this._besoldungsgruppeRuhestand = value;
                OnPropertyChanged(nameof(BesoldungsgruppeRuhestand));
            }
        }

        /// <summary>Erfahrungsstufe der heutigen Besoldung</summary>
        [XMLParser(0, 1, "")]
        public eBesoldungsstufen Besoldungsstufe
        {
            get => this._besoldungsstufe;
            set
            {
                // Setting today's step leaves BesoldungsstufeRuhestand untouched; the two are
                // never synchronised here.
                if (value == this._besoldungsstufe)
                    return;
                this._besoldungsstufe = value;
                OnPropertyChanged(nameof(Besoldungsstufe));
            }
        }

        /// <summary>Erfahrungsstufe, aus der das Ruhegehalt berechnet wird</summary>
        [XMLParser(0, 1, "")]
        public eBesoldungsstufen BesoldungsstufeRuhestand
        {
            get => this._besoldungsstufeRuhestand;
            set
            {
                if (value == this._besoldungsstufeRuhestand)
                    return;
                this._besoldungsstufeRuhestand = value;
                OnPropertyChanged(nameof(BesoldungsstufeRuhestand));
            }
        }

        private eBesoldungsordnung _besoldungsordnung;

        /// <summary>
        /// Besoldungsordnung of the civil servant; the Pensionsrechner opens the pay table window
        /// on the page that belongs to it.
        /// </summary>
        [XMLParser(0, 1, "")]
        public eBesoldungsordnung Besoldungsordnung
        {
            get => this._besoldungsordnung;
            set
            {
                // A plain enum compare; the property only stores the value and raises
                // PropertyChanged, leaving any use of it to the code that reads it.
                if (value == this._besoldungsordnung)
                    return;
                this._besoldungsordnung = value;
                OnPropertyChanged(nameof(Besoldungsordnung));
            }
        }

        #endregion
    }
}
