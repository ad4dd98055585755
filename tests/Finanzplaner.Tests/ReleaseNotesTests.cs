using System;
using System.IO;
using System.Linq;
using System.Text;
using Finanzplaner;
using Finanzplaner.WPF.Common;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The release-notes window's data: Daten\Release_Notes.txt read into versions and entries,
    /// and the edition and search-word rules its filter uses.
    /// </summary>
    public class ReleaseNotesTests
    {
        [Fact]
        public void FileGivesVersionsWithTheirEntriesFilteredByEditionAndSearchWords()
        {
            string datei = Path.GetTempFileName();
            File.WriteAllText(datei,
                "Finanzplaner Software - Release-Notes\r\n" +
                "\r\n" +
                "Version 11.2.0 vom 01.12.2026\r\n" +
                "Gehaltsrechner\tPS\tBeitragsbemessungsgrenzen 2027\r\n" +
                "Achtung\t\tBitte die Optionen neu speichern\r\n" +
                "Version 11.1.0\r\n" +
                "Kostenrechner\tP\tNeue Kostenart\tmit Tabulator\r\n", Encoding.UTF8);
            try
            {
                ReleaseNotesKomplett notes = new ReleaseNotesKomplett();
                notes.ReadFile(datei);

                Assert.Equal(new[] { "Version 11.2.0 vom 01.12.2026", "Version 11.1.0" }, notes.Versionen.Select(v => v.VersionText));
                ReleaseNotesVersionEintrag gehalt = notes.Versionen[0].Eintraege[0];
                Assert.Equal("Gehaltsrechner", gehalt.Rechner);
                Assert.Equal("Beitragsbemessungsgrenzen 2027", gehalt.Beschreibung);
                Assert.Equal("Neue Kostenart\tmit Tabulator", notes.Versionen[1].Eintraege[0].Beschreibung);

                // Edition: an entry lists the editions it is in; one without any is in all.
                Assert.True(gehalt.ContainsVersion(eReleaseNotesAuswahl.Standard));
                Assert.False(gehalt.ContainsVersion(eReleaseNotesAuswahl.Basic));
                Assert.True(notes.Versionen[0].Eintraege[1].ContainsVersion(eReleaseNotesAuswahl.Basic));

                // Search words: every word must occur, in the name or the text; "" matches all.
                Assert.True(gehalt.ContainsText(new[] { "gehalt", "2027" }));
                Assert.False(gehalt.ContainsText(new[] { "gehalt", "2028" }));
                Assert.True(gehalt.ContainsText(new[] { "" }));
            }
            finally
            {
                File.Delete(datei);
            }
        }

        [Fact]
        public void MissingFileLeavesNoVersionsInsteadOfFailing()
        {
            ReleaseNotesKomplett notes = new ReleaseNotesKomplett();
            notes.ReadFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Release_Notes.txt"));
            Assert.Empty(notes.Versionen);
        }
    }
}
