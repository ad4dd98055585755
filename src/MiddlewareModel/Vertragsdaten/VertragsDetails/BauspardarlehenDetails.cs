namespace MiddlewareModel.Vertragsdaten.VertragsDetails
{
	/// <summary>
	/// Building loan details; amount sits in the VRW section.
	/// </summary>
	public class BauspardarlehenDetails : VertragsDetails
	{
		/// <summary>
		/// Die vereinbarte Zinsbindung in Jahren
		/// </summary>
		public int Zinsbindung
		{
			get; set;
		}
		/// <summary>
		/// Der Zinssatz des Darlehens
		/// </summary>
		public double Zinssatz
		{
			get; set;
		}
		/// <summary>
		/// Die zu zahlende monatliche Rate auf das Bauspardarlehen
		/// </summary>
		public double Ratenhoehe
		{
			get; set;
		}
		#region VRW
		/// <summary>
		/// Loan amount is kept apart from Ratenhoehe and Zinssatz; nothing derives one from
		/// another.
		/// </summary>
		public double VSLDarlehenssumme
		{
			get; set;
		}
		#endregion
	}
}
