using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Bezug zum Bruttogehalt, wie ihn der Anwender in den Gehaltsangaben erfasst. St gibt die
    /// steuerliche, SV die sozialversicherungsrechtliche Behandlung an, GB ob der Betrag zum
    /// Gesamtbrutto zählt (J) oder nicht (kein).
    /// </summary>
    public sealed class BruttoBezug : IDeepCopy<BruttoBezug>
    {
        public BruttoBezug()
        {
            Aktiv = true;
            Bezeichnung = string.Empty;
            Lohnart = string.Empty;
            St = eBezugsart.L;
            SV = eBezugsart.L;
            GB = eBezugsart.J;
        }

        public bool Aktiv { get; set; }

        public string Bezeichnung { get; set; }

        public string Lohnart { get; set; }

        public eBezugsart St { get; set; }

        public eBezugsart SV { get; set; }

        public eBezugsart GB { get; set; }

        public double Betrag { get; set; }

        /// <summary>Der Bezug kann in eine Entgeltoptimierung umgewandelt werden</summary>
        public bool Umschichtbar { get; set; }

        /// <summary>Die Optimierung ändert den Bezug auf BetragNachOptimierung</summary>
        public bool AenderungDurchOptimierung { get; set; }

        /// <summary>Betrag des Bezugs nach der Optimierung (0: der Bezug entfällt)</summary>
        public double BetragNachOptimierung { get; set; }

        public BruttoBezug DeepCopy()
        {
            return (BruttoBezug)MemberwiseClone();
        }
    }
}
