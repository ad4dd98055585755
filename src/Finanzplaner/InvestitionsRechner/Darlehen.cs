/*
 * Holds the loan calculations of one case, reports a combined active state for them, copies them
 * deeply and gathers their results. Berechnen first runs every loan's own calculation and only
 * then hands the list to DarlehenErgebnisse.Setze, which reads each loan's Ergebnis, so that order
 * matters.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Linq;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// The loans of a case; each one is a loan calculation (Finanzierungsrechner).
    /// </summary>
    public sealed class Darlehen : ViewModelBase, IDeepCopy<Darlehen>
    {
        /// <summary>
        /// Starts as an empty list, so GetAktivStatus, SetAktiv and Berechnen only meet a null list
        /// if the Liste setter assigns one.
        /// </summary>
        private FpList<Finanzierungsrechner.Finanzierungsrechner> _liste = new FpList<Finanzierungsrechner.Finanzierungsrechner>();
        private Fall _fall;

        public Darlehen()
        {
        }

        [XMLParser(0, 1, "")]
        public FpList<Finanzierungsrechner.Finanzierungsrechner> Liste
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

        public Darlehen(Fall fall) : this()
        {
            // Writes the field directly, so no change notification is raised while the object is
            // being built.
            this._fall = fall;
        }

        /// <summary>
        /// Returns true when every loan is active, false when none is or the list is empty, and
        /// null for a mix; for example, two of three active gives null.
        /// </summary>
        public bool? GetAktivStatus()
        {
            // An empty list counts as inactive; without this check the count comparison below (0
            // == 0) would report it as fully active.
            if (this._liste.Count == 0)
                return false;
            int aktiv = this._liste.Count(d => d.Aktiv);
            if (aktiv == this._liste.Count)
                return true;
            if (aktiv == 0)
                return false;
            return null;
        }

        public void SetAktiv(bool value)
        {
            foreach (Finanzierungsrechner.Finanzierungsrechner d in this._liste)
                d.Aktiv = value;
        }

        public void AddItem(Finanzierungsrechner.Finanzierungsrechner item)
        {
            if (item == null)
                return;
            this._liste.Add(item);
        }

        public Darlehen DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Darlehen output = (Darlehen)this.MemberwiseClone();
            // A fresh list, so adding or removing loans in the copy leaves the source untouched;
            // each loan is copied through its own DeepCopy.
            output._liste = new FpList<Finanzierungsrechner.Finanzierungsrechner>();
            foreach (Finanzierungsrechner.Finanzierungsrechner d in this._liste)
                output._liste.Add(d.DeepCopy());
            // The copy is detached from its case, and a caller that needs the link has to set Fall
            // afterwards.
            output._fall = null;
            return output;
        }

        private DarlehenErgebnisse _ergebnisse = new DarlehenErgebnisse();

        /// <summary>
        /// Jahressummen aller aktiven Darlehen; Berechnen füllt sie.
        /// </summary>
        [JsonIgnore]
        public DarlehenErgebnisse Ergebnisse
        {
            get => this._ergebnisse;
            set
            {
                this._ergebnisse = value;
                OnPropertyChanged(nameof(Ergebnisse));
            }
        }

        /// <summary>
        /// Berechnet jedes Darlehen und fasst die Tilgungspläne der aktiven je Jahr zusammen.
        /// </summary>
        public void Berechnen()
        {
            foreach (Finanzierungsrechner.Finanzierungsrechner d in this._liste)
                d.Berechnen();
            this._ergebnisse.Setze(this._liste);
            // Setze fills the existing results object in place, so its reference does not change
            // and this explicit notification is what tells bindings to refresh.
            OnPropertyChanged(nameof(Ergebnisse));
        }
    }
}
