using System;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Angaben zu einem Ziel des Kunden. Alle Felder sind nullbar, damit "nicht geliefert" von
    /// false, 0 oder einem Standarddatum unterscheidbar bleibt. Die Übertragung in den Kern und
    /// zurück übernimmt <see cref="Ziele3P_V3"/>.
    /// </summary>
    public sealed class ZielDetails3P_V3
    {
        /// <summary>
        /// Ist das Ziel gewählt?
        /// </summary>
        [Fall3PProp(NameGUI = "Aktiv", DatenTyp = "Boolean (nullbar)", Kommentar = "Gibt an, ob das Ziel gewählt ist.")]
        public Boolean? Aktiv { get; set; }

        /// <summary>
        /// Der Rang (die Priorität) des Ziels.
        /// </summary>
        [Fall3PProp(NameGUI = "Rang", DatenTyp = "Int32 (nullbar)", Kommentar = "Der Rang (die Priorität) des Ziels.")]
        public Int32? Rang { get; set; }

        /// <summary>
        /// Der Zeitpunkt, zu dem das Ziel erreicht sein soll.
        /// </summary>
        [Fall3PProp(NameGUI = "Zeitpunkt", DatenTyp = "DateTime (nullbar)", Kommentar = "Der Zeitpunkt, zu dem das Ziel erreicht sein soll.")]
        public DateTime? Zeitpunkt { get; set; }

        /// <summary>
        /// Der Kaufpreis (in €), z. B. für das Ziel Wohnen im Eigenheim.
        /// </summary>
        [Fall3PProp(NameGUI = "Kaufpreis", DatenTyp = "Double (nullbar)", Kommentar = "Der Kaufpreis (in €).")]
        public Double? Kaufpreis { get; set; }

        /// <summary>
        /// Bemerkungen zum Ziel.
        /// </summary>
        [Fall3PProp(NameGUI = "Bemerkungen", DatenTyp = "String", Kommentar = "Bemerkungen zum Ziel.")]
        public String Bemerkungen { get; set; }
    }
}
