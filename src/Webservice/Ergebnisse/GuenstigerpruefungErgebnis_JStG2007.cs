/*
 * Holds the JStG2007 variant of the Günstigerprüfung: the amounts for pension expenses,
 * Vorwegabzug, Grundhöchstbetrag and Erhöhungsbetrag, and the deductible maximum.
 * fromFinanzplanerKern copies each value under the same name from the core's
 * Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnis_JStG2007 and derives nothing.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class GuenstigerpruefungErgebnis_JStG2007
    {
        public double Altersvorsorgeaufwendungen;
        public double Beitrag_Basis_Rente;
        public double steuerfreier_Arbeitgeberanteil_Rentenversicherung;
        /// <summary>
        /// Several of these fields also exist under the same names in
        /// GuenstigerpruefungErgebnis_altes_Recht. The two classes are filled from separate core
        /// objects and are not linked.
        /// </summary>
        public double Abzueglich_16_Prozent_Arbeitslohn;
        public double Vorwegabzug_maximal;
        public double Vorwegabzug_nach_Kuerzung;
        public double verbleibenden_Vorsorgeaufwendungen;
        public double Grundhoechstbetrag;
        public double uebersteigender_Betrag;
        public double SonstigeVorsorgeaufwendungen;
        public double Summe_beguenstigte_Vorsorgeaufwendungen;
        public double SteuerlichAbzugfaehig;
        public double haelftiger_Grundhoechstbetrag;
        public double Erhoehungsbetrag;
        public double Einkommen;
        public double abzugsfaehiger_Hoechstbetrag;
        /// <summary>
        /// The only text field in this class. It stays null until mapped and is copied alongside
        /// the amount Erhoehungsbetrag, not built here.
        /// </summary>
        public string ErhoehungsbetragText;

        /// <summary>
        /// Empty apart from the base call, so all amounts start at 0.
        /// </summary>
        public GuenstigerpruefungErgebnis_JStG2007() : base()
        {
        }

        /// <summary>
        /// Needs a non-null f. All seventeen fields are overwritten on each call.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnis_JStG2007 f)
        {
            this.Altersvorsorgeaufwendungen = f.Altersvorsorgeaufwendungen;
            this.Beitrag_Basis_Rente = f.Beitrag_Basis_Rente;
            this.steuerfreier_Arbeitgeberanteil_Rentenversicherung = f.steuerfreier_Arbeitgeberanteil_Rentenversicherung;
            this.Abzueglich_16_Prozent_Arbeitslohn = f.Abzueglich_16_Prozent_Arbeitslohn;
            this.Vorwegabzug_maximal = f.Vorwegabzug_maximal;
            this.Vorwegabzug_nach_Kuerzung = f.Vorwegabzug_nach_Kuerzung;
            this.verbleibenden_Vorsorgeaufwendungen = f.verbleibenden_Vorsorgeaufwendungen;
            this.Grundhoechstbetrag = f.Grundhoechstbetrag;
            this.uebersteigender_Betrag = f.uebersteigender_Betrag;
            this.SonstigeVorsorgeaufwendungen = f.SonstigeVorsorgeaufwendungen;
            this.Summe_beguenstigte_Vorsorgeaufwendungen = f.Summe_beguenstigte_Vorsorgeaufwendungen;
            this.SteuerlichAbzugfaehig = f.SteuerlichAbzugfaehig;
            this.haelftiger_Grundhoechstbetrag = f.haelftiger_Grundhoechstbetrag;
            this.Erhoehungsbetrag = f.Erhoehungsbetrag;
            this.Einkommen = f.Einkommen;
            this.abzugsfaehiger_Hoechstbetrag = f.abzugsfaehiger_Hoechstbetrag;
            this.ErhoehungsbetragText = f.ErhoehungsbetragText;
        }
    }
}
