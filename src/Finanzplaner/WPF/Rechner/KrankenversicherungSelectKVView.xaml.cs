/*
 * Lets the user pick a health insurer from a list of supplementary contribution rates narrowed by
 * a filter text, and writes the chosen insurer's name and rate into the KV it was given. The
 * filter starts from the KV's current description, SetKV takes over the selected row, and the
 * dialog is then closed through the parent view model.
 */
namespace Finanzplaner.WPF.Rechner
{
    using Finanzplaner.Kundenverwaltung;
    using Finanzplaner.Rechner;
    using Finanzplaner.ViewModel;
    using System.Collections.Generic;
    using System.Windows.Input;

    internal sealed class KVZusatzbeitragViewModel : ViewModelBaseGUI
    {
        public KVZusatzbeitragViewModel(ViewModelBaseGUI vm, KV kv)
        {
            this.VM = vm;
            this.KV = kv;

            // The filter is preset from the existing description, so the list opens narrowed to
            // the insurer already entered.
            _KVE = new KVZusatzbeitraege();
            if (KV.Beschreibung.Length > 0)
                FilterText = KV.Beschreibung;

            KVDoubleClickCommand = new DelegateCommand(KVDoubleClickCommandAction);
        }

        #region Properties

        private KVZusatzbeitraege _KVE;

        public KV KV { get; set; }

        private ViewModelBaseGUI VM { get; set; }

        #endregion

        #region Commands

        /// <summary>
        /// The class derives nothing from its inputs, so there is nothing to recalculate.
        /// </summary>
        protected override void Calculate()
        {
        }

        /// <summary>
        /// This is an index into the filtered Zusatzbeitraege list, not into the full list, so its
        /// meaning shifts whenever the filter changes.
        /// </summary>
        public int SelectedKV
        {
            get;
            set;
        }

        public ICommand KVDoubleClickCommand
        {
            get;
            set;
        }

        public void KVDoubleClickCommandAction(object a)
        {
            SetKV();
        }

        /// <summary>
        /// With enter set, the insurer is only taken over when the filter leaves exactly one match.
        /// An index past the end is clamped to the last entry; with no row selected or an empty
        /// list (index -1) nothing is taken over.
        /// </summary>
        public void SetKV(bool enter = false)
        {
            if (enter)
            {
                if (this.Zusatzbeitraege.Count != 1)
                    return;
            }
            if (SelectedKV >= this.Zusatzbeitraege.Count)
                SelectedKV = this.Zusatzbeitraege.Count - 1;
            if (SelectedKV < 0)
                return;

            // Zusatzbeitraege refilters on every read, so both lines rebuild the list; they still
            // agree as long as the filter text is unchanged.
            KV.Beschreibung = this.Zusatzbeitraege[SelectedKV].Krankenkasse;
            KV.GKV_ZusatzbeitragProzent = this.Zusatzbeitraege[SelectedKV].Zusatzbeitrag;


            // If the parent shows this dialog as a child window, that window is animated out;
            // otherwise this view model closes itself.
            if (VM.ChildWindowContent != null)
                (VM.ChildWindowContent as ChildWindow).OutAnimation();
            else if (VM != null)
                this.Close();
        }
        #endregion

        #region Properties

        public List<KVZusatzbeitrag> Zusatzbeitraege
        {
            get
            {
                // An empty filter returns the full list itself, not a copy.
                if (string.IsNullOrEmpty(_FilterText))
                    return _KVE.Zusatzbeitraege;

                // The filter is trimmed, lowercased and stripped of asterisks before splitting.
                // For example, "Kasse*  Nord" becomes "kasse  nord", then "kasse nord", which
                // splits into the terms "kasse" and "nord".
                string filter = this.FilterText.Trim().ToLower();
                if (filter.Contains("*"))
                    filter = filter.Replace("*", "");

                // alle doppelten Leerzeichen eliminieren
                filter = filter.Replace("  ", " ");

                string[] filterArray = filter.Split(' ');

                List<KVZusatzbeitrag> result = new List<KVZusatzbeitrag>();
                for (int i = 0; i < _KVE.Zusatzbeitraege.Count; i++)
                {
                    // Each entry that passes CheckFilter is added to the result as a new
                    // KVZusatzbeitrag built from its name and rate.
                    if (_KVE.Zusatzbeitraege[i].CheckFilter(filterArray))
                        result.Add(new KVZusatzbeitrag(_KVE.Zusatzbeitraege[i].Krankenkasse, _KVE.Zusatzbeitraege[i].Zusatzbeitrag));
                }
                return result;
            }
        }

        private string _FilterText = "";
        public string FilterText
        {
            get
            {
                return _FilterText;
            }
            set
            {
                // Every assignment also notifies Zusatzbeitraege, so the list refilters on each
                // change even when the text is the same.
                _FilterText = value;
                OnPropertyChanged("FilterText");
                OnPropertyChanged("Zusatzbeitraege");
            }
        }

        #endregion
    }
}
