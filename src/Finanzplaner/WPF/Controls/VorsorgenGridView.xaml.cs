/*
 * A user control that, once loaded, takes the RuhestandViewModel from a
 * Vorsorgen_SubWindow_ViewModel data context and keeps it in a property.
 */
using System.Windows;
using System.Windows.Controls;
using Finanzplaner.WPF.Rechner;
using Steuerelemente;


namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Anzeige aller Vorsorgeverträge für die Ansparphase im Ruhestand auf dem Vorsorgen SubWindow.
    /// </summary>
    internal sealed partial class VorsorgenGridView : UserControl
    {
        public VorsorgenGridView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // With any other data context, or none, the property is left unchanged, so it
                // stays null unless it is set elsewhere.
                if (this.DataContext is Vorsorgen_SubWindow_ViewModel)
                {
                    this.RuhestandViewModel = (this.DataContext as Vorsorgen_SubWindow_ViewModel).RuhestandViewModel;
                }
            };
        }

        internal RuhestandsdisplayViewModel RuhestandViewModel { get; set; }
    }
}
