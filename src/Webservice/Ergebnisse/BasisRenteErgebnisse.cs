using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Rechner.Sidebar;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer object for the web service. Values arrive only through fromFinanzplanerKern, and
    /// nothing here recalculates them. The public field names are the serialized member names, so
    /// renaming any field changes the payload the service receives.
    /// </summary>
    [System.Serializable()]
    public class BasisRenteErgebnisse
    {
        /// <summary>
        /// Eingabe: ZeigeEingabeWegfallSolidaritätszuschlag 
        /// </summary>
        public eVisibility ZeigeEingabeWegfallSoli;

        /// <summary>
        /// E: ZeigeEingabeBEG
        /// </summary>
        public eVisibility ZeigeEingabeBEG;

        /// <summary>
        /// E: FehlerListe 
        /// </summary>
        public List<SidebarItemFehler> FehlerListe;

        /// <summary>
        /// A: ErstesJahr 
        /// </summary>
        public int ErstesJahr;
        /// <summary>
        /// E: DurchschnittsBeitragMtl 
        /// </summary>
        public double DurchschnittsBeitragMtl;
        /// <summary>
        /// E: Texte 
        /// </summary>
        public Finanzplaner.InvestitionsRechner.BasisRenteTexte Texte;
        /// <summary>
        /// E: Ergebnisse für die Jahre 
        /// </summary>
        public List<BasisRenteErgebnisJahr> Jahre;
        /// <summary>
        /// E: Gesamtergebnis 
        /// </summary>
        public BasisRenteErgebnisJahr Summe;
        /// <summary>
        /// E: Durchschnittsergebnis 
        /// </summary>
        public BasisRenteErgebnisJahr Durchschnitt;
        /// <summary>
        /// E: Bis zum Jahr 
        /// </summary>
        public int bis;
        /// <summary>
        /// E: Bis zum Jahr  berechnet
        /// </summary>
        public int bisBerechnet;
        /// <summary>
        /// E: Die Engebnisse der Günstigerprüfung 
        /// </summary>
        public GuenstigerpruefungErgebnisse GP;
        /// <summary>
        /// E: Die Ergebnisse des aktuellen Jahres 
        /// Gravierende Unterschiede kann es geben, wenn zB. Jahressteuergesetze in der Eingabe angepasst wurden.
        /// </summary>
        public GuenstigerpruefungErgebnisse GPAktuellesJahr;
        /// <summary>
        /// E: hochgrechnete Steuervorteile 
        /// </summary>
        public double HochgerechneteSteuervorteile;
        /// <summary>
        /// E: Besteuerungsanteil in Prozent 
        /// </summary>
        public double Besteuerungsanteil;
        /// <summary>
        /// E: BeschreibungBeitragsvorgabe 
        /// </summary>
        public string BeschreibungBeitragsvorgabe;
        /// <summary>
        /// E: Annahme beim Vergleich der Rentenformen 
        /// </summary>
        public string AnnahmeVergleich;
        /// <summary>
        /// E: Fazit beim Vergleich der Rentenformen 
        /// </summary>
        public string FazitVergleich;
        /// <summary>
        /// E: Hinweis beim Vergleich der Rentenformen 
        /// </summary>
        public string HinweiszVE;
        /// <summary>
        /// E: Ergebnis Vergleich-Leibrente 
        /// </summary>
        public Finanzplaner.InvestitionsRechner.BasisRenteErgebnisVergleich ErgebnisVergleichLeibrente;
        /// <summary>
        /// E: Ergebnis Vergleich-BasisRente 
        /// </summary>
        public Finanzplaner.InvestitionsRechner.BasisRenteErgebnisVergleich ErgebnisVergleichBasisRente;
        /// <summary>
        /// E: zuVersteuerndesEinkommen 
        /// </summary>
        public double zuVersteuerndesEinkommen;
        /// <summary>
        /// E: Max_Beitrag_fuer_neue_Basis_Rente 
        /// </summary>
        public double Maximaler_Beitrag_fuer_neue_Basis_Rente;
        /// <summary>
        /// E: AbzugsfaehigerHoechstbetrag_altesRecht 
        /// </summary>
        public double AbzugsfaehigerHoechstbetrag_altesRecht;
        /// <summary>
        /// E: AbzugsfaehigerHoechstbetrag_neuesRecht 
        /// </summary>
        public double AbzugsfaehigerHoechstbetrag_neuesRecht;
        /// <summary>
        /// E: Derzeitiger abzugsfähiger Höchstbetrag im BEG
        /// </summary>
        public double AbzugsfaehigerHoechstbetrag_BEG;
        /// <summary>
        /// E: SteuerersparnisErstesJahrBR 
        /// </summary>
        public double SteuerersparnisErstesJahrBR;
        /// <summary>
        /// E: FazitBestehendeVRSOrgungsaufwendungen 
        /// </summary>
        public string FazitBestehendeVorsorgeaufwendungen;
        /// <summary>
        /// E: FazitBestehendeVRSOrgungsaufwendungen2 
        /// </summary>
        public string FazitBestehendeVorsorgeaufwendungen2;
        /// <summary>
        /// E: FazitSteuervorteile 
        /// </summary>
        public string FazitSteuervorteile;
        /// <summary>
        /// E: Förderquote 
        /// </summary>
        public double Foerderquote;
        /// <summary>
        /// E: ZeigeHinweisGGFmitKürzung 
        /// </summary>
        public eVisibility ZeigeHinweisGGFmitKuerzung;
        /// <summary>
        /// E: ZeigeBeiitrag 
        /// </summary>
        public eVisibility ZeigeBeitrag;
        /// <summary>
        /// E: ZeigeDynamik 
        /// </summary>
        public eVisibility ZeigeDynamik;
        /// <summary>
        /// E: Basisrente-BEG
        /// </summary>
        public eVisibility ZeigeBEG;
        /// <summary>
        /// E: Basisrente-AEG
        /// </summary>
        public eVisibility ZeigeAEG;
        /// <summary>
        /// E: Basisrente-Soli 
        /// </summary>
        public eVisibility ZeigeSoli;
        /// <summary>
        /// E: Steuerersparnisse 
        /// </summary>
        public BasisRenteErgebnisseSteuerersparnisse Steuerersparnisse;
        /// <summary>
        /// E: Übergeordnete Vorsorgeberechnung
        /// </summary>
        public string Vorsorgeaufwendungen5;
        /// <summary>
        /// E: Nettoaufwand 
        /// </summary>
        public string BeschriftungNettoaufwand;

        /// <summary>
        /// Nested objects and lists are created up front. A fresh instance then serializes with
        /// empty lists and zeroed rows instead of null, and fromFinanzplanerKern can fill them in
        /// place.
        /// </summary>
        public BasisRenteErgebnisse()
        {
            FehlerListe = new List<SidebarItemFehler>();
            Jahre = new List<BasisRenteErgebnisJahr>();
            Summe = new BasisRenteErgebnisJahr();
            Durchschnitt = new BasisRenteErgebnisJahr();

            GP = new GuenstigerpruefungErgebnisse();
            GPAktuellesJahr = new GuenstigerpruefungErgebnisse();

            Steuerersparnisse = new BasisRenteErgebnisseSteuerersparnisse();
        }

        /// <summary>
        /// Copies all results from f into this instance and overwrites earlier values. f must not
        /// be null. Numbers, flags and strings are taken over directly. Lists and
        /// BasisRenteErgebnisJahr rows are rebuilt as local types. Texte and the two comparison
        /// results are shared by reference.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.BasisRenteErgebnisse f)
        {
            ZeigeEingabeWegfallSoli = f.ZeigeEingabeWegfallSoli;
            ZeigeEingabeBEG = f.ZeigeEingabeBEG;
            // FehlerListe is public and can be null when an instance was made without this
            // constructor, or when a caller or deserializer set it to null. The check puts back an
            // empty list so that Clear and Add below do not throw.
            if (FehlerListe == null) { FehlerListe = new List<SidebarItemFehler>(); }
            // Clearing first lets the method run repeatedly on the same instance. A second call
            // replaces the errors instead of appending to them, so the list always mirrors
            // f.FehlerListe. The list object itself is kept, so other references to it stay valid.
            FehlerListe.Clear();
            // f.FehlerListe must not be null, or foreach throws a NullReferenceException. An empty
            // source leaves FehlerListe empty. Each element is turned into a new
            // SidebarItemFehler, and the source order is kept.
            foreach (var elem in f.FehlerListe)
            {
                var elemCSharp = elem;
                var to = new SidebarItemFehler();
                to.fromFinanzplanerKern(elemCSharp);
                FehlerListe.Add(to);
            }
            ErstesJahr = f.ErstesJahr;
            DurchschnittsBeitragMtl = f.DurchschnittsBeitragMtl;
            // Texte has the core type and is assigned by reference, not converted. Both objects
            // share one instance, so later changes to f.Texte show up here and are serialized with
            // this object.
            Texte = f.Texte;
            // Jahre follows the same rule as FehlerListe. It is restored if null, cleared, then
            // rebuilt with one converted row per source row in source order. f.Jahre must not be
            // null.
            if (Jahre == null) { Jahre = new List<BasisRenteErgebnisJahr>(); }
            Jahre.Clear();
            foreach (var elem in f.Jahre)
            {
                var elemCSharp = elem;
                var to = new BasisRenteErgebnisJahr();
                to.fromFinanzplanerKern(elemCSharp);
                Jahre.Add(to);
            }
            if (Summe == null) { Summe = new BasisRenteErgebnisJahr(); }
            // Summe is filled in place rather than replaced. f.Summe must not be null, because
            // BasisRenteErgebnisJahr.fromFinanzplanerKern reads its fields directly. The same
            // applies to Durchschnitt below.
            Summe.fromFinanzplanerKern(f.Summe);
            if (Durchschnitt == null) { Durchschnitt = new BasisRenteErgebnisJahr(); }
            Durchschnitt.fromFinanzplanerKern(f.Durchschnitt);
            bis = f.bis;
            bisBerechnet = f.bisBerechnet;
            if (GP == null) { GP = new GuenstigerpruefungErgebnisse(); }
            // GP and GPAktuellesJahr are filled in place, so the instances made in the constructor
            // are reused on every call.
            GP.fromFinanzplanerKern(f.GP);
            if (GPAktuellesJahr == null) { GPAktuellesJahr = new GuenstigerpruefungErgebnisse(); }
            GPAktuellesJahr.fromFinanzplanerKern(f.GPAktuellesJahr);
            HochgerechneteSteuervorteile = f.HochgerechneteSteuervorteile;
            Besteuerungsanteil = f.Besteuerungsanteil;
            BeschreibungBeitragsvorgabe = f.BeschreibungBeitragsvorgabe;
            AnnahmeVergleich = f.AnnahmeVergleich;
            FazitVergleich = f.FazitVergleich;
            HinweiszVE = f.HinweiszVE;
            // Both comparison results are shared core-type references, not copies, just like
            // Texte.
            ErgebnisVergleichLeibrente = f.ErgebnisVergleichLeibrente;
            ErgebnisVergleichBasisRente = f.ErgebnisVergleichBasisRente;
            zuVersteuerndesEinkommen = f.zuVersteuerndesEinkommen;
            Maximaler_Beitrag_fuer_neue_Basis_Rente = f.Maximaler_Beitrag_fuer_neue_Basis_Rente;
            AbzugsfaehigerHoechstbetrag_altesRecht = f.AbzugsfaehigerHoechstbetrag_altesRecht;
            AbzugsfaehigerHoechstbetrag_neuesRecht = f.AbzugsfaehigerHoechstbetrag_neuesRecht;
            AbzugsfaehigerHoechstbetrag_BEG = f.AbzugsfaehigerHoechstbetrag_BEG;
            SteuerersparnisErstesJahrBR = f.SteuerersparnisErstesJahrBR;
            FazitBestehendeVorsorgeaufwendungen = f.FazitBestehendeVorsorgeaufwendungen;
            FazitBestehendeVorsorgeaufwendungen2 = f.FazitBestehendeVorsorgeaufwendungen2;
            FazitSteuervorteile = f.FazitSteuervorteile;
            Foerderquote = f.Foerderquote;
            ZeigeHinweisGGFmitKuerzung = f.ZeigeHinweisGGFmitKuerzung;
            ZeigeBeitrag = f.ZeigeBeitrag;
            ZeigeDynamik = f.ZeigeDynamik;
            ZeigeBEG = f.ZeigeBEG;
            ZeigeAEG = f.ZeigeAEG;
            ZeigeSoli = f.ZeigeSoli;
            if (Steuerersparnisse == null) { Steuerersparnisse = new BasisRenteErgebnisseSteuerersparnisse(); }
            Steuerersparnisse.fromFinanzplanerKern(f.Steuerersparnisse);

            Vorsorgeaufwendungen5 = f.Vorsorgeaufwendungen5;
            BeschriftungNettoaufwand = f.BeschriftungNettoaufwand;
        }
    }
    /// <summary>
    /// One tax-year row. The same type also holds the totals row Summe and the average row
    /// Durchschnitt, so a field added here has to be copied in fromFinanzplanerKern to reach all
    /// three.
    /// </summary>
    [System.Serializable()]
    public class BasisRenteErgebnisJahr
    {
        /// <summary>
        /// E: Steuerjahr 
        /// </summary>
        public int Jahr;

        /// <summary>
        /// E: Maximaler Beitrag für neue Basisrente 
        /// </summary>
        public double MaxBeitragNeueBasisRente;
        /// <summary>
        /// E: Beitrag Basisrente 
        /// </summary>
        public double BeitragBasisRente;
        /// <summary>
        /// E: Steuervorteil Basisrente 
        /// </summary>
        public double SteuerVorteilBasisRente;
        /// <summary>
        /// E: Nettoaufwand Basisrente 
        /// </summary>
        public double NettoAufwandBasisRente;
        /// <summary>
        /// E: Förderquote Basisrente Eigenbeitrag 
        /// </summary>
        public double Foerderquote;
        /// <summary>
        /// E: Günstigerprüfung: Alter Ansatz 
        /// </summary>
        public double Vorsorgeaufwendungen_altesRecht;
        /// <summary>
        /// E: Günstigerprüfung: Neuer Ansatz 
        /// </summary>
        public double Vorsorgeaufwendunegn_neuesRecht;
        /// <summary>
        /// E: Steuervorteil durch bestehende Verträge 
        /// </summary>
        public double SteuervorteilbestehendeVorsorgeaufwendungen;
        /// <summary>
        /// E: Meldung zum Basisrenten-BEG
        /// </summary>
        public double SteuervorteilBEG;
        /// <summary>
        /// E: Meldung wegfallener Solidaritätszuschlag 
        /// </summary>
        public double SteuervorteilSoli;
        /// <summary>
        /// E: Steuervorteil der Basisrente gesamt 
        /// </summary>
        public double SteuervorteilGesamt;
        /// <summary>
        /// E: Steuervorteil ohne Basisrente 
        /// </summary>
        public double SteuervorteileOhneBR;
        /// <summary>
        /// E: Nettoaufwand nach Steuern 
        /// </summary>
        public double Nettoaufwand_nach_Steuern;
        /// <summary>
        /// E: Abzugsfähiger Höchstbetrag 
        /// </summary>
        public double AbzugsfaehigerHoechstbetrag;

        public BasisRenteErgebnisJahr()
        {
        }

        /// <summary>
        /// Flat copy of every field. No totals or ratios are recomputed, so Foerderquote,
        /// SteuervorteilGesamt and Nettoaufwand_nach_Steuern are passed on as delivered, even where
        /// they do not match the other fields. Throws a NullReferenceException if f is null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.BasisRenteErgebnisJahr f)
        {
            Jahr = f.Jahr;
            MaxBeitragNeueBasisRente = f.MaxBeitragNeueBasisRente;
            BeitragBasisRente = f.BeitragBasisRente;
            SteuerVorteilBasisRente = f.SteuerVorteilBasisRente;
            NettoAufwandBasisRente = f.NettoAufwandBasisRente;
            Foerderquote = f.Foerderquote;
            Vorsorgeaufwendungen_altesRecht = f.Vorsorgeaufwendungen_altesRecht;
            Vorsorgeaufwendunegn_neuesRecht = f.Vorsorgeaufwendunegn_neuesRecht;
            SteuervorteilbestehendeVorsorgeaufwendungen = f.SteuervorteilbestehendeVorsorgeaufwendungen;
            SteuervorteilBEG = f.SteuervorteilBEG;
            SteuervorteilSoli = f.SteuervorteilSoli;
            SteuervorteilGesamt = f.SteuervorteilGesamt;
            SteuervorteileOhneBR = f.SteuervorteileOhneBR;
            Nettoaufwand_nach_Steuern = f.Nettoaufwand_nach_Steuern;
            AbzugsfaehigerHoechstbetrag = f.AbzugsfaehigerHoechstbetrag;
        }
    }
    [System.Serializable()]
    public class BasisRenteErgebnisseSteuerersparnisse
    {
        public BasisRenteErgebnisseSteuerersparnisse()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.BasisRenteErgebnisseSteuerersparnisse f)
        {
        }
    }
    /// <summary>
    /// Inflation calculator results for the service. The numbered fields (1 and 2, and 45 down to
    /// 15) are copied as label and value pairs without any interpretation.
    /// </summary>
    [System.Serializable()]
    public class InflationsrechnerErgebnis
    {
        public int LetztesJahr;

        public double Kaufkraftverlust1;
        public double Kaufkraftverlust2;
        public double Kaufkraftverlust1Prozent;
        public double Kaufkraftverlust2Prozent;

        public AlterErgebnis KaufkraftverlustGesamtdauer;

        public double ErforderlicheKaufkraft1;
        public double ErforderlicheKaufkraft2;

        public AlterErgebnis ErforderlicheKaufkraftGesamtdauer;

        public string BeschriftungKaufkraftverlust1;
        public string BeschriftungKaufkraftverlust2;

        public string BeschriftungErforderlicheKaufkraft1;
        public string BeschriftungErforderlicheKaufkraft2;

        public eVisibility ZeigeZusaetzlicheJahre;
        public string Beschriftung45;
        public string Beschriftung30;
        public string Beschriftung25;
        public string Beschriftung20;
        public string Beschriftung15;
        public double Wert45;
        public double Wert30;
        public double Wert25;
        public double Wert20;
        public double Wert15;

        public string WichtigerHinweis;
        public List<InflationSample> InflationSampleList;

        public string InflationSampleBeschreibung;
        public string InflationSampleQuelle;

        /// <summary>
        /// Only the two AlterErgebnis objects and the sample list are created. Every other field
        /// stays zero or null until fromFinanzplanerKern runs.
        /// </summary>
        public InflationsrechnerErgebnis()
        {
            KaufkraftverlustGesamtdauer = new AlterErgebnis();
            ErforderlicheKaufkraftGesamtdauer = new AlterErgebnis();
            InflationSampleList = new List<InflationSample>();
        }

        /// <summary>
        /// Overwrites every field from f. f and f.InflationSampleList must not be null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.InflationsrechnerErgebnis f)
        {
            LetztesJahr = f.LetztesJahr;
            Kaufkraftverlust1 = f.Kaufkraftverlust1;
            Kaufkraftverlust2 = f.Kaufkraftverlust2;
            Kaufkraftverlust1Prozent = f.Kaufkraftverlust1Prozent;
            Kaufkraftverlust2Prozent = f.Kaufkraftverlust2Prozent;
            if (KaufkraftverlustGesamtdauer == null) { KaufkraftverlustGesamtdauer = new AlterErgebnis(); }
            KaufkraftverlustGesamtdauer.fromFinanzplanerKern(f.KaufkraftverlustGesamtdauer);
            ErforderlicheKaufkraft1 = f.ErforderlicheKaufkraft1;
            ErforderlicheKaufkraft2 = f.ErforderlicheKaufkraft2;
            if (ErforderlicheKaufkraftGesamtdauer == null) { ErforderlicheKaufkraftGesamtdauer = new AlterErgebnis(); }
            ErforderlicheKaufkraftGesamtdauer.fromFinanzplanerKern(f.ErforderlicheKaufkraftGesamtdauer);
            BeschriftungKaufkraftverlust1 = f.BeschriftungKaufkraftverlust1;
            BeschriftungKaufkraftverlust2 = f.BeschriftungKaufkraftverlust2;
            BeschriftungErforderlicheKaufkraft1 = f.BeschriftungErforderlicheKaufkraft1;
            BeschriftungErforderlicheKaufkraft2 = f.BeschriftungErforderlicheKaufkraft2;
            // The flag is only passed on. The five extra labels and values below are copied
            // whether or not it makes them visible.
            ZeigeZusaetzlicheJahre = f.ZeigeZusaetzlicheJahre;
            Beschriftung45 = f.Beschriftung45;
            Beschriftung30 = f.Beschriftung30;
            Beschriftung25 = f.Beschriftung25;
            Beschriftung20 = f.Beschriftung20;
            Beschriftung15 = f.Beschriftung15;
            Wert45 = f.Wert45;
            Wert30 = f.Wert30;
            Wert25 = f.Wert25;
            Wert20 = f.Wert20;
            Wert15 = f.Wert15;
            WichtigerHinweis = f.WichtigerHinweis;
            // Restored if null, cleared and rebuilt as with the error list in
            // BasisRenteErgebnisse, so repeated calls never duplicate samples. The order follows
            // the source.
            if (InflationSampleList == null) { InflationSampleList = new List<InflationSample>(); }
            InflationSampleList.Clear();
            foreach (var elem in f.InflationSampleList)
            {
                var elemCSharp = elem;
                var to = new InflationSample();
                to.fromFinanzplanerKern(elemCSharp);
                InflationSampleList.Add(to);
            }
            InflationSampleBeschreibung = f.InflationSampleBeschreibung;
            InflationSampleQuelle = f.InflationSampleQuelle;
        }
    }
    /// <summary>
    /// One row of the inflation sample table, holding local copies of the core values.
    /// </summary>
    [System.Serializable()]
    public class InflationSample
    {
        public string Mittel;
        public double Jahr2000DM;
        public double Jahr2000Euro;
        public double WertJahrEuro;
        public double Teuerung;

        public InflationSample()
        {
        }

        /// <summary>
        /// Values are copied unchanged. Jahr2000Euro is taken from f, not derived from Jahr2000DM,
        /// and Teuerung is not recomputed from the amounts.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.InflationSample f)
        {
            Mittel = f.Mittel;
            Jahr2000DM = f.Jahr2000DM;
            Jahr2000Euro = f.Jahr2000Euro;
            WertJahrEuro = f.WertJahrEuro;
            Teuerung = f.Teuerung;
        }
    }
    /// <summary>
    /// Sick-pay gap results for the service. This type owns no lists. SummeMonate and
    /// KrankenTageGelder are core-type references, so after fromFinanzplanerKern both objects share
    /// them.
    /// </summary>
    [System.Serializable()]
    public class KrankengeldRechnerErgebnis
    {
        /// <summary>
        /// A: Summe Monate
        /// </summary>
        public Finanzplaner.Rechner.KrankengeldRechnerErgebnisDetail SummeMonate;
        /// <summary>
        /// E: Monatsauswahl zeigen
        /// </summary>
        public eVisibility ZeigeMonatsauswahl;
        /// <summary>
        /// E: DiagrammTitel
        /// </summary>
        public string DiagrammTitel;
        /// <summary>
        /// E: Bruttoeinkommen_70_Prozent 
        /// </summary>
        public double Bruttoeinkommen_70_Prozent;
        /// <summary>
        /// E: BBG_70_Prozent 
        /// </summary>
        public double BBG_70_Prozent;
        /// <summary>
        /// E: Nettoeinkommen_90_Prozent 
        /// </summary>
        public double Nettoeinkommen_90_Prozent;
        /// <summary>
        /// E: Nettoeinkommen_100_Prozent 
        /// </summary>
        public double Nettoeinkommen_100_Prozent;
        /// <summary>
        /// E: KumuliertesNettoarbeitsentgelt 
        /// </summary>
        public double KumuliertesNettoarbeitsentgelt;
        /// <summary>
        /// E: Nettoeinkommen 
        /// </summary>
        public double Nettoeinkommen;
        /// <summary>
        /// E: NettoeinkommenNachPKV 
        /// </summary>
        public double NettoeinkommenNachPKV;
        /// <summary>
        /// E: Beitrag_RV 
        /// </summary>
        public double Beitrag_RV;
        /// <summary>
        /// E: HinweisBeitrag_RV 
        /// </summary>
        public string HinweisBeitrag_RV;
        /// <summary>
        /// E: HinweisBeitrag_Versorgungswerk 
        /// </summary>
        public string HinweisBeitrag_Versorgungswerk;
        /// <summary>
        /// E: Beitrag_AV 
        /// </summary>
        public double Beitrag_AV;
        /// <summary>
        /// E: Beitrag_PV 
        /// </summary>
        public double Beitrag_PV;
        /// <summary>
        /// E: Beitrag_KV 
        /// </summary>
        public double Beitrag_KV;
        /// <summary>
        /// E: Beitrag_PKV 
        /// </summary>
        public double Beitrag_PKV;
        /// <summary>
        /// E: ZuVersichernderBedarf 
        /// </summary>
        public double ZuVersichernderBedarf;
        /// <summary>
        /// E: ZuVersichernderBedarfGerundet 
        /// </summary>
        public double ZuVersichernderBedarfGerundet;
        /// <summary>
        /// E: Taeglicher_Bedarf_Gerundet 
        /// </summary>
        public double Taeglicher_Bedarf_Gerundet;
        /// <summary>
        /// E: HinweisTaeglicherBedarf 
        /// </summary>
        public string HinweisTaeglicherBedarf;
        /// <summary>
        /// E: BeschriftungKrankentagegeld 
        /// </summary>
        public string BeschriftungKrankentagegeld;
        /// <summary>
        /// E: Krankentagegeld 
        /// </summary>
        public double Krankentagegeld;
        /// <summary>
        /// E: Anspruch_auf_Krankentagegeld 
        /// </summary>
        public double Anspruch_auf_Krankentagegeld;
        /// <summary>
        /// E: SVAbgaben 
        /// </summary>
        public double SVAbgaben;
        /// <summary>
        /// E: SVAbgabenText für BarChart extrahiert
        /// </summary>
        public string SVAbgabenText;
        /// <summary>
        /// E: RVAbgabenText 
        /// </summary>
        public string RVAbgabenText;
        /// <summary>
        /// E: Anspruch_nach_Abzuegen
        /// </summary>
        public double Anspruch_nach_Abzuegen;
        /// <summary>
        /// E: Anspruch_nach_AbzuegenPTag 
        /// </summary>
        public double Anspruch_nach_AbzuegenPTag;
        /// <summary>
        /// E: Nettoluecke 
        /// </summary>
        public double Nettoluecke;
        /// <summary>
        /// E: Nettoluecke72Wochen  weicht ggf. von Nettolücke ab, da hier nicht die Kalendertage
        /// angegeben werden, sonder vollständige Wochen von Mo-So
        /// </summary>
        public double Nettoluecke72Wochen;
        /// <summary>
        /// Taken from f like Nettoluecke72Wochen and never computed from it here, so the two can
        /// differ.
        /// </summary>
        public double Nettoluecke72WochenGUI;  // nur für die Oberfläche
        /// <summary>
        /// E: NettolueckeTaeglich 
        /// </summary>
        public double NettolueckeTaeglich;
        /// <summary>
        /// E: NettoeinkommenPerAnno 
        /// </summary>
        public double NettoeinkommenPerAnno;
        /// <summary>
        /// E: Vorhandenes_KTG 
        /// </summary>
        public double Vorhandenes_KTG;
        /// <summary>
        /// A: KrankenTageGelder 
        /// </summary>
        public Finanzplaner.Kundenverwaltung.KrankenTageGelder KrankenTageGelder;
        /// <summary>
        /// E: Nettoluecke_nach_Vorhandenem_KTG 
        /// </summary>
        public double Nettoluecke_nach_Vorhandenem_KTG;
        /// <summary>
        /// Copied independently of Nettoluecke_nach_Vorhandenem_KTG, so a change to one does not
        /// reach the other.
        /// </summary>
        public double Nettoluecke_nach_Vorhandenem_KTGUI;  // nur für die Oberfläche!
        /// <summary>
        /// E: HinweisGrundsaetzlicherAnspruchKTG 
        /// </summary>
        public string HinweisGrundsaetzlicherAnspruchKTG;
        /// <summary>
        /// The HTML and Short variants come from f as separate values and are not generated from
        /// HinweisGrundsaetzlicherAnspruchKTG. A change to one text does not reach the others.
        /// </summary>
        public string HinweisGrundsaetzlicherAnspruchKTGHTML;
        public string HinweisGrundsaetzlicherAnspruchKTGShort;
        /// <summary>
        /// E: BeschriftungTaeglicherBedarf 
        /// </summary>
        public string BeschriftungTaeglicherBedarf;
        /// <summary>
        /// E: BeschriftungNettoeinkommenPKV 
        /// </summary>
        public string BeschriftungNettoeinkommenPKV;
        /// <summary>
        /// E: WichtigerHinweis1 
        /// </summary>
        public string WichtigerHinweis1;
        /// <summary>
        /// E: WichtigerHinweis2 
        /// </summary>
        public string WichtigerHinweis2;
        /// <summary>
        /// E: WichtigerHinweis3 
        /// </summary>
        public string WichtigerHinweis3;
        /// <summary>
        /// E: WichtigerHinweis4 
        /// </summary>
        public string WichtigerHinweis4;
        /// <summary>
        /// E: AbzuegeText 
        /// </summary>
        public string AbzuegeText;
        /// <summary>
        /// Same as above: AbzuegeTextHTML is copied separately and is not built from AbzuegeText.
        /// </summary>
        public string AbzuegeTextHTML;
        /// <summary>
        /// E: ZeigeBerufswarnung 
        /// </summary>
        public eVisibility ZeigeBerufswarnung;
        /// <summary>
        /// E: ZeigeBeitragVersorgungswerk 
        /// </summary>
        public eVisibility ZeigeBeitragVersorgungswerk;
        /// <summary>
        /// E: ZeigeBeitragRV 
        /// </summary>
        public eVisibility ZeigeBeitragRV;
        /// <summary>
        /// E: Berufswarnung 
        /// </summary>
        public string Berufswarnung;
        /// <summary>
        /// ZeigeErgebnisse and the other Zeige flags are only carried along. The values are copied
        /// whether or not a flag hides them.
        /// </summary>
        public eVisibility ZeigeErgebnisse;

        /// <summary>
        /// Nothing is preallocated. SummeMonate and KrankenTageGelder stay null until
        /// fromFinanzplanerKern has run, and a fresh instance serializes them as null.
        /// </summary>
        public KrankengeldRechnerErgebnis()
        {
        }

        /// <summary>
        /// Plain field-by-field copy, and f must not be null. Rounded values, daily values and the
        /// GUI variants are all taken from f, and none is derived from another field here. Changing
        /// a base value on this object therefore does not update the values that depend on it.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.KrankengeldRechnerErgebnis f)
        {
            SummeMonate = f.SummeMonate;
            ZeigeMonatsauswahl = f.ZeigeMonatsauswahl;
            DiagrammTitel = f.DiagrammTitel;
            Bruttoeinkommen_70_Prozent = f.Bruttoeinkommen_70_Prozent;
            BBG_70_Prozent = f.BBG_70_Prozent;
            Nettoeinkommen_90_Prozent = f.Nettoeinkommen_90_Prozent;
            Nettoeinkommen_100_Prozent = f.Nettoeinkommen_100_Prozent;
            KumuliertesNettoarbeitsentgelt = f.KumuliertesNettoarbeitsentgelt;
            Nettoeinkommen = f.Nettoeinkommen;
            NettoeinkommenNachPKV = f.NettoeinkommenNachPKV;
            Beitrag_RV = f.Beitrag_RV;
            HinweisBeitrag_RV = f.HinweisBeitrag_RV;
            HinweisBeitrag_Versorgungswerk = f.HinweisBeitrag_Versorgungswerk;
            Beitrag_AV = f.Beitrag_AV;
            Beitrag_PV = f.Beitrag_PV;
            Beitrag_KV = f.Beitrag_KV;
            Beitrag_PKV = f.Beitrag_PKV;
            ZuVersichernderBedarf = f.ZuVersichernderBedarf;
            // Both the raw and the rounded need are copied. No rounding happens here, so the
            // rounded value is only as current as the one in f.
            ZuVersichernderBedarfGerundet = f.ZuVersichernderBedarfGerundet;
            Taeglicher_Bedarf_Gerundet = f.Taeglicher_Bedarf_Gerundet;
            HinweisTaeglicherBedarf = f.HinweisTaeglicherBedarf;
            BeschriftungKrankentagegeld = f.BeschriftungKrankentagegeld;

            Krankentagegeld = f.Krankentagegeld;
            
            Anspruch_auf_Krankentagegeld = f.Anspruch_auf_Krankentagegeld;
            SVAbgaben = f.SVAbgaben;
            SVAbgabenText = f.SVAbgabenText;
            RVAbgabenText = f.RVAbgabenText;
            Anspruch_nach_Abzuegen = f.Anspruch_nach_Abzuegen;
            Anspruch_nach_AbzuegenPTag = f.Anspruch_nach_AbzuegenPTag;
            Nettoluecke = f.Nettoluecke;
            Nettoluecke72Wochen = f.Nettoluecke72Wochen;
            Nettoluecke72WochenGUI = f.Nettoluecke72WochenGUI;
            NettolueckeTaeglich = f.NettolueckeTaeglich;
            NettoeinkommenPerAnno = f.NettoeinkommenPerAnno;
            Vorhandenes_KTG = f.Vorhandenes_KTG;
            // Shared reference to the core object, not a copy. Changes made through either object
            // are visible in both.
            KrankenTageGelder = f.KrankenTageGelder;
            Nettoluecke_nach_Vorhandenem_KTG = f.Nettoluecke_nach_Vorhandenem_KTG;
            Nettoluecke_nach_Vorhandenem_KTGUI = f.Nettoluecke_nach_Vorhandenem_KTGUI;
            HinweisGrundsaetzlicherAnspruchKTG = f.HinweisGrundsaetzlicherAnspruchKTG;
            HinweisGrundsaetzlicherAnspruchKTGHTML = f.HinweisGrundsaetzlicherAnspruchKTGHTML;
            HinweisGrundsaetzlicherAnspruchKTGShort = f.HinweisGrundsaetzlicherAnspruchKTGShort;
            BeschriftungTaeglicherBedarf = f.BeschriftungTaeglicherBedarf;
            BeschriftungNettoeinkommenPKV = f.BeschriftungNettoeinkommenPKV;
            WichtigerHinweis1 = f.WichtigerHinweis1;
            WichtigerHinweis2 = f.WichtigerHinweis2;
            WichtigerHinweis3 = f.WichtigerHinweis3;
            WichtigerHinweis4 = f.WichtigerHinweis4;
            AbzuegeText = f.AbzuegeText;
            AbzuegeTextHTML = f.AbzuegeTextHTML;
            ZeigeBerufswarnung = f.ZeigeBerufswarnung;
            ZeigeBeitragVersorgungswerk = f.ZeigeBeitragVersorgungswerk;
            ZeigeBeitragRV = f.ZeigeBeitragRV;
            Berufswarnung = f.Berufswarnung;
            ZeigeErgebnisse = f.ZeigeErgebnisse;
        }

    }
}
