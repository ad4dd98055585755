using System;
using System.IO;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class LebenserwartungTests
    {
        [Fact]
        public void UnisexLebenserwartungAusDerSterbetafel()
        {
            // Alter 0: niemand stirbt, Alter 1: die Hälfte, Alter 2: alle.
            Lebenserwartung.SetzeTafel(eSterbetafeln.Unisex, new StringReader("Alter;Mann;Frau\n0;0;0\n1;0.5;0.5\n2;1;1\n"));

            // Mit 1 Jahr: 0,5 Jahre erwartetes Überleben ganzer Jahre plus ein halbes Jahr = Alter 2.
            AlterErgebnis mitEins = Rechengroessen.ErmittleLebenserwartungUnisex(new DateTime(2000, 1, 1), new DateTime(2001, 1, 1));
            Assert.Equal(24, mitEins.MonateGesamt);
            // Mit 1,5 Jahren: halb zwischen Alter 2 (mit 1) und 2,5 (mit 2).
            AlterErgebnis mitEinsHalb = Rechengroessen.ErmittleLebenserwartungUnisex(new DateTime(2000, 1, 1), new DateTime(2001, 7, 1));
            Assert.Equal(27, mitEinsHalb.MonateGesamt);
        }

        [Fact]
        public void TafelOhneWerteRechnetNicht()
        {
            // Die ausgelieferte Sterbetafel 2016/2018 enthält nur die Kopfzeile.
            Assert.Throws<InvalidOperationException>(() =>
                Lebenserwartung.ErmittleLebenserwartung(eSterbetafeln.Stat20162018, false, new DateTime(1970, 1, 1), new DateTime(2025, 1, 1)));
        }

        [Fact]
        public void TafelMitLueckeImAlterWirdAbgelehnt()
        {
            Assert.Throws<FormatException>(() => Lebenserwartung.LeseTafel(new StringReader("0;0.1;0.1\n2;0.2;0.2\n")));
        }
    }
}
