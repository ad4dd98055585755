/*
 * Backs the broker administration page, whose data is the Vermittler object held in the shared
 * settings. The view model registers that object with its base class and refreshes it through
 * Update on every Calculate. It also offers a command that resets the register values after
 * confirmation and one that opens the print options for the broker administration. VVM_object is a
 * plain holder for a calculator entry's name, title, view type, calculator enum and optional view
 * model.
 */
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;
using Steuerelemente;
using System.Windows.Input;
using System.Windows;

namespace Finanzplaner.WPF
{
    internal sealed class VermittlerVerwaltungViewModel : ViewModelBaseGUI
    {
        Vermittler _VI = XmlDataWPF.Instance.Einstellungen.Vermittler;
        public VermittlerVerwaltungViewModel()
        {
            // Reads the settings object again, so Daten refers to the instance current at
            // construction time.
            _VI = XmlDataWPF.Instance.Einstellungen.Vermittler;

            Drucker = new DelegateCommand(DruckerAction);
            ShowGOC = false;
            ShowVideo = true;
            
            RegisterwerteZurücksetzen = new DelegateCommand(RegisterwerteZurücksetzenAction);
            AddEventHandler(_VI);

             Calculate();
         }

        protected override void Calculate()
        {
            // Update runs before the notification so the bindings re-read already refreshed data.
            Daten.Update();
            OnPropertyChanged("Daten");
        }

        public ICommand RegisterwerteZurücksetzen
        {
            get;
            private set;
        }

        private void RegisterwerteZurücksetzenAction(object parameter)
        {
            // Only an explicit yes resets; any other answer leaves the entries unchanged.
            if (MessageBoxHelper.Question("Möchten Sie die Eingaben jetzt zurücksetzen?") == true)
            {
                _VI.setzeStandardWerteFuerRegister();
            }
        }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new Finanzplaner.WPF.Rechner.ChildWindow(new Common.PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetVermittlerverwaltungPO(), eZuordnung.Berater), this, "Vermittlerverwaltung drucken");
        }

        public Vermittler Daten
        {
            get
            {
                return _VI;
            }
        }
    }
    internal sealed class VVM_object
    {
        /// <summary>
        /// Leaves Name as an empty string.
        /// </summary>
        public VVM_object(string titel, eRechner e, System.Type view)
        {
            Name = "";
            Titel = titel;
            View = view;
            RechnerEnum = e;
        }

        public VVM_object(string name, string titel, eRechner e, System.Type view)
        {
            Name = name;
            Titel = titel;
            View = view;
            RechnerEnum = e;
        }

        public string Name
        {
            get;
            set;
        }

        public string Titel
        {
            get;
            set;
        }

        public System.Type View
        {
            get;
            set;
        }

        /// <summary>
        /// Neither constructor sets this, so it stays null until assigned.
        /// </summary>
        public ViewModelBase ViewModel
        {
            get;
            set;
        }

        public eRechner RechnerEnum
        {
            get;
            set;
        }
    }
}
