namespace DrawingWrapper.FromPDFGenerator.FinanzSelbstCheck
{
    /// <summary>
    /// Selects which report variant is printed.
    /// </summary>
    public enum ePrintMode
    {
        Standard,
        Normal = Standard,
        MIRINIA,
        bAVStrecke,
        ESG,
        RdLight
    }
}
