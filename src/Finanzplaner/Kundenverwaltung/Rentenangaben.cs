/*
 * Keeps one person's pension and civil-service pension inputs for a case and derives dates and
 * durations from them into an attached RentenangabenErgebnisse. Each setter applies MinMaxHelper
 * where a limit is given and notifies only on a change; some also request a recalculation or
 * switch visibility flags held in the results. BerechneRentendaten fills in the regular and
 * desired retirement dates, the life expectancies and the calculation end. The text properties,
 * the static ...FuerBerechnung helpers, Zugangsfaktor, RentenbeginnZeitpunkt and the two internal
 * recalculation methods read those values, so BerechneRentendaten has to run before them. DeepCopy
 * gives a copy with its own Alter objects and its own results object.
 */
using System;
using System.Linq;
using Finanzplaner.ViewModel;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// A sealed view model whose changes reach bound views through OnPropertyChanged from
    /// ViewModelBase. RaiseCalculationNeeded is called by the setters of the payment start, the
    /// desired start, the calculation end and the entry date, and by the handlers attached to two
    /// Alter objects.
    /// </summary>
    public sealed class Rentenangaben : ViewModelBase, IDeepCopy<Rentenangaben>
    {
        #region private Felder

        private int rentenPrognoseJahr = 0;
        /// <summary>
        /// Written both by the WRRentenPrognoseJahr setter, which notifies, and by
        /// SetzeWRRentenPrognoseJahr, which does not.
        /// </summary>
        private int wRRentenPrognoseJahr = 0;
        /// <summary>
        /// Holds every derived value. The constructor fills it before any Alter property is set,
        /// and most getters and BerechneRentendaten use it without a null check.
        /// </summary>
        private RentenangabenErgebnisse ergebnisse = null;
        private double bislangErreichteRentenanwartschaft = 0.0;
        private DateTime rentenauskunft_vom = DateTime.Today;
        private double rente_gem_BfA_Auskunft = 0.0;
        private double letztesGehaltVorPension = 0.0;
        /// <summary>
        /// Backing field of RentenPensionZahlungAb. BerechneRentendaten uses it only when its years
        /// are above zero.
        /// </summary>
        private Alter pensionseintritt = null;
        private eFinanzanalyseVersorgungssystem versorgungssystem = 0;
        private double versorgungssystemRente = 0.0;
        /// <summary>
        /// When this has zero years or equals MinAlter, the helpers below fall back to the regular
        /// retirement age from the results.
        /// </summary>
        private Alter gewuenschterRentenbeginn = null;
        /// <summary>
        /// When this has zero years, the life expectancy by the case's life table ends the
        /// calculation instead.
        /// </summary>
        private Alter berechnung_bis = null;
        private double vorhandeneEntgeltpunkte = 0.0;
        private bool kVdR_Pflicht_im_Ruhestand = false;
        private double angenommeneRentensteigerung = 0.0;
        private double angenommenePensionssteigerung = 0.0;
        private double inflation = 0.0;
        private double vorhandeneVersorgung = 0.0;
        private double angenommeneGehaltssteigerung = 0.0;
        /// <summary>
        /// The only rate with a nonzero default, 3.0.
        /// </summary>
        private double hinterbliebenenversorgungVerrentungsrendite = 3.0;
        private double gewuenschteHinterbliebenenversorgungDynamik = 0.0;
        private double hinterbliebenenversorgungVerpflichtungen = 0.0;
        /// <summary>
        /// All three method choices start with the approximation method, and Clear resets only the
        /// first two.
        /// </summary>
        private eVorgabeRente vorgabeAltersrente = eVorgabeRente.Naeherungsverfahren;
        private eVorgabeRente vorgabeErwerbsminderungsrente = eVorgabeRente.Naeherungsverfahren;
        private eVorgabeRente vorgabeHinterbliebenenrente = eVorgabeRente.Naeherungsverfahren;
        private int vorhandenePrivateBULaufzeit = 0;

        /// <summary>
        /// Backing field of HinterbliebenenRenteZeigeMonatswerte.
        /// </summary>
        private bool zeigeMonatswerte = false;
        private Alter hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod;
        private double gewuenschteHinterbliebenenversorgung = 0.0;
        /// <summary>
        /// This field has the same name as its enum type. In an expression such as
        /// eVerrentungBis.eigeneVorgabe, C# resolves the member access to the enum constant, while
        /// the bare name reads the field.
        /// </summary>
        private eVerrentungBis eVerrentungBis = 0;
        private Alter hinterbliebenenversorgungAuszahlungsdauerAlter = null;
        private Alter neuePrivateBULaufzeit = null;
        /// <summary>
        /// Read and written only through Prognosedatum, which sends no change notice. The
        /// calculations below take the forecast date from the case instead.
        /// </summary>
        private DateTime prognosedatum = DateTime.Today;
        /// <summary>
        /// Backing field of Arbeitsende, whose setter has neither a limit nor an equality check.
        /// </summary>
        private Alter arbeitsende = null;
        private string notizenPensionsrechner = string.Empty;
        private string notizenRentenprognose = string.Empty;
        private string notizenRentencheck = string.Empty;
        private double vorhandeneAltersrente = 0.0;
        private double vorhandeneErwerbsminderungsrente = 0.0;
        private double vorhandeneHinterbliebenenRenteGesetzlich = 0.0;
        private double vorhandeneHinterbliebenenRente = 0.0;
        /// <summary>
        /// MinValue means no entry. In that case BerechneRentendaten and the service-duration
        /// calculation produce empty results for it.
        /// </summary>
        private DateTime eintritt_in_das_Berufsleben = DateTime.MinValue;
        private Alter ausfallzeiten = null;
        /// <summary>
        /// Planned absences and planned part time only shorten the total service duration up to the
        /// desired retirement start, never the duration up to the forecast date.
        /// </summary>
        private Alter ausfallzeitenGeplant = null;
        private Alter ruhegehaltsfaehigeZusatzzeiten = null;
        private Alter teilzeit = null;
        private Alter wochenstundenVolleStelle = null;
        private Alter wochenstundenVolleStelleGeplant = null;
        private Alter teilzeitGeplant = null;
        private double teilzeitWochenstunden = 0.0;
        private double teilzeitWochenstundenGeplant = 0.0;

        #endregion private Felder

        /// <summary>
        /// Each Alter is assigned through its property, so the setters' limits, recalculation
        /// requests and subscriptions all apply. Ergebnisse has to be created first because the
        /// Teilzeit and TeilzeitGeplant setters may write visibility flags into it, which would
        /// throw on a null results object.
        /// </summary>
        public Rentenangaben()
        {
            Ergebnisse = new RentenangabenErgebnisse();
            Hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod = new Alter();
            GewuenschterRentenbeginn = new Alter();
            RentenPensionZahlungAb = new Alter();
            Berechnung_bis = new Alter();
            Ausfallzeiten = new Alter();
            Teilzeit = new Alter();
            AusfallzeitenGeplant = new Alter();
            TeilzeitGeplant = new Alter();
            Arbeitsende = new Alter();
            HinterbliebenenversorgungAuszahlungsdauerAlter = new Alter();
            NeuePrivateBULaufzeit = new Alter();
            RuhegehaltsfaehigeZusatzzeiten = new Alter();
            WochenstundenVolleStelle = new Alter();
            WochenstundenVolleStelleGeplant = new Alter();
        }

        /// <summary>
        /// Resets only the desired start, the calculation end, two of the three method choices and
        /// four amounts; every other input keeps its value. The ages are assigned through their
        /// setters, so they can request a recalculation like any user change.
        /// </summary>
        public void Clear()
        {
            GewuenschterRentenbeginn = Alter.MinAlter;
            Berechnung_bis = Alter.MinAlter;
            VorgabeAltersrente = eVorgabeRente.Naeherungsverfahren;
            VorgabeErwerbsminderungsrente = eVorgabeRente.Naeherungsverfahren;
            VorhandeneVersorgung = 0.0;
            VorhandeneAltersrente = 0.0;
            VorhandeneErwerbsminderungsrente = 0.0;
            VorhandeneHinterbliebenenRente = 0.0;
        }

        #region public Methoden

        [XMLParser(0, 1, "")]
        public int RentenPrognoseJahr
        {
            get { return rentenPrognoseJahr; }
            set
            {
                if (value != rentenPrognoseJahr)
                {
                    rentenPrognoseJahr = value;
                    OnPropertyChanged("RentenPrognoseJahr");
                }
            }
        }

        /// <summary>
        /// Sets the year without OnPropertyChanged, so bound views are not told of this change.
        /// </summary>
        public void SetzeWRRentenPrognoseJahr(int jahr)
        {
            wRRentenPrognoseJahr = jahr;
        }

        [XMLParser(0, 1, "")]
        public int WRRentenPrognoseJahr
        {
            get { return wRRentenPrognoseJahr; }
            set
            {
                if (value != wRRentenPrognoseJahr)
                {
                    wRRentenPrognoseJahr = value;
                    OnPropertyChanged("_WRRentenPrognoseJahr");
                }
            }
        }

        /// <summary>
        /// Returns the entered desired start age. If that entry is MinAlter or has zero years, it
        /// returns the regular retirement age from the results instead. Example: an entry of 0
        /// years 6 months counts as empty here and yields the regular age, which differs from the
        /// Rentenbeginn property (that one tests total months). The results must already hold
        /// Regelaltersrentenbeginn.
        /// </summary>
        public static AlterErgebnis RentenbeginnFuerBerechnung(Rentenangaben rentenangaben)
        {
            AlterErgebnis alter = new AlterErgebnis(rentenangaben.GewuenschterRentenbeginn);
            if (alter == AlterErgebnis.MinAlter || alter.Jahre == 0)
            {
                alter = rentenangaben.Ergebnisse.Regelaltersrentenbeginn;
            }
            return alter;
        }

        /// <summary>
        /// Date counterpart of RentenbeginnFuerBerechnung. It reads the computed desired start date
        /// and falls back to the regular start date when that date is MinValue or lies in year 1 or
        /// 0.
        /// </summary>
        public static DateTime RentenbeginnZeitpunktFuerBerechnung(Rentenangaben rentenangaben)
        {
            DateTime zeitpunkt = rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
            if (zeitpunkt.IsMinValue() || zeitpunkt.Year == 1 || zeitpunkt.Year == 0)
            {
                zeitpunkt = rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt;
            }
            return zeitpunkt;
        }

        /// <summary>
        /// Returns the person's entered calculation end. If that entry is MinAlter or has zero
        /// years, it returns the life expectancy chosen by the case's life table: DAV 2004 R, the
        /// 2016/18 table, or the unisex table for any other value. The person is looked up from the
        /// case by zuordnung.
        /// </summary>
        public static AlterErgebnis BerechnungBisFuerBerechnung(Fall f, eZuordnung zuordnung)
        {
            Erwachsener person = f.GetPersonFromZuordnung(zuordnung);
            AlterErgebnis alter = new AlterErgebnis(person.Rentenangaben.Berechnung_bis);
            if (alter == AlterErgebnis.MinAlter || alter.Jahre == 0)
            {
                if (f != null)
                {
                    switch (f.Sterbetafel)
                    {
                        case eSterbetafeln.DAV2004R:
                            alter = person.Rentenangaben.Ergebnisse.Lebenserwartung_nach_DAV2004R;
                            break;
                        case eSterbetafeln.Stat20162018:
                            alter = person.Rentenangaben.Ergebnisse.LebenserwartungSterbetafel;
                            break;
                        default:
                            alter = person.Rentenangaben.Ergebnisse.LebenserwartungUnisex;
                            break;
                    }
                }
                else
                {
                    alter = person.Rentenangaben.Ergebnisse.Lebenserwartung_nach_DAV2004R;
                }
            }
            return alter;
        }

        /// <summary>
        /// Date counterpart of BerechnungBisFuerBerechnung. It uses the computed calculation end
        /// date unless that date is MinValue or lies in year 1 or 0. In that case it picks the life
        /// expectancy date with the same table mapping that BerechneRentendaten uses for
        /// LebenserwartungGUIZeitpunkt.
        /// </summary>
        public static DateTime BerechnungBisZeitpunktFuerBerechnung(Fall fall, eZuordnung zuordnung)
        {
            Erwachsener person = fall.GetPersonFromZuordnung(zuordnung);
            DateTime zeitpunkt = person.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt;
            if (zeitpunkt.IsMinValue() || zeitpunkt.Year == 1 || zeitpunkt.Year == 0)
            {
                switch (fall.Sterbetafel)
                {
                    case eSterbetafeln.DAV2004R:
                        zeitpunkt = person.Rentenangaben.Ergebnisse.Lebenserwartung_nach_DAV2004R_Zeitpunkt;
                        break;
                    case eSterbetafeln.Stat20162018:
                        zeitpunkt = person.Rentenangaben.Ergebnisse.LebenserwartungSterbetafelZeitpunkt;
                        break;
                    default:
                        zeitpunkt = person.Rentenangaben.Ergebnisse.LebenserwartungUnisexZeitpunkt;
                        break;
                }
            }
            return zeitpunkt;
        }

        #endregion public Methoden

        #region public Properties
        /// <summary>
        /// Label of the retirement start: age text followed by " (in MM.yyyy)". When the entry
        /// equals Alter(0), the age shown is the regular one. The month always comes from the
        /// desired start date, which BerechneRentendaten computes from the regular age when no
        /// start with years is entered.
        /// </summary>
        public string RentenbeginnText
        {
            get
            {
                if (gewuenschterRentenbeginn == new Alter(0))
                {
                    return ergebnisse.Regelaltersrentenbeginn.ToShortString() + " (in " + ergebnisse.GewuenschterRentenbeginnZeitpunkt.ToString("MM.yyyy") + ")";
                }
                else
                {
                    return gewuenschterRentenbeginn.ToShortString() + " (in " + ergebnisse.GewuenschterRentenbeginnZeitpunkt.ToString("MM.yyyy") + ")";
                }
            }
        }

        /// <summary>
        /// Same layout for the calculation end. Without an entry, the age shown is the life
        /// expectancy by the case's table. The month always comes from Berechnung_bis_Zeitpunkt,
        /// which BerechneRentendaten then sets to the life expectancy date.
        /// </summary>
        public string BerechnungBisText
        {
            get
            {
                if (berechnung_bis == new Alter(0))
                {
                    return ergebnisse.LebenserwartungGUI.ToShortString() + " (in " + ergebnisse.Berechnung_bis_Zeitpunkt.ToString("MM.yyyy") + ")";
                }
                else
                {
                    return berechnung_bis.ToShortString() + " (in " + ergebnisse.Berechnung_bis_Zeitpunkt.ToString("MM.yyyy") + ")";
                }
            }
        }

        /// <summary>
        /// Fixed hint text; the \r\n splits it into two lines where it is displayed.
        /// </summary>
        public string EntgeltpunkteHinweis
        {
            get
            {
                return
                    "Bei der Ermittlung der Altersrente nach Vorgabe der vorhandenen Entgeltpunkte wird davon ausgegangen, dass\r\nalle Voraussetzungen (wie z .B. Einzahlungsdauer) zur Auszahlung gegeben sind.";
            }
        }

        /// <summary>
        /// Notifies only when a different instance is assigned; changes made inside the results
        /// object do not pass through this setter.
        /// </summary>
        public RentenangabenErgebnisse Ergebnisse
        {
            get { return ergebnisse; }
            set
            {
                if (!ReferenceEquals(value, ergebnisse))
                {
                    ergebnisse = value;
                    OnPropertyChanged("Ergebnisse");
                }
            }
        }

        /// <summary>
        /// MinMaxHelper.CheckMinMax adjusts the value against the limit 10000 before the
        /// comparison, so the stored and notified value is the adjusted one. The other limited
        /// setters follow the same pattern.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double bislang_erreichte_Rentenanwartschaft
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000.0);
                if (value != bislangErreichteRentenanwartschaft)
                {
                    bislangErreichteRentenanwartschaft = value;
                    OnPropertyChanged("bislang_erreichte_Rentenanwartschaft");
                }
            }
            get
            {
                return bislangErreichteRentenanwartschaft;
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime Rentenauskunft_vom
        {
            get { return rentenauskunft_vom; }
            set
            {
                if (value != rentenauskunft_vom)
                {
                    rentenauskunft_vom = value;
                    OnPropertyChanged("Rentenauskunft_vom");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Rente_gem_BfA_Auskunft
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000.0);
                if (value != rente_gem_BfA_Auskunft)
                {
                    rente_gem_BfA_Auskunft = value;
                    OnPropertyChanged("Rente_gem_BfA_Auskunft");
                }
            }
            get
            {
                return rente_gem_BfA_Auskunft;
            }
        }


        /// <summary>
        /// Unlike the other Alter properties, this setter has no limit and no equality check. Every
        /// assignment raises the notification, even assigning the object that is already stored.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Alter Arbeitsende
        {
            set
            {
                arbeitsende = value;
                OnPropertyChanged("Arbeitsende");
            }
            get
            {
                return arbeitsende;
            }
        }

        /// <summary>
        /// Adjusted against Alter(100). A change requests a recalculation before notifying, since
        /// BerechneRentendaten derives RentenPensionZahlungAbZeitpunkt from this value.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Alter RentenPensionZahlungAb
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, new Alter(100));
                if (value != pensionseintritt)
                {
                    pensionseintritt = value;
                    RaiseCalculationNeeded();
                    OnPropertyChanged("RentenPensionZahlungAb");
                }
            }
            get
            {
                return pensionseintritt;
            }
        }

        [XMLParser(0, 1, "")]
        public double LetztesGehaltVorPension
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 50000.0);
                if (value != letztesGehaltVorPension)
                {
                    letztesGehaltVorPension = value;
                    OnPropertyChanged("LetztesGehaltVorPension");
                }
            }
            get
            {
                return letztesGehaltVorPension;
            }
        }

        [XMLParser(0, 1, "")]
        public eFinanzanalyseVersorgungssystem Versorgungssystem
        {
            get { return versorgungssystem; }
            set
            {
                if (value != versorgungssystem)
                {
                    versorgungssystem = value;
                    OnPropertyChanged("Versorgungssystem");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public double VersorgungssystemRente
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 50000.0);
                if (versorgungssystemRente != value)
                {
                    versorgungssystemRente = value;
                    OnPropertyChanged("VersorgungssystemRente");
                }
            }
            get
            {
                return versorgungssystemRente;
            }
        }

        /// <summary>
        /// Adjusted against Alter(100). On a change, the setter requests a recalculation and
        /// subscribes to the new Alter's PropertyChanged, so any change the object reports later
        /// also requests one. Assigning the object that is already stored does not subscribe it a
        /// second time.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Alter GewuenschterRentenbeginn
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, new Alter(100));
                if (value != gewuenschterRentenbeginn)
                {
                    gewuenschterRentenbeginn = value;
                    RaiseCalculationNeeded();
                    value.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(gewuenschterRentenbeginn_PropertyChanged);
                    OnPropertyChanged("GewuenschterRentenbeginn");
                }
            }
            get
            {
                return gewuenschterRentenbeginn;
            }
        }

        /// <summary>
        /// Like RentenbeginnText, but it tests only Jahre == 0. With no years entered, it shows the
        /// regular retirement date together with the regular age; with years entered, it shows the
        /// entry and the desired start date.
        /// </summary>
        public string GewuenschteRentenBeginnText
        {
            get
            {
                if (gewuenschterRentenbeginn.Jahre == 0)
                {
                    return ergebnisse.Regelaltersrentenbeginn.ToShortString() + " (in " + ergebnisse.RegelaltersrentenbeginnZeitpunkt.ToString("MM.yyyy") + ")";
                }
                else
                {
                    return gewuenschterRentenbeginn.ToShortString() + " (in " + ergebnisse.GewuenschterRentenbeginnZeitpunkt.ToString("MM.yyyy") + ")";
                }
            }
        }

        /// <summary>
        /// For the payout end. With zero years, it shows the life expectancy with its own date,
        /// LebenserwartungGUIZeitpunkt; otherwise it shows the entered end with
        /// Berechnung_bis_Zeitpunkt. BerechnungBisText, by contrast, always uses
        /// Berechnung_bis_Zeitpunkt.
        /// </summary>
        public string KapitalverrentungBisText
        {
            get
            {
                if (berechnung_bis.Jahre == 0)
                {
                    return ergebnisse.LebenserwartungGUI.ToShortString() + " (in " + ergebnisse.LebenserwartungGUIZeitpunkt.ToString("MM.yyyy") + ")";
                }
                else
                {
                    return berechnung_bis.ToShortString() + " (in " + ergebnisse.Berechnung_bis_Zeitpunkt.ToString("MM.yyyy") + ")";
                }
            }
        }

        /// <summary>
        /// Same pattern as GewuenschterRentenbeginn, but with the wider limit Alter(140). A change
        /// requests a recalculation and subscribes berechnung_bis_PropertyChanged to the new
        /// object.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Alter Berechnung_bis
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, new Alter(140));
                if (value != berechnung_bis)
                {
                    berechnung_bis = value;
                    RaiseCalculationNeeded();
                    value.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(berechnung_bis_PropertyChanged);
                    OnPropertyChanged("Berechnung_bis");
                }
            }
            get
            {
                return berechnung_bis;
            }
        }

        /// <summary>
        /// Adjusted against 100 points before the comparison.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double VorhandeneEntgeltpunkte
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100.0);
                if (vorhandeneEntgeltpunkte != value)
                {
                    vorhandeneEntgeltpunkte = value;
                    OnPropertyChanged("VorhandeneEntgeltpunkte");
                }
            }
            get
            {
                return vorhandeneEntgeltpunkte;
            }
        }

        [XMLParser(0, 1, "")]
        public bool KVdR_Pflicht_im_Ruhestand
        {
            set
            {
                if (kVdR_Pflicht_im_Ruhestand != value)
                {
                    kVdR_Pflicht_im_Ruhestand = value;
                    OnPropertyChanged("KVdR_Pflicht_im_Ruhestand");
                }
            }
            get
            {
                return kVdR_Pflicht_im_Ruhestand;
            }
        }

        /// <summary>
        /// The only rate given two limits, 10 and -10, so a negative pension growth can be stored.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double AngenommeneRentensteigerung
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10.0, -10.0);
                if (value != angenommeneRentensteigerung)
                {
                    angenommeneRentensteigerung = value;
                    OnPropertyChanged("AngenommeneRentensteigerung");
                }
            }
            get
            {
                return angenommeneRentensteigerung;
            }
        }


        /// <summary>
        /// Pension growth, inflation and salary growth all share the limit 20.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double AngenommenePensionssteigerung
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20.0);
                if (value != angenommenePensionssteigerung)
                {
                    angenommenePensionssteigerung = value;
                    OnPropertyChanged("AngenommenePensionssteigerung");
                }
            }
            get
            {
                return angenommenePensionssteigerung;
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Inflationsrate
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20.0);
                if (value != inflation)
                {
                    inflation = value;
                    OnPropertyChanged("Inflationsrate");
                }
            }
            get
            {
                return inflation;
            }
        }

        /// <summary>
        /// Limit 100000, the highest among the amounts apart from the survivor obligations.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double VorhandeneVersorgung
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100000.0);
                if (vorhandeneVersorgung != value)
                {
                    vorhandeneVersorgung = value;
                    OnPropertyChanged("VorhandeneVersorgung");
                }
            }
            get
            {
                return vorhandeneVersorgung;
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double AngenommeneGehaltssteigerung
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20.0);
                if (value != angenommeneGehaltssteigerung)
                {
                    angenommeneGehaltssteigerung = value;
                    OnPropertyChanged("AngenommeneGehaltssteigerung");
                }
            }
            get
            {
                return angenommeneGehaltssteigerung;
            }
        }

        [XMLParser(0, 1, "")]
        public eVorgabeRente VorgabeAltersrente
        {
            set
            {
                if (value != vorgabeAltersrente)
                {
                    vorgabeAltersrente = value;
                    OnPropertyChanged("VorgabeAltersrente");
                }
            }

            get
            {
                return vorgabeAltersrente;
            }
        }

        /// <summary>
        /// Sets the choice without OnPropertyChanged, so bound views are not updated by this call.
        /// </summary>
        public void SetVorgabeAltersrente(eVorgabeRente vorgabe)
        {
            vorgabeAltersrente = vorgabe;
        }

        [XMLParser(0, 1, "")]
        public eVorgabeRente VorgabeErwerbsminderungsrente
        {
            set
            {
                if (value != vorgabeErwerbsminderungsrente)
                {
                    vorgabeErwerbsminderungsrente = value;
                    OnPropertyChanged("VorgabeErwerbsminderungsrente");
                }
            }
            get
            {
                return vorgabeErwerbsminderungsrente;
            }
        }

        [XMLParser(0, 1, "")]
        public eVorgabeRente VorgabeHinterbliebenenRente
        {
            set
            {
                if (value != vorgabeHinterbliebenenrente)
                {
                    vorgabeHinterbliebenenrente = value;
                    OnPropertyChanged("VorgabeHinterbliebenenRente");
                }
            }
            get
            {
                return vorgabeHinterbliebenenrente;
            }
        }


        [XMLParser(0, 1, "")]
        public bool HinterbliebenenRenteZeigeMonatswerte
        {
            set
            {
                if (value != zeigeMonatswerte)
                {
                    zeigeMonatswerte = value;
                    OnPropertyChanged("HinterbliebenenRenteZeigeMonatswerte");
                }
            }
            get
            {
                return zeigeMonatswerte;
            }
        }

        /// <summary>
        /// Adjusted against Alter(150). Its total months decide the start point of the survivor
        /// payout in the internal method below.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Alter Hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, new Alter(150));
                if (value != hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod)
                {
                    hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod = value;
                    OnPropertyChanged("Hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod");
                }
            }
            get
            {
                return hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod;
            }
        }

        /// <summary>
        /// No limit is applied to this amount, unlike the neighbouring survivor values.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double gewuenschte_Hinterbliebenenversorgung
        {
            set
            {
                if (value != gewuenschteHinterbliebenenversorgung)
                {
                    gewuenschteHinterbliebenenversorgung = value;
                    OnPropertyChanged("gewuenschte_Hinterbliebenenversorgung");
                }
            }
            get
            {
                return gewuenschteHinterbliebenenversorgung;
            }
        }

        /// <summary>
        /// The choice also switches three flags in the results. With eigeneVorgabe, the
        /// payout-duration input and the duration are shown and the computed result is hidden; any
        /// other choice does the reverse. The flags are set before the notification, so listeners
        /// reacting to it already see the matching visibility.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public eVerrentungBis HinterbliebenenversorgungAuszahlungsdauerVorgabe
        {
            set
            {
                if (value != eVerrentungBis)
                {
                    eVerrentungBis = value;
                    if (eVerrentungBis == eVerrentungBis.eigeneVorgabe)
                    {
                        Ergebnisse.ZeigeAuszahlungsdauer = eVisibility.Visible;
                        Ergebnisse.ZeigeHinterbliebenenversorgungAuszahlungsdauerEingabe = eVisibility.Visible;
                        Ergebnisse.ZeigeHinterbliebenenversorgungAuszahlungsdauerErgebnis = eVisibility.Collapsed;
                    }
                    else
                    {
                        Ergebnisse.ZeigeAuszahlungsdauer = eVisibility.Collapsed;
                        Ergebnisse.ZeigeHinterbliebenenversorgungAuszahlungsdauerEingabe = eVisibility.Collapsed;
                        Ergebnisse.ZeigeHinterbliebenenversorgungAuszahlungsdauerErgebnis = eVisibility.Visible;
                    }
                    OnPropertyChanged("HinterbliebenenversorgungAuszahlungsdauerVorgabe");
                }
            }
            get
            {
                return eVerrentungBis;
            }
        }

        /// <summary>
        /// No notification and no recalculation. BerechneRentendaten and the internal methods take
        /// the forecast date from the case, not from this property.
        /// </summary>
        public DateTime Prognosedatum
        {
            set
            {
                if (value != prognosedatum)
                {
                    prognosedatum = value;
                }
            }
            get
            {
                return prognosedatum;
            }
        }

        /// <summary>
        /// Computes the survivor payout duration, its end date and the age reached then, and writes
        /// them into the results. p1 is the person of zuordnung and p2 is the other person of the
        /// case. The start point pZeitpunkt is the case's forecast date, or p2's birth date plus
        /// the entered age at death when that age has any months. Returns at once without a case.
        /// Its signature does not fit PropertyChangedEventHandler; the handler attached to events
        /// is the private overload further down.
        /// </summary>
        internal void gewuenschterRentenbeginn_PropertyChanged(Fall fall, eZuordnung zuordnung)
        {
            if (fall == null)
            {
                return;
            }
            Erwachsener p1 = fall.Kunde;
            Erwachsener p2 = fall.Partner;
            if (zuordnung == eZuordnung.Partner)
            {
                p1 = fall.Partner;
                p2 = fall.Kunde;
            }

            DateTime pZeitpunkt = fall.Prognosedatum;
            if (hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod.MonateGesamt != 0)

            {
                pZeitpunkt = p2.Geburtsdatum.AddMonths(Hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod.MonateGesamt);
            }
            // With the own choice, the remaining months are the entered payout-until age minus the
            // age at death, or minus p1's current age when the death age has no years. Example:
            // payout until 85 years (1020 months) and death at 60 years (720 months) give 300
            // months, that is 25 years 0 months. The end date is then 300 months after pZeitpunkt.
            if (eVerrentungBis == eVerrentungBis.eigeneVorgabe)
            {
                int verbleibendeMonate = 0;
                if (hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod.Jahre != 0)
                {
                    verbleibendeMonate = hinterbliebenenversorgungAuszahlungsdauerAlter.MonateGesamt - hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod.MonateGesamt;
                }
                else
                {
                    verbleibendeMonate = hinterbliebenenversorgungAuszahlungsdauerAlter.MonateGesamt - p1.Ergebnisse.Alter.MonateGesamt;
                }
                // Integer / and % truncate toward zero, so a negative remainder of -14 months
                // becomes -1 year and -2 months.
                Ergebnisse.HinterbliebenenversorgungAuszahlungsdauer = new AlterErgebnis(verbleibendeMonate / 12, verbleibendeMonate % 12);
                Ergebnisse.HinterbliebenenversorgungAuszahlungsdauerZeitpunkt = pZeitpunkt.AddMonths(Ergebnisse.HinterbliebenenversorgungAuszahlungsdauer.MonateGesamt);
                // The age p1 reaches at that end date, computed from p1's birth date.
                Ergebnisse.HinterbliebenenversorgungAuszahlungsdauerAlter = AlterErgebnis.Erstelle(p1.Geburtsdatum,
                    Ergebnisse.HinterbliebenenversorgungAuszahlungsdauerZeitpunkt, true);
            }
            else if (eVerrentungBis == eVerrentungBis.Rentenbeginn)
            {
                // Rentenbeginn: the duration runs up to the desired retirement date. The age and
                // date shown are taken from the regular retirement start.
                AlterErgebnis auszahlungsdauer = AlterErgebnis.Erstelle(pZeitpunkt,
                    Ergebnisse.GewuenschterRentenbeginnZeitpunkt, true);
                Ergebnisse.HinterbliebenenversorgungAuszahlungsdauer = auszahlungsdauer;
                Ergebnisse.HinterbliebenenversorgungAuszahlungsdauerAlter = Ergebnisse.Regelaltersrentenbeginn;
                Ergebnisse.HinterbliebenenversorgungAuszahlungsdauerZeitpunkt = Ergebnisse.RegelaltersrentenbeginnZeitpunkt;
            }
            else
            {
                // Any other choice runs from pZeitpunkt to the calculation end date. The age and
                // date shown are the life expectancy by the case's table.
                AlterErgebnis auszahlungsdauer = AlterErgebnis.Erstelle(pZeitpunkt,
                    Ergebnisse.Berechnung_bis_Zeitpunkt, true);
                Ergebnisse.HinterbliebenenversorgungAuszahlungsdauer = auszahlungsdauer;
                Ergebnisse.HinterbliebenenversorgungAuszahlungsdauerAlter = Ergebnisse.LebenserwartungGUI;
                Ergebnisse.HinterbliebenenversorgungAuszahlungsdauerZeitpunkt = Ergebnisse.LebenserwartungGUIZeitpunkt;
            }
        }

        /// <summary>
        /// The entered age up to which survivor payments run. It is read only in the eigeneVorgabe
        /// branch above, as a total of months.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public Alter HinterbliebenenversorgungAuszahlungsdauerAlter
        {
            set
            {
                if (value != hinterbliebenenversorgungAuszahlungsdauerAlter)
                {
                    hinterbliebenenversorgungAuszahlungsdauerAlter = value;
                    OnPropertyChanged("HinterbliebenenversorgungAuszahlungsdauerAlter");
                }
            }
            get
            {
                return hinterbliebenenversorgungAuszahlungsdauerAlter;
            }
        }

        /// <summary>
        /// Starts at 3.0 and is adjusted against 20.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double HinterbliebenenversorgungVerrentungsrendite
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20.0);
                if (value != hinterbliebenenversorgungVerrentungsrendite)
                {
                    hinterbliebenenversorgungVerrentungsrendite = value;
                    OnPropertyChanged("HinterbliebenenversorgungVerrentungsrendite");
                }
            }
            get
            {
                return hinterbliebenenversorgungVerrentungsrendite;
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double gewuenschte_Hinterbliebenenversorgung_Dynamik
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20.0);
                if (value != gewuenschteHinterbliebenenversorgungDynamik)
                {
                    gewuenschteHinterbliebenenversorgungDynamik = value;
                    OnPropertyChanged("gewuenschte_Hinterbliebenenversorgung_Dynamik");
                }
            }
            get
            {
                return gewuenschteHinterbliebenenversorgungDynamik;
            }
        }

        /// <summary>
        /// Adjusted against 1000000, the widest limit in this class.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double HinterbliebenenversorgungVerpflichtungen
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000000.0);
                if (value != hinterbliebenenversorgungVerpflichtungen)
                {
                    hinterbliebenenversorgungVerpflichtungen = value;
                    OnPropertyChanged("HinterbliebenenversorgungVerpflichtungen");
                }
            }
            get
            {
                return hinterbliebenenversorgungVerpflichtungen;
            }
        }

        /// <summary>
        /// An integer count adjusted against 150 through the int overload of CheckMinMax. The new
        /// cover term below is an Alter instead.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public int VorhandenePrivateBULaufzeit
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 150);
                if (value != vorhandenePrivateBULaufzeit)
                {
                    vorhandenePrivateBULaufzeit = value;
                    OnPropertyChanged("VorhandenePrivateBULaufzeit");
                }
            }
            get
            {
                return vorhandenePrivateBULaufzeit;
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public Alter NeuePrivateBULaufzeit
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, new Alter(100));
                if (neuePrivateBULaufzeit != value)
                {
                    neuePrivateBULaufzeit = value;
                    OnPropertyChanged("NeuePrivateBULaufzeit");
                }
            }
            get
            {
                return neuePrivateBULaufzeit;
            }
        }

        /// <summary>
        /// In C#, string != compares contents, so assigning an equal text raises no notification.
        /// The same holds for the other two note fields.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string NotizenPensionsrechner
        {
            set
            {
                if (notizenPensionsrechner != value)
                {
                    notizenPensionsrechner = value;
                    OnPropertyChanged("NotizenPensionsrechner");
                }
            }
            get
            {
                return notizenPensionsrechner;
            }
        }

        [XMLParser(0, 1, "")]
        public string NotizenRentenprognose
        {
            set
            {
                if (notizenRentenprognose != value)
                {
                    notizenRentenprognose = value;
                    OnPropertyChanged("NotizenRentenprognose");
                }
            }
            get
            {
                return notizenRentenprognose;
            }
        }

        [XMLParser(0, 1, "")]
        public string NotizenRentencheck
        {
            set
            {
                if (notizenRentencheck != value)
                {
                    notizenRentencheck = value;
                    OnPropertyChanged("NotizenRentencheck");
                }
            }
            get
            {
                return notizenRentencheck;
            }
        }

        /// <summary>
        /// Existing pension amounts: old-age and both survivor pensions are adjusted against 50000,
        /// and disability against 10000. Clear zeroes all of them except the statutory survivor
        /// pension.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double VorhandeneAltersrente
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 50000.0);
                if (vorhandeneAltersrente != value)
                {
                    vorhandeneAltersrente = value;
                    OnPropertyChanged("VorhandeneAltersrente");
                }
            }
            get
            {
                return vorhandeneAltersrente;
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double VorhandeneErwerbsminderungsrente
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000.0);
                if (vorhandeneErwerbsminderungsrente != value)
                {
                    vorhandeneErwerbsminderungsrente = value;
                    OnPropertyChanged("VorhandeneErwerbsminderungsrente");
                }
            }
            get
            {
                return vorhandeneErwerbsminderungsrente;
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double VorhandeneHinterbliebenenRenteGesetzlich
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 50000.0);
                if (vorhandeneHinterbliebenenRenteGesetzlich != value)
                {
                    vorhandeneHinterbliebenenRenteGesetzlich = value;
                    OnPropertyChanged("VorhandeneHinterbliebenenRenteGesetzlich");
                }
            }
            get
            {
                return vorhandeneHinterbliebenenRenteGesetzlich;
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double VorhandeneHinterbliebenenRente
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 50000.0);
                if (vorhandeneHinterbliebenenRente != value)
                {
                    vorhandeneHinterbliebenenRente = value;
                    OnPropertyChanged("VorhandeneHinterbliebenenRente");
                }
            }
            get
            {
                return vorhandeneHinterbliebenenRente;
            }
        }

        /// <summary>
        /// A change requests a recalculation. BerechneRentendaten derives the age at entry from
        /// this date, and the service durations below also start from it.
        /// </summary>
        [XMLParser(0, 1, "")]
        public DateTime Eintritt_in_das_Berufsleben
        {
            set
            {
                if (value != eintritt_in_das_Berufsleben)
                {
                    eintritt_in_das_Berufsleben = value;
                    RaiseCalculationNeeded();
                    OnPropertyChanged("Eintritt_in_das_Berufsleben");
                }
            }
            get
            {
                return eintritt_in_das_Berufsleben;
            }
        }

        /// <summary>
        /// Computes two service durations into the results: one up to the case's forecast date (or
        /// today without a case) and one up to the desired retirement date. Past absences are
        /// subtracted from both, past part time by its reduced share, and pensionable extra times
        /// are added to both. Planned absences and planned part time only reduce the total. Without
        /// an entry date, both results are empty AlterErgebnis values.
        /// </summary>
        internal void _Eintritt_in_das_Berufsleben_PropertyChanged(Fall fall)
        {
            AlterErgebnis dienstverhaeltnisDauer = new AlterErgebnis();
            AlterErgebnis dienstverhaeltnisDauerGesamt = new AlterErgebnis();
            if (Extensions.IsNotMinValue(eintritt_in_das_Berufsleben))
            {
                if (fall == null)
                {
                    dienstverhaeltnisDauer = AlterErgebnis.Erstelle(eintritt_in_das_Berufsleben, DateTime.Today, true);
                }
                else
                {
                    dienstverhaeltnisDauer = AlterErgebnis.Erstelle(eintritt_in_das_Berufsleben, fall.Prognosedatum, true);
                }
                // The total runs to the desired start date, so the results must already hold that
                // date from BerechneRentendaten.
                dienstverhaeltnisDauerGesamt = AlterErgebnis.Erstelle(eintritt_in_das_Berufsleben,
                    Ergebnisse.GewuenschterRentenbeginnZeitpunkt, true);
                if (ausfallzeiten != null && ausfallzeiten.MonateGesamt != 0)
                {
                    dienstverhaeltnisDauer = dienstverhaeltnisDauer.AddMonths(-1 * ausfallzeiten.MonateGesamt);
                    dienstverhaeltnisDauerGesamt = dienstverhaeltnisDauerGesamt.AddMonths(-1 * ausfallzeiten.MonateGesamt);
                }
                if (teilzeit != null && teilzeit.MonateGesamt != 0.0 && TeilzeitWochenstunden != 0.0)
                {
                    // The deduction is the share of hours missing against 38.5 per week. Example:
                    // 24 months at 19.25 hours give 24 × 19.25 / 38.5 = 12 months deducted.
                    // Another: 10 months at 30 hours give 10 × 8.5 / 38.5 ≈ 2.2, which the cast
                    // truncates to 2.
                    int effektivAbgeleisteteMonate = (int)(teilzeit.MonateGesamt * (38.5 - this.TeilzeitWochenstunden) / 38.5);
                    dienstverhaeltnisDauer = dienstverhaeltnisDauer.AddMonths(-1 * effektivAbgeleisteteMonate);
                    dienstverhaeltnisDauerGesamt = dienstverhaeltnisDauerGesamt.AddMonths(-1 * effektivAbgeleisteteMonate);
                }
                if (ruhegehaltsfaehigeZusatzzeiten != null && ruhegehaltsfaehigeZusatzzeiten.MonateGesamt != 0)
                {
                    dienstverhaeltnisDauer = dienstverhaeltnisDauer.AddMonths(ruhegehaltsfaehigeZusatzzeiten.MonateGesamt);
                    dienstverhaeltnisDauerGesamt = dienstverhaeltnisDauerGesamt.AddMonths(ruhegehaltsfaehigeZusatzzeiten.MonateGesamt);
                }
                if (ausfallzeitenGeplant != null)
                {
                    if (ausfallzeitenGeplant.MonateGesamt != 0)
                    {
                        dienstverhaeltnisDauerGesamt = dienstverhaeltnisDauerGesamt.AddMonths(-1 * ausfallzeitenGeplant.MonateGesamt);
                    }
                }
                if (teilzeitGeplant != null)
                {
                    if (teilzeitGeplant.MonateGesamt != 0.0 && TeilzeitWochenstundenGeplant != 0.0)
                    {
                        int effektivAbgeleisteteMonate = (int)(teilzeitGeplant.MonateGesamt * (38.5 - this.TeilzeitWochenstundenGeplant) / 38.5);
                        dienstverhaeltnisDauerGesamt = dienstverhaeltnisDauerGesamt.AddMonths(-1 * effektivAbgeleisteteMonate);
                    }
                }
            }
            // Both results are always written, replacing earlier values, including the empty ones
            // when no entry date exists.
            Ergebnisse.DauerDienstverhaeltnis = dienstverhaeltnisDauer;
            Ergebnisse.DauerDienstverhaeltnisGesamt = dienstverhaeltnisDauerGesamt;
        }

        #region Altersrentenberechnung neu

        /// <summary>
        /// Past absences, adjusted against 30 years. Neither this setter nor the one for planned
        /// absences requests a recalculation.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Alter Ausfallzeiten
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, new Alter(30));
                if (value != ausfallzeiten)
                {
                    ausfallzeiten = value;
                    OnPropertyChanged("Ausfallzeiten");
                }
            }
            get
            {
                return ausfallzeiten;
            }
        }

        [XMLParser(0, 1, "")]
        public Alter AusfallzeitenGeplant
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, new Alter(30));
                if (value != ausfallzeitenGeplant)
                {
                    ausfallzeitenGeplant = value;
                    OnPropertyChanged("AusfallzeitenGeplant");
                }
            }
            get
            {
                return ausfallzeitenGeplant;
            }
        }

        /// <summary>
        /// No limit applies here. These months are added, not subtracted, in the service duration.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Alter RuhegehaltsfaehigeZusatzzeiten
        {
            set
            {
                if (value != ruhegehaltsfaehigeZusatzzeiten)
                {
                    ruhegehaltsfaehigeZusatzzeiten = value;
                    OnPropertyChanged("RuhegehaltsfaehigeZusatzzeiten");
                }
            }
            get
            {
                return ruhegehaltsfaehigeZusatzzeiten;
            }
        }

        /// <summary>
        /// Adjusted against 30 years. When the new value has no months, the hours field is hidden
        /// and its hours are reset to 0 through TeilzeitWochenstunden, which sends its own
        /// notification. Otherwise the hours field is shown.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Alter Teilzeit
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, new Alter(30));
                if (value != teilzeit)
                {
                    teilzeit = value;
                    if (value.MonateGesamt == 0)
                    {
                        Ergebnisse.ZeigeTeilzeitWochenstunden = eVisibility.Collapsed;
                        TeilzeitWochenstunden = 0.0;
                    }
                    else
                    {
                        Ergebnisse.ZeigeTeilzeitWochenstunden = eVisibility.Visible;
                    }
                    OnPropertyChanged("Teilzeit");
                }
            }
            get
            {
                return teilzeit;
            }
        }

        [XMLParser(0, 1, "")]
        public Alter WochenstundenVolleStelle
        {
            set
            {
                if (value != wochenstundenVolleStelle)
                {
                    wochenstundenVolleStelle = value;

                    OnPropertyChanged("WochenstundenVolleStelle");
                }
            }
            get
            {
                return wochenstundenVolleStelle;
            }
        }

        [XMLParser(0, 1, "")]
        public Alter WochenstundenVolleStelleGeplant
        {
            set
            {
                if (value != wochenstundenVolleStelleGeplant)
                {
                    wochenstundenVolleStelleGeplant = value;

                    OnPropertyChanged("WochenstundenVolleStelleGeplant");
                }
            }
            get
            {
                return wochenstundenVolleStelleGeplant;
            }
        }

        /// <summary>
        /// Planned counterpart of Teilzeit. It switches ZeigeTeilzeitWochenstundenGeplant and
        /// resets the planned hours in the same way.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Alter TeilzeitGeplant
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, new Alter(30));
                if (value != teilzeitGeplant)
                {
                    teilzeitGeplant = value;
                    if (value.MonateGesamt == 0)
                    {
                        Ergebnisse.ZeigeTeilzeitWochenstundenGeplant = eVisibility.Collapsed;
                        TeilzeitWochenstundenGeplant = 0.0;
                    }
                    else
                    {
                        Ergebnisse.ZeigeTeilzeitWochenstundenGeplant = eVisibility.Visible;
                    }
                    OnPropertyChanged("TeilzeitGeplant");
                }
            }
            get
            {
                return teilzeitGeplant;
            }
        }

        /// <summary>
        /// Adjusted against 168. The service calculation skips the part-time deduction while this
        /// value is 0.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double TeilzeitWochenstunden
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 168.0);
                if (value != teilzeitWochenstunden)
                {
                    teilzeitWochenstunden = value;
                    OnPropertyChanged("TeilzeitWochenstunden");
                }
            }
            get
            {
                return teilzeitWochenstunden;
            }
        }

        [XMLParser(0, 1, "")]
        public double TeilzeitWochenstundenGeplant
        {
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 168.0);
                if (value != teilzeitWochenstundenGeplant)
                {
                    teilzeitWochenstundenGeplant = value;
                    OnPropertyChanged("TeilzeitWochenstundenGeplant");
                }
            }
            get
            {
                return teilzeitWochenstundenGeplant;
            }
        }

        #endregion Altersrentenberechnung neu

        #endregion public Properties

        #region Hilfsfunktionen

        /// <summary>
        /// Factor for starting before or after the regular age, with both ages counted in months.
        /// It is 0.3 % less per month early and 0.5 % more per month late, with at most 60 late
        /// months counted. Example with a regular age of 804 months: a start at 756 months (48
        /// early) gives 1 − 0.003 × 48 = 0.856; a start at 840 months (36 late) gives 1.18; any
        /// start 60 or more months late gives 1.30. No entry counts as the regular age and gives
        /// 1.0.
        /// </summary>
        public double Zugangsfaktor()
        {
            int regelrente = ergebnisse.Regelaltersrentenbeginn.MonateGesamt;
            int abschlagsrente = gewuenschterRentenbeginn.MonateGesamt;
            if (abschlagsrente == 0)
            {
                abschlagsrente = ergebnisse.Regelaltersrentenbeginn.MonateGesamt;
            }
            if (regelrente > abschlagsrente)
            {
                // Abschläge für vorzeitige Inanspruchnahme
                return 1.0 - (0.3 / 100.0) * (regelrente - abschlagsrente);
            }
            else
            {
                // Zuschläge für spätere Inanspruchnahme
                return 1.0 + (0.5 / 100.0) * System.Math.Min(abschlagsrente - regelrente, 60);
            }
        }

        /// <summary>
        /// Earliest allowed start date, 48 months before the regular start date. An earlier desired
        /// date is raised to that limit; a later one is returned unchanged. Example: a desired
        /// start 60 months before the regular one returns the date 48 months before it.
        /// </summary>
        public DateTime RentenbeginnZeitpunkt()
        {
            DateTime fruehestmoeglich = ergebnisse.RegelaltersrentenbeginnZeitpunkt.AddMonths(-48);
            if (ergebnisse.GewuenschterRentenbeginnZeitpunkt < fruehestmoeglich)
            {
                return fruehestmoeglich;
            }
            return ergebnisse.GewuenschterRentenbeginnZeitpunkt;
        }

        /// <summary>
        /// Unlike RentenbeginnFuerBerechnung, this tests total months. An entry of 0 years 6 months
        /// is therefore returned as entered; only an entry with no months at all falls back to the
        /// regular age.
        /// </summary>
        public AlterErgebnis Rentenbeginn
        {
            get
            {
                if (gewuenschterRentenbeginn.MonateGesamt == 0)
                {
                    return ergebnisse.Regelaltersrentenbeginn;
                }
                else
                {
                    return new AlterErgebnis(gewuenschterRentenbeginn);
                }
            }
        }

        #endregion Hilfsfunktionen

        /// <summary>
        /// Copies the two ages into the existing objects instead of replacing them, so the handlers
        /// the setters attached stay on the same instances. No other inputs of ra are taken over.
        /// </summary>
        public void SetValues(Rentenangaben ra)
        {
            gewuenschterRentenbeginn.Copy(ra.gewuenschterRentenbeginn);
            berechnung_bis.Copy(ra.berechnung_bis);
        }

        /// <summary>
        /// MemberwiseClone copies all fields, references included. ClearEventHandlers runs on the
        /// copy before its reference fields are replaced, and RemoveEventHandlers runs after. Each
        /// Alter and the results object then get their own DeepCopy, so edits to the copy do not
        /// reach this object; the strings can stay shared because they cannot change. The fields
        /// are assigned directly, so the setters' limits, recalculation requests and subscriptions
        /// do not run for the copy. Every Alter copied here must be non-null.
        /// </summary>
        public Rentenangaben DeepCopy()
        {
            Rentenangaben copy = (Rentenangaben)this.MemberwiseClone();

            copy.ClearEventHandlers();

            copy.ergebnisse = this.Ergebnisse.DeepCopy();
            copy.arbeitsende = this.Arbeitsende.DeepCopy();
            copy.gewuenschterRentenbeginn = this.gewuenschterRentenbeginn.DeepCopy();
            copy.pensionseintritt = this.RentenPensionZahlungAb.DeepCopy();
            copy.berechnung_bis = this.Berechnung_bis.DeepCopy();
            copy.hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod = this.Hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod.DeepCopy();
            copy.ruhegehaltsfaehigeZusatzzeiten = this.ruhegehaltsfaehigeZusatzzeiten.DeepCopy();
            copy.ausfallzeiten = this.ausfallzeiten.DeepCopy();
            copy.teilzeit = this.teilzeit.DeepCopy();
            copy.ausfallzeitenGeplant = this.ausfallzeitenGeplant.DeepCopy();
            copy.teilzeitGeplant = this.teilzeitGeplant.DeepCopy();
            copy.wochenstundenVolleStelle = this.wochenstundenVolleStelle.DeepCopy();
            copy.wochenstundenVolleStelleGeplant = this.wochenstundenVolleStelleGeplant.DeepCopy();
            copy.hinterbliebenenversorgungAuszahlungsdauerAlter = this.HinterbliebenenversorgungAuszahlungsdauerAlter.DeepCopy();
            copy.neuePrivateBULaufzeit = this.NeuePrivateBULaufzeit.DeepCopy();

            copy.RemoveEventHandlers();
            return copy;
        }

        /// <summary>
        /// Attached by the GewuenschterRentenbeginn setter. Any property change reported by the
        /// stored Alter requests a recalculation.
        /// </summary>
        private void gewuenschterRentenbeginn_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.RaiseCalculationNeeded();
        }

        /// <summary>
        /// Does the same for the object stored in Berechnung_bis.
        /// </summary>
        private void berechnung_bis_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.RaiseCalculationNeeded();
        }

        /// <summary>
        /// Calculates the dates of these pension details for the person of the case they belong
        /// to: the regular retirement age by birth date (and degree of disability) and its start
        /// date, the start date of the desired pension (none desired: the regular one), the time
        /// from the forecast date to it, the start of the payments (RentenPensionZahlungAb where
        /// entered, else the desired start), the age at entry into working life, the life
        /// expectancy by DAV 2004 R, the unisex table and the Sterbetafel 2016/18 and the one by
        /// the case's table (LebenserwartungGUI), the end of the calculation (Berechnung_bis where
        /// entered, else that life expectancy), the time from the pension start to that end and to
        /// the life expectancy (DauerBisLebenserwartungUnisex, over which insurance products pay
        /// out). A pension starts on the first of the month after the age is reached (§ 99 SGB
        /// VI); someone born on the first reaches it the day before. Details that belong to no
        /// person of the case are left as they are.
        /// </summary>
        public void BerechneRentendaten(Fall fall)
        {
            // The person is found by reference, so these details must be the very object held by
            // the customer or the partner. A missing partner makes ?. yield null, and that
            // comparison is then false.
            Erwachsener person = ReferenceEquals(fall.Kunde.Rentenangaben, this) ? fall.Kunde
                : ReferenceEquals(fall.Partner?.Rentenangaben, this) ? fall.Partner : null;
            if (person == null)
                return;
            DateTime geburt = person.GeburtsdatumFuerBerechnung;

            // The regular retirement age from the birth date and the degree of disability,
            // followed by its start date.
            ergebnisse.Regelaltersrentenbeginn = Rechengroessen.ErmittleRentenbeginnAlter(geburt, person.GradDerBehinderung);
            ergebnisse.RegelaltersrentenbeginnZeitpunkt = BeginnAbAlter(geburt, ergebnisse.Regelaltersrentenbeginn.MonateGesamt);
            // This line must follow the one above. When no desired start with years is entered,
            // RentenbeginnFuerBerechnung falls back to the Regelaltersrentenbeginn just set.
            ergebnisse.GewuenschterRentenbeginnZeitpunkt = BeginnAbAlter(geburt, RentenbeginnFuerBerechnung(this).MonateGesamt);
            // Payments of a pension or civil-service pension start at the entered age, else with the desired pension.
            ergebnisse.RentenPensionZahlungAbZeitpunkt = pensionseintritt != null && pensionseintritt.Jahre > 0
                ? BeginnAbAlter(geburt, pensionseintritt.MonateGesamt) : ergebnisse.GewuenschterRentenbeginnZeitpunkt;
            // The age at entry into working life, or an empty value when no entry date exists.
            ergebnisse.Alter_bei_Eintritt_in_das_Berufsleben = eintritt_in_das_Berufsleben.IsNotMinValue()
                ? AlterErgebnis.Erstelle(geburt, eintritt_in_das_Berufsleben) : new AlterErgebnis();
            // Zero time left (MinAlter) when the forecast date is on or after the desired start.
            ergebnisse.DauerBisRentenbeginn = fall.Prognosedatum < ergebnisse.GewuenschterRentenbeginnZeitpunkt
                ? AlterErgebnis.Erstelle(fall.Prognosedatum, ergebnisse.GewuenschterRentenbeginnZeitpunkt)
                : AlterErgebnis.MinAlter;
            // The age the person reaches on average by the life tables DAV 2004 R, Unisex and Sterbetafel 2016/18, seen from
            // the forecast date.
            if (geburt <= fall.Prognosedatum)
            {
                // Only the salutation Frau selects the female values of the sex-specific tables.
                bool weiblich = person.Anrede == eAnrede.Frau;
                ergebnisse.Lebenserwartung_nach_DAV2004R = Finanzplaner.Rechner.Lebenserwartung.ErmittleLebenserwartung(eSterbetafeln.DAV2004R,
                    weiblich, geburt, fall.Prognosedatum);
                // Each date is the first of the month after the expected age is reached, computed
                // by BeginnAbAlter from the same birth date.
                ergebnisse.Lebenserwartung_nach_DAV2004R_Zeitpunkt = BeginnAbAlter(geburt, ergebnisse.Lebenserwartung_nach_DAV2004R.MonateGesamt);
                ergebnisse.LebenserwartungUnisex = Finanzplaner.Rechner.Lebenserwartung.ErmittleLebenserwartung(eSterbetafeln.Unisex,
                    weiblich, geburt, fall.Prognosedatum);
                ergebnisse.LebenserwartungUnisexZeitpunkt = BeginnAbAlter(geburt, ergebnisse.LebenserwartungUnisex.MonateGesamt);
                ergebnisse.LebenserwartungSterbetafel = Finanzplaner.Rechner.Lebenserwartung.ErmittleLebenserwartung(eSterbetafeln.Stat20162018,
                    weiblich, geburt, fall.Prognosedatum);
                ergebnisse.LebenserwartungSterbetafelZeitpunkt = BeginnAbAlter(geburt, ergebnisse.LebenserwartungSterbetafel.MonateGesamt);
            }
            // When the birth date lies after the forecast date, the three life expectancies above
            // are not recomputed, and this switch copies whatever they held before.
            switch (fall.Sterbetafel)
            {
                case eSterbetafeln.DAV2004R:
                    ergebnisse.LebenserwartungGUI = ergebnisse.Lebenserwartung_nach_DAV2004R;
                    ergebnisse.LebenserwartungGUIZeitpunkt = ergebnisse.Lebenserwartung_nach_DAV2004R_Zeitpunkt;
                    break;
                case eSterbetafeln.Stat20162018:
                    ergebnisse.LebenserwartungGUI = ergebnisse.LebenserwartungSterbetafel;
                    ergebnisse.LebenserwartungGUIZeitpunkt = ergebnisse.LebenserwartungSterbetafelZeitpunkt;
                    break;
                default:
                    ergebnisse.LebenserwartungGUI = ergebnisse.LebenserwartungUnisex;
                    ergebnisse.LebenserwartungGUIZeitpunkt = ergebnisse.LebenserwartungUnisexZeitpunkt;
                    break;
            }
            // An entered calculation end counts only with more than zero years. This line must
            // come after the switch, which sets the fallback date.
            ergebnisse.Berechnung_bis_Zeitpunkt = berechnung_bis != null && berechnung_bis.Jahre > 0
                ? BeginnAbAlter(geburt, berechnung_bis.MonateGesamt) : ergebnisse.LebenserwartungGUIZeitpunkt;
            ergebnisse.DauerRente = Dauer(ergebnisse.GewuenschterRentenbeginnZeitpunkt, ergebnisse.Berechnung_bis_Zeitpunkt);
            // Both durations start at the desired start date and need the dates set above. Dauer
            // returns MinAlter when the end is not later than the start.
            ergebnisse.DauerBisLebenserwartungUnisex = Dauer(ergebnisse.GewuenschterRentenbeginnZeitpunkt, ergebnisse.LebenserwartungGUIZeitpunkt);
        }

        /// <summary>The time from beginn to ende; none when ende is not after beginn.</summary>
        private static AlterErgebnis Dauer(DateTime beginn, DateTime ende)
        {
            // Equal dates also give MinAlter, because the test requires the end to be strictly
            // later.
            return ende > beginn ? AlterErgebnis.Erstelle(beginn, ende) : AlterErgebnis.MinAlter;
        }

        /// <summary>The first of the month after the person born on geburt reaches the age of alterMonate months.</summary>
        internal static DateTime BeginnAbAlter(DateTime geburt, int alterMonate)
        {
            // Adds the age, steps back one day to the day before that birthday, and moves to the
            // first of the following month. Example: born on the 15th of March with 804 months,
            // the age is reached on the 15th of March 67 years later, one day back is the 14th,
            // and the result is the 1st of April. Born on the 1st of March, one day back is the
            // last day of February, so the result is the 1st of March. AddMonths moves a 31st to
            // the last day of a shorter month, which leaves the result unchanged.
            DateTime erreicht = geburt.AddMonths(alterMonate).AddDays(-1);
            return new DateTime(erreicht.Year, erreicht.Month, 1).AddMonths(1);
        }
    }
}
