using System.Linq;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Old-age provision protected from seizure by § 851c Abs. 2 ZPO (version from 1 December
    /// 2021): 6,000 € a year from 18 to 27, 7,000 € a year from 28 to 67, at most 340,000 €.
    /// </summary>
    public class PfaendungsschutzTests
    {
        [Fact]
        public void SchonvermoegenNachLebensalter()
        {
            PfaendungsschutzRenten rechner = new PfaendungsschutzRenten();

            Assert.Equal(50, rechner.Liste.Count);
            Assert.Equal(6000, rechner.Liste.Single(d => d.Alter == 18).Schonvermoegen);
            Assert.Equal(60000, rechner.Liste.Single(d => d.Alter == 27).Schonvermoegen);
            Assert.Equal(67000, rechner.Liste.Single(d => d.Alter == 28).Schonvermoegen);
            Assert.Equal(340000, rechner.Liste.Single(d => d.Alter == 67).Schonvermoegen);
            Assert.Equal(rechner.Liste.Count, rechner.Diagrammdaten.BarSequences.Single().EntriesList.Count);
        }
    }
}
