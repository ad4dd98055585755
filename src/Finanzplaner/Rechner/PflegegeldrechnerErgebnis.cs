/*
 * Bundles everything a care-cost result view shows. That covers ten per-grade detail objects
 * (inpatient and home care), two cost charts, an error list, visibility flags, cost totals and
 * durations, explanatory texts and five statistics charts. The constructor creates every detail,
 * chart, visibility and duration object up front, fills the fixed supplement table, and builds the
 * statistics charts from PflegeStatistik lookups plus four hard-coded duration pairs. Calculated
 * values arrive later through the public setters. The derived read-only properties recompute from
 * those values on each read, and Clear resets only the ten detail objects.
 */
#region

using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Pflegerechner;
using Finanzplaner.Rechner.Sidebar;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Collections.Generic;

#endregion

namespace Finanzplaner.Rechner {

    /// <summary>
    /// Sealed result container; apart from the constructor's chart building and the small derived
    /// getters, its members are plain get/set pairs over the private fields.
    /// </summary>
    public sealed class PflegegeldrechnerErgebnis {
        #region Fields
        /// <summary>
        /// Fixed table of four duration bands with their supplement percentages, filled once in the
        /// constructor.
        /// </summary>
        private List<PflegegeldrechnerErgebnisLeistungszuschlag> _leistungszuschlaege;
        /// <summary>
        /// Visibility flags like this one are only stored and returned here; other code decides
        /// their values.
        /// </summary>
        private eVisibility _zeigeFrageEMRentebeiPflege;
        private eVisibility _zeigeFrageDURentebeiPflege;
        private List<SidebarItemFehler> _fehlerListe;
        private string _ausgabeTM;
        private BarChartDescription _diagrammDatenStationaer;
        private BarChartDescription _diagrammDatenAmbulant;
        private PflegegeldrechnerErgebnisVisi _stationaerVisi;
        private PflegegeldrechnerErgebnisVisi _ambulantVisi;
        private eVisibility _zeigeEMBeruecksichtigenAls;
        /// <summary>
        /// Read by ZeigeEWRRente, which collapses the pension display exactly when this value is 0.
        /// </summary>
        private double _gesetzlicheEWRRente;
        private double _gesetzlicheDURente;
        private BarChartDescription _chartPflegebeduerftige;
        private BarChartDescription _chartPflegebeduerftigeNachPS;
        private BarChartDescription _chartPflegeQuoten;
        private BarChartDescription _chartDemezerkrankungen;
        private BarChartDescription _chartVerweildauer;
        /// <summary>
        /// The five inpatient and five home-care detail fields are created in the constructor and
        /// reset together by Clear.
        /// </summary>
        private PflegegeldrechnerErgebnisDetail _pg1Stationaer;
        private PflegegeldrechnerErgebnisDetail _pg2Stationaer;
        private PflegegeldrechnerErgebnisDetail _pg3Stationaer;
        private PflegegeldrechnerErgebnisDetail _pg4Stationaer;
        private PflegegeldrechnerErgebnisDetail _pg5Stationaer;
        private PflegegeldrechnerErgebnisDetail _pg1Ambulant;
        private PflegegeldrechnerErgebnisDetail _pg2Ambulant;
        private PflegegeldrechnerErgebnisDetail _pg3Ambulant;
        private PflegegeldrechnerErgebnisDetail _pg4Ambulant;
        private PflegegeldrechnerErgebnisDetail _pg5Ambulant;
        private string _leistungenPflegeStationaerText;
        private string _leistungenPflegeAmbulantText;
        /// <summary>
        /// Base width for the result columns; SpaltenBreite2 derives a width 30 larger from it.
        /// </summary>
        private double _spaltenBreite;
        private eVisibility _zeigeSpaltenAb2017;
        private double _spaltenBreiteAbschluss;
        /// <summary>
        /// Stored as a positive amount; GesamtkostenGUI returns it negated.
        /// </summary>
        private double _gesamtkosten;
        private AlterErgebnis _gesamtPflegedauer;
        private double _gesamtkostenAmbulant;
        private AlterErgebnis _gesamtPflegedauerAmbulant;
        private string _pflegeheimnavigatorLinkStationaer;
        private string _pflegeheimnavigatorLinkAmbulant;
        private eVisibility _zeigeHinweisPflegeStufen;
        /// <summary>
        /// Selects the branch in HinweisPflegeTTT: Visible yields the Pflegegrad list, any other
        /// value the three Pflegestufe paragraphs.
        /// </summary>
        private eVisibility _zeigeHinweisPfegegrade;
        private string _fazit;
        #endregion

        #region Constructors
        /// <summary>
        /// Initialises every reference-typed member except the strings, then builds the five
        /// statistics charts in sequence, so a new instance can be read and cleared before any
        /// calculation runs.
        /// </summary>
        public PflegegeldrechnerErgebnis() {
            // All ten detail objects must exist here, because Clear calls a method on each of them
            // without a null check.
            PG1Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG2Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG3Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG4Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG5Ambulant = new PflegegeldrechnerErgebnisDetail();

            PG1Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG2Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG3Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG4Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG5Stationaer = new PflegegeldrechnerErgebnisDetail();

            // Empty cost charts; the statistics charts below are filled, these two are only
            // created.
            DiagrammDatenAmbulant = new BarChartDescription();
            DiagrammDatenStationaer = new BarChartDescription();

            StationaerVisi = new PflegegeldrechnerErgebnisVisi();
            AmbulantVisi = new PflegegeldrechnerErgebnisVisi();

            GesamtPflegedauer = new AlterErgebnis();
            GesamtPflegedauerAmbulant = new AlterErgebnis();

            // Starts empty so callers can append errors without creating the list first.
            FehlerListe = new List<SidebarItemFehler>();

            // Four bands in ascending duration order; the percentages are display strings, not
            // numbers, so nothing in this class calculates with them.
            Leistungszuschlaege = new List<PflegegeldrechnerErgebnisLeistungszuschlag>() {
                new PflegegeldrechnerErgebnisLeistungszuschlag() {
                    Beschriftung = "bis einschließlich 12 Monate",
                    Zuschlag = "5%"
                },
                new PflegegeldrechnerErgebnisLeistungszuschlag() {
                    Beschriftung = "ab 13 Monate bis einschließlich 24 Monate",
                    Zuschlag = "25%"
                },
                new PflegegeldrechnerErgebnisLeistungszuschlag() {
                    Beschriftung = "ab 25 Monate bis einschließlich 36 Monate",
                    Zuschlag = "45%"
                },
                new PflegegeldrechnerErgebnisLeistungszuschlag() {
                    Beschriftung = "ab 37 Monate",
                    Zuschlag = "70%"
                }
            };

            #region ChartPflegebeduerftige

            // Chart of persons cared for at home versus in a home, one bar pair per year.
            ChartPflegebeduerftige = new BarChartDescription {
                Headline = new ChartHeadline("Anzahl der zu Hause sowie in Heimen versorgten Pflegebedürftigen seit 1999"),
                Quelle = "Quelle: Statistisches Bundesamt",
                ChartType = eChartType.DreiDBarChart,
                StringFormat = eStringFormat.Keins
            };

            // Axis labels and both series are appended in the same loop iteration, which keeps
            // label i and bar i of each series aligned by index.
            XAxisTextSequence xAchse = new XAxisTextSequence();
            BarSequence zuHause = new BarSequence("zu Hause", BarSequence.eBarSequenceOnlineColor.green);
            BarSequence vollStationaer = new BarSequence("im Heim", BarSequence.eBarSequenceOnlineColor.red);

            // Steps by two from 1999 to 2021 inclusive, giving 12 axis points.
            for (int i = 1999; i <= 2021; i = i + 2) {
                // The home tooltip lists the total and two sub-groups, each formatted with "#,##0"
                // for thousands grouping; it repeats the count that the bar itself shows.
                string tooltip_zuHause = "Im Jahr " + i + "\r\n\r\nPflegebedürftige zu Hause versorgt: " + PflegeStatistik.Anzahl(i, PflegeStatistik.eVersorgung.GesamtZuHause).ToString("#,##0") + "\r\n- allein durch Angehörige: " + PflegeStatistik.Anzahl(i, PflegeStatistik.eVersorgung.NurAngehoerige).ToString("#,##0") + "\r\n- zusammen mit / durch ambulanten Pflegedienst: " + PflegeStatistik.Anzahl(i, PflegeStatistik.eVersorgung.AmbulantenPflegedienstOderZusamenMitAngehoerigen).ToString("#,##0");
                string tooltip_stationaer = "Im Jahr " + i + "\r\n\r\nPflegebedürftige vollstationär in Heimen: " + PflegeStatistik.Anzahl(i, PflegeStatistik.eVersorgung.Vollstationaer).ToString("#,##0");

                xAchse.Add(i.ToString());
                // Each value is added with an empty second argument, the tooltip text and true,
                // the same pattern used for every bar in this class.
                zuHause.Add(PflegeStatistik.Anzahl(i, PflegeStatistik.eVersorgung.GesamtZuHause), "", tooltip_zuHause, true);
                vollStationaer.Add(PflegeStatistik.Anzahl(i, PflegeStatistik.eVersorgung.Vollstationaer), "", tooltip_stationaer, true);
            }

            // The axis is added before the series, as in every chart built here.
            ChartPflegebeduerftige.Add(xAchse);
            ChartPflegebeduerftige.Add(zuHause);
            ChartPflegebeduerftige.Add(vollStationaer);

            #endregion

            #region ChartPflegebeduerftigeNachPS

            // Chart that combines the older Pflegestufe counts and the newer Pflegegrad counts
            // into three comparable groups.
            ChartPflegebeduerftigeNachPS = new BarChartDescription {
                Headline = new ChartHeadline("Anzahl der Pflegebedürftigen je Pflegestufe seit 1999 bis 2015, ab 2017 je Pflegegrad"),
                Quelle = "Quelle: Statistisches Bundesamt",
                ChartType = eChartType.DreiDBarChart,
                StringFormat = eStringFormat.Keins
            };

            // The three series are ordered by severity; the later loop maps the five grades onto
            // these three groups.
            BarSequence odnungsgruppe1 = new BarSequence("Pflegstufe 1 (bis 2015) / Pflegegrad 1, 2 (ab 2017)", BarSequence.eBarSequenceOnlineColor.green);
            BarSequence odnungsgruppe2 = new BarSequence("Pflegstufe 2 (bis 2015) / Pflegegrad 3 (ab 2017)", BarSequence.eBarSequenceOnlineColor.red);
            BarSequence odnungsgruppe3 = new BarSequence("Pflegstufe 3 (bis 2015) / Pflegegrad 4, 5 (ab 2017)", BarSequence.eBarSequenceOnlineColor.blue);

            // A newly created axis sequence is used for this chart; the first chart's axis object
            // is not reused.
            xAchse = new XAxisTextSequence();

            // Nine points from 1999 to 2015 in steps of two, each reading the three Pflegestufe
            // counts.
            for (int i = 1999; i <= 2015; i = i + 2) {
                // One shared tooltip for all three bars of a year, listing every Stufe.
                string tooltip = "Anzahl der Pflegebedürftigen im Jahr " + i + ":\r\n\r\nPflegestufe 1: " + PflegeStatistik.Anzahl(i, ePflegeStufe.Pflegestufe1).ToString("#,##0") + "\r\nPflegestufe 2: " + PflegeStatistik.Anzahl(i, ePflegeStufe.Pflegestufe2).ToString("#,##0") + "\r\nPflegestufe 3: " + PflegeStatistik.Anzahl(i, ePflegeStufe.Pflegestufe3).ToString("#,##0");

                xAchse.Add(i.ToString());
                odnungsgruppe1.Add(PflegeStatistik.Anzahl(i, ePflegeStufe.Pflegestufe1), "", tooltip, true);
                odnungsgruppe2.Add(PflegeStatistik.Anzahl(i, ePflegeStufe.Pflegestufe2), "", tooltip, true);
                odnungsgruppe3.Add(PflegeStatistik.Anzahl(i, ePflegeStufe.Pflegestufe3), "", tooltip, true);
            }

            // Three more points from 2017 to 2021, so the axis ends with 12 labels in total,
            // matching each series' 12 values.
            for (int i = 2017; i <= 2021; i = i + 2) {
                // The tooltip lists all five grades individually, even though the bars merge some
                // of them.
                string tooltip = "Anzahl der Pflegebedürftigen im Jahr " + i + ":\r\n\r\nPflegegrad 1: " + PflegeStatistik.Anzahl(i, ePflegegrad.PflegeGrad1).ToString("#,##0") + "\r\nPflegegrad 2: " + PflegeStatistik.Anzahl(i, ePflegegrad.PflegeGrad2).ToString("#,##0") + "\r\nPflegegrad 3: " + PflegeStatistik.Anzahl(i, ePflegegrad.PflegeGrad3).ToString("#,##0") + "\r\nPflegegrad 4: " + PflegeStatistik.Anzahl(i, ePflegegrad.PflegeGrad4).ToString("#,##0") + "\r\nPflegegrad 5: " + PflegeStatistik.Anzahl(i, ePflegegrad.PflegeGrad5).ToString("#,##0");

                xAchse.Add(i.ToString());
                // Grades 1 and 2 are summed into the first group and grades 4 and 5 into the
                // third, so three series cover five grades.
                odnungsgruppe1.Add(PflegeStatistik.Anzahl(i, ePflegegrad.PflegeGrad1) + PflegeStatistik.Anzahl(i, ePflegegrad.PflegeGrad2), "", tooltip, true);
                odnungsgruppe2.Add(PflegeStatistik.Anzahl(i, ePflegegrad.PflegeGrad3), "", tooltip, true);
                odnungsgruppe3.Add(PflegeStatistik.Anzahl(i, ePflegegrad.PflegeGrad4) + PflegeStatistik.Anzahl(i, ePflegegrad.PflegeGrad5), "", tooltip, true);
            }

            ChartPflegebeduerftigeNachPS.Add(xAchse);
            ChartPflegebeduerftigeNachPS.Add(odnungsgruppe1);
            ChartPflegebeduerftigeNachPS.Add(odnungsgruppe2);
            ChartPflegebeduerftigeNachPS.Add(odnungsgruppe3);

            #endregion

            #region ChartPflegeQuoten

            // Care rates per age group for one fixed year, split by sex.
            ChartPflegeQuoten = new BarChartDescription {
                Headline = new ChartHeadline("Pflegequoten in Deutschland nach Altersgruppen (Stand 2021)"),
                Quelle = "Quelle: Statistisches Bundesamt",
                ChartType = eChartType.DreiDBarChart,
                StringFormat = eStringFormat.Keins
            };

            // Every rate lookup below uses this single year.
            int jahr = 2021;

            BarSequence m = new BarSequence("Männlich", BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence w = new BarSequence("Weiblich", BarSequence.eBarSequenceOnlineColor.red);

            xAchse = new XAxisTextSequence();

            // Nine age groups, indices 0 to 8; the same index feeds the label text and the group
            // key, keeping them in step.
            for (int i = 0; i < 9; i++) {
                xAchse.Add(PflegeStatistik.AltersgruppeText(i));

                // Men's and women's rates for the group; both are printed with one decimal and a
                // percent sign in the shared tooltip.
                double x = PflegeStatistik.Pflegequote(jahr, PflegeStatistik.Altersgruppe(i), eGeschlecht.Maennlich);
                double y = PflegeStatistik.Pflegequote(jahr, PflegeStatistik.Altersgruppe(i), eGeschlecht.Weiblich);
                string tooltip = "Pflegebedürftigkeit in der Altersgruppe " + PflegeStatistik.AltersgruppeText(i) + "\r\n\r\nMänner " + x.ToString("0.0") + "%" + "\r\nFrauen " + y.ToString("0.0") + "%";

                m.Add(x, "", tooltip, true);
                w.Add(y, "", tooltip, true);
            }

            // The women's series is added before the men's series, although the men's series is
            // created first.
            ChartPflegeQuoten.Add(xAchse);
            ChartPflegeQuoten.Add(w);
            ChartPflegeQuoten.Add(m);

            #endregion

            #region ChartDemezerkrankungen

            // Dementia rates per age group and sex; unlike the rate chart above, the lookup takes
            // no year.
            ChartDemezerkrankungen = new BarChartDescription {
                Headline = new ChartHeadline("Die Häufigkeit von Demenzerkrankungen in verschiedenen Altersgruppen nach Geschlecht in %"),
                Quelle = "Quelle: Statistisches Bundesamt",
                ChartType = eChartType.DreiDBarChart,
                StringFormat = eStringFormat.Prozent2
            };

            // New series objects replace the ones used by the care-rate chart before this loop
            // appends to them.
            m = new BarSequence("Männlich", BarSequence.eBarSequenceOnlineColor.blue);
            w = new BarSequence("Weiblich", BarSequence.eBarSequenceOnlineColor.red);

            xAchse = new XAxisTextSequence();

            // Again nine groups, indices 0 to 8, using the separate dementia age-group helpers.
            for (int i = 0; i < 9; i++) {
                xAchse.Add(PflegeStatistik.DemenzAltersgruppeText(i));

                double x = PflegeStatistik.Demenzquote(PflegeStatistik.DemenzAltersgruppe(i), eGeschlecht.Maennlich);
                double y = PflegeStatistik.Demenzquote(PflegeStatistik.DemenzAltersgruppe(i), eGeschlecht.Weiblich);
                // Rates are shown with two decimals here, consistent with the chart's Prozent2
                // format.
                string tooltip = "In der Altergruppe " + PflegeStatistik.DemenzAltersgruppeText(i) + "\r\n\r\nMänner: " + x.ToString("#,##0.00") + "%" + "\r\nFrauen: " + y.ToString("#,##0.00") + "%";

                m.Add(x, "", tooltip, true);
                w.Add(y, "", tooltip, true);
            }

            // As in the care-rate chart, women are added before men.
            ChartDemezerkrankungen.Add(xAchse);
            ChartDemezerkrankungen.Add(w);
            ChartDemezerkrankungen.Add(m);

            #endregion

            #region ChartVerweildauer

            // Expected duration of care in years per sex, built from four hard-coded year/value
            // pairs instead of PflegeStatistik lookups.
            ChartVerweildauer = new BarChartDescription {
                Headline = new ChartHeadline("Zu erwartende durchschnittliche Dauer der Pflege für indizierte Pflegebedürftige in Jahren"),
                Quelle = "Quelle: BARMER Pflegereport 2021",
                ChartType = eChartType.DreiDBarChart,
                StringFormat = eStringFormat.Double2
            };

            // New axis and series objects are created so this chart does not continue the dementia
            // chart's sequences.
            m = new BarSequence("Männlich", BarSequence.eBarSequenceOnlineColor.blue);
            w = new BarSequence("Weiblich", BarSequence.eBarSequenceOnlineColor.red);

            xAchse = new XAxisTextSequence();


            // Each call appends one axis label plus one men's and one women's value, e.g. the
            // first call adds label 2013 with 5.13 for men and 5.38 for women.
            Add(2013, 5.13, 5.38, ref xAchse, ref m, ref w);
            Add(2015, 5.54, 5.16, ref xAchse, ref m, ref w);
            Add(2017, 6.35, 6.72, ref xAchse, ref m, ref w);
            Add(2019, 5.35, 6.38, ref xAchse, ref m, ref w);



            // Women are added before men, matching the two preceding sex-split charts.
            ChartVerweildauer.Add(xAchse);

            ChartVerweildauer.Add(w);
            ChartVerweildauer.Add(m);

            #endregion
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Replacing the list discards the constructor's four default bands.
        /// </summary>
        public List<PflegegeldrechnerErgebnisLeistungszuschlag> Leistungszuschlaege {
            get => _leistungszuschlaege;
            set => _leistungszuschlaege = value;
        }

        /// <summary>
        /// HTML text with two paragraphs about the supplement.
        /// </summary>
        public string HinweisLeistungszuschlag => "<p>Ab dem Pflegegrad 2 besteht ein Anspruch auf einen Leistungszuschlag nach § 43c SGB XI in der vollstationären Pflege der sich mit zunehmender Dauer erhöht.</p>" + "<p>Der Zuschlag wird nur auf pflegebedingte Aufwendungen und Ausbildungsumlagen gewährt. Auf Unterkunft und Verpflegung sowie Investitionskosten wird kein Leistungszuschlag gewährt.</p>";

        public eVisibility ZeigeFrageEMRentebeiPflege {
            get => _zeigeFrageEMRentebeiPflege;
            set => _zeigeFrageEMRentebeiPflege = value;
        }
        public eVisibility ZeigeFrageDURentebeiPflege {
            get => _zeigeFrageDURentebeiPflege;
            set => _zeigeFrageDURentebeiPflege = value;
        }

        /// <summary>
        /// Can be replaced by a setter; the constructor only guarantees an initial empty list.
        /// </summary>
        public List<SidebarItemFehler> FehlerListe {
            get => _fehlerListe;
            set => _fehlerListe = value;
        }

        /// <summary>
        /// Plain text holder with no default; it stays null until set.
        /// </summary>
        public string AusgabeTM {
            get => _ausgabeTM;
            set => _ausgabeTM = value;
        }

        /// <summary>
        /// Created empty in the constructor; filled elsewhere through this property or replaced
        /// entirely.
        /// </summary>
        public BarChartDescription DiagrammDatenStationaer {
            get => _diagrammDatenStationaer;
            set => _diagrammDatenStationaer = value;
        }

        public BarChartDescription DiagrammDatenAmbulant {
            get => _diagrammDatenAmbulant;
            set => _diagrammDatenAmbulant = value;
        }

        /// <summary>
        /// Separate visibility objects for the inpatient and home-care result areas, both created
        /// in the constructor.
        /// </summary>
        public PflegegeldrechnerErgebnisVisi StationaerVisi {
            get => _stationaerVisi;
            set => _stationaerVisi = value;
        }
        public PflegegeldrechnerErgebnisVisi AmbulantVisi {
            get => _ambulantVisi;
            set => _ambulantVisi = value;
        }

        public eVisibility ZeigeEMBeruecksichtigenAls {
            get => _zeigeEMBeruecksichtigenAls;
            set => _zeigeEMBeruecksichtigenAls = value;
        }
        public double GesetzlicheEWRRente {
            get => _gesetzlicheEWRRente;
            set => _gesetzlicheEWRRente = value;
        }

        public double GesetzlicheDURente {
            get => _gesetzlicheDURente;
            set => _gesetzlicheDURente = value;
        }

        /// <summary>
        /// Derived on each read from GesetzlicheEWRRente; it has no setter and no backing field.
        /// </summary>
        public eVisibility ZeigeEWRRente {
            get {
                // Exact comparison with 0: an amount of 0 collapses the display, while any other
                // value, including negative ones or tiny fractions like 0.001, shows it.
                if (GesetzlicheEWRRente == 0) {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;

            }
        }

        #region Diagramme

        /// <summary>
        /// The five chart properties are filled by the constructor; setting one replaces the built
        /// chart.
        /// </summary>
        public BarChartDescription ChartPflegebeduerftige {
            get => _chartPflegebeduerftige;
            set => _chartPflegebeduerftige = value;
        }
        public BarChartDescription ChartPflegebeduerftigeNachPS {
            get => _chartPflegebeduerftigeNachPS;
            set => _chartPflegebeduerftigeNachPS = value;
        }

        /// <summary>
        ///     In wie weit pflegebedürftig ist man in den Altersgruppen (Stand: 2021)
        ///     Auf einen Blick und Zeitlicher Vergleich:
        ///     https://www.destatis.de/DE/Themen/Gesellschaft-Umwelt/Gesundheit/Pflege/Methoden/ar-pflege-patienten.html
        ///     https://www.destatis.de/Europa/DE/Thema/BevoelkerungSoziales/Pflegequoten_Pflegebeduerftige.html
        /// </summary>
        public BarChartDescription ChartPflegeQuoten {
            get => _chartPflegeQuoten;
            set => _chartPflegeQuoten = value;
        }
        /// <summary>
        ///     In wie weit eine Demenzerkrankung in den Altersgruppen vorkommen
        ///     https://www.destatis.de/Europa/DE/Thema/BevoelkerungSoziales/Pflegequoten_Pflegebeduerftige.html
        /// </summary>
        public BarChartDescription ChartDemezerkrankungen {
            get => _chartDemezerkrankungen;
            set => _chartDemezerkrankungen = value;
        }

        /// <summary>
        ///     Wie lange die Pflege voraussichtlich - nach Geschlecht getrennt - durchschnittlich dauert.
        /// </summary>
        public BarChartDescription ChartVerweildauer {
            get => _chartVerweildauer;
            set => _chartVerweildauer = value;
        }



        #endregion

        /// <summary>
        /// Detail object for grade 1 inpatient; the ten PG properties follow the same pattern and
        /// are all reset by Clear.
        /// </summary>
        public PflegegeldrechnerErgebnisDetail PG1Stationaer {
            get => _pg1Stationaer;
            set => _pg1Stationaer = value;
        }

        public PflegegeldrechnerErgebnisDetail PG2Stationaer {
            get => _pg2Stationaer;
            set => _pg2Stationaer = value;
        }

        public PflegegeldrechnerErgebnisDetail PG3Stationaer {
            get => _pg3Stationaer;
            set => _pg3Stationaer = value;
        }

        public PflegegeldrechnerErgebnisDetail PG4Stationaer {
            get => _pg4Stationaer;
            set => _pg4Stationaer = value;
        }

        public PflegegeldrechnerErgebnisDetail PG5Stationaer {
            get => _pg5Stationaer;
            set => _pg5Stationaer = value;
        }

        public PflegegeldrechnerErgebnisDetail PG1Ambulant {
            get => _pg1Ambulant;
            set => _pg1Ambulant = value;
        }

        public PflegegeldrechnerErgebnisDetail PG2Ambulant {
            get => _pg2Ambulant;
            set => _pg2Ambulant = value;
        }

        public PflegegeldrechnerErgebnisDetail PG3Ambulant {
            get => _pg3Ambulant;
            set => _pg3Ambulant = value;
        }

        public PflegegeldrechnerErgebnisDetail PG4Ambulant {
            get => _pg4Ambulant;
            set => _pg4Ambulant = value;
        }

        public PflegegeldrechnerErgebnisDetail PG5Ambulant {
            get => _pg5Ambulant;
            set => _pg5Ambulant = value;
        }

        /// <summary>
        /// Text fields without defaults; they stay null until assigned.
        /// </summary>
        public string LeistungenPflegeStationaerText {
            get => _leistungenPflegeStationaerText;
            set => _leistungenPflegeStationaerText = value;
        }

        public string LeistungenPflegeAmbulantText {
            get => _leistungenPflegeAmbulantText;
            set => _leistungenPflegeAmbulantText = value;
        }

        public double SpaltenBreite {
            get => _spaltenBreite;
            set => _spaltenBreite = value;
        }

        /// <summary>
        /// Derived width, always 30 more than SpaltenBreite; e.g. 120 gives 150.
        /// </summary>
        public double SpaltenBreite2 => SpaltenBreite + 30;

        /// <summary>
        /// Stored visibility flag; nothing in this class reads or changes it.
        /// </summary>
        public eVisibility ZeigeSpaltenAb2017 {
            get => _zeigeSpaltenAb2017;
            set => _zeigeSpaltenAb2017 = value;
        }

        public double SpaltenBreiteAbschluss {
            get => _spaltenBreiteAbschluss;
            set => _spaltenBreiteAbschluss = value;
        }

        /// <summary>
        /// Total inpatient cost as set by the calculation; see GesamtkostenGUI for the displayed
        /// sign.
        /// </summary>
        public double Gesamtkosten {
            get => _gesamtkosten;
            set => _gesamtkosten = value;
        }

        /// <summary>
        /// Returns the total with its sign flipped, e.g. a stored 25000 is returned as -25000.
        /// </summary>
        public double GesamtkostenGUI => -Gesamtkosten;

        /// <summary>
        /// Created in the constructor as an empty duration result and replaced or filled by other
        /// code.
        /// </summary>
        public AlterErgebnis GesamtPflegedauer {
            get => _gesamtPflegedauer;
            set => _gesamtPflegedauer = value;
        }

        public double GesamtkostenAmbulant {
            get => _gesamtkostenAmbulant;
            set => _gesamtkostenAmbulant = value;
        }

        /// <summary>
        /// Same negation for the home-care total, e.g. 18000 becomes -18000.
        /// </summary>
        public double GesamtkostenAmbulantGUI => -GesamtkostenAmbulant;

        public AlterErgebnis GesamtPflegedauerAmbulant {
            get => _gesamtPflegedauerAmbulant;
            set => _gesamtPflegedauerAmbulant = value;
        }

        /// <summary>
        /// Resets only the ten detail objects; charts, the error list, totals, durations, texts and
        /// flags keep their current values.
        /// </summary>
        public void Clear() {
            // Throws if any PG property was set to null, because each is dereferenced without a
            // check.
            PG1Ambulant.Clear();
            PG2Ambulant.Clear();
            PG3Ambulant.Clear();
            PG4Ambulant.Clear();
            PG5Ambulant.Clear();
            PG1Stationaer.Clear();
            PG2Stationaer.Clear();
            PG3Stationaer.Clear();
            PG4Stationaer.Clear();
            PG5Stationaer.Clear();
        }

        /// <summary>
        /// Link text holders for the two care types; no default value is assigned.
        /// </summary>
        public string PflegeheimnavigatorLinkStationaer {
            get => _pflegeheimnavigatorLinkStationaer;
            set => _pflegeheimnavigatorLinkStationaer = value;
        }

        public string PflegeheimnavigatorLinkAmbulant {
            get => _pflegeheimnavigatorLinkAmbulant;
            set => _pflegeheimnavigatorLinkAmbulant = value;
        }

        /// <summary>
        /// Stored visibility flag for the Pflegestufe hint; HinweisPflegeTTT reads only the
        /// Pflegegrad flag.
        /// </summary>
        public eVisibility ZeigeHinweisPflegeStufen {
            get => _zeigeHinweisPflegeStufen;
            set => _zeigeHinweisPflegeStufen = value;
        }

        public eVisibility ZeigeHinweisPfegegrade {
            get => _zeigeHinweisPfegegrade;
            set => _zeigeHinweisPfegegrade = value;
        }
        #region Hinweise
        /// <summary>
        /// Fixed disclaimer text returned on every read.
        /// </summary>
        public string WichtigerHinweis => "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags- und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratung wenden Sie sich bitte an Ihren Steuerberater.";
        /// <summary>
        /// Fixed explanation of how the monthly gap is computed, including the days-per-month
        /// conversion factor used there.
        /// </summary>
        public string HinweisBerechnung => "Bei der Berechnung des monatlichen Fehlbetrags wird von den durchschnittlichen Kosten gem. der Pflegestatistik des statistischen Bundesamtes ausgegangen. Eventuell vorhandenes Pflegetagegeld wird mit dem Umrechnungsfaktor (30,437 Tage pro Monat) auf die Lücke angerechnet.";
        /// <summary>
        /// Fixed explanation of the average duration figures.
        /// </summary>
        public string HinweisVerweildauer => "Die durchschnittliche Verweildauer in den einzelnen Pflegestufen beschreibt den Zeitraum in dem bereits die Hälfte der Pflegebedürftigen verstorben ist. Die andere Hälfte bezieht nach diesem Zeitraum noch Leistungen.";

        /// <summary>
        /// Conclusion text assigned from outside; null until set.
        /// </summary>
        public string Fazit {
            get => _fazit;
            set => _fazit = value;
        }

        /// <summary>
        /// Builds an HTML hint on every read, choosing the content from ZeigeHinweisPfegegrade.
        /// </summary>
        public string HinweisPflegeTTT {
            get {
                // Only the exact value Visible selects the grade list: one intro paragraph
                // followed by five list items, one per grade text.
                if (ZeigeHinweisPfegegrade == eVisibility.Visible) {
                    return "<p>" + HinweisPfelgegrade + "<ul>" +
                           "<li>" + HinweisPfelgegrad1 + "</li>" +
                           "<li>" + HinweisPfelgegrad2 + "</li>" +
                           "<li>" + HinweisPfelgegrad3 + "</li>" +
                           "<li>" + HinweisPfelgegrad4 + "</li>" +
                           "<li>" + HinweisPfelgegrad5 + "</li>" +
                           "<ul></p>";
                }
                // Fallback for every other flag value: three paragraphs, one per Pflegestufe text.
                return "<p>" + HinsweisPflegestufe1 + "</p>"
                       + "<p>" + HinsweisPflegestufe2 + "</p>"
                       + "<p>" + HinsweisPflegestufe3 + "</p>";
            }
        }

        /// <summary>
        /// Definition text for Pflegestufe I; it feeds both HinweisPflegeTTT and Tooltip1.
        /// </summary>
        public string HinsweisPflegestufe1 => "Pflegebedürftige der Pflegestufe I (erheblich Pflegebedürftige) sind Personen, die bei der Körperpflege, der Ernährung oder der Mobilität für wenigstens zwei Verrichtungen aus einem oder mehreren Bereichen mindestens einmal täglich der Hilfe bedürfen und zusätzlich mehrfach in der Woche Hilfen bei der hauswirtschaftlichen Versorgung benötigen.";
        /// <summary>
        /// The three tooltips pass the matching Pflegestufe text and the width 70 to
        /// StringHelper.FormatTextBreite and are recomputed on each read.
        /// </summary>
        public string Tooltip1 => StringHelper.FormatTextBreite(HinsweisPflegestufe1, 70);
        public string Tooltip2 => StringHelper.FormatTextBreite(HinsweisPflegestufe2, 70);
        public string Tooltip3 => StringHelper.FormatTextBreite(HinsweisPflegestufe3, 70);

        public string HinsweisPflegestufe2 => "Pflegebedürftige der Pflegestufe II (Schwerpflegebedürftige) sind Personen, die bei der Körperpflege, der Ernährung oder der Mobilität mindestens dreimal täglich zu verschiedenen Tageszeiten der Hilfe bedürfen und zusätzlich mehrfach in der Woche Hilfen bei der hauswirtschaftlichen Versorgung benötigen.";

        /// <summary>
        /// The Stufe III text is built from two concatenated strings, the second covering the
        /// hardship rule.
        /// </summary>
        public string HinsweisPflegestufe3 => "Pflegebedürftige der Pflegestufe III (Schwerstpflegebedürftige) sind Personen, die bei der Körperpflege, der Ernährung oder der Mobilität täglich rund um die Uhr, auch nachts, der Hilfe bedürfen und zusätzlich mehrfach in der Woche Hilfen bei der hauswirtschaftlichen Versorgung benötigen. " +
                                             "Des Weiteren gibt es noch eine so genannte Härtefallregelung. Ein Härtefall kann vorliegen, wenn das Ausmaß der Pflegebedürftigkeit die Stufe III weit übersteigt. In diesem Fall kann die Pflegekasse weitere Leistungen gewähren.";

        /// <summary>
        /// Intro paragraph used only in the Pflegegrad branch of HinweisPflegeTTT.
        /// </summary>
        public string HinweisPfelgegrade => "Ab dem 01.01.2017 wird ein neues Überprüfungsverfahren, das sogenannte neue Begutachtungsassessment (NBA) verwendet. Das NBA arbeitet mit einem Punktesystem und überprüft anhand eines " +
                                            "Fragenkatalogs wie selbstständig ein Antragsteller noch ist. " +
                                            "Je mehr Punkte der Antragsteller zuerkannt bekommt, desto höher ist der Pflegegrad und desto mehr Pflege- und Betreuungsleistungen werden durch die Pflegekasse genehmigt. ";
        /// <summary>
        /// The five grade texts each state a point range, and each range starts where the previous
        /// one ends (12.5, 27, 47.5, 70, 90).
        /// </summary>
        public string HinweisPfelgegrad1 => "Pflegegrad 1: Geringe Beeinträchtigung der Selbständigkeit (12,5 bis unter 27 Punkte)";
        public string HinweisPfelgegrad2 => "Pflegegrad 2: Erhebliche Beeinträchtigung der Selbständigkeit (27 bis unter 47,5 Punkte)";
        public string HinweisPfelgegrad3 => "Pflegegrad 3: Schwere Beeinträchtigung der Selbständigkeit (47,5 bis unter 70 Punkte)";
        public string HinweisPfelgegrad4 => "Pflegegrad 4: Schwerste Beeinträchtigung der Selbständigkeit (70 bis unter 90 Punkte)";
        public string HinweisPfelgegrad5 => "Pflegegrad 5: Schwerste Beeinträchtigung der Selbstständigkeit mit besonderen Anforderungen an die pflegerische Versorgung (90 bis 100 Punkte)";
        #endregion
        #endregion

        #region Private Methods

        /// <summary>
        /// Helper for the duration chart. It appends one year label to the axis and one value each
        /// to the men's and women's series, all with the same tooltip, so the three sequences keep
        /// equal length and matching indices.
        /// </summary>
        private static void Add(int jahr, double maenner, double frauen, ref XAxisTextSequence xAchse, ref BarSequence m, ref BarSequence w) {
            // The tooltip states the year and both durations formatted with two decimals, e.g. for
            // the 2015 call it shows 5.54 for men and 5.16 for women.
            string tooptip = "durchschnittliche Dauer der Pflege in " + jahr + "\r\n\r\nMänner: " + maenner.ToString("0.00") + " Jahre" + "\r\nFrauer: " + frauen.ToString("0.00") + " Jahre";

            // The label is appended before the values, mirroring the order used in the
            // constructor's loops.
            xAchse.Add(jahr.ToString());
            m.Add(maenner, "", tooptip, true);
            w.Add(frauen, "", tooptip, true);
        }

        #endregion
    }

}
