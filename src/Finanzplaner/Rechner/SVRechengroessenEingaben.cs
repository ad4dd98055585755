using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs of the social-insurance figures screen: the two years whose figures are set side by side
    /// (RG and RG2 of the results, with their difference); by default the last year the tables hold
    /// and the year before.
    /// </summary>
    public sealed class SVRechengroessenEingaben : ViewModelBase, IDeepCopy<SVRechengroessenEingaben>
    {
        private int _Jahr = Rechengroessen.LetztesJahr;
        private int _Vergleichsjahr = Rechengroessen.LetztesJahr - 1;

        public SVRechengroessenEingaben()
        {
        }

        /// <summary>
        /// Year of the first column (RG).
        /// </summary>
        [XMLParser]
        public int Jahr
        {
            get { return _Jahr; }
            set
            {
                if (_Jahr != value)
                {
                    _Jahr = value;
                    OnPropertyChanged("Jahr");
                }
            }
        }

        /// <summary>
        /// Year of the second column (RG2).
        /// </summary>
        [XMLParser]
        public int Vergleichsjahr
        {
            get { return _Vergleichsjahr; }
            set
            {
                if (_Vergleichsjahr != value)
                {
                    _Vergleichsjahr = value;
                    OnPropertyChanged("Vergleichsjahr");
                }
            }
        }

        public SVRechengroessenEingaben DeepCopy()
        {
            var copy = (SVRechengroessenEingaben)MemberwiseClone();
            copy.ClearEventHandlers();
            return copy;
        }
    }
}
