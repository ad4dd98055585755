using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// One question of the requirement profile: the answer and whether it is a knock-out criterion.
    /// </summary>
    public sealed class AnforderungsprofilFrage : ViewModelBase, IDeepCopy<AnforderungsprofilFrage>
    {
        private bool _ausgewaehlt;
        private bool _ist_KO;
        private int _antwort;
        private eAntwortAnforderungsprofil _antwort2;

        public AnforderungsprofilFrage()
        {
        }

        [XMLParser(0, 1, "")]
        public bool Ausgewaehlt
        {
            get => this._ausgewaehlt;
            set
            {
                if (value == this._ausgewaehlt)
                    return;
                this._ausgewaehlt = value;
                OnPropertyChanged(nameof(Ausgewaehlt));
            }
        }

        /// <summary>
        /// A knock-out question: products that do not meet the answer drop out.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool Ist_KO
        {
            get => this._ist_KO;
            set
            {
                if (value == this._ist_KO)
                    return;
                this._ist_KO = value;
                OnPropertyChanged(nameof(Ist_KO));
            }
        }

        /// <summary>
        /// Index of the answer in the older file format.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int Antwort
        {
            get => this._antwort;
            set
            {
                if (value == this._antwort)
                    return;
                this._antwort = value;
                OnPropertyChanged(nameof(Antwort));
            }
        }

        [XMLParser(0, 1, "")]
        public eAntwortAnforderungsprofil Antwort2
        {
            get => this._antwort2;
            set
            {
                if (value == this._antwort2)
                    return;
                this._antwort2 = value;
                OnPropertyChanged(nameof(Antwort2));
            }
        }

        public void Clear()
        {
            Ausgewaehlt = false;
            Ist_KO = false;
            Antwort = 0;
            Antwort2 = eAntwortAnforderungsprofil.keineAnwort;
        }

        public AnforderungsprofilFrage DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            AnforderungsprofilFrage output = (AnforderungsprofilFrage)this.MemberwiseClone();
            return output;
        }
    }
}
