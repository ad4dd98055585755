/*
 * Computes the year-by-year income development for a case and stores it in the Ergebnisse object.
 * It runs the investment calculator's layer comparison on a modified copy of the case and walks
 * the resulting yearly settlements. From each year it builds one bar each for net income, taxes
 * and social-insurance contributions, with a tooltip breakdown. The same loop assigns each year to
 * the working phase (up to and including the retirement start year) or the retirement phase and
 * adds its amounts to separate running sums. After the loop these sums go to the three
 * ErgebnisseEinkommensentwicklungD objects, whose SetzeWerte derives net amounts and percentages.
 */
using System;
using System.Text;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Berechnet die Einkommensentwicklung
    /// </summary>
    public sealed class EinkommensentwicklungRechner
    {
        /// <summary>
        /// Berechnen writes into whatever object Ergebnisse currently holds rather than creating a
        /// new one, so results of a previous call are overwritten in place.
        /// </summary>
        private ErgebnisseEinkommensentwicklung _ergebnisse;

        public EinkommensentwicklungRechner()
        {
            Ergebnisse = new ErgebnisseEinkommensentwicklung();
        }

        /// <summary>
        /// Die Ergebnisse des Rechners
        /// </summary>
        public ErgebnisseEinkommensentwicklung Ergebnisse { get => _ergebnisse; set => _ergebnisse = value; }

        /// <summary>
        /// Starte die Berechnung der Einkommensentwicklung
        /// </summary>
        public void Berechnen(Fall fall)
        {
            // Times the whole calculation; the matching Stop is the last statement of Berechnen.
            MultiStopWatch mssw = new MultiStopWatch("");
            mssw.Start("Setzte Einkomensentwicklung");

            // Duplikat der Fallklasse erzeugen, damit diese nicht verändert wird
            Fall holeKopie = fall.DeepCopy();

            // Ergebnisse des Schichttenvergleichs ermitteln
            holeKopie.EingabenRuhestandsplanung.Einmalanlage = 0;
            // Together with the line above, this zeroes the one-time investment and its yields on
            // the copy, so the layer comparison below runs without them.
            holeKopie.EingabenRuhestandsplanung.RenditeEinmalanlage = 0;
            holeKopie.EingabenRuhestandsplanung.RenditeAuszahlungsphase = 0;
            // The calculator is built from holeKopie, so it sees the zeroed values set above.
            InvestitionsRechner.InvestitionsRechner irEinkommensentwicklung = new Finanzplaner.InvestitionsRechner.InvestitionsRechner(holeKopie);
            // Fills irEinkommensentwicklung.Ergebnis, whose Jahre list, ErstesJahr, LetztesJahr
            // and RentenbeginnJahr drive everything below.
            irEinkommensentwicklung.BerechneSchichtenvergleich();

            // Running totals for years up to and including RentenbeginnJahr. They stay zero when
            // the result has no years, and SetzeWerte below is still called with them.
            double summeESt_Erwerbsphase = 0;
            double summeESt_Soli_Erwerbsphase = 0;
            double summeSoli_Erwerbsphase = 0;
            double summeKIST_Erwerbsphase = 0;
            double summeSVAbgaben_Erwerbsphase = 0;
            double summeKVAN_Erwerbsphase = 0;
            double summeALVAN_Erwerbsphase = 0;
            double summeRVAN_Erwerbsphase = 0;
            double summePVAN_Erwerbsphase = 0;
            double summeBruttoEinnahmen_Erwerbsphase = 0;

            // Running totals for years after RentenbeginnJahr; only the three aggregate figures
            // are tracked, with no tax or insurance breakdown.
            double summeESt_Ruhestandsphase = 0;
            double summeSVAbgaben_Ruhestandsphase = 0;
            double summeBruttoEinnahmen_Ruhestandsphase = 0;


            // With a null or empty Jahre list the chart is skipped and Ergebnisse.Diagramm keeps
            // whatever it held before, while the phase sums are still written as zero.
            if (irEinkommensentwicklung.Ergebnis.Jahre != null)
            {
                if (irEinkommensentwicklung.Ergebnis.Jahre.Count > 0)
                {
                    // The three sequences get one value per year in the same order as the axis
                    // labels, so bar index and year line up.
                    BarChartDescription kypDiagramm = new BarChartDescription();
                    BarSequence kypBarSequenceNetto = new BarSequence("Nettoeinnahmen", BarSequence.eBarSequenceOnlineColor.yellow);
                    BarSequence kypBarSequenceSteuern = new BarSequence("Steuern", BarSequence.eBarSequenceOnlineColor.blue);
                    BarSequence kypBarSequenceSV = new BarSequence("SV-Abgaben", BarSequence.eBarSequenceOnlineColor.orange);
                    XAxisTextSequence kypJahrBeschriftungsliste = new XAxisTextSequence();

                    // Runs over the inclusive range ErstesJahr..LetztesJahr, so Jahre must hold at
                    // least LetztesJahr - ErstesJahr + 1 entries.
                    for (int _jahr = irEinkommensentwicklung.Ergebnis.ErstesJahr; _jahr <= irEinkommensentwicklung.Ergebnis.LetztesJahr; _jahr++)
                    {
                        // Maps the calendar year to a list index by offset; for example,
                        // ErstesJahr 2025 and _jahr 2027 give index 2.
                        GuenstigerpruefungErgebnisse _jahresAbrechnung = irEinkommensentwicklung.Ergebnis.Jahre[_jahr - irEinkommensentwicklung.Ergebnis.ErstesJahr];

                        #region diagramm

                        // The label uses the Jahr stored in the settlement, not the loop counter.
                        int _jahresZahl = _jahresAbrechnung.Jahr;
                        kypJahrBeschriftungsliste.Add(_jahresZahl.ToString());
                        double _balkenLaenge = _jahresAbrechnung.SummeNettoeinnahmenJahr;
                        kypBarSequenceNetto.Add(_balkenLaenge, "", "Nettoeinnahmen in " + _jahresZahl.ToString() + ": " + _balkenLaenge.toEuroString(), false);
                        _balkenLaenge = _jahresAbrechnung.SummeSteuernJahr;
                        string _tooltipText = "";

                        // Each tax component is listed only when nonzero, and each line ends with
                        // \r\n.
                        if (_jahresAbrechnung.ErgebnisJahr.ESt != 0)
                        {
                            _tooltipText += "Einkommensteuer: " + _jahresAbrechnung.ErgebnisJahr.ESt.toEuroString() + "\r\n";
                        }

                        // When part of the income tax falls on extraordinary income, ESt is split
                        // into a regular-tariff share and the ESt5telR share. For example, ESt
                        // 12000 and ESt5telR 3000 give lines of 9000 and 3000, followed by a blank
                        // line.
                        if (_jahresAbrechnung.ErgebnisJahr.ESt5telR != 0)
                        {
                            _tooltipText += " - Einkommensteuer (nach " + SteuerTabelleConverter.ConvertToTarifString(_jahresAbrechnung.ErgebnisJahr.SteuerTabelle) + "): " + (_jahresAbrechnung.ErgebnisJahr.ESt - _jahresAbrechnung.ErgebnisJahr.ESt5telR).toEuroString() + "\r\n";
                            _tooltipText += " - Einkommensteuer (Außerordentliche Einkünfte): " + (_jahresAbrechnung.ErgebnisJahr.ESt5telR).toEuroString() + "\r\n\r\n";
                        }

                        if (_jahresAbrechnung.ErgebnisJahr.Soli != 0)
                        {
                            _tooltipText += "Solidaritätszuschlag: " + _jahresAbrechnung.ErgebnisJahr.Soli.toEuroString() + "\r\n";
                        }

                        if (_jahresAbrechnung.ErgebnisJahr.KiSt != 0)
                        {
                            _tooltipText += "Kirchensteuer: " + _jahresAbrechnung.ErgebnisJahr.KiSt.toEuroString() + "\r\n";
                        }

                        // Drops the last two characters (the final \r\n) and prefixes two line
                        // breaks so the breakdown sits below the tooltip's headline. An empty
                        // breakdown leaves only the headline.
                        if (_tooltipText.Length > 0)
                        {
                            _tooltipText = _tooltipText.Substring(0, _tooltipText.Length - 2);
                            _tooltipText = "\r\n\r\n" + _tooltipText;
                        }

                        kypBarSequenceSteuern.Add(_balkenLaenge, "", "Steuern in " + _jahresZahl.ToString() + ": " + _balkenLaenge.toEuroString() + _tooltipText, true);


                        _tooltipText = "";
                        // The SV tooltip is rebuilt from empty, and the customer's lines always
                        // come first.
                        BalkenSVTooltip(eZuordnung.Kunde, ref _jahresAbrechnung, ref _tooltipText);

                        // Partner lines are added to the tooltip only for two-person family
                        // states.
                        if (FamilienstandConverter.is2Personen(holeKopie.Familienstand))
                        {
                            BalkenSVTooltip(eZuordnung.Partner, ref _jahresAbrechnung, ref _tooltipText);
                        }

                        if (_tooltipText.Length > 0)
                        {
                            _tooltipText = _tooltipText.Substring(0, _tooltipText.Length - 2);
                            _tooltipText = "\r\n\r\n" + _tooltipText;
                        }

                        _balkenLaenge = _jahresAbrechnung.Sozialversicherungsabgaben;
                        kypBarSequenceSV.Add(_balkenLaenge, "", "SV-Abgaben in " + _jahresZahl.ToString() + ": " + _balkenLaenge.toEuroString() + _tooltipText, false);


                        #endregion

                        // The retirement start year itself counts as working phase because of <=.
                        if (_jahr <= irEinkommensentwicklung.Ergebnis.RentenbeginnJahr)
                        {
                            #region Erwerbsphase

                            // summeESt_Erwerbsphase collects the tax including Soli and KiSt and
                            // feeds SummeSteuern through SetzeWerte; summeESt_Soli_Erwerbsphase
                            // collects ESt alone and ends up in SummeEinkommensteuer.
                            summeESt_Erwerbsphase += _jahresAbrechnung.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist;
                            summeESt_Soli_Erwerbsphase += _jahresAbrechnung.ErgebnisJahr.ESt;
                            summeSoli_Erwerbsphase += _jahresAbrechnung.ErgebnisJahr.Soli;
                            summeKIST_Erwerbsphase += _jahresAbrechnung.ErgebnisJahr.KiSt;



                            summeSVAbgaben_Erwerbsphase += _jahresAbrechnung.Sozialversicherungsabgaben;
                            // These sums add the Kunde and Partner fields regardless of family
                            // state, so Partner must be non-null. Health and care use the AN
                            // fields here, while the bar tooltip uses Krankenversicherung and
                            // Pflegeversicherung.
                            summeKVAN_Erwerbsphase += _jahresAbrechnung.Kunde.KrankenversicherungAN + _jahresAbrechnung.Partner.KrankenversicherungAN;
                            summeALVAN_Erwerbsphase += _jahresAbrechnung.Kunde.Arbeitslosenversicherung + _jahresAbrechnung.Partner.Arbeitslosenversicherung;
                            summeRVAN_Erwerbsphase += _jahresAbrechnung.Kunde.Rentenversicherung + _jahresAbrechnung.Partner.Rentenversicherung;
                            summePVAN_Erwerbsphase += _jahresAbrechnung.Kunde.PflegeversicherungAN + _jahresAbrechnung.Partner.PflegeversicherungAN;
                            summeBruttoEinnahmen_Erwerbsphase += _jahresAbrechnung.SummeBruttoeinnahmenJahr;

                            #endregion
                        }
                        else
                        {
                            #region Ruhestandsphase

                            // The retirement phase only accumulates the three totals passed to
                            // SetzeWerte.
                            summeESt_Ruhestandsphase += _jahresAbrechnung.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist;
                            summeSVAbgaben_Ruhestandsphase += _jahresAbrechnung.Sozialversicherungsabgaben;
                            summeBruttoEinnahmen_Ruhestandsphase += _jahresAbrechnung.SummeBruttoeinnahmenJahr;

                            #endregion
                        }


                    }



                    kypDiagramm.Add(kypBarSequenceNetto);
                    kypDiagramm.Add(kypBarSequenceSteuern);
                    kypDiagramm.Add(kypBarSequenceSV);
                    kypDiagramm.Add(kypJahrBeschriftungsliste);

                    // Called after all sequences and labels are added, so both calls work on the
                    // complete chart.
                    kypDiagramm.RemoveEmptyStuff();
                    kypDiagramm.CalculateVerticalValuesList();
                    kypDiagramm.Headline = new ChartHeadline("Jahres - Nettoeinnahmen nach Steuern und SV");
                    Ergebnisse.Diagramm = kypDiagramm;

                }
            }



            #region Erwerbsphase

            // SetzeWerte comes first because it sets the rounded totals, the net amount and the
            // percentages. The breakdown values assigned afterward are stored unrounded.
            Ergebnisse.Erwerbsphase.SetzeWerte(summeBruttoEinnahmen_Erwerbsphase, summeESt_Erwerbsphase, summeSVAbgaben_Erwerbsphase, "Summe bis Ruhestandsbeginn in " + irEinkommensentwicklung.Ergebnis.RentenbeginnJahr.ToString());
            Ergebnisse.Erwerbsphase.SummeEinkommensteuer = summeESt_Soli_Erwerbsphase;
            Ergebnisse.Erwerbsphase.SummeSoli = summeSoli_Erwerbsphase;
            Ergebnisse.Erwerbsphase.SummeKirchensteuer = summeKIST_Erwerbsphase;
            Ergebnisse.Erwerbsphase.SummeRentenversicherung = summeRVAN_Erwerbsphase;
            Ergebnisse.Erwerbsphase.SummeArbeitslosenversicherung = summeALVAN_Erwerbsphase;
            Ergebnisse.Erwerbsphase.SummeKrankenversicherung = summeKVAN_Erwerbsphase;
            Ergebnisse.Erwerbsphase.SummePflegeversicherung = summePVAN_Erwerbsphase;

            #endregion

            #region Ruhestandsphase

            // Berechnen assigns none of the breakdown properties for this phase.
            Ergebnisse.Ruhestandsphase.SetzeWerte(summeBruttoEinnahmen_Ruhestandsphase, summeESt_Ruhestandsphase, summeSVAbgaben_Ruhestandsphase, "Summe ab Ruhestandsbeginn in " + irEinkommensentwicklung.Ergebnis.RentenbeginnJahr.ToString());

            #endregion

            #region Summe
            // The total adds the unrounded phase sums and is rounded once inside SetzeWerte. It
            // can therefore differ from the sum of the rounded phase totals: phase values 0.4 and
            // 0.4 round to 0 and 0, but their total 0.8 rounds to 1.
            Ergebnisse.Summe.SetzeWerte(summeBruttoEinnahmen_Erwerbsphase + summeBruttoEinnahmen_Ruhestandsphase, summeESt_Erwerbsphase + summeESt_Ruhestandsphase, summeSVAbgaben_Erwerbsphase + summeSVAbgaben_Ruhestandsphase, "Gesamtsumme");
            #endregion


            mssw.Stop();
        }

        /// <summary>
        /// Appends one line per nonzero pension, health, care and unemployment contribution of the
        /// chosen person, each labelled through ZuordnungsConverter and ended with \r\n, which the
        /// caller trims. Any value other than Kunde selects the Partner.
        /// </summary>
        private static void BalkenSVTooltip(eZuordnung quelle, ref GuenstigerpruefungErgebnisse jahresAbrechnung, ref string balkenTooltipText)
        {
            GuenstigerpruefungErgebnisPerson person = quelle == eZuordnung.Kunde ? jahresAbrechnung.Kunde : jahresAbrechnung.Partner;
            if (person.Rentenversicherung != 0)
            {
                balkenTooltipText += "Rentenversicherung (" + ZuordnungsConverter.Convert(quelle) + "): " + person.Rentenversicherung.toEuroString() + "\r\n";
            }

            if (person.Krankenversicherung != 0)
            {
                balkenTooltipText += "Krankenversicherung (" + ZuordnungsConverter.Convert(quelle) + "): " + person.Krankenversicherung.toEuroString() + "\r\n";
            }

            if (person.Pflegeversicherung != 0)
            {
                balkenTooltipText += "Pflegeversicherung (" + ZuordnungsConverter.Convert(quelle) + "): " + person.Pflegeversicherung.toEuroString() + "\r\n";
            }

            if (person.Arbeitslosenversicherung != 0)
            {
                balkenTooltipText += "Arbeitslosenversicherung (" + ZuordnungsConverter.Convert(quelle) + "): " + person.Arbeitslosenversicherung.toEuroString() + "\r\n";
            }
        }
    }
}
