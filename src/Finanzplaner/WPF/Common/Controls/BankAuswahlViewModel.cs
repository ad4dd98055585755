/*
 * Drives a bank picker: the bank code list is copied once into BankListeOrg, SucheBank narrows
 * that copy into BankListe by search terms, and SetBank raises SetBankEvent with the short name,
 * bank code and BIC of the chosen row before closing the child window held by the owning view
 * model. BankListeOrg is not changed after construction; only BankListe is rebuilt, and each
 * rebuild ends with a change notice so the view re-reads it. The constructor runs a first search
 * with the empty start term, so BankListe is filled before any selection can happen.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Collections.Generic;

using Finanzplaner.ViewModel;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.WPF.Rechner;
using Finanzplaner.Allgemein;
using System.Windows;
using Finanzplaner.Common;

namespace Finanzplaner.WPF.Common.Controls
{
    public sealed class BankAuswahlViewModel : ViewModelBaseGUI
    {
        public delegate void SetBankHandler(string bank, string blz, string bic);
        public event SetBankHandler SetBankEvent;

        private MultiStopWatch watch = new MultiStopWatch("");
        private ViewModelBaseGUI VM { get; set; }

        public BankAuswahlViewModel(ViewModelBaseGUI vm)
        {
            VM = vm;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            AddEventHandler(Fall);

            BankDoubleClickCommand = new DelegateCommand(BankDoubleClickCommandAction);
            BankReset = new DelegateCommand(BankResetAction);

            BankListeOrg = new List<BLZ>();
            BankListe = new FpList<BLZ>();

            // The entries are copied into a separate list, so clearing and refilling BankListe
            // leaves BLZListe.Liste unchanged.
            for (int i = 0; i < BLZListe.Liste.Count; i++)
            {
                BankListeOrg.Add(BLZListe.Liste[i]);
            }

            // _BankSuchbegriff is still empty here, so this takes the reset branch and fills
            // BankListe with every bank.
            SucheBank(_BankSuchbegriff);

        }

        public void UpdateListe()
        {
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            // The names are announced without any value changing here, so bindings on them re-read
            // against the refreshed Fall.
            OnPropertyChanged("SonstigeBank");
            OnPropertyChanged("BeschriftungSV");
        }
        public void SetBank(bool enter = false)
        {
            // With enter set, a row is only taken when the search left exactly one result. An
            // index past the end is pulled back to the last row; e.g. 3 rows and index 5 give 2,
            // while an empty list gives -1, which the next check stops.
            if (enter && BankListe.Count != 1) { return; }
            if (SelectedBankIndex >= BankListe.Count)
            {
                SelectedBankIndex = BankListe.Count - 1;
            }
            if (SelectedBankIndex < 0) { return; }
            // The window below is closed even when no handler is attached to SetBankEvent.
            if (SetBankEvent != null)
            {
                SetBankEvent(BankListe[SelectedBankIndex].Kurzbezeichnung, BankListe[SelectedBankIndex].Bankleitzahl, BankListe[SelectedBankIndex].BIC);
            }
            (VM.ChildWindowContent as ChildWindow).OutAnimation(); 
        }

        public void SucheBank(string filter)
        {
            // Terms of one or two characters change nothing, so the previous result stays shown.
            // Longer filters are lower-cased and split on spaces, and a bank is kept only if its
            // filtertext contains every term; e.g. "spar berlin" keeps only entries containing
            // both "spar" and "berlin". Only the filter is lower-cased, and Contains compares
            // case-sensitively.
            if (filter != string.Empty && filter.Length > 2)
            {
                BankListe.Clear();
                this.BankListe = new List<BLZ>();
                base.OnPropertyChanged("BankListe");
                filter = filter.ToLower();
                string[] filters = filter.Split(new string[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < this.BankListeOrg.Count; i++)
                {
                    bool ok = true;
                    for (int j = 0; j < filters.Length; j++)
                    {
                        if (!BankListeOrg[i].filtertext.Contains(filters[j]))
                        {
                            ok = false;
                            break;
                        }
                    }
                    if (ok)
                    {
                        BankListe.Add(BankListeOrg[i]);
                    }
                }
                base.OnPropertyChanged("BankListe");
            }
            else if (filter == string.Empty)
            {
                BankListe.Clear();
                for (int i = 0; i < this.BankListeOrg.Count; i++)
                {
                    BankListe.Add(BankListeOrg[i]);
                }
                base.OnPropertyChanged("BankListe");

            }

        }

        private string _BankSuchbegriff = "";
        public string BankSuchbegriff
        {
            get { return _BankSuchbegriff; }
            // Setting the term only stores and announces it; the search runs through SucheBank, as
            // BankResetAction shows by calling both.
            set
            {
                _BankSuchbegriff = value;
                base.OnPropertyChanged("BankSuchbegriff");
            }
        }
        /// <summary>
        /// Raises no change notice, so the clamping in SetBank is not pushed back to the view.
        /// </summary>
        public int SelectedBankIndex { get; set; }

        public ICommand BankDoubleClickCommand { get; set; }
        public void BankDoubleClickCommandAction(object a)
        {
            SetBank();
        }

        public ICommand BankReset { get; set; }
        public void BankResetAction(object a)
        {
            BankSuchbegriff = "";
            SucheBank("");
        }
        public Fall Fall { get; set; }
        public List<BLZ> BankListeOrg { get; set; }
        public List<BLZ> BankListe { get; set; }
    }
}
