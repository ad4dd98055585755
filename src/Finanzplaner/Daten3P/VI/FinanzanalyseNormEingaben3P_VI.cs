using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Rechner;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Enthält alle weitere Eingabe-Daten bzgl. der Finanzanalyse Norm
    /// </summary>
    public sealed class FinanzanalyseNormEingaben3P_VI : ISimpleConvertibleToKern<FinanzAnalyseNorm_Eingaben>, ISimpleConvertibleFromKern<FinanzAnalyseNorm_Eingaben, FinanzanalyseNormEingaben3P_VI>
    {

        #region Eigenschaften

        /// <summary>
        /// Every answer is a bool?, so each question has three states: yes, no, or not set (null).
        /// </summary>
        private bool? m_PartnerBeruecksichtigen;
        /// <summary>
        /// Gibt an, ob der Partner Berücksichtigung finden soll
        /// </summary>
        public bool? PartnerBeruecksichtigen
        {
            get { return this.m_PartnerBeruecksichtigen; }
            set { this.m_PartnerBeruecksichtigen = value; }
        }

        private bool? m_KindergeldberechtigteKinderVorhanden;
        /// <summary>
        /// Kindergeldberechtigte Kinder vorhanden?
        /// </summary>
        public bool? KindergeldberechtigteKinderVorhanden
        {
            get { return this.m_KindergeldberechtigteKinderVorhanden; }
            set { this.m_KindergeldberechtigteKinderVorhanden = value; }
        }

        private bool? m_KFZVorhanden;
        /// <summary>
        /// KFZ vorhanden?
        /// </summary>
        public bool? KFZVorhanden
        {
            get { return this.m_KFZVorhanden; }
            set { this.m_KFZVorhanden = value; }
        }

        private bool? m_WasserfahrzeugeVorhanden;
        /// <summary>
        /// Wasserfahrzeuge vorhanden?
        /// </summary>
        public bool? WasserfahrzeugeVorhanden
        {
            get { return this.m_WasserfahrzeugeVorhanden; }
            set { this.m_WasserfahrzeugeVorhanden = value; }
        }

        private bool? m_LuftfahrzeugeVorhanden;
        /// <summary>
        /// Luftfahrzeuge vorhanden?
        /// </summary>
        public bool? LuftfahrzeugeVorhanden
        {
            get { return this.m_LuftfahrzeugeVorhanden; }
            set { this.m_LuftfahrzeugeVorhanden = value; }
        }

        private bool? m_SonstigeLandfahrzeugeVorhanden;
        /// <summary>
        /// Sonstige Landfahrzeuge vorhanden?
        /// </summary>
        public bool? SonstigeLandfahrzeugeVorhanden
        {
            get { return this.m_SonstigeLandfahrzeugeVorhanden; }
            set { this.m_SonstigeLandfahrzeugeVorhanden = value; }
        }

        private bool? m_HaustiereVorhanden;
        /// <summary>
        /// Haustiere vorhanden?
        /// </summary>
        public bool? HaustiereVorhanden
        {
            get { return this.m_HaustiereVorhanden; }
            set { this.m_HaustiereVorhanden = value; }
        }

        private bool? m_BarvermoegenVorhanden;
        /// <summary>
        /// Bargeldvermögen vorhanden?
        /// </summary>
        public bool? BarvermoegenVorhanden
        {
            get { return this.m_BarvermoegenVorhanden; }
            set { this.m_BarvermoegenVorhanden = value; }
        }

        private bool? m_KapitalanlagenVorhanden;
        /// <summary>
        /// Kapitalanlagen vorhanden?
        /// </summary>
        public bool? KapitalanlagenVorhanden
        {
            get { return this.m_KapitalanlagenVorhanden; }
            set { this.m_KapitalanlagenVorhanden = value; }
        }

        private bool? m_LebensversicherungenVorhanden;
        /// <summary>
        /// Lebensversicherungen vorhanden?
        /// </summary>
        public bool? LebensversicherungenVorhanden
        {
            get { return this.m_LebensversicherungenVorhanden; }
            set { this.m_LebensversicherungenVorhanden = value; }
        }

        private bool? m_ImmobilienVorhanden;
        /// <summary>
        /// Immobilien vorhanden?
        /// </summary>
        public bool? ImmobilienVorhanden
        {
            get { return this.m_ImmobilienVorhanden; }
            set { this.m_ImmobilienVorhanden = value; }
        }
        
        private bool? m_VermoegenswerteVorhanden;
        /// <summary>
        /// Vermögenswerte vorhanden?
        /// </summary>
        public bool? VermoegenswerteVorhanden
        {
            get { return this.m_VermoegenswerteVorhanden; }
            set { this.m_VermoegenswerteVorhanden = value; }
        }

        private bool? m_BausparvertragVorhanden;
        /// <summary>
        /// Bausparvertrag vorhanden?
        /// </summary>
        public bool? BausparvertragVorhanden
        {
            get { return this.m_BausparvertragVorhanden; }
            set { this.m_BausparvertragVorhanden = value; }
        }

        private bool? m_BeteilgungVorhanden;
        /// <summary>
        /// Beteiligung vorhanden?
        /// </summary>
        public bool? BeteilgungVorhanden
        {
            get { return this.m_BeteilgungVorhanden; }
            set { this.m_BeteilgungVorhanden = value; }
        }

        private bool? m_WeitereVermoegenswerteVorhanden;
        /// <summary>
        /// Andere Vermögenswer vorhanden?
        /// </summary>
        public bool? WeitereVermoegenswerteVorhanden
        {
            get { return this.m_WeitereVermoegenswerteVorhanden; }
            set { this.m_WeitereVermoegenswerteVorhanden = value; }
        }

        private bool? m_DispositionskrediteVorhanden;
        /// <summary>
        /// Dispositionskredite vorhanden?
        /// </summary>
        public bool? DispositionskrediteVorhanden
        {
            get { return this.m_DispositionskrediteVorhanden; }
            set { this.m_DispositionskrediteVorhanden = value; }
        }

        private bool? m_KonsumentenkrediteVorhanden;
        /// <summary>
        /// Konsumentenkredite vorhanden?
        /// </summary>
        public bool? KonsumentenkrediteVorhanden
        {
            get { return this.m_KonsumentenkrediteVorhanden; }
            set { this.m_KonsumentenkrediteVorhanden = value; }
        }

        private bool? m_ImmobiliendarlehenVorhanden;
        /// <summary>
        /// Immobiliendarlehen vorhanden?
        /// </summary>
        public bool? ImmobiliendarlehenVorhanden
        {
            get { return this.m_ImmobiliendarlehenVorhanden; }
            set { this.m_ImmobiliendarlehenVorhanden = value; }
        }

        private bool? m_SonstigeDarlehenVorhanden;
        /// <summary>
        /// Sonstige Darlehen vorhanden?
        /// </summary>
        public bool? SonstigeDarlehenVorhanden
        {
            get { return this.m_SonstigeDarlehenVorhanden; }
            set { this.m_SonstigeDarlehenVorhanden = value; }
        }

        #endregion

        #region Konvertierung

        /// <summary>
        /// Konvertiert die internen Daten als 3P-Daten in das externe Format (Finanzplaner.Rechner.FinanzAnalyseNorm_Eingaben).
        /// </summary>
        public void ConvertToKern(FinanzAnalyseNorm_Eingaben fne)
        {
            // A null model leaves everything unchanged.
            if (fne == null)
            {
                return;
            }

            // eDirection.toKern makes SetGet write this object's value into the model; the lambda
            // for the other side only serves the opposite direction. ConvertFromKern holds the
            // same call with fromKern. The two methods must list the same fields with the same
            // pairing, or a value sent out is not read back.
            Fall_3PHelper.SetGet(this.PartnerBeruecksichtigen, fne.PartnerBeruecksichtigen, (b) => this.PartnerBeruecksichtigen = b, (b) => fne.PartnerBeruecksichtigen = b, eDirection.toKern);
        }

        /// <summary>
        /// Konvertiert das externe Format (siehe Kommentar - Methode ConvertToKern) zu 3P-Daten
        /// </summary>
        /// <returns>Das eigene Element (nur wenn Daten vorhanden sind), ansonsten null.</returns>
        public FinanzanalyseNormEingaben3P_VI ConvertFromKern(FinanzAnalyseNorm_Eingaben fne)
        {
            // Returns null rather than this, so callers can tell that no model data was there.
            // Nothing on this object is changed in that case.
            if (fne == null)
            {
                return null;
            }

            // Same field pairing as in ConvertToKern, with the direction reversed so this object
            // is written.
            Fall_3PHelper.SetGet(this.PartnerBeruecksichtigen, fne.PartnerBeruecksichtigen, (b) => this.PartnerBeruecksichtigen = b, (b) => fne.PartnerBeruecksichtigen = b, eDirection.fromKern);

            // Returns the same instance it was called on, as ISimpleConvertibleFromKern expects
            // from ConvertFromKern. Only the partner flag is read: the model holds none of the
            // other answers, so they keep their previous values.
            return this;
        }

        #endregion
    }
}
