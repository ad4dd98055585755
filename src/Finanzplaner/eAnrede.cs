namespace Finanzplaner
{
    /// <summary>
    /// Anrede des Kunden für die Korrespondenz
    /// </summary>
    public enum eAnrede
	{
		/// <summary>
		/// Anrede 'keine'
		/// </summary>
		keine = 0,
        /// <summary>
        /// These values have no display text attribute, so the member name itself is what gets
        /// displayed or stored.
        /// </summary>
        keinGeschlecht = 1,
		Herr = 2,
		Frau = 3,
        Firma = 4,
        Divers = 5
    }
}
