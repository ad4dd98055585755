/*
 * A percentage variant of the double box with a number input scope and percent formats chosen by
 * decimal count. The default constructor gets two decimals from the base class, while the other
 * constructor changes only the format.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Windows;
using System.Windows.Input;

namespace Steuerelemente
{
    internal sealed class fpDoubleProzentBox : fpDoubleBox
    {
        public fpDoubleProzentBox()
            : base()
        {
            InputScope _inputScope = new InputScope();
            InputScopeName _inputScopeName = new InputScopeName();
            _inputScopeName.NameValue = InputScopeNameValue.Number;
            _inputScope.Names.Add(_inputScopeName);
            InputScope = _inputScope;
        }

        public fpDoubleProzentBox(int Nachkommastellen)
            : base()
        {
            InputScope _inputScope = new InputScope();
            InputScopeName _inputScopeName = new InputScopeName();
            _inputScopeName.NameValue = InputScopeNameValue.Number;
            _inputScope.Names.Add(_inputScopeName);
            InputScope = _inputScope;
            // Only Format changes here; Nachkommastellen, and with it the rounding in iValue,
            // stays at the 2 set by the base constructor.
            SetNachkommastelle(Nachkommastellen);
        }
        #region Methoden
        public override void SetNachkommastelle(int i)
        {
            // In a custom numeric format, % makes String.Format multiply by 100 and add the
            // culture's percent sign, so a Value of 0.05 with two decimals shows as 5.00 % (with
            // the culture's decimal separator).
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
        #endregion
    }
}
