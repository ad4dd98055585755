/*
 * Converts a duration given as years plus months to and from the Alter object. ConvertToKern
 * passes each nullable part to Fall_3PHelper.ConvertToKern with a setter, while ConvertFromKern
 * copies both parts over directly.
 */
using Finanzplaner.Daten3P.V3.Konverter;
using Finanzplaner.Kundenverwaltung;
using System;
using System.Xml.Serialization;

namespace Finanzplaner.Daten3P.V3
{
    public sealed class Dauer3P_V3 : ISimpleConvertibleToKern<Alter>,
                                     ISimpleConvertibleFromKern<
                                                   Alter,
                                                   Dauer3P_V3>
    {
        /// <summary>
        /// The limit of 100 years and the limit of 11 months below appear only in the attributes;
        /// no code in this class enforces them.
        /// </summary>
        [Fall3PPropAttribute(MaxValue = "100",
                             Kommentar = "Ist jeweils Teil eines zusammengesetzten Wertes (erscheint nicht solo im GUI).",
                             DatenTyp = "Int32 (nullbar)")]
        public int? Jahre { get; set; } = null;
        [Fall3PPropAttribute(MaxValue = "11",
                             Kommentar = "Ist jeweils Teil eines zusammengesetzten Wertes (erscheint nicht solo im GUI).",
                             DatenTyp = "Int32 (nullbar)")]
        public int? Monate { get; set; } = null;
        public Dauer3P_V3() { }
        /// <summary>
        /// A null Alter is ignored and nothing is written.
        /// </summary>
        public void ConvertToKern(Alter alter)
        {
            if (alter == null) { return; }
            Fall_3PHelper.ConvertToKern(Jahre, (A) => alter.Jahre = A);
            Fall_3PHelper.ConvertToKern(Monate, (A) => alter.Monate = A);
        }
        /// <summary>
        /// Returns null for a null Alter; otherwise it overwrites both parts on this instance and
        /// returns it.
        /// </summary>
        public Dauer3P_V3 ConvertFromKern(Alter alter)
        {
            if (alter == null) { return null; }
            Jahre = alter.Jahre;
            Monate = alter.Monate;
            return this;
        }
    }
}
