using System.Windows.Controls;

namespace Finanzplaner.WPF.Common.Kundenverwaltung
{
    /// <summary>
    /// The customer screen: case commands on top, the master data below. The view creates its own
    /// KundenverwaltungViewModel, as the calculator views do.
    /// </summary>
    public sealed partial class subKundenverwaltung : UserControl
    {
        public subKundenverwaltung()
        {
            InitializeComponent();
            KundenverwaltungViewModel model = new KundenverwaltungViewModel();
            // The master data page is put in place before binding, as ExtraPageContainer does not
            // announce changes.
            model.ExtraCommand.Execute(null);
            DataContext = model;
        }
    }
}
