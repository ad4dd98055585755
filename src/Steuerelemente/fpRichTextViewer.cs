/*
 * A read-only RichTextBox for showing a FlowDocument with no visible background or border and a
 * vertical scrollbar that is always shown. FLOWDocument is a bindable dependency property, and its
 * change callback copies each non-null new document into the box's Document. LoadDocument applies
 * the current value again by hand.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// Flowdokument-Anzeigecontainer.
    /// </summary>
    public sealed class fpRichTextViewer : RichTextBox
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public fpRichTextViewer()
        {
            this.IsReadOnly = true;
            this.Background = new SolidColorBrush()
            {
                Opacity = 0
            };
            this.BorderThickness = new Thickness(0); // Randdicke mit 0 auf unsichtbar
            // Hyperlinks and embedded controls in the document respond to input even though the
            // box is read-only.
            this.IsDocumentEnabled = true;
            ScrollViewer.SetVerticalScrollBarVisibility(this, ScrollBarVisibility.Visible);
        }

        #region Eigene Methoden
        /// <summary>
        /// Flowdokument in den Container einlesen.
        /// </summary>
        public void LoadDocument()
        {
            // A null FLOWDocument leaves the document that is shown now unchanged.
            if (FLOWDocument != null)
            {
                this.Document = FLOWDocument;
            }
        }
        #endregion

        #region Dependency Properties
        /// <summary>
        /// Flowdokument im Ziel-Container ein-/ausblenden.
        /// </summary>
        public static readonly DependencyProperty FLOWDocumentProperty = DependencyProperty.Register("FLOWDocument", typeof(FlowDocument), typeof(fpRichTextViewer), new PropertyMetadata(null, RichTextPropertyChanged));
        #endregion

        #region Public access
        /// <summary>
        /// Flowdokument für den Anzeigecontainer.
        /// </summary>
        public FlowDocument FLOWDocument
        {
            get { return (FlowDocument)this.GetValue(FLOWDocumentProperty); }
            set { this.SetValue(FLOWDocumentProperty, value); }
        }
        #endregion

        #region Private Methoden
        /// <summary>
        /// Document-Erweiterung wegen Bindung des Flowdokuments.
        /// </summary>
        private static void RichTextPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // The cast assumes the property sits on a RichTextBox, which registration on
            // fpRichTextViewer ensures.
            RichTextBox richTextBox = (RichTextBox)dependencyObject;
            FlowDocument flowDocument = dependencyPropertyChangedEventArgs.NewValue as FlowDocument;
            // Setting the property to null does not clear the box; the previous document stays
            // visible.
            if (flowDocument != null)
            {
                richTextBox.Document = flowDocument;
            }
        }
        #endregion
    }
}
