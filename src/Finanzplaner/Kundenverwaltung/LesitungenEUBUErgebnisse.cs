using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Display results of LeistungenEUBU (the class name is spelt so by all callers).
    /// </summary>
    public sealed class LesitungenEUBUErgebnisse : ViewModelBase, IDeepCopy<LesitungenEUBUErgebnisse>
    {
        private ePflegeStufe _leistungAbPflegeStufe;

        public LesitungenEUBUErgebnisse()
        {
        }

        /// <summary>
        /// The care level from which the cover pays, as shown.
        /// </summary>
        public ePflegeStufe LeistungAbPflegeStufe
        {
            get => this._leistungAbPflegeStufe;
            set
            {
                if (value == this._leistungAbPflegeStufe)
                    return;
                this._leistungAbPflegeStufe = value;
                OnPropertyChanged(nameof(LeistungAbPflegeStufe));
            }
        }

        public LesitungenEUBUErgebnisse DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LesitungenEUBUErgebnisse output = (LesitungenEUBUErgebnisse)this.MemberwiseClone();
            return output;
        }
    }
}
