/*
 * Models one non-pension insurance contract as a bindable object whose setters store only a
 * changed value and then raise a property change. A contract holds two benefit sets and two
 * premium streams, the current and the alternative. GetLeistungen picks between them by
 * calculation mode and planned action, while CopyLeistungenNachAlternative and
 * CopyLeistungenNachBestand copy one side onto the other. VertragBeruecksichtigen and
 * LeistungenBeruecksichtigen decide whether a contract counts for client, partner or both,
 * IsVertragGueltig whether it runs at a date, and IsUpdate whether another contract is the same
 * one. The owning Fall is kept only to refresh insured persons and risks and is dropped on
 * DeepCopy; Save and Load exchange a reduced template.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Xml.Serialization;
using System.IO;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// A non-pension insurance contract (liability, household, accident, health, legal ...): the
    /// line, the premium stream, the benefits now and, for a planned change, the benefits and
    /// premium of the alternative.
    /// </summary>
    public sealed class SonstigeVersicherung : ViewModelBaseAskDelete, IDeepCopy<SonstigeVersicherung>, IListElement
    {
        private int _iD;
        /// <summary>
        /// A fresh GUID string per new contract; IsUpdate matches on it first, and the sidebar
        /// warnings carry it as ObjectFP24ID to point back at this contract.
        /// </summary>
        private string _fP24ID = Guid.NewGuid().ToString();
        private string _externalID = string.Empty;
        private eVersicherungssparte _versicherungssparte;
        private eZuordnung _zuordnung = eZuordnung.Kunde;
        /// <summary>
        /// New contracts start active, so CheckSonstigerversicherungFehler and
        /// VertragBeruecksichtigen consider them straight away.
        /// </summary>
        private bool _aktiv = true;
        private eVersicherungAktion _aktion;
        private eVertragsKennzeichnung _kennzeichnung;
        private VersicherungItemTyp _listtyp;
        private string _beschreibung = string.Empty;
        private string _gesellschaft = string.Empty;
        private string _gesellschaftAlternative = string.Empty;
        private string _vertragsnummer = string.Empty;
        private bool _isVorschlag;
        private bool _leistungenBU;
        private DateTime _miriniaFinishDate = DateTime.MinValue;
        /// <summary>
        /// Both premium streams and both benefit sets start as empty objects rather than null, so
        /// the methods below read them without null checks; only DeepCopy guards against null.
        /// </summary>
        private Zahlungsstrom _einzahlung = new Zahlungsstrom();
        private Zahlungsstrom _einzahlungAlternative = new Zahlungsstrom();
        private SonstigeVersicherungLeistung _leistungen = new SonstigeVersicherungLeistung();
        private SonstigeVersicherungLeistung _leistungenNeu = new SonstigeVersicherungLeistung();
        private SonstigeVersicherungErgebnis _ergebnisse = new SonstigeVersicherungErgebnis();
        /// <summary>
        /// The owning case is not serialized as JSON (see JsonIgnore on Fall), and DeepCopy sets it
        /// to null in the copy.
        /// </summary>
        private Fall _fall;

        /// <summary>
        /// This constructor leaves the case unset, so the insured persons stay as created until
        /// UpdateVersicherteRisiken is called with a case.
        /// </summary>
        public SonstigeVersicherung()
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
        public eVersicherungssparte Versicherungssparte
        {
            get => this._versicherungssparte;
            set
            {
                if (value == this._versicherungssparte)
                    return;
                this._versicherungssparte = value;
                OnPropertyChanged(nameof(Versicherungssparte));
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
        public eVersicherungAktion Aktion
        {
            get => this._aktion;
            set
            {
                if (value == this._aktion)
                    return;
                this._aktion = value;
                OnPropertyChanged(nameof(Aktion));
            }
        }

        [XMLParser(0, 1, "")]
        public eVertragsKennzeichnung Kennzeichnung
        {
            get => this._kennzeichnung;
            set
            {
                if (value == this._kennzeichnung)
                    return;
                this._kennzeichnung = value;
                OnPropertyChanged(nameof(Kennzeichnung));
            }
        }

        [XMLParser(0, 1, "")]
        public VersicherungItemTyp Listtyp
        {
            get => this._listtyp;
            set
            {
                if (Equals(value, this._listtyp))
                    return;
                this._listtyp = value;
                OnPropertyChanged(nameof(Listtyp));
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
        public string Gesellschaft
        {
            get => this._gesellschaft;
            set
            {
                if (value == this._gesellschaft)
                    return;
                this._gesellschaft = value;
                OnPropertyChanged(nameof(Gesellschaft));
            }
        }

        [XMLParser(0, 1, "")]
        public string GesellschaftAlternative
        {
            get => this._gesellschaftAlternative;
            set
            {
                if (value == this._gesellschaftAlternative)
                    return;
                this._gesellschaftAlternative = value;
                OnPropertyChanged(nameof(GesellschaftAlternative));
            }
        }

        [XMLParser(0, 1, "")]
        public string Vertragsnummer
        {
            get => this._vertragsnummer;
            set
            {
                if (value == this._vertragsnummer)
                    return;
                this._vertragsnummer = value;
                OnPropertyChanged(nameof(Vertragsnummer));
            }
        }

        /// <summary>
        /// Proposed by a calculator, not entered by the user.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool IsVorschlag
        {
            get => this._isVorschlag;
            set
            {
                if (value == this._isVorschlag)
                    return;
                this._isVorschlag = value;
                OnPropertyChanged(nameof(IsVorschlag));
            }
        }

        [XMLParser(0, 1, "")]
        public bool LeistungenBU
        {
            get => this._leistungenBU;
            set
            {
                if (value == this._leistungenBU)
                    return;
                this._leistungenBU = value;
                OnPropertyChanged(nameof(LeistungenBU));
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime MiriniaFinishDate
        {
            get => this._miriniaFinishDate;
            set
            {
                if (value == this._miriniaFinishDate)
                    return;
                this._miriniaFinishDate = value;
                OnPropertyChanged(nameof(MiriniaFinishDate));
            }
        }

        [XMLParser(0, 1, "")]
        public Zahlungsstrom Einzahlung
        {
            get => this._einzahlung;
            set
            {
                if (Equals(value, this._einzahlung))
                    return;
                this._einzahlung = value;
                OnPropertyChanged(nameof(Einzahlung));
            }
        }

        [XMLParser(0, 1, "")]
        public Zahlungsstrom EinzahlungAlternative
        {
            get => this._einzahlungAlternative;
            set
            {
                if (Equals(value, this._einzahlungAlternative))
                    return;
                this._einzahlungAlternative = value;
                OnPropertyChanged(nameof(EinzahlungAlternative));
            }
        }

        [XMLParser(0, 1, "")]
        public SonstigeVersicherungLeistung Leistungen
        {
            get => this._leistungen;
            set
            {
                if (Equals(value, this._leistungen))
                    return;
                this._leistungen = value;
                OnPropertyChanged(nameof(Leistungen));
            }
        }

        [XMLParser(0, 1, "")]
        public SonstigeVersicherungLeistung LeistungenNeu
        {
            get => this._leistungenNeu;
            set
            {
                if (Equals(value, this._leistungenNeu))
                    return;
                this._leistungenNeu = value;
                OnPropertyChanged(nameof(LeistungenNeu));
            }
        }

        public SonstigeVersicherungErgebnis Ergebnisse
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

        public SonstigeVersicherung(Fall fall) : this()
        {
            // The case is stored in the field directly, so no notification is raised, and only the
            // current benefits get their insured persons updated, not LeistungenNeu.
            this._fall = fall;
            if (fall != null)
                this._leistungen.VersichertePersonen.Update(fall);
        }

        /// <summary>
        /// The benefits a calculation takes: after a planned change (alternative or adjustment)
        /// the new ones, else the current ones.
        /// </summary>
        public SonstigeVersicherungLeistung GetLeistungen(eBerechnungsmodus modus)
        {
            // The new benefits are used only when both conditions hold: for example mode
            // NachAenderung with action kuendigen, or any other mode with action alternative,
            // still returns the current benefits.
            if (modus == eBerechnungsmodus.NachAenderung && (this._aktion == eVersicherungAktion.alternative || this._aktion == eVersicherungAktion.anpassung))
                return this._leistungenNeu;
            return this._leistungen;
        }

        /// <summary>
        /// Whether the contract runs at the date: from the premium begin (none: always) to the
        /// premium end (none: open).
        /// </summary>
        public bool IsVertragGueltig(DateTime datum)
        {
            // Both bounds come from the current premium stream only; the alternative stream is
            // never consulted here.
            DateTime beginn = this._einzahlung.BeginnZeitpunkt;
            DateTime ende = this._einzahlung.EndZeitpunkt;
            // The begin is inclusive: a date equal to the begin already counts as valid.
            if (beginn != DateTime.MinValue && datum < beginn)
                return false;
            // The whole end month counts as valid. For an end on the first of a month, dates up to
            // just before the first of the following month still pass, and that first day itself
            // fails.
            if (ende != DateTime.MinValue && datum >= ende.AddMonths(1))
                return false;
            return true;
        }

        /// <summary>
        /// Property insurances (things, not persons).
        /// </summary>
        public bool IsSachversicherung() => !IsPersonenversicherung();

        /// <summary>
        /// Insurances on persons: health, care, accident, disability, death, travel health.
        /// </summary>
        private static readonly eVersicherungssparte[] Personensparten =
        {
            eVersicherungssparte.Berufsunfaehigkeit, eVersicherungssparte.Erwerbsunfaehigkeit, eVersicherungssparte.DreadDisease,
            eVersicherungssparte.Grundfaehigkeit, eVersicherungssparte.KinderInvaliditaet, eVersicherungssparte.funktionelleInvaliditaetsversicherung,
            eVersicherungssparte.Unfallversicherung, eVersicherungssparte.Insassen, eVersicherungssparte.Auslandsreise, eVersicherungssparte.AuslandsUnfall,
            eVersicherungssparte.Krankenzusatzversicherung, eVersicherungssparte.Pflegepflichtversicherung, eVersicherungssparte.Pflegetagegeldversicherung,
            eVersicherungssparte.Pflege_Rentenversicherung, eVersicherungssparte.Pflegekostenversicherung, eVersicherungssparte.Pflege_BahrRente,
            eVersicherungssparte.KrankenversicherungPrivat, eVersicherungssparte.RisikoLebensversicherung, eVersicherungssparte.Sterbegeld,
            eVersicherungssparte.SonstigePersonenversicherung, eVersicherungssparte.Anwartschaftsversicherung
        };

        /// <summary>
        /// A linear search over the fixed list of 21 lines, evaluated on every call.
        /// </summary>
        public bool IsPersonenversicherung() => Array.IndexOf(Personensparten, this._versicherungssparte) >= 0;

        /// <summary>
        /// All three lines also appear in Personensparten, so a true result here implies
        /// IsPersonenversicherung.
        /// </summary>
        public bool IsUnfallversicherung() => this._versicherungssparte == eVersicherungssparte.Unfallversicherung
            || this._versicherungssparte == eVersicherungssparte.AuslandsUnfall || this._versicherungssparte == eVersicherungssparte.Insassen;

        /// <summary>
        /// Whether the contract counts for the person: active, not cancelled, and the person
        /// (or, for Beide, client or partner) insured.
        /// </summary>
        public bool VertragBeruecksichtigen(eZuordnung zuordnung)
        {
            // Only the active flag and the action kuendigen exclude a contract here; every other
            // action, including alternative, falls through to the coverage check.
            if (!this._aktiv || this._aktion == eVersicherungAktion.kuendigen)
                return false;
            return LeistungenBeruecksichtigen(zuordnung);
        }

        /// <summary>
        /// Whether the benefits cover the person.
        /// </summary>
        public bool LeistungenBeruecksichtigen(eZuordnung zuordnung)
        {
            // The check always reads the current benefits' insured persons, whatever calculation
            // mode is in use.
            VersichertePersonen vp = this._leistungen.VersichertePersonen;
            switch (zuordnung)
            {
                // Either flag is enough: a contract assigned to Partner but with Kunde marked as
                // insured counts for the client too.
                case eZuordnung.Kunde: return vp.Kunde || this._zuordnung == eZuordnung.Kunde;
                case eZuordnung.Partner: return vp.Partner || this._zuordnung == eZuordnung.Partner;
                // For Beide only the insured-person flags decide, and the contract's own Zuordnung
                // is ignored.
                case eZuordnung.Beide: return vp.Kunde || vp.Partner;
                // Any other value must equal the contract's Zuordnung exactly.
                default: return this._zuordnung == zuordnung;
            }
        }

        /// <summary>
        /// Brings the insured persons and the covered objects of both benefit sets in line with the case.
        /// </summary>
        public void UpdateVersicherteRisiken(Fall fall)
        {
            // A null argument keeps the stored case; when both are null the method does nothing.
            this._fall = fall ?? this._fall;
            if (this._fall == null)
                return;
            // Persons and risks are refreshed in both benefit sets, so switching to the
            // alternative later finds them already consistent with the case.
            this._leistungen.VersichertePersonen.Update(this._fall);
            this._leistungenNeu.VersichertePersonen.Update(this._fall);
            this._leistungen.VersichertesRisiko.Update(this._fall);
            this._leistungenNeu.VersichertesRisiko.Update(this._fall);
        }

        /// <summary>
        /// The alternative starts as a copy of the current benefits and premium.
        /// </summary>
        public void CopyLeistungenNachAlternative()
        {
            // The setters raise notifications, and deep copies keep later edits of the alternative
            // from changing the current contract.
            LeistungenNeu = this._leistungen.DeepCopy();
            EinzahlungAlternative = this._einzahlung.DeepCopy();
            GesellschaftAlternative = this._gesellschaft;
        }

        /// <summary>
        /// The alternative becomes the current contract.
        /// </summary>
        public void CopyLeistungenNachBestand()
        {
            // The copies let the current contract be edited without changing the alternative;
            // Aktion is not reset here.
            Leistungen = this._leistungenNeu.DeepCopy();
            Einzahlung = this._einzahlungAlternative.DeepCopy();
            // An empty alternative insurer keeps the current one instead of blanking it.
            if (!string.IsNullOrEmpty(this._gesellschaftAlternative))
                Gesellschaft = this._gesellschaftAlternative;
        }

        /// <summary>
        /// Whether s is the same contract: same FP24ID, or else the same insurer and contract number.
        /// </summary>
        public bool IsUpdate(SonstigeVersicherung s)
        {
            // A null argument never matches.
            if (s == null)
                return false;
            // An empty FP24ID never matches on the id; the check then falls back to insurer and
            // contract number.
            if (!string.IsNullOrEmpty(this._fP24ID) && this._fP24ID == s.FP24ID)
                return true;
            // The fallback needs a non-empty contract number, and both values are compared with
            // ordinal, case-sensitive string equality. Two contracts with number "123" at the same
            // insurer match even when their ids differ.
            return !string.IsNullOrEmpty(this._vertragsnummer) && this._vertragsnummer == s.Vertragsnummer && this._gesellschaft == s.Gesellschaft;
        }

        /// <summary>
        /// The input errors of an active contract.
        /// </summary>
        public List<SidebarItemFehler> CheckSonstigerversicherungFehler()
        {
            // An inactive contract yields an empty list, not null, so callers can always iterate
            // the result.
            List<SidebarItemFehler> fehler = new List<SidebarItemFehler>();
            if (!this._aktiv)
                return fehler;
            if (string.IsNullOrWhiteSpace(this._gesellschaft))
                fehler.Add(new SidebarItemFehler { Typ = eSidebarEintrag.Warnung, Text = "Es ist noch keine Gesellschaft für den Vertrag \"" + this._beschreibung + "\" erfasst.", ObjectFP24ID = this._fP24ID });
            // A premium of exactly 0 warns unless the payment mode is Beitragsfrei, where no
            // premium is expected.
            if (this._einzahlung.Betrag == 0 && this._einzahlung.Zahlungsweise != eZahlungsweise.Beitragsfrei)
                fehler.Add(new SidebarItemFehler { Typ = eSidebarEintrag.Warnung, Text = "Es ist noch kein Beitrag für den Vertrag \"" + this._beschreibung + "\" erfasst.", ObjectFP24ID = this._fP24ID });
            return fehler;
        }

        /// <summary>
        /// The captions of the contract: its description, or the line when there is none, and
        /// the labels of the insurer and contract number fields.
        /// </summary>
        public void SetzeBeschriftung()
        {
            // A blank description falls back to the display text of the line.
            this._ergebnisse.Beschriftung = string.IsNullOrWhiteSpace(this._beschreibung)
                ? StringValueEnumConverter.GetStringValueOfEnumItem(this._versicherungssparte)
                : this._beschreibung;
            this._ergebnisse.BeschriftungGesellschaft = "Gesellschaft";
            this._ergebnisse.BeschriftungVertragsnummer = "Vertragsnummer";
        }

        /// <summary>
        /// Saves line, insurer and benefits as a contract template (XML).
        /// </summary>
        public void Save(string dateiname)
        {
            // Only line, insurer, description and current benefits are written; premiums, contract
            // number, the alternative and all ids stay out of the template. The line is stored by
            // enum name, and the benefits as JSON text inside an XML element.
            System.Xml.Linq.XElement root = new System.Xml.Linq.XElement("SonstigeVersicherung",
                new System.Xml.Linq.XElement("Versicherungssparte", this._versicherungssparte.ToString()),
                new System.Xml.Linq.XElement("Gesellschaft", this._gesellschaft ?? string.Empty),
                new System.Xml.Linq.XElement("Beschreibung", this._beschreibung ?? string.Empty),
                new System.Xml.Linq.XElement("Leistungen", Newtonsoft.Json.JsonConvert.SerializeObject(this._leistungen)));
            root.Save(dateiname);
        }

        /// <summary>
        /// Reads a template written by Save.
        /// </summary>
        public void Load(string dateiname)
        {
            System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Load(dateiname);
            eVersicherungssparte sparte;
            // A missing element converts to null and makes TryParse fail, just like an unknown
            // name, so the current line is kept; Enum.TryParse also accepts numeric text.
            if (Enum.TryParse((string)root.Element("Versicherungssparte"), out sparte))
                Versicherungssparte = sparte;
            // A missing element gives an empty string rather than null, keeping the non-null field
            // rule of the constructor.
            Gesellschaft = (string)root.Element("Gesellschaft") ?? string.Empty;
            Beschreibung = (string)root.Element("Beschreibung") ?? string.Empty;
            string leistungen = (string)root.Element("Leistungen");
            // Without benefit text the current benefits stay. Otherwise the deserialized object
            // replaces them whole, and Load does not call UpdateVersicherteRisiken to align it
            // with the case.
            if (!string.IsNullOrEmpty(leistungen))
                Leistungen = Newtonsoft.Json.JsonConvert.DeserializeObject<SonstigeVersicherungLeistung>(leistungen);
        }

        public SonstigeVersicherung DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            SonstigeVersicherung output = (SonstigeVersicherung)this.MemberwiseClone();
            // Ids, strings and enums are kept as cloned, so the copy has the same FP24ID and
            // IsUpdate treats it as the same contract.
            output._einzahlung = this._einzahlung?.DeepCopy();
            output._einzahlungAlternative = this._einzahlungAlternative?.DeepCopy();
            output._leistungen = this._leistungen?.DeepCopy();
            output._leistungenNeu = this._leistungenNeu?.DeepCopy();
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            // The copy is detached from any case; call UpdateVersicherteRisiken with a case to
            // attach it again.
            output._fall = null;
            return output;
        }
    }
}
