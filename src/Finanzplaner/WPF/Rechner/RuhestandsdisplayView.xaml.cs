using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    sealed internal partial class RuhestandsdisplayView : UserControl
    {
        #region KOnstruktor
        /// <summary>
        /// Layout and bindings are defined entirely in XAML.
        /// </summary>
        public RuhestandsdisplayView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new RuhestandsdisplayViewModel();
        }
        #endregion

        #region Eventhandler
        #endregion

    }
}
