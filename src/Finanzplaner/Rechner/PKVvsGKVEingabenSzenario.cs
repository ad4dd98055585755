/*
 * Holds the editable health-insurance inputs of one PKV-versus-GKV scenario as a bindable view
 * model. The inputs are the insurance types for the working phase and for retirement, the GKV
 * additional contributions and their growth, the PKV growth rates, and two KV contribution
 * objects, one for today and one for retirement. Values arrive in one of three ways: from a person
 * and a case through GetValuesFormPerson, from another scenario through CopyValues, or one at a
 * time through the setters. Each setter raises PropertyChanged only when the value actually
 * differs, and several GKV setters also raise CalculationNeeded. Changes inside the two KV objects
 * surface as PropertyChanged of this object, Clear resets the backing fields without notifying,
 * and DeepCopy returns a copy with its own KV objects.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using System.ComponentModel;
using System.Windows.Media.Animation;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// All notification goes through ViewModelBase's OnPropertyChanged and RaiseCalculationNeeded,
    /// so listeners attach to the scenario rather than to its fields.
    /// </summary>
    public sealed class PKVvsGKVEingabenSzenario : ViewModelBase
    {
        private string _Beschreibung = "";
        /// <summary>
        /// Working-phase insurance type starts as Privat, but Clear sets it to Pflicht.
        /// </summary>
        private eKrankenversicherung _Krankenversicherung = eKrankenversicherung.Privat;
        private double _PKV_Steigerung;

        private double _PKV_SteigerungImRuhestand;

        private double _GKV_Zusatzbeitrag;

        private double _GKV_ZusatzbeitragProzent;

        private double _GKV_ZusatzbeitragProzentSteigerung;

        /// <summary>
        /// Both GKV types start as Pflicht, while Clear sets the retirement one to keineAngabe.
        /// </summary>
        private eKrankenversicherung _GKV_Krankenversicherung = eKrankenversicherung.Pflicht;
        private eKrankenversicherung _GKV_KrankenversicherungRuhestand = eKrankenversicherung.Pflicht;

        /// <summary>
        /// Public backing field of SteuerfreierArbeitgeberAnteil; writing it directly skips the
        /// change check and raises no PropertyChanged. It starts true, and Clear sets it back to
        /// true.
        /// </summary>
        public bool _SteuerfreierArbeitgeberAnteil = true;

        private double _GKV_Zusatzbeitrag_Steigerung;

        private double _GKV_ZusatzbeitragRuhestand;

        private double _GKV_ZusatzbeitragProzentRuhestand;
        /// <summary>
        /// Contribution objects for today and for retirement; the PKVHeute and PKVRuhestand setters
        /// move the event subscriptions whenever these are replaced.
        /// </summary>
        private Kundenverwaltung.KV _PKVHeute;

        private Kundenverwaltung.KV _PKVRuhestand;

        /// <summary>
        /// Creates both KV objects with zero contributions and subscribes only to their
        /// CalculationNeeded. Until a KV is replaced through its property, changes that raise only
        /// PropertyChanged on it are not forwarded to this scenario.
        /// </summary>
        public PKVvsGKVEingabenSzenario(eKrankenversicherung krankenversicherung)
        {
            this._Krankenversicherung = krankenversicherung;

            this._PKVHeute = new Kundenverwaltung.KV(0, 0, 0);
            this._PKVRuhestand = new Kundenverwaltung.KV(0, 0, 0);

            this._PKVHeute.CalculationNeeded += this.PKVHeute_CalculationNeeded;
            this._PKVRuhestand.CalculationNeeded += this.PKVRuhestand_CalculationNeeded;
        }

        /// <summary>
        /// Leaves both KV objects null, so they must be assigned through PKVHeute and PKVRuhestand
        /// before CopyValues, GetValuesFormPerson, Clear or DeepCopy dereference them.
        /// </summary>
        public PKVvsGKVEingabenSzenario()
        {
        }

        /// <summary>
        /// Copies every input of source through the public setters, so each value that differs
        /// raises its own notifications, and CalculationNeeded where that setter raises it. KV
        /// contributions are copied into the existing KV objects instead of swapping the objects,
        /// which keeps this scenario's subscriptions in place. Both scenarios must therefore
        /// already have non-null KV objects.
        /// </summary>
        public void CopyValues(PKVvsGKVEingabenSzenario source)
        {
            this.Beschreibung = source.Beschreibung;

            this.Krankenversicherung = source.Krankenversicherung;

            this.SteuerfreierArbeitgeberAnteil = source.SteuerfreierArbeitgeberAnteil;

            this.GKV_Krankenversicherung = source.GKV_Krankenversicherung;
            this.GKV_KrankenversicherungRuhestand = source.GKV_KrankenversicherungRuhestand;

            this.GKV_Zusatzbeitrag = source.GKV_Zusatzbeitrag;
            this.GKV_Zusatzbeitrag_Steigerung = source.GKV_Zusatzbeitrag_Steigerung;
            this.GKV_ZusatzbeitragRuhestand = source.GKV_ZusatzbeitragRuhestand;

            this.GKV_ZusatzbeitragProzent = source.GKV_ZusatzbeitragProzent;
            this.GKV_ZusatzbeitragProzentRuhestand = source.GKV_ZusatzbeitragProzentRuhestand;
            this.GKV_ZusatzbeitragProzentSteigerung = source.GKV_ZusatzbeitragProzentSteigerung;

            this.PKV_Steigerung = source.PKV_Steigerung;
            this.PKV_SteigerungImRuhestand = source.PKV_SteigerungImRuhestand;

            this.PKVHeute.PKV_BeitragBasisleistungen = source.PKVHeute.PKV_BeitragBasisleistungen;
            this.PKVHeute.PKV_BeitragKomfortleistungen = source.PKVHeute.PKV_BeitragKomfortleistungen;
            this.PKVHeute.PKV_BeitragPflege = source.PKVHeute.PKV_BeitragPflege;

            this.PKVRuhestand.PKV_BeitragBasisleistungen = source.PKVRuhestand.PKV_BeitragBasisleistungen;
            this.PKVRuhestand.PKV_BeitragKomfortleistungen = source.PKVRuhestand.PKV_BeitragKomfortleistungen;
            this.PKVRuhestand.PKV_BeitragPflege = source.PKVRuhestand.PKV_BeitragPflege;
        }

        /// <summary>
        /// Fills the scenario from the person's current and retirement insurance and from the
        /// case's growth rates. Only the branch matching each insurance type is written, so the
        /// other side keeps its previous values; call Clear first for a clean state. Example: a
        /// person who is Privat today and GKV in retirement gets PKVHeute and PKV_Steigerung, then
        /// GKV_KrankenversicherungRuhestand and GKV_ZusatzbeitragProzentRuhestand, while
        /// PKVRuhestand and PKV_SteigerungImRuhestand stay as they were.
        /// </summary>
        public void GetValuesFormPerson(Kundenverwaltung.Erwachsener person, Kundenverwaltung.Fall fall)
        {
            this.Beschreibung = person.Krankenversicherung.Beschreibung;
            this.Krankenversicherung = person.Krankenversicherung.Versicherungstyp;

            this.SteuerfreierArbeitgeberAnteil = person.Krankenversicherung.SteuerfreierArbeitgeberAnteil;

            // Today's side tests only for Privat, while the retirement test below uses
            // ISPKVOrBeihilfe; any other type today takes the GKV branch.
            if (person.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Privat)
            {
                this.PKVHeute.PKV_BeitragBasisleistungen = person.Krankenversicherung.PKV_BeitragBasisleistungen;
                this.PKVHeute.PKV_BeitragKomfortleistungen = person.Krankenversicherung.PKV_BeitragKomfortleistungen;
                this.PKVHeute.PKV_BeitragPflege = person.Krankenversicherung.PKV_BeitragPflege;

                this.PKV_Steigerung = fall.PKV_Steigerung;
            }
            else
            {
                // In this branch the GKV type is the person's own non-Privat type, copied as is.
                this.GKV_Krankenversicherung = person.Krankenversicherung.Versicherungstyp;
                this.GKV_ZusatzbeitragProzent = person.Krankenversicherung.GKV_ZusatzbeitragProzent;
            }

            // PKV and Beihilfe in retirement both fill the PKV retirement contributions and the
            // retirement growth rate.
            if (KrankenversicherungConverter.ISPKVOrBeihilfe(person.KrankenversicherungImRuhestand.Versicherungstyp))
            {
                this.PKVRuhestand.PKV_BeitragBasisleistungen = person.KrankenversicherungImRuhestand.PKV_BeitragBasisleistungen;
                this.PKVRuhestand.PKV_BeitragKomfortleistungen = person.KrankenversicherungImRuhestand.PKV_BeitragKomfortleistungen;
                this.PKVRuhestand.PKV_BeitragPflege = person.KrankenversicherungImRuhestand.PKV_BeitragPflege;

                this.PKV_SteigerungImRuhestand = fall.PKV_SteigerungImRuhestand;
            }
            else
            {
                this.GKV_KrankenversicherungRuhestand = person.KrankenversicherungImRuhestand.Versicherungstyp;
                this.GKV_ZusatzbeitragProzentRuhestand = person.KrankenversicherungImRuhestand.GKV_ZusatzbeitragProzent;
            }
        }

        /// <summary>
        /// Bezeichnung des Szenarios
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get
            {
                return this._Beschreibung;
            }
            // An equal value raises nothing, so assigning the same text again causes no refresh.
            set
            {
                if (value != this._Beschreibung)
                {
                    this._Beschreibung = value;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }

        /// <summary>
        /// Versicherung Typ in der Ansparphase
        /// </summary>
        [XMLParser(0, 1, "")]
        public eKrankenversicherung Krankenversicherung
        {
            get
            {
                return this._Krankenversicherung;
            }
            set
            {
                if (value != this._Krankenversicherung)
                {
                    this._Krankenversicherung = value;
                    this.OnPropertyChanged("Krankenversicherung");
                }
            }
        }

        /// <summary>
        /// Hauptverdiener Versicherung Typ in der Ansparphase
        /// </summary>
        [XMLParser(0, 1, "")]
        public eKrankenversicherung GKV_Krankenversicherung
        {
            get
            {
                return this._GKV_Krankenversicherung;
            }
            set
            {
                if (this._GKV_Krankenversicherung != value)
                {
                    this._GKV_Krankenversicherung = value;
                    this.OnPropertyChanged("GKV_Krankenversicherung");
                }
            }
        }

        /// <summary>
        /// Hauptverdiener Versicherung Typ im Ruhestand
        /// </summary>
        [XMLParser(0, 1, "")]
        public eKrankenversicherung GKV_KrankenversicherungRuhestand
        {
            get
            {
                return this._GKV_KrankenversicherungRuhestand;
            }
            set
            {
                if (this._GKV_KrankenversicherungRuhestand != value)
                {
                    this._GKV_KrankenversicherungRuhestand = value;
                    this.OnPropertyChanged("GKV_KrankenversicherungRuhestand");
                }
            }
        }

        /// <summary>
        /// Hauptverdiener KV-Beiträge sind steuerfrei
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool SteuerfreierArbeitgeberAnteil
        {
            get
            {
                return this._SteuerfreierArbeitgeberAnteil;
            }
            set
            {
                if (this._SteuerfreierArbeitgeberAnteil != value)
                {
                    this._SteuerfreierArbeitgeberAnteil = value;
                    this.OnPropertyChanged("SteuerfreierArbeitgeberAnteil");
                }
            }
        }

        /// <summary>
        /// PKV Steigerung
        /// </summary>
        [XMLParser(0, 1, "")]
        public double PKV_Steigerung
        {
            get
            {
                return this._PKV_Steigerung;
            }
            set
            {
                // value is passed by ref to CheckMinMax with 20 before the comparison, so both the
                // equality check and the stored value use whatever CheckMinMax leaves in it. This
                // setter raises no CalculationNeeded.
                MinMaxHelper.CheckMinMax(ref value, 20);

                if (value != this._PKV_Steigerung)
                {
                    this._PKV_Steigerung = value;
                    this.OnPropertyChanged("PKV_Steigerung");
                }
            }
        }

        /// <summary>
        /// PKV Steigerung im Ruhestand
        /// </summary>
        [XMLParser(0, 1, "")]
        public double PKV_SteigerungImRuhestand
        {
            get
            {
                return this._PKV_SteigerungImRuhestand;
            }
            set
            {
                // Same CheckMinMax step with 20 as PKV_Steigerung, and likewise no
                // CalculationNeeded.
                MinMaxHelper.CheckMinMax(ref value, 20);

                if (value != this._PKV_SteigerungImRuhestand)
                {
                    this._PKV_SteigerungImRuhestand = value;
                    this.OnPropertyChanged("PKV_SteigerungImRuhestand");
                }
            }
        }

        /// <summary>
        /// GKV-Zusatzbeitrag
        /// </summary>
        [XMLParser(0, 1, "")]
        public double GKV_Zusatzbeitrag
        {
            get
            {
                return this._GKV_Zusatzbeitrag;
            }
            set
            {
                // Adjusted through CheckMinMax with 1000 before the comparison; the early return
                // on an equal value skips both events.
                MinMaxHelper.CheckMinMax(ref value, 1000);

                if (value == this._GKV_Zusatzbeitrag)
                {
                    return;
                }

                this._GKV_Zusatzbeitrag = value;
                // CalculationNeeded is raised before PropertyChanged, so calculation listeners run
                // before bound views see the new value; the same order holds in the other GKV
                // setters that raise it.
                this.RaiseCalculationNeeded();
                this.OnPropertyChanged("GKV_Zusatzbeitrag");
            }
        }

        /// <summary>
        /// GKV-Zusatzbeitrag in Prozent
        /// </summary>
        [XMLParser(0, 1, "")]
        public double GKV_ZusatzbeitragProzent
        {
            get
            {
                return this._GKV_ZusatzbeitragProzent;
            }
            set
            {
                // Uses 10 with CheckMinMax, whereas the retirement percentage setter uses 20.
                MinMaxHelper.CheckMinMax(ref value, 10);

                if (value != this._GKV_ZusatzbeitragProzent)
                {
                    this._GKV_ZusatzbeitragProzent = value;
                    this.RaiseCalculationNeeded();
                    this.OnPropertyChanged("GKV_ZusatzbeitragProzent");
                }
            }
        }

        /// <summary>
        /// GKV-Zusatzbeitrag in Prozent Steigerung
        /// </summary>
        [XMLParser(0, 1, "")]
        public double GKV_ZusatzbeitragProzentSteigerung
        {
            get
            {
                return this._GKV_ZusatzbeitragProzentSteigerung;
            }
            set
            {
                // Raises CalculationNeeded, unlike GKV_Zusatzbeitrag_Steigerung, which raises only
                // PropertyChanged.
                MinMaxHelper.CheckMinMax(ref value, 20);

                if (value != this._GKV_ZusatzbeitragProzentSteigerung)
                {
                    this._GKV_ZusatzbeitragProzentSteigerung = value;
                    this.RaiseCalculationNeeded();
                    this.OnPropertyChanged("GKV_ZusatzbeitragProzentSteigerung");
                }
            }
        }

        /// <summary>
        /// GKV-Zusatzbeitrag Steigerung
        /// </summary>
        [XMLParser(0, 1, "")]
        public double GKV_Zusatzbeitrag_Steigerung
        {
            get
            {
                return this._GKV_Zusatzbeitrag_Steigerung;
            }
            set
            {
                // Only PropertyChanged is raised here; a change of this growth rate triggers no
                // CalculationNeeded.
                MinMaxHelper.CheckMinMax(ref value, 20);

                if (value != this._GKV_Zusatzbeitrag_Steigerung)
                {
                    this._GKV_Zusatzbeitrag_Steigerung = value;
                    this.OnPropertyChanged("GKV_Zusatzbeitrag_Steigerung");
                }
            }
        }

        /// <summary>
        /// GKV-Zusatzbeitrag im Ruhestand
        /// </summary>
        [XMLParser(0, 1, "")]
        public double GKV_ZusatzbeitragRuhestand
        {
            get
            {
                return this._GKV_ZusatzbeitragRuhestand;
            }
            set
            {
                // Uses the same 1000 with CheckMinMax as the working-phase GKV_Zusatzbeitrag.
                MinMaxHelper.CheckMinMax(ref value, 1000);

                if (value == this._GKV_ZusatzbeitragRuhestand)
                {
                    return;
                }

                this._GKV_ZusatzbeitragRuhestand = value;
                this.RaiseCalculationNeeded();
                this.OnPropertyChanged("GKV_ZusatzbeitragRuhestand");
            }
        }

        /// <summary>
        /// GKV-Zusatzbeitrag im Ruhestand in Prozent
        /// </summary>
        [XMLParser(0, 1, "")]
        public double GKV_ZusatzbeitragProzentRuhestand
        {
            get
            {
                return this._GKV_ZusatzbeitragProzentRuhestand;
            }
            set
            {
                // CheckMinMax gets 20 here, whereas GKV_ZusatzbeitragProzent uses 10.
                MinMaxHelper.CheckMinMax(ref value, 20);

                if (value == this._GKV_ZusatzbeitragProzentRuhestand)
                {
                    return;
                }

                this._GKV_ZusatzbeitragProzentRuhestand = value;
                this.RaiseCalculationNeeded();
                this.OnPropertyChanged("GKV_ZusatzbeitragProzentRuhestand");
            }
        }

        /// <summary>
        /// PKV heute
        /// </summary>
        [XMLParser(0, 1, "")]
        public Kundenverwaltung.KV PKVHeute
        {
            get
            {
                return this._PKVHeute;
            }
            // Replacing the object first unsubscribes both handlers from the old KV, if there is
            // one, and then subscribes them on the new one, so only the current KV forwards
            // events. The setter raises no PropertyChanged named PKVHeute; that name is raised
            // only from PKVHeute_CalculationNeeded.
            set
            {
                if (value != this._PKVHeute)
                {
                    if (this._PKVHeute != null)
                    {
                        this._PKVHeute.PropertyChanged -= this.PKVHeute_PropertyChanged;
                        this._PKVHeute.CalculationNeeded -= this.PKVHeute_CalculationNeeded;
                    }
                    this._PKVHeute = value;
                    value.PropertyChanged += this.PKVHeute_PropertyChanged;
                    value.CalculationNeeded += this.PKVHeute_CalculationNeeded;
                }
            }
        }

        /// <summary>
        /// PKV im Ruhestand
        /// </summary>
        [XMLParser(0, 1, "")]
        public Kundenverwaltung.KV PKVRuhestand
        {
            get
            {
                return this._PKVRuhestand;
            }
            set
            {
                // Moves the subscriptions in the same way as PKVHeute, but for the retirement KV
                // and its own handlers.
                if (value != this._PKVRuhestand)
                {
                    if (this._PKVRuhestand != null)
                    {
                        this._PKVRuhestand.PropertyChanged -= this.PKVRuhestand_PropertyChanged;
                        this._PKVRuhestand.CalculationNeeded -= this.PKVRuhestand_CalculationNeeded;
                    }
                    this._PKVRuhestand = value;
                    value.PropertyChanged += this.PKVRuhestand_PropertyChanged;
                    value.CalculationNeeded += this.PKVRuhestand_CalculationNeeded;
                }
            }
        }

        /// <summary>
        /// Resets every input by writing the backing fields, so these changes raise neither
        /// PropertyChanged nor CalculationNeeded, and bound views need a separate refresh. The KV
        /// contributions, in contrast, are reset through the KV objects' properties, so whatever
        /// those raise still reaches this object's handlers.
        /// </summary>
        public void Clear()
        {
            this._Beschreibung = string.Empty;
            this._SteuerfreierArbeitgeberAnteil = true;
            // Pflicht here, not the Privat given by the field initializer.
            this._Krankenversicherung = eKrankenversicherung.Pflicht;
            this._GKV_Zusatzbeitrag = 0;
            this._GKV_ZusatzbeitragProzent = 0;
            this._GKV_ZusatzbeitragProzentSteigerung = 0;
            this._GKV_Krankenversicherung = eKrankenversicherung.Pflicht;

            this._GKV_Zusatzbeitrag_Steigerung = 0;
            this._GKV_ZusatzbeitragRuhestand = 0;

            // keineAngabe here, while the field initializer uses Pflicht.
            this._GKV_KrankenversicherungRuhestand = eKrankenversicherung.keineAngabe;
            this._GKV_ZusatzbeitragProzentRuhestand = 0;

            this._PKV_Steigerung = 0;
            this._PKV_SteigerungImRuhestand = 0;

            this._PKVHeute.PKV_BeitragBasisleistungen = 0;
            this._PKVHeute.PKV_BeitragKomfortleistungen = 0;
            this._PKVHeute.PKV_BeitragPflege = 0;

            this._PKVRuhestand.PKV_BeitragBasisleistungen = 0;
            this._PKVRuhestand.PKV_BeitragKomfortleistungen = 0;
            this._PKVRuhestand.PKV_BeitragPflege = 0;

            this._PKV_Steigerung = 0;
            this._PKV_SteigerungImRuhestand = 0;
        }

        /// <summary>
        /// Turns a CalculationNeeded from the retirement KV into a PropertyChanged named
        /// PKVRuhestand; this is how observers of the scenario learn that retirement contributions
        /// changed.
        /// </summary>
        private void PKVRuhestand_CalculationNeeded(object sender, EventArgs e)
        {
            this.OnPropertyChanged("PKVRuhestand");
        }

        /// <summary>
        /// Same conversion for today's KV, raised as PKVHeute.
        /// </summary>
        private void PKVHeute_CalculationNeeded(object sender, EventArgs e)
        {
            this.OnPropertyChanged("PKVHeute");
        }

        /// <summary>
        /// MemberwiseClone copies every field, including both KV references and the base class's
        /// event state, and ClearEventHandlers is called on the clone right away. The KV references
        /// are then replaced by KV.DeepCopy results written straight into the fields, so the copy
        /// does not share KV objects with this instance. Because the property setters are bypassed,
        /// the copy's handlers are not subscribed to its new KV objects.
        /// </summary>
        public PKVvsGKVEingabenSzenario DeepCopy()
        {
            PKVvsGKVEingabenSzenario s = (PKVvsGKVEingabenSzenario)base.MemberwiseClone();
            s.ClearEventHandlers();
            s._PKVHeute = this._PKVHeute.DeepCopy();
            s._PKVRuhestand = this._PKVRuhestand.DeepCopy();

            s.RemoveEventHandlers();

            return s;
        }

        /// <summary>
        /// Passes the KV's property name on unchanged, so listeners see names such as
        /// PKV_BeitragPflege raised on the scenario itself, with no hint whether today's or the
        /// retirement KV changed.
        /// </summary>
        private void PKVHeute_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(e.PropertyName);
        }

        private void PKVRuhestand_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(e.PropertyName);
        }
    }
}
