/*
 * Holds the display and result state of the health-insurance section as a bindable view model:
 * visibility flags, enabled flags, a total statutory contribution rate and PKV contribution
 * amounts for the period before retirement and at age 60. It computes nothing itself. Outside code
 * writes the values. Each property setter stores the new value and calls the inherited
 * OnPropertyChanged with the property's own name, but only when the value actually differs.
 * DeepCopy produces a snapshot through MemberwiseClone and then runs ClearEventHandlers on that
 * snapshot.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;


namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The IDeepCopy&lt;KVErgebnisse&gt; contract is met by DeepCopy in the Methods region, which
    /// returns a new instance rather than this one.
    /// </summary>
    public sealed class KVErgebnisse : ViewModelBase, IDeepCopy<KVErgebnisse>
    {

        #region private Felder

        /// <summary>
        /// No initializer, so this flag, _zeigeKVEingaben and _zeigeBeitragAlter60 start at the
        /// default of eVisibility, while the other visibility fields start Collapsed.
        /// </summary>
        private eVisibility _zeigeKinderlosAb23;
        private eVisibility _zeigeKVEingaben;
        /// <summary>
        /// Starts true, so KinderlosAb23Enabled reports true until outside code sets it to false.
        /// </summary>
        private bool _KinderlosAb23Enabled = true;
        /// <summary>
        /// Initial total rate of 15.7, kept until GKV_BeitragssatzGesamt is assigned. A DeepCopy
        /// carries the current value, not this initial one.
        /// </summary>
        private double _GKV_BeitragssatzGesamt = 15.7;
        /// <summary>
        /// These four fields are public, so code that writes them directly changes the value
        /// without raising OnPropertyChanged. Only assignments through ZeigeFGKVOptionen,
        /// ZeigeFGKVOptionenAN, Zeige_FGKV_Mindestgrenze and SteuerfreiAGEnabled notify listeners.
        /// </summary>
        public eVisibility _ZeigeFGKVOptionen = eVisibility.Collapsed;
        public eVisibility _ZeigeFGKVOptionenAN = eVisibility.Collapsed;
        public eVisibility _Zeige_FGKV_Mindestgrenze = eVisibility.Collapsed;
        public bool _SteuerfreiAGEnabled = true;
        private eVisibility _zeigeBeihilfeSatz = eVisibility.Collapsed;
        private eVisibility _zeigePKV = eVisibility.Collapsed;
        private eVisibility _zeigeGKV = eVisibility.Collapsed;
        /// <summary>
        /// The PKV amounts below have no initializer and start at 0.0. They are plain stored
        /// numbers. Nothing in this class derives PKV_GesamtBeitrag or the KVGesamt figures from
        /// the Basis, Komfort and Pflege parts, so whoever sets them decides whether they add up.
        /// </summary>
        private double _PKV_GesamtBeitrag;
        private double _PKV_BeitragKVGesamt;
        private double _PKV_BeitragKomfortleistungen_vor_Ruhestand;
        private double _PKV_BeitragBasisleistungen_vor_Ruhestand;
        private double _PKV_BeitragKVGesamt_vor_Ruhestand;
        private double _PKV_BeitragPflege_vor_Ruhestand;
        private double _PKV_BeitragBasisleistungen_Alter_60;
        private eVisibility _zeigeBeitragAlter60;
        private double _PKV_BeitragKomfortleistungen_Alter_60;
        private double _PKV_BeitragKVGesamt_Alter_60;
        private double _PKV_BeitragPflege_Alter_60;

        #endregion


        #region KVAngaben

        public bool KinderlosAb23Enabled
        {
            get { return _KinderlosAb23Enabled; }
            set
            {
                // Setter pattern shared by every property in this class: compare, store, then
                // notify with the literal property name. Assigning the current value again raises
                // no event. The string must stay identical to the property name, so renaming a
                // property means changing its literal as well.
                if (value != _KinderlosAb23Enabled)
                {
                    _KinderlosAb23Enabled = value;
                    OnPropertyChanged("KinderlosAb23Enabled");
                }
            }
        }
        public eVisibility ZeigeKinderlosAb23
        {
            get { return _zeigeKinderlosAb23; }
            set
            {
                if (value != _zeigeKinderlosAb23)
                {
                    _zeigeKinderlosAb23 = value;
                    OnPropertyChanged("ZeigeKinderlosAb23");
                }
            }
        }

        public double GKV_BeitragssatzGesamt
        {
            get { return _GKV_BeitragssatzGesamt; }
            set
            {
                // The comparison on doubles is exact. Setting 15.7 again raises nothing, but
                // 15.700000000000001 counts as a change. NaN never equals itself, so assigning NaN
                // notifies on every assignment.
                if (_GKV_BeitragssatzGesamt != value)
                {
                    _GKV_BeitragssatzGesamt = value;
                    OnPropertyChanged("GKV_BeitragssatzGesamt");
                }
            }
        }

        public eVisibility ZeigeFGKVOptionen
        {
            get { return _ZeigeFGKVOptionen; }
            set
            {
                if (value != _ZeigeFGKVOptionen)
                {
                    _ZeigeFGKVOptionen = value;
                    OnPropertyChanged("ZeigeFGKVOptionen");
                }
            }
        }

        public eVisibility ZeigeFGKVOptionenAN
        {
            get { return _ZeigeFGKVOptionenAN; }
            set
            {
                if (value != _ZeigeFGKVOptionenAN)
                {
                    _ZeigeFGKVOptionenAN = value;
                    OnPropertyChanged("ZeigeFGKVOptionenAN");
                }
            }
        }

        public eVisibility Zeige_FGKV_Mindestgrenze
        {
            get { return _Zeige_FGKV_Mindestgrenze; }
            set
            {
                if (value != _Zeige_FGKV_Mindestgrenze)
                {
                    _Zeige_FGKV_Mindestgrenze = value;
                    OnPropertyChanged("Zeige_FGKV_Mindestgrenze");
                }
            }
        }

        public bool SteuerfreiAGEnabled
        {
            get { return _SteuerfreiAGEnabled; }
            set
            {
                if (value != _SteuerfreiAGEnabled)
                {
                    _SteuerfreiAGEnabled = value;
                    OnPropertyChanged("SteuerfreiAGEnabled");
                }
            }
        }


        public eVisibility ZeigeKVEingaben
        {
            get { return _zeigeKVEingaben; }
            set
            {
                if (value != _zeigeKVEingaben)
                {
                    _zeigeKVEingaben = value;
                    OnPropertyChanged("ZeigeKVEingaben");
                }
            }
        }

        public eVisibility ZeigeBeihilfeSatz
        {
            get { return _zeigeBeihilfeSatz; }
            set
            {
                if (value != _zeigeBeihilfeSatz)
                {
                    _zeigeBeihilfeSatz = value;
                    OnPropertyChanged("ZeigeBeihilfeSatz");
                }
            }
        }

        public eVisibility ZeigePKV
        {
            get { return _zeigePKV; }
            set
            {
                if (value != _zeigePKV)
                {
                    _zeigePKV = value;
                    OnPropertyChanged("ZeigePKV");
                }
            }
        }

        public eVisibility ZeigeGKV
        {
            get { return _zeigeGKV; }
            set
            {
                if (value != _zeigeGKV)
                {
                    _zeigeGKV = value;
                    OnPropertyChanged("ZeigeGKV");
                }
            }
        }

        /// <summary>
        /// Stored as given. Setting PKV_BeitragKVGesamt or the Pflege amounts does not update this
        /// total.
        /// </summary>
        public double PKV_GesamtBeitrag
        {
            get { return _PKV_GesamtBeitrag; }
            set
            {
                if (value != _PKV_GesamtBeitrag)
                {
                    _PKV_GesamtBeitrag = value;
                    OnPropertyChanged("PKV_GesamtBeitrag");
                }
            }
        }

        public double PKV_BeitragKVGesamt
        {
            get { return _PKV_BeitragKVGesamt; }
            set
            {
                if (value != _PKV_BeitragKVGesamt)
                {
                    _PKV_BeitragKVGesamt = value;
                    OnPropertyChanged("PKV_BeitragKVGesamt");
                }
            }
        }

        public double PKV_BeitragKomfortleistungen_vor_Ruhestand
        {
            get { return _PKV_BeitragKomfortleistungen_vor_Ruhestand; }
            set
            {
                if (value != _PKV_BeitragKomfortleistungen_vor_Ruhestand)
                {
                    _PKV_BeitragKomfortleistungen_vor_Ruhestand = value;
                    OnPropertyChanged("PKV_BeitragKomfortleistungen_vor_Ruhestand");
                }
            }
        }

        public double PKV_BeitragBasisleistungen_vor_Ruhestand
        {
            get { return _PKV_BeitragBasisleistungen_vor_Ruhestand; }
            set
            {
                if (value != _PKV_BeitragBasisleistungen_vor_Ruhestand)
                {
                    _PKV_BeitragBasisleistungen_vor_Ruhestand = value;
                    OnPropertyChanged("PKV_BeitragBasisleistungen_vor_Ruhestand");
                }
            }
        }

        public double PKV_BeitragKVGesamt_vor_Ruhestand
        {
            get { return _PKV_BeitragKVGesamt_vor_Ruhestand; }
            set
            {
                if (value != _PKV_BeitragKVGesamt_vor_Ruhestand)
                {
                    _PKV_BeitragKVGesamt_vor_Ruhestand = value;
                    OnPropertyChanged("PKV_BeitragKVGesamt_vor_Ruhestand");
                }
            }
        }
        public double PKV_BeitragPflege_vor_Ruhestand
        {
            get { return _PKV_BeitragPflege_vor_Ruhestand; }
            set
            {
                if (value != _PKV_BeitragPflege_vor_Ruhestand)
                {
                    _PKV_BeitragPflege_vor_Ruhestand = value;
                    OnPropertyChanged("PKV_BeitragPflege_vor_Ruhestand");
                }
            }
        }
        public double PKV_BeitragBasisleistungen_Alter_60
        {
            get { return _PKV_BeitragBasisleistungen_Alter_60; }
            set
            {
                if (value != _PKV_BeitragBasisleistungen_Alter_60)
                {
                    _PKV_BeitragBasisleistungen_Alter_60 = value;
                    OnPropertyChanged("PKV_BeitragBasisleistungen_Alter_60");
                }
            }
        }

        /// <summary>
        /// Independent of ZeigePKV: setting ZeigePKV does not change this flag, so the age-60
        /// visibility has to be set on its own.
        /// </summary>
        public eVisibility ZeigeBeitragAlter60
        {
            get { return _zeigeBeitragAlter60; }
            set
            {
                if (value != _zeigeBeitragAlter60)
                {
                    _zeigeBeitragAlter60 = value;
                    OnPropertyChanged("ZeigeBeitragAlter60");
                }
            }
        }


        public double PKV_BeitragKomfortleistungen_Alter_60
        {
            get { return _PKV_BeitragKomfortleistungen_Alter_60; }
            set
            {
                if (value != _PKV_BeitragKomfortleistungen_Alter_60)
                {
                    _PKV_BeitragKomfortleistungen_Alter_60 = value;
                    OnPropertyChanged("PKV_BeitragKomfortleistungen_Alter_60");
                }
            }
        }

        public double PKV_BeitragKVGesamt_Alter_60
        {
            get { return _PKV_BeitragKVGesamt_Alter_60; }
            set
            {
                if (value != _PKV_BeitragKVGesamt_Alter_60)
                {
                    _PKV_BeitragKVGesamt_Alter_60 = value;
                    OnPropertyChanged("PKV_BeitragKVGesamt_Alter_60");
                }
            }
        }

        public double PKV_BeitragPflege_Alter_60
        {
            get { return _PKV_BeitragPflege_Alter_60; }
            set
            {
                if (value != _PKV_BeitragPflege_Alter_60)
                {
                    _PKV_BeitragPflege_Alter_60 = value;
                    OnPropertyChanged("PKV_BeitragPflege_Alter_60");
                }
            }
        }
        #endregion


        #region Methods

        /// <summary>
        /// Returns a new object holding this instance's current values. Only the fields are copied,
        /// so no constructor or setter runs and no change event fires while the copy is made.
        /// </summary>
        public KVErgebnisse DeepCopy()
        {
            // MemberwiseClone copies every field, including those inherited from ViewModelBase, so
            // the clone starts with the same base state as the original.
            KVErgebnisse tmp = (KVErgebnisse)this.MemberwiseClone();
            // ClearEventHandlers runs on the clone only, before the clone is handed out.
            tmp.ClearEventHandlers();
            return tmp;
        }
        #endregion
    }
}
