/*
 * Models one savings goal as a bindable list element: identifiers, an active flag, a description,
 * a replacement-investment flag and a results object. Setters store and notify only on change.
 * IsUpdate matches an incoming goal to this one, preferring FP24ID over the description.
 * CheckSparzielFehler reports missing input for the sidebar, and DeepCopy copies the inputs while
 * starting with fresh results.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// A savings goal of the household (e.g. a car in five years) for the standard financial analysis.
    /// </summary>
    public sealed class Ziel : ViewModelBase, IListElement
    {
        private int _iD;
        /// <summary>
        /// Every new instance gets its own random GUID string, so two goals created separately
        /// share an FP24ID only if one is assigned through the setter.
        /// </summary>
        private string _fP24ID = Guid.NewGuid().ToString();
        private string _externalID = string.Empty;
        /// <summary>
        /// New goals start active, so CheckSparzielFehler checks them right away.
        /// </summary>
        private bool _aktiv = true;
        private string _beschreibung = string.Empty;
        private bool _ersatzinvestition;
        private ZielErgebnisse _ergebnisse = new ZielErgebnisse();

        public Ziel()
        {
        }

        [XMLParser(0, 1, "")]
        public int ID
        {
            get => this._iD;
            set
            {
                if (value == this._iD)
                    return;
                this._iD = value;
                OnPropertyChanged(nameof(ID));
            }
        }

        [XMLParser(0, 1, "")]
        public string FP24ID
        {
            get => this._fP24ID;
            set
            {
                if (value == this._fP24ID)
                    return;
                this._fP24ID = value;
                OnPropertyChanged(nameof(FP24ID));
            }
        }

        [XMLParser(0, 1, "")]
        public string ExternalID
        {
            get => this._externalID;
            set
            {
                if (value == this._externalID)
                    return;
                this._externalID = value;
                OnPropertyChanged(nameof(ExternalID));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Aktiv
        {
            get => this._aktiv;
            set
            {
                if (value == this._aktiv)
                    return;
                this._aktiv = value;
                OnPropertyChanged(nameof(Aktiv));
            }
        }

        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get => this._beschreibung;
            set
            {
                if (value == this._beschreibung)
                    return;
                this._beschreibung = value;
                OnPropertyChanged(nameof(Beschreibung));
            }
        }

        /// <summary>
        /// The goal replaces something already owned (replacement investment).
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool Ersatzinvestition
        {
            get => this._ersatzinvestition;
            set
            {
                if (value == this._ersatzinvestition)
                    return;
                this._ersatzinvestition = value;
                OnPropertyChanged(nameof(Ersatzinvestition));
            }
        }

        public ZielErgebnisse Ergebnisse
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

        /// <summary>
        /// Whether z is the same goal: same FP24ID, or, without one, the same description.
        /// </summary>
        public bool IsUpdate(Ziel z)
        {
            if (z == null)
                return false;
            // FP24ID decides only when both sides have one. Descriptions are then ignored, so two
            // goals with different IDs but the same description count as different goals.
            if (!string.IsNullOrEmpty(this._fP24ID) && !string.IsNullOrEmpty(z.FP24ID))
                return this._fP24ID == z.FP24ID;
            // This is the fallback when either ID is null or empty: an ordinal, case-sensitive
            // comparison of the descriptions, so "Auto" and "auto" do not match.
            return this._beschreibung == z.Beschreibung;
        }

        /// <summary>
        /// The input errors of an active goal; an inactive one has none.
        /// </summary>
        public List<SidebarItemFehler> CheckSparzielFehler(Fall fall)
        {
            List<SidebarItemFehler> fehler = new List<SidebarItemFehler>();
            if (!this._aktiv)
                return fehler;
            // Whitespace-only text counts as missing, and the error carries this goal's FP24ID so
            // the sidebar entry names the goal it belongs to.
            if (string.IsNullOrWhiteSpace(this._beschreibung))
                fehler.Add(new SidebarItemFehler { Typ = eSidebarEintrag.Fehler, Text = "Es ist noch keine Beschreibung für ein Sparziel erfasst.", ObjectFP24ID = this._fP24ID });
            return fehler;
        }

        public Ziel DeepCopy()
        {
            Ziel output = (Ziel)this.MemberwiseClone();
            // ID, FP24ID and the other inputs are copied as they are, so IsUpdate still matches
            // the copy to its source; only the results start empty.
            output._ergebnisse = new ZielErgebnisse();
            return output;
        }
    }
}
