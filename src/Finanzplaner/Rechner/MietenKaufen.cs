/*
 * Runs the whole rent-versus-buy comparison in one pass. Berechnen reads Eingaben and first
 * derives the loan and the monthly rate. It then steps month by month: it amortises the loan,
 * raises rent and upkeep, and compounds both investment accounts, collecting rows per month and
 * closing them per calendar year through SchliesseJahr. After the loop it derives the durations,
 * the final wealth, the texts and the two charts from the yearly rows. Ergebnis is replaced only
 * at the end. SetzeBeispiel and Clear act on Eingaben, and Clear also resets Ergebnis.
 */
using System;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Mieten oder Kaufen. Verglichen werden je Monat die Kosten des Kaufs (Annuität des
    /// Darlehens und Instandhaltung) mit der Kaltmiete. Beim Mieten werden das Eigenkapital und
    /// jeder Monatsbetrag, um den der Kauf teurer wäre, zur Rendite der Wiederanlage angelegt;
    /// beim Kaufen der Betrag, um den die Miete teurer wäre (nach der Tilgung die ganze Miete).
    /// Der Zeitraum ist die Mietzahlungsdauer, mindestens aber die Dauer bis zur Volltilgung.
    /// Die monatliche Rate ist Sollzins plus anfängliche Tilgung auf das Darlehen oder, ohne
    /// Tilgungssatz, die heutige Kaltmiete plus der mögliche Sparbeitrag. Ohne Vorgabe des
    /// Objektpreises wird der Preis ermittelt, den diese Rate in der Mietzahlungsdauer tilgt.
    /// </summary>
    public sealed class MietenKaufen
    {
        /// <summary>Längster gerechneter Zeitraum in Monaten (100 Jahre).</summary>
        private const int MaxMonate = 1200;

        public MietenKaufen()
        {
            Eingaben = new MietenKaufenEingaben();
            Ergebnis = new MietenKaufenErgebnis();
        }

        public MietenKaufenEingaben Eingaben { get; set; }
        public MietenKaufenErgebnis Ergebnis { get; set; }

        public void SetzeBeispiel()
        {
            Eingaben.SetzeBeispiel();
        }

        public void Clear()
        {
            Eingaben.Clear();
            Ergebnis = new MietenKaufenErgebnis();
        }

        public void Berechnen()
        {
            var e = Eingaben;
            var erg = new MietenKaufenErgebnis();
            erg.Eigenkapital = e.Eigenkapital;
            erg.WarnungRueckzahlungsdauer = string.Empty;
            erg.FehlerAnnuitaet = string.Empty;
            erg.HinweisZinsen = string.Empty;
            erg.ZeigeObjektpreisBerechnung = e.ObjektpreisVorgeben ? eVisibility.Collapsed : eVisibility.Visible;
            erg.ZeigeLaufzeitBerechnung = e.ObjektpreisVorgeben ? eVisibility.Visible : eVisibility.Collapsed;
            erg.TabelleBeschriftungKaltmiete = "Kaltmiete";
            erg.TabelleBrschriftungAnlage = "Anlage";
            erg.TabelleBeschriftungDarlehen = "Darlehen";
            erg.TabelleBrschriftungInvestionskosten = "Investitionskosten";

            // Annual percentages become monthly decimal rates. For example, a Sollzins of 3 gives
            // 3 / 1200 = 0.0025 per month.
            double zinsMonat = e.Sollzins / 1200;
            double wiederanlageMonat = e.RenditeWiederanlage / 1200;
            double rate;

            if (e.ObjektpreisVorgeben)
            {
                erg.Objektkaufpreis = e.Kaufpreis;
                // Ancillary costs are a percentage of the price. A price of 300000 with
                // Nebenkosten 10 gives 30000.
                erg.Erwerbsnebenkosten = e.Kaufpreis * e.Nebenkosten / 100;
                erg.Gesamtinvestition = erg.Objektkaufpreis + erg.Erwerbsnebenkosten + e.SonstigeKosten;
                // Equity beyond the total investment means no loan. That surplus is invested in
                // the buy case further down.
                erg.Fremdkapitalsumme = Math.Max(0, erg.Gesamtinvestition - e.Eigenkapital);
                // With a Tilgungssatz, the rate is yearly interest plus initial repayment on the
                // loan, divided into months. A loan of 300000 at 3 % plus 2 % gives 300000 * 5 /
                // 1200 = 1250.
                rate = e.Tilgungssatz > 0
                    ? erg.Fremdkapitalsumme * (e.Sollzins + e.Tilgungssatz) / 1200
                    : e.Derzeitige_Kaltmiete + e.MoeglicherSparbeitrag;
            }
            else
            {
                // Das Darlehen, das die Rate in der Mietzahlungsdauer tilgt (Barwert der Raten).
                rate = e.Derzeitige_Kaltmiete + e.MoeglicherSparbeitrag;
                // n is the number of monthly payments. With Mietzahlungsdauer 0 both branches
                // yield a loan of zero, so the price rests on equity alone.
                int n = e.Mietzahlungsdauer * 12;
                // This is the present value of n equal payments. A rate of 1000 at 0.25 % per
                // month over n = 300 gives 1000 * (1 − 1.0025^−300) / 0.0025, about 210900. At
                // zero interest it is simply rate times n.
                double darlehen = zinsMonat == 0 ? rate * n : rate * (1 - Math.Pow(1 + zinsMonat, -n)) / zinsMonat;
                erg.MoeglichesFremdkapital = darlehen;
                erg.Fremdkapitalsumme = darlehen;
                erg.Gesamtinvestition = darlehen + e.Eigenkapital;
                // Solves Gesamtinvestition = price * (1 + Nebenkosten/100) + SonstigeKosten for
                // the price. A total of 330000 with no other costs and 10 % gives 300000. A
                // negative result is clamped to zero.
                erg.Objektkaufpreis = Math.Max(0, (erg.Gesamtinvestition - e.SonstigeKosten) / (1 + e.Nebenkosten / 100));
                erg.MaximalerObjektpreis = erg.Objektkaufpreis;
                erg.Erwerbsnebenkosten = erg.Objektkaufpreis * e.Nebenkosten / 100;
            }
            erg.Kapitaldienst = rate;
            if (erg.Fremdkapitalsumme > 0)
                erg.AnfaenglicheTilgungInProzent = rate * 1200 / erg.Fremdkapitalsumme - e.Sollzins;

            double rest = erg.Fremdkapitalsumme;
            // If the rate does not exceed one month's interest, the debt does not fall. The loop
            // then runs to MaxMonate, and the message is set for display.
            if (rest > 0 && rate <= rest * zinsMonat)
            {
                erg.FehlerAnnuitaet = "Die monatliche Rate deckt die Zinsen des Darlehens nicht; das Darlehen wird nicht getilgt.";
            }

            // Kapital der Anlage beim Mieten (Eigenkapital sofort angelegt) und beim Kaufen
            // (das Eigenkapital, das die Gesamtinvestition übersteigt).
            double kapitalMieten = e.Eigenkapital;
            // The buy account starts only with equity left over after the whole investment is
            // paid.
            double kapitalKaufen = Math.Max(0, e.Eigenkapital - erg.Gesamtinvestition);
            // -1 marks that repayment is still open. A loan of zero counts as repaid from month 0.
            int tilgungsMonate = rest > 0 ? -1 : 0;
            // Dates start on the first of the forecast month. Only the year and month of each date
            // are used below.
            DateTime start = new DateTime(e.Prognosedatum.Year, e.Prognosedatum.Month, 1);
            var jahr = new MietenKaufenJahr();
            var anlageJahr = new MietenKaufenAnlageEintrag();
            double summeMieteTilgung = 0;

            for (int m = 0; m < MaxMonate; m++)
            {
                // Remaining debt under half a cent counts as repaid, which absorbs the rounding
                // residue of the last payments.
                bool getilgt = rest <= 0.005;
                if (getilgt && tilgungsMonate < 0)
                    tilgungsMonate = m;
                // Ende: Mietzahlungsdauer abgelaufen und Darlehen getilgt.
                if (m >= e.Mietzahlungsdauer * 12 && getilgt)
                    break;

                // Rent and upkeep rise once per 12 loop months, counted from the start rather than
                // by calendar year. A Kaltmiete of 1000 rising 2 % is 1000 in months 0 to 11 and
                // 1020 in months 12 to 23.
                int jahrIndex = m / 12;
                DateTime datum = start.AddMonths(m);
                double miete = e.Derzeitige_Kaltmiete * Math.Pow(1 + e.Mietsteigerung / 100, jahrIndex);
                double instandhaltung = e.Instandhaltungskosten * Math.Pow(1 + e.InstandhaltungskostenDynamik / 100, jahrIndex);

                double zinsen = 0, annuitaet = 0, tilgung = 0;
                if (!getilgt)
                {
                    zinsen = rest * zinsMonat;
                    // The final payment is capped at debt plus interest, so the last regular step
                    // leaves the debt at zero instead of below it.
                    annuitaet = Math.Min(rate, rest + zinsen);
                    tilgung = annuitaet - zinsen;
                    rest -= tilgung;
                    erg.Tilgungsplan.Add(new MietenKaufenTPEintrag { Pos = m + 1, Datum = datum, Annuitaet = annuitaet, Zinsen = zinsen, Tilgung = tilgung, Restschuld = Math.Max(0, rest) });
                    // Rent is summed only while the loan runs, which gives the rent paid during
                    // the repayment period.
                    summeMieteTilgung += miete;
                }

                double kostenKauf = annuitaet + instandhaltung;
                double zinsenMieten = kapitalMieten * wiederanlageMonat;
                double zinsenKaufen = kapitalKaufen * wiederanlageMonat;
                // Each account first earns interest on its previous balance, then receives the
                // monthly difference in its favour. Buying costs of 1400 against rent of 1000 add
                // 400 to the rent account and nothing to the buy account.
                kapitalMieten += zinsenMieten + Math.Max(0, kostenKauf - miete);
                kapitalKaufen += zinsenKaufen + Math.Max(0, miete - kostenKauf);

                var monat = new MietenKaufenMonat
                {
                    Pos = m + 1,
                    Datum = datum,
                    Miete = miete,
                    Zinsen = zinsen,
                    ZinsenAnlage = zinsenMieten,
                    Instandhaltungskosten = instandhaltung,
                    Anlage = kapitalMieten,
                    KostenMiete = miete,
                    KostenErwerb = kostenKauf
                };
                erg.SummeMonate.Add(monat);
                // The running totals are read after this month has been added to SummeMonate.
                monat.SummeKostenMiete = erg.SummeMonate.KostenMiete;
                monat.SummeKostenErwerb = erg.SummeMonate.KostenErwerb;
                erg.Monate.Add(monat);

                // jahr and anlageJahr accumulate until they are closed. Their year and date keep
                // the last month seen.
                jahr.Jahr = datum.Year;
                jahr.Miete += miete;
                jahr.Zinsen += zinsen;
                jahr.Annuitaet += annuitaet;

                anlageJahr.Datum = datum;
                anlageJahr.KostenMiete += miete;
                anlageJahr.KostenKauf += kostenKauf;
                anlageJahr.ZinsenMiete += zinsenMieten;
                anlageJahr.ZinsenKauf += zinsenKaufen;
                // Einzahlung counts the monthly difference whichever account receives it.
                anlageJahr.Einzahlung += Math.Abs(kostenKauf - miete);
                anlageJahr.Zinsen += zinsenMieten + zinsenKaufen;
                anlageJahr.KapitalMieten = kapitalMieten;
                anlageJahr.KapitalKauf = kapitalKaufen;
                anlageJahr.Kapital = kapitalMieten - kapitalKaufen;

                erg.SummeTilgungsplan.Annuitaet += annuitaet;
                erg.SummeTilgungsplan.Zinsen += zinsen;
                erg.SummeTilgungsplan.Tilgung += tilgung;
                erg.Instandhaltungskosten += instandhaltung;
                erg.SummeMietzahlungen += miete;
                erg.WiederanlageZinsen += zinsenMieten;
                erg.MieteNachSteigerung = miete;

                // Jahreszeilen zum Jahresende bzw. im letzten Monat des Zeitraums.
                if (datum.Month == 12 || m == MaxMonate - 1)
                {
                    // A year row closes at December or at the last possible loop month. The fresh
                    // objects then collect the next year.
                    SchliesseJahr(erg, jahr, anlageJahr);
                    jahr = new MietenKaufenJahr();
                    anlageJahr = new MietenKaufenAnlageEintrag();
                }
            }
            // After the loop breaks mid-year, the open row still holds months and is closed here.
            // A row already closed in the loop leaves fresh objects with zero costs, which are
            // skipped.
            if (anlageJahr.KostenMiete != 0 || anlageJahr.KostenKauf != 0)
                SchliesseJahr(erg, jahr, anlageJahr);

            int monate = erg.Monate.Count;
            // The total duration is the number of month rows. For example, 150 months give 12
            // years and 6 months.
            erg.Gesamtdauer = new AlterErgebnis(monate / 12, monate % 12);
            if (tilgungsMonate < 0)
            {
                // This is reached only when no month began with the loan repaid, that is, after
                // MaxMonate months. If the final payment cleared the debt, the full count is used
                // without a warning.
                tilgungsMonate = monate;
                if (rest > 0.005)
                    erg.WarnungRueckzahlungsdauer = "Das Darlehen ist nach " + MaxMonate / 12 + " Jahren nicht getilgt.";
            }
            else if (tilgungsMonate > e.Mietzahlungsdauer * 12)
            {
                // Here the loop ran past the rental period until the loan was repaid, so the
                // comparison covers the longer span.
                erg.WarnungRueckzahlungsdauer = "Die Volltilgung dauert länger als die Mietzahlungsdauer; gerechnet wird bis zur Volltilgung.";
            }
            erg.Rückzahlungsdauer = new AlterErgebnis(tilgungsMonate / 12, tilgungsMonate % 12);
            erg.RueckzahlungsdauerText = erg.Rückzahlungsdauer.ToString();
            erg.ZinsUndTilgungsleistung = erg.SummeTilgungsplan.Annuitaet;
            erg.TilgungFremdkapital = erg.SummeTilgungsplan.Tilgung;
            erg.MietzahlungenTilgungszeitraum = summeMieteTilgung;
            // The price grows by WertsteigerungObjekt per year over fractional years. For example,
            // 300000 at 2 % over 150 months (12.5 years) gives about 384300.
            erg.ObjektwertNachWertsteigerung = erg.Objektkaufpreis * Math.Pow(1 + e.WertsteigerungObjekt / 100, monate / 12.0);

            // Vermögen am Ende: Objektwert abzüglich Restschuld plus Anlage gegen die Anlage beim Mieten.
            erg.SummeKaufen = erg.ObjektwertNachWertsteigerung - Math.Max(0, rest) + kapitalKaufen;
            erg.SummeMieten = kapitalMieten;
            // A positive Kostenvorteil means more wealth when buying. Zero also produces the
            // buying text.
            erg.Kostenvorteil = erg.SummeKaufen - erg.SummeMieten;
            erg.Fazit = erg.Kostenvorteil >= 0
                ? "Nach " + erg.Gesamtdauer + " ist das Vermögen beim Kaufen um " + erg.Kostenvorteil.ToString("N2") + " € höher als beim Mieten."
                : "Nach " + erg.Gesamtdauer + " ist das Vermögen beim Mieten um " + (-erg.Kostenvorteil).ToString("N2") + " € höher als beim Kaufen.";
            erg.ErlaeuterungMiete = "Beim Mieten werden das Eigenkapital und die Mehrkosten des Kaufs gegenüber der Miete zu " + e.RenditeWiederanlage.ToString("N2") + " % angelegt.";
            erg.ErlaeuterungKaufen = "Beim Kaufen werden die Mehrkosten der Miete gegenüber Zins, Tilgung und Instandhaltung zu " + e.RenditeWiederanlage.ToString("N2") + " % angelegt.";
            erg.Erlaeuterung = erg.ErlaeuterungMiete + " " + erg.ErlaeuterungKaufen;
            // Both charts draw from the yearly Anlage rows, so every year must have passed through
            // SchliesseJahr before this point.
            erg.Diagramm = Diagramm(erg, "Kapital Mieten", a => a.KapitalMieten, "Kapital Kaufen", a => a.KapitalKauf);
            erg.DiagrammKostenVergleich = Diagramm(erg, "Kosten Miete", a => a.KostenMiete, "Kosten Kauf", a => a.KostenKauf);
            // Ergebnis is assigned only here, so an exception during the calculation leaves the
            // previous result in place.
            Ergebnis = erg;
        }

        /// <summary>
        /// Je Jahr der Anlagetabelle ein Wert für das Mieten und einer für das Kaufen.
        /// </summary>
        private static BarChartDescription Diagramm(MietenKaufenErgebnis erg, string miete, Func<MietenKaufenAnlageEintrag, double> wertMiete, string kauf, Func<MietenKaufenAnlageEintrag, double> wertKauf)
        {
            // Walks erg.Anlage in order. For each year it adds one axis label and one bar per
            // series, with a text giving the year, the series name and the euro amount. The
            // vertical values are calculated only after all sequences are added.
            BarChartDescription d = new BarChartDescription();
            BarSequence mieten = new BarSequence(miete, BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence kaufen = new BarSequence(kauf, BarSequence.eBarSequenceOnlineColor.red);
            XAxisTextSequence achse = new XAxisTextSequence();
            foreach (MietenKaufenAnlageEintrag a in erg.Anlage)
            {
                achse.Add(a.Datum.Year.ToString());
                mieten.Add(wertMiete(a), "", a.Datum.Year + ": " + miete + " " + wertMiete(a).toEuroString());
                kaufen.Add(wertKauf(a), "", a.Datum.Year + ": " + kauf + " " + wertKauf(a).toEuroString());
            }
            d.Add(mieten);
            d.Add(kaufen);
            d.Add(achse);
            d.CalculateVerticalValuesList();
            return d;
        }

        private static void SchliesseJahr(MietenKaufenErgebnis erg, MietenKaufenJahr jahr, MietenKaufenAnlageEintrag anlageJahr)
        {
            // Numbers the row by its position in Anlage and adds it to the total row. The total's
            // capital fields are then overwritten with this year's balances.
            erg.Jahre.Add(jahr);
            anlageJahr.Pos = erg.Anlage.Count + 1;
            anlageJahr.SetzteKosten();
            erg.Anlage.Add(anlageJahr);
            erg.SummeAnlage.Add(anlageJahr);
            erg.SummeAnlage.KapitalMieten = anlageJahr.KapitalMieten;
            erg.SummeAnlage.KapitalKauf = anlageJahr.KapitalKauf;
            erg.SummeAnlage.SetzteKosten();
        }
    }
}
