/*
 * Code-behind that only loads the XAML and sets no data context of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    sealed internal partial class SaldenlisteView : UserControl
    {
        #region Konstruktor
        public SaldenlisteView()
        {
            InitializeComponent();
        }
        #endregion

        #region Eventhandler
        #endregion
    }
}
