/*
 * Converts one result of the Finanzplaner.InvestitionsRechner core into web-service objects that
 * hold the same data in public, serializable fields. A caller creates
 * GuenstigerpruefungErgebnisse, whose constructor pre-creates its lists and nested objects, then
 * calls fromFinanzplanerKern with a core result. That method copies scalar, string and visibility
 * fields one to one and refills each list by clearing it and converting every core entry through
 * the entry type's own fromFinanzplanerKern. It fills Kunde, Partner, GPDetails and ZDetailsSumme
 * in place. The three month matrices, Versorgungssituation and ErgebnisJahr keep their core types
 * and are assigned directly.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// The [Serializable] attribute lets runtime serializers that demand it accept instances. All
    /// state is held in public fields with no logic behind them, so the object is filled only by
    /// fromFinanzplanerKern or by direct assignment.
    /// </summary>
    [Serializable]
    public class GuenstigerpruefungErgebnisse
    {
        /// <summary>
        /// Jahr and AnzahlPersonen are copied unchanged from the core result; nothing in this class
        /// computes or checks them.
        /// </summary>
        public int Jahr;
        public int AnzahlPersonen;

        /// <summary>
        /// These three matrices keep the core type and are assigned directly in
        /// fromFinanzplanerKern instead of being converted, so their content is whatever the core
        /// produced. The constructor does not set them.
        /// </summary>
        public Finanzplaner.InvestitionsRechner.GuenstigerpruefungMonatxMatrix MonatsMatrixSumme;
        public Finanzplaner.InvestitionsRechner.GuenstigerpruefungMonatxMatrix MonatsMatrixSummeOhneZinsen;
        public Finanzplaner.InvestitionsRechner.GuenstigerpruefungMonatxMatrix MonatsMatrixNettoSumme;
        public double KapitalKontoJahresAnfang;
        public double KapitalKontoJahresEnde;
        public double MonatsAusgabenSumme;

        /// <summary>
        /// Each of these four lists is emptied and rebuilt on every fromFinanzplanerKern call, with
        /// one converted entry per core entry in the same order. After a successful call their
        /// counts match the core lists.
        /// </summary>
        public List<GuenstigerpruefungErgebnisHilfsListe> Gesamtbetrag_der_EinkuenfteListe;
        public List<GuenstigerpruefungErgebnisHilfsListe> BruttoListe;
        public List<GuenstigerpruefungErgebnisHilfsListe> SteuerplichtigeEinkuenfteListe;
        public List<GuenstigerpruefungErgebnisHilfsListe> SteuerListe;
        public double Gekuerzter_Hoechstbetrag;
        /// <summary>
        /// ZDetails uses the separate GuenstigerpruefungZDetail entry type. ZDetailsSumme is a
        /// single instance that is filled in place rather than replaced.
        /// </summary>
        public List<GuenstigerpruefungZDetail> ZDetails;
        public GuenstigerpruefungZDetail ZDetailsSumme;

        /// <summary>
        /// From here on, the doubles, bools and strings are plain copies of the same-named core
        /// fields. Any rounding, units or relations between them come from the core, not from this
        /// class.
        /// </summary>
        public double Kaufkraft_Inflationsbereinigt;
        public double BBG_KV;
        public double BBG_SV_West;
        public double BBG_SV_Ost;
        public double BBG_SV_Kunde;
        public double BBG_SV_Partner;
        public double RV_Satz;
        public double AV_Satz;
        public double KV_DurchschnittsSatz;
        public double Kinderfreibetrag;
        public bool VerheiratetSteuern;
        public double InflationierungSteuertabelle;

        public double Pauschal_Steuerpflichtig_20Prozent;

        public double AGZuschuss_bAV;
        public double VWL_Umschichtung;

        /// <summary>
        /// Monthly and yearly figures are copied separately. This class never derives a yearly
        /// value from a monthly one or the reverse, so both must arrive filled from the core.
        /// </summary>
        public double MonatsBrutto;
        public double MonatsSVBelastung;
        public double MonatsNetto;
        public double MonatsGewuenschteKaufkraft;
        public double MonatsSaldo;
        public double MonatsSaldoJahresAnteilig;
        public double MonatsSaldoNachSubstanzentnahme;
        public double MonatsGewuenschteKaufkraft2;

        public double SummeBruttoeinnahmenMonat;
        public double SummeBruttoeinnahmenJahr;
        public double SummeNettoeinnahmenMonat;
        public double SummeNettoeinnahmenJahr;
        public double SummeNettoeinnahmenNachInflationMonat;
        public double SummeNettoeinnahmenNachInflationJahr;
        public string NettoeinnahmenNachInflationBeschreibung;

        public double SummeNettoeinnahmenAusgabenMonat;
        public double SummeNettoeinnahmenAusgabenJahr;

        public double SummeNettoBeiträge;
        public double SummeNettoEinnahmen;
        public double SummeNettoSaldoJahr;
        /// <summary>
        /// eVisibility fields such as this one are copied as-is, like the numeric fields; this
        /// class never derives them from the values it holds.
        /// </summary>
        public eVisibility ZeigeSummeBruttoMonatJahresanteilig;
        public string HinweisSummeBruttoMonatJahresanteilig;
        public double SummeBruttoMonatJahresanteilig;
        public double SummeNettoSaldoMonatJahresanteilig;
        public double SummeSteuerSVMonatJahresanteilig;
        public double SubstanzentnahmeJahresanteilig;
        public double SummeNettoSaldoMonat;
        public double NettoSaldoKunde;
        public double NettoSaldoPartner;
        public double NettoAusgabenKunde;
        public double NettoAusgabenPartner;
        public double NettoSaldoKundeNachAusgaben;
        public double NettoSaldoPartnerNachAusgaben;
        public string HinweisNettoSalo;

        public double SummeSteuernMonat;
        public double SummeSteuernJahr;

        public double SummeAbgabenDisplayMonat;
        
        public string HinweisInflationImJahr;
        public string HinweisDifferenz;


        public double AblaufleistungAusEinmalanlage;

        public eVisibility ZeigeBeitraegeVersorgungswerk;
        public eVisibility ZeigeBeitraegeLAK;
        public eVisibility ZeigeBeitrag_BasisRente;

        /// <summary>
        /// Kunde and Partner are both created by the constructor and both filled on every call,
        /// even when AnzahlPersonen is 1, because the method never consults AnzahlPersonen. What
        /// Partner then holds depends on the core's f.Partner.
        /// </summary>
        public GuenstigerpruefungErgebnisPerson Kunde;
        public GuenstigerpruefungErgebnisPerson Partner;

        public GuenstigerpruefungErgebnisDetails GPDetails;

        public string BeschriftungVorsorgaufwendungen;
        public string BeschriftungVorsorgaufwendungenRV;
        public string BeschriftungSteuern;
        public string BeschriftungSteuern2;
        public string BeschriftungBruttoeinkuenfte;
        public string BeschriftungAbgeltungsSteuer;


        /// <summary>
        /// These four lists are rebuilt the same way as the lists above, but only in the second
        /// half of fromFinanzplanerKern, after the nested objects are filled.
        /// </summary>
        public List<GuenstigerpruefungErgebnisHilfsListe> PersonenversicherungenListe;
        public List<GuenstigerpruefungErgebnisHilfsListe> SachversicherungenListe;
        public List<GuenstigerpruefungErgebnisHilfsListe> Summe_NettoeinnahmenAusgabenListe;
        public List<GuenstigerpruefungErgebnisHilfsListe> SozialversicherungsabgabenListe;

        public double Sozialversicherungsabgaben;
        public double SozialversicherungsabgabenInklPKVZuschuss;
        public double NettoEinkuenfteOhneRenten;
        public double NettoEinkuenfte;
        public double NettoEinkuenfteInklMinijob;
        public double NettoEinkuenfteInklMinijobMonatlich;
        public double NettoEinkeunfte_ohne_AgSt;
        public double SummeAusgaben;
        /// <summary>
        /// Versorgungssituation keeps its core type and is assigned directly, like the month
        /// matrices. The constructor does not create it.
        /// </summary>
        public Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisseVersorgungssituation Versorgungssituation;

        public eVisibility SummeAusgabenVisibility;
        public double Netto_nach_Ausgaben;

        public double MinijobberGehalt;
        public eVisibility MinijobberGehaltVisibility;

        public double Netto_aus_Vorsorgen;
        public double AbgeltungssteuerKapitalKonto;

        public double Summe_Ausgaben_ohne_Benoetigte_Kaufkraft;
        public double Summe_regelmaessiger_Ausgaben;

        public double KapitalKonto;
        public double KapitalKonto_Ist;
        public double KapitalKonto_Soll;
        public double KapitalKonto_Ansparphase;
        public double KapitalKonto_Ansparphase2;
        public double KapitalKonto_Wunschsparrate;
        public double ZinsenAusLiquidesVermoegen;

        public string FazitBestehendeVorsorgeaufwendungen;

        public double KKSollAusgaben;
        public double KKIst;
        public double Differenz;
        public double DifferenzFuerRente;

        public double SubstanzEntnahmeMonatErstesJahr;
        public double SubstanzEntnahmeMonat;
        public double SubstanzEntnahmeJahr;
        public double DifferenzNachSubstanzEntnahme;
        public eVisibility ZeigeSubstanzEntnahme;

        /// <summary>
        /// ErgebnisJahr is likewise assigned directly from the core without conversion.
        /// </summary>
        public Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisJahr ErgebnisJahr;

        public string zvEText;

        /// <summary>
        /// Creates every list and the nested objects ZDetailsSumme, Kunde, Partner and GPDetails,
        /// so a fresh instance has no null lists or nested objects. The month matrices,
        /// Versorgungssituation and ErgebnisJahr stay unset until fromFinanzplanerKern assigns
        /// them.
        /// </summary>
        public GuenstigerpruefungErgebnisse()
        {
            Gesamtbetrag_der_EinkuenfteListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            BruttoListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            SteuerplichtigeEinkuenfteListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            SteuerListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            ZDetails = new List<GuenstigerpruefungZDetail>();
            ZDetailsSumme = new GuenstigerpruefungZDetail();

            Kunde = new GuenstigerpruefungErgebnisPerson();
            Partner = new GuenstigerpruefungErgebnisPerson();

            GPDetails = new GuenstigerpruefungErgebnisDetails();

            PersonenversicherungenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            SachversicherungenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            Summe_NettoeinnahmenAusgabenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            SozialversicherungsabgabenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();

        }

        /// <summary>
        /// Overwrites this object with the data of core result f; f must not be null, since its
        /// first field is read at once. Fields are copied in declaration order, so a null source
        /// list makes its foreach throw right after the matching target list was cleared. Fields
        /// above it are then already updated and fields below it are unchanged. Repeated calls
        /// replace rather than append: a BruttoListe holding three entries from an earlier call
        /// ends with two after a call where f.BruttoListe has two.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisse f)
        {
            Jahr = f.Jahr;
            AnzahlPersonen = f.AnzahlPersonen;

            MonatsMatrixSumme = f.MonatsMatrixSumme;
            MonatsMatrixSummeOhneZinsen = f.MonatsMatrixSummeOhneZinsen;
            MonatsMatrixNettoSumme = f.MonatsMatrixNettoSumme;
            KapitalKontoJahresAnfang = f.KapitalKontoJahresAnfang;
            KapitalKontoJahresEnde = f.KapitalKontoJahresEnde;
            MonatsAusgabenSumme = f.MonatsAusgabenSumme;

            // Public fields can be set to null by any caller after construction, so each list and
            // nested object is recreated on demand before it is cleared or filled.
            if (Gesamtbetrag_der_EinkuenfteListe == null)
            {
                Gesamtbetrag_der_EinkuenfteListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            }

            // Clearing first drops the entries from a previous call instead of duplicating them,
            // so calling twice with the same core result gives the same list.
            Gesamtbetrag_der_EinkuenfteListe.Clear();
            // Each core entry gets a new web-side entry in the same order. Adding, removing or
            // reassigning entries in this list does not affect the core list.
            foreach(Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisHilfsListe f2 in f.Gesamtbetrag_der_EinkuenfteListe)
            {
                GuenstigerpruefungErgebnisHilfsListe neu=new GuenstigerpruefungErgebnisHilfsListe();
                neu.fromFinanzplanerKern(f2);
                Gesamtbetrag_der_EinkuenfteListe.Add(neu);
            }

            if (BruttoListe == null)
            {
                BruttoListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            }

            BruttoListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisHilfsListe f2 in f.BruttoListe)
            {
                GuenstigerpruefungErgebnisHilfsListe neu = new GuenstigerpruefungErgebnisHilfsListe();
                neu.fromFinanzplanerKern(f2);
                BruttoListe.Add(neu);
            }

            if (SteuerplichtigeEinkuenfteListe == null)
            {
                SteuerplichtigeEinkuenfteListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            }

            SteuerplichtigeEinkuenfteListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisHilfsListe f2 in f.SteuerplichtigeEinkuenfteListe)
            {
                GuenstigerpruefungErgebnisHilfsListe neu = new GuenstigerpruefungErgebnisHilfsListe();
                neu.fromFinanzplanerKern(f2);
                SteuerplichtigeEinkuenfteListe.Add(neu);
            }

            if (SteuerListe == null)
            {
                SteuerListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            }

            SteuerListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisHilfsListe f2 in f.SteuerListe)
            {
                GuenstigerpruefungErgebnisHilfsListe neu = new GuenstigerpruefungErgebnisHilfsListe();
                neu.fromFinanzplanerKern(f2);
                SteuerListe.Add(neu);
            }

            Gekuerzter_Hoechstbetrag = f.Gekuerzter_Hoechstbetrag;
            if (ZDetails == null)
            {
                ZDetails = new List<GuenstigerpruefungZDetail>();
            }
            // ZDetails follows the same clear-and-rebuild pattern, using
            // GuenstigerpruefungZDetail.fromFinanzplanerKern for each entry.
            ZDetails.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail f2 in f.ZDetails)
            {
                GuenstigerpruefungZDetail neu = new GuenstigerpruefungZDetail();
                neu.fromFinanzplanerKern(f2);
                ZDetails.Add(neu);
            }

            // Unlike the lists, ZDetailsSumme is reused when present and overwritten by its own
            // fromFinanzplanerKern, so the same instance stays in place across calls.
            if (ZDetailsSumme == null)
            {
                ZDetailsSumme = new GuenstigerpruefungZDetail();
            }
            ZDetailsSumme.fromFinanzplanerKern(f.ZDetailsSumme);

            // These assignments are straight copies with no conversion or checks. A field added on
            // the core side is not carried over until a matching field and an assignment are added
            // here.
            Kaufkraft_Inflationsbereinigt = f.Kaufkraft_Inflationsbereinigt;
            BBG_KV = f.BBG_KV;
            BBG_SV_West = f.BBG_SV_West;
            BBG_SV_Ost = f.BBG_SV_Ost;
            BBG_SV_Kunde = f.BBG_SV_Kunde;
            BBG_SV_Partner = f.BBG_SV_Partner;
            RV_Satz = f.RV_Satz;
            AV_Satz = f.AV_Satz;
            KV_DurchschnittsSatz = f.KV_DurchschnittsSatz;
            Kinderfreibetrag = f.Kinderfreibetrag;
            VerheiratetSteuern = f.VerheiratetSteuern;
            InflationierungSteuertabelle = f.InflationierungSteuertabelle;
            Pauschal_Steuerpflichtig_20Prozent = f.Pauschal_Steuerpflichtig_20Prozent;
            AGZuschuss_bAV = f.AGZuschuss_bAV;
            VWL_Umschichtung = f.VWL_Umschichtung;

            MonatsBrutto = f.MonatsBrutto;
            MonatsSVBelastung = f.MonatsSVBelastung;
            MonatsNetto = f.MonatsNetto;

            MonatsGewuenschteKaufkraft = f.MonatsGewuenschteKaufkraft;
            MonatsSaldo = f.MonatsSaldo;
            MonatsSaldoJahresAnteilig = f.MonatsSaldoJahresAnteilig;
            MonatsSaldoNachSubstanzentnahme = f.MonatsSaldoNachSubstanzentnahme;
            MonatsGewuenschteKaufkraft2 = f.MonatsGewuenschteKaufkraft2;

            SummeBruttoeinnahmenMonat = f.SummeBruttoeinnahmenMonat;
            SummeBruttoeinnahmenJahr = f.SummeBruttoeinnahmenJahr;
            SummeNettoeinnahmenMonat = f.SummeNettoeinnahmenMonat;
            SummeNettoeinnahmenJahr = f.SummeNettoeinnahmenJahr;

            SummeNettoeinnahmenNachInflationMonat = f.SummeNettoeinnahmenNachInflationMonat;
            SummeNettoeinnahmenNachInflationJahr = f.SummeNettoeinnahmenNachInflationJahr;
            NettoeinnahmenNachInflationBeschreibung = f.NettoeinnahmenNachInflationBeschreibung;

            SummeNettoeinnahmenAusgabenMonat = f.SummeNettoeinnahmenAusgabenMonat;
            SummeNettoeinnahmenAusgabenJahr = f.SummeNettoeinnahmenAusgabenJahr;

            SummeNettoBeiträge = f.SummeNettoBeiträge;
            SummeNettoEinnahmen = f.SummeNettoEinnahmen;
            SummeNettoSaldoJahr = f.SummeNettoSaldoJahr;

            ZeigeSummeBruttoMonatJahresanteilig = f.ZeigeSummeBruttoMonatJahresanteilig;
            HinweisSummeBruttoMonatJahresanteilig = f.HinweisSummeBruttoMonatJahresanteilig;
            SummeBruttoMonatJahresanteilig = f.SummeBruttoMonatJahresanteilig;
            SummeNettoSaldoMonatJahresanteilig = f.SummeNettoSaldoMonatJahresanteilig;

            SummeSteuerSVMonatJahresanteilig = f.SummeSteuerSVMonatJahresanteilig;
            SubstanzentnahmeJahresanteilig = f.SubstanzentnahmeJahresanteilig;

            SummeNettoSaldoMonat = f.SummeNettoSaldoMonat;
            NettoSaldoKunde = f.NettoSaldoKunde;
            NettoSaldoPartner = f.NettoSaldoPartner;
            NettoAusgabenKunde = f.NettoAusgabenKunde;
            NettoAusgabenPartner = f.NettoAusgabenPartner;
            NettoSaldoKundeNachAusgaben = f.NettoSaldoKundeNachAusgaben;
            NettoSaldoPartnerNachAusgaben = f.NettoSaldoPartnerNachAusgaben;
            HinweisNettoSalo = f.HinweisNettoSalo;

            SummeSteuernMonat = f.SummeSteuernMonat;
            SummeSteuernJahr = f.SummeSteuernJahr;

            SummeAbgabenDisplayMonat = f.SummeAbgabenDisplayMonat;
            
            HinweisInflationImJahr = f.HinweisInflationImJahr;
            HinweisDifferenz = f.HinweisDifferenz;

            AblaufleistungAusEinmalanlage = f.AblaufleistungAusEinmalanlage;

            ZeigeBeitraegeVersorgungswerk = f.ZeigeBeitraegeVersorgungswerk;
            ZeigeBeitraegeLAK = f.ZeigeBeitraegeLAK;
            ZeigeBeitrag_BasisRente = f.ZeigeBeitrag_BasisRente;

            // Kunde, Partner and GPDetails are filled in place the same way as ZDetailsSumme.
            // Their own fromFinanzplanerKern methods decide how the nested data is copied.
            if (Kunde == null)
            {
                Kunde = new GuenstigerpruefungErgebnisPerson();
            }
            Kunde.fromFinanzplanerKern(f.Kunde);

            if (Partner == null)
            {
                Partner = new GuenstigerpruefungErgebnisPerson();
            }
            Partner.fromFinanzplanerKern(f.Partner);


            if (GPDetails == null)
            {
                GPDetails = new GuenstigerpruefungErgebnisDetails();
            }
            GPDetails.fromFinanzplanerKern(f.GPDetails);

            BeschriftungVorsorgaufwendungen = f.BeschriftungVorsorgaufwendungen;
            BeschriftungVorsorgaufwendungenRV = f.BeschriftungVorsorgaufwendungenRV;
            BeschriftungSteuern = f.BeschriftungSteuern;
            BeschriftungSteuern2 = f.BeschriftungSteuern2;
            BeschriftungBruttoeinkuenfte = f.BeschriftungBruttoeinkuenfte;
            BeschriftungAbgeltungsSteuer = f.BeschriftungAbgeltungsSteuer;


            // The remaining four lists repeat the clear-and-rebuild pattern. A null source list
            // here throws only after all fields above, including Kunde, Partner and GPDetails,
            // have already been updated.
            if (PersonenversicherungenListe == null)
            {
                PersonenversicherungenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            }

            PersonenversicherungenListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisHilfsListe f2 in f.PersonenversicherungenListe)
            {
                GuenstigerpruefungErgebnisHilfsListe neu = new GuenstigerpruefungErgebnisHilfsListe();
                neu.fromFinanzplanerKern(f2);
                PersonenversicherungenListe.Add(neu);
            }

            if (SachversicherungenListe == null)
            {
                SachversicherungenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            }

            SachversicherungenListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisHilfsListe f2 in f.SachversicherungenListe)
            {
                GuenstigerpruefungErgebnisHilfsListe neu = new GuenstigerpruefungErgebnisHilfsListe();
                neu.fromFinanzplanerKern(f2);
                SachversicherungenListe.Add(neu);
            }

            if (Summe_NettoeinnahmenAusgabenListe == null)
            {
                Summe_NettoeinnahmenAusgabenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            }

            Summe_NettoeinnahmenAusgabenListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisHilfsListe f2 in f.Summe_NettoeinnahmenAusgabenListe)
            {
                GuenstigerpruefungErgebnisHilfsListe neu = new GuenstigerpruefungErgebnisHilfsListe();
                neu.fromFinanzplanerKern(f2);
                Summe_NettoeinnahmenAusgabenListe.Add(neu);
            }

            if (SozialversicherungsabgabenListe == null)
            {
                SozialversicherungsabgabenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            }

            SozialversicherungsabgabenListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisHilfsListe f2 in f.SozialversicherungsabgabenListe)
            {
                GuenstigerpruefungErgebnisHilfsListe neu = new GuenstigerpruefungErgebnisHilfsListe();
                neu.fromFinanzplanerKern(f2);
                SozialversicherungsabgabenListe.Add(neu);
            }

            Sozialversicherungsabgaben = f.Sozialversicherungsabgaben;
            SozialversicherungsabgabenInklPKVZuschuss = f.SozialversicherungsabgabenInklPKVZuschuss;
            NettoEinkuenfteOhneRenten = f.NettoEinkuenfteOhneRenten;
            NettoEinkuenfte = f.NettoEinkuenfte;
            NettoEinkuenfteInklMinijob = f.NettoEinkuenfteInklMinijob;
            NettoEinkuenfteInklMinijobMonatlich = f.NettoEinkuenfteInklMinijobMonatlich;
            NettoEinkeunfte_ohne_AgSt = f.NettoEinkeunfte_ohne_AgSt;
            SummeAusgaben = f.SummeAusgaben;

            Versorgungssituation = f.Versorgungssituation;

            SummeAusgabenVisibility = f.SummeAusgabenVisibility;
            Netto_nach_Ausgaben = f.Netto_nach_Ausgaben;

            MinijobberGehalt = f.MinijobberGehalt;
            MinijobberGehaltVisibility = f.MinijobberGehaltVisibility;

            Netto_aus_Vorsorgen = f.Netto_aus_Vorsorgen;
            AbgeltungssteuerKapitalKonto = f.AbgeltungssteuerKapitalKonto;

            Summe_Ausgaben_ohne_Benoetigte_Kaufkraft = f.Summe_Ausgaben_ohne_Benoetigte_Kaufkraft;
            Summe_regelmaessiger_Ausgaben = f.Summe_regelmaessiger_Ausgaben;

            KapitalKonto = f.KapitalKonto;
            KapitalKonto_Ist = f.KapitalKonto_Ist;
            KapitalKonto_Soll = f.KapitalKonto_Soll;
            KapitalKonto_Ansparphase = f.KapitalKonto_Ansparphase;
            KapitalKonto_Ansparphase2 = f.KapitalKonto_Ansparphase2;
            KapitalKonto_Wunschsparrate = f.KapitalKonto_Wunschsparrate;
            ZinsenAusLiquidesVermoegen = f.ZinsenAusLiquidesVermoegen;

            FazitBestehendeVorsorgeaufwendungen = f.FazitBestehendeVorsorgeaufwendungen;

            KKSollAusgaben = f.KKSollAusgaben;
            KKIst = f.KKIst;
            Differenz = f.Differenz;
            DifferenzFuerRente = f.DifferenzFuerRente;

            SubstanzEntnahmeMonatErstesJahr = f.SubstanzEntnahmeMonatErstesJahr;
            SubstanzEntnahmeMonat = f.SubstanzEntnahmeMonat;
            SubstanzEntnahmeJahr = f.SubstanzEntnahmeJahr;
            DifferenzNachSubstanzEntnahme = f.DifferenzNachSubstanzEntnahme;
            ZeigeSubstanzEntnahme = f.ZeigeSubstanzEntnahme;

            this.ErgebnisJahr = f.ErgebnisJahr;

            zvEText = f.zvEText;
        }

    }

    /// <summary>
    /// Web-side copy of one core list entry, used for all eight
    /// GuenstigerpruefungErgebnisHilfsListe lists of the result. Like the result class, it keeps
    /// its state only in public fields.
    /// </summary>
    [Serializable]
    public class GuenstigerpruefungErgebnisHilfsListe
    {
        /// <summary>
        /// Zuordnung is copied unchanged; this class does not group or filter entries by it.
        /// </summary>
        public eZuordnung Zuordnung;
        /// <summary>
        /// Betrag and BetragMonat are copied independently. This class does not derive one from the
        /// other, so both must be set by the core.
        /// </summary>
        public double Betrag;
        public double BetragMonat;
        public string Bezeichnung;
        /// <summary>
        /// The explicit public parameterless constructor lets callers, and serializers that need
        /// one such as XmlSerializer, create empty entries before fromFinanzplanerKern fills them.
        /// </summary>
        public GuenstigerpruefungErgebnisHilfsListe() { }

        /// <summary>
        /// Overwrites all four fields from core entry f; f must not be null. The method keeps no
        /// reference to f after copying.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisHilfsListe f)
        {
            Zuordnung = f.Zuordnung;
            Betrag = f.Betrag;
            BetragMonat = f.BetragMonat;
            Bezeichnung = f.Bezeichnung;
        }
    }
}
