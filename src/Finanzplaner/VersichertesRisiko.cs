using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Linq;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// What a non-pension contract covers: one entry per object of the case (properties, flats,
    /// vehicles, animals) and the special risks, each covered or not.
    /// </summary>
    public sealed class VersichertesRisiko : ViewModelBase, IDeepCopy<VersichertesRisiko>
    {
        private FpList<VersicherteRisikoEintrag> _objekte = new FpList<VersicherteRisikoEintrag>();

        public VersichertesRisiko()
        {
        }

        [XMLParser(0, 1, "")]
        public FpList<VersicherteRisikoEintrag> Objekte
        {
            get => this._objekte;
            set
            {
                if (Equals(value, this._objekte))
                    return;
                this._objekte = value;
                OnPropertyChanged(nameof(Objekte));
            }
        }

        /// <summary>
        /// No entry is covered.
        /// </summary>
        public bool IsNichtsVersichert()
        {
            return !this._objekte.Any(o => o.Aktiv);
        }

        /// <summary>
        /// The property (or a flat of it, named by the same FP24ID) is covered.
        /// </summary>
        public bool IsImmobilieVersichert(string fp24Id)
        {
            return !string.IsNullOrEmpty(fp24Id) && this._objekte.Any(o => o.Aktiv && o.ObjectFP24ID == fp24Id);
        }

        /// <summary>
        /// Covers or uncovers the entry of the object; an object without entry is left alone.
        /// </summary>
        public void SetzeObjektByFP24ID(string fp24Id, bool aktiv)
        {
            foreach (VersicherteRisikoEintrag eintrag in this._objekte.Where(o => o.ObjectFP24ID == fp24Id))
                eintrag.Aktiv = aktiv;
        }

        /// <summary>
        /// Brings the entries in line with the objects of the case: every property, flat, vehicle
        /// and animal gets an entry (not covered when new), entries of objects that are gone are
        /// removed, risks without object stay. Names are refreshed.
        /// </summary>
        public void Update(Fall fall)
        {
            if (fall == null)
                return;
            List<VersicherteRisikoEintrag> soll = new List<VersicherteRisikoEintrag>();
            if (fall.Immobilien?.Liste != null)
            {
                foreach (Immobilie immobilie in fall.Immobilien.Liste)
                {
                    soll.Add(new VersicherteRisikoEintrag { ObjectFP24ID = immobilie.FP24ID, VersichertesRisiko = eVersichertesRisiko.Immobilie, IDString = immobilie.BeschreibungFuerRisiko });
                    if (immobilie.Wohnungen == null)
                        continue;
                    int nummer = 1;
                    foreach (Wohnung wohnung in immobilie.Wohnungen)
                        soll.Add(new VersicherteRisikoEintrag { ObjectFP24ID = wohnung.FP24ID, VersichertesRisiko = eVersichertesRisiko.Wohnung, IDString = immobilie.BeschreibungFuerRisiko + ", Wohnung " + nummer++ });
                }
            }
            if (fall.Vermoegenswerte?.Liste != null)
            {
                foreach (VermoegensWert wert in fall.Vermoegenswerte.Liste)
                {
                    eVersichertesRisiko risiko;
                    if (!Enum.TryParse(wert.ArtVermoegenswert.ToString(), out risiko))
                        continue;
                    soll.Add(new VersicherteRisikoEintrag { ObjectFP24ID = wert.FP24ID, VersichertesRisiko = risiko, IDString = wert.BeschreibungsText });
                }
            }
            this._objekte.RemoveAll(o => !string.IsNullOrEmpty(o.ObjectFP24ID) && !soll.Any(s => s.ObjectFP24ID == o.ObjectFP24ID));
            foreach (VersicherteRisikoEintrag neu in soll)
            {
                VersicherteRisikoEintrag vorhanden = this._objekte.FirstOrDefault(o => o.ObjectFP24ID == neu.ObjectFP24ID);
                if (vorhanden == null)
                {
                    neu.ID = this._objekte.Count == 0 ? 1 : this._objekte.Max(o => o.ID) + 1;
                    this._objekte.Add(neu);
                }
                else
                {
                    vorhanden.IDString = neu.IDString;
                    vorhanden.VersichertesRisiko = neu.VersichertesRisiko;
                }
            }
        }

        public VersichertesRisiko DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            VersichertesRisiko output = (VersichertesRisiko)this.MemberwiseClone();
            output._objekte = new FpList<VersicherteRisikoEintrag>();
            foreach (VersicherteRisikoEintrag o in this._objekte)
                output._objekte.Add(o.DeepCopy());
            return output;
        }
    }
}
