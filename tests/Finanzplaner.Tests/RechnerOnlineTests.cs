using System;
using Finanzplaner.RechnerOnline;
using Xunit;

namespace Finanzplaner.Tests
{
    public class RechnerOnlineTests
    {
        [Fact]
        public void MietenWerdenBisZumRentenbeginnMit67HochgerechnetUndSteigenJaehrlich()
        {
            // 65 years at the prognosis date: two full years to 67; the rent rises 2 % after each year.
            double summe = HochrechnungMiete.BerechneHochrechnungMieten(new DateTime(2025, 1, 1), new DateTime(1960, 1, 1), 1000, 2);
            Assert.Equal(12000 + 12240, summe, 6);

            // From 67 on no rent is projected.
            Assert.Equal(0, HochrechnungMiete.BerechneHochrechnungMieten(new DateTime(2025, 1, 1), new DateTime(1950, 1, 1), 1000, 2));
        }
    }
}
