using System.Collections.Generic;

namespace Finanzplaner.Daten3P.Comparer
{
    /// <summary>
    /// Ein Blatt des Vergleichs zweier Fälle: der Pfad (Key, z. B. "/Kunde/Vorname"), der Wert der
    /// einen und der anderen Seite und wie der Wert angezeigt wird.
    /// </summary>
    public class KeyValueEntry
    {
        public string Key { get; set; }

        public object TargetValue { get; set; }

        public object SourceValue { get; set; }

        /// <summary>
        /// Die Werte sind Datumsangaben (DateTime, ggf. nullbar).
        /// </summary>
        public bool TargetDateTimeNull { get; set; }

        public eValueType UserInterfaceType { get; set; }

        public string UserInterfaceName { get; set; }

        /// <summary>
        /// Die Anzeigetexte eines Enums (Index = Zahlenwert), sonst null.
        /// </summary>
        public List<string> EnumValues { get; set; }

        public bool UseForComparisonMIRINIA { get; set; }
    }
}
