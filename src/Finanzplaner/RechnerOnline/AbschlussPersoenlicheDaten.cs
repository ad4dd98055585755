using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI.Enums;

namespace Finanzplaner.RechnerOnline
{
	/// <summary>
	/// Der Abschluss "Persönliche Daten": Alter, Regelrentenbeginn und das Nettoerwerbseinkommen
	/// bis dahin für den Kunden, den Partner (nur in einem Paarhaushalt) und das Alter der Kinder,
	/// jeweils zum Prognosedatum des Haushalts.
	/// </summary>
	public class AbschlussPersoenlicheDaten
	{
		public AbschlussPersoenlicheDaten()
		{
		}

		/// <summary>
		/// Erstellt den Abschluss. Ohne Paarhaushalt (verheiratet, eingetragene
		/// Lebenspartnerschaft, eheähnliche Gemeinschaft) oder ohne Partner bleibt Partner null.
		/// </summary>
		public ErgebnisseHaushalt ErtselleAbschluss(EingabenHaushalt haushalt)
		{
			var ergebnis = new ErgebnisseHaushalt { Kinder = new List<ErgebnisKind>() };
			if (haushalt == null)
			{
				return ergebnis;
			}

			DateTime stichtag = haushalt.PrognoseDatum;
			if (haushalt.Kunde != null)
			{
				ergebnis.Kunde = ErstellePerson(haushalt.Kunde, stichtag);
			}

			bool paarhaushalt = haushalt.Familienstand == eFamilienstand3P_VI.verheiratet
				|| haushalt.Familienstand == eFamilienstand3P_VI.eingetrageneLebenspartnerschaft
				|| haushalt.Familienstand == eFamilienstand3P_VI.eheaehnlicheGemeinschaft;
			if (paarhaushalt && haushalt.Partner != null)
			{
				ergebnis.Partner = ErstellePerson(haushalt.Partner, stichtag);
			}

			if (haushalt.Kinder != null)
			{
				foreach (var kind in haushalt.Kinder)
				{
					ergebnis.Kinder.Add(new ErgebnisKind { Alter = Alter.Erstelle(kind.Geburtsdatum, stichtag) });
				}
			}

			return ergebnis;
		}

		/// <summary>
		/// Die Regelaltersgrenze kommt aus den Rechengrößen (§ 235 SGB VI). Wer sie schon erreicht
		/// hat, hat 0 Monate bis Rentenbeginn und damit kein Lebensarbeitseinkommen mehr vor sich.
		/// </summary>
		private static ErgebnissePerson ErstellePerson(EingabePerson person, DateTime stichtag)
		{
			var ergebnis = new ErgebnissePerson();
			ergebnis.Alter = Alter.Erstelle(person.Geburtsdatum, stichtag);
			ergebnis.RegelRentenbeginn = new Alter(Rechengroessen.ErmittleRentenbeginnAlter(person.Geburtsdatum, 0));
			ergebnis.RegelRentenbeginnZeitpunkt = person.Geburtsdatum.AddMonths(ergebnis.RegelRentenbeginn.MonateGesamt);
			int monateBisRentenbeginn = Math.Max(0, ergebnis.RegelRentenbeginn.MonateGesamt - ergebnis.Alter.MonateGesamt);
			ergebnis.DauerBisRentenbeginn = new Alter(0, monateBisRentenbeginn);
			ergebnis.Lebensarbeitseinkommen = person.Nettoerwerbseinkommen * monateBisRentenbeginn;
			return ergebnis;
		}
	}
}
