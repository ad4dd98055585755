/*
 * A ComboBoxItem subclass whose Selectable dependency property decides how its templated parts
 * react to the mouse. The constructor sets Selectable to true and SelectId to 1, so the registered
 * default of false applies only when the value is cleared. After the template is applied,
 * OnApplyTemplate looks up the parts named Border, BorderOut and Content. For a non-selectable
 * item, it turns off hit testing on the inner border and hooks a mouse-up handler on the outer
 * one. ToString returns the content when it is a string.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Steuerelemente
{
	public sealed class fpComboBoxItem : ComboBoxItem
    {
        public fpComboBoxItem()
        {
            Selectable = true;
            SelectId = 1;
        }

        /// <summary>
        /// Selectable is read only in OnApplyTemplate, so changing it after the template has been
        /// applied does not re-run the hit-test setup.
        /// </summary>
        public static readonly DependencyProperty SelectableProperty = DependencyProperty.Register("Selectable", typeof(bool), typeof(fpComboBoxItem), new PropertyMetadata(false));

        public int SelectId { get; set; }

        public bool Selectable
        {
            get
            {
                return (bool)GetValue(SelectableProperty);
            }
            set
            {
                SetValue(SelectableProperty, value);
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            Border MyBorder = GetTemplateChild("Border") as Border;
            Border _border = GetTemplateChild("BorderOut") as Border;
            ContentPresenter MyContentPresenter = GetTemplateChild("Content") as ContentPresenter;

            if (!this.Selectable && MyContentPresenter != null && MyBorder != null)
            {
                // With hit testing off on the inner border, clicks pass to the outer border, and
                // its transparent (not null) background keeps the whole area hit-testable.
                MyBorder.IsHitTestVisible = false;
                _border.Background = new SolidColorBrush(Colors.Transparent);
                _border.PreviewMouseLeftButtonUp += Border_PreviewMouseLeftButtonUp;
            }
        }

        public override string ToString()
        {
            // Content that is not a string, such as a nested element, yields an empty string.
            string content = this.Content as string;
            if (content != null)
            {
                return content;
            }
            return "";
        }

        private void Border_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var mycombobox = ItemsControl.ItemsControlFromItemContainer(this) as fpCombobox;

            if (mycombobox != null)
            {
                for (int j = 0; j < mycombobox.Items.Count; j++)
                {
                    var item = mycombobox.Items[j] as fpComboBoxItem;
                }
            }
        }
    }
}
