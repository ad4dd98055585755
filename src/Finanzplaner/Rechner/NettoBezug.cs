using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Bezug oder Abzug vom Nettoeinkommen. Trägt der Arbeitgeber ihn (BertragDurchAG), zählt
    /// der Betrag zu seinen Kosten; ZusatzKostenAG sind weitere Kosten des Arbeitgebers dafür.
    /// </summary>
    public sealed class NettoBezug : IDeepCopy<NettoBezug>
    {
        public NettoBezug()
            : this(string.Empty, 0.0)
        {
        }

        public NettoBezug(string bezeichnung, double betrag)
            : this(bezeichnung, betrag, false, 0.0)
        {
        }

        public NettoBezug(string bezeichnung, double betrag, bool bertragDurchAG, double zusatzKostenAG)
        {
            Aktiv = true;
            Bezeichnung = bezeichnung ?? string.Empty;
            Lohnart = string.Empty;
            Betrag = betrag;
            BertragDurchAG = bertragDurchAG;
            ZusatzKostenAG = zusatzKostenAG;
        }

        public bool Aktiv { get; set; }

        public string Bezeichnung { get; set; }

        public string Lohnart { get; set; }

        public double Betrag { get; set; }

        public bool BertragDurchAG { get; set; }

        public double ZusatzKostenAG { get; set; }

        /// <summary>Die Optimierung ändert den Bezug auf BetragNachOptimierung</summary>
        public bool AenderungDurchOptimierung { get; set; }

        /// <summary>Betrag nach der Optimierung (0: der Bezug entfällt)</summary>
        public double BetragNachOptimierung { get; set; }

        public NettoBezug DeepCopy()
        {
            return (NettoBezug)MemberwiseClone();
        }
    }
}
