/*
 * Builds, once and entirely in the constructor, the reference tables and two bar charts on German
 * pension taxation that a view binds to. Values from Rechengroessen, Berechnungen,
 * Altersentlastungsbetrag and Versorgungsfreibetrag become RentenbesteuerungZeile rows: Spalte
 * columns hold display text, and the first table also holds numeric Wert columns. Each chart is
 * built from its finished row list, so a list must be filled before its chart is built. The
 * explanatory texts are exposed as properties, and only the taxation-versus-deductibility text is
 * worked out on each read, from Jahr.
 */
using System;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;


namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Holds only precomputed data. Nothing is recalculated after construction except the text in
    /// HinweisRentenbesteuerngvsAbsetzbarkeit, which depends on Jahr.
    /// </summary>
    public sealed class Rentenbesteuerung
    {
        /// <summary>
        /// Backing fields for the public properties below. The constructor fills every field except
        /// _jahr, which keeps its default of 0 until Jahr is set.
        /// </summary>
        private BarChartDescription _diagrammDatenBesteuerungsanteil;
        private BarChartDescription _diagrammDatenErtragsanteil;
        private FpList<RentenbesteuerungZeile> _besteurungsanteil;
        private FpList<RentenbesteuerungZeile> _ertragsanteilbesteuerung;
        private FpList<RentenbesteuerungZeile> _zeitrentenBesteuerung;
        private FpList<RentenbesteuerungZeile> _altersentlastungsbetrag;
        private FpList<RentenbesteuerungZeile> _versorgungsfreibetrag;
        private int _jahr;

        /// <summary>
        /// Fills five tables and two charts in a fixed order. Both charts read rows from the lists
        /// built just before them, so reordering the blocks would index into empty lists.
        /// </summary>
        public Rentenbesteuerung()
        {
            Besteurungsanteil = new FpList<RentenbesteuerungZeile>();
            // Covers 54 start years, 2005 to 2058 inclusive. Row index i belongs to year 2005 + i,
            // which the chart loop below relies on.
            for (int intJahr = 2005; intJahr <= 2058; intJahr++)
            {
                RentenbesteuerungZeile objZeile = new RentenbesteuerungZeile();
                // The last year is labelled "ab 2058" because it stands for every later start year
                // too.
                if (intJahr == 2058)
                    objZeile.Spalte1 = "ab 2058";
                else
                    objZeile.Spalte1 = intJahr.ToString();
                // Spalte2 holds the taxable share (Besteuerungsanteil) and Spalte3 the deductible share (AnteilSonderausgabenBasisversorgung × 100).
                // The columns are in the opposite order to Wert1 and Wert2 below.
                objZeile.Spalte2 = Rechengroessen.Besteuerungsanteil(intJahr).ToString("0.0") + "%";
                objZeile.Spalte3 = (Berechnungen.AnteilSonderausgabenBasisversorgung(intJahr) * 100.0).ToString("0") + "%";

                // Wert1 keeps the unrounded deductible percentage, while Spalte3 rounds it to a
                // whole percent. The chart bars therefore use the exact value.
                objZeile.Wert1 = Berechnungen.AnteilSonderausgabenBasisversorgung(intJahr) * 100.0;
                objZeile.Wert2 = Rechengroessen.Besteuerungsanteil(intJahr);
                Besteurungsanteil.Add(objZeile);
            }

            DiagrammDatenBesteuerungsanteil = new BarChartDescription();

            // Colours and legend texts are fixed here. Sequences are drawn in the order they are
            // added further down, deductible (green) before taxable (blue).
            var objBarsequenz1 = new BarSequence("Absetzbar in %", BarSequence.eBarSequenceOnlineColor.green);
            var objBarsequenz2 = new BarSequence("Zu Versteuern in %", BarSequence.eBarSequenceOnlineColor.blue);

            var objXAxis = new XAxisTextSequence();
            // Must span exactly the same years as the table loop, because each row is fetched by
            // intJahr − 2005; 2005 reads index 0 and 2058 reads index 53.
            for (int intJahr = 2005; intJahr <= 2058; intJahr++)
            {
                // Labels only years divisible by 5 (2005, 2010, … 2055) and leaves the others
                // blank. The final year 2058 therefore gets no label, unlike the Ertragsanteil
                // axis.
                if (intJahr % 5 == 0)
                    objXAxis.Add(intJahr.ToString());
                else
                    objXAxis.Add("");

                // Reuses the row built above instead of calling AnteilSonderausgabenBasisversorgung and Besteuerungsanteil again, so the bars,
                // tooltips and table always show the same numbers.
                RentenbesteuerungZeile objZeile = Besteurungsanteil[intJahr - 2005];
                // Wert1 is rounded with "0", but Wert2 uses the default ToString and the current
                // culture. A taxable share of 82.5 shows as "82.5" or "82,5" depending on culture.
                string strText = "In " + intJahr.ToString() + " sind " + objZeile.Wert1.ToString("0") + "% der Beiträge steuerlich absetzbar.\r\n" + objZeile.Wert2.ToString() + "% der Rentenbezüge sind steuerpflichtig.";
                // The empty second argument and false are passed the same way for every bar in
                // both charts.
                objBarsequenz1.Add(objZeile.Wert1, "", strText, false);
                objBarsequenz2.Add(objZeile.Wert2, "", strText, false);
                // Adds one tooltip per year, so the tooltips list, the axis entries and each bar
                // sequence all end up with 54 entries in the same order.
                DiagrammDatenBesteuerungsanteil.tooltips.Add(strText);
            }

            // Adds both sequences and the axis before the later calls, so those calls see the
            // complete chart.
            DiagrammDatenBesteuerungsanteil.Add(objBarsequenz1);
            DiagrammDatenBesteuerungsanteil.Add(objBarsequenz2);
            DiagrammDatenBesteuerungsanteil.Add(objXAxis);

            // Runs only after every sequence and the axis are in place; StringFormat is set
            // afterwards, and it labels values as whole percentages.
            DiagrammDatenBesteuerungsanteil.RemoveEmptyStuff();
            DiagrammDatenBesteuerungsanteil.CalculateVerticalValuesList();
            DiagrammDatenBesteuerungsanteil.StringFormat = FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.Prozent0;

            Ertragsanteilbesteuerung = new FpList<RentenbesteuerungZeile>();
            // Rows for ages 0 to 97 at pension start make 98 rows; age 97 is labelled "ab 97"
            // because it also covers every higher age.
            for (int intJahr = 0; intJahr <= 97; intJahr++)
            {
                RentenbesteuerungZeile objZeile = new RentenbesteuerungZeile();
                if (intJahr == 97) objZeile.Spalte1 = "ab 97"; else objZeile.Spalte1 = intJahr.ToString();
                // Spalte2 is the rate charted as "bis 2004" (ErtragsanteilBis2004) and Spalte3 the rate charted as
                // "ab 2005" (ErtragsanteilAb2005), matching the "statt … nun" tooltip.
                objZeile.Spalte2 = Rechengroessen.ErtragsanteilBis2004(intJahr).ToString("0") + "%";
                objZeile.Spalte3 = Rechengroessen.ErtragsanteilAb2005(intJahr).ToString("0") + "%";
                Ertragsanteilbesteuerung.Add(objZeile);
            }


            // Built from the Ertragsanteil rows, the second chart compares the rates before and
            // after 2005 per starting age.
            DiagrammDatenErtragsanteil = new BarChartDescription();

            // Sequence 3 (green) holds the ab-2005 rates and sequence 4 (blue) holds the bis-2004
            // rates; sequence 4 is added to the chart first.
            var objBarsequenz3 = new BarSequence("Ertragsanteil in % ab 2005", BarSequence.eBarSequenceOnlineColor.green);
            var objBarsequenz4 = new BarSequence("Ertragsanteil in % bis 2004", BarSequence.eBarSequenceOnlineColor.blue);

            var objXAxis2 = new XAxisTextSequence();
            // Bounded by the table's Count (98), so the chart always has one bar pair and one
            // tooltip per table row.
            for (int intJahr = 0; intJahr < Ertragsanteilbesteuerung.Count; intJahr++)
            {
                // Labels ages 0, 5, … 95, and the else-if also labels the last index, 97, so the
                // open-ended last bar gets a label.
                if (intJahr % 5 == 0)
                    objXAxis2.Add(intJahr.ToString());
                else if (intJahr == Ertragsanteilbesteuerung.Count - 1)
                    objXAxis2.Add(intJahr.ToString());
                else
                    objXAxis2.Add("");

                RentenbesteuerungZeile objZeile = Ertragsanteilbesteuerung[intJahr];
                // Uses the formatted column strings, which already include the "%" sign, so the
                // tooltip shows the same rounded figures as the table.
                string strText = "Bei einem Rentenbeginn mit Alter " + intJahr.ToString() + " Jahre unterliegen\r\nstatt " + objZeile.Spalte2 + " der Einnahmen seit 2005 nun " + objZeile.Spalte3 + " der Ertragsanteilbesteuerung.";
                // Bar heights are parsed back from the formatted strings, so they equal the
                // whole-number percentages shown in the table rather than the raw ErtragsanteilBis2004 and ErtragsanteilAb2005
                // values.
                objBarsequenz4.Add(objZeile.Spalte2.toBetrag(), "", strText, false);
                objBarsequenz3.Add(objZeile.Spalte3.toBetrag(), "", strText, false);
                DiagrammDatenErtragsanteil.tooltips.Add(strText);
            }

            // Blue bis-2004 bars go in before green ab-2005 bars, the reverse of the order the
            // sequences were created in.
            DiagrammDatenErtragsanteil.Add(objBarsequenz4);
            DiagrammDatenErtragsanteil.Add(objBarsequenz3);
            DiagrammDatenErtragsanteil.Add(objXAxis2);

            DiagrammDatenErtragsanteil.RemoveEmptyStuff();
            DiagrammDatenErtragsanteil.CalculateVerticalValuesList();
            DiagrammDatenErtragsanteil.StringFormat = FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.Prozent0;

            // Table for fixed-term annuities (abgekürzte Leibrenten), keyed by duration in years.
            ZeitrentenBesteuerung = new FpList<RentenbesteuerungZeile>();
            // Durations 1 to 79 give 79 rows; HinweisZeitrenten5 tells the reader that from 80
            // years the Ertragsanteil table applies instead.
            for (int intJahr = 1; intJahr < 80; intJahr++)
            {
                RentenbesteuerungZeile objZeile = new RentenbesteuerungZeile();
                objZeile.Spalte1 = intJahr.ToString();
                // Spalte2 holds the rate for the duration alone. Spalte3 and Spalte4 hold the
                // limit age and the rate that applies at or above it.
                objZeile.Spalte2 = Rechengroessen.ErtragsanteilAbgekuerzteLeibrente(intJahr).ToString("0") + "%";

                // Durations of 1 and 2 years get no limit age, so both columns are filled with
                // placeholder text instead of calling AbgekuerzteLeibrenteGrenzalter.
                if (intJahr > 2)
                {
                    objZeile.Spalte3 = Rechengroessen.AbgekuerzteLeibrenteGrenzalter(intJahr).ToString();
                    // Passes AbgekuerzteLeibrenteGrenzalter's result to ErtragsanteilAb2005, the same lookup that fills the "ab 2005" column
                    // of the Ertragsanteil table.
                    objZeile.Spalte4 = Rechengroessen.ErtragsanteilAb2005(Rechengroessen.AbgekuerzteLeibrenteGrenzalter(intJahr)).ToString("0") + "%";
                }
                else
                {
                    objZeile.Spalte3 = "entfällt";
                    objZeile.Spalte4 = "-";
                }
                ZeitrentenBesteuerung.Add(objZeile);
            }

            // One row per year 2005 to 2058, with the same "ab 2058" labelling as the
            // Besteuerungsanteil table.
            Altersentlastungsbetrag = new FpList<RentenbesteuerungZeile>();
            for (int intJahr = 2005; intJahr <= 2058; intJahr++)
            {
                // The birth date is 1 January of the year minus 64 (2005 gives 1 January 1941), so
                // the person turns 64 on the first day of the table year. Only the year-dependent
                // percentage and maximum are read from the result.
                DateTime Dummy = new DateTime(intJahr - 64, 1, 1);
                // The second argument is passed as 0. The table shows only
                // Altersentlastungsbetrag_Prozent and Altersentlastungsbetrag_maximal.
                Altersentlastungsbetrag objAA = new Altersentlastungsbetrag(intJahr, 0, Dummy);
                RentenbesteuerungZeile objZeile = new RentenbesteuerungZeile();
                if (intJahr == 2058)
                    objZeile.Spalte1 = "ab 2058";
                else
                    objZeile.Spalte1 = intJahr.ToString();
                // The percentage keeps one decimal and a space before "%", unlike the
                // Besteuerungsanteil table, which has no space. Amounts are shown as whole euros
                // without cents.
                objZeile.Spalte2 = objAA.Altersentlastungsbetrag_Prozent.ToString("0.0") + " %";
                objZeile.Spalte3 = objAA.Altersentlastungsbetrag_maximal.toEuroStringOhneCents(false, false);
                Altersentlastungsbetrag.Add(objZeile);
            }

            Versorgungsfreibetrag = new FpList<RentenbesteuerungZeile>();
            for (int intJahr = 2005; intJahr <= 2058; intJahr++)
            {
                // Built with 0 as the second argument; only the year-dependent percentage, maximum
                // and supplement (Zuschlag) are put into the table.
                Versorgungsfreibetrag objVB = new Versorgungsfreibetrag(intJahr, 0);
                RentenbesteuerungZeile objZeile = new RentenbesteuerungZeile();
                if (intJahr == 2058)
                    objZeile.Spalte1 = "ab 2058";
                else
                    objZeile.Spalte1 = intJahr.ToString();
                // Spalte2 to Spalte4 hold percentage, maximum allowance and supplement, matching
                // the table described in HinweisVersorgungsfreibetrag.
                objZeile.Spalte2 = objVB.Freibetrag_Prozent.ToString("0.0") + " %";
                objZeile.Spalte3 = objVB.Freibetrag_Maximal.toEuroStringOhneCents(false, false);
                objZeile.Spalte4 = objVB.Zuschlag_zum_Freibetrag.toEuroStringOhneCents(false, false);
                Versorgungsfreibetrag.Add(objZeile);
            }
        }

        /// <summary>
        /// Plain get/set wrappers. Replacing a list or chart from outside does not rebuild anything
        /// else, so each chart and its table can stop matching.
        /// </summary>
        public FpList<RentenbesteuerungZeile> Besteurungsanteil { get => _besteurungsanteil; set => _besteurungsanteil = value; }
        public FpList<RentenbesteuerungZeile> Ertragsanteilbesteuerung { get => _ertragsanteilbesteuerung; set => _ertragsanteilbesteuerung = value; }
        public FpList<RentenbesteuerungZeile> ZeitrentenBesteuerung { get => _zeitrentenBesteuerung; set => _zeitrentenBesteuerung = value; }
        public FpList<RentenbesteuerungZeile> Altersentlastungsbetrag { get => _altersentlastungsbetrag; set => _altersentlastungsbetrag = value; }
        public FpList<RentenbesteuerungZeile> Versorgungsfreibetrag { get => _versorgungsfreibetrag; set => _versorgungsfreibetrag = value; }
        public BarChartDescription DiagrammDatenBesteuerungsanteil { get => _diagrammDatenBesteuerungsanteil; set => _diagrammDatenBesteuerungsanteil = value; }
        public BarChartDescription DiagrammDatenErtragsanteil { get => _diagrammDatenErtragsanteil; set => _diagrammDatenErtragsanteil = value; }
        /// <summary>
        /// Only HinweisRentenbesteuerngvsAbsetzbarkeit reads Jahr. The constructor never sets it,
        /// so it must be assigned before that text is read for a real year.
        /// </summary>
        public int Jahr { get => _jahr; set => _jahr = value; }

        /// <summary>
        /// The text ends with "Dies ist der Fall wenn:" and reads on into HinweisZeitrenten2 to
        /// HinweisZeitrenten4, the three cases; HinweisZeitrenten5 adds a worked example.
        /// </summary>
        public string HinweisZeitrenten => "Bei zeitlich befristeten Leibrenten kommt die Tabelle gem. §55 Abs. 2 EStDV (Einkommensteuer-Durchführungsverordnung) zum Tragen. In Ausnahmefällen wird auch für Zeitrenten die Besteuerung gem. § 22 EStG angewandt. Dies ist der Fall wenn:";
        public string HinweisZeitrenten2 => "bei Leibrenten, die vor dem 1. Januar 1955 zu laufen begonnen haben. Dabei ist das vor dem 1. Januar 1955 vollendete Lebensjahr des Rentenberechtigten maßgebend";
        public string HinweisZeitrenten3 => "bei Leibrenten, deren Dauer von der Lebenszeit einer anderen Person als des Rentenberechtigten abhängt. Dabei ist das bei Beginn der Rente, im Fall der Nummer 1 das vor dem 1. Januar 1955 vollendete Lebensjahr dieser Person maßgebend";
        public string HinweisZeitrenten4 => "bei Leibrenten, deren Dauer von der Lebenszeit mehrerer Personen abhängt. Dabei ist das bei Beginn der Rente, im Fall der Nummer 1 das vor dem 1. Januar 1955 vollendete Lebensjahr der ältesten Person maßgebend, wenn das Rentenrecht mit dem Tod des zuerst Sterbenden erlischt, und das Lebensjahr der jüngsten Person, wenn das Rentenrecht mit dem Tod des zuletzt Sterbenden erlischt.";
        public string HinweisZeitrenten5 => "Bsp.: Bei einer Laufzeit von 10 Jahren und einem Alter zu Rentenbeginn von bis zu 74 Jahren, wird der Ertragsanteil mit 12% berechnet. Ab dem vollendeten Lebensalter von 75 Jahren gilt der Ertragsanteil von 11% (gem. § 11 EStG) statt 12% (gem. § 55 EStDV).\r\n\r\nAb einer Laufzeit von 80 Jahren ist der Ertragsanteil immer der Tabelle in § 22 Nr. 1 Satz 3 Buchstabe a Doppelbuchstabe bb (Ertragsanteilbesteuerung) zu entnehmen.";

        /// <summary>
        /// Worked out on every read. It uses Jahr for the Besteuerungsanteil, for the single
        /// maximum from MaximalBeitragBasisRente (the married amount is twice that), and for the
        /// deductible share times 100. Both of those percentages use the default ToString.
        /// </summary>
        public string HinweisRentenbesteuerngvsAbsetzbarkeit => $"Im Jahr 2005 wurde mit dem Alterseinkünftegesetz der schrittweise Übergang zur nachgelagerten Besteuerung von Renteneinkünften der Schicht 1 neu geregelt. Demnach werden Renten aus den gesetzlichen Versorgungssystemen, wie auch die Renten aus der Basisrente nach Rürup nachgelagert besteuert. Rentner des Jahres 2005 mussten 50 % der Renten aus der Schicht 1 versteuern. Für Erstrentner des Jahres {Jahr.ToString()} beträgt der Besteuerungsanteil  der Schicht 1 Renten {Rechengroessen.Besteuerungsanteil(Jahr).ToString()}%. Erstrentner des Jahres 2056 müssen 100% der Renteneinkünfte aus der Schicht 1 versteuern.\r\n\r\nAndererseits gehören seit dem Jahr 2005 die Beiträge zu den gesetzlichen Rentenversicherungssystemen oder der berufsständischen Versorgungswerke wie auch die Beiträge zur Basisrente (Rürup) steuerlich zu den Altersvorsorgeaufwendungen der Schicht 1. Von diesen Zahlungen berücksichtigt das Finanzamt innerhalb der Höchstbeträge von {Rechengroessen.MaximalBeitragBasisRente(Jahr, 0).ToString("#,##0")}.- € für Ledige und {(2 * Rechengroessen.MaximalBeitragBasisRente(Jahr, 0)).ToString("#,##0")}.- € für Verheiratete für {Jahr.ToString()} bereits {(Berechnungen.AnteilSonderausgabenBasisversorgung(Jahr) * 100.0).ToString()}% dieser Aufwendungen steuermindernd. Der Umfang der Steuervergünstigung in der Einzahlphase steigt in den nächsten Jahren kontinuierlich an. Ab dem Jahr 2023 akzeptiert das Finanzamt dann 100 % der Altersvorsorgebeiträge zur Schicht 1 als Sonderausgaben.";
        
        /// <summary>
        /// Fixed text; its yearly steps describe the Besteuerungsanteil values the first table
        /// shows.
        /// </summary>
        public string HinweisRentenbesteuerung => "Seit Einführung des Alterseinkünftegesetzes ab 2005 beträgt der zu versteuernde Anteil für alle Renten der Schicht 1 (gesetzliche Altersrenten, Versorgungswerkrenten, Rürup-Renten, Renten der landwirtschaftlichen Alterskassen, Künstlersozialkasse, etc.) 50%. Dieser Besteuerungsanteil gilt sowohl für Bestandsrentner als auch für Neurentner des Jahres 2005. Für die Rentenempfänger von 2005 bleibt der Besteuerungsanteil von 50% künftig bestehen. Für Neurentner der kommenden Rentenbeginnjahre steigt der Besteuerungsanteil bis 2020 um 2% pro Jahr; von 2020 bis 2022 um 1% pro Jahr, und ab 2022 um 0,5% pro Jahr und wird für diese, bezogen auf die ursprüngliche Rentenhöhe festgeschrieben. Für Neurentner des Jahres 2058 beträgt der Besteuerungsanteil 100%.";
        
        /// <summary>
        /// Fixed text; its 27% to 18% example for age 65 corresponds to the two columns of the
        /// Ertragsanteil table.
        /// </summary>
        public string HinweisErtragsanteil => "Für die Besteuerung lebenslanger Renten aus kapitalbildenden Versicherungsprodukten der Schicht 3 gilt: In den Fällen, in denen die Ansparleistungen aus bereits versteuertem Einkommen erbracht worden sind, ist weiterhin eine Ertragsanteilbesteuerung nach § 22 EStG vorzunehmen. Jedoch werden seit 2005 die Ertragsanteile mit einem niedrigeren internen Zinsfuß kalkuliert. Dadurch reduzierte sich der Ertragsanteil künftig, z. B. bei einem 65-jährigen Rentner von bisher 27% auf 18%. Dies gilt ebenfalls für Altfälle. Beispiel: Waren aus einer privat finanzierten Leibrente von jährlich 10.000.- € bis zum Jahr 2004 für den 65-jährigen Rentner 2.700.- € als steuerpflichtiges Einkommen zu behandeln, so sind dies ab dem Jahr 2005 nur noch 1.800.- €, die steuerpflichtig sind.";
        
        /// <summary>
        /// The text ends with "Bemessungsgrundlage für den Versorgungsfreibetrag ist" and reads on
        /// into HinweisVErsorgungsfreibetragA and B, the two cases, followed by
        /// HinweisVersorgungsfreibetrag2.
        /// </summary>
        public string HinweisVersorgungsfreibetrag => "Der Versorgungsfreibetrag und der Zuschlag zum Versorgungsfreibetrag wird auf das Ruhegehalt, die Beamtenpension, Betriebsrenten sowie Bezüge und Vorteile aus früheren Dienstleistungen wegen Erreichen einer Altersgrenze, verminderter Erwerbsfähigkeit oder auf Hinterbliebenenbezüge gewährt (§ 19 Abs. 2 EStG.). Bezüge wegen des Erreichens einer Altersgrenze gelten erst dann als Versorgungsbezüge, wenn der Steuerpflichtige das 63. Lebensjahr oder, wenn er schwerbehindert ist, das 60. Lebensjahr vollendet hat. Der maßgebende Prozentsatz, der Höchstbetrag des Versorgungsfreibetrags und der Zuschlag zum Versorgungsfreibetrag sind der nebenstehenden Tabelle zu entnehmen.\r\n\r\nBemessungsgrundlage für den Versorgungsfreibetrag ist ";
        public string HinweisVErsorgungsfreibetragA => "bei Versorgungsbeginn vor 2005 das Zwölffache des Versorgungsbezugs für Januar 2005,";
        public string HinweisVErsorgungsfreibetragB => "bei Versorgungsbeginn ab 2005 das Zwölffache des Versorgungsbezugs für den ersten vollen Monat,";
        public string HinweisVersorgungsfreibetrag2 => "jeweils zuzüglich voraussichtlicher Sonderzahlungen im Kalenderjahr, auf die zu diesem Zeitpunkt ein Rechtsanspruch besteht. Der Zuschlag zum Versorgungsfreibetrag darf nur bis zur Höhe der um den Versorgungsfreibetrag geminderten Bemessungsgrundlage berücksichtigt werden.";
        
        /// <summary>
        /// Uses Environment.NewLine where the other texts hard-code "\r\n". It ends with a colon
        /// that leads into HinweisAltersentlastungsbetrag1 to HinweisAltersentlastungsbetrag5, the
        /// items left out of the calculation.
        /// </summary>
        public string HinweisAltersentlastungsbetrag => "Der Altersentlastungsbetrag wird einem Steuerpflichtigen gewährt, der vor dem Beginn des Kalenderjahres, in dem er sein Einkommen bezogen hat, das 64. Lebensjahr vollendet hatte. Im Fall der Zusammenveranlagung von Ehegatten zur Einkommensteuer sind die Sätze 1 bis 3 für jeden Ehegatten gesondert anzuwenden. Der maßgebende Prozentsatz und der Höchstbetrag des Altersentlastungsbetrags sind der nebenstehenden Tabelle zu entnehmen:" + Environment.NewLine + Environment.NewLine + "Der Altersentlastungsbetrag ist bis zu einem Höchstbetrag im Kalenderjahr ein nach einem Prozentsatz ermittelter Betrag des Arbeitslohns und der positiven Summe der Einkünfte, die nicht solche aus nichtselbständiger Arbeit sind. Bei der Bemessung des Betrags bleiben außer Betracht:";
        public string HinweisAltersentlastungsbetrag1 => "Versorgungsbezüge im Sinne des § 19 Absatz 2;";
        public string HinweisAltersentlastungsbetrag2 => "Einkünfte aus Leibrenten im Sinne des § 22 Nummer 1 Satz 3 Buchstabe a;";
        public string HinweisAltersentlastungsbetrag3 => "Einkünfte im Sinne des § 22 Nummer 4 Satz 4 Buchstabe b;";
        public string HinweisAltersentlastungsbetrag4 => "Einkünfte im Sinne des § 22 Nummer 5 Satz 1, soweit § 52 Absatz 34c anzuwenden ist;";
        public string HinweisAltersentlastungsbetrag5 => "Einkünfte im Sinne des § 22 Nummer 5 Satz 2 Buchstabe a.;";

        /// <summary>
        /// Fixed disclaimer text, independent of Jahr and of the tables.
        /// </summary>
        public string WichtigerHinweis => "Alle Angaben erfolgen auszugsweise und trotz größter Sorgfalt ohne Gewähr. Maßgeblich sind die genannten Gesetze in Ihrer jeweils gültigen Fassung.";
    }
}
