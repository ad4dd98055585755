/*
 * Holds the results that IBANHelper.Berechnen writes: the validity flag, the grouped IBAN, the BIC
 * or a not-found text, and the bank's short name. Each setter stores the value and raises a change
 * notification only when it differs from the stored one. This way, a recalculation with the same
 * outcome notifies no bindings.
 */
using Finanzplaner.ViewModel;

namespace Finanzplaner.Allgemein
{
    public sealed class IBANHelperErgebnisse : ViewModelBase
    {
        #region Felder
        private bool _gueltig;
        /// <summary>
        /// The strings start empty rather than null, so comparisons in the setters and bound views
        /// see an empty value until the first result is written.
        /// </summary>
        private string _IBAN = string.Empty;
        private string _BIC = string.Empty;
        private string _Institutname = string.Empty;
        #endregion

        #region Konstruktor
        public IBANHelperErgebnisse()
        {

        }
        #endregion

        #region Eigenschaften
        public bool gueltig
        {
            get { return _gueltig; }
            set
            {
                if (value != _gueltig)
                {
                    _gueltig = value;
                    OnPropertyChanged("gueltig");
                }
            }
        }

        public string IBAN
        {
            get { return _IBAN; }
            set
            {
                if (value != _IBAN)
                {
                    _IBAN = value;
                    OnPropertyChanged("IBAN");
                }
            }
        }

        public string BIC
        {
            get { return _BIC; }
            set
            {
                if (value != _BIC)
                {
                    _BIC = value;
                    OnPropertyChanged("BIC");
                }
            }
        }

        public string Institutname
        {
            get { return _Institutname; }
            set
            {
                if (value != _Institutname)
                {
                    _Institutname = value;
                    OnPropertyChanged("Institutname");
                }
            }
        }
        #endregion
    }
}
