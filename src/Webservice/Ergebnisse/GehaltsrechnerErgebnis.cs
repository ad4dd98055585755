/*
 * Mirrors one payroll result of the calculation core as a serializable object with public fields,
 * so the web service can hand it out. The constructor creates every list and nested part up front.
 * fromFinanzplanerKern then fills the object from a core result in three ways: it copies scalars,
 * strings and enums directly, rebuilds the three item lists element by element through
 * BruttoBezugIntern and NettoBezugIntern, and passes the four GehaltsrechnerErgebnisTeil parts,
 * the ZVK part and Alter to their own fromFinanzplanerKern. An instance can be filled repeatedly:
 * lists are replaced on each call, while nested parts are overwritten in place only when the
 * source part is present.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one payroll of the salary calculator: gross and net items, parts and totals.
    /// </summary>
    [Serializable]
    public class GehaltsrechnerErgebnis
    {
        /// <summary>
        /// Every field is copied one for one in fromFinanzplanerKern. A field added here without a
        /// matching assignment there keeps its old value on a reused object, or its default on a
        /// new one.
        /// </summary>
        public string Beschreibung;
        public List<BruttoBezugIntern> Bruttobezuege;
        public List<NettoBezugIntern> Nettobezuege;
        /// <summary>
        /// Holds the same item type as Nettobezuege and is rebuilt by the same element-wise copy,
        /// but from the source's AGKosten list.
        /// </summary>
        public List<NettoBezugIntern> AGKosten;
        /// <summary>
        /// The four parts are separate GehaltsrechnerErgebnisTeil objects. None is derived from
        /// another here; each is copied from the matching source part.
        /// </summary>
        public GehaltsrechnerErgebnisTeil ErgebnisseL;
        public GehaltsrechnerErgebnisTeil ErgebnisseS;
        public GehaltsrechnerErgebnisTeil ErgebnisseE;
        public GehaltsrechnerErgebnisTeil ErgebnisseAG;
        public GehaltsrechnerErgebnisZVK ZVK;
        public AlterErgebnis Alter;
        /// <summary>
        /// The enum value is assigned directly in fromFinanzplanerKern, so the core and this class
        /// share Finanzplaner.eKrankenversicherung and no mapping takes place.
        /// </summary>
        public Finanzplaner.eKrankenversicherung Versicherungstyp;
        public bool GKV_KinderlosAb23;
        public string KVBeschreibung;
        public string KV_Satz_Beschriftung;
        public double KV_Satz_Gesamt;
        public double KV_Brutto_Summe;
        public double PV_Brutto_Summe;
        public double RV_Brutto_Summe;
        public double AV_Brutto_Summe;
        public double KirchensteuerSatz;
        public double Arbeitsentgelt;
        public double SVPflichtigesBruttogehalt;
        public double GesamtBrutto;
        public double GesamtBruttoN;
        public double steuerrechtliche_Abzuege;
        public double SV_rechtliche_Abzuege;
        /// <summary>
        /// Totals such as this one, GesamtBrutto or GesamtkostenAG are copied as the core computed
        /// them, not re-added from their components. Changing a component field afterwards leaves
        /// the total unchanged.
        /// </summary>
        public double Summe_Abzuege_gesamt;
        public double NettoBezuegeAbzuege;
        public double Lohnsteuer;
        public double Solidaritaetszuschlag;
        public double Kirchensteuer;
        public double RV_Beitrag;
        public double AV_Beitrag;
        public double KV_Beitrag;
        public double PV_Beitrag;
        public double SteuerpflichtigesBruttogehalt;
        public double Nettoverdienst;
        public double Auszahlungsbetrag;
        public double NettoNachPKV;
        public double Sachbezuege;
        public double SummePKV;
        public double PKV_BeitragBasisleistungen;
        public double PKV_BeitragKomfortleistungen;
        public double PKV_BeitragPflege;
        public double FreiwilligerKVBeitrag;
        public double KammerBeitrag;
        public double ArbeitskammerBeitrag;
        public double bAVBeitragAN;
        public double bAVBeitragAG;
        public double bavBeitragAG_DV;
        public bool bavVorhaden_mit_Zahlweise_Ungleich_Mtl;
        public bool durchfuehrungswegeValide;
        public double BeitragArbeitszeitwertkonto;
        public double BeitragAGArbeitszeitwertkonto;
        public double VWL_AN;
        public double VWL_AG;
        public double SVBelastung_AG;
        public double SVBelastung_AG_BRSG;
        public double SVBelastung_AG_inkl_PauschalSteuer;
        public double ZusatzkostenAG;
        public double GesamtkostenAG;
        public double LohnkonzeptOnTop;
        public double VertraglicheEntgeltoptimierung;
        public double ZuschussAGP100EStG;
        public string HinweisText;
        public string HinweisMaximalMoeglicheBeitraege;
        public string Gleitzonen_Text;
        public Finanzplaner.eVisibility ZeigeHinweisEBV;
        public Finanzplaner.eVisibility ZeigeHinweisGleitzone;

        /// <summary>
        /// Creates every reference-type part, so a fresh instance has no null lists or parts.
        /// Numbers, strings and enums keep their defaults (0, null, the enum's zero value) until
        /// fromFinanzplanerKern runs.
        /// </summary>
        public GehaltsrechnerErgebnis()
        {
            Bruttobezuege = new List<BruttoBezugIntern>();
            Nettobezuege = new List<NettoBezugIntern>();
            AGKosten = new List<NettoBezugIntern>();
            ErgebnisseL = new GehaltsrechnerErgebnisTeil();
            ErgebnisseS = new GehaltsrechnerErgebnisTeil();
            ErgebnisseE = new GehaltsrechnerErgebnisTeil();
            ErgebnisseAG = new GehaltsrechnerErgebnisTeil();
            ZVK = new GehaltsrechnerErgebnisZVK();
            Alter = new AlterErgebnis();
        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.GehaltsrechnerErgebnis f)
        {
            // f is read here first, so a null f throws NullReferenceException before any field has
            // changed.
            Beschreibung = f.Beschreibung;
            // The guard is needed because the public field may have been set to null from outside
            // after construction; without it Clear would throw.
            if (Bruttobezuege == null) { Bruttobezuege = new List<BruttoBezugIntern>(); }
            // Clear keeps the same List instance, so a caller holding a reference to Bruttobezuege
            // sees it emptied and refilled rather than swapped. Example: a target holding 5 items,
            // filled from a source with 3, ends with exactly those 3 in source order; with a null
            // source list it ends empty.
            Bruttobezuege.Clear();
            if (f.Bruttobezuege != null)
            {
                foreach (var e in f.Bruttobezuege)
                {
                    // Each item gets a new BruttoBezugIntern filled by its own
                    // fromFinanzplanerKern, so the list holds new wrapper objects, not the core's
                    // items.
                    var d = new BruttoBezugIntern();
                    d.fromFinanzplanerKern(e);
                    Bruttobezuege.Add(d);
                }
            }
            if (Nettobezuege == null) { Nettobezuege = new List<NettoBezugIntern>(); }
            Nettobezuege.Clear();
            if (f.Nettobezuege != null)
            {
                foreach (var e in f.Nettobezuege)
                {
                    var d = new NettoBezugIntern();
                    d.fromFinanzplanerKern(e);
                    Nettobezuege.Add(d);
                }
            }
            if (AGKosten == null) { AGKosten = new List<NettoBezugIntern>(); }
            AGKosten.Clear();
            if (f.AGKosten != null)
            {
                foreach (var e in f.AGKosten)
                {
                    var d = new NettoBezugIntern();
                    d.fromFinanzplanerKern(e);
                    AGKosten.Add(d);
                }
            }
            // Unlike the lists, a nested part is not reset when the source part is null. The guard
            // only makes sure the target exists, and the copy runs only for a non-null source. If
            // f.ErgebnisseL is null on a second call, ErgebnisseL keeps the figures from the first
            // call.
            if (ErgebnisseL == null) { ErgebnisseL = new GehaltsrechnerErgebnisTeil(); }
            if (f.ErgebnisseL != null) { ErgebnisseL.fromFinanzplanerKern(f.ErgebnisseL); }
            if (ErgebnisseS == null) { ErgebnisseS = new GehaltsrechnerErgebnisTeil(); }
            if (f.ErgebnisseS != null) { ErgebnisseS.fromFinanzplanerKern(f.ErgebnisseS); }
            if (ErgebnisseE == null) { ErgebnisseE = new GehaltsrechnerErgebnisTeil(); }
            if (f.ErgebnisseE != null) { ErgebnisseE.fromFinanzplanerKern(f.ErgebnisseE); }
            if (ErgebnisseAG == null) { ErgebnisseAG = new GehaltsrechnerErgebnisTeil(); }
            if (f.ErgebnisseAG != null) { ErgebnisseAG.fromFinanzplanerKern(f.ErgebnisseAG); }
            if (ZVK == null) { ZVK = new GehaltsrechnerErgebnisZVK(); }
            if (f.ZVK != null) { ZVK.fromFinanzplanerKern(f.ZVK); }
            if (Alter == null) { Alter = new AlterErgebnis(); }
            if (f.Alter != null) { Alter.fromFinanzplanerKern(f.Alter); }
            // From here on every value is assigned straight across. Strings are shared references,
            // which cannot alter the source because .NET strings are immutable.
            Versicherungstyp = f.Versicherungstyp;
            GKV_KinderlosAb23 = f.GKV_KinderlosAb23;
            KVBeschreibung = f.KVBeschreibung;
            KV_Satz_Beschriftung = f.KV_Satz_Beschriftung;
            KV_Satz_Gesamt = f.KV_Satz_Gesamt;
            KV_Brutto_Summe = f.KV_Brutto_Summe;
            PV_Brutto_Summe = f.PV_Brutto_Summe;
            RV_Brutto_Summe = f.RV_Brutto_Summe;
            AV_Brutto_Summe = f.AV_Brutto_Summe;
            KirchensteuerSatz = f.KirchensteuerSatz;
            Arbeitsentgelt = f.Arbeitsentgelt;
            SVPflichtigesBruttogehalt = f.SVPflichtigesBruttogehalt;
            GesamtBrutto = f.GesamtBrutto;
            GesamtBruttoN = f.GesamtBruttoN;
            steuerrechtliche_Abzuege = f.steuerrechtliche_Abzuege;
            SV_rechtliche_Abzuege = f.SV_rechtliche_Abzuege;
            Summe_Abzuege_gesamt = f.Summe_Abzuege_gesamt;
            NettoBezuegeAbzuege = f.NettoBezuegeAbzuege;
            Lohnsteuer = f.Lohnsteuer;
            Solidaritaetszuschlag = f.Solidaritaetszuschlag;
            Kirchensteuer = f.Kirchensteuer;
            RV_Beitrag = f.RV_Beitrag;
            AV_Beitrag = f.AV_Beitrag;
            KV_Beitrag = f.KV_Beitrag;
            PV_Beitrag = f.PV_Beitrag;
            SteuerpflichtigesBruttogehalt = f.SteuerpflichtigesBruttogehalt;
            Nettoverdienst = f.Nettoverdienst;
            Auszahlungsbetrag = f.Auszahlungsbetrag;
            NettoNachPKV = f.NettoNachPKV;
            Sachbezuege = f.Sachbezuege;
            SummePKV = f.SummePKV;
            PKV_BeitragBasisleistungen = f.PKV_BeitragBasisleistungen;
            PKV_BeitragKomfortleistungen = f.PKV_BeitragKomfortleistungen;
            PKV_BeitragPflege = f.PKV_BeitragPflege;
            FreiwilligerKVBeitrag = f.FreiwilligerKVBeitrag;
            KammerBeitrag = f.KammerBeitrag;
            ArbeitskammerBeitrag = f.ArbeitskammerBeitrag;
            bAVBeitragAN = f.bAVBeitragAN;
            bAVBeitragAG = f.bAVBeitragAG;
            bavBeitragAG_DV = f.bavBeitragAG_DV;
            // Flags such as this one and durchfuehrungswegeValide are copied as the core set them;
            // nothing here checks them against the bAV amounts.
            bavVorhaden_mit_Zahlweise_Ungleich_Mtl = f.bavVorhaden_mit_Zahlweise_Ungleich_Mtl;
            durchfuehrungswegeValide = f.durchfuehrungswegeValide;
            BeitragArbeitszeitwertkonto = f.BeitragArbeitszeitwertkonto;
            BeitragAGArbeitszeitwertkonto = f.BeitragAGArbeitszeitwertkonto;
            VWL_AN = f.VWL_AN;
            VWL_AG = f.VWL_AG;
            SVBelastung_AG = f.SVBelastung_AG;
            SVBelastung_AG_BRSG = f.SVBelastung_AG_BRSG;
            SVBelastung_AG_inkl_PauschalSteuer = f.SVBelastung_AG_inkl_PauschalSteuer;
            ZusatzkostenAG = f.ZusatzkostenAG;
            GesamtkostenAG = f.GesamtkostenAG;
            LohnkonzeptOnTop = f.LohnkonzeptOnTop;
            VertraglicheEntgeltoptimierung = f.VertraglicheEntgeltoptimierung;
            ZuschussAGP100EStG = f.ZuschussAGP100EStG;
            HinweisText = f.HinweisText;
            HinweisMaximalMoeglicheBeitraege = f.HinweisMaximalMoeglicheBeitraege;
            Gleitzonen_Text = f.Gleitzonen_Text;
            // The eVisibility values are copied unchanged, so whatever reads them decides how they
            // affect the display.
            ZeigeHinweisEBV = f.ZeigeHinweisEBV;
            ZeigeHinweisGleitzone = f.ZeigeHinweisGleitzone;
        }
    }
}
