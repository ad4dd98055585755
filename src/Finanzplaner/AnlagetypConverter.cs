/*
 * Converts eAnlagetyp values to their lower-case names and back with explicit comparisons, without
 * EnumConverterBase or a shared list.
 */
using System;

namespace Finanzplaner
{
    public sealed class AnlagetypConverter
    {

        #region Konstruktoren

        public AnlagetypConverter()
        {
        }
        #endregion

        #region Public Methods

        public static string Convert(eAnlagetyp e)
        {
            switch (e)
            {
                case eAnlagetyp.britisch:
                    return "britisch";
                case eAnlagetyp.fondsgebunden:
                    return "fondsgebunden";
                case eAnlagetyp.klassisch:
                    return "klassisch";
                // Reached only by a value that is not one of the three named members, for example
                // an integer cast to eAnlagetyp.
                default:
                    throw new System.Exception("Fehler public static string Convert(eAnlagetyp e)");
            }
        }

        /// <summary>
        /// Only "britisch" and "fondsgebunden" are matched exactly. Any other text, including
        /// empty, null or "Britisch" with a capital letter, yields klassisch and never throws.
        /// </summary>
        public static eAnlagetyp Convert(string s)
        {
            if (s == "britisch")
            {
                return eAnlagetyp.britisch;
            }
            else if (s == "fondsgebunden")
            {
                return eAnlagetyp.fondsgebunden;
            }
            else
            {
                return eAnlagetyp.klassisch;
            }
        }
        #endregion
    }
}
