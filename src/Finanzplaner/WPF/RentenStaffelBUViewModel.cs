/*
 * Binds the Staffel list of a LeistungenEUBU object: it hooks the object's events through
 * AddEventHandler, observes Staffel, offers commands to add an entry and to clear after
 * confirmation, and draws modelUnfallRente from the object's Diagramm.
 */
using Steuerelemente;
using System.Windows.Input;


namespace Finanzplaner.WPF
{
    sealed class RentenStaffelBUViewModel : Finanzplaner.ViewModel.ViewModelBaseGUI
    {
        public RentenStaffelBUViewModel(Kundenverwaltung.LeistungenEUBU eubu)
            : base()
        {
            LeistungenEUBU = eubu;
            AddEventHandler(LeistungenEUBU);
            this.ObserveCollection(LeistungenEUBU.Staffel);
            this.AddRentenStaffelCommand = new ViewModel.DelegateCommand(this.AddRentenStaffelCommandAction);
            this.DeleteAllRentenStaffelCommand = new ViewModel.DelegateCommand(this.DeleteAllRentenStaffelCommandAction);
        }

        public Kundenverwaltung.LeistungenEUBU LeistungenEUBU
        {
            get;
            set;
        }

        protected override void Calculate()
        {
            // After the base work, modelUnfallRente is announced so its chart is rebuilt from the
            // current Diagramm.
            base.Calculate();
            base.OnPropertyChanged("modelUnfallRente");
        }

        public ICommand AddRentenStaffelCommand
        {
            get;
            set;
        }
        public void AddRentenStaffelCommandAction(object parameter)
        {
            LeistungenEUBU.AddStaffelEintrag();
        }
        public ICommand DeleteAllRentenStaffelCommand
        {
            get;
            set;
        }
        public void DeleteAllRentenStaffelCommandAction(object parameter)
        {
            // Only the Staffel list is emptied, and only when ResetEingaben returns true.
            if (MessageBoxHelper.ResetEingaben())
            {
                LeistungenEUBU.Staffel.Clear();
            }
        }


        public LineAreaChartModel modelUnfallRente
        {
            get
            {
                // Default options; a new chart model is created on every read.
                var options = new WPF.Common.Chart2GUIHelperOptions();
                return WPF.Common.Chart2GUIHelper.GetLineChartModel(LeistungenEUBU.Diagramm, options);
            }
        }

    }
}
