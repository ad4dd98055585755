using DrawingWrapper;
using DrawingWrapper.FromPDFGenerator.FinanzSelbstCheck;
using Xunit;

namespace Finanzplaner.Tests
{
    public class DruckmodusTests
    {
        /// <summary>
        /// The standard print keeps the standard header/footer and table of contents; MIRINIA-like
        /// layout is for the partner modes only, and ESG has its own.
        /// </summary>
        [Theory]
        [InlineData(ePrintMode.Standard, false, false)]
        [InlineData(ePrintMode.ESG, false, true)]
        [InlineData(ePrintMode.MIRINIA, true, false)]
        public void PrintModeChoosesTheLayout(ePrintMode mode, bool mirinia, bool esg)
        {
            var info = new HeaderFooterCoverInfo { PrintMode = mode };

            Assert.Equal(mirinia, info.IsMIRINIALikePrint());
            Assert.Equal(esg, info.IsESGDruck());
        }
    }
}
