/*
 * Shows any Text value, formatted through FormatHelper.GetFormat, in a TextBlock that is the
 * label's fixed Content. Text, StringFormat and TextAlignment share one change callback, so a
 * change to any of them formats and aligns again from the current values of all three. A left
 * click runs Command with the current Text when the command allows it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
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

        /// <summary>
        /// Wrapping of the shown text (wraps by default).
        /// </summary>
        public TextWrapping TextWrapping
        {
            get => _textBlock.TextWrapping;
            set => _textBlock.TextWrapping = value;
        }

        /// <summary>
        /// Text shown as the label's tooltip; empty shows none.
        /// </summary>
        public string ToolTipText
        {
            get => ToolTip as string;
            // An empty string is stored as null, so no empty tooltip appears; the getter returns
            // null when the tooltip is not a string.
            set => ToolTip = string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// Runs on a left click on the label (with the label's Text as parameter).
        /// </summary>
        public ICommand Command { get; set; }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // The base handler runs first. The event is marked handled only when the command ran,
            // so clicks that did nothing still reach other handlers.
            base.OnMouseLeftButtonUp(e);
            if (Command != null && Command.CanExecute(Text))
            {
                Command.Execute(Text);
                e.Handled = true;
            }
        }

        private static void Refresh(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var label = (fpLabel)d;
            label._textBlock.TextAlignment = label.TextAlignment;
            // A null Text shows "" rather than being formatted. Until one of the three properties
            // changes, the TextBlock keeps its own defaults, empty text and left alignment, which
            // match the defaults of these properties.
            label._textBlock.Text = label.Text == null ? "" : string.Format(FormatHelper.GetFormat(label.StringFormat), label.Text);
        }
    }
}
