namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Eine Zeile der Monatsmatrix der Günstigerprüfung: zwölf Monatsbeträge mit Beschriftung,
    /// Zuordnung und Jahressumme. Die Summenzeilen sammeln die Einzelzeilen über AddWerte.
    /// </summary>
    public sealed class GuenstigerpruefungMonatxMatrix
    {
        public string Beschriftung { get; set; } = string.Empty;

        /// <summary>Der Bericht liest die Beschriftung unter diesem Namen.</summary>
        public string Beschreibung => Beschriftung;

        public eZuordnung Zuordnung { get; set; }

        /// <summary>
        /// Kennzeichnet die Zeilen der Zinsen und Steuern auf Zinsen aus dem Kapitalkonto.
        /// </summary>
        public bool SteuernZinsenKapitalkonto { get; set; }

        /// <summary>
        /// Jahressumme der Zeile.
        /// </summary>
        public double Summe { get; set; }

        /// <summary>
        /// Beträge Januar (Index 0) bis Dezember (Index 11).
        /// </summary>
        public double[] Monate { get; set; } = new double[12];

        /// <summary>
        /// Setzt den Betrag eines Monats (1 = Januar, wie die Jahresberechnung die Monate zählt).
        /// </summary>
        public void setzeMonat(int monat, double betrag)
        {
            Monate[monat - 1] = betrag;
        }

        /// <summary>
        /// Addiert die Monatsbeträge und die Summe einer anderen Zeile zu dieser Zeile.
        /// </summary>
        public void AddWerte(GuenstigerpruefungMonatxMatrix zeile)
        {
            for (int i = 0; i < 12; i++)
            {
                Monate[i] += zeile.Monate[i];
            }
            Summe += zeile.Summe;
        }
    }
}
