using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Linq;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// Who of the case is insured under a contract: client, partner and each child.
    /// </summary>
    public sealed class VersichertePersonen : ViewModelBase, IDeepCopy<VersichertePersonen>
    {
        private bool _kunde;
        private bool _partner;
        private FpList<VersichertePersonKind> _vPKinder = new FpList<VersichertePersonKind>();
        private Fall _fall;

        public VersichertePersonen()
        {
        }

        [XMLParser(0, 1, "")]
        public bool Kunde
        {
            get => this._kunde;
            set
            {
                if (value == this._kunde)
                    return;
                this._kunde = value;
                OnPropertyChanged(nameof(Kunde));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Partner
        {
            get => this._partner;
            set
            {
                if (value == this._partner)
                    return;
                this._partner = value;
                OnPropertyChanged(nameof(Partner));
            }
        }

        [XMLParser(0, 1, "")]
        public FpList<VersichertePersonKind> VPKinder
        {
            get => this._vPKinder;
            set
            {
                if (Equals(value, this._vPKinder))
                    return;
                this._vPKinder = value;
                OnPropertyChanged(nameof(VPKinder));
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

        /// <summary>
        /// Whether the child is insured; a child without entry is not.
        /// </summary>
        public bool IsVersichert(Kind kind)
        {
            if (kind == null)
                return false;
            return this._vPKinder.Any(v => v.Aktiv && v.KindFP24ID == kind.FP24ID);
        }

        /// <summary>
        /// Whether the client (Kunde) or the partner (Partner) is insured; Beide asks for both.
        /// Other assignments name no adult and give false.
        /// </summary>
        public bool IsVersichert(eZuordnung zuordnung)
        {
            switch (zuordnung)
            {
                case eZuordnung.Kunde:
                    return this._kunde;
                case eZuordnung.Partner:
                    return this._partner;
                case eZuordnung.Beide:
                    return this._kunde && this._partner;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Brings the child entries in line with the children of the case: a new child gets an
        /// entry (not insured), the entry of a removed child goes, names are refreshed.
        /// </summary>
        public void Update(Fall fall)
        {
            this._fall = fall;
            if (fall?.Kinder?.Liste == null)
                return;
            List<string> ids = fall.Kinder.Liste.Select(k => k.FP24ID).ToList();
            this._vPKinder.RemoveAll(v => !ids.Contains(v.KindFP24ID));
            foreach (Kind kind in fall.Kinder.Liste)
            {
                VersichertePersonKind eintrag = this._vPKinder.FirstOrDefault(v => v.KindFP24ID == kind.FP24ID);
                if (eintrag == null)
                {
                    eintrag = new VersichertePersonKind { KindFP24ID = kind.FP24ID };
                    this._vPKinder.Add(eintrag);
                }
                eintrag.StringId = (kind.Vorname + " " + kind.Nachname).Trim();
                eintrag.Ergebnisse.VollerName = eintrag.StringId;
                eintrag.Ergebnisse.Geburtsdatum = kind.Geburtsdatum;
            }
        }

        /// <summary>
        /// The insured persons as text, "Kunde, Partner, Anna"; names of the case where known.
        /// </summary>
        public string GetVersichertePersonen()
        {
            List<string> namen = new List<string>();
            if (this._kunde)
                namen.Add(this._fall?.GetName(eZuordnung.Kunde, false) ?? "Kunde");
            if (this._partner)
                namen.Add(this._fall?.GetName(eZuordnung.Partner, false) ?? "Partner");
            foreach (VersichertePersonKind kind in this._vPKinder)
            {
                if (kind.Aktiv)
                    namen.Add(string.IsNullOrEmpty(kind.StringId) ? "Kind" : kind.StringId);
            }
            return string.Join(", ", namen.Where(n => !string.IsNullOrWhiteSpace(n)));
        }

        /// <summary>
        /// Names and birth dates of the insured client and partner.
        /// </summary>
        [JsonIgnore]
        public VersichertePersonenErgebnisse Ergebnisse => new VersichertePersonenErgebnisse(this);

        public VersichertePersonen DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            VersichertePersonen output = (VersichertePersonen)this.MemberwiseClone();
            output._vPKinder = new FpList<VersichertePersonKind>();
            foreach (VersichertePersonKind kind in this._vPKinder)
                output._vPKinder.Add(kind.DeepCopy());
            output._fall = null;
            return output;
        }
    }
}
