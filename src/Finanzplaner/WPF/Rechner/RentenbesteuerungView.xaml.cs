#pragma warning disable CS1591

namespace Finanzplaner.WPF.Rechner
{
    sealed partial class RentenbesteuerungView
    {
        /// <summary>
        /// Only loads the markup layout; no other setup happens here.
        /// </summary>
        public RentenbesteuerungView()
        {
            // Builds the visual tree from the XAML; named elements are null before this.
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new RentenbesteuerungViewModel();
        }
    }
}
