/*
 * Estimates a daily unemployment benefit and a 30-day payout. Berechnen turns the inputs in
 * Eingaben into a daily assessment wage, deducts a flat social-insurance share and taxes taken
 * from a monthly payroll calculation, and writes each step to Ergebnisse.
 */
using System;
using Finanzplaner.Rechner;

namespace Finanzplaner.Rechner
{
	public sealed class ArbeitslosengeldRechner
	{
		private ArbeitslosengeldRechnerEingaben _eingaben;
		private ArbeitslosengeldRechnerErgebnisse _ergebnisse;
		public ArbeitslosengeldRechner()
		{
			Eingaben = new ArbeitslosengeldRechnerEingaben();
			Ergebnisse = new ArbeitslosengeldRechnerErgebnisse();
		}
		public ArbeitslosengeldRechnerErgebnisse Ergebnisse
		{
			get
			{
				return _ergebnisse;
			}
			set
			{
				_ergebnisse = value;
			}
		}
		public ArbeitslosengeldRechnerEingaben Eingaben
		{
			get
			{
				return _eingaben;
			}
			set
				{
					_eingaben = value;
				}
		}
		public void Berechnen()
		{
			Ergebnisse.Clear();
			// Twelve monthly gross wages plus the yearly one-off payment, spread over 365 days.
			// For example, 3000 and 1000 give 37000 / 365 = 101.37.
			Ergebnisse.Bemessungsentgelt = Math.Round(((12d * Eingaben.SVBrutto) + Eingaben.Sonderzahlung) / 365d, 2);
			Ergebnisse.SozialversicherungsPauschale = Math.Round(Ergebnisse.Bemessungsentgelt * 0.21, 2);

			A.GehaltsrechnungIntern lohnsteuerRechner = new A.GehaltsrechnungIntern();
			lohnsteuerRechner.hrf.Abrechnungsdatum = Eingaben.PrognoseDatum;
			// The tax calculation works on a month, so the daily wage is scaled back up: 101.37 *
			// 365 / 12 = 3083.34. Its monthly results are turned back into daily amounts further
			// down.
			lohnsteuerRechner.hrf.Bruttogehalt = (Ergebnisse.Bemessungsentgelt * 365d / 12d);
			lohnsteuerRechner.hrf.Steuerklasse = Eingaben.Steuerklasse;
			lohnsteuerRechner.hrf.Faktor = Eingaben.SteuerklasseFaktor;
			lohnsteuerRechner.Berechnen();
			
			Ergebnisse.Lohnsteuer = Math.Round(lohnsteuerRechner.hrg.Lohnsteuer*12d/365d, 2);
			Ergebnisse.Soli = Math.Round(lohnsteuerRechner.hrg.Solidaritaetszuschlag*12d/365d, 2);

			Ergebnisse.Gesamtabzuege = Ergebnisse.SozialversicherungsPauschale + Ergebnisse.Lohnsteuer + Ergebnisse.Soli;
			Ergebnisse.Leistungsentgelt = Ergebnisse.Bemessungsentgelt - Ergebnisse.Gesamtabzuege;
			// Any nonzero child allowance selects 67 percent instead of 60.
			if (Eingaben.Kinderfreibetrag == 0d)
			{
				Ergebnisse.Leistungssatz = Math.Round(Ergebnisse.Leistungsentgelt * 0.6d, 2);
			}
			else
			{
				Ergebnisse.Leistungssatz = Math.Round(Ergebnisse.Leistungsentgelt * 0.67d, 2);
			}
			Ergebnisse.Zahlbetrag = Ergebnisse.Leistungssatz * 30d;
		}
	}
}
