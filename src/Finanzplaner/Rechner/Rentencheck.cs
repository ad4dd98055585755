/*
 * Checks the statutory pension from the pension statement in four growth variants. Berechnen
 * projects it to the pension start at 0 %, 1 %, 2 % and the assumed rate. For each variant,
 * Berechne runs a Günstigerprüfung on a deep copy of the case for tax, KVdR and net, discounts the
 * net by inflation and compares it with today's net income. Ergebnis is replaced only at the end,
 * and the chart, the inflation inputs and the target search all read it, so Berechnen must have
 * run before them. BerechneZeitpunktMindestRente and SetzeBeispiel write into the person's data
 * and then recompute.
 */
using System;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Altersrenten-Check: die Rente laut Renteninformation (Rente_gem_BfA_Auskunft, in heutigen
    /// Werten) hochgerechnet bis zum Rentenbeginn mit 0 %, 1 %, 2 % und der angenommenen
    /// Rentensteigerung, je Variante Steuern und Kranken-/Pflegeversicherung der Rentner aus einer
    /// Günstigerprüfung des ersten vollen Rentenjahres, die Nettorente nach heutiger Kaufkraft und
    /// die Lücke zum heutigen Nettoeinkommen.
    /// </summary>
    public sealed class Rentencheck
    {
        /// <summary>
        /// Read by the checks, which change only deep copies of it. The target search and the
        /// example write into this case's person directly.
        /// </summary>
        private readonly Fall _fall;

        public Rentencheck(Fall fall)
        {
            this._fall = fall;
            this.Zuordnung = eZuordnung.Kunde;
            this.Ergebnis = new RentencheckErgebnis();
        }

        public eZuordnung Zuordnung { get; set; }

        public RentencheckErgebnis Ergebnis { get; set; }

        private Erwachsener Person => this._fall.GetPersonFromZuordnung(this.Zuordnung);

        /// <summary>
        /// Rentenbeginn der Person: der gewünschte, sonst der Beginn der Regelaltersrente.
        /// </summary>
        private DateTime Rentenbeginn
        {
            get
            {
                // A desired start of DateTime.MinValue counts as none; either date is cut to the
                // first of the month.
                DateTime beginn = this.Person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
                if (beginn == DateTime.MinValue)
                {
                    beginn = this.Person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt;
                }
                return new DateTime(beginn.Year, beginn.Month, 1);
            }
        }

        private double JahreBisRentenbeginn(DateTime beginn)
        {
            // Whole calendar months, clamped at zero and turned into fractional years: forecast
            // 03.2024 and start 10.2030 give 79 / 12 ≈ 6.583 years.
            int monate = (beginn.Year * 12 + beginn.Month) - (this._fall.Prognosedatum.Year * 12 + this._fall.Prognosedatum.Month);
            return Math.Max(0, monate) / 12d;
        }

        public void Berechnen()
        {
            RentencheckErgebnis e = new RentencheckErgebnis();
            Erwachsener person = this.Person;
            DateTime beginn = this.Rentenbeginn;
            double jahre = JahreBisRentenbeginn(beginn);
            double rente = person.Rentenangaben.Rente_gem_BfA_Auskunft;
            // The need is the deviating net salary when it is not zero, otherwise the computed net
            // salary.
            double bedarf = person.Gehaltsangaben.AbweichendesNettogehalt != 0d ? person.Gehaltsangaben.AbweichendesNettogehalt : person.Gehaltsangaben.NettoGehalt;
            // One inflation factor over the same years, shared by all four variants.
            double inflation = Math.Pow(1d + this._fall.Inflationsrate / 100d, jahre);

            // A missing pension is reported but does not stop the run: every variant then has zero
            // pension and a gap equal to the full need.
            if (rente == 0d)
            {
                e.FehlerListe.Add(new SidebarItemFehler { Text = "Bitte erfassen Sie die Rente laut Renteninformation." });
            }
            Berechne(e.BfA0, rente, 0d, jahre, beginn, bedarf, inflation);
            Berechne(e.BfA1, rente, 1d, jahre, beginn, bedarf, inflation);
            Berechne(e.BfA2, rente, 2d, jahre, beginn, bedarf, inflation);
            // BfAI uses the person's assumed increase; the conclusion, the inflation inputs and
            // the target search look only at this variant.
            Berechne(e.BfAI, rente, person.Rentenangaben.AngenommeneRentensteigerung, jahre, beginn, bedarf, inflation);

            e.BeschriftungRente = "hochgerechnete Brutto-Rente*";
            e.BeschriftungNettoRente = "Netto-Rente nach Steuern und KVdR";
            e.Diagrammtitel = "Ihre Rente ab " + beginn.ToString("MM.yyyy") + " nach heutiger Kaufkraft";
            e.Berechnungsgrundlagen3 = "Rentenbeginn " + beginn.ToString("MM.yyyy") + ", Inflation " + this._fall.Inflationsrate.toProzentString(true) + " p.a., heutiges Nettoeinkommen " + bedarf.toEuroString() + ".";
            e.HinweisSteuern = "Steuern und Beiträge zur Kranken- und Pflegeversicherung der Rentner sind für das erste volle Rentenjahr aus den Daten des Falls berechnet.";
            // RentenlueckeGUI is negative when purchasing power falls short, so its negation is
            // the missing monthly amount.
            e.Fazit = e.BfAI.RentenlueckeGUI < 0d
                ? "Bei Ihrer Annahme fehlen Ihnen im Ruhestand nach heutiger Kaufkraft monatlich " + (-e.BfAI.RentenlueckeGUI).toEuroString() + " zu Ihrem heutigen Nettoeinkommen."
                : "Bei Ihrer Annahme erreicht Ihre Rente nach heutiger Kaufkraft Ihr heutiges Nettoeinkommen.";
            e.DiagrammDaten = ErstelleDiagramm(e, person.Rentenangaben.AngenommeneRentensteigerung);
            this.Ergebnis = e;
        }

        /// <summary>
        /// Eine Variante: Bruttorente nach Steigerung, auf volle 10 € abgerundet; netto aus der
        /// Günstigerprüfung; nach heutiger Kaufkraft; die Lücke zum Bedarf (negativ angezeigt).
        /// </summary>
        private void Berechne(RentencheckErgebnisD d, double rente, double steigerung, double jahre, DateTime beginn, double bedarf, double inflation)
        {
            d.Rente = Hochrechnen(rente, steigerung, jahre);
            // A fresh, empty check result, so a variant without a pension carries no details.
            d.gpErgebnisse = new GuenstigerpruefungErgebnisse();
            d.NettoRente = d.Rente;
            if (d.Rente > 0d)
            {
                Fall kopie = this._fall.DeepCopy();
                foreach (Vorsorge vorsorge in kopie.Vorsorgen.Liste)
                {
                    // Only the person's own statutory pension is turned off; every other contract
                    // stays as it is, with no filter by calculation mode.
                    if (vorsorge.Zuordnung == this.Zuordnung && vorsorge.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente)
                    {
                        vorsorge.Aktiv = false;
                    }
                }
                Vorsorge grv = new Vorsorge(kopie, "gesetzliche Altersrente", this.Zuordnung, 0d, 0d, eZahlungsweise.Monat, 0d, DateTime.MinValue, DateTime.MinValue,
                    d.Rente, eZahlungsweise.Monat, 0d, beginn, DateTime.MinValue, eVorsorgeart.GesetzlicheAltersrente);
                grv.ZahlungsstromEinzahlungsphase.Berechne();
                grv.ZahlungsstromAuszahlungsphase.Berechne();
                kopie.Vorsorgen.Liste.Add(grv);
                // Zero salary so the checked year contains no employment income for the person.
                kopie.GetPersonFromZuordnung(this.Zuordnung).Gehaltsangaben.Bruttogehalt = 0d;
                // First full pension year: a January start keeps its year, any other month moves
                // to the next year.
                int jahr = beginn.Month == 1 ? beginn.Year : beginn.Year + 1;
                d.gpErgebnisse = BeamtenPension.GuenstigerpruefungJahr(kopie, jahr);
                foreach (GuenstigerpruefungZDetail z in d.gpErgebnisse.ZDetails)
                {
                    // Annual tax and contributions are divided by 12. If several details match,
                    // the last one wins; if none matches, the net stays gross.
                    if (z.Auszahlungsphase && z.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente && z.Zuordnung == this.Zuordnung)
                    {
                        d.Steuern = z.Steuer / 12d;
                        d.KVdR = z.SV / 12d;
                        d.NettoRente = z.MonatswertNetto;
                    }
                }
            }
            d.HinweisSteuernKVdR = "Steuern " + d.Steuern.toEuroString() + ", KVdR " + d.KVdR.toEuroString();
            d.HeutigeKaufkraft = d.NettoRente / inflation;
            // RentenlueckeGUI keeps the sign for display, while Rentenluecke is the shortfall
            // clamped at zero for the chart: purchasing power 1,200 € against a need of 2,000 €
            // gives -800 € and 800 €.
            d.RentenlueckeGUI = d.HeutigeKaufkraft - bedarf;
            d.Rentenluecke = Math.Max(0d, bedarf - d.HeutigeKaufkraft);
        }

        /// <summary>
        /// Die Rente mit jährlicher Steigerung (Prozent) über die Jahre bis zum Rentenbeginn, nach
        /// der Rundungsvorschrift der DRV auf volle 10 € abgerundet.
        /// </summary>
        internal static double Hochrechnen(double rente, double steigerung, double jahre)
        {
            double hochgerechnet = rente * Math.Pow(1d + steigerung / 100d, jahre);
            // 1,500 € at 1.5 % over 6.583 years is 1,500 × 1.103 ≈ 1,654.47 €, which is floored to
            // 1,650 €.
            return Math.Floor(hochgerechnet / 10d) * 10d;
        }

        private static BarChartDescription ErstelleDiagramm(RentencheckErgebnis e, double steigerung)
        {
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence kaufkraft = new BarSequence("Rente nach heutiger Kaufkraft", BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence luecke = new BarSequence("Rentenlücke", BarSequence.eBarSequenceOnlineColor.red);
            // The first three labels are fixed text; only the last shows the assumed rate.
            string[] namen = { "0,00 %", "1,00 %", "2,00 %", "Ihre Annahme " + steigerung.toProzentString(true) };
            RentencheckErgebnisD[] werte = { e.BfA0, e.BfA1, e.BfA2, e.BfAI };
            for (int i = 0; i < werte.Length; i++)
            {
                achse.Add(namen[i]);
                kaufkraft.Add(werte[i].HeutigeKaufkraft, "", namen[i] + ": " + werte[i].HeutigeKaufkraft.toEuroString(eStringFormatZero.value, false), true);
                luecke.Add(werte[i].Rentenluecke, "", namen[i] + ": " + werte[i].Rentenluecke.toEuroString(eStringFormatZero.value, false), true);
            }
            chart.Add(achse);
            chart.Add(kaufkraft);
            chart.Add(luecke);
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline(e.Diagrammtitel);
            return chart;
        }

        /// <summary>
        /// Sucht ab heute den frühesten Monat, ab dem die Nettorente nach heutiger Kaufkraft bei
        /// der angenommenen Steigerung mindestens nettoRente erreicht; für jeden Monat vor dem
        /// Beginn der Regelaltersrente mindert sie ein Abschlag von 0,3 % (§ 77 SGB VI). Der
        /// gefundene Beginn wird als gewünschter Rentenbeginn (Alter) der Person gesetzt und neu
        /// gerechnet; ohne Treffer bis zur Regelaltersgrenze bleibt alles, wie es ist.
        /// </summary>
        public void BerechneZeitpunktMindestRente(double nettoRente)
        {
            Erwachsener person = this.Person;
            DateTime regel = person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt;
            // Without a regular start date or a statement pension there is nothing to search, and
            // the method returns without changes.
            if (regel == DateTime.MinValue || person.Rentenangaben.Rente_gem_BfA_Auskunft == 0d)
            {
                return;
            }
            regel = new DateTime(regel.Year, regel.Month, 1);
            // The earliest candidate is the first of the month after the 63rd birthday month (born
            // 15.05.1962 gives 01.06.2025), but never before the forecast month.
            DateTime frueheste = person.Geburtsdatum.AddYears(63).AddMonths(1);
            frueheste = new DateTime(frueheste.Year, frueheste.Month, 1);
            DateTime prognose = new DateTime(this._fall.Prognosedatum.Year, this._fall.Prognosedatum.Month, 1);
            if (frueheste < prognose)
            {
                frueheste = prognose;
            }
            // Das Verhältnis netto/brutto der angenommenen Variante gilt für jeden Beginn.
            double nettoQuote = this.Ergebnis.BfAI.Rente != 0d ? this.Ergebnis.BfAI.NettoRente / this.Ergebnis.BfAI.Rente : 1d;
            // Steps forward one month at a time up to the regular start, so the first hit is the
            // earliest month. The net ratio comes from the last Berechnen and is 1 when that
            // variant had no gross.
            for (DateTime beginn = frueheste; beginn <= regel; beginn = beginn.AddMonths(1))
            {
                // Zero at the regular start itself; 24 months early gives a factor of 1 - 0.072 =
                // 0.928.
                int monateVorher = (regel.Year * 12 + regel.Month) - (beginn.Year * 12 + beginn.Month);
                double jahre = JahreBisRentenbeginn(beginn);
                // The 10 € floor is applied before the deduction, so an early start usually yields
                // a gross that is not a multiple of 10.
                double brutto = Hochrechnen(person.Rentenangaben.Rente_gem_BfA_Auskunft, person.Rentenangaben.AngenommeneRentensteigerung, jahre) * (1d - 0.003d * monateVorher);
                double kaufkraft = brutto * nettoQuote / Math.Pow(1d + this._fall.Inflationsrate / 100d, jahre);
                if (kaufkraft >= nettoRente)
                {
                    // Age in whole months counted from the birth month: born 05.1962 and starting
                    // 06.2027 gives 781 months, Alter(65, 1).
                    int alterMonate = (beginn.Year * 12 + beginn.Month) - (person.Geburtsdatum.Year * 12 + person.Geburtsdatum.Month);
                    person.Rentenangaben.GewuenschterRentenbeginn = new Alter(alterMonate / 12, alterMonate % 12);
                    // Both the age and the date are set because Rentenbeginn reads the date;
                    // Berechnen then recomputes every variant for the new start.
                    person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt = beginn;
                    Berechnen();
                    return;
                }
            }
        }

        /// <summary>
        /// Eingaben des Inflationsrechners: Kaufkraftverlust der angenommenen Nettorente bis zum
        /// Rentenbeginn mit der Inflationsrate des Falls.
        /// </summary>
        public InflationsrechnerEingabe Daten2Inflationsrechner()
        {
            // The fractional years come from whole months, so rounding back recovers them exactly:
            // 6.583 × 12 gives 79 months.
            int monate = (int)Math.Round(JahreBisRentenbeginn(this.Rentenbeginn) * 12d);
            return new InflationsrechnerEingabe
            {
                KaufkraftverlustStartkapital = this.Ergebnis.BfAI.NettoRente,
                KaufkraftverlustInflationsrate = this._fall.Inflationsrate,
                KaufkraftverlustJahre = new Alter(monate / 12, monate % 12),
                KaufkraftverlustZusaetzlicheJahre = new Alter(0),
                KaufkrafterhaltGewuenschteKaufkraft = this.Ergebnis.BfAI.HeutigeKaufkraft,
                KaufkrafterhaltInflationsrate = this._fall.Inflationsrate,
                KaufkrafterhaltJahre = new Alter(monate / 12, monate % 12)
            };
        }

        /// <summary>
        /// Legt die Rente als gesetzliche Altersrente der Person in die Vorsorgen des Falls,
        /// monatlich ab dem Rentenbeginn.
        /// </summary>
        public void CopyToVorsorgen(Fall fall, double rente)
        {
            // The amount is passed in, so the caller chooses which variant to store; every call
            // adds another contract.
            Vorsorge vorsorge = new Vorsorge(fall, "gesetzliche Altersrente", this.Zuordnung, 0d, 0d, eZahlungsweise.Monat, 0d, DateTime.MinValue, DateTime.MinValue,
                rente, eZahlungsweise.Monat, 0d, this.Rentenbeginn, DateTime.MinValue, eVorsorgeart.GesetzlicheAltersrente);
            vorsorge.ZahlungsstromEinzahlungsphase.Berechne();
            vorsorge.ZahlungsstromAuszahlungsphase.Berechne();
            fall.Vorsorgen.Liste.Add(vorsorge);
        }

        /// <summary>
        /// Beispiel: eine Rente laut Renteninformation von 1.500 € und 1,5 % angenommene
        /// Rentensteigerung für die gewählte Person; danach wird gerechnet.
        /// </summary>
        public void SetzeBeispiel()
        {
            // Overwrites the person's captured values in the case itself before recomputing.
            this.Person.Rentenangaben.Rente_gem_BfA_Auskunft = 1500d;
            this.Person.Rentenangaben.AngenommeneRentensteigerung = 1.5d;
            Berechnen();
        }
    }
}
