/*
 * Code-behind for the EinkommensteuerrechnerFR user control; the constructor only loads its XAML
 * layout and sets no DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Finanzplaner.WPF.Common;
using Finanzplaner.Allgemein;

namespace Finanzplaner.WPF.Rechner
{
    public sealed partial class EinkommensteuerrechnerFR : UserControl
    {
        public EinkommensteuerrechnerFR()
        {
            this.InitializeComponent();
        }
    }
}
