namespace Finanzplaner.Rechner.TabellenRechner
{
    /// <summary>
    /// Ergebnisse einer Jahres-Auswertung des TabellenRechner
    /// </summary>
    public sealed class TabellenRechnerErgebnisseJahr
    {
        /// <summary>
        /// Numeric fields stay 0 until the calculation sets them.
        /// </summary>
        private int jahr;
        private double rate;
        private double einzahlung;
        private string beschreibung;
        private double ergebnis1;
        private double ergebnis2;
        private double ergebnis3;
        private double ergebnis4;
        private double ergebnis5;
        private double ergebnis6;

        /// <summary>
        /// Initializes a new instance of the <see cref="TabellenRechnerErgebnisseJahr"/> class.
        /// </summary>
        /// <param name="_jahr">Das Jahr</param>
        public TabellenRechnerErgebnisseJahr(int _jahr)
        {
            this.Jahr = _jahr;
            // Starts as an empty string, so Beschreibung is not null unless null is assigned
            // later.
            this.Beschreibung = string.Empty;
        }

        /// <summary>
        /// Das Jahr
        /// </summary>
        public int Jahr
        {
            get { return this.jahr; }
            set { this.jahr = value; }
        }

        /// <summary>
        /// Rate
        /// </summary>
        public double Rate
        {
            get { return this.rate; }
            set { this.rate = value; }
        }

        /// <summary>
        /// einzahlung
        /// </summary>
        public double Einzahlung
        {
            get { return this.einzahlung; }
            set { this.einzahlung = value; }
        }

        /// <summary>
        /// Beschreibung
        /// </summary>
        public string Beschreibung
        {
            get { return this.beschreibung; }
            set { this.beschreibung = value; }
        }

        /// <summary>
        /// Ergebnis Szenario 1
        /// </summary>
        public double Ergebnis1
        {
            // Ergebnis1 to Ergebnis6 belong to scenarios 1 to 6 by position, so their order must
            // match the scenario order used by the calculation.
            get { return this.ergebnis1; }
            set { this.ergebnis1 = value; }
        }

        /// <summary>
        /// Ergebnis Szenario 2
        /// </summary>
        public double Ergebnis2
        {
            get { return this.ergebnis2; }
            set { this.ergebnis2 = value; }
        }

        /// <summary>
        /// Ergebnis Szenario 3
        /// </summary>
        public double Ergebnis3
        {
            get { return this.ergebnis3; }
            set { this.ergebnis3 = value; }
        }

        /// <summary>
        /// Ergebnis Szenario 4
        /// </summary>
        public double Ergebnis4
        {
            get { return this.ergebnis4; }
            set { this.ergebnis4 = value; }
        }

        /// <summary>
        /// Ergebnis Szenario 5
        /// </summary>
        public double Ergebnis5
        {
            get { return this.ergebnis5; }
            set { this.ergebnis5 = value; }
        }

        /// <summary>
        /// Ergebnis Szenario 6
        /// </summary>
        public double Ergebnis6
        {
            get { return this.ergebnis6; }
            set { this.ergebnis6 = value; }
        }
    }
}
