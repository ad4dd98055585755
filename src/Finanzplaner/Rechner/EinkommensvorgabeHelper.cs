using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    using Finanzplaner.Allgemein.Charts;
    using Finanzplaner.InvestitionsRechner;
    using Finanzplaner.Kundenverwaltung;

    /// <summary>
    /// Hilfsklasse für den Verlauf des der sv-pflichtigen Einkommen bis zum geplanten Ruhestand
    /// </summary>
    public class EinkommensvorgabeHelper
    {
        public EinkommensvorgabeHelper() { }
        /// <summary>
        /// Errechnet den Verlauf des rv-pflichtigen Einkommens bis zum gewünschten Rentenbeginn
        /// </summary>
        /// <returns></returns>
        public static EinkommensvorgabeHelperErgebnisse GetVerlaufschart(Fall fall)
        {
            if (fall == null)
            {
                return new EinkommensvorgabeHelperErgebnisse();
            }

            // The calculator gets its data from kopie, and Eingaben.Jahr is changed on every pass of
            // the loop below.
            var kopie = fall.DeepCopy();
            var infirechner = new Guenstigerpruefung(kopie);
            infirechner.Eingaben.Jahr = kopie.Prognosedatum.Year;
            infirechner.Eingaben.Familienstand = kopie.Familienstand;
            infirechner.Einnahmen = kopie.Einnahmen;
            infirechner.Eingaben.Kunde.SetzteDatenAusPerson(kopie.Kunde);
            // For two-person cases the partner data is set in the same way right after this, using
            // eZuordnung.Partner.
            infirechner.UebernehmeGehaltAusGehaltsangaben(eZuordnung.Kunde, eZuordnung.Beide);
            if (FamilienstandConverter.is2Personen(kopie.Familienstand))
            {
                infirechner.Eingaben.Partner.SetzteDatenAusPerson(kopie.Partner);
                infirechner.UebernehmeGehaltAusGehaltsangaben(eZuordnung.Partner, eZuordnung.Beide);
            }
            infirechner.Vorsorgen = kopie.Vorsorgen;
            infirechner.Ausgaben = kopie.Ausgaben;
            infirechner.Kinder = kopie.Kinder;
            // Every run starts with a capital account of zero, whatever the case holds.
            infirechner.Eingaben.KapitalKontoJahresAnfang = 0.0;

            // The retirement year comes from the person that GetPersonFromZuordnung picks. The
            // loop below includes this year: a forecast year of 2024 and a retirement year of 2050
            // give 27 bars and 27 rows in Jahre.
            var founddRetirementPoint = kopie.GetPersonFromZuordnung().Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
            var message = new EinkommensvorgabeHelperErgebnisse();
            message.Chart = new BarChartDescription() { Headline = new ChartHeadline("Verlauf rentenversicherungspflichtiges Einkommen bis Ruhestandsbeginn") };
            var x = new XAxisTextSequence();
            var einkommensSequenzkunde = new BarSequence("rv-pflichtiges Einkommen", BarSequence.eBarSequenceOnlineColor.blue);
            double summeEntgeltpunkte = 0.0;

            // Adds one bar and one Jahre row per call, so the chart bars and Jahre keep the same
            // count and order. It returns the year's points so the caller can add them up.
            double JahrAufnehmen(int jahr, double einkommen, eBundesland bundesland)
            {
                einkommensSequenzkunde.Add(einkommen);
                double bezugsgroesse = Rechengroessen.Bezugsgroesse(jahr, bundesland, kopie.BezugsgroesseSteigerung);
                // Points are income divided by the Bezugsgroesse, rounded to four decimals. For
                // example, 45,000 / 42,420 = 1.06082…, stored as 1.0608. A Bezugsgroesse of zero
                // gives 0 points instead of infinity or NaN.
                double entgeltpunkte = bezugsgroesse != 0.0 ? System.Math.Round(einkommen / bezugsgroesse, 4) : 0.0;
                message.Jahre.Add(new EinkommensvorgabeHelperJahr() { Jahr = jahr, Bezugsgroesse = bezugsgroesse, Entgeltpunkte = entgeltpunkte, RVPflichtigesEinkommen = einkommen });
                return entgeltpunkte;
            }

            double entgeltpunkteJahr = 0.0;
            // If the retirement year is earlier than the forecast year, the loop never runs: the
            // sum stays 0 and the chart has no bars.
            for (int year = kopie.Prognosedatum.Year; year <= founddRetirementPoint; year++)
            {
                // The year must be set before each call, because the call reads the year from Eingaben.
                infirechner.Eingaben.Jahr = year;
                var result = infirechner.BerechneJahr(false, true);
                // The axis label uses the year that the result reports, not the loop counter.
                x.Add(result.Jahr.ToString());
                // Any Zuordnung other than Kunde takes the partner branch.
                if (fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde)
                {
                    entgeltpunkteJahr = JahrAufnehmen(year, result.Kunde.RV_pflichtiges_Einkommen, kopie.Kunde.Bundesland);
                }
                else
                {
                    entgeltpunkteJahr = JahrAufnehmen(year, result.Partner.RV_pflichtiges_Einkommen, kopie.Partner.Bundesland);
                }
                // The sum is built from the rounded yearly values, so it equals the sum of
                // Jahre[i].Entgeltpunkte.
                summeEntgeltpunkte += entgeltpunkteJahr;
            }
            message.Chart.Add(x);
            message.Chart.Add(einkommensSequenzkunde);
            message.Chart.RemoveEmptyStuff();
            // Vertical values are calculated only after the chart content is final.
            message.Chart.CalculateVerticalValuesList();
            message.SummeEntgeltpunkte = summeEntgeltpunkte;
            return message;
        }
    }

    /// <summary>
    /// Stellt das Ergebnis vom Einkommensverlaufshelper da
    /// </summary>
    public class EinkommensvorgabeHelperErgebnisse
    {
        private BarChartDescription chart;
        private List<EinkommensvorgabeHelperJahr> jahre;
        private double summeEntgeltpunkte;

        /// <summary>
        /// Chart and Jahre are never null on a new instance, so the early return for a null case
        /// still gives an empty chart, an empty list and a sum of 0.
        /// </summary>
        public EinkommensvorgabeHelperErgebnisse()
        {
            this.Chart = new BarChartDescription();
            this.Jahre = new List<EinkommensvorgabeHelperJahr>();
        }

        /// <summary>
        /// Gets or sets das Chart
        /// </summary>
        public BarChartDescription Chart { get => chart; set => chart = value; }

        /// <summary>
        /// Gets or sets die relevanten Jahre
        /// </summary>
        public List<EinkommensvorgabeHelperJahr> Jahre { get => jahre; set => jahre = value; }

        public double SummeEntgeltpunkte { get => summeEntgeltpunkte; set => summeEntgeltpunkte = value; }
    }
    /// <summary>
    /// Relevantes Jahr
    /// </summary>
    public class EinkommensvorgabeHelperJahr
    {
        private int jahr;
        private double rVPflichtigesEinkommen;
        private double bezugsgroesse;
        /// <summary>
        /// Rounded to four decimals when it is set by GetVerlaufschart.
        /// </summary>
        private double entgeltpunkte;

        /// <summary>
        /// Gets or sets das jahr
        /// </summary>
        public int Jahr { get => jahr; set => jahr = value; }

        /// <summary>
        /// Gets or sets die relevanten beitragspflichtigen Einnahmen
        /// </summary>
        public double RVPflichtigesEinkommen { get => rVPflichtigesEinkommen; set => rVPflichtigesEinkommen = value; }

        /// <summary>
        /// Gets or sets die Bezugsgröße
        /// </summary>
        public double Bezugsgroesse { get => bezugsgroesse; set => bezugsgroesse = value; }

        /// <summary>
        /// Gets or sets die ermittelten Entgeltpunkte
        /// </summary>
        public double Entgeltpunkte { get => entgeltpunkte; set => entgeltpunkte = value; }
    }
}
