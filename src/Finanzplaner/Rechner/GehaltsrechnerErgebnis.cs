/*
 * Collects one payroll result in three parts plus an employer part and derives every total from
 * them on read. The expression-bodied sums add only the laufend, sonstig and einmalig parts, so
 * the Arbeitgeber part never enters them. The constructor builds the lists and the ZVK, then calls
 * Clear, which creates the four parts and zeroes the amounts. CopyValues and Diff work by
 * reflection over public instance properties: value-type and string properties are copied,
 * settable doubles are subtracted, and nested objects and lists are handled by explicit code. A
 * newly added settable double therefore takes part in both copy and difference automatically.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnis einer Gehaltsabrechnung (GehaltsrechnungIntern, Feld hrg): Bezüge, Steuern und Sozialversicherung je
    /// Teil (laufend, sonstig, einmalig, Arbeitgeber), Netto, Auszahlung und Arbeitgeberkosten je Monat.
    /// </summary>
    public sealed class GehaltsrechnerErgebnis
    {
        public GehaltsrechnerErgebnis()
        {
            Bruttobezuege = new List<BruttoBezugIntern>();
            Nettobezuege = new List<NettoBezugIntern>();
            AGKosten = new List<NettoBezugIntern>();
            // ZVK must exist before Clear runs, because Clear calls ZVK.Clear(); swapping these
            // two lines would throw a NullReferenceException.
            ZVK = new GehaltsrechnerErgebnisZVK();
            // Clear also creates ErgebnisseL, S, E and AG, so the sums below never see a null part
            // on a newly built result.
            Clear();
        }

        /// <summary>Bezeichnung der Abrechnung (z. B. "aktuelle Abrechnung")</summary>
        public string Beschreibung { get; set; } = string.Empty;

        /// <summary>
        /// Private setters mean outside code can only add entries, while CopyValues replaces the
        /// lists as a whole on its target.
        /// </summary>
        public List<BruttoBezugIntern> Bruttobezuege { get; private set; }
        public List<NettoBezugIntern> Nettobezuege { get; private set; }
        public List<NettoBezugIntern> AGKosten { get; private set; }

        /// <summary>
        /// The four parts are replaced by Clear and CopyValues, so keep no long-lived reference to
        /// one; none of the sums in this class reads ErgebnisseAG.
        /// </summary>
        public GehaltsrechnerErgebnisTeil ErgebnisseL { get; private set; }
        public GehaltsrechnerErgebnisTeil ErgebnisseS { get; private set; }
        public GehaltsrechnerErgebnisTeil ErgebnisseE { get; private set; }
        public GehaltsrechnerErgebnisTeil ErgebnisseAG { get; private set; }
        public GehaltsrechnerErgebnisZVK ZVK { get; private set; }

        public AlterErgebnis Alter { get; set; }
        public eKrankenversicherung Versicherungstyp { get; set; }
        public bool GKV_KinderlosAb23 { get; set; }
        public string KVBeschreibung { get; set; }
        public string KV_Satz_Beschriftung { get; set; }
        public double KV_Satz_Gesamt { get; set; }
        /// <summary>KV-Brutto aus laufenden, sonstigen und einmaligen Bezügen</summary>
        public double KV_Brutto_Summe => ErgebnisseL.KV_Brutto + ErgebnisseS.KV_Brutto + ErgebnisseE.KV_Brutto;
        /// <summary>PV-Brutto aus laufenden, sonstigen und einmaligen Bezügen</summary>
        public double PV_Brutto_Summe => ErgebnisseL.PV_Brutto + ErgebnisseS.PV_Brutto + ErgebnisseE.PV_Brutto;
        /// <summary>RV-Brutto aus laufenden, sonstigen und einmaligen Bezügen</summary>
        public double RV_Brutto_Summe => ErgebnisseL.RV_Brutto + ErgebnisseS.RV_Brutto + ErgebnisseE.RV_Brutto;
        /// <summary>AV-Brutto aus laufenden, sonstigen und einmaligen Bezügen</summary>
        public double AV_Brutto_Summe => ErgebnisseL.AV_Brutto + ErgebnisseS.AV_Brutto + ErgebnisseE.AV_Brutto;
        /// <summary>
        /// Settable doubles such as this one are copied by CopyValues and subtracted by Diff; rates
        /// are subtracted too, so equal rates give 0 in a Diff result.
        /// </summary>
        public double KirchensteuerSatz { get; set; }

        public double Arbeitsentgelt { get; set; }
        /// <summary>SV-pflichtiges Brutto aus laufenden, sonstigen und einmaligen Bezügen (GehaltsrechnungIntern prüft daran Minijob und Gleitzone)</summary>
        public double SVPflichtigesBruttogehalt => ErgebnisseL.SV_Brutto + ErgebnisseS.SV_Brutto + ErgebnisseE.SV_Brutto;
        public double GesamtBrutto { get; set; }
        public double GesamtBruttoN { get; set; }
        /// <summary>Steuerabzüge aller Teile (laufend, sonstig, einmalig)</summary>
        public double steuerrechtliche_Abzuege => ErgebnisseL.steuerrechtliche_Abzuege + ErgebnisseS.steuerrechtliche_Abzuege + ErgebnisseE.steuerrechtliche_Abzuege;
        /// <summary>Arbeitnehmerbeiträge zur Sozialversicherung aller Teile</summary>
        public double SV_rechtliche_Abzuege => ErgebnisseL.SV_rechtliche_Abzuege + ErgebnisseS.SV_rechtliche_Abzuege + ErgebnisseE.SV_rechtliche_Abzuege;
        /// <summary>Summe der steuer- und SV-rechtlichen Abzüge</summary>
        public double Summe_Abzuege_gesamt => steuerrechtliche_Abzuege + SV_rechtliche_Abzuege;
        /// <summary>Summe der Netto-Bezüge (+) und Netto-Abzüge (-)</summary>
        public double NettoBezuegeAbzuege
        {
            get
            {
                // Sums the signed amounts; an empty list gives 0, and AGKosten is not counted.
                // Example: entries of +50 and -30 give 20.
                double summe = 0;
                foreach (NettoBezugIntern bezug in Nettobezuege)
                    summe += bezug.Betrag;
                return summe;
            }
        }

        /// <summary>
        /// These totals have no setter, so CopyValues and Diff skip them; in a Diff result they
        /// still equal a minus b, because each part was subtracted. Example: Lohnsteuer L 400 vs
        /// 350, S 50 vs 50 and E 0 in both gives 50.
        /// </summary>
        public double Lohnsteuer => ErgebnisseL.Lohnsteuer + ErgebnisseS.Lohnsteuer + ErgebnisseE.Lohnsteuer;
        public double Solidaritaetszuschlag => ErgebnisseL.Solidaritaetszuschlag + ErgebnisseS.Solidaritaetszuschlag + ErgebnisseE.Solidaritaetszuschlag;
        public double Kirchensteuer => ErgebnisseL.Kirchensteuer + ErgebnisseS.Kirchensteuer + ErgebnisseE.Kirchensteuer;
        public double RV_Beitrag => ErgebnisseL.RV_Beitrag + ErgebnisseS.RV_Beitrag + ErgebnisseE.RV_Beitrag;
        public double AV_Beitrag => ErgebnisseL.AV_Beitrag + ErgebnisseS.AV_Beitrag + ErgebnisseE.AV_Beitrag;
        public double KV_Beitrag => ErgebnisseL.KV_Beitrag + ErgebnisseS.KV_Beitrag + ErgebnisseE.KV_Beitrag;
        public double PV_Beitrag => ErgebnisseL.PV_Beitrag + ErgebnisseS.PV_Beitrag + ErgebnisseE.PV_Beitrag;
        /// <summary>Steuerpflichtiges Brutto aus laufenden, sonstigen und einmaligen Bezügen</summary>
        public double SteuerpflichtigesBruttogehalt => ErgebnisseL.Steuer_Brutto + ErgebnisseS.Steuer_Brutto + ErgebnisseE.Steuer_Brutto;
        public double Nettoverdienst { get; set; }
        public double Auszahlungsbetrag { get; set; }
        public double NettoNachPKV { get; set; }
        public double Sachbezuege { get; set; }

        public double SummePKV { get; set; }
        public double PKV_BeitragBasisleistungen { get; set; }
        public double PKV_BeitragKomfortleistungen { get; set; }
        public double PKV_BeitragPflege { get; set; }
        public double FreiwilligerKVBeitrag { get; set; }
        public double KammerBeitrag { get; set; }
        public double ArbeitskammerBeitrag { get; set; }

        /// <summary>
        /// bAV, VWL and Zeitwertkonto amounts are reset by Clear and take part in CopyValues and
        /// Diff like all settable doubles.
        /// </summary>
        public double bAVBeitragAN { get; set; }
        public double bAVBeitragAG { get; set; }
        public double bavBeitragAG_DV { get; set; }
        /// <summary>
        /// These bools are copied by CopyValues, left false by Diff and never touched by Clear.
        /// </summary>
        public bool bavVorhaden_mit_Zahlweise_Ungleich_Mtl { get; set; }
        public bool durchfuehrungswegeValide { get; set; }
        public double BeitragArbeitszeitwertkonto { get; set; }
        public double BeitragAGArbeitszeitwertkonto { get; set; }
        public double VWL_AN { get; set; }
        public double VWL_AG { get; set; }

        public double SVBelastung_AG { get; set; }
        public double SVBelastung_AG_BRSG { get; set; }
        public double SVBelastung_AG_inkl_PauschalSteuer { get; set; }
        public double ZusatzkostenAG { get; set; }
        public double GesamtkostenAG { get; set; }
        public double LohnkonzeptOnTop { get; set; }
        public double VertraglicheEntgeltoptimierung { get; set; }
        public double ZuschussAGP100EStG { get; set; }

        public string HinweisText { get; set; }
        public string HinweisMaximalMoeglicheBeitraege { get; set; }
        public string Gleitzonen_Text { get; set; }
        /// <summary>
        /// The eVisibility values are copied as value types by CopyValues and are neither reset by
        /// Clear nor set by Diff.
        /// </summary>
        public eVisibility ZeigeHinweisEBV { get; set; }
        public eVisibility ZeigeHinweisGleitzone { get; set; }

        /// <summary>
        /// Fügt einen Bruttobezug mit seiner steuer- und SV-rechtlichen Art hinzu.
        /// </summary>
        public void AddBruttoBezug(string bezeichnung, eBezugsart st, eBezugsart sv, double betrag)
        {
            // Appends without checking for duplicates; the same bezug added twice becomes two
            // entries.
            Bruttobezuege.Add(new BruttoBezugIntern(bezeichnung, st, sv, betrag));
        }

        /// <summary>
        /// Fügt einen Bruttobezug mit steuer-, SV- und Gesamtbrutto-Art hinzu.
        /// </summary>
        public void AddBruttoBezug(string bezeichnung, eBezugsart st, eBezugsart sv, eBezugsart gb, double betrag)
        {
            Bruttobezuege.Add(new BruttoBezugIntern(bezeichnung, st, sv, gb, betrag));
        }

        /// <summary>
        /// Fügt einen Nettobezug (positiv) oder Nettoabzug (negativ) hinzu.
        /// </summary>
        public void AddNettoBezug(string bezeichnung, double betrag)
        {
            // A negative betrag lowers NettoBezuegeAbzuege by that amount.
            Nettobezuege.Add(new NettoBezugIntern(bezeichnung, betrag));
        }

        /// <summary>
        /// Setzt alle Beträge, Teilergebnisse und Hinweise zurück; die Bezugslisten bleiben stehen.
        /// </summary>
        public void Clear()
        {
            // New objects replace the parts rather than resetting them, so a caller still holding
            // an old part keeps its old values.
            ErgebnisseL = new GehaltsrechnerErgebnisTeil();
            ErgebnisseS = new GehaltsrechnerErgebnisTeil();
            ErgebnisseE = new GehaltsrechnerErgebnisTeil();
            ErgebnisseAG = new GehaltsrechnerErgebnisTeil();
            ZVK.Clear();
            // Clear leaves Beschreibung, Alter, Versicherungstyp, KVBeschreibung,
            // KV_Satz_Beschriftung, the bool flags and the eVisibility values as they are.
            KV_Satz_Gesamt = KirchensteuerSatz = 0;
            Arbeitsentgelt = GesamtBrutto = GesamtBruttoN = 0;
            Nettoverdienst = Auszahlungsbetrag = 0;
            NettoNachPKV = Sachbezuege = SummePKV = PKV_BeitragBasisleistungen = PKV_BeitragKomfortleistungen = 0;
            PKV_BeitragPflege = FreiwilligerKVBeitrag = KammerBeitrag = ArbeitskammerBeitrag = 0;
            bAVBeitragAN = bAVBeitragAG = bavBeitragAG_DV = BeitragArbeitszeitwertkonto = BeitragAGArbeitszeitwertkonto = 0;
            VWL_AN = VWL_AG = SVBelastung_AG = SVBelastung_AG_BRSG = SVBelastung_AG_inkl_PauschalSteuer = 0;
            ZusatzkostenAG = GesamtkostenAG = LohnkonzeptOnTop = VertraglicheEntgeltoptimierung = ZuschussAGP100EStG = 0;
            HinweisText = HinweisMaximalMoeglicheBeitraege = Gleitzonen_Text = string.Empty;
        }
            /// <summary>
        /// Überträgt alle Werte dieser Abrechnung (Beträge, Teile, ZVK, Bezugslisten) in ziel. Die
        /// Bezeichnung von ziel bleibt stehen, da jede Abrechnung ihre eigene trägt.
        /// </summary>
        public void CopyValues(GehaltsrechnerErgebnis ziel)
        {
            // KopiereWerte also copies Beschreibung, so the target's own value is saved here and
            // restored right after.
            string beschreibung = ziel.Beschreibung;
            KopiereWerte(this, ziel);
            ziel.Beschreibung = beschreibung;
            // KopiereWerte skips class-typed properties, so the parts, ZVK, Alter and the lists
            // are transferred explicitly below; each part goes into a new object.
            ziel.ErgebnisseL = Kopie(ErgebnisseL);
            ziel.ErgebnisseS = Kopie(ErgebnisseS);
            ziel.ErgebnisseE = Kopie(ErgebnisseE);
            ziel.ErgebnisseAG = Kopie(ErgebnisseAG);
            // A new ZVK for the target, so this result and ziel do not share one ZVK object
            // afterwards.
            ziel.ZVK = new GehaltsrechnerErgebnisZVK();
            KopiereWerte(ZVK, ziel.ZVK);
            ziel.Alter = Alter;
            // Target lists are replaced, not cleared: any reference to ziel's old list keeps its
            // old entries; each item is passed through its DeepCopy.
            ziel.Bruttobezuege = new List<BruttoBezugIntern>();
            foreach (BruttoBezugIntern b in Bruttobezuege) ziel.Bruttobezuege.Add(b.DeepCopy());
            ziel.Nettobezuege = new List<NettoBezugIntern>();
            foreach (NettoBezugIntern n in Nettobezuege) ziel.Nettobezuege.Add(n.DeepCopy());
            ziel.AGKosten = new List<NettoBezugIntern>();
            foreach (NettoBezugIntern n in AGKosten) ziel.AGKosten.Add(n.DeepCopy());
        }

        /// <summary>
        /// Differenz zweier Abrechnungen (a - b) für jeden Betrag, auch in den Teilen und der ZVK;
        /// Bezugslisten und Texte bleiben leer.
        /// </summary>
        public static GehaltsrechnerErgebnis Diff(GehaltsrechnerErgebnis a, GehaltsrechnerErgebnis b)
        {
            // The constructor's Clear gives d zeroed amounts and empty lists, which stay so except
            // for the subtracted doubles.
            GehaltsrechnerErgebnis d = new GehaltsrechnerErgebnis();
            // Top-level settable doubles: for example, Nettoverdienst 2100 in a and 2000 in b
            // gives 100 in d.
            DifferenzWerte(a, b, d);
            // d.ErgebnisseL exists because the constructor created it, so DifferenzWerte can write
            // into it in place.
            DifferenzWerte(a.ErgebnisseL, b.ErgebnisseL, d.ErgebnisseL);
            DifferenzWerte(a.ErgebnisseS, b.ErgebnisseS, d.ErgebnisseS);
            DifferenzWerte(a.ErgebnisseE, b.ErgebnisseE, d.ErgebnisseE);
            DifferenzWerte(a.ErgebnisseAG, b.ErgebnisseAG, d.ErgebnisseAG);
            DifferenzWerte(a.ZVK, b.ZVK, d.ZVK);
            d.Beschreibung = "Differenz";
            return d;
        }

        private static GehaltsrechnerErgebnisTeil Kopie(GehaltsrechnerErgebnisTeil quelle)
        {
            GehaltsrechnerErgebnisTeil teil = new GehaltsrechnerErgebnisTeil();
            // Only value-type and string properties of the part are copied; any other property
            // keeps the default of a new GehaltsrechnerErgebnisTeil.
            KopiereWerte(quelle, teil);
            return teil;
        }

        /// <summary>Kopiert alle beschreibbaren Zahlen-, Wahrheits-, Aufzählungs- und Textwerte.</summary>
        private static void KopiereWerte(object quelle, object ziel)
        {
            // Properties come from quelle's runtime type, so ziel must be of that same type or
            // SetValue throws; GetSetMethod(true) also finds private setters, which is how the
            // private-set members get written.
            foreach (PropertyInfo p in quelle.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                MethodInfo setter = p.GetSetMethod(true);
                // Get-only computed totals have no setter and are skipped; indexers are skipped
                // because GetValue without index arguments would fail.
                if (setter == null || p.GetIndexParameters().Length > 0)
                    continue;
                // Only value types and strings are copied, so this method never copies or shares
                // nested objects.
                if (p.PropertyType.IsValueType || p.PropertyType == typeof(string))
                    p.SetValue(ziel, p.GetValue(quelle));
            }
        }

        private static void DifferenzWerte(object a, object b, object ziel)
        {
            // The property list is taken from a, so b and ziel must have the same type; Diff
            // always passes three objects of one type.
            foreach (PropertyInfo p in a.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Only settable doubles are subtracted; bools, enums, strings and computed totals
                // are left untouched.
                if (p.PropertyType != typeof(double) || p.GetSetMethod(true) == null)
                    continue;
                // GetValue returns a boxed double, so the casts unbox it before subtracting.
                p.SetValue(ziel, (double)p.GetValue(a) - (double)p.GetValue(b));
            }
        }
    }
}
