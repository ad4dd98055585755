using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Ein Durchführungsweg im Vergleich des Ruhestandsdisplay-Drucks: das berechnete Ergebnis, das
    /// Soll-Ergebnis, der eingegebene monatliche Bruttobeitrag, der kurze Name für die
    /// Diagrammbeschriftung, die Rangposition und der lange Name für die Top-5-Tabelle.
    /// </summary>
    public sealed class ProductComparison
    {
        public DurchfuehrungswegErgebnis ergebnis;
        public DurchfuehrungswegErgebnis soll;
        public double Brutto;
        public string anzeigename;
        public int position;
        public string durchfuehrungsweg;

        public ProductComparison(DurchfuehrungswegErgebnis ergebnis, DurchfuehrungswegErgebnis soll, double brutto, string anzeigename, int position, string durchfuehrungsweg)
        {
            this.ergebnis = ergebnis;
            this.soll = soll;
            this.Brutto = brutto;
            this.anzeigename = anzeigename;
            this.position = position;
            this.durchfuehrungsweg = durchfuehrungsweg;
        }

        /// <summary>
        /// Die erreichte monatliche Netto-Rente des Durchführungswegs.
        /// </summary>
        public double netto_rente_pro_Monat => ergebnis.NettoRente;
    }
}
