/*
 * Holds one result of the newer-rule deduction calculation as settable doubles. Each kind of
 * contribution is paired with its deductible part, alongside a deductible total, a lump sum,
 * income and a cap. Nothing is computed here; callers set the values and DeepCopy snapshots them.
 */
using FPL = Finanzplaner;

namespace Finanzplaner.InvestitionsRechner
{
	public sealed class GuenstigerpruefungErgebnis_neues_Recht : FPL.ViewModel.ViewModelBase
    {
		public GuenstigerpruefungErgebnis_neues_Recht() : base() { }

        private double altersvorsorge;
		/// <summary>
		/// Altersvorsorgeaufwendungen and Abziehbare_Altersvorsorgeaufwendungen are stored
		/// separately, so setting one leaves the other unchanged. The same holds for the two
		/// SonstigeVorsorgeaufwendungen properties.
		/// </summary>
		public double Altersvorsorgeaufwendungen
		{
			get { return this.altersvorsorge; }
			set { this.altersvorsorge = value;}
		}

        private double abziehbareAltersvorsorge;
        public double Abziehbare_Altersvorsorgeaufwendungen
        {
            get { return abziehbareAltersvorsorge; }
            set { abziehbareAltersvorsorge = value; }
        }

        private double sonstigeVorsorge;
        public double SonstigeVorsorgeaufwendungen
        {
            get { return sonstigeVorsorge; }
            set { sonstigeVorsorge = value; }
        }

        private double abziehbareSonstigeVorsorge;
        public double AbziehbareSonstigeVorsorgeaufwendungen
        {
            get { return abziehbareSonstigeVorsorge; }
            set { abziehbareSonstigeVorsorge = value; }
        }

        private double davonAbziehbar;
        public double Davon_Abziehbar
        {
            get { return davonAbziehbar; }
            set { davonAbziehbar = value; }
        }

        private double steuerlichAbzugfaehig;
        /// <summary>
        /// Not derived from the other values anywhere in this class; it returns only what a caller
        /// last stored, or 0 if nothing was set.
        /// </summary>
        public double SteuerlichAbzugfaehig
        {
            get { return steuerlichAbzugfaehig; }
            set { steuerlichAbzugfaehig = value; }
        }

        private double vorsorgePauschale;
        public double VorsorgePauschale
        {
            get { return vorsorgePauschale; }
            set { vorsorgePauschale = value; }
        }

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
        /// MemberwiseClone copies all nine double fields declared here by value, so editing the
        /// copy leaves the original unchanged.
        /// </summary>
        public GuenstigerpruefungErgebnis_neues_Recht DeepCopy()
        {
            return (GuenstigerpruefungErgebnis_neues_Recht)this.MemberwiseClone();
        }
	}
}
