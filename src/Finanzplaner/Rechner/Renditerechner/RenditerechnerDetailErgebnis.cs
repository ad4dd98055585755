/*
 * Holds the results of a return calculation for display: three yearly capital tables, totals,
 * rates, a tax text and four error texts. It derives from ViewModelBase, and each scalar setter
 * calls OnPropertyChanged with its own property name. Some setters first compare with the stored
 * value and skip unchanged values, others notify on every set. The three list properties never
 * notify, so a view only learns of new lists through its own refresh.
 */
using System.Collections.Generic;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner.Renditerechner
{
    public sealed class RenditerechnerDetailErgebnis : ViewModelBase
    {
        /// <summary>
        /// Created empty in the constructor, so all three lists start non-null and can be iterated
        /// before any calculation fills them.
        /// </summary>
        private List<KapitalberechnungJahr> _BruttoanlageVorSteuernJahre;
        private List<KapitalberechnungJahr> _AuszahlungNachSteuernJahre;
        private List<KapitalberechnungJahr> _NachInflationJahre;
        private eVisibility _CopyVisibility;
        private double _EingezahlteAnlagesummeNachKosten;
        private double _SummeKosten;
        private double _RenditeNettoanlageVorSteuern;
        private double _Auszahlung_nach_Steuern;
        private double _Rendite_nach_Steuern;
        private double _ErforderlicheRendite;
        private double _Kaufkraft_nach_Steuern_Inflation;
        private double _Rendite_nach_Steuern_Inflation;
        /// <summary>
        /// The string fields start empty, not null. Setting SteuerText to an empty string first
        /// therefore raises no notification, while the Fehlertext setters notify even then.
        /// </summary>
        private string _SteuerText = string.Empty;
        private string _FehlertextBerechnungsDauer = "";
        private string _FehlertextEinzahlungsDauer = "";
        private string _FehlertextEinzahlung = "";
        private string _FehlertextAuszahlung = "";
        private double _AnteilWertzuwachs;
        private eVisibility _ZeigeBerechnung;
        private double _Abgeltungssteuersatz;

        /// <summary>
        /// Only the lists are initialised here; every double starts at 0 and both eVisibility
        /// fields at the enum's default value.
        /// </summary>
        public RenditerechnerDetailErgebnis()
        {
            BruttoanlageVorSteuernJahre = new List<KapitalberechnungJahr>();
            AuszahlungNachSteuernJahre = new List<KapitalberechnungJahr>();
            NachInflationJahre = new List<KapitalberechnungJahr>();
        }

        /// <summary>
        /// Setting this or the other two list properties replaces the reference without
        /// OnPropertyChanged, unlike every scalar property below.
        /// </summary>
        public List<KapitalberechnungJahr> BruttoanlageVorSteuernJahre
        {
            get
            {
                return this._BruttoanlageVorSteuernJahre;
            }
            set
            {
                this._BruttoanlageVorSteuernJahre = value;
            }
        }

        public List<KapitalberechnungJahr> AuszahlungNachSteuernJahre
        {
            get
            {
                return this._AuszahlungNachSteuernJahre;
            }
            set
            {
                this._AuszahlungNachSteuernJahre = value;
            }
        }

        public List<KapitalberechnungJahr> NachInflationJahre
        {
            get
            {
                return this._NachInflationJahre;
            }
            set
            {
                this._NachInflationJahre = value;
            }
        }

        /// <summary>
        /// Notifies only when the value actually changes, so setting the same visibility twice
        /// raises one event at most.
        /// </summary>
        public eVisibility CopyVisibility
        {
            get
            {
                return _CopyVisibility;
            }
            set
            {
                if(_CopyVisibility != value)
                {
                    _CopyVisibility = value;
                    OnPropertyChanged(nameof(CopyVisibility));
                }
            }
        }

        public double EingezahlteAnlagesummeNachKosten
        {
            get
            {
                return _EingezahlteAnlagesummeNachKosten;
            }
            set
            {
 
                // Compares doubles with !=. Since NaN never equals itself, storing NaN raises the
                // event on every set.
                if (value != _EingezahlteAnlagesummeNachKosten)
                {
                    _EingezahlteAnlagesummeNachKosten = value;
                    OnPropertyChanged(nameof(EingezahlteAnlagesummeNachKosten));
                }
            }
        }

        /// <summary>
        /// Unlike the guarded setters, this one raises OnPropertyChanged on every set, even with an
        /// unchanged value.
        /// </summary>
        public double SummeKosten
        {
            get { return _SummeKosten; }
            set
            {
                _SummeKosten = value; OnPropertyChanged(nameof(SummeKosten));
            }
        }

        public double RenditeNettoanlageVorSteuern
        {
            get { return _RenditeNettoanlageVorSteuern; }
            set
            {
                if (_RenditeNettoanlageVorSteuern != value)
                {
                    _RenditeNettoanlageVorSteuern = value;
                    OnPropertyChanged(nameof(RenditeNettoanlageVorSteuern));
                }
            }
        }

        /// <summary>
        /// Notifies on every set, like SummeKosten, Rendite_nach_Steuern, ErforderlicheRendite and
        /// Kaufkraft_nach_Steuern_Inflation.
        /// </summary>
        public double Auszahlung_nach_Steuern
        {
            get { return _Auszahlung_nach_Steuern; }
            set
            {
                _Auszahlung_nach_Steuern = value;
                OnPropertyChanged(nameof(Auszahlung_nach_Steuern));
            }
        }

        

        public double Rendite_nach_Steuern
        {
            get { return _Rendite_nach_Steuern; }
            set
            {
                _Rendite_nach_Steuern = value;
                OnPropertyChanged(nameof(Rendite_nach_Steuern));
            }
        }

        public double ErforderlicheRendite {
            get { return _ErforderlicheRendite; }
            set
            {
                _ErforderlicheRendite = value;
                OnPropertyChanged(nameof(ErforderlicheRendite));
            }
        }

        

        public double Kaufkraft_nach_Steuern_Inflation
        {
            get { return _Kaufkraft_nach_Steuern_Inflation; }
            set
            {
                _Kaufkraft_nach_Steuern_Inflation = value;
                OnPropertyChanged(nameof(Kaufkraft_nach_Steuern_Inflation));
            }
        }

        /// <summary>
        /// Guarded by a value comparison, so only real changes reach the view.
        /// </summary>
        public double Rendite_nach_Steuern_Inflation
        {
            get
            {
                return _Rendite_nach_Steuern_Inflation;
            }
            set {
                if(value != _Rendite_nach_Steuern_Inflation)
                {
                    _Rendite_nach_Steuern_Inflation = value;OnPropertyChanged(nameof(Rendite_nach_Steuern_Inflation));
                }
            }
        }

        public string SteuerText
        {
            get
            {
                return _SteuerText;
            }
            set
            {
                // String != compares content, not reference, so an equal but separate string
                // raises no event.
                if (value != _SteuerText)
                {
                    _SteuerText = value;
                    OnPropertyChanged(nameof(SteuerText));
                }
            }
        }

        /// <summary>
        /// The four Fehlertext properties notify on every set, including resets to the same text.
        /// </summary>
        public string FehlertextBerechnungsDauer
        {
            get { return _FehlertextBerechnungsDauer; }
            set { _FehlertextBerechnungsDauer = value; OnPropertyChanged(nameof(FehlertextBerechnungsDauer)); }
        }
        public string FehlertextEinzahlungsDauer
        {
            get { return _FehlertextEinzahlungsDauer; }
            set { _FehlertextEinzahlungsDauer = value; OnPropertyChanged(nameof(FehlertextEinzahlungsDauer)); }
        }
        public string FehlertextEinzahlung
        {
            get { return _FehlertextEinzahlung; }
            set { _FehlertextEinzahlung = value; OnPropertyChanged(nameof(FehlertextEinzahlung)); }
        }
        public string FehlertextAuszahlung
        {
            get { return _FehlertextAuszahlung; }
            set { _FehlertextAuszahlung = value; OnPropertyChanged(nameof(FehlertextAuszahlung)); }
        }

        public double AnteilWertzuwachs
        {
            get { return _AnteilWertzuwachs; }
            set
            {
               // Same guarded pattern as the other double properties. Setting 0 right after
               // construction raises no event because the field already holds 0.
               if(value != _AnteilWertzuwachs)
                {
                    _AnteilWertzuwachs = value;
                    OnPropertyChanged(nameof(AnteilWertzuwachs));
                }
            }
        }

         public eVisibility ZeigeBerechnung
        {
            get { return _ZeigeBerechnung; }
            set
            {
                if (value != _ZeigeBerechnung)
                {
                    _ZeigeBerechnung = value;
                    OnPropertyChanged(nameof(ZeigeBerechnung));
                }
            }
        }
        /// <summary>
        /// Guarded setter: repeated identical values raise no event, but NaN still notifies each
        /// time.
        /// </summary>
        public double Abgeltungssteuersatz
        {
            get
            {
                return _Abgeltungssteuersatz;
            }

            set
            {
                if (value != _Abgeltungssteuersatz)
                {
                    _Abgeltungssteuersatz = value;
                    OnPropertyChanged(nameof(Abgeltungssteuersatz));
                }
            }
        }
    }
}
