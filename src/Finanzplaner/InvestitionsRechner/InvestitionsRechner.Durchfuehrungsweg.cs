/*
 * Compares, for one retirement-savings vehicle and one person, the household's year-by-year
 * finances with a new monthly contribution against the same finances without it.
 * BerechneDurchfuehrungsweg first runs the guenstigerpruefung calculator once per year as a
 * baseline. It then adds a contract for the contribution and reruns the saving years, while a
 * Sparplan rolls each year's differences into a capital. That capital is turned into a payout, and
 * the remaining years are run with a contract that carries the payout. Differences between the two
 * runs fill the saving rows, payout rows, sums, monthly averages and effective-rate cash flows of
 * the returned DurchfuehrungswegErgebnis. Before returning, the method removes the contracts it
 * added, restores any statutory pension amount it lowered and sets VWL end dates to the retirement
 * start.
 */
using Finanzplaner.ViewModel;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.Allgemein;
using FinanzplanerWPF.Common.Hilfsklassen;
using System;
using System.Collections.Generic;

namespace Finanzplaner.InvestitionsRechner
{
    public sealed partial class InvestitionsRechner
    {
        #region Privat

        /// <summary>
        /// A vorgabeRente of double.MinValue means the payout is computed from the saved capital;
        /// any other value is taken as the monthly payout, or as the capital for a lump-sum
        /// investment plan. beitrag and beitragAG are monthly amounts. auszahlungsweise Einmal
        /// turns the payout into one payment. rentenkuerzungBeruecksichtigen lowers the statutory
        /// pension during the payout run by the earnings points lost to the contribution.
        /// </summary>
        private DurchfuehrungswegErgebnis BerechneDurchfuehrungsweg(eVorsorgeart vorsorgeart, eZuordnung zuordnung, double beitrag, List<Vorsorge> vorsorgen,
            double vorgabeRente = double.MinValue, bool berechneEffektivzins = true, double beitragAG = 0, bool vwlUmschichten = false, eZahlungsweise auszahlungsweise = eZahlungsweise.Monat,
            bool rentenkuerzungBeruecksichtigen = false)
        {
            DurchfuehrungswegErgebnis ergebnis = new DurchfuehrungswegErgebnis();
            // Later lookups use the index jahr − ErstesJahr, so this list must hold exactly one
            // entry per year, in order, starting with the first year.
            List<GuenstigerpruefungErgebnisse> jahresErgebnisse = new List<GuenstigerpruefungErgebnisse>(130);
            // Rounded to cents before the contribution is tested against zero, stored in the
            // contract and used in the contribution ratios at the end.
            beitrag = Math.Round(beitrag, 2);
            Initialisiere(guenstigerpruefung, -1);
            // The contracts added below to the planning's list serve only this calculation.
            int anzahlVorsorgen = Ergebnis.Vorsorgen.Liste.Count;

            Finanzplaner.Kundenverwaltung.RentenangabenErgebnisse rentenangaben = new Kundenverwaltung.RentenangabenErgebnisse();
            int letztesBerechnungsjahr = 0;
            int monateBisRentenbeginn = 0;
            int monateRente = 0;
            DateTime ansparEnde, auszahlungsbeginn;
            List<BasisErgebnis> vergleichsErgebnisse;
            double vwlAN, vwlAG = 0;
            double summeBeitraege = 0;
            Sparplan sparplan = new Sparplan();
            DurchfuehrungswegErgebnisJahr zeile;
            double maxBrutto = 0, minBrutto = double.MaxValue;
            int vwlAusgabeIndex;
            BasisErgebnis basis;
            int rentenIndex = 0;
            double alterRentenbetrag = 0;

            // Inactive contracts are skipped. Each active one is rebuilt as a new Vorsorge from
            // its computed start and end dates, so the baseline sees the same contracts as the
            // planning.
            foreach (Vorsorge vorsorge in vorsorgen)
            {
                if (vorsorge.Aktiv == false) continue;

                DateTime beginn = vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet;
                // For these five types the payout start is raised to the 62nd birthday of the
                // person chosen by this call. For example, with a birth date of 1 May 1970 and a
                // computed start of 1 Jan 2031, the start becomes 1 May 2032. The test uses this
                // call's vorsorgeart and zuordnung, not the copied contract's own type or owner.
                if ((vorsorgeart == eVorsorgeart.BasisRente || vorsorgeart == eVorsorgeart.DirektversicherungNach363 || vorsorgeart == eVorsorgeart.UKasse || vorsorgeart == eVorsorgeart.RiesterRentePrivat || vorsorgeart == eVorsorgeart.PrivateRentenversicherungKW))
                {
                    if (zuordnung == eZuordnung.Kunde)
                    {
                        if (beginn < fall.Kunde.Geburtsdatum.AddYears(62))
                        {
                            beginn = fall.Kunde.Geburtsdatum.AddYears(62);
                        }
                    }
                    if (zuordnung == eZuordnung.Partner)
                    {
                        if (beginn < fall.Partner.Geburtsdatum.AddYears(62))
                        {
                            beginn = fall.Partner.Geburtsdatum.AddYears(62);
                        }
                    }
                }
                Ergebnis.Vorsorgen.Liste.Add(new Vorsorge(fall, vorsorge.Beschreibung, vorsorge.Zuordnung,
                 vorsorge.ZahlungsstromEinzahlungsphase.Betrag, vorsorge.ZahlungsstromEinzahlungsphase.BetragAG, vorsorge.ZahlungsstromEinzahlungsphase.Zahlungsweise,
                 vorsorge.ZahlungsstromEinzahlungsphase.Dynamik, vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnZeitpunktErrechnet, vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.EndZeitpunktErrechnet,
                 vorsorge.ZahlungsstromAuszahlungsphase.Betrag,
                 vorsorge.ZahlungsstromAuszahlungsphase.Zahlungsweise,
                 vorsorge.ZahlungsstromAuszahlungsphase.Dynamik, beginn,
                 vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.EndZeitpunktErrechnet, vorsorge.Vorsorgeart, false));
                // The constructor takes no payout-phase return, so an investment payout plan gets
                // it copied onto the newly added last entry.
                if (vorsorge.Vorsorgeart == eVorsorgeart.InvestmentAuszahlplan)
                {
                    Ergebnis.Vorsorgen.Liste[Ergebnis.Vorsorgen.Liste.Count - 1].ZahlungsstromAuszahlungsphase.Rendite = vorsorge.ZahlungsstromAuszahlungsphase.Rendite;
                }
            }

            rentenangaben = new RentenangabenErgebnisse();
            if (zuordnung == eZuordnung.Kunde || fall.AnzahlPersonen == 1)
            {
                rentenangaben = fall.Kunde.Rentenangaben.Ergebnisse;
            }
            else if (zuordnung == eZuordnung.Partner)
            {
                rentenangaben = fall.Partner.Rentenangaben.Ergebnisse;
            }

            DateTime berechnungBis = rentenangaben.Berechnung_bis_Zeitpunkt;
            // The last calculation year is the year of the month before Berechnung_bis. For
            // example, Berechnung_bis of 1 Jan 2060 gives 2059, so rows after that year get zero
            // payout values.
            DateTime datum = berechnungBis.AddMonths(-1);
            letztesBerechnungsjahr = datum.Year;
            monateBisRentenbeginn = rentenangaben.DauerBisRentenbeginn.MonateGesamt;
            monateRente = rentenangaben.DauerRente.MonateGesamt;
            datum = rentenangaben.GewuenschterRentenbeginnZeitpunkt;
            // Saving ends in the month before the desired retirement start. A start on 1 Jan 2040
            // gives ansparEnde in December 2039, so the last saving year comes before the
            // retirement year. A start in July keeps both in the same year.
            ansparEnde = datum.AddMonths(-1);
            auszahlungsbeginn = ErmittleAuszahlungsbeginn(zuordnung, vorsorgeart);
            // The retirement start marks its year's row; the payouts compared end with the month
            // before Berechnung_bis, so its month counts the payout months of the last year.
            DateTime ruhestandsbeginn = rentenangaben.GewuenschterRentenbeginnZeitpunkt;
            DateTime vergleichsRentenbeginn = berechnungBis;

            ergebnis.Vorsorgeart = vorsorgeart;
            ergebnis.Zudordnung = zuordnung;
            // An active Systemvergleich supplies the conditions for every vehicle type. The
            // type-specific entry is used only when Systemvergleich is inactive.
            if (fall.SchichtenvergleichEingaben.Systemvergleich.Aktiv)
            {
                UebernehmeKonditionen(fall.SchichtenvergleichEingaben.Systemvergleich, ref ergebnis);
            }
            else
            {
                switch (vorsorgeart)
                {
                    case eVorsorgeart.BasisRente:
                        UebernehmeKonditionen(fall.SchichtenvergleichEingaben.BasisRente, ref ergebnis);
                        break;
                    case eVorsorgeart.DirektversicherungNach363:
                        UebernehmeKonditionen(fall.SchichtenvergleichEingaben.Direktversicherung, ref ergebnis);
                        break;
                    case eVorsorgeart.UKasse:
                        UebernehmeKonditionen(fall.SchichtenvergleichEingaben.UKasse, ref ergebnis);
                        break;
                    case eVorsorgeart.RiesterRentePrivat:
                        UebernehmeKonditionen(fall.SchichtenvergleichEingaben.RiesterRente, ref ergebnis);
                        break;
                    case eVorsorgeart.PrivateRentenversicherungKW:
                        UebernehmeKonditionen(fall.SchichtenvergleichEingaben.Leibrente, ref ergebnis);
                        break;
                    default:
                        UebernehmeKonditionen(fall.SchichtenvergleichEingaben.InvestmentAuszahlplan, ref ergebnis);
                        break;
                }
            }

            // Unlike the conditions, the inputs always come from the entry for this vehicle type,
            // even when Systemvergleich is active.
            switch (vorsorgeart)
            {
                case eVorsorgeart.BasisRente:
                    UebernehmeEingaben(ergebnis, fall.SchichtenvergleichEingaben.BasisRente);
                    break;
                case eVorsorgeart.DirektversicherungNach363:
                    UebernehmeEingaben(ergebnis, fall.SchichtenvergleichEingaben.Direktversicherung);
                    break;
                case eVorsorgeart.UKasse:
                    UebernehmeEingaben(ergebnis, fall.SchichtenvergleichEingaben.UKasse);
                    break;
                case eVorsorgeart.RiesterRentePrivat:
                    UebernehmeEingaben(ergebnis, fall.SchichtenvergleichEingaben.RiesterRente);
                    break;
                case eVorsorgeart.PrivateRentenversicherungKW:
                    UebernehmeEingaben(ergebnis, fall.SchichtenvergleichEingaben.Leibrente);
                    break;
                default:
                    UebernehmeEingaben(ergebnis, fall.SchichtenvergleichEingaben.InvestmentAuszahlplan);
                    break;
            }

            // The capital account restarts at zero so that the baseline run is not affected by an
            // earlier calculation.
            guenstigerpruefung.KapitalKontoM.KapitalKontoJahresAnfang = 0;
            guenstigerpruefung.BruttoeinkuenfteM = Ergebnis.Bruttoeinkuenfte;
            guenstigerpruefung.AusgabenM = Ergebnis.Ausgaben;
            guenstigerpruefung.KinderM = fall.Kinder;
            guenstigerpruefung.VorsorgenM = Ergebnis.Vorsorgen;

            vergleichsErgebnisse = new List<BasisErgebnis>();
            // The baseline never contains the new contract, because that contract is added only
            // after these loops. Without existing contracts, the stored yearly results of the
            // planning serve as the baseline. Otherwise every year is recalculated with the copied
            // contracts.
            if (vorsorgen.Count == 0)
            {
                for (int jahr = Ergebnis.ErstesJahr; jahr <= Ergebnis.LetztesJahr; ++jahr)
                {
                    vergleichsErgebnisse.Add(new BasisErgebnis(Ergebnis.Jahre[jahr - Ergebnis.ErstesJahr]));
                }
            }
            else
            {
                guenstigerpruefung.KapitalKontoM.KapitalKontoJahresAnfang = 0;
                for (int jahr = Ergebnis.ErstesJahr; jahr <= Ergebnis.LetztesJahr; ++jahr)
                {
                    guenstigerpruefung.KapitalKontoM.Jahr = jahr;
                    vergleichsErgebnisse.Add(new BasisErgebnis(guenstigerpruefung.Berechne(true, true)));
                }
            }

            vwlAN = 0;
            vwlAG = 0;
            // When VWL is shifted, the person's employee and employer VWL amounts are added on top
            // of the monthly contributions. The check near the end subtracts vwlAN again to
            // compare the requested contribution alone.
            if (vwlUmschichten)
            {
                if (zuordnung == eZuordnung.Kunde)
                {
                    vwlAN = fall.Kunde.Gehaltsangaben.VWL_AN;
                    vwlAG = fall.Kunde.Gehaltsangaben.VWL_AG;
                }
                else if (zuordnung == eZuordnung.Partner)
                {
                    vwlAN = fall.Partner.Gehaltsangaben.VWL_AN;
                    vwlAG = fall.Partner.Gehaltsangaben.VWL_AG;
                }

                beitrag += vwlAN;
                beitragAG += vwlAG;
            }

            summeBeitraege = 0;
            // Adds the contract under test with a payout amount of 0. Contributions run from the
            // first of the month of ErsterZeitpunkt through ansparEnde, and the payout window runs
            // from auszahlungsbeginn to the month before Berechnung_bis. Its contribution total
            // becomes the base for the acquisition costs.
            if (beitrag != 0 || beitragAG != 0)
            {
                guenstigerpruefung.VorsorgenM.Liste.Add(new Vorsorge(fall, string.Empty, zuordnung, beitrag, beitragAG, eZahlungsweise.Monat,
                0, new DateTime(fall.Ergebnisse.ErsterZeitpunkt.Year, fall.Ergebnisse.ErsterZeitpunkt.Month, 1), ansparEnde,
                0, eZahlungsweise.Monat, 0, auszahlungsbeginn, rentenangaben.Berechnung_bis_Zeitpunkt.AddMonths(-1), vorsorgeart, false));
                summeBeitraege = guenstigerpruefung.VorsorgenM.Liste[guenstigerpruefung.VorsorgenM.Liste.Count - 1].ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.Summe();
            }

            sparplan = new Sparplan();

            ergebnis.Verrentungskapital = 0;
            double entgeltpunkte = 0;

            vwlAusgabeIndex = -1;
            maxBrutto = 0; minBrutto = double.MaxValue;
            // The saving loop runs through this year inclusive. The payout run also starts at this
            // year, so the year in which saving ends is recalculated with the payout contract.
            int letztesAnsparjahr = ansparEnde.Year;

            // The saving phase is simulated only for a non-zero employee contribution, or, for
            // DirektversicherungNach363 and UKasse, a non-zero employer contribution. Otherwise
            // the stored yearly results are used as they are.
            if (beitrag != 0 || ((vorsorgeart == eVorsorgeart.DirektversicherungNach363 || vorsorgeart == eVorsorgeart.UKasse) && beitragAG != 0))
            {
                DurchfuehrungswegErgebnisAnsparJahr ansparJahr;
                GuenstigerpruefungErgebnisse pruefung = new GuenstigerpruefungErgebnisse();

                // The Sparplan covers one year of 12 monthly rates. It is run once per year, and
                // its end capital becomes the next year's starting capital.
                sparplan.SetzeLaufzeit(12);
                sparplan.Rendite = ergebnis.RenditeAnsparphase;
                sparplan.Zahlungsweise = eZahlungsweise.Monat;
                sparplan.Ausgabeaufschlag = ergebnis.Ausgabeaufschlag;
                sparplan.LaufendeKosten = ergebnis.LaufendeKosten;
                sparplan.StueckKosten = ergebnis.StueckKosten;
                // Only the investment payout plan is taxed while saving. The rate from
                // Rechengroessen is multiplied by 100 to give a percentage.
                if (vorsorgeart == eVorsorgeart.InvestmentAuszahlplan)
                {
                    sparplan.Steuerart = eSteuerart.Abgeltungssteuer;
                    sparplan.SteuerpflichtigerAnteil = 100;
                    sparplan.Steuersatz = Rechengroessen.AbgeltungSteuerSatz(eBundesland.NordrheinWestfalen, false, true) * 100;
                }
                guenstigerpruefung.KapitalKontoM.KapitalKontoJahresAnfang = 0d;
                // The person's active, non-zero entries described as "VWL" end at the first of the
                // prognosis month. This keeps the VWL amounts out of income and expenses during
                // this run, because they are already counted in the contract. vwlAusgabeIndex
                // keeps the index of the last matching expense. Shifted VWL is counted in the
                // saving rows only if such an expense exists.
                if (vwlUmschichten)
                {
                    foreach (Einnahme einnahme in guenstigerpruefung.BruttoeinkuenfteM.Liste)
                    {
                        if (einnahme.Aktiv)
                        {
                            if (einnahme.Zuordnung == zuordnung)
                            {
                                if (einnahme.Zahlungsstrom.Betrag != 0)
                                {
                                    if (einnahme.Beschreibung == "VWL")
                                    {
                                        einnahme.Zahlungsstrom.EndZeitpunkt = new DateTime(fall.Prognosedatum.Year, fall.Prognosedatum.Month, 1);
                                    }
                                }
                            }
                        }
                    }
                    for (int i = 0; i < guenstigerpruefung.AusgabenM.Liste.Count; ++i)
                    {
                        Ausgabe ausgabe = guenstigerpruefung.AusgabenM.Liste[i];
                        if (ausgabe.Aktiv)
                        {
                            if (ausgabe.Zuordnung == zuordnung)
                            {
                                if (ausgabe.Zahlungsstrom.Betrag != 0)
                                {
                                    if (ausgabe.Beschreibung == "VWL")
                                    {
                                        ausgabe.Zahlungsstrom.EndZeitpunkt = new DateTime(fall.Prognosedatum.Year, fall.Prognosedatum.Month, 1);
                                        vwlAusgabeIndex = i;
                                    }
                                }
                            }
                        }
                    }
                }

                for (int jahr = Ergebnis.ErstesJahr; jahr <= letztesAnsparjahr; ++jahr)
                {
                    sparplan.Anfangskapital = ergebnis.Verrentungskapital;
                    if (ergebnis.Abschlusskosten > 0)
                    {
                        if (ergebnis.AbschlusskostenDauer > 0)
                        {
                            // Acquisition costs are a percentage of all contributions, spread
                            // evenly and taken off the starting capital in each year whose offset
                            // from the first year is less than AbschlusskostenDauer. For example,
                            // 36,000 × 2.5 × 0.01 / 5 = 180 per year.
                            if ((jahr - Ergebnis.ErstesJahr) < ergebnis.AbschlusskostenDauer)
                            {
                                sparplan.Anfangskapital -= Math.Round((summeBeitraege * ergebnis.Abschlusskosten * 0.01) / ergebnis.AbschlusskostenDauer, 2);
                            }
                        }
                    }

                    guenstigerpruefung.KapitalKontoM.Jahr = jahr;
                    // The capital account year selects which year Berechne evaluates, now with the
                    // new contract in the contract list.
                    pruefung = guenstigerpruefung.Berechne(true, true);
                    ergebnis.BasisErgebnisse.Add(new BasisErgebnis(pruefung));

                    // Uses the baseline for the same year, or an all-empty BasisErgebnis when the
                    // baseline has fewer years.
                    if (((jahr - Ergebnis.ErstesJahr) < vergleichsErgebnisse.Count) && vergleichsErgebnisse.Count > 0)
                    {
                        basis = vergleichsErgebnisse[(jahr - Ergebnis.ErstesJahr)];
                    }
                    else
                    {
                        basis = new BasisErgebnis();
                    }

                    zeile = new DurchfuehrungswegErgebnisJahr();
                    ansparJahr = new DurchfuehrungswegErgebnisAnsparJahr();

                    // The first year counts only the months from the prognosis month to December.
                    // For example, prognosis month 10 with VWL of 40 + 20 gives (13 − 10) × 60 =
                    // 180. Later years count 12 months.
                    if (vwlUmschichten && vwlAusgabeIndex != -1)
                    {
                        if (jahr == Ergebnis.ErstesJahr)
                        {
                            ansparJahr.VWLUmschichtung = ((13 - fall.Prognosedatum.Month) * (vwlAN + vwlAG));
                        }
                        else
                        {
                            ansparJahr.VWLUmschichtung = (vwlAN + vwlAG) * 12;
                        }
                    }
                    zeile.Jahr = jahr;
                    // The gross contribution is the drop in income minus expenses caused by the
                    // contract. For example, a baseline of 50,000 − 30,000 = 20,000 and a result
                    // with the contract of 50,000 − 32,400 = 17,600 give a Brutto of 2,400.
                    zeile.Brutto = basis.SummeEinkuenfte - basis.SummeAusgaben - (pruefung.ErgebnisJahr.Summe_aus_allen_Einkunftsarten - pruefung.SummeAusgaben);
                    // Each year adds the drop in income subject to pension insurance, divided by
                    // that year's average income. For example, 2,400 / 48,000 adds 0.05 earnings
                    // points.
                    entgeltpunkte += ((basis.RVPflichtigesEinkommen - pruefung.Kunde.RV_pflichtiges_Einkommen - pruefung.Partner.RV_pflichtiges_Einkommen) / Rechengroessen.Durchschnittseinkommen(jahr, eBundesland.West, 0));

                    if (zeile.Brutto > maxBrutto)
                    {
                        maxBrutto = zeile.Brutto;
                    }

                    // The monthly minimum is based on the months actually saved in the year: 13 −
                    // prognosis month in the first year, ansparEnde.Month in the last saving year
                    // and 12 otherwise. If the first year is also the last saving year, the
                    // first-year count applies. For example, prognosis month 4 gives 9 months.
                    double monate = 12;
                    if (jahr == Ergebnis.ErstesJahr)
                    {
                        monate = (13 - fall.Prognosedatum.Month);
                    }
                    else if (jahr == letztesAnsparjahr)
                    {
                        monate = ansparEnde.Month;
                    }
                    if ((zeile.Brutto / monate) < minBrutto)
                    {
                        minBrutto = zeile.Brutto / monate;
                    }

                    // Allowances and the employer subsidy are computed as result with the contract
                    // minus baseline. Taxes and social contributions below are computed the other
                    // way round, as baseline minus result with the contract, so a positive value
                    // is a saving.
                    zeile.Zulagen = pruefung.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG - basis.Zulagen;
                    zeile.AGZuschuss = pruefung.AGZuschuss_bAV - basis.AGZuschuss;
                    zeile.Steuern = basis.Einkommensteuer + basis.Abgeltungssteuer - (pruefung.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist + pruefung.ErgebnisJahr.Abgeltungssteuer);
                    zeile.SV = basis.Sozialversicherungsabgaben - pruefung.Sozialversicherungsabgaben;
                    // The net cost is the gross contribution less the tax saving, the
                    // social-contribution saving and the extra allowances.
                    zeile.Netto = zeile.Brutto - zeile.Steuern - zeile.SV - zeile.Zulagen;
                    zeile.LiquidesVermoegen = pruefung.KapitalKontoJahresEnde;
                    zeile.Farbe = jahr % 2 == 0 ? fpColors.Ansparphase1 : fpColors.Ansparphase2;
                    ergebnis.Jahre.Add(zeile);


                    ansparJahr.Jahr = jahr;
                    ansparJahr.Bruttobeitrag = zeile.Brutto;
                    ansparJahr.Steuervorteil = zeile.Steuern;
                    ansparJahr.SVErsparnisse = zeile.SV;
                    ansparJahr.AGzuschuss = pruefung.AGZuschuss_bAV - basis.AGZuschuss;
                    // The employer's VWL share is removed from the employer subsidy, using the
                    // same month count as the VWL shift. vwlAG is 0 when VWL is not shifted, so
                    // nothing is subtracted then.
                    if (jahr == Ergebnis.ErstesJahr)
                    {
                        ansparJahr.AGzuschuss = ansparJahr.AGzuschuss - ((13 - fall.Prognosedatum.Month) * vwlAG);
                    }
                    else
                    {
                        ansparJahr.AGzuschuss = ansparJahr.AGzuschuss - (12 * vwlAG);
                    }

                    ansparJahr.Grundzulage = pruefung.Kunde.Grundzulage_Riester + pruefung.Partner.Grundzulage_Riester - basis.Grundzulage;
                    ansparJahr.Kinderzulage = pruefung.Kunde.Kinderzulage_Riester + pruefung.Partner.Kinderzulage_Riester - basis.Kinderzulage;
                    // The own contribution is the gross contribution less the basic and child
                    // allowances only.
                    ansparJahr.Eigenbeitrag = ansparJahr.Bruttobeitrag - ansparJahr.Grundzulage - ansparJahr.Kinderzulage;
                    ansparJahr.Gesamtfoerderung = ansparJahr.Grundzulage + ansparJahr.Kinderzulage + ansparJahr.Steuervorteil + ansparJahr.SVErsparnisse + ansparJahr.AGzuschuss + ansparJahr.VWLUmschichtung;
                    ansparJahr.SteuervorteilAEG = basis.SteuervorteilAEG;

                    ansparJahr.SummeSteuervorteile = ansparJahr.SteuervorteilAEG + ansparJahr.Steuervorteil;
                    // Gesamtfoerderung already contains the VWL shift and the employer subsidy, so
                    // adding them back gives Bruttobeitrag − allowances − Steuervorteil −
                    // SVErsparnisse.
                    ansparJahr.Nettoaufwand = ansparJahr.Bruttobeitrag - ansparJahr.Gesamtfoerderung + ansparJahr.VWLUmschichtung + ansparJahr.AGzuschuss;
                    ansparJahr.NettoaufwandNachSteuervorteilen = ansparJahr.Nettoaufwand - ansparJahr.SteuervorteilAEG;
                    // The support rate is measured against the whole inflow of gross contribution,
                    // VWL and employer subsidy. For example, support of 1,200 on 2,400 + 0 + 600 =
                    // 3,000 gives 40. A zero inflow gives 0.
                    if (ansparJahr.Bruttobeitrag + ansparJahr.AGzuschuss + ansparJahr.VWLUmschichtung != 0)
                    {
                        ansparJahr.Foerderquote = ansparJahr.Gesamtfoerderung / (ansparJahr.Bruttobeitrag + ansparJahr.VWLUmschichtung + ansparJahr.AGzuschuss) * 100;
                    }
                    else
                    {
                        ansparJahr.Foerderquote = 0;
                    }

                    ergebnis.JahreAnsparung.Add(ansparJahr);
                    ergebnis.SummeAnsparung.AddWerte(ansparJahr);

                    // The monthly rate for the year is the gross difference plus the employer
                    // subsidy plus the VWL shift, divided by 12. For example, (2,400 + 600 + 0) /
                    // 12 = 250. The year's end capital then replaces Verrentungskapital.
                    sparplan.Rate = (zeile.Brutto + ansparJahr.AGzuschuss + ansparJahr.VWLUmschichtung) / 12;
                    ergebnis.Verrentungskapital = Sparplanrechner.BerechneEndkapital(sparplan, false);

                    // The last saving year is left out because the payout run recalculates that
                    // year with the payout contract.
                    if (jahr < letztesAnsparjahr)
                    {
                        jahresErgebnisse.Add(pruefung);
                    }
                }
            }
            else
            {
                // Stored yearly results fill every year before the last saving year, keeping the
                // index jahr − ErstesJahr. They stop early if the planning has fewer years.
                for (int jahr = Ergebnis.ErstesJahr; jahr <= letztesAnsparjahr; ++jahr)
                {
                    if (jahr < letztesAnsparjahr)
                    {
                        if ((jahr - Ergebnis.ErstesJahr) < Ergebnis.Jahre.Count)
                        {
                            jahresErgebnisse.Add(Ergebnis.Jahre[jahr - Ergebnis.ErstesJahr]);
                        }
                    }
                }
            }

            ergebnis.MaxBruttoBeitrag = maxBrutto;
            ergebnis.MinBruttoBeitrag = minBrutto;

            // A value of -1 means no statutory pension was lowered. The restore step after the
            // payout run relies on this.
            rentenIndex = -1;
            alterRentenbetrag = 0;
            // The monthly pension cut is the earnings points times the pension value of the last
            // saving year. For example, 1.5 points × 40 gives 60 per month. The hint shows the
            // amount, the points and the value.
            if (entgeltpunkte > 0 && rentenkuerzungBeruecksichtigen)
            {
                double entgeltpunkteSumme = entgeltpunkte;
                double rentenwert = Rechengroessen.Rentenwert(letztesAnsparjahr, 12, eBundesland.West, fall.Rentenwert_Steigerung);
                entgeltpunkte = entgeltpunkte * rentenwert;

                ergebnis.KuerzungAltersrente = entgeltpunkte;
                ergebnis.KuerzungAltersrenteHinweis = "Durch das Umwandeln vom sv-pflichtigem Arbeitsentgelt vermindert sich der Anspruch auf Altersrente monatlich um " + entgeltpunkte.toEuroString(eStringFormatZero.value, false) + ". (" + entgeltpunkteSumme.ToString("0.####") + " Entgeltpunkte x " + rentenwert.toEuroString(eStringFormatZero.value, false) + " Rentenwert)";

                // The loop index runs over contracts, not years. Only the first active statutory
                // pension of the person is lowered, and its old amount is kept so it can be
                // restored.
                for (int jahr = 0; jahr < guenstigerpruefung.VorsorgenM.Liste.Count; ++jahr)
                {
                    Vorsorge vorsorgeRente = guenstigerpruefung.VorsorgenM.Liste[jahr];
                    if (vorsorgeRente.Aktiv)
                    {
                        if (vorsorgeRente.Zuordnung == zuordnung)
                        {
                            if (vorsorgeRente.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente)
                            {
                                rentenIndex = jahr;
                                alterRentenbetrag = vorsorgeRente.ZahlungsstromAuszahlungsphase.Betrag;
                                vorsorgeRente.ZahlungsstromAuszahlungsphase.Betrag -= entgeltpunkte;
                                break;
                            }
                        }
                    }
                }
            }
            if (vorgabeRente == double.MinValue)
            {
                // Months from the end of saving to the payout start. For example, ansparEnde in
                // Dec 2039 and a start in Mar 2040 give (2040 × 12 + 3) − (2039 × 12 + 12) = 3. A
                // gap of one month adds no growth, so the capital earns the saving-phase return
                // only for larger gaps.
                int monateBisAuszahlung = auszahlungsbeginn.Year * 12 + auszahlungsbeginn.Month - (ansparEnde.Year * 12 + ansparEnde.Month);
                sparplan.Zuruecksetzen();
                sparplan.Steuerart = eSteuerart.Keine;
                sparplan.SteuerpflichtigerAnteil = 0;
                sparplan.Steuersatz = 0;
                sparplan.LaufendeKosten = ergebnis.LaufendeKostenAuszahlung;
                sparplan.StueckKosten = ergebnis.StueckKostenAuszahlung;
                if (monateBisAuszahlung > 1)
                {
                    sparplan.Anfangskapital = ergebnis.Verrentungskapital;
                    sparplan.SetzeLaufzeit(monateBisAuszahlung);
                    sparplan.Rendite = ergebnis.RenditeAnsparphase;
                    ergebnis.Verrentungskapital = Sparplanrechner.BerechneEndkapital(sparplan, true);
                }
                sparplan.Zuruecksetzen();
                sparplan.Anfangskapital = ergebnis.Verrentungskapital;
                sparplan.Steuerart = eSteuerart.Keine;
                sparplan.SteuerpflichtigerAnteil = 0;
                sparplan.Steuersatz = 0;
                sparplan.LaufendeKosten = ergebnis.LaufendeKostenAuszahlung;
                sparplan.StueckKosten = ergebnis.StueckKostenAuszahlung;
                // A non-zero payout dynamic raises the rate once a year. The dynamic is reset
                // after the rate is computed.
                if (ergebnis.DynamikInDerVerrentungsphase != 0)
                {
                    sparplan.Dynamik = ergebnis.DynamikInDerVerrentungsphase;
                    sparplan.DynamikIntervall = 1;
                }
                else
                {
                    sparplan.Dynamik = 0;
                    sparplan.DynamikIntervall = 0;
                }
                // The payout term is monateRente for a monthly investment plan, 1 month for a lump
                // sum and the months until the unisex life expectancy for all other types.
                // BerechneRate then finds the rate that uses up the capital over that term.
                if (vorsorgeart == eVorsorgeart.InvestmentAuszahlplan)
                {
                    if (auszahlungsweise == eZahlungsweise.Einmal)
                    {
                        sparplan.SetzeLaufzeit(1);
                    }
                    else
                    {
                        sparplan.SetzeLaufzeit(monateRente);
                    }
                }
                else
                {
                    sparplan.SetzeLaufzeit(rentenangaben.DauerBisLebenserwartungUnisex.MonateGesamt);
                }
                sparplan.Rendite = ergebnis.RenditeEntnahmephase;
                ergebnis.BruttoRente = Sparplanrechner.BerechneRate(sparplan, false);
                sparplan.Dynamik = 0;
                sparplan.DynamikIntervall = 0;
            }
            else
            {
                // A given payout is used directly. Only the investment plan derives a capital from
                // it: for a lump sum, the capital equals the given value.
                ergebnis.BruttoRente = vorgabeRente;

                if (vorsorgeart == eVorsorgeart.InvestmentAuszahlplan)
                {
                    sparplan.Zuruecksetzen();
                    if (auszahlungsweise == eZahlungsweise.Einmal)
                    {
                        ergebnis.Verrentungskapital = vorgabeRente;
                    }
                    else
                    {
                        sparplan.Rate = vorgabeRente;
                        sparplan.Anfangskapital = 0;
                        sparplan.Steuerart = eSteuerart.Keine;
                        sparplan.SteuerpflichtigerAnteil = 0;
                        sparplan.Steuersatz = 0;
                        sparplan.SetzeLaufzeit(monateRente);
                        sparplan.Rendite = ergebnis.RenditeEntnahmephase;
                        ergebnis.Verrentungskapital = Sparplanrechner.BerechneEndkapital(sparplan);
                    }
                }
            }

            // The contribution-only contract is removed and replaced below by one that carries the
            // computed payout, so the payout years see the income.
            if (beitrag != 0 || beitragAG != 0)
            {
                guenstigerpruefung.VorsorgenM.RemoveLast();
            }

            // A lump sum pays the whole capital once at auszahlungsbeginn, with the window closing
            // one month later. Otherwise BruttoRente is paid monthly with the payout dynamic until
            // the month before Berechnung_bis.
            if (auszahlungsweise == eZahlungsweise.Einmal)
            {
                guenstigerpruefung.VorsorgenM.Liste.Add(new Vorsorge(fall, string.Empty, zuordnung, beitrag, beitragAG, eZahlungsweise.Monat,
                0,
                new DateTime(fall.Ergebnisse.ErsterZeitpunkt.Year, fall.Ergebnisse.ErsterZeitpunkt.Month, 1), ansparEnde,
                ergebnis.Verrentungskapital, eZahlungsweise.Einmal, 0, auszahlungsbeginn, auszahlungsbeginn.AddMonths(1), vorsorgeart, false));
            }
            else
            {
                guenstigerpruefung.VorsorgenM.Liste.Add(new Vorsorge(fall, string.Empty, zuordnung, beitrag, beitragAG, eZahlungsweise.Monat,
                0,
                new DateTime(fall.Ergebnisse.ErsterZeitpunkt.Year, fall.Ergebnisse.ErsterZeitpunkt.Month, 1), ansparEnde,
                ergebnis.BruttoRente, eZahlungsweise.Monat, ergebnis.DynamikInDerVerrentungsphase, auszahlungsbeginn, rentenangaben.Berechnung_bis_Zeitpunkt.AddMonths(-1), vorsorgeart, false));
            }
            // For the investment payout plan the new contract also carries both returns and the
            // capital as its depot value.
            if (vorsorgeart == eVorsorgeart.InvestmentAuszahlplan)
            {
                guenstigerpruefung.VorsorgenM.Liste[guenstigerpruefung.VorsorgenM.Liste.Count - 1].ZahlungsstromEinzahlungsphase.Rendite = ergebnis.RenditeAnsparphase;
                guenstigerpruefung.VorsorgenM.Liste[guenstigerpruefung.VorsorgenM.Liste.Count - 1].ZahlungsstromAuszahlungsphase.Rendite = ergebnis.RenditeEntnahmephase;
                guenstigerpruefung.VorsorgenM.Liste[guenstigerpruefung.VorsorgenM.Liste.Count - 1].ZahlungsstromAuszahlungsphase.DepotWert = ergebnis.Verrentungskapital;
            }

            // The capital account resumes from the end of the year before the last saving year,
            // which is the last stored result. It starts at 0 when nothing was stored.
            if (jahresErgebnisse.Count > 0)
            {
                guenstigerpruefung.KapitalKontoM.KapitalKontoJahresAnfang = jahresErgebnisse[jahresErgebnisse.Count - 1].KapitalKontoJahresEnde;
            }
            else
            {
                guenstigerpruefung.KapitalKontoM.KapitalKontoJahresAnfang = 0d;
            }

            // Each result is appended, so the index jahr − ErstesJahr keeps matching only if every
            // earlier year has exactly one entry.
            for (int jahr = letztesAnsparjahr; jahr <= Ergebnis.LetztesJahr; ++jahr)
            {
                guenstigerpruefung.KapitalKontoM.Jahr = jahr;
                GuenstigerpruefungErgebnisse pruefungsErgebnis = guenstigerpruefung.Berechne(true, true);
                jahresErgebnisse.Add(pruefungsErgebnis);
                ergebnis.BasisErgebnisse.Add(new BasisErgebnis(pruefungsErgebnis));
            }

            // Puts back the statutory pension amount lowered before the payout run.
            if (entgeltpunkte > 0 && rentenkuerzungBeruecksichtigen && rentenIndex != -1)
            {
                guenstigerpruefung.VorsorgenM.Liste[rentenIndex].ZahlungsstromAuszahlungsphase.Betrag = alterRentenbetrag;
            }

            // The smallest capital starts at MaxValue so that the first payout year sets it. The
            // last year with non-negative capital starts at the retirement year.
            ergebnis.IsZero = false;
            ergebnis.IsZeroWithOutFirstYear = false;
            ergebnis.LetztesJahrPositivesKK = rentenangaben.GewuenschterRentenbeginnZeitpunkt.Year;
            ergebnis.KleinsterWertKapitalKonto = double.MaxValue;
            for (int jahr = rentenangaben.GewuenschterRentenbeginnZeitpunkt.Year; jahr <= Ergebnis.LetztesJahr; ++jahr)
            {
                int index = jahr - Ergebnis.ErstesJahr;
                // The loop stops at the first year that has no baseline.
                if (index >= 0 && (index < vergleichsErgebnisse.Count))
                {
                    basis = vergleichsErgebnisse[index];
                }
                else
                {
                    basis = new BasisErgebnis();
                    break;
                }
                zeile = new DurchfuehrungswegErgebnisJahr();
                zeile.Jahr = jahr;
                // Up to the last calculation year, payout rows are computed as result with the
                // contract minus baseline, the reverse of the saving rows. A positive
                // BruttoAuszahlung is therefore extra income, and a positive SteuerAuszahlung is
                // extra tax. Later years keep zeros but still report the capital account.
                if (jahr <= letztesBerechnungsjahr)
                {
                    zeile.BruttoAuszahlung = jahresErgebnisse[index].ErgebnisJahr.Summe_aus_allen_Einkunftsarten - jahresErgebnisse[index].SummeAusgaben - (basis.SummeEinkuenfte - basis.SummeAusgaben);
                    zeile.Zulagen = jahresErgebnisse[index].ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG - basis.Zulagen;
                    zeile.SteuerAuszahlung = jahresErgebnisse[index].ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist + jahresErgebnisse[index].ErgebnisJahr.Abgeltungssteuer - (basis.Einkommensteuer + basis.Abgeltungssteuer);
                    zeile.SVAuszahlung = jahresErgebnisse[index].Sozialversicherungsabgaben - basis.Sozialversicherungsabgaben;
                }
                else
                {
                    zeile.BruttoAuszahlung = 0;
                    zeile.Zulagen = 0;
                    zeile.SteuerAuszahlung = 0;
                    zeile.SVAuszahlung = 0;
                }
                zeile.NettoAuszahlung = zeile.BruttoAuszahlung - zeile.SteuerAuszahlung - zeile.SVAuszahlung - zeile.Zulagen;
                zeile.LiquidesVermoegen = jahresErgebnisse[index].KapitalKontoJahresEnde;
                // NettoDiff stays 0 while DifferenzFuerRente is non-negative. A shortfall is
                // offset by the year's withdrawal from assets.
                if (jahresErgebnisse[index].DifferenzFuerRente >= 0)
                {
                    zeile.NettoDiff = 0;
                }
                else
                {
                    zeile.NettoDiff = jahresErgebnisse[index].DifferenzFuerRente + jahresErgebnisse[index].SubstanzEntnahmeJahr;
                }
                // In the retirement year, the capital at the end of the month before the start is
                // added, taken from entry Month − 2. For example, a start in April reads index 2.
                // A January start has no earlier month in the year, so the year-start capital is
                // used.
                if (jahr == rentenangaben.GewuenschterRentenbeginnZeitpunkt.Year)
                {
                    if (rentenangaben.GewuenschterRentenbeginnZeitpunkt.Month > 1)
                    {
                        double kapitalVormonat = jahresErgebnisse[index].MonatsKapitalKonto[rentenangaben.GewuenschterRentenbeginnZeitpunkt.Month - 2];
                        zeile.NettoDiff += kapitalVormonat;
                    }
                    else
                    {
                        double kapitalJahresAnfang = jahresErgebnisse[index].KapitalKontoJahresAnfang;
                        zeile.NettoDiff += kapitalJahresAnfang;
                    }
                }
                // IsZero marks any payout year with negative capital. IsZeroWithOutFirstYear
                // ignores the retirement year.
                if (zeile.LiquidesVermoegen < 0)
                {
                    ergebnis.IsZero = true;
                    if (jahr != rentenangaben.GewuenschterRentenbeginnZeitpunkt.Year)
                    {
                        ergebnis.IsZeroWithOutFirstYear = true;
                    }
                }
                else
                {
                    ergebnis.LetztesJahrPositivesKK = jahr;
                }
                if (zeile.LiquidesVermoegen < ergebnis.KleinsterWertKapitalKonto)
                {
                    ergebnis.KleinsterWertKapitalKonto = zeile.LiquidesVermoegen;
                }

                // If the retirement year is also the last saving year and a row for it exists, the
                // payout values are merged into that row so the year appears only once. Each
                // payout field becomes the saving-phase value plus the payout difference.
                // Otherwise only rows that are not empty are added.
                if ((ergebnis.Jahre.Count != 0) && jahr == letztesAnsparjahr && ergebnis.Jahre[ergebnis.Jahre.Count - 1].Jahr == letztesAnsparjahr)
                {
                    DurchfuehrungswegErgebnisJahr letzteZeile = ergebnis.Jahre[ergebnis.Jahre.Count - 1];
                    letzteZeile.BruttoAuszahlung = letzteZeile.Brutto + zeile.BruttoAuszahlung;
                    letzteZeile.SteuerAuszahlung = letzteZeile.Steuern + zeile.SteuerAuszahlung;
                    letzteZeile.SVAuszahlung = letzteZeile.SV + zeile.SVAuszahlung;
                    letzteZeile.NettoAuszahlung = letzteZeile.Netto + zeile.NettoAuszahlung;
                    letzteZeile.LiquidesVermoegen = zeile.LiquidesVermoegen;
                    letzteZeile.NettoDiff = zeile.NettoDiff;
                }
                else if (!zeile.isEmpty())
                {
                    zeile.Farbe = jahr % 2 == 0 ? fpColors.Verrentungsphase1 : fpColors.Verrentungsphase2;
                    ergebnis.Jahre.Add(zeile);
                }
            }

            // Totals cover both saving and payout rows. The retirement-year row is recolored
            // whichever phase added it.
            foreach (DurchfuehrungswegErgebnisJahr eintrag in ergebnis.Jahre)
            {
                ergebnis.Summe.AddWerte(eintrag);
                if (eintrag.Jahr == ruhestandsbeginn.Year)
                {
                    eintrag.Farbe = fpColors.RuhestandsbeginnJahr;
                }
            }

            // Monthly averages divide the totals by the months until retirement. For example, a
            // Brutto total of 72,000 over 240 months gives 300.
            ergebnis.BruttoBeitrag = ergebnis.Summe.Brutto / monateBisRentenbeginn;
            ergebnis.SummeFoerderungen = ergebnis.Summe.Steuern + ergebnis.Summe.SV + ergebnis.Summe.Zulagen;
            ergebnis.SummeAGZuschuss = ergebnis.Summe.AGZuschuss;
            if (ergebnis.Summe.Brutto != 0)
            {
                ergebnis.FoerderquoteAnsparphase = ergebnis.SummeFoerderungen / ergebnis.Summe.Brutto * 100;
            }
            else
            {
                ergebnis.FoerderquoteAnsparphase = 0;
            }

            if (monateBisRentenbeginn != 0)
            {
                ergebnis.Durchschnitt.Brutto = Math.Round(ergebnis.Summe.Brutto / monateBisRentenbeginn, 2);
                ergebnis.Durchschnitt.Steuern = Math.Round(ergebnis.Summe.Steuern / monateBisRentenbeginn, 2);
                ergebnis.Durchschnitt.SV = Math.Round(ergebnis.Summe.SV / monateBisRentenbeginn, 2);
                ergebnis.Durchschnitt.Zulagen = Math.Round(ergebnis.Summe.Zulagen / monateBisRentenbeginn, 2);
                ergebnis.Durchschnitt.Netto = Math.Round(ergebnis.Summe.Netto / monateBisRentenbeginn, 2);
            }
            else
            {
                ergebnis.Durchschnitt.Brutto = 0;
                ergebnis.Durchschnitt.Steuern = 0;
                ergebnis.Durchschnitt.SV = 0;
                ergebnis.Durchschnitt.Zulagen = 0;
                ergebnis.Durchschnitt.Netto = 0;
            }
            // A lump sum counts as one payout month, so its averages equal its totals.
            if (auszahlungsweise == eZahlungsweise.Einmal)
            {
                monateRente = 1;
            }
            if (monateRente != 0)
            {
                ergebnis.Durchschnitt.BruttoAuszahlung = Math.Round(ergebnis.Summe.BruttoAuszahlung / monateRente, 2);
                ergebnis.Durchschnitt.SteuerAuszahlung = Math.Round(ergebnis.Summe.SteuerAuszahlung / monateRente, 2);
                ergebnis.Durchschnitt.SVAuszahlung = Math.Round(ergebnis.Summe.SVAuszahlung / monateRente, 2);
                ergebnis.Durchschnitt.NettoAuszahlung = Math.Round(ergebnis.Summe.NettoAuszahlung / monateRente, 2);
                ergebnis.Durchschnitt.NettoDiff = Math.Round(ergebnis.Summe.NettoDiff / monateRente, 2);
            }
            else
            {
                ergebnis.Durchschnitt.BruttoAuszahlung = 0;
                ergebnis.Durchschnitt.SteuerAuszahlung = 0;
                ergebnis.Durchschnitt.SVAuszahlung = 0;
                ergebnis.Durchschnitt.NettoAuszahlung = 0;
                ergebnis.Durchschnitt.NettoDiff = 0;
            }

            ergebnis.NettoRente = ergebnis.Durchschnitt.NettoAuszahlung;
            ergebnis.Nettoaufwand = ergebnis.Durchschnitt.Netto;
            ergebnis.DurchschnittAnsparung = ergebnis.SummeAnsparung.BerechneDurchschnitt(monateBisRentenbeginn);

            // The liquid assets of the last row become the coverage gap.
            if (ergebnis.Jahre.Count > 0)
            {
                ergebnis.Deckungsluecke = ergebnis.Jahre[ergebnis.Jahre.Count - 1].LiquidesVermoegen;
            }
            else
            {
                ergebnis.Deckungsluecke = 0;
            }

            // The effective rate is computed on monthly net cash flows: contributions are positive
            // and payouts negative. The account is emptied first because the result object may
            // already hold payments.
            ergebnis.kkEffektivzins.Leeren();
            foreach (DurchfuehrungswegErgebnisJahr eintrag in ergebnis.Jahre)
            {
                int jahr = eintrag.Jahr;
                // The first year's net contribution is spread over the months from the prognosis
                // month to December. For example, prognosis month 10 and a Netto of 900 give 300
                // each for Oct, Nov and Dec.
                if (jahr == Ergebnis.ErstesJahr)
                {
                    if (eintrag.Netto > 0)
                    {
                        ergebnis.kkEffektivzins.AddZahlungen(new DateTime(fall.Prognosedatum.Year, fall.Prognosedatum.Month, 1), new DateTime(fall.Prognosedatum.Year, 12, 1), eintrag.Netto / (13 - fall.Prognosedatum.Month), 0, 0, eZahlungsweise.Monat, "Beitrag", DateTime.MaxValue, 0);
                    }
                }
                else if (jahr < rentenangaben.GewuenschterRentenbeginnZeitpunkt.Year)
                {
                    // Full saving years add 12 payments directly to the list, so SummeEinzahlungen
                    // has to be raised by hand.
                    if (eintrag.Netto > 0)
                    {
                        Date zahlungsDatum = new Date(jahr, 1, 1);
                        double monatsbetrag = eintrag.Netto / 12;

                        for (int monat = 0; monat < 12; ++monat)
                        {
                            ergebnis.kkEffektivzins._zahlungen.Add(new KapitalKontoZahlung(zahlungsDatum, monatsbetrag, "Beitrag"));
                            zahlungsDatum = zahlungsDatum.AddMonths(1);
                        }
                        ergebnis.kkEffektivzins.SummeEinzahlungen += monatsbetrag * 12;
                    }
                }
                else if (jahr == rentenangaben.GewuenschterRentenbeginnZeitpunkt.Year)
                {
                    // The retirement year is split. Contributions run from January to the month
                    // before the start, divided by Month − 1, and negative payouts run from the
                    // start to December, divided by 13 − Month. For example, a start in July gives
                    // 6 contribution months and 6 payout months.
                    if (eintrag.Netto > 0)
                    {
                        ergebnis.kkEffektivzins.AddZahlungen(new DateTime(jahr, 1, 1), rentenangaben.GewuenschterRentenbeginnZeitpunkt.AddMonths(-1), eintrag.Netto / (rentenangaben.GewuenschterRentenbeginnZeitpunkt.Month - 1), 0, 0, eZahlungsweise.Monat, "Beitrag", DateTime.MaxValue, 0);
                    }
                    if (eintrag.NettoAuszahlung > 0)
                    {
                        ergebnis.kkEffektivzins.AddZahlungen(rentenangaben.GewuenschterRentenbeginnZeitpunkt, new DateTime(jahr, 12, 1), -1 * eintrag.NettoAuszahlung / (13 - rentenangaben.GewuenschterRentenbeginnZeitpunkt.Month), 0, 0, eZahlungsweise.Monat, "Rente", DateTime.MaxValue, 0);
                    }
                }
                else if (jahr == rentenangaben.Berechnung_bis_Zeitpunkt.Year)
                {
                    // The last year pays from January to the month before Berechnung_bis. This
                    // year and the full payout years below add payouts only for monthly payment,
                    // while the retirement-year payout above is added for a lump sum too.
                    if (eintrag.NettoAuszahlung > 0 && auszahlungsweise == eZahlungsweise.Monat)
                    {
                        ergebnis.kkEffektivzins.AddZahlungen(new DateTime(jahr, 1, 1), new DateTime(jahr, vergleichsRentenbeginn.Month, 1).AddMonths(-1), -1 * eintrag.NettoAuszahlung / vergleichsRentenbeginn.Month, 0, 0, eZahlungsweise.Monat, "Rente", DateTime.MaxValue, 0);
                    }
                }
                else
                {
                    if (eintrag.NettoAuszahlung > 0 && auszahlungsweise == eZahlungsweise.Monat)
                    {
                        ergebnis.kkEffektivzins.AddZahlungen(new DateTime(jahr, 1, 1), new DateTime(jahr, 12, 1), -1 * eintrag.NettoAuszahlung / 12, 0, 0, eZahlungsweise.Monat, "Rente", DateTime.MaxValue, 0);
                    }
                }
            }

            // The rows were appended in ascending year order with months ascending, so the account
            // is flagged as sorted without being sorted. The rate is rounded to 2 places.
            if (berechneEffektivzins)
            {
                ergebnis.kkEffektivzins._sortiert = true;
                ergebnis.Effektivzins = Math.Round(ergebnis.kkEffektivzins.BestimmeRenditeEU3042(), 2);
            }
            // The ratio of total net payout to total net cost is rounded to 4 places, or 0 when
            // the net cost is zero.
            if (ergebnis.Summe.Netto != 0)
            {
                ergebnis.NettoVerhaeltnis = Math.Round(ergebnis.Summe.NettoAuszahlung / ergebnis.Summe.Netto, 4);
            }
            else
            {
                ergebnis.NettoVerhaeltnis = 0;
            }

            // The requested monthly contribution without the employee VWL is compared with the
            // average monthly gross contribution. For example, 300 requested against an average of
            // 250 sets the hint. Differences of 0.1 or less are ignored.
            if ((beitrag - vwlAN) > ergebnis.Durchschnitt.Brutto)
            {
                if (Math.Abs((beitrag - vwlAN) - ergebnis.Durchschnitt.Brutto) > 0.1)
                {
                    ergebnis.BeitragGekapptHinweis = "Beitrag gekappt";
                }
                else
                {
                    ergebnis.BeitragGekapptHinweis = string.Empty;
                }
            }
            else
            {
                ergebnis.BeitragGekapptHinweis = string.Empty;
            }

            // Here beitrag still includes the employee VWL, so the ratio compares the gross total
            // with every planned monthly payment.
            if (beitrag * monateBisRentenbeginn != 0)
            {
                ergebnis.Verhaeltnis_Beitrag_zu_Durchschnitt = ergebnis.Summe.Brutto / (beitrag * monateBisRentenbeginn);
            }
            else
            {
                ergebnis.Verhaeltnis_Beitrag_zu_Durchschnitt = 0;
            }
            // The VWL income and expense entries shortened for this run now end at the desired
            // retirement start.
            if (vwlUmschichten)
            {
                foreach (Einnahme einnahme in guenstigerpruefung.BruttoeinkuenfteM.Liste)
                {
                    if (einnahme.Aktiv)
                    {
                        if (einnahme.Zuordnung == zuordnung)
                        {
                            if (einnahme.Zahlungsstrom.Betrag != 0)
                            {
                                if (einnahme.Beschreibung == "VWL")
                                {
                                    einnahme.Zahlungsstrom.EndZeitpunkt = rentenangaben.GewuenschterRentenbeginnZeitpunkt;
                                }
                            }
                        }
                    }
                }
                foreach (Ausgabe ausgabe in guenstigerpruefung.AusgabenM.Liste)
                {
                    if (ausgabe.Aktiv)
                    {
                        if (ausgabe.Zuordnung == zuordnung)
                        {
                            if (ausgabe.Zahlungsstrom.Betrag != 0)
                            {
                                if (ausgabe.Beschreibung == "VWL")
                                {
                                    ausgabe.Zahlungsstrom.EndZeitpunkt = rentenangaben.GewuenschterRentenbeginnZeitpunkt;
                                }
                            }
                        }
                    }
                }
            }
            // Drops every contract added to the planning's list since the method started,
            // including the contract under test.
            Ergebnis.Vorsorgen.Liste.RemoveRange(anzahlVorsorgen, Ergebnis.Vorsorgen.Liste.Count - anzahlVorsorgen);
            return ergebnis;
        }
        #endregion
    }
}
