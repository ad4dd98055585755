/*
 * Presents a LeistungenTodesfall object handed in by the caller for binding: it observes the
 * entries of TodesfallLeistungen.Leistungen, offers commands to add an entry, to clear after a
 * confirmation and to open a draggable child window that shows this view model. Calculate updates
 * the result first and then announces LeistungenTodesfall, VersicherungsSummen and ChartModel, so
 * those are rebuilt from the fresh Ergebnis and Diagramm when next read. The Fall passed in only
 * decides which assignments ZuordnungenList offers.
 */
using Steuerelemente;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Input;
using Colors = System.Windows.Media.Colors;

namespace Finanzplaner.WPF
{
    sealed class LeistungTodesfallViewModel : Finanzplaner.ViewModel.ViewModelBaseGUI
    {
        /// <summary>
        /// Read only by ZuordnungenList; it stays null until the end of the constructor.
        /// </summary>
        private Kundenverwaltung.Fall _fall = null;

        public LeistungTodesfallViewModel(Finanzplaner.ViewModel.ViewModelBaseGUI vm, Kundenverwaltung.LeistungenTodesfall _LeistungenTodesfall, Kundenverwaltung.Fall fall)
            : base()
        {
            HilfeTexte = new Finanzplaner.Rechner.HilfeTexte();
            LeistungenTodesfall = _LeistungenTodesfall;
            this.AddTodesfallLeistungCommand = new ViewModel.DelegateCommand(this.AddTodesfallLeistungCommandAction);
            this.DeleteAllTodesfallLeistungenCommand = new ViewModel.DelegateCommand(this.DeleteAllTodesfallLeistungenCommandAction);
            this.UebersichtCommand = new ViewModel.DelegateCommand(this.UebersichtCommandAction);

            // Parent view model whose ChildWindowContent receives the child windows opened by
            // ShowVorsorgenEingaben and UebersichtCommand.
            VM = vm;
            this.ObserveCollection(LeistungenTodesfall.TodesfallLeistungen.Leistungen);
            // Opens the same window as UebersichtCommandAction, but without announcing ChartModel
            // first.
            this.ShowVorsorgenEingaben = new ViewModel.DelegateCommand((x) => { VM.ChildWindowContent = new WPF.Rechner.ChildWindow(new WPF.Common.Tabellen.SonstigeVersicherungen.Childs.childLeistungTodesfall(), this, VM, WPF.Rechner.eChildWindowTyp.DragableClose); });
            _fall = fall;
            // Announced only after _fall is assigned, because the getter dereferences _fall.
            this.OnPropertyChanged("ZuordnungenList");
        }

        public ICommand ShowVorsorgenEingaben
        {
            get;
            set;
        }

        public Finanzplaner.Rechner.HilfeTexte HilfeTexte
        {
            get;
            set;
        }

        Finanzplaner.ViewModel.ViewModelBaseGUI VM
        {
            get;
            set;
        }

        public System.Collections.Generic.IList<string> ZuordnungenList
        {
            get
            {
                // A single-person household offers only Kunde and Partner. Any other
                // status also offers Beide.
                if (_fall.Familienstand.is1Person())
                {
                    var ZuordnungenList = new System.Collections.Generic.List<string>()
                    {
                      (ZuordnungsConverter.Convert(eZuordnung.Kunde)),
                      (ZuordnungsConverter.Convert(eZuordnung.Partner))
                    };
                    return ZuordnungenList;
                }
                else
                {
                    var ZuordnungenList = new System.Collections.Generic.List<string>()
                    {
                      (ZuordnungsConverter.Convert(eZuordnung.Kunde)),
                      (ZuordnungsConverter.Convert(eZuordnung.Partner)),
                      (ZuordnungsConverter.Convert(eZuordnung.Beide))
                    };
                    return ZuordnungenList;
                }
            }

        }

        protected override void Calculate()
        {
            base.Calculate();
            // UpdateErgebnis runs before the notifications so that bindings reading
            // VersicherungsSummen and ChartModel see the recalculated Ergebnis and Diagramm.
            LeistungenTodesfall.UpdateErgebnis();
            this.OnPropertyChanged("LeistungenTodesfall");
            this.OnPropertyChanged("VersicherungsSummen");
            this.OnPropertyChanged("ChartModel");
        }

        /// <summary>
        /// Each read copies Ergebnis.VersicherungsSummen into a new ObservableCollection, so
        /// changes to the returned collection do not reach the result, and a binding sees new
        /// values only after a notification such as the one in Calculate.
        /// </summary>
        public ObservableCollection<Kundenverwaltung.LeistungenTodesfallJahresDetailsErg> VersicherungsSummen => new ObservableCollection<Kundenverwaltung.LeistungenTodesfallJahresDetailsErg>(LeistungenTodesfall.Ergebnis.VersicherungsSummen);

        public Kundenverwaltung.LeistungenTodesfall LeistungenTodesfall
        {
            get;
            set;
        }
        public ColumnAreaChartModel ChartModel
        {
            get
            {
                // A new chart model is built from LeistungenTodesfall.Diagramm on every read, with
                // bar labels at size 13 and x-axis labels at size 10.
                var options = new WPF.Common.Chart2GUIHelperOptions
                {
                    BarFontSize = 13,
                    XAchseFontSize = 10
                };
                return WPF.Common.Chart2GUIHelper.GetColumnAreaChartModel(LeistungenTodesfall.Diagramm, options);
            }
        }

        public ICommand AddTodesfallLeistungCommand
        {
            get;
            set;
        }
        public void AddTodesfallLeistungCommandAction(object parameter)
        {
            // Adds to the Leistungen list that the constructor registered with ObserveCollection.
            LeistungenTodesfall.TodesfallLeistungen.AddEintrag();
        }
        public ICommand DeleteAllTodesfallLeistungenCommand
        {
            get;
            set;
        }
        public void DeleteAllTodesfallLeistungenCommandAction(object parameter)
        {
            // Nothing is removed unless ResetEingaben returns true; Clear is then called on the
            // whole LeistungenTodesfall, not only on its Leistungen list.
            if (MessageBoxHelper.ResetEingaben())
            {
                LeistungenTodesfall.Clear();
            }
        }
        public ICommand UebersichtCommand
        {
            get;
            set;
        }
        public void UebersichtCommandAction(object parameter)
        {
            // Announced before the window opens so that a chart bound to ChartModel reads the
            // current Diagramm.
            this.OnPropertyChanged("ChartModel");
            VM.ChildWindowContent = new WPF.Rechner.ChildWindow(new WPF.Common.Tabellen.SonstigeVersicherungen.Childs.childLeistungTodesfall(), this, VM, WPF.Rechner.eChildWindowTyp.DragableClose);
        }
    }
}
