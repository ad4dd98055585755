/*
 * Wraps a single bindable visibility flag, ZeigeEingabenTarifvertrag. It starts Collapsed and
 * notifies only when its value changes, and DeepCopy returns a clone of it.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;


namespace Finanzplaner.Kundenverwaltung
{
    public sealed class bAVAngabenErgebnisse : ViewModelBase, IDeepCopy<bAVAngabenErgebnisse>
    {
        #region private Felder

        private eVisibility _zeigeEingabenTarifvertrag = eVisibility.Collapsed;

        #endregion


        #region Allgemeines

        /// <summary>
        /// The memberwise clone keeps the current flag value, and then ClearEventHandlers runs on
        /// the clone only.
        /// </summary>
        public bAVAngabenErgebnisse DeepCopy()
        {
            bAVAngabenErgebnisse tmp = (bAVAngabenErgebnisse)this.MemberwiseClone();
            tmp.ClearEventHandlers();
            return tmp;
        }
        #endregion

        #region SV-Angaben

        public eVisibility ZeigeEingabenTarifvertrag
        {
            get { return _zeigeEingabenTarifvertrag; }
            set
            {
                if (value != _zeigeEingabenTarifvertrag)
                {
                    _zeigeEingabenTarifvertrag = value;
                    OnPropertyChanged("ZeigeEingabenTarifvertrag");
                }
            }
        }

        #endregion
    }
}
