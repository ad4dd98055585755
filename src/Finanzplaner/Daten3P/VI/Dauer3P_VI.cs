/*
 * Holds a duration as optional years and months and copies it to and from an Alter object.
 * ConvertToKern hands each value, with a setter lambda, to Fall_3PHelper.ConvertToKern.
 * ConvertFromKern overwrites both values on this instance.
 */
using Finanzplaner.Daten3P.VI.Konverter;
using System;

namespace Finanzplaner.Daten3P.VI
{
    public sealed class Dauer3P_VI : ISimpleConvertibleToKern<Alter>,
        ISimpleConvertibleFromKern<Alter, Dauer3P_VI>
    {
        private int? jahre;
        private int? monate;

        public Dauer3P_VI()
        {
        }

        [Fall3PProp(MaxValue = "100", Kommentar = "Ist jeweils Teil eines zusammengesetzten Wertes (erscheint nicht solo im GUI).", DatenTyp = "Int32 (nullbar)")]
        public int? Jahre { get => jahre; set => jahre = value; }

        [Fall3PProp(MaxValue = "11", Kommentar = "Ist jeweils Teil eines zusammengesetzten Wertes (erscheint nicht solo im GUI).", DatenTyp = "Int32 (nullbar)")]
        public int? Monate { get => monate; set => monate = value; }

        public void ConvertToKern(Alter alter)
        {
            // With a null target, nothing is written.
            if (alter == null)
                return;

            Fall_3PHelper.ConvertToKern(this.Jahre, i => alter.Jahre = i);
            Fall_3PHelper.ConvertToKern(this.Monate, i => alter.Monate = i);
        }

        public Dauer3P_VI ConvertFromKern(Alter alter)
        {
            // Null input returns null and leaves this instance's values unchanged.
            if (alter == null)
                return null;

            this.Jahre = alter.Jahre;
            this.Monate = alter.Monate;
            // Returns this same instance, so the caller's object now holds the copied values.
            return this;
        }

    }
}
