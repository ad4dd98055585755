/*
 * Integer entry box built on fpTextBoxBase that keeps a bound Int32 Value and its displayed Text
 * in step. Every change of Value runs through the iValue setter, which formats the number into
 * Text and records it as OldValue, the last accepted value. On losing focus, edited text is parsed
 * and checked against MinValue and MaxValue. Accepted input becomes the new value, and anything
 * else restores OldValue. MinValue also decides whether a minus sign may be typed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using FinanzplanerWPF.Common.Hilfsklassen;


namespace Steuerelemente
{
    internal sealed class fpIntegerBox : fpTextBoxBase
    {

        public fpIntegerBox()
        {
            // Only digit strings pass the input pattern, and the numeric input scope asks touch
            // keyboards for a number layout.
            this.ErlaubteZeichen = "^[0-9]+$";
            this.Format = "{0}";
            this.UseShift2Number = true;
            InputScope = new InputScope();
            InputScopeName number = new InputScopeName();
            number.NameValue = InputScopeNameValue.Number;
            InputScope.Names.Add(number);

            // Besides settling the text, this handler sets firstKey back to true after each focus
            // loss.
            this.LostFocusExtra += () =>
            {
                OnLostFocusAction();

                this.firstKey = true;
            };
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(Int32), typeof(fpIntegerBox), new PropertyMetadata(-1, ValuePropertyChanged));

        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register("MinValue", typeof(Int32), typeof(fpIntegerBox), new PropertyMetadata(Int32.MinValue, MinChanged));

        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register("MaxValue", typeof(Int32), typeof(fpIntegerBox), new PropertyMetadata(Int32.MaxValue));

        /// <summary>
        /// Returns "[IntegerBox]" plus the bound path of Value, or "[MISSING]" when Value has no
        /// binding or reading it throws.
        /// </summary>
        public override string GetBindingName()
        {
            string ret = "[MISSING]";
            try
            {
                var bindingExpression = this.GetBindingExpression(ValueProperty);
                if (null != bindingExpression)
                {
                    var binding = bindingExpression.ParentBinding;
                    ret = "[IntegerBox]" + binding.Path.Path;
                }
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// Wenn true und Zahl ist 0 dann wird nichts angezeigt
        /// </summary>
        public bool HideNull { get; set; }

        /// <summary>
        /// Changes from a binding or from code reach iValue here, so Text and OldValue follow. The
        /// setter writes the same number back to Value, so WPF raises no further change and the
        /// loop ends.
        /// </summary>
        private static void ValuePropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpIntegerBox box = (fpIntegerBox)dependencyObject;
            Int32 value = (Int32)prop.NewValue;
            box.iValue = value;
        }

        /// <summary>
        /// Integer Value
        /// </summary>
        public Int32 Value
        {

            get { return (Int32)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        /// <summary>
        /// Set Integer Value. Dabei setzen von Text in Textbox
        /// </summary>
        public Int32 iValue
        {
            set
            {

                // Int32.MinValue means no value: the box is emptied and Value is left unchanged.
                if (value != Int32.MinValue)
                {
                    if (this.StringFormat != eStringFormat.Keine)
                    {
                        switch (this.StringFormat)
                        {
                            case eStringFormat.Jahr2:
                                // The unit word follows the count: with Jahr2, 1 gives "1 Jahr"
                                // and 3 gives "3 Jahre". The chosen Format stays in place for
                                // later formatting and comparisons.
                                if (value == 1) this.Format = "{0:0 " + "Jahr" + "}"; else this.Format = "{0:0 " + "Jahre" + "}";
                                break;
                            case eStringFormat.Tag:
                                if (value == 1) this.Format = "{0:0 " + "Tag" + "}"; else this.Format = "{0:0 " + "Tage" + "}";
                                break;
                        }
                    }


                    this.Text = string.Format(Format, value);

                    // With HideNull, a zero is stored but shown as an empty box.
                    if (this.HideNull && value == 0)
                    {
                        this.Text = "";
                    }

                    Value = value;
                    OldValue = value;
                    // A nonzero value satisfies a required field, so the flag is cleared. A zero
                    // leaves it as it was.
                    if (this.Required && value != 0)
                    {
                        this.IsRequired = false;
                    }
                }
                else
                {
                    OldValue = value;

                    this.Text = "";
                }
            }
        }
        public Int32 OldValue { get; set; }

        private void OnLostFocusAction()
        {
            // Under HideNull an emptied box is read as 0, not as invalid text.
            if (HideNull)
            {
                if (string.IsNullOrEmpty(this.Text))
                {
                    this.iValue = 0;
                    return;
                }
            }

            Int32 val = 0;

            // Text that still equals the formatted Value was not edited, so nothing is parsed.
            if ((string.Format(Format, Value)) != this.Text)
            {
                // The minimum is checked first, and && stops at the first failure, so at most one
                // error is reported. For example, with MinValue 1 and MaxValue 10, "12" passes the
                // minimum, MaxError(10) is raised and the box reverts.
                if (Int32.TryParse(this.Text, out val) && CheckMinDate(val) && CheckMaxDate(val))
                {
                    this.iValue = val;
                }
                else
                {
                    // Text that does not parse, including numbers outside the Int32 range, or a
                    // number outside MinValue..MaxValue reverts to the last accepted value.
                    this.iValue = OldValue;
                }
            }
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            // The text is settled into Value before the base class handles the focus loss.
            OnLostFocusAction();
            base.OnLostFocus(e);

        }
        /// <summary>
        /// Equal to MaxValue passes, and only larger values report MaxError with the limit.
        /// </summary>
        private bool CheckMaxDate(Int32 val)
        {
            if (val > MaxValue)
            {
                MaxError(MaxValue);
                return false;
            }
            else return true;
        }
        private bool CheckMinDate(Int32 val)
        {
            if (val < MinValue)
            {
                MinError(MinValue);
                return false;
            }
            else return true;
        }



        public Int32 MinValue
        {
            get { return (Int32)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        /// <summary>
        /// A minimum of zero or more forbids typing a minus sign, while a negative minimum such as
        /// -5 allows it.
        /// </summary>
        private static void MinChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {

            if ((Int32)e.NewValue >= 0)
            {
                (o as fpIntegerBox).AcceptNegativ = false;
            }
            else (o as fpIntegerBox).AcceptNegativ = true;
        }

        /// <summary>
        /// MaxValue has no change callback, so a new limit is only applied at the next focus-loss
        /// check.
        /// </summary>
        public Int32 MaxValue
        {
            get { return (Int32)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
    }

}
