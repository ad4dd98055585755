/*
 * Holds the inputs of a calculation built around two AGStVorgaben sets, Fondsanlage and
 * Fondspolice, as a bindable object. Personal data is copied from a Kundenverwaltung.Fall, and the
 * calculation settings raise PropertyChanged when their value changes. Both children's
 * notifications are re-raised under the same property name. The constructor sets Basiszins for the
 * current year and creates both children, and Clear relies on them being non-null.
 * EingabenFromFall derives Anlage_bis_Alter through SetAnlageBisAlter only while that age is 0,
 * and Clear sets it back to 0, so the next EingabenFromFall derives it again.
 */
using System;
using Finanzplaner.Ressourcen;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Bindable through ViewModelBase's OnPropertyChanged. The personal-data properties never call
    /// it; the settings call it only when the new value differs from the stored one.
    /// </summary>
    public sealed class AGStEingaben : ViewModelBase
    {
        /// <summary>
        /// Resets the settings and both children to start values. The personal fields,
        /// Steuerbelastung, Ausschuettungsart, ZeigeKosten, VorabpauschaleVerrechnen,
        /// SystemVergleich and Anonymous keep their current values. Each assignment goes through
        /// its setter, so every value that actually changes raises PropertyChanged.
        /// </summary>
        public void Clear()
        {
            // Setting 0 here re-arms EingabenFromFall, which derives the age through
            // SetAnlageBisAlter only while it is 0.
            Anlage_bis_Alter = 0;
            FondsWecheslAnteil = 0;
            FondsWechsel_Intervall = 0;
            SteuerbelastungNach = eAGStSteuerbelastungNach.ZuVerstEinkommen;
            Jahreseinkommen = 0;
            Sparerfreibetrag = 0;
            steuerpflichtigerAnteil = 0;
            // Read again for the current calendar year, as in the constructor, so a cleared
            // instance uses that year's value from Rechengroessen.
            Basiszins = Rechengroessen.Basiszins(DateTime.Today.Year);
            Fondsart = eTeilfreistellung.Aktienfonds;
            // The child objects are cleared in place rather than replaced, so the handlers
            // attached in their setters stay attached and their changes keep being forwarded.
            Fondsanlage.Clear();
            Fondspolice.Clear();
            VergleichNach = eAGStBerechnungNach.Einmalanlage;
            // This goes through the setter, so while Anonymous is true the write is dropped and
            // the stored notes survive Clear.
            Notizen = string.Empty;
        }


        /// <summary>
        /// The personal data from here down to KirchensteuerKappung is filled by EingabenFromFall.
        /// These setters store the value without raising PropertyChanged, and their XMLParser
        /// attributes carry NeverWrite = true, unlike the settings further down.
        /// </summary>
        private DateTime _Prognosedatum;
        [Allgemein.XMLParser(0, 1, NeverWrite = true)]
        public DateTime Prognosedatum
        {
            get { return _Prognosedatum; }
            set { _Prognosedatum = value; }
        }

        private eFamilienstand _Familienstand;
        [Allgemein.XMLParser(0, 1, NeverWrite = true)]
        public eFamilienstand Familienstand
        {
            get { return _Familienstand; }
            set { _Familienstand = value; }
        }


        private DateTime _Geburtsdatum;
        [Allgemein.XMLParser(0, 1, NeverWrite = true)]
        public DateTime Geburtsdatum
        {
            get { return _Geburtsdatum; }
            set { _Geburtsdatum = value; }
        }

        private eBundesland _Bundesland;
        [Allgemein.XMLParser(0, 1, NeverWrite = true)]
        public eBundesland Bundesland
        {
            get { return _Bundesland; }
            set { _Bundesland = value; }
        }

        private eBundesland _BundeslandFuerKirchensteuer;
        [Allgemein.XMLParser(0, 1, NeverWrite = true)]
        public eBundesland BundeslandFuerKirchensteuer
        {
            get { return _BundeslandFuerKirchensteuer; }
            set { _BundeslandFuerKirchensteuer = value; }
        }

        private bool _Kirchensteuerpflichtig;
        [Allgemein.XMLParser(0, 1, NeverWrite = true)]
        public bool Kirchensteuerpflichtig
        {
            get { return _Kirchensteuerpflichtig; }
            set { _Kirchensteuerpflichtig = value; }
        }

        private bool _KirchensteuerKappung;
        [Allgemein.XMLParser(0, 1, NeverWrite = true)]
        public bool KirchensteuerKappung
        {
            get { return _KirchensteuerKappung; }
            set { _KirchensteuerKappung = value; }
        }


        /// <summary>
        /// Copies the case-level data first, then the data of the person chosen by zuordnung. The
        /// copied values raise no notifications.
        /// </summary>
        public void EingabenFromFall(Kundenverwaltung.Fall f, eZuordnung zuordnung)
        {
            Prognosedatum = f.Prognosedatum;
            Familienstand = f.Familienstand;

            // eZuordnung.Kunde takes f.Kunde, and any other value takes f.Partner. In both
            // branches BundeslandFuerKirchensteuer receives the same Bundesland.
            if (zuordnung == eZuordnung.Kunde)
            {
                Geburtsdatum = f.Kunde.Geburtsdatum;
                Kirchensteuerpflichtig = f.Kunde.Kirchensteuerpflichtig;
                KirchensteuerKappung = f.Kunde.KirchensteuerKappung;
                Bundesland = f.Kunde.Bundesland;
                BundeslandFuerKirchensteuer = f.Kunde.Bundesland;
            }
            else
            {
                Geburtsdatum = f.Partner.Geburtsdatum;
                Kirchensteuerpflichtig = f.Partner.Kirchensteuerpflichtig;
                KirchensteuerKappung = f.Partner.KirchensteuerKappung;
                Bundesland = f.Partner.Bundesland;
                BundeslandFuerKirchensteuer = f.Partner.Bundesland;
            }
            // An age that is already set is kept. Only 0, as after construction or Clear, triggers
            // the derivation.
            if (Anlage_bis_Alter == 0)
            {
                SetAnlageBisAlter(f);
            }
        }
        /// <summary>
        /// Picks the person by f.Zuordnungen.EinzelrechnerZuordnung, not by the zuordnung argument
        /// of EingabenFromFall, but tests the Geburtsdatum that EingabenFromFall copied. Nothing is
        /// changed when Geburtsdatum.IsNotMinValue() is false.
        /// </summary>
        public void SetAnlageBisAlter(Kundenverwaltung.Fall f)
        {
            if (Geburtsdatum.IsNotMinValue())
            {
                var ekv = (f.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde ? f.Kunde : f.Partner);
                int BiswunschAlter = ekv.Rentenangaben.GewuenschterRentenbeginn.Jahre;
                // The desired retirement age is used only if it is strictly above the current age
                // and strictly below LebenserwartungGUI. Example: desired 67, age 45 and life
                // expectancy 84 give 67. Desired 45 at age 45 fails the first test and falls back
                // to Regelaltersrentenbeginn.
                if (BiswunschAlter > ekv.Ergebnisse.Alter.Jahre && BiswunschAlter < ekv.Rentenangaben.Ergebnisse.LebenserwartungGUI.Jahre)
                    Anlage_bis_Alter = BiswunschAlter;
                else
                    Anlage_bis_Alter = ekv.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.Jahre;
            }
        }


        /// <summary>
        /// MemberwiseClone copies references. The copy then gets its own Fondsanlage and
        /// Fondspolice through their setters, so their changes are raised on the copy.
        /// </summary>
        public AGStEingaben DeepCopy()
        {
            AGStEingaben copy = (AGStEingaben)this.MemberwiseClone();
            copy.ClearEventHandlers();
            copy.Fondsanlage = Fondsanlage.DeepCopy();
            copy.Fondspolice = Fondspolice.DeepCopy();
            copy.RemoveEventHandlers();
            return copy;
        }


        private string _Notizen = string.Empty;

        /// <summary>
        /// Switches Notizen into a masked mode. The setter raises no PropertyChanged, neither for
        /// Anonymous nor for Notizen, even though the Notizen getter result changes with it.
        /// </summary>
        private bool _Anonymous = false;
        public bool Anonymous
        {
            get { return _Anonymous; }
            set
            {
                if (_Anonymous != value)
                {
                    _Anonymous = value;
                }
            }
        }

        [Allgemein.XMLParser(0, 1)]
        public string Notizen
        {
            // While anonymous, returns Allgemein.StringHelper.GetAnonymousString of the stored
            // notes and leaves _Notizen itself unchanged.
            get
            {
                if (_Anonymous)
                {
                    return Allgemein.StringHelper.GetAnonymousString(_Notizen);
                }
                else
                {
                    return _Notizen;
                }
            }

            set
            {
                // Writes are dropped while anonymous, so masked text that is read from the getter
                // and written back cannot replace the stored notes.
                if (_Anonymous)
                {
                    return;
                }
                if (value != _Notizen)
                {
                    _Notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }

        private eAGStBerechnungNach _VergleichNach = eAGStBerechnungNach.Einmalanlage;

        [Allgemein.XMLParser(0, 1)]
        public eAGStBerechnungNach VergleichNach
        {
            get
            {
                return _VergleichNach;
            }
            set
            {
                if (value != _VergleichNach)
                {
                    _VergleichNach = value;
                    OnPropertyChanged("VergleichNach");
                }
            }
        }

        private eAGStSteuerbelastungNach _SteuerbelastungNach = eAGStSteuerbelastungNach.ZuVerstEinkommen;

        [Allgemein.XMLParser(0, 1)]
        public eAGStSteuerbelastungNach SteuerbelastungNach
        {
            get
            {
                return _SteuerbelastungNach;
            }
            set
            {
                if (value != _SteuerbelastungNach)
                {
                    _SteuerbelastungNach = value;
                    OnPropertyChanged("SteuerbelastungNach");
                }
            }
        }

        /// <summary>
        /// This is a public field: assigning _ZeigeKosten directly bypasses the property and raises
        /// no PropertyChanged.
        /// </summary>
        public bool _ZeigeKosten = false;
        [Allgemein.XMLParser(0, 1)]
        public bool ZeigeKosten
        {
            get
            {
                return _ZeigeKosten;
            }
            set
            {
                if (_ZeigeKosten != value)
                {
                    _ZeigeKosten = value;
                    OnPropertyChanged("ZeigeKosten");
                }
            }
        }

        private int _FondsWechsel_Intervall;
        [Allgemein.XMLParser(0, 1)]
        public int FondsWechsel_Intervall
        {
            get { return _FondsWechsel_Intervall; }
            set
            {
                // CheckMinMax receives value by ref with the bound 20 before the comparison. The
                // equality test, the stored value and the notification therefore all use what the
                // helper leaves in value.
                MinMaxHelper.CheckMinMax(ref value, 20);
                if (value != _FondsWechsel_Intervall)
                {
                    _FondsWechsel_Intervall = value;
                    OnPropertyChanged("FondsWechsel_Intervall");
                }
            }
        }

        private double _FondsWecheslAnteil = 100;
        [Allgemein.XMLParser(0, 1)]
        public double FondsWecheslAnteil
        {
            get { return _FondsWecheslAnteil; }
            set
            {
                // Same by-ref CheckMinMax step as above, here with the bound 100.
                MinMaxHelper.CheckMinMax(ref value, 100);
                if (value != _FondsWecheslAnteil)
                {
                    _FondsWecheslAnteil = value;
                    OnPropertyChanged("FondsWecheslAnteil");
                }
            }
        }

        private int _Anlage_bis_Alter;
        [Allgemein.XMLParser(0, 1)]
        public int Anlage_bis_Alter
        {
            get { return _Anlage_bis_Alter; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 120);
                if (value != _Anlage_bis_Alter)
                {
                    _Anlage_bis_Alter = value;
                    OnPropertyChanged("Anlage_bis_Alter");
                }
            }
        }

        private double _Jahreseinkommen;
        [Allgemein.XMLParser(0, 1)]
        public double Jahreseinkommen
        {
            get { return _Jahreseinkommen; }
            set
            {
                // Same CheckMinMax step, with the bound 10000000.
                MinMaxHelper.CheckMinMax(ref value, 10000000);
                if (value != _Jahreseinkommen)
                {
                    _Jahreseinkommen = value;
                    OnPropertyChanged("Jahreseinkommen");
                }
            }
        }


        private double _Steuerbelastung;
        [Allgemein.XMLParser(0, 1)]
        public double Steuerbelastung
        {
            get { return _Steuerbelastung; }
            set
            {
                // Same CheckMinMax step, with the bound 50.
                MinMaxHelper.CheckMinMax(ref value, 50);
                if (value != _Steuerbelastung)
                {
                    _Steuerbelastung = value;
                    OnPropertyChanged("Steuerbelastung");
                }
            }
        }

        private double _steuerpflichtigerAnteil;
        [Allgemein.XMLParser(0, 1)]
        public double steuerpflichtigerAnteil
        {
            get { return _steuerpflichtigerAnteil; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100);
                if (value != _steuerpflichtigerAnteil)
                {
                    _steuerpflichtigerAnteil = value;
                    OnPropertyChanged("steuerpflichtigerAnteil");
                }
            }
        }

        private double _Basiszins;
        [Allgemein.XMLParser(0, 1)]
        public double Basiszins
        {
            get { return _Basiszins; }
            set
            {
                // CheckMinMax is called here with two bounds, 20 and -20; the other setters pass a
                // single bound.
                MinMaxHelper.CheckMinMax(ref value, 20, -20);
                if (value != _Basiszins)
                {
                    _Basiszins = value;
                    OnPropertyChanged("Basiszins");
                }
            }
        }


        private eFondsAusschuettungsart _Ausschuettungsart;
        [Allgemein.XMLParser(0, 1)]
        public eFondsAusschuettungsart Ausschuettungsart
        {
            get
            {
                return _Ausschuettungsart;
            }
            set
            {
                if (value != _Ausschuettungsart)
                {
                    _Ausschuettungsart = value;
                    OnPropertyChanged("Ausschuettungsart");
                }
            }
        }

        private eTeilfreistellung _Fondsart;
        [Allgemein.XMLParser(0, 1)]
        public eTeilfreistellung Fondsart
        {
            get
            {
                return _Fondsart;
            }
            set
            {
                if (value != _Fondsart)
                {
                    _Fondsart = value;
                    OnPropertyChanged("Fondsart");
                }
            }
        }

        /// <summary>
        /// Also a public field, so direct writes to _VorabpauschaleVerrechnen skip the change
        /// notification.
        /// </summary>
        public bool _VorabpauschaleVerrechnen = false;
        [Allgemein.XMLParser(0, 1)]
        public bool VorabpauschaleVerrechnen
        {
            get
            {
                return _VorabpauschaleVerrechnen;
            }
            set
            {
                if (value != _VorabpauschaleVerrechnen)
                {
                    _VorabpauschaleVerrechnen = value;
                    OnPropertyChanged("VorabpauschaleVerrechnen");
                }
            }
        }


        private double _Sparerfreibetrag = 0;
        [Allgemein.XMLParser(0, 1)]
        public double Sparerfreibetrag
        {
            get
            {
                return _Sparerfreibetrag;
            }
            set
            {
                // Same CheckMinMax step, with the bound 10000.
                MinMaxHelper.CheckMinMax(ref value, 10000);
                if (value != _Sparerfreibetrag)
                {
                    _Sparerfreibetrag = value;
                    OnPropertyChanged("Sparerfreibetrag");
                }
            }
        }



        private AGStVorgaben _Fondsanlage;
        [Allgemein.XMLParser(0, 1)]
        public AGStVorgaben Fondsanlage
        {
            get
            {
                return _Fondsanlage;
            }
            set
            {
                // References are compared, so assigning the same instance again adds no second
                // handler, while a different instance gets Fondsanlage_PropertyChanged attached.
                // The value must not be null, because the handler is attached to it.
                if ((object)value != (object)_Fondsanlage)
                {
                    _Fondsanlage = value;
                    value.PropertyChanged += Fondsanlage_PropertyChanged;
                }
            }
        }
        /// <summary>
        /// Re-raises the child's PropertyName unchanged on this object, so listeners on
        /// AGStEingaben see Fondsanlage changes. Fondspolice_PropertyChanged does the same, so the
        /// name alone does not tell which child changed.
        /// </summary>
        private void Fondsanlage_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        private AGStVorgaben _Fondspolice;
        [Allgemein.XMLParser(0, 1)]
        public AGStVorgaben Fondspolice
        {
            get
            {
                return _Fondspolice;
            }
            set
            {
                if ((object)value != (object)_Fondspolice)
                {
                    _Fondspolice = value;
                    value.PropertyChanged += Fondspolice_PropertyChanged;
                }
            }
        }
        private void Fondspolice_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        private bool _SystemVergleich = false;
        [Allgemein.XMLParser(0, 1)]
        public bool SystemVergleich
        {
            get
            {
                return _SystemVergleich;
            }
            set
            {
                if (value != _SystemVergleich)
                {
                    _SystemVergleich = value;
                    OnPropertyChanged("SystemVergleich");
                }
            }
        }


        /// <summary>
        /// Basiszins is set first. Both children are created through their setters, so their
        /// forwarding handlers are attached and Clear can call Clear on them.
        /// </summary>
        public AGStEingaben()
        {
            Basiszins = Rechengroessen.Basiszins(DateTime.Today.Year);

            Fondsanlage = new AGStVorgaben();
            Fondspolice = new AGStVorgaben();
        }
    }

}
