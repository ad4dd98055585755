/*
 * Drives the income tax calculator screen. The constructor takes the calculator inputs and the
 * case data from the shared XmlDataWPF store, registers both with AddEventHandler and runs a first
 * calculation. Calculate checks the sidebar against the case, computes, and then raises
 * notifications so the result and both column charts refresh. Commands open child windows for
 * details, tax filing, printing and Excel export, reset the inputs, copy case data into them, or
 * start a reverse calculation from a tax amount the user types in. InputValue carries that amount
 * between the input box and the reverse calculation.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;
using Steuerelemente;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
	internal sealed class EinkommensteuerrechnerViewModel : ViewModelBaseGUIRechentool 
	{
		/// <summary>
		/// Eingaben and Ergebnis below read through this field at access time, so they show
		/// whatever calculator instance it holds then.
		/// </summary>
		public EinkommensteuerRechner _rechner;
		internal EinkommensteuerrechnerViewModel()
		{
			Name = "Einkommenssteuer-Rechner";
			ShowSOS = true;
			InitSidebarAndFaq();
			_rechner = new EinkommensteuerRechner();
			// The inputs must be set before the AddEventHandler call below, which registers this
			// same inputs object.
			_rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Einkommensteuerrechner;
			Fall = XmlDataWPF.Instance.Eingaben.Fall;
		    AddEventHandler(_rechner.Eingaben);
			AddEventHandler(Fall);
            ESTVorgeben = new DelegateCommand(x =>
            {
                // Prefills the input box with the current tax before any change.
                InputValue = _rechner.Ergebnis.Ergebnis_alt.ESt;
                // The last argument is the name of the InputValue property, so renaming that
                // property also means changing this string.
                childInputBox z = new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie die gewünschte Einkommensteuer ein!", "InputValue");
                ChildWindow nettoChild = new ChildWindow(z,this,this,new ChildWindowOptions()
                {
                    Typ = eChildWindowTyp.Empty,
                    BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen,
                });
                nettoChild.InnerSaveCommand = new DelegateCommand(a=>
                {
                    // Only a positive tax amount starts the reverse calculation for income; zero
                    // or a negative value just closes the window.
                    if(InputValue > 0)
                    {
                        _rechner.BerechneEinkommen(InputValue);
                    }
                    // The window closes in both branches, after any reverse calculation has run.
                    nettoChild.OutAnimation(CloseReason: false);
                });
                ChildWindowContent = nettoChild;
            });
            // Runs before the commands below are assigned, so Calculate must not depend on them.
            Calculate();
            Drucker = new DelegateCommand(DruckerAction);
            Excel = new DelegateCommand(ExcelAction);
            ShowDetails = new DelegateCommand(ShowDetailsAction);
            ShowFR = new DelegateCommand(ShowFRAction);
            OpenEinkommensteuererklaerung = new DelegateCommand(EinkommensteuererklearkungAction);
            Reset = new DelegateCommand(ResetAction);
            Datenaustausch = new DelegateCommand(DatenaustauschAction);
        }

        public ICommand ESTVorgeben { get; set; }
        /// <summary>
        /// This has no change notification. It is written in code before the input box opens and
        /// read back in the save command.
        /// </summary>
        public double InputValue { get; set; }



        /// <summary>
        /// This is the shared case data. Calculate checks the sidebar against it, and the
        /// constructor registers it for change handling.
        /// </summary>
        private Fall Fall { get; set; }
        public ICommand OpenEinkommensteuererklaerung { get; set; }
        private void EinkommensteuererklearkungAction(object parameter)
        {
            // The details, tax filing and advice actions differ only in the eRechner value that
            // picks the window content.
            ChildWindowContent = new ChildWindow(eRechner.Einkommensteuererklaerung, this, this);
        }
        public ICommand ShowFR { get; set; }
        private void ShowFRAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.EinkommensteuerFR, this, this);
        }
        public ICommand ShowDetails { get; set; }
        private void ShowDetailsAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.EinkommensteuerDetails, this, this);
        }
        private void ExcelAction(object parameter)
        {
            // The export helper's return value becomes the child window. The lambda writes the
            // Excel file to the file name the helper passes in.
            ChildWindowContent = new FinanzplanerWPF.Common.Hilfsklassen.ExcelExportHelper().DoExport(true, "Einkommensteuer", this,
                (filename) =>
                {
                    _rechner.ExportToExcel(filename);
                });
        }

        //106 Drucken
        private void DruckerAction(object parameter)
        {
            // Print options come from the shared XML data and are assigned to the customer.
            PrintOptions_NEU pdfpage = new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetEinkommensteuerrechnerPO(), eZuordnung.Kunde, true, false);
            ChildWindowContent = new ChildWindow(pdfpage, this, "Einkommensteuer drucken", close: false);
        }

        /// <summary>
        /// Eingaben
        /// </summary>
        public EinkommensteuerRechnerEingaben Eingaben
		{
			get { return _rechner.Eingaben; }
		}
		/// <summary>
		/// Ergebnisse
		/// </summary>
		public EinkommensteuerRechnerErgebnis Ergebnis
		{
			get { return _rechner.Ergebnis; }
		}
		// 044 Override Berechnen
		protected override void Calculate()
		{
            // The sidebar is checked against the case data before calculating so its state matches
            // the inputs used.
            Sidebar.CheckFall(Fall);
            OnPropertyChanged("Sidebar");
            _rechner.Berechnen();
            OnPropertyChanged("Ergebnis");
			OnPropertyChanged("ChartVorAenderung");
			OnPropertyChanged("ChartNachAenderung");
		}

        public ICommand Reset { get; set; }
        public void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                _rechner.Reset();
                // Recalculating before the full refresh means that bindings reading Ergebnis or
                // the charts see results for the reset inputs.
                Calculate();
                // An empty property name refreshes every binding after the reset.
                OnPropertyChanged("");
            }
        }

        public void DatenaustauschAction(object parameter)
        {
			if (MessageBoxHelper.Question("Möchten Sie die Daten jetzt übernehmen?"))
			{
				// Copies the case data into the calculator inputs only after the user confirms.
				_rechner.SetzteDatenAusFall(XmlDataWPF.Instance.Eingaben.Fall);
			}
        }

        public ColumnAreaChartModel ChartVorAenderung
        {
            get
            {
                // Built anew on each read, so it reflects the latest results after the change
                // notification in Calculate.
                var m = Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnis.DiagrammDatenAlt,
                        new Chart2GUIHelperOptions { BarFontSize = 18, XAchseFontSize = 12 });
                return m;
            }
        }

        public ColumnAreaChartModel ChartNachAenderung
        {
            get
            {
				// This is the same chart setup as ChartVorAenderung, but it uses the data after
				// the change.
				var m = Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnis.DiagrammDatenNeu,
						new Chart2GUIHelperOptions { BarFontSize = 18, XAchseFontSize = 12 });
                return m;
            }
        }
    }
}
