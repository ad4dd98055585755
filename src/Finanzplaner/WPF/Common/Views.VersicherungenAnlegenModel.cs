/*
 * View model for choosing an insurance contract type. It loads the full list for the current
 * category filter, then keeps FilterListe holding the entries that match the typed search words.
 * Changing Filter reloads and refilters the list; changing FilterText only refilters it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Common
{
    public sealed class VersicherungenAnlegenModel : ViewModelBaseGUI
    {
        #region private Variablen
        private VersicherungArtEintrag _SelectedVertragsart;
        private eVersicherungenFilter _Filter;
        private string _FilterText = "";


        #endregion

        #region Constructors

        /// <summary>
        /// Order matters: Liste must be loaded and FilterListe created before SetzeFilter runs,
        /// since it reads the first and clears the second. The selection defaults to the first
        /// entry of the unfiltered list.
        /// </summary>
        public VersicherungenAnlegenModel(eVersicherungenFilter filter, eVisibility zeigeVordefinierteFilter = eVisibility.Collapsed, string filtertext = "")
        {
            ZeigevordefinierteFilter = zeigeVordefinierteFilter;
            _Filter = filter;
            _FilterText = filtertext;
            GetListe();
            FilterListe = new ObservableCollection<VersicherungArtEintrag>();
            if (Liste.Count > 0)
            {
                this.SelectedVertragsart = Liste[0];
            }
            SetzeFilter();

        }


        #endregion


        #region Properties
        public List<VersicherungArtEintrag> Liste { get; set; }
        public ObservableCollection<VersicherungArtEintrag> FilterListe { get; set; }
        public VersicherungArtEintrag SelectedVertragsart
        {
            get { return _SelectedVertragsart; }
            set
            {
                if (value != _SelectedVertragsart)
                {
                    _SelectedVertragsart = value;
                    OnPropertyChanged("SelectedVertragsart");
                }
            }
        }

        /// <summary>
        /// Refreshes the view and then raises a recalculation request.
        /// </summary>
        public override void UpdateView()
        {
            base.UpdateView();
            RaiseCalculationNeeded();
        }


        public string FilterText
        {
            get { return _FilterText; }
            set
            {
                if (value != _FilterText)
                {
                    _FilterText = value;
                    SetzeFilter();
                    OnPropertyChanged("FilterText");
                }
            }
        }
        public eVisibility ZeigevordefinierteFilter { get; set; }

        public eVersicherungenFilter Filter
        {
            get { return _Filter; }
            // A new category reloads Liste and reapplies the current text filter, but
            // SelectedVertragsart is left unchanged.
            set
            {
                if (value != _Filter)
                {
                    _Filter = value;
                    GetListe();
                    SetzeFilter();
                    OnPropertyChanged("Filter");
                }
            }
        }

        private void GetListe()
        {
            Liste = VersicherungenListeHelper.GetListe(_Filter);
        }

        /// <summary>
        /// Normalizes the search text into words, e.g. "  Haft* KFZ" becomes ["haft", "kfz"]. A
        /// lone "*" becomes an empty filter. Matching is left to CheckFilter, and each match is
        /// added as its DeepCopy result.
        /// </summary>
        private void SetzeFilter()
        {
            string filter = _FilterText.Trim().ToLower();
            if (filter == "*") filter = "";
            // Only one pass is made, so three spaces still leave a double space, and the split
            // then yields an empty word.
            filter = filter.Replace("  ", " ");
            string[] tocheck = filter.Split(' ');
            for (int j = 0; j < tocheck.Length; j++)
            {
                if (tocheck[j].Contains("*"))
                {
                    tocheck[j] = tocheck[j].Replace("*", "");
                }
            }
            FilterListe.Clear();
            for (int i = 0; i < Liste.Count; i++)
            {
                if (Liste[i].CheckFilter(tocheck))
                {
                    FilterListe.Add(Liste[i].DeepCopy());
                }
            }
            OnPropertyChanged("FilterListe");
        }



        #endregion

    }

} // Ende namespace Finanzplaner.WPF.Common
