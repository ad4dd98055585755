/*
 * Holds one planning session's data: the customer case (Fall) and the input objects of the
 * individual calculators. It applies configured defaults, example data, anonymisation and deep
 * copies across all of them. The parameterless constructor creates every calculator input. The
 * eRechner constructor creates at most a case and one calculator's inputs and leaves the rest
 * null, while SetzeOptionen, the Anonymous setter, Anonymisieren, SetzeBeispielRechner and
 * DeepCopy read many members and so expect the fully built form. SetzeOptionen writes defaults
 * into the case and its persons with calculation switched off, then switches it back on and
 * recomputes the persons once; the example setters fill the case from a fixture before seeding
 * calculator examples that read from that case.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.HistorischeCharts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using static Finanzplaner.Rechner.ADVVertrag;
using Finanzplaner.Rechner.Renditerechner;
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen;
using Finanzplaner.VSA;
using Finanzplaner.ViewModel;
using Finanzplaner.ABVVertragsoptimierung;

namespace Finanzplaner.Data
{
    /// <summary>
    /// Implements IDeepCopy&lt;Daten&gt; through DeepCopy and uses the OnPropertyChanged of
    /// ViewModelBase only in the Anonymous setter.
    /// </summary>
    public sealed class Daten : ViewModelBase, IDeepCopy<Daten>
    {
        /// <summary>
        /// A plain public field without change notification; it is not written in this class, and
        /// DeepCopy carries its current value into the copy through MemberwiseClone.
        /// </summary>
        public bool BerechnungLaeuft;

        /// <summary>
        /// Neither constructor creates this input, so it stays null until assigned from outside,
        /// and DeepCopy leaves the copy pointing at the same instance as the original.
        /// </summary>
        private ADVVertragEingaben _aDVVertragEingaben;

        public ADVVertragEingaben ADVVertragEingaben
        {
            get => _aDVVertragEingaben;
            set => _aDVVertragEingaben = value;
        }
        #region Konstruktoren
        /// <summary>
        /// Builds a light instance for a single calculator: the case is optional and only the
        /// inputs that belong to rechentool are created.
        /// </summary>
        public Daten(eRechner rechentool, bool need_fall)
        {
            // With need_fall false, Fall stays null, and anything here that touches Fall (example
            // setters, SetzeOptionen, the Anonymous setter, Anonymisieren, DeepCopy) would throw
            // on such an instance.
            if (need_fall) Fall = new Fall(true);
            // Exactly one input object is created per listed value; for example eRechner.Zinswaage
            // yields an instance whose Zinswaage is set while Multitool, Kapitalkonto,
            // VermieteteImmobilie and the rest remain null.
            switch (rechentool)
            {
                case eRechner.Gehalts_Rechner_bAV:
                    Gehaltsrechner = new GehaltsrechnerKomplettEingaben();
                    break;
                case eRechner.Einkommensteuerrechner:
                    Einkommensteuerrechner = new EinkommensteuerRechnerEingaben();
                    break;
                case eRechner.Finanzrechner:
                    Multitool = new Multitool();
                    break;
                case eRechner.VermögensStrukturAnalyse:
                    VSA = new VSAEingaben();
                    break;
                case eRechner.Historische_Charts:
                    HistorischeCharts = new HistorischeChartsRechnerEingaben();
                    break;
                case eRechner.AGST_Rechner:
                    AgstRechner = new AGStEingaben();
                    break;
                case eRechner.Mieten_oder_Kaufen:
                    MietenOderKaufen = new MietenKaufenEingaben();
                    break;
                case eRechner.Inflationsrechner:
                    Inflationsrechner = new InflationsrechnerEingabe();
                    break;
                case eRechner.Garantiesimulation:
                    Garantiesimulation = new GarantieSimulationEingaben();
                    break;
                case eRechner.Renditerechner:
                    RenditeRechner = new Renditerechner();
                    break;
                case eRechner.Cost_Average_Effekt:
                    CostAverageRechnerEingaben = new CostAverageEingaben();
                    break;
                case eRechner.DAX_Chart:
                    DaxChartRechner = new DaxChartEingaben();
                    break;
                case eRechner.Umlaufrendite:
                    UmlaufRenditeEingaben = new UmlaufRenditeEingaben();
                    break;
                // These three values, and any enum value not listed in the switch, create no
                // calculator input at all.
                case eRechner.Umlaufrendite_checked:
                case eRechner.SV_Rechengrößen:
                case eRechner.Private_Krankenversicherung:
                    break;
                case eRechner.Kapitalkonto:
                    Kapitalkonto = new KapitalKontoRechnerEingaben();
                    break;
                case eRechner.Bevölkerungspyramide:
                    Bevoelkerungspyramide = new BevoelkerungspyramideEingaben();
                    break;
                case eRechner.Sparzielfinanzierung:
                    Sparzielfinanzierung = new SparzielfinanzierungEingaben();
                    break;
                case eRechner.Zinswaage:
                    Zinswaage = new ZinswaageEingaben();
                    break;
            }
        }

        /// <summary>
        /// Creates the case and every calculator input, so all members read by the other methods
        /// are non-null afterwards; ADVVertragEingaben and RechnerCount are the two members it
        /// leaves null.
        /// </summary>
        public Daten()
        {
            Fall = new Fall(true);
            VSA = new VSAEingaben();
            FinanzierungsmelreVo = new FinanzierungsRechnerGesamtEingaben();
            Gehaltsrechner = new GehaltsrechnerKomplettEingaben();
            Inflationsrechner = new InflationsrechnerEingabe();
            MietenOderKaufen = new MietenKaufenEingaben();
            Einkommensteuerrechner = new EinkommensteuerRechnerEingaben();
            Garantiesimulation=new GarantieSimulationEingaben();
            Kapitalkonto = new KapitalKontoRechnerEingaben();
            HistorischeCharts = new HistorischeChartsRechnerEingaben();
            LVRechner2017 = new LVRechner2017Eingaben();
            AgstRechner = new AGStEingaben();
            RenditeRechner = new Renditerechner();
            Multitool = new Multitool();
            CostAverageRechnerEingaben = new CostAverageEingaben();
            DaxChartRechner = new DaxChartEingaben();
            UmlaufRenditeEingaben = new UmlaufRenditeEingaben();
            Bevoelkerungspyramide = new BevoelkerungspyramideEingaben();
            Sparzielfinanzierung = new SparzielfinanzierungEingaben();
            Zinswaage = new ZinswaageEingaben();
            Vorfaelligkeitsrechner = new VorfaelligkeitsrechnerEingaben();
            BesoldungstabellenEingaben = new BesoldungstabellenEingaben();
            ErschaftsrechnerEingaben = new ErbschaftsrechnerEingaben();
            ErbfolgeEingaben = new ErbfolgeEingaben();
            GewerbesteuerrechnerEingaben = new GewerbesteuerRechnerEingaben();
            SVRechengroessen = new SVRechengroessenEingaben();
            BausparRechner = new BausparRechnerGesamt();
            LVCheck = new LVCheckEingaben();
            KostenRechner=new KostenRechner();
            VermieteteImmobilie=new VermieteteImmobilieEingaben();
            AusstiegVersorgungswerk=new VersorgungswerkRenteEingaben();
            UnfallTarifEingaben = new UnfallTarifEingaben();
            // The eight tabular calculators each get their own TabellenRechnerEingaben instance,
            // so editing one never changes another even though they share a type.
            SparplanAnlageEingaben = new TabellenRechnerEingaben();
            KapitalVerrentungEingaben = new TabellenRechnerEingaben();
            Inflationsverlust = new TabellenRechnerEingaben();
            Inflationsausgleich = new TabellenRechnerEingaben();
            ErforderlicheSparrate = new TabellenRechnerEingaben();
            ErforderlicheEinmalanlage = new TabellenRechnerEingaben();
            Zinsentnahme = new TabellenRechnerEingaben();
            PraemienSparen = new PraemienSparenEingaben();
            PrivatBilanz = new PrivatBilanzEingaben();
            KapitalbedarfEingaben = new TabellenRechnerEingaben();
            Vollmachten = new VollmachtenEingaben();
            Einkommensentwicklung = new EinkommensentwicklungEingaben();
            Risikoprofiler = new RisikoprofilerEingaben();
            DeckungsstockLV = new DeckungsstockLVEingaben();
            Nachhaltigkeitspraeferenzen = new NachhaltigkeitspraeferenzenEingaben();
            Vertragsoptimierung = new VertragsoptimierungEingaben();
            // The only assignment of this list in the class, since its setter is private; the
            // eRechner constructor leaves it null.
            KalkZielAuswahlliste = new KalkZielAuswahlliste();
        }
        #endregion

        #region Beispieldaten setzen

        /// <summary>
        /// Fills the case with the married-couple fixture, passing komplex through to
        /// FallBeispiele, then seeds several calculators with example inputs and marks the case as
        /// an example.
        /// </summary>
        public void SetzeBeispiel(bool komplex)
        {
            // This goes through the property setter, which cascades to the case and the calculator
            // inputs only when the flag was true before; on an already non-anonymous instance it
            // changes nothing.
            Anonymous = false;
            //Beispiel setzen
            FallBeispiele.SetzeBeispiel_Verheiratet(Fall, komplex);
            // Runs after the fixture because some seeded calculators read from Fall, such as the
            // rented property dated from Fall.Prognosedatum and the AGSt calculator constructed on
            // Fall.
            SetzeBeispielRechner();
            // Set last, after every example value is in place.
            Fall.IsExample = true;
        }

        /// <summary>
        /// Performs exactly the same steps as SetzeBeispiel(true).
        /// </summary>
        public void SetzeBeispielForConverterTest()
        {
            Anonymous = false;
            //Beispiel setzen
            FallBeispiele.SetzeBeispiel_Verheiratet(Fall, true);
            SetzeBeispielRechner();
            Fall.IsExample = true;
        }

        /// <summary>
        /// Same sequence as SetzeBeispiel, but the case is filled from the single-person fixture of
        /// FallBeispiele.
        /// </summary>
        public void SetzeBeispiel2()
        {
            Anonymous = false;
            //Beispiel setzen
            FallBeispiele.SetzeBeispiel_Single(Fall);
            SetzeBeispielRechner();
            Fall.IsExample = true;
        }

        /// <summary>
        /// Takes its fixture from FinanzAnalyseNormBeispiele rather than FallBeispiele; clearing
        /// Anonymous, seeding the calculators and setting IsExample match the other example
        /// setters.
        /// </summary>
        public void SetzeBeispielFinanzAnalyseNorm_Hans_Hatalles()
        {
            Anonymous = false;
            //Beispiel setzen
            FinanzAnalyseNormBeispiele.SetzeBeispiel_Hans_Hatalles(Fall);
            SetzeBeispielRechner();
            Fall.IsExample = true;
        }
        /// <summary>
        /// Same sequence as the other example setters, with another FallBeispiele fixture.
        /// </summary>
        public void SetzeBeispielBernd_Beratung()
        {
            Anonymous = false;
            //Beispiel setzen
            FallBeispiele.SetzeBeispiel_Bernd_Beratung(Fall);
            SetzeBeispielRechner();
            Fall.IsExample = true;
        }
        /// <summary>
        /// Same sequence, with a further FinanzAnalyseNormBeispiele fixture.
        /// </summary>
        public void SetzeBeispielFinanzAnalyseNorm_Siglinde_Spar()
        {
            Anonymous = false;
            //Beispiel setzen
            FinanzAnalyseNormBeispiele.SetzeBeispiel_Siglinde_Spar(Fall);
            SetzeBeispielRechner();
            Fall.IsExample = true;
        }

        /// <summary>
        /// Same sequence, with a further FinanzAnalyseNormBeispiele fixture.
        /// </summary>
        public void SetzeBeispielFinanzAnalyseNorm_Michael_Minimal()
        {
            Anonymous = false;
            //Beispiel setzen
            FinanzAnalyseNormBeispiele.SetzeBeispiel_Michael_Minimal(Fall);
            SetzeBeispielRechner();
            Fall.IsExample = true;
        }

        /// <summary>
        /// Copies the per-person defaults from the options into one adult: region, professional
        /// group, employer levy rates, care costs and the Riester minimum contribution.
        /// </summary>
        void SetzeOptionen(Erwachsener per, Options options)
        {
            // One Bundesland value goes to the address, the person and the church-tax state, and
            // AbweichendesBundesland is reset to false, so the three agree even if the person had
            // a different church-tax state before.
            per.Kontaktdaten.Anschrift.Bundesland = options.Bundesland;
            per.Bundesland = options.Bundesland;
            per.Berufsgruppe = options.Berufsgruppe;
            per.AbweichendesBundesland = false;
            per.BundeslandFuerKirchensteuer = options.Bundesland;
            // U1 and U2 are written both to the person's own health insurance and to the one
            // inside the bAV inputs, so both calculations use the same levy rates.
            per.Krankenversicherung.UmlageSatz1 = options.U1;
            per.Krankenversicherung.UmlageSatz2 = options.U2;
            per.bAVAngaben.Krankenversicherung.UmlageSatz1 = options.U1;
            per.bAVAngaben.Krankenversicherung.UmlageSatz2 = options.U2;

            // Care costs are copied grade by grade for grades 1 to 5, stationary first and
            // ambulant second; the person's care objects stay in place and only their values are
            // overwritten.
            per.SVAngaben.PflegeStationaer.PflegeGrad1Kosten = options.PflegeStationaer.PflegeGrad1Kosten;
            per.SVAngaben.PflegeStationaer.PflegeGrad2Kosten = options.PflegeStationaer.PflegeGrad2Kosten;
            per.SVAngaben.PflegeStationaer.PflegeGrad3Kosten = options.PflegeStationaer.PflegeGrad3Kosten;
            per.SVAngaben.PflegeStationaer.PflegeGrad4Kosten = options.PflegeStationaer.PflegeGrad4Kosten;
            per.SVAngaben.PflegeStationaer.PflegeGrad5Kosten = options.PflegeStationaer.PflegeGrad5Kosten;

            per.SVAngaben.PflegeAmbulant.PflegeGrad1Kosten = options.PflegeAmbulant.PflegeGrad1Kosten;
            per.SVAngaben.PflegeAmbulant.PflegeGrad2Kosten = options.PflegeAmbulant.PflegeGrad2Kosten;
            per.SVAngaben.PflegeAmbulant.PflegeGrad3Kosten = options.PflegeAmbulant.PflegeGrad3Kosten;
            per.SVAngaben.PflegeAmbulant.PflegeGrad4Kosten = options.PflegeAmbulant.PflegeGrad4Kosten;
            per.SVAngaben.PflegeAmbulant.PflegeGrad5Kosten = options.PflegeAmbulant.PflegeGrad5Kosten;
            // The Riester minimum contribution is taken over as a single value with no check
            // against the person's current Riester data.
            per.Riesterangaben.MindestBeitragderVersicherung = options.RiesterMindestBeitrag;
        }

        /// <summary>
        /// Runs the static overload once for each of the 17 salary-optimisation items, pairing each
        /// item with the option of the same name, then sets the employer fee from the euro cost of
        /// the Honorarpauschale option alone.
        /// </summary>
        void SetzeLohnOptimierungOptionen(Erwachsener per, Options options)
        {
            SetzeOptionen(per.LohnOptimierungen.Arbeitskleidung, options.LohnOptimierungenOptionen.Arbeitskleidung);
            SetzeOptionen(per.LohnOptimierungen.bKV, options.LohnOptimierungenOptionen.bKV);
            SetzeOptionen(per.LohnOptimierungen.Erholungsbeihilfe, options.LohnOptimierungenOptionen.Erholungsbeihilfe);
            SetzeOptionen(per.LohnOptimierungen.Essensgutscheine, options.LohnOptimierungenOptionen.Essensgutscheine);
            SetzeOptionen(per.LohnOptimierungen.Fahrtkostenzuschuss, options.LohnOptimierungenOptionen.Fahrtkostenzuschuss);
            SetzeOptionen(per.LohnOptimierungen.Fehlgeldentschaedigungen, options.LohnOptimierungenOptionen.Fehlgeldentschaedigungen);
            SetzeOptionen(per.LohnOptimierungen.GaragenGeld, options.LohnOptimierungenOptionen.GaragenGeld);
            SetzeOptionen(per.LohnOptimierungen.Gesundheitsfuersorge, options.LohnOptimierungenOptionen.Gesundheitsfuersorge);
            SetzeOptionen(per.LohnOptimierungen.Handykostenzuschuss, options.LohnOptimierungenOptionen.Handykostenzuschuss);
            SetzeOptionen(per.LohnOptimierungen.Internetpauschale, options.LohnOptimierungenOptionen.Internetpauschale);
            SetzeOptionen(per.LohnOptimierungen.Kinderbetreuungszuschuss, options.LohnOptimierungenOptionen.Kinderbetreuungszuschuss);
            SetzeOptionen(per.LohnOptimierungen.Sachzuwendung37b, options.LohnOptimierungenOptionen.Sachzuwendung37b);
            SetzeOptionen(per.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer, options.LohnOptimierungenOptionen.VerpflegungsmehraufwandPauschalSteuer);
            SetzeOptionen(per.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei, options.LohnOptimierungenOptionen.VerpflegungsmehraufwandSteuerfrei);
            SetzeOptionen(per.LohnOptimierungen.WarenUndBezingutschein, options.LohnOptimierungenOptionen.WarenUndBezingutschein);
            SetzeOptionen(per.LohnOptimierungen.Werbeflaechenmietvertrag, options.LohnOptimierungenOptionen.Werbeflaechenmietvertrag);
            SetzeOptionen(per.LohnOptimierungen.Werkzeuggeld, options.LohnOptimierungenOptionen.Werkzeuggeld);
            per.LohnOptimierungen.HonorarKostenAG = options.LohnOptimierungenOptionen.Honorarpauschale.KostenEuro;
        }

        /// <summary>
        /// KostenProzent is written to Kosten and the euro figure to KostenEuro; both are
        /// overwritten, so an option of 2 percent and 0 euro replaces whatever the item held
        /// before.
        /// </summary>
        internal static void SetzeOptionen(LohnOptimierung lohnOpti, LohnOptimierungOption lohnOptiOpt)
        {
            lohnOpti.Kosten = lohnOptiOpt.KostenProzent;
            lohnOpti.KostenEuro = lohnOptiOpt.KostenEuro;
        }

        /// <summary>
        /// Applies the configured defaults to the whole case, both persons, the salary, income-tax
        /// and Multitool calculators and the liquidity payments, then recomputes the persons.
        /// </summary>
        public void SetzeOptionen(Options options)
        {
            // The stopwatch is created with IsActive false; each Start call names the section that
            // follows, and WriteDebug at the end closes the measurement.
            MultiStopWatch watch = new MultiStopWatch("") { IsActive = false };
            watch.Start("Neue Eingaben");
            // Calculation is switched off for the case and both persons before any default is
            // written and switched on again only after the last one.
            Fall.CanCalculate = false;
            Fall.Kunde.CanCalculate = false;
            Fall.Partner.CanCalculate = false;

            watch.Start("VSA");
            // The case receives its own deep copy of the VSA options, so later edits in the case
            // do not reach the options object; the same copy is made again near the end and
            // replaces this one.
            Fall.VSAOptionen = options.VSAOptionen.DeepCopy();
            watch.Start("Personen");
            // Kunde and Partner get region, levies and care costs here, while later steps in this
            // method write to Fall.Ehepartner instead of Fall.Partner.
            SetzeOptionen(Fall.Kunde, options);
            SetzeOptionen(Fall.Partner, options);
            Fall.BasisRenteneingaben.VorgabeAEG = options.BasisRenteVorgabeAEG;
            Fall.BasisRenteneingaben.VorgabeBEG = options.BasisRenteVorgabeBEG;

            watch.Start("Gehaltsrechenr");
            // Two display flags of the salary calculator come from the options; the real-data
            // switch is then set for Kunde and Ehepartner alike.
            Gehaltsrechner.FoerderquotenBerechnung = options.GehaltsrechnerFoerderquotenBerechnung;
            Gehaltsrechner.ZeigeDetails = options.GehaltsrechnerDetailsAnzeigen;
            Fall.Kunde.bAVAngaben.RealDatenVorgeben = options.GehaltsrechnerRealDatenVorgeben;
            Fall.Ehepartner.bAVAngaben.RealDatenVorgeben = options.GehaltsrechnerRealDatenVorgeben;
            // The whole comparison standard is cloned first, and the assignments below overwrite
            // several of its parts with clones of their own.
            Fall.SchichtenvergleichEingaben = options.SchichtenvergleichStandard.Clone();

            watch.Start("Ruhestandsdisplay");
            // These growth rates and the mortality table are copied from the comparison standard
            // onto the case itself, so the case holds them both at top level and inside
            // SchichtenvergleichEingaben.
            Fall.BezugsgroesseSteigerung= options.SchichtenvergleichStandard.BezugsgroesseSteigerung;
            Fall.BBGSteigerung = options.SchichtenvergleichStandard.BBGSteigerung;
            Fall.BBGSteigerungKV = options.SchichtenvergleichStandard.BBGSteigerungKV;
            Fall.BBGKnappschaftSteigerung = options.SchichtenvergleichStandard.BBGKnappschaftSteigerung;
            Fall.PKV_Steigerung = options.SchichtenvergleichStandard.PKVSteigerung;
            Fall.PKV_SteigerungImRuhestand = options.SchichtenvergleichStandard.PKVSteigerungRuhestand;
            Fall.Inflationierung_Steuertabelle= options.SchichtenvergleichStandard.Inflationierung_Steuertabelle;
            // Dynamik_K goes to the customer's salary growth and Dynamik_P to the spouse's.
            Fall.Kunde.Gehaltsangaben.Dynamik= options.SchichtenvergleichStandard.Dynamik_K;
            Fall.Ehepartner.Gehaltsangaben.Dynamik = options.SchichtenvergleichStandard.Dynamik_P;
            Fall.Rentenwert_Steigerung= options.SchichtenvergleichStandard.Rentenwert_Steigerung;
            Fall.Sterbetafel=options.SchichtenvergleichStandard.Sterbetafel;
            Fall.EingabenRuhestandsplanung.SwitchValue = options.StandardansichtRuhestandsdisplay;
            Fall.EingabenRuhestandsplanung.GefuehrteBeratung = options.GefuehrteBeratung;
            // Short alias for the retirement-planning defaults used by the next five assignments.
            RuhestandsplanungEingaben rse = options.RuhestandStandard;
            
            Fall.EingabenRuhestandsplanung.SteuernBeruecksichtigen = rse.SteuernBeruecksichtigen;
            // Each tax-setting object is cloned, so the case and the retirement defaults never
            // share one of these instances.
            Fall.EingabenRuhestandsplanung.SteuernZielsparrate = rse.SteuernZielsparrate.Clone();
            Fall.EingabenRuhestandsplanung.SteuernZieleinmalanlage = rse.SteuernZieleinmalanlage.Clone();
            Fall.EingabenRuhestandsplanung.SteuernEinmalanlage = rse.SteuernEinmalanlage.Clone();
            Fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase = rse.SteuernAuszahlungsphase.Clone();

            // Each product's inputs are replaced by a fresh clone of the matching standard inputs,
            // whatever the earlier whole-object Clone produced for them.
            Fall.SchichtenvergleichEingaben.BasisRente = options.SchichtenvergleichStandard.BasisRente.Clone();
            Fall.SchichtenvergleichEingaben.Direktversicherung = options.SchichtenvergleichStandard.Direktversicherung.Clone();
            Fall.SchichtenvergleichEingaben.UKasse = options.SchichtenvergleichStandard.UKasse.Clone();
            Fall.SchichtenvergleichEingaben.RiesterRente = options.SchichtenvergleichStandard.RiesterRente.Clone();
            Fall.SchichtenvergleichEingaben.Leibrente = options.SchichtenvergleichStandard.Leibrente.Clone();
            Fall.SchichtenvergleichEingaben.InvestmentAuszahlplan = options.SchichtenvergleichStandard.InvestmentAuszahlplan.Clone();
            // Only three scalar values of Systemvergleich are copied; the case keeps the
            // Systemvergleich object it received from the earlier Clone.
            Fall.SchichtenvergleichEingaben.Systemvergleich.Aktiv = options.SchichtenvergleichStandard.Systemvergleich.Aktiv;
            Fall.SchichtenvergleichEingaben.Systemvergleich.RenditeAnsparphase = options.SchichtenvergleichStandard.Systemvergleich.RenditeAnsparphase;
            Fall.SchichtenvergleichEingaben.Systemvergleich.RenditeEntnahmephase = options.SchichtenvergleichStandard.Systemvergleich.RenditeEntnahmephase;

            watch.Start("nach RD");
            // Two separate DeepCopy calls give Kunde and Ehepartner independent status inputs; a
            // single shared copy would make edits to one person appear at the other.
            Fall.Kunde.VersorgungsstatusEingaben = options.VersorgungsstatusStandard.DeepCopy(true);
            Fall.Ehepartner.VersorgungsstatusEingaben = options.VersorgungsstatusStandard.DeepCopy(true);

            watch.Start("Multitool");
            // All three Multitool calculations take the same Bundesland, while each gets its own
            // description from the options.
            Multitool.Berechnung1.SteuerEingaben.Bundesland = options.Bundesland;
            Multitool.Berechnung1.Beschreibung = options.MultiTool.Beschreibung1;
            Multitool.Berechnung2.SteuerEingaben.Bundesland = options.Bundesland;
            Multitool.Berechnung2.Beschreibung = options.MultiTool.Beschreibung2;
            Multitool.Berechnung3.SteuerEingaben.Bundesland = options.Bundesland;
            Multitool.Berechnung3.Beschreibung = options.MultiTool.Beschreibung3;

            // The income-tax calculator gets the same Bundesland as the persons and Multitool.
            Einkommensteuerrechner.Bundesland = options.Bundesland;
            // Payments are appended to the existing list, not replacing it, so a second call adds
            // each option payment again; with no configured payments the list stays unchanged.
            for (int i = 0; i < options.Zahlungen.Count; i++)
                Fall.BedarfLiquiditaet.Zahlungen.Add(options.Zahlungen[i].Clone());
            watch.Start("New Guid");
            // Each call gives the case a new Guid, so two cases set up from the same options still
            // get different hash values.
            Fall.HashWert = Guid.NewGuid();
            watch.Start("XMNL Writer");
            watch.Start("REst");
            // Replaces the VSA copy made at the start with another fresh deep copy of the same
            // options.
            Fall.VSAOptionen = options.VSAOptionen.DeepCopy();
            // Calculation is enabled again for the case and both persons just before
            // BerechnePersonen, which then runs once with every default in place.
            Fall.CanCalculate = true;
            Fall.Kunde.CanCalculate = true;
            Fall.Partner.CanCalculate = true;
            // The new case's persons get their derived values.
            Fall.BerechnePersonen();
            // Emits the recorded section timings once all work is done.
            watch.WriteDebug();
        }
        #endregion

        #region Beispieldaten 2
        /// <summary>
        /// Seeds several calculators with example inputs; expects the case to be filled already and
        /// all involved inputs to exist, as after the parameterless constructor.
        /// </summary>
        private void SetzeBeispielRechner()
        {
            // Customer-specific examples go to Kunde alone; the LV calculator example is set for
            // both Kunde and Partner.
            Fall.Kunde.PKVvsGKVEingaben.SetzeBeispiel();
            Fall.Kunde.Anforderungsprofil.SetzeBeispiel();
            Fall.Kunde.LVRechnerEingaben.SetzeBeispiel();
            Fall.Partner.LVRechnerEingaben.SetzeBeispiel();
            // The property example is dated in the middle of the forecast year: month 7, day 1 of
            // the year of Fall.Prognosedatum.
            VermieteteImmobilie.SetzteBeispiel(new DateTime(Fall.Prognosedatum.Year, 7, 1));
            // A calculator is built on the case and handed this instance's AgstRechner inputs
            // before BeispielSetzen runs on it.
            AGStRechner rech=new AGStRechner(Fall);rech.Eingaben = AgstRechner;
            rech.BeispielSetzen();
            Kapitalkonto.SetzeBeispiel();
            MietenOderKaufen.SetzeBeispiel();
            Vorfaelligkeitsrechner.SetzeBeispiel();
            KostenRechner.SetzeBeispiel();
            // Multitool is seeded last; the order among these calculators carries no dependency
            // visible here.
            Multitool.SetzeBeispiel();
        }
        #endregion
        #region Eigenschaften

        /// <summary>
        /// Backing field of Anonymous; compared in the setter to detect changes.
        /// </summary>
        bool _anonymous;
        [XMLParser(0, ServType.KlientZumServer | ServType.ServerZurueck, "")]
        public bool Anonymous
        {
            get { return _anonymous; }
            // Unchanged values return early, so setting the same flag again neither cascades nor
            // raises notifications.
            set
            {
                if (_anonymous != value)
                {
                    _anonymous = value;
                    // The flag is pushed down to the case and to each calculator input listed
                    // below, all before any notification is raised.
                    Fall.Anonymous = value;
                    VermieteteImmobilie.Anonymous = value;
                    Multitool.Anonymous = value;
                    // Loans and heirs are flagged by index over the lists as they are now; entries
                    // added later do not receive the flag from this setter.
                    for (int i = 0; i < FinanzierungsmelreVo.Darlehen.Count; i++)
                        FinanzierungsmelreVo.Darlehen[i].Eingaben.Anonymous = value;
                    for (int i = 0; i < ErbfolgeEingaben.Personen.Count; i++)
                        ErbfolgeEingaben.Personen[i].Anonymus = value;
                    CostAverageRechnerEingaben.Anonymous= value;
                    KostenRechner.Anonymous = value;
                    Kapitalkonto.Anonymous= value;
                    ErforderlicheEinmalanlage.Anonymous = value;
                    ErforderlicheSparrate.Anonymous = value;
                    Inflationsausgleich.Anonymous = value;
                    Inflationsverlust.Anonymous = value;
                    KapitalbedarfEingaben.Anonymous = value;
                    KapitalVerrentungEingaben.Anonymous = value;
                    SparplanAnlageEingaben.Anonymous = value;
                    Zinsentnahme.Anonymous = value;
                    AgstRechner.Anonymous = value;
                    MietenOderKaufen.Anonymous = value;
                    Zinswaage.Anonymous= value;
                    LVCheck.Anonymous = value;
                    // Listeners are notified only after every sub-input already carries the new
                    // value.
                    OnPropertyChanged(nameof(Anonymous));
                    OnPropertyChanged("");
                }
            }
        }

        /// <summary>
        /// Backing field of Pseudonymisiert.
        /// </summary>
        bool _pseudonymisiert;
        [XMLParser(0, ServType.KlientZumServer | ServType.ServerZurueck, "")]
        public bool Pseudonymisiert
        {
            get { return _pseudonymisiert; }
            set
            {
                // Only Fall receives the flag, and unlike Anonymous no PropertyChanged is raised
                // and no calculator input is touched.
                if (value != _pseudonymisiert)
                {
                    _pseudonymisiert = value;
                    Fall.Pseudonymisiert = _pseudonymisiert;
                }
            }
        }
        /// <summary>
        /// Replaces identifying text in place, either through StringHelper.GetAnonymousString or
        /// through the members' own Anonymisieren methods; unlike the Anonymous flag it changes
        /// stored values and leaves _anonymous as it was.
        /// </summary>
        public void Anonymisieren()
        {
            Fall.Anonymisieren();
            CostAverageRechnerEingaben.Notizen=StringHelper.GetAnonymousString(CostAverageRechnerEingaben.Notizen);
            VermieteteImmobilie.Anschrift.Anonymisieren();
            VermieteteImmobilie.Notizen=StringHelper.GetAnonymousString(VermieteteImmobilie.Notizen);
            // The labels of all three cost calculations are replaced, as are the descriptions of
            // the three Multitool calculations below.
            KostenRechner.Berechnung1.Eingaben.Bezeichnung= StringHelper.GetAnonymousString(KostenRechner.Berechnung1.Eingaben.Bezeichnung);
            KostenRechner.Berechnung2.Eingaben.Bezeichnung=StringHelper.GetAnonymousString(KostenRechner.Berechnung2.Eingaben.Bezeichnung);
            KostenRechner.Berechnung3.Eingaben.Bezeichnung=StringHelper.GetAnonymousString(KostenRechner.Berechnung3.Eingaben.Bezeichnung);
            KostenRechner.Notizen=StringHelper.GetAnonymousString(KostenRechner.Notizen);
            Multitool.Berechnung1.Beschreibung= StringHelper.GetAnonymousString(Multitool.Berechnung1.Beschreibung);
            Multitool.Berechnung2.Beschreibung= StringHelper.GetAnonymousString(Multitool.Berechnung2.Beschreibung);
            Multitool.Berechnung3.Beschreibung= StringHelper.GetAnonymousString(Multitool.Berechnung3.Beschreibung);
            Multitool.Notizen= StringHelper.GetAnonymousString(Multitool.Notizen);
            // First and last name of each heir in the succession inputs are replaced one person at
            // a time.
            for (int i = 0; i < ErbfolgeEingaben.Personen.Count; i++)
            {
                ErbfolgeEingaben.Personen[i].Vorname=StringHelper.GetAnonymousString(ErbfolgeEingaben.Personen[i].Vorname);
                ErbfolgeEingaben.Personen[i].Nachname=StringHelper.GetAnonymousString(ErbfolgeEingaben.Personen[i].Nachname);
            }
            ErbfolgeEingaben.Notizen=StringHelper.GetAnonymousString(ErbfolgeEingaben.Notizen);
            Kapitalkonto.Beschreibung= StringHelper.GetAnonymousString(Kapitalkonto.Beschreibung);
            Kapitalkonto.Notizen= StringHelper.GetAnonymousString(Kapitalkonto.Notizen);
            // Each loan's inputs anonymise themselves; the eight tabular calculators that follow
            // do the same.
            for (int n = 0; n < FinanzierungsmelreVo.Darlehen.Count; n++)
                FinanzierungsmelreVo.Darlehen[n].Eingaben.Anonymisieren();
            ErforderlicheEinmalanlage.Anonymisieren();
            ErforderlicheSparrate.Anonymisieren();
            Inflationsausgleich.Anonymisieren();
            Inflationsverlust.Anonymisieren();
            KapitalbedarfEingaben.Anonymisieren();
            KapitalVerrentungEingaben.Anonymisieren();
            SparplanAnlageEingaben.Anonymisieren();
            Zinsentnahme.Anonymisieren();
            // For these four calculators only the notes are replaced.
            AgstRechner.Notizen= StringHelper.GetAnonymousString(AgstRechner.Notizen);
            MietenOderKaufen.Notizen= StringHelper.GetAnonymousString(MietenOderKaufen.Notizen);
            LVCheck.Notizen = StringHelper.GetAnonymousString(LVCheck.Notizen);
            Zinswaage.Notizen = StringHelper.GetAnonymousString(Zinswaage.Notizen);
        }

        #endregion
        #region DeepCopy
        /// <summary>
        /// Produces a copy in which the case and most calculator inputs are separate objects, so
        /// editing the copy does not change the original.
        /// </summary>
        public Daten DeepCopy()
        {
            // MemberwiseClone copies value fields such as CaseId and the two flags, while every
            // reference still points at the original's objects until replaced below.
            Daten erg = (Daten)MemberwiseClone();
            // ClearEventHandlers is called on the copy before any of its members are swapped.
            erg.ClearEventHandlers();
            // Each assignment swaps a shared reference for the member's own deep copy; a null
            // member throws here, so the source must be fully built by the parameterless
            // constructor.
            erg.Fall = Fall.DeepCopy();
            erg.VSA = this.VSA.DeepCopy();
            erg.FinanzierungsmelreVo = FinanzierungsmelreVo.DeepCopy();
            erg.Gehaltsrechner = Gehaltsrechner.DeepCopy();
            erg.Inflationsrechner = Inflationsrechner.DeepCopy();
            erg.MietenOderKaufen = MietenOderKaufen.DeepCopy();
            erg.Garantiesimulation = Garantiesimulation.DeepCopy();
            erg.Einkommensteuerrechner = Einkommensteuerrechner.DeepCopy();
            erg.Kapitalkonto = Kapitalkonto.DeepCopy();
            erg.HistorischeCharts = this.HistorischeCharts.DeepCopy();
            erg.LVRechner2017 = LVRechner2017.DeepCopy();
            erg.AgstRechner = AgstRechner.DeepCopy();
            erg.RenditeRechner = RenditeRechner.DeepCopy();
            erg.Multitool = Multitool.DeepCopy();
            erg.CostAverageRechnerEingaben = CostAverageRechnerEingaben.DeepCopy();
            erg.DaxChartRechner = DaxChartRechner.DeepCopy();
            erg.UmlaufRenditeEingaben = UmlaufRenditeEingaben.DeepCopy();
            erg.Bevoelkerungspyramide = Bevoelkerungspyramide.DeepCopy();
            erg.Sparzielfinanzierung = Sparzielfinanzierung.DeepCopy();
            erg.Zinswaage = Zinswaage.DeepCopy();
            erg.Vorfaelligkeitsrechner = Vorfaelligkeitsrechner.DeepCopy();
            erg.BesoldungstabellenEingaben = BesoldungstabellenEingaben.DeepCopy();
            erg.ErschaftsrechnerEingaben = ErschaftsrechnerEingaben.DeepCopy();
            erg.ErbfolgeEingaben = ErbfolgeEingaben.DeepCopy();
            erg.GewerbesteuerrechnerEingaben = GewerbesteuerrechnerEingaben.DeepCopy();
            erg.SVRechengroessen = SVRechengroessen.DeepCopy();
            erg.BausparRechner = BausparRechner.DeepCopy();
            erg.SparplanAnlageEingaben = SparplanAnlageEingaben.DeepCopy();
            erg.KapitalVerrentungEingaben = KapitalVerrentungEingaben.DeepCopy();
            erg.Inflationsverlust = Inflationsverlust.DeepCopy();
            erg.Inflationsausgleich = Inflationsausgleich.DeepCopy();
            erg.ErforderlicheSparrate = ErforderlicheSparrate.DeepCopy();
            erg.ErforderlicheEinmalanlage = ErforderlicheEinmalanlage.DeepCopy();
            erg.Zinsentnahme = Zinsentnahme.DeepCopy();
            erg.KapitalbedarfEingaben = KapitalbedarfEingaben.DeepCopy();
            erg.KostenRechner = KostenRechner.DeepCopy();
            erg.VermieteteImmobilie = VermieteteImmobilie.DeepCopy();
            erg.PrivatBilanz = PrivatBilanz.DeepCopy();
            erg.Einkommensentwicklung = Einkommensentwicklung.DeepCopy();
            erg.Risikoprofiler = Risikoprofiler.DeepCopy();
            erg.Nachhaltigkeitspraeferenzen = Nachhaltigkeitspraeferenzen.DeepCopy();
            erg.Vertragsoptimierung = Vertragsoptimierung.DeepCopy();
            // RemoveEventHandlers runs only after all members have been swapped.
            erg.RemoveEventHandlers();
            // Members not replaced above (ADVVertragEingaben, AusstiegVersorgungswerk,
            // RechnerCount, UnfallTarifEingaben, LVCheck, PraemienSparen, Vollmachten,
            // DeckungsstockLV, KalkZielAuswahlliste) remain the same instances in original and
            // copy, so edits to them show up in both.
            return erg;
        }

        #endregion



        private Fall _Fall;
        /// <summary>
        /// The central case; its setter raises no notification and does not reapply Anonymous or
        /// Pseudonymisiert, so a newly assigned case keeps whatever flags it already had.
        /// </summary>
        public Fall Fall
        {
            get => _Fall;
            set => _Fall = value;
        }

        private int _CaseId;
        /// <summary>
        /// Not set anywhere in this class; DeepCopy carries it over by value.
        /// </summary>
        public int CaseId
        {
            get => _CaseId;
            set => _CaseId = value;
        }

        private VSAEingaben _VSA;
        public VSAEingaben VSA
        {
            get => _VSA;
            set => _VSA = value;
        }

        private FinanzierungsRechnerGesamtEingaben _FinanzierungsmelreVo;
        /// <summary>
        /// Its Darlehen list is walked by both the Anonymous setter and Anonymisieren, one loan at
        /// a time.
        /// </summary>
        public FinanzierungsRechnerGesamtEingaben FinanzierungsmelreVo
        {
            get => _FinanzierungsmelreVo;
            set => _FinanzierungsmelreVo = value;
        }

        private GehaltsrechnerKomplettEingaben _Gehaltsrechner;
        public GehaltsrechnerKomplettEingaben Gehaltsrechner
        {
            get => _Gehaltsrechner;
            set => _Gehaltsrechner = value;
        }

        private InflationsrechnerEingabe _Inflationsrechner;
        public InflationsrechnerEingabe Inflationsrechner
        {
            get => _Inflationsrechner;
            set => _Inflationsrechner = value;
        }

        private MietenKaufenEingaben _MietenOderKaufen;
        public MietenKaufenEingaben MietenOderKaufen
        {
            get => _MietenOderKaufen;
            set => _MietenOderKaufen = value;
        }

        private GarantieSimulationEingaben _Garantiesimulation;
        public GarantieSimulationEingaben Garantiesimulation
        {
            get => _Garantiesimulation;
            set => _Garantiesimulation = value;
        }

        private EinkommensteuerRechnerEingaben _Einkommensteuerrechner;
        public EinkommensteuerRechnerEingaben Einkommensteuerrechner
        {
            get => _Einkommensteuerrechner;
            set => _Einkommensteuerrechner = value;
        }

        private KapitalKontoRechnerEingaben _Kapitalkonto;
        public KapitalKontoRechnerEingaben Kapitalkonto
        {
            get => _Kapitalkonto;
            set => _Kapitalkonto = value;
        }

        private HistorischeChartsRechnerEingaben _HistorischeCharts;
        public HistorischeChartsRechnerEingaben HistorischeCharts
        {
            get => _HistorischeCharts;
            set => _HistorischeCharts = value;
        }

        private LVRechner2017Eingaben _LVRechner2017;
        public LVRechner2017Eingaben LVRechner2017
        {
            get => _LVRechner2017;
            set => _LVRechner2017 = value;
        }

        private AGStEingaben _AgstRechner;
        /// <summary>
        /// These inputs are what SetzeBeispielRechner hands to a new AGStRechner for the example.
        /// </summary>
        public AGStEingaben AgstRechner
        {
            get => _AgstRechner;
            set => _AgstRechner = value;
        }

        private Renditerechner _RenditeRechner;
        public Renditerechner RenditeRechner
        {
            get => _RenditeRechner;
            set => _RenditeRechner = value;
        }

        private Multitool _Multitool;
        public Multitool Multitool
        {
            get => _Multitool;
            set => _Multitool = value;
        }

        private CostAverageEingaben _CostAverageRechnerEingaben;
        public CostAverageEingaben CostAverageRechnerEingaben
        {
            get => _CostAverageRechnerEingaben;
            set => _CostAverageRechnerEingaben = value;
        }

        private DaxChartEingaben _DaxChartRechner;
        public DaxChartEingaben DaxChartRechner
        {
            get => _DaxChartRechner;
            set => _DaxChartRechner = value;
        }

        private UmlaufRenditeEingaben _UmlaufRenditeEingaben;
        public UmlaufRenditeEingaben UmlaufRenditeEingaben
        {
            get => _UmlaufRenditeEingaben;
            set => _UmlaufRenditeEingaben = value;
        }

        private BevoelkerungspyramideEingaben _Bevoelkerungspyramide;
        public BevoelkerungspyramideEingaben Bevoelkerungspyramide
        {
            get => _Bevoelkerungspyramide;
            set => _Bevoelkerungspyramide = value;
        }

        private SparzielfinanzierungEingaben _Sparzielfinanzierung;
        public SparzielfinanzierungEingaben Sparzielfinanzierung
        {
            get => _Sparzielfinanzierung;
            set => _Sparzielfinanzierung = value;
        }

        private ZinswaageEingaben _Zinswaage;
        public ZinswaageEingaben Zinswaage
        {
            get => _Zinswaage;
            set => _Zinswaage = value;
        }

        private VorfaelligkeitsrechnerEingaben _Vorfaelligkeitsrechner;
        public VorfaelligkeitsrechnerEingaben Vorfaelligkeitsrechner
        {
            get => _Vorfaelligkeitsrechner;
            set => _Vorfaelligkeitsrechner = value;
        }
        
        private BesoldungstabellenEingaben _BesoldungstabellenEingaben;
        public BesoldungstabellenEingaben BesoldungstabellenEingaben
        {
            get => _BesoldungstabellenEingaben;
            set => _BesoldungstabellenEingaben = value;
        }

        private ErbschaftsrechnerEingaben _ErschaftsrechnerEingaben;
        public ErbschaftsrechnerEingaben ErschaftsrechnerEingaben
        {
            get => _ErschaftsrechnerEingaben;
            set => _ErschaftsrechnerEingaben = value;
        }

        private ErbfolgeEingaben _ErbfolgeEingaben;
        /// <summary>
        /// Its Personen list is walked when flagging and when anonymising names.
        /// </summary>
        public ErbfolgeEingaben ErbfolgeEingaben
        {
            get => _ErbfolgeEingaben;
            set => _ErbfolgeEingaben = value;
        }

        private GewerbesteuerRechnerEingaben _GewerbesteuerrechnerEingaben;
        public GewerbesteuerRechnerEingaben GewerbesteuerrechnerEingaben
        {
            get => _GewerbesteuerrechnerEingaben;
            set => _GewerbesteuerrechnerEingaben = value;
        }

        private SVRechengroessenEingaben _SVRechengroessen;
        public SVRechengroessenEingaben SVRechengroessen
        {
            get => _SVRechengroessen;
            set => _SVRechengroessen = value;
        }

        private BausparRechnerGesamt _BausparRechner;
        public BausparRechnerGesamt BausparRechner
        {
            get => _BausparRechner;
            set => _BausparRechner = value;
        }

        private LVCheckEingaben _LVCheck;
        /// <summary>
        /// Flagged and anonymised together with the other inputs, yet DeepCopy leaves it shared
        /// between original and copy.
        /// </summary>
        public LVCheckEingaben LVCheck
        {
            get => _LVCheck;
            set => _LVCheck = value;
        }

        private KostenRechner _KostenRechner;
        public KostenRechner KostenRechner
        {
            get => _KostenRechner;
            set => _KostenRechner = value;
        }

        private VermieteteImmobilieEingaben _VermieteteImmobilie;
        public VermieteteImmobilieEingaben VermieteteImmobilie
        {
            get => _VermieteteImmobilie;
            set => _VermieteteImmobilie = value;
        }

        private VersorgungswerkRenteEingaben _AusstiegVersorgungswerk;
        /// <summary>
        /// Created only by the parameterless constructor and shared, not copied, by DeepCopy.
        /// </summary>
        public VersorgungswerkRenteEingaben AusstiegVersorgungswerk
        {
            get => _AusstiegVersorgungswerk;
            set => _AusstiegVersorgungswerk = value;
        }

        private StatistikCounter _RechnerCount;
        /// <summary>
        /// Neither constructor creates this counter, so it is null until assigned, and DeepCopy
        /// shares it.
        /// </summary>
        public StatistikCounter RechnerCount
        {
            get => _RechnerCount;
            set => _RechnerCount = value;
        }

        private UnfallTarifEingaben _UnfallTarifEingaben;
        /// <summary>
        /// Created only by the parameterless constructor and shared, not copied, by DeepCopy.
        /// </summary>
        public UnfallTarifEingaben UnfallTarifEingaben
        {
            get => _UnfallTarifEingaben;
            set => _UnfallTarifEingaben = value;
        }

        private TabellenRechnerEingaben _SparplanAnlageEingaben;
        /// <summary>
        /// First of the eight TabellenRechnerEingaben members; each one is flagged, anonymised and
        /// deep-copied on its own.
        /// </summary>
        public TabellenRechnerEingaben SparplanAnlageEingaben
        {
            get => _SparplanAnlageEingaben;
            set => _SparplanAnlageEingaben = value;
        }

        private TabellenRechnerEingaben _KapitalVerrentungEingaben;
        public TabellenRechnerEingaben KapitalVerrentungEingaben
        {
            get => _KapitalVerrentungEingaben;
            set => _KapitalVerrentungEingaben = value;
        }

        private TabellenRechnerEingaben _KapitalbedarfEingaben;
        public TabellenRechnerEingaben KapitalbedarfEingaben
        {
            get => _KapitalbedarfEingaben;
            set => _KapitalbedarfEingaben = value;
        }
        
        private TabellenRechnerEingaben _Inflationsverlust;
        public TabellenRechnerEingaben Inflationsverlust
        {
            get => _Inflationsverlust;
            set => _Inflationsverlust = value;
        }

        private TabellenRechnerEingaben _Inflationsausgleich;
        public TabellenRechnerEingaben Inflationsausgleich
        {
            get => _Inflationsausgleich;
            set => _Inflationsausgleich = value;
        }

        private TabellenRechnerEingaben _ErforderlicheSparrate;
        public TabellenRechnerEingaben ErforderlicheSparrate
        {
            get => _ErforderlicheSparrate;
            set => _ErforderlicheSparrate = value;
        }

        private TabellenRechnerEingaben _ErforderlicheEinmalanlage;
        public TabellenRechnerEingaben ErforderlicheEinmalanlage
        {
            get => _ErforderlicheEinmalanlage;
            set => _ErforderlicheEinmalanlage = value;
        }

        private TabellenRechnerEingaben _Zinsentnahme;
        public TabellenRechnerEingaben Zinsentnahme
        {
            get => _Zinsentnahme;
            set => _Zinsentnahme = value;
        }

        private PraemienSparenEingaben _PraemienSparen;
        /// <summary>
        /// Created only by the parameterless constructor; DeepCopy leaves original and copy sharing
        /// it.
        /// </summary>
        public PraemienSparenEingaben PraemienSparen
        {
            get => _PraemienSparen;
            set => _PraemienSparen = value;
        }

        private PrivatBilanzEingaben _PrivatBilanz;
        public PrivatBilanzEingaben PrivatBilanz
        {
            get => _PrivatBilanz;
            set => _PrivatBilanz = value;
        }

        private VollmachtenEingaben _Vollmachten;
        /// <summary>
        /// Created only by the parameterless constructor; DeepCopy leaves original and copy sharing
        /// it.
        /// </summary>
        public VollmachtenEingaben Vollmachten
        {
            get => _Vollmachten;
            set => _Vollmachten = value;
        }

        private EinkommensentwicklungEingaben _Einkommensentwicklung;
        public EinkommensentwicklungEingaben Einkommensentwicklung
        {
            get => _Einkommensentwicklung;
            set => _Einkommensentwicklung = value;
        }

        private RisikoprofilerEingaben _Risikoprofiler;
        public RisikoprofilerEingaben Risikoprofiler
        {
            get => _Risikoprofiler;
            set => _Risikoprofiler = value;
        }

        private DeckungsstockLVEingaben _DeckungsstockLV;
        /// <summary>
        /// Created only by the parameterless constructor; DeepCopy leaves original and copy sharing
        /// it.
        /// </summary>
        public DeckungsstockLVEingaben DeckungsstockLV
        {
            get => _DeckungsstockLV;
            set => _DeckungsstockLV = value;
        }

        private NachhaltigkeitspraeferenzenEingaben _Nachhaltigkeitspraeferenzen;
        public NachhaltigkeitspraeferenzenEingaben Nachhaltigkeitspraeferenzen {
            get => _Nachhaltigkeitspraeferenzen;
            set => _Nachhaltigkeitspraeferenzen = value;
        }

        private VertragsoptimierungEingaben _Vertragsoptimierung;

        /// <summary>
        /// Created by the parameterless constructor and deep-copied in DeepCopy; it has no role in
        /// anonymisation.
        /// </summary>
        public VertragsoptimierungEingaben Vertragsoptimierung
        {
            get => _Vertragsoptimierung;
            set => _Vertragsoptimierung = value;
        }

        /// <summary>
        /// Assigned only by the parameterless constructor because the setter is private; DeepCopy
        /// leaves original and copy sharing it.
        /// </summary>
        public KalkZielAuswahlliste KalkZielAuswahlliste { get; private set; }
    }
}
