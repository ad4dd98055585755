/*
 * Builds the data for an income and tax history view, and a net income calculation for a person
 * who can no longer earn. Einkommensentwicklung creates an EinkommensentwicklungErgebnisse, whose
 * constructor fills one formatted row per year from Rechengroessen and builds two bar charts from
 * those rows. Einkommensentwicklung then replaces that object's Grundfreibetrag series with a
 * yearly history of the basic allowance and draws its diagram. EinkommensentwicklungEingaben holds
 * one display switch. Grundfaehigkeit.Berechnen deep-copies a Fall, turns the chosen person into a
 * retiree without salary, feeds the remaining incomes and certain insurance rents into a
 * Guenstigerpruefung, computes one year and sorts the monthly net details into its Ergebnisse.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Holds the results object and fills its allowance history in the constructor, so the object
    /// is complete as soon as it is created.
    /// </summary>
    public sealed class Einkommensentwicklung : ViewModelBase
    {
        private EinkommensentwicklungErgebnisse _Ergebnis;

        /// <summary>
        /// Ergebnis is assigned first, and its own constructor already runs BerechneSteuerjahre, so
        /// the table rows and both charts exist before the allowance series is built here.
        /// </summary>
        public Einkommensentwicklung()
        {
            this.Ergebnis = new EinkommensentwicklungErgebnisse();

            // Replaces the empty series that EinkommensentwicklungErgebnisse created in its
            // constructor.
            Ergebnis.Grundfreibetrag = new SVRechengroessenErgebnisVerlauf();

            // Starts from an empty list, so Jahre ends up holding exactly one entry per year of
            // the loop below.
            Ergebnis.Grundfreibetrag.Jahre.Clear();
            // With 1958 to 2024 inclusive, the loop below adds 67 entries.
            Ergebnis.Grundfreibetrag.ErstesJahr = 1958;
            Ergebnis.Grundfreibetrag.LetztesJahr = 2024;
            Ergebnis.Grundfreibetrag.Titel = "Historische Entwicklung des Grundfreibetrags " + Ergebnis.Grundfreibetrag.ErstesJahr.ToString() + " bis " + Ergebnis.Grundfreibetrag.LetztesJahr.ToString();
            // One value per year, matching Wert1 and the single caption Beschriftung1.
            Ergebnis.Grundfreibetrag.Anzahl = 1;
            Ergebnis.Grundfreibetrag.Beschriftung1 = "Grundfreibetrag";

            // The loop bound is inclusive, so the last year, 2024, is part of the series.
            for (int jahr = Ergebnis.Grundfreibetrag.ErstesJahr; jahr <= Ergebnis.Grundfreibetrag.LetztesJahr; jahr++)
            {
                SVrechengroessenErgebnisVerlaufJahr verlaufJahr = new SVrechengroessenErgebnisVerlaufJahr
                {
                    Jahr = jahr,
                    Wert1 = Rechengroessen.Grundfreibetrag(jahr)
                };

                // The tooltip shows the euro amount as formatted by toEuroString.
                verlaufJahr.ToolTipText1 = "Jahr: " + jahr.ToString() + ", Grundfreibetrag " + verlaufJahr.Wert1.toEuroString();

                // Years before 2002 also show the amount multiplied by 1.95583 and formatted with
                // a DM suffix; for example, 1000 gives 1955.83, written with the culture's
                // separators.
                if (jahr < 2002)
                {
                    verlaufJahr.ToolTipText1 += " (" + (verlaufJahr.Wert1 * 1.95583).ToString("#,###.00 DM") + ")";
                }

                Ergebnis.Grundfreibetrag.Jahre.Add(verlaufJahr);
            }

            // Both calls come after the loop, so they work on the complete list of years.
            Ergebnis.Grundfreibetrag.BerechneSteigerungen();
            Ergebnis.Grundfreibetrag.ErstelleDiagramm();
        }

        public EinkommensentwicklungErgebnisse Ergebnis { get => _Ergebnis; set => _Ergebnis = value; }
    }

    /// <summary>
    /// Input side of the view; it holds a single flag and can copy itself.
    /// </summary>
    public sealed class EinkommensentwicklungEingaben : ViewModelBase
    {
        private bool _DarstellungGrafik;

        public EinkommensentwicklungEingaben()
        {

        }

        /// <summary>
        /// The attribute arguments are kept exactly as they stand; they belong to the XML handling
        /// of this property.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool DarstellungGrafik
        {
            get { return _DarstellungGrafik; }
            set
            {
                // Raises the change notification only when the value actually changes, so setting
                // the same value twice raises nothing.
                if (value != _DarstellungGrafik)
                {
                    _DarstellungGrafik = value;
                    this.OnPropertyChanged("DarstellungGrafik");
                }
            }
        }

        /// <summary>
        /// Returns a new instance that carries only the flag; there is no other state to copy.
        /// </summary>
        public EinkommensentwicklungEingaben DeepCopy()
        {
            return new EinkommensentwicklungEingaben
            {
                DarstellungGrafik = _DarstellungGrafik
            };
        }
    }

    /// <summary>
    /// Results of the income and tax history: one formatted row per year, titles, two factor
    /// sentences, two bar charts and the allowance series.
    /// </summary>
    public sealed class EinkommensentwicklungErgebnisse : ViewModelBase
    {
        /// <summary>
        /// Steuerjahre must exist before BerechneSteuerjahre runs, because that method adds rows to
        /// it and then reads Steuerjahre[0] and the last row.
        /// </summary>
        public EinkommensentwicklungErgebnisse()
        {
            Steuerjahre = new ObservableCollection<EinkommensentwicklungErgebnisseJahr>();

            BerechneSteuerjahre();

            // Gives Grundfreibetrag an empty series; Einkommensentwicklung replaces it with a
            // filled one.
            Grundfreibetrag = new SVRechengroessenErgebnisVerlauf();
        }

        private string _DiagrammTitel;
        private string _TabellenTitel;
        private string _FaktorDamals;
        private string _FaktorLetztesJahr;
        private BarChartDescription _ChartSteuersaetze;
        private BarChartDescription _ChartEinkommen;
        private SVRechengroessenErgebnisVerlauf _Grundfreibetrag;
        private ObservableCollection<EinkommensentwicklungErgebnisseJahr> _Steuerjahre;

        public string DiagrammTitel { get => _DiagrammTitel; set => _DiagrammTitel = value; }
        public string TabellenTitel { get => _TabellenTitel; set => _TabellenTitel = value; }
        public string FaktorDamals { get => _FaktorDamals; set => _FaktorDamals = value; }
        public string FaktorLetztesJahr { get => _FaktorLetztesJahr; set => _FaktorLetztesJahr = value; }
        public string HinweisKalteProgression
        {
            get { return "In der politischen Diskussion wird uns immer wieder der Eindruck vermittelt, dass die Steuerbelastung des Einzelnen kontinuierlich gesunken sei. Fakt ist, dass in den vergangen Jahrzehnten sowohl der Spitzensteuersatz als auch der Eingangssteuersatz tatsächlich gesunken sind. Verschwiegen wird uns allerdings die Tatsache, dass die Progressionszone für den Spitzensteuersatz nicht maßgeblich an die Entwicklung des durchschnittlichen Jahreseinkommens angepasst worden ist. Dies führt zur kalten Progression, wie nachfolgendes Beispiel zeigt:"; }
        }
        public string Copyright
        {
            get { return "Copyright VelsaVik GmbH - FinanzPlaner Software"; }
        }

        public BarChartDescription ChartSteuersaetze { get => _ChartSteuersaetze; set => _ChartSteuersaetze = value; }
        public BarChartDescription ChartEinkommen { get => _ChartEinkommen; set => _ChartEinkommen = value; }
        public SVRechengroessenErgebnisVerlauf Grundfreibetrag { get => _Grundfreibetrag; set => _Grundfreibetrag = value; }
        public ObservableCollection<EinkommensentwicklungErgebnisseJahr> Steuerjahre { get => _Steuerjahre; set => _Steuerjahre = value; }

        /// <summary>
        /// Fills Steuerjahre with one row of display strings per year, then builds the title and
        /// factor texts from the first and last rows, and finally builds two bar charts that ask
        /// Rechengroessen again for the same years.
        /// </summary>
        private void BerechneSteuerjahre()
        {
            // The upper bound of every loop and the year used in the titles and in
            // FaktorLetztesJahr.
            int AktuellesJahr = 2024;

            // Starts at the integer value of this enum member, which is also printed as the first
            // year in the titles.
            for (int jahr = (int)eUrsprungsjahrSteuerabzugsbetraege.Im_Jahr_1958_galt_bereits_der_Grundfreibetrag_von_1500_DM_und_Steuerkartenfreibetrag_von_240_DM; jahr <= AktuellesJahr; jahr++)   // muss hier auf 1958 bestehen bleiben!
            {
                EinkommensentwicklungErgebnisseJahr steuerjahr = new EinkommensentwicklungErgebnisseJahr
                {
                    Jahr = jahr,
                    Grundfreibetrag = Rechengroessen.Grundfreibetrag(jahr).ToString("#,##0 €"),
                    Eingangssteuersatz = Rechengroessen.EingangssteuerSatz(jahr).ToString("0.##") + " %",
                    Spitzensteuersatz = Rechengroessen.SpitzenSteuerSatz(jahr, false).ToString("0.##") + " %",
                    Progressionszone = Rechengroessen.Progressionszone(jahr, false).ToString("#,##0 €"),
                };

                // From 2007 on, the top rate and the progression zone show a second value after a
                // slash, computed with the flag set to true.
                if (jahr >= 2007)
                {
                    steuerjahr.Spitzensteuersatz += " / " + Rechengroessen.SpitzenSteuerSatz(jahr, true).ToString("#.##") + " %";
                    steuerjahr.Progressionszone += " / " + Rechengroessen.Progressionszone(jahr, true).ToString("#,##0 €");
                }

                // Years before this enum member's value show "-" instead of a surcharge rate.
                if (jahr >= (int)eUrsprungsjahrSteuerabzugsbetraege.Im_Jahr_1991_ist_der_Solidaritaetszoll_hinzugekommen)
                    steuerjahr.Solizuschlag = Rechengroessen.Solidaritaetszuschlag(jahr).ToString("0.##") + " %";
                else
                    steuerjahr.Solizuschlag = "-";

                // The average income is always taken for eBundesland.West, with 0.0 as the third
                // argument; the same call is used for Faktor and both charts.
                steuerjahr.Jahresdurchschnittseinkommen = Rechengroessen.Durchschnittseinkommen(jahr, eBundesland.West, 0.0).ToString("#,##0 €");

                // From 2019 on, the income is marked with "**", the same marker used before the
                // current average income in FaktorLetztesJahr.
                if (jahr >= 2019) steuerjahr.Jahresdurchschnittseinkommen += " **";

                // Faktor is the progression zone divided by the average income, with one decimal;
                // for example, a zone of 60,000 and an income of 40,000 give 1.5.
                steuerjahr.Faktor = (Rechengroessen.Progressionszone(jahr, false) / Rechengroessen.Durchschnittseinkommen(jahr, eBundesland.West, 0.0)).ToString("0.0");

                Steuerjahre.Add(steuerjahr);
            }

            DiagrammTitel = "Entwicklung des Eingangs- und Spitzensteuersatzes in Deutschland von " + (int)eUrsprungsjahrSteuerabzugsbetraege.Im_Jahr_1958_galt_bereits_der_Grundfreibetrag_von_1500_DM_und_Steuerkartenfreibetrag_von_240_DM + " bis " + AktuellesJahr;
            TabellenTitel = "Entwicklung Durchschnitteinkommen und Spitzensteuersatz in Deutschland von " + (int)eUrsprungsjahrSteuerabzugsbetraege.Im_Jahr_1958_galt_bereits_der_Grundfreibetrag_von_1500_DM_und_Steuerkartenfreibetrag_von_240_DM + " bis " + AktuellesJahr;
            // Reads the first row, so it depends on the loop above having added at least one year.
            FaktorDamals = (int)eUrsprungsjahrSteuerabzugsbetraege.Im_Jahr_1958_galt_bereits_der_Grundfreibetrag_von_1500_DM_und_Steuerkartenfreibetrag_von_240_DM + ": Spitzensteuersatz ab dem " + Steuerjahre[0].Faktor + "-fachen (*" + Rechengroessen.Progressionszone(Steuerjahre[0].Jahr, false).toEuroStringOhneCents() + ") durchschnittlichen Brutto-Jahreseinkommen von damals * " + Rechengroessen.Durchschnittseinkommen(Steuerjahre[0].Jahr, eBundesland.West, 0.0).toEuroStringOhneCents();

            // The last row is AktuellesJahr, because the loop ends there.
            FaktorLetztesJahr = AktuellesJahr + ": Spitzensteuersatz ab dem " + Steuerjahre[Steuerjahre.Count - 1].Faktor + "-fachen (" + Rechengroessen.Progressionszone(AktuellesJahr, false).toEuroStringOhneCents() + ") durchschnittlichen Brutto-Jahreseinkommen von aktuell **" + Rechengroessen.Durchschnittseinkommen(AktuellesJahr, eBundesland.West, 0.0).toEuroStringOhneCents();

            // First chart: entry rate and top rate per year, as two bar sequences with a shared
            // x-axis text sequence.
            ChartSteuersaetze = new BarChartDescription();
            BarSequence b1 = new BarSequence("Eingangssteuersatz", BarSequence.eBarSequenceOnlineColor.green);
            BarSequence b2 = new BarSequence("Spitzensteuersatz", BarSequence.eBarSequenceOnlineColor.blue);
            XAxisTextSequence x = new XAxisTextSequence();

            for (int i = 0, b = Steuerjahre.Count; i < b; i++)
            {
                string beschriftung;
                EinkommensentwicklungErgebnisseJahr steuerjahr = Steuerjahre[i];
                // Only the first year, the last year and years divisible by 5 get a label; for
                // example, 1958 (first) and 1960 are labelled, 1959 is not, and 2024 is labelled
                // as the last. The other years get an empty string, so the axis still has one
                // entry per bar.
                if (steuerjahr.Jahr % 5 == 0 || i == 0 || i == Steuerjahre.Count - 1)
                    beschriftung = steuerjahr.Jahr.ToString();
                else
                    beschriftung = String.Empty;
                int aktjahr = Steuerjahre[i].Jahr;   //aktuelles Jahr
                // The tooltip inserts the raw rate values without a format, and the same text is
                // used for both bars of the year.
                string tooltip = "Jahr: " + aktjahr + "\r\nEingangssteuersatz: " + Rechengroessen.EingangssteuerSatz(aktjahr) + "%\r\nSpitzensteuersatz: " + Rechengroessen.SpitzenSteuerSatz(aktjahr, false) + "%\r\nX-faches Durchschnittseinkommen für Spitzensteuersatz: " + (Rechengroessen.Progressionszone(aktjahr, false) / Rechengroessen.Durchschnittseinkommen(aktjahr, eBundesland.West, 0.0)).ToString("0.00");
                ChartSteuersaetze.tooltips.Add(tooltip);
                b1.Add(Rechengroessen.EingangssteuerSatz(aktjahr), "", tooltip);
                b2.Add(Rechengroessen.SpitzenSteuerSatz(aktjahr, false), "", tooltip);
                x.Add(beschriftung);
            }

            ChartSteuersaetze.Add(b1);
            ChartSteuersaetze.Add(b2);
            ChartSteuersaetze.Add(x);

            // Tidied and scaled only after all sequences have been added.
            ChartSteuersaetze.RemoveEmptyStuff();
            ChartSteuersaetze.CalculateVerticalValuesList();
            // The percent format is set only on this chart; the income chart keeps its default.
            ChartSteuersaetze.StringFormat = eStringFormat.Prozent0;
            ChartSteuersaetze.Headline = new ChartHeadline("Entwicklung des Eingangs- und Spitzensteuersatzes in Deutschland von " + (int)eUrsprungsjahrSteuerabzugsbetraege.Im_Jahr_1958_galt_bereits_der_Grundfreibetrag_von_1500_DM_und_Steuerkartenfreibetrag_von_240_DM + " bis " + AktuellesJahr);

            // The variables b1, b2 and x are reused for new objects; the old ones are already part
            // of the first chart.
            ChartEinkommen = new BarChartDescription();
            b1 = new BarSequence("Durchschnittseinkommen", BarSequence.eBarSequenceOnlineColor.green);
            b2 = new BarSequence("Progressionszone für Spitzensteuersatz", BarSequence.eBarSequenceOnlineColor.blue);
            x = new XAxisTextSequence();

            for (int i = 0, b = Steuerjahre.Count; i < b; i++)
            {
                string beschriftung;
                EinkommensentwicklungErgebnisseJahr steuerjahr = Steuerjahre[i];
                if (steuerjahr.Jahr % 5 == 0 || i == 0 || i == Steuerjahre.Count - 1)
                    beschriftung = steuerjahr.Jahr.ToString();
                else
                    beschriftung = String.Empty;
                int aktjahr = Steuerjahre[i].Jahr; // aktuelles Jahr
                // A new dictionary per year; Add would throw on a duplicate key, and the four keys
                // here are all different.
                Dictionary<string, string> tooltipWerte = new Dictionary<string, string>();
                tooltipWerte.Add("Jahr", aktjahr.ToString());
                tooltipWerte.Add("Durchschnittseinkommen", (Rechengroessen.Durchschnittseinkommen(aktjahr, eBundesland.West, 0.0)).toEuroString());
                tooltipWerte.Add("Progressionszone für Spitzensteuersatz", (Rechengroessen.Progressionszone(aktjahr, false)).toEuroString());
                tooltipWerte.Add("X-faches Durchschnittseinkommen für Spitzensteuersatz", (Rechengroessen.Progressionszone(aktjahr, false) / Rechengroessen.Durchschnittseinkommen(aktjahr, eBundesland.West, 0.0)).ToString("0.00"));
                // Both bars of a year share the same tooltip dictionary.
                b1.Add(Rechengroessen.Durchschnittseinkommen(aktjahr, eBundesland.West, 0.0), "", tooltipWerte);
                b2.Add(Rechengroessen.Progressionszone(aktjahr, false), "", tooltipWerte);
                x.Add(beschriftung);
            }

            ChartEinkommen.Add(b1);
            ChartEinkommen.Add(b2);
            ChartEinkommen.Add(x);

            ChartEinkommen.RemoveEmptyStuff();
            ChartEinkommen.CalculateVerticalValuesList();
            ChartEinkommen.Headline = new ChartHeadline("Entwicklung Durchschnitteinkommen und Spitzensteuersatz in Deutschland von " + (int)eUrsprungsjahrSteuerabzugsbetraege.Im_Jahr_1958_galt_bereits_der_Grundfreibetrag_von_1500_DM_und_Steuerkartenfreibetrag_von_240_DM + " bis " + AktuellesJahr);
        }
    }

    /// <summary>
    /// One table row; apart from Jahr, every value is already formatted as display text.
    /// </summary>
    public sealed class EinkommensentwicklungErgebnisseJahr
    {
        private int _Jahr;
        private string _Grundfreibetrag;
        private string _Eingangssteuersatz;
        private string _Progressionszone;
        private string _Spitzensteuersatz;
        private string _Solizuschlag;
        private string _Jahresdurchschnittseinkommen;
        private string _Faktor;

        public EinkommensentwicklungErgebnisseJahr()
        { }

        public int Jahr { get => _Jahr; set => _Jahr = value; }
        public string Grundfreibetrag { get => _Grundfreibetrag; set => _Grundfreibetrag = value; }
        public string Eingangssteuersatz { get => _Eingangssteuersatz; set => _Eingangssteuersatz = value; }
        public string Progressionszone { get => _Progressionszone; set => _Progressionszone = value; }
        public string Spitzensteuersatz { get => _Spitzensteuersatz; set => _Spitzensteuersatz = value; }
        public string Solizuschlag { get => _Solizuschlag; set => _Solizuschlag = value; }
        public string Jahresdurchschnittseinkommen { get => _Jahresdurchschnittseinkommen; set => _Jahresdurchschnittseinkommen = value; }
        public string Faktor { get => _Faktor; set => _Faktor = value; }
    }

    /// <summary>
    /// Works out which incomes remain for one person of a case when that person no longer earns,
    /// using a Guenstigerpruefung built on a modified copy of the case.
    /// </summary>
    public sealed class Grundfaehigkeit
    {
        private GrundfaehigkeitErgebnisse _GrundfaehigkeitErgebnisse;
        /// <summary>
        /// Created anew on every call to Berechnen.
        /// </summary>
        private InvestitionsRechner.Guenstigerpruefung _Guenstigerpruefung;

        public Grundfaehigkeit()
        {
            _GrundfaehigkeitErgebnisse = new GrundfaehigkeitErgebnisse();
        }

        /// <summary>
        /// Order matters: the copy is adjusted first, the Guenstigerpruefung is built on it,
        /// incomes and policy rents are added, and only then is the year computed and split into
        /// Ergebnisse.
        /// </summary>
        public void Berechnen(Kundenverwaltung.Fall fall, eZuordnung zuordnung, eBerechnungsmodus berechnungsmodus)
        {
            // All changes below go to the deep copy kopie. fall is left as it was and is still read for
            // the original values.
            Kundenverwaltung.Fall kopie = fall.DeepCopy();
            // Switched off on the copy and on both of its persons before the many edits below.
            kopie.CanCalculate = false;
            kopie.Kunde.CanCalculate = false;
            kopie.Partner.CanCalculate = false;
            kopie.Familienstand = fall.Familienstand;
            // The tax table inflation and the payout phase return are set to zero on the copy.
            kopie.Inflationierung_Steuertabelle = 0.0;
            kopie.EingabenRuhestandsplanung.RenditeAuszahlungsphase = 0.0;
            // Desired purchasing power amounts and loans are removed from the copy only.
            kopie.Ergebnisse.GewuenschteKaufkraft.JahresBetraege.Clear();
            kopie.Darlehen.Liste.Clear();
            // Fresh copies, so the Versicherungstyp and allowance changes below go to objects
            // separate from fall's.
            kopie.Kunde.Krankenversicherung = fall.Kunde.Krankenversicherung.DeepCopy();
            kopie.Partner.Krankenversicherung = fall.Partner.Krankenversicherung.DeepCopy();

            // The Kunde branch handles only eZuordnung.Kunde; every other value, Beide included,
            // goes to the Partner branch.
            if (zuordnung == eZuordnung.Kunde)
            {
                // The chosen person is treated as a retiree in the copy.
                kopie.Kunde.Berufsgruppe = eBerufsgruppe.Rentner;
                // The tax-free employer share is taken from the original case, not from the copy.
                kopie.Kunde.Krankenversicherung.SteuerfreierArbeitgeberAnteil = fall.Kunde.Krankenversicherung.SteuerfreierArbeitgeberAnteil;
                // Read from fall, not kopie: kopie's Berufsgruppe was already set to Rentner just above,
                // so checking the copy would never see an employee.
                if (fall.Kunde.Berufsgruppe.isAN())
                {
                    // Only for employees: a voluntary health insurance becomes compulsory in the
                    // copy. Other insurance types are left as they are.
                    if (fall.Kunde.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Freiwillig)
                        kopie.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
                }

                // The person's gross and net salary entries are removed, so no salary is left for
                // them.
                kopie.Kunde.Gehaltsangaben.Bruttobezuege.Clear();
                kopie.Kunde.Gehaltsangaben.Nettobezuege.Clear();
            }
            else
            {
                kopie.Partner.Berufsgruppe = eBerufsgruppe.Rentner;
                kopie.Partner.Krankenversicherung.SteuerfreierArbeitgeberAnteil = fall.Partner.Krankenversicherung.SteuerfreierArbeitgeberAnteil;
                // Same rule as in the Kunde branch, read from fall for the same reason.
                if (fall.Partner.Berufsgruppe.isAN())
                {
                    if (fall.Partner.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Freiwillig)
                        kopie.Partner.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
                }

                kopie.Partner.Gehaltsangaben.Bruttobezuege.Clear();
                kopie.Partner.Gehaltsangaben.Nettobezuege.Clear();
            }

            // Clears any deviating taxable annual income on the copy.
            kopie.AbweichendesZuVersteuerndesJahresEinkommen = 0.0;

            // Built on the copy, so all changes above apply to the calculation.
            _Guenstigerpruefung = new InvestitionsRechner.Guenstigerpruefung(kopie);

            _Guenstigerpruefung.Eingaben.Familienstand = kopie.Familienstand;
            _Guenstigerpruefung.Eingaben.AnzahlPersonen = kopie.AnzahlPersonen;

            // The year of calculation is the year of the original case's Prognosedatum; the policy
            // rents below use the same year.
            _Guenstigerpruefung.Eingaben.Jahr = fall.Prognosedatum.Year;
            _Guenstigerpruefung.Eingaben.ErwerbsminderungsRentenRechner = true;
            _Guenstigerpruefung.Kinder = fall.Kinder;
            _Guenstigerpruefung.Eingaben.Kunde.SetzteDatenAusPerson(fall.Kunde);
            // Both persons get an age of 120 as life expectancy.
            _Guenstigerpruefung.Eingaben.Kunde.Lebenserwartung = new Alter(120);
            _Guenstigerpruefung.Eingaben.Partner.SetzteDatenAusPerson(fall.Partner);
            _Guenstigerpruefung.Eingaben.Partner.Lebenserwartung = new Alter(120);

            // With two persons, the other person's salary is taken over from their salary entries,
            // marked as Beide.
            if (fall.AnzahlPersonen == 2)
            {
                if (zuordnung == eZuordnung.Partner)
                    _Guenstigerpruefung.UebernehmeGehaltAusGehaltsangaben(eZuordnung.Kunde, eZuordnung.Beide);
                else
                    _Guenstigerpruefung.UebernehmeGehaltAusGehaltsangaben(eZuordnung.Partner, eZuordnung.Beide);
            }

            // Incomes that begin after this year are skipped below; for example, with a prognosis
            // in 2024, an income starting in 2026 is left out.
            int bgnJahr = fall.Prognosedatum.Year;

            for (int i = 0, c = fall.Einnahmen.Liste.Count; i < c; i++)
            {
                Einnahme e = fall.Einnahmen.Liste[i];
                // Filters: inactive incomes, partner incomes when the case has one person, and
                // incomes beginning after the prognosis year are skipped.
                if (e.Aktiv == false) continue;

                if ((fall.AnzahlPersonen == 1) && (e.Zuordnung == eZuordnung.Partner)) continue;

                if (!(bgnJahr == -1 || bgnJahr >= e.Zahlungsstrom.Ergebnis.BeginnZeitpunktErrechnet.Year)) continue;

                // Earned income of the chosen person is skipped, in line with the cleared salary
                // entries. The other person's salaries pass this check but still face the
                // Erwerbseinkunft test below.
                if (e.Zuordnung == zuordnung && (
                    e.Einnahmeart == eEinnahmeart.JahresbruttogehaltAN ||
                    e.Einnahmeart == eEinnahmeart.JahrsbruttogehaltGGF ||
                    e.Einnahmeart == eEinnahmeart.JahrsbruttogehaltGGFmitbAV ||
                    e.Einnahmeart == eEinnahmeart.Minijobgehalt ||
                    e.Einnahmeart == eEinnahmeart.Minijobgehalt_RV_Pflichtig ||
                    e.Einnahmeart == eEinnahmeart.Ausbildungsgehalt ||
                    e.Einnahmeart == eEinnahmeart.Beamtenbezuege ||
                    e.Einnahmeart == eEinnahmeart.Einkuenfte_aus_selbststaendiger_Taetigkeit
                    )
                )
                    continue;

                if (e.Erwerbseinkunft) continue; // Alle als Erwerbseinkunft hinterlegten Einnahmen drehen wir hier ab.

                // Added as a new Einnahme built from fall, with the already computed begin and end
                // dates and eVerrentungBis.eigeneVorgabe.
                _Guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(fall, e.Beschreibung, e.Zuordnung, e.Zahlungsstrom.Betrag, e.Zahlungsstrom.Zahlungsweise, e.Zahlungsstrom.Dynamik, e.Zahlungsstrom.Ergebnis.BeginnZeitpunktErrechnet, e.Zahlungsstrom.Ergebnis.EndZeitpunktErrechnet, e.Einnahmeart, eVerrentungBis.eigeneVorgabe));
            }

            GuenstigerpruefungErgebnisse guenstigerpruefungErgebnisse;

            // Rent and non-recoverable costs of the case's let properties (rents not entered as
            // an income of their own).
            global::Finanzplaner.Hilfsklassen.ImmobilienHilfsfunktionen.MieteinnahmenErfassen(fall, _Guenstigerpruefung.Einnahmen, _Guenstigerpruefung.Ausgaben);

            // Sum of the monthly policy rents added below; it ends up in
            // Ergebnisse.SummeLeistungen.
            double weitereLimitLeistungen = 0.0;

            foreach (SonstigeVersicherung sv in fall.SonstigeVersicherungen.Liste)
            {
                // Only active policies of the chosen person count.
                if (sv.Aktiv == false || sv.Zuordnung != zuordnung) continue;

                // Zusätzlicher Abzug weil Leistungen einer Funktionsunfähigkeitsversicherung oder Pflegezusatz BEREITS in Leistungen der Pflegeversicherung und Rente enthalten sind.
                if (sv.Versicherungssparte == eVersicherungssparte.Grundfaehigkeit || sv.Versicherungssparte == eVersicherungssparte.MultiRiskPolice)
                {
                    // The benefits are read for the given calculation mode.
                    SonstigeVersicherungLeistung sl = sv.GetLeistungen(berechnungsmodus);
                    // A rent of zero adds nothing and no income entry.
                    if (sl.Grundfaehigkeit.Rente != 0)
                    {
                        weitereLimitLeistungen += sl.Grundfaehigkeit.Rente;
                        // Added as a monthly income with no increase, running from 1 January of
                        // the prognosis year to 1 January of the next year.
                        _Guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(kopie, "", zuordnung, sl.Grundfaehigkeit.Rente, eZahlungsweise.Monat, 0.0, new DateTime(kopie.Prognosedatum.Year, 1, 1), new DateTime(kopie.Prognosedatum.Year + 1, 1, 1), eEinnahmeart.Grundfähigkeitsrente, eVerrentungBis.eigeneVorgabe));
                    }
                }
                else if (sv.Versicherungssparte == eVersicherungssparte.Berufsunfaehigkeit || sv.Versicherungssparte == eVersicherungssparte.Erwerbsunfaehigkeit)
                {
                    // Occupational and general disability policies count only when their benefit
                    // also applies to a loss of basic abilities; the flag is read from
                    // sv.Leistungen, while the rent is read from GetLeistungen.
                    if (sv.Leistungen.EUBU.LeistungBeiGrundfaehigkeitsverlust)
                    {
                        SonstigeVersicherungLeistung sl = sv.GetLeistungen(berechnungsmodus);
                        if (sl.EUBU.Rente != 0)
                        {
                            weitereLimitLeistungen += sl.EUBU.Rente;
                            _Guenstigerpruefung.Einnahmen.Liste.Add(new Einnahme(kopie, "", zuordnung, sl.EUBU.Rente, eZahlungsweise.Monat, 0.0, new DateTime(kopie.Prognosedatum.Year, 1, 1), new DateTime(kopie.Prognosedatum.Year + 1, 1, 1), eEinnahmeart.BerufsunfaehigkeitsrenteSchicht3, eVerrentungBis.eigeneVorgabe));
                        }
                    }
                }
            }

            Ergebnisse.SummeLeistungen = weitereLimitLeistungen;

            // The result is read only after all incomes, including the policy rents, have been
            // added to Einnahmen.
            guenstigerpruefungErgebnisse = _Guenstigerpruefung.BerechneJahr(false, false);
            // Ergebnisse.Clear is called before the totals and lists are filled from the details
            // below.
            Ergebnisse.Clear();

            foreach (GuenstigerpruefungZDetail detail in guenstigerpruefungErgebnisse.ZDetails)
            {
                // Details of the other person are skipped; joint details marked Beide are kept.
                if (detail.Zuordnung != zuordnung && detail.Zuordnung != eZuordnung.Beide)
                    continue;

                // Rent, farming, capital income and the statutory survivor's pension count as
                // further income. A joint item adds half its monthly net; for example, a joint
                // rent of 800 adds 400.
                if (detail.Einnahmeart == eEinnahmeart.Miet_und_Pachteinkuenfte ||
                    detail.Einnahmeart == eEinnahmeart.Einkuenfte_aus_Land_und_Forstwirtschaft ||
                    detail.Einnahmeart == eEinnahmeart.Einkuenfte_aus_Kapitalvermoegen ||
                    detail.Einnahmeart == eEinnahmeart.GesetzlicheHinterbliebenenrente)
                {
                    double faktor = 0;

                    if (detail.Zuordnung == zuordnung)
                        faktor = 1;
                    else if (detail.Zuordnung == eZuordnung.Beide)
                        faktor = 0.5;

                    // After the filter above, faktor is always 1 or 0.5 at this point.
                    if (faktor > 0)
                    {
                        Ergebnisse.weitereNettoEinnahmen += (detail.MonatswertNetto * faktor);
                        Ergebnisse.WeitereEinnahmenListe.Add(detail.DeepCopy());
                    }
                }
                else
                {
                    // All other details are added at their full monthly net, Beide items included,
                    // and a copy of each detail goes into the list.
                    Ergebnisse.VorhandenePrivatvertraegeNachSteuern += detail.MonatswertNetto;
                    Ergebnisse.VorhandenePrivateVertraegeListe.Add(detail.DeepCopy());
                }
            }
        }

        public GrundfaehigkeitErgebnisse Ergebnisse { get => _GrundfaehigkeitErgebnisse; set => _GrundfaehigkeitErgebnisse = value; }
    }
}
