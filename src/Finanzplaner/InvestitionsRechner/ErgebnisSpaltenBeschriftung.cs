namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Beschriftung einer Ergebnisspalte der Steuervorteile des Basis-Renten-Rechners (AEG, BEG,
    /// Soli, gesamt).
    /// </summary>
    public sealed class ErgebnisSpaltenBeschriftung
    {
    }
}
