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
            return texte.TryGetValue(e, out text) ? text : e.ToString();
        }

        public static eUnfallProgression Convert(string s)
        {
            foreach (KeyValuePair<eUnfallProgression, string> eintrag in texte)
            {
                if (eintrag.Value == s)
                {
                    return eintrag.Key;
                }
            }
            return eUnfallProgression.keine;
        }
    }
}
