namespace Finanzplaner
{
    /// <summary>
    /// Sichtbarkeit eines Ergebnisfelds aus einer Bedingung.
    /// </summary>
    public static class VisibilityExtensions
    {
        /// <summary>true: Visible, false: Collapsed</summary>
        public static eVisibility SetzeVisibility(this bool sichtbar)
        {
            return sichtbar ? eVisibility.Visible : eVisibility.Collapsed;
        }
    }
}
