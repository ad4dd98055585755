/*
 * Holds twelve yield figures as bindable doubles: five money-market rates by term and seven
 * Pfandbrief rates by maturity band. Each setter stores a value only when it differs by != from
 * the current one, then calls OnPropertyChanged, inherited from ViewModelBase, with the property's
 * name. Every property carries the same XMLParser(0, 1, "") attribute, which this class never
 * reads itself.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// There is no constructor, so every rate starts at 0.0 until assigned. An unassigned rate
    /// cannot be told apart from a real rate of zero.
    /// </summary>
    public sealed class VorfaelligkeitsrechnerRenditen : ViewModelBase
    {
        #region Publics
        /// <summary>
        /// The XMLParser arguments are identical on all twelve properties, so no property differs
        /// from another by these arguments.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Geldmarkt1Monat
        {
            get { return _geldmarkt1Monat; }
            set
            {
                // Because NaN != NaN is true, assigning NaN notifies on every set. Assigning the
                // number already stored never notifies.
                if (value != _geldmarkt1Monat)
                {
                    _geldmarkt1Monat = value;
                    OnPropertyChanged("Geldmarkt1Monat");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double Geldmarkt3Monate
        {
            get { return _geldmarkt3Monate; }
            set
            {
                if (value != _geldmarkt3Monate)
                {
                    _geldmarkt3Monate = value;
                    OnPropertyChanged("Geldmarkt3Monate");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double Geldmarkt6Monate
        {
            get { return _geldmarkt6Monate; }
            set
            {
                if (value != _geldmarkt6Monate)
                {
                    _geldmarkt6Monate = value;
                    OnPropertyChanged("Geldmarkt6Monate");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double Geldmarkt9Monate
        {
            get { return _geldmarkt9Monate; }
            set
            {
                if (value != _geldmarkt9Monate)
                {
                    _geldmarkt9Monate = value;
                    OnPropertyChanged("Geldmarkt9Monate");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double Geldmarkt12Monate
        {
            get { return _geldmarkt12Monate; }
            set
            {
                if (value != _geldmarkt12Monate)
                {
                    _geldmarkt12Monate = value;
                    OnPropertyChanged("Geldmarkt12Monate");
                }
            }
        }
        /// <summary>
        /// The Pfandbrief bands run in one-year steps, 1 to 2 up to 4 to 5 years, then 7 to 8 up to
        /// 9 to 10 years.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Pfandbriefe1bis2Jahre
        {
            get { return _pfandbriefe1bis2Jahre; }
            set
            {
                if (value != _pfandbriefe1bis2Jahre)
                {
                    _pfandbriefe1bis2Jahre = value;
                    OnPropertyChanged("Pfandbriefe1bis2Jahre");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double Pfandbriefe2bis3Jahre
        {
            get { return _pfandbriefe2bis3Jahre; }
            set
            {
                if (value != _pfandbriefe2bis3Jahre)
                {
                    _pfandbriefe2bis3Jahre = value;
                    OnPropertyChanged("Pfandbriefe2bis3Jahre");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double Pfandbriefe3bis4Jahre
        {
            get { return _pfandbriefe3bis4Jahre; }
            set
            {
                if (value != _pfandbriefe3bis4Jahre)
                {
                    _pfandbriefe3bis4Jahre = value;
                    OnPropertyChanged("Pfandbriefe3bis4Jahre");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double Pfandbriefe4bis5Jahre
        {
            get { return _pfandbriefe4bis5Jahre; }
            set
            {
                if (value != _pfandbriefe4bis5Jahre)
                {
                    _pfandbriefe4bis5Jahre = value;
                    OnPropertyChanged("Pfandbriefe4bis5Jahre");
                }
            }
        }
        /// <summary>
        /// This band follows the 4-to-5-year band directly; this class has no property for 5 to 7
        /// years.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Pfandbriefe7bis8Jahre
        {
            get { return _pfandbriefe7bis8Jahre; }
            set
            {
                if (value != _pfandbriefe7bis8Jahre)
                {
                    _pfandbriefe7bis8Jahre = value;
                    OnPropertyChanged("Pfandbriefe7bis8Jahre");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double Pfandbriefe8bis9Jahre
        {
            get { return _pfandbriefe8bis9Jahre; }
            set
            {
                if (value != _pfandbriefe8bis9Jahre)
                {
                    _pfandbriefe8bis9Jahre = value;
                    OnPropertyChanged("Pfandbriefe8bis9Jahre");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double Pfandbriefe9bis10Jahre
        {
            get { return _pfandbriefe9bis10Jahre; }
            set
            {
                if (value != _pfandbriefe9bis10Jahre)
                {
                    _pfandbriefe9bis10Jahre = value;
                    OnPropertyChanged("Pfandbriefe9bis10Jahre");
                }
            }
        }

        #endregion
        #region Attribute
        /// <summary>
        /// These are the backing fields, default 0.0. Within this class each is written only by its
        /// own property's setter.
        /// </summary>
        double _geldmarkt1Monat;
        double _geldmarkt3Monate;
        double _geldmarkt6Monate;
        double _geldmarkt9Monate;
        double _geldmarkt12Monate;
        double _pfandbriefe1bis2Jahre;
        double _pfandbriefe2bis3Jahre;
        double _pfandbriefe3bis4Jahre;
        double _pfandbriefe4bis5Jahre;
        double _pfandbriefe7bis8Jahre;
        double _pfandbriefe8bis9Jahre;
        double _pfandbriefe9bis10Jahre;
        #endregion
    }
}
