using Finanzplaner.Allgemein;
using Xunit;

namespace Finanzplaner.Tests
{
    public class AnonymisierungTests
    {
        [Fact]
        public void AnonymousStringHidesLettersAndDigitsButKeepsLayout()
        {
            Assert.Equal("Xxx Xxxxxxxxxx, 11111 Xxxxxxx", StringHelper.GetAnonymousString("Max Mustermann, 80331 München".Replace("ü", "u")));
            Assert.Equal("<b>Xxxxx 11</b>", StringHelper.GetAnonymousHTMLString("<b>Haupt 12</b>"));
        }
    }
}
