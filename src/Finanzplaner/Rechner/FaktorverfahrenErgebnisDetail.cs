/*
 * Holds nine double values of one result in mutable properties, each backed by its own private
 * field, with no computation, validation or rounding. A caller creates it with the parameterless
 * constructor, sets the properties it needs and later reads them back. Any value never set stays
 * 0.0, so a reader cannot tell an unset value from a real zero.
 */
namespace Finanzplaner.Rechner
{
    public sealed class FaktorverfahrenErgebnisDetail
    {
        /// <summary>
        /// Each field backs the property with the same words in underscore form, such as
        /// nettoStkl4MitFaktor for Netto_Stkl4_mit_Faktor; every setter writes only its own field.
        /// </summary>
        private double nettoAktuell;
        private double steuernStkl4OhneFaktor;
        private double steuernStkl4MitFaktor;
        private double nettoStkl3;
        private double nettoStkl4MitFaktor;
        private double nettoStkl4OhneFaktor;
        private double nettoStkl5;
        private double steuernStkl3;
        private double steuernStkl5;

        /// <summary>
        /// Leaves every field at 0.0; values are filled in afterwards through the setters.
        /// </summary>
        public FaktorverfahrenErgebnisDetail()
        {
        }

        /// <summary>
        /// Setters accept any double, including negative values, NaN or infinity, and store it
        /// unchanged; getters return the last stored value.
        /// </summary>
        public double Netto_aktuell
        {
            get
            {
                return this.nettoAktuell;
            }
            set
            {
                this.nettoAktuell = value;
            }
        }

        /// <summary>
        /// The Stkl4 values come in ohne_Faktor and mit_Faktor pairs, for both Steuern and Netto,
        /// so the two can be compared side by side.
        /// </summary>
        public double Steuern_Stkl4_ohne_Faktor
        {
            get
            {
                return this.steuernStkl4OhneFaktor;
            }
            set
            {
                this.steuernStkl4OhneFaktor = value;
            }
        }

        public double Steuern_Stkl4_mit_Faktor
        {
            get
            {
                return this.steuernStkl4MitFaktor;
            }
            set
            {
                this.steuernStkl4MitFaktor = value;
            }
        }

        public double Netto_Stkl3
        {
            get
            {
                return this.nettoStkl3;
            }
            set
            {
                this.nettoStkl3 = value;
            }
        }

        public double Netto_Stkl4_mit_Faktor
        {
            get
            {
                return this.nettoStkl4MitFaktor;
            }
            set
            {
                this.nettoStkl4MitFaktor = value;
            }
        }

        public double Netto_Stkl4_ohne_Faktor
        {
            get
            {
                return this.nettoStkl4OhneFaktor;
            }
            set
            {
                this.nettoStkl4OhneFaktor = value;
            }
        }

        public double Netto_Stkl5
        {
            get
            {
                return this.nettoStkl5;
            }
            set
            {
                this.nettoStkl5 = value;
            }
        }

        public double Steuern_Stkl3
        {
            get
            {
                return this.steuernStkl3;
            }
            set
            {
                this.steuernStkl3 = value;
            }
        }

        public double Steuern_Stkl5
        {
            get
            {
                return this.steuernStkl5;
            }
            set
            {
                this.steuernStkl5 = value;
            }
        }
    }
}
