using Finanzplaner.Kundenverwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    public class RentenStaffelTests
    {
        [Fact]
        public void BuPensionFollowsTheStepAtOrBelowTheDegree()
        {
            var eubu = new LeistungenEUBU();
            // Without a scale the whole pension is paid (the BU calculator multiplies by it).
            Assert.Equal(100.0, eubu.GetWertNachStaffel(50), 6);

            // 25 % to 49 % pays half, from 50 % the full pension; below 25 % nothing.
            eubu.Staffel.Add(new RentenStaffelEintrag { InvaliditaetsgradAb = 50, LeistungProzent = 100 });
            eubu.Staffel.Add(new RentenStaffelEintrag { InvaliditaetsgradAb = 25, LeistungProzent = 50 });
            Assert.Equal(0.0, eubu.GetWertNachStaffel(24.9), 6);
            Assert.Equal(50.0, eubu.GetWertNachStaffel(25), 6);
            Assert.Equal(50.0, eubu.GetWertNachStaffel(49), 6);
            Assert.Equal(100.0, eubu.GetWertNachStaffel(80), 6);

            // A copied contract owns its scale.
            LeistungenEUBU kopie = eubu.DeepCopy();
            kopie.Staffel[0].LeistungProzent = 70;
            Assert.Equal(100.0, eubu.GetWertNachStaffel(80), 6);
            Assert.Equal(70.0, kopie.GetWertNachStaffel(80), 6);
        }
    }
}
