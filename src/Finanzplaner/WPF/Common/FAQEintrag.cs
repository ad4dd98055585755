/*
 * Holds one FAQ entry (file name, title, keywords, a calculator reference, and the content with
 * and without markup) and offers copying, ordering by title and a search test. ContainsText
 * decides whether the entry matches a search by requiring every search term to occur in
 * InhaltPlain. StripTagsCharArray turns markup into plain text by dropping everything between
 * angle brackets.
 */
using System;
using System.Text.RegularExpressions;

namespace Finanzplaner.WPF.Common
{
    public sealed class FAQEintrag : IComparable
    {
        public FAQEintrag()
        {
        }

        public string Dateiname { get; set; }
        public string Titel { get; set; }
        public string KeyWords { get; set; }
        public string Rechner { get; set; }

        /// <summary>
        /// Collapsed when Rechner is null or empty, otherwise Visible, so the calculator element is
        /// shown only for entries that name one.
        /// </summary>
        public eVisibility ZeigeRechner
        {
            get
            {
                return string.IsNullOrEmpty(Rechner) ? eVisibility.Collapsed : eVisibility.Visible;
            }
        }

        public string Inhalt { get; set; }
        public string InhaltPlain { get; set; }

        /// <summary>
        /// Builds a new entry with all six stored properties assigned; ZeigeRechner needs no copy
        /// because it is derived from Rechner.
        /// </summary>
        public FAQEintrag Copy()
        {
            return new FAQEintrag()
            {
                Dateiname = this.Dateiname,
                Titel = this.Titel,
                KeyWords = this.KeyWords,
                Inhalt = this.Inhalt,
                InhaltPlain = this.InhaltPlain,
                Rechner = this.Rechner
            };
        }

        /// <summary>
        /// Orders entries by Titel using string.Compare, which is culture-sensitive and sorts null
        /// before any string. other must be a FAQEintrag, or the cast throws InvalidCastException.
        /// </summary>
        int IComparable.CompareTo(object other)
        {
            FAQEintrag a = (FAQEintrag)other;
            return string.Compare(this.Titel, a.Titel);
        }

        /// <summary>
        /// An empty array or a single empty string matches everything. Otherwise each term is
        /// passed through FilterHelper.FormatSuchstring and must occur in InhaltPlain. The first
        /// missing term returns false, so the terms combine with AND.
        /// </summary>
        internal bool ContainsText(string[] filtertexte)
        {
            int UpperBound = filtertexte.GetUpperBound(0);
            if (UpperBound == -1)
            {
                return true;
            }
            if (UpperBound == 0 && filtertexte[0] == "")
            {
                return true;
            }
            for (int i = 0; i <= UpperBound; i++)
            {
                string text = FilterHelper.FormatSuchstring(filtertexte[i]);
                if (this.InhaltPlain.Contains(text) == false)
                {
                    return false;
                }
            }
            return true;
        }

        private int Matches(string input, string pattern, bool IgnoreCase)
        {
            return Regex.Matches(input.Replace(" ", ""), pattern.Replace(" ", ""), IgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None).Count;
        }

        /// <summary>
        /// Copies only the characters outside angle brackets; '&lt;' and '&gt;' are dropped
        /// themselves and switch the state. For example, "&lt;b&gt;Zins&lt;/b&gt; 5%" becomes "Zins
        /// 5%". The output is never longer than the input, so a buffer of source.Length is enough.
        /// </summary>
        internal string StripTagsCharArray(string source)
        {
            char[] array = new char[source.Length];
            int arrayIndex = 0;
            bool inside = false;

            for (int i = 0; i < source.Length; i++)
            {
                char let = source[i];
                if (let == '<')
                {
                    inside = true;
                    continue;
                }
                if (let == '>')
                {
                    inside = false;
                    continue;
                }
                if (!inside)
                {
                    array[arrayIndex] = let;
                    arrayIndex++;
                }
            }
            return new string(array, 0, arrayIndex);
        }
    }
}
