// ********************************************************************
// Solution: Finanzplaner
// Project : Finanzplaner.WPF.Kern
// File    : GehaltsangabenErgebnisse.cs
// Version : 2024.1.1156.0
// ********************************************************************

#region

using System.Collections.Generic;
using Finanzplaner.ViewModel;

#endregion

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Holds the computed salary figures and the visibility switches of a salary-entry view as a
    /// view model whose properties report changes through ViewModelBase.OnPropertyChanged. The
    /// constructor seeds the pay-order, grade and step selection lists for active service and for
    /// retirement. Two computed properties derive display versions of the grade lists on each read,
    /// and the grade-list setters announce those derived properties as well. Most setters store a
    /// value and notify only when it differs from the stored one, and setting
    /// Bruttogehalt_ohne_Sonderzahlungen also flips the visibility pair for the gross-salary hint
    /// and the gross/net inputs. Fixed HTML strings supply help texts, and DeepCopy returns a
    /// member-wise clone.
    /// </summary>
    public sealed class GehaltsangabenErgebnisse : ViewModelBase, IDeepCopy<GehaltsangabenErgebnisse>
    {
        #region Zeige A-B Felder

        /// <summary>
        /// Has no initialiser, so it starts at default(eVisibility) until ZeigeBesoldungsStufe is
        /// set; the retirement counterpart below behaves the same way.
        /// </summary>
        private eVisibility zeigeBesoldungsStufe;

        private eVisibility zeigeBesoldungsStufeRuhestand;

        #endregion

        #region Besoldung

        /// <summary>
        /// Null until the constructor assigns it through the property. BesoldungsgruppenGUI
        /// enumerates it without a null check, so reading that property throws while this field is
        /// null.
        /// </summary>
        private List<string> besoldungsgruppen;

        private List<string> besoldungsordnungen;

        private List<string> besoldungsgruppenRuhestand;

        private List<string> besoldungsstufen;

        private List<string> besoldungsstufenRuhestand;

        #endregion

        #region Übrige Werte

        /// <summary>
        /// These fields start Collapsed, unlike the visibility fields without an initialiser, which
        /// start at default(eVisibility).
        /// </summary>
        private eVisibility zeigeGehaltszahlungBis = eVisibility.Collapsed;
        private eVisibility zeigeZVKPflichtigesBrutto = eVisibility.Collapsed;

        private eVisibility zeigeSonderzahlung2 = eVisibility.Collapsed;
        private eVisibility zeigeSonderzahlung3 = eVisibility.Collapsed;

        private double rvPflichtigesJahresgehalt;

        private double nettoGehaltOhneSonderzahlungen;

        private double svPflichtigesBruttogehalt;

        /// <summary>
        /// This is a public field rather than a property, so writing it raises no PropertyChanged
        /// and bound views are not told of changes. DeepCopy copies it along with the private
        /// fields.
        /// </summary>
        public double KV_pflichtigesBruttogehalt;

        private double pkvZuschuesseAG;

        private double bruttogehaltOhneSonderzahlungen;

        /// <summary>
        /// This is the initial label text. BeschriftungSteuerklasse can replace it and then
        /// notifies.
        /// </summary>
        private string beschriftungSteuerklasse = "Steuerklasse";

        private double breiteSteuerklasseEingabe = 160;

        private double kinderfreibetrag;

        private eVisibility zeigeRVAnteil = eVisibility.Collapsed;

        private eVisibility zeigeKinderFreibetragErgebnis;

        private eVisibility zeigeKinderFreibetragEingabe = eVisibility.Collapsed;

        private eVisibility zeigeHinweisBruttogehalt;

        private eVisibility zeigeHinweisBruttogehaltEingaben = eVisibility.Collapsed;

        private eVisibility zeigeFaktorSteuerklasse4 = eVisibility.Collapsed;

        private eVisibility zeigeVWLUmschichtung = eVisibility.Collapsed;

        private eVisibility zeigeVL;

        private eVisibility zeigeHinweisVWL = eVisibility.Collapsed;

        private eVisibility zeigeHinweisSteuerklasse2 = eVisibility.Collapsed;

        /// <summary>
        /// This is the backing field of Jahresbrutto. It is separate from jahresBruttoGehalt even
        /// though both are documented as the yearly gross, and neither property updates the other.
        /// </summary>
        private double jahresbrutto;

        private double jahresBruttoGehalt;

        private string nettoTTT;

        private double zvkUmlage;

        private double zvkBeitragKapitaldeckung;

        private bool zvkEingabenEnabled;

        private double zvkMaxPauschalversteuert;

        private double stundenlohn;

        #endregion

        /// <summary>
        /// Assigns through the public setters rather than the fields. Because the fields are still
        /// null, each value differs, so every assignment raises PropertyChanged, and the two grade
        /// lists also announce their GUI counterparts. The active and retirement lists are separate
        /// instances with equal content, so editing one leaves the other unchanged.
        /// </summary>
        public GehaltsangabenErgebnisse()
        {
            // Four pay orders are offered by default.
            Besoldungsordnungen = new List<string>()
            {
                "A", "B", "R", "W"
            };
            // Grades 2 through 16 are held as strings, 15 entries in all. They contain no spaces,
            // so BesoldungsgruppenGUI returns them unchanged.
            Besoldungsgruppen = new List<string>()
            {
                "2", "3", "4", "5", "6",
                "7", "8", "9", "10", "11",
                "12", "13", "14", "15", "16"
            };
            // Steps 1 through 8, eight entries.
            Besoldungsstufen = new List<string>()
            {
                "1", "2", "3", "4", "5",
                "6", "7", "8"
            };
            BesoldungsgruppenRuhestand = new List<string>()
            {
                "2", "3", "4", "5", "6",
                "7", "8", "9", "10", "11",
                "12", "13", "14", "15", "16"
            };
            BesoldungsstufenRuhestand = new List<string>()
            {
                "1", "2", "3", "4", "5",
                "6", "7", "8"
            };
        }

        public eVisibility ZeigeGehaltszahlungBis
        {
            get { return zeigeGehaltszahlungBis; }
            set
            {
                // Equal values return early, so no-op writes do not notify the view. The same
                // compare-then-notify pattern, written either as an early return or as a != test,
                // holds for every notifying setter in this class.
                if (value == zeigeGehaltszahlungBis)
                {
                    return;
                }

                zeigeGehaltszahlungBis = value;
                OnPropertyChanged(nameof(ZeigeGehaltszahlungBis));
            }
        }

        public eVisibility ZeigeZVKPflichtigesBrutto
        {
            get { return zeigeZVKPflichtigesBrutto; }
            set
            {
                if (value == zeigeZVKPflichtigesBrutto)
                {
                    return;
                }

                zeigeZVKPflichtigesBrutto = value;
                OnPropertyChanged(nameof(ZeigeZVKPflichtigesBrutto));
            }
        }

        /// <summary>
        /// The second and third special-payment rows start Collapsed. Nothing in this class changes
        /// them, so only outside assignments make them visible.
        /// </summary>
        public eVisibility ZeigeSonderzahlung2
        {
            get { return zeigeSonderzahlung2; }
            set
            {
                if (value == zeigeSonderzahlung2)
                {
                    return;
                }

                zeigeSonderzahlung2 = value;
                OnPropertyChanged(nameof(ZeigeSonderzahlung2));
            }
        }

        public eVisibility ZeigeSonderzahlung3
        {
            get { return zeigeSonderzahlung3; }
            set
            {
                if (value == zeigeSonderzahlung3)
                {
                    return;
                }

                zeigeSonderzahlung3 = value;
                OnPropertyChanged(nameof(ZeigeSonderzahlung3));
            }
        }

        /// <summary>
        ///   Stundenlohn
        /// </summary>
        public double Stundenlohn
        {
            get { return stundenlohn; }
            set
            {
                // For doubles, != is true whenever either side is NaN. Assigning NaN therefore
                // notifies on every write, even when NaN is already stored; the same holds for all
                // double setters here.
                if (value != stundenlohn)
                {
                    stundenlohn = value;
                    OnPropertyChanged(nameof(Stundenlohn));
                }
            }
        }

        public string BeschriftungSteuerklasse
        {
            get { return beschriftungSteuerklasse; }
            set
            {
                if (value != beschriftungSteuerklasse)
                {
                    beschriftungSteuerklasse = value;
                    OnPropertyChanged(nameof(BeschriftungSteuerklasse));
                }
            }
        }

        /// <summary>
        /// Starts at 160 from the field initialiser and notifies only when a different width is
        /// assigned.
        /// </summary>
        public double BreiteSteuerklasseEingabe
        {
            get
            {
                return breiteSteuerklasseEingabe;
            }
            set
            {
                if (value != breiteSteuerklasseEingabe)
                {
                    breiteSteuerklasseEingabe = value;
                    OnPropertyChanged(nameof(BreiteSteuerklasseEingabe));
                }
            }
        }

        /// <summary>
        ///   Zeigt die Eintragungsfelder für den RV-Anteil (Besoldung)
        /// </summary>
        public eVisibility ZeigeRVAnteil
        {
            get { return zeigeRVAnteil; }
            set
            {
                if (value != zeigeRVAnteil)
                {
                    zeigeRVAnteil = value;
                    OnPropertyChanged(nameof(ZeigeRVAnteil));
                }
            }
        }

        /// <summary>
        /// Wird für die Besoldungsstufe benötigt  - zeigt die BBBBG bzw. die Besoldungsgruppe (Aktiv)
        /// </summary>
        public eVisibility ZeigeBesoldungsStufe
        {
            get { return zeigeBesoldungsStufe; }
            set
            {
                if (value != zeigeBesoldungsStufe)
                {
                    zeigeBesoldungsStufe = value;
                    OnPropertyChanged(nameof(ZeigeBesoldungsStufe));
                }
            }
        }

        /// <summary>
        /// Wird für die Besoldungsstufe benötigt  - zeigt die BBBBG bzw. die Besoldungsgruppe (Ruhestand)
        /// </summary>
        public eVisibility ZeigeBesoldungsStufeRuhestand
        {
            get { return zeigeBesoldungsStufeRuhestand; }
            set
            {
                if (value != zeigeBesoldungsStufeRuhestand)
                {
                    zeigeBesoldungsStufeRuhestand = value;
                    OnPropertyChanged(nameof(ZeigeBesoldungsStufeRuhestand));
                }
            }
        }

        /// <summary>
        /// The list setters compare references, not contents. Assigning a new list with identical
        /// items notifies, while adding or removing items in the current list notifies nothing,
        /// because List&lt;T&gt; raises no change events.
        /// </summary>
        public List<string> Besoldungsgruppen
        {
            get { return besoldungsgruppen; }
            set
            {
                if (value != besoldungsgruppen)
                {
                    besoldungsgruppen = value;
                    OnPropertyChanged(nameof(Besoldungsgruppen));
                    // BesoldungsgruppenGUI is derived from this list, so it is announced as well.
                    // Without this, a bound view would keep showing the previous derived list.
                    OnPropertyChanged(nameof(BesoldungsgruppenGUI));
                }
            }
        }

        /// <summary>
        /// Builds a new list on every read. Each entry is split at spaces and only its last token
        /// is kept: "A 13" gives "13", and "13" stays "13". Split keeps empty entries here, so a
        /// trailing space gives an empty result, for example "A " yields "". Changes a caller makes
        /// to the returned list are not stored anywhere.
        /// </summary>
        public List<string> BesoldungsgruppenGUI
        {
            get
            {
                List<string> liste = new List<string>();
                // Throws NullReferenceException if Besoldungsgruppen has been set to null.
                foreach (var item in besoldungsgruppen)
                {
                    string[] szt = item.Split(" ".ToCharArray());
                    string str = szt[szt.Length - 1];

                    liste.Add(str);
                }

                return liste;
            }
        }

        public List<string> Besoldungsordnungen
        {
            get { return besoldungsordnungen; }
            set
            {
                if (value != besoldungsordnungen)
                {
                    besoldungsordnungen = value;
                    OnPropertyChanged(nameof(Besoldungsordnungen));
                }
            }
        }

        public List<string> BesoldungsgruppenRuhestand
        {
            get { return besoldungsgruppenRuhestand; }
            set
            {
                if (value != besoldungsgruppenRuhestand)
                {
                    besoldungsgruppenRuhestand = value;
                    OnPropertyChanged(nameof(BesoldungsgruppenRuhestand));
                    OnPropertyChanged(nameof(BesoldungsgruppenRuhestandGUI));
                }
            }
        }

        /// <summary>
        /// Applies the same last-token derivation as BesoldungsgruppenGUI to the retirement list.
        /// It is announced by the BesoldungsgruppenRuhestand setter and rebuilt on every read.
        /// </summary>
        public List<string> BesoldungsgruppenRuhestandGUI
        {
            get
            {
                List<string> liste = new List<string>();
                // Throws if BesoldungsgruppenRuhestand has been set to null.
                foreach (var item in besoldungsgruppenRuhestand)
                {
                    string[] szt = item.Split(" ".ToCharArray());
                    string str = szt[szt.Length - 1];

                    liste.Add(str);
                }

                return liste;
            }
        }

        /// <summary>
        /// Unlike the grade lists, the step lists have no derived GUI list, so their setters notify
        /// only themselves.
        /// </summary>
        public List<string> Besoldungsstufen
        {
            get { return besoldungsstufen; }
            set
            {
                if (value != besoldungsstufen)
                {
                    besoldungsstufen = value;
                    OnPropertyChanged(nameof(Besoldungsstufen));
                }
            }
        }

        public List<string> BesoldungsstufenRuhestand
        {
            get { return besoldungsstufenRuhestand; }
            set
            {
                if (value != besoldungsstufenRuhestand)
                {
                    besoldungsstufenRuhestand = value;
                    OnPropertyChanged(nameof(BesoldungsstufenRuhestand));
                }
            }
        }

        /// <summary>
        /// Returns a fixed HTML help text with no backing field. Its example computes 40 × 13 =
        /// 520, then 520 / 3 = 173.33 hours per month, which is 52 weeks spread over 12 months.
        /// </summary>
        public string HinweisStunden
        {
            get
            {
                return
                    "<p>Tragen Sie hier die durchschnittliche Arbeitszeit pro Monat ein, um den Stundenlohn zu ermitteln." +
                    "<br> Sofern Sie die Arbeitszeit pro Woche kennen, können Sie diese wie folgt umrechnen:" +
                    "<br>(Wochenstunden x 13) / 3 = Stunden im Monat z. B.:</p>" +
                    "<p>(40 Wochenstunden x 13) / 3 = <b>173,33</b> Stunden im Monat</p>";
            }
        }

        /// <summary>
        /// Returns fixed HTML text that is never stored or notified. The same holds for the other
        /// Hinweis properties and for TextHinweisNetto.
        /// </summary>
        public string HinweisBrutto
        {
            get
            {
                return
                    "<p>Das monatliche Bruttogehalt/-Einkommen wird <b>OHNE</b> die weiteren regelmäßigen Bezüge, wie z. B. Sonderzahlungen, geldwerte Vorteile, Dienstwagen, etc. erfasst. Zum Abgleich kann eine eventuell vorliegenden Gehalts-/ Lohnabrechnung dienen. Regelmäßig wiederkehrende Sonderzahlungen können über die nebenstehende Schaltfläche erfasst werden.</p>" +
                    "<p>Einkünfte aus anderen Einkunftsarten (z. B. Mieten, Zinsen, Gewerbebetrieb, weitere Beschäftigung, Renten oder sonstige Einkünfte) können separat im Reiter „weitere Einkünfte“ erfasst und in der steuerlichen Gesamtbetrachtung berücksichtig werden.</p>";
            }
        }

        public string HinweisVersorgungswerk
        {
            get
            {
                return
                    "<p>Hier sehen Sie den Gesamtbeitrag (inkl. einen ggf. vorhandenen AG-Zuschuss) zu einem berufsständischen Versorgungswerk. Der Betrag wird im Rahmen der Günstigerprüfung der Vorsorgeaufwendungen berücksichtigt.</p>" +
                    "<p>Der Beitrag, sowie die Rente, die aus einem berufsständischen Versorgungswerk gezahlt wird, kann unter den <b>Vorsorgen + Anlagen</b> im Tab Altersvorsorgen (3) erfasst werden.</p>";
            }
        }

        /// <summary>
        /// The text asks for the annual allowance. If the allowance was filed during the year, the
        /// monthly amount times 12 is expected, so 100 € per month gives 1,200 € to enter.
        /// </summary>
        public string HinweisFreibetrag
        {
            get
            {
                return
                    "<p>Durch die Eintragung von Freibeträgen auf der Lohnsteuerkarte können Arbeitnehmer ihr monatliches Nettogehalt erhöhen. Durch den Freibetrag wird die Lohnsteuer gesenkt, die man monatlich zu viel bezahlt und sonst erst am Ende des Jahres durch das Finanzamt erstattet würde. Typische Beispiele sind z .B.:" +
                    "<ul>" +
                    "<li>Arbeitsfahrten</li>" +
                    "<li>Arbeitsmittel</li>" +
                    "<li>Arbeitszimmer</li>" +
                    "<li>Dienstreisen</li>" +
                    "<li>Bewerbungskosten</li>" +
                    "<li>Kinderbetreuungskosten</li>" +
                    "<li>Doppelte Haushalsführung</li>" +
                    "<li>Umzugskosten</li>" +
                    "</ul></p>" +
                    "<p><b>Achtung</b>: Es wird der jährliche Freibetrag als Eingabe erwartet. Sofern der Freibetrag unterjährig beantrag wurde, muss der monatliche Freibetrag mit 12 multipliziert verwendet werden.</br>Beispiel.:</br>Freibeträge auf Lohnabrechnung 100 € mtl., 600 € jährlich -> Zu erfassender Freibetrag 1.200 €</p>";
            }
        }

        public string HinweisGeltwerterVorteil
        {
            get
            {
                return
                    "<p>Als geldwerten Vorteil (Sachbezug) werden Einnahmen aus einem Arbeitsverhältnis bezeichnet, die nicht aus Geld bestehen (§ 8 EStG). Dies sind z. B.</p>" +
                    "<ul><li>Überlassung eines Dienstwagens zum privaten Gebrauch</li><li>vergünstigte Waren oder Dienstleistungen durch das Arbeitsverhältnis</li></ul>";
            }
        }

        public string HinweisNettoEK
        {
            get
            {
                return
                    "<p>Hier können Sie ein abweichendes monatliches Nettoeinkommen erfassen, sofern dieses vom tatsächlichen Nettoeinkommen differiert. Das Nettoeinkommen wird z. B. bei der Berechnung der Lücke im Ruhestand oder dem Krankengeld benötigt.</p>";
            }
        }

        /// <summary>
        /// The text states that a factor of 1,000 means the factor method is not applied.
        /// </summary>
        public string HinweisFaktorverfahren
        {
            get
            {
                return
                    "<p>Anstelle der Steuerklassenkombination III/V können Arbeitnehmer-Ehegatten ab dem Kalenderjahr 2010 auch die Steuerklassenkombination IV/IV mit Faktor wählen. Durch das Faktorverfahren wird erreicht, dass bei jedem Ehegatten die steuerentlastenden Vorschriften (insbesondere der Grundfreibetrag) beim eigenen Lohnsteuerabzug berücksichtigt werden (Anwendung der Steuerklasse IV). Mit dem Faktor (0,…) wird außerdem die steuermindernde Wirkung des Splittingverfahrens beim Lohnsteuerabzug berücksichtigt.</p>" +
                    "<p>Der Faktor 1,000 bedeutet, dass kein Faktorverfahren angewendet wird.</p>";
            }
        }

        /// <summary>
        ///   Wird für die Berechnung der Rürup-Rente im Ruhestand-Datenblatt benötigt.
        /// </summary>
        public double RV_pflichtigesJahresgehalt
        {
            // Stores and notifies only; nothing in this class computes the value.
            get { return rvPflichtigesJahresgehalt; }
            set
            {
                if (value != rvPflichtigesJahresgehalt)
                {
                    rvPflichtigesJahresgehalt = value;
                    OnPropertyChanged(nameof(RV_pflichtigesJahresgehalt));
                }
            }
        }

        public double NettoGehalt_ohne_Sonderzahlungen
        {
            get { return nettoGehaltOhneSonderzahlungen; }
            set
            {
                if (value != nettoGehaltOhneSonderzahlungen)
                {
                    nettoGehaltOhneSonderzahlungen = value;
                    OnPropertyChanged(nameof(NettoGehalt_ohne_Sonderzahlungen));
                }
            }
        }

        public double SV_pflichtigesBruttogehalt
        {
            get { return svPflichtigesBruttogehalt; }
            set
            {
                if (value != svPflichtigesBruttogehalt)
                {
                    svPflichtigesBruttogehalt = value;
                    OnPropertyChanged(nameof(SV_pflichtigesBruttogehalt));
                }
            }
        }

        /// <summary>
        /// Zuschüsse des AG für die PKV
        /// </summary>
        public double PKVZuschuesseAG
        {
            get { return pkvZuschuesseAG; }
            set
            {
                if (value != pkvZuschuesseAG)
                {
                    pkvZuschuesseAG = value;
                    OnPropertyChanged(nameof(PKVZuschuesseAG));
                }
            }
        }

        /// <summary>
        /// The gross salary without special payments also drives which of the two gross-salary
        /// visibility properties is shown.
        /// </summary>
        public double Bruttogehalt_ohne_Sonderzahlungen
        {
            get { return bruttogehaltOhneSonderzahlungen; }
            set
            {
                if (value != bruttogehaltOhneSonderzahlungen)
                {
                    bruttogehaltOhneSonderzahlungen = value;
                    // The amount itself is announced before the visibility switches, so listeners
                    // see the new value first.
                    OnPropertyChanged(nameof(Bruttogehalt_ohne_Sonderzahlungen));
                    // The hint and the inputs are mutually exclusive. Setting 2500 shows the
                    // inputs and hides the hint; setting 0 afterwards shows the hint again. This
                    // is an exact comparison, so 0.001 counts as non-zero and -0.0 counts as zero.
                    // Because it runs only inside the change branch, the initial zero never
                    // triggers it, and both flags keep their initial values until the first real
                    // change.
                    if (bruttogehaltOhneSonderzahlungen == 0)
                    {
                        ZeigeHinweisBruttogehalt = eVisibility.Visible;
                        ZeigeHinweisBruttogehaltEingaben = eVisibility.Collapsed;
                    }
                    else
                    {
                        ZeigeHinweisBruttogehalt = eVisibility.Collapsed;
                        ZeigeHinweisBruttogehaltEingaben = eVisibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Only stores and notifies. Its display depends on the ZeigeKinderFreibetragEingabe and
        /// ZeigeKinderFreibetragErgebnis flags, which no code in this class sets.
        /// </summary>
        public double Kinderfreibetrag
        {
            get { return kinderfreibetrag; }
            set
            {
                if (value != kinderfreibetrag)
                {
                    kinderfreibetrag = value;
                    OnPropertyChanged(nameof(Kinderfreibetrag));
                }
            }
        }

        public eVisibility ZeigeKinderFreibetragEingabe
        {
            get { return zeigeKinderFreibetragEingabe; }
            set
            {
                if (value != zeigeKinderFreibetragEingabe)
                {
                    zeigeKinderFreibetragEingabe = value;
                    OnPropertyChanged(nameof(ZeigeKinderFreibetragEingabe));
                }
            }
        }

        public eVisibility ZeigeKinderFreibetragErgebnis
        {
            get { return zeigeKinderFreibetragErgebnis; }
            set
            {
                if (value != zeigeKinderFreibetragErgebnis)
                {
                    zeigeKinderFreibetragErgebnis = value;
                    OnPropertyChanged(nameof(ZeigeKinderFreibetragErgebnis));
                }
            }
        }

        /// <summary>
        ///   Zeigt den Hinweis ist Abrechnung vorhanden.
        /// </summary>
        public eVisibility ZeigeHinweisBruttogehalt
        {
            // Besides outside assignments, this is set only by the
            // Bruttogehalt_ohne_Sonderzahlungen setter, always to the opposite of
            // ZeigeHinweisBruttogehaltEingaben.
            get { return zeigeHinweisBruttogehalt; }
            set
            {
                if (value != zeigeHinweisBruttogehalt)
                {
                    zeigeHinweisBruttogehalt = value;
                    OnPropertyChanged(nameof(ZeigeHinweisBruttogehalt));
                }
            }
        }

        /// <summary>
        ///   Zeigt die Input-Felder für Brutto-, Netto-Gehalt
        /// </summary>
        public eVisibility ZeigeHinweisBruttogehaltEingaben
        {
            get { return zeigeHinweisBruttogehaltEingaben; }
            set
            {
                if (value != zeigeHinweisBruttogehaltEingaben)
                {
                    zeigeHinweisBruttogehaltEingaben = value;
                    OnPropertyChanged(nameof(ZeigeHinweisBruttogehaltEingaben));
                }
            }
        }

        /// <summary>
        ///   Zeigt die Faktoren für die Steuerklasse 4
        /// </summary>
        public eVisibility ZeigeFaktorSteuerklasse4
        {
            get { return zeigeFaktorSteuerklasse4; }
            set
            {
                if (value != zeigeFaktorSteuerklasse4)
                {
                    zeigeFaktorSteuerklasse4 = value;
                    OnPropertyChanged(nameof(ZeigeFaktorSteuerklasse4));
                }
            }
        }

        public eVisibility ZeigeVWLUmschichtung
        {
            get { return zeigeVWLUmschichtung; }
            set
            {
                if (value != zeigeVWLUmschichtung)
                {
                    zeigeVWLUmschichtung = value;
                    OnPropertyChanged(nameof(ZeigeVWLUmschichtung));
                }
            }
        }

        public eVisibility ZeigeVL
        {
            get
            {
                return zeigeVL;
            }
            set
            {
                if (value != zeigeVL)
                {
                    zeigeVL = value;
                    OnPropertyChanged(nameof(ZeigeVL));
                }
            }
        }

        public eVisibility ZeigeHinweisVWL
        {
            get
            {
                return zeigeHinweisVWL;
            }
            set
            {
                if (value != zeigeHinweisVWL)
                {
                    zeigeHinweisVWL = value;
                    OnPropertyChanged(nameof(ZeigeHinweisVWL));
                }
            }
        }

        public eVisibility ZeigeHinweisSteuerklasse2
        {
            get
            {
                return zeigeHinweisSteuerklasse2;
            }
            set
            {
                if (value != zeigeHinweisSteuerklasse2)
                {
                    zeigeHinweisSteuerklasse2 = value;
                    OnPropertyChanged(nameof(ZeigeHinweisSteuerklasse2));
                }
            }
        }

        /// <summary>
        /// Gesamt Bruttogehalt pro Jahr
        /// </summary>
        public double Jahresbrutto
        {
            get
            {
                return jahresbrutto;
            }
            set
            {
                // Writes without comparing or notifying, so a bound view keeps showing the old
                // value until it reads the property again.
                jahresbrutto = value;
            }
        }

        /// <summary>
        ///   Gesamt Bruttogehalt pro Jahr
        /// </summary>
        public double JahresBruttoGehalt
        {
            // This is the notifying counterpart of Jahresbrutto. The two are stored in separate
            // fields, and setting one does not change the other.
            get { return jahresBruttoGehalt; }
            set
            {
                if (value != jahresBruttoGehalt)
                {
                    jahresBruttoGehalt = value;
                    OnPropertyChanged(nameof(JahresBruttoGehalt));
                }
            }
        }

        public string NettoTTT
        {
            get { return nettoTTT; }
            set
            {
                // Like Jahresbrutto, this setter assigns without raising PropertyChanged.
                nettoTTT = value;
            }
        }

        public string TextHinweisNetto
        {
            get
            {
                return
                    "<p>Das durchschnittliche monatliche Nettogehalt wird zur Abgleichmöglichkeit mit einer eventuell vorliegenden Gehaltsabrechnung gezeigt.</p>" +
                    "<p>Sonderzahlungen und Einkünfte aus anderen Einkunftsarten werden hier NICHT berücksichtigt.</p>" +
                    "<p>Sonderzahlungen und Einkünfte aus anderen Einkunftsarten werden im Rahmen der steuerlichen Gesamtbetrachtung berücksichtigt.</p>" +
                    "<p>Einkünfte aus anderen Einkunftsarten werden im Reiter „weitere Einkünfte“ erfasst. </p>";
            }
        }

        #region ZVK

        /// <summary>
        /// The ZVK amounts are only stored and notified here; nothing in this class derives or
        /// limits them.
        /// </summary>
        public double ZVKUmlage
        {
            get { return zvkUmlage; }
            set
            {
                if (value != zvkUmlage)
                {
                    zvkUmlage = value;
                    OnPropertyChanged(nameof(ZVKUmlage));
                }
            }
        }

        public double ZVKBeitragKapitaldeckung
        {
            get { return zvkBeitragKapitaldeckung; }
            set
            {
                if (value != zvkBeitragKapitaldeckung)
                {
                    zvkBeitragKapitaldeckung = value;
                    OnPropertyChanged(nameof(ZVKBeitragKapitaldeckung));
                }
            }
        }

        /// <summary>
        /// A plain flag with no dependent properties. Changing it notifies only ZVKEingabenEnabled.
        /// </summary>
        public bool ZVKEingabenEnabled
        {
            get { return zvkEingabenEnabled; }
            set
            {
                if (value != zvkEingabenEnabled)
                {
                    zvkEingabenEnabled = value;
                    OnPropertyChanged(nameof(ZVKEingabenEnabled));
                }
            }
        }

        public double ZVKMaxPauschalversteuert
        {
            get { return zvkMaxPauschalversteuert; }
            set
            {
                if (value != zvkMaxPauschalversteuert)
                {
                    zvkMaxPauschalversteuert = value;
                    OnPropertyChanged(nameof(ZVKMaxPauschalversteuert));
                }
            }
        }

        #endregion

        #region DeepCopy

        /// <summary>
        ///   Do a deep copy
        /// </summary>
        public GehaltsangabenErgebnisse DeepCopy()
        {
            // MemberwiseClone copies every field, including the public KV field. The copy
            // therefore refers to the same List<string> instances as the original: changing a
            // list's items through either object is seen by both, while assigning a new list
            // affects only the object it is assigned to.
            GehaltsangabenErgebnisse other = (GehaltsangabenErgebnisse)MemberwiseClone();
            // Only the copy is passed to ClearEventHandlers, after cloning; the original is not
            // touched by this call.
            other.ClearEventHandlers();
            return other;
        }

        #endregion
    }
}
