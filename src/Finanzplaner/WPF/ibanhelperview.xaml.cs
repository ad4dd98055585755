/*
 * Code-behind for the IBAN helper view, whose constructor only builds the controls declared in its
 * markup.
 */
using Finanzplaner.WPF;
using System.Windows.Controls;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Interaktionslogik für IBANHelperView.xaml
    /// </summary>
    internal sealed partial class IBANHelperView
    {
        public IBANHelperView()
        {
            InitializeComponent();
        }
    }
}
