/*
 * Binds the UnfallRenteStaffel of an UnfallVersicherungVertrag: it hooks the contract's events,
 * observes the Staffel list, offers add and confirmed clear commands, and computes
 * modelUnfallRente itself from UnfallRente and the Staffel rather than from a prepared diagram.
 */
using Steuerelemente;
using Steuerelemente.Graphics;
using System;
using System.Windows.Input;


namespace Finanzplaner.WPF
{
    sealed class RentenStaffelViewModel : Finanzplaner.ViewModel.ViewModelBaseGUI
    {
        public RentenStaffelViewModel(UnfallVersicherungVertrag ufv)
            : base()
        {
            LeistungenUnfallversicherung = ufv;
            AddEventHandler(LeistungenUnfallversicherung);
            this.ObserveCollection(LeistungenUnfallversicherung.UnfallRenteStaffel.Staffel);
            this.AddRentenStaffelCommand = new ViewModel.DelegateCommand(this.AddRentenStaffelCommandAction);
            this.DeleteAllRentenStaffelCommand = new ViewModel.DelegateCommand(this.DeleteAllRentenStaffelCommandAction);
        }

        public UnfallVersicherungVertrag LeistungenUnfallversicherung
        {
            get;
            set;
        }

        protected override void Calculate()
        {
            base.Calculate();
            // Announcing modelUnfallRente makes bindings rebuild the curve from the changed
            // Staffel.
            base.OnPropertyChanged("modelUnfallRente");
        }

        public ICommand AddRentenStaffelCommand
        {
            get;
            set;
        }
        public void AddRentenStaffelCommandAction(object parameter)
        {
            LeistungenUnfallversicherung.UnfallRenteStaffel.AddStaffelEintrag();
        }
        public ICommand DeleteAllRentenStaffelCommand
        {
            get;
            set;
        }
        public void DeleteAllRentenStaffelCommandAction(object parameter)
        {
            // Clears only the Staffel list, and only after the question is answered with yes.
            if (MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Alle Einträge löschen"))
            {
                LeistungenUnfallversicherung.UnfallRenteStaffel.Staffel.Clear();
            }
        }


        public LineAreaChartModel modelUnfallRente
        {
            get
            {
                var ChartList = new LineAreaChartItem(new FiPoPen(System.Windows.Media.Colors.Blue, 3));
                var str = String.Empty;
                // One point per Invaliditätsgrad from 1 to 100; only every fifth point (5, 10, up
                // to 100) gets an axis label, the rest an empty one.
                for (int x = 1; x <= 100; x++)
                {
                    if ((x % 5) == 0)
                    {
                        str = x.ToString();
                    }
                    else
                    {
                        str = String.Empty;
                    }
                    // The Staffel value is treated as a percentage of UnfallRente: with
                    // UnfallRente 1000 and GetWertNachStaffel(50) returning 50, the point is 1000
                    // × 50 × 0.01 = 500.
                    var lc = LeistungenUnfallversicherung.UnfallRente * LeistungenUnfallversicherung.UnfallRenteStaffel.GetWertNachStaffel((double)x) * 0.01;
                    // The third argument combines the Invaliditätsgrad with the amount formatted
                    // by toEuroString.
                    var item = new LineAreaChartData(lc, str, (("Invaliditätsgrad: " + x.ToString()) + "%, Unfallrente: ") + lc.toEuroString(eStringFormatZero.Ja));
                    ChartList.Add(item);
                }

                // The model holds this single line series.
                var model2 = new LineAreaChartModel();
                model2.Add(ChartList);

                model2.ChartTitel = "Tarifverlauf";
                return model2;
            }
        }

    }
}
