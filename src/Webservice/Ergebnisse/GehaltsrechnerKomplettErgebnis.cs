/*
 * Bundles every result of one salary calculator run into a serializable object with public fields.
 * It holds GehaltsrechnerErgebnis payrolls for the compared states,
 * GehaltsrechnerKomplettErgebnisbAV variants, explanation objects, two annual
 * GuenstigerpruefungErgebnisse, two projections, a list of yearly rows, and many numbers, texts
 * and eVisibility flags. The constructor creates every nested object and the list, so a new
 * instance has no null parts. fromFinanzplanerKern then walks the core result in field order. It
 * fills nested objects in place through their own fromFinanzplanerKern, clears and rebuilds the
 * yearly list, and assigns everything else directly. Nothing is recalculated here.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of the complete salary calculator results: payrolls before and after each change, bAV variants, explanations and notes (the chart and the view rows are not carried over).
    /// </summary>
    [Serializable]
    public class GehaltsrechnerKomplettErgebnis
    {
        /// <summary>
        /// The payroll states are independent GehaltsrechnerErgebnis objects, each filled from its
        /// own source field. Their figures agree with each other only as far as the core made them
        /// agree.
        /// </summary>
        public GehaltsrechnerErgebnis aktuelle_Abrechnung;
        public GehaltsrechnerErgebnis nach_Aenderung;
        public GehaltsrechnerErgebnis nach_neuer_bAV;
        public GehaltsrechnerErgebnis nach_neuer_bAV_2;
        public GehaltsrechnerErgebnis nach_Zeitwertkonto;
        /// <summary>
        /// neue_Bav, neue_Bav_A, neue_Bav_2, neue_Bav_B and neue_Bav_C are declared apart, but all
        /// are copied by the same guard-and-fill pattern.
        /// </summary>
        public GehaltsrechnerKomplettErgebnisbAV neue_Bav_A;
        public GehaltsrechnerKomplettErgebnisbAV neue_Bav;
        public string HochRechnung_belviVia;
        public string HinweisRenteKT;
        /// <summary>
        /// The explanation objects (bAV2, Optimierung, bAV1, and the 1A/1B/1C sets with and without
        /// vergleichOPT) are separate GehaltsrechnerKomplettErgebnisErklaerung instances, each
        /// filled from its own source.
        /// </summary>
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV2;
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_Optimierung;
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1;
        /// <summary>
        /// Foerderquote, Foerderquote2 and FoerderquoteGesamt are three copied values;
        /// FoerderquoteGesamt is not derived from the other two here.
        /// </summary>
        public double Foerderquote;
        public double Foerderquote2;
        public GehaltsrechnerKomplettErgebnisbAV neue_Bav_2;
        public string HinweisSVAllgemein;
        public string HinweisRente;
        public string HinweisKrankengeld;
        public string HinweisAV;
        public string HinweisMindestLohn;
        public string FazitVergleichAlteAbrechnung;
        public string Fazit_Optimierung;
        public string Fazit_DurchfuehrungswegGesamt;
        public string HinweisEBV;
        public string ZeitwertkontoHinweis;
        /// <summary>
        /// This is the only list in the class. fromFinanzplanerKern replaces its contents on every
        /// call, so it never carries rows over from an earlier fill.
        /// </summary>
        public List<GehaltsrechnerKomplettErgebnisZeitwertkontoJahr> ZeitwertKontoJahre;
        public string Fazit_AG_Optimierung;
        public string FazitArbeitgeber;
        public string FazitArbeitgeber2;
        public string FazitArbeitgeberZeitwertkonto;
        public string HinweisDurchfuehrungsweg;
        public string WichtigerHinweis2;
        public string WichtigerHinweis3;
        public string HinweisRenteninfo;
        public string WichtigerHinweis;
        /// <summary>
        /// Both annual results are copied as objects, and the JahresergebnisDiff fields below are
        /// copied separately. Nothing here checks that a difference equals Nachher minus Vorher.
        /// </summary>
        public GuenstigerpruefungErgebnisse JahresergebnisVorher;
        public GuenstigerpruefungErgebnisse JahresergebnisNachher;
        public double JahresergebnisDiffSummeEinkuenfte;
        public double JahresergebnisDiffEinkommen;
        public double JahresergebnisDiffzvE;
        public double JahresergebnisDiffSteuer;
        public double JahresergebnisDiffSV;
        public double JahresergebnisDiffNetto;
        public double JahresergebnisDiffNettoAusgaben;
        public double JahresergebnisDiffNettoVergleich;
        public double JahresergebnisDiffNettoausMonat;
        /// <summary>
        /// eVisibility flags throughout this class are copied unchanged from the core; the class
        /// never sets them itself.
        /// </summary>
        public Finanzplaner.eVisibility ZeigeHinweisVergleich;
        public string HinweisVergleich;
        public GehaltsrechnerErgebnis nach_Aenderung_Alternative;
        public double NettobelastungAGDurchOptimierung;
        public double NettobelastungAGDurchOptimierung2;
        /// <summary>
        /// Hochrechnung and Hochrechnung2 are two separate projection objects, each filled in place
        /// from its own source.
        /// </summary>
        public GehaltsrechnerKomplettErgebnisHochrechnung Hochrechnung;
        public GehaltsrechnerKomplettErgebnisHochrechnung Hochrechnung2;
        public string BeschriftungAblaufleistung;
        public string BeschriftungRente;
        public double SummeOptimierungenAusUmwandlung;
        public GehaltsrechnerErgebnis vor_neuer_bAV;
        public double RentenanspruchDiff;
        public double KrankegeldanspruchDiff;
        public double ArbeitslosengeldanspruchDiff;
        public double StundenlohnNachOptimierung;
        public double SummeOptimierungen;
        public GehaltsrechnerKomplettErgebnisbAV neue_Bav_B;
        public GehaltsrechnerKomplettErgebnisbAV neue_Bav_C;
        public GehaltsrechnerErgebnis nach_neuer_bAVA;
        public GehaltsrechnerErgebnis nach_neuer_bAVB;
        public GehaltsrechnerErgebnis nach_neuer_bAVC;
        public Finanzplaner.eVisibility ZeigeArbeitsbekleidung;
        public Finanzplaner.eVisibility ZeigeSachzuwendungen37b;
        /// <summary>
        /// Abrechnung_Vorjahr is another full payroll copy. Like the others, the constructor
        /// creates it even when the core supplies none.
        /// </summary>
        public GehaltsrechnerErgebnis Abrechnung_Vorjahr;
        public string BeschriftungAbrechnungVergleichbAV;
        public string BeschriftungAbrechnung_NachNeuerbAV;
        public string BeschriftungAbrechnung_NachNeuerbAV2;
        public double SummeWeitereGehaltsoptimierungen;
        /// <summary>
        /// These are two separately copied amounts; neither is recalculated from neue_Bav or
        /// neue_Bav_2.
        /// </summary>
        public double SVFreierBetrag_bAV1;
        public double SVFreierBetrag_bAV2;
        public string BeschriftungZusatzangaben;
        public string BeschriftungMinijob;
        public string BeschriftungMinijob2;
        /// <summary>
        /// UmlageSatzU3 is kept at this level, while UmlageU3 lives in each
        /// GehaltsrechnerErgebnisTeil. Both are copied, and neither is derived from the other here.
        /// </summary>
        public double UmlageSatzU3;
        public string BeschriftungAktuelleAbrechnung;
        public Finanzplaner.eVisibility ZeigeVWLUmschichtung;
        public Finanzplaner.eVisibility ZeigeWerksstudentenregelung;
        public Finanzplaner.eVisibility ZeigeVWLUmschichtungBeitrag;
        /// <summary>
        /// Steuerklasse and BreiteSteuerklasse are ints copied as they are. No range check is made,
        /// so any value from the core passes through unchanged.
        /// </summary>
        public int Steuerklasse;
        public Finanzplaner.eVisibility ZeigeSteuerklasseErgebnis;
        public Finanzplaner.eVisibility ZeigeSteuerklassenauswahl;
        public Finanzplaner.eVisibility ZeigeKirchenAustritt;
        public Finanzplaner.eVisibility ZeigeWechselPZDV;
        public int BreiteSteuerklasse;
        public string BeschriftungSteuerklasse;
        public Finanzplaner.eVisibility ZeigeSteuerundSVBrutto;
        public Finanzplaner.eVisibility ZeigebAV;
        public Finanzplaner.eVisibility ZeigeRV_ALV_Eingabe;
        public Finanzplaner.eVisibility ZeigebAV_VWL_Umschichten_AGZuschuss;
        public Finanzplaner.eVisibility ZeigeHinweisNeueVWL;
        public double Einmalzahlung;
        public double EinmalzahlungBereitsabgerechnet;
        public Finanzplaner.eVisibility ZeigeEinmalzahlung;
        public Finanzplaner.eVisibility ZeigeBereitsAbgerechnteEinmalbezuege;
        public Finanzplaner.eVisibility ZeigeKVWechselEingaben;
        public Finanzplaner.eVisibility ZeigeHinweisBerufsgruppe;
        public Finanzplaner.eVisibility BerechungMoeglich;
        public Finanzplaner.eVisibility ZeigeTab1Durchfuehrungsweg;
        public Finanzplaner.eVisibility DurchfuehrungswegeHinweisAnzeigen;
        public Finanzplaner.eVisibility ZeigeWarnung_bav_mit_Zahlweise_Ungleich_Mtl;
        public Finanzplaner.eVisibility ZeigeFWAgZuschussEntfaellt;
        public Finanzplaner.eVisibility ZeigeFWVWLEntfaellt;
        public Finanzplaner.eVisibility ZeigeFWGesamt;
        /// <summary>
        /// The Max values are copied as numbers; this class does not apply them to any other field.
        /// </summary>
        public double MaxVerpflegungszuschussProTag;
        public double MaxSachbezugP37b;
        public double MaxGesundheitsfuersorge;
        public double MaxWerbeflaechenmietvertrag;
        public double MaxWertSachbezug;
        public double MaxVerpflegungsmehraufwand;
        public Finanzplaner.eVisibility ZeigeNeueVWL;
        public Finanzplaner.eVisibility ZeigeWarnungWerbeflaechenmietvertrag;
        public string WarnungWerbeflaechenmietvertrag;
        public double SummeOptimierungenOnTop;
        /// <summary>
        /// Typed as a payroll, this object is copied like any other GehaltsrechnerErgebnis. Nothing
        /// here subtracts aktuelle_Abrechnung from nach_Aenderung.
        /// </summary>
        public GehaltsrechnerErgebnis Differenz_Aktuell_nach_Aenderung;
        public string HinweisStundenlohnNachOptimierung;
        public Finanzplaner.eVisibility ZeigeWarnungMindestlohn;
        public string WarnungMindestlohn;
        /// <summary>
        /// OptimierungIsEmpty and StaffelIsEmpty are plain bools taken from the core. They are not
        /// derived from whether any list or part here is empty.
        /// </summary>
        public bool OptimierungIsEmpty;
        public GehaltsrechnerErgebnis nach_Aenderung_Alternative2;
        public double NettobelastungAGDurchOptimierung3;
        public string Fazit_Potenzialanalyse;
        public double NettovorteilANDurchOptimierung;
        public double SummeAGErsparnisAGAusOptimierung;
        public bool StaffelIsEmpty;
        public Finanzplaner.eVisibility ZeigeUmschichtungSonderzahlung;
        public Finanzplaner.eVisibility ZeigeAGZuschussProzentualEingabe;
        public Finanzplaner.eVisibility ZeigeAGZuschussProzentualErgebnis;
        public double NettovorteilANDurchbAV;
        public double NettobelastungAGDurchbAV;
        public string Fazit_Durchfuehrungsweg;
        /// <summary>
        /// The vergleichOPT variants never share instances with the plain 1A/1B/1C objects, because
        /// the constructor creates each one with its own new.
        /// </summary>
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1A;
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1B;
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1C;
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1A_vergleichOPT;
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1B_vergleichOPT;
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1C_vergleichOPT;
        public GehaltsrechnerErgebnis vor_neuer_bAV_2;
        public Finanzplaner.eVisibility ZeigeTab2Durchfuehrungsweg;
        public Finanzplaner.eVisibility ZeigeAGZuschussProzentualEingabe2;
        public Finanzplaner.eVisibility ZeigeAGZuschussProzentualErgebnis2;
        public double AGZuschussProzentual2;
        public string AGZuschussProzentual2Text;
        public string Fazit_Durchfuehrungsweg2;
        public double FoerderquoteGesamt;
        public Finanzplaner.eVisibility ZeigeRenteDurchfuehrungsweg2;
        public string HinweisVersicherungspflichtgrenze2;
        public string FazitZeitwertkonto;
        public double ZeitwertkontoSaldo;
        public double ZeitwertkontoSummeBeitrag;
        public string HinweisVersicherungspflichtgrenze;
        public string AusgabeTM;
        public Finanzplaner.eVisibility ZeigeHinweisRente;
        /// <summary>
        /// AltersRenteVorNeuerbAV and AltersRenteNachNeuerbAV are copied side by side; their
        /// difference is neither stored nor computed here.
        /// </summary>
        public double AltersRenteVorNeuerbAV;
        public double AltersRenteNachNeuerbAV;
        public double Rentenanspruch;
        public double Krankegeldanspruch;
        public double Arbeitslosengeldanspruch;
        public double JahresergebnisDiffDifferenz;
        public double JahresergebnisDiffFörderquote;
        public Finanzplaner.eVisibility ZeigeHochrechnungRealdaten;
        public Finanzplaner.eVisibility ZeigeHochrechnungErgebnisse;
        public string HinweisGleitzone;
        public string HinweisMinijobBeitragsaufstockung;
        /// <summary>
        /// The field list and the assignments in fromFinanzplanerKern follow the same order, which
        /// makes each field easy to match with its copy step.
        /// </summary>
        public string DisclaimerDicker;

        /// <summary>
        /// Builds the whole tree up front. It creates 14 GehaltsrechnerErgebnis objects, and each
        /// of those creates four GehaltsrechnerErgebnisTeil parts, a ZVK part, an AlterErgebnis and
        /// three lists. A new instance therefore already holds 56 part objects before any data is
        /// copied.
        /// </summary>
        public GehaltsrechnerKomplettErgebnis()
        {
            // Every reference field declared above is created here. A nested field added without a
            // line here is null on a new instance; the guard in fromFinanzplanerKern then creates
            // it on the first fill.
            aktuelle_Abrechnung = new GehaltsrechnerErgebnis();
            nach_Aenderung = new GehaltsrechnerErgebnis();
            nach_neuer_bAV = new GehaltsrechnerErgebnis();
            nach_neuer_bAV_2 = new GehaltsrechnerErgebnis();
            nach_Zeitwertkonto = new GehaltsrechnerErgebnis();
            neue_Bav_A = new GehaltsrechnerKomplettErgebnisbAV();
            neue_Bav = new GehaltsrechnerKomplettErgebnisbAV();
            Erklaerungen_nach_neuer_bAV2 = new GehaltsrechnerKomplettErgebnisErklaerung();
            Erklaerungen_nach_Optimierung = new GehaltsrechnerKomplettErgebnisErklaerung();
            Erklaerungen_nach_neuer_bAV1 = new GehaltsrechnerKomplettErgebnisErklaerung();
            neue_Bav_2 = new GehaltsrechnerKomplettErgebnisbAV();
            // The list starts empty; only fromFinanzplanerKern adds rows.
            ZeitwertKontoJahre = new List<GehaltsrechnerKomplettErgebnisZeitwertkontoJahr>();
            JahresergebnisVorher = new GuenstigerpruefungErgebnisse();
            JahresergebnisNachher = new GuenstigerpruefungErgebnisse();
            nach_Aenderung_Alternative = new GehaltsrechnerErgebnis();
            Hochrechnung = new GehaltsrechnerKomplettErgebnisHochrechnung();
            Hochrechnung2 = new GehaltsrechnerKomplettErgebnisHochrechnung();
            vor_neuer_bAV = new GehaltsrechnerErgebnis();
            neue_Bav_B = new GehaltsrechnerKomplettErgebnisbAV();
            neue_Bav_C = new GehaltsrechnerKomplettErgebnisbAV();
            nach_neuer_bAVA = new GehaltsrechnerErgebnis();
            nach_neuer_bAVB = new GehaltsrechnerErgebnis();
            nach_neuer_bAVC = new GehaltsrechnerErgebnis();
            Abrechnung_Vorjahr = new GehaltsrechnerErgebnis();
            Differenz_Aktuell_nach_Aenderung = new GehaltsrechnerErgebnis();
            nach_Aenderung_Alternative2 = new GehaltsrechnerErgebnis();
            Erklaerungen_nach_neuer_bAV1A = new GehaltsrechnerKomplettErgebnisErklaerung();
            Erklaerungen_nach_neuer_bAV1B = new GehaltsrechnerKomplettErgebnisErklaerung();
            Erklaerungen_nach_neuer_bAV1C = new GehaltsrechnerKomplettErgebnisErklaerung();
            Erklaerungen_nach_neuer_bAV1A_vergleichOPT = new GehaltsrechnerKomplettErgebnisErklaerung();
            Erklaerungen_nach_neuer_bAV1B_vergleichOPT = new GehaltsrechnerKomplettErgebnisErklaerung();
            Erklaerungen_nach_neuer_bAV1C_vergleichOPT = new GehaltsrechnerKomplettErgebnisErklaerung();
            vor_neuer_bAV_2 = new GehaltsrechnerErgebnis();
        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.GehaltsrechnerKomplettErgebnis f)
        {
            // This first line reads f, so a null f throws before any field changes. The guard
            // re-creates the part if a caller has set the public field to null, so the fill that
            // follows always has a target.
            if (aktuelle_Abrechnung == null) { aktuelle_Abrechnung = new GehaltsrechnerErgebnis(); }
            // When f.aktuelle_Abrechnung is null, the existing object is left as it is. Example:
            // after a fill from run 1 and then one from run 2 where this part is null,
            // aktuelle_Abrechnung still shows run 1.
            if (f.aktuelle_Abrechnung != null) { aktuelle_Abrechnung.fromFinanzplanerKern(f.aktuelle_Abrechnung); }
            if (nach_Aenderung == null) { nach_Aenderung = new GehaltsrechnerErgebnis(); }
            if (f.nach_Aenderung != null) { nach_Aenderung.fromFinanzplanerKern(f.nach_Aenderung); }
            if (nach_neuer_bAV == null) { nach_neuer_bAV = new GehaltsrechnerErgebnis(); }
            if (f.nach_neuer_bAV != null) { nach_neuer_bAV.fromFinanzplanerKern(f.nach_neuer_bAV); }
            if (nach_neuer_bAV_2 == null) { nach_neuer_bAV_2 = new GehaltsrechnerErgebnis(); }
            if (f.nach_neuer_bAV_2 != null) { nach_neuer_bAV_2.fromFinanzplanerKern(f.nach_neuer_bAV_2); }
            if (nach_Zeitwertkonto == null) { nach_Zeitwertkonto = new GehaltsrechnerErgebnis(); }
            if (f.nach_Zeitwertkonto != null) { nach_Zeitwertkonto.fromFinanzplanerKern(f.nach_Zeitwertkonto); }
            if (neue_Bav_A == null) { neue_Bav_A = new GehaltsrechnerKomplettErgebnisbAV(); }
            if (f.neue_Bav_A != null) { neue_Bav_A.fromFinanzplanerKern(f.neue_Bav_A); }
            if (neue_Bav == null) { neue_Bav = new GehaltsrechnerKomplettErgebnisbAV(); }
            if (f.neue_Bav != null) { neue_Bav.fromFinanzplanerKern(f.neue_Bav); }
            // The plain values between the nested blocks are copied in declaration order. The
            // order has no effect, because no assignment reads another field of this object.
            HochRechnung_belviVia = f.HochRechnung_belviVia;
            HinweisRenteKT = f.HinweisRenteKT;
            if (Erklaerungen_nach_neuer_bAV2 == null) { Erklaerungen_nach_neuer_bAV2 = new GehaltsrechnerKomplettErgebnisErklaerung(); }
            if (f.Erklaerungen_nach_neuer_bAV2 != null) { Erklaerungen_nach_neuer_bAV2.fromFinanzplanerKern(f.Erklaerungen_nach_neuer_bAV2); }
            if (Erklaerungen_nach_Optimierung == null) { Erklaerungen_nach_Optimierung = new GehaltsrechnerKomplettErgebnisErklaerung(); }
            if (f.Erklaerungen_nach_Optimierung != null) { Erklaerungen_nach_Optimierung.fromFinanzplanerKern(f.Erklaerungen_nach_Optimierung); }
            if (Erklaerungen_nach_neuer_bAV1 == null) { Erklaerungen_nach_neuer_bAV1 = new GehaltsrechnerKomplettErgebnisErklaerung(); }
            if (f.Erklaerungen_nach_neuer_bAV1 != null) { Erklaerungen_nach_neuer_bAV1.fromFinanzplanerKern(f.Erklaerungen_nach_neuer_bAV1); }
            Foerderquote = f.Foerderquote;
            Foerderquote2 = f.Foerderquote2;
            if (neue_Bav_2 == null) { neue_Bav_2 = new GehaltsrechnerKomplettErgebnisbAV(); }
            if (f.neue_Bav_2 != null) { neue_Bav_2.fromFinanzplanerKern(f.neue_Bav_2); }
            HinweisSVAllgemein = f.HinweisSVAllgemein;
            HinweisRente = f.HinweisRente;
            HinweisKrankengeld = f.HinweisKrankengeld;
            HinweisAV = f.HinweisAV;
            HinweisMindestLohn = f.HinweisMindestLohn;
            FazitVergleichAlteAbrechnung = f.FazitVergleichAlteAbrechnung;
            Fazit_Optimierung = f.Fazit_Optimierung;
            Fazit_DurchfuehrungswegGesamt = f.Fazit_DurchfuehrungswegGesamt;
            HinweisEBV = f.HinweisEBV;
            ZeitwertkontoHinweis = f.ZeitwertkontoHinweis;
            // Clear runs regardless of whether the source list is null. So 10 old rows and a null
            // f.ZeitwertKontoJahre give 0 rows, not the rows of the earlier call.
            if (ZeitwertKontoJahre == null) { ZeitwertKontoJahre = new List<GehaltsrechnerKomplettErgebnisZeitwertkontoJahr>(); }
            ZeitwertKontoJahre.Clear();
            if (f.ZeitwertKontoJahre != null)
            {
                foreach (var e in f.ZeitwertKontoJahre)
                {
                    // Each year gets a fresh GehaltsrechnerKomplettErgebnisZeitwertkontoJahr
                    // filled by its own fromFinanzplanerKern, in source order.
                    var d = new GehaltsrechnerKomplettErgebnisZeitwertkontoJahr();
                    d.fromFinanzplanerKern(e);
                    ZeitwertKontoJahre.Add(d);
                }
            }
            Fazit_AG_Optimierung = f.Fazit_AG_Optimierung;
            FazitArbeitgeber = f.FazitArbeitgeber;
            FazitArbeitgeber2 = f.FazitArbeitgeber2;
            FazitArbeitgeberZeitwertkonto = f.FazitArbeitgeberZeitwertkonto;
            HinweisDurchfuehrungsweg = f.HinweisDurchfuehrungsweg;
            WichtigerHinweis2 = f.WichtigerHinweis2;
            WichtigerHinweis3 = f.WichtigerHinweis3;
            HinweisRenteninfo = f.HinweisRenteninfo;
            WichtigerHinweis = f.WichtigerHinweis;
            // Both annual results follow the in-place pattern, so a null source leaves the earlier
            // Vorher or Nachher values standing. The difference fields below are always
            // overwritten, so on a reused object the two can come from different fills.
            if (JahresergebnisVorher == null) { JahresergebnisVorher = new GuenstigerpruefungErgebnisse(); }
            if (f.JahresergebnisVorher != null) { JahresergebnisVorher.fromFinanzplanerKern(f.JahresergebnisVorher); }
            if (JahresergebnisNachher == null) { JahresergebnisNachher = new GuenstigerpruefungErgebnisse(); }
            if (f.JahresergebnisNachher != null) { JahresergebnisNachher.fromFinanzplanerKern(f.JahresergebnisNachher); }
            // Example: if the core reports JahresergebnisDiffNetto as 120, this object reports 120
            // even when the Nachher and Vorher objects here, kept from an earlier fill, differ by
            // another amount.
            JahresergebnisDiffSummeEinkuenfte = f.JahresergebnisDiffSummeEinkuenfte;
            JahresergebnisDiffEinkommen = f.JahresergebnisDiffEinkommen;
            JahresergebnisDiffzvE = f.JahresergebnisDiffzvE;
            JahresergebnisDiffSteuer = f.JahresergebnisDiffSteuer;
            JahresergebnisDiffSV = f.JahresergebnisDiffSV;
            JahresergebnisDiffNetto = f.JahresergebnisDiffNetto;
            JahresergebnisDiffNettoAusgaben = f.JahresergebnisDiffNettoAusgaben;
            JahresergebnisDiffNettoVergleich = f.JahresergebnisDiffNettoVergleich;
            JahresergebnisDiffNettoausMonat = f.JahresergebnisDiffNettoausMonat;
            ZeigeHinweisVergleich = f.ZeigeHinweisVergleich;
            HinweisVergleich = f.HinweisVergleich;
            // nach_Aenderung_Alternative and nach_Aenderung_Alternative2 are filled independently;
            // either keeps its old figures if the core leaves it null.
            if (nach_Aenderung_Alternative == null) { nach_Aenderung_Alternative = new GehaltsrechnerErgebnis(); }
            if (f.nach_Aenderung_Alternative != null) { nach_Aenderung_Alternative.fromFinanzplanerKern(f.nach_Aenderung_Alternative); }
            // The three NettobelastungAGDurchOptimierung values are separate numbers, and the
            // third is assigned much later in the method. All three are still overwritten on every
            // call.
            NettobelastungAGDurchOptimierung = f.NettobelastungAGDurchOptimierung;
            NettobelastungAGDurchOptimierung2 = f.NettobelastungAGDurchOptimierung2;
            if (Hochrechnung == null) { Hochrechnung = new GehaltsrechnerKomplettErgebnisHochrechnung(); }
            if (f.Hochrechnung != null) { Hochrechnung.fromFinanzplanerKern(f.Hochrechnung); }
            if (Hochrechnung2 == null) { Hochrechnung2 = new GehaltsrechnerKomplettErgebnisHochrechnung(); }
            if (f.Hochrechnung2 != null) { Hochrechnung2.fromFinanzplanerKern(f.Hochrechnung2); }
            BeschriftungAblaufleistung = f.BeschriftungAblaufleistung;
            BeschriftungRente = f.BeschriftungRente;
            SummeOptimierungenAusUmwandlung = f.SummeOptimierungenAusUmwandlung;
            // vor_neuer_bAV and vor_neuer_bAV_2 are full payroll copies filled in place, like
            // nach_neuer_bAV and nach_neuer_bAV_2.
            if (vor_neuer_bAV == null) { vor_neuer_bAV = new GehaltsrechnerErgebnis(); }
            if (f.vor_neuer_bAV != null) { vor_neuer_bAV.fromFinanzplanerKern(f.vor_neuer_bAV); }
            RentenanspruchDiff = f.RentenanspruchDiff;
            KrankegeldanspruchDiff = f.KrankegeldanspruchDiff;
            ArbeitslosengeldanspruchDiff = f.ArbeitslosengeldanspruchDiff;
            StundenlohnNachOptimierung = f.StundenlohnNachOptimierung;
            SummeOptimierungen = f.SummeOptimierungen;
            // The B and C variants of the bAV, payroll and explanation objects are each copied in
            // separate blocks. A further variant needs a field, a constructor line and a block
            // here; otherwise it stays in its constructor state.
            if (neue_Bav_B == null) { neue_Bav_B = new GehaltsrechnerKomplettErgebnisbAV(); }
            if (f.neue_Bav_B != null) { neue_Bav_B.fromFinanzplanerKern(f.neue_Bav_B); }
            if (neue_Bav_C == null) { neue_Bav_C = new GehaltsrechnerKomplettErgebnisbAV(); }
            if (f.neue_Bav_C != null) { neue_Bav_C.fromFinanzplanerKern(f.neue_Bav_C); }
            if (nach_neuer_bAVA == null) { nach_neuer_bAVA = new GehaltsrechnerErgebnis(); }
            if (f.nach_neuer_bAVA != null) { nach_neuer_bAVA.fromFinanzplanerKern(f.nach_neuer_bAVA); }
            if (nach_neuer_bAVB == null) { nach_neuer_bAVB = new GehaltsrechnerErgebnis(); }
            if (f.nach_neuer_bAVB != null) { nach_neuer_bAVB.fromFinanzplanerKern(f.nach_neuer_bAVB); }
            if (nach_neuer_bAVC == null) { nach_neuer_bAVC = new GehaltsrechnerErgebnis(); }
            if (f.nach_neuer_bAVC != null) { nach_neuer_bAVC.fromFinanzplanerKern(f.nach_neuer_bAVC); }
            ZeigeArbeitsbekleidung = f.ZeigeArbeitsbekleidung;
            ZeigeSachzuwendungen37b = f.ZeigeSachzuwendungen37b;
            if (Abrechnung_Vorjahr == null) { Abrechnung_Vorjahr = new GehaltsrechnerErgebnis(); }
            if (f.Abrechnung_Vorjahr != null) { Abrechnung_Vorjahr.fromFinanzplanerKern(f.Abrechnung_Vorjahr); }
            BeschriftungAbrechnungVergleichbAV = f.BeschriftungAbrechnungVergleichbAV;
            BeschriftungAbrechnung_NachNeuerbAV = f.BeschriftungAbrechnung_NachNeuerbAV;
            BeschriftungAbrechnung_NachNeuerbAV2 = f.BeschriftungAbrechnung_NachNeuerbAV2;
            SummeWeitereGehaltsoptimierungen = f.SummeWeitereGehaltsoptimierungen;
            SVFreierBetrag_bAV1 = f.SVFreierBetrag_bAV1;
            SVFreierBetrag_bAV2 = f.SVFreierBetrag_bAV2;
            BeschriftungZusatzangaben = f.BeschriftungZusatzangaben;
            BeschriftungMinijob = f.BeschriftungMinijob;
            BeschriftungMinijob2 = f.BeschriftungMinijob2;
            UmlageSatzU3 = f.UmlageSatzU3;
            BeschriftungAktuelleAbrechnung = f.BeschriftungAktuelleAbrechnung;
            ZeigeVWLUmschichtung = f.ZeigeVWLUmschichtung;
            ZeigeWerksstudentenregelung = f.ZeigeWerksstudentenregelung;
            ZeigeVWLUmschichtungBeitrag = f.ZeigeVWLUmschichtungBeitrag;
            Steuerklasse = f.Steuerklasse;
            ZeigeSteuerklasseErgebnis = f.ZeigeSteuerklasseErgebnis;
            ZeigeSteuerklassenauswahl = f.ZeigeSteuerklassenauswahl;
            ZeigeKirchenAustritt = f.ZeigeKirchenAustritt;
            ZeigeWechselPZDV = f.ZeigeWechselPZDV;
            BreiteSteuerklasse = f.BreiteSteuerklasse;
            BeschriftungSteuerklasse = f.BeschriftungSteuerklasse;
            ZeigeSteuerundSVBrutto = f.ZeigeSteuerundSVBrutto;
            ZeigebAV = f.ZeigebAV;
            ZeigeRV_ALV_Eingabe = f.ZeigeRV_ALV_Eingabe;
            ZeigebAV_VWL_Umschichten_AGZuschuss = f.ZeigebAV_VWL_Umschichten_AGZuschuss;
            ZeigeHinweisNeueVWL = f.ZeigeHinweisNeueVWL;
            // Einmalzahlung and EinmalzahlungBereitsabgerechnet are copied independently; no
            // relation between them is enforced here.
            Einmalzahlung = f.Einmalzahlung;
            EinmalzahlungBereitsabgerechnet = f.EinmalzahlungBereitsabgerechnet;
            ZeigeEinmalzahlung = f.ZeigeEinmalzahlung;
            ZeigeBereitsAbgerechnteEinmalbezuege = f.ZeigeBereitsAbgerechnteEinmalbezuege;
            ZeigeKVWechselEingaben = f.ZeigeKVWechselEingaben;
            ZeigeHinweisBerufsgruppe = f.ZeigeHinweisBerufsgruppe;
            // BerechungMoeglich is copied like the other flags. fromFinanzplanerKern copies all
            // results whatever value it holds, because nothing here branches on it.
            BerechungMoeglich = f.BerechungMoeglich;
            ZeigeTab1Durchfuehrungsweg = f.ZeigeTab1Durchfuehrungsweg;
            DurchfuehrungswegeHinweisAnzeigen = f.DurchfuehrungswegeHinweisAnzeigen;
            ZeigeWarnung_bav_mit_Zahlweise_Ungleich_Mtl = f.ZeigeWarnung_bav_mit_Zahlweise_Ungleich_Mtl;
            ZeigeFWAgZuschussEntfaellt = f.ZeigeFWAgZuschussEntfaellt;
            ZeigeFWVWLEntfaellt = f.ZeigeFWVWLEntfaellt;
            ZeigeFWGesamt = f.ZeigeFWGesamt;
            MaxVerpflegungszuschussProTag = f.MaxVerpflegungszuschussProTag;
            MaxSachbezugP37b = f.MaxSachbezugP37b;
            MaxGesundheitsfuersorge = f.MaxGesundheitsfuersorge;
            MaxWerbeflaechenmietvertrag = f.MaxWerbeflaechenmietvertrag;
            MaxWertSachbezug = f.MaxWertSachbezug;
            MaxVerpflegungsmehraufwand = f.MaxVerpflegungsmehraufwand;
            ZeigeNeueVWL = f.ZeigeNeueVWL;
            ZeigeWarnungWerbeflaechenmietvertrag = f.ZeigeWarnungWerbeflaechenmietvertrag;
            WarnungWerbeflaechenmietvertrag = f.WarnungWerbeflaechenmietvertrag;
            SummeOptimierungenOnTop = f.SummeOptimierungenOnTop;
            // Copied through the ordinary payroll fill, so every field of this object, including
            // its item lists, comes from the core's matching object.
            if (Differenz_Aktuell_nach_Aenderung == null) { Differenz_Aktuell_nach_Aenderung = new GehaltsrechnerErgebnis(); }
            if (f.Differenz_Aktuell_nach_Aenderung != null) { Differenz_Aktuell_nach_Aenderung.fromFinanzplanerKern(f.Differenz_Aktuell_nach_Aenderung); }
            HinweisStundenlohnNachOptimierung = f.HinweisStundenlohnNachOptimierung;
            ZeigeWarnungMindestlohn = f.ZeigeWarnungMindestlohn;
            WarnungMindestlohn = f.WarnungMindestlohn;
            OptimierungIsEmpty = f.OptimierungIsEmpty;
            if (nach_Aenderung_Alternative2 == null) { nach_Aenderung_Alternative2 = new GehaltsrechnerErgebnis(); }
            if (f.nach_Aenderung_Alternative2 != null) { nach_Aenderung_Alternative2.fromFinanzplanerKern(f.nach_Aenderung_Alternative2); }
            NettobelastungAGDurchOptimierung3 = f.NettobelastungAGDurchOptimierung3;
            Fazit_Potenzialanalyse = f.Fazit_Potenzialanalyse;
            NettovorteilANDurchOptimierung = f.NettovorteilANDurchOptimierung;
            SummeAGErsparnisAGAusOptimierung = f.SummeAGErsparnisAGAusOptimierung;
            StaffelIsEmpty = f.StaffelIsEmpty;
            ZeigeUmschichtungSonderzahlung = f.ZeigeUmschichtungSonderzahlung;
            ZeigeAGZuschussProzentualEingabe = f.ZeigeAGZuschussProzentualEingabe;
            ZeigeAGZuschussProzentualErgebnis = f.ZeigeAGZuschussProzentualErgebnis;
            // NettovorteilANDurchbAV and NettobelastungAGDurchbAV are copied separately; no
            // balance between them is checked.
            NettovorteilANDurchbAV = f.NettovorteilANDurchbAV;
            NettobelastungAGDurchbAV = f.NettobelastungAGDurchbAV;
            Fazit_Durchfuehrungsweg = f.Fazit_Durchfuehrungsweg;
            // Six explanation variants are filled one after another. Each guard is separate, so a
            // null source for one leaves only that one unchanged.
            if (Erklaerungen_nach_neuer_bAV1A == null) { Erklaerungen_nach_neuer_bAV1A = new GehaltsrechnerKomplettErgebnisErklaerung(); }
            if (f.Erklaerungen_nach_neuer_bAV1A != null) { Erklaerungen_nach_neuer_bAV1A.fromFinanzplanerKern(f.Erklaerungen_nach_neuer_bAV1A); }
            if (Erklaerungen_nach_neuer_bAV1B == null) { Erklaerungen_nach_neuer_bAV1B = new GehaltsrechnerKomplettErgebnisErklaerung(); }
            if (f.Erklaerungen_nach_neuer_bAV1B != null) { Erklaerungen_nach_neuer_bAV1B.fromFinanzplanerKern(f.Erklaerungen_nach_neuer_bAV1B); }
            if (Erklaerungen_nach_neuer_bAV1C == null) { Erklaerungen_nach_neuer_bAV1C = new GehaltsrechnerKomplettErgebnisErklaerung(); }
            if (f.Erklaerungen_nach_neuer_bAV1C != null) { Erklaerungen_nach_neuer_bAV1C.fromFinanzplanerKern(f.Erklaerungen_nach_neuer_bAV1C); }
            if (Erklaerungen_nach_neuer_bAV1A_vergleichOPT == null) { Erklaerungen_nach_neuer_bAV1A_vergleichOPT = new GehaltsrechnerKomplettErgebnisErklaerung(); }
            if (f.Erklaerungen_nach_neuer_bAV1A_vergleichOPT != null) { Erklaerungen_nach_neuer_bAV1A_vergleichOPT.fromFinanzplanerKern(f.Erklaerungen_nach_neuer_bAV1A_vergleichOPT); }
            if (Erklaerungen_nach_neuer_bAV1B_vergleichOPT == null) { Erklaerungen_nach_neuer_bAV1B_vergleichOPT = new GehaltsrechnerKomplettErgebnisErklaerung(); }
            if (f.Erklaerungen_nach_neuer_bAV1B_vergleichOPT != null) { Erklaerungen_nach_neuer_bAV1B_vergleichOPT.fromFinanzplanerKern(f.Erklaerungen_nach_neuer_bAV1B_vergleichOPT); }
            if (Erklaerungen_nach_neuer_bAV1C_vergleichOPT == null) { Erklaerungen_nach_neuer_bAV1C_vergleichOPT = new GehaltsrechnerKomplettErgebnisErklaerung(); }
            if (f.Erklaerungen_nach_neuer_bAV1C_vergleichOPT != null) { Erklaerungen_nach_neuer_bAV1C_vergleichOPT.fromFinanzplanerKern(f.Erklaerungen_nach_neuer_bAV1C_vergleichOPT); }
            if (vor_neuer_bAV_2 == null) { vor_neuer_bAV_2 = new GehaltsrechnerErgebnis(); }
            if (f.vor_neuer_bAV_2 != null) { vor_neuer_bAV_2.fromFinanzplanerKern(f.vor_neuer_bAV_2); }
            ZeigeTab2Durchfuehrungsweg = f.ZeigeTab2Durchfuehrungsweg;
            ZeigeAGZuschussProzentualEingabe2 = f.ZeigeAGZuschussProzentualEingabe2;
            ZeigeAGZuschussProzentualErgebnis2 = f.ZeigeAGZuschussProzentualErgebnis2;
            // AGZuschussProzentual2 and AGZuschussProzentual2Text are copied separately; the text
            // is not formatted from the number here.
            AGZuschussProzentual2 = f.AGZuschussProzentual2;
            AGZuschussProzentual2Text = f.AGZuschussProzentual2Text;
            Fazit_Durchfuehrungsweg2 = f.Fazit_Durchfuehrungsweg2;
            FoerderquoteGesamt = f.FoerderquoteGesamt;
            ZeigeRenteDurchfuehrungsweg2 = f.ZeigeRenteDurchfuehrungsweg2;
            HinweisVersicherungspflichtgrenze2 = f.HinweisVersicherungspflichtgrenze2;
            FazitZeitwertkonto = f.FazitZeitwertkonto;
            // ZeitwertkontoSaldo and ZeitwertkontoSummeBeitrag are copied, not summed from the
            // ZeitwertKontoJahre rows.
            ZeitwertkontoSaldo = f.ZeitwertkontoSaldo;
            ZeitwertkontoSummeBeitrag = f.ZeitwertkontoSummeBeitrag;
            HinweisVersicherungspflichtgrenze = f.HinweisVersicherungspflichtgrenze;
            AusgabeTM = f.AusgabeTM;
            ZeigeHinweisRente = f.ZeigeHinweisRente;
            AltersRenteVorNeuerbAV = f.AltersRenteVorNeuerbAV;
            AltersRenteNachNeuerbAV = f.AltersRenteNachNeuerbAV;
            // Rentenanspruch, Krankegeldanspruch and Arbeitslosengeldanspruch are independent of
            // the Diff values copied earlier; no difference is computed here.
            Rentenanspruch = f.Rentenanspruch;
            Krankegeldanspruch = f.Krankegeldanspruch;
            Arbeitslosengeldanspruch = f.Arbeitslosengeldanspruch;
            JahresergebnisDiffDifferenz = f.JahresergebnisDiffDifferenz;
            JahresergebnisDiffFörderquote = f.JahresergebnisDiffFörderquote;
            ZeigeHochrechnungRealdaten = f.ZeigeHochrechnungRealdaten;
            ZeigeHochrechnungErgebnisse = f.ZeigeHochrechnungErgebnisse;
            HinweisGleitzone = f.HinweisGleitzone;
            HinweisMinijobBeitragsaufstockung = f.HinweisMinijobBeitragsaufstockung;
            // The method ends with no validation step. Once it returns, every field holds either
            // the core's value or, for a null nested source, its earlier state.
            DisclaimerDicker = f.DisclaimerDicker;
        }
    }
}
