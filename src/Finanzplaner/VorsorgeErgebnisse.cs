/*
 * Holds the result and display state for one provision or investment item as a bindable view
 * model. It groups flags, labels, amounts, projections and eVisibility switches that a view reads.
 * Setters that compare before calling OnPropertyChanged notify bindings only on a real change,
 * while the plain setters store the value silently. DeepCopy gives the colours, the payment-mode
 * and asset-type lists, the monthly projection rows and the partial-payout results their own
 * objects, and leaves the other references shared with the source. The two Update methods rebuild
 * the payout and payment-in choice lists from the current Schicht and a given eVorsorgeart, so
 * Schicht has to be set before either is called.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using FinanzplanerWPF.Common.Hilfsklassen;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Finanzplaner
{
    /// <summary>
    /// Change notification comes from ViewModelBase through OnPropertyChanged(name), and each
    /// notifying setter passes its own property name as a literal string, so renaming a property
    /// means renaming that string too. Members marked JsonIgnore are skipped by Newtonsoft.Json.
    /// After deserialization they therefore hold whatever the constructor and the field
    /// initializers put there.
    /// </summary>
    public sealed class VorsorgeErgebnisse : Finanzplaner.ViewModel.ViewModelBase
    {
        #region Initialisierung
        /// <summary>
        /// Field initializers run before this body, and the body then creates every list and
        /// sub-result that later code reads through properties. A fresh instance therefore has
        /// non-null FehlerListe, OnlineFehlerDetails, both person lists, SteuerartAuszahlung,
        /// MonateRKW, MonateRKWSumme and TeilauszahlungErgebnisse. DeepCopy dereferences MonateRKW,
        /// MonateRKWSumme and TeilauszahlungErgebnisse without checks, so it depends on these being
        /// non-null.
        /// </summary>
        public VorsorgeErgebnisse()
        {
            // Both labels get fixed defaults here. Their setters raise no notification, so a later
            // assignment is not pushed to a view that has already read them.
            BeschriftungGesellschaft = "Gesellschaft";
            BeschriftungVertragsnummer = "Vertragsnummer";
            // MonateRKW and MonateRKWSumme are JsonIgnore, so a deserialized instance keeps these
            // empty objects rather than null or saved data.
            MonateRKW = new List<VorsorgeHochrechnungMonat>();
            MonateRKWSumme = new VorsorgeHochrechnungMonat();
            // This is also JsonIgnore, and DeepCopy calls DeepCopy on it without a null check.
            // Assigning null here makes a later DeepCopy throw NullReferenceException.
            TeilauszahlungErgebnisse = new BesteuerungTeilauszahlungErgebnisse();
            FehlerListe = new List<Rechner.Sidebar.SidebarItemFehler>();
            OnlineFehlerDetails = new List<Kundenverwaltung.OnlineFehlerDetails>();
            PersonenListe = new List<Kundenverwaltung.FallErgebnissePersonenListeEintrag>();
            PersonenListeKomplett = new List<Kundenverwaltung.FallErgebnissePersonenListeEintrag>();
            SteuerartAuszahlung = new List<string>();
        }
        #endregion

        #region öffentliche Eigenschaften
        /// <summary>
        /// The setter stores and notifies only when the new value differs from the stored one, so
        /// assigning the same value again raises nothing. The field starts at Collapsed.
        /// </summary>
        public eVisibility ZeigeVorgabeHochrechnungGesetzlicheRente { get { return _ZeigeVorgabeHochrechnungGesetzlicheRente; } set { if (value != _ZeigeVorgabeHochrechnungGesetzlicheRente) { _ZeigeVorgabeHochrechnungGesetzlicheRente = value; OnPropertyChanged("ZeigeVorgabeHochrechnungGesetzlicheRente"); } } }
        private eVisibility _ZeigeVorgabeHochrechnungGesetzlicheRente = eVisibility.Collapsed;


        public eVisibility ZeigeHochrechnungGesetzlicheRente { get { return _ZeigeHochrechnungGesetzlicheRente; } set { if (value != _ZeigeHochrechnungGesetzlicheRente) { _ZeigeHochrechnungGesetzlicheRente = value; OnPropertyChanged("ZeigeHochrechnungGesetzlicheRente"); } } }
        private eVisibility _ZeigeHochrechnungGesetzlicheRente = eVisibility.Collapsed;

        /// <summary>
        /// Plain properties like this one store the value without raising PropertyChanged. A view
        /// sees the value present when it reads, and later changes are not announced to it.
        /// </summary>
        private string _BeschriftungHochrechnungRente;
        public string BeschriftungHochrechnungRente { get { return _BeschriftungHochrechnungRente; } set { _BeschriftungHochrechnungRente = value; } }

        private string _BeschriftungHochrechnungRenteErgebnis;
        public string BeschriftungHochrechnungRenteErgebnis { get { return _BeschriftungHochrechnungRenteErgebnis; } set { _BeschriftungHochrechnungRenteErgebnis = value; } }

        /// <summary>
        /// The double comparison uses !=. NaN never equals itself, so assigning NaN raises the
        /// notification on every set, even when the field already holds NaN.
        /// </summary>
        private double _HochrechnungGesetzlicheRente;
        public double HochrechnungGesetzlicheRente { get { return _HochrechnungGesetzlicheRente; } set { if (value != _HochrechnungGesetzlicheRente) { _HochrechnungGesetzlicheRente = value; OnPropertyChanged("HochrechnungGesetzlicheRente"); } } }

        /// <summary>
        /// This field has no initializer, so it starts at the zero value of eVisibility rather than
        /// at an explicitly chosen member.
        /// </summary>
        private eVisibility _ZeigeAGEingabenOnly;
        public eVisibility ZeigeAGEingabenOnly { get { return _ZeigeAGEingabenOnly; } set { _ZeigeAGEingabenOnly = value; } }

        private string _VersichertePersonenObjekte;
        public string VersichertePersonenObjekte { get { return _VersichertePersonenObjekte; } set { _VersichertePersonenObjekte = value; } }

        private bool _KeineVersichertePersonErfasst;
        public bool KeineVersichertePersonErfasst { get { return _KeineVersichertePersonErfasst; } set { _KeineVersichertePersonErfasst = value; } }

        /// <summary>
        /// The list is replaced from outside by reference. DeepCopy does not copy it, so a copy and
        /// its source share this same list instance and see each other's additions.
        /// </summary>
        private List<Rechner.Sidebar.SidebarItemFehler> _FehlerListe;
        public List<Rechner.Sidebar.SidebarItemFehler> FehlerListe { get { return _FehlerListe; } set { _FehlerListe = value; } }

        /// <summary>
        /// Like FehlerListe, this list is created in the constructor and shared unchanged by
        /// DeepCopy.
        /// </summary>
        private List<Kundenverwaltung.OnlineFehlerDetails> _OnlineFehlerDetails;
        public List<Kundenverwaltung.OnlineFehlerDetails> OnlineFehlerDetails { get { return _OnlineFehlerDetails; } set { _OnlineFehlerDetails = value; } }


        /// <summary>
        /// The members from here to EinzahlungVisonBis hold strings, not numbers. Nothing in this
        /// class fills, parses or formats them.
        /// </summary>
        public string ZuordnungText { get { return _ZuordnungText; } set { _ZuordnungText = value; } }
        private string _ZuordnungText;

        public string BeitragD { get { return _BeitragD; } set { _BeitragD = value; } }
        private string _BeitragD;

        public string BeitragPlusZW { get { return _BeitragPlusZW; } set { _BeitragPlusZW = value; } }
        private string _BeitragPlusZW;

        public string BeitragHeutePlusZW { get { return _BeitragHeutePlusZW; } set { _BeitragHeutePlusZW = value; } }
        private string _BeitragHeutePlusZW;

        public string EinzahlungVonBis { get { return _EinzahlungVonBis; } set { _EinzahlungVonBis = value; } }
        private string _EinzahlungVonBis;


        public string ZuordnungLabel { get { return _ZuordnungLabel; } set { _ZuordnungLabel = value; } }
        private string _ZuordnungLabel;

        public string BeschriftungRente { get { return _BeschriftungRente; } set { _BeschriftungRente = value; } }
        private string _BeschriftungRente;

        public string BeschriftungRenteHochrechnung1 { get { return _BeschriftungRenteHochrechnung1; } set { _BeschriftungRenteHochrechnung1 = value; } }
        private string _BeschriftungRenteHochrechnung1;

        public string BeschriftungRenteHochrechnung2 { get { return _BeschriftungRenteHochrechnung2; } set { _BeschriftungRenteHochrechnung2 = value; } }
        private string _BeschriftungRenteHochrechnung2;


        /// <summary>
        /// The bool flags from here down are independent plain values. Nothing in this class reads
        /// them, and setting one neither changes the others nor notifies bindings.
        /// </summary>
        public bool ZeigeAuszahlungRente { get { return _ZeigeAuszahlungRente; } set { _ZeigeAuszahlungRente = value; } }
        private bool _ZeigeAuszahlungRente;


        public bool ZeigeAuszahlungEinmalzahlung { get { return _ZeigeAuszahlungEinmalzahlung; } set { _ZeigeAuszahlungEinmalzahlung = value; } }
        private bool _ZeigeAuszahlungEinmalzahlung;


        /// <summary>
        /// This flag is separate from VorsorgeartConverter.isGeldanlage used in
        /// UpdateZahlungsweisenEinzahlung. That method tests its vorsorgeart argument and never
        /// looks at this property.
        /// </summary>
        public bool isGeldanlage { get { return _isGeldanlage; } set { _isGeldanlage = value; } }
        private bool _isGeldanlage;


        public bool isAltersvorsorge { get { return _isAltersvorsorge; } set { _isAltersvorsorge = value; } }
        private bool _isAltersvorsorge;


        public bool isGesetzlicheAltersvorsorge { get { return _isGesetzlicheAltersvorsorge; } set { _isGesetzlicheAltersvorsorge = value; } }
        private bool _isGesetzlicheAltersvorsorge;


        public bool isSonstigeAltersvorsorge { get { return _isSonstigeAltersvorsorge; } set { _isSonstigeAltersvorsorge = value; } }
        private bool _isSonstigeAltersvorsorge;


        public bool isRiester { get { return _isRiester; } set { _isRiester = value; } }
        private bool _isRiester;


        public bool isLVRV { get { return _isLVRV; } set { _isLVRV = value; } }
        private bool _isLVRV;


        public bool isEUBU { get { return _isEUBU; } set { _isEUBU = value; } }
        private bool _isEUBU;


        public bool isHinterbliebenenAbsicherung { get { return _isHinterbliebenenAbsicherung; } set { _isHinterbliebenenAbsicherung = value; } }
        private bool _isHinterbliebenenAbsicherung;


        public bool isAbsicherungZahlungsunfaehigkeit { get { return _isAbsicherungZahlungsunfaehigkeit; } set { _isAbsicherungZahlungsunfaehigkeit = value; } }
        private bool _isAbsicherungZahlungsunfaehigkeit;


        public bool IsVsaVersicherung { get { return _IsVsaVersicherung; } set { _IsVsaVersicherung = value; } }
        private bool _IsVsaVersicherung;


        public bool IsVsaVermoegen { get { return _IsVsaVermoegen; } set { _IsVsaVermoegen = value; } }
        private bool _IsVsaVermoegen;


        public bool IsVsaRenten { get { return _IsVsaRenten; } set { _IsVsaRenten = value; } }
        private bool _IsVsaRenten;

        /// <summary>
        /// This and the neighbouring DIN switches have no initializer, so each starts at the enum's
        /// zero value and raises no notification when set.
        /// </summary>
        public eVisibility ZeigeDINEingabenGesetzlicheRente { get { return _ZeigeDINEingabenGesetzlicheRente; } set { _ZeigeDINEingabenGesetzlicheRente = value; } }
        private eVisibility _ZeigeDINEingabenGesetzlicheRente;

        public eVisibility ZeigeDINEingabenGeldanlagen { get { return _ZeigeDINEingabenGeldanlagen; } set { _ZeigeDINEingabenGeldanlagen = value; } }
        private eVisibility _ZeigeDINEingabenGeldanlagen;

        public eVisibility ZeigeDINSonstigeEingaben { get { return _ZeigeDINSonstigeEingaben; } set { _ZeigeDINSonstigeEingaben = value; } }
        private eVisibility _ZeigeDINSonstigeEingaben;

        public eVisibility ZeigeDINRenditeklasse { get { return _ZeigeDINRenditeklasse; } set { _ZeigeDINRenditeklasse = value; } }
        private eVisibility _ZeigeDINRenditeklasse;

        public eVisibility ZeigeVersichertePersonen { get { return _ZeigeVersichertePersonen; } set { _ZeigeVersichertePersonen = value; } }
        /// <summary>
        /// Unlike the switches above it, this one starts at Collapsed explicitly, but its setter
        /// still does not notify.
        /// </summary>
        private eVisibility _ZeigeVersichertePersonen = eVisibility.Collapsed;

        public eVisibility ZeigeFinanzAnalyseNormZuordnung { get { return _ZeigeFinanzAnalyseNormZuordnung; } set { _ZeigeFinanzAnalyseNormZuordnung = value; } }
        private eVisibility _ZeigeFinanzAnalyseNormZuordnung;


        public eVisibility ZeigeRenteBerufsunfaehigkeit { get { return _ZeigeRenteBerufsunfaehigkeit; } set { _ZeigeRenteBerufsunfaehigkeit = value; } }
        private eVisibility _ZeigeRenteBerufsunfaehigkeit;


        public eVisibility ZeigeRenteErwerbsminderung { get { return _ZeigeRenteErwerbsminderung; } set { _ZeigeRenteErwerbsminderung = value; } }
        private eVisibility _ZeigeRenteErwerbsminderung;


        public eVisibility ZeigeRuhegehaltDienstunfaehigkeit { get { return _ZeigeRuhegehaltDienstunfaehigkeit; } set { _ZeigeRuhegehaltDienstunfaehigkeit = value; } }
        private eVisibility _ZeigeRuhegehaltDienstunfaehigkeit;


        public eVisibility ZeigeRenteRenteHinterbliebenenvorsorge { get { return _ZeigeRenteRenteHinterbliebenenvorsorge; } set { _ZeigeRenteRenteHinterbliebenenvorsorge = value; } }
        private eVisibility _ZeigeRenteRenteHinterbliebenenvorsorge;


        public eVisibility ZeigeRenteWaisenrente { get { return _ZeigeRenteWaisenrente; } set { _ZeigeRenteWaisenrente = value; } }
        private eVisibility _ZeigeRenteWaisenrente;

        public eVisibility ZeigeHochrechnungen { get { return _ZeigeHochrechnungen; } set { _ZeigeHochrechnungen = value; } }
        private eVisibility _ZeigeHochrechnungen;


        /// <summary>
        /// PersonenListe and PersonenListeKomplett are two separate lists created in the
        /// constructor, and nothing here keeps them in step. DeepCopy leaves both shared with the
        /// source.
        /// </summary>
        public List<Kundenverwaltung.FallErgebnissePersonenListeEintrag> PersonenListe
        {
            get { return _PersonenListe; }
            set { _PersonenListe = value; }
        }
        private List<Kundenverwaltung.FallErgebnissePersonenListeEintrag> _PersonenListe;

        public List<Kundenverwaltung.FallErgebnissePersonenListeEintrag> PersonenListeKomplett
        {
            get { return _PersonenListeKomplett; }
            set { _PersonenListeKomplett = value; }
        }
        private List<Kundenverwaltung.FallErgebnissePersonenListeEintrag> _PersonenListeKomplett;

        public string VersicherungsIcon { get { return _VersicherungsIcon; } set { _VersicherungsIcon = value; } }
        /// <summary>
        /// These string members start as null explicitly and stay null until assigned, so code
        /// reading them must handle null.
        /// </summary>
        private string _VersicherungsIcon = null;

        public string GesellschaftsLogo { get { return _GesellschaftsLogo; } set { _GesellschaftsLogo = value; } }
        private string _GesellschaftsLogo = null;

        public string GesellschaftsLogoSmall { get { return _GesellschaftsLogoSmall; } set { _GesellschaftsLogoSmall = value; } }
        private string _GesellschaftsLogoSmall = null;


        public string LeistungsText { get { return _LeistungsText; } set { _LeistungsText = value; } }
        private string _LeistungsText = null;


        /// <summary>
        /// This value is a plain double with no notification. Nothing in this class derives it from
        /// the other projection values.
        /// </summary>
        public double WertHochrechnung { get { return _WertHochrechnung; } set { _WertHochrechnung = value; } }
        private double _WertHochrechnung;


        public bool isbAV { get { return _isbAV; } set { _isbAV = value; } }
        private bool _isbAV;


        public bool isBarvermoegen { get { return _isBarvermoegen; } set { _isBarvermoegen = value; } }
        private bool _isBarvermoegen;


        public bool isKapitalAnlage { get { return _isKapitalAnlage; } set { _isKapitalAnlage = value; } }
        private bool _isKapitalAnlage;


        public bool isNichtbilanzierbaresAktiva { get { return _isNichtbilanzierbaresAktiva; } set { _isNichtbilanzierbaresAktiva = value; } }
        private bool _isNichtbilanzierbaresAktiva;


        /// <summary>
        /// This member is excluded from JSON. DeepCopy rebuilds it by calling DeepCopy on each
        /// VorsorgeHochrechnungMonat, so a null element in the list makes DeepCopy throw.
        /// </summary>
        [JsonIgnore]
        public List<VorsorgeHochrechnungMonat> MonateRKW { get { return _MonateRKW; } set { _MonateRKW = value; } }
        private List<VorsorgeHochrechnungMonat> _MonateRKW;


        /// <summary>
        /// This holds a single summary row that is kept apart from the MonateRKW list, and DeepCopy
        /// copies it separately.
        /// </summary>
        [JsonIgnore]
        public VorsorgeHochrechnungMonat MonateRKWSumme { get { return _MonateRKWSumme; } set { _MonateRKWSumme = value; } }
        private VorsorgeHochrechnungMonat _MonateRKWSumme;


        /// <summary>
        /// The field starts as an empty string, not null, so a first assignment of null counts as a
        /// change and notifies.
        /// </summary>
        public string DepotwertErklaerung { get { return _DepotwertErklaerung; } set { if (value != _DepotwertErklaerung) { _DepotwertErklaerung = value; OnPropertyChanged("DepotwertErklaerung"); } } }
        private string _DepotwertErklaerung = "";

        /// <summary>
        /// MemberwiseClone copies every field, so value types and strings are already independent
        /// in the copy. The following lines replace the reference fields that must not be shared.
        /// Fields not replaced here stay pointed at the same objects as the source: FehlerListe,
        /// OnlineFehlerDetails, both person lists, SteuerartAuszahlung and the two AlterErgebnis
        /// durations. Changing their contents therefore affects both instances. Because fields are
        /// written directly, the copy raises no PropertyChanged while it is built.
        /// </summary>
        public VorsorgeErgebnisse DeepCopy()
        {
            // MemberwiseClone returns an object of the exact runtime type, and the class is
            // sealed, so the as cast always yields a non-null VorsorgeErgebnisse.
            VorsorgeErgebnisse copy = this.MemberwiseClone() as VorsorgeErgebnisse;
            // Each fpColor is replaced by its own DeepCopy. A null Farbe or SchichtFarbe makes
            // this line throw.
            copy._Farbe = _Farbe.DeepCopy();
            copy._SchichtFarbe = _SchichtFarbe.DeepCopy();

            // Anlagetypen holds enum values, so copying the items one by one gives a list whose
            // later Add or Remove does not touch the source. For example, a source with two items
            // yields a new two-item list, and removing one from the copy leaves the source with
            // two.
            copy._Anlagetypen = new List<eAnlagetyp>();
            for (int i = 0; i < _Anlagetypen.Count; i++)
                copy._Anlagetypen.Add(_Anlagetypen[i]);

            // Strings are immutable, so a new list holding the same string references is enough to
            // make the payment-mode lists independent. The element order stays the same as in the
            // source.
            copy._ZahlungsweisenAuszahlung = new List<string>();
            for (int i = 0; i < _ZahlungsweisenAuszahlung.Count; i++)
                copy._ZahlungsweisenAuszahlung.Add(_ZahlungsweisenAuszahlung[i]);

            copy._ZahlungsweisenEinzahlung = new List<string>();
            for (int i = 0; i < _ZahlungsweisenEinzahlung.Count; i++)
                copy._ZahlungsweisenEinzahlung.Add(_ZahlungsweisenEinzahlung[i]);

            // HochrechnungsMonate (Grafiken) 
            copy._MonateRKW = new List<VorsorgeHochrechnungMonat>();
            // The loop reads through the MonateRKW property and writes the copy's field. Each
            // source row is deep-copied in order, so the copy matches the source's count and
            // order.
            for (int i = 0; i < MonateRKW.Count; i++)
                copy._MonateRKW.Add(MonateRKW[i].DeepCopy());
            copy._MonateRKWSumme = MonateRKWSumme.DeepCopy();

            // The partial-payout results are copied through their own DeepCopy, and a null value
            // here throws.
            copy._TeilauszahlungErgebnisse = TeilauszahlungErgebnisse.DeepCopy();

            return copy;
        }
        #endregion

        #region Eigenschaften Abfindungswerkeingaben
        /// <summary>
        /// Notification follows the same compare-then-notify pattern, and the field starts at
        /// Collapsed.
        /// </summary>
        public eVisibility ZeigeEingabenAbfindung { get { return _ZeigeEingabenAbfindung; } set { if (value != _ZeigeEingabenAbfindung) { _ZeigeEingabenAbfindung = value; OnPropertyChanged("ZeigeEingabenAbfindung"); } } }
        private eVisibility _ZeigeEingabenAbfindung= eVisibility.Collapsed;

        /// <summary>
        /// The value starts at 0. The setter accepts any double, with no range check.
        /// </summary>
        public double AbfindungAnteilFGKV { get { return _AbfindungAnteilFGKV; } set { if (value != _AbfindungAnteilFGKV) { _AbfindungAnteilFGKV = value; OnPropertyChanged("AbfindungAnteilFGKV"); } } }
        private double _AbfindungAnteilFGKV = 0;

        /// <summary>
        /// This member is JsonIgnore, so after deserialization it holds the AlterErgebnis(0,0) from
        /// the initializer. DeepCopy does not replace it, so the copy shares the same AlterErgebnis
        /// object until one side assigns a new one.
        /// </summary>
        [JsonIgnore]
        public AlterErgebnis DauerBetriebszugehoerigkeit { get { return _DauerBetriebszugehoerigkeit; } set { if (value != _DauerBetriebszugehoerigkeit) { _DauerBetriebszugehoerigkeit = value; OnPropertyChanged("DauerBetriebszugehoerigkeit"); } } }
        private AlterErgebnis  _DauerBetriebszugehoerigkeit = new AlterErgebnis(0,0);

        [JsonIgnore]
        public AlterErgebnis AbfindungDauerFGKV { get { return _AbfindungDauerFGKV; } set { if (value != _AbfindungDauerFGKV) { _AbfindungDauerFGKV = value; OnPropertyChanged("AbfindungDauerFGKV"); } } }
        private AlterErgebnis _AbfindungDauerFGKV = new AlterErgebnis(0,0);
        #endregion

        #region neue Einstellungen EBU & LVRV
        /// <summary>
        /// None of the switches in this region notify, and without initializers each starts at the
        /// enum's zero value.
        /// </summary>
        public eVisibility ZeigeEingabenBausparvertrag { get { return _ZeigeEingabenBausparvertrag; } set { _ZeigeEingabenBausparvertrag = value; } }
        private eVisibility _ZeigeEingabenBausparvertrag;

        public eVisibility ZeigeVersorgungswerkeingaben { get { return _ZeigeVersorgungswerkeingaben; } set { _ZeigeVersorgungswerkeingaben = value; } }
        private eVisibility _ZeigeVersorgungswerkeingaben;

        public eVisibility ZeigeRentenSchaetzenDRV { get { return _ZeigeRentenSchaetzenDRV; } set { _ZeigeRentenSchaetzenDRV = value; } }
        private eVisibility _ZeigeRentenSchaetzenDRV;

        public eVisibility ZeigeRentenSchaetzenPension { get { return _ZeigeRentenSchaetzenPension; } set { _ZeigeRentenSchaetzenPension = value; } }
        private eVisibility _ZeigeRentenSchaetzenPension;

        public eVisibility ZeigeRentenSchaetzenSonstige { get { return _ZeigeRentenSchaetzenSonstige; } set { _ZeigeRentenSchaetzenSonstige = value; } }
        private eVisibility _ZeigeRentenSchaetzenSonstige;

        [JsonIgnore]
        public BesteuerungTeilauszahlungErgebnisse TeilauszahlungErgebnisse { get { return _TeilauszahlungErgebnisse; } set { _TeilauszahlungErgebnisse = value; } }
        private BesteuerungTeilauszahlungErgebnisse _TeilauszahlungErgebnisse;
        #endregion

        #region UI Felder Sichtbarkeit
        /// <summary>
        /// Every switch in this region notifies only on change, and most start at Collapsed.
        /// </summary>
        public eVisibility ZeigeZusatzLeistungenEingaben { get { return _ZeigeZusatzLeistungenEingaben; } set { if (value != _ZeigeZusatzLeistungenEingaben) { _ZeigeZusatzLeistungenEingaben = value; OnPropertyChanged("ZeigeZusatzLeistungenEingaben"); } } }
        private eVisibility _ZeigeZusatzLeistungenEingaben = eVisibility.Collapsed;

        public eVisibility ZeigeLeibrentenAuszahlArt { get { return _ZeigeLeibrentenAuszahlArt; } set { if (value != _ZeigeLeibrentenAuszahlArt) { _ZeigeLeibrentenAuszahlArt = value; OnPropertyChanged("ZeigeLeibrentenAuszahlArt"); } } }
        private eVisibility _ZeigeLeibrentenAuszahlArt = eVisibility.Collapsed;

        public eVisibility ZeigeHinweisRiester { get { return _ZeigeHinweisRiester; } set { if (value != _ZeigeHinweisRiester) { _ZeigeHinweisRiester = value; OnPropertyChanged("ZeigeHinweisRiester"); } } }
        private eVisibility _ZeigeHinweisRiester = eVisibility.Collapsed;

        public eVisibility ZeigeBUAngaben { get { return _ZeigeBUAngaben; } set { if (value != _ZeigeBUAngaben) { _ZeigeBUAngaben = value; OnPropertyChanged("ZeigeBUAngaben"); } } }
        private eVisibility _ZeigeBUAngaben = eVisibility.Collapsed;

        public eVisibility ZeigeWeitereAuszahlungen { get { return _ZeigeWeitereAuszahlungen; } set { if (value != _ZeigeWeitereAuszahlungen) { _ZeigeWeitereAuszahlungen = value; OnPropertyChanged("ZeigeWeitereAuszahlungen"); } } }
        /// <summary>
        /// This is the only switch in this region without an initializer, so it starts at the
        /// enum's zero value instead of Collapsed.
        /// </summary>
        private eVisibility _ZeigeWeitereAuszahlungen;

        public eVisibility ZeigeTodesfallAngaben { get { return _ZeigeTodesfallAngaben; } set { if (value != _ZeigeTodesfallAngaben) { _ZeigeTodesfallAngaben = value; OnPropertyChanged("ZeigeTodesfallAngaben"); } } }
        private eVisibility _ZeigeTodesfallAngaben = eVisibility.Collapsed;

        public eVisibility ZeigeZusatzAngaben { get { return _ZeigeZusatzAngaben; } set { if (value != _ZeigeZusatzAngaben) { _ZeigeZusatzAngaben = value; OnPropertyChanged("ZeigeZusatzAngaben"); } } }
        private eVisibility _ZeigeZusatzAngaben = eVisibility.Collapsed;

        public eVisibility ZeigeBUHinweis { get { return _ZeigeBUHinweis; } set { if (value != _ZeigeBUHinweis) { _ZeigeBUHinweis = value; OnPropertyChanged("ZeigeBUHinweis"); } } }
        private eVisibility _ZeigeBUHinweis = eVisibility.Collapsed;

        /// <summary>
        /// This property is read-only with no backing field, so it returns the same fixed text on
        /// every instance. Newtonsoft.Json writes it but cannot set it back on deserialization.
        /// </summary>
        public string HinweisBUBeitrag { get { return "Achtung: Damit der BU-Beitragsanteil steuerlich berücksichtig werden kann, darf er 50% des Gesamtbetrages nicht erreichen! (BMF Schreiben v. 19.09.2013 RZ 18)"; } }

        /// <summary>
        /// This flag starts true, while the other bool members of the class start false.
        /// </summary>
        public bool BetragAuszahlungsphaseEnabled { get { return _BetragAuszahlungsphaseEnabled; } set { if (value != _BetragAuszahlungsphaseEnabled) { _BetragAuszahlungsphaseEnabled = value; OnPropertyChanged("BetragAuszahlungsphaseEnabled"); } } }
        private bool _BetragAuszahlungsphaseEnabled = true;


        #endregion

        #region Versorgungswerk Übergabe
        public eVisibility ZeigeUebergabeAnLVRVCheck { get { return _ZeigeUebergabeAnLVRVCheck; } set { if (value != _ZeigeUebergabeAnLVRVCheck) { _ZeigeUebergabeAnLVRVCheck = value; OnPropertyChanged("ZeigeUebergabeAnLVRVCheck"); } } }
        private eVisibility _ZeigeUebergabeAnLVRVCheck = eVisibility.Collapsed;
        #endregion

        #region öffentliche Eigenschaften aus AVG Vertrag für Binding
        public eVisibility ZeigeSummeEinzahlungen { get { return _ZeigeSummeEinzahlungen; } set { if (value != _ZeigeSummeEinzahlungen) { _ZeigeSummeEinzahlungen = value; OnPropertyChanged("ZeigeSummeEinzahlungen"); } } }
        private eVisibility _ZeigeSummeEinzahlungen = eVisibility.Collapsed;


        /// <summary>
        /// This member is JsonIgnore, so a deserialized instance always starts with the
        /// fpColors.Black value taken by the initializer. DeepCopy replaces it with its own
        /// DeepCopy.
        /// </summary>
        [JsonIgnore]
        public FinanzplanerWPF.Common.Hilfsklassen.fpColor Farbe { get { return _Farbe; } set { if (value != _Farbe) { _Farbe = value; OnPropertyChanged("Farbe"); } } }
        private FinanzplanerWPF.Common.Hilfsklassen.fpColor _Farbe = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Black;


        /// <summary>
        /// The three today-amounts start at 0 and notify only when the value changes.
        /// </summary>
        public double BeitragHeute { get { return _BeitragHeute; } set { if (value != _BeitragHeute) { _BeitragHeute = value; OnPropertyChanged("BeitragHeute"); } } }
        private double _BeitragHeute = 0;

        public double BeitragAGHeute { get { return _BeitragAGHeute; } set { if (value != _BeitragAGHeute) { _BeitragAGHeute = value; OnPropertyChanged("BeitragAGHeute"); } } }
        private double _BeitragAGHeute = 0;

        public double BeitragBUHeute { get { return _BeitragBUHeute; } set { if (value != _BeitragBUHeute) { _BeitragBUHeute = value; OnPropertyChanged("BeitragBUHeute"); } } }
        private double _BeitragBUHeute = 0;

        /// <summary>
        /// The field starts as String.Empty, not null, so bound text shows empty until an error
        /// text is assigned.
        /// </summary>
        public string FehlertextAuszahlungsbeginn { get { return _FehlertextAuszahlungsbeginn; } set { if (value != _FehlertextAuszahlungsbeginn) { _FehlertextAuszahlungsbeginn = value; OnPropertyChanged("FehlertextAuszahlungsbeginn"); } } }
        private string _FehlertextAuszahlungsbeginn = String.Empty;

        public eVisibility ZeigeDepotWert { get { return _ZeigeDepotWert; } set { if (value != _ZeigeDepotWert) { _ZeigeDepotWert = value; OnPropertyChanged("ZeigeDepotWert"); } } }
        private eVisibility _ZeigeDepotWert = eVisibility.Collapsed;

        public eVisibility ZeigeHinterbliebenenVersorgung { get { return _ZeigeHinterbliebenenVersorgung; } set { if (value != _ZeigeHinterbliebenenVersorgung) { _ZeigeHinterbliebenenVersorgung = value; OnPropertyChanged("ZeigeHinterbliebenenVersorgung"); } } }
        private eVisibility _ZeigeHinterbliebenenVersorgung;

        public eVisibility ZeigeEingaben { get { return _ZeigeEingaben; } set { if (value != _ZeigeEingaben) { _ZeigeEingaben = value; OnPropertyChanged("ZeigeEingaben"); } } }
        private eVisibility _ZeigeEingaben = eVisibility.Collapsed;

        public string BeschriftungSteuerpflichtigerAnteil { get { return _BeschriftungSteuerpflichtigerAnteil; } set { if (value != _BeschriftungSteuerpflichtigerAnteil) { _BeschriftungSteuerpflichtigerAnteil = value; OnPropertyChanged("BeschriftungSteuerpflichtigerAnteil"); } } }
        private string _BeschriftungSteuerpflichtigerAnteil = string.Empty;

        public eVisibility ZeigeSteuerpflichtigerAnteil { get { return _ZeigeSteuerpflichtigerAnteil; } set { if (value != _ZeigeSteuerpflichtigerAnteil) { _ZeigeSteuerpflichtigerAnteil = value; OnPropertyChanged("ZeigeSteuerpflichtigerAnteil"); } } }
        private eVisibility _ZeigeSteuerpflichtigerAnteil = eVisibility.Collapsed;

        /// <summary>
        /// This is a public field, not a property. It starts at 100, has no change notification,
        /// and Newtonsoft.Json serializes public fields by default, so it is saved and restored
        /// with the properties.
        /// </summary>
        public double SteuerplichtigerAnteil = 100;

        public eVisibility ZeigeBasisZins { get { return _ZeigeBasisZins; } set { if (value != _ZeigeBasisZins) { _ZeigeBasisZins = value; OnPropertyChanged("ZeigeBasisZins"); } } }
        private eVisibility _ZeigeBasisZins = eVisibility.Collapsed;

        public eVisibility ZeigeFondsart { get { return _ZeigeFondsart; } set { if (value != _ZeigeFondsart) { _ZeigeFondsart = value; OnPropertyChanged("ZeigeFondsart"); } } }
        private eVisibility _ZeigeFondsart = eVisibility.Collapsed;

        [JsonIgnore]
        public FinanzplanerWPF.Common.Hilfsklassen.fpColor SchichtFarbe { get { return _SchichtFarbe; } set { if (value != _SchichtFarbe) { _SchichtFarbe = value; OnPropertyChanged("SchichtFarbe"); } } }
        /// <summary>
        /// This member is JsonIgnore, so every deserialized instance gets this initializer colour
        /// back.
        /// </summary>
        private FinanzplanerWPF.Common.Hilfsklassen.fpColor _SchichtFarbe = new fpColor(255, 162, 0);// gelb / orange

        /// <summary>
        /// These three doubles start at 0.0 and are plain properties that raise no notification.
        /// </summary>
        public double HochrechnungRente { get { return _HochrechnungRente; } set { _HochrechnungRente = value; } }
        private double _HochrechnungRente = 0.0;

        public double HochrechnungRente1 { get { return _HochrechnungRente1; } set { _HochrechnungRente1 = value; } }
        private double _HochrechnungRente1 = 0.0;

        public double HochrechnungRente2 { get { return _HochrechnungRente2; } set { _HochrechnungRente2 = value; } }
        private double _HochrechnungRente2 = 0.0;

        /// <summary>
        /// Hochrechnung is backed by _HochrechnungRKW, and HochrechnungRKW below is backed by
        /// _HochrechnungRKW_KLEIN. They are two separate values, so setting one never changes or
        /// notifies the other. Tell them apart by property name, not by field name.
        /// </summary>
        public double Hochrechnung { get { return _HochrechnungRKW; } set { if (value != _HochrechnungRKW) { _HochrechnungRKW = value; OnPropertyChanged("Hochrechnung"); } } }
        private double _HochrechnungRKW = 0.0;

        public double HochrechnungRKW { get { return _HochrechnungRKW_KLEIN; } set { if (value != _HochrechnungRKW_KLEIN) { _HochrechnungRKW_KLEIN = value; OnPropertyChanged("HochrechnungRKW"); } } }
        private double _HochrechnungRKW_KLEIN = 0.0;

        public string BeschriftungHochrechnung { get { return _BeschriftungHochrechnung; } set { if (value != _BeschriftungHochrechnung) { _BeschriftungHochrechnung = value; OnPropertyChanged("BeschriftungHochrechnung"); } } }
        /// <summary>
        /// The default label is a fixed text that stays until it is assigned. It is not recomputed
        /// from any rate held in this class.
        /// </summary>
        private string _BeschriftungHochrechnung = "Hochrechnung Einzahlungen mit 0,00%";

        public string BeschriftungHochrechnungRKW { get { return _BeschriftungHochrechnungRKW; } set { if (value != _BeschriftungHochrechnungRKW) { _BeschriftungHochrechnungRKW = value; OnPropertyChanged("BeschriftungHochrechnungRKW"); } } }
        private string _BeschriftungHochrechnungRKW = "Hochrechnung Einzahlungen";


        /// <summary>
        /// The value starts at 0.0. Nothing here sums the payments; a caller has to assign the
        /// total.
        /// </summary>
        public double SummeDerEinzahlungen { get { return _SummeDerEinzahlungen; } set { if (value != _SummeDerEinzahlungen) { _SummeDerEinzahlungen = value; OnPropertyChanged("SummeDerEinzahlungen"); } } }
        private double _SummeDerEinzahlungen = 0.0;

        public double Barwert { get { return _Barwert; } set { if (value != _Barwert) { _Barwert = value; OnPropertyChanged("Barwert"); } } }
        private double _Barwert = 0.0;

        public eVisibility ZeigeSteuervorschriftErgebnis { get { return _ZeigeSteuervorschriftErgebnis; } set { if (value != _ZeigeSteuervorschriftErgebnis) { _ZeigeSteuervorschriftErgebnis = value; OnPropertyChanged("ZeigeSteuervorschriftErgebnis"); } } }
        private eVisibility _ZeigeSteuervorschriftErgebnis;

        /// <summary>
        /// Notification fires only when a different list object is assigned. Adding items to the
        /// current list raises nothing, because List&lt;T&gt; has no change events.
        /// </summary>
        public List<string> SteuerartAuszahlung
        {
            get { return _SteuerartAuszahlung; }
            set { if (value != _SteuerartAuszahlung) { _SteuerartAuszahlung = value; OnPropertyChanged("SteuerartAuszahlung"); } }
        }
        private List<string> _SteuerartAuszahlung;

        public eVisibility ZeigeSteuervorschriftEingaben { get { return _ZeigeSteuervorschriftEingaben; } set { if (value != _ZeigeSteuervorschriftEingaben) { _ZeigeSteuervorschriftEingaben = value; OnPropertyChanged("ZeigeSteuervorschriftEingaben"); } } }
        private eVisibility _ZeigeSteuervorschriftEingaben = eVisibility.Collapsed;


        public eVisibility ZeigeAGZuschuss { get { return _ZeigeAGZuschuss; } set { if (value != _ZeigeAGZuschuss) { _ZeigeAGZuschuss = value; OnPropertyChanged("ZeigeAGZuschuss"); } } }
        private eVisibility _ZeigeAGZuschuss = eVisibility.Collapsed;


        public eVisibility ZeigeRentengarantiezeit { get { return _ZeigeRentengarantiezeit; } set { if (value != _ZeigeRentengarantiezeit) { _ZeigeRentengarantiezeit = value; OnPropertyChanged("ZeigeRentengarantiezeit"); } } }
        private eVisibility _ZeigeRentengarantiezeit = eVisibility.Collapsed;

        public eVisibility ZeigeRentenschaetzerAblaufleistug { get { return _ZeigeRentenschaetzerAblaufleistug; } set { if (value != _ZeigeRentenschaetzerAblaufleistug) { _ZeigeRentenschaetzerAblaufleistug = value; OnPropertyChanged("ZeigeRentenschaetzerAblaufleistug"); } } }
        private eVisibility _ZeigeRentenschaetzerAblaufleistug;


        public eVisibility ZeigeRentenschaetzer { get { return _ZeigeRentenschaetzer; } set { if (value != _ZeigeRentenschaetzer) { _ZeigeRentenschaetzer = value; OnPropertyChanged("ZeigeRentenschaetzer"); } } }
        private eVisibility _ZeigeRentenschaetzer;


        /// <summary>
        /// The same reference rule applies here as for SteuerartAuszahlung. The member is also
        /// JsonIgnore, and DeepCopy gives the copy its own list with the same items.
        /// </summary>
        [JsonIgnore]
        public List<eAnlagetyp> Anlagetypen { get { return _Anlagetypen; } set { if (value != _Anlagetypen) { _Anlagetypen = value; OnPropertyChanged("Anlagetypen"); } } }
        private List<eAnlagetyp> _Anlagetypen = new List<eAnlagetyp>();


        /// <summary>
        /// Both Update methods switch on this value, so set it before calling them. It starts at
        /// Schicht1, and changing it later does not rebuild the payment-mode lists by itself.
        /// </summary>
        public eSchicht Schicht
        {
            get { return _Schicht; }
            set
            {
                if (value != _Schicht)
                {
                    _Schicht = value;
                    OnPropertyChanged("Schicht");
                }
            }
        }
        private eSchicht _Schicht = eSchicht.Schicht1;

        public eVisibility ZeigeVersorgungswerkBeitragButton { get { return _ZeigeVersorgungswerkBeitragButton; } set { if (value != _ZeigeVersorgungswerkBeitragButton) { _ZeigeVersorgungswerkBeitragButton = value; OnPropertyChanged("ZeigeVersorgungswerkBeitragButton"); } } }
        private eVisibility _ZeigeVersorgungswerkBeitragButton = eVisibility.Collapsed;


        /// <summary>
        /// The three switches here notify only on change and start at Collapsed.
        /// </summary>
        public eVisibility RentenwerteButtonVisibility { get { return _RentenwerteButtonVisibility; } set { if (value != _RentenwerteButtonVisibility) { _RentenwerteButtonVisibility = value; OnPropertyChanged("RentenwerteButtonVisibility"); } } }
        private eVisibility _RentenwerteButtonVisibility = eVisibility.Collapsed;


        public eVisibility RueckkaufswertVisibility { get { return _RueckkaufswertVisibility; } set { if (value != _RueckkaufswertVisibility) { _RueckkaufswertVisibility = value; OnPropertyChanged("RueckkaufswertVisibility"); } } }
        private eVisibility _RueckkaufswertVisibility = eVisibility.Collapsed;


        public eVisibility HochrechnungRKWVisibility { get { return _HochrechnungRKWVisibility; } set { if (value != _HochrechnungRKWVisibility) { _HochrechnungRKWVisibility = value; OnPropertyChanged("HochrechnungRKWVisibility"); } } }
        private eVisibility _HochrechnungRKWVisibility = eVisibility.Collapsed;


        public eVisibility ZeigeRenditeAuszahlungsPhase { get { return _ZeigeRenditeAuszahlungsPhase; } set { if (value != _ZeigeRenditeAuszahlungsPhase) { _ZeigeRenditeAuszahlungsPhase = value; OnPropertyChanged("ZeigeRenditeAuszahlungsPhase"); } } }
        private eVisibility _ZeigeRenditeAuszahlungsPhase = eVisibility.Collapsed;

        public DateTime ZahlungsbeginnEinzahlungsphase { get { return _ZahlungsbeginnEinzahlungsphase; } set { if (value != _ZahlungsbeginnEinzahlungsphase) { _ZahlungsbeginnEinzahlungsphase = value; OnPropertyChanged("ZahlungsbeginnEinzahlungsphase"); } } }
        /// <summary>
        /// Without an initializer, the date starts at default(DateTime), which is
        /// DateTime.MinValue, until it is assigned.
        /// </summary>
        private DateTime _ZahlungsbeginnEinzahlungsphase;

        public DateTime ZahlungsendeEinzahlungsphase { get { return _ZahlungsendeEinzahlungsphase; } set { if (value != _ZahlungsendeEinzahlungsphase) { _ZahlungsendeEinzahlungsphase = value; OnPropertyChanged("ZahlungsendeEinzahlungsphase"); } } }
        private DateTime _ZahlungsendeEinzahlungsphase;


        /// <summary>
        /// The setter accepts any int, including zero and negative values, and notifies only on
        /// change.
        /// </summary>
        public int Aufschub_in_Jahren
        {
            get { return _Aufschub_in_Jahren; }
            set
            {
                if (_Aufschub_in_Jahren != value)
                {
                    _Aufschub_in_Jahren = value;
                    OnPropertyChanged("Aufschub_in_Jahren");
                }
            }
        }
        private int _Aufschub_in_Jahren = 0;

        /// <summary>
        /// The value starts at 0.0 and follows the same compare-then-notify rule.
        /// </summary>
        public double Barwert_Bei_Rentenbeginn
        {
            get { return _Barwert_Bei_Rentenbeginn; }
            set
            {
                if (_Barwert_Bei_Rentenbeginn != value)
                {
                    _Barwert_Bei_Rentenbeginn = value;
                    OnPropertyChanged("Barwert_Bei_Rentenbeginn");
                }
            }
        }
        private double _Barwert_Bei_Rentenbeginn = 0.0;

        /// <summary>
        /// Like Aufschub_in_Jahren, this accepts any int and starts at 0.
        /// </summary>
        public int Bezugsdauer_in_Jahren
        {
            get { return _Bezugsdauer_in_Jahren; }
            set
            {
                if (_Bezugsdauer_in_Jahren != value)
                {
                    _Bezugsdauer_in_Jahren = value;
                    OnPropertyChanged("Bezugsdauer_in_Jahren");
                }
            }
        }
        private int _Bezugsdauer_in_Jahren = 0;

        /// <summary>
        /// The flag starts false, so it reads as disabled until a caller sets it true.
        /// </summary>
        public bool EditingEnabled { get { return _EditingEnabled; } set { if (_EditingEnabled != value) { _EditingEnabled = value; this.OnPropertyChanged("EditingEnabled"); } } }
        private bool _EditingEnabled;

        
        /// <summary>
        /// The constructor assigns the default label, and later assignments are not announced to
        /// bindings.
        /// </summary>
        public string BeschriftungGesellschaft { get { return _BeschriftungGesellschaft; } set { _BeschriftungGesellschaft = value; } }
        private string _BeschriftungGesellschaft;

        public string BeschriftungVertragsnummer { get { return _BeschriftungVertragsnummer; } set { _BeschriftungVertragsnummer = value; } }
        private string _BeschriftungVertragsnummer;

        /// <summary>
        /// Beschriftung and BeschriftungOhneGesellschaft are stored separately, and nothing in this
        /// class derives one from the other. Both start as empty strings.
        /// </summary>
        public string Beschriftung { get { return _Beschriftung; } set { if (_Beschriftung != value) { _Beschriftung = value; OnPropertyChanged("Beschriftung"); } } }
        private string _Beschriftung = string.Empty;

        public string BeschriftungOhneGesellschaft { get { return _BeschriftungOhneGesellschaft; } set { if (_BeschriftungOhneGesellschaft != value) { _BeschriftungOhneGesellschaft = value; OnPropertyChanged("BeschriftungOhneGesellschaft"); } } }
        private string _BeschriftungOhneGesellschaft = string.Empty;

        /// <summary>
        /// This switch has no initializer, so it starts at the enum's zero value.
        /// </summary>
        public eVisibility EinzahlungVisible { get { return _EinzahlungVisible; } set { if (_EinzahlungVisible != value) { _EinzahlungVisible = value; OnPropertyChanged("EinzahlungVisible"); } } }
        private eVisibility _EinzahlungVisible;


        /// <summary>
        /// UpdateZahlungsweisenAuszahlung rebuilds this list. Since the setter compares references,
        /// assigning a new list always notifies, while changing the items of the current list does
        /// not.
        /// </summary>
        public System.Collections.Generic.List<string> ZahlungsweisenAuszahlung
        {
            get { return _ZahlungsweisenAuszahlung; }
            set
            {
                if (value != _ZahlungsweisenAuszahlung)
                {
                    _ZahlungsweisenAuszahlung = value;
                    OnPropertyChanged("ZahlungsweisenAuszahlung");
                }
            }
        }
        private System.Collections.Generic.List<string> _ZahlungsweisenAuszahlung = new System.Collections.Generic.List<string>();


        /// <summary>
        /// UpdateZahlungsweisenEinzahlung fills this list, under the same reference-based
        /// notification rule as ZahlungsweisenAuszahlung.
        /// </summary>
        public System.Collections.Generic.List<string> ZahlungsweisenEinzahlung
        {
            get { return _ZahlungsweisenEinzahlung; }
            set
            {
                if (value != _ZahlungsweisenEinzahlung)
                {
                    _ZahlungsweisenEinzahlung = value;
                    OnPropertyChanged("ZahlungsweisenEinzahlung");
                }
            }
        }
        private System.Collections.Generic.List<string> _ZahlungsweisenEinzahlung = new System.Collections.Generic.List<string>();

        /// <summary>
        /// These are auto-properties without notification. ZeigeHilfeTextSteuern starts at the
        /// enum's zero value, and HilfeTextSteuern starts as null.
        /// </summary>
        public string HilfeTextSteuern {get; set;}
        public eVisibility ZeigeHilfeTextSteuern {get; set;}


        /// <summary>
        /// The field starts as string.Empty. Assigning null counts as a change and notifies.
        /// </summary>
        public string Steuervorschrift
        {
            get { return _Steuervorschrift; }
            set
            {
                if (value != _Steuervorschrift)
                {
                    _Steuervorschrift = value;
                    OnPropertyChanged("Steuervorschrift");
                }
            }
        }
        private string _Steuervorschrift = string.Empty;
        #endregion

        #region Methoden
        /// <summary>
        /// The method picks the payout modes from Schicht first and vorsorgeart second, and
        /// vorsorgeart only matters under Schicht2 and Schicht3. Each branch assigns through the
        /// property, so a newly built list raises PropertyChanged. For example, Schicht2 with
        /// UKasse gives three entries, Einmal, Jahr and Monat, in that order, each turned into its
        /// string by ZahlungsweiseConverter.Convert. Any other vorsorgeart under Schicht2 gives
        /// just Einmal and Monat.
        /// </summary>
        public void UpdateZahlungsweisenAuszahlung(eVorsorgeart vorsorgeart)
        {
            switch (Schicht)
            {
                // Schicht1 ignores vorsorgeart and always offers the same four periodic modes,
                // with monthly first.
                case eSchicht.Schicht1:
                    ZahlungsweisenAuszahlung = new List<string>() { ZahlungsweiseConverter.Convert(eZahlungsweise.Monat), ZahlungsweiseConverter.Convert(eZahlungsweise.Quartal), ZahlungsweiseConverter.Convert(eZahlungsweise.Halbjahr), ZahlungsweiseConverter.Convert(eZahlungsweise.Jahr)};
                    break;
                case eSchicht.Schicht2:
                    switch (vorsorgeart)
                    {
                        case eVorsorgeart.Pensionszusage:
                        case eVorsorgeart.UKasse:
                        case eVorsorgeart.FirmenrenteAbeitgeberfinanziert:
                            ZahlungsweisenAuszahlung = new List<string>() { ZahlungsweiseConverter.Convert(eZahlungsweise.Einmal), ZahlungsweiseConverter.Convert(eZahlungsweise.Jahr), ZahlungsweiseConverter.Convert(eZahlungsweise.Monat) };
                            break;
                        default:
                            ZahlungsweisenAuszahlung = new List<string>() { ZahlungsweiseConverter.Convert(eZahlungsweise.Einmal), ZahlungsweiseConverter.Convert(eZahlungsweise.Monat) };
                            break;
                    }
                    break;
                // Only the two private Rentenversicherung kinds get the four explicit modes here.
                // Every other vorsorgeart takes EnumItemsMonatlich.
                case eSchicht.Schicht3:
                    switch (vorsorgeart)
                    {
                        case eVorsorgeart.PrivateRentenversicherungFondsgebunden:
                        case eVorsorgeart.PrivateRentenversicherung:
                            ZahlungsweisenAuszahlung = new List<string>() { ZahlungsweiseConverter.Convert(eZahlungsweise.Monat), ZahlungsweiseConverter.Convert(eZahlungsweise.Quartal), ZahlungsweiseConverter.Convert(eZahlungsweise.Halbjahr), ZahlungsweiseConverter.Convert(eZahlungsweise.Jahr) };
                            break;
                        default:
                            ZahlungsweisenAuszahlung = ZahlungsweiseConverter.EnumItemsMonatlich;
                            break;
                    }
                    break;
                // Any Schicht value not listed above falls back to EnumItemsMonatlich, the same
                // list as the Schicht3 default.
                default:
                    ZahlungsweisenAuszahlung = ZahlungsweiseConverter.EnumItemsMonatlich;
                    break;
            }
        }

        /// <summary>
        /// This has the same structure as the payout method, but it builds the payment-in list, and
        /// it does not touch ZahlungsweisenAuszahlung. Code that changes Schicht or vorsorgeart has
        /// to call both methods to keep both lists current. For example, Schicht1 with
        /// BerufsstaendigeVersorgung yields a one-item list holding only the converted Monat value,
        /// so a picker bound to it offers a single choice.
        /// </summary>
        public void UpdateZahlungsweisenEinzahlung(eVorsorgeart vorsorgeart)
        {
            switch (Schicht)
            {
                case eSchicht.Schicht1:
                    switch (vorsorgeart)
                    {
                        case eVorsorgeart.BerufsstaendigeVersorgung:
                        case eVorsorgeart.LandwirtschaftlicheAlterskasse:
                        case eVorsorgeart.Kuenstlersozialkasse:
                            ZahlungsweisenEinzahlung = new List<string>() { ZahlungsweiseConverter.Convert(eZahlungsweise.Monat) };
                            break;
                        // Under Schicht1, BasisRente gets EnumItemsMonatlich, while every Schicht1
                        // kind not named here gets EnumItemsIphone.
                        case eVorsorgeart.BasisRente:
                            ZahlungsweisenEinzahlung = ZahlungsweiseConverter.EnumItemsMonatlich;
                            break;
                        default:
                            ZahlungsweisenEinzahlung = ZahlungsweiseConverter.EnumItemsIphone;
                            break;
                    }
                    break;
                case eSchicht.Schicht2:
                    switch (vorsorgeart)
                    {
                        case eVorsorgeart.PrivateRenteUfa:
                        case eVorsorgeart.PrivateRenteGF:
                        case eVorsorgeart.PrivateRenteNonUfa:
                            // Order here runs from Jahr down to Monat and then Beitragsfrei, which
                            // is the reverse of the monthly-first payout order. A list shows its
                            // items in this order.
                            ZahlungsweisenEinzahlung = new List<string>() { ZahlungsweiseConverter.Convert(eZahlungsweise.Jahr), ZahlungsweiseConverter.Convert(eZahlungsweise.Halbjahr), ZahlungsweiseConverter.Convert(eZahlungsweise.Quartal), ZahlungsweiseConverter.Convert(eZahlungsweise.Monat), ZahlungsweiseConverter.Convert(eZahlungsweise.Beitragsfrei) };
                            break;
                        default:
                            ZahlungsweisenEinzahlung = ZahlungsweiseConverter.EnumItemsIphone;
                            break;
                    }
                    break;
                case eSchicht.Schicht3:
                    // Schicht3 ignores vorsorgeart for payments in and always takes
                    // EnumItemsMonatlich.
                    ZahlungsweisenEinzahlung = ZahlungsweiseConverter.EnumItemsMonatlich;
                    break;
                // For a Schicht value not listed above, the choice depends on the vorsorgeart
                // argument through VorsorgeartConverter.isGeldanlage, not on this instance's
                // isGeldanlage property.
                default:
                    if (VorsorgeartConverter.isGeldanlage(vorsorgeart))
                        ZahlungsweisenEinzahlung = ZahlungsweiseConverter.EnumItemsMonatlich;
                    else
                        ZahlungsweisenEinzahlung = ZahlungsweiseConverter.EnumItemsIphone;
                    break;
            }
        }
        #endregion
    }
}
