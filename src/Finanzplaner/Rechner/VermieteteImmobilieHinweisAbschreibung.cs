/*
 * Holds three text values for a depreciation note, Abschreibung, Geltungsbereich and
 * Voraussetzung, as plain properties with no logic; the constructor leaves all three null.
 */
namespace Finanzplaner.Rechner
{
	public sealed class VermieteteImmobilieHinweisAbschreibung
	{
		public VermieteteImmobilieHinweisAbschreibung()
		{

		}

		private string ___Abschreibung;
		public string Abschreibung
		{
			get { return ___Abschreibung; }
			set { ___Abschreibung = value; }
		}

		private string _Geltungsbereich;
		public string Geltungsbereich
		{
			get { return _Geltungsbereich; }
			set { _Geltungsbereich = value; }
		}

		private string _Voraussetzung;
		public string Voraussetzung
		{
			get { return _Voraussetzung; }
			set { _Voraussetzung = value; }
		}



	}
}
