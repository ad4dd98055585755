/*
 * Holds the inputs for retirement planning as a bindable view model: display switches, return and
 * dynamic percentages, savings rates, a one-off investment, remaining capital and four tax
 * assumption objects. Most numeric setters pass the incoming value by reference through
 * MinMaxHelper.CheckMinMax first, then store it and raise a change notification only if it differs
 * from the stored value. Several setters also write visibilities, a label or a hint text into the
 * Ergebnisse object, so that object has to exist before they run. Change events of the four tax
 * objects are forwarded under the nested property name. Clone and DeepCopy start from a memberwise
 * copy and then give the copy its own tax objects.
 */
using Finanzplaner.Allgemein;
using System;
using Finanzplaner.ViewModel;
using System.ComponentModel;

namespace Finanzplaner
{
    /// <summary>
    /// Implements IDeepCopy for itself through DeepCopy. State lives in private fields, and the UI
    /// reads it through the properties below. Display-related results are kept in a separate
    /// RuhestandsplanungEingabenErgebnisse instance.
    /// </summary>
    public sealed class RuhestandsplanungEingaben : ViewModelBase, IDeepCopy<RuhestandsplanungEingaben>
    {
        #region Privat

        /// <summary>
        /// Written by the SwitchValue, ZeigePlanung, Wunschsparrate, EinmalanlageAktiv and
        /// SparrateDynamikAktiv setters, and by SetSwitchSeitenstand and InitAufteilung. A
        /// memberwise copy shares this reference with the original.
        /// </summary>
        private RuhestandsplanungEingabenErgebnisse ergebnisse;
        private bool ansichtBruttoEinkuenfteVisibility;
        private bool zeigePlanung;
        /// <summary>
        /// Backing field of ShowAufteilungNettoRenten, despite its name.
        /// </summary>
        private bool showOnlyFutureRenten;
        /// <summary>
        /// Backing field of KapitalkontoAbStichtag.
        /// </summary>
        private bool nichtVerbrauchteBeitraegeKapitalkonto;
        private bool zeigeVorschlaegeInDisplay;
        private bool zeigeGewuenschteKaufkraft;
        /// <summary>
        /// Backing field of the bool ZeigeRuhestandsdisplayErgebnisse. It is independent of the
        /// eVisibility property of the same name on Ergebnisse, which only SwitchValue sets.
        /// </summary>
        private bool zeigeRuhestandsdisplayErgebnisse;
        private bool erweiterteTTTInfos;
        private double gewuenschteKaufkraft;
        private eAuswertungChart auswertungChart;
        private eWunschsparrateAlternative wunschsparrateAlternative;
        /// <summary>
        /// Backing field of ActualPlanungsjahr.
        /// </summary>
        private int planungsjahr_selektiert;
        private int aktuellesJahr;
        /// <summary>
        /// Backing field of EntnahmeDynamik.
        /// </summary>
        private double dynamikRente;
        /// <summary>
        /// Backing field of AnsparDynamik. GetAnsparDynamik only returns it while
        /// SparrateDynamikAktiv is true.
        /// </summary>
        private double planungAnsparphaseDynamik;
        private int planungAnsparphaseDynamikIntervall;
        private double renditeSparrate;
        private double renditeAuszahlungsphase;
        private double wunschsparrate;
        private double wunschsparrateDynamik;
        private int wunschsparrateDynamikIntervall;
        private bool zeigeWunschsparrateEingaben;
        private double renditeEinmalanlage;
        private double renditeZieleinmalanlage;
        private double einmalanlage;
        private bool beiRechnungSteuernBeruecksichtigen;
        private RuhestandsplanungEingabenSteuern steuernZieleinmalanlage;
        private RuhestandsplanungEingabenSteuern steuernEinmalanlage;
        private RuhestandsplanungEingabenSteuern steuernZielsparrate;
        private RuhestandsplanungEingabenSteuern steuernAuszahlungsphase;
        private bool einmalanlageAktiv;
        private bool sparrateDynamikAktiv;
        private bool sparrateFaktorZeit;
        private bool sparrateFaktorEntnahme;
        private bool sparrateFaktorDynamik;
        private bool sparrateFaktorRente;
        private bool sparrateFaktorVersorgungsziel;
        private bool sparrateFaktorGesamtrendite;
        private double restkapital;
        private double kapitalRuhestand;
        /// <summary>
        /// Starting value. The constructor's SetSwitchSeitenstand call turns it into the first hint
        /// text, and the Collapsed default of Ergebnisse.ZeigeBruttoEinkuenfteDisplay matches what
        /// the SwitchValue setter would choose for it.
        /// </summary>
        private eDarstellungRuhestandsdisplay switchValue = eDarstellungRuhestandsdisplay.Versorgungssituation;
        private string titelAusdruckAufwandsvergleich = string.Empty;
        /// <summary>
        /// Starts at -1 until an index is assigned.
        /// </summary>
        private int indexAusdruckAufwandsvergleich = -1;
        /// <summary>
        /// Backing field of GefuehrteBeratung. It starts true.
        /// </summary>
        private bool fuehrteBeratung = true;
        /// <summary>
        /// Backing field of AnteilgewunschteKaufkraftPartner. It starts at 60 and is stored without
        /// range adjustment.
        /// </summary>
        private double anteilgewuenschteKaufkraftPartner = 60;
        /// <summary>
        /// Backing field of AufschubinMonaten. It starts at 12 and is stored without range
        /// adjustment.
        /// </summary>
        private int moeglicherAufschubinMonaten = 12;
        /// <summary>
        /// Backing field of ZeigePlanungsannahmen, despite its name.
        /// </summary>
        private bool zeigeEinmalanlageEingaben = true;
        /// <summary>
        /// Backing field of ZeigeErgebnisse, despite its name.
        /// </summary>
        private bool zeigeSparrateDynamikAnsicht = true;
        #endregion


        #region Constructor

        /// <summary>
        /// The order matters. The tax objects are assigned through their setters so that their
        /// forwarding handlers get attached. Ergebnisse must be created before SetSwitchSeitenstand
        /// and InitAufteilung, because both write into it.
        /// </summary>
        public RuhestandsplanungEingaben()
        {
            // The field already defaults to false, so the setter sees no change and raises no
            // notification here.
            this.ZeigeWunschsparrateEingaben = false;

            SteuernAuszahlungsphase = new RuhestandsplanungEingabenSteuern();
            SteuernEinmalanlage = new RuhestandsplanungEingabenSteuern();
            SteuernZieleinmalanlage = new RuhestandsplanungEingabenSteuern();
            SteuernZielsparrate = new RuhestandsplanungEingabenSteuern();

            Ergebnisse = new RuhestandsplanungEingabenErgebnisse();

            // Sets the hint text for the initial Versorgungssituation display. The SwitchValue
            // setter would not do this, because it only acts when the value changes.
            SetSwitchSeitenstand();
            // einmalanlageAktiv is still false at this point, so the label becomes "benötigte
            // Sparrate".
            InitAufteilung();
        }

        /// <summary>
        /// Resets the tax flag, the suggestion display and all four tax objects to the same
        /// parameter set. It writes the two bool fields directly, bypassing their setters, so no
        /// per-property notifications are raised; one notification with an empty name is raised at
        /// the end instead.
        /// </summary>
        public void SetzeWerkseinstellungen()
        {
            beiRechnungSteuernBeruecksichtigen = false;
            zeigeVorschlaegeInDisplay = false;

            // The tax objects already exist because the constructor created them. Their own change
            // events, if they raise any, are forwarded by the handlers below.
            SteuernAuszahlungsphase.SetParameters(eSteuerart.Abgeltungssteuer, 100, 0, 0);
            SteuernEinmalanlage.SetParameters(eSteuerart.Abgeltungssteuer, 100, 0, 0);
            SteuernZieleinmalanlage.SetParameters(eSteuerart.Abgeltungssteuer, 100, 0, 0);
            SteuernZielsparrate.SetParameters(eSteuerart.Abgeltungssteuer, 100, 0, 0);

            OnPropertyChanged("");
        }

        /// <summary>
        /// Chooses the Sparrate label from the current einmalanlageAktiv field. For example, false
        /// gives "benötigte Sparrate" and true gives "+ erf. mtl. Sparrate". Callers must update
        /// the field before calling this.
        /// </summary>
        private void InitAufteilung()
        {
            if (einmalanlageAktiv == false)
            {
                Ergebnisse.BeschriftungSparrate = "benötigte Sparrate";
            }
            else
            {
                Ergebnisse.BeschriftungSparrate = "+ erf. mtl. Sparrate";
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Plain get/set with no notification and no handler wiring. Replacing the instance means
        /// later setter side effects go to the new object.
        /// </summary>
        public RuhestandsplanungEingabenErgebnisse Ergebnisse
        {
            get
            {
                return ergebnisse;
            }

            set
            {
                ergebnisse = value;
            }
        }
        #endregion 

        #region Methoden

        /// <summary>
        /// Returns a shallow copy that has its own four tax objects, made with their Clone method.
        /// Everything else, including the Ergebnisse reference and the event subscriptions held by
        /// base-class state, comes from MemberwiseClone.
        /// </summary>
        public RuhestandsplanungEingaben Clone()
        {
            RuhestandsplanungEingaben neu = new RuhestandsplanungEingaben();

            // MemberwiseClone copies the fields as they are, so at this point the copy still
            // points at the original's tax objects and at the same Ergebnisse.
            RuhestandsplanungEingaben clone = (RuhestandsplanungEingaben)this.MemberwiseClone();

            // Assigning through the setter compares with the copied reference. When they differ,
            // the copy's own forwarding handler is attached to the new tax object, while the
            // original's tax objects keep only the original's handlers.
            clone.SteuernAuszahlungsphase = SteuernAuszahlungsphase.Clone();
            clone.SteuernEinmalanlage = SteuernEinmalanlage.Clone();
            clone.SteuernZieleinmalanlage = SteuernZieleinmalanlage.Clone();
            clone.SteuernZielsparrate = SteuernZielsparrate.Clone();
            return clone;
        }
        #endregion
        //Aufteilung des Ansichts- und Eingabe-Bereichs
        [XMLParser("Bestimmt ob die Gesamtbruttoeinkünfte angezeigt werden sollen, oder nur noch die Nettoeinkünfte darsgestellt werden sollen.")]
        public bool ZeigeBruttoEinkuenfteDisplay
        {
            get
            {
                return ansichtBruttoEinkuenfteVisibility;
            }
            set
            {
                // Notifies only on a real change. This bool is separate from
                // Ergebnisse.ZeigeBruttoEinkuenfteDisplay, which SwitchValue controls.
                if (value != ansichtBruttoEinkuenfteVisibility)
                {
                    ansichtBruttoEinkuenfteVisibility = value;
                    OnPropertyChanged("ZeigeBruttoEinkuenfteDisplay");
                }
            }
        }

        /// <summary>
        /// Changing the value updates two visibilities on Ergebnisse and the hint text, then
        /// notifies. Setting the current value again does nothing.
        /// </summary>
        [XMLParser("Bestimmt welche Anzeige im Ruhestandsdisplay aktiv ist. Valide Werte sind 'Darstellung: Klassisch', 'Darstellung: Kapitalkonto', 'Darstellung: Differenz' und 'Darstellung: Ein/Ausgaben' (HINWEIS: Wird demnächst durch enum ersetzt!)")]
        public eDarstellungRuhestandsdisplay SwitchValue
        {
            get
            {
                return this.switchValue;
            }
            set
            {
                if (this.switchValue != value)
                {
                    this.switchValue = value;

                    // Brutto income is hidden only for Versorgungssituation and shown for every
                    // other display.
                    if (this.switchValue == eDarstellungRuhestandsdisplay.Versorgungssituation)
                    {
                        Ergebnisse.ZeigeBruttoEinkuenfteDisplay = eVisibility.Collapsed;
                    }
                    else
                    {
                        Ergebnisse.ZeigeBruttoEinkuenfteDisplay = eVisibility.Visible;
                    }

                    // Results stay visible for the enum's zero value, Versorgungssituation and
                    // Klassisch, and are collapsed for all other values. Here 0 is compared
                    // directly as the enum's zero member.
                    if (this.switchValue == 0 ||
                        this.switchValue == eDarstellungRuhestandsdisplay.Versorgungssituation ||
                        this.switchValue == eDarstellungRuhestandsdisplay.Klassisch)
                    {
                        Ergebnisse.ZeigeRuhestandsdisplayErgebnisse = eVisibility.Visible;
                    }
                    else
                    {
                        Ergebnisse.ZeigeRuhestandsdisplayErgebnisse = eVisibility.Collapsed;
                    }

                    // Runs after switchValue is stored, so the hint text matches the new display.
                    SetSwitchSeitenstand();

                    OnPropertyChanged("SwitchValue");
                }
            }
        }

        /// <summary>
        /// Planung and Ruhestandsdisplay are shown alternately. True shows the planning and
        /// collapses the display, and false does the reverse.
        /// </summary>
        [XMLParser("Bestimmt ob die Planung oder das Ruhestandsdisplay gezeigt wird.")]
        public bool ZeigePlanung
        {
            get
            {
                return zeigePlanung;
            }
            set
            {
                if (value != zeigePlanung)
                {
                    zeigePlanung = value;
                    if (zeigePlanung)
                    {
                        Ergebnisse.ZeigeRuhestandsplanung = eVisibility.Visible;
                        Ergebnisse.ZeigeRuhestandsdisplay = eVisibility.Collapsed;
                    }
                    else
                    {
                        Ergebnisse.ZeigeRuhestandsplanung = eVisibility.Collapsed;
                        Ergebnisse.ZeigeRuhestandsdisplay = eVisibility.Visible;
                    }
                    OnPropertyChanged("ZeigePlanung");
                }
            }
        }

        /// <summary>
        /// Exposed under this name but stored in showOnlyFutureRenten. Only the value is stored and
        /// notified; nothing else is selected here.
        /// </summary>
        [XMLParser("Zeigt die Gesamtübersicht der drei Annen Aufteilung an. Wählt automatisch ein geeignetes Ansichtsdisplay aus.")]
        public bool ShowAufteilungNettoRenten
        {
            get
            {
                return showOnlyFutureRenten;
            }
            set
            {
                if (value != showOnlyFutureRenten)
                {
                    showOnlyFutureRenten = value;
                    OnPropertyChanged("ShowAufteilungNettoRenten");
                }
            }
        }

        /// <summary>
        /// Stored in nichtVerbrauchteBeitraegeKapitalkonto.
        /// </summary>
        [XMLParser("Bestimmt ob für alle vorhanden Verträge ein Kapitalkonto verfügbar ist")]
        public bool KapitalkontoAbStichtag
        {
            get
            {
                return nichtVerbrauchteBeitraegeKapitalkonto;
            }
            set
            {
                if (value != nichtVerbrauchteBeitraegeKapitalkonto)
                {
                    nichtVerbrauchteBeitraegeKapitalkonto = value;
                    OnPropertyChanged("KapitalkontoAbStichtag");
                }
            }
        }

        [XMLParser("Bestimmt ob Vorschläge für die Kaufkraft angezeigt werden sollen")]
        public bool ZeigeVorschlaegeInDisplay
        {
            get
            {
                return zeigeVorschlaegeInDisplay;
            }
            set
            {
                if (value != zeigeVorschlaegeInDisplay)
                {
                    zeigeVorschlaegeInDisplay = value;
                    OnPropertyChanged("ZeigeVorschlaegeInDisplay");
                }
            }
        }

        /// <summary>
        /// Maps the current switchValue to a fixed German hint text on Ergebnisse.HinweisAnsicht.
        /// The branches are checked in order, Versorgungssituation first and then the zero value,
        /// and any value without a branch gets an empty text. EinAusgaben and Kaufkraft share one
        /// text.
        /// </summary>
        private void SetSwitchSeitenstand()
        {
            if (switchValue == eDarstellungRuhestandsdisplay.Versorgungssituation)
            {
                Ergebnisse.HinweisAnsicht = "Die Ansicht „Versorgungssituation“ zeigt den schematischen Verlauf der Anspar- und Auszahlungsphase. Über den Schieberegler kann das gewünschte Planungsjahr vorgegeben werden. " +
                    "Neben dem Vermögensturm werden dabei die einzelnen Bestandteile der Renten/Einnahmen nach Schichten aufgeteilt dargestellt. Weitere Details erhält man via Tooltip.";
            }
            else if (switchValue == 0)
            {
                Ergebnisse.HinweisAnsicht = "Die Ansicht „Kapitalkonto“ zeigt den realen Verlauf der Zahlungsströme an. Sofern vorhanden wird liquides Vermögen in grün dargestellt. " +
                    "Es kann somit auf einen Blick erkannt werden bis wann unter den vorgegeben Parametern das Vermögen aufgebraucht wird. Mit klicken der rechten Maustaste in der Grafik lassen sich weitre Funktionen schnell aufrufen.";
            }
            else if (switchValue == eDarstellungRuhestandsdisplay.Klassisch)
            {
                Ergebnisse.HinweisAnsicht = "Die Ansicht „Versorgungssituation“ zeigt den schematischen Verlauf der Anspar- und Auszahlungsphase. Über den Schieberegler kann das gewünschte Planungsjahr vorgegeben werden.";
            }
            else if (switchValue == eDarstellungRuhestandsdisplay.Differenz)
            {
                Ergebnisse.HinweisAnsicht = "Die Ansicht „Differenz“ zeigt den realen Verlauf der kumulierten Netto-Einnahmen vs. der gewünschten Kaufkraft ab Ruhestandsbeginn an. Durch klicken auf des gewünschte Jahr in der Grafik kann direkt zum entsprechenden Jahr gesprungen werden.";
            }
            else if (switchValue == eDarstellungRuhestandsdisplay.Vertragsansicht)
            {
                Ergebnisse.HinweisAnsicht = "Die Ansicht „Vertragsansicht“ zeigt den realen zeitlichen Verlauf aller Anwartschaften. Mittels Tooltip können weitere Informationen zu den jeweiligen Verträgen angezeigt werden.";
            }
            else if (switchValue == eDarstellungRuhestandsdisplay.EinAusgabenKomplett)
            {
                Ergebnisse.HinweisAnsicht = "Die Ansicht zeigt ab dem ersten Betrachtungsjahr den realen Verkauf der Nettoeinnahmen und ab dem Rentenbeginn zusätzlich den Verlauf der gewünschten Kaufkraft.";
            }
            else if (switchValue == eDarstellungRuhestandsdisplay.EinAusgaben || switchValue == eDarstellungRuhestandsdisplay.Kaufkraft)
            {
                Ergebnisse.HinweisAnsicht = "Die Ansicht zeigt ab Ruhestandsbeginn den realen Verkauf der gewünschten Kaufkraft vs. der Nettoeinnahmen.";
            }
            else
            {
                Ergebnisse.HinweisAnsicht = "";
            }
        }

        /// <summary>
        /// Only stores the value. No change notification is raised.
        /// </summary>
        [XMLParser("Titel im Ausdruck des Aufwendungsvergleichs")]
        public string TitelAusdruckAufwandsvergleich
        {
            get
            {
                return titelAusdruckAufwandsvergleich;
            }
            set
            {
                if (value != titelAusdruckAufwandsvergleich)
                {
                    titelAusdruckAufwandsvergleich = value;
                }
            }
        }

        /// <summary>
        /// Only stores the value; no change notification is raised. The initial value is -1.
        /// </summary>
        [XMLParser("Index im Ausdruck des Aufwendungsvergleichs")]
        public int IndexAusdruckAufwandsvergleich
        {
            get
            {
                return indexAusdruckAufwandsvergleich;
            }
            set
            {
                if (value != indexAusdruckAufwandsvergleich)
                {
                    indexAusdruckAufwandsvergleich = value;
                }
            }
        }

        [XMLParser("Bestimmt ob die gewünschte Kaufkraft im Ruhestandsdisplay angezeigt werden soll oder nicht.")]
        public bool ZeigeGewuenschteKaufkraft
        {
            get
            {
                return zeigeGewuenschteKaufkraft;
            }
            set
            {
                if (value != zeigeGewuenschteKaufkraft)
                {
                    zeigeGewuenschteKaufkraft = value;
                    OnPropertyChanged("ZeigeGewuenschteKaufkraft");
                }
            }
        }

        [XMLParser("Bestimmt ob die vollständige Beratung relevant ist, für die eine Planungsannahme gemacht werden muss.")]
        public bool GefuehrteBeratung
        {
            get
            {
                return fuehrteBeratung;
            }
            set
            {
                if (value != fuehrteBeratung)
                {
                    fuehrteBeratung = value;
                    OnPropertyChanged("GefuehrteBeratung");
                }
            }
        }

        /// <summary>
        /// Notifies only on change. The SwitchValue setter does not touch this bool; it sets the
        /// eVisibility property of the same name on Ergebnisse.
        /// </summary>
        [XMLParser("Bestimmt ob im Ruhestandsdisplay stets Ergebnisse der Planung angezeigt werden sollen, oder nur die Eingabemöglichkeit geschaffen werden soll.")]
        public bool ZeigeRuhestandsdisplayErgebnisse
        {
            get
            {
                return zeigeRuhestandsdisplayErgebnisse;
            }
            set
            {
                if (value != zeigeRuhestandsdisplayErgebnisse)
                {
                    zeigeRuhestandsdisplayErgebnisse = value;
                    OnPropertyChanged("ZeigeRuhestandsdisplayErgebnisse");
                }
            }
        }

        [XMLParser("Bestimmt ob Tooltips in der Ruhestandsplanung ausführlicher angezeigt werden sollen. Entspricht ausführliche Tooltips im Privatkunden und ist nicht in Interstellaris, sowie in Nothus möglich.")]
        public bool ErweiterteTTTInfos
        {
            get
            {
                return erweiterteTTTInfos;
            }
            set
            {
                if (erweiterteTTTInfos != value)
                {
                    erweiterteTTTInfos = value;
                    OnPropertyChanged("ErweiterteTTTInfos");
                }
            }
        }
        #region Kapitalbedarfs-Inputs
        /// <summary>
        /// The value is adjusted by CheckMinMax with 250000 as its first bound before the
        /// comparison. The notification therefore depends on the adjusted value, and the caller's
        /// original value is not stored if it was changed.
        /// </summary>
        [XMLParser("Gewünschte Kaufkraft im Ruhestand in heutiger Kaufkraft", WriteIfDefaultValue = false)]
        public double Gewuenschte_Kaufkraft_im_Ruhestand
        {
            get
            {
                return this.gewuenschteKaufkraft;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 250000d);

                if (value != this.gewuenschteKaufkraft)
                {
                    this.gewuenschteKaufkraft = value;
                    OnPropertyChanged("Gewuenschte_Kaufkraft_im_Ruhestand");
                }
            }
        }
        #endregion


        /// <summary>
        /// No range check, unlike the other numeric inputs. It starts at 60.
        /// </summary>
        [XMLParser("Anteil der gewünschten Kaufkraft für den Partner")]
        public double AnteilgewunschteKaufkraftPartner
        {
            get
            {
                return anteilgewuenschteKaufkraftPartner;
            }

            set
            {
                if (value != this.anteilgewuenschteKaufkraftPartner)
                {
                    this.anteilgewuenschteKaufkraftPartner = value;
                    OnPropertyChanged("AnteilgewunschteKaufkraftPartner");
                }
            }
        }

        [XMLParser("Wählt aus welcher Chart-Art im Ruhestandsdisplay angezeigt werden soll")]
        public eAuswertungChart AuswertungChart
        {
            get
            {
                return auswertungChart;
            }
            set
            {
                if (value != auswertungChart)
                {
                    auswertungChart = value;
                    OnPropertyChanged("AuswertungChart");
                }
            }
        }

        [XMLParser("Untermenüauswahl bez. des Alternativberechnungs-Szenario für die Entsparrate")]
        public eWunschsparrateAlternative WunschsparrateAlternative
        {
            get
            {
                return wunschsparrateAlternative;
            }
            set
            {
                if (wunschsparrateAlternative != value)
                {
                    wunschsparrateAlternative = value;

                    OnPropertyChanged("WunschsparrateAlternative");
                }
            }
        }
        #region Ruhestandsdisplay-Inputs
        /// <summary>
        /// Writes the field directly, without the AktuellesJahr notification, so bindings on
        /// AktuellesJahr are not updated by this call.
        /// </summary>
        public void SetAktuellesJahr(int jahr)
        {
            this.aktuellesJahr = jahr;
        }

        /// <summary>
        /// Stored in planungsjahr_selektiert. No range check.
        /// </summary>
        [XMLParser("Planungsjahr welches im Ergebnis-Differenzsektor mit 'Im Jahr XXXX' ausgegeben werden soll.")]
        public int ActualPlanungsjahr
        {
            get
            {
                return planungsjahr_selektiert;
            }

            set
            {
                if (value != planungsjahr_selektiert)
                {
                    planungsjahr_selektiert = value;
                    OnPropertyChanged("ActualPlanungsjahr");
                }
            }
        }

        [XMLParser("aktuelles Jahr", WriteIfDefaultValue = false)]
        public int AktuellesJahr
        {
            get
            {
                return aktuellesJahr;
            }

            set
            {
                if (value != aktuellesJahr)
                {
                    aktuellesJahr = value;
                    OnPropertyChanged("AktuellesJahr");
                }
            }
        }

        /// <summary>
        /// Passed to CheckMinMax with bounds 10 and -10 before the comparison.
        /// </summary>
        [XMLParser("Dynamik in % auf Rentenzahlung (=Entnahmedynamik), wird durch Faktor Entnahmedynamik in Planungsannahmen beeinflusst.", WriteIfDefaultValue = false)]
        public double EntnahmeDynamik
        {
            get
            {
                return dynamikRente;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10d, -10d);

                if (value != this.dynamikRente)
                {
                    dynamikRente = value;
                    OnPropertyChanged("EntnahmeDynamik");
                }
            }
        }
        /// <summary>
        /// Stored in moeglicherAufschubinMonaten without range adjustment. It starts at 12.
        /// </summary>
        [XMLParser("Verschiebbarkeit zur Rentenaufnahme. Automatisch wenn ungewollt zu frueh oder interaktiv wenn aus steuerlichen Gründen der spätere Beginn sinnvoller ist.")]
        public int AufschubinMonaten
        {
            get
            {
                return moeglicherAufschubinMonaten;
            }

            set
            {
                if (moeglicherAufschubinMonaten != value)
                {
                    moeglicherAufschubinMonaten = value;
                    OnPropertyChanged("AufschubinMonaten");
                }
            }
        }



        #region Beitragsdynamik
        /// <summary>
        /// Passed to CheckMinMax with bounds 20 and -20. The stored value stays even when
        /// SparrateDynamikAktiv is false.
        /// </summary>
        [XMLParser("Dynamik in % auf die notwendigen Sparraten.", WriteIfDefaultValue = false)]
        public double AnsparDynamik
        {
            get
            {
                return planungAnsparphaseDynamik;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20d, -20d);

                if (value != this.planungAnsparphaseDynamik)
                {
                    planungAnsparphaseDynamik = value;
                    OnPropertyChanged("AnsparDynamik");
                }
            }
        }

        /// <summary>
        /// The dynamic rate actually used. For example, with AnsparDynamik 2.5 it returns 2.5 while
        /// SparrateDynamikAktiv is true and 0 otherwise.
        /// </summary>
        public double GetAnsparDynamik
        {
            get
            {
                return SparrateDynamikAktiv ? planungAnsparphaseDynamik : 0;
            }
        }

        /// <summary>
        /// The int overload of CheckMinMax is called with 20 as its first bound.
        /// </summary>
        [XMLParser("Intervall der Sparratestrategie in Jahren.", WriteIfDefaultValue = false)]
        public int AnsparDynamikIntervall
        {
            get
            {
                return planungAnsparphaseDynamikIntervall;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20);

                if (value != this.planungAnsparphaseDynamikIntervall)
                {
                    planungAnsparphaseDynamikIntervall = value;
                    OnPropertyChanged("AnsparDynamikIntervall");
                }
            }
        }
        #endregion

        /// <summary>
        /// Passed to CheckMinMax with 20 as its first bound.
        /// </summary>
        [XMLParser("Rendite des Sparvertrags", WriteIfDefaultValue = false)]
        public double RenditeSparrate
        {
            get
            {
                return renditeSparrate;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20d);

                if (value != this.renditeSparrate)
                {
                    renditeSparrate = value;
                    OnPropertyChanged("RenditeSparrate");
                }
            }
        }

        /// <summary>
        /// Passed to CheckMinMax with bounds 20 and -20, so it is the only return that takes both a
        /// symmetric upper and lower bound here.
        /// </summary>
        [XMLParser("Rendite der Auszahlungsphase in % (und gilt bei RiesterPokoNrw bis 31.12.2017 für gebundenes Vermögen (ggf. nach StiftungWarentest berechnen))", WriteIfDefaultValue = false)]
        public double RenditeAuszahlungsphase
        {
            get
            {
                return renditeAuszahlungsphase;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20d, -20d);

                if (value != this.renditeAuszahlungsphase)
                {
                    renditeAuszahlungsphase = value;
                    OnPropertyChanged("RenditeAuszahlungsphase");
                }
            }
        }

        /// <summary>
        /// After CheckMinMax with 1000000 as its first bound, a changed value also sets the Fazit
        /// visibility on Ergebnisse.
        /// </summary>
        [XMLParser("Angestrebte Sparrate die durchgängig gefordert wird. Bis zu dieser Sparrate werden, sofern nötig, Sparraten zugesetzt. Darüber hinaus angesparte Verträge lässt die Sparrate unverändert", WriteIfDefaultValue = false)]
        public double Wunschsparrate
        {
            get
            {
                return wunschsparrate;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000d);

                if (value != this.wunschsparrate)
                {
                    wunschsparrate = value;

                    // Exactly 0 collapses the Fazit, and any other stored value shows it. Because
                    // this runs only on change, the initial 0 relies on the Collapsed default in
                    // Ergebnisse.
                    if (this.wunschsparrate == 0)
                    {
                        Ergebnisse.ZeigeFazitWunschsparrate = eVisibility.Collapsed;
                    }
                    else
                    {
                        Ergebnisse.ZeigeFazitWunschsparrate = eVisibility.Visible;
                    }

                    OnPropertyChanged("Wunschsparrate");
                }
            }
        }

        /// <summary>
        /// Passed to CheckMinMax with 20 as its first bound.
        /// </summary>
        [XMLParser("Dynamik in % auf die Wunschsparrate.", WriteIfDefaultValue = false)]
        public double WunschsparrateDynamik
        {
            get
            {
                return wunschsparrateDynamik;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20d);

                if (value != this.wunschsparrateDynamik)
                {
                    wunschsparrateDynamik = value;
                    OnPropertyChanged("WunschsparrateDynamik");
                }
            }
        }

        /// <summary>
        /// The int overload of CheckMinMax is called with 20 as its first bound.
        /// </summary>
        [XMLParser("Intervall der Wunschsparratenstrategie in Jahren.", WriteIfDefaultValue = false)]
        public int WunschsparrateDynamikIntervall
        {
            get
            {
                return wunschsparrateDynamikIntervall;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20);

                if (value != this.wunschsparrateDynamikIntervall)
                {
                    wunschsparrateDynamikIntervall = value;
                    OnPropertyChanged("WunschsparrateDynamikIntervall");
                }
            }
        }
        #endregion

        #region Einmalanlage-Inputs
        [XMLParser("Zeigt die Wunschsparratenannahmen im Ruhestandsdisplay an.")]
        public bool ZeigeWunschsparrateEingaben
        {
            get
            {
                return zeigeWunschsparrateEingaben;
            }

            set
            {
                if (value != zeigeWunschsparrateEingaben)
                {
                    zeigeWunschsparrateEingaben = value;
                    OnPropertyChanged("ZeigeWunschsparrateEingaben");
                }
            }
        }

        /// <summary>
        /// Exposed under this name but stored in zeigeEinmalanlageEingaben. It starts true.
        /// </summary>
        [XMLParser("Zeigt die Einmalanlageeingaben im Ruhestandsdisplay an.")]
        public bool ZeigePlanungsannahmen
        {
            get
            {
                return zeigeEinmalanlageEingaben;
            }

            set
            {
                if (value != zeigeEinmalanlageEingaben)
                {
                    zeigeEinmalanlageEingaben = value;
                    OnPropertyChanged("ZeigePlanungsannahmen");
                }
            }
        }

        /// <summary>
        /// Exposed under this name but stored in zeigeSparrateDynamikAnsicht. It starts true.
        /// </summary>
        [XMLParser("Zeigt die Sparratenergebnisse im Ruhestandsdisplay an.")]
        public bool ZeigeErgebnisse
        {
            get
            {
                return zeigeSparrateDynamikAnsicht;
            }

            set
            {
                if (value != zeigeSparrateDynamikAnsicht)
                {
                    zeigeSparrateDynamikAnsicht = value;
                    OnPropertyChanged("ZeigeErgebnisse");
                }
            }
        }

        /// <summary>
        /// Passed to CheckMinMax with 20 as its first bound.
        /// </summary>
        [XMLParser("Rendite der Einmalanlage in %", WriteIfDefaultValue = false)]
        public double RenditeEinmalanlage
        {
            get
            {
                return renditeEinmalanlage;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20d);

                if (value != this.renditeEinmalanlage)
                {
                    renditeEinmalanlage = value;
                    OnPropertyChanged("RenditeEinmalanlage");
                }
            }
        }

        /// <summary>
        /// Passed to CheckMinMax with 20 as its first bound.
        /// </summary>
        [XMLParser("Rendite des Sparvertrags in % (4% höherer Aufschlag auf den Garantiezins von 0,01%)", WriteIfDefaultValue = false)]
        public double RenditeZieleinmalanlage
        {
            get
            {
                return renditeZieleinmalanlage;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20d);

                if (value != this.renditeZieleinmalanlage)
                {
                    renditeZieleinmalanlage = value;
                    OnPropertyChanged("RenditeZieleinmalanlage");
                }
            }
        }

        /// <summary>
        /// Passed to CheckMinMax with 20000000 as its first bound. It is kept even while
        /// EinmalanlageAktiv is false.
        /// </summary>
        [XMLParser("Methodenänderung: Dieser Wert ist nun eine ausdrücklich gewünschte (einmalige) Zahlung. Stand vorher für eine vermutete, aber nicht sichere Möglichkeit.", WriteIfDefaultValue = false)]
        public double Einmalanlage
        {
            get
            {
                return einmalanlage;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20000000d);

                if (value != this.einmalanlage)
                {
                    einmalanlage = value;
                    OnPropertyChanged("Einmalanlage");
                }
            }
        }

        /// <summary>
        /// The one-off amount actually used. For example, with Einmalanlage 50000 it returns 50000
        /// while EinmalanlageAktiv is true and 0 otherwise.
        /// </summary>
        public double GetEinmalanlage
        {
            get
            {
                return EinmalanlageAktiv ? einmalanlage : 0;
            }
        }
        #region Steuerannahmen
        /// <summary>
        /// Also reset to false by SetzeWerkseinstellungen, which writes the field directly and
        /// skips this setter's notification.
        /// </summary>
        [XMLParser("Einkommensteuer bzw. Formalsteuerberechnung Formaltester soll beruecksichtig werden")]
        public bool SteuernBeruecksichtigen
        {
            get
            {
                return beiRechnungSteuernBeruecksichtigen;
            }

            set
            {
                if (value != beiRechnungSteuernBeruecksichtigen)
                {
                    beiRechnungSteuernBeruecksichtigen = value;
                    OnPropertyChanged("SteuernBeruecksichtigen");
                }
            }
        }

        /// <summary>
        /// On a new reference, the object is stored and this instance subscribes to its changes.
        /// The value must not be null: a null passes the comparison when an object is set, is
        /// stored, and then the subscription throws NullReferenceException. This setter does not
        /// unsubscribe from the previous object.
        /// </summary>
        [XMLParser("Steuerliche Annahmen bezüglich der erhöhten Auszahlung für die Erreichung des Versorgungsziels.")]
        public RuhestandsplanungEingabenSteuern SteuernZieleinmalanlage
        {
            get { return steuernZieleinmalanlage; }
            set
            {
                if (value != steuernZieleinmalanlage)
                {
                    steuernZieleinmalanlage = value;

                    value.PropertyChanged += SteuernZieleinmalanlage_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Re-raises the nested property name unchanged. Listeners on this object therefore see,
        /// for example, a tax object's own property name, not "SteuernZieleinmalanlage". The same
        /// name from two tax objects cannot be told apart here.
        /// </summary>
        private void SteuernZieleinmalanlage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Same wiring as SteuernZieleinmalanlage: it subscribes on a new reference, requires a
        /// non-null value, and forwards through its own handler.
        /// </summary>
        [XMLParser("Steuerliche Annahmen bezüglich der Veranlagung des Einmalbetrags.")]
        public RuhestandsplanungEingabenSteuern SteuernEinmalanlage
        {
            get { return steuernEinmalanlage; }
            set
            {
                if (value != steuernEinmalanlage)
                {
                    steuernEinmalanlage = value;

                    value.PropertyChanged += SteuernEinmalanlage_PropertyChanged;
                }
            }
        }

        private void SteuernEinmalanlage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Same wiring as SteuernZieleinmalanlage, with its own forwarding handler.
        /// </summary>
        [XMLParser("Steuerliche Annahmen bezüglich der notwendigen Sparraten.")]
        public RuhestandsplanungEingabenSteuern SteuernZielsparrate
        {
            get { return steuernZielsparrate; }
            set
            {
                if (value != steuernZielsparrate)
                {
                    steuernZielsparrate = value;

                    value.PropertyChanged += SteuernZielsparrate_PropertyChanged;
                }
            }
        }

        private void SteuernZielsparrate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Same wiring as SteuernZieleinmalanlage, with its own forwarding handler.
        /// </summary>
        [XMLParser("Steuerliche Annahmen bezüglich der Auszahlung in Ruhestand oberhalb der aus dem Sparkapital bezahlten Renten.")]
        public RuhestandsplanungEingabenSteuern SteuernAuszahlungsphase
        {
            get { return steuernAuszahlungsphase; }
            set
            {
                if (value != steuernAuszahlungsphase)
                {
                    steuernAuszahlungsphase = value;

                    value.PropertyChanged += SteuernAuszahlungsphase_PropertyChanged;
                }
            }
        }

        private void SteuernAuszahlungsphase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }
        #endregion
        /// <summary>
        /// A change updates the Einmalanlage visibility and the Sparrate label, then notifies. It
        /// also decides whether GetEinmalanlage returns the amount or 0.
        /// </summary>
        [XMLParser("Bestimmt ob die Einmalanlage in der Planung aktiviert wird oder nicht.")]
        public bool EinmalanlageAktiv
        {
            get
            {
                return einmalanlageAktiv;
            }

            set
            {
                if (value != this.einmalanlageAktiv)
                {
                    einmalanlageAktiv = value;

                    if (value)
                    {
                        Ergebnisse.ZeigeEinmalanlage = eVisibility.Visible;
                    }
                    else
                    {
                        Ergebnisse.ZeigeEinmalanlage = eVisibility.Collapsed;
                    }
                    // Must come after the field assignment, because InitAufteilung reads
                    // einmalanlageAktiv. Calling it earlier would keep the label of the previous
                    // state.
                    InitAufteilung();
                    OnPropertyChanged("EinmalanlageAktiv");
                }
            }
        }
        #endregion

        #region Spardynamik-Inputs
        /// <summary>
        /// A change updates Ergebnisse.ZeigeSparrateDynamik. It also decides whether
        /// GetAnsparDynamik returns AnsparDynamik or 0.
        /// </summary>
        [XMLParser("Bestimmt ob die Spardynamik in der Planung aktiviert wird oder nicht.")]
        public bool SparrateDynamikAktiv
        {
            get
            {
                return sparrateDynamikAktiv;
            }

            set
            {
                if (value != this.sparrateDynamikAktiv)
                {
                    sparrateDynamikAktiv = value;

                    if (value)
                    {
                        Ergebnisse.ZeigeSparrateDynamik = eVisibility.Visible;
                    }
                    else
                    {
                        Ergebnisse.ZeigeSparrateDynamik = eVisibility.Collapsed;
                    }
                    OnPropertyChanged("SparrateDynamikAktiv");
                }
            }
        }

        /// <summary>
        /// Plain flag with change notification. None of the Faktor flags has side effects on
        /// Ergebnisse.
        /// </summary>
        [XMLParser("Bestimmt ob die Veraenderung von Ansparphasendauer in die Planung einfließt.")]
        public bool FaktorZeitAktiv
        {
            get
            {
                return sparrateFaktorZeit;
            }

            set
            {
                if (value != this.sparrateFaktorZeit)
                {
                    sparrateFaktorZeit = value;
                    OnPropertyChanged("FaktorZeitAktiv");
                }
            }
        }

        [XMLParser("Dynamik in der Auszahlungsphase (Höhe/Renditeanpassungen) einfließt.")]
        public bool FaktorEntnahmeAktiv
        {
            get
            {
                return sparrateFaktorEntnahme;
            }

            set
            {
                if (value != this.sparrateFaktorEntnahme)
                {
                    sparrateFaktorEntnahme = value;
                    OnPropertyChanged("FaktorEntnahmeAktiv");
                }
            }
        }

        [XMLParser("Bestimmt ob die Sparratendynamik in der Planung aktiviert wird oder nicht.")]
        public bool FaktorDynamikAktiv
        {
            get
            {
                return sparrateFaktorDynamik;
            }

            set
            {
                if (value != this.sparrateFaktorDynamik)
                {
                    sparrateFaktorDynamik = value;
                    OnPropertyChanged("FaktorDynamikAktiv");
                }
            }
        }

        [XMLParser("Bestimmt ob die Steigerungsraten (Rentenentwicklung) in der Planung aktiviert wird oder nicht.")]
        public bool FaktorRenteAktiv
        {
            get
            {
                return sparrateFaktorRente;
            }

            set
            {
                if (value != this.sparrateFaktorRente)
                {
                    sparrateFaktorRente = value;
                    OnPropertyChanged("FaktorRenteAktiv");
                }
            }
        }

        [XMLParser("Bestimmt ob das Versorgungsziel in der Planung aktiviert wird oder nicht.")]
        public bool FaktorVersorgungszielAktiv
        {
            get
            {
                return sparrateFaktorVersorgungsziel;
            }

            set
            {
                if (value != this.sparrateFaktorVersorgungsziel)
                {
                    sparrateFaktorVersorgungsziel = value;
                    OnPropertyChanged("FaktorVersorgungszielAktiv");
                }
            }
        }

        [XMLParser("Bestimmt ob die Gesamtrendite in der Planung aktiviert wird oder nicht.")]
        public bool FaktorRenditeAktiv
        {
            get
            {
                return sparrateFaktorGesamtrendite;
            }

            set
            {
                if (value != this.sparrateFaktorGesamtrendite)
                {
                    sparrateFaktorGesamtrendite = value;
                    OnPropertyChanged("FaktorRenditeAktiv");
                }
            }
        }
        #endregion

        #region Restkapital-Inputs
        /// <summary>
        /// Passed to CheckMinMax with 20000000 as its first bound.
        /// </summary>
        [XMLParser("Kapital am Renteneintrittsdatum, wenn dieses nicht aus der Vertragsanalyse zu ermitteln ist. Die Angabe ist möglich, muss aber nicht verwendet werden, und muss bei RPNrw zwingend auf 0 bleiben.", WriteIfDefaultValue = false)]
        public double Restkapital
        {
            get
            {
                return restkapital;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20000000d);

                if (value != this.restkapital)
                {
                    restkapital = value;
                    OnPropertyChanged("Restkapital");
                }
            }
        }
        #endregion

        #region Kapitalbedarfs-Ausgabe
        /// <summary>
        /// Passed to CheckMinMax with 20000000 as its first bound, the same as Restkapital and
        /// Einmalanlage.
        /// </summary>
        [XMLParser("Arbeitsbegri fuer Darstellung (disponible Kapital...)", WriteIfDefaultValue = false)]
        public double KapitalZumrRuhestandsbeginn
        {
            get
            {
                return kapitalRuhestand;
            }

            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20000000d);

                if (value != this.kapitalRuhestand)
                {
                    kapitalRuhestand = value;
                    OnPropertyChanged("KapitalZumrRuhestandsbeginn");
                }
            }
        }
        #endregion

        //Deep Copy
        public RuhestandsplanungEingaben DeepCopy()
        {
            // Starts, like Clone, from a memberwise copy that still refers to the original's tax
            // objects and Ergebnisse.
            RuhestandsplanungEingaben clone = (RuhestandsplanungEingaben)this.MemberwiseClone();

            // Called on the copy before the tax objects are reassigned, so it acts on what
            // MemberwiseClone carried over.
            clone.ClearEventHandlers();

            // The setters attach the copy's forwarding handlers to the four new DeepCopy results.
            // RemoveEventHandlers then runs after these assignments, and Ergebnisse stays shared
            // with the original.
            clone.SteuernAuszahlungsphase = SteuernAuszahlungsphase.DeepCopy();
            clone.SteuernEinmalanlage = SteuernEinmalanlage.DeepCopy();
            clone.SteuernZieleinmalanlage = SteuernZieleinmalanlage.DeepCopy();
            clone.SteuernZielsparrate = SteuernZielsparrate.DeepCopy();

            clone.RemoveEventHandlers();

            return clone;
        }
    }
}
