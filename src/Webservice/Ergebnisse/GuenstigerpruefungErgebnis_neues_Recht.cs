/*
 * Holds the new-law variant of the Günstigerprüfung. It fills its nine amounts by copying them
 * under the same names from the core's
 * Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnis_neues_Recht.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class GuenstigerpruefungErgebnis_neues_Recht
    {
        // Rentenversicherung
        public double Altersvorsorgeaufwendungen;
        public double Abziehbare_Altersvorsorgeaufwendungen;

        public double SonstigeVorsorgeaufwendungen;
        public double AbziehbareSonstigeVorsorgeaufwendungen;

        /// <summary>
        /// Davon_Abziehbar and SteuerlichAbzugfaehig are separate core values. Neither is summed
        /// here from the deductible parts above.
        /// </summary>
        public double Davon_Abziehbar;
        public double SteuerlichAbzugfaehig;
        // Vorsorgepauschale
        public double VorsorgePauschale;
        public double Einkommen;

        public double abzugsfaehiger_Hoechstbetrag;


        public GuenstigerpruefungErgebnis_neues_Recht() : base()
        {
        }

        /// <summary>
        /// f must be non-null; every field is overwritten on each call.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnis_neues_Recht f)
        {
            this.Altersvorsorgeaufwendungen = f.Altersvorsorgeaufwendungen;
            this.Abziehbare_Altersvorsorgeaufwendungen = f.Abziehbare_Altersvorsorgeaufwendungen;
            this.SonstigeVorsorgeaufwendungen = f.SonstigeVorsorgeaufwendungen;
            this.AbziehbareSonstigeVorsorgeaufwendungen = f.AbziehbareSonstigeVorsorgeaufwendungen;
            this.Davon_Abziehbar = f.Davon_Abziehbar;
            this.SteuerlichAbzugfaehig = f.SteuerlichAbzugfaehig;
            this.VorsorgePauschale = f.VorsorgePauschale;
            this.Einkommen = f.Einkommen;
            this.abzugsfaehiger_Hoechstbetrag = f.abzugsfaehiger_Hoechstbetrag;
        }
    }
}
