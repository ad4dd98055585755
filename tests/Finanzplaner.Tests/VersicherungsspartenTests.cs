using Finanzplaner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class VersicherungsspartenTests
    {
        [Fact]
        public void ProposalLinesAreTheLinesOfTheFullList()
        {
            // The short list of proposed contracts names lines of the full list under other names:
            // same value, same text, same kind.
            Assert.Equal(eVersicherungssparte.Wohngebaeudeversicherung, eVersicherungssparte.Wohngebaeude2);
            Assert.Equal("Unfallversicherung", VersicherungsspartenConverter.Convert(eVersicherungssparte.Unfall2));
            Assert.Equal(eVersicherungssparte.Undefiniert, VersicherungsspartenConverter.Convert(VersicherungsspartenConverter.Convert(eVersicherungssparte.Allgemein)));
            Assert.False(eVersicherungssparte.Allgemein.isSachversicherung());
            Assert.True(eVersicherungssparte.Risikoleben.isPersonenversicherung());

            // The two lines the proposals add are health covers of a person.
            Assert.True(eVersicherungssparte.Krankentagegeld.isPersonenversicherung());
            Assert.False(eVersicherungssparte.SGB_V_Krankenversicherung.isSachversicherung());
            Assert.Contains("Krankentagegeldversicherung", VersicherungsspartenConverter.EnumKrankenversicherungen);
        }
    }
}
