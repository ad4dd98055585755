/*
 * Holds one net pay item: a name, a wage type, an amount and employer-related values. The
 * constructors chain so that every path sets Bezeichnung and Lohnart to non-null text. DeepCopy
 * can use MemberwiseClone because every property is a string, a number or a flag.
 */
using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Netto-Bezug oder -Abzug innerhalb der Gehaltsrechnung (GehaltsrechnungIntern); er mindert oder erhöht den
    /// Auszahlungsbetrag.
    /// </summary>
    public sealed class NettoBezugIntern : IDeepCopy<NettoBezugIntern>
    {
        /// <summary>
        /// The two-argument form sets no employer payment and zero extra employer cost.
        /// </summary>
        public NettoBezugIntern(string bezeichnung, double betrag)
            : this(bezeichnung, betrag, false, 0.0)
        {
        }

        public NettoBezugIntern(string bezeichnung, double betrag, bool bertragDurchAG, double zusatzKostenAG)
        {
            Bezeichnung = bezeichnung ?? string.Empty;
            Lohnart = string.Empty;
            Betrag = betrag;
            BertragDurchAG = bertragDurchAG;
            ZusatzKostenAG = zusatzKostenAG;
        }

        /// <summary>
        /// Übernimmt einen erfassten Netto-Bezug.
        /// </summary>
        public NettoBezugIntern(NettoBezug bezug)
            : this(bezug.Bezeichnung, bezug.Betrag, bezug.BertragDurchAG, bezug.ZusatzKostenAG)
        {
            // The chained constructor leaves Lohnart empty, so it is set afterwards. The bezug
            // argument must not be null.
            Lohnart = bezug.Lohnart ?? string.Empty;
        }

        public string Bezeichnung { get; set; }

        public string Lohnart { get; set; }

        public double Betrag { get; set; }

        public bool BertragDurchAG { get; set; }

        public double ZusatzKostenAG { get; set; }

        public NettoBezugIntern DeepCopy()
        {
            return (NettoBezugIntern)MemberwiseClone();
        }
    }
}
