/*
 * Works out, by headcount group, what an employer pays as subsidies on staff conversion amounts
 * and what it saves in social-insurance contributions and taxes, both yearly and over a chosen
 * number of years. GehaltsrechnerAG holds one GehaltsrechnerAGEingaben and one
 * GehaltsrechnerAGErgebnisse. Berechnen reads the inputs and the rates and ceilings for the Fall's
 * forecast year from Rechengroessen. It then fills the result figures and texts, builds a bar
 * chart through CreateDiagramm, and writes an HTML summary. CreateDiagramm reads figures Berechnen
 * has already stored, so it must run after them. GehaltsrechnerAGEingaben is a view model whose
 * setters pass values through MinMaxHelper and notify only on a real change.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using System;
using System.Linq;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnisse holds nothing meaningful until Berechnen is called; Berechnen uses whatever
    /// Eingaben and Ergebnisse instances the properties hold at call time.
    /// </summary>
    public sealed class GehaltsrechnerAG
    {
        #region Felder

        private GehaltsrechnerAGEingaben _eingaben;
        private GehaltsrechnerAGErgebnisse _ergebnisse;
        /// <summary>
        /// Only Prognosedatum is read from the Fall; its year selects every rate and ceiling, and
        /// the care-insurance rate takes the full date.
        /// </summary>
        private Fall _fall;

        #endregion Felder

        #region Konstruktor

        /// <summary>
        /// fall is stored without a null check, and Berechnen reads _fall.Prognosedatum first, so a
        /// null Fall fails there.
        /// </summary>
        public GehaltsrechnerAG(Fall fall)
        {
            Eingaben = new GehaltsrechnerAGEingaben();
            Ergebnisse = new GehaltsrechnerAGErgebnisse();
            _fall = fall;
        }

        #endregion Konstruktor

        #region Eigenschaften

        public GehaltsrechnerAGEingaben Eingaben { get => _eingaben; set => _eingaben = value; }
        public GehaltsrechnerAGErgebnisse Ergebnisse { get => _ergebnisse; set => _ergebnisse = value; }

        #endregion Eigenschaften

        #region Methoden

        public void Berechnen()
        {
            int jahr = _fall.Prognosedatum.Year;
            // Rechengroessen returns these rates in percent; dividing by 100 and halving gives the
            // employer half as a fraction, e.g. a rate of 18.6 becomes 0.093.
            double RV_Satz = Rechengroessen.RV_Satz(jahr) * 0.5 / 100;
            double ALV_Satz = Rechengroessen.ALV_Satz(jahr) * 0.5 / 100;
            // Unlike the other rates, Rechengroessen.KV_Satz is used as a fraction, so it is only halved
            // here. The explanatory text multiplies it by 100 for display.
            double KV_Satz = Rechengroessen.KV_Satz(jahr, true) * 0.5;
            // Requested with eBeitragsanteil.AG, so this is already the employer share and is only
            // turned from percent into a fraction.
            double PV_Satz = Rechengroessen.PV_Satz(_fall.Prognosedatum, eBundesland.NordrheinWestfalen, false, eBeitragsanteil.AG) / 100;
            // The U3 levy is used in full, not halved.
            double U3_Satz = Rechengroessen.UmlageSatzU3(jahr) / 100;
            double BBG_SV = Rechengroessen.BBG_zur_SV(jahr, eBundesland.West);
            // Monthly cap on the amount that counts for savings: 4 % of the yearly ceiling spread
            // over 12 months, e.g. 90,000 × 0.04 / 12 = 300.
            double AN_Beitrag = (BBG_SV * 0.04) / 12;



            // Yearly subsidy per group = (fixed monthly amount + average conversion amount ×
            // percent / 100) × headcount × 12. With the defaults: (0 + 100 × 15 / 100) = 15 per
            // month, × 10 staff × 12 = 1,800 a year. Each Dauer value multiplies this by
            // Betrachtungszeitraum.
            Ergebnisse.Gruppe1SummeAgZuschuss = ((Eingaben.Gruppe1AGZuschuss + Eingaben.DurchschnittlicherUmwandlungsbetrag_Unter_BBG_KV * Eingaben.Gruppe1AGZuschussProzent / 100)) * Eingaben.AnzahlMitarbeiter_Unter_BBGKV * 12;
            Ergebnisse.Gruppe1SummeAgZuschussDauer = Ergebnisse.Gruppe1SummeAgZuschuss * Eingaben.Betrachtungszeitraum;
            Ergebnisse.Gruppe2SummeAgZuschuss = ((Eingaben.Gruppe2AGZuschuss + Eingaben.DurchschnittlicherUmwandlungsbetrag_Unter_BBG_RV * Eingaben.Gruppe2AGZuschussProzent / 100)) * Eingaben.AnzahlMitarbeiter_Unter_BBGRV * 12;
            Ergebnisse.Gruppe2SummeAgZuschussDauer = Ergebnisse.Gruppe2SummeAgZuschuss * Eingaben.Betrachtungszeitraum;
            // Group 3 uses the over-ceiling amount and AnzahlMitarbeiter_Ueber_BBGRV; it gets a
            // subsidy but no savings line below.
            Ergebnisse.Gruppe3SummeAgZuschuss = ((Eingaben.Gruppe3AGZuschuss + Eingaben.DurchschnittlicherUmwandlungsbetrag_Ueber_BBG_RV * Eingaben.Gruppe3AGZuschussProzent / 100)) * Eingaben.AnzahlMitarbeiter_Ueber_BBGRV * 12;
            Ergebnisse.Gruppe3SummeAgZuschussDauer = Ergebnisse.Gruppe3SummeAgZuschuss * Eingaben.Betrachtungszeitraum;
            // Staff under the health-insurance ceiling save all five employer shares. The
            // converted amount counts only up to AN_Beitrag, so with a 300 cap an average of 400
            // counts as 300.
            Ergebnisse.Ersparnis_AN_unter_BBG_KV = (RV_Satz + ALV_Satz + KV_Satz + PV_Satz + U3_Satz) * 12 * Math.Min(Eingaben.DurchschnittlicherUmwandlungsbetrag_Unter_BBG_KV, AN_Beitrag) * Eingaben.AnzahlMitarbeiter_Unter_BBGKV;
            Ergebnisse.Ersparnis_AN_unter_BBG_KV_Gesamt = Ergebnisse.Ersparnis_AN_unter_BBG_KV * Eingaben.Betrachtungszeitraum;
            // Staff between the two ceilings save only pension, unemployment and U3 shares,
            // because KV and PV are left out of this sum.
            Ergebnisse.Ersparnis_AN_unter_BBG_RV = (RV_Satz + ALV_Satz + U3_Satz) * 12 * Math.Min(Eingaben.DurchschnittlicherUmwandlungsbetrag_Unter_BBG_RV, AN_Beitrag) * Eingaben.AnzahlMitarbeiter_Unter_BBGRV;
            Ergebnisse.Ersparnis_AN_unter_BBG_RV_Gesamt = Ergebnisse.Ersparnis_AN_unter_BBG_RV * Eingaben.Betrachtungszeitraum;
            // Only the two groups below the pension ceiling feed ErsparnisGesamt.
            Ergebnisse.ErsparnisGesamt = Ergebnisse.Ersparnis_AN_unter_BBG_KV + Ergebnisse.Ersparnis_AN_unter_BBG_RV;
            Ergebnisse.ErsparnisGesamtDauer = Ergebnisse.ErsparnisGesamt * Eingaben.Betrachtungszeitraum;
            Ergebnisse.SummeAGZuschuesse = Ergebnisse.Gruppe1SummeAgZuschuss + Ergebnisse.Gruppe2SummeAgZuschuss + Ergebnisse.Gruppe3SummeAgZuschuss;
            // Same sum as SummeAGZuschuesse, multiplied by the number of years.
            Ergebnisse.SummeAGZuschuesseGeamt = ((Ergebnisse.Gruppe1SummeAgZuschuss + Ergebnisse.Gruppe2SummeAgZuschuss + Ergebnisse.Gruppe3SummeAgZuschuss)) * Eingaben.Betrachtungszeitraum;

            // The same monthly cap as AN_Beitrag, plus 150.
            Ergebnisse.MaxAGBeitrag = Rechengroessen.BBG_zur_SV(jahr, eBundesland.West) * 0.04 / 12 + 150;

            // Tax savings are worked out only for positive subsidies. Otherwise all three figures
            // are set to zero, so nothing from an earlier call remains.
            if (Ergebnisse.SummeAGZuschuesse > 0)
            {
                // Trade-tax saving = subsidies × 0.035 × Hebesatz / 100, rounded to cents; 10,000
                // at a Hebesatz of 400 gives 1,400.00.
                Ergebnisse.GewerbesteuerErsparnis = Math.Round((Ergebnisse.SummeAGZuschuesse * 0.035 * Eingaben.Hebesatz / 100), 2);
                if (Eingaben.Rechtsform == eRechtsform.Kapitalgesellschaft)
                {
                    // Only a Kapitalgesellschaft gets this saving, e.g. 10,000 × 0.15 × 1.055 =
                    // 1,582.50.
                    Ergebnisse.KoerperschaftssteuerErsparnis = Math.Round((Ergebnisse.SummeAGZuschuesse * 0.15 * 1.055), 2);
                }
                else
                {
                    Ergebnisse.KoerperschaftssteuerErsparnis = 0;
                }
                // Yearly net outlay after both tax savings, e.g. 10,000 − 1,400 − 1,582.50 =
                // 7,017.50.
                Ergebnisse.AGNettoAufwand = Ergebnisse.SummeAGZuschuesse - Ergebnisse.GewerbesteuerErsparnis - Ergebnisse.KoerperschaftssteuerErsparnis;
            }
            else
            {
                Ergebnisse.GewerbesteuerErsparnis = 0;
                Ergebnisse.KoerperschaftssteuerErsparnis = 0;
                Ergebnisse.AGNettoAufwand = 0;
            }
            // The "#,000" format prints at least three digits plus group separators.
            Ergebnisse.GewerbesteuerersparnisText = "Gewerbesteuerersparnis (3,5 x " + Eingaben.Hebesatz.ToString("#,000") + "%)";
            // Steuerersparnisse is a whole-period total, unlike the two yearly tax figures it is
            // built from.
            Ergebnisse.Steuerersparnisse = (Ergebnisse.GewerbesteuerErsparnis + Ergebnisse.KoerperschaftssteuerErsparnis) * Eingaben.Betrachtungszeitraum;

            // The explanation is built only when there is some tax saving; otherwise it is an
            // empty string.
            if (Ergebnisse.Steuerersparnisse != 0)
            {
                string txt = "Die Summe der Steuerersparnisse ergibt sich aus ";
                if (Ergebnisse.GewerbesteuerErsparnis != 0)
                {
                    txt = txt + " der Ersparnis der Gewerbesteuer von " + Ergebnisse.GewerbesteuerErsparnis.toEuroString();
                }
                if (Ergebnisse.KoerperschaftssteuerErsparnis != 0)
                {
                    txt = txt + " und der Ersparnis aus Körperschaftsteuer von " + Ergebnisse.KoerperschaftssteuerErsparnis.toEuroString();
                }

                txt = txt + " p. a.. Über den Betrachtungszeitraum von " + Eingaben.Betrachtungszeitraum.ToString() + " Jahren ergibt sich eine Gesamtersparnis von " + Ergebnisse.Steuerersparnisse.toEuroString() + " ";
                // When the trade-tax saving is nonzero, these two blocks append exactly one
                // breakdown: both yearly terms if corporate tax also applies, or else the
                // trade-tax term alone. With no trade-tax saving, no breakdown is added.
                if (Ergebnisse.GewerbesteuerErsparnis != 0)
                {
                    if (Ergebnisse.KoerperschaftssteuerErsparnis != 0)
                    {
                        txt = txt + " ((" + Ergebnisse.GewerbesteuerErsparnis.toEuroString() + " + " + Ergebnisse.KoerperschaftssteuerErsparnis.toEuroString() + ") x " + Eingaben.Betrachtungszeitraum.ToString() + " Jahre).";
                    }
                }

                if (Ergebnisse.GewerbesteuerErsparnis != 0)
                {
                    if (Ergebnisse.KoerperschaftssteuerErsparnis == 0)
                    {
                        txt = txt + " (" + Ergebnisse.GewerbesteuerErsparnis.toEuroString() + " x " + Eingaben.Betrachtungszeitraum.ToString() + " Jahre).";
                    }
                }
                Ergebnisse.SteuerersparnisseText = txt;
            }
            else
            {
                Ergebnisse.SteuerersparnisseText = "";
            }



            // Yearly ceilings are divided by 12 so the labels show monthly gross limits.
            Ergebnisse.Beschriftung_AN_Unter_BBG_KV = "Mitarbeiter unter Beitragsbemessungsgrenze zur Krankenversicherung (Brutto < " + (Rechengroessen.BBG_zur_KV(jahr) / 12).toEuroString() + " mtl.)";
            Ergebnisse.Beschriftung_AN_Unter_BBG_RV = "Mitarbeiter über der Beitragsbemessungsgrenze zur Krankenversicherung und unter der Beitragsbemessungsgrenze zur Rentenversicherung (Brutto zwischen " + (Rechengroessen.BBG_zur_KV(jahr) / 12).toEuroString() + " und " + (Rechengroessen.BBG_zur_SV(jahr, eBundesland.NordrheinWestfalen) / 12).toEuroString() + " mtl.)";
            Ergebnisse.Beschriftung_AN_Ueber_BBG_RV = "Mitarbeiter über der Beitragsbemessungsgrenze zur Rentenversicherung (Brutto > " + (Rechengroessen.BBG_zur_SV(jahr, eBundesland.NordrheinWestfalen) / 12).toEuroString() + ")";
            Ergebnisse.BeschriftungDauer = "Hochrechnung der SV-Ersparnis auf " + Eingaben.Betrachtungszeitraum.ToString() + " Jahre";
            Ergebnisse.BeschriftungAGZuschuss = "Summe der AG-Zuschüssse in " + Eingaben.Betrachtungszeitraum.ToString() + " Jahre";
            Ergebnisse.HinweisAG = "Es handelt sich um eine steuerlich vereinfachte Darstellung und ersetzt nicht die für den Einzelfall erforderliche steuerliche Beratung. Die vereinfachte Darstellung geht von einem ausgeschöpften Freibetrag für die Gewerbesteuer aus. Die Gewerbesteuer wird aus der Steuermesszahl von 3,5 und dem Hebesatz von " + Eingaben.Hebesatz.ToString("#,##0") + "% ermittelt.";
            // The listed rates are the full percentages, with KV multiplied by 100 to match the
            // others. The closing total sums the employer fractions computed above, times 100.
            Ergebnisse.HinweisBerechnung1 = "Die SV-Ersparnis wird aus folgenden Komponenten berechnet: Rentenversicherung " + Rechengroessen.RV_Satz(jahr).toProzentString() + ", Arbeitslosenversicherung " + Rechengroessen.ALV_Satz(jahr).toProzentString() + ", Krankenversicherung " + (Rechengroessen.KV_Satz(jahr, true) * 100).toProzentString() + ", Pflegeversicherung " + (Rechengroessen.PV_Satz(new DateTime(jahr, 1, 1), eBundesland.NordrheinWestfalen, false, eBeitragsanteil.Gesamt)).toProzentString() + ", Umlagesatz U3 (Insolvenzgeldumlage) " + Rechengroessen.UmlageSatzU3(jahr).toProzentString() + ". Der Arbeitgeber trägt die Hälfte dieser Aufwendungen (außer Insolvenzgeldumlage). In Summe sind dies " + ((RV_Satz + ALV_Satz + KV_Satz + PV_Satz + U3_Satz) * 100).ToString("0.00#") + "%.";
            // Same text for the group between the ceilings, without KV and PV.
            Ergebnisse.HinweisBerechnung2 = "Die SV-Ersparnis wird aus folgenden Komponenten berechnet: Rentenversicherung " + Rechengroessen.RV_Satz(jahr).toProzentString() + ", Arbeitslosenversicherung " + Rechengroessen.ALV_Satz(jahr).toProzentString() + ", Umlagesatz U3 (Insolvenzgeldumlage) " + Rechengroessen.UmlageSatzU3(jahr).toProzentString() + ". Der Arbeitgeber trägt die Hälfte dieser Aufwendungen (außer Insolvenzgeldumlage). In Summe sind dies " + ((RV_Satz + ALV_Satz  + U3_Satz) * 100).ToString("0.00#") + "%.";
            // CreateDiagramm reads SummeAGZuschuesseGeamt, ErsparnisGesamtDauer and
            // Steuerersparnisse, so this call has to stay after they are set.
            CreateDiagramm();

            // Positive means the subsidies over the period exceed SV and tax savings; exactly zero
            // is reported as a burden of zero.
            double nettoDifferenz = Ergebnisse.SummeAGZuschuesseGeamt - Ergebnisse.ErsparnisGesamtDauer - Ergebnisse.Steuerersparnisse;


            // Fazit is an HTML paragraph whose list shows only the nonzero parts, ordered so that
            // it reads as a subtraction down to the net figure.
            string Fazit = "<p>Über einen Zeitraum von " + Eingaben.Betrachtungszeitraum.ToString() + " Jahren ergibt sich in Summe ";

            if (nettoDifferenz >= 0)
            {
                Fazit = Fazit + "eine Nettobelastung von " + nettoDifferenz.toEuroString() + ". Diese setzt sich zusammen aus:<ul>";
                if (Ergebnisse.SummeAGZuschuesseGeamt > 0)
                {
                    Fazit = Fazit + "<li>Summe der Arbeitgeberzuschüsse " + Ergebnisse.SummeAGZuschuesseGeamt.toEuroString() + "</li>";
                }

                if (Ergebnisse.ErsparnisGesamtDauer > 0)
                {
                    Fazit = Fazit + "<li>abzgl. Summe der SV-Ersparnisse " + Ergebnisse.ErsparnisGesamtDauer.toEuroString() + "</li>";
                }

                if (Ergebnisse.Steuerersparnisse > 0)
                {
                    Fazit = Fazit + "<li>abzgl. Summe der Steuerersparnisse " + Ergebnisse.Steuerersparnisse.toEuroString() + "</li>";
                }
            }
            else
            {
                // Math.Abs turns the negative difference into the surplus amount shown.
                Fazit = Fazit + "ein Nettoüberschuss von " + Math.Abs(nettoDifferenz).toEuroString() + ". Dieser setzt sich zusammen aus:<ul>";

                if (Ergebnisse.ErsparnisGesamtDauer > 0)
                {
                    Fazit = Fazit + "<li>Summe der SV-Ersparnisse " + Ergebnisse.ErsparnisGesamtDauer.toEuroString() + "</li>";
                }

                // This tests the yearly tax savings, while the listed amount is the period total.
                if ((Ergebnisse.GewerbesteuerErsparnis + Ergebnisse.KoerperschaftssteuerErsparnis) > 0)
                {
                    Fazit = Fazit + "<li>Summe der Steuerersparnisse " + Ergebnisse.Steuerersparnisse.toEuroString() + "</li>";
                }

                if (Ergebnisse.SummeAGZuschuesseGeamt > 0)
                {
                    Fazit = Fazit + "<li>abzgl. Summe der Arbeitgeberzuschüsse " + Ergebnisse.SummeAGZuschuesseGeamt.toEuroString() + "</li>";
                }
            }
            Fazit = Fazit + "</ul></p>";

            Ergebnisse.Fazit = Fazit;
        }

        /// <summary>
        /// Builds a two-column chart. The first column holds the period's subsidies, and the second
        /// splits them into SV savings, tax savings and net burden. The net difference goes into
        /// the surplus series of column one when savings exceed subsidies, or into the burden
        /// series of column two otherwise, so both columns sum to the same total. Example:
        /// subsidies 36,000 with savings 20,000 + 10,000 gives a burden of 6,000 in column two.
        /// </summary>
        private void CreateDiagramm()
        {
            // Same formula as in Berechnen, recomputed from the stored results.
            double nettoDifferenz = Ergebnisse.SummeAGZuschuesseGeamt - Ergebnisse.ErsparnisGesamtDauer - Ergebnisse.Steuerersparnisse;
            BarSequence seqGesamtAGZuschussZeitraum = new BarSequence("AG Zuschüsse", Finanzplaner.Allgemein.Charts.BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence seqSummeSVErsparnisDauer = new BarSequence("SV Ersparnisse", Finanzplaner.Allgemein.Charts.BarSequence.eBarSequenceOnlineColor.orange);
            BarSequence seqSteuerErsparnis = new BarSequence("Steuerersparnisse", Finanzplaner.Allgemein.Charts.BarSequence.eBarSequenceOnlineColor.yellow);
            BarSequence seqNettoDifferenzeSteuerUeberschuss = new BarSequence("Nettoüberschuss", Finanzplaner.Allgemein.Charts.BarSequence.eBarSequenceOnlineColor.green);
            BarSequence seqNettoDifferenzeSteuerVerlust = new BarSequence("Nettobelastung", Finanzplaner.Allgemein.Charts.BarSequence.eBarSequenceOnlineColor.red);
            // Values are positional: each series gets one value per x-axis text, in the order the
            // texts are added, so every series is given exactly two values.
            XAxisTextSequence xTextsBarchart = new XAxisTextSequence();

            xTextsBarchart.Add("AG Zuschüsse");
            seqGesamtAGZuschussZeitraum.Add(Ergebnisse.SummeAGZuschuesseGeamt);

            if (nettoDifferenz < 0)
            {
                seqNettoDifferenzeSteuerUeberschuss.Add(Math.Abs(nettoDifferenz));
            }
            else
            {
                seqNettoDifferenzeSteuerUeberschuss.Add(0);
            }

            // Zeros keep these series aligned with the first column.
            seqSummeSVErsparnisDauer.Add(0);
            seqSteuerErsparnis.Add(0);
            seqNettoDifferenzeSteuerVerlust.Add(0);

            // Second column: SV savings and tax savings, plus the burden when the difference is
            // not negative.
            xTextsBarchart.Add("Aufteilung");
            seqGesamtAGZuschussZeitraum.Add(0);


            seqSummeSVErsparnisDauer.Add(Ergebnisse.ErsparnisGesamtDauer);
            seqSteuerErsparnis.Add(Ergebnisse.Steuerersparnisse);
            seqNettoDifferenzeSteuerUeberschuss.Add(0);
            if (nettoDifferenz >= 0)
            {
                seqNettoDifferenzeSteuerVerlust.Add(nettoDifferenz);
            }
            else
            {
                seqNettoDifferenzeSteuerVerlust.Add(0);
            }



            // RemoveEmptyStuff and CalculateVerticalValuesList are called only after all texts and
            // series have been added.
            BarChartDescription bar = new BarChartDescription();
            bar.Headline.Title = "Betrachtung auf " + Eingaben.Betrachtungszeitraum.ToString() + " Jahre";


            bar.Add(xTextsBarchart);
            bar.Add(seqGesamtAGZuschussZeitraum);
            bar.Add(seqSummeSVErsparnisDauer);
            bar.Add(seqSteuerErsparnis);
            bar.Add(seqNettoDifferenzeSteuerVerlust);
            bar.Add(seqNettoDifferenzeSteuerUeberschuss);
            bar.RemoveEmptyStuff();
            bar.CalculateVerticalValuesList();
            Ergebnisse.Diagramm = bar;
        }

        #endregion Methoden
    }

    /// <summary>
    /// Field initializers give the starting inputs; the constructor then replaces two of them.
    /// </summary>
    public sealed class GehaltsrechnerAGEingaben : ViewModelBase
    {
        #region Felder

        private int _anzahlMitarbeiter_Unter_BBGKV = 10;
        private double _durchschnittlicherUmwandlungsbetrag_Unter_BBG_KV = 100;
        private int _anzahlMitarbeiter_Unter_BBGRV = 5;
        private double _durchschnittlicherUmwandlungsbetrag_Ueber_BBG_RV = 242;
        private double _durchschnittlicherUmwandlungsbetrag_Unter_BBG_RV = 242;
        private int _anzahlMitarbeiter_Ueber_BBGRV;
        private double _gruppe1AGZuschuss;
        private double _gruppe1AGZuschussProzent = 15;
        private double _gruppe2AGZuschuss = 15;
        private double _gruppe2AGZuschussProzent;
        private double _gruppe3AGZuschuss;
        private double _gruppe3AGZuschussProzent;
        private int _betrachtungszeitraum = 20;
        private double _agBeitrag = 242;
        private eRechtsform _rechtsform = eRechtsform.Kapitalgesellschaft;
        /// <summary>
        /// A percentage; Berechnen uses it as Hebesatz / 100 in the trade-tax formula.
        /// </summary>
        private double _hebesatz = 400;

        #endregion Felder

        public GehaltsrechnerAGEingaben()
        {
            // Both pension-ceiling averages start at 4 % of the current calendar year's ceiling
            // divided by 12, replacing the 242 initializers. This uses today's year, not the
            // forecast year Berechnen uses.
            _durchschnittlicherUmwandlungsbetrag_Unter_BBG_RV = Rechengroessen.BBG_zur_SV(DateTime.Today.Year, eBundesland.West) / 12 * 0.04;
            _durchschnittlicherUmwandlungsbetrag_Ueber_BBG_RV = _durchschnittlicherUmwandlungsbetrag_Unter_BBG_RV;
        }

        #region Methoden

        /// <summary>
        /// Every field declared in this class is an int, a double or an enum, so MemberwiseClone
        /// yields inputs that change independently of the original. The two handler calls then act
        /// on the clone only.
        /// </summary>
        public GehaltsrechnerAGEingaben DeepCopy()
        {
            GehaltsrechnerAGEingaben eingaben = (GehaltsrechnerAGEingaben)this.MemberwiseClone();
            eingaben.ClearEventHandlers();
            eingaben.RemoveEventHandlers();
            return eingaben;
        }

        #endregion Methoden

        #region Eigenschaften

        /// <summary>
        /// Each setter passes the value by ref to MinMaxHelper.CheckMinMax, which may adjust it
        /// before the comparison. OnPropertyChanged fires only when the checked value differs from
        /// the stored one, so repeating the same value notifies once.
        /// </summary>
        [XMLParser(0, 1)]
        public int AnzahlMitarbeiter_Unter_BBGKV
        {
            get { return _anzahlMitarbeiter_Unter_BBGKV; }
            set { MinMaxHelper.CheckMinMax(ref value, 100000); if (value != _anzahlMitarbeiter_Unter_BBGKV) { _anzahlMitarbeiter_Unter_BBGKV = value; OnPropertyChanged(); } }
        }

        [XMLParser(0, 1)]
        public double DurchschnittlicherUmwandlungsbetrag_Unter_BBG_KV
        {
            get { return _durchschnittlicherUmwandlungsbetrag_Unter_BBG_KV; }
            set { MinMaxHelper.CheckMinMax(ref value, 2000); if (value != _durchschnittlicherUmwandlungsbetrag_Unter_BBG_KV) { _durchschnittlicherUmwandlungsbetrag_Unter_BBG_KV = value; OnPropertyChanged(); } }
        }

        [XMLParser(0, 1)]
        public int AnzahlMitarbeiter_Unter_BBGRV
        {
            get { return _anzahlMitarbeiter_Unter_BBGRV; }
            set { MinMaxHelper.CheckMinMax(ref value, 100000); if (value != _anzahlMitarbeiter_Unter_BBGRV) { _anzahlMitarbeiter_Unter_BBGRV = value; OnPropertyChanged(); } }
        }

        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public int AnzahlMitarbeiter_Ueber_BBGRV { get => _anzahlMitarbeiter_Ueber_BBGRV; set { MinMaxHelper.CheckMinMax(ref value, 100000); if (value != _anzahlMitarbeiter_Ueber_BBGRV) { _anzahlMitarbeiter_Ueber_BBGRV = value; OnPropertyChanged(); } } }

        [XMLParser(0, 1)]
        public double DurchschnittlicherUmwandlungsbetrag_Unter_BBG_RV
        {
            get { return _durchschnittlicherUmwandlungsbetrag_Unter_BBG_RV; }
            set { MinMaxHelper.CheckMinMax(ref value, 2000); if (value != _durchschnittlicherUmwandlungsbetrag_Unter_BBG_RV) { _durchschnittlicherUmwandlungsbetrag_Unter_BBG_RV = value; OnPropertyChanged(); } }
        }

        [XMLParser(0, 1)]
        public double DurchschnittlicherUmwandlungsbetrag_Ueber_BBG_RV { get => _durchschnittlicherUmwandlungsbetrag_Ueber_BBG_RV; set { MinMaxHelper.CheckMinMax(ref value, 2000); if (value != _durchschnittlicherUmwandlungsbetrag_Ueber_BBG_RV) { _durchschnittlicherUmwandlungsbetrag_Ueber_BBG_RV = value; OnPropertyChanged(); } } }

        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double Gruppe1AGZuschuss
        {
            get { return _gruppe1AGZuschuss; }
            set { MinMaxHelper.CheckMinMax(ref value, 2000); if (value != _gruppe1AGZuschuss) { _gruppe1AGZuschuss = value; OnPropertyChanged(); } }
        }

        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double Gruppe1AGZuschussProzent
        {
            get { return _gruppe1AGZuschussProzent; }
            set { MinMaxHelper.CheckMinMax(ref value, 100); if (value != _gruppe1AGZuschussProzent) { _gruppe1AGZuschussProzent = value; OnPropertyChanged(); } }
        }

        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double Gruppe2AGZuschuss
        {
            get { return _gruppe2AGZuschuss; }
            set { MinMaxHelper.CheckMinMax(ref value, 2000); if (value != _gruppe2AGZuschuss) { _gruppe2AGZuschuss = value; OnPropertyChanged(); } }
        }

        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double Gruppe2AGZuschussProzent
        {
            get { return _gruppe2AGZuschussProzent; }
            set { MinMaxHelper.CheckMinMax(ref value, 100); if (value != _gruppe2AGZuschussProzent) { _gruppe2AGZuschussProzent = value; OnPropertyChanged(); } }
        }

        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double Gruppe3AGZuschuss
        {
            get { return _gruppe3AGZuschuss; }
            set { MinMaxHelper.CheckMinMax(ref value, 2000); if (value != _gruppe3AGZuschuss) { _gruppe3AGZuschuss = value; OnPropertyChanged(); } }
        }

        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double Gruppe3AGZuschussProzent
        {
            get { return _gruppe3AGZuschussProzent; }
            set { MinMaxHelper.CheckMinMax(ref value, 100); if (value != _gruppe3AGZuschussProzent) { _gruppe3AGZuschussProzent = value; OnPropertyChanged(); } }
        }

        [XMLParser(0, 1)]
        public int Betrachtungszeitraum
        {
            get { return _betrachtungszeitraum; }
            // Berechnen multiplies every yearly figure by this into its period total, so at 0 all
            // those totals become zero.
            set { MinMaxHelper.CheckMinMax(ref value, 100); if (value != _betrachtungszeitraum) { _betrachtungszeitraum = value; OnPropertyChanged(); } }
        }

        [XMLParser(0, 1)]
        public double AGBeitrag
        {
            get { return _agBeitrag; }
            set { MinMaxHelper.CheckMinMax(ref value, 2000); if (value != _agBeitrag) { _agBeitrag = value; OnPropertyChanged(); } }
        }

        /// <summary>
        /// No range check here; Berechnen uses this only to decide whether the corporate-tax saving
        /// applies.
        /// </summary>
        [XMLParser(0, 1)]
        public eRechtsform Rechtsform { get => _rechtsform; set { if (value != _rechtsform) { _rechtsform = value; OnPropertyChanged(); } } }

        [XMLParser(0, 1)]
        public double Hebesatz
        {
            get { return _hebesatz; }
            // Unlike the other setters, this check is given a second bound, 200, besides 1000.
            set { MinMaxHelper.CheckMinMax(ref value, 1000, 200); if (_hebesatz != value) { _hebesatz = value; OnPropertyChanged(); } }
        }

        #endregion Eigenschaften
    }
}
