/*
 * User control with two data views whose item sources are bound to paths chosen by whoever creates
 * it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    sealed internal partial class SparratenlisteView : UserControl
    {
        #region Konstruktor
        public SparratenlisteView(string itemssourceBinding, string itemssourceBinding2)
        {
            InitializeComponent();

            // Each string is a binding path resolved against the control's DataContext.
            var bindingExpressionBase = table.SetBinding(Steuerelemente.fpDataView.ItemsSourceProperty, itemssourceBinding);
            var bindingExpressionBase2 = table2.SetBinding(Steuerelemente.fpDataView.ItemsSourceProperty, itemssourceBinding2);
        }
        #endregion

        #region Eventhandler
        #endregion
    }
}
