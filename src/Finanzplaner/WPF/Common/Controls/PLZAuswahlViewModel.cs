using System;
using System.Windows.Input;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Rechner;
using Finanzplaner.Allgemein;

namespace Finanzplaner.WPF.Common.Controls
{
    /// <summary>
    /// Dialog model for the postcode search: keeps the full postcode list in PLZListeOrg and shows
    /// the entries matching the search text in Liste; the chosen postcode and town go to the
    /// subscriber of SetPLZEvent.
    /// </summary>
    internal sealed class PLZAuswahlViewModel : ViewModelBaseGUI
    {
        public delegate void SetPLZHandler(string plz, string ort);
        public event SetPLZHandler SetPLZEvent;

        private string _Suchbegriff = "";

        private ViewModelBaseGUI VM { get; set; }

        public PLZAuswahlViewModel(ViewModelBaseGUI vm)
        {
            VM = vm;
            PLZDoubleClickCommand = new DelegateCommand(PLZDoubleClickCommandAction);
            Reset = new DelegateCommand(ResetAction);

            PLZListeOrg = new FpList<PLZ>();
            Liste = new FpList<PLZ>();
            for (int i = 0; i < PLZListe.Liste.Count; i++)
            {
                PLZListeOrg.Add(PLZListe.Liste[i]);
            }
            SuchePLZ("");
        }

        public FpList<PLZ> PLZListeOrg { get; set; }

        public FpList<PLZ> Liste { get; set; }

        /// <summary>
        /// With enter set, a selection is only taken when the search has narrowed the list to
        /// exactly one entry. A negative index means no selection and nothing is raised.
        /// </summary>
        public void SetPLZ(bool enter = false)
        {
            if (enter && Liste.Count == 1)
            {
                SelectedPLZIndex = 0;
            }
            if (enter && Liste.Count != 1) { return; }
            if (SelectedPLZIndex < 0 || Liste.Count == 0) { return; }

            if (SelectedPLZIndex >= Liste.Count)
            {
                SelectedPLZIndex = Liste.Count - 1;
            }
            if (SetPLZEvent != null)
            {
                SetPLZEvent(Liste[SelectedPLZIndex].Postleitzahl, Liste[SelectedPLZIndex].Ort);
                (VM.ChildWindowContent as ChildWindow).OutAnimation();
            }
        }

        /// <summary>
        /// Each word typed must occur in the postcode or the town; an empty search shows the full
        /// list.
        /// </summary>
        public void SuchePLZ(string filter)
        {
            string[] filters = (filter ?? "").ToLower().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Liste = new FpList<PLZ>();
            for (int i = 0; i < PLZListeOrg.Count; i++)
            {
                bool ok = true;
                for (int j = 0; j < filters.Length; j++)
                {
                    if (!PLZListeOrg[i].filterText.Contains(filters[j]))
                    {
                        ok = false;
                        break;
                    }
                }
                if (ok)
                {
                    Liste.Add(PLZListeOrg[i]);
                }
            }
            base.OnPropertyChanged("Liste");
        }

        public string Suchbegriff
        {
            get { return _Suchbegriff; }
            set
            {
                _Suchbegriff = value;
                SuchePLZ(value);
                base.OnPropertyChanged("Suchbegriff");
            }
        }

        public int SelectedPLZIndex { get; set; }

        public ICommand PLZDoubleClickCommand { get; set; }
        public void PLZDoubleClickCommandAction(object a)
        {
            SetPLZ();
        }

        public ICommand Reset { get; set; }
        /// <summary>
        /// Clears the search box and shows the full list again.
        /// </summary>
        public void ResetAction(object a)
        {
            Suchbegriff = "";
        }
    }
}
