
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Jahr der Zeitwertkonto-Simulation im Gehaltsrechner.
    /// </summary>
    public sealed class GehaltsrechnerKomplettErgebnisZeitwertkontoJahr
    {
        public int Jahr { get; set; }
        /// <summary>Bruttogehalt des Jahres nach Abzug der Beiträge zum Zeitwertkonto</summary>
        public double BruttoGehalt { get; set; }
        /// <summary>Beiträge des Jahres zum Zeitwertkonto</summary>
        public double Beitrag { get; set; }
        /// <summary>Monatliche Entnahme aus dem Zeitwertkonto</summary>
        public double Rente { get; set; }
    }
}
