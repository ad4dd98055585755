/*
 * Backs a child window that shows the KV refund rates from a KVUmlagesaetze instance. The list can
 * be filtered by health-insurer name and sorted by four columns. Each sort command sorts the
 * shared list in place with a SortUmlagesaetze comparer, then refreshes the collection view and
 * raises a notice so the binding re-reads the list. The filter only changes what ErstattungsSeatze
 * returns and leaves the stored list as it is.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Finanzplaner.ViewModel;
using System.Windows.Input;
using System.Windows.Data;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF;
using Finanzplaner.Rechner;

namespace Finanzplaner.WPF.Rechner
{
    public sealed class childUInfoViewModel : ViewModelBaseGUI
    {
        private KVUmlagesaetze _KVE;
        /// <summary>
        /// Starts empty, so the full list is shown until a filter text is set.
        /// </summary>
        private string _UmlagesaetzeFilterText = "";

        public childUInfoViewModel() : base()
        {
            Drucker = new DelegateCommand(DruckerAction);
            _KVE = new KVUmlagesaetze();
            SortArtCommand = new DelegateCommand(SortIDCommandAction);
            SortErstattungssatzCommand = new DelegateCommand(SortErstattungssatzCommandAction);
            SortBeitragssatzCommand = new DelegateCommand(SortBeitragssatzCommandAction);
            SortKrankenkasseCommand = new DelegateCommand(SortKrankenkasseCommandAction);
        }

        #region Umlagesätze

        /// <summary>
        /// This property has a setter only. Setting it raises the notice for ErstattungsSeatze, so
        /// the bound list re-queries with the new filter on every change.
        /// </summary>
        public string UmlagesaetzeFilterText
        {
            set
            {
                _UmlagesaetzeFilterText = value;
                OnPropertyChanged("ErstattungsSeatze");
            }
        }

        public List<KVErstattung> ErstattungsSeatze
        {
            get
            {
                // The match is a case-folded substring test, so the filter "aok" keeps an insurer
                // named "AOK Bayern". A filtered result is a new list built on every read.
                if (!string.IsNullOrEmpty(_UmlagesaetzeFilterText))
                    return KVE.ErstattungsSeatze.Where(m => m.Krankenkasse.ToLower().Contains(_UmlagesaetzeFilterText.ToLower())).ToList();

                // Without a filter, this returns KVE's own list, so in-place sorts show up
                // directly in this result.
                return KVE.ErstattungsSeatze;
            }
        }

        public KVUmlagesaetze KVE { get { return _KVE; } }

        #endregion

        #region Drucken
        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetInsoUmlagePO(), eZuordnung.Extern, true, false), this, "Insolvenzumlage drucken", false, true, true);
        }
        #endregion
        #region Sortieren

        public ICommand SortArtCommand { get; set; }

        /// <summary>
        /// The parameter must be a boxed bool, or the cast throws InvalidCastException. The sort
        /// runs in place on KVE's list and then raises a change notice for ErstattungsSeatze.
        /// </summary>
        public void SortIDCommandAction(Object a)
        {
            if ((bool)a) { KVE.ErstattungsSeatze.Sort(new SortUmlagesaetze(true, 0)); }
            else { KVE.ErstattungsSeatze.Sort(new SortUmlagesaetze(false, 0)); }
            AktualisiereErstattungsSeatze();
        }

        private void AktualisiereErstattungsSeatze()
        {
            // The refresh and the notice together make the view pick up the in-place reordering,
            // which does not change the list reference.
            CollectionViewSource.GetDefaultView(KVE.ErstattungsSeatze).Refresh();
            OnPropertyChanged("ErstattungsSeatze");
        }

        public ICommand SortErstattungssatzCommand { get; set; }

        public void SortErstattungssatzCommandAction(Object a)
        {
            // For the two rate columns, true sorts ascending, so 0.5 comes before 0.8. For Art and
            // Krankenkasse, true sorts descending.
            if ((bool)a) { KVE.ErstattungsSeatze.Sort(new SortUmlagesaetze(true, 1)); }
            else { KVE.ErstattungsSeatze.Sort(new SortUmlagesaetze(false, 1)); }
            AktualisiereErstattungsSeatze();
        }

        public ICommand SortBeitragssatzCommand { get; set; }

        public void SortBeitragssatzCommandAction(Object a)
        {
            if ((bool)a) { KVE.ErstattungsSeatze.Sort(new SortUmlagesaetze(true, 2)); }
            else { KVE.ErstattungsSeatze.Sort(new SortUmlagesaetze(false, 2)); }
            AktualisiereErstattungsSeatze();
        }

        public ICommand SortKrankenkasseCommand { get; set; }

        public void SortKrankenkasseCommandAction(Object a)
        {
            if ((bool)a) { KVE.ErstattungsSeatze.Sort(new SortUmlagesaetze(true, 3)); }
            else { KVE.ErstattungsSeatze.Sort(new SortUmlagesaetze(false, 3)); }
            AktualisiereErstattungsSeatze();

        }

        #endregion
    }

    #region Sortierung

    /// <summary>
    /// The column is chosen by number: 0 is Art, 1 is Erstattungssatz, 2 is Beitragssatz and 3 is
    /// Krankenkasse. The bool flips the base order of that column.
    /// </summary>
    sealed class SortUmlagesaetze : IComparer<KVErstattung>
    {
        private bool Sort;
        private int Spalte;
        public SortUmlagesaetze(bool sort, int spalte)
        {
            this.Sort = sort;
            this.Spalte = spalte;
        }
        public Int32 Compare(KVErstattung x, KVErstattung y)
        {
            Int32 result = 0;
            // Text columns compare using the current culture with StringSort.
            var ci = System.Globalization.CultureInfo.CurrentCulture;
            var opts = System.Globalization.CompareOptions.StringSort;
            if (this.Spalte == 0)
            {
                result = String.Compare(x.Art, y.Art, ci, opts);
                if (Sort) { result *= -1; }

            }
            else if (this.Spalte == 1)
            {
                // The base order is descending: if x has 0.5 and y has 0.8, the result is 1, so y
                // goes first. With Sort set, the result becomes -1 and the order becomes
                // ascending.
                if (x.Erstattungssatz < y.Erstattungssatz) { result = 1; }
                else if (x.Erstattungssatz > y.Erstattungssatz) { result = -1; }
                else { result = 0; }
                if (Sort) { result *= -1; }
            }
            else if (this.Spalte == 2)
            {
                if (x.Beitragssatz < y.Beitragssatz) { result = 1; }
                else if (x.Beitragssatz > y.Beitragssatz) { result = -1; }
                else { result = 0; }
                if (Sort) { result *= -1; }
            }
            // A Spalte outside 0 to 3 matches no branch, so every pair compares as equal.
            if (this.Spalte == 3)
            {
                result = String.Compare(x.Krankenkasse, y.Krankenkasse, ci, opts);
                if (Sort) { result *= -1; }
            }
            return result;
        }
    }
    #endregion
}
