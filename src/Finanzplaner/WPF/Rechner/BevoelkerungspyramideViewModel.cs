/*
 * Runs the population-pyramid calculator screen and animates it. A DispatcherTimer steps the input
 * year every 120 ms; Start toggles the timer, and Reset stops it and returns to the current year.
 * Calculate recomputes and refreshes the bound results, chart and title, and Fixieren toggles a
 * comparison flag and recomputes. Excel export is limited to the professional version, and DoClose
 * detaches the timer handler.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Finanzplaner.WPF.Common;
using Finanzplaner.PDFGenerator;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Rechner;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;
using Steuerelemente;

namespace Finanzplaner.WPF.Rechner
{
	internal sealed class BevölkerungspyramideViewModel : ViewModelBaseGUIRechentool
	{
		#region Fields
		private Bevoelkerungspyramide _rechner = new Bevoelkerungspyramide();
		/// <summary>
		/// Animation timer. Its IsEnabled state also chooses the Start/Stop caption and whether
		/// Calculate refreshes the line chart.
		/// </summary>
		DispatcherTimer dt = new DispatcherTimer();
		#endregion

		#region ctor
		internal BevölkerungspyramideViewModel()
		{
			Drucker = new DelegateCommand(DruckerAction);
			_rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Bevoelkerungspyramide;
			ShowSOS = true;
			Name = "Bevölkerungspyramide";
			Start = new DelegateCommand(StartAction);
			Reset = new DelegateCommand(ResetAction);
			Fixieren = new DelegateCommand(FixierenAction);
			Excel = new DelegateCommand(ExcelAction);
			// Eingaben is taken from the shared input data before handlers are attached and the
			// first calculation runs.
			AddEventHandler(_rechner.Eingaben);
			Calculate();
			dt.Tick += dt_Tick;
			// Sets 120 ms per simulated year; the timer is not started here, only by StartAction.
			dt.Interval = new TimeSpan(0, 0, 0, 0, 120);
		}
		#endregion

		#region Commands
		private void ExcelAction(object parameter)
		{
			// Versions other than the professional one get a warning and no export.
			if(Registrierung.FPVersionStatic != eFPVersion.professionell)
			{
				MessageBoxHelper.FPProWarning();
				return;
			}

			try
			{ 
				ChildWindowContent = new ExcelExportHelper().DoExport(true, "Bevölkerungspyramide", this, filename =>
				{
					_rechner.ExportToExcel(filename);
				});
			}
			catch (Exception e)
			{
				// Shows the inner exception when there is one, otherwise the caught exception
				// itself.
				MessageBoxHelper.Exclamation("Ein Fehler beim Excel-Export ist aufgetreten:"
					+ "\r\n" + (e.InnerException ?? e).ToString(), "");
				return;
			}
		}

		public override void DoClose()
		{
			// Detaches the tick handler when the view closes, so the timer no longer changes the
			// inputs.
			dt.Tick -= dt_Tick;
		}
        #endregion

        #region Commands
        private void DruckerAction(object parameter)
		{
			ChildWindow Drucker = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetBevölkerungspyramidePO(), default(eZuordnung), true, false), this, "Bevölkerungspyramide drucken", false, true, true);
			ChildWindowContent = Drucker;
		}

		public ICommand Fixieren { get; set; }
		private void FixierenAction(object parameter)
		{
			_rechner.Eingaben.VergleichsWert = !_rechner.Eingaben.VergleichsWert;
			_rechner.Berechnen();
		}


		public ICommand Start { get; set; }
		private void StartAction(object parameter)
		{
			if (dt.IsEnabled) dt.Stop();
			else dt.Start();
			// The caption depends on dt.IsEnabled, so it is re-notified after each toggle.
			OnPropertyChanged("BeschriftungStart");
		}

		public ICommand Reset { get; set; }
		private void ResetAction(object parameter)
		{
			dt.Stop();
			OnPropertyChanged("BeschriftungStart");
			Eingaben.Jahr = DateTime.Today.Year;
		}

		private void dt_Tick(object sender, EventArgs e)
		{
			// Advances one year per tick and wraps: a tick that would reach 2061 sets 1950
			// instead, so the animation loops.
			int jahr = Eingaben.Jahr;
			++jahr;
			if (jahr == 2061) jahr = 1950;
			Eingaben.Jahr = jahr;
		}
		#endregion

		#region Properties
		public string BeschriftungStart
		{
			get
			{
				if (dt.IsEnabled) return "Stop: Simulation Altersentwicklung";
				return "Start: Simulation Altersentwicklung";
			}
		}

		protected override void Calculate()
		{
			_rechner.Berechnen();
			OnPropertyChanged("Ergebnisse");
			OnPropertyChanged("ChartModel");
			OnPropertyChanged("ChartTitel");
			// While the animation runs the line chart is not re-notified, so its model is not
			// rebuilt on every tick.
			if(!dt.IsEnabled) OnPropertyChanged("model");
		}

		public Bevoelkerungspyramide Rechner
		{
			get { return _rechner; }
		}
		public BevoelkerungspyramideEingaben Eingaben
		{
			get { return _rechner.Eingaben; }
		}
		public BevoelkerungspyramideErgebnisse Ergebnisse
		{
			get { return _rechner.Ergebnisse; }
		}

		public string ChartTitel
		{
			get { return "Altersaufbau: " + Eingaben.Jahr.ToString(); }
		}
		public BevoelkerungsPyramideChartModel ChartModel
		{
			get { return _rechner.Ergebnisse.ChartPyramide; }
		}

		public ColumnAreaChart3DModel ChartModelRente
		{
			get
			{
				return Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnisse.ChartZeitreihe);
			}
		}

		public LineAreaChartModel model
		{
			get
			{
				var c = _rechner.Ergebnisse.ChartVerlauf;
				// Clears the headline title on the result's own chart object before converting it.
				c.Headline.Title = "";
				return(Chart2GUIHelper.GetLineChartModel(c, new Chart2GUIHelperOptions()));
			}
		}
		#endregion
	}
}
