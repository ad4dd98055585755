/*
 * Backs the cost-average calculator screen: it binds the shared inputs to a CostAverageRechner,
 * recomputes through Bererchnen and exposes both investor results and a line chart. A value-change
 * event on that chart writes prices back into the inputs. Random generates a new rate and
 * recomputes, while Reset delegates to the calculator.
 */
using System.Windows;
using System.Windows.Input;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.PDFGenerator;
using Steuerelemente;
using Finanzplaner.Rechner;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.WPF.Rechner
{
	internal sealed class CostAverageRechnerViewModel : ViewModelBaseGUIRechentool
	{
		#region Fields
		private CostAverageRechner _rechner;
		#endregion

		#region ctor
		internal CostAverageRechnerViewModel()
		{
			Name = "CostAverageRechner";
			ShowSOS = true;
			Drucker = new DelegateCommand(DruckerAction);
			Reset = new DelegateCommand(ResetAction);
			Random = new DelegateCommand(RandomAction);
			ShowDAXChart = true;
			ShowUmlaufR = true;
			ShowHCharts = true;
			
			_rechner = new CostAverageRechner();
			_rechner.Eingaben = XmlDataWPF.Instance.Eingaben.CostAverageRechnerEingaben;
			AddEventHandler(_rechner.Eingaben);
			// Calls Bererchnen directly; Calculate, the base-class hook, forwards to the same
			// method.
			Bererchnen();
		}
		#endregion

		#region Commands
		public ICommand Random{ get; set; }
		public ICommand Reset { get; set; }
		#endregion

		#region Methods
		protected override void Calculate()
		{
			Bererchnen();
		}
		#endregion

		#region Properties
		public CostAverageRechner Rechner
		{
			get { return _rechner; }
		}
		public CostAverageErgebnisVariante AnlegerA
		{
			get { return _rechner.Ergebnis.AnlegerA; }
		}
		public CostAverageErgebnisVariante AnlegerB
		{
			get { return _rechner.Ergebnis.AnlegerB; }
		}

		/// <summary>
		/// Recomputes, then notifies every property whose getter reads the result, including the
		/// chart that is built anew on each read.
		/// </summary>
		private void Bererchnen()
		{
			_rechner.Berechnen();
			OnPropertyChanged("Rechner");
			OnPropertyChanged("CostAverageChartModel");
			OnPropertyChanged("AnlegerA");
			OnPropertyChanged("AnlegerB");
		}

		private void ResetAction(object parameter)
		{
			_rechner.DoReset();
		}
		private void RandomAction(object parameter)
		{
			// A new random rate is followed by an explicit recompute so that results and chart
			// reflect it.
			_rechner.GenerateRandomRate();
			Bererchnen();
		}

		private void DruckerAction(object parameter)
		{
			ChildWindow Drucker = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetCostAveragePO(), default(eZuordnung), true, false), this, "Cost-Average drucken", false, true, true);
			ChildWindowContent = Drucker;
		}

		#endregion
		#region New Chart

		public LineAreaChartModel CostAverageChartModel
		{
			get
			{
				var Model = Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnis.Chart, new Chart2GUIHelperOptions());
				// Every read builds a new model with its own handler. The five event values map in
				// order to the February, March, April and May prices and the sale value.
				Model.onCastAChangeValue += (e1, e2, e3, e4, e5) =>
				{
					_rechner.Eingaben.KursFebruar = e1;
					_rechner.Eingaben.KursMaerz = e2;
					_rechner.Eingaben.KursApril = e3;
					_rechner.Eingaben.KursMai = e4;
					_rechner.Eingaben.Verkauf = e5;
				};
				return Model;
			}
		}
		#endregion
	}
}
