/*
 * Base control that gives derived input controls keyboard focus movement, a suppressed right-click
 * menu and a configurable hover tooltip. The constructor copies the product version from
 * Registrierung.FPVersionStatic into two flag properties, once per instance. Tooltip text or
 * content flows from ToolTipText into fpToolTip, whose change handler passes it to
 * SetToolTipChanged, which builds FpPopup through GetToolTipFromObject. OnApplyTemplate looks up
 * an optional ToolTipInfoBorder TextBlock. InitToolTipEreignisse then wires hover and click
 * handlers either to that element, following the stored tooltip visibility option, or to the whole
 * control when the template has no such element.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Finanzplaner;
using Finanzplaner.WPF;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Common.Controls;
using Style = System.Windows.Style;
 

namespace Steuerelemente
{
    public class fpControl : Control
    {
        /// <summary>
        /// Evaluated once at construction. A version value other than basic or standard leaves both
        /// flags false, and a later change of the static version does not update controls that
        /// already exist.
        /// </summary>
        public fpControl()
        {
            IsFPBasicVersion = (Registrierung.FPVersionStatic == eFPVersion.basic);
            IsFPStandardVersion = (Registrierung.FPVersionStatic == eFPVersion.standard);
        }
        public static readonly DependencyProperty IsFPStandardVersionProperty = DependencyProperty.Register("IsFPStandardVersion", typeof(bool), typeof(fpControl), new PropertyMetadata(false));
        public static readonly DependencyProperty IsFPBasicVersionProperty = DependencyProperty.Register("IsFPBasicVersion", typeof(bool), typeof(fpControl), new PropertyMetadata(false));
        public static readonly DependencyProperty EnabledProperty = DependencyProperty.Register(nameof(Enabled), typeof(bool), typeof(fpControl), new PropertyMetadata(true));
        public static readonly DependencyProperty IsHiddenProperty = DependencyProperty.Register(nameof(IsHidden), typeof(bool), typeof(fpControl), new PropertyMetadata(false));
        public static readonly DependencyProperty ToolTipCommandProperty = DependencyProperty.Register(nameof(ToolTipCommand), typeof(ICommand), typeof(fpControl), new PropertyMetadata(null));
        public static readonly DependencyProperty SetFaqHilfeTextProperty = DependencyProperty.Register(nameof(SetFaqHilfeText), typeof(string), typeof(fpControl), new PropertyMetadata(""));
        public static readonly DependencyProperty CToolTipTextProperty = DependencyProperty.Register("CToolTipText", typeof(string), typeof(fpControl), new PropertyMetadata(""));
        public static readonly DependencyProperty ToolTipTextProperty = DependencyProperty.Register(nameof(ToolTipText), typeof(string), typeof(fpControl), new PropertyMetadata(ToolTipTextPropertyChanged));
        public static readonly DependencyProperty fpToolTipProperty = DependencyProperty.Register(nameof(fpToolTip), typeof(object), typeof(fpControl), new PropertyMetadata(null, fpToolTipPropertyChanged));
        public static readonly DependencyProperty SidebarWarningProperty = DependencyProperty.Register(nameof(SidebarWarning), typeof(bool), typeof(fpControl), new PropertyMetadata(false));
        public static readonly DependencyProperty SidebarErrorProperty = DependencyProperty.Register(nameof(SidebarError), typeof(bool), typeof(fpControl), new PropertyMetadata(false));
        public string WSTags { get; set; }
        public bool IsFPStandardVersion
        {
            get => (bool)GetValue(IsFPStandardVersionProperty);
            set => SetValue(IsFPStandardVersionProperty, value);
        }
        public bool IsFPBasicVersion
        {
            get => (bool)GetValue(IsFPBasicVersionProperty);
            set => SetValue(IsFPBasicVersionProperty, value);
        }
        public bool Enabled
        {
            get => (bool)GetValue(EnabledProperty);
            set => SetValue(EnabledProperty, value);
        }
        private fpContextMenu cm { get; set; }
        public bool HasFocus { get; set; }
        public Popup fpContextMenu { get; set; }
        public bool IsHidden
        {
            get => (bool)GetValue(IsHiddenProperty);
            set => SetValue(IsHiddenProperty, value);
        }
        public ICommand ToolTipCommand
        {
            get => (ICommand)GetValue(ToolTipCommandProperty);
            set => SetValue(ToolTipCommandProperty, value);
        }
        public string SetFaqHilfeText
        {
            get => (string)GetValue(SetFaqHilfeTextProperty);
            set => SetValue(SetFaqHilfeTextProperty, value);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Marked handled only when focus moved, so WPF's own Tab navigation does not move it a second time.
            // Modifiers is compared exactly, so Ctrl+Shift+Tab moves forward.
            if (e.Key == Key.Tab)
            {
                var before = Keyboard.FocusedElement;
                if (e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
                    UpdateBindingAndFocus(this, true);
                else
                    UpdateBindingAndFocus(this);
                e.Handled = Keyboard.FocusedElement != before;
            }
        }
        /// <summary>
        /// Return acts on key release and always moves focus forward; Shift is not checked here.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                UpdateBindingAndFocus(this);
            }
        }
        /// <summary>
        /// Only moves keyboard focus one step in tab order: Previous when shift is true, otherwise
        /// Next. For fpSwitch, fpTextBoxBase and fpCombobox, focus moves from the element that
        /// currently has keyboard focus, and only when that element is of the same kind as uie.
        /// Otherwise the cast yields null and nothing moves. For example, calling this for an
        /// fpTextBoxBase while an fpCombobox is focused leaves focus where it is.
        /// </summary>
        public static void UpdateBindingAndFocus(UIElement uie, bool shift = false)
        {
            var focused = new UIElement();
            if (uie is fpSwitch switcher)
            {
                focused = Keyboard.FocusedElement as fpSwitch;
            }
            else if (uie is fpTextBoxBase textBox)
            {
                focused = Keyboard.FocusedElement as fpTextBoxBase;
            }
            else if (uie is fpCombobox comboBox)
            {
                focused = Keyboard.FocusedElement as fpCombobox;
            }
            if (focused != null)
            {
                if (shift)
                {
                    bool x = focused.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                }
                else
                {
                    focused.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
        }
        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            // disable standard context menu
            e.Handled = true;
        }
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            // disable standard context menu
            e.Handled = true;
        }
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            HasFocus = false;
            base.OnLostFocus(e);
        }
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            HasFocus = true;
            base.OnGotFocus(e);
        }
        /// <summary>
        /// Panels, user controls and borders are wrapped in a new fpToolTip, and an fpToolTip
        /// passed in is returned as the same instance. A non-empty string becomes a text tooltip.
        /// An empty string, null or any other type gives null, which SetToolTipChanged treats as no
        /// tooltip.
        /// </summary>
        internal static fpToolTip GetToolTipFromObject(object o)
        {
            if (o is StackPanel || o is UserControl || o is fpBorder || o is Border)
            {
                return new fpToolTip(o);
            }
            else if (o is fpToolTip)
            {
                return o as fpToolTip;
            }
            else if (o is string)
            {
                var p = o as string;
                if (p.Length > 0) return new fpToolTip(p);
                else return null;
            }
            else return null;
        }
        public fpPopup FpPopup { get; set; }
        public string CToolTipText
        {
            get => (string)GetValue(CToolTipTextProperty);
            set => SetValue(CToolTipTextProperty, value);
        }
        public string ToolTipText
        {
            get => (string)GetValue(ToolTipTextProperty);
            set => SetValue(ToolTipTextProperty, value);
        }
        /// <summary>
        /// ToolTipText is forwarded to fpToolTip so plain text takes the same path as other
        /// content. CToolTipText has no change handler and does not feed the popup.
        /// </summary>
        private static void ToolTipTextPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            var fp = (fpControl)dependencyObject;
            fp.fpToolTip = prop.NewValue;
        }
        public object fpToolTip
        {
            get => GetValue(fpToolTipProperty);
            set => SetValue(fpToolTipProperty, value);
        }
        /// <summary>
        /// A DataTemplate value is replaced by a StackPanel holding a ListView whose ItemsSource
        /// binds to Fehlerliste on the inherited DataContext. Other values, including null, go
        /// straight to SetToolTipChanged.
        /// </summary>
        private static void fpToolTipPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var fp = o as fpControl;
            if (e.NewValue is DataTemplate)
            {
                var stackpanel = new StackPanel();
                var listview = new ListView();
                listview.SetBinding(ListView.ItemsSourceProperty, new Binding("Fehlerliste"));
                stackpanel.Children.Add(listview);
                fp.SetToolTipChanged(stackpanel);
            }
            else
            {
                fp.SetToolTipChanged(e.NewValue);
            }
        }
        public bool SidebarTooltip { get; set; }
        public bool SidebarWarning
        {
            get => (bool)GetValue(SidebarWarningProperty);
            set => SetValue(SidebarWarningProperty, value);
        }
        public bool SidebarError
        {
            get => (bool)GetValue(SidebarErrorProperty);
            set => SetValue(SidebarErrorProperty, value);
        }
        /// <summary>
        /// Virtual so derived controls can change how the popup is built. A value that
        /// GetToolTipFromObject rejects sets FpPopup to null, which switches off the popup
        /// handlers. Otherwise each call makes a new popup carrying the current SidebarWarning,
        /// SidebarError and DataContext values.
        /// </summary>
        public virtual void SetToolTipChanged(object value)
        {
            var fpToolTip = fpControl.GetToolTipFromObject(value);
            if (fpToolTip != null)
            {
                fpToolTip.IsSidebar = true;
                fpToolTip.IsWarning = this.SidebarWarning;
                fpToolTip.IsError = this.SidebarError;
                this.FpPopup = new fpPopup(true);
                fpToolTip.DataContext = this.DataContext;
                this.FpPopup.Child = fpToolTip;
            }
            else
            {
                this.FpPopup = null;
            }
        }
        private TextBlock ToolTipInfoBorder { get; set; }
        /// <summary>
        /// ToolTipInfoBorder is optional. A template without a TextBlock of that name yields null
        /// here, and InitToolTipEreignisse then falls back to hover on the whole control.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ToolTipInfoBorder = GetTemplateChild("ToolTipInfoBorder") as TextBlock;
            // InitToolTipEreignisse sees the FpPopup built by an earlier fpToolTip change, because the
            // rebuild on the next line comes after it.
            InitToolTipEreignisse();
            SetToolTipChanged(fpToolTip);
        }
        /// <summary>
        /// With the info TextBlock present, clicking it runs the tooltip command or opens the text
        /// window, entering it opens the popup and leaving it closes the popup. The
        /// ToolTipVisibility option is read once here: Rollover shows the TextBlock while the
        /// control is hovered, Always shows it and Never hides it. The early return keeps the
        /// whole-control hover handlers from also being attached. Without the TextBlock, entering
        /// and leaving the control itself opens and closes the popup.
        /// </summary>
        private void InitToolTipEreignisse()
        {
            if (ToolTipInfoBorder != null)
            {
                ToolTipInfoBorder.MouseLeftButtonUp += ToolTipInfoBorder_MouseLeftButtonUp;
                switch (XmlDataWPF.Instance.Einstellungen.Optionen.ToolTipVisibility)
                {
                    case eToolTipOption.Rollover:
                        MouseEnter += ToolTipInfoBorder_MouseEnter;
                        MouseLeave += ToolTipInfoBorder_MouseLeave;
                        break;
                    case eToolTipOption.Always:
                        // Always and Never change the TextBlock only when a popup or command
                        // already exists at this point; otherwise it keeps the visibility the
                        // template gave it.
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
                ToolTipInfoBorder.MouseEnter += TextBlock_MouseEnter;
                ToolTipInfoBorder.MouseLeave += (s, e) =>
                {
                    if (FpPopup != null) FpPopup.IsOpen = false;
                };

                return;
            }
            MouseEnter += Control_MouseEnter;
            MouseLeave += Control_MouseLeave;
            MouseMove += (s, e) =>
            {
            };
        }

        /// <summary>
        /// ToolTipCommand takes precedence over text and is executed with a null parameter.
        /// Otherwise any non-null ToolTipText, even an empty string, opens a modal fpToolTipWindow,
        /// and this handler waits until that window is closed.
        /// </summary>
        private void ToolTipInfoBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ToolTipCommand != null)
            {
                ToolTipCommand.Execute(null);
            }
            else if (ToolTipText != null)
            {
                var w = new Finanzplaner.WPF.Common.fpToolTipWindow(ToolTipText);
                var result = w.ShowDialog();
            }
        }
        /// <summary>
        /// Under Rollover the info TextBlock appears while the pointer is over the control, but
        /// only when there is a popup or command to offer.
        /// </summary>
        private void ToolTipInfoBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            if (ToolTipInfoBorder != null)
            {
                if (FpPopup != null || ToolTipCommand != null)
                {
                    ToolTipInfoBorder.Visibility = Visibility.Visible;
                }
            }
        }

        private void ToolTipInfoBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ToolTipInfoBorder != null)
            {
                if (FpPopup != null || ToolTipCommand != null)
                {
                    ToolTipInfoBorder.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            if (FpPopup != null)
            {
                FpPopup.IsOpen = true;
            }
        }

        /// <summary>
        /// Both the popup and the fpToolTip value, when that value is an element, get the control's
        /// Tag as DataContext, so their bindings resolve against Tag rather than the control's own
        /// DataContext. Setting VerticalOffset to -1 and then 1 makes real changes even when it is
        /// already 1, so WPF repositions the open popup against the control's current position.
        /// </summary>
        private void Control_MouseEnter(object sender, MouseEventArgs e)
        {
            if (FpPopup != null)
            {
                if (fpToolTip is FrameworkElement element)
                    element.DataContext = Tag;
                FpPopup.DataContext = Tag;
                FpPopup.IsOpen = true;
                FpPopup.VerticalOffset = -1;
                FpPopup.VerticalOffset = 1;
            }
        }
        /// <summary>
        /// Leaving the control closes the popup wherever the pointer goes next.
        /// </summary>
        private void Control_MouseLeave(object s, MouseEventArgs e)
        {
            if (FpPopup != null)
            {
                var p = e.GetPosition(this);
                FpPopup.IsOpen = false;
            }
        }
    }
}
