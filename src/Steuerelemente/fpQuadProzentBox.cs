/*
 * A percentage box fixed at four decimals. The constructor sets Nachkommastellen to 4, so iValue
 * rounds to four places and the override picks the matching format.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Windows;
using System.Windows.Input;

namespace Steuerelemente
{
    internal sealed class fpQuadProzentBox : fpDoubleBox
    {
        public fpQuadProzentBox() : base() 
        {
            InputScope _inputScope = new InputScope();
            InputScopeName _inputScopeName = new InputScopeName();
            _inputScopeName.NameValue = InputScopeNameValue.Number;
            _inputScope.Names.Add(_inputScopeName);
            StringFormat = eStringFormat.Prozent4;

            // Setting the property already calls SetNachkommastelle(4), and the explicit call that
            // follows sets the same Format again.
            Nachkommastellen = 4;
            SetNachkommastelle(4);
            InputScope = _inputScope;
        }

        public override void SetNachkommastelle(int i)
        {
            // As in fpDoubleProzentBox, the % scales the value by 100 for display, e.g. 0.12345
            // shows as 12.3450 % with the culture's decimal separator.
            switch (i)
            {
                case 0:
                    Format = "{0:0} %";
                    break;
                case 1:
                    Format = "{0:0.0} %";
                    break;
                case 2:
                    Format = "{0:0.00} %";
                    break;
                case 3:
                    Format = "{0:0.000} %";
                    break;
                case 4:
                    Format = "{0:0.0000} %";
                    break;
            }
        }

        protected override double GetValue()
        {
            return Value;
        }
    }
}
