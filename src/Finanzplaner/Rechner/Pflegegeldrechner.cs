/*
 * Computes, for one person of a case, the monthly care gap in each of the five care grades, both
 * inpatient and outpatient. Berechnen gathers the prognosis date, the private benefit amounts and
 * texts from PflegeHelper, and the person's care costs, income and expected length of stay. It
 * then passes each grade to Grad, which fills one detail object of the shared Ergebnis. Once all
 * ten details are filled, Diagramm reads them back to build one bar chart for inpatient care and
 * one for outpatient care. Set Zuordnung before calling Berechnen, and read Ergebnis only after
 * it.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Rechenkern des Pflegetagegeld-Rechners einer Person: für jeden Pflegegrad, stationär und
    /// ambulant, die monatlichen Pflegekosten aus den Vorgaben der Person gegen die Leistung der
    /// gesetzlichen Pflegeversicherung (§ 43 bzw. § 36 SGB XI), die vorhandenen privaten
    /// Pflegeleistungen und das für die Pflege verfügbare Einkommen. Ein Fehlbetrag wird in das
    /// empfohlene Pflegetagegeld (30,437 Tage je Monat) und in die Kosten über die erwartete
    /// Pflegedauer umgerechnet.
    /// </summary>
    public sealed class Pflegegeldrechner
    {
        /// <summary>Durchschnittliche Tage je Monat (365,25 / 12) für Tagegeld und Monatsbetrag.</summary>
        public const double TageJeMonat = 30.437;

        /// <summary>
        /// The case is read on every Berechnen call, so the person, prognosis date and care inputs
        /// reflect the case at that moment, not at construction.
        /// </summary>
        private readonly Fall _fall;

        public Pflegegeldrechner(Fall fall)
        {
            _fall = fall;
            // The client is the default; set Zuordnung before Berechnen to compute the partner.
            Zuordnung = eZuordnung.Kunde;
            // Ergebnis is created once here and cleared on each run, so callers holding a
            // reference to it see every recalculation.
            Ergebnis = new PflegegeldrechnerErgebnis();
        }

        /// <summary>Die berechnete Person: Kunde, jede andere Zuordnung der Partner.</summary>
        public eZuordnung Zuordnung { get; set; }

        public PflegegeldrechnerErgebnis Ergebnis { get; private set; }

        /// <summary>
        /// Every Zuordnung other than Kunde selects the partner.
        /// </summary>
        private Erwachsener Person => Zuordnung == eZuordnung.Kunde ? _fall.Kunde : _fall.Partner;

        public void Berechnen()
        {
            // Clearing first removes values left from a previous run for another person or date
            // before the ten details are refilled.
            Ergebnis.Clear();
            Erwachsener p = Person;
            // Reduces the choice to Kunde or Partner for the private benefit lookup, in the same
            // way Person chooses.
            eZuordnung wer = Zuordnung == eZuordnung.Kunde ? eZuordnung.Kunde : eZuordnung.Partner;
            DateTime datum = _fall.Prognosedatum;
            // Private benefits are read at the prognosis date. The helper returns both the display
            // texts and the monthly amounts per grade that are passed to Grad below.
            PflegeHelperErgebnis privat = PflegeHelper.GetLeistungsTexte(_fall, wer, datum);
            Ergebnis.LeistungenPflegeStationaerText = privat.LeistungenPflegeStationaerText;
            Ergebnis.LeistungenPflegeAmbulantText = privat.LeistungenPflegeAmbulantText;
            // For years after 2016 the care-grade columns and their hint are shown; for earlier
            // years the care-level hint is shown instead. Only visibility depends on this; all
            // five grades are still computed.
            bool pflegegrade = datum.Year > 2016;
            Ergebnis.ZeigeSpaltenAb2017 = pflegegrade ? eVisibility.Visible : eVisibility.Collapsed;
            Ergebnis.ZeigeHinweisPfegegrade = pflegegrade ? eVisibility.Visible : eVisibility.Collapsed;
            Ergebnis.ZeigeHinweisPflegeStufen = pflegegrade ? eVisibility.Collapsed : eVisibility.Visible;

            SVAngaben sv = p.SVAngaben;
            // The stay, given in years, becomes whole months. For example, 2.5 years gives 30
            // months, and 1.04 years gives 12.48, which rounds to 12.
            int dauer = (int)Math.Round(sv.PflegeVerweildauer * 12.0);
            // The same available income is applied to every grade in both settings.
            double einkommen = sv.Verfuegbares_Einkommen_Pflege_m;
            SVAngabenPflegeVorgaben stationaer = sv.PflegeStationaer;
            SVAngabenPflegeVorgaben ambulant = sv.PflegeAmbulant;

            // Inpatient grades use the statutory inpatient benefit for the date and grade. The
            // outpatient grades below use the statutory in-kind benefit instead.
            Grad(Ergebnis.PG1Stationaer, "Pflegegrad 1 stationär", stationaer.PflegeGrad1Kosten, Rechengroessen.PflegeleistungStationaer(datum, ePflegegrad.PflegeGrad1), privat.LeistungStationaerPG1, einkommen, dauer);
            Grad(Ergebnis.PG2Stationaer, "Pflegegrad 2 stationär", stationaer.PflegeGrad2Kosten, Rechengroessen.PflegeleistungStationaer(datum, ePflegegrad.PflegeGrad2), privat.LeistungStationaerPG2, einkommen, dauer);
            Grad(Ergebnis.PG3Stationaer, "Pflegegrad 3 stationär", stationaer.PflegeGrad3Kosten, Rechengroessen.PflegeleistungStationaer(datum, ePflegegrad.PflegeGrad3), privat.LeistungStationaerPG3, einkommen, dauer);
            Grad(Ergebnis.PG4Stationaer, "Pflegegrad 4 stationär", stationaer.PflegeGrad4Kosten, Rechengroessen.PflegeleistungStationaer(datum, ePflegegrad.PflegeGrad4), privat.LeistungStationaerPG4, einkommen, dauer);
            Grad(Ergebnis.PG5Stationaer, "Pflegegrad 5 stationär", stationaer.PflegeGrad5Kosten, Rechengroessen.PflegeleistungStationaer(datum, ePflegegrad.PflegeGrad5), privat.LeistungStationaerPG5, einkommen, dauer);
            Grad(Ergebnis.PG1Ambulant, "Pflegegrad 1 ambulant", ambulant.PflegeGrad1Kosten, Rechengroessen.Pflegesachleistung(datum, ePflegegrad.PflegeGrad1), privat.LeistungAmbulantPG1, einkommen, dauer);
            Grad(Ergebnis.PG2Ambulant, "Pflegegrad 2 ambulant", ambulant.PflegeGrad2Kosten, Rechengroessen.Pflegesachleistung(datum, ePflegegrad.PflegeGrad2), privat.LeistungAmbulantPG2, einkommen, dauer);
            Grad(Ergebnis.PG3Ambulant, "Pflegegrad 3 ambulant", ambulant.PflegeGrad3Kosten, Rechengroessen.Pflegesachleistung(datum, ePflegegrad.PflegeGrad3), privat.LeistungAmbulantPG3, einkommen, dauer);
            Grad(Ergebnis.PG4Ambulant, "Pflegegrad 4 ambulant", ambulant.PflegeGrad4Kosten, Rechengroessen.Pflegesachleistung(datum, ePflegegrad.PflegeGrad4), privat.LeistungAmbulantPG4, einkommen, dauer);
            Grad(Ergebnis.PG5Ambulant, "Pflegegrad 5 ambulant", ambulant.PflegeGrad5Kosten, Rechengroessen.Pflegesachleistung(datum, ePflegegrad.PflegeGrad5), privat.LeistungAmbulantPG5, einkommen, dauer);

            // The charts are built only after all ten details are filled, so they show final
            // values.
            Ergebnis.DiagrammDatenStationaer = Diagramm(Ergebnis.PG1Stationaer, Ergebnis.PG2Stationaer, Ergebnis.PG3Stationaer, Ergebnis.PG4Stationaer, Ergebnis.PG5Stationaer);
            Ergebnis.DiagrammDatenAmbulant = Diagramm(Ergebnis.PG1Ambulant, Ergebnis.PG2Ambulant, Ergebnis.PG3Ambulant, Ergebnis.PG4Ambulant, Ergebnis.PG5Ambulant);
        }

        /// <summary>
        /// Ein Pflegegrad: Fehlbetrag (negativ) oder Überschuss je Monat, das Pflegetagegeld, das
        /// den Fehlbetrag deckt, und der Fehlbetrag über die erwartete Pflegedauer.
        /// </summary>
        private static void Grad(PflegegeldrechnerErgebnisDetail d, string beschriftung, double kosten, double gesetzlich, double privatMonat, double einkommen, int dauerMonate)
        {
            d.Beschriftung = beschriftung;
            d.Durchschnittliche_Pflegekosten = kosten;
            d.Monatliches_Pflegegeld = gesetzlich;
            d.GesetzlicheAnsprueche = gesetzlich;
            // The monthly private benefit is turned into a daily rate. For example, 913.11 a month
            // gives 30.00 a day.
            d.vorhandenes_Pflegetagegeld = privatMonat / TageJeMonat;
            d.PrivateLeistungenNetto = privatMonat;
            d.verfuegbares_EK = einkommen;
            // The costs subtracted are the detail's SummeKosten, read after the cost field above
            // is set. A negative result is a gap. For example, 1,000 statutory plus 300 private
            // plus 1,200 income, minus 3,000 costs, gives -500.
            d.Fehlbetrag_Ueberschuss = gesetzlich + privatMonat + einkommen - d.SummeKosten;
            d.Fehlbetrag_UeberschussGUI = d.Fehlbetrag_Ueberschuss;
            // Only a gap produces a recommendation: -500 / 30.437 is about 16.43 a day. A surplus
            // or exact cover gives 0.
            d.empfohlenes_Pflegetagegeld = d.Fehlbetrag_Ueberschuss < 0 ? -d.Fehlbetrag_Ueberschuss / TageJeMonat : 0.0;
            d.DauerMonate = dauerMonate;
            // The gap is multiplied by the expected months: -500 over 30 months gives 15,000. A
            // surplus gives 0, and a stay of zero months also gives 0.
            d.Gesamtkosten = d.Fehlbetrag_Ueberschuss < 0 ? -d.Fehlbetrag_Ueberschuss * dauerMonate : 0.0;
        }

        /// <summary>
        /// Expects the five details in grade order. Axis labels come from the position in the
        /// array, so the first argument becomes "PG 1".
        /// </summary>
        private static BarChartDescription Diagramm(params PflegegeldrechnerErgebnisDetail[] grade)
        {
            BarChartDescription d = new BarChartDescription();
            // Each of the four series gets one bar per grade, with a tooltip made of the grade
            // label and the euro amount.
            BarSequence kosten = new BarSequence("Pflegekosten", BarSequence.eBarSequenceOnlineColor.red);
            BarSequence gesetzlich = new BarSequence("gesetzliche Leistungen", BarSequence.eBarSequenceOnlineColor.green);
            BarSequence privat = new BarSequence("private Leistungen", BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence einkommen = new BarSequence("verfügbares Einkommen", BarSequence.eBarSequenceOnlineColor.orange);
            XAxisTextSequence achse = new XAxisTextSequence();
            for (int i = 0; i < grade.Length; i++)
            {
                PflegegeldrechnerErgebnisDetail g = grade[i];
                achse.Add("PG " + (i + 1));
                kosten.Add(g.SummeKosten, "", g.Beschriftung + ": Kosten " + g.SummeKosten.toEuroString());
                gesetzlich.Add(g.Monatliches_Pflegegeld, "", g.Beschriftung + ": gesetzliche Leistung " + g.Monatliches_Pflegegeld.toEuroString());
                privat.Add(g.PrivateLeistungenNetto, "", g.Beschriftung + ": private Leistungen " + g.PrivateLeistungenNetto.toEuroString());
                einkommen.Add(g.verfuegbares_EK, "", g.Beschriftung + ": verfügbares Einkommen " + g.verfuegbares_EK.toEuroString());
            }
            // The order of these Add calls is the order of the series in the chart.
            // CalculateVerticalValuesList runs last, after all values are in, so the scale covers
            // every bar.
            d.Add(kosten);
            d.Add(gesetzlich);
            d.Add(privat);
            d.Add(einkommen);
            d.Add(achse);
            d.CalculateVerticalValuesList();
            return d;
        }
    }
}
