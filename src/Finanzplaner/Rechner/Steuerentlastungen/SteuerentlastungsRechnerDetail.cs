namespace Finanzplaner.Rechner.Steuerentlastungen
{
	/// <summary>
	/// Enthält die gesamten errechneten Steuerzahlungen
	/// </summary>
	public sealed class SteuerentlastungsRechnerDetail
	{
		#region Properties

		double _JahresbruttoEinkommen;
		/// <summary>
		/// Brutto-Jahreseinkommen
		/// </summary>
		public double JahresbruttoEinkommen
		{
			get { return _JahresbruttoEinkommen; }
			set { _JahresbruttoEinkommen = value; }
		}

		double _zvE;
		/// <summary>
		/// zu versteuerndes Einkommen
		/// </summary>
		public double zvE
		{
			get { return _zvE; }
			set { _zvE = value; }
		}

		double _EkSt;
		/// <summary>
		/// Einkommensteuer
		/// </summary>
		public double EkSt
		{
			get { return _EkSt; }
			set { _EkSt = value; }
		}

		double _Soli;
		/// <summary>
		/// Solidaritätszuschlag
		/// </summary>
		public double Soli
		{
			get { return _Soli; }
			set { _Soli = value; }
		}

		double _KiSt;
		/// <summary>
		/// Kirchensteuer
		/// </summary>
		public double KiSt
		{
			get { return _KiSt; }
			set { _KiSt = value; }
		}

		double _SteuerGesamt;
		/// <summary>
		/// Gesammte Steuerzahlung in €
		/// </summary>
		public double SteuerGesamt
		{
			get { return _SteuerGesamt; }
			set { _SteuerGesamt = value; }
		}

		double _SVAbgaben;
		/// <summary>
		/// Sozialversicherungsabgaben in €
		/// (gesetzl. Krankenversicherung, Rentenversicherung, Arbeitslosenversicherung, Pflegeversicherung)
		/// </summary>
		public double SVAbgaben
		{
			get { return _SVAbgaben; }
			set { _SVAbgaben = value; }
		}

		#endregion

		#region Konstruktor

		/// <summary>
		/// Konstruktor
		/// </summary>
		public SteuerentlastungsRechnerDetail()
		{
		}

		#endregion

		#region Operatoren

		/// <summary>
		/// Differenz bilden
		/// </summary>
		public static SteuerentlastungsRechnerDetail operator -(SteuerentlastungsRechnerDetail d1, SteuerentlastungsRechnerDetail d2)
		{
			// The operator always returns a new instance, so neither operand is changed and
			// Differenz holds no reference to Jahr1 or Jahr2.
			SteuerentlastungsRechnerDetail s = new SteuerentlastungsRechnerDetail();
			// Each field is Jahr1 minus Jahr2, so a positive value means the first year is higher;
			// e.g. 10000 minus 9000 gives 1000.
			s.JahresbruttoEinkommen = d1.JahresbruttoEinkommen - d2.JahresbruttoEinkommen;
			s.zvE = d1.zvE - d2.zvE;
			s.EkSt = d1.EkSt - d2.EkSt;
			s.Soli = d1.Soli - d2.Soli;
			s.KiSt = d1.KiSt - d2.KiSt;
			// SteuerGesamt is subtracted as stored, not rebuilt from EkSt, Soli and KiSt, so it
			// only matches their differences if both years kept it consistent.
			s.SteuerGesamt = d1.SteuerGesamt - d2.SteuerGesamt;
			// Being double, results carry binary rounding and a null operand throws
			// NullReferenceException.
			s.SVAbgaben = d1.SVAbgaben - d2.SVAbgaben;
			return s;
		}

		#endregion
	}
}
