namespace Finanzplaner.Daten3P.VI.FinoPSD2Cockpit
{
    /// <summary>
    /// Ein Cockpit der Kontoauswertung (Kunde, Partner oder beide): Einnahmen, Ausgaben und die
    /// Aufteilung der sonstigen Ausgaben. Jeder Teil darf null sein.
    /// </summary>
    public class PSD2Cockpit3P_VI
    {
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public PSD2CockpitEinnahmen3P_VI Einnahmen { get; set; }

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public PSD2CockpitAusgaben3P_VI Ausgaben { get; set; }

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public PSD2CockpitSonstigeAusgaben3P_VI SonstigeAusgaben { get; set; }
    }
}
