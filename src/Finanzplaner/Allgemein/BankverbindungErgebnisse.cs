/*
 * Holds results derived from a bank account's data, here whether the IBAN failed validation;
 * Bankverbindung sets the flag and bindings see it through the change event.
 */
namespace Finanzplaner.Allgemein
{
    using Finanzplaner.ViewModel;

    public class BankverbindungErgebnisse : ViewModelBase
    {
        public BankverbindungErgebnisse()
        {
        }

        private bool ibanUngueltig;
        public bool IBANUngueltig
        {
            get
            {
                return this.ibanUngueltig;
            }
            set
            {
                if (value != this.ibanUngueltig)
                {
                    this.ibanUngueltig = value;
                    OnPropertyChanged("IBANUngueltig");
                }
            }
        }

        public BankverbindungErgebnisse DeepCopy()
        {
            // The object initializer sets the private field directly, so building the copy raises
            // no change event.
            return new BankverbindungErgebnisse()
            {
                ibanUngueltig = this.ibanUngueltig
            };
        }
    }
}
