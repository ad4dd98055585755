/*
 * Builds a household balance sheet at a chosen date. The private Erstellen walks the case's
 * contracts, assets, properties, holdings and loans, and turns each one into an entry. Each entry
 * goes to Zuordnen, which files it in a category list of the Beide result and, when assigned, of
 * the Kunde or Partner result, and raises the running sums through a callback. Summieren then
 * totals each category, derives equity as assets minus liabilities, and fills the ordered asset
 * and liability lists with category headers and percentage shares. Loan balances come from the
 * loans' repayment plans, so BerechneKapitalkonto must run first. ErstelleChartDaten repeats the
 * build for each year into a scratch result, and ExportToExcel reads the current result.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Privatbilanz des Haushalts zu einem Stichtag: Aktiva aus den Vorsorgen (Rückkaufswerte),
    /// Vermögenswerten, Immobilien (Verkehrswert mit Wertentwicklung) und Beteiligungen des Falls,
    /// Passiva aus den Restschulden der Darlehen und dem Eigenkapital als Differenz. Kunde und
    /// Partner erhalten die ihnen zugeordneten Positionen, Beide alle Positionen des Haushalts.
    /// </summary>
    public sealed class PrivatBilanz
    {
        private readonly Fall _fall;
        /// <summary>
        /// The inputs hold the balance date and the Zuordnung that the history chart and the export
        /// read.
        /// </summary>
        private PrivatBilanzEingaben _Eingaben;
        private PrivatBilanzErgebnisse _Ergebnisse;

        /// <summary>
        /// Kontenarten, die als Barvermögen (Liquidität) zählen.
        /// </summary>
        private static readonly eVorsorgeart[] Liquiditaet =
        {
            eVorsorgeart.Girokonto, eVorsorgeart.Sichteinlagen, eVorsorgeart.Tagesgeld, eVorsorgeart.Sparbuch
        };

        public PrivatBilanz(Fall fall)
        {
            _fall = fall;
            _Eingaben = new PrivatBilanzEingaben();
            _Ergebnisse = new PrivatBilanzErgebnisse();
        }

        public PrivatBilanzEingaben Eingaben
        {
            get { return _Eingaben; }
            set { _Eingaben = value; }
        }

        public PrivatBilanzErgebnisse Ergebnisse
        {
            get { return _Ergebnisse; }
        }

        /// <summary>
        /// Berechnet die Tilgungspläne der Darlehen des Falls, aus denen die Restschulden zum
        /// Stichtag gelesen werden.
        /// </summary>
        public void BerechneKapitalkonto()
        {
            // Recalculates every loan plan of the case. Erstellen later reads the remaining
            // balance of each loan from these plans through GetRestschuld.
            _fall.Darlehen.Berechnen();
        }

        /// <summary>
        /// Erstellt die Bilanz zum Stichtag datum für Kunde, Partner und Beide. Verlauf, Charts und
        /// Jahresgrenzen bleiben unverändert.
        /// </summary>
        public void Erstellen(DateTime datum)
        {
            // Fills the result object shared with callers, so the balance shown changes, while the
            // history and chart data stay as they were.
            Erstellen(datum, _Ergebnisse);
        }

        /// <summary>
        /// Bilanz für jedes Jahr vom ersten Zeitpunkt des Falls bis zum Ende der Berechnung, jeweils
        /// zum Tag und Monat des Bilanzdatums, für die gewählte Zuordnung; daraus das
        /// Verlaufsdiagramm (Aktiva, Verbindlichkeiten, Reinvermögen).
        /// </summary>
        public void ErstelleChartDaten()
        {
            // The year range comes from the case results, and the loop below includes both the
            // first and the last year.
            _Ergebnisse.ErstesJahr = _fall.Ergebnisse.ErsterZeitpunkt.Year;
            _Ergebnisse.LetztesJahr = _fall.Ergebnisse.BerechnungBisZeitpunkt.Year;
            _Ergebnisse.Jahre.Clear();
            // Only the day and month of the balance date are used; the loop supplies the year.
            var stichtag = _Eingaben.BilanzDatum;
            // A separate scratch result is used so the yearly builds leave the balance in
            // Ergebnisse untouched. The same object is passed to Erstellen for every year.
            var zwischen = new PrivatBilanzErgebnisse();
            for (int jahr = _Ergebnisse.ErstesJahr; jahr <= _Ergebnisse.LetztesJahr; jahr++)
            {
                // Clamps the day to the length of the month. For example, a balance date of 29
                // February becomes 28 February in a year that is not a leap year.
                int tag = Math.Min(stichtag.Day, DateTime.DaysInMonth(jahr, stichtag.Month));
                Erstellen(new DateTime(jahr, stichtag.Month, tag), zwischen);
                // Only the totals of the chosen Zuordnung are kept. SummePassiva of the year
                // stores liabilities only, without equity.
                var details = zwischen.GetErgebnisFromZuordnung(_Eingaben.Zuordnung);
                _Ergebnisse.Jahre.Add(new PrivatBilanzVerlaufJahr
                {
                    Jahr = jahr,
                    SummeAktiva = details.SummeAktiva,
                    SummePassiva = details.SummeVerbindlichkeiten
                });
            }

            var chart = new BarChartDescription();
            var achse = new XAxisTextSequence();
            var aktiva = new BarSequence("Aktiva", BarSequence.eBarSequenceOnlineColor.green);
            var passiva = new BarSequence("Verbindlichkeiten", BarSequence.eBarSequenceOnlineColor.red);
            // Net worth is drawn as a line over the bars, read from each year entry.
            var rein = new LineSequence("Reinvermögen", fpColors.Blue);
            foreach (var j in _Ergebnisse.Jahre)
            {
                achse.Add(j.Jahr.ToString());
                // Values are rounded to whole euros for the chart.
                aktiva.Add(Math.Round(j.SummeAktiva));
                passiva.Add(Math.Round(j.SummePassiva));
                rein.Add(Math.Round(j.Reinvermoegen));
            }
            chart.Add(achse);
            chart.Add(aktiva);
            chart.Add(passiva);
            chart.Add(rein);
            // Empty parts are removed before the vertical scale is calculated, so the scale is
            // based only on what remains.
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Entwicklung der Privatbilanz");
            _Ergebnisse.ChartVerlauf = chart;
        }

        /// <summary>
        /// Aktiva und Passiva der gewählten Zuordnung als Tabelle (Bezeichnung, Wert, Anteil).
        /// </summary>
        public byte[] ExportToExcel()
        {
            // Exports whatever the last Erstellen wrote for the chosen Zuordnung; build the
            // balance before exporting.
            var details = _Ergebnisse.GetErgebnisFromZuordnung(_Eingaben.Zuordnung);
            var tabelle = new FipoDataTable { TableName = "Privatbilanz" };
            tabelle.Rows.Add(new string[] { "Aktiva", "Wert", "Anteil" });
            foreach (var e in details.AktivaListe)
                tabelle.Rows.Add(Zeile(e));
            tabelle.Rows.Add(new string[] { "Summe Aktiva", details.SummeAktiva.toEuroString(), "" });
            // An empty row separates the asset block from the liability block.
            tabelle.Rows.Add(new string[] { "", "", "" });
            tabelle.Rows.Add(new string[] { "Passiva", "Wert", "Anteil" });
            foreach (var e in details.PassivaListe)
                tabelle.Rows.Add(Zeile(e));
            tabelle.Rows.Add(new string[] { "Summe Passiva", details.SummePassiva.toEuroString(), "" });
            return ExcelHelper.ExportDataTableToWorksheet(tabelle);
        }

        private static string[] Zeile(PrivatBilanzEintrag e)
        {
            // The share column is filled only for category headers, because only headers receive
            // WertInProzent in Aufnehmen.
            return new string[] { e.Bezeichnung, e.WertInEuro.toEuroString(), e.Ueberschrift ? e.WertInProzent.toProzentString(true) : "" };
        }

        private void Erstellen(DateTime datum, PrivatBilanzErgebnisse ergebnisse)
        {
            // Resets the sums. The entries below are then appended to the category lists.
            ergebnisse.ResetSummen();

            foreach (Vorsorge v in _fall.Vorsorgen.Liste)
            {
                // Inactive contracts and contracts without a positive surrender value are skipped.
                if (!v.Aktiv || v.Rueckkaufswert <= 0)
                    continue;
                var e = new PrivatBilanzEintrag(v.Rueckkaufswert, Bezeichnung(v.Beschreibung, v.Gesellschaft, VorsorgeartConverter.Convert(v.Vorsorgeart)), eVermoegensbilanzListenEintrag.Vorsorge, v);
                // The checks run in this order, so a contract that is a statutory, company, basic
                // or Riester pension is set aside as not in the balance even if a later branch
                // would also match it.
                if (v.IsGesetzlicheAltersvorsorge() || v.IsbAV() || v.Vorsorgeart == eVorsorgeart.BasisRente || v.Vorsorgeart == eVorsorgeart.RiesterRentePrivat)
                    // Nicht verfügbar vor Rentenbeginn: nur als Hinweis, nicht in der Bilanz.
                    Zuordnen(ergebnisse, v.Zuordnung, e, d => d.NichtBilanzierbareVermoegenswerteListe, null);
                else if (Array.IndexOf(Liquiditaet, v.Vorsorgeart) >= 0)
                    Zuordnen(ergebnisse, v.Zuordnung, e, d => d.BarvermoegenListe, d => d.SummeLiquiditaet += e.WertInEuro);
                else if (v.Vorsorgeart == eVorsorgeart.Bausparvertrag)
                    Zuordnen(ergebnisse, v.Zuordnung, e, d => d.SonstigeVermoegenswerteListe, null);
                else if (v.IsPersonenversicherung())
                    Zuordnen(ergebnisse, v.Zuordnung, e, d => d.KapitalanlagenListe, d => d.SummeVersicherungen += e.WertInEuro);
                else
                    Zuordnen(ergebnisse, v.Zuordnung, e, d => d.KapitalanlagenListe, null);
            }

            foreach (VermoegensWert w in _fall.Vermoegenswerte.Liste)
            {
                // Assets without an amount, or with an amount of zero or less, are skipped.
                if (!w.Aktiv || !w.Betrag.HasValue || w.Betrag.Value <= 0)
                    continue;
                var e = new PrivatBilanzEintrag(w.Betrag.Value, Bezeichnung(w.Beschreibung, null, w.ArtVermoegenswert.ToString()), eVermoegensbilanzListenEintrag.Vermoegenswert, w);
                Zuordnen(ergebnisse, w.Zuordnung, e, d => d.SonstigeVermoegenswerteListe, null);
            }

            foreach (Immobilie i in _fall.Immobilien.Liste)
            {
                // The property's value is projected from the prognosis date to the balance date.
                // The returned entry then gets its list kind and item set here. No activity flag
                // is checked for properties.
                var e = i.GetWertZumDatum(_fall.Prognosedatum, datum);
                if (e.WertInEuro <= 0)
                    continue;
                e.ListenEintrag = eVermoegensbilanzListenEintrag.Immobilie;
                e.item = i;
                // The value is split by the owner-occupied share in percent. For example, a value
                // of 400,000 at 75 percent gives 300,000 owner-occupied and 100,000 let.
                double eigen = e.WertInEuro * i.AnteilEigennutzung / 100;
                double fremd = e.WertInEuro - eigen;
                // The callback captures this property's two amounts, and each target result
                // receives both.
                Zuordnen(ergebnisse, i.Zuordnung, e, d => d.ImmobilienListe, d =>
                {
                    d.SummeImmobilienEigengenutzt += eigen;
                    d.SummeImmobilienFremdgenutzt += fremd;
                });
            }

            foreach (Beteiligung b in _fall.Beteiligungen.Liste)
            {
                if (!b.Aktiv || b.Wert <= 0)
                    continue;
                var e = new PrivatBilanzEintrag(b.Wert, Bezeichnung(b.Beschreibung, b.Gesellschaft, b.Beteiligungsart.ToString()), eVermoegensbilanzListenEintrag.Beteiligung, b);
                // Holdings go into other assets and also raise their own sum.
                Zuordnen(ergebnisse, b.Zuordnung, e, d => d.SonstigeVermoegenswerteListe, d => d.SummeBeteiligung += e.WertInEuro);
            }

            foreach (Finanzierungsrechner.Finanzierungsrechner f in _fall.Darlehen.Liste)
            {
                // Guarantees and inactive loans are left out of the liabilities.
                if (!f.Aktiv || f.DarlehenTyp == eDarlehenTyp.Buergschaft)
                    continue;
                // The remaining balance is read from the loan's plan at the balance date, which
                // needs BerechneKapitalkonto to have run.
                double rest = f.Ergebnis.GetRestschuld(new Date(datum));
                if (rest <= 0)
                    continue;
                var e = new PrivatBilanzEintrag(rest, Bezeichnung(f.Eingaben.Beschreibung, null, f.DarlehenTyp.ToString()), eVermoegensbilanzListenEintrag.Darlehen, f);
                switch (f.DarlehenTyp)
                {
                    case eDarlehenTyp.Dispositionskredit:
                        Zuordnen(ergebnisse, f.Eingaben.Zuordnung, e, d => d.DispositionsKrediteListe, null);
                        break;
                    case eDarlehenTyp.Konsumentenkredit:
                        Zuordnen(ergebnisse, f.Eingaben.Zuordnung, e, d => d.KonsumentenKrediteListe, null);
                        break;
                    case eDarlehenTyp.ImmobilienDarlehen:
                    case eDarlehenTyp.AnnuitaetenDarlehen:
                        // Ein Darlehen ohne verknüpfte Immobilie gilt als eigengenutzt finanziert.
                        Immobilie objekt = _fall.Immobilien.Liste.Find(x => x.ID == f.Eingaben.ImmobilienID);
                        // A property loan goes to the let list only when its linked property is
                        // less than 50 percent owner-occupied. Exactly 50 percent counts as
                        // owner-occupied.
                        if (objekt != null && objekt.AnteilEigennutzung < 50)
                            Zuordnen(ergebnisse, f.Eingaben.Zuordnung, e, d => d.ImmobilienDarlehenFremdgenutztListe, null);
                        else
                            Zuordnen(ergebnisse, f.Eingaben.Zuordnung, e, d => d.ImmobilienDarlehenEigengenutztListe, null);
                        break;
                    default:
                        Zuordnen(ergebnisse, f.Eingaben.Zuordnung, e, d => d.SonstigeDarlehenListe, null);
                        break;
                }
            }

            // The totals for all three results are computed only after every entry has been filed.
            Summieren(ergebnisse.Kunde);
            Summieren(ergebnisse.Partner);
            Summieren(ergebnisse.Beide);
        }

        /// <summary>
        /// Beide erhält jede Position; Kunde und Partner nur die ihnen zugeordneten.
        /// </summary>
        private static void Zuordnen(PrivatBilanzErgebnisse ergebnisse, eZuordnung zuordnung, PrivatBilanzEintrag eintrag,
            Func<PrivatBilanzErgebnisseDetails, List<PrivatBilanzEintrag>> liste, Action<PrivatBilanzErgebnisseDetails> summe)
        {
            // The entry keeps its Zuordnung. The same object goes into Beide and into the person's
            // list, so a later change to it shows in both.
            eintrag.Zuordnung = zuordnung;
            // Beide always receives the entry. A Zuordnung other than Kunde or Partner adds it to
            // Beide only.
            var ziele = new List<PrivatBilanzErgebnisseDetails> { ergebnisse.Beide };
            if (zuordnung == eZuordnung.Kunde)
                ziele.Add(ergebnisse.Kunde);
            else if (zuordnung == eZuordnung.Partner)
                ziele.Add(ergebnisse.Partner);
            foreach (var d in ziele)
            {
                liste(d).Add(eintrag);
                // The sum callback runs once per target, so Beide and the person get the same
                // increase. A null callback changes only the list.
                summe?.Invoke(d);
            }
        }

        private static void Summieren(PrivatBilanzErgebnisseDetails d)
        {
            // Each header is filled from its sorted list, and the returned sum feeds the totals.
            double bar = Kategorie(d.Barvermoegen, "Barvermögen", d.BarvermoegenListe);
            double kapital = Kategorie(d.Kapitalanlagen, "Kapitalanlagen", d.KapitalanlagenListe);
            double immobilien = Kategorie(d.Immobilien, "Immobilienvermögen", d.ImmobilienListe);
            double sonstige = Kategorie(d.SonstigeVermoegenswerte, "Sonstige Vermögenswerte", d.SonstigeVermoegenswerteListe);
            // Assets kept out of the balance are totalled for the hint text but are not part of
            // SummeAktiva.
            Kategorie(d.NichtBilanzierbareVermoegenswerte, "Nicht bilanzierbare Vermögenswerte", d.NichtBilanzierbareVermoegenswerteListe);
            d.NichtBilanzierbareVermoegenswerteText = d.NichtBilanzierbareVermoegenswerteListe.Count == 0 ? string.Empty
                : "Nicht in der Bilanz enthalten sind Anwartschaften, über die der Haushalt vor Rentenbeginn nicht verfügen kann: "
                  + d.NichtBilanzierbareVermoegenswerte.WertInEuro.toEuroString() + ".";
            d.SummeImmobilien = immobilien;
            d.SummeSonstigeVermoegenswerte = sonstige;
            // For example, cash 5,000, capital 20,000, property 300,000 and other assets 10,000
            // give 335,000.
            d.SummeAktiva = bar + kapital + immobilien + sonstige;

            double dispo = Kategorie(d.DispositionsKredite, "Dispositionskredite", d.DispositionsKrediteListe);
            double konsum = Kategorie(d.KonsumentenKredite, "Konsumentenkredite", d.KonsumentenKrediteListe);
            double eigen = Kategorie(d.ImmobilienDarlehenEigengenutzt, "Immobiliendarlehen eigengenutzt", d.ImmobilienDarlehenEigengenutztListe);
            double fremd = Kategorie(d.ImmobilienDarlehenFremdgenutzt, "Immobiliendarlehen fremdgenutzt", d.ImmobilienDarlehenFremdgenutztListe);
            double sonstigeDarlehen = Kategorie(d.SonstigeDarlehen, "Sonstige Darlehen", d.SonstigeDarlehenListe);
            d.SummeVerbindlichkeiten = dispo + konsum + eigen + fremd + sonstigeDarlehen;
            // Equity balances the sheet: with 335,000 in assets and 200,000 in liabilities it is
            // 135,000. It is negative when debts exceed assets.
            d.SummeEigenkapital = d.SummeAktiva - d.SummeVerbindlichkeiten;
            d.Eigenkapital.Bezeichnung = "Eigenkapital";
            d.Eigenkapital.Ueberschrift = true;
            d.Eigenkapital.Farbe = fpColors.Orange;
            d.Eigenkapital.WertInEuro = d.SummeEigenkapital;
            // SummePassiva therefore equals SummeAktiva, apart from floating-point rounding.
            d.SummePassiva = d.SummeVerbindlichkeiten + d.SummeEigenkapital;

            // The order of these calls sets the order of the rows in the asset and liability
            // lists.
            Aufnehmen(d.AktivaListe, d.SummeAktiva, d.Barvermoegen, d.BarvermoegenListe);
            Aufnehmen(d.AktivaListe, d.SummeAktiva, d.Kapitalanlagen, d.KapitalanlagenListe);
            Aufnehmen(d.AktivaListe, d.SummeAktiva, d.Immobilien, d.ImmobilienListe);
            Aufnehmen(d.AktivaListe, d.SummeAktiva, d.SonstigeVermoegenswerte, d.SonstigeVermoegenswerteListe);
            Aufnehmen(d.PassivaListe, d.SummePassiva, d.DispositionsKredite, d.DispositionsKrediteListe);
            Aufnehmen(d.PassivaListe, d.SummePassiva, d.KonsumentenKredite, d.KonsumentenKrediteListe);
            Aufnehmen(d.PassivaListe, d.SummePassiva, d.ImmobilienDarlehenEigengenutzt, d.ImmobilienDarlehenEigengenutztListe);
            Aufnehmen(d.PassivaListe, d.SummePassiva, d.ImmobilienDarlehenFremdgenutzt, d.ImmobilienDarlehenFremdgenutztListe);
            Aufnehmen(d.PassivaListe, d.SummePassiva, d.SonstigeDarlehen, d.SonstigeDarlehenListe);
            // Equity is always added, with an empty list of positions, even when it is zero.
            Aufnehmen(d.PassivaListe, d.SummePassiva, d.Eigenkapital, new List<PrivatBilanzEintrag>(), true);
        }

        /// <summary>
        /// Setzt die Überschrift einer Kategorie auf die Summe ihrer Positionen (absteigend sortiert).
        /// </summary>
        private static double Kategorie(PrivatBilanzEintrag kopf, string bezeichnung, List<PrivatBilanzEintrag> positionen)
        {
            // Sorts in place with the entries' own comparison before summing. An empty list gives
            // a header with 0.
            positionen.Sort();
            double summe = 0;
            foreach (var p in positionen)
                summe += p.WertInEuro;
            kopf.Bezeichnung = bezeichnung;
            kopf.Ueberschrift = true;
            kopf.Farbe = fpColors.Orange;
            kopf.WertInEuro = summe;
            return summe;
        }

        /// <summary>
        /// Übernimmt eine Kategorie mit Anteil an der Bilanzsumme in die Aktiva- oder Passivaliste,
        /// gefolgt von ihren Positionen; Kategorien ohne Position bleiben weg, außer immer ist gesetzt.
        /// </summary>
        private static void Aufnehmen(FpList<PrivatBilanzEintrag> liste, double bilanzsumme, PrivatBilanzEintrag kopf, List<PrivatBilanzEintrag> positionen, bool immer = false)
        {
            if (positionen.Count == 0 && !immer)
                return;
            // The share is taken of the balance total: 300,000 of 335,000 is about 89.55 percent.
            // A total of zero gives 0 instead of a division by zero.
            kopf.WertInProzent = bilanzsumme != 0 ? kopf.WertInEuro / bilanzsumme * 100 : 0;
            liste.Add(kopf);
            foreach (var p in positionen)
                liste.Add(p);
        }

        private static string Bezeichnung(string beschreibung, string gesellschaft, string art)
        {
            var teile = new List<string>();
            // The parts are joined in the order kind, company, description, and null or empty
            // parts are dropped. For example, kind "Tagesgeld", no company and description
            // "Reserve" give "Tagesgeld; Reserve". If all parts are empty, the result is an empty
            // string.
            foreach (var s in new[] { art, gesellschaft, beschreibung })
                if (!string.IsNullOrEmpty(s))
                    teile.Add(s);
            return string.Join("; ", teile);
        }
    }
}
