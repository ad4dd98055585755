using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// One object or risk a non-pension contract may cover (a vehicle, an animal, a property, a flat
    /// or a special risk such as an oil tank) and whether it is covered.
    /// </summary>
    public sealed class VersicherteRisikoEintrag : ViewModelBase, IDeepCopy<VersicherteRisikoEintrag>
    {
        private int _iD;
        private string _objectFP24ID = string.Empty;
        private eVersichertesRisiko _versichertesRisiko;
        private bool _aktiv;
        private string _iDString = string.Empty;

        public VersicherteRisikoEintrag()
        {
        }

        [XMLParser(0, 1, "")]
        public int ID
        {
            get => this._iD;
            set
            {
                if (value == this._iD)
                    return;
                this._iD = value;
                OnPropertyChanged(nameof(ID));
            }
        }

        /// <summary>
        /// FP24ID of the covered object in the case; empty for a risk without object.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string ObjectFP24ID
        {
            get => this._objectFP24ID;
            set
            {
                if (value == this._objectFP24ID)
                    return;
                this._objectFP24ID = value;
                OnPropertyChanged(nameof(ObjectFP24ID));
            }
        }

        [XMLParser(0, 1, "")]
        public eVersichertesRisiko VersichertesRisiko
        {
            get => this._versichertesRisiko;
            set
            {
                if (value == this._versichertesRisiko)
                    return;
                this._versichertesRisiko = value;
                OnPropertyChanged(nameof(VersichertesRisiko));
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
        /// The object as shown next to the check box.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string IDString
        {
            get => this._iDString;
            set
            {
                if (value == this._iDString)
                    return;
                this._iDString = value;
                OnPropertyChanged(nameof(IDString));
            }
        }

        public VersicherteRisikoEintrag DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            VersicherteRisikoEintrag output = (VersicherteRisikoEintrag)this.MemberwiseClone();
            return output;
        }
    }
}
