namespace Finanzplaner
{
    /// <summary>
    /// Beteiligung des Arbeitgebers/Arbeitnehmers an den SV-Beiträgen zur Berechnung der Arbeitgeberzuschusses
    /// </summary>
    public enum eBeitragsanteil
	{
		/// <summary>
		/// Arbeitnehmer-Anteil
		/// </summary>
		AN = 0,
		/// <summary>
		/// Arbeitgeber-Anteil
		/// </summary>
		AG = 1,
		/// <summary>
		/// Gesamt-Beitrag
		/// </summary>
		Gesamt = 2
	}
}
