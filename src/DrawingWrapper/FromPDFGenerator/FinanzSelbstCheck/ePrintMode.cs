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
        RdLight,
        /// <summary>Household with the people responsible for it and the children (longer heading).</summary>
        WITH_ACH_IMP,
        /// <summary>Payout phase: contracts show the payout start instead of the contribution.</summary>
        Rentenphase
    }
}
