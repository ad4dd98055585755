/*
 * Keeps the expenses of one case in a list, with a selection held by numeric ID and a year used
 * for the sums. The sums read the yearly value of each active entry's payment stream; incomes come
 * from the case, and without a case they count as 0. AddItem and the remove methods keep IDs, keys
 * and the caption notification consistent. DeepCopy copies every entry and detaches the container
 * and its entries from the case.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Linq;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// The expenses of a case, with totals for the year being calculated.
    /// </summary>
    public sealed class Ausgaben : ViewModelBase, IDeepCopy<Ausgaben>, IListObject<Ausgabe>
    {
        private FpList<Ausgabe> _liste = new FpList<Ausgabe>();
        /// <summary>
        /// -1 means nothing is selected. AddItem numbers entries from 1, so -1 never matches an
        /// entry.
        /// </summary>
        private int _selectedAusgabeId = -1;
        /// <summary>
        /// The sums use whatever year is stored here, and the year starts at 0.
        /// </summary>
        private int _jahr;
        private AusgabenErgebnisse _ergebnisse = new AusgabenErgebnisse();
        private Fall _fall;

        public Ausgaben()
        {
        }

        [XMLParser(0, 1, "")]
        public FpList<Ausgabe> Liste
        {
            get => this._liste;
            set
            {
                if (Equals(value, this._liste))
                    return;
                this._liste = value;
                OnPropertyChanged(nameof(Liste));
            }
        }

        [XMLParser(0, 1, "")]
        public int SelectedAusgabeId
        {
            get => this._selectedAusgabeId;
            set
            {
                if (value == this._selectedAusgabeId)
                    return;
                this._selectedAusgabeId = value;
                OnPropertyChanged(nameof(SelectedAusgabeId));
            }
        }

        public int Jahr
        {
            get => this._jahr;
            set
            {
                if (value == this._jahr)
                    return;
                this._jahr = value;
                OnPropertyChanged(nameof(Jahr));
            }
        }

        public AusgabenErgebnisse Ergebnisse
        {
            get => this._ergebnisse;
            set
            {
                if (Equals(value, this._ergebnisse))
                    return;
                this._ergebnisse = value;
                OnPropertyChanged(nameof(Ergebnisse));
            }
        }

        [JsonIgnore]
        public Fall Fall
        {
            get => this._fall;
            set
            {
                if (Equals(value, this._fall))
                    return;
                this._fall = value;
                OnPropertyChanged(nameof(Fall));
            }
        }

        public Ausgaben(Fall fall) : this()
        {
            this._fall = fall;
        }

        public Ausgabe SelectedAusgabe
        {
            // Returns the first entry with the stored ID, or null when none matches. This happens,
            // for example, after the selected entry has been removed.
            get => this._liste.FirstOrDefault(a => a.ID == this._selectedAusgabeId);
            set
            {
                // Assigning null resets the selection to -1. Both the ID and this property raise a
                // change notification.
                SelectedAusgabeId = value?.ID ?? -1;
                OnPropertyChanged(nameof(SelectedAusgabe));
            }
        }

        /// <summary>
        /// Caption over the list: "3 Ausgaben (2 aktiv)".
        /// </summary>
        public string BeschriftungAusgabe
        {
            get
            {
                // With one inactive entry the caption is "1 Ausgabe (0 aktiv)"; with an empty list
                // it is "0 Ausgaben (0 aktiv)".
                int aktiv = this._liste.Count(a => a.Aktiv);
                // Only SetAktiv, AddItem and RemoveItemsByIDs raise a change for this caption.
                // Toggling Aktiv on a single entry does not.
                return this._liste.Count + (this._liste.Count == 1 ? " Ausgabe" : " Ausgaben") + " (" + aktiv + " aktiv)";
            }
        }

        /// <summary>
        /// Active expenses of the year Jahr.
        /// </summary>
        public double SummeAusgaben => this._liste.Where(a => a.Aktiv).Sum(a => a.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(this._jahr));

        /// <summary>
        /// Active incomes of the case in the year Jahr (0 without case).
        /// </summary>
        public double SummeEinnahmen => this._fall?.Einnahmen?.Liste == null ? 0 : this._fall.Einnahmen.Liste.Where(e => e.Aktiv).Sum(e => e.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(this._jahr));

        /// <summary>
        /// Incomes minus expenses of the year Jahr.
        /// </summary>
        public double SummeGesamt => SummeEinnahmen - SummeAusgaben;

        /// <summary>
        /// true: all active, false: none active or empty list, null: mixed.
        /// </summary>
        public bool? GetAktivStatus()
        {
            // An empty list counts as none active. Three entries with one active give null; three
            // with three active give true.
            if (this._liste.Count == 0)
                return false;
            int aktiv = this._liste.Count(a => a.Aktiv);
            if (aktiv == this._liste.Count)
                return true;
            if (aktiv == 0)
                return false;
            return null;
        }

        /// <summary>
        /// Each entry raises its own Aktiv notification. The caption is announced once afterwards.
        /// </summary>
        public void SetAktiv(bool value)
        {
            foreach (Ausgabe ausgabe in this._liste)
                ausgabe.Aktiv = value;
            OnPropertyChanged(nameof(BeschriftungAusgabe));
        }

        /// <summary>
        /// Adds an expense (a new one for null) with a new FP24ID and the next free ID.
        /// </summary>
        public Ausgabe AddItem(Ausgabe item = null)
        {
            // A new expense is created with this list's case. A passed-in item is used as it is.
            Ausgabe a = item ?? new Ausgabe(this._fall);
            // A passed-in item also gets a new key, so adding a DeepCopy never repeats the
            // original's FP24ID.
            a.FP24ID = Guid.NewGuid().ToString();
            // The next ID is one above the current maximum: IDs 1, 2 and 5 give 6, and an empty
            // list gives 1. Gaps left by removals are never reused, and any ID the item had before
            // is overwritten.
            a.ID = this._liste.Count == 0 ? 1 : this._liste.Max(x => x.ID) + 1;
            // This re-links items whose case was cleared, such as copies made by Ausgabe.DeepCopy.
            a.Fall = this._fall;
            this._liste.Add(a);
            OnPropertyChanged(nameof(BeschriftungAusgabe));
            return a;
        }

        public bool RemoveItemByID(string fp24Id)
        {
            // Returns true only when exactly one entry was removed. It returns false when nothing
            // matched, and also when several entries shared the key, even though all of them were
            // removed.
            return RemoveItemsByIDs(new List<string> { fp24Id }) == 1;
        }

        public int RemoveItemsByIDs(List<string> listOfIds)
        {
            // Removes every entry whose FP24ID is in the list. SelectedAusgabeId is left unchanged
            // even if its entry is gone.
            int anzahl = this._liste.RemoveAll(x => listOfIds.Contains(x.FP24ID));
            OnPropertyChanged(nameof(BeschriftungAusgabe));
            return anzahl;
        }

        public Ausgaben DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Ausgaben output = (Ausgaben)this.MemberwiseClone();
            // The results are copied through their own DeepCopy, and null stays null.
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            // A new list means that adding or removing entries in the copy leaves the original
            // list unchanged.
            output._liste = new FpList<Ausgabe>();
            foreach (Ausgabe a in this._liste)
                output._liste.Add(a.DeepCopy());
            // The copy belongs to no case, so SummeEinnahmen is 0 until a case is assigned.
            output._fall = null;
            return output;
        }
    }
}
