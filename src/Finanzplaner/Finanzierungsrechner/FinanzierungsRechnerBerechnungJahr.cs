using Finanzplaner.Allgemein;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Finanzierungsrechner
{
    /// <summary>
    /// Eine Zeile des Tilgungsplans: Auszahlung, Rate, Sondertilgung, Gebühren oder
    /// Sollzinssatzänderung. Annuitaet ist die gezahlte Rate, Zinsen die in dieser Zeile belasteten
    /// Zinsen, Tilgung die Minderung der Restschuld und Restkapital die Restschuld danach.
    /// </summary>
    public sealed class FinanzierungsRechnerBerechnungJahr
    {
        public FinanzierungsRechnerBerechnungJahr()
        {
            Datum = new Date();
            Bemerkung = string.Empty;
            Farbe = fpColors.White;
        }

        public int Pos { get; set; }
        public Date Datum { get; set; }
        public string Bemerkung { get; set; }
        public fpColor Farbe { get; set; }
        public double Annuitaet { get; set; }
        public double Zinsen { get; set; }
        public double Tilgung { get; set; }
        public double Sondertilgung { get; set; }
        public double Gebuehren { get; set; }
        public double Restkapital { get; set; }

        /// <summary>
        /// Kontostand des Darlehenskontos aus Sicht des Darlehensnehmers (negative Restschuld).
        /// </summary>
        public double Saldo { get { return -Restkapital; } }

        public FinanzierungsRechnerBerechnungJahr DeepCopy()
        {
            return new FinanzierungsRechnerBerechnungJahr
            {
                Pos = Pos,
                Datum = Datum.DeepCopy(),
                Bemerkung = Bemerkung,
                Farbe = Farbe.DeepCopy(),
                Annuitaet = Annuitaet,
                Zinsen = Zinsen,
                Tilgung = Tilgung,
                Sondertilgung = Sondertilgung,
                Gebuehren = Gebuehren,
                Restkapital = Restkapital
            };
        }
    }
}
