/*
 * Turns the properties of a Fall into dated cash-flow entries for the forecast, and answers
 * whether a property is covered by an insurance. DatumErsteZahlung and DatumLetzteZahlung fix each
 * property's payment window. ZahlungenAufteilen cuts an amount over that window into slices per
 * person, and MieteinnahmenErfassen and ImmobilienzahlungenErfassen turn those slices into
 * Einnahme and Ausgabe objects. ImmobilienzahlungenErfassen also books depreciation, the purchase
 * price when the purchase lies on or after the forecast date, sale proceeds and a short-term value
 * gain. The entries are only appended to the lists the caller passes in; nothing is cleared first.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;

namespace Finanzplaner.Hilfsklassen
{
	sealed class ImmobilienHilfsfunktionen
	{
		/// <summary>
		/// Steps back one calendar month, and DateTime.AddMonths clamps the day, so 31 March
		/// becomes the last day of February. On 1 January of year 1 the date comes back unchanged,
		/// because one month earlier would fall outside DateTime's range.
		/// </summary>
		public static DateTime Vormonat(DateTime datum)
		{
			if ( datum.Month == 1 )
				if ( datum.Year == 1 && datum.Day == 1 )
					return datum;
			return datum.AddMonths(-1);
		}
	
		/// <summary>
		/// Start of the payment window. A set ZahlungenBeruecksichtigenAb wins. Otherwise payments
		/// start on the first of the acquisition month, so an Erwerbsdatum of the 15th becomes the
		/// 1st of that month. Failing both, they start on 1 January of the forecast year.
		/// </summary>
		public static DateTime DatumErsteZahlung(Fall fall, Immobilie immobilie)
		{
			if ( immobilie.ZahlungenBeruecksichtigenAb.IsNotMinValue() )
				return immobilie.ZahlungenBeruecksichtigenAb;
			if ( immobilie.Erwerbsdatum.IsNotMinValue() || immobilie.Erwerbsdatum.Year == fall.Prognosedatum.Year )
			{
				return new DateTime(immobilie.Erwerbsdatum.Year, immobilie.Erwerbsdatum.Month, 1);
			}
			return new DateTime(fall.Prognosedatum.Year, 1, 1);
		}

		/// <summary>
		/// End of the payment window: the sale date if one is set, otherwise the end of the case's
		/// calculation horizon.
		/// </summary>
		public static DateTime DatumLetzteZahlung(Fall fall, Immobilie immobilie)
		{
			if ( immobilie.Verkaufsdatum.IsNotMinValue() )
				return immobilie.Verkaufsdatum;
			return fall.Ergebnisse.BerechnungBisZeitpunkt;
		}

		/// <summary>
		/// Books only rent and non-recoverable running costs, the same entries that
		/// ImmobilienzahlungenErfassen adds, but without that method's restriction to owned
		/// properties. A null case adds nothing.
		/// </summary>
		public static void MieteinnahmenErfassen(Fall fall, Einnahmen einnahmen, Ausgaben ausgaben)
		{
			if ( fall == null )
				return;

			foreach ( Immobilie immobilie in fall.Immobilien.Liste )
			{
				if ( ! immobilie.Aktiv )
					continue;

				// Only a share of exactly 100 skips rent and its costs; every other share books
				// them in full, without scaling by the share.
				if ( immobilie.AnteilEigennutzung != 100 )
				{
					if ( immobilie.Mieteinnahmen != 0 )
					{
						foreach ( ImmobilienHelperZahlungen helper in ImmobilienHilfsfunktionen.ZahlungenAufteilen(fall, immobilie, immobilie.Mieteinnahmen, immobilie.MieteinnahmenSteigerung) )
							einnahmen.Liste.Add(new Einnahme(fall, "(" + immobilie.Beschreibung + ")", helper.Zuordnung, helper.Betrag, eZahlungsweise.Monat, helper.Dynamik, helper.Beginn, helper.Ende, eEinnahmeart.Miet_und_Pachteinkuenfte, eVerrentungBis.eigeneVorgabe));
					}

					if ( immobilie.NichtUmlagefaehigeNebenkosten != 0 )
					{
						// Each slice is booked twice: once as an income entry of its own kind with
						// the positive amount, and once as an expense with the amount negated.
						foreach ( ImmobilienHelperZahlungen zahlung in ImmobilienHilfsfunktionen.ZahlungenAufteilen(fall, immobilie, immobilie.NichtUmlagefaehigeNebenkosten, immobilie.NichtUmlagefaehigeNebenkostenSteigerung) )
						{
							einnahmen.Liste.Add(new Einnahme(fall, "Nicht umlagefähige Nebenkosten (" + immobilie.Beschreibung + ")", zahlung.Zuordnung, zahlung.Betrag, eZahlungsweise.Monat, zahlung.Dynamik, zahlung.Beginn, zahlung.Ende, eEinnahmeart.NichtUmlagefaehigeNebenkosten, eVerrentungBis.eigeneVorgabe));
							ausgaben.Liste.Add(new Ausgabe(fall, "Nicht umlagefähige Nebenkosten (" + immobilie.Beschreibung + ")", zahlung.Zuordnung, -zahlung.Betrag, eZahlungsweise.Monat, zahlung.Dynamik, zahlung.Beginn, zahlung.Ende));
						}
					}
				}
			}
		}

		/// <summary>
		/// Splits one monthly amount and its yearly growth in percent into slices by person over
		/// the property's payment window. A single person gets one slice for the customer. For
		/// couples, the property's Zuordnung picks the payer. When the window runs past that
		/// payer's Berechnung_bis_Zeitpunkt, the other person takes over from the following month,
		/// starting from the amount LetzterBeitrag reports. Handover slices are always added after
		/// the slices they continue.
		/// </summary>
		public static List<ImmobilienHelperZahlungen> ZahlungenAufteilen(Fall fall, Immobilie immobilie, double betrag, double dynamik)
		{
			if ( fall == null )
				return new List<ImmobilienHelperZahlungen>();

			List<ImmobilienHelperZahlungen> liste = new List<ImmobilienHelperZahlungen>();

			DateTime beginn = ImmobilienHilfsfunktionen.DatumErsteZahlung(fall, immobilie);
			DateTime ende	= ImmobilienHilfsfunktionen.DatumLetzteZahlung(fall, immobilie);

			// Here the marital status alone decides: Zuordnung is ignored and the whole amount
			// goes to the customer.
			if ( FamilienstandConverter.is1Person(fall.Familienstand) )
				liste.Add(new ImmobilienHelperZahlungen
				{
					Zuordnung	= eZuordnung.Kunde,
					Beginn		= beginn,
					Ende		= ende,
					Betrag		= betrag,
					Dynamik		= dynamik
				});
			else
			{
				if ( immobilie.Zuordnung == eZuordnung.Kunde ) // Zahlungen durch Kunde
				{
					// A window that ends before the customer's horizon needs no handover.
					if ( ende < fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt )
					{
						liste.Add(new ImmobilienHelperZahlungen
						{
							Zuordnung	= eZuordnung.Kunde,
							Beginn		= beginn,
							Ende		= ende,
							Betrag		= betrag,
							Dynamik		= dynamik
						});
					}
					else
					{
						ImmobilienHelperZahlungen helperZahlungen = new ImmobilienHelperZahlungen();
						helperZahlungen.Zuordnung = eZuordnung.Kunde;
						helperZahlungen.Beginn = beginn;
						helperZahlungen.Ende = fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
						helperZahlungen.Betrag = betrag;
						helperZahlungen.Dynamik = dynamik;
						liste.Add(helperZahlungen);
						// Handover slice. It starts the month after the customer's horizon and
						// carries the grown amount; for example, 800 at 3 % over 24 months becomes
						// 800 × 1.03² = 848.72.
						liste.Add(new ImmobilienHelperZahlungen
						{
							Zuordnung	= eZuordnung.Partner,
							Beginn		= fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.AddMonths(1),
							Ende		= ende,
							Betrag		= helperZahlungen.LetzterBeitrag,
							Dynamik		= dynamik
						});
					}
				}
				else if ( immobilie.Zuordnung == eZuordnung.Partner ) // Zahlungen durch Partner
				{
					// Mirror of the customer branch with the roles swapped.
					if ( ende < fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt )
					{
						liste.Add(new ImmobilienHelperZahlungen
						{
							Zuordnung	= eZuordnung.Partner,
							Beginn		= beginn,
							Ende		= ende,
							Betrag		= betrag,
							Dynamik		= dynamik
						});
					}
					else
					{
						ImmobilienHelperZahlungen helperZahlungen = new ImmobilienHelperZahlungen();
						helperZahlungen.Zuordnung = eZuordnung.Partner;
						helperZahlungen.Beginn = beginn;
						helperZahlungen.Ende = fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
						helperZahlungen.Betrag = betrag;
						helperZahlungen.Dynamik = dynamik;
						liste.Add(helperZahlungen);
						liste.Add(new ImmobilienHelperZahlungen
						{
							Zuordnung	= eZuordnung.Kunde,
							Beginn		= fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.AddMonths(1),
							Ende		= ende,
							Betrag		= helperZahlungen.LetzterBeitrag,
							Dynamik		= dynamik
						});
					}
				}
				else // Zahlungen durch Ehepaar
				{
					// Shared property, meaning any Zuordnung other than Kunde or Partner. While
					// both horizons lie beyond the window, each person pays half.
					if ( ende < fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt && ende < fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt )
					{
						liste.Add(new ImmobilienHelperZahlungen
						{
							Zuordnung	= eZuordnung.Kunde,
							Beginn		= beginn,
							Ende		= ende,
							Betrag		= betrag * 0.5,
							Dynamik		= dynamik
						});
						liste.Add(new ImmobilienHelperZahlungen
						{
							Zuordnung	= eZuordnung.Partner,
							Beginn		= beginn,
							Ende		= ende,
							Betrag		= betrag * 0.5,
							Dynamik		= dynamik
						});
					}
					else
					{
						// Otherwise both pay halves until the earlier horizon, and the person with
						// the later horizon then pays the full grown amount. Example: 1000 at 2 %,
						// with the partner's horizon 131 months after beginn. Halves of 500 run up
						// to that horizon (10 whole years), and then the customer alone pays 2 ×
						// 500 × 1.02^10 ≈ 1218.99.
						if ( fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt > fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt )
						{
							ImmobilienHelperZahlungen helperZahlungen = new ImmobilienHelperZahlungen();
							helperZahlungen.Zuordnung = eZuordnung.Kunde;
							helperZahlungen.Beginn = beginn;
							helperZahlungen.Ende = fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
							helperZahlungen.Betrag = betrag * 0.5;
							helperZahlungen.Dynamik = dynamik;
							liste.Add(helperZahlungen);
							liste.Add(new ImmobilienHelperZahlungen
							{
								Zuordnung	= eZuordnung.Partner,
								Beginn		= beginn,
								Ende		= fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt,
								Betrag		= betrag * 0.5,
								Dynamik		= dynamik
							});
							liste.Add(new ImmobilienHelperZahlungen
							{
								Zuordnung	= eZuordnung.Kunde,
								Beginn		= fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.AddMonths(1),
								Ende		= ende,
								Betrag		= helperZahlungen.LetzterBeitrag * 2,
								Dynamik		= dynamik
							});
						}
						else
						{
							// Equal horizons also land here, so the partner becomes the sole
							// payer.
							ImmobilienHelperZahlungen helperZahlungen = new ImmobilienHelperZahlungen();
							helperZahlungen.Zuordnung = eZuordnung.Kunde;
							helperZahlungen.Beginn = beginn;
							helperZahlungen.Ende = fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
							helperZahlungen.Betrag = betrag * 0.5;
							helperZahlungen.Dynamik = dynamik;
							liste.Add(helperZahlungen);
							liste.Add(new ImmobilienHelperZahlungen
							{
								Zuordnung	= eZuordnung.Partner,
								Beginn		= beginn,
								Ende		= fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt,
								Betrag		= betrag * 0.5,
								Dynamik		= dynamik
							});
							liste.Add(new ImmobilienHelperZahlungen
							{
								Zuordnung	= eZuordnung.Partner,
								Beginn		= fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.AddMonths(1),
								Ende		= ende,
								Betrag		= helperZahlungen.LetzterBeitrag * 2,
								Dynamik		= dynamik
							});
						}
					}
				}
			}
			return liste;
		}

		// Abschreibungen, Wertentwicklungen, Mieteinnahmen
		public static void ImmobilienzahlungenErfassen(Fall fall, Einnahmen einnahmen, Ausgaben ausgaben)
		{
			// Unlike MieteinnahmenErfassen, this does not check fall for null, and it skips
			// inactive properties and any not held as Eigentum.
			foreach ( Immobilie immobilie in fall.Immobilien.Liste )
			{
				if ( ! immobilie.Aktiv )
					continue;

				if ( immobilie.Eigentumsverhaeltnis != eEigentumsverhaeltnis.Eigentum )
					continue;

				// Besides the split payments, beginn and ende feed the default end year of
				// depreciation and the holding-period test on sale.
				DateTime beginn	= ImmobilienHilfsfunktionen.DatumErsteZahlung(fall, immobilie);
				DateTime ende	= ImmobilienHilfsfunktionen.DatumLetzteZahlung(fall, immobilie); // Datum letzte Zahlung

				if ( immobilie.AnteilEigennutzung != 100 )
				{
					// Mieteinnahmen
					if ( immobilie.Mieteinnahmen != 0 )
					{
						foreach ( ImmobilienHelperZahlungen helper in ImmobilienHilfsfunktionen.ZahlungenAufteilen(fall, immobilie, immobilie.Mieteinnahmen, immobilie.MieteinnahmenSteigerung) )
						{
							einnahmen.Liste.Add(new Einnahme(fall, "(" + immobilie.Beschreibung + ")", helper.Zuordnung, helper.Betrag, eZahlungsweise.Monat, helper.Dynamik, helper.Beginn, helper.Ende, eEinnahmeart.Miet_und_Pachteinkuenfte, eVerrentungBis.eigeneVorgabe));
						}
					}

					// Nicht umlagefähige Nebenkosten
					if ( immobilie.NichtUmlagefaehigeNebenkosten != 0 )
					{
						foreach ( ImmobilienHelperZahlungen zahlung in ImmobilienHilfsfunktionen.ZahlungenAufteilen(fall, immobilie, immobilie.NichtUmlagefaehigeNebenkosten, immobilie.NichtUmlagefaehigeNebenkostenSteigerung) )
						{
							einnahmen.Liste.Add(new Einnahme(fall, "Nicht umlagefähige Nebenkosten (" + immobilie.Beschreibung + ")", zahlung.Zuordnung, zahlung.Betrag, eZahlungsweise.Monat, zahlung.Dynamik, zahlung.Beginn, zahlung.Ende, eEinnahmeart.NichtUmlagefaehigeNebenkosten, eVerrentungBis.eigeneVorgabe));
							ausgaben.Liste.Add(new Ausgabe(fall, "Nicht umlagefähige Nebenkosten (" + immobilie.Beschreibung + ")", zahlung.Zuordnung, -zahlung.Betrag, eZahlungsweise.Monat, zahlung.Dynamik, zahlung.Beginn, zahlung.Ende));
						}
					}

					// Abschreibungen
					if ( immobilie.Abschreibung != 0 )
					{
						// Ende der Abschreibung ermitteln
						int abschreibungBis = immobilie.AbschreibungBis;
						// An AbschreibungBis of 0 lets depreciation run to the end of the year in
						// which the payment window ends.
						if ( abschreibungBis == 0 )
							abschreibungBis = ende.Year;

						// Depreciation is booked yearly and without growth, from beginn to 31
						// December of the end year. It bypasses ZahlungenAufteilen, so there is no
						// handover between persons. Beide with two persons halves it; every other
						// case books the full amount on the property's own Zuordnung.
						if ( immobilie.Zuordnung == eZuordnung.Beide && fall.AnzahlPersonen == 2 )
						{
							einnahmen.Liste.Add(new Einnahme(fall, "Abschreibung (" + immobilie.Beschreibung + ")", eZuordnung.Kunde, immobilie.Abschreibung * 0.5, eZahlungsweise.Jahr, 0, beginn, new DateTime(abschreibungBis, 12, 31), eEinnahmeart.Abschreibung, eVerrentungBis.eigeneVorgabe));
							einnahmen.Liste.Add(new Einnahme(fall, "Abschreibung (" + immobilie.Beschreibung + ")", eZuordnung.Partner, immobilie.Abschreibung * 0.5, eZahlungsweise.Jahr, 0, beginn, new DateTime(abschreibungBis, 12, 31), eEinnahmeart.Abschreibung, eVerrentungBis.eigeneVorgabe));
						}
						else
							einnahmen.Liste.Add(new Einnahme(fall, "Abschreibung (" + immobilie.Beschreibung + ")", immobilie.Zuordnung, immobilie.Abschreibung, eZahlungsweise.Jahr, 0, beginn, new DateTime(abschreibungBis, 12, 31), eEinnahmeart.Abschreibung, eVerrentungBis.eigeneVorgabe));
					}
				}

				// Bewirtschaftungskosten
				if ( immobilie.Bewirtschaftungskosten != 0 )
				{
					// Running costs and maintenance reserves are booked whatever the
					// owner-occupied share, as negated monthly expenses split per person.
					foreach ( ImmobilienHelperZahlungen zahlung in ImmobilienHilfsfunktionen.ZahlungenAufteilen(fall, immobilie, immobilie.Bewirtschaftungskosten, immobilie.BewirtschaftungskostenSteigerung) )
					{
						ausgaben.Liste.Add(new Ausgabe(fall, "Bewirtschaftungskosten (" + ImmobilieObjektartConverter.Convert(immobilie.Objektart) + " " + immobilie.Beschreibung + ")", zahlung.Zuordnung, -zahlung.Betrag, eZahlungsweise.Monat, zahlung.Dynamik, zahlung.Beginn, zahlung.Ende));
					}
				}

				// Instandhaltungsrücklagen
				if ( immobilie.Instandhaltungsruecklagen != 0 )
				{
					foreach ( ImmobilienHelperZahlungen zahlung in ImmobilienHilfsfunktionen.ZahlungenAufteilen(fall, immobilie, immobilie.Instandhaltungsruecklagen, immobilie.InstandhaltungsruecklagenSteigerung) )
					{
						ausgaben.Liste.Add(new Ausgabe(fall, "Instandhaltungsrücklagen (" + ImmobilieObjektartConverter.Convert(immobilie.Objektart) + " " + immobilie.Beschreibung + ")", zahlung.Zuordnung, -zahlung.Betrag, eZahlungsweise.Monat, zahlung.Dynamik, zahlung.Beginn, zahlung.Ende));
					}
				}

				// Erwerb
				if ( immobilie.Erwerbsdatum.IsNotMinValue() && immobilie.Erwerbsdatum >= fall.Prognosedatum )
					ausgaben.Liste.Add(new Ausgabe(fall, "Immobilienkauf " + immobilie.Beschreibung, immobilie.Zuordnung, -1 * immobilie.Verkehrswert, eZahlungsweise.Einmal, 0, immobilie.Erwerbsdatum, immobilie.Erwerbsdatum));

				// Verkauf
				if ( immobilie.Verkaufsdatum.IsNotMinValue() && immobilie.VerkaufInPlanungBeruecksichtigen )
				{
					// Verkaufserlös
					double verkaufswert	= immobilie.Ergebnisse.Verkaufswert;
					// Sale proceeds are taken as they stand in immobilie.Ergebnisse; nothing here
					// computes them. The label adds the current value and its yearly growth only
					// when the growth is non-zero.
					string Heute = "";
					if (immobilie.Wertentwicklung != 0)
						Heute = " " + (immobilie.Verkehrswert.toEuroString(eStringFormatZero.value) + " (" + immobilie.Wertentwicklung.toProzentString(true) + " p. a.)");

					// The proceeds are entered in the expense list at the sale date with a
					// positive sign, opposite to the negated costs.
					ausgaben.Liste.Add(new Ausgabe(fall, "Erlös aus Verkauf von " + ImmobilieObjektartConverter.Convert(immobilie.Objektart) + " "+ immobilie.Beschreibung + " " + Heute, immobilie.Zuordnung, verkaufswert, eZahlungsweise.Einmal, 0, immobilie.Verkaufsdatum, immobilie.Verkaufsdatum));

					// Auswirkungen auf Vermögensbilanz
					if ( AlterErgebnis.Erstelle(beginn, ende, true).MonateGesamt < 120 )
					{
						// The value gain is booked only for a holding span under 120 months as
						// AlterErgebnis counts it. The span starts at beginn, which may be
						// ZahlungenBeruecksichtigenAb rather than the purchase date. Example: a
						// Verkehrswert of 300000 sold for 360000 books 60000 as other income on
						// the sale date; a sale below value gives a negative amount.
						double wertzuwachs = verkaufswert - immobilie.Verkehrswert;
						einnahmen.Liste.Add(new Einnahme(fall, "Wertzuwachs aus Immobilienverkauf von " + ImmobilieObjektartConverter.Convert(immobilie.Objektart), immobilie.Zuordnung, wertzuwachs, eZahlungsweise.Einmal, 0, ende, ende, eEinnahmeart.Sonstige, eVerrentungBis.eigeneVorgabe));
					}
				}
			}
		}


		/// <summary>
		/// Reports whether any active policy of the case covers the property or the given risk. A
		/// null case or property gives false.
		/// </summary>
		public static bool IstImmobilieVersichert(Fall fall, Immobilie immobilie, eVersichertesRisiko risiko)
		{
			if ( fall == null || immobilie == null )
				return false;


			foreach ( SonstigeVersicherung sonstigeVersicherung in fall.SonstigeVersicherungen.Liste )
			{
				if ( ! sonstigeVersicherung.Aktiv )
					continue;

				// A policy that lists this property by FP24ID counts for every risk.
				if ( sonstigeVersicherung.Leistungen.VersichertesRisiko.IsImmobilieVersichert(immobilie.FP24ID) )
					return true;
				
				// The risk checks below look only at the policy's line and liability flags, not at
				// the property, so one matching policy counts for every property of the case. Each
				// risk accepts either its dedicated line or a private liability policy with the
				// matching flag.
				if (risiko == eVersichertesRisiko.HausUndGrund && (sonstigeVersicherung.Versicherungssparte == eVersicherungssparte.HausGrundHP || (sonstigeVersicherung.Versicherungssparte == eVersicherungssparte.PrivatHaftpflicht && sonstigeVersicherung.Leistungen.Haftpflicht.HausUndGrund)))
					return true;

				if (risiko == eVersichertesRisiko.Oeltank && (sonstigeVersicherung.Versicherungssparte == eVersicherungssparte.GewaesserschadenHaftplficht || (sonstigeVersicherung.Versicherungssparte == eVersicherungssparte.PrivatHaftpflicht && sonstigeVersicherung.Leistungen.Haftpflicht.Gewaesser)))
					return true;

				if (risiko == eVersichertesRisiko.Photovoltaikanlage && (sonstigeVersicherung.Versicherungssparte == eVersicherungssparte.Betreiberhaftpflicht || (sonstigeVersicherung.Versicherungssparte == eVersicherungssparte.PrivatHaftpflicht && sonstigeVersicherung.Leistungen.Haftpflicht.BetreiberHP)))
					return true;

				if (risiko == eVersichertesRisiko.BauSanierung && (sonstigeVersicherung.Versicherungssparte == eVersicherungssparte.BauherrenHP || (sonstigeVersicherung.Versicherungssparte == eVersicherungssparte.PrivatHaftpflicht && sonstigeVersicherung.Leistungen.Haftpflicht.Bauherrentaetigkeit)))
					return true;

				// The building risk is covered only by a Wohngebaeudeversicherung; no liability
				// flag applies to it.
				if (risiko == eVersichertesRisiko.Immobilie)
				{
					if (sonstigeVersicherung.Versicherungssparte == eVersicherungssparte.Wohngebaeudeversicherung )
						return true;
                }

			}
			return false;
		}
	}
}
