namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// One change in a version: the calculator (or "Achtung" for a warning), the text, and the
    /// editions the change is in.
    /// </summary>
    public sealed class ReleaseNotesVersionEintrag
    {
        public string Rechner { get; set; } = string.Empty;

        public string Beschreibung { get; set; } = string.Empty;

        public bool PRO { get; set; }

        public bool Standard { get; set; }

        public bool Basic { get; set; }

        /// <summary>
        /// True when every search word (lowercased by the caller) is in the calculator name or
        /// the text. An empty word matches every entry.
        /// </summary>
        public bool ContainsText(string[] woerter)
        {
            string text = (Rechner + " " + Beschreibung).ToLower();
            foreach (string wort in woerter)
            {
                if (!text.Contains(wort))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when the entry belongs to the chosen edition. An entry without any edition
        /// belongs to all.
        /// </summary>
        public bool ContainsVersion(eReleaseNotesAuswahl auswahl)
        {
            if (!PRO && !Standard && !Basic)
                return true;

            switch (auswahl)
            {
                case eReleaseNotesAuswahl.Standard:
                    return Standard;
                case eReleaseNotesAuswahl.Basic:
                    return Basic;
                default:
                    return PRO;
            }
        }

        public ReleaseNotesVersionEintrag Copy()
        {
            return (ReleaseNotesVersionEintrag)MemberwiseClone();
        }
    }
}
