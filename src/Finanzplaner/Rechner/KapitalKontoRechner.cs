/*
 * Books the active payment positions into a Kapitalkonto and fills Ergebnis with either an
 * effective rate or an end capital. It also sets the method texts, visibility flags, a warning,
 * optional present values and a bar chart of the capital. Berechnen drives this in a fixed order:
 * booking and sorting, then texts and flags, then the rate or balance, then present values, then
 * the chart. The chart reads Ergebnis.Zahlungen, so it must run after that list is set.
 * AltfallParser replaces the inputs from a saved file, and ExportToExcel writes the rows of the
 * last Berechnen run.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Capital-account calculator: books the active payment positions into a Kapitalkonto and
    /// computes either the effective rate of the payments or the balance at the end at a given
    /// return. The EU method (PAngV, act/365) and ISMA discount every payment exponentially (the
    /// Barwert method also shows the present values at the given return); the
    /// old PAngV, Braeß and Moosmüller methods are taken as the account method, in which
    /// interest accrues simply within the year and is credited at each change of year.
    /// </summary>
    public sealed class KapitalKontoRechner
    {
        public KapitalKontoRechner()
        {
            // Both objects exist from construction on, so Berechnen can run on a fresh instance
            // without a prior load.
            Eingaben = new KapitalKontoRechnerEingaben();
            Ergebnis = new KapitalKontoRechnerErgebnis();
        }

        public KapitalKontoRechnerEingaben Eingaben { get; set; }

        public KapitalKontoRechnerErgebnis Ergebnis { get; set; }

        /// <summary>
        /// Each call starts a new account and overwrites every result field it touches, so nothing
        /// accumulates across runs.
        /// </summary>
        public void Berechnen()
        {
            var konto = new Kapitalkonto();
            var keine = new KapitalkontoEingabenSteuerKostenInt();
            double einzahlungen = 0.0;
            double auszahlungen = 0.0;
            foreach (KapitalKontoRechnerZahlungsposition position in Eingaben.Zahlungspositionen)
            {
                // Inactive positions are neither booked nor counted in the sums.
                if (!position.Aktiv)
                {
                    continue;
                }
                // The position is computed before it is booked and before its ZahlungenGesamt is
                // read.
                position.Berechnen();
                position.Buchen(konto);
                // Every type other than Auszahlung counts as an Einzahlung.
                if (position.Zahlungstyp == eZahlungstyp.Auszahlung)
                {
                    auszahlungen += position.ZahlungenGesamt;
                }
                else
                {
                    einzahlungen += position.ZahlungenGesamt;
                }
            }
            // Barwerte takes the first entry as its reference date, so the order set here matters.
            konto.Sortieren();
            Ergebnis.SummeEinzahlungen = einzahlungen;
            Ergebnis.SummeAuszahlungen = auszahlungen;
            // These are reset so values from a previous run do not survive a branch that leaves
            // them unset.
            Ergebnis.Effektivzins = 0.0;
            Ergebnis.Auszahlung = 0.0;
            Ergebnis.Warnung = string.Empty;
            Ergebnis.HinweisEffektivzins = string.Empty;
            // These three methods discount exponentially; all others use the account method.
            bool euMethode = Eingaben.Zinsmethode == eZinsmethode.EU_3042_365 || Eingaben.Zinsmethode == eZinsmethode.ISMA || Eingaben.Zinsmethode == eZinsmethode.Barwert;
            MethodeBeschreiben(euMethode);
            bool effektivzins = Eingaben.Berechnungsmodus == eKapitalkontoBerechnungsmodus.Effektivzins;
            Ergebnis.EffektivzinsVisible = effektivzins ? eVisibility.Visible : eVisibility.Collapsed;
            Ergebnis.RenditeVisible = effektivzins ? eVisibility.Collapsed : eVisibility.Visible;
            // The EU table appears only for an effective-rate run with an exponential method.
            // Every other case, including return mode with an EU method, shows the PAngV table.
            Ergebnis.ZeigeTabelleEU3043_365 = effektivzins && euMethode ? eVisibility.Visible : eVisibility.Collapsed;
            Ergebnis.ZeigeTabellePAngV = effektivzins && euMethode ? eVisibility.Collapsed : eVisibility.Visible;
            // With no payments the account is never computed, and Effektivzins and Auszahlung stay
            // 0.
            if (konto._zahlungen.Count == 0)
            {
                Ergebnis.Warnung = "Es sind keine Zahlungen erfasst.";
            }
            else if (effektivzins)
            {
                // A rate needs payments in both directions. Without them the account is still
                // computed at 0 %, so the table shows the booked rows.
                if (einzahlungen == 0.0 || auszahlungen == 0.0)
                {
                    Ergebnis.Warnung = "Für die Berechnung des Effektivzinses sind Einzahlungen und Auszahlungen erforderlich.";
                    konto.Berechnen(0.0, keine);
                }
                else
                {
                    Ergebnis.Effektivzins = euMethode ? konto.BestimmeRenditeEU3042() : konto.BestimmeRendite(keine);
                    konto.Berechnen(Ergebnis.Effektivzins, keine);
                    // For example, a rate of 5.1234 is shown as "5.123 % p. a.".
                    Ergebnis.HinweisEffektivzins = "Der Effektivzins der Zahlungen beträgt " + Ergebnis.Effektivzins.ToString("0.000") + " % p. a. (" + Ergebnis.MethodeUeberschrift + ").";
                }
            }
            else
            {
                // The end capital is the Kapital of the value returned by the account computation
                // at the entered return.
                Ergebnis.Auszahlung = konto.Berechnen(Eingaben.Rendite, keine).Kapital;
                Ergebnis.HinweisEffektivzins = "Bei einer Rendite von " + Eingaben.Rendite.ToString("0.00") + " % p. a. beträgt das Kapital am Ende " + Ergebnis.Auszahlung.ToString("#,##0.00") + " €.";
            }
            if (Eingaben.Zinsmethode == eZinsmethode.Barwert)
            {
                // This uses the entered Rendite in both modes, not the computed effective rate.
                Barwerte(konto, Eingaben.Rendite);
            }
            Ergebnis.ZeigeWarnung = Ergebnis.Warnung.Length > 0 ? eVisibility.Visible : eVisibility.Collapsed;
            Ergebnis.PlausibilitätVisible = Ergebnis.ZeigeWarnung;
            // The chart and the export read the account's list through this reference.
            Ergebnis.Zahlungen = konto._zahlungen;
            DiagrammErstellen();
        }

        /// <summary>
        /// Takes the capital-account inputs of a saved file (a case file or a capital-account file
        /// in the same XML layout) into the calculator inputs of <paramref name="daten"/>: the
        /// payment positions, mode, method, return, description and notes are replaced in place, so
        /// views bound to those inputs see the loaded data. A file without capital-account inputs
        /// leaves them as they are.
        /// </summary>
        public void AltfallParser(string dateiname, Finanzplaner.Data.Daten daten)
        {
            const string pfad = "/Finanzplaner/Einzelrechner/Kapitalkonto";
            string xml = Finanzplaner.Data.MyXmlReader.file_to_string(dateiname);
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }
            // A leading U+FEFF character is removed before the text is parsed.
            Finanzplaner.Data.MyXmlReader reader = new Finanzplaner.Data.MyXmlReader(xml.TrimStart('\uFEFF'));
            if (!reader.node_exists(pfad))
            {
                return;
            }
            KapitalKontoRechnerEingaben geladen = new KapitalKontoRechnerEingaben();
            // The file is read into a fresh object, so the target inputs are untouched until
            // reading has run.
            new XMlWriterReader().ReadProperties(reader, geladen, pfad, true);

            KapitalKontoRechnerEingaben ziel = daten.Kapitalkonto;
            // The loaded position objects themselves are moved into the existing collection; they
            // are not copied.
            ziel.Zahlungspositionen.Clear();
            foreach (KapitalKontoRechnerZahlungsposition position in geladen.Zahlungspositionen)
            {
                ziel.Zahlungspositionen.Add(position);
            }
            ziel.Berechnungsmodus = geladen.Berechnungsmodus;
            ziel.Zinsmethode = geladen.Zinsmethode;
            ziel.Rendite = geladen.Rendite;
            ziel.Beschreibung = geladen.Beschreibung;
            ziel.Notizen = geladen.Notizen;
            // From here on, the calculator works on the inputs held by daten.
            Eingaben = ziel;
        }

        /// <summary>
        /// Writes the payment rows as a table.
        /// </summary>
        public void ExportToExcel(string filename)
        {
            FipoDataTable dt = new FipoDataTable();
            dt.TableName = "Kapitalkonto";
            // The header goes in as the first row. Without payment rows, the table holds only this
            // header.
            dt.Rows.Add(new string[] { "Nr.", "Datum", "Zinstage", "Beschreibung", "Betrag", "Zinsen", "Kapital", "Barwert" });
            // This reads the rows of the last Berechnen run.
            foreach (KapitalKontoZahlung zahlung in Ergebnis.Zahlungen)
            {
                dt.Rows.Add(new string[] { zahlung.Nummer.ToString(), zahlung.Datum.ToShortDateString(), zahlung.Tage.ToString(), zahlung.Bemerkung, zahlung.Betrag.toEuroString(), zahlung.Zinsen.toEuroString(), zahlung.Kapital.toEuroString(), zahlung.Barwert.toEuroString() });
            }
            ExcelHelper.ExportDataTableToWorksheet(dt, filename);
        }

        /// <summary>
        /// Present value of every payment at the return rendite, discounted over its days since
        /// the first payment / 365; SummeBarwert is the net present value up to the payment.
        /// </summary>
        private static void Barwerte(Kapitalkonto konto, double rendite)
        {
            if (konto._zahlungen.Count == 0)
            {
                return;
            }
            // Time is counted from the first payment's date. Example: at rendite 5, a payment of
            // 1000 made 365 days later gets t = 1 and Barwert = 1000 / 1.05 ≈ 952.38.
            System.DateTime erste = konto._zahlungen[0].Datum.toDateTime();
            double summe = 0.0;
            foreach (KapitalKontoZahlung zahlung in konto._zahlungen)
            {
                // TimeSpan.Days counts whole days, and a span over a leap day gives 366 / 365.
                zahlung.TageEU3042 = (zahlung.Datum.toDateTime() - erste).Days / 365.0;
                zahlung.Barwert = zahlung.Betrag * System.Math.Pow(1.0 + rendite / 100.0, -zahlung.TageEU3042);
                summe += zahlung.Barwert;
                zahlung.SummeBarwert = summe;
            }
        }

        /// <summary>
        /// This sets the heading and explanation texts that match the chosen interest method.
        /// </summary>
        private void MethodeBeschreiben(bool euMethode)
        {
            if (euMethode)
            {
                // EU_3042_365 is headed "PAngV".
                Ergebnis.MethodeUeberschrift = Eingaben.Zinsmethode == eZinsmethode.ISMA ? "AIBD/ISMA" : (Eingaben.Zinsmethode == eZinsmethode.Barwert ? "Barwert" : "PAngV");
                Ergebnis.MethodeText1 = "Der Effektivzins ist der Zinssatz, bei dem die Summe der Barwerte aller Zahlungen null ergibt:";
                Ergebnis.MethodePunkt1 = "Jede Zahlung wird auf den Tag der ersten Zahlung abgezinst.";
                Ergebnis.MethodePunkt2 = "Die Zeit wird in Jahren zu 365 Tagen gemessen.";
                Ergebnis.MethodePunkt3 = "Zinsen werden exponentiell (mit Zinseszins) verrechnet.";
                Ergebnis.MethodeText2 = "Die Tabelle zeigt die Barwerte der einzelnen Zahlungen.";
            }
            else
            {
                // Any account method other than Braeß or Moosmüller is headed "PAngV (alt)".
                Ergebnis.MethodeUeberschrift = Eingaben.Zinsmethode == eZinsmethode.Braess ? "Braeß" : (Eingaben.Zinsmethode == eZinsmethode.Moosmueller ? "Moosmüller" : "PAngV (alt)");
                Ergebnis.MethodeText1 = "Die Zahlungen werden auf einem Konto fortgeschrieben:";
                Ergebnis.MethodePunkt1 = "Innerhalb eines Jahres werden Zinsen linear (ohne Zinseszins) berechnet.";
                Ergebnis.MethodePunkt2 = "Die Zinsen werden zum Jahreswechsel und am Ende dem Konto gutgeschrieben.";
                Ergebnis.MethodePunkt3 = "Ein negativer Saldo wird nicht verzinst.";
                Ergebnis.MethodeText2 = "Die Tabelle zeigt Zinsen und Kapital nach jeder Zahlung.";
            }
            // The tooltip joins the first text and the three points, but not MethodeText2.
            Ergebnis.MethodeToolTipText = Ergebnis.MethodeText1 + " " + Ergebnis.MethodePunkt1 + " " + Ergebnis.MethodePunkt2 + " " + Ergebnis.MethodePunkt3;
        }

        /// <summary>
        /// This builds one bar per payment, showing the capital after that payment and labelled
        /// with its date.
        /// </summary>
        private void DiagrammErstellen()
        {
            BarChartDescription diagramm = new BarChartDescription();
            BarSequence kapital = new BarSequence("Kapital", BarSequence.eBarSequenceOnlineColor.blue);
            XAxisTextSequence achse = new XAxisTextSequence();
            foreach (KapitalKontoZahlung zahlung in Ergebnis.Zahlungen)
            {
                kapital.Add(zahlung.Kapital);
                achse.Add(zahlung.Datum.ToShortDateString());
            }
            diagramm.Add(kapital);
            diagramm.Add(achse);
            diagramm.CalculateVerticalValuesList();
            diagramm.RemoveEmptyStuff();
            diagramm.Headline = new ChartHeadline("Kapitalverlauf");
            Ergebnis.DiagrammDaten = diagramm;
        }
    }
}
