/*
 * A WPF text box for entering a date that corrects keystrokes segment by segment in
 * fpTextBoxBase_TextChanged, so typed digits grow into a dd.MM.yyyy string with dots added
 * automatically. The Value dependency property and the write-only iValue setter form one loop. A
 * new Value runs ValuePropertyChanged, which feeds iValue, and iValue checks the date against the
 * string bounds MinValue and MaxValue before writing Text, Value and OldValue. On focus loss the
 * text is parsed through CheckDate and either accepted or replaced by OldValue. DateTime.MinValue
 * stands for an empty box throughout.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System;
using System.Windows.Data;
using System.Globalization;

namespace Steuerelemente
{
    /// <summary>
    /// Zeigt eine Box zur Anzeige eines Datum an. Gleichzeitig wird die Eingabe geprüft.
    /// </summary>
    internal class fpDatumBox : fpTextBoxBase
    {
        /// <summary>
        /// Standard Datum
        /// </summary>
        public static readonly DependencyProperty ValueProperty;
        /// <summary>
        /// Kleinstes erlaubtes Datum
        /// </summary>
        public static readonly DependencyProperty MinValueProperty;
        /// <summary>
        /// Größtes erlaubtes Datum
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty;

        /// <summary>
        /// Initialisiert die Klasse
        /// </summary>
        public fpDatumBox()
        {
            // The / in the format is the date separator placeholder, so String.Format replaces it
            // with the separator of the culture that iValue passes in.
            Format = "{0:dd/MM/yyyy}";
            EditFormat = "dd/MM/yyyy";
            // This pattern accepts digits only; TextChanged below still keeps dots, and SetPoints
            // inserts them by itself after the day and the month.
            ErlaubteZeichen = @"^[0-9]+$";
            // DateTime.MinValue marks "no date", and iValue falls back to OldValue for an
            // out-of-range date, so an out-of-range first entry clears the box.
            OldValue = DateTime.MinValue;
            // Both bounds are strings that DateTime.Parse reads in CheckMinDate and CheckMaxDate;
            // the literal "Now" is turned into today's date there.
            MinValue = "01.01.1900";
            MaxValue = "01.01.2150";
            UseShift2Number = true;
            // Requests the date input scope, so on-screen keyboards can offer a date layout.
            InputScope _inputScope = new InputScope();
            InputScopeName _inputScopeName = new InputScopeName();
            _inputScopeName.NameValue = InputScopeNameValue.Date;
            _inputScope.Names.Add(_inputScopeName);
            InputScope = _inputScope;
            this.Loaded += FpDatumBox_Loaded;
        }

        static fpDatumBox()
        {
            // No default value is given, so Value starts at default(DateTime), which equals
            // DateTime.MinValue and therefore shows as empty; each change runs
            // ValuePropertyChanged.
            ValueProperty = DependencyProperty.Register("Value", typeof(DateTime), typeof(fpDatumBox), new PropertyMetadata(new PropertyChangedCallback(ValuePropertyChanged)));
            // These long-date defaults are replaced for every instance, because the instance
            // constructor sets both bounds.
            MinValueProperty = DependencyProperty.Register("MinValue", typeof(string), typeof(fpDatumBox), new PropertyMetadata(DateTime.MinValue.ToLongDateString()));
            MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(string), typeof(fpDatumBox), new PropertyMetadata(DateTime.MaxValue.ToLongDateString()));
        }


        /// <summary>
        /// Aktualisiert das Kontroll.
        /// </summary>
        public override void Update()
        {
            // After the base update, a box with VordefinierterText and no date gets empty Text, so
            // no formatted DateTime.MinValue appears.
            base.Update();
            if (VordefinierterText != "")
            {
                if (Value == DateTime.MinValue)
                {
                    Text = "";
                }
            }
        }

        /// <summary>
        /// Gibt den Namen des Bindings zurück.
        /// </summary>
        public override string GetBindingName()
        {
            // The result is "[DatumBox]" plus the bound property path, e.g. "[DatumBox]Start" for
            // a binding on Start, or "[MISSING]" when Value has no binding.
            string ret = "[MISSING]";
            BindingExpression b = this.GetBindingExpression(ValueProperty);
            if (b != null)
            {
                Binding bd = b.ParentBinding;
                ret = "[DatumBox]" + bd.Path.Path;
            }
            return ret;
        }

        private void FpDatumBox_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsDatePicker)
            {
                string bla = MaxValue;
                bool blubb = IsRequired;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
        }

        public bool IsDatePicker
        {
            get;
            set;
        }
        private static void ValuePropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpDatumBox s = (fpDatumBox)dependencyObject;
            DateTime val = (DateTime)prop.NewValue;



            // PreTextVisibility is collapsed only when VordefinierterText is set and a real date
            // arrives; with no VordefinierterText, or with DateTime.MinValue, it stays visible.
            if (!string.IsNullOrEmpty(s.VordefinierterText))
            {
                if (val != DateTime.MinValue)
                {
                    s.PreTextVisibility = Visibility.Collapsed;
                }
                else
                {
                    s.PreTextVisibility = Visibility.Visible;
                }
            }
            else
            {
                s.PreTextVisibility = Visibility.Visible;
            }

            // An empty date clears the text before iValue runs; iValue then clears it again and
            // sets Value only if it differs.
            if (s.VordefinierterText != "" && val == DateTime.MinValue)
            {
                s.Text = "";
            }

            // Routing through iValue applies the range check, so a bound date outside
            // MinValue..MaxValue is replaced by OldValue, and that value is written back into
            // Value.
            s.iValue = val;
            s.ChangeValue(val);
        }

        public DateTime Value
        {
            get { return (DateTime)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Write-only funnel for every value change. A value out of range falls back to OldValue by
        /// recursion, which ends because OldValue is not retried when it fails the checks itself.
        /// </summary>
        public DateTime iValue
        {
            set
            {
                // A real date goes to the range check, while DateTime.MinValue takes the empty
                // branch further down.
                if (value != DateTime.MinValue)
                {
                    // Text changes only for a date inside the bounds; e.g. with MinValue
                    // "01.01.1900", the date 31.12.1899 leaves Text and Value untouched and goes
                    // to the fallback below.
                    if ((CheckMaxDate(value)) && (CheckMinDate(value)))
                    {
                        // Rendered with Format in the Culture_deDE culture, e.g. 5 March 2024
                        // becomes 05, 03 and 2024 joined by that culture's date separator.
                        Text = string.Format(Finanzplaner.Constants.Culture_deDE, Format, value);

                        // When this runs from ValuePropertyChanged, Value already equals value, so
                        // nothing is written; a direct assignment writes Value, which runs
                        // ValuePropertyChanged once more with the same date.
                        if (value != Value)
                        {
                            Value = value;
                        }
                        // The accepted date becomes the fallback for the next out-of-range or
                        // unparsable entry.
                        OldValue = value;

                        // A valid date clears the required-field marker.
                        IsRequired = false;
                    }
                    else
                    {
                        if (value != OldValue)
                        {
                            iValue = OldValue;
                        }
                    }
                }
                else
                {
                    // DateTime.MinValue means empty: the text is cleared and Value follows.
                    Text = "";

                    if (value != Value)
                    {
                        Value = value;
                    }

                    // Only a required box is flagged, and it also makes the empty state its new
                    // fallback; a box that is not required keeps its previous OldValue.
                    if (Required)
                    {
                        IsRequired = true;

                        OldValue = value;
                    }
                }
            }
        }

        public DateTime OldValue
        {
            get;
            set;
        }

        #region Private Methoden
        /// <summary>
        /// A 10-character string counts as complete unless it has dots at indexes 2 and 5 and then
        /// fails double.TryParse; every other length counts as incomplete and goes through the
        /// correction chain in TextChanged.
        /// </summary>
        private bool CheckDateInput(string s)
        {
            if (s.Length == 10)
            {
                if ((s[2] == '.') && (s[5] == '.'))
                {
                    double d = 0;

                    if (!double.TryParse(s, out d)) { return false; }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// On the first keystroke after firstKey was set, the text is cut down to the one character
        /// left of the caret. E.g. typing "5" at the start of "12.03.2024" gives "512.03.2024" with
        /// the caret at 1, which becomes "5".
        /// </summary>
        private string CheckFirstKey(string s)
        {
            if (firstKey)
            {
                if (s != "")
                {

                    // A caret at 0 is moved to 1, so the first Remove never gets a negative count.
                    if (this.SelectionStart <= 0)
                    {
                        this.SelectionStart = 1;
                    }
                    // If a Remove throws, s keeps the value it had before that call, and firstKey
                    // is still cleared.
                    try
                    {
                        s = s.Remove(0, this.SelectionStart - 1);
                        s = s.Remove(1, s.Length - 1);
                    }
                    catch
                    { }
                    firstKey = false;
                    return s;
                }
            }
            return s;
        }

        /// <summary>
        /// Corrects the day at the start of the text; apart from the leading-dot check, only
        /// strings of one or two characters are changed.
        /// </summary>
        private string CheckDay(string s)
        {
            // Text starting with a dot has no day, so everything is dropped.
            if (s[0] == '.') { return ""; }
            int i = 0;

            // A single digit above 3 cannot start a two-digit day, so "5" becomes "05.".
            if (s.Length == 1)
            {
                if (int.TryParse(s[0].ToString(), out i))
                {
                    if (i > 3)
                    {
                        return "0" + s[0] + ".";
                    }
                }
            }

            if ((s.Length > 1) && (s.Length < 3))
            {
                if (!(Char.IsDigit(s[0])))
                {
                    return "";
                }

                // "4." becomes "04.", while "0." falls to the next check and becomes "0".
                if (s[1] == '.')
                {
                    if (s[0] != '0')
                    {
                        return "0" + s[0] + ".";
                    }
                }

                if ((s[1] == '.') && (s[0] == '0'))
                {
                    return "0";
                }

                // A 3 followed by a digit above 1 would exceed 31, so "35" is cut back to "3"; a
                // first digit above 3 keeps only itself, e.g. "45" → "4", and "00" → "0".
                if (s[0] == '3')
                {
                    if (int.TryParse(s[1].ToString(), out i))
                    {
                        if (i > 1)
                        {
                            return "3";
                        }
                    }
                }

                if (s[1] != '.')
                {
                    if (int.TryParse(s[0].ToString(), out i))
                    {
                        if (i > 3)
                        {

                            return s[0].ToString();
                        }
                    }
                }

                if (s[0] == '0')
                {
                    if (s[1] == '0')
                    {
                        return "0";
                    }
                }
            }

            return s;
        }

        /// <summary>
        /// Corrects the month at indexes 3 and 4 once the day is complete; s1 rebuilds the day part
        /// from the first two characters plus a dot.
        /// </summary>
        private string CheckMonth(string s)
        {
            int q = 0;
            // Exactly five characters "dd.M?": e.g. "12.5." → "12.05.", "12.0." → "12.0", "12.13"
            // → "12.12", "12.00" → "12.0", and a non-digit at index 3 trims back to "12.".
            if ((s.Length > 4) && (s.Length < 6))
            {
                string s1 = s[0].ToString() + s[1].ToString() + ".";
                if (!(Char.IsDigit(s[3])))
                {
                    return s1;
                }

                if (s[4] == '.')
                {
                    if (s[3] != '0')
                    {
                        return s1 + "0" + s[3] + ".";
                    }
                }

                if ((s[4] == '.') && (s[3] == '0'))
                {
                    return s1 + "0";
                }

                if (s[3] == '1')
                {
                    if (int.TryParse(s[4].ToString(), out q))
                    {
                        if (q > 2)
                        {
                            return s1 + "12";
                        }
                    }
                }

                if (s[4] != '.')
                {
                    if (int.TryParse(s[3].ToString(), out q))
                    {
                        if (q > 1)
                        {
                            return s1 + "0" + s[3] + ".";
                        }
                    }
                }

                if (s[3] == '0')
                {
                    if (s[4] == '0')
                    {
                        return s1 + "0";
                    }
                }
            }

            // With four characters "dd.M", a month digit above 1 cannot start a two-digit month,
            // so "12.5" becomes "12.05.".
            if (s.Length > 3)
            {
                if (s.Length < 5)
                {
                    string ss = s[0].ToString() + s[1].ToString() + ".";
                    if (int.TryParse(s[3].ToString(), out q))
                    {
                        if (q > 1)
                        {
                            return ss + "0" + q.ToString() + ".";
                        }
                    }
                }
            }

            return s;
        }

        /// <summary>
        /// From seven characters on, the year starts at index 6. A dot or a 0 there is dropped, and
        /// a dot at index 7, 8 or 9 cuts the text just before it, e.g. "12.05.20." → "12.05.20".
        /// Anything past ten characters is cut off.
        /// </summary>
        private string CheckYear(string s)
        {
            string ss = "";
            if (s.Length > 6)
            {
                ss = s[0].ToString() + s[1].ToString() + "." + s[3].ToString() + s[4].ToString() + ".";
                if (!(Char.IsDigit(s[6])))
                {
                    return ss;
                }

                if (s[6] == '0')
                {
                    return ss;
                }
            }

            if (s.Length > 7)
            {
                if (!(Char.IsDigit(s[7])))
                {
                    return ss + s[6];
                }
            }

            if (s.Length > 8)
            {
                if (!(Char.IsDigit(s[8])))
                {
                    return ss + s[6] + s[7];
                }
            }

            if (s.Length > 9)
            {
                if (!(Char.IsDigit(s[9])))
                {
                    return ss + s[6] + s[7] + s[8];
                }
            }

            if (s.Length > 10)
            {
                s = s.Substring(0, 10);
            }

            return s;
        }

        /// <summary>
        /// Adds the separator after a complete day (2 characters) and after a complete month (5
        /// characters), e.g. "12" → "12." and "12.05" → "12.05.".
        /// </summary>
        private string SetPoints(string s)
        {
            if (s.Length == 2)
            {
                s += ".";
            }
            if (s.Length == 5)
            {
                s += ".";
            }

            return s;
        }

        protected override void fpTextBoxBase_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Reformatting runs only while hitKey is set. Clearing it first means the Text
            // assignment below, which raises this handler again, goes straight to the PreText
            // part.
            if (hitKey)
            {
                hitKey = false;
                string s = Text;



                // foreach walks the original string while s shrinks, so every character other than
                // a digit or a dot is removed, e.g. "12/05" → "1205".
                foreach (char c in s)
                {
                    if (!Char.IsDigit(c) && c != '.')
                    {
                        s = s.Replace(c.ToString(), "");
                    }
                }

                s = CheckFirstKey(s);
                // Caps the text at ten characters, the length of dd.MM.yyyy.
                if (s.Length > 10) { s = s.Substring(0, 10); }

                if (!CheckDateInput(s))
                {
                    if (s != "")
                    {
                        // A doubled dot collapses to one before the checks. The corrections run
                        // day, month, year, because each reads the positions fixed by the one
                        // before; e.g. "4" → CheckDay gives "04.", which the later steps leave
                        // alone.
                        s = s.Replace("..", ".");
                        s = CheckDay(s);
                        s = CheckMonth(s);
                        s = CheckYear(s);
                        s = SetPoints(s);
                    }
                    Text = s;
                    // The caret moves to the end because the corrected text may be longer or
                    // shorter than what was typed.
                    this.SelectionStart = Text.Length;
                }
                else
                {
                    Text = s;
                    this.SelectionStart = Text.Length;
                }
            }

            // PreText
            if (!string.IsNullOrEmpty(VordefinierterText))
            {
                // Only for a box with VordefinierterText: PreTextVisibility follows whether the
                // text is empty.
                if (string.IsNullOrEmpty((sender as fpDatumBox).Text))
                {
                    PreTextVisibility = Visibility.Visible;
                }
                else
                {
                    PreTextVisibility = Visibility.Collapsed;
                }
            }
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            // With empty text and no date, the box stays empty; with a date, a required box
            // restores OldValue and any other box is cleared to DateTime.MinValue.
            if (this.Text == "")
            {
                if (this.Value == DateTime.MinValue)
                {
                    iValue = DateTime.MinValue;
                }
                else
                {
                    if (this.Required)
                    {
                        iValue = OldValue;
                    }
                    else
                    {
                        iValue = DateTime.MinValue;
                    }
                }
            }
            else
            {
                // CheckDate returns true only when the text does not parse, and only then is the
                // last accepted date restored; a parsed date has already gone through iValue.
                if (CheckDate())
                {
                    iValue = OldValue;
                }
            }

            base.OnLostFocus(e);
        }

        #endregion

        public string MinValue
        {
            get { return (string)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public string MaxValue
        {
            get { return (string)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        #region CheckMethoden
        private bool CheckMaxDate(DateTime val)
        {
            // "Now" is replaced in the property itself by today's short date string, so from then
            // on the bound is that fixed day.
            if (MaxValue == "Now") { MaxValue = DateTime.Now.ToShortDateString(); }
            // DateTime.Parse reads the bound with the current culture on every check. MaxError
            // fires only while the box has focus, so out-of-range values set by code are rejected
            // without it.
            if (val > DateTime.Parse(MaxValue))
            {
                if (this.IsFocused)
                {
                    MaxError(DateTime.Parse(MaxValue));
                }
                return false;
            }
            else
            {
                return true;
            }
        }
        private bool CheckMinDate(DateTime val)
        {
            // The same "Now" replacement and focus-only error report as in CheckMaxDate, for the
            // lower bound.
            if (MinValue == "Now") { MinValue = DateTime.Now.ToShortDateString(); }
            if (val < DateTime.Parse(MinValue))
            {
                if (this.IsFocused)
                {
                    MinError(DateTime.Parse(MinValue));
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Parses the text with the Culture_deDE culture. Success sends the date through iValue and
        /// returns false; failure returns true.
        /// </summary>
        protected virtual bool CheckDate()
        {
            DateTime dt = DateTime.MaxValue;
            if (DateTime.TryParse(Text, Finanzplaner.Constants.Culture_deDE, DateTimeStyles.None, out dt))
            {
                iValue = dt;
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
    }
}
