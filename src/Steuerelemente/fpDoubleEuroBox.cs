/*
 * A currency variant of the double box that requests a currency input scope and maps the decimal
 * count to a grouped format with a trailing € sign.
 */
using System.Windows;
using System.Windows.Input;

namespace Steuerelemente
{
    internal sealed class fpDoubleEuroBox : fpDoubleBox
    {
        public fpDoubleEuroBox()
            : base()
        {
            InputScope _inputScope = new InputScope();
            InputScopeName _inputScopeName = new InputScopeName();
            _inputScopeName.NameValue = InputScopeNameValue.CurrencyAmountAndSymbol;
            _inputScope.Names.Add(_inputScopeName);
            InputScope = _inputScope;
        }

        public override void SetNachkommastelle(int i)
        {
            // Counts 0 to 4 choose a format, e.g. 3 gives "{0:#,##0.000} €"; any other count
            // leaves Format as it was.
            switch (i)
            {
                case 0: Format = "{0:#,##0} €"; break;
                case 1: Format = "{0:#,##0.0} €"; break;
                case 2: Format = "{0:#,##0.00} €"; break;
                case 3: Format = "{0:#,##0.000} €"; break;
                case 4: Format = "{0:#,##0.0000} €"; break;
            }
        }
    }
}
