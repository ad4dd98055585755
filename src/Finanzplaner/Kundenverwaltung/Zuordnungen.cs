using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// For whom the single calculators and the asset overview (VSA) of a case calculate: client,
    /// partner or both.
    /// </summary>
    public sealed class Zuordnungen : ViewModelBase, IDeepCopy<Zuordnungen>
    {
        private eZuordnung _einzelrechnerZuordnung = eZuordnung.Kunde;
        private eZuordnung _vSA = eZuordnung.Beide;

        public Zuordnungen()
        {
        }

        [XMLParser(0, 1, "")]
        public eZuordnung EinzelrechnerZuordnung
        {
            get => this._einzelrechnerZuordnung;
            set
            {
                if (value == this._einzelrechnerZuordnung)
                    return;
                this._einzelrechnerZuordnung = value;
                OnPropertyChanged(nameof(EinzelrechnerZuordnung));
            }
        }

        [XMLParser(0, 1, "")]
        public eZuordnung VSA
        {
            get => this._vSA;
            set
            {
                if (value == this._vSA)
                    return;
                this._vSA = value;
                OnPropertyChanged(nameof(VSA));
            }
        }

        public Zuordnungen DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Zuordnungen output = (Zuordnungen)this.MemberwiseClone();
            return output;
        }
    }
}
