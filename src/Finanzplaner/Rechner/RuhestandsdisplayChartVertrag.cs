using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Balken der Vertragsansicht des Ruhestandsdisplays.
    /// </summary>
    public sealed class RuhestandsdisplayChartVertrag
    {
        public RuhestandsdisplayChartVertrag()
        {
            Datenliste = new List<object>();
        }

        /// <summary>
        /// Beginn des Vertrags
        /// </summary>
        public DateTime VertragsBeginn { get; set; }

        /// <summary>
        /// Ende des Vertrags
        /// </summary>
        public DateTime Ende { get; set; }

        /// <summary>
        /// Laufzeit vom Beginn bis zum Ende
        /// </summary>
        public AlterErgebnis Dauer { get; set; }

        /// <summary>
        /// Text im Balken
        /// </summary>
        public string Beschriftung { get; set; }

        /// <summary>
        /// FP24ID der Vorsorge, wenn der Balken eine Vorsorge zeigt
        /// </summary>
        public string VorsorgeFP24ID { get; set; }

        /// <summary>
        /// FP24ID des Darlehens, wenn der Balken ein Darlehen zeigt
        /// </summary>
        public string DarlehenFP24ID { get; set; }

        /// <summary>
        /// Schicht der Vorsorge; keine bei Darlehen
        /// </summary>
        public eSchicht Schicht { get; set; }

        /// <summary>
        /// Art des Eintrags: Ausgabe, Vorsorge oder Darlehen
        /// </summary>
        public eZahlungstyp Typ { get; set; }

        /// <summary>
        /// Die Objekte des Eintrags, nach dem Zahlungstyp indiziert
        /// </summary>
        public List<object> Datenliste { get; set; }
    }
}
