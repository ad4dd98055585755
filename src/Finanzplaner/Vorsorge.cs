/*
 * Holds one provision or investment contract of a case's client or partner as a bindable view
 * model. Every stored field sits behind a setter that ignores an unchanged value and otherwise
 * raises PropertyChanged; the Zuordnung and Fall setters also recompute the ages in both payment
 * streams through SetzeAlter. The fixed kind arrays sort the contract into statutory, company,
 * private or plain investment, and those checks drive Berechnungsrelevant, UpdateSteuervorschrift
 * and the editing flag. Calculations read and write the two Zahlungsstrom objects:
 * BestimmeEntnahme derives the payout from the saving phase, and ScheatzeVersorgungswerkBeitrag
 * derives the contribution from the salary of the case's person. DeepCopy and Copy clone the
 * contract without its case link or its onChangeValue handlers.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Linq;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Kundenverwaltung;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner
{
    /// <summary>
    /// One retirement or investment contract of client or partner (statutory pension, company
    /// pension, private pension, fund, savings ...): the kind, the payment streams of the saving and
    /// the paying-out phase, surrender value and benefits on disability and death.
    /// </summary>
    public sealed class Vorsorge : ViewModelBaseAskDelete, IDeepCopy<Vorsorge>, IListElement, IVSAVorsorge
    {
        private int _iD;
        /// <summary>
        /// Each new instance gets a fresh GUID string. IsUpdate matches contracts by it first; Copy
        /// replaces it, while DeepCopy keeps it.
        /// </summary>
        private string _fP24ID = Guid.NewGuid().ToString();
        private string _externalID = string.Empty;
        private eVorsorgeart _vorsorgeart;
        /// <summary>
        /// The client is the default. SetzeAlter acts only for Kunde and Partner.
        /// </summary>
        private eZuordnung _zuordnung = eZuordnung.Kunde;
        private bool _aktiv = true;
        private eVersicherungAktion _aktion;
        private eVertragsKennzeichnung _kennzeichnung;
        private VersicherungItemTyp _listtyp;
        private string _beschreibung = string.Empty;
        private string _gesellschaft = string.Empty;
        private string _gesellschaftAnschrift = string.Empty;
        private string _vertragsnummer = string.Empty;
        private double _rueckkaufswert;
        private DateTime _rueckkaufswertDatum = DateTime.MinValue;
        private double _garantiekapitalBeitragsfreistellung;
        private double _vererbbarerAnteil;
        private double _beitragBU;
        private double _diskontsatz;
        private double _hochrechnungAlternative1;
        private double _hochrechnungAlternative2;
        private bool _hochrechnungBisRentenbeginn;
        private bool _berechneHochrechnung;
        private eWertangabe _wertangabe;
        private eFinanzAnalyseRenditeKlasse _renditeklasseHochrechnung;
        private FinanzAnalyseNormverwendungszweck _finanzAnalyseNormZuordnung;
        private int _rentengarantiezeit;
        private eRentengarantiezeitVorgabe _rentengarantiezeitVorgabe;
        private bool _eUBULeistungen;
        private bool _todesfallLeistungen;
        private double _renteBerufsunfaehigkeit;
        private double _renteErwerbsminderung;
        private double _versorgungswerkBURente;
        private double _letztesBruttogehalt;
        private bool _nachtraegeUeberschuesseBerechnet;
        private double _anteil_Nominalkapital_Prozent;
        private double _anteil_Produktivkapital_Prozent;
        private double _anteil_Rohstoffe_Prozent;
        /// <summary>
        /// With the other three shares at 0, starting this one at 100 makes the four add up to 100.
        /// PruefeAnteile therefore stays quiet until a share is edited.
        /// </summary>
        private double _anteil_intrinsische_Werte_Prozent = 100;
        private DateTime _miriniaFinishDate = DateTime.MinValue;
        /// <summary>
        /// Both streams exist from construction, but SetzeAlter and DeepCopy still allow for a null
        /// stream assigned through the property.
        /// </summary>
        private Zahlungsstrom _zahlungsstromEinzahlungsphase = new Zahlungsstrom();
        private Zahlungsstrom _zahlungsstromAuszahlungsphase = new Zahlungsstrom();
        private LeistungenEUBU _leistungenEUBU = new LeistungenEUBU();
        private LeistungenTodesfall _leistungenTodesfall = new LeistungenTodesfall();
        private VersichertePersonen _versichertePersonen = new VersichertePersonen();
        private bool _isOn = true;
        private bool _changeItFix;
        private string _stringId = string.Empty;
        private fpColor _farbe;
        private IList<string> _zuordnungenListVermoegen;
        private VorsorgeErgebnisse _ergebnisse = new VorsorgeErgebnisse();
        /// <summary>
        /// The owning case. The constructors and Copy set this field directly, so only the Fall
        /// setter raises PropertyChanged and recomputes ages.
        /// </summary>
        private Fall _fall;

        public Vorsorge()
        {
            // Ohne Verwendungszweck (keiner) wie bei Beteiligung; die Finanzanalyse liest ihn bei jedem Wert.
            this._finanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck();
        }

        [XMLParser(0, 1, "")]
        public int ID
        {
            get => this._iD;
            set
            {
                // Every setter returns early on an unchanged value, so assigning the same value
                // raises no PropertyChanged. Most reference-type and double setters compare with
                // object.Equals instead of ==.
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
        public eVorsorgeart Vorsorgeart
        {
            get => this._vorsorgeart;
            set
            {
                if (value == this._vorsorgeart)
                    return;
                this._vorsorgeart = value;
                OnPropertyChanged(nameof(Vorsorgeart));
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
                // The ages depend on whose birth date is used, so they are recomputed before
                // listeners hear of the change.
                SetzeAlter();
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
        public string GesellschaftAnschrift
        {
            get => this._gesellschaftAnschrift;
            set
            {
                if (value == this._gesellschaftAnschrift)
                    return;
                this._gesellschaftAnschrift = value;
                OnPropertyChanged(nameof(GesellschaftAnschrift));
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
        public double Rueckkaufswert
        {
            get => this._rueckkaufswert;
            set
            {
                if (Equals(value, this._rueckkaufswert))
                    return;
                this._rueckkaufswert = value;
                OnPropertyChanged(nameof(Rueckkaufswert));
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime RueckkaufswertDatum
        {
            get => this._rueckkaufswertDatum;
            set
            {
                if (value == this._rueckkaufswertDatum)
                    return;
                this._rueckkaufswertDatum = value;
                OnPropertyChanged(nameof(RueckkaufswertDatum));
            }
        }

        [XMLParser(0, 1, "")]
        public double GarantiekapitalBeitragsfreistellung
        {
            get => this._garantiekapitalBeitragsfreistellung;
            set
            {
                if (Equals(value, this._garantiekapitalBeitragsfreistellung))
                    return;
                this._garantiekapitalBeitragsfreistellung = value;
                OnPropertyChanged(nameof(GarantiekapitalBeitragsfreistellung));
            }
        }

        /// <summary>
        /// Share of the value that goes to the heirs, percent.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double VererbbarerAnteil
        {
            get => this._vererbbarerAnteil;
            set
            {
                if (Equals(value, this._vererbbarerAnteil))
                    return;
                this._vererbbarerAnteil = value;
                OnPropertyChanged(nameof(VererbbarerAnteil));
            }
        }

        [XMLParser(0, 1, "")]
        public double BeitragBU
        {
            get => this._beitragBU;
            set
            {
                if (Equals(value, this._beitragBU))
                    return;
                this._beitragBU = value;
                OnPropertyChanged(nameof(BeitragBU));
            }
        }

        [XMLParser(0, 1, "")]
        public double Diskontsatz
        {
            get => this._diskontsatz;
            set
            {
                if (Equals(value, this._diskontsatz))
                    return;
                this._diskontsatz = value;
                OnPropertyChanged(nameof(Diskontsatz));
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
        public bool HochrechnungBisRentenbeginn
        {
            get => this._hochrechnungBisRentenbeginn;
            set
            {
                if (value == this._hochrechnungBisRentenbeginn)
                    return;
                this._hochrechnungBisRentenbeginn = value;
                OnPropertyChanged(nameof(HochrechnungBisRentenbeginn));
            }
        }

        [XMLParser(0, 1, "")]
        public bool BerechneHochrechnung
        {
            get => this._berechneHochrechnung;
            set
            {
                if (value == this._berechneHochrechnung)
                    return;
                this._berechneHochrechnung = value;
                OnPropertyChanged(nameof(BerechneHochrechnung));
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
        public FinanzAnalyseNormverwendungszweck FinanzAnalyseNormZuordnung
        {
            get => this._finanzAnalyseNormZuordnung;
            set
            {
                if (Equals(value, this._finanzAnalyseNormZuordnung))
                    return;
                this._finanzAnalyseNormZuordnung = value;
                OnPropertyChanged(nameof(FinanzAnalyseNormZuordnung));
            }
        }

        [XMLParser(0, 1, "")]
        public int Rentengarantiezeit
        {
            get => this._rentengarantiezeit;
            set
            {
                if (value == this._rentengarantiezeit)
                    return;
                this._rentengarantiezeit = value;
                OnPropertyChanged(nameof(Rentengarantiezeit));
            }
        }

        [XMLParser(0, 1, "")]
        public eRentengarantiezeitVorgabe RentengarantiezeitVorgabe
        {
            get => this._rentengarantiezeitVorgabe;
            set
            {
                if (value == this._rentengarantiezeitVorgabe)
                    return;
                this._rentengarantiezeitVorgabe = value;
                OnPropertyChanged(nameof(RentengarantiezeitVorgabe));
            }
        }

        [XMLParser(0, 1, "")]
        public bool EUBULeistungen
        {
            get => this._eUBULeistungen;
            set
            {
                if (value == this._eUBULeistungen)
                    return;
                this._eUBULeistungen = value;
                OnPropertyChanged(nameof(EUBULeistungen));
            }
        }

        [XMLParser(0, 1, "")]
        public bool TodesfallLeistungen
        {
            get => this._todesfallLeistungen;
            set
            {
                if (value == this._todesfallLeistungen)
                    return;
                this._todesfallLeistungen = value;
                OnPropertyChanged(nameof(TodesfallLeistungen));
            }
        }

        [XMLParser(0, 1, "")]
        public double RenteBerufsunfaehigkeit
        {
            get => this._renteBerufsunfaehigkeit;
            set
            {
                if (value == this._renteBerufsunfaehigkeit)
                    return;
                this._renteBerufsunfaehigkeit = value;
                OnPropertyChanged(nameof(RenteBerufsunfaehigkeit));
            }
        }

        [XMLParser(0, 1, "")]
        public double RenteErwerbsminderung
        {
            get => this._renteErwerbsminderung;
            set
            {
                if (value == this._renteErwerbsminderung)
                    return;
                this._renteErwerbsminderung = value;
                OnPropertyChanged(nameof(RenteErwerbsminderung));
            }
        }

        [XMLParser(0, 1, "")]
        public double VersorgungswerkBURente
        {
            get => this._versorgungswerkBURente;
            set
            {
                if (Equals(value, this._versorgungswerkBURente))
                    return;
                this._versorgungswerkBURente = value;
                OnPropertyChanged(nameof(VersorgungswerkBURente));
            }
        }

        [XMLParser(0, 1, "")]
        public double LetztesBruttogehalt
        {
            get => this._letztesBruttogehalt;
            set
            {
                if (Equals(value, this._letztesBruttogehalt))
                    return;
                this._letztesBruttogehalt = value;
                OnPropertyChanged(nameof(LetztesBruttogehalt));
            }
        }

        [XMLParser(0, 1, "")]
        public bool NachtraegeUeberschuesseBerechnet
        {
            get => this._nachtraegeUeberschuesseBerechnet;
            set
            {
                if (value == this._nachtraegeUeberschuesseBerechnet)
                    return;
                this._nachtraegeUeberschuesseBerechnet = value;
                OnPropertyChanged(nameof(NachtraegeUeberschuesseBerechnet));
            }
        }

        [XMLParser(0, 1, "")]
        public double Anteil_Nominalkapital_Prozent
        {
            get => this._anteil_Nominalkapital_Prozent;
            set
            {
                if (Equals(value, this._anteil_Nominalkapital_Prozent))
                    return;
                this._anteil_Nominalkapital_Prozent = value;
                // The sum is checked after the field is stored, so the check sees the new share.
                // onChangeValue fires before this PropertyChanged.
                PruefeAnteile();
                OnPropertyChanged(nameof(Anteil_Nominalkapital_Prozent));
            }
        }

        [XMLParser(0, 1, "")]
        public double Anteil_Produktivkapital_Prozent
        {
            get => this._anteil_Produktivkapital_Prozent;
            set
            {
                if (Equals(value, this._anteil_Produktivkapital_Prozent))
                    return;
                this._anteil_Produktivkapital_Prozent = value;
                PruefeAnteile();
                OnPropertyChanged(nameof(Anteil_Produktivkapital_Prozent));
            }
        }

        [XMLParser(0, 1, "")]
        public double Anteil_Rohstoffe_Prozent
        {
            get => this._anteil_Rohstoffe_Prozent;
            set
            {
                if (Equals(value, this._anteil_Rohstoffe_Prozent))
                    return;
                this._anteil_Rohstoffe_Prozent = value;
                PruefeAnteile();
                OnPropertyChanged(nameof(Anteil_Rohstoffe_Prozent));
            }
        }

        [XMLParser(0, 1, "")]
        public double Anteil_intrinsische_Werte_Prozent
        {
            get => this._anteil_intrinsische_Werte_Prozent;
            set
            {
                if (Equals(value, this._anteil_intrinsische_Werte_Prozent))
                    return;
                this._anteil_intrinsische_Werte_Prozent = value;
                PruefeAnteile();
                OnPropertyChanged(nameof(Anteil_intrinsische_Werte_Prozent));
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
        public Zahlungsstrom ZahlungsstromEinzahlungsphase
        {
            get => this._zahlungsstromEinzahlungsphase;
            set
            {
                if (Equals(value, this._zahlungsstromEinzahlungsphase))
                    return;
                this._zahlungsstromEinzahlungsphase = value;
                OnPropertyChanged(nameof(ZahlungsstromEinzahlungsphase));
            }
        }

        [XMLParser(0, 1, "")]
        public Zahlungsstrom ZahlungsstromAuszahlungsphase
        {
            get => this._zahlungsstromAuszahlungsphase;
            set
            {
                if (Equals(value, this._zahlungsstromAuszahlungsphase))
                    return;
                this._zahlungsstromAuszahlungsphase = value;
                OnPropertyChanged(nameof(ZahlungsstromAuszahlungsphase));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenEUBU LeistungenEUBU
        {
            get => this._leistungenEUBU;
            set
            {
                if (Equals(value, this._leistungenEUBU))
                    return;
                this._leistungenEUBU = value;
                OnPropertyChanged(nameof(LeistungenEUBU));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenTodesfall LeistungenTodesfall
        {
            get => this._leistungenTodesfall;
            set
            {
                if (Equals(value, this._leistungenTodesfall))
                    return;
                this._leistungenTodesfall = value;
                OnPropertyChanged(nameof(LeistungenTodesfall));
            }
        }

        [XMLParser(0, 1, "")]
        public VersichertePersonen VersichertePersonen
        {
            get => this._versichertePersonen;
            set
            {
                if (Equals(value, this._versichertePersonen))
                    return;
                this._versichertePersonen = value;
                OnPropertyChanged(nameof(VersichertePersonen));
            }
        }

        public bool IsOn
        {
            get => this._isOn;
            set
            {
                if (value == this._isOn)
                    return;
                this._isOn = value;
                OnPropertyChanged(nameof(IsOn));
            }
        }

        public bool ChangeItFix
        {
            get => this._changeItFix;
            set
            {
                if (value == this._changeItFix)
                    return;
                this._changeItFix = value;
                OnPropertyChanged(nameof(ChangeItFix));
            }
        }

        public string StringId
        {
            get => this._stringId;
            set
            {
                if (value == this._stringId)
                    return;
                this._stringId = value;
                OnPropertyChanged(nameof(StringId));
            }
        }

        public fpColor Farbe
        {
            get => this._farbe;
            set
            {
                if (Equals(value, this._farbe))
                    return;
                this._farbe = value;
                OnPropertyChanged(nameof(Farbe));
            }
        }

        public IList<string> ZuordnungenListVermoegen
        {
            get => this._zuordnungenListVermoegen;
            set
            {
                if (Equals(value, this._zuordnungenListVermoegen))
                    return;
                this._zuordnungenListVermoegen = value;
                OnPropertyChanged(nameof(ZuordnungenListVermoegen));
            }
        }

        public VorsorgeErgebnisse Ergebnisse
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
        /// Not written by Newtonsoft.Json, so a deserialized contract has no case until one is
        /// assigned.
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
                // A new case can mean a different birth date for the same Zuordnung.
                SetzeAlter();
                OnPropertyChanged(nameof(Fall));
            }
        }

        public Vorsorge(Fall fall, bool neu) : this()
        {
            // The field is set directly, so no PropertyChanged is raised while the object is
            // built.
            this._fall = fall;
            // Only with neu and a case does the saving phase start at the forecast date. Otherwise
            // the stream's start is left as it is.
            if (neu && fall != null)
            {
                // A new contract starts at the forecast date.
                this._zahlungsstromEinzahlungsphase.BeginnZeitpunkt = fall.Prognosedatum;
            }
            // Also runs without a case, in which case SetzeAlter returns at once.
            SetzeAlter();
        }

        /// <summary>
        /// The ages of the person the contract belongs to at the begin and end of both phases (the
        /// Ertragsanteil of a private pension goes by the age at its start); they follow every
        /// later change of the phases.
        /// </summary>
        internal void SetzeAlter()
        {
            // Ages need a person. Without a case, or for any Zuordnung other than Kunde and
            // Partner, the streams keep their current ages.
            if (this._fall == null || (this._zuordnung != eZuordnung.Kunde && this._zuordnung != eZuordnung.Partner))
                return;
            // If the case has no person for this Zuordnung, DateTime.MinValue is passed as the
            // birth date.
            DateTime geburtsdatum = this._fall.GetPersonFromZuordnung(this._zuordnung)?.Geburtsdatum ?? DateTime.MinValue;
            this._zahlungsstromEinzahlungsphase?.SetzeAlter(geburtsdatum);
            this._zahlungsstromAuszahlungsphase?.SetzeAlter(geburtsdatum);
        }

        /// <summary>
        /// Raised when an asset-class share changes while the four shares do not add up to 100.
        /// </summary>
        public event Action onChangeValue;

        /// <summary>
        /// The kind can be changed in the asset overview unless it is a statutory provision.
        /// </summary>
        public bool VorsorgeartEditingEnabled => !IsGesetzlicheAltersvorsorge();

        /// <summary>
        /// The three kind arrays share no member. The classification methods combine them, and any
        /// kind in none of them counts as a plain investment unless it is one of the two undefined
        /// values.
        /// </summary>
        private static readonly eVorsorgeart[] Gesetzlich =
        {
            eVorsorgeart.GesetzlicheAltersrente, eVorsorgeart.GesetzlicheAltersrente_alt, eVorsorgeart.GesetzlicheAltersrenteFreiwilligerBeitrag,
            eVorsorgeart.Beamtenpension, eVorsorgeart.BerufsstaendigeVersorgung, eVorsorgeart.BerufsstaendigeVersorgung_alt,
            eVorsorgeart.LandwirtschaftlicheAlterskasse, eVorsorgeart.Knappschaft, eVorsorgeart.Kuenstlersozialkasse, eVorsorgeart.Seekasse
        };

        private static readonly eVorsorgeart[] Betrieblich =
        {
            eVorsorgeart.DirektversicherungNach363, eVorsorgeart.DirektversicherungNach40B_AN_PSt, eVorsorgeart.DirektversicherungNach40B_AG_PSt,
            eVorsorgeart.FirmenrenteAbeitgeberfinanziert, eVorsorgeart.Pensionszusage, eVorsorgeart.Direktzusage, eVorsorgeart.Pensionsfonds,
            eVorsorgeart.Pensionskasse, eVorsorgeart.RiesterRenteBetrieblich, eVorsorgeart.UKasse,
            eVorsorgeart.ZusatzversorgungOeffentlicherDienst, eVorsorgeart.ZusatzversorgungOeffentlicherDienstNachgelagerteBesteuerung
        };

        /// <summary>
        /// BasisRente and RiesterRentePrivat are private here, yet UpdateSteuervorschrift gives
        /// them deferred taxation like the statutory layer.
        /// </summary>
        private static readonly eVorsorgeart[] Privat =
        {
            eVorsorgeart.BasisRente, eVorsorgeart.RiesterRentePrivat, eVorsorgeart.LebensversicherungKapitalgebunden,
            eVorsorgeart.LebensversicherungFondsgebunden, eVorsorgeart.PrivateRentenversicherung, eVorsorgeart.PrivateRentenversicherungKW,
            eVorsorgeart.PrivateRentenversicherungFondsgebunden, eVorsorgeart.PrivateRentenversicherungFondsgebundenKW
        };

        /// <summary>
        /// Statutory provision: state pension, civil-servant pension, professional pension schemes.
        /// </summary>
        public bool IsGesetzlicheAltersvorsorge() => Gesetzlich.Contains(this._vorsorgeart);

        /// <summary>
        /// Company pension (all five ways of bAV and the public-service supplement).
        /// </summary>
        public bool IsbAV() => Betrieblich.Contains(this._vorsorgeart);

        /// <summary>
        /// Retirement provision of any layer: statutory, company or private pension insurance.
        /// </summary>
        public bool IsAltersvorsorge() => IsGesetzlicheAltersvorsorge() || IsbAV() || Privat.Contains(this._vorsorgeart);

        /// <summary>
        /// An insurance contract on a life (life and pension insurance of all layers but the statutory one).
        /// </summary>
        public bool IsPersonenversicherung() => IsbAV() || Privat.Contains(this._vorsorgeart);

        /// <summary>
        /// A plain investment: everything that is no retirement provision.
        /// </summary>
        public bool IsGeldanlage() => !IsAltersvorsorge() && this._vorsorgeart != eVorsorgeart.Undefiniert && this._vorsorgeart != eVorsorgeart.undefiniert;

        /// <summary>
        /// A life or pension insurance with a capital option (taxed as capital life insurance).
        /// </summary>
        public bool ISLVmitKW() => this._vorsorgeart == eVorsorgeart.LebensversicherungKapitalgebunden || this._vorsorgeart == eVorsorgeart.LebensversicherungFondsgebunden
            || this._vorsorgeart == eVorsorgeart.PrivateRentenversicherungKW || this._vorsorgeart == eVorsorgeart.PrivateRentenversicherungFondsgebundenKW;

        /// <summary>
        /// Whether the contract counts in a calculation: in the current state a planned new
        /// contract does not exist yet; after the changes a contract to be cancelled is gone.
        /// </summary>
        public bool Berechnungsrelevant(eBerechnungsmodus modus)
        {
            // Inactive contracts never count. A neuabschluss contract is skipped in IstStand but
            // counts in every other mode. A kuendigen contract counts in IstStand and is skipped
            // otherwise. Any other Aktion counts in both.
            if (!this._aktiv)
                return false;
            if (modus == eBerechnungsmodus.IstStand)
                return this._aktion != eVersicherungAktion.neuabschluss;
            return this._aktion != eVersicherungAktion.kuendigen;
        }

        /// <summary>
        /// The contribution paid in the calendar year.
        /// </summary>
        public double BeitragImJahr(int jahr)
        {
            // Reads the yearly total from the saving stream's computed Ergebnis, not from Betrag
            // and Zahlungsweise.
            return this._zahlungsstromEinzahlungsphase.Ergebnis.Betraege.GetJahresWert(jahr);
        }

        /// <summary>
        /// Whether v is the same contract: same FP24ID, or else the same insurer and contract number.
        /// </summary>
        public bool IsUpdate(Vorsorge v)
        {
            if (v == null)
                return false;
            // An empty FP24ID never matches, so two contracts without an ID fall through to the
            // contract-number test.
            if (!string.IsNullOrEmpty(this._fP24ID) && this._fP24ID == v.FP24ID)
                return true;
            // Needs a non-empty contract number and equal insurer names. The same number at two
            // different insurers is no match, but the same number with both insurer names empty
            // is.
            return !string.IsNullOrEmpty(this._vertragsnummer) && this._vertragsnummer == v.Vertragsnummer && this._gesellschaft == v.Gesellschaft;
        }

        /// <summary>
        /// A copy of this contract for the case fall, with a new FP24ID.
        /// </summary>
        public Vorsorge Copy(Fall fall)
        {
            // DeepCopy cleared the case, so it is set again here. Assigning the field skips
            // SetzeAlter, so the copy keeps the ages computed for the source.
            Vorsorge kopie = DeepCopy();
            kopie._fall = fall;
            // With a new ID, IsUpdate no longer matches the copy to the source by ID, though
            // contract number and insurer can still match.
            kopie._fP24ID = Guid.NewGuid().ToString();
            return kopie;
        }

        /// <summary>
        /// Brings the insured persons in line with the case.
        /// </summary>
        public void Update()
        {
            // Without a case, the insured persons are left as they are.
            if (this._fall != null)
                this._versichertePersonen.Update(this._fall);
        }

        private void PruefeAnteile()
        {
            // The four shares must add up to exactly 100. For example, 50 + 30 + 20 + 0 passes,
            // while 50 + 30 + 10 + 0 sets ChangeItFix and raises onChangeValue. A sum that returns
            // to 100 raises nothing here.
            if (this._anteil_Nominalkapital_Prozent + this._anteil_Produktivkapital_Prozent + this._anteil_Rohstoffe_Prozent + this._anteil_intrinsische_Werte_Prozent != 100)
            {
                ChangeItFix = true;
                onChangeValue?.Invoke();
            }
        }

        public Vorsorge DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Vorsorge output = (Vorsorge)this.MemberwiseClone();
            // A null sub-object stays null in the copy.
            output._zahlungsstromEinzahlungsphase = this._zahlungsstromEinzahlungsphase?.DeepCopy();
            output._zahlungsstromAuszahlungsphase = this._zahlungsstromAuszahlungsphase?.DeepCopy();
            output._leistungenEUBU = this._leistungenEUBU?.DeepCopy();
            output._leistungenTodesfall = this._leistungenTodesfall?.DeepCopy();
            output._versichertePersonen = this._versichertePersonen?.DeepCopy();
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            // Reference fields not replaced here, such as _finanzAnalyseNormZuordnung,
            // _zuordnungenListVermoegen and the two LV-check objects, stay shared with the source.
            output._bausparvertrag = this._bausparvertrag?.DeepCopy();
            // The copy belongs to no case until Fall or Copy sets one, and it carries none of the
            // source's onChangeValue handlers.
            output._fall = null;
            output.onChangeValue = null;
            return output;
        }

        private Finanzplaner.Rechner.LVRVAnalyseVorgaben _lvrvAnalyseVorgaben = new Finanzplaner.Rechner.LVRVAnalyseVorgaben();
        private Finanzplaner.Rechner.LVCheckVertragErgebnis _lvCheckErgebnisse = new Finanzplaner.Rechner.LVCheckVertragErgebnis();

        /// <summary>
        /// Vorgaben der LV-/RV-Analyse (LV-Check) für diesen Vertrag.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Finanzplaner.Rechner.LVRVAnalyseVorgaben LVRVAnalyseVorgaben
        {
            get => this._lvrvAnalyseVorgaben;
            set
            {
                if (Equals(value, this._lvrvAnalyseVorgaben))
                    return;
                this._lvrvAnalyseVorgaben = value;
                OnPropertyChanged(nameof(LVRVAnalyseVorgaben));
            }
        }

        /// <summary>
        /// Ergebnisse der LV-/RV-Analyse für diesen Vertrag; nicht gespeichert.
        /// </summary>
        [JsonIgnore]
        public Finanzplaner.Rechner.LVCheckVertragErgebnis LVCheckErgebnisse
        {
            get => this._lvCheckErgebnisse;
            set
            {
                if (Equals(value, this._lvCheckErgebnisse))
                    return;
                this._lvCheckErgebnisse = value;
                OnPropertyChanged(nameof(LVCheckErgebnisse));
            }
        }

        private LeistungenBausparvertrag _bausparvertrag = new LeistungenBausparvertrag();

        /// <summary>
        /// The building-society contract's data (contract sum, loan); filled for building-society contracts only.
        /// </summary>
        [XMLParser(0, 1, "")]
        public LeistungenBausparvertrag Bausparvertrag
        {
            get => this._bausparvertrag;
            set
            {
                if (Equals(value, this._bausparvertrag))
                    return;
                this._bausparvertrag = value;
                OnPropertyChanged(nameof(Bausparvertrag));
            }
        }

        /// <summary>
        /// Sets the monthly contribution to a professional pension scheme (Versorgungswerk) from the
        /// income of the person the contract belongs to: the schemes charge the rate of the
        /// statutory pension insurance on the gross salary up to its contribution ceiling, both of
        /// the forecast year (e.g. 18.6 % of 5,000 = 930). Self-employed members and freelancers
        /// pay it alone, an employee half of it with the other half from the employer (BetragAG).
        /// </summary>
        public void ScheatzeVersorgungswerkBeitrag()
        {
            // Without a case, or without a person for the Zuordnung, nothing changes.
            if (this._fall == null)
                return;
            Erwachsener person = this._fall.GetPersonFromZuordnung(this.Zuordnung);
            if (person == null)
                return;
            int jahr = this._fall.Prognosedatum.Year;
            // The salary counts only up to the monthly ceiling. BBG_zur_SV is divided by 12, so it
            // is taken as a yearly value for the person's Bundesland and the forecast year.
            double bemessung = Math.Min(person.Gehaltsangaben.Bruttogehalt, Rechengroessen.BBG_zur_SV(jahr, person.Bundesland) / 12);
            // A negative salary is clamped to 0, then RV_Satz is applied as a percent and the
            // result rounded to cents. For example, 5,000 at 18.6 gives 930.00.
            double beitrag = Math.Round(Math.Max(bemessung, 0) * Rechengroessen.RV_Satz(jahr) / 100, 2);
            // These four Berufsgruppe values pay the whole amount themselves. Every other group
            // splits it with the employer.
            bool selbstZahler = person.Berufsgruppe == eBerufsgruppe.Selbstaendiger || person.Berufsgruppe == eBerufsgruppe.Selbstaendiger_RVPflichtig
                || person.Berufsgruppe == eBerufsgruppe.Freiberufler || person.Berufsgruppe == eBerufsgruppe.Freiberufler_RVPflichtig;
            // The amounts are monthly, so the stream's payment interval is set to match.
            this.ZahlungsstromEinzahlungsphase.Zahlungsweise = eZahlungsweise.Monat;
            if (selbstZahler)
            {
                this.ZahlungsstromEinzahlungsphase.Betrag = beitrag;
                this.ZahlungsstromEinzahlungsphase.BetragAG = 0;
            }
            else
            {
                double anteil = Math.Round(beitrag / 2, 2);
                this.ZahlungsstromEinzahlungsphase.Betrag = anteil;
                // The employer share is whatever remains after rounding the own share, so the two
                // shares add up to beitrag. For example, 930.00 gives 465.00 each.
                this.ZahlungsstromEinzahlungsphase.BetragAG = beitrag - anteil;
            }
        }

        /// <summary>
        /// Sets the payout of the payout phase to what the contract can pay at the given returns:
        /// the capital at the payout start (DepotWert plus the contributions of the payment phase,
        /// own and employer share, each paid at the start of its period, raised by Dynamik after
        /// every full year, growing monthly at its Rendite) is spread over the payouts from their
        /// start to their end, paid at the start of each period, raised by their Dynamik after
        /// every full year and discounted at the payout phase's Rendite. A single payout gets the
        /// whole capital. Without a payout start, or a regular payout without periods before its
        /// end, nothing changes. Returns the capital at the payout start (0 without a payout start).
        /// </summary>
        public double BestimmeEntnahme()
        {
            Zahlungsstrom ein = this.ZahlungsstromEinzahlungsphase;
            Zahlungsstrom aus = this.ZahlungsstromAuszahlungsphase;
            // Without a payout start there is nothing to size: the method returns 0 and leaves
            // Betrag alone. A null stream does the same.
            if (ein == null || aus == null || aus.BeginnZeitpunkt == DateTime.MinValue)
                return 0;
            // Both dates are moved to the first of their month, so the loops count whole months.
            DateTime rentenbeginn = new DateTime(aus.BeginnZeitpunkt.Year, aus.BeginnZeitpunkt.Month, 1);
            // With no saving start, the saving loop runs zero times and the capital is just
            // DepotWert.
            DateTime start = ein.BeginnZeitpunkt == DateTime.MinValue ? rentenbeginn : new DateTime(ein.BeginnZeitpunkt.Year, ein.BeginnZeitpunkt.Month, 1);
            double kapital = ein.DepotWert;
            // Rendite is a yearly percent turned into the equivalent monthly rate. For example, 12
            // gives 1.12^(1/12) − 1, about 0.949 % a month.
            double zinsMonat = Math.Pow(1 + ein.Rendite / 100, 1.0 / 12) - 1;
            int intervall = ZahlungsweiseConverter.ConvertToMonate(ein.Zahlungsweise);
            // A stream without an end date is open: contributions run up to the payout start.
            DateTime einEnde = ein.EndZeitpunkt == DateTime.MinValue ? rentenbeginn : ein.EndZeitpunkt;
            // Without its own end date, the payout runs to the end computed in the stream's
            // Ergebnis. If that end is not after the payout start, no factors are summed and
            // Betrag stays unchanged.
            DateTime ausEnde = aus.EndZeitpunkt == DateTime.MinValue ? aus.Ergebnis.EndZeitpunktErrechnet : aus.EndZeitpunkt;
            // Example: DepotWert 0, 100 a month from one January to the next, Rendite and Dynamik
            // 0. Twelve payments give a capital of 1,200.
            int monat = 0;
            // Steps month by month from the saving start to the payout start; monat counts months
            // since the saving start.
            for (DateTime t = start; t < rentenbeginn; t = t.AddMonths(1), monat++)
            {
                // A single payment falls only in the first month. A regular one falls every
                // intervall months from the start, and none at or after einEnde. An interval of 0
                // or less pays nothing.
                bool zahlung = t < einEnde
                    && (ein.Zahlungsweise == eZahlungsweise.Einmal ? monat == 0 : intervall > 0 && monat % intervall == 0);
                if (zahlung)
                    kapital += (ein.Betrag + ein.BetragAG) * Math.Pow(1 + ein.Dynamik / 100, monat / 12);
                // Interest is added after the month's payment, so a payment earns interest from
                // the month it is made.
                kapital *= 1 + zinsMonat;
            }
            if (aus.Zahlungsweise == eZahlungsweise.Einmal)
            {
                // A single payout gets the whole capital rounded to cents, while the unrounded
                // capital is returned.
                aus.Betrag = Math.Round(kapital, 2);
                return kapital;
            }
            int intervallAus = ZahlungsweiseConverter.ConvertToMonate(aus.Zahlungsweise);
            // A regular payout whose interval is not positive leaves Betrag unchanged but still
            // returns the capital.
            if (intervallAus <= 0)
                return kapital;
            double zinsAus = Math.Pow(1 + aus.Rendite / 100, 1.0 / 12) - 1;
            double barwertFaktoren = 0;
            int m = 0;
            // Sums one present-value factor per payout date, from the payout start up to but
            // excluding ausEnde. The payout is the capital divided by this sum.
            for (DateTime t = rentenbeginn; t < ausEnde; t = t.AddMonths(intervallAus), m += intervallAus)
            {
                // Each factor is the Dynamik raise, stepped per full year by integer division,
                // discounted over m months. With Rendite and Dynamik 0, every factor is 1. In the
                // example, twelve monthly payouts give a sum of 12 and a Betrag of 1,200 / 12 =
                // 100.
                barwertFaktoren += Math.Pow(1 + aus.Dynamik / 100, m / 12) / Math.Pow(1 + zinsAus, m);
            }
            // A sum of 0, meaning no payout date before the end, leaves Betrag as it was.
            if (barwertFaktoren > 0)
                aus.Betrag = Math.Round(kapital / barwertFaktoren, 2);
            return kapital;
        }

        /// <summary>
        /// Whether a kind of provision is a pension (statutory, company or private) rather than an
        /// investment, without an instance.
        /// </summary>
        public static bool IsAltersvorsorgeart(eVorsorgeart vorsorgeart) =>
            Gesetzlich.Contains(vorsorgeart) || Betrieblich.Contains(vorsorgeart) || Privat.Contains(vorsorgeart);

        /// <summary>
        /// A contract given by its two payment streams, as the retirement planning and the salary
        /// calculator build their proposals and temporary contracts: contributions (own and
        /// employer share) from beginnEinzahlung to endeEinzahlung, the pension from
        /// beginnAuszahlung to endeAuszahlung. berechneHochrechnung stays false for these
        /// contracts, because their pension is given.
        /// </summary>
        public Vorsorge(Fall fall, string beschreibung, eZuordnung zuordnung, double beitrag, double beitragAG, eZahlungsweise zahlungsweiseEinzahlung,
            double dynamikEinzahlung, DateTime beginnEinzahlung, DateTime endeEinzahlung, double rente, eZahlungsweise zahlungsweiseAuszahlung,
            double dynamikAuszahlung, DateTime beginnAuszahlung, DateTime endeAuszahlung, eVorsorgeart vorsorgeart, bool berechneHochrechnung = false)
            : this(fall, false)
        {
            // These setters run after this(fall, false), which left the saving start unset and
            // computed ages for Kunde. A different zuordnung recomputes the ages through the
            // Zuordnung setter.
            Beschreibung = beschreibung;
            Zuordnung = zuordnung;
            Vorsorgeart = vorsorgeart;
            BerechneHochrechnung = berechneHochrechnung;
            // Stream values are written on the existing stream objects, so Vorsorge's own
            // PropertyChanged is not raised for them.
            ZahlungsstromEinzahlungsphase.Betrag = beitrag;
            ZahlungsstromEinzahlungsphase.BetragAG = beitragAG;
            ZahlungsstromEinzahlungsphase.Zahlungsweise = zahlungsweiseEinzahlung;
            ZahlungsstromEinzahlungsphase.Dynamik = dynamikEinzahlung;
            ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = beginnEinzahlung;
            ZahlungsstromEinzahlungsphase.EndZeitpunkt = endeEinzahlung;
            ZahlungsstromAuszahlungsphase.Betrag = rente;
            ZahlungsstromAuszahlungsphase.Zahlungsweise = zahlungsweiseAuszahlung;
            ZahlungsstromAuszahlungsphase.Dynamik = dynamikAuszahlung;
            ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = beginnAuszahlung;
            ZahlungsstromAuszahlungsphase.EndZeitpunkt = endeAuszahlung;
        }

        /// <summary>
        /// Company kinds that UpdateSteuervorschrift labels with yield-share taxation instead of
        /// deferred taxation.
        /// </summary>
        private static readonly eVorsorgeart[] OhneNachgelagerteBesteuerung =
        {
            eVorsorgeart.DirektversicherungNach40B_AN_PSt, eVorsorgeart.DirektversicherungNach40B_AG_PSt,
            eVorsorgeart.ZusatzversorgungOeffentlicherDienst
        };

        /// <summary>
        /// Sets the payout tax rule shown with the contract, as the contract editor needs it when a
        /// contract is selected: a plain investment chooses its rule from eVorsorgeSteuerartAuszahlung
        /// (the choices go to Ergebnisse.SteuerartAuszahlung, the input is shown); a retirement
        /// provision follows the rule of its layer, shown as text: deferred taxation for the statutory
        /// layer, the basic pension and the company and Riester contracts funded from untaxed pay,
        /// taxation of the yields for insurance with a capital option, of the yield share
        /// (Ertragsanteil) for private pension insurance, for the old
        /// lump-sum-taxed direct insurance (§ 40b EStG a.F.) and for the public-service supplement
        /// that has its own deferred-tax kind.
        /// </summary>
        public void UpdateSteuervorschrift()
        {
            // Without Ergebnisse, nothing is shown or changed.
            if (this._ergebnisse == null)
                return;
            // Only a plain investment gets a choice of rules. An undefined kind is neither an
            // investment nor a pension, so both panels collapse and the text stays empty.
            bool wahl = IsGeldanlage();
            this._ergebnisse.ZeigeSteuervorschriftEingaben = wahl ? eVisibility.Visible : eVisibility.Collapsed;
            this._ergebnisse.ZeigeSteuervorschriftErgebnis = wahl || !IsAltersvorsorge() ? eVisibility.Collapsed : eVisibility.Visible;
            // A fresh list is assigned every time, so a retirement contract ends up with an empty
            // list of choices.
            List<string> steuerarten = new List<string>();
            if (wahl)
            {
                foreach (eVorsorgeSteuerartAuszahlung art in Enum.GetValues(typeof(eVorsorgeSteuerartAuszahlung)))
                    steuerarten.Add(StringValueEnumConverter.GetStringValueOfEnumItem(art));
            }
            this._ergebnisse.SteuerartAuszahlung = steuerarten;
            // The order of the branches matters. The capital-option kinds are also in Privat, so
            // they must be tested before the Ertragsanteil branch. Examples:
            // LebensversicherungFondsgebunden gives Besteuerung der Erträge,
            // PrivateRentenversicherung gives Ertragsanteilsbesteuerung, and Pensionskasse and
            // BasisRente give nachgelagerte Besteuerung.
            if (wahl || !IsAltersvorsorge())
                this._ergebnisse.Steuervorschrift = string.Empty;
            else if (ISLVmitKW())
                this._ergebnisse.Steuervorschrift = "Besteuerung der Erträge";
            else if (OhneNachgelagerteBesteuerung.Contains(this._vorsorgeart)
                || (Privat.Contains(this._vorsorgeart) && this._vorsorgeart != eVorsorgeart.BasisRente && this._vorsorgeart != eVorsorgeart.RiesterRentePrivat))
                this._ergebnisse.Steuervorschrift = "Ertragsanteilsbesteuerung";
            else
                this._ergebnisse.Steuervorschrift = "nachgelagerte Besteuerung";
        }

        /// <summary>
        /// Die Eingabefehler dieses Vertrags für eine Fehlerliste (Tab, SubTab und Rahmen setzt der
        /// Aufrufer): keine Gesellschaft, kein Rückkaufswert (Warnungen), Beitragsende vor -beginn und der
        /// Fehlertext des Auszahlungsbeginns (Fehler); mit pruefeAuszahlungsphase auch eine Auszahlung, die
        /// vor dem Beitragsende beginnt.
        /// </summary>
        public List<Finanzplaner.Rechner.Sidebar.SidebarItemFehler> CheckVorsorgeFehler(bool pruefeAuszahlungsphase)
        {
            var fehler = new List<Finanzplaner.Rechner.Sidebar.SidebarItemFehler>();
            // The contract's Beschreibung goes into each message when it has one; otherwise the
            // messages say "den Vertrag".
            string name = String.IsNullOrEmpty(Beschreibung) ? "den Vertrag" : "den Vertrag \"" + Beschreibung + "\"";
            // Every entry points back to this contract by FP24ID and to the Vorsorgen view, with
            // the type and text given.
            Action<eSidebarEintrag, string> add = (typ, text) =>
                fehler.Add(new Finanzplaner.Rechner.Sidebar.SidebarItemFehler { Typ = typ, Text = text, ObjectFP24ID = FP24ID, View = "Vorsorgen" });

            // Entries keep the order of these checks: the two warnings first, then the errors.
            if (String.IsNullOrEmpty(Gesellschaft))
                add(eSidebarEintrag.Warnung, "Für " + name + " ist noch keine Gesellschaft erfasst.");
            // A surrender value of exactly 0 counts as not entered.
            if (Rueckkaufswert == 0)
                add(eSidebarEintrag.Warnung, "Für " + name + " ist noch kein Rückkaufswert erfasst.");
            Zahlungsstrom ein = ZahlungsstromEinzahlungsphase;
            if (ein != null && ein.EndZeitpunkt < ein.BeginnZeitpunkt)
                add(eSidebarEintrag.Fehler, "Für " + name + " liegt das Beitragsende vor dem Beitragsbeginn.");
            // The text from Ergebnisse is added as it stands, without the contract name.
            if (Ergebnisse != null && !String.IsNullOrEmpty(Ergebnisse.FehlertextAuszahlungsbeginn))
                add(eSidebarEintrag.Fehler, Ergebnisse.FehlertextAuszahlungsbeginn);
            Zahlungsstrom aus = ZahlungsstromAuszahlungsphase;
            // Runs only when the caller asks for it. A payout starting one month before the
            // contributions end yields this error; one starting on the end date does not.
            if (pruefeAuszahlungsphase && ein != null && aus != null && aus.BeginnZeitpunkt < ein.EndZeitpunkt)
                add(eSidebarEintrag.Fehler, "Für " + name + " beginnt die Auszahlung vor dem Beitragsende.");
            return fehler;
        }
    }
}
