/*
 * Holds seven income amounts as a plain mutable record, each a private double behind a property
 * that returns or stores it unchanged. Nothing here sums or checks the amounts, and a new instance
 * reports 0.0 for all seven until the setters are called.
 */
namespace Finanzplaner.Data.PSD2 {
    /// <summary>
    /// Sealed, so no subclass can add members, and it follows the expense holder's pattern of one
    /// field per property.
    /// </summary>
    public sealed class PSD2DatenEinnahmen {
        private double nettoerwerbseinkommen;
        private double nettorenteneinkommen;
        private double nettovermoegenseinkommenBetrieb;
        private double nettovermoegenseinkommen;
        private double nettovermoegenseinkommenSonstige;
        private double sonstigeNettoeinkommen;
        private double nettoeinkommenVermietungVerpachtung;

        /// <summary>
        /// Leaves every amount at 0.0, so an unset value and a real zero read the same.
        /// </summary>
        public PSD2DatenEinnahmen() {
        }

        public double Nettoerwerbseinkommen {
            get {
                return this.nettoerwerbseinkommen;
            }
            set {
                this.nettoerwerbseinkommen = value;
            }
        }

        public double Nettorenteneinkommen {
            get {
                return this.nettorenteneinkommen;
            }
            set {
                this.nettorenteneinkommen = value;
            }
        }

        public double NettovermoegenseinkommenBetrieb {
            get {
                return this.nettovermoegenseinkommenBetrieb;
            }
            set {
                this.nettovermoegenseinkommenBetrieb = value;
            }
        }

        public double Nettovermoegenseinkommen {
            get {
                return this.nettovermoegenseinkommen;
            }
            set {
                this.nettovermoegenseinkommen = value;
            }
        }

        public double NettovermoegenseinkommenSonstige {
            get {
                return this.nettovermoegenseinkommenSonstige;
            }
            set {
                this.nettovermoegenseinkommenSonstige = value;
            }
        }

        public double SonstigeNettoeinkommen {
            get {
                return this.sonstigeNettoeinkommen;
            }
            set {
                this.sonstigeNettoeinkommen = value;
            }
        }

        public double NettoeinkommenVermietungVerpachtung {
            get {
                return this.nettoeinkommenVermietungVerpachtung;
            }
            // As with the other setters, a value such as -120.0 is kept as written, with no
            // rounding or sign check.
            set {
                this.nettoeinkommenVermietungVerpachtung = value;
            }
        }
    }
}
