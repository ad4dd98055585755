/*
 * Compares keeping an annuity loan until the end of its fixed-rate period against paying it off
 * early and refinancing at a new rate. Berechnen validates the inputs held in
 * VorfaelligkeitsrechnerEingaben, then runs one shared Finanzierungsrechner twice on the same
 * remaining debt, instalment and dates: once at the old rate and once at the new one. Each time it
 * copies the payment schedule up to the end of the fixed-rate period into
 * VorfaelligkeitsrechnerBerechnungJahr rows of the result. The old schedule is then discounted at
 * the reinvestment rate to give the interest loss and the margin and risk refunds, which together
 * with the fees yield the compensation, the final balance and a verdict text. ExportToExcel turns
 * the two row lists into a two-sheet workbook, so it reflects whatever the last Berechnen left in
 * Ergebnis.
 */
namespace Finanzplaner.Rechner
{
    using ExcelDataReader;
    using FinanzplanerWPF.Common.Hilfsklassen;
    using Finanzplaner.Allgemein;
    using Finanzplaner.Finanzierungsrechner;
    using System;
    using System.Collections.Generic;
    using System.Windows;

    /// <summary>
    /// Holds one input object and one result object; Berechnen reads the first and fills the
    /// second, so callers set Eingaben before calling it and read Ergebnis afterwards.
    /// </summary>
    public sealed class Vorfaelligkeitsrechner
    {
        VorfaelligkeitsrechnerEingaben _Eingaben;
        VorfaelligkeitsrechnerErgebnis _Ergebnis;
        /// <summary>
        /// Single calculator reused for the old and the new contract; each run overwrites its
        /// inputs and results, so values from the first run are copied out before it is
        /// reconfigured.
        /// </summary>
        Finanzplaner.Finanzierungsrechner.Finanzierungsrechner frechner = new Finanzplaner.Finanzierungsrechner.Finanzierungsrechner();


        /// <summary>
        /// Both objects are created here, so Eingaben and Ergebnis are usable right after
        /// construction unless a caller later assigns null.
        /// </summary>
        public Vorfaelligkeitsrechner()
        {
            Eingaben = new VorfaelligkeitsrechnerEingaben();
            Ergebnis = new VorfaelligkeitsrechnerErgebnis();
        }

        public VorfaelligkeitsrechnerEingaben Eingaben
        {
            get { return _Eingaben; }
            set { _Eingaben = value; }
        }

        public VorfaelligkeitsrechnerErgebnis Ergebnis
        {
            get { return _Ergebnis; }
            set { _Ergebnis = value; }
        }

        /// <summary>
        /// Builds the workbook in memory: sheet one lists the old-contract rows with their
        /// discounting columns, sheet two the refinancing rows without them. Each sheet starts with
        /// a caption row followed by one row per result entry in list order, so with empty lists a
        /// sheet holds only its captions.
        /// </summary>
        public byte[] ExportToExcel()
        {
            var sheets = new List<FipoDataTable>(10);
            FipoDataTable fptbl = null;
            fptbl = new FipoDataTable();
            fptbl.TableName = "Darlehen";
            // The last caption, Risikoerstattung, heads the values taken from Risikoersparnis;
            // amounts are formatted by toEuroString and dates by ToShortDateString, so the date
            // text follows the current culture.
            fptbl.Rows.Add(new string[] { "Pos", "Datum", "Bemerkung", "Annuität", "Zinsen", "Tilgung", "Restkapital", "Zinsschaden", "Margenerstattung", "Risikoerstattung" });
            foreach (VorfaelligkeitsrechnerBerechnungJahr jahr in Ergebnis.Jahre)
            {
                fptbl.Rows.Add(new string[] { jahr.Pos, jahr.Datum.ToShortDateString(), jahr.Bemerkung, jahr.Annuitaet.toEuroString(), jahr.Zinsen.toEuroString(), jahr.Tilgung.toEuroString(), jahr.Restkapital.toEuroString(), jahr.Zinsschaden.toEuroString(), jahr.Margenerstattung.toEuroString(), jahr.Risikoersparnis.toEuroString() });
            }
            sheets.Add(fptbl);

            FipoDataTable fptbl2 = null;
            fptbl2 = new FipoDataTable();
            fptbl2.TableName = "Anschlussfinanzierung";
            fptbl2.Rows.Add(new string[] { "Pos", "Datum", "Bemerkung", "Annuität", "Zinsen", "Tilgung", "Restkapital" });
            foreach (VorfaelligkeitsrechnerBerechnungJahr jahr in Ergebnis.Jahre2)
            {
                fptbl2.Rows.Add(new string[] { jahr.Pos, jahr.Datum.ToShortDateString(), jahr.Bemerkung, jahr.Annuitaet.toEuroString(), jahr.Zinsen.toEuroString(), jahr.Tilgung.toEuroString(), jahr.Restkapital.toEuroString() });
            }
            sheets.Add(fptbl2);

            return ExcelHelper.ExportDataTableToWorksheet(sheets);
        }

        /// <summary>
        /// Writes the same bytes as the parameterless overload to a file; File.Create replaces an
        /// existing file of that name, and any I/O failure propagates to the caller.
        /// </summary>
        public void ExportToExcel(string filename)
        {
            byte[] buf;
            buf = this.ExportToExcel();
            using (System.IO.BinaryWriter fout = new System.IO.BinaryWriter(System.IO.File.Create(filename)))
            {
                fout.Write(buf);
                fout.Close();
            }
        }


        /// <summary>
        /// Order matters: the result is cleared and the two caption texts are set, then every input
        /// check runs before the single early return. This way all invalid fields get their
        /// messages at once, and the error texts of corrected fields are reset to empty. Only valid
        /// input reaches the two calculator runs, the discounting loop and the final balance.
        /// </summary>
        public void Berechnen()
        {
            Ergebnis.Clear();
            // The caption texts are set even when validation fails, so they always show the
            // current payoff and end dates in dd.MM.yyyy form.
            Ergebnis.TextSollzinsNeu = "Sollzins der Anschlussfinanzierung ab " + Eingaben.TerminDerAbloesung.ToString("dd.MM.yyyy");
            Ergebnis.SummeZinszahlungenNeu = "Summe der Zinszahlungen bis " + Eingaben.EndeDerSollzinsbindung.ToString("dd.MM.yyyy");
            bool fehler_aufgetreten = false;


            // Zero is the only value rejected here; the setter already passes the amount through
            // CheckMinMax with an upper bound of 1000000.
            if (Eingaben.RestschuldZurAbloesung == 0.0)
            {
                Ergebnis.FehlerRestschuld = "Bitte tragen Sie die Restschuld zum Datum der Ablösung ein.";
                fehler_aufgetreten = true;
            }
            else
            {
                Ergebnis.FehlerRestschuld = String.Empty;
            }
            // Equal dates pass, which gives a fixed-rate period of zero length.
            if (Eingaben.EndeDerSollzinsbindung < Eingaben.TerminDerAbloesung)
            {
                Ergebnis.FehlerEndeDerSollzinsbindung = "Der Termin der Ablösung muss vor dem Ende der Sollzinsbindung liegen, damit eine Berechung durchgeführt werden kann.";
                fehler_aufgetreten = true;
            }
            else
            {
                Ergebnis.FehlerEndeDerSollzinsbindung = String.Empty;
            }
            if (Eingaben.Sollzins == 0.0)
            {
                Ergebnis.FehlerSollzins = "Bitte tragen Sie den Sollzins ein.";
                fehler_aufgetreten = true;
            }
            else
            {
                Ergebnis.FehlerSollzins = String.Empty;
            }
            if (Eingaben.Rate == 0.0)
            {
                Ergebnis.FehlerRate = "Bitte tragen Sie die Rate (Zins + Tilgung) ein.";
                fehler_aufgetreten = true;
            }
            else
            {
                Ergebnis.FehlerRate = String.Empty;
            }
            // The first instalment and the first interest closing may fall on the payoff date but
            // not before it.
            if (Eingaben.Datum_erster_Ratenzahlung < Eingaben.TerminDerAbloesung)
            {
                Ergebnis.FehlerDatumErsteRatenzahlung = "Der Termin der nächsten Ratenzahlung darf nicht vor dem Termin der vorzeitigen Ablösung liegen!";
                fehler_aufgetreten = true;
            }
            else
            {
                Ergebnis.FehlerDatumErsteRatenzahlung = String.Empty;
            }
            if (Eingaben.Datum_erster_Zinsabschluss < Eingaben.TerminDerAbloesung)
            {
                Ergebnis.FehlerDatumErsterZinsabschluss = "Der Termin der nächsten Zinsabschlusses darf nicht vor dem Termin der vorzeitigen Ablösung liegen!";
                fehler_aufgetreten = true;
            }
            else
            {
                Ergebnis.FehlerDatumErsterZinsabschluss = String.Empty;
            }


            // On any error the method returns with Ergebnis as Clear left it, apart from the
            // captions and error texts, so no schedule or totals are produced.
            if (fehler_aufgetreten) return;

            // End of the new fixed-rate period: the payoff date plus the total months of
            // Dauer_der_SollzinsbindungNeu.
            Ergebnis.Datum_Ende_SollzinsbindungNeu = Eingaben.TerminDerAbloesung.AddMonths(Eingaben.Dauer_der_SollzinsbindungNeu.MonateGesamt);

            //******************
            // alter Vertrag
            //******************
            frechner.Clear();
            // The old contract is modelled from the payoff date onward: the remaining debt is paid
            // out as if it were a fresh loan on TerminDerAbloesung, at the old rate and
            // instalment, so the schedule covers only the part of the term that an early payoff
            // cuts off.
            frechner.Eingaben.Darlehen = Eingaben.RestschuldZurAbloesung;
            frechner.Eingaben.SollZinssatz = Eingaben.Sollzins;
            frechner.Eingaben.Annuitaet = Eingaben.Rate;
            frechner.Eingaben.Zahlungsweise_Annuitaet = Eingaben.Zahlungsweise_Annuitaet;
            frechner.Eingaben.Zahlungsweise_Zinsabschluesse = Eingaben.Zahlungsweise_Zinsabschluesse;
            frechner.Eingaben.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnnuitaetischeTilgung;
            frechner.Eingaben.Datum_Kapitalauszahlung = Eingaben.TerminDerAbloesung;
            frechner.Eingaben.Datum_erster_Ratenzahlung = Eingaben.Datum_erster_Ratenzahlung;
            frechner.Eingaben.Datum_erster_Zinsabschluss = Eingaben.Datum_erster_Zinsabschluss;
            frechner.Eingaben.EndeDerSollzinsbindung = Eingaben.EndeDerSollzinsbindung;
            // Special repayments are passed as DeepCopy results, so the calculator's list does not
            // hold the same entries as the inputs the user edits.
            foreach (var st in Eingaben.Sondertilgungen)
            {
                frechner.Eingaben.Sondertilgungen.Add(st.DeepCopy());
            }
            frechner.Berechnen();


            // Copies payments in calculator order and stops at the first one dated after the end
            // of the fixed-rate period; Pos is the 1-based index in the calculator's list, and
            // each copied row is added to the TP1 sums.
            for (int i = 0; i < frechner.Ergebnis.Zahlungen.Count; i++)
            {
                if (!(frechner.Ergebnis.Zahlungen[i].Datum.toDateTime() <= Eingaben.EndeDerSollzinsbindung))
                {
                    break;
                }

                VorfaelligkeitsrechnerBerechnungJahr v = new VorfaelligkeitsrechnerBerechnungJahr()
                {
                    Pos = (i + 1).ToString(),
                    Datum = frechner.Ergebnis.Zahlungen[i].Datum.Clone(),
                    Annuitaet = frechner.Ergebnis.Zahlungen[i].Annuitaet,
                    Restkapital = frechner.Ergebnis.Zahlungen[i].Restkapital,
                    Bemerkung = frechner.Ergebnis.Zahlungen[i].Bemerkung,
                    Zinsen = frechner.Ergebnis.Zahlungen[i].Zinsen,
                    Tilgung = frechner.Ergebnis.Zahlungen[i].Tilgung,
                    Farbe = frechner.Ergebnis.Zahlungen[i].Farbe.DeepCopy()
                };
                Ergebnis.Jahre.Add(v);
                Ergebnis.TP1SummeAnnuiteat += v.Annuitaet;
                Ergebnis.TP1SummeTilgung += v.Tilgung;
                Ergebnis.TP1SummeZinsen += v.Zinsen;
            }

            // A calculator error is shown both as the general error text and under the rate field.
            if (frechner.Ergebnis.FehlerText.Length > 0)
            {
                Ergebnis.FehlerText = frechner.Ergebnis.FehlerText;
                Ergebnis.FehlerRate = Ergebnis.FehlerText;
            }
            // Guarded because an empty schedule has no last row to read;
            // RestschuldAmEndeZinsbindung then stays unchanged.
            if (Ergebnis.Jahre.Count > 0)
            {
                Ergebnis.RestschuldAmEndeZinsbindung = Ergebnis.Jahre[Ergebnis.Jahre.Count - 1].Restkapital;
            }
            // Taken from the calculator's own fixed-rate summary rather than summed from the
            // copied rows.
            Ergebnis.SummeZinsen = frechner.Ergebnis.ErgebnisseSollzinsbindung.SummeZinszahlungen;

            // Row 0 is the discounting origin and receives no loss, margin or risk value. Each
            // later row i accrues over the 30/360 year fraction since row i-1 and is discounted at
            // WiederanlagezinsBank over the fraction since row 0. Example: margin 0.35 %, previous
            // balance 150000, 30 days (1/12 year) since row 0, reinvestment 0.8 %: 0.0035 × 1/12 ×
            // 150000 = 43.75, divided by 1.008^(1/12) ≈ 1.000664, gives 43.72.
            for (int i = 1; i <= Ergebnis.Jahre.Count - 1; i++)
            {
                double anzahl_jahre_bankmargen_alt = Berechnungen.Tage360(Ergebnis.Jahre[i - 1].Datum, Ergebnis.Jahre[i].Datum, true) / 360.0;
                double anzahl_jahre_bis_ablösung = Berechnungen.Tage360(Ergebnis.Jahre[0].Datum, Ergebnis.Jahre[i].Datum, true) / 360.0;
                Ergebnis.Jahre[i].Margenerstattung
                    = Math.Round(Eingaben.MargenerstattungBank * 0.01 * anzahl_jahre_bankmargen_alt * Ergebnis.Jahre[i - 1].Restkapital / Math.Pow(1 + Eingaben.WiederanlagezinsBank * 0.01, anzahl_jahre_bis_ablösung), 2);
                Ergebnis.Margenerstattung += Ergebnis.Jahre[i].Margenerstattung;

                // Same formula with the risk rate: at 0.15 % the example above gives 0.0015 × 1/12
                // × 150000 = 18.75, discounted to 18.74.
                Ergebnis.Jahre[i].Risikoersparnis = Math.Round(Eingaben.RisikoersparnisBank * 0.01 * anzahl_jahre_bankmargen_alt * Ergebnis.Jahre[i - 1].Restkapital / Math.Pow(1 + Eingaben.WiederanlagezinsBank * 0.01, anzahl_jahre_bis_ablösung), 2);
                Ergebnis.Risikoersparnis += Ergebnis.Jahre[i].Risikoersparnis;

                // Each later instalment is discounted to row 0 with the same factor: an instalment
                // of 1000 one month out gives 1000 / 1.000664 ≈ 999.34. Row 0's own instalment is
                // left out of the sum.
                Ergebnis.Jahre[i].Zinsschaden = Math.Round(Ergebnis.Jahre[i].Annuitaet / Math.Pow(1 + Eingaben.WiederanlagezinsBank * 0.01, anzahl_jahre_bis_ablösung), 2);
                Ergebnis.Zinsschaden += Ergebnis.Jahre[i].Zinsschaden;
            }

            // SummeZinsschaden keeps only the discounted instalments. Zinsschaden then adds the
            // remaining debt at the end of the period, discounted over the whole span from row 0
            // to the last row, and subtracts the debt repaid at payoff. Example: 80000 of
            // discounted instalments plus 95000 of discounted end debt minus 150000 gives 25000.
            if (Ergebnis.Jahre.Count > 0)
            {
                Ergebnis.SummeZinsschaden = Ergebnis.Zinsschaden;
                // Abgezinste Restschuld
                Ergebnis.RestschuldAbgezinst = Math.Round(Ergebnis.RestschuldAmEndeZinsbindung / Math.Pow(1 + Eingaben.WiederanlagezinsBank * 0.01, Berechnungen.Tage360(Ergebnis.Jahre[0].Datum, Ergebnis.Jahre[Ergebnis.Jahre.Count - 1].Datum, true) / 360.0), 2);
                Ergebnis.Zinsschaden += Ergebnis.RestschuldAbgezinst;
                Ergebnis.Zinsschaden -= Eingaben.RestschuldZurAbloesung;
            }


            //******************
            // neuer Vertrag
            //******************
            frechner.Clear();
            // Second run with the same debt, instalment, payment frequencies, dates and special
            // repayments; only the rate changes to SollzinsNeu, so the difference between the
            // schedules comes from the rate alone. The special repayments are added again here, so
            // this run depends on frechner.Clear having emptied the list left by the first run.
            frechner.Eingaben.Darlehen = Eingaben.RestschuldZurAbloesung;
            frechner.Eingaben.SollZinssatz = Eingaben.SollzinsNeu;
            frechner.Eingaben.Annuitaet = Eingaben.Rate;
            frechner.Eingaben.Zahlungsweise_Annuitaet = Eingaben.Zahlungsweise_Annuitaet;
            frechner.Eingaben.Zahlungsweise_Zinsabschluesse = Eingaben.Zahlungsweise_Zinsabschluesse;
            frechner.Eingaben.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnnuitaetischeTilgung;
            frechner.Eingaben.Datum_Kapitalauszahlung = Eingaben.TerminDerAbloesung;
            frechner.Eingaben.Datum_erster_Ratenzahlung = Eingaben.Datum_erster_Ratenzahlung;
            frechner.Eingaben.Datum_erster_Zinsabschluss = Eingaben.Datum_erster_Zinsabschluss;
            frechner.Eingaben.EndeDerSollzinsbindung = Eingaben.EndeDerSollzinsbindung;
            for (int i = 0; i < Eingaben.Sondertilgungen.Count; i++)
            {
                frechner.Eingaben.Sondertilgungen.Add(Eingaben.Sondertilgungen[i].DeepCopy());
            }
            frechner.Berechnen();

            // Same copy rule as for the old contract, filling Jahre2 and the TP2 sums; these rows
            // get no discounting columns.
            for (int i = 0; i < frechner.Ergebnis.Zahlungen.Count; i++)
            {

                if (!(frechner.Ergebnis.Zahlungen[i].Datum.toDateTime() <= Eingaben.EndeDerSollzinsbindung))
                {
                    break;
                }
                VorfaelligkeitsrechnerBerechnungJahr v = new VorfaelligkeitsrechnerBerechnungJahr()
                {
                    Pos = (i + 1).ToString(),
                    Datum = frechner.Ergebnis.Zahlungen[i].Datum.Clone(),
                    Annuitaet = frechner.Ergebnis.Zahlungen[i].Annuitaet,
                    Restkapital = frechner.Ergebnis.Zahlungen[i].Restkapital,
                    Bemerkung = frechner.Ergebnis.Zahlungen[i].Bemerkung,
                    Zinsen = frechner.Ergebnis.Zahlungen[i].Zinsen,
                    Tilgung = frechner.Ergebnis.Zahlungen[i].Tilgung,
                    Farbe = frechner.Ergebnis.Zahlungen[i].Farbe.DeepCopy()
                };
                Ergebnis.Jahre2.Add(v);
                Ergebnis.TP2SummeAnnuiteat += v.Annuitaet;
                Ergebnis.TP2SummeTilgung += v.Tilgung;
                Ergebnis.TP2SummeZinsen += v.Zinsen;
            }

            // Both values come from this run's fixed-rate summary and are read before the
            // calculator's end date is changed below.
            Ergebnis.RestschuldAmEndeZinsbindungNeu = frechner.Ergebnis.ErgebnisseSollzinsbindung.Restschuld;
            Ergebnis.SummeZinsenNeu = frechner.Ergebnis.ErgebnisseSollzinsbindung.SummeZinszahlungen;

            frechner.Eingaben.EndeDerSollzinsbindung = Ergebnis.Datum_Ende_SollzinsbindungNeu;
            frechner.Berechnen();

            // Berechnung Zinsvorteil
            Ergebnis.Zinsvorteil = Ergebnis.SummeZinsen - Ergebnis.SummeZinsenNeu;

            // Months from payoff to the end of the old fixed-rate period, used to prorate the
            // yearly refund of administration fees: 84 months at 50 per year give 84 / 12 × 50 =
            // 350.
            Ergebnis.RestlaufzeitInMonaten = Eingaben.EndeDerSollzinsbindung.MonateGesamt() - Eingaben.TerminDerAbloesung.MonateGesamt();
            Ergebnis.Bearbeitungsgebuehr = Eingaben.EinmaligeBearbeitungsgebuehrBank;
            Ergebnis.ErstattungVerwaltungskosten = Ergebnis.RestlaufzeitInMonaten / 12.0 * Eingaben.ErstatteteVerwaltungsgebuehrenProJahr;

            // The compensation is the interest loss minus the risk, margin and administration
            // refunds, plus the one-off fee: 10000 − 300 − 700 − 350 + 100 = 8750. Saldo sets this
            // against the interest saved, so savings of 9000 leave a balance of 250.
            Ergebnis.Vorfaelligkeitsentschaedigung = Ergebnis.Zinsschaden - Ergebnis.Risikoersparnis - Ergebnis.Margenerstattung - Ergebnis.ErstattungVerwaltungskosten + Ergebnis.Bearbeitungsgebuehr;
            Ergebnis.Saldo = Ergebnis.Zinsvorteil - Ergebnis.Vorfaelligkeitsentschaedigung;

            // A balance of exactly zero counts as worthwhile; only a negative balance gives the
            // negative verdict.
            if (Ergebnis.Saldo < 0.0)
            {
                Ergebnis.Fazit = "Nach den getroffenen Annahmen lohnt sich die Anschlussfinanzierung nicht.";
            }
            else
            {
                Ergebnis.Fazit = "Nach den getroffenen Annahmen lohnt sich die Anschlussfinanzierung.";
            }
        }
    }

    /// <summary>
    /// One schedule row as copied from the calculator. Zinsschaden, Margenerstattung and
    /// Risikoersparnis are filled only for old-contract rows from the second one on and otherwise
    /// stay at their default of 0.
    /// </summary>
    public sealed class VorfaelligkeitsrechnerBerechnungJahr
    {
        string _Pos;
        Date _Datum;
        string _Bemerkung;
        double _Annuitaet, _Tilgung, _Zinsen, _Restkapital, _Zinsschaden, _Margenerstattung, _Risikoersparnis;
        fpColor _Farbe;
        public VorfaelligkeitsrechnerBerechnungJahr()
        {
        }
        public string Pos
        {
            get { return _Pos; }
            set { _Pos = value; }
        }

        public Date Datum
        {
            get { return _Datum; }
            set { _Datum = value; }
        }

        public string Bemerkung
        {
            get { return _Bemerkung; }
            set { _Bemerkung = value; }
        }


        public double Annuitaet
        {
            get { return _Annuitaet; }
            set { _Annuitaet = value; }
        }
        public double Tilgung
        {
            get { return _Tilgung; }
            set { _Tilgung = value; }
        }
        public double Zinsen
        {
            get { return _Zinsen; }
            set { _Zinsen = value; }
        }
        public double Restkapital
        {
            get { return _Restkapital; }
            set { _Restkapital = value; }
        }
        public double Zinsschaden
        {
            get { return _Zinsschaden; }
            set { _Zinsschaden = value; }
        }
        public double Margenerstattung
        {
            get { return _Margenerstattung; }
            set { _Margenerstattung = value; }
        }
        public double Risikoersparnis
        {
            get { return _Risikoersparnis; }
            set { _Risikoersparnis = value; }
        }

        public fpColor Farbe
        {
            get { return this._Farbe;  }
            set { this._Farbe = value; }
        }

    }

    /// <summary>
    /// Input model bound to the view. Each setter stores a new value and raises OnPropertyChanged
    /// only when it differs from the stored one, so assigning the same value sends no notification.
    /// Rates are held as percent numbers and multiplied by 0.01 where Berechnen uses them.
    /// </summary>
    public sealed class VorfaelligkeitsrechnerEingaben : Finanzplaner.ViewModel.ViewModelBase
    {
        Finanzplaner.ViewModel.FpList<Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerSondertilgung> _Sondertilgungen;
        DateTime _Datum_erster_Ratenzahlung = DateTime.Today;
        DateTime _TerminDerAbloesung = DateTime.Today;
        double _RestschuldZurAbloesung;
        DateTime _EndeDerSollzinsbindung = DateTime.Today;
        double _Sollzins, _SollzinsNeu;
        Alter _Dauer_der_SollzinsbindungNeu;
        double _Rate;
        eZahlungsweise _Zahlungsweise_Annuitaet = eZahlungsweise.Monat;
        eZahlungsweise _Zahlungsweise_Zinsabschluesse = eZahlungsweise.Monat;
        DateTime _Datum_erster_Zinsabschluss = DateTime.Today;
        DateTime _DatumDerDarlehensauszahlung = DateTime.Today;
        public string _Notizen = string.Empty;
        /// <summary>
        /// Bank-side figures: the three rates in percent, and the yearly administration refund and
        /// one-off fee as amounts.
        /// </summary>
        double _MargenerstattungBank, _RisikoersparnisBank, _WiederanlagezinsBank, _ErstatteteVerwaltungsgebuehrenProJahr, _EinmaligeBearbeitungsgebuehrBank;

        /// <summary>
        /// Defaults cover only the bank-side figures and the new fixed-rate duration. The loan
        /// fields start at 0 and today's date, so Berechnen reports missing debt, rate and
        /// instalment until these are entered.
        /// </summary>
        public VorfaelligkeitsrechnerEingaben()
        {
            this.WiederanlagezinsBank = 0.4;
            this.RisikoersparnisBank = 0.15;
            this.MargenerstattungBank = 0.35;
            this.ErstatteteVerwaltungsgebuehrenProJahr = 50.0;
            this.EinmaligeBearbeitungsgebuehrBank = 100.0;
            _Sondertilgungen = new Finanzplaner.ViewModel.FpList<FinanzierungsRechnerSondertilgung>();
            this.Dauer_der_SollzinsbindungNeu = new Alter(10);
        }

        /// <summary>
        /// Beispleingaben löschen
        /// </summary>
        public void Clear()
        {
            // Unlike the constructor, Clear also zeros the bank-side figures, and it leaves
            // Notizen and Dauer_der_SollzinsbindungNeu untouched.
            this.TerminDerAbloesung = DateTime.Today;
            this.Sollzins = 0.0;
            this.SollzinsNeu = 0.0;
            this.EndeDerSollzinsbindung = DateTime.Today;
            this.DatumDerDarlehensauszahlung = DateTime.Today;
            this.RestschuldZurAbloesung = 0.0;
            this.Rate = 0.0;
            this.WiederanlagezinsBank = 0.0;
            this.MargenerstattungBank = 0.0;
            this.RisikoersparnisBank = 0.0;
            this.ErstatteteVerwaltungsgebuehrenProJahr = 0.0;
            this.EinmaligeBearbeitungsgebuehrBank = 0.0;
            this.Zahlungsweise_Annuitaet = eZahlungsweise.Monat;
            this.Zahlungsweise_Zinsabschluesse = eZahlungsweise.Monat;
            this.Datum_erster_Ratenzahlung = DateTime.Today;
            this.Datum_erster_Zinsabschluss = DateTime.Today;
            this.Sondertilgungen.Clear();
        }

        /// <summary>
        /// Beispieldaten setzen
        /// </summary>
        public void SetzeBeispiel()
        {
            // Clear runs first so that special repayments and any field the example does not set
            // start from the cleared state.
            this.Clear();
            // Relative dates keep the example valid in any year: the disbursement is on 1 January
            // seven years back and the payoff eight years after it, on 1 January of next year. The
            // fixed rate ends fifteen years after disbursement, which leaves seven years of fixed
            // term after the payoff.
            DateTime datum_auszahlung = new DateTime(DateTime.Today.Year - 7, 1, 1);
            this.DatumDerDarlehensauszahlung = datum_auszahlung;
            this.TerminDerAbloesung = datum_auszahlung.AddYears(8);
            this.RestschuldZurAbloesung = 150000.00;
            this.EndeDerSollzinsbindung = datum_auszahlung.AddYears(15);
            this.Sollzins = 3.95;
            this.Zahlungsweise_Zinsabschluesse = eZahlungsweise.Monat;
            this.Datum_erster_Zinsabschluss = TerminDerAbloesung.AddMonths(1);
            // Clear leaves the first instalment at today, before the payoff date, which Berechnen
            // refuses; the example pays it with the first interest closing.
            this.Datum_erster_Ratenzahlung = TerminDerAbloesung.AddMonths(1);
            this.Rate = 1000.00;
            this.Zahlungsweise_Annuitaet = eZahlungsweise.Monat;

            // These restore the bank-side figures that Clear zeroed; all match the constructor
            // defaults except the reinvestment rate, which is 0.8 here instead of 0.4.
            this.WiederanlagezinsBank = 0.8;
            this.RisikoersparnisBank = 0.15;
            this.MargenerstattungBank = 0.35;
            this.ErstatteteVerwaltungsgebuehrenProJahr = 50.0;
            this.EinmaligeBearbeitungsgebuehrBank = 100.0;
            this.SollzinsNeu = 1.25;
            this.Dauer_der_SollzinsbindungNeu = new Alter(10);
        }

        public VorfaelligkeitsrechnerEingaben DeepCopy()
        {
            // MemberwiseClone copies the fields themselves, so reference-typed members such as the
            // special-repayment list refer to the same objects in the copy and in the original.
            VorfaelligkeitsrechnerEingaben tmp = (VorfaelligkeitsrechnerEingaben)this.MemberwiseClone();
            tmp.ClearEventHandlers();
            tmp.RemoveEventHandlers();
            return tmp;
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "")]
        public Finanzplaner.ViewModel.FpList<Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerSondertilgung> Sondertilgungen
        {
            get { return _Sondertilgungen; }
            set
            {
                // Compared by reference: assigning the same list instance raises nothing, while
                // any other instance, even one with equal contents, replaces the list and
                // notifies.
                if ((object)value != (object)_Sondertilgungen)
                {
                    _Sondertilgungen = value;
                    OnPropertyChanged("Sondertilgungen");
                }
            }
        }


        [Finanzplaner.Allgemein.XMLParser(0, 1, "")]
        public DateTime Datum_erster_Ratenzahlung
        {
            get { return _Datum_erster_Ratenzahlung; }
            set
            {
                if (value != _Datum_erster_Ratenzahlung)
                {
                    _Datum_erster_Ratenzahlung = value;
                    OnPropertyChanged("Datum_erster_Ratenzahlung");
                }
            }
        }


        [Finanzplaner.Allgemein.XMLParserAttribute(0, 1, "")]
        public eZahlungsweise Zahlungsweise_Annuitaet
        {
            get { return _Zahlungsweise_Annuitaet; }
            set
            {
                if (value != _Zahlungsweise_Annuitaet)
                {
                    _Zahlungsweise_Annuitaet = value;
                    OnPropertyChanged("Zahlungsweise_Annuitaet");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParserAttribute(0, 1, "")]
        public eZahlungsweise Zahlungsweise_Zinsabschluesse
        {
            get { return _Zahlungsweise_Zinsabschluesse; }
            set
            {
                if (value != _Zahlungsweise_Zinsabschluesse)
                {
                    _Zahlungsweise_Zinsabschluesse = value;
                    OnPropertyChanged("Zahlungsweise_Zinsabschluesse");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParserAttribute(0, 1, "")]
        public DateTime Datum_erster_Zinsabschluss
        {
            get { return _Datum_erster_Zinsabschluss; }
            set
            {
                if (value != _Datum_erster_Zinsabschluss)
                {
                    _Datum_erster_Zinsabschluss = value;
                    OnPropertyChanged("Datum_erster_Zinsabschluss");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParserAttribute(0, 1, "")]
        public DateTime DatumDerDarlehensauszahlung
        {
            get { return _DatumDerDarlehensauszahlung; }
            set
            {
                if (value != _DatumDerDarlehensauszahlung)
                {
                    _DatumDerDarlehensauszahlung = value;
                    OnPropertyChanged("DatumDerDarlehensauszahlung");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "")]
        public string Notizen
        {
            get { return _Notizen; }
            set
            {
                if (value != _Notizen)
                {
                    _Notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParserAttribute(0, 1, "")]
        public DateTime TerminDerAbloesung
        {
            get { return _TerminDerAbloesung; }
            set
            {
                if (value != _TerminDerAbloesung)
                {
                    _TerminDerAbloesung = value;
                    OnPropertyChanged("TerminDerAbloesung");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double RestschuldZurAbloesung
        {
            get { return _RestschuldZurAbloesung; }
            set
            {
                // The value goes to CheckMinMax by reference with an upper bound before the
                // comparison, so the change test and the stored value both use whatever the helper
                // leaves; the other numeric setters use the same pattern with their own bounds,
                // except Sollzins, which has none.
                MinMaxHelper.CheckMinMax(ref value, 1000000.0);
                if (value != _RestschuldZurAbloesung)
                {
                    _RestschuldZurAbloesung = value;
                    OnPropertyChanged("RestschuldZurAbloesung");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "")]
        public DateTime EndeDerSollzinsbindung
        {
            get { return _EndeDerSollzinsbindung; }
            set
            {
                if (value != _EndeDerSollzinsbindung)
                {
                    _EndeDerSollzinsbindung = value;
                    OnPropertyChanged("EndeDerSollzinsbindung");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Sollzins
        {
            get { return _Sollzins; }
            set
            {
                if (value != _Sollzins)
                {
                    _Sollzins = value;
                    OnPropertyChanged("Sollzins");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double SollzinsNeu
        {
            get { return _SollzinsNeu; }
            set
            {
                // Bound of 20, read by Berechnen as a percent rate for the refinancing run.
                MinMaxHelper.CheckMinMax(ref value, 20.0);
                if (value != _SollzinsNeu)
                {
                    _SollzinsNeu = value;
                    OnPropertyChanged("SollzinsNeu");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "")]
        public Alter Dauer_der_SollzinsbindungNeu
        {
            get { return _Dauer_der_SollzinsbindungNeu; }
            set
            {
                if (value != _Dauer_der_SollzinsbindungNeu)
                {
                    _Dauer_der_SollzinsbindungNeu = value;
                    OnPropertyChanged("Dauer_der_SollzinsbindungNeu");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Rate
        {
            get { return _Rate; }
            set
            {
                // Bound of 50000 on the instalment, which Berechnen uses unchanged for both the
                // old and the new contract.
                MinMaxHelper.CheckMinMax(ref value, 50000.0);
                if (value != _Rate)
                {
                    _Rate = value;
                    OnPropertyChanged("Rate");
                }
            }
        }


        [Finanzplaner.Allgemein.XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double RisikoersparnisBank
        {
            get { return _RisikoersparnisBank; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20.0);
                if (value != _RisikoersparnisBank)
                {
                    _RisikoersparnisBank = value;
                    OnPropertyChanged("RisikoersparnisBank");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double MargenerstattungBank
        {
            get { return _MargenerstattungBank; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20.0);
                if (value != _MargenerstattungBank)
                {
                    _MargenerstattungBank = value;
                    OnPropertyChanged("MargenerstattungBank");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double WiederanlagezinsBank
        {
            get { return _WiederanlagezinsBank; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20.0);
                if (value != _WiederanlagezinsBank)
                {
                    _WiederanlagezinsBank = value;
                    OnPropertyChanged("WiederanlagezinsBank");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double ErstatteteVerwaltungsgebuehrenProJahr
        {
            get { return _ErstatteteVerwaltungsgebuehrenProJahr; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000.0);
                if (value != _ErstatteteVerwaltungsgebuehrenProJahr)
                {
                    _ErstatteteVerwaltungsgebuehrenProJahr = value;
                    OnPropertyChanged("ErstatteteVerwaltungsgebuehrenProJahr");
                }
            }
        }

        [Finanzplaner.Allgemein.XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double EinmaligeBearbeitungsgebuehrBank
        {
            get { return _EinmaligeBearbeitungsgebuehrBank; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000.0);
                if (value != _EinmaligeBearbeitungsgebuehrBank)
                {
                    _EinmaligeBearbeitungsgebuehrBank = value;
                    OnPropertyChanged("EinmaligeBearbeitungsgebuehrBank");
                }
            }
        }
    }
}
