using System.Windows.Input;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Common.Tabellen.Vorsorgen.Child
{
    /// <summary>
    /// Dialog model for the further payments of one payment stream (extra contributions of a
    /// provision or participation, further payouts): the list is the stream's own
    /// WeitereZahlungen, so every change applies to the contract at once and the stream is
    /// recalculated after each change.
    /// </summary>
    public sealed class ZahlungsstromDetailViewModel : ViewModelBaseGUI
    {
        private ZahlungsstromDetail _selectedZahlung;

        public ZahlungsstromDetailViewModel(ViewModelBaseGUI vm, Zahlungsstrom zahlungsstrom, Fall fall, ZahlungsstromDetailsTyp typ)
        {
            VM = vm;
            ChildWindowViewModel = vm;
            Zahlungsstrom = zahlungsstrom;
            Fall = fall;
            Typ = typ;
            Hinzufuegen = new DelegateCommand(HinzufuegenAction);
            Loeschen = new DelegateCommand(LoeschenAction);
        }

        public ViewModelBaseGUI VM { get; private set; }

        public Zahlungsstrom Zahlungsstrom { get; private set; }

        public Fall Fall { get; private set; }

        public ZahlungsstromDetailsTyp Typ { get; private set; }

        /// <summary>
        /// The participation whose stream is edited, when the dialog was opened from the
        /// participations; null for provisions.
        /// </summary>
        public Finanzplaner.Rechner.Beteiligung _Beteilgung { get; set; }

        /// <summary>
        /// Pay-in phases add payments, payout phases payouts.
        /// </summary>
        public bool IsAuszahlung
        {
            get { return Typ == ZahlungsstromDetailsTyp.AuszahlungsphaseVorsorge || Typ == ZahlungsstromDetailsTyp.AuszahlungsphaseBeteiligung; }
        }

        public FpList<ZahlungsstromDetail> Liste
        {
            get { return Zahlungsstrom.WeitereZahlungen; }
        }

        public ZahlungsstromDetail SelectedZahlung
        {
            get { return _selectedZahlung; }
            set
            {
                if (value != _selectedZahlung)
                {
                    _selectedZahlung = value;
                    OnPropertyChanged("SelectedZahlung");
                }
            }
        }

        public ICommand Hinzufuegen { get; set; }

        /// <summary>
        /// Adds a one-off payment starting at the case's forecast date and selects it.
        /// </summary>
        public void HinzufuegenAction(object parameter)
        {
            ZahlungsstromDetail z = new ZahlungsstromDetail
            {
                Zahlungsweise = eZahlungsweise.Einmal,
                BeginnZeitpunkt = Fall.Prognosedatum
            };
            Zahlungsstrom.WeitereZahlungen.Add(z);
            SelectedZahlung = z;
            UpdateView();
        }

        public ICommand Loeschen { get; set; }

        /// <summary>
        /// Removes the selected payment; without a selection nothing changes.
        /// </summary>
        public void LoeschenAction(object parameter)
        {
            if (SelectedZahlung == null)
            {
                return;
            }
            Zahlungsstrom.WeitereZahlungen.Remove(SelectedZahlung);
            SelectedZahlung = null;
            UpdateView();
        }

        /// <summary>
        /// Recalculates the stream and tells the host that its results changed.
        /// </summary>
        public override void UpdateView()
        {
            base.UpdateView();
            Zahlungsstrom.Berechne();
            OnPropertyChanged("Liste");
            RaiseCalculationNeeded();
        }
    }
}
