/*
 * A numeric text box for doubles that checks ranges, rounds, and goes back to the previous value
 * on bad input. Value is a dependency property whose change callback feeds the write-only iValue
 * setter. iValue checks MaxValue and MinValue, formats Text, stores a rounded Value and keeps
 * OldValue, and out-of-range input falls back to OldValue clamped into the range. Focus entry
 * saves Value in OldValue, focus loss parses the text back through iValue, and derived classes
 * choose the display format by overriding SetNachkommastelle.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Steuerelemente
{
    /// <summary>
    /// Zeigt eine Box zu Anzeige eines Gleitkommazahl an.
    /// </summary>
    internal class fpDoubleBox : fpTextBoxBase
    {
        private int nachkomma;

        public fpDoubleBox()
            : base()
        {
            // Digits, minus, comma and dot pass this pattern, which covers signs and both decimal
            // and grouping separators.
            this.ErlaubteZeichen = @"^[0-9-,.]+$";
            Format = "{0:#,##0.00}";
            UseShift2Number = true;
            // The default paste is cancelled; double.Parse reads the clipboard text and iValue
            // takes the result, while text that does not parse is ignored and the box stays
            // unchanged.
            DataObject.AddPastingHandler(this, new DataObjectPastingEventHandler((sender, e) =>
               {
                   e.CancelCommand();
                   try
                   {
                       double i = double.Parse(Clipboard.GetText());
                       hitKey = false;
                       iValue = i;
                   }
                   catch { }
               }));
            // Setting this calls the virtual SetNachkommastelle, so a derived override runs during
            // base construction, before the derived constructor body; fpDoubleEuroBox gets its
            // two-decimal € format at this point.
            Nachkommastellen = 2;
            // After the focus-loss hook reparses changed text, firstKey is set again for the next
            // edit.
            LostFocusExtra += new LostFocusExtraHandler(() =>
               {
                   OnLostFocusAction();
                   firstKey = true;
               });
        }

        /// <summary>
        /// Value starts as NaN, not 0; NaN passes both range checks because every comparison with
        /// it is false.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register
          ("Value", typeof(double), typeof(fpDoubleBox),
          new PropertyMetadata(double.NaN, new PropertyChangedCallback(ValuePropertyChanged)));

        /// <summary>
        /// Changes to MinValue also switch AcceptNegativ through MinChanged.
        /// </summary>
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register
          ("MinValue", typeof(double), typeof(fpDoubleBox),
          new PropertyMetadata(double.NegativeInfinity, new PropertyChangedCallback(MinChanged)));

        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register
          ("MaxValue", typeof(double), typeof(fpDoubleBox),
          new PropertyMetadata(double.PositiveInfinity));



        public int Nachkommastellen
        {
            get { return nachkomma; }
            // The field holds the rounding digits iValue uses; the setter also lets derived
            // classes adjust Format.
            set { nachkomma = value; SetNachkommastelle(value); }
        }

        public override string GetBindingName()
        {
            string ret = "[MISSING]";
            BindingExpression b = this.GetBindingExpression(ValueProperty);
            if (b != null)
            {
                Binding bd = b.ParentBinding;
                ret = "[DoubleBox]" + bd.Path.Path;
            }
            return ret;
        }

        /// <summary>
        /// Empty here, so a plain fpDoubleBox keeps the format set in its constructor.
        /// </summary>
        public virtual void SetNachkommastelle(int i)
        {

        }
        private void OnLostFocusAction()
        {
            double dbl = 0;

            // Reparses only when the text differs from Value rendered in Format, so leaving an
            // unedited box does not rerun the checks.
            if (string.Format(Format, Value) != Text)
            {
                if (double.TryParse(Text, out dbl))
                {
                    iValue = dbl;
                }
                else
                {
                    iValue = OldValue;
                }
            }
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            double dbl = 0;
            // Each focus loss reparses the text; text that does not parse restores OldValue, the
            // value saved on focus entry or at the last accepted input.
            if (double.TryParse(Text, out dbl))
            {
                iValue = dbl;
            }
            else
            {
                iValue = OldValue;
            }
            base.OnLostFocus(e);
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            // Captures the value to restore before editing starts.
            OldValue = Value;
            base.OnGotFocus(e);
        }
        #region Eigenschaften
        private static void ValuePropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpDoubleBox s = (fpDoubleBox)dependencyObject;
            double val = (double)prop.NewValue;
            // Every change of Value, including those from bindings, passes through iValue.
            s.iValue = val;

        }

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public double iValue
        {
            set
            {
                // Max is checked before Min, and a failing check reports its bound through
                // MaxError or MinError before the fallback below.
                if (CheckMaxDate(value))
                {
                    if (CheckMinDate(value))
                    {
                        if (value < 0)
                        {
                            IsNegativeValue = true;
                        }
                        else
                        {
                            IsNegativeValue = false;
                        }

                        Text = string.Format(Finanzplaner.Constants.Culture_deDE, Format, value);

                        // Rounding can change Value, which re-enters iValue through
                        // ValuePropertyChanged with the rounded number, and OldValue is then
                        // overwritten with the unrounded one. E.g. 1.234 with two digits leaves
                        // Value at 1.23 and OldValue at 1.234.
                        Value = Math.Round(value, Nachkommastellen);

                        OldValue = value;

                        // Zero counts as missing for required and recommended boxes.
                        if (Required)
                        {
                            IsRequired = value == 0;
                        }
                        if (Recommended)
                        {
                            IsRecommended = value == 0;
                        }
                        return;
                    }
                }

                // OldValue is clamped into the range and retried; e.g. MinValue 0, OldValue -5 and
                // input -3 give MinError(0), then iValue(0), which passes.
                double oldval = 0;
                oldval = OldValue;
                if (OldValue > MaxValue)
                {
                    oldval = MaxValue;
                }
                if (OldValue < MinValue)
                {
                    oldval = MinValue;
                }

                iValue = oldval;
            }
        }

        public double OldValue { get; set; }


        public double MinValue
        {
            get { return (double)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }
        private static void MinChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            // A minimum of zero or more turns AcceptNegativ off; a negative minimum turns it on.
            if ((double)e.NewValue >= 0)
            {
                (o as fpDoubleBox).AcceptNegativ = false;
            }
            else
            {
                (o as fpDoubleBox).AcceptNegativ = true;
            }
        }

        public double MaxValue
        {
            get { return (double)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
        #endregion
        #region CheckMethoden

        private bool CheckMaxDate(double val)
        {
            if (val > MaxValue)
            {
                MaxError(MaxValue);
                return false;
            }
            else
            {
                return true;
            }
        }
        private bool CheckMinDate(double val)
        {
            if (val < MinValue)
            {

                MinError(MinValue);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Source value for SetText; the percent boxes override it but still return Value.
        /// </summary>
        protected virtual double GetValue()
        {
            return Value;
        }

        public void SetText()
        {
            // Leaves text that already matches Value in EditFormat alone; otherwise it writes
            // GetValue in the display Format.
            if (Text != string.Format(Finanzplaner.Constants.Culture_deDE, EditFormat, Value))
            {
                Text = string.Format(Finanzplaner.Constants.Culture_deDE, Format, GetValue());
            }
        }
        #endregion
    }
}
