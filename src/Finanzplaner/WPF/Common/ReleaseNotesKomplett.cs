using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// All versions of the release notes, read from Daten\Release_Notes.txt beside the exe.
    /// The file is plain UTF-8 text, one line each:
    ///   "Version 11.2.0 vom 01.12.2026"               starts a version (the date may be left off);
    ///   "Rechner\tEditionen\tBeschreibung"             one entry of the version above it, where
    ///                                                 Editionen holds the letters P (PROfessional),
    ///                                                 S (Standard) and B (Basic) of the editions
    ///                                                 the change is in, or nothing for all.
    /// Lines before the first version, blank lines and lines without a tab are skipped.
    /// </summary>
    public sealed class ReleaseNotesKomplett
    {
        const string VersionKennung = "Version ";
        const string DatumKennung = " vom ";

        public ReleaseNotesKomplett()
        {
            Versionen = new List<ReleaseNotesVersion>();
        }

        /// <summary>
        /// The versions in the order of the file (newest first, as the file is written).
        /// </summary>
        public List<ReleaseNotesVersion> Versionen { get; set; }

        /// <summary>
        /// Replaces the versions by those of the file. A missing file leaves the list empty, so
        /// the window shows "Keine Übereinstimmung gefunden!" instead of failing.
        /// </summary>
        public void ReadFile(string dateiname)
        {
            Versionen.Clear();

            if (!File.Exists(dateiname))
                return;

            ReleaseNotesVersion aktuelle = null;
            foreach (string zeile in File.ReadAllLines(dateiname, Encoding.UTF8))
            {
                if (zeile.StartsWith(VersionKennung, StringComparison.OrdinalIgnoreCase))
                {
                    aktuelle = LeseVersion(zeile.Substring(VersionKennung.Length).Trim());
                    Versionen.Add(aktuelle);
                    continue;
                }

                string[] spalten = zeile.Split('\t');
                if ((aktuelle == null) || (spalten.Length < 3))
                    continue;

                string editionen = spalten[1].ToUpperInvariant();
                ReleaseNotesVersionEintrag eintrag = new ReleaseNotesVersionEintrag();
                eintrag.Rechner = spalten[0].Trim();
                eintrag.PRO = editionen.Contains("P");
                eintrag.Standard = editionen.Contains("S");
                eintrag.Basic = editionen.Contains("B");
                // A tab inside the description belongs to the description.
                eintrag.Beschreibung = string.Join("\t", spalten, 2, spalten.Length - 2).Trim();
                aktuelle.Eintraege.Add(eintrag);
            }
        }

        static ReleaseNotesVersion LeseVersion(string text)
        {
            int pos = text.IndexOf(DatumKennung, StringComparison.OrdinalIgnoreCase);
            if (pos < 0)
                return new ReleaseNotesVersion(text, DateTime.MinValue);

            DateTime datum;
            DateTime.TryParseExact(text.Substring(pos + DatumKennung.Length).Trim(), "dd.MM.yyyy",
                CultureInfo.InvariantCulture, DateTimeStyles.None, out datum);
            return new ReleaseNotesVersion(text.Substring(0, pos).Trim(), datum);
        }
    }
}
