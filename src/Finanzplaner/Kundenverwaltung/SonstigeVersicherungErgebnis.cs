/*
 * Holds the display data for one result entry: yearly contribution figures, ready-made text,
 * captions, a colour, logos, a set of is... category flags, eVisibility switches for input
 * sections, and four lists of persons and errors. The constructor fills the two general captions,
 * the description and the four lists, so a fresh instance starts with no null list; every other
 * member starts at its field initializer. Properties come in two kinds: plain ones that store the
 * value silently, and ones that compare with the stored value and call OnPropertyChanged from
 * ViewModelBase only when it differs, so bound controls refresh only for the second kind.
 * Newtonsoft.Json writes the public members that are not marked JsonIgnore. DeepCopy gives a clone
 * whose lists and colour can be edited without touching the source.
 */
using System.Collections.Generic;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Rechner.Sidebar;
using Newtonsoft.Json;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Being sealed means MemberwiseClone in DeepCopy always yields exactly this type, so the cast
    /// there cannot fail and no subclass fields need extra copying. IDeepCopy is satisfied by the
    /// DeepCopy method at the end.
    /// </summary>
    public sealed class SonstigeVersicherungErgebnis : ViewModelBase, IDeepCopy<SonstigeVersicherungErgebnis>
    {
        /// <summary>
        /// Leistungsbeschreibung starts as empty text instead of null, and only the two general
        /// captions get fixed text here; BeschriftungGesellschaft, BeschriftungVertragsnummer and
        /// the other strings stay null until a caller sets them.
        /// </summary>
        public SonstigeVersicherungErgebnis()
        {
            this.Leistungsbeschreibung = string.Empty;
            this.BeschriftungAllgemein = "Allgemein";
            this.BeschriftungEinzahlung = "Einzahlung";
            // The four lists start empty rather than null, so callers can Add at once. A list is
            // null only after an explicit null assignment or after deserializing a JSON null, and
            // DeepCopy keeps such a null as null.
            this.FehlerListe = new List<SidebarItemFehler>();
            // Inside this class, OnlineFehlerDetails as a generic argument names the element type,
            // not the property of the same name, because C# resolves the name as a type in a type
            // context.
            this.OnlineFehlerDetails = new List<OnlineFehlerDetails>();
            this.PersonenListe = new List<FallErgebnissePersonenListeEintrag>();
            this.PersonenListeKomplett = new List<FallErgebnissePersonenListeEintrag>();
        }


        /// <summary>
        /// Plain property: a new list is stored by reference with no notification and no copy, so
        /// the caller and this object share one list, and a view bound here keeps showing the old
        /// list until something else refreshes it.
        /// </summary>
        List<FallErgebnissePersonenListeEintrag> _personenListe = null;
        public List<FallErgebnissePersonenListeEintrag> PersonenListe
        {
            get
            {
                return _personenListe;
            }
            set
            {
                _personenListe = value;
            }
        }


        /// <summary>
        /// Held apart from PersonenListe; nothing in this class fills one from the other or keeps
        /// the two in step.
        /// </summary>
        List<FallErgebnissePersonenListeEintrag> _personenListeKomplett = null;

        public List<FallErgebnissePersonenListeEintrag> PersonenListeKomplett
        {
            get
            {
                return _personenListeKomplett;
            }
            set
            {
                _personenListeKomplett = value;
            }
        }

        /// <summary>
        /// Stored as finished text; nothing here builds it from PersonenListe or
        /// VersicherteObjekte.
        /// </summary>
        string _versichertePersonenObjekte = null;
        public string VersichertePersonenObjekte
        {
            get
            {
                return _versichertePersonenObjekte;
            }
            set
            {
                _versichertePersonenObjekte = value;
            }
        }

        /// <summary>
        /// Set from outside only; no code here ties it to the content of any list.
        /// </summary>
        bool _keinVersichertesRisikoErfasst = false;

        public bool KeinVersichertesRisikoErfasst
        {
            get
            {
                return _keinVersichertesRisikoErfasst;
            }
            set
            {
                _keinVersichertesRisikoErfasst = value;
            }
        }
        /// <summary>
        /// Numeric counterpart to the text in BeitragHeutePlusZW; nothing here formats one from the
        /// other, so the two can differ if only one is updated.
        /// </summary>
        double _beitragHeute = 0;


        public double BeitragHeute
        {
            get
            {
                return _beitragHeute;
            }
            set
            {
                _beitragHeute = value;
            }
        }

        /// <summary>
        /// Not computed from PersonenListe: an empty list leaves this false until a caller sets it
        /// to true.
        /// </summary>
        bool _keineVersichertePersonErfasst = false;
        public bool KeineVersichertePersonErfasst
        {
            get
            {
                return _keineVersichertePersonErfasst;
            }
            set
            {
                _keineVersichertePersonErfasst = value;
            }
        }
        /// <summary>
        /// Same sharing rule as PersonenListe: the setter stores the reference as given and raises
        /// no notification.
        /// </summary>
        List<SidebarItemFehler> _fehlerListe = null;

        public List<SidebarItemFehler> FehlerListe
        {
            get
            {
                return _fehlerListe;
            }
            set
            {
                _fehlerListe = value;
            }
        }

        /// <summary>
        /// The property name matches its element type name; member access such as
        /// this.OnlineFehlerDetails always means the property.
        /// </summary>
        List<OnlineFehlerDetails> _onlineFehlerDetails = null;

        public List<OnlineFehlerDetails> OnlineFehlerDetails
        {
            get
            {
                return _onlineFehlerDetails;
            }
            set
            {
                _onlineFehlerDetails = value;
            }
        }
        /// <summary>
        /// The string properties from here on hold preformatted text; none of them is parsed or
        /// checked by this class.
        /// </summary>
        string _zuordnungText = null;

        public string ZuordnungText
        {
            get
            {
                return _zuordnungText;
            }
            set
            {
                _zuordnungText = value;
            }
        }

        /// <summary>
        /// BeitragD, BeitragPlusZW and BeitragHeutePlusZW are text, not numbers, so sums or
        /// comparisons need the numeric properties such as BeitragHeute or JahresBeitrag.
        /// </summary>
        string _beitragD = null;

        public string BeitragD
        {
            get
            {
                return _beitragD;
            }
            set
            {
                _beitragD = value;
            }
        }

        string _beitragPlusZW = null;

        public string BeitragPlusZW
        {
            get
            {
                return _beitragPlusZW;
            }
            set
            {
                _beitragPlusZW = value;
            }
        }
        string _beitragHeutePlusZW = null;

        public string BeitragHeutePlusZW
        {
            get
            {
                return _beitragHeutePlusZW;
            }
            set
            {
                _beitragHeutePlusZW = value;
            }
        }

        string _einzahlungVonBis = null;

        public string EinzahlungVonBis
        {
            get
            {
                return _einzahlungVonBis;
            }
            set
            {
                _einzahlungVonBis = value;
            }
        }
        /// <summary>
        /// Unlike BeschriftungAllgemein and BeschriftungEinzahlung, this caption gets no default in
        /// the constructor and is null on a fresh instance.
        /// </summary>
        string _beschriftungGesellschaft = null;

        public string BeschriftungGesellschaft
        {
            get
            {
                return _beschriftungGesellschaft;
            }
            set
            {
                _beschriftungGesellschaft = value;
            }
        }
        string _beschriftungVertragsnummer = null;

        public string BeschriftungVertragsnummer
        {
            get
            {
                return _beschriftungVertragsnummer;
            }
            set
            {
                _beschriftungVertragsnummer = value;
            }
        }

        /// <summary>
        /// The lower-case is... flags are independent booleans with no notification; nothing here
        /// keeps them mutually exclusive, and setting one does not change any ZeigeEingaben...
        /// visibility switch.
        /// </summary>
        bool _isSachversicherung = false;
        public bool isSachversicherung
        {
            get
            {
                return _isSachversicherung;
            }
            set
            {
                _isSachversicherung = value;
            }
        }

        string _versicherteObjekte = null;
        public string VersicherteObjekte
        {
            get
            {
                return _versicherteObjekte;
            }
            set
            {
                _versicherteObjekte = value;
            }
        }

        bool _isPrivathaftpflicht = false;
        public bool isPrivathaftpflicht
        {
            get
            {
                return _isPrivathaftpflicht;
            }
            set
            {
                _isPrivathaftpflicht = value;
            }
        }

        bool _isKrankenversicherung = false;
        public bool isKrankenversicherung
        {
            get
            {
                return _isKrankenversicherung;
            }
            set
            {
                _isKrankenversicherung = value;
            }
        }

        bool _isPersonenVersicherung = false;
        public bool isPersonenVersicherung
        {
            get
            {
                return _isPersonenVersicherung;
            }
            set
            {
                _isPersonenVersicherung = value;
            }
        }

        bool _isRechtsschutz = false;
        public bool isRechtsschutz
        {
            get
            {
                return _isRechtsschutz;
            }
            set
            {
                _isRechtsschutz = value;
            }
        }

        /// <summary>
        /// Stored as given, like the other category flags; its matching visibility switch is
        /// ZeigeEingabeEUBU, which has to be set separately.
        /// </summary>
        bool _isEUBU = false;
        public bool isEUBU
        {
            get
            {
                return _isEUBU;
            }
            set
            {
                _isEUBU = value;
            }
        }

        bool _isAbsicherungArbeitsUnfaehigkeit = false;

        public bool isAbsicherungArbeitsUnfaehigkeit
        {
            get
            {
                return _isAbsicherungArbeitsUnfaehigkeit;
            }
            set
            {
                _isAbsicherungArbeitsUnfaehigkeit = value;
            }
        }

        bool _isPflegeabsicherung = false;

        public bool isPflegeabsicherung
        {
            get
            {
                return _isPflegeabsicherung;
            }
            set
            {
                _isPflegeabsicherung = value;
            }
        }

        bool _isHinterbliebenenAbsicherung = false;
        public bool isHinterbliebenenAbsicherung
        {
            get
            {
                return _isHinterbliebenenAbsicherung;
            }
            set
            {
                _isHinterbliebenenAbsicherung = value;
            }
        }

        bool _isUnfallAbsicherung = false;

        public bool isUnfallAbsicherung
        {
            get
            {
                return _isUnfallAbsicherung;
            }
            set
            {
                _isUnfallAbsicherung = value;
            }
        }

        bool _isKinderInvaliditeatsabsicherung = false;

        public bool isKinderInvaliditeatsabsicherung
        {
            get
            {
                return _isKinderInvaliditeatsabsicherung;
            }
            set
            {
                _isKinderInvaliditeatsabsicherung = value;
            }
        }

        bool _isAbsicherungWohngebaeude = false;

        public bool isAbsicherungWohngebaeude
        {
            get
            {
                return _isAbsicherungWohngebaeude;
            }
            set
            {
                _isAbsicherungWohngebaeude = value;
            }
        }

        /// <summary>
        /// The two fields are declared together, but each has its own property below, and neither
        /// affects the other.
        /// </summary>
        bool _isAbsicherungHausrat = false;
        bool _isHausUndGrundbesitzHP = false;

        public bool isAbsicherungHausrat
        {
            get
            {
                return _isAbsicherungHausrat;
            }
            set
            {
                _isAbsicherungHausrat = value;
            }
        }

        public bool isHausUndGrundbesitzHP
        {
            get
            {
                return _isHausUndGrundbesitzHP;
            }
            set
            {
                _isHausUndGrundbesitzHP = value;
            }
        }

        /// <summary>
        /// All flags from here to the end of the group default to false, so a fresh instance
        /// belongs to no category until a caller sets one.
        /// </summary>
        bool _isKVVollVersicherung = false;

        public bool isKVVollVersicherung
        {
            get
            {
                return _isKVVollVersicherung;
            }
            set
            {
                _isKVVollVersicherung = value;
            }
        }

        bool _isKFZHaftpflicht = false;

        public bool isKFZHaftpflicht
        {
            get
            {
                return _isKFZHaftpflicht;
            }
            set
            {
                _isKFZHaftpflicht = value;
            }
        }

        bool _isWaserfahrzeugHP = false;

        public bool isWaserfahrzeugHP
        {
            get
            {
                return _isWaserfahrzeugHP;
            }
            set
            {
                _isWaserfahrzeugHP = value;
            }
        }

        bool _isLuftfahrzeugHP = false;

        public bool isLuftfahrzeugHP
        {
            get
            {
                return _isLuftfahrzeugHP;
            }
            set
            {
                _isLuftfahrzeugHP = value;
            }
        }

        bool _isBauherrenHP = false;

        public bool isBauherrenHP
        {
            get
            {
                return _isBauherrenHP;
            }
            set
            {
                _isBauherrenHP = value;
            }
        }

        bool _isBetreiberHP = false;

        public bool isBetreiberHP
        {
            get
            {
                return _isBetreiberHP;
            }
            set
            {
                _isBetreiberHP = value;
            }
        }

        bool _isGewaesserschadenHP = false;

        public bool isGewaesserschadenHP
        {
            get
            {
                return _isGewaesserschadenHP;
            }
            set
            {
                _isGewaesserschadenHP = value;
            }
        }

        bool _isJagdHP = false;

        public bool isJagdHP
        {
            get
            {
                return _isJagdHP;
            }
            set
            {
                _isJagdHP = value;
            }
        }

        bool _isTierhalterHP = false;

        public bool isTierhalterHP
        {
            get
            {
                return _isTierhalterHP;
            }
            set
            {
                _isTierhalterHP = value;
            }
        }

        /// <summary>
        /// Last of the category flags; the caption and visibility members follow.
        /// </summary>
        bool _isBesondereTaetigkeitHP = false;
        public bool isBesondereTaetigkeitHP
        {
            get
            {
                return _isBesondereTaetigkeitHP;
            }
            set
            {
                _isBesondereTaetigkeitHP = value;
            }
        }

        /// <summary>
        /// Filled with fixed text by the constructor, but the setter accepts any value, including
        /// null, and raises no notification.
        /// </summary>
        string _beschriftungAllgemein = null;
        public string BeschriftungAllgemein
        {
            get
            {
                return _beschriftungAllgemein;
            }
            set
            {
                _beschriftungAllgemein = value;
            }
        }

        string _beschriftungEinzahlung = null;
        public string BeschriftungEinzahlung
        {
            get
            {
                return _beschriftungEinzahlung;
            }
            set
            {
                _beschriftungEinzahlung = value;
            }
        }
        /// <summary>
        /// Pattern for the notifying switches: the new value is compared first, so assigning
        /// Collapsed to a switch that is already Collapsed raises nothing, and only a real change
        /// reaches OnPropertyChanged.
        /// </summary>
        eVisibility _zeigeEingabenVersicherungssumme = eVisibility.Collapsed;

        public eVisibility ZeigeEingabenVersicherungssumme
        {
            get
            {
                return _zeigeEingabenVersicherungssumme;
            }
            set
            {
                if (value != _zeigeEingabenVersicherungssumme)
                {
                    _zeigeEingabenVersicherungssumme = value;
                    // The property name is passed as a literal string here; if the property is
                    // renamed, this literal must change too, or listeners get a name that matches
                    // no property.
                    OnPropertyChanged("ZeigeEingabenVersicherungssumme");
                }
            }
        }

        //Privathaftpflichtversicherung
        eVisibility _zeigeEingabenHaftpflicht = eVisibility.Collapsed;
        /// <summary>
        /// Starts Collapsed like the other input-section switches, so a fresh instance shows no
        /// section until a caller sets one to a visible value.
        /// </summary>
        public eVisibility ZeigeEingabenHaftpflicht
        {
            get
            {
                return _zeigeEingabenHaftpflicht;
            }
            set
            {
                if (value != _zeigeEingabenHaftpflicht)
                {
                    _zeigeEingabenHaftpflicht = value;
                    OnPropertyChanged("ZeigeEingabenHaftpflicht");
                }
            }
        }
        //ENDE Privathaftpflichtversicherung
        //Krankenversicherung
        eVisibility _zeigeEingabenKrankenversicherung = eVisibility.Collapsed;
        /// <summary>
        /// Same compare-then-notify rule as ZeigeEingabenVersicherungssumme, with the name as a
        /// literal string.
        /// </summary>
        public eVisibility ZeigeEingabenKrankenversicherung
        {
            get
            {
                return _zeigeEingabenKrankenversicherung;
            }
            set
            {
                if (value != _zeigeEingabenKrankenversicherung)
                {
                    _zeigeEingabenKrankenversicherung = value;
                    OnPropertyChanged("ZeigeEingabenKrankenversicherung");
                }
            }
        }
        //ENDE Krankenversicherung
        
        //PersonenVersicherung
        eVisibility _zeigeEingabenGrundfaehigkeit = eVisibility.Collapsed;
        /// <summary>
        /// The person-cover switches in this group pass the name through nameof, so a rename keeps
        /// the notification correct without editing a string.
        /// </summary>
        public eVisibility ZeigeEingabenGrundfaehigkeit
        {
            get
            {
                return _zeigeEingabenGrundfaehigkeit;
            }
            set
            {
                if (value != _zeigeEingabenGrundfaehigkeit)
                {
                    _zeigeEingabenGrundfaehigkeit = value;
                    OnPropertyChanged(nameof(ZeigeEingabenGrundfaehigkeit));
                }
            }
        }

        eVisibility _zeigeEingabenTodesfallleistung = eVisibility.Collapsed;

        public eVisibility ZeigeEingabenTodesfallleistung
        {
            get
            {
                return _zeigeEingabenTodesfallleistung;
            }
            set
            {
                if (value != _zeigeEingabenTodesfallleistung)
                {
                    _zeigeEingabenTodesfallleistung = value;
                    OnPropertyChanged(nameof(ZeigeEingabenTodesfallleistung));
                }
            }
        }

        /// <summary>
        /// Independent of isUnfallAbsicherung; setting that flag leaves this switch where it was.
        /// </summary>
        eVisibility _zeigeEingabenUnfallversicherung = eVisibility.Collapsed;

        public eVisibility ZeigeEingabenUnfallversicherung
        {
            get
            {
                return _zeigeEingabenUnfallversicherung;
            }
            set
            {
                if (value != _zeigeEingabenUnfallversicherung)
                {
                    _zeigeEingabenUnfallversicherung = value;
                    OnPropertyChanged(nameof(ZeigeEingabenUnfallversicherung));
                }
            }
        }

        eVisibility _zeigeEingabeRente = eVisibility.Collapsed;
        public eVisibility ZeigeEingabeRente
        {
            get
            {
                return _zeigeEingabeRente;
            }
            set
            {
                if (value != _zeigeEingabeRente)
                {
                    _zeigeEingabeRente = value;
                    OnPropertyChanged(nameof(ZeigeEingabeRente));
                }
            }
        }

        /// <summary>
        /// Independent of isEUBU; each has to be set on its own.
        /// </summary>
        eVisibility _zeigeEingabeEUBU = eVisibility.Collapsed;

        public eVisibility ZeigeEingabeEUBU
        {
            get
            {
                return _zeigeEingabeEUBU;
            }
            set
            {
                if (value != _zeigeEingabeEUBU)
                {
                    _zeigeEingabeEUBU = value;
                    OnPropertyChanged(nameof(ZeigeEingabeEUBU));
                }
            }
        }

        /// <summary>
        /// Compare-then-notify, like the other switches in this group.
        /// </summary>
        eVisibility _zeigeEingabePflegestufen = eVisibility.Collapsed;

        public eVisibility ZeigeEingabePflegestufen
        {
            get
            {
                return _zeigeEingabePflegestufen;
            }
            set
            {
                if (value != _zeigeEingabePflegestufen)
                {
                    _zeigeEingabePflegestufen = value;
                    OnPropertyChanged(nameof(ZeigeEingabePflegestufen));
                }
            }
        }

        /// <summary>
        /// Independent of isKinderInvaliditeatsabsicherung; nothing here links the two.
        /// </summary>
        eVisibility _zeigeEingabenInvaliditaet = eVisibility.Collapsed;

        public eVisibility ZeigeEingabenInvaliditaet
        {
            get
            {
                return _zeigeEingabenInvaliditaet;
            }
            set
            {
                if (value != _zeigeEingabenInvaliditaet)
                {
                    _zeigeEingabenInvaliditaet = value;
                    OnPropertyChanged(nameof(ZeigeEingabenInvaliditaet));
                }
            }
        }
        //ENDE PersonenVersicherung
        eVisibility _zeigeVersicherteRisiken;
        /// <summary>
        /// The backing field has no initializer, so it starts at the zero value of eVisibility
        /// rather than an explicit Collapsed, and the setter raises no notification, so a bound
        /// view sees only the value it read first.
        /// </summary>
        public eVisibility ZeigeVersicherteRisiken
        {
            get
            {
                return _zeigeVersicherteRisiken;
            }
            set
            {
                _zeigeVersicherteRisiken = value;
            }
        }

        eVisibility _zeigeVersicherungsnehmer = eVisibility.Collapsed;
        /// <summary>
        /// Notifying switch; it starts Collapsed and has no category flag tied to it in this class.
        /// </summary>
        public eVisibility ZeigeVersicherungsnehmer
        {
            get
            {
                return _zeigeVersicherungsnehmer;
            }
            set
            {
                if (value != _zeigeVersicherungsnehmer)
                {
                    _zeigeVersicherungsnehmer = value;
                    OnPropertyChanged(nameof(ZeigeVersicherungsnehmer));
                }
            }
        }

        eVisibility _zeigeEingabenDD = eVisibility.Collapsed;
        /// <summary>
        /// Unlike its neighbours, this switch stores the value silently, so changing it after
        /// binding does not update the view by itself.
        /// </summary>
        public eVisibility ZeigeEingabenDD
        {
            get
            {
                return _zeigeEingabenDD;
            }
            set
            {
                _zeigeEingabenDD = value;
            }
        }

        eVisibility _zeigeEingabenHausrat = eVisibility.Collapsed;
        /// <summary>
        /// ZeigeEingabenHausrat and ZeigeEingabenWohngebaeude notify by literal name;
        /// isAbsicherungHausrat and isAbsicherungWohngebaeude do not change them.
        /// </summary>
        public eVisibility ZeigeEingabenHausrat
        {
            get
            {
                return _zeigeEingabenHausrat;
            }
            set
            {
                if (value != _zeigeEingabenHausrat)
                {
                    _zeigeEingabenHausrat = value;
                    OnPropertyChanged("ZeigeEingabenHausrat");
                }
            }
        }

        eVisibility _zeigeEingabenWohngebaeude = eVisibility.Collapsed;
        public eVisibility ZeigeEingabenWohngebaeude
        {
            get
            {
                return _zeigeEingabenWohngebaeude;
            }
            set
            {
                if (value != _zeigeEingabenWohngebaeude)
                {
                    _zeigeEingabenWohngebaeude = value;
                    OnPropertyChanged("ZeigeEingabenWohngebaeude");
                }
            }
        }

        //ENDE Haus- Wohngebaeudversicherung

        eVisibility _zeigeLeistungen = eVisibility.Collapsed;
        /// <summary>
        /// ZeigeLeistungen notifies on change, while the bool ZeigeLeistungenBlock below is stored
        /// silently; the two are separate values, and setting one leaves the other as it was.
        /// </summary>
        public eVisibility ZeigeLeistungen
        {
            get
            {
                return _zeigeLeistungen;
            }
            set
            {
                if (value != _zeigeLeistungen)
                {
                    _zeigeLeistungen = value;
                    OnPropertyChanged("ZeigeLeistungen");
                }
            }
        }

        bool _zeigeLeistungenBlock = false;
        public bool ZeigeLeistungenBlock
        {
            get
            {
                return _zeigeLeistungenBlock;
            }
            set
            {
                _zeigeLeistungenBlock = value;
            }
        }

        eVisibility _zeigeLeistungenAlternative = eVisibility.Collapsed;
        /// <summary>
        /// Notifying partner of ZeigeLeistungen for the alternative figures; nothing here keeps the
        /// two opposite to each other.
        /// </summary>
        public eVisibility ZeigeLeistungenAlternative
        {
            get
            {
                return _zeigeLeistungenAlternative;
            }
            set
            {
                if (value != _zeigeLeistungenAlternative)
                {
                    _zeigeLeistungenAlternative = value;
                    OnPropertyChanged("ZeigeLeistungenAlternative");
                }
            }
        }

        /// <summary>
        /// Plain flag with no notification, false by default.
        /// </summary>
        bool _zeigeErweitertenVersicherungsbeginnHilfeText = false;

        public bool ZeigeErweitertenVersicherungsbeginnHilfeText
        {
            get
            {
                return _zeigeErweitertenVersicherungsbeginnHilfeText;
            }
            set
            {
                _zeigeErweitertenVersicherungsbeginnHilfeText = value;
            }
        }

        /// <summary>
        /// The only flag here that starts true, so input is enabled on a fresh instance until a
        /// caller turns it off; a change raises a notification under the exact property name, with
        /// its upper-case IS.
        /// </summary>
        bool _isBestandEingabeEnabled = true;
        public bool ISBestandEingabeEnabled
        {
            get
            {
                return _isBestandEingabeEnabled;
            }
            set
            {
                if (value != _isBestandEingabeEnabled)
                {
                    _isBestandEingabeEnabled = value;
                    OnPropertyChanged(nameof(ISBestandEingabeEnabled));
                }
            }
        }

        /// <summary>
        /// Replaced by its own DeepCopy result in DeepCopy. Apart from the four lists, every other
        /// reference field is shared with the copy.
        /// </summary>
        fpColor _farbe = fpColors.Black;

        /// <summary>
        /// The change check uses fpColor's != operator, so whether an equal but separate colour
        /// instance counts as a change depends on how that type defines the operator.
        /// </summary>
        public fpColor Farbe
        {
            get
            {
                return _farbe;
            }
            set
            {
                if (value != _farbe)
                {
                    _farbe = value;
                    OnPropertyChanged(nameof(Farbe));
                }
            }
        }

        /// <summary>
        /// JsonIgnore covers only the public field; the Beschriftung property has no such
        /// attribute, so its value is still written by Newtonsoft.Json.
        /// </summary>
        [JsonIgnore()]
        public string _Beschriftung = string.Empty;
        public string Beschriftung
        {
            get
            {
                return _Beschriftung;
            }
            set
            {
                // String != compares content, so assigning the same text in a new string instance
                // raises nothing.
                if (value != _Beschriftung)
                {
                    _Beschriftung = value;
                    OnPropertyChanged("Beschriftung");
                }
            }
        }

        /// <summary>
        /// Both logo strings are stored as given, with no notification and no check of their
        /// content.
        /// </summary>
        string _gesellschaftLogo = null;
        public string GesellschaftLogo
        {
            get
            {
                return _gesellschaftLogo;
            }
            set
            {
                _gesellschaftLogo = value;
            }
        }
        string _gesellschaftsLogoSmall = null;
        public string GesellschaftsLogoSmall
        {
            get
            {
                return _gesellschaftsLogoSmall;
            }
            set
            {
                _gesellschaftsLogoSmall = value;
            }
        }

        /// <summary>
        /// The constructor sets this to empty text, so it reads as null only after a caller assigns
        /// null.
        /// </summary>
        string _leistungsbeschreibung = null;

        public string Leistungsbeschreibung
        {
            get
            {
                return _leistungsbeschreibung;
            }
            set
            {
                _leistungsbeschreibung = value;
            }
        }

        string _leistungsbeschreibungAlternative = null;

        /// <summary>
        /// Excluded from JSON, so after saving and loading this is null again and must be set anew.
        /// </summary>
        [JsonIgnore()]
        public string LeistungsbeschreibungAlternative
        {
            get
            {
                return _leistungsbeschreibungAlternative;
            }
            set
            {
                _leistungsbeschreibungAlternative = value;
            }
        }
        /// <summary>
        /// Same as _Beschriftung: the field is ignored, but the BeschriftungTTT property is still
        /// serialized.
        /// </summary>
        [JsonIgnore()]
        public string _BeschriftungTTT = string.Empty;
        public string BeschriftungTTT
        {
            get
            {
                return _BeschriftungTTT;
            }
            set
            {
                if (value != _BeschriftungTTT)
                {
                    _BeschriftungTTT = value;
                    OnPropertyChanged("BeschriftungTTT");
                }
            }
        }

        /// <summary>
        /// Exact double comparison: 0.1 + 0.2 stored over 0.3 differs in the last bit and raises a
        /// notification, and NaN != NaN is true, so assigning NaN raises one on every assignment,
        /// even when the value is already NaN.
        /// </summary>
        double _jahresBeitrag = 0;
        public double JahresBeitrag
        {
            get
            {
                return _jahresBeitrag;
            }
            set
            {
                if (_jahresBeitrag != value)
                {
                    _jahresBeitrag = value;
                    OnPropertyChanged("JahresBeitrag");
                }
            }
        }

        double _jahresBeitragAlternative = 0;
        /// <summary>
        /// Excluded from JSON, so a loaded instance has 0 here until it is set again, while
        /// JahresBeitrag keeps its saved value.
        /// </summary>
        [JsonIgnore()]
        public double JahresBeitragAlternative
        {
            get
            {
                return _jahresBeitragAlternative;
            }
            set
            {
                if (_jahresBeitragAlternative != value)
                {
                    _jahresBeitragAlternative = value;
                    OnPropertyChanged("JahresBeitragAlternative");
                }
            }
        }

        /// <summary>
        /// Not derived from the two yearly contributions: with JahresBeitrag 1200 and
        /// JahresBeitragAlternative 1000, this stays at whatever a caller last set, not 200.
        /// </summary>
        double _differenzJahresbeitrag = 0;
        public double DifferenzJahresbeitrag
        {
            get
            {
                return _differenzJahresbeitrag;
            }
            set
            {
                if (value != _differenzJahresbeitrag)
                {
                    _differenzJahresbeitrag = value;
                    OnPropertyChanged("DifferenzJahresbeitrag");
                }
            }
        }



        /// <summary>
        /// Notifies by literal name; nothing here ties it to isRechtsschutz.
        /// </summary>
        eVisibility _zeigeRechtschutzEingaben = eVisibility.Collapsed;
        public eVisibility ZeigeRechtschutzEingaben
        {
            get
            {
                return _zeigeRechtschutzEingaben;
            }
            set
            {
                if (value != _zeigeRechtschutzEingaben)
                {
                    _zeigeRechtschutzEingaben = value;
                    OnPropertyChanged("ZeigeRechtschutzEingaben");
                }
            }
        }

        /// <summary>
        /// The backing field has no initializer, so it starts at the zero value of eVisibility;
        /// assigning that same value first raises no notification.
        /// </summary>
        eVisibility _zeigeAktuelleEingaben;
        public eVisibility ZeigeAktuelleEingaben
        {
            get
            {
                return _zeigeAktuelleEingaben;
            }
            set
            {
                if (value != _zeigeAktuelleEingaben)
                {
                    _zeigeAktuelleEingaben = value;
                    OnPropertyChanged("ZeigeAktuelleEingaben");
                }
            }
        }

        eVisibility _zeigeAlternativEingaben = eVisibility.Collapsed;

        /// <summary>
        /// Excluded from JSON, so after loading it is back to Collapsed from the field initializer.
        /// </summary>
        [JsonIgnore()]
        public eVisibility ZeigeAlternativEingaben
        {
            get
            {
                return _zeigeAlternativEingaben;
            }
            set
            {
                if (value != _zeigeAlternativEingaben)
                {
                    _zeigeAlternativEingaben = value;
                    OnPropertyChanged("ZeigeAlternativEingaben");
                }
            }
        }

        /// <summary>
        /// Notifying switch, Collapsed by default, set only from outside.
        /// </summary>
        eVisibility _zeigeEingaben = eVisibility.Collapsed;

        public eVisibility ZeigeEingaben
        {
            get
            {
                return _zeigeEingaben;
            }
            set
            {
                if (value != _zeigeEingaben)
                {
                    _zeigeEingaben = value;
                    OnPropertyChanged("ZeigeEingaben");
                }
            }
        }


        /// <summary>
        /// Copies every field through MemberwiseClone. _farbe gets its own instance, and
        /// PersonenListe, PersonenListeKomplett, FehlerListe and OnlineFehlerDetails get new list
        /// objects holding the same entries, so adding to or removing from one list does not
        /// show in the other. String and value-type members need no further copying.
        /// </summary>
        public SonstigeVersicherungErgebnis DeepCopy()
        {
            // MemberwiseClone copies every instance field by value, so at this point the copy
            // shares all reference fields with the original, including the four lists and _farbe,
            // and also any fields declared in ViewModelBase.
            SonstigeVersicherungErgebnis copy = (SonstigeVersicherungErgebnis)this.MemberwiseClone();
            // Base-class call made right after cloning and before any field is replaced; the
            // fields that follow are set directly, so no PropertyChanged is raised while the copy
            // is built.
            copy.ClearEventHandlers();
            // _farbe is dereferenced with no null check, so the copy expects Farbe to hold an
            // instance; assigning null to Farbe beforehand makes this line throw.
            copy._farbe = this._farbe.DeepCopy();
            // The List constructor copies the entry references in order: if the original holds 2
            // entries and the copy adds a third, the original still counts 2, but a change to a
            // field of entry 0 is seen through both lists.
            copy._personenListe = this._personenListe == null ? null : new List<FallErgebnissePersonenListeEintrag>(this._personenListe);
            copy._personenListeKomplett = this._personenListeKomplett == null ? null : new List<FallErgebnissePersonenListeEintrag>(this._personenListeKomplett);
            copy._fehlerListe = this._fehlerListe == null ? null : new List<SidebarItemFehler>(this._fehlerListe);
            // Each list is checked for null on its own, so a null FehlerListe beside a filled
            // OnlineFehlerDetails gives a copy with the same mix.
            copy._onlineFehlerDetails = this._onlineFehlerDetails == null ? null : new List<OnlineFehlerDetails>(this._onlineFehlerDetails);
            // A second base-class call, made after all fields are set and before the copy is
            // handed out.
            copy.RemoveEventHandlers();
            // Strings, numbers, flags and visibility values need no further work: the clone copied
            // the values, and strings cannot be changed in place, so the copy can be changed
            // without affecting the original.
            return copy;
        }
    }
}
