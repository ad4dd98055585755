/*
 * Writes values to a temporary INI file and reads them back through a second instance, which shows
 * that the values really reach the file and are not just kept in memory. The test checks
 * overwriting, several sections, reading names without regard to case, and reads of keys or
 * sections that were never written.
 */
using System;
using System.IO;
using Xunit;

namespace Finanzplaner.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void WertWirdGeschriebenUndGelesen()
        {
            string pfad = Path.Combine(Path.GetTempPath(), "lizenz-" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                var ini = new IniFile(pfad);
                // A key in a file that does not exist yet reads as an empty result, without an
                // error.
                Assert.Equal("", ini.IniReadValue("Main", "RegKeyNeu"));

                ini.IniWriteValue("Main", "RegKeyNeu", "ABC-123");
                ini.IniWriteValue("Pro", "RegKeyNeu", "PRO-1");
                ini.IniWriteValue("Main", "GlobalOptions", "true");
                // Writing the same key again replaces its value rather than adding a second entry.
                ini.IniWriteValue("Main", "RegKeyNeu", "ABC-456");

                var neu = new IniFile(pfad);
                // Section and key are given in lower case here, so lookups ignore case.
                Assert.Equal("ABC-456", neu.IniReadValue("main", "regkeyneu"));
                Assert.Equal("true", neu.IniReadValue("Main", "GlobalOptions"));
                Assert.Equal("PRO-1", neu.IniReadValue("Pro", "RegKeyNeu"));
                Assert.Equal("", neu.IniReadValue("Standard", "RegKeyNeu"));
            }
            finally
            {
                File.Delete(pfad);
            }
        }
    }
}
