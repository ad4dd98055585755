/*
 * Backs a job title picker built like the bank picker: the job list is copied once into
 * BerufslisteListeOrg, SucheBeruf narrows it into Liste, and SetBeruf raises SetBerufEvent with
 * the chosen job title and closes the child window of the owning view model. Liste is rebuilt by
 * each search that changes it and announced by name, so the view reloads it.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Rechner;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Common;
using System.Windows;

namespace Finanzplaner.WPF.Common.Controls
{
    internal sealed class BerufsAuswahlViewModel : ViewModelBaseGUI
    {
        public delegate void SetBerufHandler(string beruf);
        public event SetBerufHandler SetBerufEvent;

        private string _Suchbegriff = "";

        private ViewModelBaseGUI VM { get; set; }
        public BerufsAuswahlViewModel(ViewModelBaseGUI vm)
        {
            VM = vm;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            AddEventHandler(Fall);

            BerufDoubleClickCommand = new DelegateCommand(BerufDoubleClickCommandCommandAction);
            Reset = new DelegateCommand(ResetAction);

            BerufslisteListeOrg = new FpList<BerufsListeEintrag>();
            Liste = new FpList<BerufsListeEintrag>();

            // A fresh BerufsListe is built for each picker, and its entries are copied into
            // BerufslisteListeOrg, which the searches read but never change.
            BerufsListe bl = new BerufsListe();
            for (int i = 0; i < bl.Liste.Count; i++)
            {
                BerufslisteListeOrg.Add(bl.Liste[i]);
            }

            // The empty term takes the reset branch and shows every job.
            SucheBeruf("");
        }
        public FpList<BerufsListeEintrag> BerufslisteListeOrg { get; set; }

        public FpList<BerufsListeEintrag> Liste { get; set; }

        public Fall Fall { get; set; }

        /// <summary>
        /// Only the Fall is refreshed; unlike the bank picker, no change notices are raised here.
        /// </summary>
        public void UpdateListe()
        {
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
        }
        public void SetBeruf(bool enter = false)
        {
            // Enter only takes a row when exactly one result is left. A negative index stops
            // before clamping; an index past the end is pulled to the last row, e.g. 4 rows and
            // index 7 give 3, and an empty list gives -1, which the next check refuses.
            if (enter && Liste.Count != 1) { return; }
            if (SelectedBerufIndex < 0) { return; }

            if (SelectedBerufIndex >= Liste.Count)
            {
                SelectedBerufIndex = Liste.Count - 1;
            }
            // The window closes only after a handler received the title, so without a subscriber
            // the picker stays open.
            if (SetBerufEvent != null && SelectedBerufIndex != -1)
            {
                SetBerufEvent(Liste[SelectedBerufIndex].Berufsbezeichung);
                (VM.ChildWindowContent as ChildWindow).OutAnimation();
            }
        }

        public void SucheBeruf(string filter)
        {
            // One or two characters leave Liste as it is; longer terms are lower-cased, split on
            // spaces, and a job is kept only if its filtertext contains all of them, compared
            // case-sensitively by Contains.
            if (filter != string.Empty && filter.Length > 2)
            {
                Liste.Clear();
                this.Liste = new FpList<BerufsListeEintrag>();
                base.OnPropertyChanged("Liste");
                filter = filter.ToLower();
                string[] filters = filter.Split(new string[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < this.BerufslisteListeOrg.Count; i++)
                {
                    bool ok = true;
                    for (int j = 0; j < filters.Length; j++)
                    {
                        if (!BerufslisteListeOrg[i].filtertext.Contains(filters[j]))
                        {
                            ok = false;
                            break;
                        }
                    }
                    if (ok)
                    {
                        Liste.Add(BerufslisteListeOrg[i]);
                    }
                }
                base.OnPropertyChanged("Liste");
            }
            else if (filter == string.Empty)
            {
                Liste.Clear();
                for (int i = 0; i < this.BerufslisteListeOrg.Count; i++)
                {
                    Liste.Add(BerufslisteListeOrg[i]);
                }
                base.OnPropertyChanged("Liste");

            }

        }

        public string Suchbegriff
        {
            get { return _Suchbegriff; }
            // Storing the term does not search; ResetAction calls SucheBeruf itself after clearing
            // it.
            set
            {
                _Suchbegriff = value;
                base.OnPropertyChanged("Suchbegriff");
            }
        }
        /// <summary>
        /// Raises no change notice, so the clamping in SetBeruf is not shown in the view.
        /// </summary>
        public int SelectedBerufIndex { get; set; }

        public ICommand BerufDoubleClickCommand { get; set; }
        public void BerufDoubleClickCommandCommandAction(object a)
        {
            SetBeruf();
        }

        public ICommand Reset { get; set; }
        public void ResetAction(object a)
        {
            Suchbegriff = "";
            SucheBeruf("");
        }
    }
}
