/*
 * Backs the income-target screen: it binds a grid view model for the case's income list and a
 * history chart. The case is taken once from the shared inputs and its Person from
 * GetPersonFromZuordnung. Both the case and its Einnahmen list are handed to the base class's
 * change hooks, and Calculate only announces that VerlaufChartModel changed.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.SharedEnums;
using Steuerelemente;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class EinkommensvorgabeViewModel : ViewModelBaseGUIRechentool
    {
        private Kundenverwaltung.Fall Fall { get; set; }
        public EinkommenGridViewModel EinkommenGridViewModel { get; set; }
        public Erwachsener Person { get; set; }

        public EinkommensvorgabeViewModel()
        {
            this.Fall = XmlDataWPF.Instance.Eingaben.Fall;
            this.Person = this.Fall.GetPersonFromZuordnung();
            this.EinkommenGridViewModel = new EinkommenGridViewModel(this);
            this.EinkommenGridViewModel.ChildWindowViewModel = this;
            Aufraeumliste.Add(this.EinkommenGridViewModel);
            this.AddEventHandler(this.Fall);
            this.ObserveCollection(this.Fall.Einnahmen.Liste);
        }

        protected override void Calculate()
        {
            OnPropertyChanged("VerlaufChartModel");
        }

        public ColumnAreaChartModel VerlaufChartModel
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions()
                {
                    BarFontSize = 12,
                    XAchseFontSize = 11,
                    HeaderFontSize = 13
                };
                // Rebuilt on every read from the case currently in XmlDataWPF, with fixed font
                // sizes 12, 11 and 13.
                return Chart2GUIHelper.GetColumnAreaChartModel(EinkommensvorgabeHelper.GetVerlaufschart(XmlDataWPF.Instance.Eingaben.Fall).Chart, options);
            }
        }
    }
}
