/*
 * A single result row holding von, a numeric Wert and a visibility switch, copyable through
 * DeepCopy.
 */
using Finanzplaner.Ressourcen;
using Finanzplaner.Data;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public sealed class UnfallTarifEingabenZeileErgebnis : ViewModelBase, IDeepCopy<UnfallTarifEingabenZeileErgebnis>
    {
        int _von;
        public int von
        {
            get { return _von; }
            set { _von = value; }
        }
        double _Wert;
        public double Wert
        {
            get { return _Wert; }
            set { _Wert = value; }
        }
        eVisibility _ZeigeWert;
        public eVisibility ZeigeWert
        {
            get { return _ZeigeWert; }
            set { _ZeigeWert = value; }
        }
        /// <summary>
        /// A shallow MemberwiseClone suffices for von and Wert because they are plain numbers. The
        /// two handler calls then act on the clone, not on this instance.
        /// </summary>
        public UnfallTarifEingabenZeileErgebnis DeepCopy()
        {
            UnfallTarifEingabenZeileErgebnis rv = (UnfallTarifEingabenZeileErgebnis)this.MemberwiseClone();
            rv.ClearEventHandlers();
            rv.RemoveEventHandlers();
            return rv;
        }
    }
}
