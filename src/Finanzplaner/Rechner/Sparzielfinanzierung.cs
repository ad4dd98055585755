using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Rechner.TabellenRechner;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Savings-goal calculator: from the payouts wanted in today's money it finds the capital needed
    /// at the payout start (payouts raised by inflation, paid monthly in advance at the payout-phase
    /// return, taxes on the returns taken off the return), and the one-off investment or monthly
    /// savings rate that builds it up by then at the saving-phase return after taxes.
    /// </summary>
    public sealed class Sparzielfinanzierung
    {
        public Sparzielfinanzierung()
        {
            Eingaben = new SparzielfinanzierungEingaben();
            Ergebnisse = new SparzielfinanzierungErgebnisse();
        }

        public SparzielfinanzierungEingaben Eingaben { get; set; }
        public SparzielfinanzierungErgebnisse Ergebnisse { get; private set; }

        public void Berechnen()
        {
            var erg = new SparzielfinanzierungErgebnisse();
            int n = Math.Max(0, Eingaben.DauerBisAuzahlungsbeginn_Jahre);
            int m = Math.Max(0, Eingaben.GewuenschteAuszahlungsdauer_Jahre);
            double inflation = 1.0 + Eingaben.Inflationsrate / 100.0;
            erg.AuszahlungMtlNachInflation = Eingaben.GewuenschteRateMtl * Math.Pow(inflation, n);
            erg.EinmalauszahlungNachInflation = Eingaben.Einmalauszahlung * Math.Pow(inflation, n);
            erg.RestkapitalNachInflation = Eingaben.VerbleibendesKapital * Math.Pow(inflation, n + m);

            double renditeAus = Eingaben.RenditeAuszahlungsphase;
            double renditeAusNetto = NettoRendite(renditeAus, Eingaben.SteuerangabenAuszahlungsphase);
            erg.ErforderlichesKapitalNachInflationsausgleich = Kapitalbedarf(erg, renditeAus, m);
            erg.ErforderlichesKapitalNachInflationsausgleichUndSteuern = Kapitalbedarf(erg, renditeAusNetto, m);

            double renditeAn = NettoRendite(Eingaben.RenditeAnsparphase, Eingaben.SteuerangabenAnsparphase);
            double ziel = erg.ErforderlichesKapitalNachInflationsausgleichUndSteuern;
            double vorhanden = Eingaben.VorhandeneEinmalanlge * Math.Pow(1.0 + renditeAn / 100.0, n);
            double fehlt = Math.Max(0.0, ziel - vorhanden);
            erg.ErforderlicheEinmalanlage = fehlt / Math.Pow(1.0 + renditeAn / 100.0, n);
            erg.ErforderlicheSparrate = n == 0 ? fehlt : fehlt / Endwert(1.0, renditeAn, n, 0.0, 1);
            erg.ErforderlicheSparrateMitDynamik = n == 0 ? fehlt : fehlt / Endwert(1.0, renditeAn, n, Eingaben.DynamikErhoehung, Eingaben.DynamikAnzahlJahre);

            double rate = Eingaben.DynamikErhoehung != 0.0 ? erg.ErforderlicheSparrateMitDynamik : erg.ErforderlicheSparrate;
            Verlauf(erg, rate, n, m, renditeAn, Eingaben.RenditeAnsparphase, renditeAusNetto, renditeAus);
            Ergebnisse = erg;
        }

        /// <summary>
        /// Return p. a. after taxes on the yearly returns: the return less the tax on its taxable
        /// part (flat-rate tax, fund taxation with partial exemption, half-income, taxable share,
        /// full tax or Ertragsanteil).
        /// </summary>
        internal static double NettoRendite(double rendite, SteuerEingaben st)
        {
            double agst = Rechengroessen.AbgeltungSteuerSatz(st.Bundesland, st.Kirchensteuerpflichtig, true) * 100.0;
            double steuersatz;
            switch (st.Steuern)
            {
                case eSteuerart.Abgeltungssteuer:
                    steuersatz = agst;
                    break;
                case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
                case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
                    steuersatz = agst * (1.0 - TeilfreistellungConverter.GetWert(st.Fondsart) / 100.0);
                    break;
                case eSteuerart.FondspoliceAb2018AgSt:
                    steuersatz = agst * 0.85;
                    break;
                case eSteuerart.Halbeinkuenfteverfahren:
                case eSteuerart.HalbeinkuenfteverfahrenAgST:
                    steuersatz = st.Steuerbelastung * 0.5;
                    break;
                case eSteuerart.FondspoliceAb2018HEK:
                    steuersatz = st.Steuerbelastung * 0.5 * 0.85;
                    break;
                case eSteuerart.Normal:
                    steuersatz = st.Steuerbelastung * st.Steueranteil / 100.0;
                    break;
                case eSteuerart.Ertragsanteil:
                    steuersatz = st.Steuerbelastung * st.Ergebnisse.Ertragsanteil / 100.0;
                    break;
                case eSteuerart.Vollsteuerpflichtig:
                case eSteuerart.VollsteuerpflichtigbAV:
                    steuersatz = st.Steuerbelastung;
                    break;
                default:
                    steuersatz = 0.0;
                    break;
            }
            return rendite > 0.0 ? rendite * (1.0 - steuersatz / 100.0) : rendite;
        }

        private static double Monatszins(double rendite)
        {
            return Math.Pow(1.0 + rendite / 100.0, 1.0 / 12.0) - 1.0;
        }

        /// <summary>
        /// Present value at the payout start of the one-off payout, the monthly payouts (in advance)
        /// over jahre years and the capital left at the end.
        /// </summary>
        private static double Kapitalbedarf(SparzielfinanzierungErgebnisse erg, double rendite, int jahre)
        {
            double q = 1.0 + Monatszins(rendite);
            int monate = jahre * 12;
            double rentenbarwert = q == 1.0 ? monate : (1.0 - Math.Pow(q, -monate)) / (1.0 - 1.0 / q);
            return erg.EinmalauszahlungNachInflation + erg.AuszahlungMtlNachInflation * rentenbarwert + erg.RestkapitalNachInflation * Math.Pow(q, -monate);
        }

        /// <summary>
        /// Final value after jahre years of a monthly rate paid in advance, raised by dynamik
        /// percent every intervall years.
        /// </summary>
        private static double Endwert(double rate, double rendite, int jahre, double dynamik, int intervall)
        {
            double q = 1.0 + Monatszins(rendite);
            double kapital = 0.0;
            for (int monat = 0; monat < jahre * 12; monat++)
            {
                kapital = (kapital + rate * Math.Pow(1.0 + dynamik / 100.0, monat / 12 / Math.Max(1, intervall))) * q;
            }
            return kapital;
        }

        /// <summary>
        /// Yearly rows: saving with the required rate, then paying out; the taxes are the difference
        /// between the returns before and after taxes.
        /// </summary>
        private void Verlauf(SparzielfinanzierungErgebnisse erg, double rate, int n, int m, double renditeAn, double renditeAnBrutto, double renditeAus, double renditeAusBrutto)
        {
            double kapital = Eingaben.VorhandeneEinmalanlge;
            var reihe = new BarSequence("Kapital", BarSequence.eBarSequenceOnlineColor.blue);
            var achse = new XAxisTextSequence();
            for (int jahr = 0; jahr < n + m; jahr++)
            {
                bool ansparen = jahr < n;
                double qNetto = 1.0 + Monatszins(ansparen ? renditeAn : renditeAus);
                double qBrutto = 1.0 + Monatszins(ansparen ? renditeAnBrutto : renditeAusBrutto);
                var z = new KapitalberechnungJahr { Jahr = jahr + 1, Kapital_Anfang = kapital };
                if (!ansparen && jahr == n)
                {
                    z.Einzahlung -= erg.EinmalauszahlungNachInflation;
                    kapital -= erg.EinmalauszahlungNachInflation;
                }
                z.Rate = ansparen ? rate * Math.Pow(1.0 + Eingaben.DynamikErhoehung / 100.0, jahr / Math.Max(1, Eingaben.DynamikAnzahlJahre)) : -erg.AuszahlungMtlNachInflation;
                for (int monat = 0; monat < 12; monat++)
                {
                    kapital += z.Rate;
                    z.Einzahlung += z.Rate;
                    z.Zinsen += kapital * (qBrutto - 1.0);
                    z.Steuern += kapital * (qBrutto - qNetto);
                    kapital *= qNetto;
                }
                z.Kapital_Ende = kapital;
                erg.SummeZinsen += z.Zinsen;
                erg.SummeSteuern += z.Steuern;
                erg.Zahlungen.Add(z);
                erg.DiagrammDaten.Add(kapital);
                achse.Add((jahr + 1).ToString());
                reihe.Add(kapital, "", "Jahr " + (jahr + 1) + ": " + kapital.toEuroString());
            }
            erg.ChartData = new BarChartDescription();
            erg.ChartData.Add(reihe);
            erg.ChartData.Add(achse);
            erg.ChartData.ZeigeLegende = false;
            erg.ChartData.CalculateVerticalValuesList();
        }

        public void Reset()
        {
            Eingaben.Clear();
        }

        /// <summary>
        /// Education of a child: 18 years until the payout, then 500 euro a month for 5 years.
        /// </summary>
        public void SetzeBeispiel()
        {
            Eingaben.Clear();
            Eingaben.VorhandeneEinmalanlge = 2000.0;
            Eingaben.DynamikErhoehung = 2.0;
            Eingaben.SteuerangabenAnsparphase.Steuern = eSteuerart.Abgeltungssteuer;
            Berechnen();
        }

        /// <summary>
        /// Inputs of the inflation calculator for the monthly payout over the years until it starts.
        /// </summary>
        public InflationsrechnerEingabe InflationA()
        {
            return Inflation(Eingaben.GewuenschteRateMtl, Eingaben.DauerBisAuzahlungsbeginn_Jahre);
        }

        /// <summary>
        /// The same for the one-off payout.
        /// </summary>
        public InflationsrechnerEingabe InflationB()
        {
            return Inflation(Eingaben.Einmalauszahlung, Eingaben.DauerBisAuzahlungsbeginn_Jahre);
        }

        /// <summary>
        /// The same for the capital left, over the years until the end of the payouts.
        /// </summary>
        public InflationsrechnerEingabe InflationC()
        {
            return Inflation(Eingaben.VerbleibendesKapital, Eingaben.DauerBisAuzahlungsbeginn_Jahre + Eingaben.GewuenschteAuszahlungsdauer_Jahre);
        }

        private InflationsrechnerEingabe Inflation(double betrag, int jahre)
        {
            var e = new InflationsrechnerEingabe();
            e.KaufkrafterhaltGewuenschteKaufkraft = betrag;
            e.KaufkrafterhaltInflationsrate = Eingaben.Inflationsrate;
            e.KaufkrafterhaltJahre = new Alter(jahre);
            return e;
        }

        public void ExportToExcel(string filename)
        {
            FipoDataTable dt = new FipoDataTable();
            dt.TableName = "Sparzielfinanzierung";
            dt.Rows.Add("Jahr", "Rate", "Einzahlung / Auszahlung", "Kapital am Jahresanfang", "Zinsen", "Steuern", "Kapital am Jahresende");
            foreach (KapitalberechnungJahr z in Ergebnisse.Zahlungen)
            {
                dt.Rows.Add(z.Jahr.ToString(), z.Rate.toEuroString(), z.Einzahlung.toEuroString(), z.Kapital_Anfang.toEuroString(), z.Zinsen.toEuroString(), z.Steuern.toEuroString(), z.Kapital_Ende.toEuroString());
            }
            ExcelHelper.ExportDataTableToWorksheet(dt, filename);
        }
    }
}
