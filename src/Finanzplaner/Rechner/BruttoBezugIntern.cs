using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Bruttobezug innerhalb der Gehaltsrechnung (GehaltsrechnungIntern). Ohne Angabe von GB zählt der Bezug
    /// zum Gesamtbrutto (J), wie das Gehalt selbst.
    /// </summary>
    public sealed class BruttoBezugIntern : IDeepCopy<BruttoBezugIntern>
    {
        public BruttoBezugIntern(string bezeichnung, eBezugsart st, eBezugsart sv, double betrag)
            : this(bezeichnung, st, sv, eBezugsart.J, betrag)
        {
        }

        public BruttoBezugIntern(string bezeichnung, eBezugsart st, eBezugsart sv, eBezugsart gb, double betrag)
        {
            Aktiv = true;
            Bezeichnung = bezeichnung ?? string.Empty;
            Lohnart = string.Empty;
            St = st;
            SV = sv;
            GB = gb;
            Betrag = betrag;
        }

        /// <summary>
        /// Übernimmt einen in den Gehaltsangaben erfassten Bezug.
        /// </summary>
        public BruttoBezugIntern(BruttoBezug bezug)
            : this(bezug.Bezeichnung, bezug.St, bezug.SV, bezug.GB, bezug.Betrag)
        {
            Aktiv = bezug.Aktiv;
            Lohnart = bezug.Lohnart ?? string.Empty;
            Umschichtbar = bezug.Umschichtbar;
            AenderungDurchOptimierung = bezug.AenderungDurchOptimierung;
            BetragNachOptierung = bezug.BetragNachOptimierung;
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

        /// <summary>Die Optimierung ändert den Bezug auf BetragNachOptierung</summary>
        public bool AenderungDurchOptimierung { get; set; }

        /// <summary>Betrag nach der Optimierung (0: der Bezug entfällt)</summary>
        public double BetragNachOptierung { get; set; }

        public BruttoBezugIntern DeepCopy()
        {
            return (BruttoBezugIntern)MemberwiseClone();
        }
    }
}
