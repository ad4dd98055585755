/*
 * Projects a life insurance contract for one adult of a case (Fall) and stores every figure in an
 * LVRechnerErgebnis. Berechnen first picks the person. It then derives the term and the payment
 * months and runs the capital calculation twice, once to get paid-in premiums and once to get the
 * maturity value. It chooses a tax rule from the contract start year, term and maturity age, and
 * derives a net payout, net returns and a possible annuity. The shared Steuern instance and the
 * Person property keep state between calls, so Berechnen must run before Daten2Inflationsrechner
 * or Daten2Einkommensteuerrechner.
 */
using System;
using System.Collections.Generic;
using A;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Rechner
{
	/// <summary>
	/// Holds the case, the selected adult and one reusable tax calculator. Every result is written
	/// into the same Ergebnis object on each call to Berechnen.
	/// </summary>
	public sealed class LVRechner
	{
		private LVRechnerErgebnis _ergebnis;
		private Fall _fall;
		private eZuordnung _zuordnung;
		/// <summary>
		/// Set only inside Berechnen; the two Daten2 methods read it, so they depend on an earlier
		/// Berechnen call.
		/// </summary>
		private Erwachsener _person;
		/// <summary>
		/// One Steuern instance is reused for every tax step, so whatever a step leaves in Eingaben
		/// is still there for the next step.
		/// </summary>
		private Steuern _steuern = new Steuern();

		/// <summary>
		/// Only the case is stored here; the result object is created empty and is filled by
		/// Berechnen.
		/// </summary>
		public LVRechner(Fall fall)
		{
			_fall = fall;
			Ergebnis = new LVRechnerErgebnis();
		}

		public LVRechnerErgebnis Ergebnis
		{
			get
			{
				return _ergebnis;
			}
			set
			{
				_ergebnis = value;
			}
		}

		/// <summary>
		/// Consulted only when the case is not ledig; for a single person the customer is always
		/// used.
		/// </summary>
		public eZuordnung Zuordnung
		{
			get
			{
				return _zuordnung;
			}
			set
			{
				if (value != _zuordnung)
				{
					_zuordnung = value;
				}
			}
		}

		private Erwachsener Person
		{
			get
			{
				return _person;
			}
			set
			{
				_person = value;
			}
		}

		/// <summary>
		/// Fills Ergebnis in a fixed order, because each later step reads values written by earlier
		/// steps, and finishes by validating the inputs. It also writes back into the person's
		/// LVRechnerEingaben, setting either Steuersatz or zuVersteuerndesEinkommen.
		/// </summary>
		public void Berechnen()
		{
			bool verheiratet = false;
			// Any Familienstand other than ledig counts as married, which also selects the
			// splitting table further down.
			if (_fall.Familienstand == eFamilienstand.ledig)
			{
				Person = _fall.Kunde;
			}
			else
			{
				verheiratet = true;
				switch (_zuordnung)
				{
				case eZuordnung.Kunde:
					Person = _fall.Kunde;
					break;
				default:
					Person = _fall.Partner;
					break;
				}
			}
			// The maturity date is the birth date shifted by the total months of Ablaufalter, so
			// the contract ends at that age.
			Ergebnis.Alter_zum_Versicherungsbeginn = AlterErgebnis.Erstelle(Person.Geburtsdatum, Person.LVRechnerEingaben.Versicherungsbeginn, true);
			DateTime ablaufdatum = Person.Geburtsdatum.AddMonths(Person.LVRechnerEingaben.Ablaufalter.MonateGesamt);
			// A start date in year 1 means no start date has been entered, so the term is then
			// measured from birth instead.
			if (Person.LVRechnerEingaben.Versicherungsbeginn.Year == 1)
			{
				Ergebnis.Laufzeit = AlterErgebnis.Erstelle(Person.Geburtsdatum, ablaufdatum, true);
			}
			else
			{
				Ergebnis.Laufzeit = AlterErgebnis.Erstelle(Person.LVRechnerEingaben.Versicherungsbeginn, ablaufdatum, true);
			}
			// Einzahlungsdauer is given in years, and 0 means premiums run for the whole term.
			// Example: a 300-month term with Einzahlungsdauer 20 gives 240 payment months.
			int einzahlungsmonate = Ergebnis.Laufzeit.MonateGesamt;
			if (Person.LVRechnerEingaben.Einzahlungsdauer != 0)
			{
				einzahlungsmonate = Person.LVRechnerEingaben.Einzahlungsdauer * 12;
			}
			KapitalberechnungEingaben vertrag = new KapitalberechnungEingaben(0.0, 0.0)
			{
				Anfangskapital = Person.LVRechnerEingaben.Einmalanlage,
				Zahlungsweise = Person.LVRechnerEingaben.Zahlungsweise,
				Beitrag = Person.LVRechnerEingaben.Beitrag,
				Dynamik = Person.LVRechnerEingaben.Beitragsdynamik,
				DynamikIntervall = Person.LVRechnerEingaben.BeitragsdynamikIntervall,
				DynamikDauer = Person.LVRechnerEingaben.DynamikDauer,
				Zahlmonate = einzahlungsmonate,
				Laufzeit = Ergebnis.Laufzeit.MonateGesamt
			};
			// Premiums are read before Rendite is set and maturity value after it, from the same object,
			// so these three lines must keep their order.
			Ergebnis.EingezahlteBeitraege = A.Kapitalberechnung.Endkapital(vertrag, true);
			vertrag.Rendite = Person.LVRechnerEingaben.LV_Rendite_nach_Kosten;
			Ergebnis.ErwarteteAblaufleistung = A.Kapitalberechnung.Endkapital(vertrag, true);
			// The result lists are cleared first so that repeated calls do not stack up years,
			// sums or errors from earlier runs.
			Ergebnis.Jahre.Clear();
			Ergebnis.SummeJahre.Clear();
			Ergebnis.FehlerListe.Clear();
			// The yearly rows come from the run that already uses the return after costs, and each
			// row is cloned before it is stored.
			for (int i = 0; i < vertrag.Jahre.Count; i++)
			{
				Ergebnis.Jahre.Add(vertrag.Jahre[i].Clone());
			}
			vertrag.Rendite = Person.LVRechnerEingaben.LV_Rendite_nach_Kosten;
			// The tax year is a fixed value and does not follow the case's Prognosedatum.
			_steuern.Eingaben.Jahr = 2011;
			if (verheiratet)
			{
				_steuern.Eingaben.Steuertabelle = eSteuerTabelle.Splittingtabelle;
			}
			else
			{
				_steuern.Eingaben.Steuertabelle = eSteuerTabelle.Grundtabelle;
			}
			_steuern.Eingaben.Inflationierung_Steuertabelle = 0.0;
			_steuern.Eingaben.KinderFreibetrag = 0.0;
			_steuern.Eingaben.Bundesland = Person.Bundesland;
			_steuern.Eingaben.Kirchensteuerpflichtig = Person.Kirchensteuerpflichtig;
			_steuern.Eingaben.KirchensteuerKappung = Person.KirchensteuerKappung;
			_steuern.Eingaben.Einkommen = Person.LVRechnerEingaben.zuVersteuerndesEinkommen;
			// The tax input works in both directions. With ZuVerstEinkommen the average rate is
			// computed and stored as Steuersatz. In the other modes the entered rate is turned
			// back into an income, which replaces zuVersteuerndesEinkommen.
			if (Person.LVRechnerEingaben.SteuerbelastungNach == eAGStSteuerbelastungNach.ZuVerstEinkommen)
			{
				_steuern.Berechnen();
				Ergebnis.HinweiszvE = "= " + _steuern.Ergebnisse.Durchschnittssteuersatz.ToString("0.00") + "%";
				Person.LVRechnerEingaben.Steuersatz = _steuern.Ergebnisse.Durchschnittssteuersatz;
			}
			else if (Person.LVRechnerEingaben.SteuerbelastungNach == eAGStSteuerbelastungNach.EingabeSteuersatz)
			{
				// The result is shown as a euro hint and also overwrites the stored income, so
				// later steps use the derived value.
				double einkommen = _steuern.BerechneEinkommen(Person.LVRechnerEingaben.Steuersatz);
				Ergebnis.HinweiszvE = "= " + einkommen.toEuroString(eStringFormatZero.value, false);
				Person.LVRechnerEingaben.zuVersteuerndesEinkommen = einkommen;
			}
			else
			{
				double einkommen2 = _steuern.BerechneEinkommen(Person.LVRechnerEingaben.Steuersatz);
				Ergebnis.HinweiszvE = "= " + einkommen2.toEuroString(eStringFormatZero.value, false);
				Person.LVRechnerEingaben.zuVersteuerndesEinkommen = einkommen2;
			}
			// The tax rule follows the contract start year. Contracts started before 2005 are
			// tax-free from 12 years of term onward. Start years up to 2011 need at least 12 years
			// of term and a maturity age of at least 60 for half taxation. From 2012 the maturity
			// age must be at least 62.
			if (Person.LVRechnerEingaben.Versicherungsbeginn.Year < 2005)
			{
				// Only the gain, maturity value minus paid-in premiums, is taxed. Here it is
				// multiplied by the rate that Rechengroessen gives for the person's Bundesland and
				// church tax status.
				if (Ergebnis.Laufzeit.Jahre < 12)
				{
					Ergebnis.Steuern = (Ergebnis.ErwarteteAblaufleistung - Ergebnis.EingezahlteBeitraege) * Rechengroessen.AbgeltungSteuerSatz(Person.Bundesland, Person.Kirchensteuerpflichtig, true);
					Ergebnis.Steuerart = "Steuer (voll steuerpflichtig / AgSt)";
				}
				else
				{
					Ergebnis.Steuern = 0.0;
					Ergebnis.Steuerart = "Steuer (steuerfrei)";
				}
			}
			else if (Person.LVRechnerEingaben.Versicherungsbeginn.Year < 2012)
			{
				// If either condition fails, the whole gain takes the flat rate; only when both
				// are met does the half-taxation path apply.
				if (Ergebnis.Laufzeit.Jahre < 12 || Person.LVRechnerEingaben.Ablaufalter.Jahre < 60)
				{
					Ergebnis.Steuern = (Ergebnis.ErwarteteAblaufleistung - Ergebnis.EingezahlteBeitraege) * Rechengroessen.AbgeltungSteuerSatz(Person.Bundesland, Person.Kirchensteuerpflichtig, true);
					Ergebnis.Steuerart = "Steuer (voll steuerpflichtig / AgSt)";
				}
				else
				{
					// Income tax is computed on the base income and again on the base income plus
					// half the gain, and the difference is the tax. Eingaben.Einkommen stays at
					// the raised value afterwards.
					if (Person.LVRechnerEingaben.SteuerbelastungNach == eAGStSteuerbelastungNach.ZuVerstEinkommen)
					{
						_steuern.Eingaben.Einkommen = Person.LVRechnerEingaben.zuVersteuerndesEinkommen;
						_steuern.Berechnen();
						double estGesamt = _steuern.Ergebnisse.EstGesamt;
						_steuern.Eingaben.Einkommen = Person.LVRechnerEingaben.zuVersteuerndesEinkommen + (Ergebnis.ErwarteteAblaufleistung - Ergebnis.EingezahlteBeitraege) * 0.5;
						_steuern.Berechnen();
						Ergebnis.Steuern = _steuern.Ergebnisse.EstGesamt - estGesamt;
					}
					else
					{
						// With a given rate, half the gain is taxed at that percent. Example: a
						// gain of 20,000 at Steuersatz 30 gives 20,000 × 30 × 0.01 × 0.5 = 3,000.
						Ergebnis.Steuern = (Ergebnis.ErwarteteAblaufleistung - Ergebnis.EingezahlteBeitraege) * Person.LVRechnerEingaben.Steuersatz * 0.01 * 0.5;
					}
					Ergebnis.Steuerart = "Steuer (Halbeinkünfteverfahren)";
				}
			}
			else if (Ergebnis.Laufzeit.Jahre < 12 || Person.LVRechnerEingaben.Ablaufalter.Jahre < 62)
			{
				Ergebnis.Steuern = (Ergebnis.ErwarteteAblaufleistung - Ergebnis.EingezahlteBeitraege) * Rechengroessen.AbgeltungSteuerSatz(Person.Bundesland, Person.Kirchensteuerpflichtig, true);
				Ergebnis.Steuerart = "Steuer (voll steuerpflichtig / AgSt)";
			}
			else
			{
				if (Person.LVRechnerEingaben.SteuerbelastungNach == eAGStSteuerbelastungNach.ZuVerstEinkommen)
				{
					_steuern.Eingaben.Einkommen = Person.LVRechnerEingaben.zuVersteuerndesEinkommen;
					_steuern.Berechnen();
					double estGesamt2 = _steuern.Ergebnisse.EstGesamt;
					_steuern.Eingaben.Einkommen = Person.LVRechnerEingaben.zuVersteuerndesEinkommen + (Ergebnis.ErwarteteAblaufleistung - Ergebnis.EingezahlteBeitraege) * 0.5;
					_steuern.Berechnen();
					Ergebnis.Steuern = _steuern.Ergebnisse.EstGesamt - estGesamt2;
				}
				else
				{
					Ergebnis.Steuern = (Ergebnis.ErwarteteAblaufleistung - Ergebnis.EingezahlteBeitraege) * Person.LVRechnerEingaben.Steuersatz * 0.01 * 0.5;
				}
				Ergebnis.Steuerart = "Steuer (Halbeinkünfteverfahren)";
			}
			// The tax is charged only in the final year's row, lowering its end capital. This is
			// skipped when the tax is zero or no rows exist.
			if (Ergebnis.Steuern != 0.0 && Ergebnis.Jahre.Count > 0)
			{
				Ergebnis.Jahre[Ergebnis.Jahre.Count - 1].Steuern = Ergebnis.Steuern;
				Ergebnis.Jahre[Ergebnis.Jahre.Count - 1].Kapital_Ende -= Ergebnis.Steuern;
			}
			// Summing runs after the final year's adjustment, so that year enters SummeJahre with
			// its tax and reduced end capital.
			for (int k = 0; k < Ergebnis.Jahre.Count; k++)
			{
				Ergebnis.SummeJahre.Add(Ergebnis.Jahre[k]);
			}
			Ergebnis.NettoAuszahlung = Ergebnis.ErwarteteAblaufleistung - Ergebnis.Steuern;
			// The same payment plan is given the net payout as Zielkapital, so the return found
			// refers to the amount after tax.
			KapitalberechnungEingaben nettoberechnung = new KapitalberechnungEingaben
			{
				Zahlmonate = einzahlungsmonate,
				Laufzeit = Ergebnis.Laufzeit.MonateGesamt,
				Zielkapital = Ergebnis.NettoAuszahlung,
				Anfangskapital = Person.LVRechnerEingaben.Einmalanlage,
				Zahlungsweise = Person.LVRechnerEingaben.Zahlungsweise,
				Beitrag = Person.LVRechnerEingaben.Beitrag,
				Dynamik = Person.LVRechnerEingaben.Beitragsdynamik,
				DynamikIntervall = Person.LVRechnerEingaben.BeitragsdynamikIntervall
			};
			Ergebnis.NettoRendite = A.Kapitalberechnung.Rendite(nettoberechnung);
			Ergebnis.BeschriftungNettoauzahlung = "Nettoauszahlung (Rendite " + Ergebnis.NettoRendite.ToString("0.000") + "%)";
			// Only visibility depends on the inflation rate; the inflation figures below are
			// computed in every case.
			if (Person.LVRechnerEingaben.Inflationsrate != 0.0)
			{
				Ergebnis.ZeigeInflationsergebnisse = eVisibility.Visible;
			}
			else
			{
				Ergebnis.ZeigeInflationsergebnisse = eVisibility.Collapsed;
			}
			// The net payout is converted to today's purchasing power over the full term in
			// months. The net plan is then reused with that target and with the inflation rate
			// set.
			Ergebnis.NettoAuszahlung_Nach_Inflation = A.Kapitalberechnung.HeutigeKaufkraft(Ergebnis.NettoAuszahlung, Person.LVRechnerEingaben.Inflationsrate, Ergebnis.Laufzeit.MonateGesamt);
			nettoberechnung.Zielkapital = Ergebnis.NettoAuszahlung_Nach_Inflation;
			nettoberechnung.Dynamik = Person.LVRechnerEingaben.Beitragsdynamik;
			nettoberechnung.Inflation = Person.LVRechnerEingaben.Inflationsrate;
			Ergebnis.NettoRendite_nach_Inflation = A.Kapitalberechnung.Rendite(nettoberechnung);
			// The year in the hint is capped at the current year, so a forecast date in the future
			// still shows the current allowance.
			DateTime prognosedatum = _fall.Prognosedatum;
			int jahr = prognosedatum.Year;
			if (jahr > DateTime.Now.Year)
			{
				prognosedatum = DateTime.Now;
				jahr = prognosedatum.Year;
			}
			// The married figure is twice the single Grundfreibetrag of the same year.
			Ergebnis.Hinweis1 = "Anstelle der einmaligen Kapitalauszahlung kann bei Rentenversicherungen die Auszahlung in Form einer lebenslangen Leibrente gewählt werden.\r\nDie Besteuerung richtet sich hier nach dem erreichten Alter des Rentenempfängers bei Rentenbeginn und dem Überschreiten des geltenden Grundfreibetrages.\r\nDer Grundfreibetrag ab dem Jahr " + jahr + " beträgt " + Rechengroessen.Grundfreibetrag(jahr).toEuroString(eStringFormatZero.value, false) + " für Ledige und " + (Rechengroessen.Grundfreibetrag(jahr) * 2.0).toEuroString(eStringFormatZero.value, false) + " für Verheiratete.";
			// The taxable share is looked up from the whole years of the maturity age; the same
			// number appears as taxable and as 100 minus it tax-free.
			int ertragsanteil = Rechengroessen.ErtragsanteilAb2005(Person.LVRechnerEingaben.Ablaufalter.Jahre);
			Ergebnis.Hinweis2 = "Nach § 22 EStG. beträgt der steuerpflichtige Ertragsanteil der Leibrente bei einem " + Person.LVRechnerEingaben.Ablaufalter.Jahre + "-jährigen Rentenempfänger nur " + ertragsanteil + "% der bezogenen Rente.\r\nDas heißt, nur " + ertragsanteil + "% der laufenden Rente sind steuerpflichtig und " + (100 - ertragsanteil) + "% der laufenden Rente sind steuerfrei.";
			// The annuity period is the number of months between the maturity date and the unisex
			// life expectancy point from the person's pension data.
			int rentenmonate = Person.Rentenangaben.Ergebnisse.LebenserwartungUnisexZeitpunkt.MonateGesamt() - ablaufdatum.MonateGesamt();
			// The annuity is based on the gross maturity value, not the net payout, and uses a
			// fixed return of 1.75.
			KapitalberechnungEingaben rente = new KapitalberechnungEingaben
			{
				Anfangskapital = Ergebnis.ErwarteteAblaufleistung,
				Rendite = 1.75
			};
			rente.SetzeMonate(rentenmonate);
			Ergebnis.MoeglicheRente = A.Kapitalberechnung.MoeglicheEntnahme(rente, true);
			Pruefen();
		}

		/// <summary>
		/// Runs after all figures are computed, so missing inputs do not stop the calculation and
		/// are only listed as sidebar errors. The list was already cleared in Berechnen.
		/// </summary>
		private void Pruefen()
		{
			// The person is chosen from the case's EinzelrechnerZuordnung, not from Zuordnung or
			// Familienstand.
			Erwachsener erwachsener = _fall.Kunde;
			if (_fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Partner)
			{
				erwachsener = _fall.Partner;
			}
			// The start date counts as missing if it is the minimum value either as stored or
			// after conversion to UTC.
			if (erwachsener.LVRechnerEingaben.Versicherungsbeginn.IsMinValue() || erwachsener.LVRechnerEingaben.Versicherungsbeginn.ToUniversalTime().IsMinValue())
			{
				Ergebnis.FehlerListe.Add(new SidebarItemFehler
				{
					Rahmen = "Versicherungsvorgaben",
					Tab = 1,
					Typ = eSidebarEintrag.Fehler,
					TabName = "Analyse",
					Text = "Es ist noch kein Versicherungsbeginn erfasst worden."
				});
			}
			// Ablaufalter counts as missing only when both years and months are zero.
			if (erwachsener.LVRechnerEingaben.Ablaufalter.Jahre == 0 && erwachsener.LVRechnerEingaben.Ablaufalter.Monate == 0)
			{
				Ergebnis.FehlerListe.Add(new SidebarItemFehler
				{
					Rahmen = "Versicherungsvorgaben",
					Tab = 1,
					Typ = eSidebarEintrag.Fehler,
					TabName = "Analyse",
					Text = "Es ist noch kein Ablaufalter erfasst worden."
				});
			}
			// A return after costs of exactly 0.0 is treated as not entered.
			if (erwachsener.LVRechnerEingaben.LV_Rendite_nach_Kosten == 0.0)
			{
				Ergebnis.FehlerListe.Add(new SidebarItemFehler
				{
					Rahmen = "Versicherungsvorgaben",
					Tab = 1,
					Typ = eSidebarEintrag.Fehler,
					TabName = "Analyse",
					Text = "Es sind noch keine erwarteten LV-Rendite nach Kosten erfasst worden."
				});
			}
		}

		/// <summary>
		/// Fills the inflation calculator from the net payout and the term, with no extra years.
		/// Each Alter gets its own DeepCopy of the term, so the two fields share no object.
		/// </summary>
		public InflationsrechnerEingabe Daten2Inflationsrechner()
		{
			return new InflationsrechnerEingabe
			{
				KaufkrafterhaltGewuenschteKaufkraft = Ergebnis.NettoAuszahlung,
				KaufkraftverlustStartkapital = Ergebnis.NettoAuszahlung,
				KaufkrafterhaltInflationsrate = Person.LVRechnerEingaben.Inflationsrate,
				KaufkraftverlustInflationsrate = Person.LVRechnerEingaben.Inflationsrate,
				KaufkraftverlustJahre = new Alter(Ergebnis.Laufzeit.DeepCopy()),
				KaufkrafterhaltJahre = new Alter(Ergebnis.Laufzeit.DeepCopy()),
				KaufkraftverlustZusaetzlicheJahre = new Alter(0)
			};
		}

		/// <summary>
		/// Prepares the income tax calculator from the case, the selected person and the result, so
		/// Berechnen must have run first.
		/// </summary>
		public EinkommensteuerRechnerEingaben Daten2Einkommensteuerrechner()
		{
			EinkommensteuerRechnerEingaben eingaben = new EinkommensteuerRechnerEingaben
			{
				Steuerberechnung_nach = FamilienstandConverter.ToSteuertabelle(_fall.Familienstand)
			};
			// Uses the Prognosedatum year as is, without the cap used for the Grundfreibetrag
			// hint, and compares that year with itself.
			eingaben.Steuerjahr = SteuerjahreConverter.ConvertFromInt(_fall.Prognosedatum.Year);
			eingaben.SteuerjahrVergleich = eingaben.Steuerjahr;
			eingaben.Bundesland = Person.Bundesland;
			eingaben.Kirchensteuerpflichtig = Person.Kirchensteuerpflichtig;
			eingaben.zvE = Person.LVRechnerEingaben.zuVersteuerndesEinkommen;
			// The change in income is half the gain, the same amount that the half-taxation path
			// adds to the income.
			eingaben.EinkommensMehrungMinderung = (Ergebnis.ErwarteteAblaufleistung - Ergebnis.EingezahlteBeitraege) * 0.5;
			return eingaben;
		}
	}
	/// <summary>
	/// Holds all outputs of one LVRechner run as plain properties.
	/// </summary>
	public sealed class LVRechnerErgebnis
	{
		private AlterErgebnis _alterZumVersicherungsbeginn;

		private AlterErgebnis _laufzeit;

		private double _eingezahlteBeitraege;

		private double _erwarteteAblaufleistung;

		private double _nettoAuszahlung;

		private double _nettoRendite;

		private string _beschriftungNettoauszahlung;

		private double _nettoAuszahlungNachInflation;

		private double _nettoRenditeNachInflation;

		private double _steuersatz;

		private double _zuVersteuerndesEinkommen;

		private string _hinweisZvE;

		private double _steuern;

		private string _steuerart;

		private string _hinweis1;

		private string _hinweis2;

		private string _hinweis3;

		private double _moeglicheRente;

		private List<KapitalberechnungJahr> _jahre;

		private List<SidebarItemFehler> _fehlerListe;

		private KapitalberechnungJahr _summeJahre;

		private eVisibility _zeigeInflationsergebnisse;

		public AlterErgebnis Alter_zum_Versicherungsbeginn
		{
			get
			{
				return _alterZumVersicherungsbeginn;
			}
			set
			{
				_alterZumVersicherungsbeginn = value;
			}
		}

		public AlterErgebnis Laufzeit
		{
			get
			{
				return _laufzeit;
			}
			set
			{
				_laufzeit = value;
			}
		}

		public double EingezahlteBeitraege
		{
			get
			{
				return _eingezahlteBeitraege;
			}
			set
			{
				_eingezahlteBeitraege = value;
			}
		}

		public double ErwarteteAblaufleistung
		{
			get
			{
				return _erwarteteAblaufleistung;
			}
			set
			{
				_erwarteteAblaufleistung = value;
			}
		}

		public double NettoAuszahlung
		{
			get
			{
				return _nettoAuszahlung;
			}
			set
			{
				_nettoAuszahlung = value;
			}
		}

		public double NettoRendite
		{
			get
			{
				return _nettoRendite;
			}
			set
			{
				_nettoRendite = value;
			}
		}

		public string BeschriftungNettoauzahlung
		{
			get
			{
				return _beschriftungNettoauszahlung;
			}
			set
			{
				_beschriftungNettoauszahlung = value;
			}
		}

		public double NettoAuszahlung_Nach_Inflation
		{
			get
			{
				return _nettoAuszahlungNachInflation;
			}
			set
			{
				_nettoAuszahlungNachInflation = value;
			}
		}

		public double NettoRendite_nach_Inflation
		{
			get
			{
				return _nettoRenditeNachInflation;
			}
			set
			{
				_nettoRenditeNachInflation = value;
			}
		}

		public double Steuersatz
		{
			get
			{
				return _steuersatz;
			}
			set
			{
				_steuersatz = value;
			}
		}

		public double ZuVersteuerndesEinkommen
		{
			get
			{
				return _zuVersteuerndesEinkommen;
			}
			set
			{
				_zuVersteuerndesEinkommen = value;
			}
		}

		public string HinweiszvE
		{
			get
			{
				return _hinweisZvE;
			}
			set
			{
				_hinweisZvE = value;
			}
		}

		public double Steuern
		{
			get
			{
				return _steuern;
			}
			set
			{
				_steuern = value;
			}
		}

		public string Steuerart
		{
			get
			{
				return _steuerart;
			}
			set
			{
				_steuerart = value;
			}
		}

		public string Hinweis1
		{
			get
			{
				return _hinweis1;
			}
			set
			{
				_hinweis1 = value;
			}
		}

		public string Hinweis2
		{
			get
			{
				return _hinweis2;
			}
			set
			{
				_hinweis2 = value;
			}
		}

		public string Hinweis3
		{
			get
			{
				return _hinweis3;
			}
			set
			{
				_hinweis3 = value;
			}
		}

		public double MoeglicheRente
		{
			get
			{
				return _moeglicheRente;
			}
			set
			{
				_moeglicheRente = value;
			}
		}

		public List<KapitalberechnungJahr> Jahre
		{
			get
			{
				return _jahre;
			}
			set
			{
				_jahre = value;
			}
		}

		public List<SidebarItemFehler> FehlerListe
		{
			get
			{
				return _fehlerListe;
			}
			set
			{
				_fehlerListe = value;
			}
		}

		public KapitalberechnungJahr SummeJahre
		{
			get
			{
				return _summeJahre;
			}
			set
			{
				_summeJahre = value;
			}
		}

		public eVisibility ZeigeInflationsergebnisse
		{
			get
			{
				return _zeigeInflationsergebnisse;
			}
			set
			{
				_zeigeInflationsergebnisse = value;
			}
		}

		/// <summary>
		/// The lists and the year sum are created here because Berechnen calls Clear on them and
		/// adds to them without checking for null.
		/// </summary>
		public LVRechnerErgebnis()
		{
			SummeJahre = new KapitalberechnungJahr();
			Jahre = new List<KapitalberechnungJahr>();
			FehlerListe = new List<SidebarItemFehler>();
		}
	}
}
