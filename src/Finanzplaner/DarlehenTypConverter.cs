using System;
using System.Collections.Generic;

/// <summary>
///   Die Datei beinhaltet eine Konverterklasse.
///   Hier können Objekte in Text und umgekehrt konvertiert werden.
/// </summary>

namespace Finanzplaner
{
    /// <summary>
    ///     Diese Klasse konvertiert Darlehenstypen zwischen Text (Bsp.: XML) und Klasse.
    /// </summary>
	public sealed class DarlehenTypConverter : Allgemein.EnumConverterBase<eDarlehenTyp>
    {
        private static List<String> lEnumText;

        static DarlehenTypConverter()
        {
            // Convert(eDarlehenTyp) indexes this list by the enum's integer value. That works only
            // if the values run 0, 1, 2, ... without gaps, because Enum.GetValues returns them
            // sorted by value.
            lEnumText = new List<String>();
            dynamic liste = Enum.GetValues(typeof(eDarlehenTyp));
            for (int i = 0; i <= liste.GetUpperBound(0); i++)
            {
                lEnumText.Add(Allgemein.FastStringEnumHelper.stringValueOf(liste[i]));
            }
        }

        public DarlehenTypConverter()
        {

        }

        /// <summary>
        ///     Wandelt (konvertiert) den Wert zu einem Text um (z.B. für XML).
        /// </summary>
        /// <param name="i">Wert des Objektes der Klasse</param>
        /// <returns>Darstellung als Zeichenkette</returns>
        public override string ConvertFromBase(int i)
        {
            // There is no range check. An int outside the list's bounds throws
            // ArgumentOutOfRangeException from the list indexer.
            return Convert((eDarlehenTyp)i);
        }

        /// <summary>
        ///     Wandelt (konvertiert) den Text (z.B. XML) zu einem Wert.
        /// </summary>
        /// <param name="s">Darstellung als Zeichenkette</param>
        /// <returns>Wert des Objektes der Klasse</returns>
        public override eDarlehenTyp ConvertFromBase(string s)
        {
            return Convert(s);
        }

        /// <summary>
        /// Gibt eine Liste aller Objekte dieses Enums zurück.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                // A new list is built on every read, in fixed order, so callers may change it
                // without affecting other readers.
                var EnumItems = new List<string>();
                EnumItems.Add(Convert(eDarlehenTyp.keineAngabe));
                EnumItems.Add(Convert(eDarlehenTyp.ImmobilienDarlehen));
                EnumItems.Add(Convert(eDarlehenTyp.Konsumentenkredit));
                EnumItems.Add(Convert(eDarlehenTyp.SonstigesDarlehen));

                return EnumItems;
            }
        }

        /// <summary>
        /// Wandelt eine Ganzzahl in einen zugehörigen Text um.
        /// </summary>
        /// <param name="e">Zahlenwert des zugehörigen Textes</param>
        /// <returns>Text zum Zahlenwert</returns>
        public static string Convert(eDarlehenTyp e)
        {
            return lEnumText[(int)e];
        }
        /// <summary>
        /// Wandelt einen Text in eine Zahl um.
        /// </summary>
        /// <param name="s">Darstellung als Zeichenkette</param>
        /// <returns>Wert des Objektes der Klasse</returns>
        public static eDarlehenTyp Convert(string s)
        {
            // These two texts are matched before the table lookup, so they are accepted as input
            // alongside the texts in lEnumText.
            if (s == "Immobilien Darlehen")
            {
                return eDarlehenTyp.ImmobilienDarlehen;
            }
            if (s == "Sonstiger Kredit")
            {
                return eDarlehenTyp.SonstigesDarlehen;
            }
            
            return (eDarlehenTyp)Allgemein.FastStringEnumHelper.StringtoEnum(s, lEnumText);
        }
    }
}
