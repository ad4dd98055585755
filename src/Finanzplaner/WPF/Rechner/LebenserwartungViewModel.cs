using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Lebenserwartung: die Verrentungsdauer von Kunde oder Partner und die Tabellen der
    /// Sterbetafeln (Lebenserwartung). SubWindow setzt die Zuordnung nach dem Öffnen.
    /// </summary>
    internal sealed class LebenserwartungViewModel : ViewModelBaseGUIRechentool
    {
        private readonly Lebenserwartung _rechner;

        internal LebenserwartungViewModel()
        {
            Name = "Lebenserwartung";
            ShowSOS = true;
            InitSidebarAndFaq();
            ShowPrognosedatum = true;

            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new Lebenserwartung(Fall);
            _rechner.Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;

            AddEventHandler(Fall);
            Drucker = new DelegateCommand(DruckerAction);
            Calculate();
        }

        /// <summary>
        /// The print options of the life expectancy report (LifeExpectancyReport) for the person
        /// shown.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(new lebenserwartung_print_object(), Zuordnung), this, "Lebenserwartung drucken");
        }

        public Fall Fall { get; set; }

        public LebenserwartungErgebnisse Ergebnis => _rechner.Ergebnis;

        /// <summary>
        /// Kunde, Partner oder sterbetafeln (nur die Tafeln); eine Änderung rechnet neu.
        /// </summary>
        public eZuordnung Zuordnung
        {
            get { return _rechner.Zuordnung; }
            set
            {
                if (_rechner.Zuordnung != value)
                {
                    _rechner.Zuordnung = value;
                    OnPropertyChanged("Zuordnung");
                    Calculate();
                }
            }
        }

        protected override void Calculate()
        {
            if (StopCalculation)
                return;

            _rechner.Berechnen();
            OnPropertyChanged("Ergebnis");
        }
    }
}
