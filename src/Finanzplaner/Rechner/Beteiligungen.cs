/*
 * Holds the company holdings of a case and keeps each item tied to that case. AddItem stamps a new
 * GUID, the next numeric ID and the case onto an item before storing it, and removal goes by that
 * GUID. GetAktivStatus folds the items' Aktiv flags into one tri-state value, and SetAktiv writes
 * one flag to all of them. DeepCopy copies every item and leaves the copy without a case.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Linq;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The company holdings of a case.
    /// </summary>
    public sealed class Beteiligungen : ViewModelBase, IDeepCopy<Beteiligungen>, IListObject<Beteiligung>
    {
        private FpList<Beteiligung> _liste = new FpList<Beteiligung>();
        /// <summary>
        /// Only AddItem copies this case onto items; setting Fall later does not change items
        /// already in the list.
        /// </summary>
        private Fall _fall;

        public Beteiligungen()
        {
        }

        [XMLParser(0, 1, "")]
        public FpList<Beteiligung> Liste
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

        public Beteiligungen(Fall fall) : this()
        {
            this._fall = fall;
        }

        /// <summary>
        /// An empty list gives false, all active gives true, none active gives false and a mix
        /// gives null; for example, three items with two active return null.
        /// </summary>
        public bool? GetAktivStatus()
        {
            if (this._liste.Count == 0)
                return false;
            int aktiv = this._liste.Count(b => b.Aktiv);
            if (aktiv == this._liste.Count)
                return true;
            if (aktiv == 0)
                return false;
            return null;
        }

        public void SetAktiv(bool value)
        {
            foreach (Beteiligung b in this._liste)
                b.Aktiv = value;
        }

        public Beteiligung AddItem(Beteiligung item = null)
        {
            Beteiligung b = item ?? new Beteiligung(this._fall);
            // Any GUID already on a passed item is replaced, so an item added twice gets two
            // identities.
            b.FP24ID = Guid.NewGuid().ToString();
            // The next ID is one above the highest, not the count: IDs 1 and 4 give 5, so gaps
            // left by removals are never refilled.
            b.ID = this._liste.Count == 0 ? 1 : this._liste.Max(x => x.ID) + 1;
            b.Fall = this._fall;
            this._liste.Add(b);
            return b;
        }

        public bool RemoveItemByID(string fp24Id)
        {
            // True only when exactly one item carried the GUID; no match, or duplicates removed
            // together, give false.
            return RemoveItemsByIDs(new List<string> { fp24Id }) == 1;
        }

        public int RemoveItemsByIDs(List<string> listOfIds)
        {
            return this._liste.RemoveAll(x => listOfIds.Contains(x.FP24ID));
        }

        public Beteiligungen DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Beteiligungen output = (Beteiligungen)this.MemberwiseClone();
            output._liste = new FpList<Beteiligung>();
            foreach (Beteiligung b in this._liste)
                output._liste.Add(b.DeepCopy());
            // The copy belongs to no case until its Fall is set.
            output._fall = null;
            return output;
        }
    }
}
