/*
 * Projects a person's statutory old-age pension. Berechnen loads the case into a
 * RentenanspruchRechner and copies its earning points, pension value and pensions into a new
 * RentenberechnungErgebnis, along with a readable formula. It then takes tax, KVdR and net pension
 * from a Günstigerprüfung run on a deep copy of the case, where the person's statutory pension is
 * replaced by the computed one and the salary is zero. The net is discounted by the case's
 * inflation rate and shown in a chart. CopyToVorsorgen and Daten2Inflationsrechner read the
 * Ergebnis of the last completed Berechnen, and Zuordnung chooses the person for all of them.
 */
using System;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Altersrenten-Prognose der gesetzlichen Rente einer Person: Entgeltpunkte, Rentenwert und
    /// Altersrente aus dem Näherungsverfahren des RentenanspruchRechners, dazu Steuern, KVdR und
    /// Nettorente aus einer Günstigerprüfung des ersten vollen Rentenjahres auf einer Kopie des
    /// Falls.
    /// </summary>
    public sealed class Rentenberechnung
    {
        /// <summary>
        /// The case being projected. Berechnen only reads it; everything it changes for the tax
        /// check goes to a deep copy.
        /// </summary>
        private readonly Fall _fall;

        public Rentenberechnung(Fall fall)
        {
            this._fall = fall;
            // Defaults to the customer and an empty result, so Ergebnis is never null before the
            // first Berechnen.
            this.Zuordnung = eZuordnung.Kunde;
            this.Ergebnis = new RentenberechnungErgebnis();
        }

        public eZuordnung Zuordnung { get; set; }

        public RentenberechnungErgebnis Ergebnis { get; set; }

        /// <summary>
        /// Resolved again on every access, so changing Zuordnung switches the person for all later
        /// calls.
        /// </summary>
        private Erwachsener Person => this._fall.GetPersonFromZuordnung(this.Zuordnung);

        /// <summary>
        /// Rentenbeginn der Person: der gewünschte (Alter ab dem Geburtsmonat), sonst der Beginn
        /// der Regelaltersrente.
        /// </summary>
        private DateTime Rentenbeginn
        {
            get
            {
                Erwachsener person = this.Person;
                if (person.Rentenangaben.GewuenschterRentenbeginn != null && !person.Rentenangaben.GewuenschterRentenbeginn.IsEmpty())
                {
                    // Counts from the first of the birth month: born July 1960 with MonateGesamt
                    // 783, the start is 01.10.2025.
                    return new DateTime(person.Geburtsdatum.Year, person.Geburtsdatum.Month, 1).AddMonths(person.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt);
                }
                DateTime regel = person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt;
                // Cut to the first of the month so that month arithmetic against the forecast date
                // ignores the day.
                return new DateTime(regel.Year, regel.Month, 1);
            }
        }

        /// <summary>
        /// Rechnet die Altersrente. fruehenRentenbeginnZulassen rechnet auch einen Beginn vor dem
        /// frühestmöglichen; zugangsfaktor -1 nimmt den Zugangsfaktor der Rentenangaben (0,3 % je
        /// Monat vor der Regelaltersgrenze), jeder andere Wert ersetzt ihn; mitRentensteigerung
        /// rechnet die angenommene Rentensteigerung bis zum Rentenbeginn ein;
        /// beitraegeBisZurechnungsalter nimmt für die Zurechnung Beiträge bis zum Zurechnungsalter
        /// an. Im Ist-Stand zählen vorgeschlagene Verträge in der Günstigerprüfung nicht.
        /// </summary>
        public void Berechnen(bool fruehenRentenbeginnZulassen, double zugangsfaktor, bool mitRentensteigerung, bool beitraegeBisZurechnungsalter, eBerechnungsmodus modus)
        {
            // Built locally and assigned to Ergebnis only at the end, so an exception midway
            // leaves the previous result in place.
            RentenberechnungErgebnis e = new RentenberechnungErgebnis();
            Erwachsener person = this.Person;
            RentenanspruchRechner rechner = new RentenanspruchRechner();
            rechner.Eingaben.UebernehmeAusFall(this._fall, this.Zuordnung);
            // The two flags are assigned after UebernehmeAusFall, so the calculator uses these
            // values whatever the copy set.
            rechner.Eingaben.FruehenRentenbeginnZulassen = fruehenRentenbeginnZulassen;
            rechner.Eingaben.BeitraegeBisZurechnungsalter = beitraegeBisZurechnungsalter;
            rechner.Berechnen(zugangsfaktor, mitRentensteigerung);

            e.Entgeltpunkte = rechner.Ergebnis.EntgeltpunkteRentenbeginn;
            e.Rentenwert = rechner.Ergebnis.Rentenwert;
            // -1 means "use the calculator's own factor"; the formula text must show the factor
            // that was actually applied.
            e.Zugangsfaktor = zugangsfaktor == -1d ? rechner.Eingaben.Zugangsfaktor : zugangsfaktor;
            // Whole calendar months from the forecast month to the pension start, clamped at zero
            // for a start in the past; forecast 03.2024 and start 10.2030 give 24370 - 24291 = 79
            // months.
            int monate = Math.Max(0, (this.Rentenbeginn.Year * 12 + this.Rentenbeginn.Month) - (this._fall.Prognosedatum.Year * 12 + this._fall.Prognosedatum.Month));
            e.Steigerungsfaktor = mitRentensteigerung ? Math.Pow(1d + person.Rentenangaben.AngenommeneRentensteigerung / 100d, monate / 12) : 1d;
            e.AltersRente = rechner.Ergebnis.Altersrente;
            e.Regelaltersrente = rechner.Ergebnis.Regelaltersrente;
            // The growth term appears in the text only when a factor other than 1 was applied.
            e.Rentenformel = e.Entgeltpunkte.ToString("0.0000") + " Entgeltpunkte x Zugangsfaktor " + e.Zugangsfaktor.ToString("0.000") +
                " x Rentenwert " + e.Rentenwert.toEuroString() +
                (e.Steigerungsfaktor != 1d ? " x Rentensteigerung " + e.Steigerungsfaktor.ToString("0.0000") : "") +
                " = " + e.AltersRente.toEuroString() + " monatliche Altersrente ab " + this.Rentenbeginn.ToString("MM.yyyy");

            // Without a positive pension no tax check runs, and the net stays equal to the gross.
            e.NettoRente = e.AltersRente;
            if (e.AltersRente > 0d)
            {
                Fall kopie = this._fall.DeepCopy();
                foreach (Vorsorge vorsorge in kopie.Vorsorgen.Liste)
                {
                    // Turns off contracts not relevant in this mode and the person's existing
                    // statutory pension, so the check counts the computed pension exactly once.
                    if (!vorsorge.Berechnungsrelevant(modus) || (vorsorge.Zuordnung == this.Zuordnung && vorsorge.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente))
                    {
                        vorsorge.Aktiv = false;
                    }
                }
                kopie.Vorsorgen.Liste.Add(NeueRente(kopie, e.AltersRente));
                // Zero salary so the checked year contains no employment income for the person.
                kopie.GetPersonFromZuordnung(this.Zuordnung).Gehaltsangaben.Bruttogehalt = 0d;
                DateTime beginn = this.Rentenbeginn;
                // First full pension year: a January start makes its own year full, any other
                // month moves to the next year, so 01.2031 gives 2031 and 02.2031 gives 2032.
                e.GPErgebnisse = BeamtenPension.GuenstigerpruefungJahr(kopie, beginn.Month == 1 ? beginn.Year : beginn.Year + 1);
                // Reads this person's statutory pension detail from the payout phase and divides
                // the annual amounts by 12. If several details match, the last one wins; if none
                // matches, the net stays gross.
                foreach (GuenstigerpruefungZDetail z in e.GPErgebnisse.ZDetails)
                {
                    if (z.Auszahlungsphase && z.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente && z.Zuordnung == this.Zuordnung)
                    {
                        e.Steuern = z.Steuer / 12d;
                        e.KVdR = z.SV / 12d;
                        e.NettoRente = z.MonatswertNetto;
                    }
                }
            }
            // Net 1,500 € over 79 months at 2 % inflation becomes 1,500 / 1.02^6.583 ≈ 1,500 /
            // 1.139 ≈ 1,317 €.
            e.NettoRenteHeutigeKaufkraft = e.NettoRente / Math.Pow(1d + this._fall.Inflationsrate / 100d, monate / 12d);
            e.DiagrammDaten = ErstelleDiagramm(e);
            this.Ergebnis = e;
        }

        private Vorsorge NeueRente(Fall fall, double rente)
        {
            // A monthly payout of the given amount starting at Rentenbeginn. Both payment streams
            // are calculated before the contract is returned, so their results are ready for the
            // caller.
            Vorsorge vorsorge = new Vorsorge(fall, "gesetzliche Altersrente", this.Zuordnung, 0d, 0d, eZahlungsweise.Monat, 0d, DateTime.MinValue, DateTime.MinValue,
                rente, eZahlungsweise.Monat, 0d, this.Rentenbeginn, DateTime.MinValue, eVorsorgeart.GesetzlicheAltersrente);
            vorsorge.ZahlungsstromEinzahlungsphase.Berechne();
            vorsorge.ZahlungsstromAuszahlungsphase.Berechne();
            return vorsorge;
        }

        /// <summary>
        /// One blue series with three bars (gross, net, net in today's purchasing power), each
        /// labelled with its euro amount; the vertical scale is computed only after all values are
        /// added.
        /// </summary>
        private static BarChartDescription ErstelleDiagramm(RentenberechnungErgebnis e)
        {
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence werte = new BarSequence("Altersrente", BarSequence.eBarSequenceOnlineColor.blue);
            string[] namen = { "Rente brutto", "Rente netto", "netto nach heutiger Kaufkraft" };
            double[] betraege = { e.AltersRente, e.NettoRente, e.NettoRenteHeutigeKaufkraft };
            for (int i = 0; i < namen.Length; i++)
            {
                achse.Add(namen[i]);
                werte.Add(betraege[i], "", namen[i] + ": " + betraege[i].toEuroString(eStringFormatZero.value, false), true);
            }
            chart.Add(achse);
            chart.Add(werte);
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Ihre gesetzliche Altersrente");
            return chart;
        }

        /// <summary>
        /// Legt die berechnete Altersrente als gesetzliche Altersrente der Person in die Vorsorgen
        /// des Falls, monatlich ab dem Rentenbeginn, und gibt ihre Beschreibung zurück.
        /// </summary>
        public string CopyToVorsorgen(Fall fall)
        {
            // Uses the amount from the last Berechnen, so that must run first. Every call adds
            // another contract and does not look for one already present.
            Vorsorge vorsorge = NeueRente(fall, this.Ergebnis.AltersRente);
            fall.Vorsorgen.Liste.Add(vorsorge);
            return vorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.ZahlungsverlaufText;
        }

        /// <summary>
        /// Eingaben des Inflationsrechners: Kaufkraftverlust der Nettorente bis zum Rentenbeginn
        /// mit der Inflationsrate des Falls.
        /// </summary>
        public InflationsrechnerEingabe Daten2Inflationsrechner()
        {
            // The same month count as in Berechnen, split into years and months: 79 months give
            // Alter(6, 7).
            int monate = Math.Max(0, (this.Rentenbeginn.Year * 12 + this.Rentenbeginn.Month) - (this._fall.Prognosedatum.Year * 12 + this._fall.Prognosedatum.Month));
            return new InflationsrechnerEingabe
            {
                KaufkraftverlustStartkapital = this.Ergebnis.NettoRente,
                KaufkraftverlustInflationsrate = this._fall.Inflationsrate,
                KaufkraftverlustJahre = new Alter(monate / 12, monate % 12),
                KaufkraftverlustZusaetzlicheJahre = new Alter(0),
                KaufkrafterhaltGewuenschteKaufkraft = this.Ergebnis.NettoRenteHeutigeKaufkraft,
                KaufkrafterhaltInflationsrate = this._fall.Inflationsrate,
                KaufkrafterhaltJahre = new Alter(monate / 12, monate % 12)
            };
        }
    }
}
