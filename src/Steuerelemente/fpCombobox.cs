/*
 * Extends the WPF ComboBox with required and recommended marking, a clickable info element taken
 * from the template, and Tab and Enter navigation. Setting ToolTipText copies the value into
 * fpToolTip. Its change handler wraps the value in an fpToolTip, puts it in a new fpPopup and
 * calls InitToolTip. OnApplyTemplate finds the info TextBlock and calls InitToolTip again, so the
 * handlers get wired in whichever order the two happen. The displayed text on template application
 * and on selection changes goes to CheckRequired, which updates IsRequired and IsRecommended and
 * raises their events. On Loaded, SetFaqHilfeText is bound to the data context and filled on
 * focus.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Finanzplaner.Allgemein;
using Finanzplaner.WPF;
using Finanzplaner.WPF.Common.Controls;
using Finanzplaner.ViewModel;

namespace Steuerelemente
{
    internal sealed class fpCombobox : ComboBox
    { // gilt für alle comboboxen im finanzplaner
        public fpCombobox()
        {
            // Every selection goes through onSelectionChanged, which may move the selection past
            // non-selectable entries and updates the required and recommended flags.
            SelectionChanged += onSelectionChanged;

            // Opening a list with more than one entry closes the tooltip popup so it does not stay
            // open over the drop-down. With zero or one entry the popup is left as it is.
            DropDownOpened += (s, e) => { if (this.FpPopup is not null) { if (this.Items.Count > 1) { this.FpPopup.IsOpen = false; } } };
            this.Loaded += fpCombobox_Loaded;
        }

        public static readonly DependencyProperty IsHiddenProperty = DependencyProperty.Register("IsHidden", typeof(bool), typeof(fpCombobox), new PropertyMetadata(false));

        public bool IsHidden
        {
            get { return (bool)GetValue(IsHiddenProperty); }
            set { SetValue(IsHiddenProperty, value); }
        }

        /// <summary>
        /// Kept up to date by OnItemsChanged: true for zero or one items, false for two or more.
        /// </summary>
        public static readonly DependencyProperty HasOneItemProperty = DependencyProperty.Register("HasOneItem", typeof(bool), typeof(fpCombobox), new PropertyMetadata(false));

        /// <summary>
        /// True, wenn ComboBox nur einen einzigen Eintrag hat (i.d.R. der Hinweis: bitte Auswählen).
        /// </summary>
        public bool HasOneItem
        {
            get { return (bool)GetValue(HasOneItemProperty); }
            set { SetValue(HasOneItemProperty, value); }
        }

        /// <summary>
        /// Set only by OnGotFocus and OnLostFocus below.
        /// </summary>
        public bool HasFocus { get; set; }

        /// <summary>
        /// The template part named "ToolTipInfoBorder". It is null when the template has no such
        /// part or when the part is not a TextBlock, and InitToolTip does nothing while it is null.
        /// </summary>
        private TextBlock ToolTipInfoBorder { get; set; }

        /// <summary>
        /// The change callback forwards the new text to fpToolTip, so setting the text also builds
        /// the hover popup. The same text is shown in a modal window on click and written to
        /// SetFaqHilfeText on focus.
        /// </summary>
        public static readonly DependencyProperty ToolTipTextProperty = DependencyProperty.Register("ToolTipText", typeof(string), typeof(fpCombobox), new PropertyMetadata(ToolTipTextPropertyChanged));

        public string ToolTipText
        {
            get { return (string)GetValue(ToolTipTextProperty); }
            set { SetValue(ToolTipTextProperty, value); }
        }

        static void ToolTipTextPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpCombobox fp = (fpCombobox)dependencyObject;
            fp.fpToolTip = prop.NewValue;
        }

        /// <summary>
        /// Bound TwoWay to FaqHilfeText in fpCombobox_Loaded, so the value written on focus is
        /// pushed back to the data context.
        /// </summary>
        public static readonly DependencyProperty SetFaqHilfeTextProperty = DependencyProperty.Register("SetFaqHilfeText", typeof(string), typeof(fpCombobox), new PropertyMetadata(""));

        public string SetFaqHilfeText
        {
            get { return (string)GetValue(SetFaqHilfeTextProperty); }
            set { SetValue(SetFaqHilfeTextProperty, value); }
        }

        public static readonly DependencyProperty fpToolTipProperty = DependencyProperty.Register("fpToolTip", typeof(object), typeof(fpCombobox), new PropertyMetadata(null, fpToolTipPropertyChanged));

        public object fpToolTip
        {
            get { return GetValue(fpToolTipProperty); }
            set { SetValue(fpToolTipProperty, value); }
        }

        /// <summary>
        /// Each change builds a fresh fpPopup and replaces the earlier one. A value that is already
        /// an fpToolTip is used as is. Any other value is wrapped in a new fpToolTip, and the
        /// control's current DataContext is copied onto it at this moment.
        /// </summary>
        static void fpToolTipPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            fpCombobox fp = (fpCombobox)o;
            object accessor = e.NewValue;
            fpToolTip tt;

            if (accessor is fpToolTip _)
            {
                tt = (fpToolTip)accessor;
            }
            else
            {
                tt = new fpToolTip(accessor, null);
            }

            tt.DataContext = fp.DataContext;

            fp.FpPopup = new fpPopup(true);
            fp.FpPopup.Child = tt;

            fp.InitToolTip();
        }

        /// <summary>
        /// Null until fpToolTip is first set. Whether it is null decides if the info element is
        /// shown and if hovering opens a popup.
        /// </summary>
        private fpPopup FpPopup { get; set; }

        /// <summary>
        /// Remembers which TextBlock already got the click and hover handlers, so repeated
        /// InitToolTip calls do not attach them twice. A new template part gets fresh handlers.
        /// </summary>
        private TextBlock toolTipHandlersBorder;

        /// <summary>
        /// Keeps the control-level Rollover handlers from being attached more than once per
        /// instance.
        /// </summary>
        private bool hoverHandlersAttached;

        /// <summary>
        /// ein DelegateCommand der ausgeführt wird, wenn auf den fpToolTip LeftClick gemacht wird
        /// </summary>
        public ICommand ToolTipCommand
        {
            get { return (ICommand)GetValue(ToolTipCommandProperty); }
            set { SetValue(ToolTipCommandProperty, value); }
        }

        /// <summary>
        /// When set, it takes precedence over ToolTipText on a click of the info element.
        /// </summary>
        public static readonly DependencyProperty ToolTipCommandProperty =
           DependencyProperty.Register("ToolTipCommand", typeof(ICommand), typeof(fpCombobox), new PropertyMetadata(null));

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            this.HasFocus = true;
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            this.HasFocus = false;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var p = this.GetTemplateChild("Popup");

            if (p is not null)
            {
                if (p is Popup)
                {
                    Popup popup = (Popup)p;
                    // The custom placement right-aligns the popup under the control. For example,
                    // with a 200x25 target and a 300x150 popup the point is (200-300+1, 25+1) =
                    // (-99, 26).
                    popup.Placement = PlacementMode.Custom;
                    popup.CustomPopupPlacementCallback += (popupSize, targetSize, offset) =>
                    {
                        return new CustomPopupPlacement[]{
                            new CustomPopupPlacement(){Point = new Point(targetSize.Width - popupSize.Width + 1, targetSize.Height + 1)}
                        };
                    };
                }
            }

            this.ToolTipInfoBorder = this.GetTemplateChild("ToolTipInfoBorder") as TextBlock;

            this.InitToolTip();
            // Marks the initial text once the template exists, because CheckRequired's layout
            // update only matters with parts in place.
            this.CheckRequired(this.Text);
        }

        private void InitToolTip()
        {
            if (this.ToolTipInfoBorder is not null)
            {
                // True only when the current template part differs from the one that last received
                // handlers.
                bool attachBorderHandlers = !ReferenceEquals(this.toolTipHandlersBorder, this.ToolTipInfoBorder);
                this.toolTipHandlersBorder = this.ToolTipInfoBorder;

                // On click, the command runs if one is set. Otherwise ToolTipText, if not null,
                // opens a modal window. With neither set, nothing happens.
                if (attachBorderHandlers) this.ToolTipInfoBorder.MouseLeftButtonUp += (_, __) =>
                {
                    if (this.ToolTipCommand is not null)
                    {
                        this.ToolTipCommand.Execute(null);
                    }
                    else if (this.ToolTipText is not null)
                    {
                        Finanzplaner.WPF.Common.fpToolTipWindow tt = new Finanzplaner.WPF.Common.fpToolTipWindow(this.ToolTipText);
                        tt.ShowDialog();
                    }
                };

                // The mode is read from the settings on every call. For Always and Never the
                // visibility is changed only when a popup or command exists; otherwise the
                // template's own visibility stays. For example, Always with ToolTipText set
                // creates FpPopup, so the element becomes Visible.
                switch (XmlDataWPF.Instance.Einstellungen.Optionen.ToolTipVisibility)
                {
                    case Finanzplaner.eToolTipOption.Rollover:
                        if (this.hoverHandlersAttached)
                        {
                            break;
                        }
                        this.hoverHandlersAttached = true;
                        // The condition is checked when the mouse moves, so a popup or command
                        // assigned after attachment still makes the element appear.
                        this.MouseEnter += (a, __) => { if (this.ToolTipInfoBorder is not null && (this.FpPopup is not null || this.ToolTipCommand is not null)) { this.ToolTipInfoBorder.Visibility = Visibility.Visible; } };
                        this.MouseLeave += (a, __) => { if (this.ToolTipInfoBorder is not null && (this.FpPopup is not null || this.ToolTipCommand is not null)) { this.ToolTipInfoBorder.Visibility = Visibility.Hidden; } };
                        break;

                    case Finanzplaner.eToolTipOption.Always:
                        if (this.FpPopup is not null || this.ToolTipCommand is not null)
                        {
                            this.ToolTipInfoBorder.Visibility = Visibility.Visible;
                        }
                        break;

                    case Finanzplaner.eToolTipOption.Never:
                        if (this.FpPopup is not null || this.ToolTipCommand is not null)
                        {
                            this.ToolTipInfoBorder.Visibility = Visibility.Hidden;
                        }
                        break;
                }

                // Hovering rebuilds the popup child from the current fpToolTip value with
                // fpControl.GetToolTipFromObject. This replaces the child built in
                // fpToolTipPropertyChanged and sets the popup's DataContext to the control's Tag.
                if (attachBorderHandlers) this.ToolTipInfoBorder.MouseEnter += (a, __) =>
                {
                    if (this.FpPopup is not null)
                    {
                        this.FpPopup.Child = fpControl.GetToolTipFromObject(this.fpToolTip);
                        this.FpPopup.DataContext = Tag;
                        this.FpPopup.IsOpen = true;
                    }
                };

                if (attachBorderHandlers) this.ToolTipInfoBorder.MouseLeave += (_, __) =>
                {
                    if (this.FpPopup is not null)
                    {
                        this.FpPopup.IsOpen = false;
                    }
                };
            }
        }

        /// <summary>
        /// Only the first added item is examined. An fpComboBoxItem is logged, and if it is not
        /// Selectable the selection moves one index further. For example, selecting a header at
        /// index 0 sets SelectedIndex to 1. CheckRequired then gets the item's Content when it is a
        /// string, and null otherwise, which leaves the flags unchanged.
        /// </summary>
        private void onSelectionChanged(object s, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is fpComboBoxItem)
                {
                    fpComboBoxItem fp = e.AddedItems[0] as fpComboBoxItem;
                    if (fp is not null)
                    {
                        Log(fp);
                        if (!fp.Selectable)
                        {
                            e.Handled = true;

                            int currentSelectedIndex = this.SelectedIndex;
                            this.SelectedIndex = currentSelectedIndex + 1;
                        }

                        this.CheckRequired(fp.Content as string);
                    }
                }

                else if (e.AddedItems[0] is string)
                {
                    // Plain string items go straight to the flag check.
                    this.CheckRequired(e.AddedItems[0] as string);
                    return;
                }
            }
        }

        /// <summary>
        /// Tab is marked handled, so the default focus movement does not run and
        /// fpControl.UpdateBindingAndFocus takes over. Only a modifier state of exactly Shift
        /// passes true. Ctrl+Shift+Tab takes the forward branch.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Tab)
            {
                e.Handled = true;
                if (e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
                {
                    fpControl.UpdateBindingAndFocus(this, true);
                }
                else
                {
                    fpControl.UpdateBindingAndFocus(this);
                }
            }
        }
        /// <summary>
        /// Enter acts on key-up, using the same forward call as an unmodified Tab.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.Key == Key.Return)
            {
                fpControl.UpdateBindingAndFocus(this);
            }
        }

        /// <summary>
        /// The log text is the item's ToString followed by the runtime type name in parentheses.
        /// </summary>
        protected void Log(fpComboBoxItem item)
        {
            Finanzplaner.Allgemein.Logger.Instance.Log(
                new ControlChangedLogEntry(
                    item.ToString() + " (" + this.GetType().ToString() + ")"));
        }

        /// <summary>
        /// The binding has no Source, so FaqHilfeText is resolved against the DataContext. The
        /// focus handler is chosen when Loaded fires. If ToolTipText is null then, focus writes
        /// GetBindingName's result; otherwise it writes ToolTipText as read at focus time.
        /// </summary>
        void fpCombobox_Loaded(object s, RoutedEventArgs e)
        {
            Binding binding = new Binding() { Path = new PropertyPath("FaqHilfeText"),
                Mode = BindingMode.TwoWay, };
            BindingExpressionBase bindingExpression = BindingOperations.SetBinding(this, fpCombobox.SetFaqHilfeTextProperty, binding);

            if (this.ToolTipText == null)
            {
                this.GotFocus += (sender, e) => { this.SetFaqHilfeText = this.GetBindingName(); };
            }
            else
            {
                this.GotFocus += (sender, e) => { this.SetFaqHilfeText = this.ToolTipText; };
            }
        }
        /// <summary>
        /// A null or empty value leaves both flags unchanged. The placeholders "bitte Auswählen"
        /// and "keine Angabe" set a flag true, and any other text sets it false, but only while
        /// Required or Recommended is on. For example, with Required true, "keine Angabe" gives
        /// IsRequired true and "Miete" gives false.
        /// </summary>
        private void CheckRequired(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (this.Required)
                {
                    if (value == "bitte Auswählen" || value == "keine Angabe" || value == "")
                    {
                        this.IsRequired = true;
                    }
                    else
                    {
                        this.IsRequired = false;
                    }

                    // Forces a synchronous layout pass right after the flag changes.
                    this.UpdateLayout();
                }
            }

            if (!string.IsNullOrEmpty(value))
            {
                if (this.Recommended)
                {
                    if (value == "bitte Auswählen" || value == "keine Angabe" || value == "")
                    {
                        this.IsRecommended = true;
                    }
                    else
                    {
                        this.IsRecommended = false;
                    }

                    this.UpdateLayout();
                }
            }
        }
        /// <summary>
        /// Configuration switch. IsRequired holds the current marking derived from it.
        /// </summary>
        public bool Required
        {
            get { return (bool)GetValue(RequiredProperty); } set { SetValue(RequiredProperty, value); }
        }

        public static readonly DependencyProperty RequiredProperty =
            DependencyProperty.Register("Required", typeof(bool), typeof(fpCombobox), new PropertyMetadata(false, RequiredPropertyChanged));

        public delegate void RequiredChanged(bool value);

        public event RequiredChanged onChangeRequired;

        /// <summary>
        /// Copies Required into IsRequired without looking at the text. The marking matches the
        /// text only after the next CheckRequired.
        /// </summary>
        static void RequiredPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            var fp = (fpCombobox)dependencyObject;
            var value = (bool)prop.NewValue;
            fp.IsRequired = value;
        }

        public static readonly DependencyProperty IsRequiredProperty =
            DependencyProperty.Register("IsRequired", typeof(bool), typeof(fpCombobox), new PropertyMetadata(false));

        /// <summary>
        /// onChangeRequired fires only when the CLR setter runs, since WPF bindings and direct
        /// SetValue calls bypass property wrappers.
        /// </summary>
        public bool IsRequired
        {
            get { return (bool)GetValue(IsRequiredProperty); }
            set { SetValue(IsRequiredProperty, value); if (this.onChangeRequired is not null) { this.onChangeRequired(value); } }
        }

        public bool Recommended
        {
            get { return (bool)GetValue(RecommendedProperty); } set { SetValue(RecommendedProperty, value); }
        }

        public static readonly DependencyProperty RecommendedProperty =
            DependencyProperty.Register("Recommended", typeof(bool), typeof(fpCombobox), new PropertyMetadata(false, RecommendedPropertyChanged));

        public delegate void RecommendedChanged(bool value);

        public event RecommendedChanged onChangeRecommended;

        /// <summary>
        /// Sets IsRecommended to the new value, then clears it when Text is not empty. For example,
        /// Recommended true with Text "Miete" sets true and then false, raising onChangeRecommended
        /// twice. Text "bitte Auswählen" is cleared here too until CheckRequired runs.
        /// </summary>
        static void RecommendedPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            var fp = (fpCombobox)dependencyObject;
            var value = (bool)prop.NewValue;
            fp.IsRecommended = value;

            if (fp.Text != "")
            {
                fp.IsRecommended = false;
            }
        }

        public static readonly DependencyProperty IsRecommendedProperty =
            DependencyProperty.Register("IsRecommended", typeof(bool), typeof(fpCombobox), new PropertyMetadata(false));

        public bool IsRecommended
        {
            get { return (bool)GetValue(IsRecommendedProperty); }
            set { SetValue(IsRecommendedProperty, value); if (this.onChangeRecommended is not null) { this.onChangeRecommended(value); } }
        }

        /// <summary>
        /// Only a binding on SelectedItem is checked. With path "Person.Geschlecht" the result is
        /// "[Combobox]Person.Geschlecht". Bindings on SelectedValue or Text still return
        /// "[MISSING]".
        /// </summary>
        public string GetBindingName()
        {
            var name = "[MISSING]";

            BindingExpression bindingExpression = this.GetBindingExpression(Selector.SelectedItemProperty);
            if (null != bindingExpression)
            {
                Binding binding = bindingExpression.ParentBinding;
                name = "[Combobox]" + binding.Path.Path;
            }

            return name;
        }

        /// <summary>
        /// Skipped in design mode, where HasOneItem keeps its last value, which defaults to false.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            if (!App.InDesignMode)
            {
                if (this.Items.Count <= 1)
                {
                    this.HasOneItem = true;
                }
                else
                {
                    this.HasOneItem = false;
                }
            }
        }
    }
}
