/*
 * Holds the old-law variant of the Günstigerprüfung: favoured pension expenses, Vorwegabzug,
 * Grundhöchstbetrag and the deductible maximum. fromFinanzplanerKern copies all thirteen amounts
 * under the same names from the core's
 * Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnis_altes_Recht.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class GuenstigerpruefungErgebnis_altes_Recht
    {
        public double steuerfreier_Arbeitgeberanteil_Rentenversicherung;

        public double Summe_beguenstigte_Vorsorgeaufwendungen;
        public double Abzueglich_16_Prozent_Arbeitslohn;
        public double Altersvorsorgeaufwendungen;
        public double SonstigeVorsorgeaufwendungen;

        public double Vorwegabzug_maximal;
        public double Vorwegabzug_nach_Kuerzung;
        public double verbleibenden_Vorsorgeaufwendungen;

        public double Grundhoechstbetrag;
        public double uebersteigender_Betrag;
        public double haelftiger_Grundhoechstbetrag;
        public double Einkommen;
        public double abzugsfaehiger_Hoechstbetrag;

        /// <summary>
        /// Only the base call runs, so all amounts start at 0.
        /// </summary>
        public GuenstigerpruefungErgebnis_altes_Recht() : base()
        {
        }


        /// <summary>
        /// f must be non-null. The mapping computes nothing, so relationships between the amounts
        /// hold only as the core set them; for example, the halved Grundhöchstbetrag is not checked
        /// against the full one.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnis_altes_Recht f)
        {
            this.steuerfreier_Arbeitgeberanteil_Rentenversicherung = f.steuerfreier_Arbeitgeberanteil_Rentenversicherung;
            this.Summe_beguenstigte_Vorsorgeaufwendungen = f.Summe_beguenstigte_Vorsorgeaufwendungen;
            this.Abzueglich_16_Prozent_Arbeitslohn = f.Abzueglich_16_Prozent_Arbeitslohn;
            this.Altersvorsorgeaufwendungen = f.Altersvorsorgeaufwendungen;
            this.SonstigeVorsorgeaufwendungen = f.SonstigeVorsorgeaufwendungen;
            this.Vorwegabzug_maximal = f.Vorwegabzug_maximal;
            this.Vorwegabzug_nach_Kuerzung = f.Vorwegabzug_nach_Kuerzung;
            this.verbleibenden_Vorsorgeaufwendungen = f.verbleibenden_Vorsorgeaufwendungen;
            this.Grundhoechstbetrag = f.Grundhoechstbetrag;
            this.uebersteigender_Betrag = f.uebersteigender_Betrag;
            this.haelftiger_Grundhoechstbetrag = f.haelftiger_Grundhoechstbetrag;
            this.Einkommen = f.Einkommen;
            this.abzugsfaehiger_Hoechstbetrag = f.abzugsfaehiger_Hoechstbetrag;
        }

    }
}
