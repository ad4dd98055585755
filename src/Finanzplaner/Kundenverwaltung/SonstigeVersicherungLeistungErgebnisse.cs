using System;
using System.Collections.Generic;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Display state of the benefits of a contract.
    /// </summary>
    public sealed class SonstigeVersicherungLeistungErgebnisse : ViewModelBase, IDeepCopy<SonstigeVersicherungLeistungErgebnisse>
    {
        private eVisibility _zeigeLeistungsErfassung = eVisibility.Visible;

        public SonstigeVersicherungLeistungErgebnisse()
        {
        }

        /// <summary>
        /// Whether the benefit inputs are shown (not for lines without benefits of their own).
        /// </summary>
        public eVisibility ZeigeLeistungsErfassung
        {
            get => this._zeigeLeistungsErfassung;
            set
            {
                if (value == this._zeigeLeistungsErfassung)
                    return;
                this._zeigeLeistungsErfassung = value;
                OnPropertyChanged(nameof(ZeigeLeistungsErfassung));
            }
        }

        public SonstigeVersicherungLeistungErgebnisse DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            SonstigeVersicherungLeistungErgebnisse output = (SonstigeVersicherungLeistungErgebnisse)this.MemberwiseClone();
            return output;
        }
    }
}
