/*
 * Builds the choices for one financing-purpose entry of a financial analysis from a case (Fall),
 * and decides which selection fields the view shows. Update(fall) fills the list of offered topics
 * and one candidate list per topic: persons, owned properties, replacement investments or other
 * goals. It then calls UpdateVisibilitis. That method hands the list matching the selected
 * Finanzthema to the Ergebnisse object and sets its visibility flags. Setting Finanzthema to a
 * different value reruns UpdateVisibilitis. Ergebnisse raises PropertyChanged on every set, so the
 * bound view refreshes, while ComboBoxListEintrag only carries a name and FP24ID per list item.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Finanzplaner
{
    /// <summary>
    /// Wrapper-Klasse für Finanzanalyse_Normverwendungszweck. Wird für die Anbindung an die View benötigt.
    /// </summary>
    public class FinanzAnalyseNormverwendungszweck : ViewModelBase
    {
        /// <summary>
        /// Candidate persons per topic, filled by Update. UpdateVisibilitis passes the list
        /// instance itself, not a copy, to Ergebnisse.EnumItemsPersonen, so later Clear/Add calls
        /// in Update change what the view holds.
        /// </summary>
        private List<FallErgebnissePersonenListeEintrag> _ListePersonenAltersvorsorge;
        private List<FallErgebnissePersonenListeEintrag> _ListePersonenBedarfUndLiquiditaet;
        private List<FallErgebnissePersonenListeEintrag> _ListePersonenTodesfall;
        private List<FallErgebnissePersonenListeEintrag> _ListePersonenAusbildungsfinanzierung;
        private List<FallErgebnissePersonenListeEintrag> _ListePersonenUnfall;
        /// <summary>
        /// Selectable properties and goals, filled by Update with a display name and the FP24ID of
        /// the referenced object. ID and ExternalID stay unset.
        /// </summary>
        private List<ComboBoxListEintrag> _ListeImmobilien;
        private List<ComboBoxListEintrag> _ListeErsatzinvestitionen;
        private List<ComboBoxListEintrag> _ListeSparziele;

        /// <summary>
        /// Object the view binds to. UpdateVisibilitis and Update write their lists and visibility
        /// flags into it.
        /// </summary>
        private FinanzAnalyseNormverwendungszweckErgebnisse _Ergebnisse;
        /// <summary>
        /// Starts at the enum's zero value, which UpdateVisibilitis treats as "show no selection
        /// field".
        /// </summary>
        private eVerwendungszweckNorm _Finanzthema;
        private eZuordnung _Zuordnung = eZuordnung.keine;
        private double _Wert;
        private string _Beschreibung = "";
        /// <summary>
        /// Reference fields start at -1 and the empty string until a setter or DepCopy assigns
        /// them. DepCopy copies them, but Update and UpdateVisibilitis never read them.
        /// </summary>
        private int _SparzielID = -1;
        private string _SparzielFP24ID = string.Empty;
        private int _ImmobilienID = -1;
        private string _ImmobilienFP24ID = string.Empty;
        /// <summary>
        /// Konstruktor der Finanzanalyse_Normverwendungszweck 
        /// </summary>
        public FinanzAnalyseNormverwendungszweck()
        {
            // All lists are created empty, so UpdateVisibilitis can hand them to Ergebnisse, and
            // Update can Clear and Add, even before the first Update.
            _ListePersonenAltersvorsorge = new List<FallErgebnissePersonenListeEintrag>();
            _ListePersonenBedarfUndLiquiditaet = new List<FallErgebnissePersonenListeEintrag>();
            _ListePersonenTodesfall = new List<FallErgebnissePersonenListeEintrag>();
            _ListePersonenAusbildungsfinanzierung = new List<FallErgebnissePersonenListeEintrag>();
            _ListePersonenUnfall = new List<FallErgebnissePersonenListeEintrag>();
            _ListeImmobilien = new List<ComboBoxListEintrag>();
            _ListeErsatzinvestitionen = new List<ComboBoxListEintrag>();
            _ListeSparziele = new List<ComboBoxListEintrag>();

            // A fresh result object starts with the person, property and goal fields collapsed.
            _Ergebnisse = new FinanzAnalyseNormverwendungszweckErgebnisse();
        }

        /// <summary>
        /// Liste der Personen in Altersvorsorge-Fällen
        /// </summary>
        private List<FallErgebnissePersonenListeEintrag> ListePersonenAltersvorsorge { get => _ListePersonenAltersvorsorge; set => _ListePersonenAltersvorsorge = value; }
        /// <summary>
        /// Liste der Personen in Fällen aus dem Bereich Bedarf und Liquidität
        /// </summary>
        private List<FallErgebnissePersonenListeEintrag> ListePersonenBedarfUndLiquiditaet { get => _ListePersonenBedarfUndLiquiditaet; set => _ListePersonenBedarfUndLiquiditaet = value; }
        /// <summary>
        /// Liste der Personen in Todesfall-Fällen
        /// </summary>
        private List<FallErgebnissePersonenListeEintrag> ListePersonenTodesfall { get => _ListePersonenTodesfall; set => _ListePersonenTodesfall = value; }
        /// <summary>
        /// Liste der Personen in Fällen der Ausbildungsfinanzierung
        /// </summary>
        private List<FallErgebnissePersonenListeEintrag> ListePersonenAusbildungsfinanzierung { get => _ListePersonenAusbildungsfinanzierung; set => _ListePersonenAusbildungsfinanzierung = value; }
        /// <summary>
        /// Liste der Personen in Fällen bezüglich im Unfall-Fällen
        /// </summary>
        private List<FallErgebnissePersonenListeEintrag> ListePersonenUnfall { get => _ListePersonenUnfall; set => _ListePersonenUnfall = value; }
        /// <summary>
        /// Liste der Immobilien
        /// </summary>
        private List<ComboBoxListEintrag> ListeImmobilien { get => _ListeImmobilien; set => _ListeImmobilien = value; }
        /// <summary>
        /// Liste der Ersatzinvestitionen
        /// </summary>
        private List<ComboBoxListEintrag> ListeErsatzinvestitionen { get => _ListeErsatzinvestitionen; set => _ListeErsatzinvestitionen = value; }
        /// <summary>
        /// Liste der Sparziele
        /// </summary>
        private List<ComboBoxListEintrag> ListeSparziele { get => _ListeSparziele; set => _ListeSparziele = value; }
        /// <summary>
        /// Ergebnisse dieses Normverwendungszweckes
        /// </summary>
        public FinanzAnalyseNormverwendungszweckErgebnisse Ergebnisse { get { return _Ergebnisse; } set { _Ergebnisse = value; } }

        /// <summary>
        /// Updatefunktion für Normverwendungszweck
        /// </summary>
        /// <param name="fall">Fall mit Daten zum Update</param>
        public void Update(Fall fall)
        {
            // Offered topics are collected in this fixed order, which is the order the view's list
            // receives. The keiner entry is always first and Sonstiges always last.
            var sOptions = new List<string>();
            sOptions.Add(VerwendungszweckNormConverter.Convert(eVerwendungszweckNorm.keiner));

            // Death-related losses are offered only with two persons or at least one active child.
            // Example: a single customer with one active child gets this topic with the entries
            // keine and Kunde.
            if(fall.AnzahlPersonen == 2 || fall.Kinder.AnzahlAktiveKinder > 0)
            {
                sOptions.Add(VerwendungszweckNormConverter.Convert(eVerwendungszweckNorm.Todesfallbedingte_finazielle_Einbussen));
                // Cleared before refilling so repeated Update calls do not duplicate entries. The
                // list is cleared only when this topic is offered.
                ListePersonenTodesfall.Clear();
                ListePersonenTodesfall.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.keine, fall));
                ListePersonenTodesfall.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Kunde, fall));

                // The partner entry exists only in two-person cases. The same pattern repeats for
                // every person list below.
                if (fall.AnzahlPersonen == 2)
                {
                    ListePersonenTodesfall.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Partner, fall));
                }
            }
            // The liquidity reserve and retirement topics are offered in every case, each with
            // keine, Kunde and, for two persons, Partner.
            sOptions.Add(VerwendungszweckNormConverter.Convert(eVerwendungszweckNorm.Liquiditaetsreserve));
            ListePersonenBedarfUndLiquiditaet.Clear();
            ListePersonenBedarfUndLiquiditaet.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.keine, fall));
            ListePersonenBedarfUndLiquiditaet.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Kunde, fall));
            if (fall.AnzahlPersonen == 2)
            {
                ListePersonenBedarfUndLiquiditaet.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Partner, fall));
            }
            sOptions.Add(VerwendungszweckNormConverter.Convert(eVerwendungszweckNorm.Altersvorsorge));
            ListePersonenAltersvorsorge.Clear();
            ListePersonenAltersvorsorge.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.keine, fall));
            ListePersonenAltersvorsorge.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Kunde, fall));
            if (fall.AnzahlPersonen == 2)
            {
                ListePersonenAltersvorsorge.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Partner, fall));
            }

            // Stops at the first active property held as Eigentum, because one is enough to offer
            // the maintenance topic.
            bool HasEigentum = false;
            foreach (Immobilie imm in fall.Immobilien.Liste)
            {
                if (imm.Aktiv && imm.Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum)
                {
                    HasEigentum = true;
                    break;
                }
            }
            // Maintenance is offered only when such a property exists. Each entry is named by its
            // object type, so two houses share one Name, and only ToString's appended FP24ID tells
            // them apart.
            if (HasEigentum)
            {
                sOptions.Add(VerwendungszweckNormConverter.Convert(eVerwendungszweckNorm.Instandhaltung));
                ListeImmobilien.Clear();
                foreach (Immobilie immo in fall.Immobilien.Liste)
                {
                    if (immo.Aktiv && immo.Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum)
                    {
                        ListeImmobilien.Add(new ComboBoxListEintrag() { Name = ImmobilieObjektartConverter.Convert(immo.Objektart), FP24ID = immo.FP24ID });
                    }
                }
            }
            // Uncovered follow-up costs are offered in every case. Its person list also gets one
            // entry per active child after keine, Kunde and Partner.
            sOptions.Add(VerwendungszweckNormConverter.Convert(eVerwendungszweckNorm.Nicht_gedeckte_Folgekosten));
            ListePersonenUnfall.Clear();
            ListePersonenUnfall.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.keine, fall));
            ListePersonenUnfall.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Kunde, fall));
            if (fall.AnzahlPersonen == 2)
            {
                ListePersonenUnfall.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.Partner, fall));
            }
            // Counts only active children, post-incremented. Example: children inactive, active,
            // active become "(Kind1)" and "(Kind2)".
            int kindNr = 1;
            foreach (Kind kind in fall.Kinder.Liste)
            {
                if (kind.Aktiv)
                {
                    // The child's Zuordnung is resolved from its FP24ID through
                    // ZuordnungsConverter, not from its position in the list.
                    ListePersonenUnfall.Add(new FallErgebnissePersonenListeEintrag() { Name = kind.Ergebnisse.VollerName + " (Kind" + kindNr++ + ")", FP24PersonenID = kind.FP24ID, Zuordnung = ZuordnungsConverter.GetKindZuordnungFromFP24ID(fall, kind.FP24ID) });
                }
            }
            // Education capital is offered only if an active child is under 18. That list has
            // keine followed by just those minors.
            if (fall.Kinder.Liste.Any(p => p.Aktiv && p.Ergebnisse.Alter.Jahre < 18))
            {
                sOptions.Add(VerwendungszweckNormConverter.Convert(eVerwendungszweckNorm.Kapital_fuer_Ausbildung_der_Kinder));
                ListePersonenAusbildungsfinanzierung.Clear();
                ListePersonenAusbildungsfinanzierung.Add(new FallErgebnissePersonenListeEintrag(eZuordnung.keine, fall));

                // Numbering here restarts at 0 with pre-increment and skips adult children.
                // Example: active children aged 20 and 10 appear as Kind1 and Kind2 in the
                // accident list, but the 10-year-old is Kind1 here.
                int kind = 0;
                foreach (Kind k in fall.Kinder.Liste)
                {
                    if (k.Aktiv)
                    {
                        if (k.Ergebnisse.Alter.Jahre < 18)
                        {
                            ListePersonenAusbildungsfinanzierung.Add(new FallErgebnissePersonenListeEintrag() { Name = (k.Ergebnisse.VollerName + " (Kind" + ++kind + ")"), Zuordnung = ZuordnungsConverter.GetKindZuordnungFromFP24ID(fall, k.FP24ID), FP24PersonenID = k.FP24ID });
                        }
                    }
                }
            }
            // Use the names as they stand. sparzielePossible becomes true for active goals flagged
            // Ersatzinvestition and drives the Ersatzinvestition topic. ersatzInv becomes true for
            // active goals without that flag and drives weitere_Individuelle_Ziele.
            bool sparzielePossible = fall.Ziele.Liste.Any(p => p.Aktiv && p.Ersatzinvestition);
            bool ersatzInv = fall.Ziele.Liste.Any(p => p.Aktiv && !p.Ersatzinvestition);
            // An active owned vehicle that needs replacement also makes the replacement-investment
            // topic available, even with no matching goal.
            foreach (VermoegensWert verm in fall.Vermoegenswerte.Liste)
            {
                if (verm.Aktiv && verm.isFahrzeugImEigentum() && verm.ErsatzinvestitionNotwendig)
                {
                    sparzielePossible = true;
                }
            }
            // The replacement list holds flagged goals first, then vehicles needing replacement,
            // all taking Beschreibung as the display name.
            if (sparzielePossible)
            {
                sOptions.Add(VerwendungszweckNormConverter.Convert(eVerwendungszweckNorm.Ersatzinvestition));
                ListeErsatzinvestitionen.Clear();
                foreach (Ziel ziel in fall.Ziele.Liste)
                {
                    if (ziel.Aktiv && ziel.Ersatzinvestition)
                    {
                        ListeErsatzinvestitionen.Add(new ComboBoxListEintrag() { FP24ID = ziel.FP24ID, Name = ziel.Beschreibung });
                    }
                }
                foreach (VermoegensWert verm in fall.Vermoegenswerte.Liste)
                {
                    if (verm.Aktiv)
                    {
                        if (verm.isFahrzeugImEigentum())
                        {
                            if (verm.ErsatzinvestitionNotwendig)
                            {
                                ListeErsatzinvestitionen.Add(new ComboBoxListEintrag() { FP24ID = verm.FP24ID, Name = verm.Beschreibung });
                            }
                        }
                    }
                }
            }
            // Lists every active goal not flagged as a replacement investment.
            if (ersatzInv)
            {
                sOptions.Add(VerwendungszweckNormConverter.Convert(eVerwendungszweckNorm.weitere_Individuelle_Ziele));
                ListeSparziele.Clear();
                foreach (Ziel sz in fall.Ziele.Liste)
                {
                    if (sz.Aktiv && !sz.Ersatzinvestition)
                    {
                        ListeSparziele.Add(new ComboBoxListEintrag() { FP24ID = sz.FP24ID, Name = sz.Beschreibung });
                    }
                }
            }
            // Buying owner-occupied property is offered only if the living situation asks for
            // ownership. No selection list belongs to this topic.
            if (fall.Wohnsituation.EigentumGewuenscht)
            {
                sOptions.Add(VerwendungszweckNormConverter.Convert(eVerwendungszweckNorm.Erwerb_von_selbstgenutztem_Wohneigentum));
            }
            // Assigning the new list replaces the previous one in Ergebnisse and raises
            // PropertyChanged for it.
            sOptions.Add(VerwendungszweckNormConverter.Convert(eVerwendungszweckNorm.Sonstiges));
            Ergebnisse.EnumItemsFinanzThema = sOptions;
            // Rerun after the lists were rebuilt. Its setters raise PropertyChanged even when the
            // same list instance is assigned again, so the view refreshes the current topic's
            // list.
            UpdateVisibilitis();
        }

        public FinanzAnalyseNormverwendungszweck DepCopy()
        {
            // Copies the selection fields and the euro amount. The copy starts with empty lists
            // and a fresh Ergebnisse, so Update must run on it before its choices can be shown.
            FinanzAnalyseNormverwendungszweck p = new FinanzAnalyseNormverwendungszweck();
            // Private fields are written directly, so the copy raises no PropertyChanged and does
            // not run UpdateVisibilitis.
            p._Finanzthema = this._Finanzthema;
            p._Zuordnung = this._Zuordnung;
            p._SparzielID = this._SparzielID;
            p._ImmobilienID = this._ImmobilienID;
            p._SparzielFP24ID = this._SparzielFP24ID;
            p._ImmobilienFP24ID = this._ImmobilienFP24ID;
            p._Beschreibung = this._Beschreibung;
            p._Wert = this._Wert;
            return p;
        }

        /// <summary>
        /// Updatefunktion für Konstellation der ausgewählten Werte
        /// </summary>
        public void UpdateVisibilitis()
        {
            // The description field is hidden first, and only the Sonstiges branch shows it again.
            Ergebnisse.ZeigeBeschreibung = eVisibility.Collapsed;
            // A topic value matched by none of these branches leaves the three other flags and
            // lists as they were.
            if (this._Finanzthema == 0)
            {
                SetUIWerte(eVisibility.Collapsed, eVisibility.Collapsed, eVisibility.Collapsed);
            }
            else if (this._Finanzthema == eVerwendungszweckNorm.Altersvorsorge)
            {
                SetUIWerte(eVisibility.Visible, eVisibility.Collapsed, eVisibility.Collapsed);
                // Each person-based topic shows only the person field and binds its own list
                // instance.
                Ergebnisse.EnumItemsPersonen = ListePersonenAltersvorsorge;
            }
            else if (this._Finanzthema == eVerwendungszweckNorm.Todesfallbedingte_finazielle_Einbussen)
            {
                SetUIWerte(eVisibility.Visible, eVisibility.Collapsed, eVisibility.Collapsed);
                Ergebnisse.EnumItemsPersonen = ListePersonenTodesfall;
            }
            else if (this._Finanzthema == eVerwendungszweckNorm.Liquiditaetsreserve)
            {
                SetUIWerte(eVisibility.Visible, eVisibility.Collapsed, eVisibility.Collapsed);
                Ergebnisse.EnumItemsPersonen = ListePersonenBedarfUndLiquiditaet;
            }
            else if (this._Finanzthema == eVerwendungszweckNorm.Kapital_fuer_Ausbildung_der_Kinder)
            {
                SetUIWerte(eVisibility.Visible, eVisibility.Collapsed, eVisibility.Collapsed);
                Ergebnisse.EnumItemsPersonen = ListePersonenAusbildungsfinanzierung;
            }
            else if (this._Finanzthema == eVerwendungszweckNorm.Nicht_gedeckte_Folgekosten)
            {
                SetUIWerte(eVisibility.Visible, eVisibility.Collapsed, eVisibility.Collapsed);
                Ergebnisse.EnumItemsPersonen = ListePersonenUnfall;
            }
            else if (this._Finanzthema == eVerwendungszweckNorm.Instandhaltung)
            {
                // Maintenance shows only the property selection, filled with the owned properties.
                SetUIWerte(eVisibility.Collapsed, eVisibility.Visible, eVisibility.Collapsed);
                Ergebnisse.EnumItemsImmobilien = ListeImmobilien;
            }
            else if (this._Finanzthema == eVerwendungszweckNorm.Ersatzinvestition)
            {
                // Replacement investments and other individual goals share the Sparziel field and
                // differ only in the list bound to it.
                SetUIWerte(eVisibility.Collapsed, eVisibility.Collapsed, eVisibility.Visible);
                Ergebnisse.EnumItemsSparziele = ListeErsatzinvestitionen;
            }
            else if (this._Finanzthema == eVerwendungszweckNorm.weitere_Individuelle_Ziele)
            {
                SetUIWerte(eVisibility.Collapsed, eVisibility.Collapsed, eVisibility.Visible);
                Ergebnisse.EnumItemsSparziele = ListeSparziele;
            }
            else if (this._Finanzthema == eVerwendungszweckNorm.Erwerb_von_selbstgenutztem_Wohneigentum)
            {
                // Buying property needs no selection, so all three fields are hidden, as with a
                // topic value of 0.
                Ergebnisse.ZeigeImmobilienAuswahl = eVisibility.Collapsed;
                Ergebnisse.ZeigePerson = eVisibility.Collapsed;
                Ergebnisse.ZeigeSparziel = eVisibility.Collapsed;
            }
            else if (this._Finanzthema == eVerwendungszweckNorm.Sonstiges)
            {
                // Sonstiges hides the three selection fields and shows only the free-text
                // description.
                Ergebnisse.ZeigeImmobilienAuswahl = eVisibility.Collapsed;
                Ergebnisse.ZeigePerson = eVisibility.Collapsed;
                Ergebnisse.ZeigeSparziel = eVisibility.Collapsed;
                Ergebnisse.ZeigeBeschreibung = eVisibility.Visible;
            }
        }

        /// <summary>
        /// Wert des Verwendungszwecks
        /// </summary>
        [XMLParser(0, 1, "")]
        public eVerwendungszweckNorm Finanzthema { get => this._Finanzthema; set { if (value != _Finanzthema) { _Finanzthema = value; this.OnPropertyChanged("Finanzthema"); this.UpdateVisibilitis(); } } }
        /// <summary>
        /// Wert der Zuordnung
        /// </summary>
        [XMLParser(0, 1, "")]
        public eZuordnung Zuordnung { get => this._Zuordnung; set { if (value != _Zuordnung) { _Zuordnung = value; this.OnPropertyChanged("Zuordnung"); } } }
        /// <summary>
        /// Wert der Beschreibung wenn sonstiger Verwendungszweck
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Beschreibung { get => this._Beschreibung; set { if (value != _Beschreibung) { _Beschreibung = value; this.OnPropertyChanged("Beschreibung"); } } }

        /// <summary>
        /// Id der referenzierten Zielobjekts
        /// </summary>
        [XMLParser(0, 1, "")]
        public int SparzielID { get => _SparzielID; set { if (value != _SparzielID) { _SparzielID = value; OnPropertyChanged(nameof(SparzielID)); } } }
        /// <summary>
        /// Externale Id der referenzierten Zielobjekts
        /// </summary>
        [XMLParser(0, 1, "")]
        public string SparzielFP24ID { get => _SparzielFP24ID; set { if (value != _SparzielFP24ID) { _SparzielFP24ID = value; OnPropertyChanged(nameof(SparzielFP24ID)); } } }
        /// <summary>
        /// Id der referenzierten Immobilien
        /// </summary>
        [XMLParser(0, 1, "")]
        public int ImmobilienID { get => _ImmobilienID; set { if (value != _ImmobilienID) { _ImmobilienID = value; OnPropertyChanged(nameof(ImmobilienID)); } } }
        /// <summary>
        /// Externale Id der referenzierten Immobilien
        /// </summary>
        [XMLParser(0, 1, "")]
        public string ImmobilienFP24ID { get => _ImmobilienFP24ID; set { if (value != _ImmobilienFP24ID) { _ImmobilienFP24ID = value; OnPropertyChanged(nameof(ImmobilienFP24ID)); } } }
        /// <summary>
        /// Wert des Verwendungszwecks in Euro
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Wert { get => this._Wert; set { if (value != _Wert) { _Wert = value; this.OnPropertyChanged("Wert"); } } }
        /// <summary>
        /// Setzt die Werte, die die Felder der UI zeigen
        /// </summary>
        /// <param name="zeigePersonen">Soll das Personen-Feld angezeigt werden?</param>
        /// <param name="zeigeImmobilie">Soll das Immobilien-Feld angezeigt werden?</param>
        /// <param name="zeigeSparziel">Soll das Sparzielfeld angezeigt werden?</param>
        private void SetUIWerte(eVisibility zeigePersonen, eVisibility zeigeImmobilie, eVisibility zeigeSparziel)
        {
            // The parameter order is person, property, goal. Every call site above passes its
            // flags in that order.
            Ergebnisse.ZeigeImmobilienAuswahl = zeigeImmobilie;
            Ergebnisse.ZeigePerson = zeigePersonen;
            Ergebnisse.ZeigeSparziel = zeigeSparziel;
        }
    }

    /// <summary>
    /// Holds what the view binds to for one entry. Its setters store values and raise
    /// PropertyChanged.
    /// </summary>
    public class FinanzAnalyseNormverwendungszweckErgebnisse : ViewModelBase
    {
        /// <summary>
        /// Lists start empty so bindings have a value before the first Update assigns real lists.
        /// </summary>
        private List<string> _EnumItemsFinanzThema;
        private List<FallErgebnissePersonenListeEintrag> _EnumItemsPersonen;
        private List<ComboBoxListEintrag> _EnumItemsImmobilien;
        private List<ComboBoxListEintrag> _EnumItemsSparziele;

        /// <summary>
        /// The three selection flags start collapsed. _ZeigeBeschreibung keeps the enum default
        /// until UpdateVisibilitis sets it.
        /// </summary>
        private eVisibility _ZeigeImmobilienAuswahl;
        private eVisibility _ZeigePerson;
        private eVisibility _ZeigeSparziel;
        private eVisibility _ZeigeBeschreibung;

        public FinanzAnalyseNormverwendungszweckErgebnisse()
        {
            _EnumItemsFinanzThema = new List<string>();
            _EnumItemsPersonen = new List<FallErgebnissePersonenListeEintrag>();
            _EnumItemsImmobilien = new List<ComboBoxListEintrag>();
            _EnumItemsSparziele = new List<ComboBoxListEintrag>();

            _ZeigeImmobilienAuswahl = eVisibility.Collapsed;
            _ZeigePerson = eVisibility.Collapsed;
            _ZeigeSparziel = eVisibility.Collapsed;
        }

        /// <summary>
        /// Liste der anzeigbaren Finanzthemen
        /// </summary>
        public List<string> EnumItemsFinanzThema { get => _EnumItemsFinanzThema; set { _EnumItemsFinanzThema = value; OnPropertyChanged(nameof(EnumItemsFinanzThema)); } }
        /// <summary>
        /// Liste der anzeigbaren Personen
        /// </summary>
        public List<FallErgebnissePersonenListeEintrag> EnumItemsPersonen { get => _EnumItemsPersonen; set { _EnumItemsPersonen = value; OnPropertyChanged(nameof(EnumItemsPersonen)); } }
        /// <summary>
        /// Liste der anzeigbaren Immobilien
        /// </summary>
        public List<ComboBoxListEintrag> EnumItemsImmobilien { get => _EnumItemsImmobilien; set { _EnumItemsImmobilien = value; OnPropertyChanged(nameof(EnumItemsImmobilien)); } }
        /// <summary>
        /// Liste der anzeigbaren Sparziele
        /// </summary>
        public List<ComboBoxListEintrag> EnumItemsSparziele { get => _EnumItemsSparziele; set { _EnumItemsSparziele = value; OnPropertyChanged(nameof(EnumItemsSparziele)); } }
        /// <summary>
        /// Zeigt das Immobilien-Feld an?
        /// </summary>
        public eVisibility ZeigeImmobilienAuswahl { get => _ZeigeImmobilienAuswahl; set { _ZeigeImmobilienAuswahl = value; OnPropertyChanged(nameof(ZeigeImmobilienAuswahl)); } }
        /// <summary>
        /// Zeigt das Personen-Feld an?
        /// </summary>
        public eVisibility ZeigePerson { get => _ZeigePerson; set { _ZeigePerson = value; OnPropertyChanged(nameof(ZeigePerson)); } }
        /// <summary>
        /// Zeigt das Sparzielfeld an?
        /// </summary>
        public eVisibility ZeigeSparziel { get => _ZeigeSparziel; set { _ZeigeSparziel = value; OnPropertyChanged(nameof(ZeigeSparziel)); } }
        /// <summary>
        /// Zeigt das Beschreibungs-Feld an?
        /// </summary>
        public eVisibility ZeigeBeschreibung { get => _ZeigeBeschreibung; set { _ZeigeBeschreibung = value; OnPropertyChanged(nameof(ZeigeBeschreibung)); } }
    }

    /// <summary>
    /// Wrapper-Klasse für für die Anbindung an die View benötigt.
    /// </summary>
    public class ComboBoxListEintrag : ViewModelBase, Common.Interfaces.IListElement
    {
        /// <summary>
        /// Only FP24ID and Name are set by Update in this document. ID and ExternalID stay at their
        /// defaults there.
        /// </summary>
        private int _ID;
        private string _FP24ID;
        private string _ExternalID;
        private string _Name;
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ComboBoxListEintrag() { }
        /// <summary>
        /// Unlike the other view models here, these setters raise no PropertyChanged, so the view
        /// does not see a change made after binding.
        /// </summary>
        public int ID { get => _ID; set { _ID = value; } }

        public string FP24ID { get => _FP24ID; set { _FP24ID = value; } }

        public string ExternalID { get => _ExternalID; set { _ExternalID = value; } }

        public string Name { get => _Name; set { _Name = value; } }
        /// <summary>
        /// ToStringMethode zur Verwendung der Klasse in WPF
        /// </summary>
        /// <returns>WPF-Lesbare Darstellung der Instanz der Klasse</returns>
        public override string ToString()
        {
            // Example: Name "Auto" with FP24ID "7" gives "Auto (7)". With a null FP24ID, string
            // concatenation treats it as empty and gives "Auto ()".
            return Name + " (" + FP24ID + ")";
        }
    }
}
