/*
 * Converts the planner's enums for salutation, tax class and federal state into the integer IDs
 * that evtatia expects, through extension methods that callers invoke directly on the enum values.
 * Each method is a self-contained switch with no shared state. Only the listed enum members are
 * mapped, and every other value throws an ArgumentException.
 */
using Finanzplaner;
using System;


namespace Evtatia
{
    public static class EvtatiaExtensionMethods
    {
        /// <summary>
        /// ToEvtatia is overloaded for all three enums, and C# chooses the overload by the
        /// receiver's type. For salutations, Herr gives 3 and Frau gives 4. Any other member, or an
        /// undefined value cast into eAnrede, reaches the default branch and throws, so adding an
        /// enum member needs a new case here.
        /// </summary>
        public static int ToEvtatia(this eAnrede anrede)
        {
            switch (anrede)
            {
                // Herr
                case eAnrede.Herr:
                    return 3;
                // Frau
                case eAnrede.Frau:
                    return 4;
                default:
                    throw new ArgumentException("Fehler bei der Umwandlung von eAnrede in die entsprechende Anrede-ID von evtatia.");
            }
        }


        /// <summary>
        /// This is kept apart from ToEvtatia because the same salutation maps to different numbers.
        /// Herr gives 3 there but 0 here, so a caller must pick the method that matches the target
        /// field, or the wrong ID is sent without any error.
        /// </summary>
        public static int ToEvtatiaGeschlecht(this eAnrede anrede)
        {
            switch (anrede)
            {
                // männlich
                case eAnrede.Herr:
                    return 0;
                // weiblich
                case eAnrede.Frau:
                    return 1;
                default:
                    throw new ArgumentException("Fehler bei der Umwandlung von eAnrede in die entsprechende Geschlechts-ID von evtatia.");
            }
        }


        /// <summary>
        /// Each case returns the class's numeral, so Vier gives 4. The result is spelled out per
        /// case and never taken from the enum's underlying value, so reordering or renumbering
        /// eSteuerklasse leaves the IDs unchanged.
        /// </summary>
        public static int ToEvtatia(this eSteuerklasse steuerklasse)
        {
            switch (steuerklasse)
            {
                // I
                case eSteuerklasse.Eins:
                    return 1;
                // II
                case eSteuerklasse.Zwei:
                    return 2;
                // III
                case eSteuerklasse.Drei:
                    return 3;
                // IV
                case eSteuerklasse.Vier:
                    return 4;
                // V
                case eSteuerklasse.Fuenf:
                    return 5;
                // VI
                case eSteuerklasse.Sechs:
                    return 6;
                default:
                    throw new ArgumentException("Fehler bei der Umwandlung von eSteuerklasse in die entsprechende Steuerklassen-ID von evtatia.");
            }
        }


        /// <summary>
        /// The IDs follow the alphabetical order listed below, not the enum's declaration order,
        /// which is why each state has an explicit case.
        /// </summary>
        public static int ToEvtatia(this eBundesland bundesland)
        {
            // Die Bundesländer kommen in den BCIs von Evtatia in der folgenden Reihenfolge vor:
            // 1) Baden-Württemberg
            // 2) Bayern
            // 3) Berlin
            // 4) Brandenburg
            // 5) Bremen
            // 6) Hamburg
            // 7) Hessen
            // 8) Mecklenburg-Vorpommern
            // 9) Niedersachsen
            // 10) Nordrhein-Westfalen
            // 11) Rheinland-Pfalz
            // 12) Saarland
            // 13) Sachsen
            // 14) Sachsen-Anhalt
            // 15) Schleswig-Holstein
            // 16) Thüringen

            switch (bundesland)
            {
                // Baden-Württemberg
                case eBundesland.BadenWuerttemberg:
                    return 1;
                // Bayern
                case eBundesland.Bayern:
                    return 2;
                // Berlin (West und Ost)
                case eBundesland.BerlinWest:
                case eBundesland.BerlinOst:
                    return 3;
                // Brandenburg
                case eBundesland.Brandenburg:
                    return 4;
                // Bremen
                case eBundesland.Bremen:
                    return 5;
                // Hamburg
                case eBundesland.Hamburg:
                    return 6;
                // Hessen
                case eBundesland.Hessen:
                    return 7;
                // Mecklenburg-Vorpommern
                case eBundesland.MecklenburgVorpommern:
                    return 8;
                // Niedersachsen
                case eBundesland.Niedersachsen:
                    return 9;
                // Nordrhein-Westfalen
                case eBundesland.NordrheinWestfalen:
                    return 10;
                // Rheinland-Pfalz
                case eBundesland.RheinlandPfalz:
                    return 11;
                // Saarland
                case eBundesland.Saarland:
                    return 12;
                // Sachsen
                case eBundesland.Sachsen:
                    return 13;
                // Sachsen-Anhalt
                case eBundesland.SachsenAnhalt:
                    return 14;
                // Schleswig-Holstein
                case eBundesland.SchleswigHolstein:
                    return 15;
                // Thüringen
                case eBundesland.Thueringen:
                    return 16;
                // Any eBundesland member without a case above, or an out-of-range cast value, ends
                // here with an ArgumentException instead of a default ID.
                default:
                    throw new ArgumentException("Fehler bei der Umwandlung von eBundesland in die entsprechende Bundesland-ID von evtatia.");
            }
        }
    }
}
