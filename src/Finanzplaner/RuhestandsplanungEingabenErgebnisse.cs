/*
 * Holds the display state that RuhestandsplanungEingaben derives from its inputs: seven
 * visibilities, the Sparrate label and the hint text for the chosen display. Each setter stores a
 * new value and raises a change notification only when the value actually changes. The values are
 * written by the Eingaben setters and its SetSwitchSeitenstand and InitAufteilung methods, not by
 * this class. Most visibilities start Collapsed, while ZeigeRuhestandsdisplay and
 * ZeigeRuhestandsdisplayErgebnisse start at the enum's default value.
 */
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// One instance is created by each RuhestandsplanungEingaben constructor and shared by its
    /// memberwise copies.
    /// </summary>
    public sealed class RuhestandsplanungEingabenErgebnisse : ViewModelBase
    {
        #region Privat
        /// <summary>
        /// Not initialized, so it holds the enum default until ZeigePlanung first changes.
        /// </summary>
        private eVisibility zeigeRuhestandsdisplay;
        private eVisibility zeigeRuhestandsdisplayErgebnisse;
        private eVisibility zeigeRuhestandsplanung = eVisibility.Collapsed;
        /// <summary>
        /// Empty until InitAufteilung sets it, which happens during the Eingaben constructor.
        /// </summary>
        private string beschriftungSparrate = "";
        private string hinweisAnsicht = string.Empty;

        private eVisibility zeigeSparrateDynamik = eVisibility.Collapsed;
        private eVisibility zeigeEinmalanlage = eVisibility.Collapsed; 
        private eVisibility zeigeFazitWunschsparrate = eVisibility.Collapsed;
        private eVisibility zeigeBruttoEinkuenfteDisplay = eVisibility.Collapsed;
        #endregion

        #region Constructor

        public RuhestandsplanungEingabenErgebnisse()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set opposite to ZeigeRuhestandsplanung by the ZeigePlanung setter.
        /// </summary>
        public eVisibility ZeigeRuhestandsdisplay
        {
            get
            {
                return zeigeRuhestandsdisplay;
            }
            set
            {
                if (this.zeigeRuhestandsdisplay != value)
                {
                    this.zeigeRuhestandsdisplay = value;
                    OnPropertyChanged("ZeigeRuhestandsdisplay");
                }
            }
        }

        public eVisibility ZeigeRuhestandsplanung
        {
            get
            {
                return zeigeRuhestandsplanung;
            }
            set
            {
                if (zeigeRuhestandsplanung != value)
                {
                    zeigeRuhestandsplanung = value;
                    OnPropertyChanged("ZeigeRuhestandsplanung");
                }
            }
        }

        /// <summary>
        /// Holds one of the two labels that InitAufteilung chooses from EinmalanlageAktiv.
        /// </summary>
        public string BeschriftungSparrate
        {
            get
            {
                return beschriftungSparrate;
            }

            set
            {
                if (value != beschriftungSparrate)
                {
                    beschriftungSparrate = value;
                    OnPropertyChanged("BeschriftungSparrate");
                }
            }
        }

        /// <summary>
        /// Text for the current SwitchValue. Values without a text get an empty string.
        /// </summary>
        public string HinweisAnsicht
        {
            get
            {
                return hinweisAnsicht;
            }
            set
            {
                if (value != hinweisAnsicht)
                {
                    hinweisAnsicht = value;
                    OnPropertyChanged("HinweisAnsicht");
                }
            }
        }

        #region Spardynamik-Anzeige
        public eVisibility ZeigeSparrateDynamik
        {
            get
            {
                return zeigeSparrateDynamik;
            }

            set
            {
                if (value != this.zeigeSparrateDynamik)
                {
                    zeigeSparrateDynamik = value;
                    OnPropertyChanged("ZeigeSparrateDynamik");
                }
            }
        }
        #endregion

        #region Einmalanlage-Anzeige
        public eVisibility ZeigeEinmalanlage
        {
            get
            {
                return zeigeEinmalanlage;
            }

            set
            {
                if (value != this.zeigeEinmalanlage)
                {
                    zeigeEinmalanlage = value;
                    OnPropertyChanged("ZeigeEinmalanlage");
                }
            }
        }
        #endregion

        #region Fazitanzeige
        /// <summary>
        /// Collapsed while Wunschsparrate is 0 and Visible otherwise, updated only when
        /// Wunschsparrate changes.
        /// </summary>
        public eVisibility ZeigeFazitWunschsparrate
        {
            get
            {
                return zeigeFazitWunschsparrate;
            }

            set
            {
                if (value != this.zeigeFazitWunschsparrate)
                {
                    zeigeFazitWunschsparrate = value;
                    OnPropertyChanged("ZeigeFazitWunschsparrate");
                }
            }
        }

        /// <summary>
        /// Visible for the zero value, Versorgungssituation and Klassisch, and collapsed for the
        /// other display values.
        /// </summary>
        public eVisibility ZeigeRuhestandsdisplayErgebnisse
        {
            get
            {
                return zeigeRuhestandsdisplayErgebnisse;
            }
            set
            {
                if (value != zeigeRuhestandsdisplayErgebnisse)
                {
                    zeigeRuhestandsdisplayErgebnisse = value;
                    OnPropertyChanged("ZeigeRuhestandsdisplayErgebnisse");
                }
            }
        }

        /// <summary>
        /// Collapsed only for Versorgungssituation, which matches its Collapsed starting value.
        /// </summary>
        public eVisibility ZeigeBruttoEinkuenfteDisplay
        {
            get
            {
                return zeigeBruttoEinkuenfteDisplay;
            }
            set
            {
                if (value != zeigeBruttoEinkuenfteDisplay)
                {
                    zeigeBruttoEinkuenfteDisplay = value;
                    OnPropertyChanged("ZeigeBruttoEinkuenfteDisplay");
                }
            }
        }
        #endregion
        #endregion 
    }
}
