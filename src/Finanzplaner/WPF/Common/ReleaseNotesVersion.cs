using System;
using System.Collections.Generic;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// One version of the release notes with its entries.
    /// </summary>
    public sealed class ReleaseNotesVersion
    {
        public ReleaseNotesVersion(string version, DateTime datum)
        {
            Version = version;
            Datum = datum;
            Eintraege = new List<ReleaseNotesVersionEintrag>();
        }

        public string Version { get; set; }

        /// <summary>
        /// DateTime.MinValue when the file gives no date.
        /// </summary>
        public DateTime Datum { get; set; }

        public List<ReleaseNotesVersionEintrag> Eintraege { get; set; }

        /// <summary>
        /// The heading of the version in the document and in the version selector.
        /// </summary>
        public string VersionText
        {
            get
            {
                if (Datum == DateTime.MinValue)
                    return "Version " + Version;
                return "Version " + Version + " vom " + Datum.ToString("dd.MM.yyyy");
            }
        }

        public override string ToString()
        {
            return VersionText;
        }
    }
}
