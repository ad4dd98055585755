/*
 * Holds a serializable copy of one result from the Finanzplaner engine's reduced-earning-capacity
 * pension calculator, filled field by field in fromFinanzplanerKern. Plain numbers, strings and
 * eVisibility flags are assigned directly, and string lists are replaced by fresh copies. The
 * error list is cleared and refilled with converted SidebarItemFehler entries. Nested detail,
 * course and pie objects are filled in place through their own fromFinanzplanerKern. The
 * constructor creates every list and nested object, so a new instance starts with no null members,
 * and the same instance can be refilled by calling the copy method again.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of the reduced-earning-capacity pension results: pensions, gaps, notes, courses, the reasons pie data and the error list.
    /// </summary>
    [Serializable]
    public class ErwerbsminderungsRenteErgebnisse
    {
        /// <summary>
        /// Each eVisibility field named Zeige… is copied unchanged from the engine; this class
        /// neither computes nor checks any of them.
        /// </summary>
        public Finanzplaner.eVisibility ZeigeErgebnisseNachVorschlaegen;
        public Finanzplaner.eVisibility ZeigeHinweisFGKV;
        public string HinweisFGKV;
        public Finanzplaner.eVisibility ZeigeBeitragAusBeitragsbefreiung;
        public double BeitragAusBeitragsbefreiung;
        public string BeitragAusBeitragsbefreiungTTT;
        public string KrankenversicherungOhneBU;
        /// <summary>
        /// fromFinanzplanerKern always fills this with a fresh list instead of sharing the engine's
        /// list, and a null source list becomes an empty one.
        /// </summary>
        public List<string> KrankenversicherungenEnum;
        public Finanzplaner.eVisibility ZeigeHinweisVorhandeneGRV;
        public string HinweisVorhandeneGRV;
        public string ErklaerungAltersrenteHinzurechnungszeit;
        public Finanzplaner.eVisibility ZeigeBerufswarnung;
        public Finanzplaner.eVisibility ZeigeBerechnung;
        public Finanzplaner.eVisibility ZeigeWeitereNettoEinnahmen;
        public Finanzplaner.eVisibility ZeigeEinnahmenPrivateVertraege;
        public string Berufswarnung;
        /// <summary>
        /// Unlike the string lists, this list instance is kept across calls and only cleared and
        /// refilled, so code holding a reference to it sees the new entries.
        /// </summary>
        public List<SidebarItemFehler> FehlerListe;
        /// <summary>
        /// The four RentenErgebnisseDetails objects (halbeEW, volleEW, BU, BUohneAnspruch) are
        /// filled in place, and each keeps its earlier values when the matching engine member is
        /// null.
        /// </summary>
        public RentenErgebnisseDetails halbeEW;
        public RentenErgebnisseDetails volleEW;
        public RentenErgebnisseDetails BU;
        public RentenErgebnisseDetails BUohneAnspruch;
        public List<string> EnumAuswahlVerlauf;
        /// <summary>
        /// Verlauf and the four per-case courses after it are separate objects, each copied from
        /// its own engine counterpart, so they share no state.
        /// </summary>
        public ErwerbsminderungsRenteErgebnisseVerlauf Verlauf;
        public ErwerbsminderungsRenteErgebnisseVerlauf VerlaufHalbeEM;
        public ErwerbsminderungsRenteErgebnisseVerlauf VerlaufVolleEM;
        public ErwerbsminderungsRenteErgebnisseVerlauf VerlaufBU;
        public ErwerbsminderungsRenteErgebnisseVerlauf VerlaufBUOhneAnspruch;
        public string NeuePrivateBUBisZeitpunkt;
        public Finanzplaner.eVisibility ZeigeNettoNachKV;
        public double NettoNachKV;
        public double Bedarf;
        public string HinweisInflation;
        public double Krankentagegeld;
        public double AltersRente_per_Heute;
        public double Rente_Zurechnungszeit;
        public double Rente_ZurechnungszeitI;
        public double VorhandeneVersorgungimAlterNachInflation;
        public string AusgabeTM;
        public Finanzplaner.eVisibility ZeigePKVAGAnteil;
        public double PKVAGAnteil;
        public string PKVHinweis;
        public string PKVHinweisTTT;
        public Finanzplaner.eVisibility ZeigeEW;
        public Finanzplaner.eVisibility ZeigeBU;
        public Finanzplaner.eVisibility ZeigeHinweisBU;
        public Finanzplaner.eVisibility ZeigeErwerbsminderungsrenteErgebnis;
        public Finanzplaner.eVisibility ZeigeErwerbsminderungsrenteErgebnisEingabe;
        public PieChartDaten GruendeM;
        public PieChartDaten GruendeW;
        public List<string> EnumVorgabeErwerbsminderungsrente;
        public double VorhandeneErwerbsminderungsrente;
        public double Lebensarbeitseinkommen;
        public double LebensarbeitseinkommenNetto;
        public string WarnungKV;
        public Finanzplaner.eVisibility ZeigeWarnungKV;
        public string BeschriftungRente;
        public string HinweisSteuern;
        public string HinweisSteuernSchicht1UB;
        public string HinweisSteuernSchicht1;
        public string HinweisSteuernSchicht2UB;
        public string HinweisSteuernSchicht2;
        public string HinweisSteuernSchicht3UB;
        public string HinweisSteuernSchicht3;
        /// <summary>
        /// Twelve amounts, one for each pairing of the four cases (VolleEM, HalbeEM, OhneAnspr, BU)
        /// with Schicht1 to Schicht3; each is copied as is, and this class keeps no total over the
        /// three.
        /// </summary>
        public double RenteVolleEMSchicht1;
        public double RenteVolleEMSchicht2;
        public double RenteVolleEMSchicht3;
        public double RenteHalbeEMSchicht1;
        public double RenteHalbeEMSchicht2;
        public double RenteHalbeEMSchicht3;
        public double RenteOhneAnsprSchicht1;
        public double RenteOhneAnsprSchicht2;
        public double RenteOhneAnsprSchicht3;
        public double RenteBUSchicht1;
        public double RenteBUSchicht2;
        public double RenteBUSchicht3;
        public string HinweisBenoetigeRenten;
        public string HinweisDreadDisease;
        public string HinweisBerechnung;
        public string HinweisSchicht1;
        public string HinweisSchicht2;
        public string HinweisSchicht3;
        /// <summary>
        /// Hinweis and Hinweis2 to Hinweis9 are nine independent note texts, and a null string from
        /// the engine stays null here.
        /// </summary>
        public string Hinweis;
        public string Hinweis2;
        public string Hinweis3;
        public string Hinweis4;
        public string Hinweis5;
        public string Hinweis6;
        public string Hinweis7;
        public string Hinweis8;
        public string Hinweis9;
        public string Risikohinweis;
        public string HinweisVolleHalbeEM;

        /// <summary>
        /// Creates all four lists and eleven nested objects up front, so a new instance has no null
        /// collection or sub-result; fromFinanzplanerKern still recreates any that were set to null
        /// in between.
        /// </summary>
        public ErwerbsminderungsRenteErgebnisse()
        {
            KrankenversicherungenEnum = new List<string>();
            FehlerListe = new List<SidebarItemFehler>();
            halbeEW = new RentenErgebnisseDetails();
            volleEW = new RentenErgebnisseDetails();
            BU = new RentenErgebnisseDetails();
            BUohneAnspruch = new RentenErgebnisseDetails();
            EnumAuswahlVerlauf = new List<string>();
            Verlauf = new ErwerbsminderungsRenteErgebnisseVerlauf();
            VerlaufHalbeEM = new ErwerbsminderungsRenteErgebnisseVerlauf();
            VerlaufVolleEM = new ErwerbsminderungsRenteErgebnisseVerlauf();
            VerlaufBU = new ErwerbsminderungsRenteErgebnisseVerlauf();
            VerlaufBUOhneAnspruch = new ErwerbsminderungsRenteErgebnisseVerlauf();
            GruendeM = new PieChartDaten();
            GruendeW = new PieChartDaten();
            EnumVorgabeErwerbsminderungsrente = new List<string>();
        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.ErwerbsminderungsRenteErgebnisse f)
        {
            // If f is null, this first access throws before any field changes, so the object keeps
            // its previous content.
            ZeigeErgebnisseNachVorschlaegen = f.ZeigeErgebnisseNachVorschlaegen;
            ZeigeHinweisFGKV = f.ZeigeHinweisFGKV;
            HinweisFGKV = f.HinweisFGKV;
            ZeigeBeitragAusBeitragsbefreiung = f.ZeigeBeitragAusBeitragsbefreiung;
            BeitragAusBeitragsbefreiung = f.BeitragAusBeitragsbefreiung;
            BeitragAusBeitragsbefreiungTTT = f.BeitragAusBeitragsbefreiungTTT;
            KrankenversicherungOhneBU = f.KrankenversicherungOhneBU;
            // A new list is made even when the source is non-null, so later changes to the
            // engine's list do not reach this copy; for example, a source with 4 entries gives a
            // new 4-entry list and a null source an empty one.
            KrankenversicherungenEnum = f.KrankenversicherungenEnum == null ? new List<string>() : new List<string>(f.KrankenversicherungenEnum);
            ZeigeHinweisVorhandeneGRV = f.ZeigeHinweisVorhandeneGRV;
            HinweisVorhandeneGRV = f.HinweisVorhandeneGRV;
            ErklaerungAltersrenteHinzurechnungszeit = f.ErklaerungAltersrenteHinzurechnungszeit;
            ZeigeBerufswarnung = f.ZeigeBerufswarnung;
            ZeigeBerechnung = f.ZeigeBerechnung;
            ZeigeWeitereNettoEinnahmen = f.ZeigeWeitereNettoEinnahmen;
            ZeigeEinnahmenPrivateVertraege = f.ZeigeEinnahmenPrivateVertraege;
            Berufswarnung = f.Berufswarnung;
            // The list is recreated only if outside code set it to null; otherwise the same
            // instance is reused.
            if (FehlerListe == null) { FehlerListe = new List<SidebarItemFehler>(); }
            // Clearing first makes the result match the source exactly: a list that held 3 errors
            // from an earlier call, filled from a source with 2, ends with 2, and a null source
            // leaves it empty.
            FehlerListe.Clear();
            if (f.FehlerListe != null)
            {
                foreach (var e in f.FehlerListe)
                {
                    // Each error is converted into a new SidebarItemFehler rather than stored as
                    // the engine object, so the list holds only this namespace's transfer type.
                    var d = new SidebarItemFehler();
                    d.fromFinanzplanerKern(e);
                    FehlerListe.Add(d);
                }
            }
            // Nested results are filled in place, not replaced; when f.halbeEW is null, the
            // existing halbeEW keeps whatever it held before, including values from an earlier
            // call, instead of being reset.
            if (halbeEW == null) { halbeEW = new RentenErgebnisseDetails(); }
            if (f.halbeEW != null) { halbeEW.fromFinanzplanerKern(f.halbeEW); }
            if (volleEW == null) { volleEW = new RentenErgebnisseDetails(); }
            if (f.volleEW != null) { volleEW.fromFinanzplanerKern(f.volleEW); }
            if (BU == null) { BU = new RentenErgebnisseDetails(); }
            if (f.BU != null) { BU.fromFinanzplanerKern(f.BU); }
            if (BUohneAnspruch == null) { BUohneAnspruch = new RentenErgebnisseDetails(); }
            if (f.BUohneAnspruch != null) { BUohneAnspruch.fromFinanzplanerKern(f.BUohneAnspruch); }
            // This follows the same copy rule as KrankenversicherungenEnum: a new list in every
            // case, empty for a null source.
            EnumAuswahlVerlauf = f.EnumAuswahlVerlauf == null ? new List<string>() : new List<string>(f.EnumAuswahlVerlauf);
            // The five courses follow the same pattern as the detail objects: each is created if
            // missing, then refilled only from a non-null source.
            if (Verlauf == null) { Verlauf = new ErwerbsminderungsRenteErgebnisseVerlauf(); }
            if (f.Verlauf != null) { Verlauf.fromFinanzplanerKern(f.Verlauf); }
            if (VerlaufHalbeEM == null) { VerlaufHalbeEM = new ErwerbsminderungsRenteErgebnisseVerlauf(); }
            if (f.VerlaufHalbeEM != null) { VerlaufHalbeEM.fromFinanzplanerKern(f.VerlaufHalbeEM); }
            if (VerlaufVolleEM == null) { VerlaufVolleEM = new ErwerbsminderungsRenteErgebnisseVerlauf(); }
            if (f.VerlaufVolleEM != null) { VerlaufVolleEM.fromFinanzplanerKern(f.VerlaufVolleEM); }
            if (VerlaufBU == null) { VerlaufBU = new ErwerbsminderungsRenteErgebnisseVerlauf(); }
            if (f.VerlaufBU != null) { VerlaufBU.fromFinanzplanerKern(f.VerlaufBU); }
            if (VerlaufBUOhneAnspruch == null) { VerlaufBUOhneAnspruch = new ErwerbsminderungsRenteErgebnisseVerlauf(); }
            if (f.VerlaufBUOhneAnspruch != null) { VerlaufBUOhneAnspruch.fromFinanzplanerKern(f.VerlaufBUOhneAnspruch); }
            // From here on, plain values are assigned; their order does not matter because none of
            // them reads another field of this object.
            NeuePrivateBUBisZeitpunkt = f.NeuePrivateBUBisZeitpunkt;
            ZeigeNettoNachKV = f.ZeigeNettoNachKV;
            NettoNachKV = f.NettoNachKV;
            Bedarf = f.Bedarf;
            HinweisInflation = f.HinweisInflation;
            Krankentagegeld = f.Krankentagegeld;
            AltersRente_per_Heute = f.AltersRente_per_Heute;
            Rente_Zurechnungszeit = f.Rente_Zurechnungszeit;
            Rente_ZurechnungszeitI = f.Rente_ZurechnungszeitI;
            VorhandeneVersorgungimAlterNachInflation = f.VorhandeneVersorgungimAlterNachInflation;
            AusgabeTM = f.AusgabeTM;
            ZeigePKVAGAnteil = f.ZeigePKVAGAnteil;
            PKVAGAnteil = f.PKVAGAnteil;
            PKVHinweis = f.PKVHinweis;
            PKVHinweisTTT = f.PKVHinweisTTT;
            ZeigeEW = f.ZeigeEW;
            ZeigeBU = f.ZeigeBU;
            ZeigeHinweisBU = f.ZeigeHinweisBU;
            ZeigeErwerbsminderungsrenteErgebnis = f.ZeigeErwerbsminderungsrenteErgebnis;
            ZeigeErwerbsminderungsrenteErgebnisEingabe = f.ZeigeErwerbsminderungsrenteErgebnisEingabe;
            // Pie data for both reason charts is copied through PieChartDaten like the other
            // nested objects and keeps its previous content when the engine's value is null.
            if (GruendeM == null) { GruendeM = new PieChartDaten(); }
            if (f.GruendeM != null) { GruendeM.fromFinanzplanerKern(f.GruendeM); }
            if (GruendeW == null) { GruendeW = new PieChartDaten(); }
            if (f.GruendeW != null) { GruendeW.fromFinanzplanerKern(f.GruendeW); }
            // A fresh copy replaces the old list here too, so the
            // EnumVorgabeErwerbsminderungsrente list handed out by an earlier call is not changed
            // by this one.
            EnumVorgabeErwerbsminderungsrente = f.EnumVorgabeErwerbsminderungsrente == null ? new List<string>() : new List<string>(f.EnumVorgabeErwerbsminderungsrente);
            VorhandeneErwerbsminderungsrente = f.VorhandeneErwerbsminderungsrente;
            Lebensarbeitseinkommen = f.Lebensarbeitseinkommen;
            LebensarbeitseinkommenNetto = f.LebensarbeitseinkommenNetto;
            WarnungKV = f.WarnungKV;
            ZeigeWarnungKV = f.ZeigeWarnungKV;
            BeschriftungRente = f.BeschriftungRente;
            HinweisSteuern = f.HinweisSteuern;
            HinweisSteuernSchicht1UB = f.HinweisSteuernSchicht1UB;
            HinweisSteuernSchicht1 = f.HinweisSteuernSchicht1;
            HinweisSteuernSchicht2UB = f.HinweisSteuernSchicht2UB;
            HinweisSteuernSchicht2 = f.HinweisSteuernSchicht2;
            HinweisSteuernSchicht3UB = f.HinweisSteuernSchicht3UB;
            HinweisSteuernSchicht3 = f.HinweisSteuernSchicht3;
            // The twelve Schicht amounts are copied one by one; none is derived from another here,
            // so a change in the engine's split shows up unchanged.
            RenteVolleEMSchicht1 = f.RenteVolleEMSchicht1;
            RenteVolleEMSchicht2 = f.RenteVolleEMSchicht2;
            RenteVolleEMSchicht3 = f.RenteVolleEMSchicht3;
            RenteHalbeEMSchicht1 = f.RenteHalbeEMSchicht1;
            RenteHalbeEMSchicht2 = f.RenteHalbeEMSchicht2;
            RenteHalbeEMSchicht3 = f.RenteHalbeEMSchicht3;
            RenteOhneAnsprSchicht1 = f.RenteOhneAnsprSchicht1;
            RenteOhneAnsprSchicht2 = f.RenteOhneAnsprSchicht2;
            RenteOhneAnsprSchicht3 = f.RenteOhneAnsprSchicht3;
            RenteBUSchicht1 = f.RenteBUSchicht1;
            RenteBUSchicht2 = f.RenteBUSchicht2;
            RenteBUSchicht3 = f.RenteBUSchicht3;
            HinweisBenoetigeRenten = f.HinweisBenoetigeRenten;
            HinweisDreadDisease = f.HinweisDreadDisease;
            HinweisBerechnung = f.HinweisBerechnung;
            HinweisSchicht1 = f.HinweisSchicht1;
            HinweisSchicht2 = f.HinweisSchicht2;
            HinweisSchicht3 = f.HinweisSchicht3;
            Hinweis = f.Hinweis;
            Hinweis2 = f.Hinweis2;
            Hinweis3 = f.Hinweis3;
            Hinweis4 = f.Hinweis4;
            Hinweis5 = f.Hinweis5;
            Hinweis6 = f.Hinweis6;
            Hinweis7 = f.Hinweis7;
            Hinweis8 = f.Hinweis8;
            Hinweis9 = f.Hinweis9;
            Risikohinweis = f.Risikohinweis;
            // With this last assignment every field mirrors f, except nested objects whose engine
            // member was null, which keep their earlier content.
            HinweisVolleHalbeEM = f.HinweisVolleHalbeEM;
        }
    }
}
