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
    /// The retirement and investment contracts of a case.
    /// </summary>
    public sealed class Vorsorgen : ViewModelBase, IDeepCopy<Vorsorgen>, IListObject<Vorsorge>
    {
        private FpList<Vorsorge> _liste = new FpList<Vorsorge>();
        private int _selectedVorsorgeId = -1;
        private int _jahr;
        private VorsorgenErgebnisse _ergebnisse = new VorsorgenErgebnisse();
        private Fall _fall;

        public Vorsorgen()
        {
        }

        /// <summary>
        /// Die Einträge der Liste, damit foreach direkt über die Sammlung laufen kann.
        /// </summary>
        public IEnumerator<Vorsorge> GetEnumerator() => this._liste.GetEnumerator();

        [XMLParser(0, 1, "")]
        public FpList<Vorsorge> Liste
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
        public int SelectedVorsorgeId
        {
            get => this._selectedVorsorgeId;
            set
            {
                if (value == this._selectedVorsorgeId)
                    return;
                this._selectedVorsorgeId = value;
                OnPropertyChanged(nameof(SelectedVorsorgeId));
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

        public VorsorgenErgebnisse Ergebnisse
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

        public Vorsorgen(Fall fall) : this()
        {
            this._fall = fall;
        }

        public Vorsorge SelectedVorsorge
        {
            get => this._liste.FirstOrDefault(v => v.ID == this._selectedVorsorgeId);
            set
            {
                SelectedVorsorgeId = value?.ID ?? -1;
                OnPropertyChanged(nameof(SelectedVorsorge));
            }
        }

        /// <summary>
        /// The hint over an empty list is shown.
        /// </summary>
        public eVisibility InfoVisible => this._liste.Count == 0 ? eVisibility.Visible : eVisibility.Collapsed;

        /// <summary>
        /// "3 Verträge (2 aktiv)".
        /// </summary>
        public string BeschriftungVorsorge
        {
            get
            {
                int aktiv = this._liste.Count(v => v.Aktiv);
                return this._liste.Count + (this._liste.Count == 1 ? " Vertrag" : " Verträge") + " (" + aktiv + " aktiv)";
            }
        }

        /// <summary>
        /// Active retirement provisions (statutory, company and private pensions).
        /// </summary>
        public IEnumerable<Vorsorge> Renten => this._liste.Where(v => v.Aktiv && v.IsAltersvorsorge());

        /// <summary>
        /// Active contracts that are insurances on a life.
        /// </summary>
        public IEnumerable<Vorsorge> Versicherung => this._liste.Where(v => v.Aktiv && v.IsPersonenversicherung());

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

        public void SetAktiv(bool value)
        {
            foreach (Vorsorge v in this._liste)
                v.Aktiv = value;
            OnPropertyChanged(nameof(BeschriftungVorsorge));
        }

        /// <summary>
        /// Adds a contract (a new one for null) with a new FP24ID and the next free ID.
        /// </summary>
        public Vorsorge AddItem(Vorsorge item = null)
        {
            Vorsorge v = item ?? new Vorsorge(this._fall, true);
            v.FP24ID = Guid.NewGuid().ToString();
            v.ID = this._liste.Count == 0 ? 1 : this._liste.Max(x => x.ID) + 1;
            v.Fall = this._fall;
            this._liste.Add(v);
            OnPropertyChanged(nameof(BeschriftungVorsorge));
            OnPropertyChanged(nameof(InfoVisible));
            return v;
        }

        public bool RemoveItemByID(string fp24Id)
        {
            return RemoveItemsByIDs(new List<string> { fp24Id }) == 1;
        }

        public int RemoveItemsByIDs(List<string> listOfIds)
        {
            int anzahl = this._liste.RemoveAll(x => listOfIds.Contains(x.FP24ID));
            OnPropertyChanged(nameof(BeschriftungVorsorge));
            OnPropertyChanged(nameof(InfoVisible));
            return anzahl;
        }

        public Vorsorgen DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Vorsorgen output = (Vorsorgen)this.MemberwiseClone();
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            output._liste = new FpList<Vorsorge>();
            foreach (Vorsorge v in this._liste)
                output._liste.Add(v.DeepCopy());
            output._fall = null;
            return output;
        }

        /// <summary>Entfernt den zuletzt angefügten Vertrag (z. B. einen nur vorübergehend angelegten).</summary>
        public void RemoveLast()
        {
            if (this._liste.Count > 0)
            {
                this._liste.RemoveAt(this._liste.Count - 1);
                OnPropertyChanged(nameof(BeschriftungVorsorge));
                OnPropertyChanged(nameof(InfoVisible));
            }
        }

        /// <summary>
        /// Summe der Auszahlungen des laufenden Jahres (aktueller Wert der Auszahlungsphase) aller
        /// aktiven Verträge der Person.
        /// </summary>
        public double JahresSumme(eZuordnung zuordnung)
        {
            return this._liste.Where(v => v.Aktiv && v.Zuordnung == zuordnung)
                .Sum(v => v.ZahlungsstromAuszahlungsphase.Ergebnis.aktuellerWert);
        }

        /// <summary>
        /// Summe der laufenden Auszahlungen des Jahres aus aktiven bAV-Verträgen der Person, ohne
        /// Verträge, die als Einmalbetrag ausgezahlt werden.
        /// </summary>
        public double SummebAVOhneEinmalauszahlung(eZuordnung zuordnung)
        {
            return this._liste.Where(v => v.Aktiv && v.Zuordnung == zuordnung && v.IsbAV() && v.ZahlungsstromAuszahlungsphase.Zahlungsweise != eZahlungsweise.Einmal)
                .Sum(v => v.ZahlungsstromAuszahlungsphase.Ergebnis.aktuellerWert);
        }

        /// <summary>
        /// Die Rechner und Ansichten reichen die Vorsorgen eines Falls als ihre Liste weiter.
        /// </summary>
        public static implicit operator FpList<Vorsorge>(Vorsorgen vorsorgen) => vorsorgen?._liste;
    }
}
