/*
 * Works out, for a married couple stored in a Fall, whether tax classes IV/IV with a factor pay
 * off, and fills a FaktorverfahrenErgebnis with figures and German explanation texts. Berechnen
 * first checks eligibility. It then runs one wage-tax calculator several times per person, with
 * the current class and with classes III, IV and V, and sums the results by class pairing. Next it
 * builds a Guenstigerpruefung from both partners' salary and VWL entries through
 * EingabenUebergeben and EingabenUebergebenAN to estimate the annual income tax under splitting.
 * The factor is that tax divided by the IV/IV wage-tax sum, and class IV is then recalculated with
 * this factor for both partners. The calculator keeps Steuerklasse and Faktor between runs, so the
 * order of the assignments in Berechnen decides the results.
 */
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Faktorverfahren für Ehepaare in Steuerklasse 4/4
    /// </summary>
    public sealed class Faktorverfahren
    {

        #region private Membervariablen

        /// <summary>
        /// Case read by Berechnen and by every input helper; it is set only in the constructor.
        /// </summary>
        private Finanzplaner.Kundenverwaltung.Fall aktuellerFall;
        /// <summary>
        /// Backing field of Ergebnis; Berechnen writes all of its figures and texts into the object
        /// held here.
        /// </summary>
        private FaktorverfahrenErgebnis ergebnis;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor, in dem der eingegebene Fall verwendet wird
        /// </summary>
        /// <param name="fall">Fall mit Daten</param>
        public Faktorverfahren(Finanzplaner.Kundenverwaltung.Fall fall)
        {
            // The result object is created empty here and filled field by field in Berechnen;
            // before Berechnen runs, its texts and numbers are unset.
            Ergebnis = new FaktorverfahrenErgebnis();
            // Only stored here; no data is read from the case until Berechnen runs.
            aktuellerFall = fall;
        }
        #endregion

        #region public Properties

        /// <summary>
        /// Ergebnisstruktur für Faktorverfahren
        /// </summary>
        public FaktorverfahrenErgebnis Ergebnis
        {
            get
            {
                return ergebnis;
            }
            // The public setter lets a caller swap the result object; Berechnen writes into
            // whichever object is set when it runs.
            set
            {
                ergebnis = value;
            }
        }
        #endregion

        #region private Methoden

        /// <summary>
        /// Prüft, ob die als Parameter übergebene Person Arbeitnehmer ist.
        /// </summary>
        /// <param name="Berufsgruppe">eBerufsgruppe einer Person</param>
        /// <returns>true: Person ist Arbeitnehmer, false: nicht Arbeitnehmer</returns>
        private bool PersonArbeitnehmer(eBerufsgruppe Berufsgruppe)
        {
            // Returns true if isAN or isBeamter or isGGF accept the group, or if it is exactly
            // Arbeitnehmer_Kammerberuf. Berechnen requires this for both customer and partner
            // before it marks the factor method as possible.
            if (BerufsgruppeConverter.isAN(Berufsgruppe)
                || Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf
                || BerufsgruppeConverter.isBeamter(Berufsgruppe)
                || BerufsgruppeConverter.isGGF(Berufsgruppe))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Einnahmen bzgl. der Gehaltsangaben setzen.
        /// </summary>
        /// <param name="guenstigerpruefung">Günstigerprüfung</param>
        /// <param name="Erwachsener">Erwachsener</param>
        /// <param name="zuordnung">Kunde oder Partner</param>
        private void EingabenUebergeben(Guenstigerpruefung guenstigerpruefung, Erwachsener Erwachsener, eZuordnung zuordnung)
        {
            // Adds one salary income with an Einnahmeart chosen by Berufsgruppe, and the first
            // matching branch wins. A group that matches no branch adds nothing. Every entry uses
            // the monthly Bruttogehalt and runs from 1 January of the forecast year Y to 1 January
            // of Y+1.
            if (BerufsgruppeConverter.isAN(Erwachsener.Berufsgruppe))
            {
                guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(
                    aktuellerFall, string.Empty,
                    zuordnung,
                    Erwachsener.Gehaltsangaben.Bruttogehalt,
                    eZahlungsweise.Monat,
                    0,
                    new DateTime(aktuellerFall.Prognosedatum.Year, 1, 1),
                    new DateTime(aktuellerFall.Prognosedatum.Year + 1, 1, 1),
                    eEinnahmeart.JahresbruttogehaltAN,
                    eVerrentungBis.eigeneVorgabe));
                // The employee-like branches (this one, Kammerberuf, Fremdgeschaeftsfuehrer and
                // both Gesellschafter groups) also add VWL entries, tagged with the same
                // Einnahmeart as the salary.
                EingabenUebergebenAN(guenstigerpruefung, Erwachsener, zuordnung, eEinnahmeart.JahresbruttogehaltAN);
            }
            else if (Erwachsener.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf)
            {
                guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(
                    aktuellerFall, string.Empty,
                    zuordnung,
                    Erwachsener.Gehaltsangaben.Bruttogehalt,
                    eZahlungsweise.Monat,
                    0,
                    new DateTime(aktuellerFall.Prognosedatum.Year, 1, 1),
                    new DateTime(aktuellerFall.Prognosedatum.Year + 1, 1, 1),
                    eEinnahmeart.BruttoGehaltAN_Kammerberuf,
                    eVerrentungBis.eigeneVorgabe));
                EingabenUebergebenAN(guenstigerpruefung, Erwachsener, zuordnung, eEinnahmeart.BruttoGehaltAN_Kammerberuf);
            }
            else if (Erwachsener.Berufsgruppe == eBerufsgruppe.Beamter)
            {
                // Beamter, both soldier groups, Richter and Staatsanwalt get only the salary
                // entry, with no VWL income or expense.
                guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(
                    aktuellerFall, string.Empty,
                    zuordnung,
                    Erwachsener.Gehaltsangaben.Bruttogehalt,
                    eZahlungsweise.Monat,
                    0,
                    new DateTime(aktuellerFall.Prognosedatum.Year, 1, 1),
                    new DateTime(aktuellerFall.Prognosedatum.Year + 1, 1, 1),
                    eEinnahmeart.Beamtenbezuege,
                    eVerrentungBis.eigeneVorgabe));
            }
            else if (Erwachsener.Berufsgruppe == eBerufsgruppe.Soldat_auf_Zeit)
            {
                guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(
                    aktuellerFall, string.Empty,
                    zuordnung,
                    Erwachsener.Gehaltsangaben.Bruttogehalt,
                    eZahlungsweise.Monat,
                    0,
                    new DateTime(aktuellerFall.Prognosedatum.Year, 1, 1),
                    new DateTime(aktuellerFall.Prognosedatum.Year + 1, 1, 1),
                    eEinnahmeart.Wehrsold,
                    eVerrentungBis.eigeneVorgabe));
            }
            else if (Erwachsener.Berufsgruppe == eBerufsgruppe.Berufssoldat)
            {
                guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(
                    aktuellerFall, string.Empty,
                    zuordnung,
                    Erwachsener.Gehaltsangaben.Bruttogehalt,
                    eZahlungsweise.Monat,
                    0,
                    new DateTime(aktuellerFall.Prognosedatum.Year, 1, 1),
                    new DateTime(aktuellerFall.Prognosedatum.Year + 1, 1, 1),
                    eEinnahmeart.BerufssoldatenGehalt,
                    eVerrentungBis.eigeneVorgabe));
            }
            else if (Erwachsener.Berufsgruppe == eBerufsgruppe.Richter
                || Erwachsener.Berufsgruppe == eBerufsgruppe.Staatsanwalt)
            {
                guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(
                    aktuellerFall, string.Empty,
                    zuordnung,
                    Erwachsener.Gehaltsangaben.Bruttogehalt,
                    eZahlungsweise.Monat,
                    0,
                    new DateTime(aktuellerFall.Prognosedatum.Year, 1, 1),
                    new DateTime(aktuellerFall.Prognosedatum.Year + 1, 1, 1),
                    eEinnahmeart.Richtersold,
                    eVerrentungBis.eigeneVorgabe));
            }
            else if (Erwachsener.Berufsgruppe == eBerufsgruppe.Fremdgeschaeftsfuehrer)
            {
                guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(
                    aktuellerFall, string.Empty,
                    zuordnung,
                    Erwachsener.Gehaltsangaben.Bruttogehalt,
                    eZahlungsweise.Monat,
                    0,
                    new DateTime(aktuellerFall.Prognosedatum.Year, 1, 1),
                    new DateTime(aktuellerFall.Prognosedatum.Year + 1, 1, 1),
                    eEinnahmeart.FremdgeschaeftsfuehrerGehalt,
                    eVerrentungBis.eigeneVorgabe));
                EingabenUebergebenAN(guenstigerpruefung, Erwachsener, zuordnung, eEinnahmeart.FremdgeschaeftsfuehrerGehalt);
            }
            else if (Erwachsener.Berufsgruppe == eBerufsgruppe.Gesellschafter)
            {
                guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(
                    aktuellerFall, string.Empty,
                    zuordnung,
                    Erwachsener.Gehaltsangaben.Bruttogehalt,
                    eZahlungsweise.Monat,
                    0,
                    new DateTime(aktuellerFall.Prognosedatum.Year, 1, 1),
                    new DateTime(aktuellerFall.Prognosedatum.Year + 1, 1, 1),
                    eEinnahmeart.JahrsbruttogehaltGGF,
                    eVerrentungBis.eigeneVorgabe));
                EingabenUebergebenAN(guenstigerpruefung, Erwachsener, zuordnung, eEinnahmeart.JahrsbruttogehaltGGF);
            }
            else if (Erwachsener.Berufsgruppe == eBerufsgruppe.Gesellschafter_mit_bAV)
            {
                guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(
                    aktuellerFall, string.Empty,
                    zuordnung,
                    Erwachsener.Gehaltsangaben.Bruttogehalt,
                    eZahlungsweise.Monat,
                    0,
                    new DateTime(aktuellerFall.Prognosedatum.Year, 1, 1),
                    new DateTime(aktuellerFall.Prognosedatum.Year + 1, 1, 1),
                    eEinnahmeart.JahrsbruttogehaltGGFmitbAV,
                    eVerrentungBis.eigeneVorgabe));
                EingabenUebergebenAN(guenstigerpruefung, Erwachsener, zuordnung, eEinnahmeart.JahrsbruttogehaltGGFmitbAV);
            }
        }

        /// <summary>
        /// Zusätzliche Einnahmen/Ausgaben für AN.
        /// </summary>
        /// <param name="guenstigerpruefung">Günstigerprüfung</param>
        /// <param name="Erwachsener">Erwachsener</param>
        /// <param name="zuordnung">Kunde oder Partner</param>
        /// <param name="eart">Einnahmeart AN</param>
        private void EingabenUebergebenAN(Guenstigerpruefung guenstigerpruefung, Erwachsener Erwachsener, eZuordnung zuordnung, eEinnahmeart eart)
        {
            // Employer VWL becomes an income only when nonzero. Unlike the salary, which stops
            // after one year, it runs from 1 January of the forecast year until one month before
            // the desired retirement start.
            if (Erwachsener.Gehaltsangaben.VWL_AG != 0)
            {
                guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(
                    aktuellerFall, "VWL",
                    zuordnung,
                    Erwachsener.Gehaltsangaben.VWL_AG,
                    eZahlungsweise.Monat,
                    0,
                    new DateTime(aktuellerFall.Prognosedatum.Year, 1, 1),
                    Erwachsener.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.AddMonths(-1),
                    eart,
                    eVerrentungBis.eigeneVorgabe));
            }
            // The expense is the negative sum of VWL_AG and VWL_AN, using whichever are nonzero.
            // For example, AG 40 and AN 20 give -60, and AG 40 alone gives -40.
            double vwleigenanteil = 0;
            if (Erwachsener.Gehaltsangaben.VWL_AG != 0 && Erwachsener.Gehaltsangaben.VWL_AN != 0)
            {
                vwleigenanteil = (-1) * (Erwachsener.Gehaltsangaben.VWL_AG + Erwachsener.Gehaltsangaben.VWL_AN);
            }
            else if (Erwachsener.Gehaltsangaben.VWL_AG != 0)
            {
                vwleigenanteil = (-1) * (Erwachsener.Gehaltsangaben.VWL_AG);
            }
            else if (Erwachsener.Gehaltsangaben.VWL_AN != 0)
            {
                vwleigenanteil = (-1) * (Erwachsener.Gehaltsangaben.VWL_AN);
            }
            // If both VWL amounts are zero, the value stays 0 and no expense entry is added.
            if (vwleigenanteil != 0)
            {
                // The expense covers the same period as the employer VWL income, ending one month
                // before the desired retirement start.
                guenstigerpruefung.Ausgaben.Liste.Add(new Ausgabe(
                    aktuellerFall, "VWL",
                    zuordnung,
                    vwleigenanteil,
                    eZahlungsweise.Monat,
                    0,
                    new DateTime(aktuellerFall.Prognosedatum.Year, 1, 1),
                    Erwachsener.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.AddMonths(-1)));
            }
        }
        #endregion

        #region public Methoden

        /// <summary>
        /// Berechnung
        /// </summary>
        public void Berechnen()
        {
            //prüfen, ob Faktorverfahren angewandt werden kann
            if (aktuellerFall.AnzahlPersonen == 1 || aktuellerFall.Familienstand == eFamilienstand.eheaehnlicheGemeinschaft)
            {
                // A single person or an eheaehnlicheGemeinschaft gets an error text and a hidden
                // result. The method does not return, though: every calculation below still runs,
                // and only FazitNetto later checks FaktorverfahrenMoeglich.
                Ergebnis.FehlerText = "Das Faktorverfahren gilt nur für zusammenveranlagte Personen!";
                Ergebnis.FaktorverfahrenMoeglich = false;
                Ergebnis.ZeigeErgebnis = eVisibility.Collapsed;
            }
            else
            {
                // Both partners must pass PersonArbeitnehmer, so one failing partner is enough to
                // mark the method as not possible.
                if (PersonArbeitnehmer(aktuellerFall.Kunde.Berufsgruppe) && PersonArbeitnehmer(aktuellerFall.Partner.Berufsgruppe))
                {
                    Ergebnis.FehlerText = string.Empty;
                    Ergebnis.FaktorverfahrenMoeglich = true;
                    Ergebnis.ZeigeErgebnis = eVisibility.Visible;
                }
                else
                {
                    Ergebnis.FehlerText = "Das Faktorverfahren kann für die von Ihnen gewählte Berufskonstellation nicht angewandt werden!";
                    Ergebnis.FaktorverfahrenMoeglich = false;
                    Ergebnis.ZeigeErgebnis = eVisibility.Collapsed;
                }
            }
            // One calculator instance serves every wage-tax run below. The input helper sets the
            // person data but neither Steuerklasse nor Faktor, so both keep whatever the previous step left
            // there. The order of the assignments is therefore part of the result.
            A.GehaltsrechnungIntern gehaltsrechnung = new A.GehaltsrechnungIntern();
            EingabenKalenderjahrbezogeneErstellungUebergeben(gehaltsrechnung, aktuellerFall.Kunde);
            // Steuerklasse holds the tax class. This first run uses the class the customer actually has and
            // gives the current net pay.
            gehaltsrechnung.hrf.Steuerklasse = aktuellerFall.Kunde.Gehaltsangaben.Steuerklasse;
            // Each Berechnen call refills hrg, so its values are read right after the run, before
            // the next run replaces them.
            gehaltsrechnung.Berechnen();
            Ergebnis.Kunde.Netto_aktuell = gehaltsrechnung.hrg.Auszahlungsbetrag;
            // Class III run. The annual wage tax is the monthly Lohnsteuer times 12 and, as for
            // class V, is left unrounded.
            gehaltsrechnung.hrf.Steuerklasse = 3;
            gehaltsrechnung.Berechnen();
            Ergebnis.Kunde.Steuern_Stkl3 = gehaltsrechnung.hrg.Lohnsteuer * 12;
            Ergebnis.Kunde.Netto_Stkl3 = gehaltsrechnung.hrg.Auszahlungsbetrag;
            gehaltsrechnung.hrf.Steuerklasse = 4;
            // Faktor = 1 means class IV without factor. The value stays 1 for the class V run and for
            // all partner runs until the factor is set further down.
            gehaltsrechnung.hrf.Faktor = 1;
            gehaltsrechnung.Berechnen();
            // Only the class IV values are rounded to whole euros. For example, a monthly 812.46
            // gives 9749.52, which is stored as 9750.
            Ergebnis.Kunde.Steuern_Stkl4_ohne_Faktor = Math.Round(gehaltsrechnung.hrg.Lohnsteuer * 12, 0);
            Ergebnis.Kunde.Netto_Stkl4_ohne_Faktor = gehaltsrechnung.hrg.Auszahlungsbetrag;
            gehaltsrechnung.hrf.Steuerklasse = 5;
            gehaltsrechnung.Berechnen();
            Ergebnis.Kunde.Steuern_Stkl5 = gehaltsrechnung.hrg.Lohnsteuer * 12;
            Ergebnis.Kunde.Netto_Stkl5 = gehaltsrechnung.hrg.Auszahlungsbetrag;
            // The partner goes through the same sequence. Steuerklasse is overwritten on each run, while Faktor
            // is still 1 from the customer's class IV run.
            EingabenKalenderjahrbezogeneErstellungUebergeben(gehaltsrechnung, aktuellerFall.Partner);
            // The partner's own class comes first and gives the partner's current net pay,
            // mirroring the customer's first run.
            gehaltsrechnung.hrf.Steuerklasse = aktuellerFall.Partner.Gehaltsangaben.Steuerklasse;
            gehaltsrechnung.Berechnen();
            Ergebnis.Partner.Netto_aktuell = gehaltsrechnung.hrg.Auszahlungsbetrag;
            gehaltsrechnung.hrf.Steuerklasse = 3;
            gehaltsrechnung.Berechnen();
            Ergebnis.Partner.Steuern_Stkl3 = gehaltsrechnung.hrg.Lohnsteuer * 12;
            Ergebnis.Partner.Netto_Stkl3 = gehaltsrechnung.hrg.Auszahlungsbetrag;
            gehaltsrechnung.hrf.Steuerklasse = 4;
            gehaltsrechnung.Berechnen();
            Ergebnis.Partner.Steuern_Stkl4_ohne_Faktor = Math.Round(gehaltsrechnung.hrg.Lohnsteuer * 12, 0);
            Ergebnis.Partner.Netto_Stkl4_ohne_Faktor = gehaltsrechnung.hrg.Auszahlungsbetrag;
            gehaltsrechnung.hrf.Steuerklasse = 5;
            gehaltsrechnung.Berechnen();
            Ergebnis.Partner.Steuern_Stkl5 = gehaltsrechnung.hrg.Lohnsteuer * 12;
            Ergebnis.Partner.Netto_Stkl5 = gehaltsrechnung.hrg.Auszahlungsbetrag;
            // The summed current net pay is the baseline that Differenz_Netto later compares
            // against.
            Ergebnis.Summe.Netto_aktuell = Ergebnis.Kunde.Netto_aktuell + Ergebnis.Partner.Netto_aktuell;
            // Summe.Steuern_Stkl3 pairs the customer in class III with the partner in class V (for
            // example 6000 + 9000 = 15000), so it stands for the couple's III/V combination.
            Ergebnis.Summe.Steuern_Stkl3 = Ergebnis.Kunde.Steuern_Stkl3 + Ergebnis.Partner.Steuern_Stkl5;
            Ergebnis.Summe.Steuern_Stkl4_ohne_Faktor = Ergebnis.Kunde.Steuern_Stkl4_ohne_Faktor + Ergebnis.Partner.Steuern_Stkl4_ohne_Faktor;
            // Summe.Steuern_Stkl5 is the reverse pairing, customer V with partner III. Together
            // with the IV/IV sum above, the three sums cover III/V, IV/IV and V/III.
            Ergebnis.Summe.Steuern_Stkl5 = Ergebnis.Kunde.Steuern_Stkl5 + Ergebnis.Partner.Steuern_Stkl3;
            //Einkommensteuerberechnung nach Splittingtabelle
            Guenstigerpruefung guenstigerpruefung = new Guenstigerpruefung(aktuellerFall);
            // The check always runs as a married couple for the forecast year, whatever
            // Familienstand the case holds; ineligible cases have only been flagged and still
            // reach this point.
            guenstigerpruefung.Eingaben.Jahr = aktuellerFall.Prognosedatum.Year;
            guenstigerpruefung.Eingaben.Familienstand = eFamilienstand.verheiratet;
            guenstigerpruefung.Eingaben.Kunde.SetzteDatenAusPerson(aktuellerFall.Kunde);
            // Life expectancy is fixed at 120 for both persons, independent of the person's own
            // data.
            guenstigerpruefung.Eingaben.Kunde.Lebenserwartung = new Alter(120);
            // Adds the customer's salary and, where the group allows, VWL entries to the check's
            // income and expense lists; the partner's entries follow below.
            EingabenUebergeben(guenstigerpruefung, aktuellerFall.Kunde, eZuordnung.Kunde);
            guenstigerpruefung.Eingaben.Partner.SetzteDatenAusPerson(aktuellerFall.Partner);
            guenstigerpruefung.Eingaben.Partner.Lebenserwartung = new Alter(120);
            EingabenUebergeben(guenstigerpruefung, aktuellerFall.Partner, eZuordnung.Partner);
            // The annual ESt of this run is the single reference value for all Differenz entries
            // and for the factor.
            Ergebnis.EKsT_nach_Splittingtabelle = guenstigerpruefung.HauptrechenlaufEigenerDurchlauf(true, false).ErgebnisJahr.ESt;
            //Differenzen
            Ergebnis.Differenz.Steuern_Stkl4_ohne_Faktor = Ergebnis.Summe.Steuern_Stkl4_ohne_Faktor - Ergebnis.EKsT_nach_Splittingtabelle;
            // Each Differenz is the couple's annual wage-tax sum for one class combination minus
            // the estimated income tax; a positive value means more wage tax is withheld than ESt
            // is estimated.
            Ergebnis.Differenz.Steuern_Stkl3 = Ergebnis.Summe.Steuern_Stkl3 - Ergebnis.EKsT_nach_Splittingtabelle;
            Ergebnis.Differenz.Steuern_Stkl5 = Ergebnis.Summe.Steuern_Stkl5 - Ergebnis.EKsT_nach_Splittingtabelle;
            // Faktor is the estimated ESt divided by the IV/IV wage-tax sum, rounded to three
            // decimals; for example, 18000 / 20000 gives 0.900. A zero sum gives factor 0 instead
            // of a division by zero.
            if (Ergebnis.Summe.Steuern_Stkl4_ohne_Faktor != 0)
            {
                Ergebnis.Faktor = Math.Round(Ergebnis.EKsT_nach_Splittingtabelle / Ergebnis.Summe.Steuern_Stkl4_ohne_Faktor, 3);
            }
            else
            {
                Ergebnis.Faktor = 0;
            }
            // Any factor below 1, including the 0 fallback, gets the text that quotes both
            // amounts; 1 or more gets the no-advantage text. Either way the factor value is used
            // unchanged in the runs below.
            if (Ergebnis.Faktor < 1)
            {
                Ergebnis.FazitFaktor =
                    "Aus dem Verhältnis der Lohnsteuerbeträge beider Ehegatten in der Kombination Stkl. IV / IV (ohne Faktor) von " +
                    Ergebnis.Summe.Steuern_Stkl4_ohne_Faktor.toEuroString(eStringFormatZero.value, false) +
                    " und der voraussichtlichen Jahres-Einkommensteuer von " +
                    Ergebnis.EKsT_nach_Splittingtabelle.toEuroString(eStringFormatZero.value, false) +
                    " ergibt sich ein Faktor von " +
                    Ergebnis.Faktor.ToString("0.000") +
                    ".";
            }
            else
            {
                Ergebnis.FazitFaktor = "Durch das Faktorverfahren ergibt sich in Ihrem Fall kein Vorteil. Der Faktor kann maximal 1,000 betragen.";
            }
            // The customer data must be loaded again because the partner's data is still in the
            // calculator. Steuerklasse must be set to 4 again because the last partner run left class V.
            EingabenKalenderjahrbezogeneErstellungUebergeben(gehaltsrechnung, aktuellerFall.Kunde);
            gehaltsrechnung.hrf.Steuerklasse = 4;
            // From here on Faktor carries the factor. The partner run after this relies on Steuerklasse and Faktor
            // staying unchanged.
            gehaltsrechnung.hrf.Faktor = Ergebnis.Faktor;
            gehaltsrechnung.Berechnen();
            Ergebnis.Kunde.Steuern_Stkl4_mit_Faktor = Math.Round(gehaltsrechnung.hrg.Lohnsteuer * 12, 0);
            Ergebnis.Kunde.Netto_Stkl4_mit_Faktor = gehaltsrechnung.hrg.Auszahlungsbetrag;
            // There is no Steuerklasse or Faktor assignment here, so the partner is calculated with class IV and
            // the factor set for the customer.
            EingabenKalenderjahrbezogeneErstellungUebergeben(gehaltsrechnung, aktuellerFall.Partner);
            gehaltsrechnung.Berechnen();
            // Rounded to whole euros like the other class IV values, so the factor run is
            // comparable with the run without factor.
            Ergebnis.Partner.Steuern_Stkl4_mit_Faktor = Math.Round(gehaltsrechnung.hrg.Lohnsteuer * 12, 0);
            Ergebnis.Partner.Netto_Stkl4_mit_Faktor = gehaltsrechnung.hrg.Auszahlungsbetrag;
            Ergebnis.Summe.Steuern_Stkl4_mit_Faktor = Ergebnis.Kunde.Steuern_Stkl4_mit_Faktor + Ergebnis.Partner.Steuern_Stkl4_mit_Faktor;
            Ergebnis.Summe.Netto_Stkl4_mit_Faktor = Ergebnis.Kunde.Netto_Stkl4_mit_Faktor + Ergebnis.Partner.Netto_Stkl4_mit_Faktor;
            // Compares IV/IV with factor against the current classes, not against III/V; for
            // example, 4100 with factor against 4000 now gives +100.
            Ergebnis.Differenz_Netto = Ergebnis.Summe.Netto_Stkl4_mit_Faktor - Ergebnis.Summe.Netto_aktuell;
            Ergebnis.Differenz.Steuern_Stkl4_mit_Faktor = Ergebnis.Summe.Steuern_Stkl4_mit_Faktor - Ergebnis.EKsT_nach_Splittingtabelle;

            // FazitNetto is filled only when the couple qualified; otherwise it is emptied, even
            // though the figures above were computed.
            if (Ergebnis.FaktorverfahrenMoeglich)
            {
                // A positive difference is reported as extra monthly pay, and twelve times it as
                // the refund that falls away; for example, +100 gives 1200.
                if (Ergebnis.Differenz_Netto > 0)
                {
                    Ergebnis.FazitNetto =
                        "Durch die Anwendung des Faktorverfahrens erhalten Sie monatlich netto " +
                        Ergebnis.Differenz_Netto.toEuroString(eStringFormatZero.value, false) +
                        " mehr ausgezahlt." +
                        Environment.NewLine +
                        "Dafür entfällt im Folgejahr eine Steuerrückerstattung in Höhe von " +
                        Math.Abs(Ergebnis.Differenz_Netto * 12).toEuroString(eStringFormatZero.value, false) +
                        ".";
                }
                else
                {
                    // A zero or negative difference lands here: its absolute value is reported as
                    // less monthly pay, and twelve times that as the back payment that is avoided.
                    Ergebnis.FazitNetto =
                        "Durch die Anwendung des Faktorverfahrens erhalten Sie monatlich netto " +
                        Math.Abs(Ergebnis.Differenz_Netto).toEuroString(eStringFormatZero.value, false) +
                        " weniger ausgezahlt." +
                        Environment.NewLine +
                        "Wichtig: Dafür entfällt am Jahresende eine Steuernachzahlung in Höhe von " +
                        Math.Abs(Ergebnis.Differenz_Netto * 12).toEuroString(eStringFormatZero.value, false) +
                        ".";
                }
            }
            else
            {
                Ergebnis.FazitNetto = string.Empty;
            }
            // Compares the III/V wage-tax sum (customer III plus partner V) with the estimated
            // ESt; equal amounts get the "higher" text.
            if (Ergebnis.Summe.Steuern_Stkl3 < Ergebnis.EKsT_nach_Splittingtabelle)
            {
                Ergebnis.FazitLohnsteuervergleich =
                    "Die Summe der Lohnsteuerbeträge beider Ehegatten bei der Wahl der Steuerklassenkombination III/V (" +
                    Ergebnis.Summe.Steuern_Stkl3.toEuroString(eStringFormatZero.value, false) +
                    ") ist niedriger als die voraussichtliche Einkommensteuer (" +
                    Ergebnis.EKsT_nach_Splittingtabelle.toEuroString(eStringFormatZero.value, false) +
                    "). Mit der späteren Veranlagung für dieses Jahr kann eine Nachzahlung fällig werden. Ab einem Nachzahlungsbetrag von 400,00 € werden zudem Vorauszahlungen festgesetzt.";
            }
            else
            {
                Ergebnis.FazitLohnsteuervergleich =
                    "Die Summe der Lohnsteuerbeträge beider Ehegatten bei der Wahl der Steuerklassenkombination III/V (" +
                    Ergebnis.Summe.Steuern_Stkl3.toEuroString(eStringFormatZero.value, false) +
                    ") ist höher als die voraussichtliche Einkommensteuer (" +
                    Ergebnis.EKsT_nach_Splittingtabelle.toEuroString(eStringFormatZero.value, false) +
                    ").";
            }
            // The label for the combination without factor follows the customer's stored class: 3
            // gives III/V, 4 gives IV/IV, and any other value gives V/III.
            if (aktuellerFall.Kunde.Gehaltsangaben.Steuerklasse == 3)
            {
                Ergebnis.Beschriftung_Stkl_ohne_Faktor = "  Steuerklasse III / V";
            }
            else if (aktuellerFall.Kunde.Gehaltsangaben.Steuerklasse == 4)
            {
                Ergebnis.Beschriftung_Stkl_ohne_Faktor = "  Steuerklasse IV / IV (ohne Faktor)";
            }
            else
            {
                Ergebnis.Beschriftung_Stkl_ohne_Faktor = "  Steuerklasse V / III";
            }
            // The factor is shown with three decimals, matching the rounding used when it was
            // computed.
            Ergebnis.Beschriftung_Stkl_mit_Faktor = "  Steuerklasse IV / IV (mit Faktor " + Ergebnis.Faktor.ToString("0.000") + ")";
            // The tariff year named in the notice is the forecast year, the same year used for the
            // Guenstigerpruefung.
            Ergebnis.Hinweis2 = "Diese Berechnung basiert auf den von Ihnen gemachten Angaben und erfolgt ohne Gewähr. Es liegt der Einkommensteuertarif " + aktuellerFall.Prognosedatum.Year.ToString() + " zu Grunde. Weitere Frei- oder Hinzurechnungsbeträge, steuerrelevante Einkünfte aus anderen Einkunftsarten oder steuermindernde Werbungskosten sowie individuelle Gegebenheiten können zu einem anderen Ergebnis führen und wurden hier nicht berücksichtigt. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratung wenden Sie sich bitte an Ihren Steuerberater.";
            Ergebnis.BeschriftungEKSt = "Geschätzte Jahres-Einkommensteuer (EkSt) nach Splittingtabelle " + aktuellerFall.Prognosedatum.Year.ToString();
        }

        /// <summary>
        /// Eingaben für die Kalenderjahr-Berechnung in der Sicht des Faktorverfahrens.
        /// </summary>
        /// <param name="gehaltsrechnung">Kalenderjahr-Berechnung</param>
        /// <param name="Erwachsener">Erwachsener</param>
        private void EingabenKalenderjahrbezogeneErstellungUebergeben(A.GehaltsrechnungIntern gehaltsrechnung, Erwachsener Erwachsener)
        {
            // This copies one adult's data into the calculator. Tax class Steuerklasse and factor Faktor are
            // left untouched, so callers set them after this call.
            gehaltsrechnung.hrf.Abrechnungsdatum = aktuellerFall.Prognosedatum;
            // Together with the payroll date above, every field set here is overwritten on each
            // call, so switching between customer and partner replaces these values completely;
            // both persons use the case's forecast date.
            gehaltsrechnung.hrf.Geburtsdatum = Erwachsener.Geburtsdatum;
            gehaltsrechnung.hrf.Bundesland = Erwachsener.Bundesland;
            gehaltsrechnung.hrf.Berufsgruppe = Erwachsener.Berufsgruppe;
            gehaltsrechnung.hrf.Kirchensteuerpflichtig = Erwachsener.Kirchensteuerpflichtig;
            gehaltsrechnung.hrf.Bruttogehalt = Erwachsener.Gehaltsangaben.Bruttogehalt;
            gehaltsrechnung.hrf.VWLArbeitnehmer = Erwachsener.Gehaltsangaben.VWL_AN;
            gehaltsrechnung.hrf.VWLArbeitgeber = Erwachsener.Gehaltsangaben.VWL_AG;
            gehaltsrechnung.hrf.GeldwerterVorteil = Erwachsener.Gehaltsangaben.GeltwerterVorteil;
            gehaltsrechnung.hrf.Freibetrag = Erwachsener.Gehaltsangaben.FreiHinzurechnungBetrag;
            gehaltsrechnung.hrf.Krankenversicherung = Erwachsener.Krankenversicherung.ToKVIntern();
        }
        #endregion
    }
}
