/*
 * Holds the user inputs for a rent-versus-buy comparison as change-notifying properties on a
 * ViewModelBase. Every numeric setter first passes the value by reference to
 * MinMaxHelper.CheckMinMax with a per-field limit, so the helper may alter it. The setter then
 * raises OnPropertyChanged only if the result differs from the stored value. The properties
 * carrying XMLParser are the ones marked for the parser, and the numeric ones set
 * WriteIfDefaultValue to false. Clear resets the fields directly with one bulk notification,
 * SetzeBeispiel builds on Clear, and DeepCopy returns a copy.
 */
using Finanzplaner.Allgemein;
using System;
using System.CodeDom.Compiler;
using System.Windows;
using Finanzplaner.ViewModel;
namespace Finanzplaner.Rechner
{
    public sealed class MietenKaufenEingaben : ViewModelBase
    {
        public MietenKaufenEingaben() { }

        /// <summary>
        /// Fills in a worked sample scenario. Clear runs first, so every field not set below, such
        /// as Tilgungssatz, starts from zero rather than from an earlier value. The values then go
        /// through the setters, so each passes its limit check and raises its own notification
        /// after Clear's bulk one. Prognosedatum, Notizen and Anonymous are not touched.
        /// </summary>
        public void SetzeBeispiel()
        {
            Clear();
            Derzeitige_Kaltmiete = 700;
            Mietsteigerung = 1.5;
            // Evaluates to 40, which is inside the setter's limit of 100.
            Mietzahlungsdauer = 20 * 2;
            ObjektpreisVorgeben = true;
            Kaufpreis = 250000;
            // The Erwerbsnebenkosten hint asks for this figure in percent of the purchase price;
            // 12.5 on a Kaufpreis of 250000 would be 31250.
            Nebenkosten = 12.5;
            SonstigeKosten = 15000;
            Eigenkapital = 25000;
            MoeglicherSparbeitrag = 500;
            Sollzins = 2.15;
            Instandhaltungskosten = 150;
            InstandhaltungskostenDynamik = 1;
            RenditeWiederanlage = 2.0;
            WertsteigerungObjekt = 1;
        }


        /// <summary>
        /// Returns a shallow copy made by MemberwiseClone. All fields here are value types or the
        /// immutable Notizen string, so changing the copy does not affect this instance.
        /// MemberwiseClone also copies any event delegate fields of the base, and the clone is
        /// passed to the base's two event-handler helpers before it is returned.
        /// </summary>
        public MietenKaufenEingaben DeepCopy()
        {
            var result = (MietenKaufenEingaben)this.MemberwiseClone();
            result.ClearEventHandlers();
            result.RemoveEventHandlers();
            return result;

        }

        /// <summary>
        /// Has no limit check. It defaults to the date the instance is created, and Clear leaves it
        /// alone.
        /// </summary>
        [XMLParser()]
        public System.DateTime Prognosedatum
        {
            get { return _Prognosedatum; }
            set
            {
                if (value != this._Prognosedatum)
                {
                    this._Prognosedatum = value;
                    OnPropertyChanged(nameof(Prognosedatum));
                }
            }
        }
        private System.DateTime _Prognosedatum = System.DateTime.Today;

        /// <summary>
        /// Has no range check. The flag starts true, and Clear sets it back to true, not false.
        /// </summary>
        [XMLParser()]
        public bool ObjektpreisVorgeben
        {
            get { return _ObjektpreisVorgeben; }
            set
            {
                if (value != _ObjektpreisVorgeben)
                {
                    _ObjektpreisVorgeben = value;
                    OnPropertyChanged(nameof(ObjektpreisVorgeben));
                }
            }
        }
        private bool _ObjektpreisVorgeben = true;

        /// <summary>
        /// Capped through CheckMinMax at 10000000. The helper receives the value by reference, so
        /// the equality test and the stored value both use whatever it leaves there; this is why
        /// the check comes before the test.
        /// </summary>
        [XMLParser(WriteIfDefaultValue = false)]
        public Double Kaufpreis
        {
            get { return _Kaufpreis; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000000);
                if (_Kaufpreis != value)
                {
                    _Kaufpreis = value;
                    OnPropertyChanged(nameof(Kaufpreis));
                }
            }
        }
        private Double _Kaufpreis;

        [XMLParser(WriteIfDefaultValue = false)]
        public Double SonstigeKosten
        {
            get { return _SonstigeKosten; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000000);
                if (value != _SonstigeKosten)
                {
                    _SonstigeKosten = value;
                    OnPropertyChanged(nameof(SonstigeKosten));
                }
            }
        }
        private Double _SonstigeKosten;

        [XMLParser(WriteIfDefaultValue = false)]
        public Double Derzeitige_Kaltmiete
        {
            get { return _Derzeitige_Kaltmiete; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100000);
                if (value != _Derzeitige_Kaltmiete)
                {
                    _Derzeitige_Kaltmiete = value;
                    OnPropertyChanged(nameof(Derzeitige_Kaltmiete));
                }
            }
        }
        private Double _Derzeitige_Kaltmiete;

        [XMLParser(WriteIfDefaultValue = false)]
        public Double Mietsteigerung
        {
            get { return _Mietsteigerung; }
            set
            {
                // Shares the limit 20 with Sollzins, InstandhaltungskostenDynamik and
                // RenditeWiederanlage.
                MinMaxHelper.CheckMinMax(ref value, 20);
                if (value != _Mietsteigerung)
                {
                    _Mietsteigerung = value;
                    OnPropertyChanged(nameof(Mietsteigerung));
                }
            }
        }
        private double _Mietsteigerung;

        [XMLParser(WriteIfDefaultValue = false)]
        public int Mietzahlungsdauer
        {
            get { return _Mietzahlungsdauer; }
            set
            {
                // Uses the integer overload of the check with limit 100; the sample sets 40.
                MinMaxHelper.CheckMinMax(ref value, 100);
                if (value != _Mietzahlungsdauer)
                {
                    _Mietzahlungsdauer = value;
                    OnPropertyChanged(nameof(Mietzahlungsdauer));
                }
            }
        }
        private int _Mietzahlungsdauer;

        [XMLParser(WriteIfDefaultValue = false)]
        public Double MoeglicherSparbeitrag
        {
            get { return _MoeglicherSparbeitrag; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _MoeglicherSparbeitrag)
                {
                    _MoeglicherSparbeitrag = value;
                    OnPropertyChanged(nameof(MoeglicherSparbeitrag));
                }
            }
        }
        private Double _MoeglicherSparbeitrag;

        [XMLParser(WriteIfDefaultValue = false)]
        public Double Eigenkapital
        {
            get { return _Eigenkapital; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000000);
                if (value != _Eigenkapital)
                {
                    _Eigenkapital = value;
                    OnPropertyChanged(nameof(Eigenkapital));
                }
            }
        }
        private Double _Eigenkapital;

        [XMLParser(WriteIfDefaultValue = false)]
        public Double Sollzins
        {
            get { return _Sollzins; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20);
                if (value != _Sollzins)
                {
                    _Sollzins = value;
                    OnPropertyChanged(nameof(Sollzins));
                }
            }
        }
        private double _Sollzins;

        [XMLParser(WriteIfDefaultValue = false)]
        public Double Tilgungssatz
        {
            get { return _Tilgungssatz; }
            set
            {
                // Limited to 100. SetzeBeispiel never sets this field, so after the sample it
                // stays at the 0 written by Clear.
                MinMaxHelper.CheckMinMax(ref value, 100);
                if (value != _Tilgungssatz)
                {
                    _Tilgungssatz = value;
                    OnPropertyChanged(nameof(Tilgungssatz));
                }
            }
        }
        private double _Tilgungssatz;

        [XMLParser(WriteIfDefaultValue = false)]
        public Double Nebenkosten
        {
            get { return _Nebenkosten; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _Nebenkosten)
                {
                    _Nebenkosten = value;
                    OnPropertyChanged(nameof(Nebenkosten));
                }
            }
        }
        private double _Nebenkosten;

        [XMLParser(WriteIfDefaultValue = false)]
        public Double Instandhaltungskosten
        {
            get { return _Instandhaltungskosten; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _Instandhaltungskosten)
                {
                    _Instandhaltungskosten = value;
                    OnPropertyChanged(nameof(Instandhaltungskosten));
                }
            }
        }
        private double _Instandhaltungskosten;

        [XMLParser(WriteIfDefaultValue = false)]
        public Double InstandhaltungskostenDynamik
        {
            get { return _InstandhaltungskostenDynamik; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20);
                if (value != _InstandhaltungskostenDynamik)
                {
                    _InstandhaltungskostenDynamik = value;
                    OnPropertyChanged(nameof(InstandhaltungskostenDynamik));
                }
            }
        }
        private double _InstandhaltungskostenDynamik;



        [XMLParser(WriteIfDefaultValue = false)]
        public Double RenditeWiederanlage
        {
            get { return _RenditeWiederanlage; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20);
                if (value != _RenditeWiederanlage)
                {
                    _RenditeWiederanlage = value;
                    OnPropertyChanged(nameof(RenditeWiederanlage));
                }
            }
        }
        private double _RenditeWiederanlage;

        [XMLParser(WriteIfDefaultValue = false)]
        public Double WertsteigerungObjekt
        {
            get { return _WertsteigerungObjekt; }
            set
            {
                // The only call that gives the helper a lower bound, -20, alongside the upper
                // bound 20.
                MinMaxHelper.CheckMinMax(ref value, 20, -20);
                if (value != _WertsteigerungObjekt)
                {
                    _WertsteigerungObjekt = value;
                    OnPropertyChanged(nameof(WertsteigerungObjekt));
                }
            }
        }
        private double _WertsteigerungObjekt;


        /// <summary>
        /// Switches Notizen into a masked mode. Setting it raises no change notification, and it
        /// has no XMLParser attribute, so bindings to Notizen are not told to refresh when it
        /// flips.
        /// </summary>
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
        private bool _Anonymous;

        [XMLParser()]
        public string Notizen
        {
            get
            {
                // While Anonymous is set, readers get the text run through
                // StringHelper.GetAnonymousString instead of the stored notes. The stored value
                // itself stays unchanged.
                if (Anonymous)
                {
                    return Allgemein.StringHelper.GetAnonymousString(_Notizen);
                }

                return _Notizen;
            }
            set
            {
                // Writes are dropped silently while Anonymous is set. A binding that writes the
                // masked text back therefore cannot overwrite the real notes.
                if (Anonymous)
                    return;

                if (value != _Notizen)
                {
                    _Notizen = value;
                    OnPropertyChanged(nameof(Notizen));
                }

            }
        }
        private string _Notizen = string.Empty;



        /// <summary>
        /// Resets every numeric input to 0 and ObjektpreisVorgeben to true by writing the backing
        /// fields directly. This skips the limit checks and the per-property notifications.
        /// Prognosedatum, Notizen and Anonymous keep their values.
        /// </summary>
        public void Clear()
        {
            this._ObjektpreisVorgeben = true;
            this._Kaufpreis = 0;
            this._SonstigeKosten = 0;
            this._Derzeitige_Kaltmiete = 0;
            this._Mietsteigerung = 0;
            this._Mietzahlungsdauer = 0;
            this._MoeglicherSparbeitrag = 0;
            this._Sollzins = 0;
            this._Tilgungssatz = 0;
            this._Nebenkosten = 0;
            this._Eigenkapital = 0;
            this._Instandhaltungskosten = 0;
            this._InstandhaltungskostenDynamik = 0;
            this._RenditeWiederanlage = 0;
            this._WertsteigerungObjekt = 0;
            // Replaces the fifteen skipped per-field notifications with a single one. Its empty
            // property name, by the INotifyPropertyChanged convention, tells bindings that all
            // properties may have changed.
            OnPropertyChanged(string.Empty);
        }

    }
}
