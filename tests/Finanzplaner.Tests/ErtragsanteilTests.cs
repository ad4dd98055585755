using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Ertragsanteil of temporary annuities (§ 55 Abs. 2 EStDV), which the Günstigerprüfung takes
    /// off private disability and basic-ability pensions by their term.
    /// </summary>
    public class ErtragsanteilTests
    {
        [Fact]
        public void ZeitrenteNachLaufzeit()
        {
            Assert.Equal(0, Rechengroessen.lju(1));
            Assert.Equal(4, Rechengroessen.lju(4));
            // The calculator's own hint: a term of 10 years gives 12 %.
            Assert.Equal(12, Rechengroessen.lju(10));
            Assert.Equal(16, Rechengroessen.lju(14));
            Assert.Equal(16, Rechengroessen.lju(15));
            Assert.Equal(59, Rechengroessen.lju(79));
            // From 80 years the life-annuity table applies.
            Assert.Equal(Rechengroessen.ljx(0), Rechengroessen.lju(80));
        }
    }
}
