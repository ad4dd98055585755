using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The inflation calculator: the consumer price index built from the yearly rates since 1962
    /// (Rechengroessen.Inflationsrate) and the averages over the last years.
    /// </summary>
    public class InflationsrechnerTests
    {
        [Fact]
        public void PreisindexUndDurchschnittAusDenJahresraten()
        {
            var rechner = new Inflationsrechner();

            // 1962 is the base (100); 1963 rose by 3.2 %, 1964 by 2.1 %.
            Assert.Equal(100.0, rechner.GetVerbraucherPreisIndex_Kumuliert(1962), 10);
            Assert.Equal(103.2, rechner.GetVerbraucherPreisIndex_Kumuliert(1963), 10);
            Assert.Equal(103.2 * 1.021, rechner.GetVerbraucherPreisIndex_Kumuliert(1964), 10);
            Assert.Equal(100.0 / 1.032, rechner.GetVerbraucherPreisIndex_Abgezinst(1963), 10);
            Assert.Equal(6.9, rechner.GetInflationsrate(2022));
            // Average of the last 15 rates (2009 to 2023): 30.2 / 15.
            Assert.Equal(30.2 / 15, rechner.Ergebnis.Wert15, 10);
        }
    }
}
