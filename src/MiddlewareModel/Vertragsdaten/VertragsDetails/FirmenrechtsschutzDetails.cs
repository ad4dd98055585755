namespace MiddlewareModel.Vertragsdaten.VertragsDetails
{
	/// <summary>
	/// Company legal protection; each boolean switches one coverage area on.
	/// </summary>
	public class FirmenrechtsschutzDetails : RechtsschutzDetails
	{
		/// <summary>
		/// if true the contract includes firm related legal protection
		/// </summary>
		public bool Firmenrechtsschutz	
		{
			get; set;
		}

		/// <summary>
		/// if true the contract includes labor related legal protection
		/// </summary>
		public bool Arbeitsrechtsschutz
		{
			get; set;
		}

		/// <summary>
		/// if true the contract includes traffic related legal protection
		/// </summary>
		/// <remarks>
		/// German term: Verkehrsrechtsschutz // Wahrnehmung rechtlicher Interessen
		/// </remarks>
		public bool Verkehrsrechtsschutz
		{
			get; set;
		}
		/// <summary>
		/// if true the contract includes real estate related legal protection
		/// </summary>
		public bool Immobilienrechtsschutz
		{
			get; set;
		}
		/// <summary>
		/// if true the contract includes extended criminal law related legal protection
		/// </summary>
		public bool ErweiterterStrafrechtsschutz
		{
			get; set;
		}

		#region VRW
		/// <summary>
		/// VRW data on the company itself.
		/// </summary>
		public string VRWFirma_Branche
		{
			get; set;
		}

		public int VRWFirma_PersonenImBetrieb
		{
			get; set;
		}

		public int VRWFirma_AnzahlFahrzeuge
		{
			get; set;
		}

		public string VRWFirma_Fahrzeugtyp
		{
			get; set;
		}

		/// <summary>
		/// Details of a co-insured owner held as flat fields rather than a nested object.
		/// </summary>
		public string VRWMitversicherterInhaber_Vorname
		{
			get; set;
		}
		public string VRWMitversicherterInhaber_Nachname
		{
			get; set;
		}

		public string VRWMitversicherterInhaber_Strasse
		{
			get; set;
		}

		public string VRWMitversicherterInhaber_PLZ
		{
			get; set;
		}
		public string VRWMitversicherterInhaber_Ort
		{
			get; set;
		}

		/// <summary>
		/// Records whether the owner's partner is also self-employed.
		/// </summary>
		public bool VRWMitversicherterInhaber_LebenspartnerSelbststaendig
		{
			get; set;
		}
		#endregion
	}
}
