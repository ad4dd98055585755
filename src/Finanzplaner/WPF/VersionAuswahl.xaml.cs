/*
 * User control whose three button handlers each pass a different eFPVersion value to the handlers
 * subscribed through onSetVersion.
 */
using System.Windows.Controls;
using System.Windows;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Interaktionslogik für VersionAuswahl.xaml
    /// </summary>
    public sealed partial class VersionAuswahl : UserControl
    {
        public VersionAuswahl()
        {
            InitializeComponent();
        }

        public delegate void SetVersion(eFPVersion version);
        SetVersion va;
        /// <summary>
        /// Custom accessors keep subscribers in the private delegate va, which the click handlers
        /// call directly.
        /// </summary>
        public event SetVersion onSetVersion
        {
            add { va += value; }
            remove { va -= value; }
        }

        /// <summary>
        /// Reports ePro; the two handlers below report eStandard and eBasic the same way.
        /// </summary>
        private void Button_Pro_Click(object sender, RoutedEventArgs e)
        {
            va(eFPVersion.ePro);
        }

        private void Button_Std_Click(object sender, RoutedEventArgs e)
        {
            va(eFPVersion.eStandard);
        }

        private void Button_Basic_Click(object sender, RoutedEventArgs e)
        {
            va(eFPVersion.eBasic);
        }
    }
}
