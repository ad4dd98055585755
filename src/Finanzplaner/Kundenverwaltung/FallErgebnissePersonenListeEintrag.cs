/*
 * Models one selectable person choice, built from an eZuordnung value and an optional Fall. It
 * holds a display name and, for client and partner only, that person's FP24 ID. ToString returns
 * the name, so a list or combo box shows each entry by its name.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// One entry of a person choice list (client, partner, none, other) with the name shown.
    /// </summary>
    public sealed class FallErgebnissePersonenListeEintrag : ViewModelBase
    {
        private eZuordnung _zuordnung;
        private string _name = string.Empty;
        private string _fP24PersonenID = string.Empty;

        /// <summary>
        /// Creates an entry whose name and ID are both empty, to be filled through the setters. The
        /// Fall-based constructor chains here first, so both start from the same field defaults.
        /// </summary>
        public FallErgebnissePersonenListeEintrag()
        {
        }

        public eZuordnung Zuordnung
        {
            get => this._zuordnung;
            set
            {
                if (value == this._zuordnung)
                    return;
                this._zuordnung = value;
                OnPropertyChanged(nameof(Zuordnung));
            }
        }

        public string Name
        {
            get => this._name;
            set
            {
                if (value == this._name)
                    return;
                this._name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// FP24ID of the person behind the entry; empty for "keine" and "Sonstige".
        /// </summary>
        public string FP24PersonenID
        {
            get => this._fP24PersonenID;
            set
            {
                if (value == this._fP24PersonenID)
                    return;
                this._fP24PersonenID = value;
                OnPropertyChanged(nameof(FP24PersonenID));
            }
        }

        /// <summary>
        /// Sets the fields directly, so building an entry raises no PropertyChanged. Without a
        /// Fall, the name is the enum member's name: Partner gives "Partner". With a Fall, the name
        /// comes from fall.GetName for that value.
        /// </summary>
        public FallErgebnissePersonenListeEintrag(eZuordnung zuordnung, Fall fall) : this()
        {
            this._zuordnung = zuordnung;
            this._name = fall == null ? zuordnung.ToString() : fall.GetName(zuordnung, false);
            // Only Kunde and Partner look up a person. For every other value, and when the lookup
            // or its FP24ID yields null, the ID stays an empty string rather than null.
            if (fall != null && (zuordnung == eZuordnung.Kunde || zuordnung == eZuordnung.Partner))
                this._fP24PersonenID = fall.GetPersonFromZuordnung(zuordnung)?.FP24ID ?? string.Empty;
        }

        /// <summary>
        /// Returns the name field as it stands, so a null assigned to Name makes ToString return
        /// null.
        /// </summary>
        public override string ToString() => this._name;
    }
}
