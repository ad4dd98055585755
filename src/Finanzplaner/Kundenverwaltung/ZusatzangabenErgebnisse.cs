using System;
using System.Collections.Generic;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The body-mass index worked out from Zusatzangaben.Gewicht and KoerperGroesse.
    /// </summary>
    public sealed class ZusatzangabenErgebnisse : ViewModelBase, IDeepCopy<ZusatzangabenErgebnisse>
    {
        private double _bMI;
        private string _bMIText = string.Empty;
        private string _bMITTT = string.Empty;

        public ZusatzangabenErgebnisse()
        {
        }

        public double BMI
        {
            get => this._bMI;
            set
            {
                if (Equals(value, this._bMI))
                    return;
                this._bMI = value;
                OnPropertyChanged(nameof(BMI));
            }
        }

        /// <summary>
        /// The WHO class of the BMI, e.g. "Normalgewicht".
        /// </summary>
        public string BMIText
        {
            get => this._bMIText;
            set
            {
                if (value == this._bMIText)
                    return;
                this._bMIText = value;
                OnPropertyChanged(nameof(BMIText));
            }
        }

        /// <summary>
        /// Tooltip: how the BMI was worked out.
        /// </summary>
        public string BMITTT
        {
            get => this._bMITTT;
            set
            {
                if (value == this._bMITTT)
                    return;
                this._bMITTT = value;
                OnPropertyChanged(nameof(BMITTT));
            }
        }

        public ZusatzangabenErgebnisse DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            ZusatzangabenErgebnisse output = (ZusatzangabenErgebnisse)this.MemberwiseClone();
            return output;
        }
    }
}
