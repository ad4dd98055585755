using System;
using System.Windows;
using System.Windows.Controls;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Steuerelemente
{
    /// <summary>
    /// Label whose Text (any value) is shown formatted with StringFormat
    /// (FormatHelper.GetFormat) and aligned by TextAlignment.
    /// </summary>
    public class fpLabel : Label
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(object), typeof(fpLabel), new PropertyMetadata(null, Refresh));
        public static readonly DependencyProperty StringFormatProperty = DependencyProperty.Register(nameof(StringFormat), typeof(eStringFormat), typeof(fpLabel), new PropertyMetadata(eStringFormat.ohne, Refresh));
        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register(nameof(TextAlignment), typeof(TextAlignment), typeof(fpLabel), new PropertyMetadata(TextAlignment.Left, Refresh));

        private readonly TextBlock _textBlock = new TextBlock { TextWrapping = TextWrapping.Wrap };

        public fpLabel()
        {
            Padding = new Thickness(2, 0, 2, 0);
            VerticalContentAlignment = VerticalAlignment.Center;
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            Content = _textBlock;
        }

        public object Text
        {
            get => GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public eStringFormat StringFormat
        {
            get => (eStringFormat)GetValue(StringFormatProperty);
            set => SetValue(StringFormatProperty, value);
        }

        public TextAlignment TextAlignment
        {
            get => (TextAlignment)GetValue(TextAlignmentProperty);
            set => SetValue(TextAlignmentProperty, value);
        }

        private static void Refresh(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var label = (fpLabel)d;
            label._textBlock.TextAlignment = label.TextAlignment;
            label._textBlock.Text = label.Text == null ? "" : string.Format(FormatHelper.GetFormat(label.StringFormat), label.Text);
        }
    }
}
