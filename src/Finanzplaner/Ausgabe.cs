/*
 * Models one household expense with its identifying keys, its owner (Zuordnung), an active flag, a
 * payment stream and derived results. Every property setter ignores an equal value and otherwise
 * raises PropertyChanged. The back reference to the Fall is left out of JSON and cleared by
 * DeepCopy, so a copy must be given a case again, as Ausgaben.AddItem does. The full constructor
 * fills the payment stream and asks the case for the owner's display text.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// A regular expense of the household (e.g. running costs of a property) with its payment stream.
    /// </summary>
    public sealed class Ausgabe : ViewModelBaseAskDelete, IDeepCopy<Ausgabe>, IListElement
    {
        /// <summary>
        /// Starts at 0; Ausgaben.AddItem replaces it with the next number in the list.
        /// </summary>
        private int _iD;
        /// <summary>
        /// Every new instance gets its own GUID string, and Ausgaben.AddItem assigns a fresh one
        /// again when the expense is added.
        /// </summary>
        private string _fP24ID = Guid.NewGuid().ToString();
        private string _externalID = string.Empty;
        private string _beschreibung = string.Empty;
        private eZuordnung _zuordnung = eZuordnung.Kunde;
        private bool _aktiv = true;
        private Zahlungsstrom _zahlungsstrom = new Zahlungsstrom();
        private AusgabeErgebnisse _ergebnisse = new AusgabeErgebnisse();
        /// <summary>
        /// Back reference to the owning case; it may be null, for example after DeepCopy.
        /// </summary>
        private Fall _fall;

        public Ausgabe()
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

        [XMLParser(0, 1, "")]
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
        public Zahlungsstrom Zahlungsstrom
        {
            get => this._zahlungsstrom;
            set
            {
                // The static Equals also copes with null on either side, so assigning null to an
                // unset stream raises no notification.
                if (Equals(value, this._zahlungsstrom))
                    return;
                this._zahlungsstrom = value;
                OnPropertyChanged(nameof(Zahlungsstrom));
            }
        }

        /// <summary>
        /// Unlike the properties above, this one carries no XMLParser attribute.
        /// </summary>
        public AusgabeErgebnisse Ergebnisse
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
        /// JsonIgnore keeps the case out of the JSON output, so serialising an expense never writes
        /// the case it points to.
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

        public Ausgabe(Fall fall) : this()
        {
            // The field is set directly, so constructing an expense raises no PropertyChanged.
            this._fall = fall;
        }

        /// <summary>
        /// An expense with its payment stream.
        /// </summary>
        public Ausgabe(Fall fall, string beschreibung, eZuordnung zuordnung, double betrag, eZahlungsweise zahlungsweise, double dynamik, DateTime beginn, DateTime ende) : this(fall)
        {
            // A null description becomes an empty string, keeping the field non-null as in the
            // default.
            this._beschreibung = beschreibung ?? string.Empty;
            this._zuordnung = zuordnung;
            // These values go into the stream instance created by the field initialiser, not into
            // a new one.
            this._zahlungsstrom.Zahlungsweise = zahlungsweise;
            this._zahlungsstrom.Dynamik = dynamik;
            this._zahlungsstrom.BeginnZeitpunkt = beginn;
            this._zahlungsstrom.EndZeitpunkt = ende;
            this._zahlungsstrom.Betrag = betrag;
            // Without a case, ZuordnungText keeps the default of a new AusgabeErgebnisse.
            if (fall != null)
                this._ergebnisse.ZuordnungText = fall.GetName(zuordnung, false);
        }

        public Ausgabe DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Ausgabe output = (Ausgabe)this.MemberwiseClone();
            // The payment stream is copied through its own DeepCopy, and a null stream stays null.
            output._zahlungsstrom = this._zahlungsstrom?.DeepCopy();
            // The results are rebuilt with only ZuordnungText and a new list holding the same
            // error items. All other result members take their defaults. The source FehlerListe
            // must not be null, because the List constructor throws on a null collection.
            output._ergebnisse = new AusgabeErgebnisse { ZuordnungText = this._ergebnisse.ZuordnungText, FehlerListe = new List<Finanzplaner.Rechner.Sidebar.SidebarItemFehler>(this._ergebnisse.FehlerListe) };
            // The copy keeps the original ID and FP24ID but belongs to no case. Ausgaben.AddItem
            // gives it a new ID, a new FP24ID and the list's case.
            output._fall = null;
            return output;
        }
    }
}
