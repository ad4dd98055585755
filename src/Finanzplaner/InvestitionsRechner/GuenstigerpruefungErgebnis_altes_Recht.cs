/*
 * Holds one result of the earlier-rule deduction calculation as settable doubles whose names
 * follow its steps, from the contributions through the advance deduction before and after
 * reduction to the deductible cap and income. Nothing is computed here: callers fill each value
 * and read it back, and DeepCopy takes a snapshot of a filled result.
 */
using FPL = Finanzplaner;

namespace Finanzplaner.InvestitionsRechner
{
    public sealed class GuenstigerpruefungErgebnis_altes_Recht : FPL.ViewModel.ViewModelBase
    {
        public GuenstigerpruefungErgebnis_altes_Recht()
            : base()
        { }

        private double steuerfreierArbeitgeberanteil;
        /// <summary>
        /// Like every property in this class, the setter stores the value exactly as given, with no
        /// validation, rounding or notification call, so negative, zero or NaN values are returned
        /// unchanged.
        /// </summary>
        public double steuerfreier_Arbeitgeberanteil_Rentenversicherung
        {
            get { return this.steuerfreierArbeitgeberanteil; }
            set { this.steuerfreierArbeitgeberanteil = value; }
        }

        private double summeBeguenstigt;
        public double Summe_beguenstigte_Vorsorgeaufwendungen
        {
            get { return summeBeguenstigt; }
            set { summeBeguenstigt = value; }
        }

        private double abzugArbeitslohn;
        public double Abzueglich_16_Prozent_Arbeitslohn
        {
            get { return abzugArbeitslohn; }
            set { abzugArbeitslohn = value; }
        }

        private double altersvorsorge;
        public double Altersvorsorgeaufwendungen
        {
            get { return altersvorsorge; }
            set { altersvorsorge = value; }
        }
        
        private double sonstigeVorsorge;
        public double SonstigeVorsorgeaufwendungen
        {
            get { return sonstigeVorsorge; }
            set { sonstigeVorsorge = value; }
        }

        /// <summary>
        /// Vorwegabzug_maximal and Vorwegabzug_nach_Kuerzung are separate fields. Setting one never
        /// updates the other, so the caller has to keep them consistent.
        /// </summary>
        private double vorwegabzugMaximal;
        public double Vorwegabzug_maximal
        {
            get { return vorwegabzugMaximal; }
            set { vorwegabzugMaximal = value; }
        }

        private double vorwegabzugGekuerzt;
        public double Vorwegabzug_nach_Kuerzung
        {
            get { return vorwegabzugGekuerzt; }
            set { vorwegabzugGekuerzt = value; }
        }

        private double verbleibendeVorsorge;
        public double verbleibenden_Vorsorgeaufwendungen
        {
            get { return verbleibendeVorsorge; }
            set { verbleibendeVorsorge = value; }
        }

        private double grundhoechstbetrag;
        public double Grundhoechstbetrag
        {
            get { return grundhoechstbetrag; }
            set { grundhoechstbetrag = value; }
        }

        private double uebersteigenderBetrag;
        public double uebersteigender_Betrag
        {
            get { return uebersteigenderBetrag; }
            set { uebersteigenderBetrag = value; }
        }

        /// <summary>
        /// Stored independently of Grundhoechstbetrag and never derived from it in this class.
        /// </summary>
        private double haelftigerGrundhoechstbetrag;
        public double haelftiger_Grundhoechstbetrag
        {
            get { return haelftigerGrundhoechstbetrag; }
            set { haelftigerGrundhoechstbetrag = value; }
        }

        /// <summary>
        /// Einkommen and abzugsfaehiger_Hoechstbetrag also exist on
        /// GuenstigerpruefungErgebnis_neues_Recht, so code handling both results can read them by
        /// the same names.
        /// </summary>
        private double einkommen;
        public double Einkommen
        {
            get { return einkommen; }
            set { einkommen = value; }
        }

        private double abzugsfaehigerHoechstbetrag;
        public double abzugsfaehiger_Hoechstbetrag
        {
            get { return abzugsfaehigerHoechstbetrag; }
            set { abzugsfaehigerHoechstbetrag = value; }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. All thirteen fields declared here are doubles, so
        /// the copy's values are independent of the original, while any reference fields inherited
        /// from the base class would be shared by both objects.
        /// </summary>
        public GuenstigerpruefungErgebnis_altes_Recht DeepCopy()
        {
            return (GuenstigerpruefungErgebnis_altes_Recht)this.MemberwiseClone();
        }
    }
}
