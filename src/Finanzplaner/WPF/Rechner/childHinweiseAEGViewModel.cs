/*
 * Child-window view model for the AEG notes: it supplies a text object for binding and prints the
 * notes for the client.
 */
using System.Windows;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.PDFGenerator;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.WPF.Rechner
{
	public sealed class childHinweiseAEGViewModel : ViewModelBaseGUI
	{
		#region ctor
		public childHinweiseAEGViewModel()
		{
			ShowGOC = false;
			Drucker = new DelegateCommand(DruckerAction);
		}
		#endregion
		#region Properties
		public BasisRenteTexte Texte
		{
			// Returns a new BasisRenteTexte on every read.
			get { return new BasisRenteTexte(); }
		}
		#endregion

		#region Commands
		private void DruckerAction(object parameter)
		{
			hinweisaeg_print_object pO = XmlDataWPF.Instance.XmlData.GetHinweisAEGPO();
			// Printed with eZuordnung.Kunde rather than the default assignment used by the other
			// print commands in these view models.
			ChildWindowContent = new ChildWindow(new Finanzplaner.WPF.Common.PrintOptions_NEU(pO, eZuordnung.Kunde, true, false), this, "Hinweis AEG drucken", false, true, true);
		}
		#endregion
	}
}
