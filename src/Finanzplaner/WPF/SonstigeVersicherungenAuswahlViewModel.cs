/*
 * Lets the user search a list of insurance companies and pick one, then reports that company's
 * name and postal address to whoever subscribed to SetVersichererEvent. The constructor copies the
 * global company list into VersichererListeOrg, stores the passed search term and runs
 * SucheVersicherer once. Each search rebuilds VersichererListe from that unfiltered copy. The list
 * view binds to VersichererListe, and a double-click, or SetVersicherer called with enter set,
 * hands the selected entry on through the event.
 */
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Finanzplaner.WPF
{
    internal sealed class SonstigeVersicherungenAuswahlViewModel : ViewModelBaseGUI
    {

        private string _VersichererSuchbegriff = "";
        public SonstigeVersicherungenAuswahlViewModel(ViewModelBaseGUI vm, string suchbegriff)
        {
            this.VM = vm;
            this.Fall = XmlDataWPF.Instance.Eingaben.Fall;
            AddEventHandler(this.Fall);

            this.VersichererDoubleClickCommand = new DelegateCommand(VersichererDoubleClickCommandAction);
            this.VersichererReset = new DelegateCommand(VersichererResetAction);

            this.VersichererListe = new FpList<Allgemein.GesellschaftsInfos>();
            // Full unfiltered copy; every search starts again from it, so one filter never narrows
            // the result of an earlier one.
            VersichererListeOrg = new List<Allgemein.GesellschaftsInfos>();
            VersichererListeOrg.AddRange(Allgemein.Gesellschaftsdaten.Liste);
            // The setter only raises a change notification and does not search, so the search is
            // started explicitly on the next line.
            VersichererSuchbegriff = suchbegriff;
            SucheVersicherer(VersichererSuchbegriff);
        }

        
        public ViewModelBaseGUI VM { get; set; } //welches Vm hat bei uns angefragt

        public delegate void SetVersichererHandler(string name, string anschrift);
        private SetVersichererHandler _setVersichererHandler;
        public event SetVersichererHandler SetVersichererEvent
        {
            // Lock-free subscribe: it combines with the delegate it last read and stores the
            // result only if the field still holds that delegate, retrying when another thread
            // changed the field in between.
            add
            {
                SetVersichererHandler handler = this._setVersichererHandler;
                SetVersichererHandler comparand;
                do
                {
                    comparand = handler;
                    SetVersichererHandler combined = (SetVersichererHandler)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<SetVersichererHandler>(ref this._setVersichererHandler, combined, comparand);
                } while (handler != comparand);
            }

            // Unsubscribe uses the same compare-and-retry loop as add, with Delegate.Remove in
            // place of Combine.
            remove
            {
                SetVersichererHandler handler = this._setVersichererHandler;
                SetVersichererHandler comparand;
                do
                {
                    comparand = handler;
                    SetVersichererHandler remaining = (SetVersichererHandler)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<SetVersichererHandler>(ref this._setVersichererHandler, remaining, comparand);
                } while (handler != comparand);
            }
        }


        public Kundenverwaltung.Fall Fall { get; set; }

        public void UpdateListe()
        {
            this.Fall = XmlDataWPF.Instance.Eingaben.Fall;
            OnPropertyChanged("SonstigeVersicherungen");
            OnPropertyChanged("BeschriftungSV");
            // Flipping the flag makes its value differ on every call, so each call gives bindings
            // a new value to react to.
            UpdateDataGridLayout = !UpdateDataGridLayout;
            OnPropertyChanged("UpdateDataGridLayout");
        }

        public bool UpdateDataGridLayout { get; set; }


        public override void DoClose()
        {
            base.DoClose();
        }



        public void SetVersicherer(bool enter = false)
        {
            // With enter set, the method continues only when the filter leaves exactly one match.
            if (enter) //bei der auswahl mit Enter müssen mehr kriterien erfüllt sein, sonst liegt eine Ungewollte Eingabe vor. 
            {
                if (VersichererListe.Count != 1)
                {
                    return;
                }
            }
            if (this.SelectedVersichererIndex < 0) //-1 wird beim Codebehind ausgelöst, wenn nichts ausgewählt und auf Enter gedrückt wird.
            {
                return;
            }
            // Clamps an index that is too large to the last entry; for example, with 3 entries an
            // index of 5 becomes 2. With an empty list it becomes -1, which the count check below
            // catches.
            if (this.SelectedVersichererIndex >= VersichererListe.Count - 1) //if list ist kürzer als index, dann index wohl auf den letzten/größten Eintrag setzen
            {
                this.SelectedVersichererIndex = VersichererListe.Count - 1;
            }

            if (this.VersichererListe.Count > 0)
            {
                if (_setVersichererHandler != null)
                {
                    // The address is the street, a line break, then postal code and city separated
                    // by a space.
                    _setVersichererHandler(this.VersichererListe[this.SelectedVersichererIndex].Name, this.VersichererListe[this.SelectedVersichererIndex].Strasse + Environment.NewLine + this.VersichererListe[this.SelectedVersichererIndex].PLZ + " " + VersichererListe[SelectedVersichererIndex].Ort);
                }
            }            
        }

        public void SucheVersicherer(string filter)
        {
            // An empty or whitespace-only term restores the full list.
            if (string.IsNullOrWhiteSpace(filter))
            {
                this.VersichererListe = Enumerable.ToList(VersichererListeOrg);
                this.OnPropertyChanged("VersichererListe");
                return;
            }
            // A term of one or two characters leaves the current list unchanged and only raises
            // the notification below.
            if (filter.Length > 2)
            {
                this.VersichererListe = new List<Allgemein.GesellschaftsInfos>();
                filter = filter.ToLower();
                // Matching is done on the lowercased term split into words at spaces, with empty
                // words dropped.
                string[] filtersplit = filter.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                foreach (Allgemein.GesellschaftsInfos gi in this.VersichererListeOrg)
                {

                    if (gi.Contains(filtersplit))
                    {
                        this.VersichererListe.Add(gi);
                    }
                }
            }
            this.OnPropertyChanged("VersichererListe");
        }

        public string VersichererSuchbegriff
        {
            get { return _VersichererSuchbegriff; }
            set
            {
                _VersichererSuchbegriff = value;
                this.OnPropertyChanged("VersichererSuchbegriff");
            }
        }

        /// <summary>
        /// Raises no change notification. It is expected to be written from the view, and -1 means
        /// no selection.
        /// </summary>
        public int SelectedVersichererIndex { get; set; }


        #region DoubleClick
        public ICommand VersichererDoubleClickCommand { get; set; }
        public void VersichererDoubleClickCommandAction(object a)
        {
            this.SetVersicherer();
        }
        #endregion




        public ICommand VersichererReset { get; set; }
        public void VersichererResetAction(object a)
        {
            this.VersichererSuchbegriff = "";
            // The empty term takes the whitespace branch of the search, so the full list comes
            // back.
            SucheVersicherer("");
        }

        public List<Allgemein.GesellschaftsInfos> VersichererListeOrg { get; set; }

        public List<Allgemein.GesellschaftsInfos> VersichererListe { get; set; }


    }
}
