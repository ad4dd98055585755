/*
 * Groups three PSD2Cockpit3P_VI references under CockpitKunde, CockpitPartner and CockpitBeide,
 * each set and read through a plain property tagged UseForComparisonMIRINIA = false.
 */
namespace Finanzplaner.Daten3P.VI.FinoPSD2Cockpit
{
    public class PSD2Cockpits3P_VI
    {
        /// <summary>
        /// Each reference is null until assigned, and no property checks for null.
        /// </summary>
        private PSD2Cockpit3P_VI cockpitKunde;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public PSD2Cockpit3P_VI CockpitKunde { get => cockpitKunde; set => cockpitKunde = value; }

        private PSD2Cockpit3P_VI cockpitPartner;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public PSD2Cockpit3P_VI CockpitPartner { get => cockpitPartner; set => cockpitPartner = value; }

        private PSD2Cockpit3P_VI cockpitBeide;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public PSD2Cockpit3P_VI CockpitBeide { get => cockpitBeide; set => cockpitBeide = value; }
    }
}
