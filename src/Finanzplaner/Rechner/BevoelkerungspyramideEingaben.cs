using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs of the population pyramid: the projection variant and year shown, an optional fixed
    /// comparison (variant and year), and the two age bounds that split young, working and old.
    /// </summary>
    public sealed class BevoelkerungspyramideEingaben : ViewModelBase, IDeepCopy<BevoelkerungspyramideEingaben>
    {
        private bool _VergleichsWert;
        private bool _GrenzenAnzeigen;
        private eVariante _VarianteVergleich;
        private int _JahrVergleich = DateTime.Today.Year;
        private eVariante _Variante;
        private int _Jahr = DateTime.Today.Year;
        private bool _UeberschussAnzeigen;
        private int _AlterGruppe1 = 20;
        private int _AlterGruppe2 = 67;

        public BevoelkerungspyramideEingaben()
        {
        }

        /// <summary>
        /// Shows the comparison year and variant beside the current one.
        /// </summary>
        [XMLParser]
        public bool VergleichsWert
        {
            get { return _VergleichsWert; }
            set
            {
                if (_VergleichsWert != value)
                {
                    _VergleichsWert = value;
                    OnPropertyChanged("VergleichsWert");
                }
            }
        }

        /// <summary>
        /// Draws the two age bounds into the pyramid.
        /// </summary>
        [XMLParser]
        public bool GrenzenAnzeigen
        {
            get { return _GrenzenAnzeigen; }
            set
            {
                if (_GrenzenAnzeigen != value)
                {
                    _GrenzenAnzeigen = value;
                    OnPropertyChanged("GrenzenAnzeigen");
                }
            }
        }

        [XMLParser]
        public eVariante VarianteVergleich
        {
            get { return _VarianteVergleich; }
            set
            {
                if (_VarianteVergleich != value)
                {
                    _VarianteVergleich = value;
                    OnPropertyChanged("VarianteVergleich");
                }
            }
        }

        [XMLParser]
        public int JahrVergleich
        {
            get { return _JahrVergleich; }
            set
            {
                if (_JahrVergleich != value)
                {
                    _JahrVergleich = value;
                    OnPropertyChanged("JahrVergleich");
                }
            }
        }

        /// <summary>
        /// Variant of the projection (births, life expectancy, migration).
        /// </summary>
        [XMLParser]
        public eVariante Variante
        {
            get { return _Variante; }
            set
            {
                if (_Variante != value)
                {
                    _Variante = value;
                    OnPropertyChanged("Variante");
                }
            }
        }

        /// <summary>
        /// Year shown, 1950 to 2060.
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
        /// Marks the surplus of women or men per age.
        /// </summary>
        [XMLParser]
        public bool UeberschussAnzeigen
        {
            get { return _UeberschussAnzeigen; }
            set
            {
                if (_UeberschussAnzeigen != value)
                {
                    _UeberschussAnzeigen = value;
                    OnPropertyChanged("UeberschussAnzeigen");
                }
            }
        }

        /// <summary>
        /// First age of the working-age group.
        /// </summary>
        [XMLParser]
        public int AlterGruppe1
        {
            get { return _AlterGruppe1; }
            set
            {
                if (_AlterGruppe1 != value)
                {
                    _AlterGruppe1 = value;
                    OnPropertyChanged("AlterGruppe1");
                }
            }
        }

        /// <summary>
        /// First age of the old-age group.
        /// </summary>
        [XMLParser]
        public int AlterGruppe2
        {
            get { return _AlterGruppe2; }
            set
            {
                if (_AlterGruppe2 != value)
                {
                    _AlterGruppe2 = value;
                    OnPropertyChanged("AlterGruppe2");
                }
            }
        }

        public BevoelkerungspyramideEingaben DeepCopy()
        {
            var copy = (BevoelkerungspyramideEingaben)MemberwiseClone();
            copy.ClearEventHandlers();
            return copy;
        }
    }
}
