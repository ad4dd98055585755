namespace Finanzplaner
{
    /// <summary>
    /// Years from which the tables of tax allowances and surcharges are shown; the value of each
    /// member is the year itself.
    /// </summary>
    public enum eUrsprungsjahrSteuerabzugsbetraege
    {
        Im_Jahr_1958_galt_bereits_der_Grundfreibetrag_von_1500_DM_und_Steuerkartenfreibetrag_von_240_DM = 1958,
        Im_Jahr_1991_ist_der_Solidaritaetszoll_hinzugekommen = 1991
    }
}
