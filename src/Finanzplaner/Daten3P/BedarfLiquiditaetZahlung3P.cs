using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Einsame Zahlungen zur Liquiditätsbedarfsermittlung.
    /// </summary>
    public sealed class BedarfLiquiditaetZahlung3P
    {
        /// <summary>
        /// All four values start null. A null RelevantImRuhestand means not answered, which is
        /// distinct from false.
        /// </summary>
        private string m_Beschriftung = null;
        private double? m_BetragHeute = null;
        private bool? m_RelevantImRuhestand = null;
        private double? m_BetragRuhestand = null;

        /// <summary>
        /// Initialisiert eine neue Einsame Zahlungen zur Liquiditätsbedarfsermittlung.
        /// </summary>
        public BedarfLiquiditaetZahlung3P()
        {
        }

        /// <summary>
        /// Da es sich um Detaildaten handelt, können hier keine genaueren Angaben zum Inhalt gemacht werden.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Da es sich um Detaildaten handelt, können hier keine genaueren Angaben zum Inhalt gemacht werden.", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich)", UseForComparison = false, DatenTyp = "String")]
        public string Beschriftung
        {
            // This is the only property in these records flagged UseForComparison = false, so a
            // differing label is not counted wherever that flag is evaluated. It also has no
            // NameGUI.
            get { return m_Beschriftung; }
            set { m_Beschriftung = value; }
        }

        /// <summary>
        /// Da es sich um Detaildaten handelt, können hier keine genaueren Angaben zum Inhalt gemacht werden.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0", MaxValue = "100.000", Kommentar = "Da es sich um Detaildaten handelt, können hier keine genaueren Angaben zum Inhalt gemacht werden.", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich)", NameGUI = "Betrag heute", DatenTyp = "Double (nullbar)")]
        public double? BetragHeute
        {
            // BetragRuhestand is stored separately and is not derived from BetragHeute here. Both
            // carry a 0 to 100.000 range as metadata only.
            get { return m_BetragHeute; }
            set { m_BetragHeute = value; }
        }

        /// <summary>
        /// Da es sich um Detaildaten handelt, können hier keine genaueren Angaben zum Inhalt gemacht werden.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Da es sich um Detaildaten handelt, können hier keine genaueren Angaben zum Inhalt gemacht werden.", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich)", NameGUI = "Relevant im Ruhestand", DatenTyp = "Boolean (nullbar)")]
        public bool? RelevantImRuhestand
        {
            get { return m_RelevantImRuhestand; }
            set { m_RelevantImRuhestand = value; }
        }

        /// <summary>
        /// Da es sich um Detaildaten handelt, können hier keine genaueren Angaben zum Inhalt gemacht werden.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0", MaxValue = "100.000", Kommentar = "Da es sich um Detaildaten handelt, können hier keine genaueren Angaben zum Inhalt gemacht werden.", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich)", NameGUI = "Betrag im Ruhestand", DatenTyp = "Double (nullbar)")]
        public double? BetragRuhestand
        {
            get { return m_BetragRuhestand; }
            set { m_BetragRuhestand = value; }
        }
    }
}
