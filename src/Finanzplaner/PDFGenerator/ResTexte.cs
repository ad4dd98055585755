using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// The German labels of Res, by key; an unknown key is returned as it stands, so a missing
    /// text shows in the print instead of failing it.
    /// </summary>
    internal sealed class ResTexte
    {
        private readonly Dictionary<string, string> _texte = new Dictionary<string, string>
        {
            { "o1_Versorgungswunsch", "Versorgungswunsch" },
            { "monatlicher_Bedarf", "monatlicher Bedarf" },
            { "erfordlicheKaufkraftProzent", "erforderliche Kaufkraft Partner" },
            { "Teuerungsrate", "Teuerungsrate p. a." },
            { "GewilnschteKaufkraft", "gewünschte Kaufkraft" },
            { "Entnahmedynamik", "Entnahmedynamik p. a." },
        };

        internal string Str(string key)
        {
            string text;
            return _texte.TryGetValue(key, out text) ? text : key;
        }
    }
}
