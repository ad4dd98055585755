/*
 * Holds the BEG variant of the Günstigerprüfung. It is filled by copying each of its ten amounts,
 * under the same names and with no calculation, from the core's
 * Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnis_BEG.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class GuenstigerpruefungErgebnis_BEG
    {
        public double Altersvorsorgeaufwendungen;
        public double SteuerlichAbzugfaehig;
        public double VorsorgePauschale;

        public double Abziehbare_Altersvorsorgeaufwendungen;

        public double SonstigeVorsorgeaufwendungen;
        public double AbziehbareSonstigeVorsorgeaufwendungen;

        public double abziehbarer_Maximalwert;
        public double Summe_Basisabsicherung;
        public double Einkommen;
        public double abzugsfaehiger_Hoechstbetrag;

        /// <summary>
        /// Does nothing beyond the base call, so all amounts stay 0 until fromFinanzplanerKern
        /// runs.
        /// </summary>
        public GuenstigerpruefungErgebnis_BEG() : base()
        {
        }

        /// <summary>
        /// f must be non-null; a null f throws on the first read. Every field is overwritten, so
        /// repeated calls leave nothing behind from earlier ones.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnis_BEG f)
        {
            this.Altersvorsorgeaufwendungen = f.Altersvorsorgeaufwendungen;
            this.SteuerlichAbzugfaehig = f.SteuerlichAbzugfaehig;
            this.VorsorgePauschale = f.VorsorgePauschale;
            this.Abziehbare_Altersvorsorgeaufwendungen = f.Abziehbare_Altersvorsorgeaufwendungen;
            this.SonstigeVorsorgeaufwendungen = f.SonstigeVorsorgeaufwendungen;
            this.AbziehbareSonstigeVorsorgeaufwendungen = f.AbziehbareSonstigeVorsorgeaufwendungen;
            this.abziehbarer_Maximalwert = f.abziehbarer_Maximalwert;
            this.Summe_Basisabsicherung = f.Summe_Basisabsicherung;
            this.Einkommen = f.Einkommen;
            this.abzugsfaehiger_Hoechstbetrag = f.abzugsfaehiger_Hoechstbetrag;
        }
    }
}
