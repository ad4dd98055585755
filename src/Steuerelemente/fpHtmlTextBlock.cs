using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// Read-only text block for help and tooltip texts: Text holds the stored string (HTML for
    /// help texts), TextFormatter turns it into the shown document.
    /// </summary>
    public sealed class fpHtmlTextBlock : RichTextBox
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(fpHtmlTextBlock), new PropertyMetadata(null, OnTextChanged));

        private ITextFormatter textFormatter;

        public fpHtmlTextBlock()
        {
            this.IsReadOnly = true;
            this.IsDocumentEnabled = true;
            this.BorderThickness = new Thickness(0);
            this.Background = Brushes.Transparent;
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Formatter that fills the document from Text; without one the text is shown as it is.
        /// Setting it shows the current Text again in the new form.
        /// </summary>
        public ITextFormatter TextFormatter
        {
            get { return textFormatter; }
            set
            {
                textFormatter = value;
                ZeigeText();
            }
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((fpHtmlTextBlock)d).ZeigeText();
        }

        private void ZeigeText()
        {
            this.Document.Blocks.Clear();
            string text = Text ?? "";
            if (textFormatter != null)
                textFormatter.SetText(this.Document, text);
            else
                this.Document.Blocks.Add(new System.Windows.Documents.Paragraph(new System.Windows.Documents.Run(text)));
        }
    }
}
