/*
 * Computes a year-by-year projection for a let property, from the purchase year to the end of its
 * last loan. Rents and running costs come from the payment lists, building depreciation from AfA
 * plus the further depreciation lines, and interest, annuity and remaining debt from the loans.
 * The income tax effect is the difference between the case's tax with and without the letting
 * income. Berechnen empties and refills Ergebnisse and builds the two bar charts, using
 * Jahresbetrag, AfA and RestschuldVorJahr as helpers. CopyToKapitalkonto and ExportToExcel call
 * Berechnen themselves, so they always work on current inputs, while Save and Load handle only
 * Eingaben as JSON.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Rechenkern der vermieteten Immobilie: je Jahr ab dem Kauf die Mieteinnahmen, die
    /// Bewirtschaftungskosten (davon der steuerlich abzugsfähige Teil), die Abschreibungen (zwei
    /// Gebäude-AfA nach § 7 EStG und die weiteren Abschreibungen), Zinsen, Annuität und Restschuld der
    /// Darlehen, die Einkünfte aus Vermietung und ihre Einkommensteuer (Steuer auf das zu versteuernde
    /// Einkommen des Falls mit und ohne die Einkünfte) und der Überschuss nach Steuern.
    /// </summary>
    public sealed class VermieteteImmobilie
    {
        /// <summary>
        /// The case supplies the fallback purchase date, the taxable income without the property
        /// and the marital status that selects the tax table.
        /// </summary>
        private readonly Fall _fall;

        public VermieteteImmobilie(Fall fall)
        {
            _fall = fall;
            Eingaben = new VermieteteImmobilieEingaben();
            Ergebnisse = new VermieteteImmobilieErgebnisse();
        }

        /// <summary>
        /// Settable; Berechnen and Save always use whatever instance is assigned when they are
        /// called, and Load fills that instance in place.
        /// </summary>
        public VermieteteImmobilieEingaben Eingaben { get; set; }

        public VermieteteImmobilieErgebnisse Ergebnisse { get; private set; }

        #region Berechnung

        /// <summary>
        /// Every result list is emptied first, so repeated calls never accumulate. The loans are
        /// calculated before the year loop because their last payment date sets the horizon and
        /// their payment plans feed interest, annuity and remaining debt.
        /// </summary>
        public void Berechnen()
        {
            VermieteteImmobilieErgebnisse e = Ergebnisse;
            e.Jahre.Clear();
            e.Abschreibungen.Clear();
            e.SummeJahre.Clear();
            e.DurchschnittJahre.Clear();
            e.SummeAbschreibungen.Clear();
            e.SummeMiete.Clear();
            e.SummeInstandhaltungskosten.Clear();

            // A purchase date with year 1 or less, such as DateTime.MinValue, counts as unset and
            // falls back to the case's forecast date.
            DateTime kauf = Eingaben.KaufDatum.Year > 1 ? Eingaben.KaufDatum : _fall.Prognosedatum;
            int startJahr = kauf.Year;

            // Darlehen: rechnen und ihre Zahlungen je Jahr sammeln.
            double summeDarlehen = 0.0;
            // The first loan with payments replaces this 30-year default with its own last payment
            // date, and each further loan can only move it later. Example: purchase 2024 with
            // loans ending 2035 and 2052 gives 2052; a single loan ending 2035 gives 2035; with no
            // payments at all the horizon stays 2054.
            DateTime ende = kauf.AddYears(30);
            bool mitDarlehen = false;
            foreach (Finanzierungsrechner.Finanzierungsrechner d in Eingaben.Darlehen)
            {
                d.Berechnen();
                summeDarlehen += d.Eingaben.Darlehen;
                if (d.Ergebnis.Zahlungen.Count > 0)
                {
                    DateTime letzte = d.Ergebnis.Zahlungen[d.Ergebnis.Zahlungen.Count - 1].Datum.toDateTime();
                    ende = mitDarlehen && letzte < ende ? ende : letzte;
                    mitDarlehen = true;
                }
            }
            e.SummeDarlehen = summeDarlehen;
            e.BetrachtungBis = new DateTime(ende.Year, 12, 31);
            // Max keeps at least the purchase year when every loan ends before it, so the year
            // loop and the AfA arrays never come out empty.
            int endJahr = Math.Max(startJahr, ende.Year);

            foreach (VermieteteImmobilieEingabenZahlung z in Eingaben.MieteinnahmenListe)
                if (z.Aktiv)
                    e.SummeMiete.Add(z);
            foreach (VermieteteImmobilieEingabenZahlung z in Eingaben.BewirtschaftungskostenListe)
                if (z.Aktiv)
                    e.SummeInstandhaltungskosten.Add(z);
            // Refreshes the sum of the further depreciation lines before the results read them.
            Eingaben.WeitereAbschreibungen.BerechneSumme();

            // Captions name the chosen depreciation kind only for active slots. Column 2 is shown
            // only when the second slot is active, column 3 only when further lines exist.
            e.AbschreibungBeschriftung1 = Eingaben.Abschreibung1.Aktiv ? FastStringEnumHelper.stringValueOf(Eingaben.Abschreibung1.AbschreibungsArt) : "Abschreibung 1";
            e.AbschreibungBeschriftung2 = Eingaben.Abschreibung2.Aktiv ? FastStringEnumHelper.stringValueOf(Eingaben.Abschreibung2.AbschreibungsArt) : "Abschreibung 2";
            e.AbschreibungBeschriftung3 = "weitere Abschreibungen";
            e.AbschreibungZeigeSpalte2 = Eingaben.Abschreibung2.Aktiv ? eVisibility.Visible : eVisibility.Collapsed;
            e.AbschreibungZeigeSpalte3 = Eingaben.WeitereAbschreibungen.Liste.Count > 0 ? eVisibility.Visible : eVisibility.Collapsed;
            e.AbschreibungErlaeuterung1.Set(Eingaben.Abschreibung1.AbschreibungsArt);
            e.AbschreibungErlaeuterung2.Set(Eingaben.Abschreibung2.AbschreibungsArt);

            // Each array holds one amount per year from startJahr to endJahr and is read below
            // with the index jahr - startJahr.
            double[] afa1 = AfA(Eingaben.Abschreibung1, startJahr, endJahr);
            double[] afa2 = AfA(Eingaben.Abschreibung2, startJahr, endJahr);

            // A non-zero deviating taxable income overrides the computed one, so 0 means no
            // override.
            double zvE = _fall.AbweichendesZuVersteuerndesJahresEinkommen != 0
                ? _fall.AbweichendesZuVersteuerndesJahresEinkommen
                : _fall.Ergebnisse.GpErgebnisse.ErgebnisJahr.Einkommen;
            eSteuerTabelle tabelle = FamilienstandConverter.ToSteuertabelle(_fall.Familienstand);

            BarSequence netto = new BarSequence("Überschuss nach Steuern", BarSequence.eBarSequenceOnlineColor.green);
            BarSequence restschuld = new BarSequence("Restschuld", BarSequence.eBarSequenceOnlineColor.red);
            XAxisTextSequence achse = new XAxisTextSequence();
            // Running total of all shortfalls so far; it only ever grows, because only negative
            // Netto values are added to it.
            double eigenkapitalEinsatz = 0.0;

            for (int jahr = startJahr; jahr <= endJahr; jahr++)
            {
                int i = jahr - startJahr;
                VermieteteImmobilieErgebnisJahr j = new VermieteteImmobilieErgebnisJahr { Jahr = jahr };
                double abzugsfaehig = 0.0;
                foreach (VermieteteImmobilieEingabenZahlung z in Eingaben.MieteinnahmenListe)
                    if (z.Aktiv)
                        j.NettoMiete += Jahresbetrag(z, jahr);
                // Costs count in full for the cash result, but only their SteuerlichAbzugsfaehig
                // percentage lowers taxable income: 1,440 EUR at 80 gives 1,152 EUR deductible.
                foreach (VermieteteImmobilieEingabenZahlung z in Eingaben.BewirtschaftungskostenListe)
                {
                    if (!z.Aktiv)
                        continue;
                    double betrag = Jahresbetrag(z, jahr);
                    j.Bewirtschaftungskosten += betrag;
                    abzugsfaehig += betrag * z.SteuerlichAbzugsfaehig / 100.0;
                }
                j.BewirtschaftungskostenSA = abzugsfaehig;

                // A further line counts in every year from vonJahr to bisJahr, both inclusive.
                double weitere = 0.0;
                foreach (Abschreibung a in Eingaben.WeitereAbschreibungen.Liste)
                    if (jahr >= a.vonJahr && jahr <= a.bisJahr)
                        weitere += a.AbschreibungProJahr;
                VermieteteImmobilieAbschreibungJahr afaJahr = new VermieteteImmobilieAbschreibungJahr(jahr) { Wert1 = afa1[i], Wert2 = afa2[i], Wert3 = weitere };
                e.Abschreibungen.Add(afaJahr);
                e.SummeAbschreibungen.Add(afaJahr);
                j.Abschreibung = afaJahr.Abschreibung;

                // Per loan, each payment dated in this year adds its interest and its annuity plus
                // special repayment. rest ends as the balance after the last such payment in list
                // order. The value -1 marks a year without payments, and then the balance comes
                // from RestschuldVorJahr.
                foreach (Finanzierungsrechner.Finanzierungsrechner d in Eingaben.Darlehen)
                {
                    double rest = -1.0;
                    foreach (Finanzierungsrechner.FinanzierungsRechnerBerechnungJahr z in d.Ergebnis.Zahlungen)
                    {
                        if (z.Datum.toDateTime().Year != jahr)
                            continue;
                        j.Zinsen += z.Zinsen;
                        j.Annuitaet += z.Annuitaet + z.Sondertilgung;
                        rest = z.Restkapital;
                    }
                    j.Restschuld += rest >= 0 ? rest : RestschuldVorJahr(d, jahr);
                }
                j.Schuldzinsen = j.Zinsen;

                // Einkünfte aus Vermietung und Verpachtung und ihre Steuer.
                j.Reinertrag = j.NettoMiete - j.Bewirtschaftungskosten;
                // Letting income for tax is rent minus deductible costs, depreciation and
                // interest; repayment does not reduce it.
                double einkuenfte = j.NettoMiete - j.BewirtschaftungskostenSA - j.Abschreibung - j.Schuldzinsen;
                j.zvE = zvE;
                // The tax effect is the case's tax with the letting income minus its tax without
                // it, so a loss yields a negative value, a tax saving. Example: zvE 60,000 with
                // einkuenfte -5,000 compares the tax on 55,000 with the tax on 60,000. The
                // combined income is floored at 0.
                j.zvENachher = Math.Max(0.0, zvE + einkuenfte);
                j.Steuern = Steuern.Einkommensteuer(j.zvENachher, tabelle, jahr, 1, 0.0) - Steuern.Einkommensteuer(zvE, tabelle, jahr, 1, 0.0);
                // Tax as a percentage of the letting income, or 0 when that income is exactly 0.
                j.Steuersatz = einkuenfte != 0 ? j.Steuern / einkuenfte * 100.0 : 0.0;
                // The annuity already contains the interest, so the whole annuity is subtracted
                // without taking interest off again. Reinertrag uses the full costs, not only the
                // deductible share.
                j.Netto = j.Reinertrag - j.Annuitaet - j.Steuern;
                j.SummeKosten = j.Bewirtschaftungskosten + j.Annuitaet + j.Steuern;

                // Renditen in Prozent der Darlehenssumme und des eingesetzten Eigenkapitals.
                double basis = summeDarlehen;
                // All three yields are measured against the total loan amount and are 0 when there
                // are no loans.
                j.Bruttomietrendite = basis > 0 ? j.NettoMiete / basis * 100.0 : 0.0;
                j.Nettomietrendite = basis > 0 ? j.Reinertrag / basis * 100.0 : 0.0;
                j.ObjektRendite = basis > 0 ? (j.Reinertrag - j.Steuern) / basis * 100.0 : 0.0;
                if (j.Netto < 0)
                    eigenkapitalEinsatz -= j.Netto;
                // Return on equity is measured against the accumulated shortfalls and stays 0
                // until the first year with a negative Netto. Example: Netto of -2,000 and then
                // -1,500 gives a base of 3,500 in the second year.
                j.Eigenkapitalrendite = eigenkapitalEinsatz > 0 ? (j.Reinertrag - j.Zinsen - j.Steuern) / eigenkapitalEinsatz * 100.0 : 0.0;
                j.Farbe = j.Netto < 0 ? fpColors.Red : fpColors.Black;

                e.Jahre.Add(j);
                e.SummeJahre.Add(j);
                e.DurchschnittJahre.Add(j);
                achse.Add(jahr.ToString());
                netto.Add(j.Netto, "", jahr + ": Überschuss nach Steuern " + j.Netto.toEuroString());
                restschuld.Add(j.Restschuld, "", jahr + ": Restschuld " + j.Restschuld.toEuroString());
            }
            e.DurchschnittJahre.BildeDurschschnitt(e.Jahre.Count);
            e.SummeAnnuitaet = e.SummeJahre.Annuitaet;
            // The final debt is the last year's sum over all loans, or 0 when no year was
            // computed.
            e.RestverbindlichkeitDarlehen = e.Jahre.Count > 0 ? e.Jahre[e.Jahre.Count - 1].Restschuld : 0.0;
            // Signs choose the wording: a negative tax sum reads as tax savings and a negative
            // Netto sum as a funding need. The amounts themselves are shown as absolute values.
            e.Fazit = "Von " + startJahr + " bis " + endJahr + " ergeben Mieteinnahmen von " + e.SummeJahre.NettoMiete.toEuroString()
                + " nach Bewirtschaftungskosten, Annuitäten und " + (e.SummeJahre.Steuern < 0 ? "Steuerersparnissen von " : "Steuern von ") + Math.Abs(e.SummeJahre.Steuern).toEuroString()
                + (e.SummeJahre.Netto < 0 ? " einen Zuschussbedarf von " : " einen Überschuss von ") + Math.Abs(e.SummeJahre.Netto).toEuroString()
                + "; die Restschuld der Darlehen beträgt dann " + e.RestverbindlichkeitDarlehen.toEuroString() + ".";

            // Both charts share the same axis sequence instance, which holds one label per
            // computed year.
            e.ChartVerlauf = new BarChartDescription();
            e.ChartVerlauf.Add(netto);
            e.ChartVerlauf.Add(achse);
            e.ChartVerlauf.ZeigeLegende = false;
            e.ChartVerlauf.CalculateVerticalValuesList();
            e.ChartRestschuld = new BarChartDescription();
            e.ChartRestschuld.Add(restschuld);
            e.ChartRestschuld.Add(achse);
            e.ChartRestschuld.ZeigeLegende = false;
            e.ChartRestschuld.CalculateVerticalValuesList();
        }

        /// <summary>
        /// Die im Jahr fälligen Zahlungen einer Einnahme oder Ausgabe: jede Fälligkeit ab von im
        /// Abstand der Zahlungsweise bis bis (ohne bis: unbegrenzt), jeweils um die Dynamik je
        /// DynamikIntervall Jahren erhöht. Eine Einmalzahlung ist einmal im Monat von fällig.
        /// </summary>
        public static double Jahresbetrag(VermieteteImmobilieEingabenZahlung z, int jahr)
        {
            // An unset start (year 1 or less), or a year before the start year, yields nothing.
            if (z.von.Year <= 1 || jahr < z.von.Year)
                return 0.0;
            bool mitEnde = z.bis.Year > 1;
            int abstand = ZahlungsweiseHelper.ConvertToMonate(z.Zahlungsweise);
            // An interval below 1 counts as 1, which also keeps the division further down away
            // from zero.
            int intervall = z.DynamikIntervall < 1 ? 1 : z.DynamikIntervall;
            double summe = 0.0;
            for (int monat = 1; monat <= 12; monat++)
            {
                DateTime faellig = new DateTime(jahr, monat, 1);
                // Months since the start month, ignoring the day. Due dates are always the first
                // of the month, so a bis on the 15th still includes that month.
                int seitBeginn = (jahr - z.von.Year) * 12 + monat - z.von.Month;
                if (seitBeginn < 0 || (mitEnde && faellig > z.bis))
                    continue;
                // A step of 0 months pays only for Einmal, and then once in the start month; any
                // other Zahlungsweise with step 0 never pays. Otherwise a payment falls every
                // abstand months counted from the start month.
                bool zahlung = abstand == 0 ? seitBeginn == 0 && z.Zahlungsweise == eZahlungsweise.Einmal : seitBeginn % abstand == 0;
                if (!zahlung)
                    continue;
                // Integer division raises the amount once per completed interval of whole years
                // since the start month. Example: 850 monthly from March 2024, Dynamik 1.5,
                // interval 1: in 2025 the months with seitBeginn 10 and 11 pay 850, those with 12
                // to 21 pay 862.75, giving 10,327.50 in all.
                int stufen = (seitBeginn / 12) / intervall;
                summe += z.Betrag * Math.Pow(1.0 + z.Dynamik / 100.0, stufen);
            }
            return summe;
        }

        /// <summary>
        /// Gebäude-AfA je Jahr von startJahr bis endJahr: linear mit dem Satz der Art, degressiv
        /// 5 % vom Restwert für DauerDegressiveAbschreibung Jahre und danach linear auf die restliche
        /// Nutzungsdauer von 33 Jahren, erhöht (§ 7h/§ 7i EStG) 8 Jahre 9 % und 4 Jahre 7 %, 9 %
        /// (§ 10f EStG) 10 Jahre. Im ersten Jahr zeitanteilig ab dem Beginnmonat, wenn so gewählt; nie
        /// mehr als der Restwert.
        /// </summary>
        public static double[] AfA(VermieteteImmobilieEingabeAbschreibung a, int startJahr, int endJahr)
        {
            // One slot per year. A missing or inactive depreciation, or one whose amount is not
            // positive, leaves every slot at 0.
            double[] werte = new double[Math.Max(0, endJahr - startJahr + 1)];
            if (a == null || !a.Aktiv || a.AbschreibungsHoehe <= 0)
                return werte;
            // Without a start date, depreciation begins on 1 January of startJahr.
            DateTime beginn = a.AbschreibungsBeginn.Year > 1 ? a.AbschreibungsBeginn : new DateTime(startJahr, 1, 1);
            double rest = a.AbschreibungsHoehe;
            // Years before startJahr (at most 100 back) are still run so they use up the remaining
            // value, but they are not stored. The loop ends at endJahr or once no more than half a
            // cent remains, and a start after endJahr stores nothing.
            for (int jahr = Math.Max(beginn.Year, startJahr - 100); jahr <= endJahr && rest > 0.005; jahr++)
            {
                int n = jahr - beginn.Year;
                double satz;
                double betrag;
                switch (a.AbschreibungsArt)
                {
                    case eAbschreibungsart.linear3Neubau:
                    case eAbschreibungsart.linear3: satz = 3; break;
                    case eAbschreibungsart.linear4: satz = 4; break;
                    // Increased rate: 9 % in years 0 to 7, 7 % in years 8 to 11, and 0 after that.
                    // With rate 0 the loop still runs on with zero amounts.
                    case eAbschreibungsart.erheohte: satz = n < 8 ? 9 : n < 12 ? 7 : 0; break;
                    case eAbschreibungsart.linear90: satz = n < 10 ? 9 : 0; break;
                    case eAbschreibungsart.degressiv: satz = 5; break;
                    // Any other kind, linear20 among them, uses 2 %.
                    default: satz = 2; break;
                }
                if (a.AbschreibungsArt == eAbschreibungsart.degressiv)
                {
                    bool degressiv = a.DauerDegressiveAbschreibung <= 0 || n < a.DauerDegressiveAbschreibung;
                    // Degressive: 5 % of the remaining value while n is below the duration, or in
                    // every year when the duration is 0 or less. After that the remainder is
                    // spread evenly over 33 - n years, with a divisor of at least 1. Example:
                    // 100,000 with duration 6 leaves about 73,509 after six years and then about
                    // 2,722.56 a year.
                    betrag = degressiv ? rest * satz / 100.0 : rest / Math.Max(1, 33 - n);
                }
                else
                {
                    // Linear kinds always apply the rate to the original amount: 200,000 at 2 %
                    // gives 4,000 each year.
                    betrag = a.AbschreibungsHoehe * satz / 100.0;
                }
                if (n == 0 && a.AbschreibungJahresanteiligVerrechnen)
                    betrag *= (13 - beginn.Month) / 12.0;
                // Capping at the remaining value makes the last amount equal to the remainder, so
                // the total never exceeds AbschreibungsHoehe.
                betrag = Math.Min(betrag, rest);
                rest -= betrag;
                if (jahr >= startJahr)
                    werte[jahr - startJahr] = betrag;
            }
            return werte;
        }

        /// <summary>Restschuld am Ende des letzten Jahres vor jahr mit einer Zahlung (0 nach der Tilgung).</summary>
        private static double RestschuldVorJahr(Finanzierungsrechner.Finanzierungsrechner d, int jahr)
        {
            // Walks the payments in list order. The first payment after jahr ends the walk and
            // returns the balance before it, or 0 if the loan had not yet begun. When every
            // payment lies in or before jahr, the last balance is returned.
            double rest = 0.0;
            bool vorBeginn = true;
            foreach (Finanzierungsrechner.FinanzierungsRechnerBerechnungJahr z in d.Ergebnis.Zahlungen)
            {
                if (z.Datum.toDateTime().Year > jahr)
                    return vorBeginn ? 0.0 : rest;
                rest = z.Restkapital;
                vorBeginn = false;
            }
            return rest;
        }

        #endregion

        #region Übergaben

        /// <summary>
        /// Schreibt die Überschüsse nach Steuern der Jahre in den Kapitalkonto-Rechner: ein
        /// Überschuss als Einzahlung, ein Fehlbetrag als Auszahlung, jeweils am Jahresende.
        /// </summary>
        public void CopyToKapitalkonto(KapitalKontoRechnerEingaben ziel)
        {
            Berechnen();
            // Existing positions are discarded: the list is emptied before the years are written.
            ziel.Berechnungsmodus = eKapitalkontoBerechnungsmodus.Effektivzins;
            ziel.Zahlungspositionen.Clear();
            foreach (VermieteteImmobilieErgebnisJahr j in Ergebnisse.Jahre)
            {
                // Rounded to cents, and years that round to 0 create no position. The sign chooses
                // the payment type, and the amount is passed as an absolute value.
                double betrag = Math.Round(j.Netto, 2);
                if (betrag == 0)
                    continue;
                DateTime datum = new DateTime(j.Jahr, 12, 31);
                ziel.Zahlungspositionen.Add(new KapitalKontoRechnerZahlungsposition("Vermietete Immobilie " + j.Jahr, betrag > 0 ? eZahlungstyp.Einzahlung : eZahlungstyp.Auszahlung, Math.Abs(betrag), eZahlungsweise.Einmal, 0, datum, datum));
            }
        }

        /// <summary>Ein Blatt mit den Jahreswerten und ihrer Summe.</summary>
        public void ExportToExcel(string filename)
        {
            Berechnen();
            FipoDataTable dt = new FipoDataTable();
            dt.TableName = "Vermietete Immobilie";
            // Amounts are written as text with two decimals in the current culture's format.
            dt.Columns.Add("Jahr", "Mieteinnahmen", "Bewirtschaftungskosten", "Reinertrag", "Abschreibung", "Schuldzinsen", "Steuern", "Annuität", "Überschuss nach Steuern", "Restschuld");
            foreach (VermieteteImmobilieErgebnisJahr j in Ergebnisse.Jahre)
                dt.Rows.Add(j.Jahr.ToString(), j.NettoMiete.ToString("0.00"), j.Bewirtschaftungskosten.ToString("0.00"), j.Reinertrag.ToString("0.00"), j.Abschreibung.ToString("0.00"), j.Schuldzinsen.ToString("0.00"), j.Steuern.ToString("0.00"), j.Annuitaet.ToString("0.00"), j.Netto.ToString("0.00"), j.Restschuld.ToString("0.00"));
            VermieteteImmobilieErgebnisJahr s = Ergebnisse.SummeJahre;
            // The sum row leaves the remaining debt blank.
            dt.Rows.Add("Summe", s.NettoMiete.ToString("0.00"), s.Bewirtschaftungskosten.ToString("0.00"), s.Reinertrag.ToString("0.00"), s.Abschreibung.ToString("0.00"), s.Schuldzinsen.ToString("0.00"), s.Steuern.ToString("0.00"), s.Annuitaet.ToString("0.00"), s.Netto.ToString("0.00"), "");
            ExcelHelper.ExportDataTableToWorksheet(dt, filename);
        }

        /// <summary>
        /// Ignore skips reference loops while writing. Replace makes reading swap in new lists and
        /// objects instead of filling the ones the constructors create.
        /// </summary>
        private static readonly Newtonsoft.Json.JsonSerializerSettings JsonEinstellungen = new Newtonsoft.Json.JsonSerializerSettings
        {
            ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore,
            ObjectCreationHandling = Newtonsoft.Json.ObjectCreationHandling.Replace
        };

        /// <summary>Speichert die Objektdaten (Eingaben) als Datei (*.fpod, JSON).</summary>
        public void Save(string dateiname)
        {
            // Only the inputs are written, not the results; an existing file is overwritten.
            System.IO.File.WriteAllText(dateiname, Newtonsoft.Json.JsonConvert.SerializeObject(Eingaben, JsonEinstellungen));
        }

        /// <summary>
        /// Liest mit Save geschriebene Objektdaten in die vorhandenen Eingaben: die Listen behalten
        /// ihre Instanzen, so dass die Ansichten, die sie beobachten, angeschlossen bleiben.
        /// </summary>
        public void Load(string dateiname)
        {
            // A document that deserializes to null leaves the inputs untouched.
            VermieteteImmobilieEingaben g = Newtonsoft.Json.JsonConvert.DeserializeObject<VermieteteImmobilieEingaben>(System.IO.File.ReadAllText(dateiname), JsonEinstellungen);
            if (g == null)
                return;
            Eingaben.Objektart = g.Objektart;
            Eingaben.Beschreibung = g.Beschreibung;
            Eingaben.Notizen = g.Notizen;
            Eingaben.KaufDatum = g.KaufDatum;
            // A missing address becomes an empty one, so later access always finds an object.
            // Anonymous is not taken from the file and keeps its current value.
            Eingaben.Anschrift = g.Anschrift ?? new Anschrift();
            Eingaben.MieteinnahmenListe.Clear();
            foreach (VermieteteImmobilieEingabenZahlung z in g.MieteinnahmenListe)
                Eingaben.MieteinnahmenListe.Add(z);
            Eingaben.BewirtschaftungskostenListe.Clear();
            foreach (VermieteteImmobilieEingabenZahlung z in g.BewirtschaftungskostenListe)
                Eingaben.BewirtschaftungskostenListe.Add(z);
            Eingaben.Darlehen.Clear();
            foreach (Finanzierungsrechner.Finanzierungsrechner d in g.Darlehen)
                Eingaben.Darlehen.Add(d);
            Eingaben.WeitereAbschreibungen.Liste.Clear();
            foreach (Abschreibung a in g.WeitereAbschreibungen.Liste)
                Eingaben.WeitereAbschreibungen.Liste.Add(a);
            // The two depreciation slots are taken over as the deserialized instances.
            Eingaben.Abschreibung1 = g.Abschreibung1;
            Eingaben.Abschreibung2 = g.Abschreibung2;
        }

        #endregion
    }
}
