/*
 * Provides a WPF text box base class that filters typed input, reverts rejected edits, moves focus
 * on Tab and Enter, and shows help and error popups. Key presses flow from OnKeyDown, which sets
 * hitKey, into the TextChanged handler, which rewrites the text and assigns it back. OnGotFocus
 * takes the snapshots that rejected keys, Escape and logging fall back on. The ToolTipText and
 * ErrorText callbacks build new popups whenever those values change. OnApplyTemplate fetches the
 * two template icons, and InitToolTip attaches their hover and click handlers and reapplies state
 * that was set before the icons existed. Setting Required or Recommended feeds IsRequired or
 * IsRecommended, whose setters notify event subscribers.
 */
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.WPF;
using Finanzplaner.WPF.Common.Controls;
using FinanzplanerWPF.Common.Hilfsklassen;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// In this class the key state lives in hitKey and firstKey, and the edit baselines live in
    /// OldText and OldBoxText. Only the focus and key overrides below refresh them, so assigning
    /// Text from code leaves the baselines at their focus-time values.
    /// </summary>
    internal class fpTextBoxBase : TextBox
    {
        public fpTextBoxBase()
        {
            TextChanged += fpTextBoxBase_TextChanged;

            // Cancels only copy operations that start as a drag-and-drop, so text cannot be
            // dragged out of the box; copying through the keyboard or a menu still goes ahead.
            DataObject.AddCopyingHandler(this, (sender, e) =>
            {
                if (e.IsDragDrop)
                    e.CancelCommand();
            });
        }

        /// <summary>
        /// These are template parts found in OnApplyTemplate. Both stay null until then, or for
        /// good if the template has no element of that name and type, which is why every use below
        /// checks for null.
        /// </summary>
        private TextBlock ToolTipInfoBorder;
        private TextBlock ErrorInfoBorder;

        /// <summary>
        /// When false, MinError and MaxError still build their message but show no message box.
        /// </summary>
        public static readonly DependencyProperty ShowWarningsMinMaxProperty = DependencyProperty.Register("ShowWarningsMinMax", typeof(bool), typeof(fpTextBoxBase), new PropertyMetadata(true));

        public bool ShowWarningsMinMax
        {
            get { return (bool)GetValue(ShowWarningsMinMaxProperty); }
            set { SetValue(ShowWarningsMinMaxProperty, value); }
        }

        /// <summary>
        /// A change calls the virtual Update hook. In the TextChanged handler, a non-empty value
        /// makes PreTextVisibility follow whether the box is empty.
        /// </summary>
        public static readonly DependencyProperty VordefinierterTextProperty = DependencyProperty.Register("VordefinierterText", typeof(string), typeof(fpTextBoxBase), new PropertyMetadata(string.Empty, VordefinierterTextChanged));

        public string VordefinierterText
        {
            get { return (string)GetValue(VordefinierterTextProperty); }
            set { SetValue(VordefinierterTextProperty, value); }
        }

        private static void VordefinierterTextChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            (dependencyObject as fpTextBoxBase).Update();
        }

        /// <summary>
        /// Empty in this class; it is called whenever VordefinierterText changes, so a derived
        /// class can refresh its display there.
        /// </summary>
        public virtual void Update()
        {
        }

        public static readonly DependencyProperty PreTextVisibilityProperty = DependencyProperty.Register("PreTextVisibility", typeof(Visibility), typeof(fpTextBoxBase), new PropertyMetadata(Visibility.Visible));

        public Visibility PreTextVisibility
        {
            get { return (Visibility)GetValue(PreTextVisibilityProperty); }
            set { SetValue(PreTextVisibilityProperty, value); }
        }

        public static readonly DependencyProperty EnabledProperty = DependencyProperty.Register("Enabled", typeof(bool), typeof(fpTextBoxBase), new PropertyMetadata(true));

        public bool Enabled
        {
            get { return (bool)GetValue(EnabledProperty); }
            set { SetValue(EnabledProperty, value); }
        }

        public bool AcceptNegativ = true;

        public delegate void ValueChanged(object value);

        private ValueChanged valueChanged;

        /// <summary>
        /// The custom accessors keep the combined delegate in valueChanged, so ChangeValue can
        /// invoke it directly.
        /// </summary>
        public event ValueChanged onChangeValue
        {
            add { valueChanged = (ValueChanged)Delegate.Combine(valueChanged, value); }
            remove { valueChanged = (ValueChanged)Delegate.Remove(valueChanged, value); }
        }

        /// <summary>
        /// Protected, so only this class and derived classes can raise onChangeValue; with no
        /// subscriber it does nothing.
        /// </summary>
        protected void ChangeValue(object value)
        {
            if (valueChanged != null)
            {
                valueChanged(value);
            }
        }

        public delegate void RequiredChanged(bool value);

        private RequiredChanged requiredChanged;

        /// <summary>
        /// Raised by the IsRequired setter after every assignment through that wrapper, even when
        /// the value is unchanged. SetValue on IsRequiredProperty or a binding bypasses the wrapper
        /// and raises nothing.
        /// </summary>
        public event RequiredChanged onChangeRequired
        {
            add { requiredChanged = (RequiredChanged)Delegate.Combine(requiredChanged, value); }
            remove { requiredChanged = (RequiredChanged)Delegate.Remove(requiredChanged, value); }
        }

        public delegate void RecommendedChanged(bool value);

        private RecommendedChanged recommendedChanged;

        public event RecommendedChanged onChangeRecommended
        {
            add { recommendedChanged = (RecommendedChanged)Delegate.Combine(recommendedChanged, value); }
            remove { recommendedChanged = (RecommendedChanged)Delegate.Remove(recommendedChanged, value); }
        }

        /// <summary>
        /// Runs each time a template is applied. It fetches the two icons, wires them through
        /// InitToolTip and binds SetFaqHilfeText two-way to FaqHilfeText on the DataContext.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ToolTipInfoBorder = GetTemplateChild("ToolTipInfoBorder") as TextBlock;
            ErrorInfoBorder = GetTemplateChild("ErrorInfoBorder") as TextBlock;
            InitToolTip();

            Binding faqBinding = new Binding("FaqHilfeText") { Mode = BindingMode.TwoWay };
            BindingOperations.SetBinding(this, SetFaqHilfeTextProperty, faqBinding);

            // If ToolTipText has already registered a focus handler through GenerateTooltip, that
            // handler supplies the help text. Otherwise focusing writes GetBindingName() into
            // SetFaqHilfeText, and the binding carries it to the DataContext.
            if (!tooltip_generated)
                GotFocus += (sender, e) => { SetFaqHilfeText = GetBindingName(); };
        }

        /// <summary>
        /// Set by GenerateTooltip on its first run, so the help-text focus handler comes from only
        /// one source.
        /// </summary>
        public bool tooltip_generated = false;

        public static readonly DependencyProperty IsRequiredProperty = DependencyProperty.Register("IsRequired", typeof(bool), typeof(fpTextBoxBase), new PropertyMetadata(false));
        public bool IsRequired
        {
            get { return (bool)GetValue(IsRequiredProperty); }
            set
            {
                SetValue(IsRequiredProperty, value);
                if (requiredChanged != null)
                {
                    requiredChanged(value);
                }
            }
        }

        public static readonly DependencyProperty IsRecommendedProperty = DependencyProperty.Register("IsRecommended", typeof(bool), typeof(fpTextBoxBase), new PropertyMetadata(false));
        public bool IsRecommended
        {
            get { return (bool)GetValue(IsRecommendedProperty); }
            set
            {
                SetValue(IsRecommendedProperty, value);
                if (recommendedChanged != null)
                {
                    recommendedChanged(value);
                }
            }
        }

        /// <summary>
        /// Written by the TextChanged handler: true when the filtered text starts with '-', false
        /// otherwise.
        /// </summary>
        public static readonly DependencyProperty IsNegativeValueProperty = DependencyProperty.Register("IsNegativeValue", typeof(bool), typeof(fpTextBoxBase), new PropertyMetadata(false));
        public bool IsNegativeValue
        {
            get { return (bool)GetValue(IsNegativeValueProperty); }
            set { SetValue(IsNegativeValueProperty, value); }
        }

        public static readonly DependencyProperty ToLabelProperty = DependencyProperty.Register("ToLabel", typeof(bool), typeof(fpTextBoxBase), new PropertyMetadata(false));
        public bool ToLabel
        {
            get { return (bool)GetValue(ToLabelProperty); }
            set { SetValue(ToLabelProperty, value); }
        }

        public static readonly DependencyProperty IsHiddenProperty = DependencyProperty.Register("IsHidden", typeof(bool), typeof(fpTextBoxBase), new PropertyMetadata(false));
        public bool IsHidden
        {
            get { return (bool)GetValue(IsHiddenProperty); }
            set { SetValue(IsHiddenProperty, value); }
        }

        /// <summary>
        /// Required is the declared flag, while IsRequired is the effective one and is cleared if
        /// the box already holds text when Required changes.
        /// </summary>
        public static readonly DependencyProperty RequiredProperty = DependencyProperty.Register("Required", typeof(bool), typeof(fpTextBoxBase), new PropertyMetadata(false, RequiredPropertyChanged));

        public bool Required
        {
            get { return (bool)GetValue(RequiredProperty); }
            set { SetValue(RequiredProperty, value); }
        }

        /// <summary>
        /// Example: Required becomes true while Text is "42", so IsRequired is set true and then
        /// false, and onChangeRequired subscribers receive true followed by false. With empty Text
        /// they receive only true. This runs only when Required changes, not when the text changes
        /// later.
        /// </summary>
        private static void RequiredPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpTextBoxBase textBox = (fpTextBoxBase)dependencyObject;
            bool required = (bool)prop.NewValue;
            textBox.IsRequired = required;
            if (textBox.Text != "")
            {
                textBox.IsRequired = false;
            }
        }

        public static readonly DependencyProperty RecommendedProperty = DependencyProperty.Register("Recommended", typeof(bool), typeof(fpTextBoxBase), new PropertyMetadata(false, RecommendedPropertyChanged));

        public bool Recommended
        {
            get { return (bool)GetValue(RecommendedProperty); }
            set { SetValue(RecommendedProperty, value); }
        }

        /// <summary>
        /// Mirrors RequiredPropertyChanged for IsRecommended, including the true-then-false
        /// notification when the box is not empty.
        /// </summary>
        private static void RecommendedPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpTextBoxBase textBox = (fpTextBoxBase)dependencyObject;
            bool recommended = (bool)prop.NewValue;
            textBox.IsRecommended = recommended;
            if (textBox.Text != "")
            {
                textBox.IsRecommended = false;
            }
        }

        /// <summary>
        /// When true, Tab and Enter skip the binding update and focus move in OnKeyDown and
        /// OnKeyUp. Tab is then left unhandled, so the default TextBox handling applies.
        /// </summary>
        public bool BlockNextFocus { get; set; }

        public string RequiredText { get; set; }

        /// <summary>
        /// hitKey is set by each key down and consumed by the TextChanged handler, so only
        /// key-driven changes are filtered and assignments from code pass through. firstKey is true
        /// from focus until the first typed edit, a selection, or a caret or delete key; while it
        /// is set, the first typed character replaces the whole content.
        /// </summary>
        protected bool hitKey;
        protected bool firstKey;

        public bool HasFocus { get; set; }

        /// <summary>
        /// The getter always returns true. Assigning any value, false included, subscribes a Loaded
        /// handler that focuses the box, and each assignment adds another handler.
        /// </summary>
        public bool ForceFocus
        {
            get { return true; }
            set
            {
                Loaded += (s, e) =>
                {
                    Focus();
                };
            }
        }

        private bool multiline = false;

        /// <summary>
        /// Setting true switches to wrapping, scrolling, left-aligned multiline entry with
        /// AcceptsReturn, which also stops Enter from moving focus in OnKeyUp. Setting false only
        /// records the flag and leaves those settings as they were.
        /// </summary>
        public bool Multiline
        {
            get { return multiline; }
            set
            {
                if (value == true)
                {
                    VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
                    TextWrapping = TextWrapping.Wrap;
                    AcceptsReturn = true;
                    TextAlignment = TextAlignment.Left;
                    VerticalContentAlignment = VerticalAlignment.Stretch;
                }
                multiline = value;
            }
        }

        /// <summary>
        /// The TextChanged handler checks every key-driven edit against this. Only the
        /// ErlaubteZeichen setter builds it here; the initializer of m_ErlaubteZeichen compiles no
        /// Regex, so it must be assigned before the first keystroke is filtered.
        /// </summary>
        protected Regex AllowableChars { get; set; }

        public static readonly DependencyProperty StringFormatProperty = DependencyProperty.Register("StringFormat", typeof(eStringFormat), typeof(fpTextBoxBase), new PropertyMetadata(eStringFormat.ohne, StringFormatPropertyChanged));

        public eStringFormat StringFormat
        {
            get { return (eStringFormat)GetValue(StringFormatProperty); }
            set { SetValue(StringFormatProperty, value); }
        }

        /// <summary>
        /// The callback does not fire for the default value ohne, so Format stays null until
        /// StringFormat changes to another value or Format is assigned directly.
        /// </summary>
        static void StringFormatPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpTextBoxBase textBox = (fpTextBoxBase)dependencyObject;
            eStringFormat stringFormat = (eStringFormat)prop.NewValue;
            textBox.Format = FormatHelper.GetFormat(stringFormat);
        }

        private string format;

        /// <summary>
        /// Format keeps the full display pattern, while EditFormat gets a copy with any trailing
        /// suffix removed for editing.
        /// </summary>
        public string Format
        {
            get { return format; }
            set
            {
                format = value;
                string temp = value;
                // Example: "{0:N2} €" loses its two-character suffix and becomes "{0:N2}", which
                // already ends with a brace.
                if (temp.EndsWith(" %") || temp.EndsWith(" €"))
                    temp = temp.Substring(0, temp.Length - 2);
                // Otherwise up to ten trailing characters are dropped one at a time until the
                // string ends with "}", so "{0:N2}abc" becomes "{0:N2}" after three passes. If the
                // string runs empty, Remove throws and the catch swallows it, leaving "". A null
                // value throws at EndsWith after format has already been stored.
                if (!temp.EndsWith("}"))
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if (temp.EndsWith("}")) break;
                        try
                        {
                            temp = temp.Remove(temp.Length - 1);
                        }
                        catch
                        { }
                    }
                }
                EditFormat = temp;
            }
        }

        public string EditFormat { get; set; }

        /// <summary>
        /// OldText and OldBoxText are both captured in OnGotFocus. OldText is the revert target for
        /// rejected keystrokes and the "before" part of each log entry; OldBoxText is what Escape
        /// restores.
        /// </summary>
        protected string OldText { get; set; }

        protected string OldBoxText { get; set; }

        /// <summary>
        /// Overwritten on every key down and key up with the key involved.
        /// </summary>
        protected Key ActualKey { get; set; }

        protected ModifierKeys ActualModifier { get; set; }

        protected bool UseShift2Number { get; set; }

        /// <summary>
        /// The default pattern accepts one or more ASCII letters or digits, and the whole string
        /// must match. It takes effect only once the setter compiles it into AllowableChars.
        /// </summary>
        private string m_ErlaubteZeichen = @"^[0-9a-zA-Z]+$";

        /// <summary>
        /// An invalid pattern makes the Regex constructor throw, after m_ErlaubteZeichen has
        /// already been replaced.
        /// </summary>
        public string ErlaubteZeichen
        {
            get { return m_ErlaubteZeichen; }
            set
            {
                m_ErlaubteZeichen = value;
                AllowableChars = new Regex(value);
            }
        }

        /// <summary>
        /// Each change builds a new error popup; ErrorTextPropertyChanged assigns it from
        /// ErrorText.
        /// </summary>
        public static readonly DependencyProperty fpErrorTooltipProperty = DependencyProperty.Register("fpErrorTooltip", typeof(object), typeof(fpTextBoxBase), new PropertyMetadata(null, fpErrorTooltipPropertyChanged));

        public object fpErrorTooltip
        {
            get { return GetValue(fpErrorTooltipProperty); }
            set { SetValue(fpErrorTooltipProperty, value); }
        }

        /// <summary>
        /// A value that is not an fpToolTip is wrapped in a new one with a white brush. Either way
        /// the background is set to red and the box's current DataContext is copied over. A new
        /// fpPopup then replaces FpErrorPopup, which the error icon's hover handlers open and
        /// close.
        /// </summary>
        private static void fpErrorTooltipPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var input = o as fpTextBoxBase;
            object value = e.NewValue;
            fpToolTip toolTip;
            if (value is fpToolTip)
            {
                toolTip = (fpToolTip)value;
            }
            else
            {
                toolTip = new fpToolTip(value, new SolidColorBrush(Colors.White));
            }
            toolTip.Background = new SolidColorBrush(Colors.Red);
            toolTip.DataContext = input.DataContext;
            input.FpErrorPopup = new fpPopup(true);
            input.FpErrorPopup.Child = toolTip;
        }

        private fpPopup FpErrorPopup { get; set; }

        public static readonly DependencyProperty ShowErrorProperty = DependencyProperty.Register("ShowError", typeof(bool), typeof(fpTextBoxBase), new PropertyMetadata(ShowErrorPropertyChanged));

        public bool ShowError
        {
            get { return (bool)GetValue(ShowErrorProperty); }
            set { SetValue(ShowErrorProperty, value); }
        }

        /// <summary>
        /// Acts only once the template has supplied the icon; a value set earlier is applied later
        /// by InitToolTip.
        /// </summary>
        private static void ShowErrorPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpTextBoxBase textBox = dependencyObject as fpTextBoxBase;
            if (textBox.ErrorInfoBorder != null)
            {
                if ((bool)prop.NewValue)
                {
                    textBox.ErrorInfoBorder.Visibility = Visibility.Visible;
                }
                else
                {
                    textBox.ErrorInfoBorder.Visibility = Visibility.Collapsed;
                }
            }
        }

        public static readonly DependencyProperty ErrorTextProperty = DependencyProperty.Register("ErrorText", typeof(string), typeof(fpTextBoxBase), new PropertyMetadata(ErrorTextPropertyChanged));

        public string ErrorText
        {
            get { return (string)GetValue(ErrorTextProperty); }
            set { SetValue(ErrorTextProperty, value); }
        }

        /// <summary>
        /// Only string values are handled, so assigning null leaves the popup and ShowError
        /// unchanged. Example: "" closes any open error popup, rebuilds it with empty content and
        /// hides the icon, while "zu hoch" builds a popup with that text and shows the icon.
        /// </summary>
        private static void ErrorTextPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpTextBoxBase textBox = (fpTextBoxBase)dependencyObject;
            if (prop.NewValue is string)
            {
                // The current popup is closed before fpErrorTooltip replaces it, because the
                // icon's MouseLeave handler only reaches whichever popup FpErrorPopup holds at
                // that moment.
                if ((string)prop.NewValue == "" && textBox.FpErrorPopup != null)
                {
                    textBox.FpErrorPopup.IsOpen = false;
                }
                textBox.fpErrorTooltip = prop.NewValue;
                if (prop.NewValue != null && (string)prop.NewValue != "")
                {
                    textBox.ShowError = true;
                }
                else
                {
                    textBox.ShowError = false;
                }
            }
        }

        public static readonly DependencyProperty ToolTipCommandProperty = DependencyProperty.Register("ToolTipCommand", typeof(ICommand), typeof(fpTextBoxBase), new PropertyMetadata(null));

        public ICommand ToolTipCommand
        {
            get { return (ICommand)GetValue(ToolTipCommandProperty); }
            set { SetValue(ToolTipCommandProperty, value); }
        }

        /// <summary>
        /// Called from OnApplyTemplate once the template parts are known. ShowError is reapplied to
        /// the error icon here because ShowErrorPropertyChanged does nothing while the icon is
        /// null.
        /// </summary>
        private void InitToolTip()
        {
            if (ErrorInfoBorder != null)
            {
                if (ShowError)
                {
                    ErrorInfoBorder.Visibility = Visibility.Visible;
                }
                else
                {
                    ErrorInfoBorder.Visibility = Visibility.Collapsed;
                }

                // Hovering the error icon opens FpErrorPopup, which stays null until ErrorText or
                // fpErrorTooltip is first set.
                ErrorInfoBorder.MouseEnter += (_, __) =>
                {
                    if (FpErrorPopup != null)
                    {
                        FpErrorPopup.IsOpen = true;
                    }

                };
                ErrorInfoBorder.MouseLeave += (_, __) =>
                {
                    if (FpErrorPopup != null)
                    {
                        FpErrorPopup.IsOpen = false;
                    }

                };
            }

            if (ToolTipInfoBorder != null)
            {
                // Clicking the help icon runs ToolTipCommand if one is set, and otherwise opens a
                // modal window showing ToolTipText. With neither set, the click does nothing.
                ToolTipInfoBorder.MouseLeftButtonUp += (_, __) =>
                {
                    if (ToolTipCommand != null)
                    {
                        ToolTipCommand.Execute(null);
                    }
                    else if (ToolTipText != null)
                    {
                        var wnd = new Finanzplaner.WPF.Common.fpToolTipWindow(ToolTipText);
                        wnd.ShowDialog();
                    }
                };

                // The global option is read only here, when the template is applied. Rollover
                // shows the help icon while the mouse is over the box, while Always and Never fix
                // its visibility; every branch acts only when a help popup or command exists.
                // Changing the option later does not rewire these handlers.
                switch (XmlDataWPF.Instance.Einstellungen.Optionen.ToolTipVisibility)
                {
                    case eToolTipOption.Rollover:
                        // Event-Handler registrieren
                        MouseEnter += (a, _) =>
                        {
                            if (ToolTipInfoBorder != null)
                            {
                                if (FpPopup != null || ToolTipCommand != null)
                                {
                                    ToolTipInfoBorder.Visibility = Visibility.Visible;
                                }
                            }
                        };
                        MouseLeave += (a, _) =>
                        {
                            if (ToolTipInfoBorder != null)
                            {
                                if (FpPopup != null || ToolTipCommand != null)
                                {
                                    ToolTipInfoBorder.Visibility = Visibility.Collapsed;
                                }
                            }
                        };
                        break;

                    case eToolTipOption.Always:
                        if (FpPopup != null || ToolTipCommand != null)
                        {
                            ToolTipInfoBorder.Visibility = Visibility.Visible;
                        }
                        break;

                    case eToolTipOption.Never:
                        if (FpPopup != null || ToolTipCommand != null)
                        {
                            ToolTipInfoBorder.Visibility = Visibility.Collapsed;
                        }
                        break;
                }
                // The popup content is rebuilt from fpToolTip on every hover through
                // fpControl.GetToolTipFromObject. Its DataContext is set to Tag, not to the box's
                // DataContext.
                ToolTipInfoBorder.MouseEnter += (a, _) =>
                {
                    if (FpPopup != null)
                    {
                        FpPopup.Child = fpControl.GetToolTipFromObject(fpToolTip);
                        FpPopup.DataContext = Tag;
                        FpPopup.IsOpen = true;
                    }
                };
                ToolTipInfoBorder.MouseLeave += (a, _) =>
                {
                    if (FpPopup != null)
                    {
                        FpPopup.IsOpen = false;
                    }
                };
            }
        }

        /// <summary>
        /// Each change wraps the value as in the error case, but without colors, and replaces
        /// FpPopup. ToolTipTextPropertyChanged feeds it from ToolTipText.
        /// </summary>
        public static readonly DependencyProperty fpToolTipProperty = DependencyProperty.Register("fpToolTip", typeof(object), typeof(fpTextBoxBase), new PropertyMetadata(null, fpToolTipPropertyChanged));

        public object fpToolTip
        {
            get { return GetValue(fpToolTipProperty); }
            set { SetValue(fpToolTipProperty, value); }
        }

        private static void fpToolTipPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var input = o as fpTextBoxBase;
            object value = e.NewValue;
            fpToolTip toolTip;
            if (value is fpToolTip)
            {
                toolTip = (fpToolTip)value;
            }
            else
            {
                toolTip = new fpToolTip(value, null);
            }
            toolTip.DataContext = input.DataContext;
            input.FpPopup = new fpPopup(true);
            input.FpPopup.Child = toolTip;
        }

        public static readonly DependencyProperty ToolTipTextProperty = DependencyProperty.Register("ToolTipText", typeof(string), typeof(fpTextBoxBase), new PropertyMetadata(ToolTipTextPropertyChanged));

        public string ToolTipText
        {
            get { return (string)GetValue(ToolTipTextProperty); }
            set { SetValue(ToolTipTextProperty, value); }
        }

        /// <summary>
        /// Setting ToolTipText first replaces FpPopup through fpToolTip. If the template is already
        /// applied, it then adjusts the icon for the Always and Never options; Rollover needs
        /// nothing here because its mouse handlers check FpPopup at hover time. The help-text focus
        /// handler is registered only on the first change.
        /// </summary>
        private static void ToolTipTextPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpTextBoxBase textBox = (fpTextBoxBase)dependencyObject;
            textBox.fpToolTip = prop.NewValue;
            if (textBox.ToolTipInfoBorder != null)
            {
                switch (XmlDataWPF.Instance.Einstellungen.Optionen.ToolTipVisibility)
                {
                    case eToolTipOption.Always:
                        if (textBox.FpPopup != null)
                        {
                            textBox.ToolTipInfoBorder.Visibility = Visibility.Visible;
                        }
                        break;

                    case eToolTipOption.Never:
                        if (textBox.FpPopup != null)
                        {
                            textBox.ToolTipInfoBorder.Visibility = Visibility.Collapsed;
                        }
                        break;
                }
            }

            if (!textBox.tooltip_generated)
                textBox.GenerateTooltip();
        }

        /// <summary>
        /// The registered handler reads ToolTipText at focus time, so later text changes are picked
        /// up. The flag is set even when ToolTipText is null, so in that case this method adds no
        /// handler and will not run again.
        /// </summary>
        private void GenerateTooltip()
        {
            if (ToolTipText != null)
                GotFocus += (sender, e) => { SetFaqHilfeText = ToolTipText; };

            tooltip_generated = true;
        }

        private fpPopup FpPopup { get; set; }

        /// <summary>
        /// Bound two-way in OnApplyTemplate to FaqHilfeText, so values written on focus reach the
        /// DataContext.
        /// </summary>
        public static readonly DependencyProperty SetFaqHilfeTextProperty = DependencyProperty.Register("SetFaqHilfeText", typeof(string), typeof(fpTextBoxBase), new PropertyMetadata(""));

        public string SetFaqHilfeText
        {
            get { return (string)GetValue(SetFaqHilfeTextProperty); }
            set { SetValue(SetFaqHilfeTextProperty, value); }
        }

        public delegate void LostFocusExtraHandler();

        private LostFocusExtraHandler lostFocusExtra;

        /// <summary>
        /// Invoked from the Tab and Enter handling in OnKeyDown and OnKeyUp when BlockNextFocus is
        /// false and a subscriber exists.
        /// </summary>
        public event LostFocusExtraHandler LostFocusExtra
        {
            add { lostFocusExtra = (LostFocusExtraHandler)Delegate.Combine(lostFocusExtra, value); }
            remove { lostFocusExtra = (LostFocusExtraHandler)Delegate.Remove(lostFocusExtra, value); }
        }

        /// <summary>
        /// Runs on every text change, including changes made from code, with the runtime type name.
        /// Example: focusing on "12" and typing 5 logs "12 --&gt; 125 (...)" with that type name.
        /// Because OldText updates only on focus, later entries still start from the focus-time
        /// text.
        /// </summary>
        protected void Log()
        {
            Logger.Instance.Log(new ControlChangedLogEntry(OldText + " --> " + Text + " (" + GetType().ToString() + ")"));
        }

        /// <summary>
        /// Filters only changes that follow a key press, in this order: first-key replacement, '+'
        /// rejection, moving the minus sign to the front, the allowed-character check, the
        /// single-comma rule, and '.' to ','. Each reassignment of Text re-enters this handler,
        /// which then only logs because hitKey has already been cleared.
        /// </summary>
        protected virtual void fpTextBoxBase_TextChanged(object sender, TextChangedEventArgs e)
        {
            // funktion von der die value changed logs
            Log();

            // The caret is saved so it can be restored after Text is reassigned below.
            int cursorpos = SelectionStart;
            string newText = Text;

            if (hitKey && newText != "")
            {
                hitKey = false;
                // Example: the box holds "123", focus is taken, the caret is at the end and 5 is
                // typed, giving "1235" with SelectionStart 4. Remove(0, 3) leaves "5" and
                // Remove(1, 0) keeps it, so the first key replaces the old content. A caret at 0
                // is moved to 1 so the start index is not negative.
                if (firstKey && SelectionLength < 1)
                {
                    if (SelectionStart == 0)
                        SelectionStart = 1;
                    try
                    {
                        newText = newText.Remove(0, SelectionStart - 1);
                        newText = newText.Remove(1, newText.Length - 1);
                    }
                    catch
                    {
                    }

                    firstKey = false;
                }

                // Any '+' discards the whole edit and returns to the text from focus time.
                if (newText.Contains("+"))
                {
                    newText = OldText;
                }
                // All minus signs collapse into one at the front: "12-3" becomes "-123" and "-5-"
                // becomes "-5".
                if (newText.Contains("-"))
                {
                    int i = 1;

                    while (i < newText.Length)
                    {
                        if (newText[i] == '-')
                        {
                            cursorpos = SelectionStart;
                        }
                        i++;
                    }

                    newText = newText.Replace("-", "");
                    newText = "-" + newText;
                }

                if (newText.Length > 0 && newText[0] == '-')
                {
                    IsNegativeValue = true;
                }
                else
                {
                    IsNegativeValue = false;
                }

                // If the text fails AllowableChars, the display characters €, %, dots and spaces
                // are stripped and the check is repeated. Only a second failure restores OldText,
                // moves the caret back one place and sets firstKey again, so the next key once
                // more replaces the content.
                if (!AllowableChars.IsMatch(newText))
                {
                    // Format anteil
                    newText = newText.Replace("€", "").Replace("%", "").Replace(".", "").Replace(" ", "");

                    if (!AllowableChars.IsMatch(newText))
                    {
                        newText = OldText;
                        cursorpos--;
                        firstKey = true;
                    }
                }

                // More than one comma restores OldText: "1,2,3" reverts, while "1,23" passes.
                if (newText.Contains(","))
                {
                    int count = 0;
                    int i = 0;
                    while (i < newText.Length)
                    {
                        if (newText[i] == ',')
                            count++;
                        if (count > 1)
                            newText = OldText;

                        i++;
                    }
                }

                // New method replaces " . " with " , "
                if (newText.Contains("."))
                {
                    int cursorPos = SelectionStart;
                    newText = newText.Replace(".", ",");
                    Text = newText;
                    SelectionStart = cursorPos;
                    return;
                }

                Text = newText;
                try
                {
                    SelectionStart = cursorpos;
                }
                catch
                { }

                // With a predefined text set, its placeholder shows only while the box is empty;
                // this runs only for key-driven edits.
                if (!string.IsNullOrEmpty(VordefinierterText))
                {
                    if (string.IsNullOrEmpty(Text))
                    {
                        PreTextVisibility = Visibility.Visible;
                        return;
                    }
                    PreTextVisibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Every key marks the next text change as typed. Tab and Return clear both flags because
        /// they do not edit the text.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            ActualKey = e.Key;

            hitKey = true;

            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                hitKey = false;
                firstKey = false;
            }
            if (e.Key == Key.Tab)
            {
                if (!BlockNextFocus)
                {
                    // Marking the event handled suppresses the default Tab handling.
                    // UpdateBindingAndFocus receives true only when Shift is the sole modifier;
                    // Shift together with another modifier passes false.
                    e.Handled = true;

                    if (e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
                        fpControl.UpdateBindingAndFocus(this, true);
                    else
                        fpControl.UpdateBindingAndFocus(this, false);

                    var focusDirection = FocusNavigationDirection.Next;
                    var request = new TraversalRequest(focusDirection);

                    if (!request.Wrapped && lostFocusExtra != null)
                    {
                        lostFocusExtra();
                    }
                }
            }
            // With text selected, the next key replaces the selection normally instead of going
            // through the first-key replacement.
            if (SelectionLength >= 1)
            {
                firstKey = false;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            ActualKey = e.Key;

            base.OnKeyUp(e);
            // Enter moves focus on only in a box with AcceptsReturn false, and only on key up;
            // OnKeyDown has already cleared hitKey for it.
            if (e.Key == Key.Return && AcceptsReturn == false)
            {
                if (!BlockNextFocus)
                {
                    fpControl.UpdateBindingAndFocus(this, false);

                    var focusDirection = FocusNavigationDirection.Next;
                    var request = new TraversalRequest(focusDirection);

                    if (!request.Wrapped && lostFocusExtra != null)
                        lostFocusExtra();
                }
            }
            // Escape restores the text captured on focus and puts the caret at its end.
            if (e.Key == Key.Escape)
            {
                Text = OldBoxText;
                SelectionStart = OldBoxText.Length;
            }

            // After caret movement or a deletion, later typing inserts normally instead of
            // replacing the content.
            if (e.Key == Key.Left || e.Key == Key.Right || e.Key == Key.Back || e.Key == Key.Delete)
            {
                firstKey = false;
                hitKey = false;
            }
        }

        /// <summary>
        /// Scrolls back to the start so a long value is shown from its beginning; any exception
        /// from ScrollToHome is swallowed.
        /// </summary>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            HasFocus = false;
            try
            {
                ScrollToHome();
            }
            catch
            { }

            base.OnLostFocus(e);
        }

        /// <summary>
        /// The flags and snapshots are set after base.OnGotFocus, so GotFocus handlers such as the
        /// help-text ones run first. OldText and OldBoxText taken here are the revert targets for
        /// rejected keys and Escape, and the "before" text in the log.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            HasFocus = true;

            base.OnGotFocus(e);
            firstKey = true;
            OldBoxText = Text;
            OldText = Text;
        }

        /// <summary>
        /// Each character whose code appears in the chain is replaced with the digit shown next to
        /// it, and every other character is copied unchanged. For example, code 33 becomes '1' and
        /// code 61 becomes '0'.
        /// </summary>
        protected string Shift2Numbers(string text)
        {
            char[] newString = text.ToCharArray();

            for (int i = 0; i < newString.Length; i++)
            {
                int num = newString[i];

                if (num == 33)
                    newString[i] = '1';
                else if (num == 34)
                    newString[i] = '2';
                else if (num == 167)
                    newString[i] = '3';
                else if (num == 36)
                    newString[i] = '4';
                else if (num == 37)
                    newString[i] = '5';
                else if (num == 38)
                    newString[i] = '6';
                else if (num == 47)
                    newString[i] = '7';
                else if (num == 40)
                    newString[i] = '8';
                else if (num == 41)
                    newString[i] = '9';
                else if (num == 61)
                    newString[i] = '0';
            }

            return new string(newString);
        }

        /// <summary>
        /// Returned by the OnApplyTemplate focus handler when no ToolTipText handler exists; it is
        /// virtual so a derived class can supply its own name.
        /// </summary>
        public virtual string GetBindingName()
        {
            return "[Missing]";
        }

        public string GetBindingPath(Binding b)
        {
            return b.Path.Path;
        }

        /// <summary>
        /// Format must be non-null and hold a {0} placeholder, or string.Format throws or leaves
        /// the value out. Nothing is shown in design mode, and with ShowWarningsMinMax off the
        /// message is built but discarded.
        /// </summary>
        protected void MinError(object min)
        {
            if (!App.InDesignMode)
            {
                string message = "Der minimal zulässige Wert für dieses Feld beträgt " + string.Format(Format, min) + "!\r\nIhre Eingabe wird zurückgesetzt!";
                if (ShowWarningsMinMax)
                {
                    MessageBoxHelper.Exclamation(message, "Wert zu klein!");
                }
            }
        }

        /// <summary>
        /// Same as MinError, for the upper bound.
        /// </summary>
        protected void MaxError(object max)
        {
            if (!App.InDesignMode)
            {
                string message = "Der maximal zulässige Wert für dieses Feld beträgt " + string.Format(Format, max) + "!\r\nIhre Eingabe wird zurückgesetzt!";
                if (ShowWarningsMinMax)
                {
                    MessageBoxHelper.Exclamation(message, "Wert zu groß!");
                }
            }
        }
    }
}
