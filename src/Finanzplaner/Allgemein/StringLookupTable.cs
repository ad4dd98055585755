using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Merkt sich zu einem Text (z. B. einem Tarifnamen) einen Wert und speichert die Zuordnungen
    /// in einer Textdatei, eine Zeile je Eintrag: Text, Tabulator, Wert als Text.
    /// </summary>
    public sealed class StringLookupTable<T>
    {
        private readonly Dictionary<string, T> _eintraege = new Dictionary<string, T>();

        /// <summary>
        /// Ein schon vorhandener Text bekommt den neuen Wert.
        /// </summary>
        public void Insert(Pair<string, T> eintrag)
        {
            _eintraege[eintrag.First] = eintrag.Second;
        }

        /// <summary>
        /// Liefert true und setzt result, wenn der Text bekannt ist; sonst bleibt result unverändert.
        /// </summary>
        public bool Get(string key, ref T result)
        {
            T wert;
            if (key != null && _eintraege.TryGetValue(key, out wert))
            {
                result = wert;
                return true;
            }
            return false;
        }

        public void LoadFromFile(string fileName, Func<string, T> convert)
        {
            foreach (string zeile in File.ReadAllLines(fileName, TextEncodings.GetDefaultEncoding()))
            {
                int tab = zeile.LastIndexOf('\t');
                if (tab > 0)
                {
                    _eintraege[zeile.Substring(0, tab)] = convert(zeile.Substring(tab + 1));
                }
            }
        }

        public void SaveToFile(string fileName, Func<T, string> convert)
        {
            File.WriteAllLines(fileName, _eintraege.Select(e => e.Key + "\t" + convert(e.Value)), TextEncodings.GetDefaultEncoding());
        }
    }
}
