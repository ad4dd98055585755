/*
 * Maps eRechner values to WPF UserControl types and builds a ready-to-show view for a requested
 * value. InitVVM fills the static RechnerListe, and GetView and GetEnumFromString both search that
 * list from the front, so InitVVM must run before either is called. GetView creates the registered
 * view by reflection and stores the entry's title in its Tag. It then picks a DataContext in a
 * fixed order: enum-keyed special cases first, then fallbacks for views that still have no model,
 * then the caller's vm. Last, it applies the requested tab indices when the model is a
 * ViewModelBaseGUI. is_free_tool does not use the list; it answers from a fixed switch.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;
using Finanzplaner.WPF.Rechner.Basisrente.Childs;
using Finanzplaner.WPF.Rechner.Childs;
using Finanzplaner.WPF.Rechner.Finanzrechner;
using Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs;
using Finanzplaner.WPF.Rechner.Riesterrechner.Childs;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// viewmanager für szenario und rechner (vwrwaltung)
    /// </summary>
    public sealed class VVM
    {
        /// <summary>
        /// Registry that GetView and GetEnumFromString search. It stays null until InitVVM has run,
        /// so either lookup before that throws a NullReferenceException on the first access. Both
        /// lookups scan from index 0 and stop at the first match. Order therefore matters: when an
        /// enum value or a name appears more than once, only its earliest entry is ever used. Any
        /// later duplicate has no effect on lookups. Because the field is internal and static,
        /// every caller in the assembly shares one list, and code outside this class could change
        /// it between lookups.
        /// </summary>
        internal static List<VVM_object> RechnerListe;

        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public VVM()
        {
        }

        /// <summary>
        /// Initialisiert das VVM mit allen benötigten UserControls der einzelnen Rechner
        /// </summary>
        public static void InitVVM()
        {
            // Each call builds a new list and replaces the previous one, so calling InitVVM again
            // resets the registry to exactly these entries. Each entry pairs one or two display
            // strings with an eRechner key and a view type. GetView turns that type into an
            // instance with Activator.CreateInstance and casts it to UserControl. Every registered
            // type therefore needs a public parameterless constructor and must derive from
            // UserControl, otherwise GetView throws when that key is requested. Many keys point to
            // the same view type so that differently named callers get the same screen. Appending
            // an entry for a key that is already listed has no effect, because the earlier entry
            // is found first.
            RechnerListe = new List<VVM_object> {
                new VVM_object("Darlehensübersicht", "Darlehensübersicht", eRechner.DarlehenUebersicht, typeof(DarlehenUebersicht)),
                new VVM_object("Vorsorgen", eRechner.Vorsorge, typeof(VorsorgenGridView)),
                new VVM_object("Ausgaben", eRechner.Ausgaben, typeof(AusgabenGridView)),
                new VVM_object("Darlehen", "Darlehen", eRechner.Darlehen, typeof(DarlehenListe)),
                new VVM_object("Immobilien", "Immobilien", eRechner.Immobilien, typeof(ImmobilienGridView)),
                new VVM_object("Vorsorgeverfügungen", "Vorsorgeverfügungen", eRechner.Vollmachten, typeof(Vollmachten)),
                new VVM_object("Was soll geregelt werden?", eRechner.VollmachtenDetails, typeof(VollmachtenDetails)),
                new VVM_object("Kosten", eRechner.Kosten, typeof(KostenChildListe)),
                new VVM_object("Bonus", eRechner.Bonus, typeof(BonusChild)),
                new VVM_object("Riester-Rechner", "Riester-Rechner", eRechner.RiesterRechner, typeof(RiesterrechnerView)),
                new VVM_object("HUKS-Versicherungen", "HUKS-Versicherungen", eRechner.HUKS, typeof(HUKSView)),
                new VVM_object("Privatbilanz", "Privatbilanz", eRechner.Privatbilanz, typeof(PrivatbilanzView)),

                new VVM_object("IBAN", "IBAN", eRechner.IBAN, typeof(IBANHelperView)),
                new VVM_object("Kundenverwaltung", "Kundenverwaltung", eRechner.Kundenverwaltung, typeof(Common.Kundenverwaltung.subKundenverwaltung)),
                new VVM_object("Versionsinfos", eRechner.VersionsInfo, typeof(VersionsInfoView)),
                new VVM_object("Systeminfos", eRechner.SystemInfo, typeof(SystemInfosView)),
                new VVM_object("Support-Anfrage", eRechner.SupportAnfrage, typeof(SupportView)),

                new VVM_object("Bauspar-Rechner", "Bauspar-Rechner", eRechner.BausparRechner, typeof(BausparrechnerView)),
                new VVM_object("Bauspar-Rechner Ansparphase", "Bauspar-Rechner Ansparphase", eRechner.BausparrechnerDetail, typeof(BausparrechnerDetailView)),
                new VVM_object("Bauspar-Rechner Tilgungsphase", "Bauspar-Rechner Tilgungsphase", eRechner.BausparrechnerTilgUeb, typeof(BausparrechnerTilungJahreView)),
                new VVM_object("Versorgungsstatus", "Versorgungsstatus", eRechner.Versorgungsstatus, typeof(VersorgungsStatusView)),
                new VVM_object("Ruhestandsplanung", "Ruhestandsplanung", eRechner.Ruhestandsplanung, typeof(RuhestandsdisplayView)),
                new VVM_object("Anforderungsprofil", "Anforderungsprofil", eRechner.Anforderungsprofil, typeof(AnforderungsprofileView)),
                new VVM_object("Bedarf und Liquidität", "Bedarf und Liquidität", eRechner.BedarfLiquiditaet, typeof(BedarfLiquiditaet)),
                new VVM_object("Basis-Rente (Rürup)", "Basis-Rente (Rürup)", eRechner.Basisrente, typeof(BasisrenteRechnerView)),
                new VVM_object("Gehaltsrechner / bAV", "Gehaltsrechner / bAV", eRechner.Gehaltsrechner, typeof(subGehaltsrechner)),
                new VVM_object("Firmenberechnung", "Firmenberechnung", eRechner.Firmenrechner, typeof(subGehaltsrechner)),
                new VVM_object("AgSt, Kosten, FLV vs. Fonds", "AgSt, Kosten, FLV vs. Fonds", eRechner.AGSTKostenFondsFLV, typeof(AGSTrechnerView)),
                new VVM_object("AgSt - Kosten", eRechner.AGSTKosten, typeof(AGSTKostenErfassung)),
                new VVM_object("Steuer-/ und Fondsvorgaben", eRechner.SteuervorgabenAgSt, typeof(AGStSteuerparameter)),
                new VVM_object("LV Rechner", "LV Rechner", eRechner.LVRechner, typeof(LVRechnerView)),
                new VVM_object("LV-/RV-Analyse - kündigen?", "LV-/RV-Analyse ", eRechner.LVCheck, typeof(LVCheckView)),
                new VVM_object("LV-/RV-Analyse - Steuern", "LV-/RV-Analyse - Steuern", eRechner.LVCheckSteuern, typeof(LVCheckDetailSteuernErfassen)),
                new VVM_object("LV-/RV-Analyse - Beiträge", "LV-/RV-Analyse - Beiträge", eRechner.LVCheckBeitrag, typeof(LVCheckBeitragUebersicht)),
                new VVM_object("VermögensStrukturAnalyse", "Vermögens Struktur Analyse", eRechner.VSA, typeof(VSAView)),
                new VVM_object("Netto-Renten-Rechner", "Netto-Renten-Rechner", eRechner.NettoRentenrechner, typeof(NettorechnerView)),

                new VVM_object("Einkommensteuerrechner", "Einkommensteuerrechner", eRechner.Einkommensteuerrechner, typeof(EinkommensteuerrechnerView)),
                new VVM_object("Einkommensteuerrechner - weitere Einkünfte", eRechner.EinkommensteuerrechnerDetails, typeof(EinkommensteuerRechnerDetails)),
                new VVM_object("Einkommensteuerrechner - Fünftelregelung", eRechner.EinkommensteuerrechnerFuenftelregelung, typeof(EinkommensteuerrechnerFR)),
                new VVM_object("zu versteuerndes Einkommen (§ 2 Abs. 5 EStG)", eRechner.Einkommensteuererklaerung, typeof(Einkommensteuererklaerung)),
                new VVM_object("Faktorverfahren", "Faktorverfahren", eRechner.Faktorverfahrenrechner, typeof(FaktorverfahrenRechnerView)),

                new VVM_object("Altersrenten-Check", "Altersrenten-Check", eRechner.Rentencheck, typeof(RentencheckView)),
                new VVM_object("Altersrenten-Prognose", "Altersrenten-Prognose", eRechner.Rentenprognose, typeof(RentenprognoseView)),
                new VVM_object("Pensions-Rechner", "Pensions-Rechner", eRechner.PensionsRechner, typeof(PensionsrechnerView)),
                new VVM_object("Erwerbsminderungsrente", "Erwerbsminderungsrente", eRechner.ErwerbsminderungsRechner, typeof(ErwerbsminderungsRechnerView)),
                new VVM_object("Hinterbliebenenrente", "Hinterbliebenenrente", eRechner.WitwenrentenRechner, typeof(WitwenrentenrechnerView)),
                new VVM_object("Hinterbliebenenrente - Details", eRechner.WitwenrentenRechnerDetails, typeof(WitwenRentenRechnerGP)),

                new VVM_object("Krankentagegeldrechner", "Krankentagegeldrechner", eRechner.KrankentagegeldRechner, typeof(KrankentagegeldView)),
                new VVM_object("Pflegetagegeldrechner", "Pflegetagegeldrechner", eRechner.PflegetagegeldRechner, typeof(PflegetagegeldRechnerView)),

                new VVM_object("Förderanalyse", "Förderanalyse",eRechner.Foerderanalyse, typeof(FörderAnalyse)),
                new VVM_object("Cost-Average-Effekt", "Cost-Average-Effekt", eRechner.CAE, typeof(CostAverageRechnerView)),
                new VVM_object("Inflationsrechner", "Inflationsrechner", eRechner.InflationsRechner, typeof(InflationsrechnerView)),

                new VVM_object("Mieten oder Kaufen", "Mieten oder Kaufen", eRechner.MietenOderKaufenRechner, typeof(MietenKaufenView)),
                new VVM_object("Mieten oder Kaufen - Tilgungsplan", "Mieten oder Kaufen - Tilgungsplan", eRechner.MietenOderKaufenTilgungsplanRechner, typeof(MietenKaufenTilgungsplan)),
                new VVM_object("Mieten oder Kaufen - Anlage", "Mieten oder Kaufen - Anlage", eRechner.MietenOderKaufenAnlageRechner, typeof(MietenKaufenAnlage)),

                new VVM_object("Sparzielfinanzierung", "Sparzielfinanzierung", eRechner.Sparzielfinanzierung, typeof(SparzielfinanzierungView)),
                new VVM_object("LV QuickCheck 2017", "LV QuickCheck 2017", eRechner.LVQuickCheck2017, typeof(LVRechner2017View)),
                new VVM_object("PKV vs. GKV", "PKV vs. GKV", eRechner.PKVvsGKV, typeof(PKVvsGKVView)),
                new VVM_object("Erbschafts-/ Schenkungsst.", "Erbschaft-/ Schenkungssteuer-Rechner", eRechner.ErbschaftSchenkungssteuerRechner, typeof(ErbschaftssteuerrechnerView)),
                new VVM_object("Ermittlung steuerpflichtige Einkünfte", "Ermittlung steuerpflichtige Einkünfte", eRechner.ErmittlungSteuerpflichtigeEinkuenfte, typeof(ErbschaftssteuerrechnerBerechungSteuerpflichtig)),
                new VVM_object("Erbfolge", "Erbfolge", eRechner.Erbfolge, typeof(ErbfolgeView)),
                new VVM_object("Gewerbesteuer-Rechner", "Gewerbesteuer-Rechner", eRechner.GewerbesteuerRechner, typeof(GewerbesteuerRechnerView)),
                new VVM_object("Vermietete Immobilie", "Vermietete Immobilie", eRechner.VermieteteImmobilie, typeof(VermieteteImmobilieView)),
                new VVM_object("Vermietete Immobilie - Modernisierungen", "Vermietete Immobilie - Modernisierungen", eRechner.VermieteteImmobilieRenovierungen, typeof(VermieteteImmobilieRenovierungen)),
                new VVM_object("Versorgungswerk-Rente", "Versorgungswerk-Rente", eRechner.VersorgungswerkRente, typeof(VersorgungswerkRenteView)),

                new VVM_object("Bevölkerungspyramide", "Bevölkerungspyramide", eRechner.BevoelkerungsPyramide, typeof(BevölkerungspyramideView)),
                new VVM_object("Rentenbesteuerung", "Rentenbesteuerung", eRechner.Rentenbesteuerung, typeof(RentenbesteuerungView)),
                new VVM_object("SV-Rechengrößen", "SV-Rechengrößen", eRechner.SVRechengroessen, typeof(SVRechengroessenView)),
                new VVM_object("Bundesbesoldungstabellen", "Besoldungstabellen", eRechner.Besoldungstabellen, typeof(BesoldungstabelleView)),
                new VVM_object("Lebenserwartung", "Lebenserwartung", eRechner.Lebenserwartung, typeof(LebenserwartungView)),
                // Opened from the calculation options (eZuordnung.sterbetafeln): the same view with the tables only.
                new VVM_object("Sterbetafeln", "Lebenserwartung nach Sterbetafeln", eRechner.Lebenserwartung_GDV, typeof(LebenserwartungView)),
                new VVM_object("Pfändungsschutz", "Pfändungsschutz (§ 851c ZPO)", eRechner.Pfändungsschutz, typeof(PfändungsschutzView)),

                new VVM_object("Produktübersicht", "Produktübersicht", eRechner.ProduktUebersicht, typeof(ProduktübersichtView)),
                new VVM_object("Historische Charts", "Historische Charts", eRechner.HistorischeCharts, typeof(HistorischeChartsView)),
                new VVM_object("DAX-, Gold-, REX-Chart", "DAX-, Gold-, REX-Chart", eRechner.AktienIndizes, typeof(DAXChartView)),
                new VVM_object("Umlaufrendite", "Umlaufrendite", eRechner.UmlaufRendite, typeof(UmlaufrenditeView)),
                new VVM_object("Einkommensentwicklung", "Einkommensentwicklung", eRechner.Einkommensentwicklung, typeof(EinkommensentwicklungView)),

                new VVM_object("Deckungsstock LV", "Deckungsstock LV", eRechner.DeckungsstockLV, typeof(DeckungsstockLVView)),

                //Rechner

                new VVM_object("Multitool", "Multitool", eRechner.MultitoolZinseszinsrechner, typeof(FinanzrechnerView)),
                new VVM_object("Inflationsverlust", "Inflationsverlust", eRechner.Inflationsverlust, typeof(InflationsverlustView)),
                new VVM_object("Inflationsausgleich", "Inflationsausgleich", eRechner.Inflationsausgleich, typeof(InflationsausgleichView)),
                new VVM_object("Sparplan & Anlage", "Sparplan & Anlage", eRechner.Sparplan_Anlage, typeof(SparplanAnlageView)),
                new VVM_object("Kapitalverrentung", "Kapitalverrentung", eRechner.Kapitalverrentung, typeof(KapitalVerrentungView)),
                new VVM_object("Kapitalbedarf", "Kapitalbedarf", eRechner.Kapitalbedarf, typeof(KapitalBedarfView)),
                new VVM_object("Erforderliche Sparrate", "Erforderliche Sparrate", eRechner.ErforderlicheSparrate, typeof(ErforderlicheSparrateView)),
                new VVM_object("Erforderliche Einmalanlage", "Erforderliche Einmalanlage", eRechner.ErforderlicheEinmalanlage, typeof(ErforderlicheEinmalanlageView)),
                new VVM_object("Zinsentnahme", "Zinsentnahme", eRechner.Zinsentnahme, typeof(ZinsentnahmeView)),
                new VVM_object("Steuern", eRechner.SteuernErfassung, typeof(TabellenRechnerSteuererfassung)),
                new VVM_object("Kosten", eRechner.KostenErfassung, typeof(TabellenRechnerKostenerfassung)),
                new VVM_object("Prämiensparen", "Prämiensparen", eRechner.PraemienSparen, typeof(PraemienSparenView)),
                new VVM_object("Kapitalkonto", "Kapitalkonto", eRechner.Kapitalkonto, typeof(KapitalkontoView)),
                new VVM_object("Kosten-Rechner", "Kosten-Rechner", eRechner.Kostenrechner, typeof(KostenrechnerView)),

                new VVM_object("Finanzierungsrechner", "Finanzierungsrechner", eRechner.Finanzierungsrechner, typeof(FinanzierungsmelreVo)),
                new VVM_object("Sondertilgungen & Gebühren", eRechner.Sondertilgungen, typeof(FinanzierungsrechnerSonderzahlungen)),
                new VVM_object("Darlehen Details", "Darlehen Details", eRechner.DarlehenDetails, typeof(childDarlehenDetails)),
                new VVM_object("Darlehen Eingaben", "Darlehen Eingaben", eRechner.DarlehenEingaben, typeof(DarlehenEingaben)),
                new VVM_object("Vermögen Eingaben", "Vermögen Eingaben", eRechner.VermoegenEingaben, typeof(VermoegenEingabenView)),
                new VVM_object("Zinswaage", "Zinswaage", eRechner.Zinswaage, typeof(ZinswaageView)),
                new VVM_object("Vorfälligkeitsrechner", "Vorfälligkeitsrechner", eRechner.Vorfaelligkeitsrechner, typeof(VorfaelligkeitsRechnerView)),
                new VVM_object("Renditerechner", "Renditerechner", eRechner.Renditerechner, typeof(RenditerechnerView)),
                new VVM_object("Riester-Rechner - Zulagenberechtigter Personenkreis", eRechner.ZPersonenkreis, typeof(childZPersonenkreis)),
                new VVM_object("Multitool Details", eRechner.MultitoolTabelleGrafik, typeof(MultiTabelleGrafik)),
                new VVM_object("Unfall-Renten-Rechner", "Unfall-Renten-Rechner", eRechner.Unfallrentenrechner, typeof(UnfallRentenRechnerView)),

                new VVM_object("ZVK Eingaben", "ZVK Eingaben", eRechner.ZVKEingaben, typeof(ZVKEingaben)),

                new VVM_object("Früher Beginn zahlt sich aus",  eRechner.FruehzeitigerStartAusgewaehlt, typeof(childFrüherBeginn)),

                new VVM_object("Regelaltersgrenze", eRechner.Regelaltersgrenze, typeof(RegelaltersrentenView)),

                new VVM_object("Beitragspflicht zur KVdR", eRechner.BeitragspflichtZKVdR, typeof(KVdRView)),
                new VVM_object("Aufwandsvergleich-Tabelle", eRechner.AufwandsvergleichTabelle, typeof(AufwandsvergleichTable)),

                new VVM_object("KV Erläuterung", eRechner.KVHinweisLayout, typeof(childHinweisKV)),

                new VVM_object("Saldenliste", eRechner.Saldenliste, typeof(SaldenlisteView)),
                new VVM_object("Registrierung", eRechner.Registrierung, typeof(Common.Registrierung.RegistrierungView)),

                new VVM_object("Erstinformation", eRechner.Vermittlerverwaltung, typeof(Common.Vermittlerverwaltung.VermittlerVerwaltungView)),
                new VVM_object("Gehaltsangaben", eRechner.Gehaltsangaben, typeof(GehaltsangabenView)),
                new VVM_object("Krankenversicherung Ruhestand", eRechner.KrankenversicherungRuhestand, typeof(KrankenversicherungDialogRuhestand)),
                new VVM_object("Öffnen", eRechner.O_Dial_Main, typeof(OpenDialogView)),
                new VVM_object("Öffnen", eRechner.O_Dial_Durchschnitt, typeof(OpenDialogView)),
                new VVM_object("Vorsorge-Eingaben", eRechner.VorsorgeEingaben, typeof(VorsorgeEingabenView)),
                new VVM_object("Immobilie-Eingaben", eRechner.ImmobilienEingaben, typeof(ImmobilienEingabenView)),
                new VVM_object("Beteiligungen-Eingaben", eRechner.BeteiligungenEingaben, typeof(BeteiligungenInnerView)),
                new VVM_object("Sonstige Versicherung Eingaben", eRechner.SonstigeVersicherungEingaben, typeof(SonstigeVersicherungenEingabenView)),
                new VVM_object("Versicherungen Erfassen", eRechner.VA_add, typeof(VersicherungAnlegen)),
                new VVM_object("Auswertung Ruhestand", eRechner.Auswertung_main, typeof(AuswertungRuhestand)),
                new VVM_object("Gehaltsrechner - Insolvenzgeldumlage", eRechner.Gehaltsrechner_Insolvenzumlage, typeof(childInsolvenzgeldumlage)),
                new VVM_object("Gehaltsrechner - Zusatzangaben", eRechner.Gehaltsrechner_Zusatzangaben, typeof(childZusatzangaben)),
                new VVM_object("Gehaltsrechner - Optimierungen", eRechner.Gehaltsrechner_Optimierungen, typeof(childGehaltsoptimierungenView)),
                new VVM_object("Lohnoptimierung", eRechner.Lohnoptimierung, typeof(childLohnoptimierung)),
                new VVM_object("Anforderungsprofil-Optionen", eRechner.Anforderungsprofil_Optionen, typeof(AnforderungsOptionenView)),
                new VVM_object("Rürup-Rechner - Berücksichtigung des generellen Steuervorteils gem. AltEinkG / BEG", eRechner.R_Div_AEG_Hinweis, typeof(childHinweisAEG)),
                new VVM_object("Günstigerprüfung", eRechner.Guenstiger, typeof(GuenstigerpruefungView)),
                new VVM_object("Bruttoeinkünfte", eRechner.Bruttoeinkuenfte, typeof(EinkommenGrid)),
                new VVM_object("Bruttoeinkünfte", eRechner.BruttoeinkuenfteKopfDaten, typeof(EinkommenGrid)),
                new VVM_object("Kinder", eRechner.KinderGrid, typeof(KinderGridView)),
                new VVM_object("Kinder", eRechner.KinderGridKopfdaten, typeof(KinderGridView)),
                new VVM_object("Ausgaben", eRechner.AusgabenGrid, typeof(AusgabenGridView)),
                new VVM_object("Ausgabe bearbeiten", eRechner.AusgabenEingabe, typeof(AusgabenEingabeView)),
                new VVM_object("Berechnungs-Parameter", eRechner.RBerechungsparameter, typeof(ROptionsView)),
                new VVM_object("VSA Optionen", eRechner.VSAOptionen, typeof(VSAOptionenView)),
                new VVM_object("Vorsorgen", eRechner.VorsorgenKomplettGrid, typeof(VorsorgenGrid)),
                new VVM_object("Ermittlung zu versteuerndes Einkommen / Netto-Jahreseinkommen", eRechner.ERstingkeitInfo, typeof(AuswertungRuhestandShortView)),
                new VVM_object("Renditerechner", eRechner.Renditerechner, typeof(RenditerechnerView)),
                new VVM_object("Rentenwerte", eRechner.LVRechner_Rentenwerte, typeof(RentenwerteView)),
                new VVM_object("Maximaler Beitrag", eRechner.R_Div_MaximalerBeitragInfo, typeof(childMaxBeitrag)),
                new VVM_object("Übersicht der Günstigerprüfung der bereits bestehenden Vorsorgeaufwendungen", eRechner.R_Div_Steuervorteile, typeof(childSteuervorteile)),
                new VVM_object("Renteninformation", eRechner.Renteninformation, typeof(Renteninformation)),
                new VVM_object("Optionen", eRechner.Hauptmenue_Optionen, typeof(OptionsView)),
                new VVM_object("FinanzPlaner Online", eRechner.FinanzplanerOnline, typeof(Common.Views.FPOnline.FPOnline)),
                new VVM_object("Berechnungs-Parameter", eRechner.ROptionenFreemium, typeof(ROptionsView)),
                new VVM_object("Update", eRechner.Update, typeof(UpdateView)),
                new VVM_object("Sonstige Vorsorgeaufwendungen (Jahresbeträge) nach § 10 Abs. 1 Nr. 3 a, b EStG", eRechner.Hinweis_Vorsorgeaufwendungen, typeof(HinweisVorsorgeView)),

                new VVM_object("FENMELIA Import", eRechner.FENMELIAImport, typeof(FenmeliaImportView)),
                new VVM_object("meinoffice Import", eRechner.meinooffice_Import, typeof(meinofficeImportView)),
                new VVM_object("Datei aktualieren", eRechner.AktualisiereDaten, typeof(FenmeliaImportView)),

                new VVM_object("Rente schätzen", eRechner.Rentenschaetzung, typeof(RentenschätzungView)),

                new VVM_object("Zusatzbeiträge", eRechner.ZusatzbeiträgeErfassen, typeof(childBasisRenteZahlungen)),

                new VVM_object("Import / Export", eRechner.ImportExport, typeof(ImportExportView)),

                new VVM_object("", eRechner.FPKX_Load, typeof(FPKXInfoView)),
                new VVM_object("Versorgungsstatus Optionen", eRechner.VSS_Optionen, typeof(VersorgungsStatusOptionenView)),

                new VVM_object("Versorgungsstatus Eingaben", eRechner.VSS_Eingaben, typeof(VersorgungsstatusEingabenView)),
                new VVM_object("Tilgungsplan", eRechner.TilgungsplanDarlehen, typeof(TilgungsplanView)),
                new VVM_object("Berufsgruppen - Details", eRechner.Berufsgruppenzusatz, typeof(Common.Kundenverwaltung.Children.childZusatzBG)),
                new VVM_object("Beratungsdokumentation", eRechner.Beratungsdokumentation_allgemein, typeof(BeratungsdokumentationView)),
                new VVM_object("FinanzPlaner News", eRechner.News, typeof(NewsView)),
                new VVM_object("FAQs", eRechner.FAQ, typeof(FAQView)),
                new VVM_object("Release Notes", eRechner.ReleaseNote, typeof(ReleaseNotesView)),
                new VVM_object("Kirchensteuer", eRechner.Kirchensteuer, typeof(KirchensteuerDialog)),
                new VVM_object("Krankenversicherung", eRechner.Krankenversicherung, typeof(KrankenversicherungDialog)),
                new VVM_object("Excel- / CSV-Import", eRechner.CSV_Import, typeof(CSVImportView)),
                new VVM_object("Vorhandene BU", eRechner.VorhandeneBU, typeof(VorhandeneBUView)),
                new VVM_object("Renditerechner Kosten", eRechner.RenditerechnerKosten, typeof(KosteneingabenView)),
                new VVM_object("Eigene Unfalltarife (Progression, Mehrleistung)", eRechner.EigeneUnfalltarife, typeof(UnfallCustomProgressionView)),
                new VVM_object("Einkommensentwicklung", eRechner.Einkommensentwicklung_Vorgaben, typeof(Einkommensvorgabe)),

                // Other names under which callers open the screens above (the start by name, the
                // sidebars, the calculators' child windows); each opens the same view as its
                // registered twin.
                new VVM_object("Riester-Rechner", eRechner.Riester, typeof(RiesterrechnerView)),
                new VVM_object("Riester-Rechner", eRechner.RiesterrenteRechner, typeof(RiesterrechnerView)),
                new VVM_object("Basis-Rente (Rürup)", eRechner.RRuerup, typeof(BasisrenteRechnerView)),
                new VVM_object("Basis-Rente (Rürup)", eRechner.BasisrenteRechner, typeof(BasisrenteRechnerView)),
                new VVM_object("AgSt, Kosten, FLV vs. Fonds", eRechner.KostenFondsvsFLV, typeof(AGSTrechnerView)),
                new VVM_object("LV Rechner", eRechner.LebensVersicherung, typeof(LVRechnerView)),
                new VVM_object("Vermögens Struktur Analyse", eRechner.VermoeStrAna, typeof(VSAView)),
                new VVM_object("Netto-Renten-Rechner", eRechner.NettoRenten, typeof(NettorechnerView)),
                new VVM_object("Netto-Renten-Rechner", eRechner.NettorentenRechner, typeof(NettorechnerView)),
                new VVM_object("Altersrenten-Check", eRechner.ARCheck, typeof(RentencheckView)),
                new VVM_object("Altersrenten-Prognose", eRechner.ARPrognose, typeof(RentenprognoseView)),
                new VVM_object("Pensions-Rechner", eRechner.Pension, typeof(PensionsrechnerView)),
                new VVM_object("Erwerbsminderungsrente", eRechner.Erwerbsminderungsrente, typeof(ErwerbsminderungsRechnerView)),
                new VVM_object("Pflegetagegeldrechner", eRechner.Pflegetagegeldrechner, typeof(PflegetagegeldRechnerView)),
                new VVM_object("Cost-Average-Effekt", eRechner.CostAverage, typeof(CostAverageRechnerView)),
                new VVM_object("Cost-Average-Effekt", eRechner.RechnerCostAverage, typeof(CostAverageRechnerView)),
                new VVM_object("Inflationsrechner", eRechner.Inflation, typeof(InflationsrechnerView)),
                new VVM_object("Inflationsrechner", eRechner.Inflationsrechner, typeof(InflationsrechnerView)),
                new VVM_object("Inflationsrechner", eRechner.inflationsrechner, typeof(InflationsrechnerView)),
                new VVM_object("Inflationsrechner", eRechner.RechnerInflation, typeof(InflationsrechnerView)),
                new VVM_object("Mieten oder Kaufen", eRechner.MietenOderKaufen, typeof(MietenKaufenView)),
                new VVM_object("Sparzielfinanzierung", eRechner.SparzielRechner, typeof(SparzielfinanzierungView)),
                new VVM_object("PKV vs. GKV", eRechner.GKVvsPKV, typeof(PKVvsGKVView)),
                new VVM_object("Bevölkerungspyramide", eRechner.Bevoelkerungspyramide, typeof(BevölkerungspyramideView)),
                new VVM_object("SV-Rechengrößen", eRechner.RWSV, typeof(SVRechengroessenView)),
                new VVM_object("Besoldungstabellen", eRechner.SVRechnerischeGrössen, typeof(BesoldungstabelleView)),
                new VVM_object("Historische Charts", eRechner.HistoricalChart, typeof(HistorischeChartsView)),
                new VVM_object("Umlaufrendite", eRechner.Umlaufsrendite, typeof(UmlaufrenditeView)),
                new VVM_object("Umlaufrendite", eRechner.RechnerUmlaufrendite, typeof(UmlaufrenditeView)),
                new VVM_object("Multitool", eRechner.MultipleUse, typeof(FinanzrechnerView)),
                new VVM_object("Multitool", eRechner.RechnerMultitool, typeof(FinanzrechnerView)),
                new VVM_object("Renditerechner", eRechner.RR_Rendite, typeof(RenditerechnerView)),
                new VVM_object("Förderanalyse", eRechner.Förderanalyse, typeof(FörderAnalyse)),
                new VVM_object("DAX-, Gold-, REX-Chart", eRechner.DAXChart, typeof(DAXChartView)),
                new VVM_object("Erbfolge", eRechner.RechnerErbfolge, typeof(ErbfolgeView)),
                new VVM_object("Privatbilanz", eRechner.PrivatBilanz, typeof(PrivatbilanzView)),
                new VVM_object("Excel- / CSV-Import", eRechner.CSVImport, typeof(CSVImportView)),
                new VVM_object("FinanzPlaner News", eRechner.NewsReader, typeof(NewsView)),
                new VVM_object("Release Notes", eRechner.RRleaseNotes, typeof(ReleaseNotesView)),
                new VVM_object("Optionen", eRechner.Optionen, typeof(OptionsView)),
                new VVM_object("Regelaltersgrenze", eRechner.Regelaltersrenten, typeof(RegelaltersrentenView)),
                new VVM_object("Maximaler Beitrag", eRechner.MaxBeitrag, typeof(childMaxBeitrag)),
                new VVM_object("Übersicht der Günstigerprüfung der bereits bestehenden Vorsorgeaufwendungen", eRechner.Steuervorteile, typeof(childSteuervorteile)),
                new VVM_object("Beitragspflicht zur KVdR", eRechner.Krankenversicherung_der_Rentner, typeof(KVdRView)),
                new VVM_object("Rentenwerte", eRechner.Rentenwerte, typeof(RentenwerteView)),
                new VVM_object("Rentenwerte", eRechner.rentenwerte, typeof(RentenwerteView)),
                new VVM_object("Rentenwerte", eRechner.Rentenwerte_RV, typeof(RentenwerteView)),
                new VVM_object("Eigene Unfalltarife (Progression, Mehrleistung)", eRechner.Unfall_CustomProgression, typeof(UnfallCustomProgressionView)),
                new VVM_object("Eigene Unfalltarife (Progression, Mehrleistung)", eRechner.UnfallCustomProgressionViewModel, typeof(UnfallCustomProgressionView)),
                new VVM_object("Bonus", eRechner.eBonus, typeof(BonusChild)),
                new VVM_object("Kosten", eRechner.eKosten, typeof(KostenChildListe)),
                new VVM_object("Renditerechner Kosten", eRechner.KostenRechner, typeof(KosteneingabenView)),
                new VVM_object("Günstigerprüfung", eRechner.Guenstigerpruefung, typeof(GuenstigerpruefungView)),
                new VVM_object("Günstigerprüfung", eRechner.GuenstigerpruefungKunde, typeof(GuenstigerpruefungView)),
                new VVM_object("Einkommensteuerrechner - weitere Einkünfte", eRechner.EinkommensteuerDetails, typeof(EinkommensteuerRechnerDetails)),
                new VVM_object("Einkommensteuerrechner - Fünftelregelung", eRechner.EinkommensteuerFR, typeof(EinkommensteuerrechnerFR)),
                new VVM_object("Lohnoptimierung", eRechner.Gehaltsrechner_Lohnoptimierung, typeof(childLohnoptimierung)),
                new VVM_object("Kirchensteuer", eRechner.Gehaltsrechner_KirchensteuerDialog, typeof(KirchensteuerDialog)),
                new VVM_object("Krankenversicherung", eRechner.KrankViewChild, typeof(KrankenversicherungDialog)),
                new VVM_object("Krankenversicherung", eRechner.KrankenversicherungDialog, typeof(KrankenversicherungDialog)),
                new VVM_object("Krankenversicherung", eRechner.PersonalangabenKVEingabe, typeof(KrankenversicherungDialog)),
                new VVM_object("Krankenversicherung", eRechner.Gehaltsrechner_Krankenversicherung, typeof(KrankenversicherungDialog)),
                new VVM_object("Krankenversicherung", eRechner.Kunde_Krankenversicherung, typeof(KrankenversicherungDialog)),
                new VVM_object("Krankenversicherung Ruhestand", eRechner.Rentner_PKV, typeof(KrankenversicherungDialogRuhestand)),
                new VVM_object("Berufsgruppen - Details", eRechner.childZusatzBG, typeof(Common.Kundenverwaltung.Children.childZusatzBG)),
                new VVM_object("Berufsgruppen - Details", eRechner.ZusaetzlicheBGDaten, typeof(Common.Kundenverwaltung.Children.childZusatzBG)),
                new VVM_object("Berufsgruppen - Details", eRechner.ZusatzBG, typeof(Common.Kundenverwaltung.Children.childZusatzBG)),
                new VVM_object("Gehaltsangaben", eRechner.GehaltsangabenEingabe, typeof(GehaltsangabenView)),
                new VVM_object("Gehaltsangaben", eRechner.Kunde_Gehaltsangaben, typeof(GehaltsangabenView)),
                new VVM_object("Steuern", eRechner.TRec_Steuer, typeof(TabellenRechnerSteuererfassung)),
                new VVM_object("Steuern", eRechner.SteuerErfassung, typeof(TabellenRechnerSteuererfassung)),
                new VVM_object("Steuern", eRechner.KapiSteuererfassung, typeof(TabellenRechnerSteuererfassung)),
                new VVM_object("Steuern", eRechner.TabellenrechnerSteuererfassung, typeof(TabellenRechnerSteuererfassung)),
                new VVM_object("Steuern", eRechner.eTabelleneingSteuern, typeof(TabellenRechnerSteuererfassung)),
                new VVM_object("Kosten", eRechner.TRec_Kosten, typeof(TabellenRechnerKostenerfassung)),
                new VVM_object("Kosten", eRechner.KapitalKosten, typeof(TabellenRechnerKostenerfassung)),
                new VVM_object("Versorgungsstatus Optionen", eRechner.versorgungsstatusOptionen, typeof(VersorgungsStatusOptionenView)),
                new VVM_object("Versorgungsstatus Eingaben", eRechner.VersorgungsstatusEingaben, typeof(VersorgungsstatusEingabenView)),
                new VVM_object("LV-/RV-Analyse - Steuern", eRechner.LVCheck_Steuern, typeof(LVCheckDetailSteuernErfassen)),
                new VVM_object("Darlehen: Übersicht der monatlichen Annuitäten", eRechner.Darlehen_Monatsuebersicht, typeof(DarlehenUebersicht)),
                new VVM_object("Berufsgruppen - Details", eRechner.RoteHilfsseiteBeratungsdokumentation, typeof(Common.Kundenverwaltung.Children.childZusatzBG)),
                new VVM_object("Garantiesimulation", "Garantiesimulation", eRechner.Garantiesimulation, typeof(GarantieSimulationView)),
                new VVM_object("Steuerentlastungsrechner", "Steuerentlastungsrechner", eRechner.Steuerentlastungsrechner, typeof(SteuerentlastungsRechnerView)),
                new VVM_object("Elterngeldrechner", "Elterngeldrechner", eRechner.Elterngeld, typeof(ElterngeldRechnerView)),
                // The screens the Basis-Rente calculator opens under these names: the AEG notice, the additional
                // contributions, the note on other provision expenses, the capital account and the income tax calculator
                // it has just filled (Eingaben.Einkommensteuerrechner).
                new VVM_object("Rürup-Rechner - Berücksichtigung des generellen Steuervorteils gem. AltEinkG / BEG", eRechner.HinweisAEG, typeof(childHinweisAEG)),
                new VVM_object("Zusatzbeiträge", eRechner.AddZahlungen, typeof(childBasisRenteZahlungen)),
                new VVM_object("Sonstige Vorsorgeaufwendungen (Jahresbeträge) nach § 10 Abs. 1 Nr. 3 a, b EStG", eRechner.HinweisVorsorge, typeof(HinweisVorsorgeView)),
                new VVM_object("Kapitalkonto", eRechner.KapitalKonto, typeof(KapitalkontoView)),
                new VVM_object("Einkommensteuerrechner", eRechner.Abgeltungsteuer, typeof(EinkommensteuerrechnerView)),
                new VVM_object("Ruhestandsplanung - Optimierung", eRechner.RuhestandsdisplayOptimierung, typeof(RuhestandOptimierungenView)),
                new VVM_object("Beratungsmanager", "Beratungsmanager", eRechner.Beratungsmanager, typeof(BeratungsmanagerView)),
                // Opened from the customer screen's Beratung page, as the case's GUI paths name it
                // ("BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung").
                new VVM_object("Finanzanalyse DIN 77230 inkl. individuelle Beratung", "Finanzanalyse DIN 77230", eRechner.FinanzanalyseNorm, typeof(FinanzanalyseNormView)),

                // Screens the customer screen and Bedarf und Liquidität open by these names: the
                // calculation parameters (tab 1 of ROptionsView is the standard expense list) and the
                // options, whose Schnittstellen group switches the customer screen's interfaces.
                new VVM_object("Berechnungs-Parameter", eRechner.Berechnungsparameter136, typeof(ROptionsView)),
                new VVM_object("Standard-Ausgabenliste", eRechner.EinstellungenAllgemeineListen, typeof(ROptionsView)),
                new VVM_object("Schnittstellen", eRechner.SchnittstellenBearbeiten, typeof(OptionsView)),

                // Screens that the main window's Extras menu ("Vermittler auswählen",
                // "Rechner-Optionen") and the sub-window's quick commands open by these names;
                // each is the screen registered above under its own name.
                new VVM_object("Vermittler", eRechner.VermittlerAuswaehlen, typeof(Common.Vermittlerverwaltung.VermittlerVerwaltungView)),
                new VVM_object("Berechnungs-Parameter", eRechner.RechnerOptionen, typeof(ROptionsView)),
                new VVM_object("Beratungsdokumentation", eRechner.BeratungsDokumentation, typeof(BeratungsdokumentationView)),
                new VVM_object("Ruhestandsplanung", eRechner.DisplayRuhestand, typeof(RuhestandsdisplayView)),
                new VVM_object("Kundenverwaltung", eRechner.Stammdatenverwaltung, typeof(Common.Kundenverwaltung.subKundenverwaltung)),
                new VVM_object("Bedarf und Liquidität", eRechner.LiquiditätsrechnerPF, typeof(BedarfLiquiditaet)),
                new VVM_object("Historische Charts", eRechner.Diagramme, typeof(HistorischeChartsView)),
                new VVM_object("FAQs", eRechner.RegisterVideoLesson, typeof(FAQView)),

                // Names under which the calculators' commands open other calculators: the
                // income tax, Faktorverfahren, capital account (after a hand-over),
                // bond yield, Multitool (after a hand-over), SV figures (by tab), KVdR and pension
                // value screens registered above.
                new VVM_object("Einkommensteuerrechner", eRechner.Einkommensteuer, typeof(EinkommensteuerrechnerView)),
                new VVM_object("Faktorverfahren", eRechner.Faktorverfahren, typeof(FaktorverfahrenRechnerView)),
                new VVM_object("Kapitalkonto", eRechner.KapitalkontoRechner, typeof(KapitalkontoView)),
                new VVM_object("Kapitalkonto", eRechner.eKapitalkontoRBestand, typeof(KapitalkontoView)),
                new VVM_object("Umlaufrendite", eRechner.Umlaufrenditenrechner, typeof(UmlaufrenditeView)),
                new VVM_object("Multitool", eRechner.Multitool_PV, typeof(FinanzrechnerView)),
                new VVM_object("SV-Rechengrößen", eRechner.SV_FP, typeof(SVRechengroessenView)),
                new VVM_object("SV-Rechengrößen", eRechner.Sozialversicherungen, typeof(SVRechengroessenView)),
                new VVM_object("Beitragspflicht zur KVdR", eRechner.KVDR_RECHNER_WERT_ARBEITSEINKOMMEN_AKTUELL, typeof(KVdRView)),
                new VVM_object("Rentenwerte", eRechner.Rentenwertschwankung, typeof(RentenwerteView)),

                // Names under which the commands of the main window, the sub-window's toolbar and
                // the calculators open screens that were not registered (each threw
                // NotSupportedException). Each opens the existing view that shows what its
                // caller hands in; GetView gives the views without a view model of their own one.
                new VVM_object("FinanzPlaner Online", eRechner.FPOnline, typeof(Common.Views.FPOnline.FPOnline)),
                new VVM_object("Systeminfos", eRechner.Systeminfos, typeof(SystemInfosView)),
                new VVM_object("Versionsinfos", eRechner.Versionsinfo, typeof(VersionsInfoView)),
                new VVM_object("LV Rechner", eRechner.LVQuote, typeof(LVRechnerView)),
                new VVM_object("Einkommensteuerrechner", eRechner.Steuerübersicht, typeof(EinkommensteuerrechnerView)),
                new VVM_object("Einkommensteuerrechner", eRechner.Einkommenssteuer_T, typeof(EinkommensteuerrechnerView)),
                new VVM_object("Bevölkerungspyramide", eRechner.BilanzProfit, typeof(BevölkerungspyramideView)),
                new VVM_object("Kapitalverrentung", eRechner.RechnerRente, typeof(KapitalVerrentungView)),
                new VVM_object("Gehaltsrechner - Insolvenzgeldumlage", eRechner.Gehaltsrechner_UEP, typeof(childInsolvenzgeldumlage)),
                new VVM_object("Gehaltsrechner - Insolvenzgeldumlage", eRechner.UmlageInso, typeof(childInsolvenzgeldumlage)),
                new VVM_object("Versicherungen und Vorsorgen", eRechner.Durchführungswege, typeof(rVersicherungen)),
                new VVM_object("Versicherungen und Vorsorgen", eRechner.Vorsorgen, typeof(rVersicherungen)),
                new VVM_object("Altersrenten-Check", eRechner.EinzelOGA, typeof(RentencheckView)),
                new VVM_object("Pensions-Rechner", eRechner.BetriebsrenteEinzel, typeof(PensionsrechnerView)),
                new VVM_object("LV-/RV-Analyse ", eRechner.Rentenanalyse, typeof(LVCheckView)),
                new VVM_object("Renteninformation", eRechner.RentenAuskunftAnfordern, typeof(Renteninformation)),
                new VVM_object("Kapitalkonto", eRechner.TRec_Kapital, typeof(KapitalkontoView)),
                new VVM_object("Bedarf und Liquidität", eRechner.Bedarfsplanung, typeof(BedarfLiquiditaet)),
                new VVM_object("Besoldungstabellen", eRechner.Besoldungstabelle, typeof(BesoldungstabelleView)),
                // The Versorgungsstatus screen's buttons per risk.
                new VVM_object("Krankentagegeldrechner", eRechner.krankentaggeldEingaben, typeof(KrankentagegeldView)),
                new VVM_object("Unfall-Renten-Rechner", eRechner.unfallInvaliditOhneGuere, typeof(UnfallRentenRechnerView)),
                new VVM_object("Unfall-Renten-Rechner", eRechner.unfallInvaliditGuereNeu, typeof(UnfallRentenRechnerView)),
                new VVM_object("Erwerbsminderungsrente", eRechner.erwerbsunfaehigkeitsrente, typeof(ErwerbsminderungsRechnerView)),
                new VVM_object("Pflegetagegeldrechner", eRechner.pflegerenteEingaben, typeof(PflegetagegeldRechnerView)),
                new VVM_object("Altersrenten-Check", eRechner.altersRente, typeof(RentencheckView)),
                new VVM_object("Hinterbliebenenrente", eRechner.hinterbliebenenRente, typeof(WitwenrentenrechnerView)),
                // Child windows of the calculators.
                new VVM_object("Kostenerfassung", eRechner.AGStKostenierfassung, typeof(AGSTKostenErfassung)),
                new VVM_object("Steuer-/ und Fondsvorgaben", eRechner.Steuerrechner, typeof(AGStSteuerparameter)),
                new VVM_object("Ermittlung zu versteuerndes Einkommen / Netto-Jahreseinkommen", eRechner.Rente_lang, typeof(AuswertungRuhestandShortView)),
                new VVM_object("Ermittlung zu versteuerndes Einkommen / Netto-Jahreseinkommen", eRechner.Ruhestandsauswertung, typeof(AuswertungRuhestandShortView)),
                new VVM_object("Ermittlung zu versteuerndes Einkommen / Netto-Jahreseinkommen", eRechner.Zahnrechner, typeof(AuswertungRuhestandShortView)),
                new VVM_object("Ermittlung zu versteuerndes Einkommen / Netto-Jahreseinkommen", eRechner.Rechner_Berufsunfähigkeit_2, typeof(AuswertungRuhestandShortView)),
                new VVM_object("Ermittlung zu versteuerndes Einkommen / Netto-Jahreseinkommen", eRechner.Ermittlung_zu_versteuerndes_Einkommen, typeof(AuswertungRuhestandShortView)),
                new VVM_object("Berufsgruppen - Details", eRechner.BaugeldZusatz_Zusatzaufwendungen_Nicht_von_RV, typeof(Common.Kundenverwaltung.Children.childZusatzBG)),
                new VVM_object("Berufsgruppen - Details", eRechner.FaktorDerBeitragsbemessungsgrenze, typeof(Common.Kundenverwaltung.Children.childZusatzBG)),
                new VVM_object("Berufsgruppen - Details", eRechner.Rechner_Berufsunfaehigkeit, typeof(Common.Kundenverwaltung.Children.childZusatzBG)),
                new VVM_object("Berufsgruppen - Details", eRechner.BerufsgruppenZusatz, typeof(Common.Kundenverwaltung.Children.childZusatzBG)),
                new VVM_object("Vorhandene BU", eRechner.BerufsunfaehigkeitsInfos, typeof(VorhandeneBUView)),
                new VVM_object("Beteiligungen-Eingaben", eRechner.Beteiligung, typeof(BeteiligungenInnerView)),
                new VVM_object("Immobilie-Eingaben", eRechner.Immobilie, typeof(ImmobilienEingabenView)),
                new VVM_object("Immobilie-Eingaben", eRechner.ImmobilienKapitalwert, typeof(ImmobilienEingabenView)),
                new VVM_object("Vermögen Eingaben", eRechner.Vermoegen, typeof(VermoegenEingabenView)),
                new VVM_object("Darlehen Details", eRechner.Darlehen_Tilgungsplan, typeof(childDarlehenDetails)),
                new VVM_object("Sondertilgungen & Gebühren", eRechner.Darlehen_Sondertilgungen, typeof(FinanzierungsrechnerSonderzahlungen)),
                new VVM_object("Sondertilgungen & Gebühren", eRechner.Sonderzahlungen, typeof(FinanzierungsrechnerSonderzahlungen)),
                new VVM_object("Steuern", eRechner.FondsRechnerDetail, typeof(TabellenRechnerSteuererfassung)),
                new VVM_object("Steuern", eRechner.Steuerberechnung, typeof(TabellenRechnerSteuererfassung)),
                new VVM_object("Steuern", eRechner.TabellenRechner_Steuererfassung_SteuernAufLV_LeistungNachSteuern, typeof(TabellenRechnerSteuererfassung)),
                new VVM_object("Einkommensentwicklung", eRechner.Einkommensplanung_Vorsorge, typeof(Einkommensvorgabe)),
                new VVM_object("Bruttoeinkünfte", eRechner.Gesamtuebersicht_Einkommen, typeof(Einkommensvorgabe)),
                new VVM_object("Bruttoeinkünfte", eRechner.ImportBZE, typeof(Einkommensvorgabe)),
                new VVM_object("Ermittlung steuerpflichtige Einkünfte", eRechner.ErbschaftsteuerRechner, typeof(ErbschaftssteuerrechnerBerechungSteuerpflichtig)),
                new VVM_object("FENMELIA Import", eRechner.FENMELIA, typeof(FenmeliaImportView)),
                new VVM_object("meinoffice Import", eRechner.meinoffice, typeof(meinofficeImportView)),
                new VVM_object("Gehaltsangaben", eRechner.Gehaltsabgaben, typeof(GehaltsangabenView)),
                new VVM_object("Gehaltsangaben", eRechner.Gehaltsrechner_GehaltangabenKunde, typeof(GehaltsangabenView)),
                new VVM_object("Gehaltsangaben", eRechner.RuhestandsplanungEinzelperson, typeof(GehaltsangabenView)),
                new VVM_object("Kinder", eRechner.Gehaltsrechner_Kinder, typeof(rKinderView)),
                new VVM_object("ZVK Eingaben", eRechner.Gehaltsrechner_ZVKEingaben, typeof(ZVKEingaben)),
                new VVM_object("Vorsorgen", eRechner.VSA_Vorsorge, typeof(VorsorgenGridView)),
                new VVM_object("Vorsorgen", eRechner.VorsorgeRechnerView, typeof(VorsorgenGridView)),
                new VVM_object("Vorsorgen", eRechner.VorsorgenNewEdit, typeof(VorsorgenGridView)),
                new VVM_object("Sonstige Versicherung Eingaben", eRechner.SonstigeVersicherungenEdit, typeof(SonstigeVersicherungenEingabenView)),
                new VVM_object("Versicherungen Erfassen", eRechner.SonstigesUndVorsojetzt, typeof(VersicherungAnlegen)),
                new VVM_object("Vermietete Immobilie - Details", eRechner.VermieteteImmobilieDetails, typeof(VermieteteImmobilieRenovierungen)),
                new VVM_object("LV-/RV-Analyse - Beiträge", eRechner.Zahlungsstrom_ZahlungenBisRuhestand, typeof(LVCheckBeitragUebersicht)),
                new VVM_object("Bauspar-Rechner Ansparphase", eRechner.Bausparrechner_Anspar, typeof(BausparrechnerDetailView)),
                new VVM_object("Bauspar-Rechner Tilgungsphase", eRechner.Bausparrechner_Tilgung, typeof(BausparrechnerTilungJahreView)),
                // Screens that the customer screen's input pages open by these names: the contract type
                // picker and the detail page of an insurance (Versicherungen), the loan taxes (Darlehen), the
                // children, salary and income-tax overview dialogs of the income page (Einkommen).
                new VVM_object("Versicherungen Erfassen", eRechner.VersicherungsModell, typeof(VersicherungAnlegen)),
                new VVM_object("Sonstige Versicherung Eingaben", eRechner.SonstigeVersicherung, typeof(SonstigeVersicherungenEingabenView)),
                new VVM_object("Sonstige Versicherung Eingaben", eRechner.SonstigeVersicherungen, typeof(SonstigeVersicherungenEingabenView)),
                new VVM_object("Steuern", eRechner.tabellenrechner_steuererfassung, typeof(TabellenRechnerSteuererfassung)),
                new VVM_object("Kinder", eRechner.Kinder_SubWindow, typeof(rKinderView)),
                new VVM_object("Gehaltsangaben", eRechner.GehaltsangabenAuswahl, typeof(GehaltsangabenView)),
                new VVM_object("Ermittlung zu versteuerndes Einkommen / Netto-Jahreseinkommen", eRechner.AuwRuhest, typeof(AuswertungRuhestandShortView)),
                // Child screens that the calculators open under these names: the Basis-Rente's health insurance
                // notice of one person (its view model hands in KVPerson), the Förderanalyse's occupation-group
                // details (a childZusatzBGViewModel), and the Netto-Renten-Rechner's options, which are the
                // calculation parameters the Basis-Rente's "Optionen" opens too.
                new VVM_object("KV Erläuterung", eRechner.KVHinweis, typeof(childHinweisKV)),
                new VVM_object("Berufsgruppen - Details", eRechner.ZusatzeinnahmenBG, typeof(Common.Kundenverwaltung.Children.childZusatzBG)),
                new VVM_object("Berechnungs-Parameter", eRechner.NettorentenOptionenWindow, typeof(BerechnungsoptionenView)),

            };
        }

        /// <summary>
        /// Prüft, ob es sich bei dem Rechner-Enum um einen Free-tool handelt
        /// </summary>
        /// <param name="rechner"></param>
        /// <returns></returns>
        public static bool is_free_tool(eRechner rechner)
        {
            // The answer comes only from the enum value passed in. RechnerListe is not consulted,
            // so this works before InitVVM and for values that have no registered view.
            switch (rechner)
            {
                // The six stacked case labels share one return, so any of them yields true. Adding
                // a value to the free set means adding one more label here. Registering it in
                // RechnerListe is not enough, because this switch never reads the list.
                case eRechner.Finanzierungsrechner:
                case eRechner.MultitoolZinseszinsrechner:
                case eRechner.Faktorverfahrenrechner:
                case eRechner.LVRechner:
                case eRechner.BevoelkerungsPyramide:
                // Multitool is listed separately from MultitoolZinseszinsrechner. Each enum value
                // must appear on its own, since aliases registered in RechnerListe under other
                // names (MultipleUse, RechnerMultitool, Multitool_PV) are not covered by this
                // switch unless they are added.
                case eRechner.Multitool:
                    return true;

            }
            // Reached for every value not listed above, including eRechner.None. So unknown or
            // newly added enum values count as not free by default.
            return false;
        }

        /// <summary>
        /// Lädt die View- und ViewModel-Instanzen
        /// </summary>
        /// <param name="rechner"></param>
        /// <param name="tabindex"></param>
        /// <param name="subtabindex"></param>
        /// <param name="vm"></param>
        /// <returns></returns>
        /// <exception cref="NotSupportedException"></exception>
        public static System.Windows.Controls.UserControl GetView(eRechner rechner, int tabindex = 0, int subtabindex = 0, ViewModelBase vm = null)
        {
            // Stays null only when no list entry matches the requested enum. The check after the
            // loop relies on that as its not-found signal.
            System.Windows.Controls.UserControl rtn = null;
            // The care calculator's detail buttons hand in one care grade's details under the calculator's own name.
            if (rechner == eRechner.Pflegetagegeldrechner && vm is AuswertungRuhestandShortViewModel)
                rechner = eRechner.Rechner_Berufsunfähigkeit_2;

            // Linear scan from the front. Its cost grows with the length of RechnerListe, and the
            // first entry whose enum matches decides the view type and the title. It uses the
            // possibly remapped value of rechner. For example, Pflegetagegeldrechner passed with
            // an AuswertungRuhestandShortViewModel is looked up as Rechner_Berufsunfähigkeit_2 and
            // yields an AuswertungRuhestandShortView, not a PflegetagegeldRechnerView.
            for (int i = 0; i < RechnerListe.Count; i++)
            {
                // Plain enum equality. Aliases that are separate enum members, such as Inflation
                // and Inflationsrechner, each need their own entry, even when they open the same
                // view.
                if (RechnerListe[i].RechnerEnum == rechner)
                {
                    // A fresh instance is created on every call, so two calls for the same enum
                    // never share a view. The view's constructor runs here and may already set its
                    // own DataContext. Whether it did decides which of the later steps can still
                    // assign one, because those steps test for null. A type that is not a
                    // UserControl makes this cast throw InvalidCastException. A type without a
                    // public parameterless constructor makes CreateInstance throw.
                    rtn = (System.Windows.Controls.UserControl)Activator.CreateInstance(RechnerListe[i].View);
                    // The Tag holds the title of the matched entry, not a value tied to the view
                    // type. Two enums that open the same view type can therefore carry different
                    // tags, depending on the strings their entries were registered with.
                    rtn.Tag = RechnerListe[i].Titel;
                    // Stops at the first hit. This is what lets an earlier entry shadow a later
                    // one with the same enum.
                    break;
                }
            }

            // An enum with no entry ends here with NotSupportedException, before any DataContext
            // is set. Callers that may pass unregistered values must catch it. The remapping above
            // is applied before this check, so what must be registered is the remapped value.
            if (rtn == null)
                throw new NotSupportedException("[VVM] Hier fehlt etwas.");


            // The special cases are keyed on the requested enum, not on the view type, and at most
            // one branch of this chain runs (the fallbacks for views without a view model follow it). Branches that assign DataContext replace whatever the view's own
            // constructor set. They therefore also block the vm argument, since vm is only applied
            // when DataContext is still null. The UmlaufRenditeHoechstrechnungszins branch creates
            // no view model. It sets a flag on the shared XmlDataWPF instance, and that change
            // outlives the returned view. This branch is only reached if that enum has an entry in
            // RechnerListe, because an unregistered enum throws above.
            if (rechner == eRechner.R_Div_AEG_Hinweis)
                rtn.DataContext = new childHinweiseAEGViewModel();
            else if (rechner == eRechner.Firmenrechner)
            {
                // Firmenrechner and Gehaltsrechner register the same subGehaltsrechner view type.
                // Setting IsFirmenberechnung on the model created by the view's constructor is the
                // only thing here that tells them apart. If that constructor did not set a
                // GehaltsrechnerViewModel, the flag is not set and DataContext keeps whatever the
                // constructor left.
                if (rtn.DataContext is GehaltsrechnerViewModel)
                    (rtn.DataContext as GehaltsrechnerViewModel).IsFirmenberechnung = true;
            }
            else if (rechner == eRechner.ZPersonenkreis)
                rtn.DataContext = new childZPersonenkreisViewModel();
            else if (rechner == eRechner.Gehaltsrechner_Insolvenzumlage)
                rtn.DataContext = new childInsolvenzgeldumlageViewModel();
            else if (rechner == eRechner.O_Dial_Durchschnitt)
                (rtn as OpenDialogView).ActivateGF();
            else if (rechner == eRechner.UmlaufRenditeHoechstrechnungszins)
                XmlDataWPF.Instance.Eingaben.UmlaufRenditeEingaben.EntwicklungHoechstrechnungszins = true;
            else if (rechner == eRechner.ROptionenFreemium)
            {
                // Shifts the requested tab down by two for this enum. For example, tabindex 3
                // becomes 1 and tabindex 2 becomes 0, while 0 and 1 pass through unchanged. After
                // a shift to 0 with subtabindex 0, the tab step further down writes nothing,
                // because it runs only when either index is nonzero. The model then keeps its own
                // default tab.
                if (tabindex > 1)
                    tabindex = tabindex - 2;
            }
            else if (rechner == eRechner.GewerbesteuerRechner)
                rtn.DataContext = new GewerbesteuerRechnerViewModel();
            // The AEG notice opened from the Basis-Rente calculator gets the same view model as R_Div_AEG_Hinweis.
            if (rechner == eRechner.HinweisAEG)
                rtn.DataContext = new childHinweiseAEGViewModel();
            // Views without a view model of their own get it here when the caller hands in none:
            // a sub-window is shown only once it has one. Where a caller hands in its calculator's
            // view model, the child screen gets the part of it that the view shows.
            if (rtn.DataContext == null && vm == null)
            {
                // Reached only when neither the view's constructor, the special cases above, nor
                // the caller supplied a model. Enums without a case here leave DataContext null.
                // The vm fallback below cannot fill it either, because vm is null on this path, so
                // such views are returned without a model.
                switch (rechner)
                {
                    // Three enum values that all open the Bevölkerungspyramide view share one new
                    // BevölkerungspyramideViewModel per call. They include the BilanzProfit alias
                    // registered with that view.
                    case eRechner.BevoelkerungsPyramide:
                    case eRechner.Bevoelkerungspyramide:
                    case eRechner.BilanzProfit:
                        rtn.DataContext = new BevölkerungspyramideViewModel();
                        break;
                    // The three names registered for ErwerbsminderungsRechnerView get a new
                    // ErwerbsminderungsrechnerViewModel. It is built only when the caller passed
                    // no vm; a passed vm is bound by the fallback below instead.
                    case eRechner.ErwerbsminderungsRechner:
                    case eRechner.Erwerbsminderungsrente:
                    case eRechner.erwerbsunfaehigkeitsrente:
                        rtn.DataContext = new ErwerbsminderungsrechnerViewModel();
                        break;
                    // These two aliases open childInsolvenzgeldumlage without a caller model. They
                    // get the same view model type that the special case for
                    // Gehaltsrechner_Insolvenzumlage assigns unconditionally.
                    case eRechner.Gehaltsrechner_UEP:
                    case eRechner.UmlageInso:
                        rtn.DataContext = new childInsolvenzgeldumlageViewModel();
                        break;
                    // Both names are registered with rVersicherungen. The view is bound to a whole
                    // new KundenverwaltungViewModel rather than to a part of it, so the view reads
                    // what it needs from that object.
                    case eRechner.Durchführungswege:
                    case eRechner.Vorsorgen:
                        rtn.DataContext = new KundenverwaltungViewModel();
                        break;
                    // Only this alias of Einkommensvorgabe gets a model here. The other names
                    // registered with that view type (Einkommensentwicklung_Vorgaben,
                    // Gesamtuebersicht_Einkommen, ImportBZE) keep whatever the view's constructor
                    // set.
                    case eRechner.Einkommensplanung_Vorsorge:
                        rtn.DataContext = new EinkommenGrid_SubWindow_ViewModel();
                        break;
                    case eRechner.HUKS:
                        // The case's liability, accident, motor and property insurances, as the
                        // customer screen lists them.
                        rtn.DataContext = new KundenverwaltungViewModel().SonstigeVersicherungenViewModel_HUK;
                        break;
                    case eRechner.Darlehen:
                        // The case's loans, after the financing calculator copied its loans there.
                        // The loan list hosts its own child windows (Tilgungsplan, Sondertilgungen).
                        DarlehenViewModel darlehenListe = new DarlehenGrid_SubWindow_ViewModel().DarlehenViewModel;
                        // The view model's VM property is pointed at the object itself. Code that
                        // reads VM on this list therefore finds the same instance that is bound as
                        // DataContext on the next line.
                        darlehenListe.VM = darlehenListe;
                        rtn.DataContext = darlehenListe;
                        break;
                    // Both names registered with BeratungsdokumentationView are bound to a
                    // BeratungsdokumentationViewModel built with a null argument.
                    case eRechner.BeratungsDokumentation:
                    case eRechner.Beratungsdokumentation_allgemein:
                        // The advice documentation of the open case.
                        rtn.DataContext = new Controls.BeratungsdokumentationViewModel(null);
                        break;
                    // Both names registered with FAQView fall here. They get a Dummy object, so
                    // DataContext is no longer null when the view is returned.
                    case eRechner.FAQ:
                    case eRechner.RegisterVideoLesson:
                        // The FAQ view does its own work; the window needs a model to be shown.
                        rtn.DataContext = new Dummy();
                        break;
                }
            }
            else if (rtn.DataContext == null && vm is GehaltsrechnerViewModel gehaltsrechner)
            {
                // Only for these two enums is the caller's Gehaltsrechner model wrapped. The ZVK
                // input model is built from its Person and is given the calculator as
                // ChildWindowViewModel, and the children window gets a Kinder_SubWindow_ViewModel
                // around it. Any other enum passed with a GehaltsrechnerViewModel falls through to
                // the vm fallback below, which binds the calculator model itself.
                if (rechner == eRechner.Gehaltsrechner_ZVKEingaben)
                    rtn.DataContext = new ZVKEingabenModel(gehaltsrechner.Person) { ChildWindowViewModel = gehaltsrechner };
                else if (rechner == eRechner.Gehaltsrechner_Kinder)
                    rtn.DataContext = new Kinder_SubWindow_ViewModel(gehaltsrechner);
            }
            else if (rtn.DataContext == null && rechner == eRechner.Darlehen_Sondertilgungen && vm is DarlehenViewModel darlehen)
                rtn.DataContext = darlehen.SelectedItem;
            // The Vermietete Immobilie opens its selected loan's special repayments under this name.
            else if (rtn.DataContext == null && rechner == eRechner.Sonderzahlungen && vm is VermieteteImmobilieViewModel immobilie)
                rtn.DataContext = immobilie.SelectedItem;


            // Last fallback: the caller's vm is used as given, but only if nothing earlier set a
            // model. This includes the cases above where a SelectedItem was null. For example,
            // Darlehen_Sondertilgungen with a DarlehenViewModel that has no selected loan ends up
            // bound to the whole DarlehenViewModel.
            if (rtn.DataContext == null && vm != null)
                rtn.DataContext = vm;

            // Tab selection is applied only through ViewModelBaseGUI. Any other kind of model, or
            // a null DataContext, ignores tabindex and subtabindex. For ROptionenFreemium, the
            // value used here is the already-shifted tabindex.
            if (rtn.DataContext is ViewModelBaseGUI)
            {
                // With both indices at 0, the default values, nothing is written and the model
                // keeps the tab it chose itself. A nonzero value in either index writes both. For
                // example, tabindex 0 with subtabindex 2 also resets TabSelectedIndex to 0.
                if (tabindex != 0 || subtabindex != 0)
                {
                    (rtn.DataContext as ViewModelBaseGUI).TabSelectedIndex = tabindex;
                    (rtn.DataContext as ViewModelBaseGUI).SubTabSelectedIndex = subtabindex;
                }
            }

            // The caller receives a new, unparented view with its Tag and DataContext already set.
            // Any changes made to shared state above, such as the XmlDataWPF flag for
            // UmlaufRenditeHoechstrechnungszins, stay in place whether or not the view is ever
            // shown.
            return rtn;
        }

        /// <summary>
        /// Gibt aus einem eingegebenen String den gefundenen Enum-Wert aus VVM.RechnerListe zurück
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static eRechner GetEnumFromString(string str)
        {
            // Scans RechnerListe in registration order, so InitVVM must have run first. When
            // several entries share a name, the earliest one's enum is returned.
            foreach (VVM_object obj in RechnerListe)
            {
                // String == is an ordinal, case-sensitive comparison, so the input must match the
                // stored Name exactly, including spaces and umlauts. A trailing blank or a
                // different letter case finds nothing.
                if (obj.Name == str)
                    return obj.RechnerEnum;
            }

            // eRechner.None is returned when no Name matches, not an exception as in GetView.
            // Passing that result to GetView still ends in NotSupportedException unless None
            // itself has an entry.
            return eRechner.None;
        }

    }
}
