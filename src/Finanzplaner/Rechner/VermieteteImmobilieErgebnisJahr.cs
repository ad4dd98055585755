/*
 * Holds one year's results for a rented property, mostly as plain double properties filled from
 * outside, plus a display color. Clear returns an instance to zeros and black. Add sums another
 * year's income, cost, tax and yield figures onto this one. BildeDurschschnitt divides the four
 * yield sums by a year count, so a total row can be built by clearing, adding each year and then
 * averaging. The non-deductible management costs and the hex color string are computed on read,
 * not stored.
 */
using System;

namespace Finanzplaner.Rechner
{
	public sealed class VermieteteImmobilieErgebnisJahr
	{

		/// <summary>
		/// Starts with Farbe black, the same value Clear restores, so a new instance and a cleared
		/// one render alike.
		/// </summary>
		public VermieteteImmobilieErgebnisJahr()
		{
			Farbe = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Black;
		}

		private int _Jahr;
		public int Jahr
		{
			get { return _Jahr; }
			set { _Jahr = value; }
		}

		private double _zvE;
		public double zvE
		{
			get { return _zvE; }
			set { _zvE = value; }
		}

		private double _Steuersatz;
		public double Steuersatz
		{
			get { return _Steuersatz; }
			set { _Steuersatz = value; }
		}

		private double _NettoMiete;
		public double NettoMiete
		{
			get { return _NettoMiete; }
			set { _NettoMiete = value; }
		}

		private double _Abschreibung;
		public double Abschreibung
		{
			get { return _Abschreibung; }
			set { _Abschreibung = value; }
		}

		private double _Annuitaet;
		public double Annuitaet
		{
			get { return _Annuitaet; }
			set { _Annuitaet = value; }
		}

		private double _Zinsen;
		public double Zinsen
		{
			get { return _Zinsen; }
			set { _Zinsen = value; }
		}

		private double _Schuldzinsen;
		public double Schuldzinsen
		{
			get { return _Schuldzinsen; }
			set { _Schuldzinsen = value; }
		}

		private double _Bewirtschaftungskosten;
		public double Bewirtschaftungskosten
		{
			get { return _Bewirtschaftungskosten; }
			set { _Bewirtschaftungskosten = value; }
		}

		private double _BewirtschaftungskostenSA;
		public double BewirtschaftungskostenSA
		{
			get { return _BewirtschaftungskostenSA; }
			set { _BewirtschaftungskostenSA = value; }
		}

		/// <summary>
		/// Computed on every read from the two stored cost figures, so it follows Add and Clear
		/// without being summed itself; for example 1200.456 minus 800.123 is 400.333, returned as
		/// 400.33.
		/// </summary>
		public double BewirtschaftungskostenNichtAbzugsfaehig
		{
			get
			{
				return Math.Round(Bewirtschaftungskosten - BewirtschaftungskostenSA, 2);
			}
		}

		private double _Reinertrag;
		public double Reinertrag
		{
			get { return _Reinertrag; }
			set { _Reinertrag = value; }
		}

		private double _Netto;
		public double Netto
		{
			get { return _Netto; }
			set { _Netto = value; }
		}

		private double _zvENachher;
		public double zvENachher
		{
			get { return _zvENachher; }
			set { _zvENachher = value; }
		}

		private double _Steuern;
		public double Steuern
		{
			get { return _Steuern; }
			set { _Steuern = value; }
		}

		private double _SummeKosten;
		public double SummeKosten
		{
			get { return _SummeKosten; }
			set { _SummeKosten = value; }
		}

		private FinanzplanerWPF.Common.Hilfsklassen.fpColor _Farbe;
		public FinanzplanerWPF.Common.Hilfsklassen.fpColor Farbe
		{
			get { return _Farbe; }
			set { _Farbe = value; }
		}

		/// <summary>
		/// Exposes Farbe as a "#RRGGBB" string, built fresh by ConvertColor on each read.
		/// </summary>
		public string FarbeJSON
		{
			get { return ConvertColor(Farbe); }
		}

		/// <summary>
		/// Writes each channel as two uppercase hex digits. The blend expression reduces to the
		/// channel itself, since (1 - d) * a + d * a equals a, so alpha never changes the output; R
		/// 255, G 128, B 0 gives "#FF8000".
		/// </summary>
		static string ConvertColor(FinanzplanerWPF.Common.Hilfsklassen.fpColor myColor)
		{
			int a = myColor.R;
			int b = myColor.G;
			int c = myColor.B;
			int d = myColor.A;


			string f = ((1 - d) * a + d * a).ToString("X2");
			string f_ = ((1 - d) * b + d * b).ToString("X2");
			string f__ = ((1 - d) * c + d * c).ToString("X2");

			return "#" + f + f_ + f__;
		}

		private double _Restschuld;
		public double Restschuld
		{
			get { return _Restschuld; }
			set { _Restschuld = value; }
		}

		private double _ObjektRendite;
		public double ObjektRendite
		{
			get { return _ObjektRendite; }
			set { _ObjektRendite = value; }
		}

		private double _Nettomietrendite;
		public double Nettomietrendite
		{
			get { return _Nettomietrendite; }
			set { _Nettomietrendite = value; }
		}

		private double _Bruttomietrendite;
		public double Bruttomietrendite
		{
			get { return _Bruttomietrendite; }
			set { _Bruttomietrendite = value; }
		}

		private double _Eigenkapitalrendite;
		public double Eigenkapitalrendite
		{
			get { return _Eigenkapitalrendite; }
			set { _Eigenkapitalrendite = value; }
		}

		/// <summary>
		/// Zeros every numeric field, including the year, the tax inputs and Restschuld, and sets
		/// the color back to black.
		/// </summary>
		public void Clear()
		{
			Jahr = 0;
			zvE = 0;
			Steuersatz = 0;
			zvENachher = 0;
			NettoMiete = 0;
			Schuldzinsen = 0;
			Abschreibung = 0;
			Bewirtschaftungskosten = 0;
			BewirtschaftungskostenSA = 0;
			Steuern = 0;
			Netto = 0;
			Annuitaet = 0;
			Zinsen = 0;
			Reinertrag = 0;
			SummeKosten = 0;
			Farbe = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Black;
			Restschuld = 0;

			ObjektRendite = 0;
			Bruttomietrendite = 0;
			Nettomietrendite = 0;
			Eigenkapitalrendite = 0;
		}

		/// <summary>
		/// Adds the source's income, cost, tax, net and yield figures onto this instance. Jahr,
		/// zvE, Steuersatz, zvENachher, SummeKosten, Restschuld and Farbe keep what this instance
		/// already held, and a null source throws on the first read.
		/// </summary>
		public void Add(VermieteteImmobilieErgebnisJahr source)
		{

			NettoMiete = NettoMiete + source.NettoMiete;
			Schuldzinsen = Schuldzinsen + source.Schuldzinsen;
			Abschreibung = Abschreibung + source.Abschreibung;
			Bewirtschaftungskosten = Bewirtschaftungskosten + source.Bewirtschaftungskosten;
			BewirtschaftungskostenSA = BewirtschaftungskostenSA + source.BewirtschaftungskostenSA;
			Steuern = Steuern + source.Steuern;
			Netto = Netto + source.Netto;
			Annuitaet = Annuitaet + source.Annuitaet;
			Zinsen = Zinsen + source.Zinsen;
			Reinertrag = Reinertrag + source.Reinertrag;

			ObjektRendite = ObjektRendite + source.ObjektRendite;
			Bruttomietrendite = Bruttomietrendite + source.Bruttomietrendite;
			Nettomietrendite = Nettomietrendite + source.Nettomietrendite;
			Eigenkapitalrendite = Eigenkapitalrendite + source.Eigenkapitalrendite;
		}

		/// <summary>
		/// Turns the four yield sums built by Add into means; for example an ObjektRendite sum of
		/// 12 with jahre 3 becomes 4. All other sums stay totals, and because these are double
		/// divisions a jahre of 0 gives infinity or NaN instead of throwing.
		/// </summary>
		public void BildeDurschschnitt(int jahre)
		{
			ObjektRendite = ObjektRendite / jahre;
			Bruttomietrendite = Bruttomietrendite / jahre;
			Nettomietrendite = Nettomietrendite / jahre;
			Eigenkapitalrendite = Eigenkapitalrendite / jahre;
		}

	}
}
