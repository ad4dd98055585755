/*
 * Holds four survivor-pension raise values as plain strings, keyed by death year, number of raise
 * months, year and month. Nothing here parses or validates them, and the setters store values
 * directly without any change-notification call.
 */
using System.Windows;
using Finanzplaner.ViewModel;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Rechner
{
    public sealed class HinterbliebenenRenteAnhebungData : ViewModel.ViewModelBase
    {
        /// <summary>
        /// Kept as strings rather than numbers, so empty or non-numeric input is stored unchanged.
        /// </summary>
        private string _Todesjahr;
        private string _AnhebungMonate;
        private string _Jahr;
        private string _Monat;

        public HinterbliebenenRenteAnhebungData()
        {

        }

        public string Todesjahr
        {
            get { return _Todesjahr; }
            set => _Todesjahr = value;
        }

        public string AnhebungMonate
        {
            get { return _AnhebungMonate; }
            set => _AnhebungMonate = value;
        }

        public string Jahr
        {
            get { return _Jahr; }
            set => _Jahr = value;
        }

        public string Monat
        {
            get { return _Monat; }
            set => _Monat = value;
        }
    }
}
