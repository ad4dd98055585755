/*
 * A month-and-year variant of the date box that reuses the Value/iValue loop and range checks of
 * fpDatumBox but shows the date as month and year. It replaces the keystroke handler with one that
 * filters characters, trims on the first key, corrects only a month and a year, and inserts the
 * dot. CheckDate parses the text back into the first day of that month. Its private helpers share
 * names with the base class's private ones but are separate methods, reached only from this
 * class's TextChanged override.
 */
using System;
using System.Globalization;

namespace Steuerelemente
{
    internal sealed class fpDatumShortBox : fpDatumBox
    {
        /// <summary>
        /// Initialisiert die Klasse
        /// </summary>
        public fpDatumShortBox()
            : base()
        {
            // These override the dd/MM/yyyy formats that the base constructor, which runs first,
            // has just set.
            Format = "{0:MM/yyyy}";
            EditFormat = "MM/yyyy";
            // The bounds stay full date strings, because the inherited CheckMinDate and
            // CheckMaxDate read them with DateTime.Parse.
            MinValue = "01.01.1900";
            MaxValue = "01.01.2100";
        }
        /// <summary>
        /// Aktualisiert den Wert
        /// </summary>
        public override void Update()
        {
            base.Update();
            // Unlike the base class, this sets PreTextVisibility on every update: visible only for
            // an empty date with VordefinierterText, collapsed otherwise.
            if (VordefinierterText != "")
            {
                if (Value == DateTime.MinValue)
                {
                    Text = "";
                    PreTextVisibility = System.Windows.Visibility.Visible;
                    return;
                }
            }
            PreTextVisibility = System.Windows.Visibility.Collapsed;
        }
        /// <summary>
        /// prueft das Datum
        /// </summary>
        protected override bool CheckDate()
        {
            try
            {
                // Two- and four-digit years are accepted, e.g. "03.2024" and "03.24". With no day
                // in the pattern the result is the 1st of the month. Returns true after the date
                // went to iValue, false when ParseExact throws.
                iValue = DateTime.ParseExact(Text, new string[2] { "MM.yyyy", "MM.yy" }, new CultureInfo("de-DE", true), DateTimeStyles.None);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #region Private Methoden
        /// <summary>
        /// Only a 10-character string counts as complete; CheckYear cuts month-and-year text to
        /// seven characters, so typed input here goes through the correction chain.
        /// </summary>
        private bool CheckDateInput(string s)
        {
            if (s.Length == 10)
            {
                if (s[2] == '.')
                {
                    if (s[5] == '.')
                    {
                        double d = 0;
                        if (!double.TryParse(s, out d)) { return false; }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Trims to the character left of the caret on the first keystroke, like the base version;
        /// the handler calls it only with non-empty text.
        /// </summary>
        private string CheckFirstKey(string s)
        {
            if (firstKey)
            {
                if (SelectionStart < 1)
                {
                    SelectionStart = 1;
                }
                try
                {
                    s = s.Remove(0, SelectionStart - 1);
                    s = s.Remove(1, s.Length - 1);
                }
                catch { }
                firstKey = false;
                return s;
            }
            return s;
        }

        /// <summary>
        /// The month is the first part here: "5" → "05.", "4." → "04.", "0." → "0", "13" → "12",
        /// and a first digit above 1 followed by another digit splits as "0d.x", e.g. "25" →
        /// "02.5".
        /// </summary>
        private string CheckMonth(string s)
        {
            double d = 0;
            if (s.Length == 1)
            {
                if (double.TryParse(s[0].ToString(), out d))
                {
                    if (d > 3)
                    {
                        return "0" + s[0].ToString() + ".";
                    }
                }
                else
                {
                    return "0" + s[0].ToString() + ".";
                }
            }
            if ((s.Length > 1) && (s.Length < 3))
            {
                if (!(char.IsDigit(s[0])))
                {
                    return string.Empty;
                }
                if (s[1] == '.' && s[0] != '0')
                {
                    return "0" + s[0].ToString() + ".";
                }
                if (s[1] == '.' && s[0] == '0')
                {
                    return "0";
                }
                int q = 0;
                if (s[0] == '1')
                {
                    if (int.TryParse(s[1].ToString(), out q))
                    {
                        if (q > 2)
                        {
                            return "12";
                        }
                    }
                }
                if (s[1] != '.')
                {
                    if (int.TryParse(s[0].ToString(), out q))
                    {
                        if (q > 1)
                        {
                            return "0" + s[0].ToString() + "." + s[1].ToString();
                        }
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// From four characters on, the year starts at index 3: a dot at index 3, 4, 5 or 6 cuts
        /// the text just before it, and anything past seven characters ("MM.yyyy") is cut off.
        /// </summary>
        private string CheckYear(string s)
        {
            string ss = string.Empty;
            if (s.Length > 3)
            {
                ss = s[0].ToString() + s[1].ToString() + ".";
                if (!(char.IsDigit(s[3])))
                {
                    return ss;
                }
            }
            if (s.Length > 4)
            {
                if (!(char.IsDigit(s[4])))
                {
                    return ss + s[3];
                }
            }
            if (s.Length > 5)
            {
                if (!(char.IsDigit(s[5])))
                {
                    return ss + s[3] + s[4];
                }
            }
            if (s.Length > 6)
            {
                if (!(char.IsDigit(s[6])))
                {
                    return ss + s[3] + s[4] + s[5];
                }
            }
            if (s.Length > 7)
            {
                s = s.Substring(0, 7);
            }
            return s;
        }

        /// <summary>
        /// Only the month needs a following dot, which is added once two characters are present.
        /// </summary>
        private string SetPoints(string s)
        {
            if (s.Length == 2)
            {
                s += ".";
            }
            return s;
        }

        protected override void fpTextBoxBase_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            Log();
            // Compared with the base handler, first-key trimming runs only for incomplete text and
            // after the doubled-dot collapse, and month correction replaces day and month
            // correction.
            if (hitKey)
            {
                string s = Text;
                foreach (char c in s)
                {
                    if (!char.IsDigit(c) && c != '.')
                    {
                        s = s.Replace(c.ToString(), string.Empty);
                    }
                }

                if (!CheckDateInput(s))
                {
                    if (s != "")
                    {
                        s = s.Replace("..", ".");
                        s = CheckFirstKey(s);
                        s = CheckMonth(s);
                        s = CheckYear(s);
                        s = SetPoints(s);
                    }
                    Text = s;
                    SelectionStart = Text.Length;
                }
                else
                {
                    Text = s;
                    SelectionStart = Text.Length;
                }
            }

            if (!string.IsNullOrEmpty(VordefinierterText))
            {
                if (string.IsNullOrEmpty((sender as fpDatumShortBox).Text))
                {
                    PreTextVisibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    PreTextVisibility = System.Windows.Visibility.Collapsed;
                }
            }
        }
        #endregion
    }
}
