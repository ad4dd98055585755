using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnis einer Gehaltsabrechnung (KJB, Feld hrg): Bezüge, Steuern und Sozialversicherung je
    /// Teil (laufend, sonstig, einmalig, Arbeitgeber), Netto, Auszahlung und Arbeitgeberkosten je Monat.
    /// </summary>
    public sealed class GehaltsrechnerErgebnis
    {
        public GehaltsrechnerErgebnis()
        {
            Bruttobezuege = new List<BruttoBezugIntern>();
            Nettobezuege = new List<NettoBezugIntern>();
            AGKosten = new List<NettoBezugIntern>();
            ZVK = new GehaltsrechnerErgebnisZVK();
            Clear();
        }

        public List<BruttoBezugIntern> Bruttobezuege { get; private set; }
        public List<NettoBezugIntern> Nettobezuege { get; private set; }
        public List<NettoBezugIntern> AGKosten { get; private set; }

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
        public double KV_Brutto_Summe { get; set; }
        public double PV_Brutto_Summe { get; set; }
        public double KirchensteuerSatz { get; set; }

        public double Arbeitsentgelt { get; set; }
        public double SVPflichtigesBruttogehalt { get; set; }
        public double GesamtBrutto { get; set; }
        public double GesamtBruttoN { get; set; }
        public double steuerrechtliche_Abzuege { get; set; }
        public double SV_rechtliche_Abzuege { get; set; }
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

        public double bAVBeitragAN { get; set; }
        public double bAVBeitragAG { get; set; }
        public double bavBeitragAG_DV { get; set; }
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
        public eVisibility ZeigeHinweisEBV { get; set; }
        public eVisibility ZeigeHinweisGleitzone { get; set; }

        /// <summary>
        /// Fügt einen Bruttobezug mit seiner steuer- und SV-rechtlichen Art hinzu.
        /// </summary>
        public void AddBruttoBezug(string bezeichnung, eBezugsart st, eBezugsart sv, double betrag)
        {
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
            Nettobezuege.Add(new NettoBezugIntern(bezeichnung, betrag));
        }

        /// <summary>
        /// Setzt alle Beträge, Teilergebnisse und Hinweise zurück; die Bezugslisten bleiben stehen.
        /// </summary>
        public void Clear()
        {
            ErgebnisseL = new GehaltsrechnerErgebnisTeil();
            ErgebnisseS = new GehaltsrechnerErgebnisTeil();
            ErgebnisseE = new GehaltsrechnerErgebnisTeil();
            ErgebnisseAG = new GehaltsrechnerErgebnisTeil();
            ZVK.Clear();
            KV_Satz_Gesamt = KV_Brutto_Summe = PV_Brutto_Summe = KirchensteuerSatz = 0;
            Arbeitsentgelt = SVPflichtigesBruttogehalt = GesamtBrutto = GesamtBruttoN = 0;
            steuerrechtliche_Abzuege = SV_rechtliche_Abzuege = Nettoverdienst = Auszahlungsbetrag = 0;
            NettoNachPKV = Sachbezuege = SummePKV = PKV_BeitragBasisleistungen = PKV_BeitragKomfortleistungen = 0;
            PKV_BeitragPflege = FreiwilligerKVBeitrag = KammerBeitrag = ArbeitskammerBeitrag = 0;
            bAVBeitragAN = bAVBeitragAG = bavBeitragAG_DV = BeitragArbeitszeitwertkonto = BeitragAGArbeitszeitwertkonto = 0;
            VWL_AN = VWL_AG = SVBelastung_AG = SVBelastung_AG_BRSG = SVBelastung_AG_inkl_PauschalSteuer = 0;
            ZusatzkostenAG = GesamtkostenAG = LohnkonzeptOnTop = VertraglicheEntgeltoptimierung = ZuschussAGP100EStG = 0;
            HinweisText = HinweisMaximalMoeglicheBeitraege = Gleitzonen_Text = string.Empty;
        }
    }
}
