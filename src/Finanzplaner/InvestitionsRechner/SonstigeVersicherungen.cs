/*
 * Keeps a case's list of other insurance contracts and a link to that case. AddItem stamps each
 * contract with a new FP24ID and the next numeric ID, and attaches the case. Removal works by
 * FP24ID. DeepCopy copies every contract and detaches the copy from the case, so the caller has to
 * set Fall again. VertragVorhanden checks whether an active, not cancelled contract of a given
 * class exists.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Linq;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// The non-pension insurance contracts of a case.
    /// </summary>
    public sealed class SonstigeVersicherungen : ViewModelBase, IDeepCopy<SonstigeVersicherungen>, IListObject<SonstigeVersicherung>
    {
        private FpList<SonstigeVersicherung> _liste = new FpList<SonstigeVersicherung>();
        private Fall _fall;

        /// <summary>
        /// The parameterless constructor leaves the case link null. AddItem then creates contracts
        /// whose Fall is null until the property is set.
        /// </summary>
        public SonstigeVersicherungen()
        {
        }

        [XMLParser(0, 1, "")]
        public FpList<SonstigeVersicherung> Liste
        {
            get => this._liste;
            set
            {
                // Assigning the same list again raises no change notification.
                if (Equals(value, this._liste))
                    return;
                this._liste = value;
                OnPropertyChanged(nameof(Liste));
            }
        }

        /// <summary>
        /// Fall is excluded from JSON, so a deserialized instance has no case until Fall is set.
        /// </summary>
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

        public SonstigeVersicherungen(Fall fall) : this()
        {
            this._fall = fall;
        }

        /// <summary>
        /// Adds a contract (a new one for null) with a new FP24ID and the next free ID.
        /// </summary>
        public SonstigeVersicherung AddItem(SonstigeVersicherung item = null)
        {
            // Any FP24ID or ID that a passed item already had is overwritten.
            SonstigeVersicherung s = item ?? new SonstigeVersicherung(this._fall);
            s.FP24ID = Guid.NewGuid().ToString();
            // The new ID is the current maximum plus one. For example, existing IDs 1, 2 and 5
            // give 6, and an empty list gives 1. A removed ID is reused only if it was the
            // highest.
            s.ID = this._liste.Count == 0 ? 1 : this._liste.Max(x => x.ID) + 1;
            // Even a contract passed in from elsewhere is linked to this list's case.
            s.Fall = this._fall;
            this._liste.Add(s);
            return s;
        }

        public bool RemoveItemByID(string fp24Id)
        {
            // The result is true only when exactly one entry was removed. If two entries share the
            // FP24ID, both are removed and the result is false.
            return RemoveItemsByIDs(new List<string> { fp24Id }) == 1;
        }

        public int RemoveItemsByIDs(List<string> listOfIds)
        {
            return this._liste.RemoveAll(x => listOfIds.Contains(x.FP24ID));
        }

        public SonstigeVersicherungen DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            SonstigeVersicherungen output = (SonstigeVersicherungen)this.MemberwiseClone();
            output._liste = new FpList<SonstigeVersicherung>();
            foreach (SonstigeVersicherung s in this._liste)
                output._liste.Add(s.DeepCopy());
            // The copy belongs to no case. Whoever places it in another case must set Fall.
            output._fall = null;
            return output;
        }

        /// <summary>Ob ein aktiver, nicht gekündigter Vertrag dieser Sparte erfasst ist.</summary>
        public bool VertragVorhanden(eVersicherungssparte sparte)
        {
            // Inactive contracts and contracts marked kuendigen do not count.
            return this._liste.Any(v => v.Aktiv && v.Aktion != eVersicherungAktion.kuendigen && v.Versicherungssparte == sparte);
        }
    }
}
