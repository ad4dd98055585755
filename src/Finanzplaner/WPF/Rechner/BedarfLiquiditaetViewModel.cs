/*
 * Drives the needs-and-liquidity calculator screen: it takes the current case from the shared
 * input data, wraps it in a BedarfLiqiditätsRechner and exposes the case's payment list, totals
 * and chart models for binding. Commands edit the payment list by adding a blank entry, a sample
 * list or the defaults from the settings, or by clearing it. Each Calculate run checks the case in
 * the sidebar, recomputes the calculator and raises change notifications for every derived
 * property. Other commands open print, Excel export and retirement-evaluation child windows, or
 * copy the retirement total into the retirement planning inputs and close.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Finanzplaner.WPF.Common;
using Finanzplaner.PDFGenerator;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;
using Steuerelemente;
using Finanzplaner.WPF.Controls;

namespace Finanzplaner.WPF.Rechner
{
	internal sealed class BedarfLiquiditaetViewModel : ViewModelBaseGUIRechentool
	{
		#region Fields
		/// <summary>
		/// Bound to _fall in the constructor; every result getter reads its Ergebnis, so they are
		/// current only after Berechnen has run in Calculate.
		/// </summary>
		private BedarfLiqiditätsRechner _rechner;
		private Fall _fall;
		#endregion

		#region ctor
		internal BedarfLiquiditaetViewModel()
		{
			Name = "Bedarf & Liquidität";
			ShowSOS = true;
			ShowZVE2 = new DelegateCommand(ShowZVE2Action);
			InitSidebarAndFaq();
			Sidebar.Einkommen.Anzeigen = true;
			_fall = XmlDataWPF.Instance.Eingaben.Fall;
			// _fall must be assigned before the calculator is built on it, and Calculate runs last
			// because it needs both.
			_rechner = new BedarfLiqiditätsRechner(_fall);
			AddEventHandler(Fall);
			AddZahlungKunde = new DelegateCommand(AddZahlungKundeAction);
			Drucker = new DelegateCommand(DruckerAction);
			Excel = new DelegateCommand(ExcelAction);
			SaldoK = new DelegateCommand(SaldoKAction);
			AddPersonSampleKunde= new DelegateCommand(AddPersonSampleKundeAction);
			AddPersonSampleKunde2 = new DelegateCommand(AddPersonSampleKunde2Action);
			ClearZahlungen = new DelegateCommand(ClearZahlungenAction);
			this.ObserveCollection(AuflistungKunde);

			ShowPrognosedatum = true;
			Calculate(); 
		}
		#endregion

		#region Commands
		public ICommand ShowZVE2 { get; set; }
		#endregion

		#region Methods
		/// <summary>
		/// Checks the case in the sidebar, then recomputes. The notifications afterwards are needed
		/// because the chart, footer and list getters derive fresh values from the calculator
		/// result on each read, and the view would otherwise keep stale values.
		/// </summary>
		protected override void Calculate()
		{
			Sidebar.CheckFall(_fall);
			OnPropertyChanged("Sidebar");

			_rechner.Berechnen();
			OnPropertyChanged("PieChartAusgabenStruktur");
			OnPropertyChanged("Rechner");
			OnPropertyChanged("AuflistungKundeModel");
			OnPropertyChanged("AuflistungKunde");
			OnPropertyChanged("PieChartAusgabenHeute");
			OnPropertyChanged("PieChartAusgabenAlter");
			OnPropertyChanged("FooterCells");
			OnPropertyChanged("FooterTextKunde");
		}

		public List<fpFooterCell> FooterCells
		{
			get
			{
				// Four cells: the Σ label, today's total, an empty column and the retirement
				// total, with both totals in bold red.
				List<fpFooterCell> Footer = new List<fpFooterCell>()
				{
					new fpFooterCell("Σ"),
					new fpFooterCell(Rechner.Ergebnis.SummeHeuteKunde, eStringFormat.CaptionBoldRed),
					new fpFooterCell(),
					new fpFooterCell(Rechner.Ergebnis.SummeRuhestandKunde, eStringFormat.CaptionBoldRed),
				};
				return Footer;
			}
		}

		private void ExcelAction(object parameter)
		{
			// DoExport gets a callback that receives the chosen file name and lets the calculator
			// write the workbook; the returned content becomes the child window.
			ChildWindowContent = new ExcelExportHelper().DoExport(true, "Bedard_Liquidität", this, filename =>
			{
				_rechner.ExportToExcel(filename);
			});
		}
		private void DruckerAction(object parameter)
		{
			bedarfliquiditaet_print_object P = XmlDataWPF.Instance.XmlData.GetBedarfLiqPO();
			ChildWindowContent = new ChildWindow(new PrintOptions_NEU(P, default(eZuordnung), true, false), this, "Bedarf und Liquidität drucken", false, true, true);
		}
		#endregion

		#region Commands
		public ICommand SaldoK { get; private set; }
		private void SaldoKAction(object parameter)
		{
			// Copies the retirement-phase total into the same case's retirement planning inputs as
			// desired purchasing power, then closes this view.
			_fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand = Rechner.Ergebnis.SummeRuhestandKunde;
			this.Close();
		}
		public Visibility UebertragRuhestandVisibleK
		{
			get
			{
				// Visible only while the retirement planning calculator runs, otherwise collapsed
				// so that it takes no layout space.
				if (UIHelper.IsRechnerRunning(eRechner.Ruhestandsplanung)) return Visibility.Visible;
				return Visibility.Collapsed;
			}
		}
		#endregion

		#region Properties
		public Fall Fall
		{
			get { return _fall; }
		}
		public BedarfLiqiditätsRechner Rechner
		{
			get { return _rechner; }
		}


		public ColumnAreaChartModel AuflistungKundeModel
		{
			get
			{
				// Builds a new column chart model from the comparison data on every read, using
				// smaller axis and bar fonts.
				Chart2GUIHelperOptions Ho = new Chart2GUIHelperOptions();
				Ho.XAchseFontSize = 10;
				Ho.BarFontSize = 11;
				return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnis.ChartVergleich, Ho);
			}
		}

		public PieModel PieChartAusgabenStruktur
		{
			get
			{
				return Chart2GUIHelper.GetPieModel(_rechner.Ergebnis.Haushaltsdaten);
			}
		}
		public PieModel PieChartAusgabenHeute
		{
			get
			{
				return Chart2GUIHelper.GetPieModel(_rechner.Ergebnis.PieChartAufteilungHeute);
			}
		}
		public PieModel PieChartAusgabenAlter
		{
			get
			{
				return Chart2GUIHelper.GetPieModel(_rechner.Ergebnis.PieChartAufteilungRuhestand);
			}
		}

		// nur für Kunde
		

		public ICommand AddPersonSampleKunde { get; set; }
		private void AddPersonSampleKundeAction(object o)
		{
			// Asks for confirmation only when the case already holds payments; with an empty list
			// SetzeBeispiel runs directly.
			if (Fall.BedarfLiquiditaet.Zahlungen.Count > 0)
			{
				bool ja = MessageBoxHelper.Question("In der Ausgabenliste befinden sich bereits Einträge.\n\nMöchten Sie diese entfernen und durch eine Beispielliste ersetzen?", "Beispielliste hinzufügen");
				if (ja == false) return;
			}
			_fall.BedarfLiquiditaet.SetzeBeispiel();
		}

		public ICommand AddPersonSampleKunde2 { get; set; }
		private void AddPersonSampleKunde2Action(object o)
		{
			// An empty default list in the settings ends the command: after the question a
			// settings-list window may be created, and no entries are added either way.
			if (XmlDataWPF.Instance.Einstellungen.Optionen.Zahlungen.Count == 0)
			{
				bool ja = MessageBoxHelper.Question("Die Standard-Ausgabenliste enthält noch keine Einträge.\r\nMöchten Sie die Liste jetzt bearbeiten?", "");
				if (ja)
				{
					SubWindow sw = new SubWindow(eRechner.EinstellungenAllgemeineListen, SubWindowState.Dialog, 1, 5);
				}
				return;
			}
			if (Fall.BedarfLiquiditaet.Zahlungen.Count > 0)
			{
				bool ja = MessageBoxHelper.Question("In der Ausgabenliste befinden sich bereits Einträge.\n\nMöchten Sie diese entfernen und durch eine Beispielliste ersetzen?", "Beispielliste hinzufügen");
				// Declining keeps the existing entries and leaves; accepting clears them before
				// the defaults are appended.
				if(ja) Fall.BedarfLiquiditaet.Zahlungen.Clear();
				else return;
			}
			for (int i = 0; i < XmlDataWPF.Instance.Einstellungen.Optionen.Zahlungen.Count; i++)
			{
				// Appends the result of Clone() for each default entry, in the order of the
				// settings list.
				_fall.BedarfLiquiditaet.Zahlungen.Add(XmlDataWPF.Instance.Einstellungen.Optionen.Zahlungen[i].Clone());
			}
		}

		public ICommand ClearZahlungen { get; set; }
		public void ClearZahlungenAction(object parameter)
		{
			bool ja = MessageBoxHelper.Question("Möchten Sie alle Zahlungen zurücksetzen?", "Zahlungen zurücksetzen?");
			if (ja == false) return;
			// Clears the case's own payment list, because AuflistungKunde returns
			// Fall.BedarfLiquiditaet.Zahlungen.
			AuflistungKunde.Clear();
		}

		public ICommand AddZahlungKunde { get; private set; }

		private void AddZahlungKundeAction(object parameter)
		{
			// Appends a blank, active entry that is not relevant in retirement, then selects it.
			// With three existing entries it lands at index 3, which is Count - 1 after the add.
			AuflistungKunde.Add(
				new BedarfLiquiditaetZahlung()
				{
					Beschriftung = "",
					BetragHeute = 0,
					RelevantImRuhestand = false,
					BetragRuhestand = 0,
					Aktiv = true
				});
			SelectedIndexBL = AuflistungKunde.Count - 1;
		}

			
		public int SelectedIndexBL
		{
			get { return _SelectedIndexBL; }
			set
			{
				_SelectedIndexBL = value;
				OnPropertyChanged("SelectedIndexBL");
			}
		}
		private int _SelectedIndexBL;
		/// <summary>
		/// Returns the case's collection itself, so edits here change the case data directly; the
		/// constructor observes this same collection.
		/// </summary>
		public FpList<BedarfLiquiditaetZahlung> AuflistungKunde
		{
			get { return Fall.BedarfLiquiditaet.Zahlungen; }
		}
		public List<string> FooterTextKunde
		{
			get
			{
				// Five columns, unlike the four in FooterCells: Σ, empty, today's total, empty and
				// the retirement total, formatted with toEuroString.
				List<string> Footer = new List<string>()
				{
					"Σ",
					string.Empty,
					Rechner.Ergebnis.SummeHeuteKunde.toEuroString(),
					string.Empty,
					Rechner.Ergebnis.SummeRuhestandKunde.toEuroString(),
				};
				return Footer;
			}
		}
		#endregion

		#region Methods
		private void ShowZVE2Action(object parameter)
		{
			var viewModel = new AuswertungRuhestandShortViewModel() { ChildWindowViewModel = this };
			ChildWindow AuswertungRuhestandShortWindow = new ChildWindow(eRechner.Ruhestandsauswertung, viewModel, this);

			// Married cases open the evaluation on tab 3, all others on tab 2.
			if (_fall.Familienstand == eFamilienstand.verheiratet) AuswertungRuhestandShortWindow.SetTabIndex(3);
			else AuswertungRuhestandShortWindow.SetTabIndex(2);
			ChildWindowContent = AuswertungRuhestandShortWindow; 
		}
		#endregion
	}
}
