/*
 * Keeps a case's list of assets together with the selected entry, which is stored by its numeric
 * ID. It also stores the household's answers from the financial analysis on whether certain kinds
 * of assets exist. AddItem stamps new entries with a new FP24ID and the next ID. Adding, removing
 * and switching active status all raise a change notification for the Beschriftung summary text.
 * SelectedVermoegen turns the stored ID back into an entry on each read. DeepCopy copies every
 * entry and drops the case link.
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
    /// The assets of a case (vehicles, animals, valuables).
    /// </summary>
    public sealed class VermoegensWerte : ViewModelBase, IDeepCopy<VermoegensWerte>, IListObject<VermoegensWert>
    {
        private FpList<VermoegensWert> _liste = new FpList<VermoegensWert>();
        /// <summary>
        /// The value -1 means nothing is selected. IDs from AddItem start at 1, so -1 never matches
        /// an entry.
        /// </summary>
        private int _selectedVermoegenId = -1;
        private Fall _fall;

        public VermoegensWerte()
        {
        }

        /// <summary>
        /// Die Einträge der Liste, damit foreach direkt über die Sammlung laufen kann.
        /// </summary>
        public IEnumerator<VermoegensWert> GetEnumerator() => this._liste.GetEnumerator();

        [XMLParser(0, 1, "")]
        public FpList<VermoegensWert> Liste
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
        public int SelectedVermoegenId
        {
            get => this._selectedVermoegenId;
            set
            {
                // Setting the same ID again raises no notification.
                if (value == this._selectedVermoegenId)
                    return;
                this._selectedVermoegenId = value;
                OnPropertyChanged(nameof(SelectedVermoegenId));
            }
        }

        /// <summary>
        /// Fall is excluded from JSON and, unlike in the list of other insurances, is not passed on
        /// to added entries.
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

        public VermoegensWerte(Fall fall) : this()
        {
            this._fall = fall;
        }

        public VermoegensWert SelectedVermoegen
        {
            // The entry is looked up on every read. The result is null when no entry has the
            // stored ID, for example after the selected entry was removed, because
            // RemoveItemsByIDs does not reset SelectedVermoegenId.
            get => this._liste.FirstOrDefault(v => v.ID == this._selectedVermoegenId);
            set
            {
                // Null maps to -1. SelectedVermoegen always raises a notification, even when the
                // ID stays the same.
                SelectedVermoegenId = value?.ID ?? -1;
                OnPropertyChanged(nameof(SelectedVermoegen));
            }
        }

        /// <summary>
        /// "2 Vermögenswerte (1 aktiv)".
        /// </summary>
        public string Beschriftung
        {
            get
            {
                int aktiv = this._liste.Count(v => v.Aktiv);
                // Only a count of exactly 1 uses the singular. For example, one inactive entry
                // gives "1 Vermögenswert (0 aktiv)", and an empty list gives "0 Vermögenswerte (0
                // aktiv)".
                return this._liste.Count + (this._liste.Count == 1 ? " Vermögenswert" : " Vermögenswerte") + " (" + aktiv + " aktiv)";
            }
        }

        /// <summary>
        /// Three states: true when all entries are active, false when none are active or the list
        /// is empty, and null when only some are active.
        /// </summary>
        public bool? GetAktivStatus()
        {
            if (this._liste.Count == 0)
                return false;
            int aktiv = this._liste.Count(v => v.Aktiv);
            if (aktiv == this._liste.Count)
                return true;
            if (aktiv == 0)
                return false;
            return null;
        }

        /// <summary>
        /// The summary text depends on the active count, so it is notified after all entries have
        /// been switched.
        /// </summary>
        public void SetAktiv(bool value)
        {
            foreach (VermoegensWert v in this._liste)
                v.Aktiv = value;
            OnPropertyChanged(nameof(Beschriftung));
        }

        public VermoegensWert AddItem(VermoegensWert item = null)
        {
            VermoegensWert v = item ?? new VermoegensWert();
            v.FP24ID = Guid.NewGuid().ToString();
            // IDs are assigned as in the list of other insurances: the maximum plus one, or 1 when
            // the list is empty.
            v.ID = this._liste.Count == 0 ? 1 : this._liste.Max(x => x.ID) + 1;
            this._liste.Add(v);
            OnPropertyChanged(nameof(Beschriftung));
            return v;
        }

        public bool RemoveItemByID(string fp24Id)
        {
            return RemoveItemsByIDs(new List<string> { fp24Id }) == 1;
        }

        public int RemoveItemsByIDs(List<string> listOfIds)
        {
            // The summary text is notified even when nothing was removed.
            int anzahl = this._liste.RemoveAll(x => listOfIds.Contains(x.FP24ID));
            OnPropertyChanged(nameof(Beschriftung));
            return anzahl;
        }

        public VermoegensWerte DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            VermoegensWerte output = (VermoegensWerte)this.MemberwiseClone();
            output._liste = new FpList<VermoegensWert>();
            foreach (VermoegensWert v in this._liste)
                output._liste.Add(v.DeepCopy());
            // The copy keeps SelectedVermoegenId, because the copied entries keep their IDs, but
            // it has no case.
            output._fall = null;
            return output;
        }

        #region Finanzanalyse (Norm)

        /// <summary>Antworten des Haushalts in der Finanzanalyse, ob solche Vermögenswerte vorhanden sind.</summary>
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt KFZVorhanden { get; set; } = eJaNeinUnbekannt.keineAngabe;
        /// <summary>
        /// These answers are auto-properties, so unlike Liste they raise no change notification.
        /// Each starts at keineAngabe.
        /// </summary>
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt WasserfahrzeugeVorhanden { get; set; } = eJaNeinUnbekannt.keineAngabe;
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt LuftfahrzeugeVorhanden { get; set; } = eJaNeinUnbekannt.keineAngabe;
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt SonstigesLandfahrzeugeVorhanden { get; set; } = eJaNeinUnbekannt.keineAngabe;
        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt TiereVorhanden { get; set; } = eJaNeinUnbekannt.keineAngabe;

        /// <summary>Ob ein aktiver Vermögenswert dieser Art erfasst ist.</summary>
        public bool VermoegenswertVorhanden(eArtVermoegenswert art)
        {
            // The check looks only at active entries in the list. It is independent of the answers
            // stored above.
            return this._liste.Any(v => v.Aktiv && v.ArtVermoegenswert == art);
        }

        #endregion
    }
}
