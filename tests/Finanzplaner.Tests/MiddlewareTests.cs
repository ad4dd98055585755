using Finanzplaner.Schnittstellen.Middleware;
using Xunit;
using MwBerufsgruppe = MiddlewareModel.Stammdaten.eBerufsgruppe;

namespace Finanzplaner.Tests
{
    public class MiddlewareTests
    {
        /// <summary>
        /// The first use of MiddlewareHelper builds its contract-type table; a contract type listed
        /// twice there makes every mapping fail. A civil servant's status travels separately.
        /// </summary>
        [Fact]
        public void BerufsgruppeDerMiddlewareWirdMitBeamtenstatusUebernommen()
        {
            Assert.Equal(eBerufsgruppe.Beamter, MiddlewareHelper.Convert(MwBerufsgruppe.BeamterAufProbe, out eBeamtenStatus? status));
            Assert.Equal(eBeamtenStatus.aufProbe, status);

            Assert.Equal(eBerufsgruppe.Fremdgeschaeftsfuehrer, MiddlewareHelper.Convert(MwBerufsgruppe.FremdGeschaeftsfuehrer, out status));
            Assert.Null(status);
            Assert.Equal(eBerufsgruppe.keineAngabe, MiddlewareHelper.Convert(MwBerufsgruppe.Sonstiges, out status));
        }
    }
}
