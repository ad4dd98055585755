/*
 * Shows pension insurance values from a Rentenwerte calculator. The calculator is exposed directly
 * as Rechner, alongside a 3D column-area chart built from its ChartDaten and a command that opens
 * print options.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;
using Steuerelemente;
using System.Windows;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class RentenwerteViewModel : ViewModelBaseGUIRechentool
    {
        public Finanzplaner.Rechner.Rentenwerte _rechner = new Finanzplaner.Rechner.Rentenwerte();

        internal RentenwerteViewModel()
        {
            _rechner = new Finanzplaner.Rechner.Rentenwerte();
            Drucker = new DelegateCommand(DruckerAction);
        }

        private void DruckerAction(object parameter)
        {
           // Unlike the other tools, the print options get no Zuordnung, only the template and the
           // Excel flag.
           ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetRentenwertePO(),showExcel:true), this, "Rentenwerte drucken", false, true);
        }

        public Finanzplaner.Rechner.Rentenwerte Rechner
        {
            get
            {
                return _rechner;
            }
        }

        /// <summary>
        /// Builds the chart on every read. This class raises no change notification for it.
        /// </summary>
        public ColumnAreaChart3DModel ChartModel
        {
            get
            {
                return Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.ChartDaten);
            }
        }
    }
}
