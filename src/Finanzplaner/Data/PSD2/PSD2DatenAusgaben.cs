/*
 * Holds a set of sixteen expense amounts as a plain mutable record. Each private double field is
 * exposed through a get/set property pair that reads or writes it unchanged. No member computes,
 * validates or combines the values, so totals, rounding and sign rules belong to whatever code
 * fills or reads the object.
 */
namespace Finanzplaner.Data.PSD2 {
    /// <summary>
    /// The class is not sealed, unlike the income holder, so subclasses may extend it. The
    /// properties are not virtual, so a subclass cannot change how they store values.
    /// </summary>
    public class PSD2DatenAusgaben {
        /// <summary>
        /// Every field starts at 0.0, so an amount that is never set reads back as zero and cannot
        /// be told apart from an amount explicitly set to zero.
        /// </summary>
        private double wohnen;
        private double nebenkosten;
        private double lebenshaltungskostenSelbst;
        private double lebenshaltungskostenKinder;
        private double mobilitaet;
        private double hobbys;
        private double urlaub;
        private double ansparratenKurzMittelfristig;
        private double ansparratenAltersvorsorge;
        private double darlehenVerbindlichkeiten;
        private double sonstigeAusgaben;
        private double krankenversicherungskosten;
        private double versicherungen;
        private double telekommunikation;
        private double rundfunk;
        private double haustiere;

        /// <summary>
        /// The empty constructor leaves all sixteen amounts at their default of 0.0, and callers
        /// fill them afterwards through the setters, one property at a time.
        /// </summary>
        public PSD2DatenAusgaben() {
        }

        public double Wohnen {
            get {
                return this.wohnen;
            }
            // Stores the value as given, so negative numbers, NaN or infinity are kept, and 850.5
            // written here reads back as exactly 850.5 because nothing rounds it.
            set {
                this.wohnen = value;
            }
        }

        public double Nebenkosten {
            get {
                return this.nebenkosten;
            }
            set {
                this.nebenkosten = value;
            }
        }

        public double LebenshaltungskostenSelbst {
            get {
                return this.lebenshaltungskostenSelbst;
            }
            set {
                this.lebenshaltungskostenSelbst = value;
            }
        }

        public double LebenshaltungskostenKinder {
            get {
                return this.lebenshaltungskostenKinder;
            }
            set {
                this.lebenshaltungskostenKinder = value;
            }
        }

        public double Mobilitaet {
            get {
                return this.mobilitaet;
            }
            set {
                this.mobilitaet = value;
            }
        }

        public double Hobbys {
            get {
                return this.hobbys;
            }
            set {
                this.hobbys = value;
            }
        }

        public double Urlaub {
            get {
                return this.urlaub;
            }
            set {
                this.urlaub = value;
            }
        }

        public double AnsparratenKurzMittelfristig {
            get {
                return this.ansparratenKurzMittelfristig;
            }
            set {
                this.ansparratenKurzMittelfristig = value;
            }
        }

        /// <summary>
        /// Like every setter in this class, this one does not touch the other amounts, so changing
        /// one field never updates a total or another field.
        /// </summary>
        public double AnsparratenAltersvorsorge {
            get {
                return this.ansparratenAltersvorsorge;
            }
            set {
                this.ansparratenAltersvorsorge = value;
            }
        }

        public double DarlehenVerbindlichkeiten {
            get {
                return this.darlehenVerbindlichkeiten;
            }
            set {
                this.darlehenVerbindlichkeiten = value;
            }
        }

        public double SonstigeAusgaben {
            get {
                return this.sonstigeAusgaben;
            }
            set {
                this.sonstigeAusgaben = value;
            }
        }

        public double Krankenversicherungskosten {
            get {
                return this.krankenversicherungskosten;
            }
            set {
                this.krankenversicherungskosten = value;
            }
        }

        public double Versicherungen {
            get {
                return this.versicherungen;
            }
            set {
                this.versicherungen = value;
            }
        }

        public double Telekommunikation {
            get {
                return this.telekommunikation;
            }
            set {
                this.telekommunikation = value;
            }
        }

        public double Rundfunk {
            get {
                return this.rundfunk;
            }
            set {
                this.rundfunk = value;
            }
        }

        public double Haustiere {
            get {
                return this.haustiere;
            }
            // Setting the last amount works the same as the others, and the order in which
            // properties are set has no effect on the stored values.
            set {
                this.haustiere = value;
            }
        }
    }
}
