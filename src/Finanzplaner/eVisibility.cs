namespace Finanzplaner
{
    /// <summary>
    /// Visibility kept in the app's own enum, named like WPF's; Visible is 0 and thus the default.
    /// </summary>
    public enum eVisibility
    {
        Visible,
        Collapsed,
        Hidden,
        /// <summary>
        /// Sichtbar, aber nur zum Lesen (die Förderanalyse zeigt die Versicherungen so an);
        /// VisibilityConverter zeigt es wie Visible.
        /// </summary>
        ReadOnly
    }
}
