namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Die Steuerersparnisse des Basis-Renten-Rechners (BasisRenteErgebnisse.Steuerersparnisse).
    /// </summary>
    public sealed class BasisRenteErgebnisseSteuerersparnisse
    {
    }
}
