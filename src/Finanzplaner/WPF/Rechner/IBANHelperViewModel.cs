/*
 * Exposes one IBANHelper for binding, optionally filled from an IBAN string.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
namespace Finanzplaner.WPF.Rechner
{
    public sealed class IBANHelperViewModel : ViewModelBase
    {
        public IBANHelperViewModel()
        {
            this.IBANHelper = new IBANHelper();
        }
        public IBANHelperViewModel(string iban)
        {
            this.IBANHelper = new IBANHelper();
            // Null or empty input leaves the helper as freshly constructed.
            if (!string.IsNullOrEmpty(iban))
            {
                this.IBANHelper.FROMIBAN(iban);
            }
        }
        public IBANHelper IBANHelper { get; set; }
    }
}
