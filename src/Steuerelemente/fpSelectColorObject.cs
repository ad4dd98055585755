/*
 * A horizontal row made of a small colour swatch, a title label and a text box holding a hex
 * colour code. The constructor builds the three parts, adds them from left to right, and sets a
 * default title, a gray swatch and the text "#000000". Setting fpText writes the text box and
 * recolours the swatch from that text through ColorHelp.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Steuerelemente
{
    /// <summary>
    /// StackPanel erweitert um Titel, Textbox und Colorpicker.
    /// </summary>
    public sealed class fpSelectColorObject : StackPanel
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public fpSelectColorObject()
        {
            // StackPanel wird orientiert
            this.Orientation = Orientation.Horizontal;
            // Rand setzen
            this.Margin = new Thickness(1);
            // Objekt Label konstruieren
            this.Label = new fpLabel();
            // The label gets a fixed width so that the swatch and text box line up from row to
            // row.
            this.Label.Foreground = new SolidColorBrush(Colors.Black);
            this.Label.Width = 120;
            // Rechteck (Colorpicker Farbbereich) konstruieren
            this.Border = new Border();
            this.Border.Width = 20;
            this.Border.Height = 20;
            this.Border.BorderThickness = new Thickness(1);
            this.Border.BorderBrush = new SolidColorBrush(Colors.Black);
            this.Border.Margin = new Thickness(0, 0, 10, 0);
            // Textbox konstruieren
            this.TextBox = new fpTextBox();
            this.TextBox.BorderThickness = new Thickness(1);
            this.TextBox.BorderBrush = new SolidColorBrush(Colors.Black);
            this.TextBox.Width = 70;

            this.TextBox.Foreground = new SolidColorBrush(Colors.Black);
            this.TextBox.Background = new SolidColorBrush(Colors.White);
            #region Hinzufügen der Elemente
            // Rechteck hinzufügen
            this.Children.Add(this.Border);
            // Label hinzufügen
            this.Children.Add(this.Label);
            // TextBox hinzufügen
            this.Children.Add(this.TextBox);
            // Titel
            this.fpTitel = "MeinTitel";
            // Farbe grau
            this.fpColor = new SolidColorBrush(Colors.Gray);
            // Textfelld
            this.fpText = "#000000";
            #endregion
        }

        #region Eigene Eigenschaften und Felder

        #region Interne Objekte
        /// <summary>
        /// Label für den Titel.
        /// </summary>
        internal fpLabel Label { get; set; }
        /// <summary>
        /// TextBox 
        /// </summary>
        internal fpTextBox TextBox { get; set; }
        /// <summary>
        /// Border
        /// </summary>
        public Border Border { get; set; }
        /// <summary>
        /// Verzeichnisstring der zugeordneten XML-Datei im Resourceordner.
        /// </summary>
        public string ResourceString { get; set; }
        /// <summary>
        /// Write-only: the title is stored only as the label text.
        /// </summary>
        public string fpTitel
        {
            set { this.Label.Text = value; }
        }
        private SolidColorBrush fpColor
        {
            set { this.Border.Background = value; }
        }

        #endregion

        public string fpText
        {
            get { return this.TextBox.Text; }
            set
            {
                // A nine-character value, such as "#FF336699", is read as #AARRGGBB. Its alpha
                // pair is dropped, which gives "#336699". A null value throws at this length
                // check.
                if (value.Length == 9)
                {
                    value = "#" + value.Substring(3, 6);
                }
                this.TextBox.Text = value;
                // In the constructor this runs after fpColor is set, so the colour from "#000000"
                // replaces the gray swatch.
                this.Border.Background = new SolidColorBrush(ColorHelp.ConvertStringToColor(value));
            }
        }

        #endregion
    }
}
