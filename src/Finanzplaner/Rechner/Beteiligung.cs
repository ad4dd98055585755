/*
 * Stores one holding of a client or partner as a bindable record: identifiers, descriptive text,
 * kind, owner assignment, value with its date, projection inputs, and sub-objects for
 * contributions, distributions and depreciation. Every property setter compares the new value with
 * the stored one and raises PropertyChanged only on a real change, so repeated assignments stay
 * silent. The owning Fall is kept out of JSON and cleared by DeepCopy. Ergebnisse is rebuilt from
 * the current data on every read rather than stored.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// A company holding of client or partner (closed-end fund, private equity, own company):
    /// its value, the contributions paid in and the distributions received.
    /// </summary>
    public sealed class Beteiligung : ViewModelBaseAskDelete, IDeepCopy<Beteiligung>, IListElement
    {
        private int _iD;
        /// <summary>
        /// Each constructed instance starts with a fresh GUID string until FP24ID is assigned;
        /// DeepCopy clones this field as is, so a copy carries the same FP24ID as its source.
        /// </summary>
        private string _fP24ID = Guid.NewGuid().ToString();
        /// <summary>
        /// String fields start as string.Empty rather than null, so a reader of an unset text gets
        /// an empty string.
        /// </summary>
        private string _externalID = string.Empty;
        private string _oBROVIO_ID = string.Empty;
        private string _beschreibung = string.Empty;
        private string _gesellschaft = string.Empty;
        private string _vertragsnummer = string.Empty;
        private eBeteiligungsart _beteiligungsart;
        /// <summary>
        /// Defaults to the client; _beteiligungsart, _wertangabe and _renditeklasseHochrechnung
        /// keep their enum's zero value instead.
        /// </summary>
        private eZuordnung _zuordnung = eZuordnung.Kunde;
        private bool _aktiv = true;
        private double _wert;
        /// <summary>
        /// Both dates start at DateTime.MinValue until a value is assigned.
        /// </summary>
        private DateTime _wertDatum = DateTime.MinValue;
        private eWertangabe _wertangabe;
        private FinanzAnalyseNormverwendungszweck _finanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck();
        private double _hochrechnungAlternative1;
        private double _hochrechnungAlternative2;
        private eFinanzAnalyseRenditeKlasse _renditeklasseHochrechnung;
        private DateTime _miriniaFinishDate = DateTime.MinValue;
        private bool _anonymous;
        /// <summary>
        /// Contributions and distributions start as new Zahlungsstrom objects rather than null, so
        /// reading them needs no null check unless a setter stores null.
        /// </summary>
        private Zahlungsstrom _beitraege = new Zahlungsstrom();
        private Zahlungsstrom _ausschuettungen = new Zahlungsstrom();
        /// <summary>
        /// The owning case is set only by the Fall constructor or the Fall property, is never
        /// written to JSON and is always null on a DeepCopy result.
        /// </summary>
        private Fall _fall;

        /// <summary>
        /// Field initializers run before this body, so every new instance already has its GUID,
        /// empty strings and fresh sub-objects.
        /// </summary>
        public Beteiligung()
        {
        }

        [XMLParser(0, 1, "")]
        public int ID
        {
            get => this._iD;
            set
            {
                // A same-value assignment returns before PropertyChanged; each setter below stores
                // first and notifies second, so a listener reading the property during the event
                // sees the new value.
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
        public string OBROVIO_ID
        {
            get => this._oBROVIO_ID;
            set
            {
                if (value == this._oBROVIO_ID)
                    return;
                this._oBROVIO_ID = value;
                OnPropertyChanged(nameof(OBROVIO_ID));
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

        [XMLParser(0, 1, "")]
        public eBeteiligungsart Beteiligungsart
        {
            get => this._beteiligungsart;
            set
            {
                if (value == this._beteiligungsart)
                    return;
                this._beteiligungsart = value;
                OnPropertyChanged(nameof(Beteiligungsart));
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
        public double Wert
        {
            get => this._wert;
            set
            {
                // object.Equals boxes both doubles and uses double.Equals, which, unlike ==,
                // counts NaN equal to NaN, so assigning NaN twice raises only one notification.
                if (Equals(value, this._wert))
                    return;
                this._wert = value;
                OnPropertyChanged(nameof(Wert));
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime WertDatum
        {
            get => this._wertDatum;
            set
            {
                if (value == this._wertDatum)
                    return;
                this._wertDatum = value;
                OnPropertyChanged(nameof(WertDatum));
            }
        }

        [XMLParser(0, 1, "")]
        public eWertangabe Wertangabe
        {
            get => this._wertangabe;
            set
            {
                if (value == this._wertangabe)
                    return;
                this._wertangabe = value;
                OnPropertyChanged(nameof(Wertangabe));
            }
        }

        [XMLParser(0, 1, "")]
        public FinanzAnalyseNormverwendungszweck FinanzAnalyseNormZuordnung
        {
            get => this._finanzAnalyseNormZuordnung;
            set
            {
                // For reference types object.Equals first checks for the same reference and then
                // uses the type's Equals, so storing the same instance again does nothing, and
                // null to null also counts as unchanged.
                if (Equals(value, this._finanzAnalyseNormZuordnung))
                    return;
                this._finanzAnalyseNormZuordnung = value;
                OnPropertyChanged(nameof(FinanzAnalyseNormZuordnung));
            }
        }

        [XMLParser(0, 1, "")]
        public double HochrechnungAlternative1
        {
            get => this._hochrechnungAlternative1;
            set
            {
                if (Equals(value, this._hochrechnungAlternative1))
                    return;
                this._hochrechnungAlternative1 = value;
                OnPropertyChanged(nameof(HochrechnungAlternative1));
            }
        }

        [XMLParser(0, 1, "")]
        public double HochrechnungAlternative2
        {
            get => this._hochrechnungAlternative2;
            set
            {
                if (Equals(value, this._hochrechnungAlternative2))
                    return;
                this._hochrechnungAlternative2 = value;
                OnPropertyChanged(nameof(HochrechnungAlternative2));
            }
        }

        [XMLParser(0, 1, "")]
        public eFinanzAnalyseRenditeKlasse RenditeklasseHochrechnung
        {
            get => this._renditeklasseHochrechnung;
            set
            {
                if (value == this._renditeklasseHochrechnung)
                    return;
                this._renditeklasseHochrechnung = value;
                OnPropertyChanged(nameof(RenditeklasseHochrechnung));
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

        /// <summary>
        /// Unlike its neighbours, this property carries no XMLParser attribute.
        /// </summary>
        public bool Anonymous
        {
            get => this._anonymous;
            set
            {
                if (value == this._anonymous)
                    return;
                this._anonymous = value;
                OnPropertyChanged(nameof(Anonymous));
            }
        }

        [XMLParser(0, 1, "")]
        public Zahlungsstrom Beitraege
        {
            get => this._beitraege;
            set
            {
                if (Equals(value, this._beitraege))
                    return;
                this._beitraege = value;
                OnPropertyChanged(nameof(Beitraege));
            }
        }

        [XMLParser(0, 1, "")]
        public Zahlungsstrom Ausschuettungen
        {
            get => this._ausschuettungen;
            set
            {
                if (Equals(value, this._ausschuettungen))
                    return;
                this._ausschuettungen = value;
                OnPropertyChanged(nameof(Ausschuettungen));
            }
        }

        /// <summary>
        /// The attribute keeps the case link out of JSON, so serialized data holds no reference
        /// back to the Fall.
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

        /// <summary>
        /// Chains to the parameterless constructor and then writes the field directly, so no
        /// PropertyChanged is raised for Fall during construction.
        /// </summary>
        public Beteiligung(Fall fall) : this()
        {
            this._fall = fall;
        }

        /// <summary>
        /// Returns a copy with the same values, strings, ID and FP24ID, its own contribution,
        /// distribution and depreciation objects, and no case link.
        /// </summary>
        public Beteiligung DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Beteiligung output = (Beteiligung)this.MemberwiseClone();
            // The null-conditional call leaves a null stream null in the copy instead of throwing.
            output._beitraege = this._beitraege?.DeepCopy();
            output._ausschuettungen = this._ausschuettungen?.DeepCopy();
            output._abschreibungen = this._abschreibungen?.DeepCopy();
            // The copy starts detached; assigning its Fall afterwards goes through the setter and
            // raises PropertyChanged.
            output._fall = null;
            return output;
        }

        /// <summary>
        /// Declared after DeepCopy but initialized at construction like every other field, so a new
        /// instance already holds a new Abschreibungen object.
        /// </summary>
        private Abschreibungen _abschreibungen = new Abschreibungen();

        /// <summary>
        /// Die Abschreibungen der Beteiligung (je Zeile Betrag und Zeitraum, Summe in Ergebnisse).
        /// </summary>
        [XMLParser(0, 1, "")]
        public Abschreibungen Abschreibungen
        {
            get => this._abschreibungen;
            set
            {
                // Only replacing the whole Abschreibungen object notifies listeners; changes made
                // inside the existing object do not pass through this setter.
                if (Equals(value, this._abschreibungen))
                    return;
                this._abschreibungen = value;
                OnPropertyChanged(nameof(Abschreibungen));
            }
        }

        /// <summary>
        /// The results as the streams and depreciation lines stand now, computed on each read.
        /// </summary>
        [JsonIgnore]
        public BeteiligungErgebnisse Ergebnisse => BeteiligungErgebnisse.Erstelle(this);
    }
}
