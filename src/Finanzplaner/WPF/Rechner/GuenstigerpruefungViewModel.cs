/*
 * Shows the details of a favourability check in a child window: it keeps the given result details
 * and the current case, turns the details' chart data into a column chart and offers printing.
 */
using System.Windows;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.PDFGenerator;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.InvestitionsRechner;
using Steuerelemente;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.WPF.Rechner
{
	internal sealed class GuenstigerpruefungViewModel : ViewModelBaseGUI
    {
		private GuenstigerpruefungErgebnisDetails gpergebnisse;

        public GuenstigerpruefungViewModel(GuenstigerpruefungErgebnisDetails e)
        {
			Fall = XmlDataWPF.Instance.Eingaben.Fall;
			GPDetails = e;
			OnPropertyChanged("BestandModel");
			ShowGOC = false;
			Drucker = new DelegateCommand(DruckerAction);
        }


		private void DruckerAction(object parameter)
		{
			günstigerprüfung_print_object POT = XmlDataWPF.Instance.XmlData.GetRuerupGPPO();
			ChildWindowContent = new ChildWindow(new Finanzplaner.WPF.Common.PrintOptions_NEU(POT, default(eZuordnung), true, false), this, "Günstigerprüfung drucken", false, true, true);
		}

        public Fall Fall { get; set; }

		public GuenstigerpruefungErgebnisDetails GPDetails
        {
            get { return gpergebnisse; }
            set
            {
                gpergebnisse = value;
				// New details re-notify BestandModel, whose getter builds the chart from GPDetails
				// on each read.
				OnPropertyChanged("BestandModel");
			}
        }

		public ColumnAreaChartModel BestandModel
		{
			get
			{
				Chart2GUIHelperOptions Ho = new Chart2GUIHelperOptions();
				Ho.XAchseFontSize = 12;
				// Uses axis font size 12. GPDetails must be set, as the constructor does, before
				// this getter is read.
				return Chart2GUIHelper.GetColumnAreaChartModel(GPDetails.ChartData, Ho);
				
			}
		}
    }
}
