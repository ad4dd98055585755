/*
 * Represents one year of the PKV-versus-GKV comparison, or a sum over several years: the year and
 * its color, income, taxes without health insurance, one part per scenario, the difference and its
 * display texts. Clear and Add let an instance serve as an accumulator. Clear zeroes the numeric
 * totals and both scenario parts, and each Add call adds in another year's scenario parts and
 * difference. Apart from HinweisSettings, which joins both scenarios' settings notes, the
 * properties only store their values.
 */
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    public sealed class PKVvsGKVVergleichJahr
    {
        private int _Jahr;

        /// <summary>
        /// Display color of the row, untouched by Clear and Add.
        /// </summary>
        private fpColor _Farbe;

        private double _SummeDerEinkuenfte;

        private PKVvsGKVVergleichSzenarioJahr _Szenario1;

        private PKVvsGKVVergleichSzenarioJahr _Szenario2;

        /// <summary>
        /// Taxes of the comparison without health insurance; Clear resets it, but Add does not sum
        /// it.
        /// </summary>
        private double _SteuernOhneKV;

        private double _Differenz;

        /// <summary>
        /// Display texts for the difference, set from outside and not derived from Differenz here.
        /// </summary>
        private string _DifferenzBeschriftung;

        private string _DifferenzPKV;

        private string _DifferenzPKVMonatlich;

        private string _DifferenzGKV;

        private string _DifferenzGKVMonatlich;

        /// <summary>
        /// Creates both scenario parts, which Clear, Add and HinweisSettings dereference without
        /// null checks.
        /// </summary>
        public PKVvsGKVVergleichJahr()
        {
            this.Szenario1 = new PKVvsGKVVergleichSzenarioJahr();
            this.Szenario2 = new PKVvsGKVVergleichSzenarioJahr();
        }

        /// <summary>
        /// Jahr
        /// </summary>
        public int Jahr
        {
            get
            {
                return this._Jahr;
            }
            set
            {
                this._Jahr = value;
            }
        }

        public fpColor Farbe
        {
            get
            {
                return this._Farbe;
            }
            set
            {
                this._Farbe = value;
            }
        }

        /// <summary>
        /// Summe der Einkünfte
        /// </summary>
        public double SummeDerEinkuenfte
        {
            get
            {
                return this._SummeDerEinkuenfte;
            }
            set
            {
                this._SummeDerEinkuenfte = value;
            }
        }

        /// <summary>
        /// Einkünfte des Szenarios1
        /// </summary>
        public PKVvsGKVVergleichSzenarioJahr Szenario1
        {
            get
            {
                return this._Szenario1;
            }
            set
            {
                this._Szenario1 = value;
            }
        }

        /// <summary>
        /// Einkünfte des Szenarios2
        /// </summary>
        public PKVvsGKVVergleichSzenarioJahr Szenario2
        {
            get
            {
                return this._Szenario2;
            }
            set
            {
                this._Szenario2 = value;
            }
        }

        /// <summary>
        /// Gibt die Hinweise zu den Einstellungen beider Szenarien zurück
        /// </summary>
        public string HinweisSettings
        {
            // Built on every read from the GP notes of both scenario parts, joined by a CRLF. For
            // example, notes a and b give "Szenario1: a", a line break, then "Szenario2: b".
            get
            {
                return "Szenario1: " + this.Szenario1.GP.HinweisSettings + "\r\nSzenario2: " + this.Szenario2.GP.HinweisSettings;
            }
        }

        /// <summary>
        /// Steuern des Vergleichs ohne Krankenversicherung
        /// </summary>
        public double SteuernOhneKV
        {
            get
            {
                return this._SteuernOhneKV;
            }
            set
            {
                this._SteuernOhneKV = value;
            }
        }

        /// <summary>
        /// Differenz
        /// </summary>
        public double Differenz
        {
            get
            {
                return this._Differenz;
            }
            set
            {
                this._Differenz = value;
            }
        }

        /// <summary>
        /// Beschriftung für Differenz
        /// </summary>
        public string DifferenzBeschriftung
        {
            get
            {
                return this._DifferenzBeschriftung;
            }
            set
            {
                this._DifferenzBeschriftung = value;
            }
        }

        /// <summary>
        /// Differenz
        /// </summary>
        public string DifferenzPKV
        {
            get
            {
                return this._DifferenzPKV;
            }
            set
            {
                this._DifferenzPKV = value;
            }
        }

        /// <summary>
        /// Differenz
        /// </summary>
        public string DifferenzPKVMonatlich
        {
            get
            {
                return this._DifferenzPKVMonatlich;
            }
            set
            {
                this._DifferenzPKVMonatlich = value;
            }
        }

        /// <summary>
        /// Differenz
        /// </summary>
        public string DifferenzGKV
        {
            get
            {
                return this._DifferenzGKV;
            }
            set
            {
                this._DifferenzGKV = value;
            }
        }

        /// <summary>
        /// Differenz
        /// </summary>
        public string DifferenzGKVMonatlich
        {
            get
            {
                return this._DifferenzGKVMonatlich;
            }
            set
            {
                this._DifferenzGKVMonatlich = value;
            }
        }

        /// <summary>
        /// Zeroes SummeDerEinkuenfte, Differenz and SteuernOhneKV and clears both scenario parts,
        /// while Jahr, Farbe and the difference texts keep their values.
        /// </summary>
        public void Clear()
        {
            this.SummeDerEinkuenfte = 0;
            this.Differenz = 0;
            this.SteuernOhneKV = 0;

            this.Szenario1.Clear();
            this.Szenario2.Clear();
        }

        /// <summary>
        /// Adds wert's scenario parts into this instance's parts and adds its Differenz;
        /// SummeDerEinkuenfte, SteuernOhneKV and the texts are not summed. Example: after Clear,
        /// adding years with Differenz 100 and -40 leaves Differenz at 60. wert must not be null,
        /// and adding an instance to itself doubles its Differenz.
        /// </summary>
        public void Add(PKVvsGKVVergleichJahr wert)
        {
            this.Szenario1.Add(wert.Szenario1);
            this.Szenario2.Add(wert.Szenario2);

            this.Differenz = this.Differenz + wert.Differenz;
        }
    }
}
