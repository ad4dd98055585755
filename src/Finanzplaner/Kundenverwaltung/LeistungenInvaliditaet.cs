using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Benefits of a disability contract (Invaliditätsversicherung): the insured pension.
    /// </summary>
    public sealed class LeistungenInvaliditaet : ViewModelBase, IDeepCopy<LeistungenInvaliditaet>
    {
        private string _rente = string.Empty;

        public LeistungenInvaliditaet()
        {
        }

        /// <summary>
        /// Monthly pension as entered (text, as in the exchange formats).
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Rente
        {
            get => this._rente;
            set
            {
                if (value == this._rente)
                    return;
                this._rente = value;
                OnPropertyChanged(nameof(Rente));
            }
        }

        public LeistungenInvaliditaet DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LeistungenInvaliditaet output = (LeistungenInvaliditaet)this.MemberwiseClone();
            return output;
        }
    }
}
