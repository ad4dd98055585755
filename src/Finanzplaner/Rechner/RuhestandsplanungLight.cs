using System;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Simplified retirement plan of a case for the retirement pages of the Finanzanalyse report:
    /// the desired purchasing power (RuhestandsplanungEingaben) grown by the case's inflation rate
    /// to the client's desired pension start, the pensions of the contracts at that date, the gap
    /// between them, the capital that pays the gap until the end of the plan (Berechnung_bis) and
    /// the monthly savings rate that builds this capital. Rates are yearly percentages, paid and
    /// compounded monthly; all amounts are monthly euro.
    /// </summary>
    public sealed class RuhestandsplanungLight
    {
        /// <summary>Years of payout when the plan's end age is not after the pension start (life expectancy 90, start 67).</summary>
        private const int StandardRentendauerJahre = 23;

        private readonly Fall fall;

        public RuhestandsplanungLight(Fall fall)
        {
            this.fall = fall;
            Ergebnisse = new RuhestandsplanungLightErgebnisse();
        }

        public RuhestandsplanungLightErgebnisse Ergebnisse { get; private set; }

        /// <summary>
        /// Calculates the figures and fills the charts and texts of Ergebnisse anew.
        /// </summary>
        public void Berechnen()
        {
            var e = new RuhestandsplanungLightErgebnisse();
            var vorgaben = fall.EingabenRuhestandsplanung;
            bool mitPartner = fall.AnzahlPersonen > 1;
            double inflation = fall.Inflationsrate / 100.0;

            e.JahreBisRentenbeginn = JahreBisRentenbeginn(fall.Kunde);
            double inflationsfaktor = Math.Pow(1.0 + inflation, e.JahreBisRentenbeginn);

            e.NettoeinnahmenHeute = Nettoeinnahmen(fall.FinanzanalyseNormEingaben.Kunde);
            if (mitPartner)
                e.NettoeinnahmenHeute += Nettoeinnahmen(fall.FinanzanalyseNormEingaben.Partner);

            e.BedarfHeute = vorgaben.Gewuenschte_Kaufkraft_im_Ruhestand;
            e.BedarfRentenbeginn = e.BedarfHeute * inflationsfaktor;

            foreach (Vorsorge vorsorge in fall.Vorsorgen.Liste)
            {
                if (!vorsorge.Berechnungsrelevant(eBerechnungsmodus.IstStand))
                    continue;
                if (vorsorge.Zuordnung == eZuordnung.Partner && !mitPartner)
                    continue;
                if (vorsorge.Zuordnung != eZuordnung.Kunde && vorsorge.Zuordnung != eZuordnung.Partner)
                    continue;
                Zahlungsstrom auszahlung = vorsorge.ZahlungsstromAuszahlungsphase;
                double monatlich = auszahlung.Betrag * ZahlungsweiseHelper.ZahlungenImJahr(auszahlung.Zahlungsweise) / 12.0;
                if (IstGesetzlicheVersorgung(vorsorge.Vorsorgeart))
                    e.VersorgungGesetzlich += monatlich;
                else
                    e.VersorgungSonstige += monatlich;
            }
            double versorgung = e.VersorgungGesetzlich + e.VersorgungSonstige;
            e.Versorgungsluecke = Math.Max(0.0, e.BedarfRentenbeginn - versorgung);

            int rentenmonate = RentendauerJahre(fall.Kunde) * 12;
            double zinsAuszahlung = vorgaben.RenditeAuszahlungsphase / 100.0 / 12.0;
            double zinsSparen = vorgaben.RenditeSparrate / 100.0 / 12.0;
            int sparmonate = e.JahreBisRentenbeginn * 12;

            e.Kapitalbedarf = Barwert(e.Versorgungsluecke, zinsAuszahlung, rentenmonate);
            if (vorgaben.EinmalanlageAktiv)
            {
                double endwertEinmalanlage = vorgaben.Einmalanlage * Math.Pow(1.0 + vorgaben.RenditeEinmalanlage / 100.0, e.JahreBisRentenbeginn);
                e.Kapitalbedarf = Math.Max(0.0, e.Kapitalbedarf - endwertEinmalanlage);
            }
            e.BenoetigteSparrate = Sparrate(e.Kapitalbedarf, zinsSparen, sparmonate);
            double kapitalAusWunschsparrate = Endwert(vorgaben.Wunschsparrate, zinsSparen, sparmonate);
            e.RenteAusWunschsparrate = Verrentung(kapitalAusWunschsparrate, zinsAuszahlung, rentenmonate);

            // Charts in today's money where today is compared with retirement.
            e.NettoeinnahmenChart.Inflationsrate = fall.Inflationsrate;
            e.NettoeinnahmenChart.Entries.Add(Eintrag(e.NettoeinnahmenHeute, "Heute", e.BedarfHeute));
            e.NettoeinnahmenChart.Entries.Add(Eintrag(versorgung / inflationsfaktor, "Ruhestand", e.BedarfHeute));

            e.KaufkraftChartSimple.Inflationsrate = fall.Inflationsrate;
            e.KaufkraftChartSimple.Entries.Add(Eintrag(e.BedarfHeute, "Heute", e.BedarfHeute));
            e.KaufkraftChartSimple.Entries.Add(Eintrag(e.BedarfRentenbeginn, "Rentenbeginn", e.BedarfHeute));

            e.EinnahmenChartSimple.Inflationsrate = fall.Inflationsrate;
            e.EinnahmenChartSimple.Entries.Add(new RuhestandsplanungChartEntry { yAxisOneValue = e.BedarfRentenbeginn, yAxisOneString = "Bedarf" });
            e.EinnahmenChartSimple.Entries.Add(new RuhestandsplanungChartEntry
            {
                yAxisOneValue = e.VersorgungGesetzlich,
                yAxisOneString = e.VersorgungGesetzlich > 0 ? "gesetzlich" : "",
                yAxisTwoValue = e.VersorgungSonstige,
                yAxisTwoString = e.VersorgungSonstige > 0 ? "betrieblich/privat" : "",
                yAxisThreeValue = e.Versorgungsluecke,
                yAxisThreeString = e.Versorgungsluecke > 0 ? "Lücke" : ""
            });

            e.AltersarmutChart.Inflationsrate = fall.Inflationsrate;
            foreach (int aufschub in new[] { 0, 5, 10 })
            {
                if (aufschub > 0 && aufschub >= e.JahreBisRentenbeginn)
                    break;
                double rate = Sparrate(e.Kapitalbedarf, zinsSparen, sparmonate - aufschub * 12);
                e.AltersarmutChart.Entries.Add(Eintrag(rate, aufschub == 0 ? "Start heute" : "Start in " + aufschub + " Jahren", vorgaben.Wunschsparrate));
            }

            e.NettoeinnahmenNachWunschsparrateChart.Inflationsrate = fall.Inflationsrate;
            e.NettoeinnahmenNachWunschsparrateChart.Entries.Add(Eintrag(e.NettoeinnahmenHeute - vorgaben.Wunschsparrate, "Heute", e.BedarfHeute));
            e.NettoeinnahmenNachWunschsparrateChart.Entries.Add(Eintrag((versorgung + e.RenteAusWunschsparrate) / inflationsfaktor, "Ruhestand", e.BedarfHeute));

            e.FazitRentenbedarfChart = "Um im Ruhestand die Kaufkraft von heute " + e.BedarfHeute.toEuroStringOhneCents()
                + " monatlich zu haben, benötigen Sie bei Ø " + fall.Inflationsrate.toProzentString(true) + " Inflation zum Rentenbeginn in "
                + e.JahreBisRentenbeginn + " Jahren " + e.BedarfRentenbeginn.toEuroStringOhneCents() + " monatlich.";
            e.FazitBedarfVorsorgenChart = e.Versorgungsluecke > 0
                ? "Ihre bisherige Versorgung von " + versorgung.toEuroStringOhneCents() + " monatlich deckt den Bedarf von "
                    + e.BedarfRentenbeginn.toEuroStringOhneCents() + " nicht: es fehlen " + e.Versorgungsluecke.toEuroStringOhneCents() + " monatlich."
                : "Ihre bisherige Versorgung von " + versorgung.toEuroStringOhneCents() + " monatlich deckt den Bedarf von "
                    + e.BedarfRentenbeginn.toEuroStringOhneCents() + ".";
            if (e.Kapitalbedarf <= 0)
            {
                e.HinweisFrueherBeginn = "Ihre Versorgung deckt den Bedarf; eine zusätzliche Sparrate ist nicht erforderlich.";
            }
            else
            {
                e.HinweisFrueherBeginn = "Beginnen Sie heute, genügt eine monatliche Sparrate von " + e.BenoetigteSparrate.toEuroStringOhneCents() + ".";
                if (e.AltersarmutChart.Entries.Count > 1)
                {
                    var letzter = e.AltersarmutChart.Entries[e.AltersarmutChart.Entries.Count - 1];
                    e.HinweisFrueherBeginn += " Beginnen Sie " + letzter.yAxisOneString.Replace("Start ", "") + ", sind es "
                        + letzter.yAxisOneValue.toEuroStringOhneCents() + ".";
                }
            }
            Ergebnisse = e;
        }

        private static RuhestandsplanungChartEntry Eintrag(double wert, string text, double linie)
        {
            return new RuhestandsplanungChartEntry { yAxisOneValue = wert, yAxisOneString = text, yAxisTwoValue = linie };
        }

        private static double Nettoeinnahmen(FinanzAnalyseNorm_Eingaben_Person p)
        {
            return p.Nettoerwerbseinkommen + p.Nettorenteneinkommen + p.Nettovermoegenseinkommen + p.NettoeinkommenVermietungVerpachtung
                + p.NettovermoegenseinkommenBetrieb + p.NettovermoegenseinkommenSonstige + p.SonstigeNettoeinkommen;
        }

        /// <summary>Statutory and civil-service pensions, as the Finanzanalyse counts them.</summary>
        private static bool IstGesetzlicheVersorgung(eVorsorgeart art)
        {
            return art == eVorsorgeart.GesetzlicheAltersrente || art == eVorsorgeart.GesetzlicheAltersrenteFreiwilligerBeitrag
                || art == eVorsorgeart.BerufsstaendigeVersorgung || art == eVorsorgeart.Seekasse
                || art == eVorsorgeart.LandwirtschaftlicheAlterskasse || art == eVorsorgeart.ZusatzversorgungOeffentlicherDienst
                || art == eVorsorgeart.ZusatzversorgungOeffentlicherDienstNachgelagerteBesteuerung || art == eVorsorgeart.Beamtenpension;
        }

        /// <summary>Whole years from the forecast date to the month the person reaches the desired pension age (never below 0).</summary>
        private int JahreBisRentenbeginn(Erwachsener person)
        {
            Alter beginn = person.Rentenangaben.GewuenschterRentenbeginn;
            DateTime rentenbeginn = person.GeburtsdatumFuerBerechnung.AddYears(beginn.Jahre).AddMonths(beginn.Monate);
            DateTime heute = fall.Prognosedatum;
            int monate = (rentenbeginn.Year - heute.Year) * 12 + rentenbeginn.Month - heute.Month;
            return Math.Max(0, monate / 12);
        }

        /// <summary>Years from the desired pension age to the plan's end age (Berechnung_bis).</summary>
        private static int RentendauerJahre(Erwachsener person)
        {
            int jahre = person.Rentenangaben.Berechnung_bis.Jahre - person.Rentenangaben.GewuenschterRentenbeginn.Jahre;
            return jahre > 0 ? jahre : StandardRentendauerJahre;
        }

        /// <summary>Present value of monthly payments at the start of each month.</summary>
        private static double Barwert(double rate, double zins, int monate)
        {
            if (monate <= 0 || rate <= 0)
                return 0.0;
            if (zins == 0.0)
                return rate * monate;
            return rate * (1.0 - Math.Pow(1.0 + zins, -monate)) / zins * (1.0 + zins);
        }

        /// <summary>The monthly payment that the capital pays for the given months (inverse of Barwert).</summary>
        private static double Verrentung(double kapital, double zins, int monate)
        {
            double barwertEinesEuro = Barwert(1.0, zins, monate);
            return barwertEinesEuro > 0 ? kapital / barwertEinesEuro : 0.0;
        }

        /// <summary>Final value of monthly savings paid at the start of each month.</summary>
        private static double Endwert(double rate, double zins, int monate)
        {
            if (monate <= 0 || rate <= 0)
                return 0.0;
            if (zins == 0.0)
                return rate * monate;
            return rate * (Math.Pow(1.0 + zins, monate) - 1.0) / zins * (1.0 + zins);
        }

        /// <summary>
        /// The monthly savings rate whose final value is the capital (inverse of Endwert); with no
        /// month left the whole capital is needed at once.
        /// </summary>
        private static double Sparrate(double kapital, double zins, int monate)
        {
            if (kapital <= 0)
                return 0.0;
            if (monate <= 0)
                return kapital;
            return kapital / Endwert(1.0, zins, monate);
        }
    }
}
