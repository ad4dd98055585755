using Finanzplaner.Rechner;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Eine Seite des Vergleichs Basis-Rente gegen Leibrente: Kapitalkonto der Ansparphase, das damit
    /// mögliche Verrentungskapital und der steuerpflichtige Anteil der Rente in Prozent.
    /// </summary>
    public sealed class BasisRenteErgebnisVergleich
    {
        public Kapitalkonto Kapitalkonto = new Kapitalkonto();
        public double moeglichesVerrentungskapital;
        public double Steueranteil;
    }
}
