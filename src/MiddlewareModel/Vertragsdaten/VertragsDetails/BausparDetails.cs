namespace MiddlewareModel.Vertragsdaten.VertragsDetails
{
	/// <summary>
	/// Building savings contract; interest rates are stored as plain doubles, percentage values per
	/// the existing summary.
	/// </summary>
	public class BausparDetails : VertragsDetails
	{
        /// <summary>
        /// Art des Bausparvertrags
        /// </summary>
        public eArtDesBausparens Art
		{
			get; set;
		}
		/// <summary>
		/// einmalige Gebühr, die für die Vertragsanlage an die Bausparkasse gezahlt wird.
		/// </summary>
		public double Abschlussgebuehr
		{
			get; set;
		}
		/// <summary>
		/// Die vereinbarte und garantierte Verzinsung des durch den Bausparvertrag angesparten Guthabens.
		/// Ausgedrückt als Prozent-Wert
		/// </summary>
		public double Guthabenzins
		{
			get; set;
		}
		/// <summary>
		/// Der zusätzliche, nicht garantierte Bonuszins auf das angesparte Guthaben
		/// </summary>
		public double GuthabenzinsBonus
		{
			// Bonus rate is kept separate from Guthabenzins rather than added to it.
			get; set;
		}
		/// <summary>
		/// Der vereinbarte und garantierte Darlehenszins, mit dem der Bausparvertrag das Guthaben bewertet
		/// </summary>
		public double Darlehenszins
		{
			get; set;
		}
		#region VRW
		/// <summary>
		/// Contract sum sits with the VRW fields, apart from the fee and rates above.
		/// </summary>
		public double VSLBausparsumme
		{
			get; set;
		}
		#endregion
	}
}
