/*
 * Maps the eUnfallProgression values to their display texts and back, and turns a contract's
 * progression percentage into a variant. The static constructor reads every value's text once into
 * a dictionary. Convert(e) looks a value up there, Convert(string) searches the same dictionary by
 * text, and the instance overrides forward to these static methods.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Texte der Progressionsvarianten einer Unfallversicherung; die Texte
    /// stehen in den StringValue-Attributen der Enum-Werte.
    /// </summary>
    public sealed class UnfallProgressionConverter : EnumConverterBase<eUnfallProgression>
    {
        static readonly Dictionary<eUnfallProgression, string> texte = new Dictionary<eUnfallProgression, string>();
        static readonly List<string> liste = new List<string>();

        static UnfallProgressionConverter()
        {
            foreach (eUnfallProgression wert in Enum.GetValues(typeof(eUnfallProgression)))
            {
                string text = FastStringEnumHelper.stringValueOf(wert);
                texte[wert] = text;
                liste.Add(text);
            }
        }

        public UnfallProgressionConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eUnfallProgression)i);
        }

        public override eUnfallProgression ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eUnfallProgression e)
        {
            string text;
            // A value with no entry, such as an integer cast to the enum that names no member,
            // falls back to its ToString, e.g. "42".
            return texte.TryGetValue(e, out text) ? text : e.ToString();
        }

        public static eUnfallProgression Convert(string s)
        {
            // Linear search over the texts. When two values share a text, whichever the dictionary
            // yields first wins, and an unknown or null text gives keine.
            foreach (KeyValuePair<eUnfallProgression, string> eintrag in texte)
            {
                if (eintrag.Value == s)
                {
                    return eintrag.Key;
                }
            }
            return eUnfallProgression.keine;
        }

        /// <summary>
        /// Die Progression eines Unfallvertrags der Middleware (Prozentzahl des Tarifs, z. B. 225
        /// für 225 %) als Progressionsvariante. 0 oder weniger heißt keine Progression; eine Prozentzahl ohne eigene Variante wird
        /// <see cref="eUnfallProgression.selbst_definiert"/>.
        /// </summary>
        public static eUnfallProgression Convert(int progressionProzent)
        {
            // Example: 225 gives Variante225, 250 gives selbst_definiert, and 0 or -5 gives keine.
            if (progressionProzent <= 0)
                return eUnfallProgression.keine;

            switch (progressionProzent)
            {
                case 200: return eUnfallProgression.Variante200;
                case 225: return eUnfallProgression.Variante225;
                case 300: return eUnfallProgression.Variante300;
                case 350: return eUnfallProgression.Variante350;
                case 400: return eUnfallProgression.Variante400;
                case 500: return eUnfallProgression.Variante500;
                case 540: return eUnfallProgression.Variante540;
                case 650: return eUnfallProgression.Variante650;
                case 1000: return eUnfallProgression.Variante1000;
                default: return eUnfallProgression.selbst_definiert;
            }
        }
    }
}
