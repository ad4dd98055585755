using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Benefits of a basic-ability insurance (Grundfähigkeitsversicherung).
    /// </summary>
    public sealed class LeistungenGrundfaehigkeit : ViewModelBase, IDeepCopy<LeistungenGrundfaehigkeit>
    {
        private double _rente;
        private eEMLeistung _leistungAb;

        public LeistungenGrundfaehigkeit()
        {
        }

        /// <summary>
        /// Monthly pension.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Rente
        {
            get => this._rente;
            set
            {
                if (value.Equals(this._rente))
                    return;
                this._rente = value;
                OnPropertyChanged(nameof(Rente));
            }
        }

        /// <summary>
        /// From which reduced earning capacity the pension is paid.
        /// </summary>
        [XMLParser(0, 1, "")]
        public eEMLeistung LeistungAb
        {
            get => this._leistungAb;
            set
            {
                if (value == this._leistungAb)
                    return;
                this._leistungAb = value;
                OnPropertyChanged(nameof(LeistungAb));
            }
        }

        public LeistungenGrundfaehigkeit DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LeistungenGrundfaehigkeit output = (LeistungenGrundfaehigkeit)this.MemberwiseClone();
            return output;
        }
    }
}
