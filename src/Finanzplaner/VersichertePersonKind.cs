using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// Whether one child of the case is insured under a contract; the child is named by its FP24ID.
    /// </summary>
    public sealed class VersichertePersonKind : ViewModelBase, IDeepCopy<VersichertePersonKind>
    {
        private string _kindFP24ID = string.Empty;
        private bool _aktiv;
        private string _stringId = string.Empty;

        public VersichertePersonKind()
        {
        }

        [XMLParser(0, 1, "")]
        public string KindFP24ID
        {
            get => this._kindFP24ID;
            set
            {
                if (value == this._kindFP24ID)
                    return;
                this._kindFP24ID = value;
                OnPropertyChanged(nameof(KindFP24ID));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Aktiv
        {
            get => this._aktiv;
            set
            {
                if (value == this._aktiv)
                    return;
                this._aktiv = value;
                OnPropertyChanged(nameof(Aktiv));
            }
        }

        /// <summary>
        /// The child's name as shown next to the check box.
        /// </summary>
        public string StringId
        {
            get => this._stringId;
            set
            {
                if (value == this._stringId)
                    return;
                this._stringId = value;
                OnPropertyChanged(nameof(StringId));
            }
        }

        private VersichertePersonKindErgebnisse _ergebnisse = new VersichertePersonKindErgebnisse();

        /// <summary>
        /// Name and birth date of the child.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public VersichertePersonKindErgebnisse Ergebnisse => this._ergebnisse;

        public VersichertePersonKind DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            VersichertePersonKind output = (VersichertePersonKind)this.MemberwiseClone();
            output._ergebnisse = new VersichertePersonKindErgebnisse { VollerName = this._ergebnisse.VollerName, Geburtsdatum = this._ergebnisse.Geburtsdatum };
            return output;
        }
    }
}
