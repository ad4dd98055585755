/*
 * A content control with a header text and a separate Visibility property for that header; the
 * control's look comes from a default style looked up by its type. Setting Header through its
 * property switches ZeigeHeader to Visible for any text and to Collapsed for an empty string.
 */
using System.Windows;
using System.Windows.Controls;

namespace Steuerelemente
{
    /// <summary>
    /// Individuelle Informationsbox.
    /// </summary>
    public sealed class fpInfoBox : ContentControl
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public fpInfoBox()
        {
            // The template is looked up under this type, so a style keyed to fpInfoBox must be in
            // the theme resources.
            this.DefaultStyleKey = typeof(fpInfoBox);
        }

        #region Dependency Property
        /// <summary>
        /// Header-Eigenschaft der InfoBox.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(fpInfoBox), new PropertyMetadata(""));
        /// <summary>
        /// Header-Eigenschaft der InfoBox, die ein- und ausblendet.
        /// </summary>
        public static readonly DependencyProperty ZeigeHeaderProperty = DependencyProperty.Register("ZeigeHeader", typeof(Visibility), typeof(fpInfoBox), new PropertyMetadata(Visibility.Collapsed));
        #endregion

        #region Public access

        /// <summary>
        /// Kopfzeile der Informationsbox.
        /// </summary>
        public string Header
        {
            get { return (string)this.GetValue(HeaderProperty); }
            // WPF bindings and styles write the dependency property directly without calling this
            // setter, so ZeigeHeader only follows Header when it is set from code.
            set
            {
                this.SetValue(HeaderProperty, value);
                // A null value is not equal to "", so null also makes the header Visible.
                if (value != "")
                {
                    this.SetValue(ZeigeHeaderProperty, Visibility.Visible);
                }
                else
                {
                    this.SetValue(ZeigeHeaderProperty, Visibility.Collapsed);
                }
            }
        }

        /// <summary>
        /// Anzeige der Header-Eigenschaft, wenn sie Text enthält.
        /// </summary>
        public Visibility ZeigeHeader
        {
            get { return (Visibility)this.GetValue(ZeigeHeaderProperty); }
            set { this.SetValue(ZeigeHeaderProperty, value); }
        }

        #endregion
    }
}
