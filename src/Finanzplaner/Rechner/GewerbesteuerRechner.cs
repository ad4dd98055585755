/*
 * Computes trade tax from the inputs in Eingaben and writes the figures into Ergebnisse. The
 * constructor creates both objects, so neither is null unless a caller replaces it. Berechnen must
 * be called again after the inputs change, because results are not updated on their own. It
 * derives the allowance from the legal form, then a rounded taxable income, the base amount and
 * the tax, and then repeats the calculation with Aenderungsbetrag added to show the difference.
 * Clear resets only the inputs and leaves the last results in place.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
	public sealed class GewerbesteuerRechner
	{

		#region Konstruktor

		public GewerbesteuerRechner() : base()
		{
			Eingaben = new GewerbesteuerRechnerEingaben();
			Ergebnisse = new GewerbesteuerRechnerErgebnisse();
		}
		#endregion // Konstruktor

		#region Properties

		public GewerbesteuerRechnerErgebnisse Ergebnisse
		{
			get
			{
				return ergebnisse;
			}
			set
			{
				ergebnisse = value;
			}
		}
		public GewerbesteuerRechnerEingaben Eingaben
		{
			get
			{
				return eingaben;
			}
			set
			{
				eingaben = value;
			}
		}
		#endregion // Properties

		#region Felder

		private GewerbesteuerRechnerErgebnisse ergebnisse;
		private GewerbesteuerRechnerEingaben eingaben;

		#endregion // Felder

		#region Funktionen

		public void Clear()
		{
			Eingaben.Gewerbeertrag = 0;
			Eingaben.Rechtsform = eRechtsform.Einzelunternehmen;
			Eingaben.Hinzurechnungsbetrag = 0;
			Eingaben.Kuerzungsbetrag = 0;
			Eingaben.Hebesatz = 400;
			Eingaben.Aenderungsbetrag = 0;
		}
		/// <summary>
		/// Example: Einzelunternehmen, Gewerbeertrag 50000, no additions or reductions, Hebesatz
		/// 400: 50000 − 24500 = 25500, base amount 25500 × 0.035 = 892.5, tax 892.5 × 400 × 0.01 =
		/// 3570, NettoNachSteuer 46430. With Aenderungsbetrag 1000, 26500 gives a tax of 3710 and a
		/// difference of 140.
		/// </summary>
		public void Berechnen()
		{
			//Freibetrag bestimmen
			if (Eingaben.Rechtsform == eRechtsform.Einzelunternehmen || Eingaben.Rechtsform == eRechtsform.Personengesellschaft)
			{
				Ergebnisse.Freibetrag = 24500;
			}
			else if (Eingaben.Rechtsform == eRechtsform.JuristischePerson)
			{
				Ergebnisse.Freibetrag = 5000;
			}
			else
			{
				// Any legal form other than the three checked above gets no allowance.
				Ergebnisse.Freibetrag = 0;
			}
			//Gewerbeertrag nach Freibetrag
			Ergebnisse.GewerbeertragNachFreibetrag = Eingaben.Gewerbeertrag + Eingaben.Hinzurechnungsbetrag - Eingaben.Kuerzungsbetrag - Ergebnisse.Freibetrag;
			// Clamping keeps the rounded income, and so GewerbeertragRunden's input, at zero or
			// above.
			if(Ergebnisse.GewerbeertragNachFreibetrag < 0)
			{
				Ergebnisse.GewerbeertragNachFreibetrag = 0;
			}
			//Gewerbeertrag nach Runden
			Ergebnisse.GewerbeertragGerundet = GewerbeertragRunden(Ergebnisse.GewerbeertragNachFreibetrag);
			//Steuermeßbetrag
			if (Ergebnisse.GewerbeertragGerundet > 0)
			{
				Ergebnisse.Steuermessbetrag = Ergebnisse.GewerbeertragGerundet * 0.035;
				Ergebnisse.Gewerbesteuer = Ergebnisse.Steuermessbetrag * Eingaben.Hebesatz * 0.01;
			}
			else
			{
				Ergebnisse.Steuermessbetrag = 0;
				Ergebnisse.Gewerbesteuer = 0;
			}
			//Nettoeinkommen nach Steuer
			Ergebnisse.NettoNachSteuer = Eingaben.Gewerbeertrag - Ergebnisse.Gewerbesteuer;
			//Gewerbeertrag nach Aenderung mit Runden
			Ergebnisse.GewerbeertragNachAenderungGerundet = Eingaben.Gewerbeertrag + Eingaben.Hinzurechnungsbetrag - Eingaben.Kuerzungsbetrag - Ergebnisse.Freibetrag + Eingaben.Aenderungsbetrag;
			// Here Aenderungsbetrag is added before the clamp, so it can offset a negative base.
			// For example, a base of −5000 with Aenderungsbetrag 6000 gives 1000, not 6000.
			if(Ergebnisse.GewerbeertragNachAenderungGerundet < 0)
			{
				Ergebnisse.GewerbeertragNachAenderungGerundet = 0;
			}
			Ergebnisse.GewerbeertragNachAenderungGerundet = GewerbeertragRunden(Ergebnisse.GewerbeertragNachAenderungGerundet);
			//Neue Gewerbesteuer
			if (Ergebnisse.GewerbeertragNachAenderungGerundet > 0)
			{
				Ergebnisse.GewerbesteuernachAenderung = Ergebnisse.GewerbeertragNachAenderungGerundet * 0.035 * Eingaben.Hebesatz * 0.01;
			}
			else
			{
				Ergebnisse.GewerbesteuernachAenderung = 0;
			}
			//Differenz
			Ergebnisse.GewerbesteuerDifferenz = Ergebnisse.GewerbesteuernachAenderung - Ergebnisse.Gewerbesteuer;
		}
		/// <summary>
		/// Rounds down to a multiple of 100. Exact multiples, including 0, are returned unchanged;
		/// otherwise the value goes through fpMath.Truncate and its remainder modulo 100 is
		/// subtracted, so 25550 gives 25550 − 50 = 25500. Both callers pass only values clamped to
		/// zero or more.
		/// </summary>
		private double GewerbeertragRunden(double Eingabe)
		{
			if ((Eingabe % 100) == 0)
			{
				return Eingabe;
			}
			else
			{
				Eingabe = fpMath.Truncate(Eingabe);
				return (Eingabe - (Eingabe % 100));
			}
		}
		#endregion // Funktionen
	}
}
