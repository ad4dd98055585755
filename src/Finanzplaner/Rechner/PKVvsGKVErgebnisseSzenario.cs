/*
 * Holds the displayed results of one scenario in the PKV-versus-GKV comparison. These are its
 * labels, the PKV contributions split into basic, comfort and care parts at age 60 and before
 * retirement, the GKV additional contribution before retirement, visibility switches for the view,
 * an advantage text and the results of a Günstigerprüfung. Every property is a plain field
 * accessor without checks or notifications, so the code that fills the object sets every value.
 * Only GP is created by the constructor; the strings stay null and the numbers zero until
 * assigned.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.InvestitionsRechner;


namespace Finanzplaner.Rechner
{
    public sealed class PKVvsGKVErgebnisseSzenario
    {
        /// <summary>
        /// Long and short label of the scenario, both null until set.
        /// </summary>
        private string _Beschriftung;
        private string _BeschriftungKurz;
        /// <summary>
        /// PKV contributions at age 60 split into basic, comfort and care; the KVGesamt value is
        /// stored on its own and is not computed from these parts here.
        /// </summary>
        private double _PKV_BeitragBasisleistungen_Alter_60;

        private double _PKV_BeitragKomfortleistungen_Alter_60;

        private double _PKV_BeitragKVGesamt_Alter_60;

        private double _PKV_BeitragPflege_Alter_60;

        /// <summary>
        /// Visibility of the age-60 block, holding the enum's zero value until set.
        /// </summary>
        private eVisibility _ZeigeBeitragAlter60;

        /// <summary>
        /// Same split of the PKV contribution for the time just before retirement.
        /// </summary>
        private double _PKV_BeitragBasisleistungen_vor_Ruhestand;

        private double _PKV_BeitragKomfortleistungen_vor_Ruhestand;

        private double _PKV_BeitragKVGesamt_vor_Ruhestand;

        private double _PKV_BeitragPflege_vor_Ruhestand;

        /// <summary>
        /// GKV additional contribution for the same period before retirement.
        /// </summary>
        private double _GKV_BeitragZV_vor_Ruhestand;

        /// <summary>
        /// Switch the PKV and the GKV input rows in the list of special features independently of
        /// each other.
        /// </summary>
        private eVisibility _ZeigePKVEingaben;

        private eVisibility _ZeigeGKVEingaben;

        /// <summary>
        /// Text naming the advantage, set from outside this class.
        /// </summary>
        private string _Vorteil;

        private GuenstigerpruefungErgebnisse _GP;

        /// <summary>
        /// Creates GP so it is non-null unless a caller later assigns null.
        /// </summary>
        public PKVvsGKVErgebnisseSzenario()
        {
            this.GP = new GuenstigerpruefungErgebnisse();
        }

        /// <summary>
        /// Beschriftung
        /// </summary>
        public string Beschriftung
        {
            get
            {
                return this._Beschriftung;
            }
            set
            {
                this._Beschriftung = value;
            }
        }

        /// <summary>
        /// Beschriftung kurz
        /// </summary>
        public string BeschriftungKurz
        {
            get
            {
                return this._BeschriftungKurz;
            }
            set
            {
                this._BeschriftungKurz = value;
            }
        }

        /// <summary>
        /// PKV Beitrag im Alter von 60
        /// </summary>
        public double PKV_BeitragBasisleistungen_Alter_60
        {
            get
            {
                return this._PKV_BeitragBasisleistungen_Alter_60;
            }
            set
            {
                this._PKV_BeitragBasisleistungen_Alter_60 = value;
            }
        }

        /// <summary>
        /// PKV Beitrag im Alter von 60
        /// </summary>
        public double PKV_BeitragKomfortleistungen_Alter_60
        {
            get
            {
                return this._PKV_BeitragKomfortleistungen_Alter_60;
            }
            set
            {
                this._PKV_BeitragKomfortleistungen_Alter_60 = value;
            }
        }

        /// <summary>
        /// PKV Beitrag im Alter von 60
        /// </summary>
        public double PKV_BeitragKVGesamt_Alter_60
        {
            get
            {
                return this._PKV_BeitragKVGesamt_Alter_60;
            }
            set
            {
                this._PKV_BeitragKVGesamt_Alter_60 = value;
            }
        }

        /// <summary>
        /// PKV Beitrag im Alter von 60
        /// </summary>
        public double PKV_BeitragPflege_Alter_60
        {
            get
            {
                return this._PKV_BeitragPflege_Alter_60;
            }
            set
            {
                this._PKV_BeitragPflege_Alter_60 = value;
            }
        }

        /// <summary>
        /// Zeige den Beitrag im Alter von 60
        /// </summary>
        public eVisibility ZeigeBeitragAlter60
        {
            get
            {
                return this._ZeigeBeitragAlter60;
            }
            set
            {
                this._ZeigeBeitragAlter60 = value;
            }
        }

        /// <summary>
        /// PKV Basisleistung vor dem Rentenbezug
        /// </summary>
        public double PKV_BeitragBasisleistungen_vor_Ruhestand
        {
            get
            {
                return this._PKV_BeitragBasisleistungen_vor_Ruhestand;
            }
            set
            {
                this._PKV_BeitragBasisleistungen_vor_Ruhestand = value;
            }
        }

        /// <summary>
        /// PKVKomfortleistungen vor Rentenbezug
        /// </summary>
        public double PKV_BeitragKomfortleistungen_vor_Ruhestand
        {
            get
            {
                return this._PKV_BeitragKomfortleistungen_vor_Ruhestand;
            }
            set
            {
                this._PKV_BeitragKomfortleistungen_vor_Ruhestand = value;
            }
        }

        /// <summary>
        /// PKV Beitrag gesamt vor Ruhestand
        /// </summary>
        public double PKV_BeitragKVGesamt_vor_Ruhestand
        {
            get
            {
                return this._PKV_BeitragKVGesamt_vor_Ruhestand;
            }
            // Like the age-60 total, this value is not derived from the three parts in this class.
            set
            {
                this._PKV_BeitragKVGesamt_vor_Ruhestand = value;
            }
        }

        /// <summary>
        /// PKV Pflegeleistung vor Ruhestand
        /// </summary>
        public double PKV_BeitragPflege_vor_Ruhestand
        {
            get
            {
                return this._PKV_BeitragPflege_vor_Ruhestand;
            }
            set
            {
                this._PKV_BeitragPflege_vor_Ruhestand = value;
            }
        }

        /// <summary>
        /// GKV Zusatzbeitrag vor Ruhestand
        /// </summary>
        public double GKV_BeitragZV_vor_Ruhestand
        {
            get
            {
                return this._GKV_BeitragZV_vor_Ruhestand;
            }
            set
            {
                this._GKV_BeitragZV_vor_Ruhestand = value;
            }
        }

        /// <summary>
        /// Soll die PKV-Eingaben in der Besonderheitenliste angezeigt werden
        /// </summary>
        public eVisibility ZeigePKVEingaben
        {
            get
            {
                return this._ZeigePKVEingaben;
            }
            set
            {
                this._ZeigePKVEingaben = value;
            }
        }

        /// <summary>
        /// Soll die GKV-Eingaben in der Besonderheitenliste angezeigt werden
        /// </summary>
        public eVisibility ZeigeGKVEingaben
        {
            get
            {
                return this._ZeigeGKVEingaben;
            }
            set
            {
                this._ZeigeGKVEingaben = value;
            }
        }

        /// <summary>
        /// Vorteil
        /// </summary>
        public string Vorteil
        {
            get
            {
                return this._Vorteil;
            }
            set
            {
                this._Vorteil = value;
            }
        }

        /// <summary>
        /// Ergebnisse der Günstigerprüfung
        /// </summary>
        public GuenstigerpruefungErgebnisse GP
        {
            get
            {
                return this._GP;
            }
            // Replaces the whole result object, dropping the one created in the constructor.
            set
            {
                this._GP = value;
            }
        }
    }
}
