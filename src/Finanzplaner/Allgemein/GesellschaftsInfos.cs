/*
 * Describes one insurer or pension body with its address, logo, sector list and search text. It
 * offers three checks: a word search against the name, a substring filter against the stored
 * filter text, and an exact sector lookup. Instances compare by name, so a list of them can be
 * sorted directly.
 */
namespace Finanzplaner.Allgemein
{
    using System.Collections.Generic;
    using System.Linq;

    public sealed class GesellschaftsInfos : System.IComparable
    {
        public string Name { get; set; }
        public string Logo { get; set; }

        /// <summary>
        /// Lowercases the query, splits it on single spaces and succeeds only when every word
        /// occurs in the lowercased name; e.g. "aachener münch" matches "Aachener Münchener". An
        /// empty query fails, and the empty words left by double spaces always match.
        /// </summary>
        public bool isValid(string suchstring)
        {
            if (string.IsNullOrEmpty(suchstring))
            {
                return false;
            }

            suchstring = suchstring.ToLower();
            string[] suchworte = suchstring.Split(' ');
            string pSearchname = this.Name.ToLower();
            foreach (string suchwort in suchworte)
            {
                if (!pSearchname.Contains(suchwort))
                {
                    // if any word is missing, the search failed
                    return false;
                }
            }
            return true;
        }

        public string PLZ { get; set; }

        public string Ort { get; set; }

        public string Strasse { get; set; }

        public string Webseite { get; set; }

        public string Telefon { get; set; }

        public string EMail { get; set; }

        public string filtertext { get; set; }

        public eGesellschaftsInfoTyp GesellschaftsInfoTyp { get; set; } = eGesellschaftsInfoTyp.Altersvorsorge;

        // Liste von Sparten
        public List<string> Sparten { get; set; } = new List<string>();

        /// <summary>
        /// A null filter passes everything; otherwise each entry must be a case-sensitive substring
        /// of filtertext, so an empty array also passes.
        /// </summary>
        public bool Contains(string[] filter)
        {
            if (filter == null)
            {
                return true;
            }

            foreach (string found in filter)
            {
                if (!this.filtertext.Contains(found))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Exact, case-sensitive match against the sector list; an empty list gives false.
        /// </summary>
        public bool IsSparte(string findstring)
        {
            return Sparten != null && Sparten.Count > 0 && Sparten.Any(x => x == findstring);
        }

        #region IComparable Members

        /// <summary>
        /// Ordinal comparison by Name, so uppercase sorts before lowercase and umlauts sort after
        /// plain letters.
        /// </summary>
        int System.IComparable.CompareTo(object other)
        {
            GesellschaftsInfos o = (GesellschaftsInfos)other;
            return string.CompareOrdinal(this.Name, o.Name);
        }

        #endregion IComparable Members
    }
}
