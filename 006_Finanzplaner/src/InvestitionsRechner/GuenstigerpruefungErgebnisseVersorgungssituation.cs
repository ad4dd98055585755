namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Einkünfte eines Jahres nach Versorgungsquelle, für die Ansicht "Versorgungssituation".
    /// </summary>
    public sealed class GuenstigerpruefungErgebnisseVersorgungssituation
    {
        public double SonstigeEinkuenfte { get; set; }
        public double GesetzlicheRenten { get; set; }
        public double Basisrente { get; set; }
        public double betrieblichenAV { get; set; }
        public double RiesterRenten { get; set; }
        public double privateRentenversicherungen { get; set; }
        public double Lebensversicherungen { get; set; }
        public double Fondspolicen { get; set; }
        public double Geldanlagen { get; set; }
    }
}
