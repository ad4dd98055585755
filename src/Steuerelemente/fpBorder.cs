/*
 * A Border that can act as a click target and show a hover popup. If a Command is set when the
 * border loads, the border gets a hand cursor and runs that command with CommandParameter when the
 * left button is released over it. Tooltip content arrives through ToolTipText or fpToolTip.
 * SetToolTipChanged turns it into an fpToolTip via fpControl.GetToolTipFromObject and keeps it in
 * the private FpPopup, which mouse enter and leave open and close. BindingHelperProperty takes a
 * three-element array and ties the border's width to the visibility reported for a bound value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Finanzplaner.WPF.Common;

namespace Steuerelemente
{
    public sealed class fpBorder : Border
    {
        private BindingHelper BindingHelper;
        public fpBorder()
        {
            Loaded += FpBorder_Loaded;
        }

        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(fpBorder), null);
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(fpBorder), null);
        public static readonly DependencyProperty BindingHelperPropertyProperty = DependencyProperty.Register("BindingHelperProperty", typeof(object), typeof(fpBorder), new PropertyMetadata(null, BindingHelperChanged));
        public static readonly DependencyProperty fpToolTipProperty = DependencyProperty.Register(nameof(fpToolTip), typeof(object), typeof(fpBorder), new PropertyMetadata(null, fpToolTipPropertyChanged));
        public static readonly DependencyProperty SidebarWarningProperty = DependencyProperty.Register(nameof(SidebarWarning), typeof(bool), typeof(fpBorder), new PropertyMetadata(false));
        public static readonly DependencyProperty SidebarErrorProperty = DependencyProperty.Register(nameof(SidebarError), typeof(bool), typeof(fpBorder), new PropertyMetadata(false));
        public static readonly DependencyProperty ToolTipTextProperty = DependencyProperty.Register(nameof(ToolTipText), typeof(string), typeof(fpBorder), new PropertyMetadata(ToolTipTextPropertyChanged));

        /// <summary>
        /// Command is read only here, at load. A border whose Command is still null at this point
        /// gets no hand cursor and no click handler, even if a command arrives later, until Loaded
        /// fires again. Removing the handler before adding it keeps a single subscription when
        /// Loaded is raised more than once.
        /// </summary>
        private void FpBorder_Loaded(object sender, RoutedEventArgs e)
        {
            var fpBorder = sender as fpBorder;
            if (fpBorder.Command != null)
            {
                fpBorder.Cursor = Cursors.Hand;
                fpBorder.MouseLeftButtonUp -= fpBorder.FpBorder_MouseLeftButtonUp;
                fpBorder.MouseLeftButtonUp += fpBorder.FpBorder_MouseLeftButtonUp;
            }
        }
        /// <summary>
        /// Command is tested again because it may have been cleared since the border loaded.
        /// </summary>
        private void FpBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs d)
        {
            if (Command != null)
            {
                Command.Execute(CommandParameter);
            }
        }
        /// <summary>
        /// SetToolTipChanged reads SidebarWarning and SidebarError at the moment it runs, so
        /// rebuilding the popup here picks up flags that were set after the tooltip itself.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            SidebarTooltip = true;
            SetToolTipChanged(fpToolTip);
        }
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }
        /// <summary>
        /// Each call replaces the helper held in the field. When
        /// fpDataGridBase.GetVisibilityBinding reports Collapsed for the helper, the width becomes
        /// 0; otherwise it becomes the width passed in. With width 120, for example, the border is
        /// 120 wide while the bound value counts as visible and 0 while it counts as collapsed.
        /// </summary>
        public void BindingHelperPropertyAction(string binding, double width, object Source)
        {
            BindingHelper = new BindingHelper();
            BindingHelper.onChange += new BindingHelper.Changed(() => {
                if (fpDataGridBase.GetVisibilityBinding(BindingHelper) == Visibility.Collapsed)
                {
                    this.SetValue(FrameworkElement.WidthProperty, 0.0d);
                }
                else
                {
                    this.SetValue(FrameworkElement.WidthProperty, width);
                }
            });
            var bindingExpression = BindingHelper.SetBinding(BindingHelper.ValueProperty, new System.Windows.Data.Binding(binding) { Source = Source });
        }
        public object BindingHelperProperty
        {
            get => GetValue(BindingHelperPropertyProperty);
            set => SetValue(BindingHelperPropertyProperty, value);
        }
        /// <summary>
        /// The new value must be an object[] laid out as { width as double, binding path as string,
        /// source }, for example { 80.0, "Path", model }. A null value, an array shorter than
        /// three, or elements of other types throw here.
        /// </summary>
        private static void BindingHelperChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var fpBorder = o as fpBorder;
            var BindingHelperParam = e.NewValue as object[];
            fpBorder.BindingHelperPropertyAction((string)BindingHelperParam[1], (double)BindingHelperParam[0], BindingHelperParam[2]);
        }
        public object fpToolTip
        {
            get => GetValue(fpToolTipProperty);
            set => SetValue(fpToolTipProperty, value);
        }
        /// <summary>
        /// A DataTemplate is used as an item template. It goes into a transparent, borderless
        /// ListView whose ItemsSource binds to FehlerListe on the inherited DataContext, and the
        /// wrapping StackPanel becomes the tooltip. Any other value, such as a string or an
        /// element, goes straight to SetToolTipChanged.
        /// </summary>
        private static void fpToolTipPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var fp = o as fpBorder;
            if (e.NewValue is DataTemplate)
            {
                fp.SidebarTooltip = true;
                var stackpanel = new StackPanel();
                var listview = new ListView();
                listview.Background = System.Windows.Media.Brushes.Transparent;
                listview.BorderThickness = new Thickness(0);
                listview.SetBinding(ListView.ItemsSourceProperty, new Binding("FehlerListe"));
                listview.ItemTemplate = e.NewValue as DataTemplate;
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
        /// A value that GetToolTipFromObject cannot convert, such as null or an empty string,
        /// clears FpPopup, so the mouse handlers do nothing. Otherwise each call builds a new popup
        /// with the sidebar flags as they are now. DataContext is assigned once here, so a later
        /// DataContext change on the border does not reach the tooltip until this runs again.
        /// </summary>
        public void SetToolTipChanged(object value)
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
        public string ToolTipText
        {
            get => (string)GetValue(ToolTipTextProperty);
            set => SetValue(ToolTipTextProperty, value);
        }
        /// <summary>
        /// Text is forwarded to fpToolTip so it takes the same conversion path; an empty string
        /// therefore leaves the border without a popup.
        /// </summary>
        private static void ToolTipTextPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            var fp = (fpBorder)dependencyObject;
            fp.fpToolTip = prop.NewValue;
        }
        private fpPopup FpPopup { get; set; }
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            if (FpPopup != null)
            {
                FpPopup.IsOpen = true;
            }
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if (FpPopup != null)
            {
                FpPopup.IsOpen = false;
            }
        }
    }
}
