namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// How many of the case's optimisation proposals (the alternatives to its contracts) a new
    /// calculation after a contract dialog of the retirement display takes into account.
    /// </summary>
    public enum eMaximale_Alternativenzahl
    {
        /// <summary>
        /// The proposals are left out: their results are not recalculated.
        /// </summary>
        Keine_Berücksichtigung = 0
    }
}
