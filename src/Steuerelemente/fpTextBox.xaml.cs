/*
 * A WPF text box that keeps a string dependency property Value in step with its Text, copying
 * Value into Text whenever Value changes and Text back into Value when focus is lost. Each Value
 * change also refreshes the placeholder visibility and the recommended and required flags. Typed
 * input can be forced to upper-case letters and digits, and the placeholder is shown or hidden as
 * the text becomes empty or filled.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Text.RegularExpressions;

namespace Steuerelemente
{
    internal sealed class fpTextBox : fpTextBoxBase
    {
        public fpTextBox() 
        {
            ErlaubteZeichen = "^[0-9a-zA-Z.,-_!\"§$%&/()=? ]+$";
        }

        #region FPToolTip

        public static readonly DependencyProperty fpToolTipProperty =
            DependencyProperty.Register("fpToolTip", typeof(string), typeof(fpTextBox),
            new PropertyMetadata(null,
                new PropertyChangedCallback(fpToolTipChanged)));

        public string fpToolTip
        {
            get
            {
                return (string)GetValue(fpToolTipProperty);
            }
            set
            {
                SetValue(fpToolTipProperty, value);
            }
        }

        private static void fpToolTipChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            // An empty string leaves the current ToolTip unchanged, while null passes this check
            // and clears the ToolTip.
            if (e.NewValue as string != "")
            {
                (o as fpTextBox).ToolTip = e.NewValue as string;
            }
        }
        #endregion

        #region Value
        public static readonly DependencyProperty ValueProperty =
        DependencyProperty.Register("Value", typeof(string), typeof(fpTextBox),
            new PropertyMetadata("", new PropertyChangedCallback(ValuePropertyChanged)));

        public string Value
        {
            get
            {
                return (string)GetValue(ValueProperty);
            }
            set
            {
                SetValue(ValueProperty, value);
            }
        }

        /// <summary>
        /// Zeichen in TextBox werden zu Großbuchstaben gemacht.
        /// </summary>
        public bool OnlyUpperChars { get; set; }

        /// <summary>
        /// Vor- und Nachbedingung überprüft
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <param name="prop"></param>
        private static void ValuePropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpTextBox textBox = (fpTextBox)dependencyObject;
            String newEmailAddress = (string)prop.NewValue;

            // The placeholder is only hidden here, when a non-empty value arrives; showing it
            // again for empty text is handled in the TextChanged override.
            if (!String.IsNullOrEmpty(textBox.VordefinierterText))
            {
                if (newEmailAddress != "")
                {
                    textBox.PreTextVisibility = Visibility.Collapsed;
                }
            }

            textBox.Text = newEmailAddress;
            // IsRecommended tracks emptiness only for boxes marked Recommended, so an empty value
            // gives true and "abc" gives false.
            if (textBox.Recommended)
            {
                if (String.IsNullOrEmpty(textBox.Text))
                {
                    textBox.IsRecommended = true;
                }
                else
                {
                    textBox.IsRecommended = false;
                }
            }
            // The required check runs only for the String format, so other formats leave
            // IsRequired as it was.
            if (textBox.StringFormat == eStringFormat.String)
            {
                if (textBox.Required)
                {
                    if (String.IsNullOrEmpty(textBox.Text))
                    {
                        textBox.IsRequired = true;
                    }
                    else
                    {
                        textBox.IsRequired = false;
                    }
                }
            }
        }

        /// <summary>
        /// So etwas ist nicht sonderlich schön, aber ein UpdateTextSource im Privated DependencyProberty funkioniert leider nicht
        /// Update der SourceProperty von Text erfolgt mit LostFocus Event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            // Writing Value here runs ValuePropertyChanged, which assigns the same string back to
            // Text and refreshes the placeholder, recommended and required state before the base
            // focus handling runs.
            Value = Text;
            base.OnLostFocus(e);
        }
        #endregion

        #region Binding
        public override string GetBindingName()
        {
            // Returned unchanged when Value has no binding.
            string bindingname = "[MISSING]";

            BindingExpression bindingExp = GetBindingExpression(ValueProperty);
            if(bindingExp != null)
            {
                Binding binding = bindingExp.ParentBinding;
                // For a binding with Path Kunde.Name the result is "[TextBox]Kunde.Name".
                bindingname = "[TextBox]" + binding.Path.Path;
            }

            return bindingname;
        }
        #endregion

        protected override void fpTextBoxBase_TextChanged(object sender, TextChangedEventArgs e)
        {
            Log();
            // The rewrite runs only while hitKey is set, so text changes that come from a Value
            // update are not filtered.
            if (hitKey)
            {
                if (OnlyUpperChars)
                {
                    string newText = "";
                    string text = (sender as fpTextBox).Text;
                    // Each character is upper-cased first and kept only if it is then a letter A-Z
                    // or a digit, so "ab-1 c" becomes "AB1C".
                    for (int i = 0; i < text.Length; i++)
                    {
                        string letter = text[i].ToString();
                        letter = letter.ToUpper();
                        if (new Regex(@"^[0-9a-zA-Z]+$").IsMatch(letter))
                        {
                            newText = newText + letter;
                        }
                    }

                    (sender as fpTextBox).Text = newText;
                    // Replacing Text would move the caret, so it is put back at the end of the
                    // filtered text.
                    SelectionStart = newText.Length;

                    // hitKey is cleared only on this path, so it stays set when OnlyUpperChars is
                    // false.
                    hitKey = false;
                }
            }

            // The placeholder is visible exactly while the box is empty, and only for boxes that
            // have a VordefinierterText.
            if (!String.IsNullOrEmpty(VordefinierterText))
            {
                if (String.IsNullOrEmpty((sender as fpTextBox).Text))
                {
                    PreTextVisibility = Visibility.Visible;
                }
                else
                {
                    PreTextVisibility = Visibility.Collapsed;
                }
            }
        }
    }
}
