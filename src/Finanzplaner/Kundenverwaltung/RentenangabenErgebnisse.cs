/*
 * Holds the computed pension results of one adult as change-notifying properties for the pension
 * screen. The AlterErgebnis properties compare by reference: assigning a new instance always
 * notifies even when its contents are equal, while changing an existing instance in place raises
 * nothing on this object. Dates, numbers, flags and strings compare by value. Values that belong
 * together, such as an age and its date or the three LebenserwartungGUI members, are separate
 * properties that a writer must set together, because nothing here keeps them in step. DeepCopy
 * clones the object, calls ClearEventHandlers on the clone and then gives it its own copy of every
 * AlterErgebnis.
 */
using System;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Results of the pension data of one adult: retirement and life-expectancy ages with their
    /// dates, the survivor-payout duration, the service durations and the visibility flags of the
    /// pension screen. Rentenangaben writes the survivor, service and part-time values; every
    /// AlterErgebnis starts non-null, so readers need no null checks. Each property raises
    /// PropertyChanged only when a different value is assigned.
    /// </summary>
    public sealed class RentenangabenErgebnisse : ViewModelBase, IDeepCopy<RentenangabenErgebnisse>
    {
        #region private Felder

        private AlterErgebnis hinterbliebenenversorgungAuszahlungsdauer = new AlterErgebnis();
        /// <summary>
        /// Both survivor flags start Collapsed, so these parts of the screen stay hidden until
        /// something sets them to Visible.
        /// </summary>
        private eVisibility zeigeHinterbliebenenversorgungAuszahlungsdauerEingabe = eVisibility.Collapsed;
        private eVisibility zeigeHinterbliebenenversorgungAuszahlungsdauerErgebnis = eVisibility.Collapsed;
        /// <summary>
        /// DateTime fields start at default(DateTime), which is DateTime.MinValue, until a value is
        /// written.
        /// </summary>
        private DateTime hinterbliebenenversorgungAuszahlungsdauerZeitpunkt;
        private AlterErgebnis hinterbliebenenversorgungAuszahlungsdauerAlter = new AlterErgebnis();
        private AlterErgebnis dauerDienstverhaeltnis = new AlterErgebnis();
        private AlterErgebnis dauerDienstverhaeltnisGesamt = new AlterErgebnis();
        private eVisibility zeigeLaufzeitPrivateBU = eVisibility.Collapsed;
        private eVisibility zeigeAuszahlungsdauer = eVisibility.Collapsed;
        private eVisibility zeigeTeilzeitWochenstunden = eVisibility.Collapsed;
        private eVisibility zeigeTeilzeitWochenstundenGeplant = eVisibility.Collapsed;
        /// <summary>
        /// Starts at 0 until a sum is written.
        /// </summary>
        private double summePrivateBU;
        /// <summary>
        /// Strings start empty rather than null. The setters still accept null, and since null
        /// differs from an empty string, assigning null notifies.
        /// </summary>
        private string hinweisGewuenschterRentenbeginn = string.Empty;
        private string hinweisLebenserwartung = string.Empty;
        private string rentenbeginnInfo = string.Empty;
        private string berechnungBisInfo = string.Empty;
        private DateTime arbeitsendeZeitpunkt;
        private DateTime gewuenschterRentenbeginnZeitpunkt;
        private DateTime rentenPensionZahlungAbZeitpunkt;
        private DateTime lebenserwartungSterbetafelZeitpunkt;
        private AlterErgebnis lebenserwartungSterbetafel = new AlterErgebnis();
        private AlterErgebnis lebenserwartungUnisex = new AlterErgebnis();
        private DateTime lebenserwartungUnisexZeitpunkt;
        private AlterErgebnis lebenserwartung_nach_DAV2004R = new AlterErgebnis();
        private DateTime lebenserwartung_nach_DAV2004R_Zeitpunkt;
        /// <summary>
        /// Label shown with LebenserwartungGUI; which life-expectancy variant the GUI members
        /// mirror is decided by whoever writes them.
        /// </summary>
        private string lebenserwartungGUIBeschriftung = string.Empty;
        private AlterErgebnis lebenserwartungGUI = new AlterErgebnis();
        private DateTime lebenserwartungGUIZeitpunkt;
        private AlterErgebnis regelaltersrentenbeginn = new AlterErgebnis();
        private DateTime regelaltersrentenbeginnZeitpunkt;
        private DateTime berechnung_bis_Zeitpunkt;
        private AlterErgebnis dauerBisRentenbeginn = new AlterErgebnis();
        private AlterErgebnis dauerRente = new AlterErgebnis();
        private AlterErgebnis alter_bei_Eintritt_in_das_Berufsleben = new AlterErgebnis();
        private AlterErgebnis dauerBisStatistischeLebenserwartung = new AlterErgebnis();
        private AlterErgebnis dauerBisLebenserwartungUnisex = new AlterErgebnis();

        #endregion

        #region Properties

        public AlterErgebnis HinterbliebenenversorgungAuszahlungsdauer
        {
            get { return hinterbliebenenversorgungAuszahlungsdauer; }
            set
            {
                // ReferenceEquals means a new AlterErgebnis with identical contents still counts
                // as a change and notifies, while editing the current instance does not notify
                // here.
                if (!ReferenceEquals(value, hinterbliebenenversorgungAuszahlungsdauer))
                {
                    hinterbliebenenversorgungAuszahlungsdauer = value;
                    // Property names are string literals rather than nameof, so renaming a
                    // property requires updating its string; otherwise bindings stop receiving
                    // changes.
                    OnPropertyChanged("HinterbliebenenversorgungAuszahlungsdauer");
                }
            }
        }

        /// <summary>
        /// The input and the result of the survivor payout duration have separate flags, so the
        /// screen can show the input field and the result independently.
        /// </summary>
        public eVisibility ZeigeHinterbliebenenversorgungAuszahlungsdauerEingabe
        {
            get { return zeigeHinterbliebenenversorgungAuszahlungsdauerEingabe; }
            set
            {
                if (value != zeigeHinterbliebenenversorgungAuszahlungsdauerEingabe)
                {
                    zeigeHinterbliebenenversorgungAuszahlungsdauerEingabe = value;
                    OnPropertyChanged("ZeigeHinterbliebenenversorgungAuszahlungsdauerEingabe");
                }
            }
        }

        public eVisibility ZeigeHinterbliebenenversorgungAuszahlungsdauerErgebnis
        {
            get { return zeigeHinterbliebenenversorgungAuszahlungsdauerErgebnis; }
            set
            {
                if (value != zeigeHinterbliebenenversorgungAuszahlungsdauerErgebnis)
                {
                    zeigeHinterbliebenenversorgungAuszahlungsdauerErgebnis = value;
                    OnPropertyChanged("ZeigeHinterbliebenenversorgungAuszahlungsdauerErgebnis");
                }
            }
        }

        /// <summary>
        /// The date that goes with HinterbliebenenversorgungAuszahlungsdauer and
        /// HinterbliebenenversorgungAuszahlungsdauerAlter; setting any one of the three does not
        /// update the others.
        /// </summary>
        public DateTime HinterbliebenenversorgungAuszahlungsdauerZeitpunkt
        {
            get { return hinterbliebenenversorgungAuszahlungsdauerZeitpunkt; }
            set
            {
                // DateTime comparison looks at ticks only, so the same moment with a different
                // Kind counts as unchanged and is not announced.
                if (value != hinterbliebenenversorgungAuszahlungsdauerZeitpunkt)
                {
                    hinterbliebenenversorgungAuszahlungsdauerZeitpunkt = value;
                    OnPropertyChanged("HinterbliebenenversorgungAuszahlungsdauerZeitpunkt");
                }
            }
        }

        public AlterErgebnis HinterbliebenenversorgungAuszahlungsdauerAlter
        {
            get { return hinterbliebenenversorgungAuszahlungsdauerAlter; }
            set
            {
                if (!ReferenceEquals(value, hinterbliebenenversorgungAuszahlungsdauerAlter))
                {
                    hinterbliebenenversorgungAuszahlungsdauerAlter = value;
                    OnPropertyChanged("HinterbliebenenversorgungAuszahlungsdauerAlter");
                }
            }
        }

        /// <summary>
        /// DauerDienstverhaeltnis and DauerDienstverhaeltnisGesamt are independent; nothing here
        /// derives the total from the single duration.
        /// </summary>
        public AlterErgebnis DauerDienstverhaeltnis
        {
            get { return dauerDienstverhaeltnis; }
            set
            {
                if (!ReferenceEquals(value, dauerDienstverhaeltnis))
                {
                    dauerDienstverhaeltnis = value;
                    OnPropertyChanged("DauerDienstverhaeltnis");
                }
            }
        }

        public AlterErgebnis DauerDienstverhaeltnisGesamt
        {
            get { return dauerDienstverhaeltnisGesamt; }
            set
            {
                if (!ReferenceEquals(value, dauerDienstverhaeltnisGesamt))
                {
                    dauerDienstverhaeltnisGesamt = value;
                    OnPropertyChanged("DauerDienstverhaeltnisGesamt");
                }
            }
        }

        /// <summary>
        /// ZeigeLaufzeitPrivateBU and SummePrivateBU are set independently, so a sum may be present
        /// while its flag is still Collapsed.
        /// </summary>
        public eVisibility ZeigeLaufzeitPrivateBU
        {
            get { return zeigeLaufzeitPrivateBU; }
            set
            {
                if (value != zeigeLaufzeitPrivateBU)
                {
                    zeigeLaufzeitPrivateBU = value;
                    OnPropertyChanged("ZeigeLaufzeitPrivateBU");
                }
            }
        }

        public eVisibility ZeigeAuszahlungsdauer
        {
            get { return zeigeAuszahlungsdauer; }
            set
            {
                if (value != zeigeAuszahlungsdauer)
                {
                    zeigeAuszahlungsdauer = value;
                    OnPropertyChanged("ZeigeAuszahlungsdauer");
                }
            }
        }

        /// <summary>
        /// The current part-time hours and the planned ones have their own flags, and both start
        /// Collapsed.
        /// </summary>
        public eVisibility ZeigeTeilzeitWochenstunden
        {
            get { return zeigeTeilzeitWochenstunden; }
            set
            {
                if (value != zeigeTeilzeitWochenstunden)
                {
                    zeigeTeilzeitWochenstunden = value;
                    OnPropertyChanged("ZeigeTeilzeitWochenstunden");
                }
            }
        }

        public eVisibility ZeigeTeilzeitWochenstundenGeplant
        {
            get { return zeigeTeilzeitWochenstundenGeplant; }
            set
            {
                if (value != zeigeTeilzeitWochenstundenGeplant)
                {
                    zeigeTeilzeitWochenstundenGeplant = value;
                    OnPropertyChanged("ZeigeTeilzeitWochenstundenGeplant");
                }
            }
        }

        public double SummePrivateBU
        {
            get { return summePrivateBU; }
            set
            {
                // Compared with !=, so NaN never equals itself and assigning NaN always notifies.
                if (value != summePrivateBU)
                {
                    summePrivateBU = value;
                    OnPropertyChanged("SummePrivateBU");
                }
            }
        }

        public string HinweisGewuenschterRentenbeginn
        {
            get { return hinweisGewuenschterRentenbeginn; }
            set
            {
                // String != is an ordinal, case-sensitive value comparison, so an equal string
                // built elsewhere raises nothing, while a change in case does.
                if (value != hinweisGewuenschterRentenbeginn)
                {
                    hinweisGewuenschterRentenbeginn = value;
                    OnPropertyChanged("HinweisGewuenschterRentenbeginn");
                }
            }
        }

        public string HinweisLebenserwartung
        {
            get { return hinweisLebenserwartung; }
            set
            {
                if (value != hinweisLebenserwartung)
                {
                    hinweisLebenserwartung = value;
                    OnPropertyChanged("HinweisLebenserwartung");
                }
            }
        }

        /// <summary>
        /// RentenbeginnInfo and BerechnungBisInfo are plain text; nothing here formats them from
        /// RentenPensionZahlungAbZeitpunkt or Berechnung_bis_Zeitpunkt, so text and dates can drift
        /// apart unless written together.
        /// </summary>
        public string RentenbeginnInfo
        {
            get { return rentenbeginnInfo; }
            set
            {
                if (value != rentenbeginnInfo)
                {
                    rentenbeginnInfo = value;
                    OnPropertyChanged("RentenbeginnInfo");
                }
            }
        }

        public string BerechnungBisInfo
        {
            get { return berechnungBisInfo; }
            set
            {
                if (value != berechnungBisInfo)
                {
                    berechnungBisInfo = value;
                    OnPropertyChanged("BerechnungBisInfo");
                }
            }
        }

        /// <summary>
        /// ArbeitsendeZeitpunkt, GewuenschterRentenbeginnZeitpunkt and
        /// RentenPensionZahlungAbZeitpunkt are independent; no order between the three dates is
        /// enforced here.
        /// </summary>
        public DateTime ArbeitsendeZeitpunkt
        {
            get { return arbeitsendeZeitpunkt; }
            set
            {
                if (value != arbeitsendeZeitpunkt)
                {
                    arbeitsendeZeitpunkt = value;
                    OnPropertyChanged("ArbeitsendeZeitpunkt");
                }
            }
        }

        public DateTime GewuenschterRentenbeginnZeitpunkt
        {
            get { return gewuenschterRentenbeginnZeitpunkt; }
            set
            {
                if (value != gewuenschterRentenbeginnZeitpunkt)
                {
                    gewuenschterRentenbeginnZeitpunkt = value;
                    OnPropertyChanged("GewuenschterRentenbeginnZeitpunkt");
                }
            }
        }

        public DateTime RentenPensionZahlungAbZeitpunkt
        {
            get { return rentenPensionZahlungAbZeitpunkt; }
            set
            {
                if (value != rentenPensionZahlungAbZeitpunkt)
                {
                    rentenPensionZahlungAbZeitpunkt = value;
                    OnPropertyChanged("RentenPensionZahlungAbZeitpunkt");
                }
            }
        }

        /// <summary>
        /// Each life-expectancy variant (Sterbetafel, Unisex, DAV2004R and GUI) is an age plus its
        /// own date, and each pair must be written together.
        /// </summary>
        public DateTime LebenserwartungSterbetafelZeitpunkt
        {
            get { return lebenserwartungSterbetafelZeitpunkt; }
            set
            {
                if (value != lebenserwartungSterbetafelZeitpunkt)
                {
                    lebenserwartungSterbetafelZeitpunkt = value;
                    OnPropertyChanged("LebenserwartungSterbetafelZeitpunkt");
                }
            }
        }

        public AlterErgebnis LebenserwartungSterbetafel
        {
            get { return lebenserwartungSterbetafel; }
            set
            {
                if (!ReferenceEquals(value, lebenserwartungSterbetafel))
                {
                    lebenserwartungSterbetafel = value;
                    OnPropertyChanged("LebenserwartungSterbetafel");
                }
            }
        }

        /// <summary>
        /// LebenserwartungUnisex and DauerBisLebenserwartungUnisex are stored separately; the
        /// duration is not derived from the age here.
        /// </summary>
        public AlterErgebnis LebenserwartungUnisex
        {
            get { return lebenserwartungUnisex; }
            set
            {
                if (!ReferenceEquals(value, lebenserwartungUnisex))
                {
                    lebenserwartungUnisex = value;
                    OnPropertyChanged("LebenserwartungUnisex");
                }
            }
        }

        public DateTime LebenserwartungUnisexZeitpunkt
        {
            get { return lebenserwartungUnisexZeitpunkt; }
            set
            {
                if (value != lebenserwartungUnisexZeitpunkt)
                {
                    lebenserwartungUnisexZeitpunkt = value;
                    OnPropertyChanged("LebenserwartungUnisexZeitpunkt");
                }
            }
        }

        /// <summary>
        /// Holds its own AlterErgebnis, separate from the Sterbetafel and Unisex variants, with the
        /// matching date in Lebenserwartung_nach_DAV2004R_Zeitpunkt.
        /// </summary>
        public AlterErgebnis Lebenserwartung_nach_DAV2004R
        {
            get { return lebenserwartung_nach_DAV2004R; }
            set
            {
                if (!ReferenceEquals(value, lebenserwartung_nach_DAV2004R))
                {
                    lebenserwartung_nach_DAV2004R = value;
                    OnPropertyChanged("Lebenserwartung_nach_DAV2004R");
                }
            }
        }

        public DateTime Lebenserwartung_nach_DAV2004R_Zeitpunkt
        {
            get { return lebenserwartung_nach_DAV2004R_Zeitpunkt; }
            set
            {
                if (value != lebenserwartung_nach_DAV2004R_Zeitpunkt)
                {
                    lebenserwartung_nach_DAV2004R_Zeitpunkt = value;
                    OnPropertyChanged("Lebenserwartung_nach_DAV2004R_Zeitpunkt");
                }
            }
        }

        /// <summary>
        /// Label, value and date of LebenserwartungGUI are three separate properties. A writer that
        /// changes one should set the other two in the same step; otherwise the screen shows mixed
        /// values.
        /// </summary>
        public string LebenserwartungGUIBeschriftung
        {
            get { return lebenserwartungGUIBeschriftung; }
            set
            {
                if (value != lebenserwartungGUIBeschriftung)
                {
                    lebenserwartungGUIBeschriftung = value;
                    OnPropertyChanged("LebenserwartungGUIBeschriftung");
                }
            }
        }

        public AlterErgebnis LebenserwartungGUI
        {
            get { return lebenserwartungGUI; }
            set
            {
                if (!ReferenceEquals(value, lebenserwartungGUI))
                {
                    lebenserwartungGUI = value;
                    OnPropertyChanged("LebenserwartungGUI");
                }
            }
        }

        public DateTime LebenserwartungGUIZeitpunkt
        {
            get { return lebenserwartungGUIZeitpunkt; }
            set
            {
                if (value != lebenserwartungGUIZeitpunkt)
                {
                    lebenserwartungGUIZeitpunkt = value;
                    OnPropertyChanged("LebenserwartungGUIZeitpunkt");
                }
            }
        }

        /// <summary>
        /// Regelaltersrentenbeginn is an age and RegelaltersrentenbeginnZeitpunkt its date; they
        /// are stored separately and neither is computed from the other.
        /// </summary>
        public AlterErgebnis Regelaltersrentenbeginn
        {
            get { return regelaltersrentenbeginn; }
            set
            {
                if (!ReferenceEquals(value, regelaltersrentenbeginn))
                {
                    regelaltersrentenbeginn = value;
                    OnPropertyChanged("Regelaltersrentenbeginn");
                }
            }
        }

        public DateTime RegelaltersrentenbeginnZeitpunkt
        {
            get { return regelaltersrentenbeginnZeitpunkt; }
            set
            {
                if (value != regelaltersrentenbeginnZeitpunkt)
                {
                    regelaltersrentenbeginnZeitpunkt = value;
                    OnPropertyChanged("RegelaltersrentenbeginnZeitpunkt");
                }
            }
        }

        /// <summary>
        /// Has no link here to the life-expectancy dates; whatever value is written is kept as
        /// given.
        /// </summary>
        public DateTime Berechnung_bis_Zeitpunkt
        {
            get { return berechnung_bis_Zeitpunkt; }
            set
            {
                if (value != berechnung_bis_Zeitpunkt)
                {
                    berechnung_bis_Zeitpunkt = value;
                    OnPropertyChanged("Berechnung_bis_Zeitpunkt");
                }
            }
        }

        /// <summary>
        /// The durations up to pension start, of the pension and up to life expectancy are stored
        /// as given; nothing here checks that they add up.
        /// </summary>
        public AlterErgebnis DauerBisRentenbeginn
        {
            get { return dauerBisRentenbeginn; }
            set
            {
                if (!ReferenceEquals(value, dauerBisRentenbeginn))
                {
                    dauerBisRentenbeginn = value;
                    OnPropertyChanged("DauerBisRentenbeginn");
                }
            }
        }

        public AlterErgebnis DauerRente
        {
            get { return dauerRente; }
            set
            {
                if (!ReferenceEquals(value, dauerRente))
                {
                    dauerRente = value;
                    OnPropertyChanged("DauerRente");
                }
            }
        }

        /// <summary>
        /// Like every AlterErgebnis here, it starts as a new empty instance rather than null.
        /// </summary>
        public AlterErgebnis Alter_bei_Eintritt_in_das_Berufsleben
        {
            get { return alter_bei_Eintritt_in_das_Berufsleben; }
            set
            {
                if (!ReferenceEquals(value, alter_bei_Eintritt_in_das_Berufsleben))
                {
                    alter_bei_Eintritt_in_das_Berufsleben = value;
                    OnPropertyChanged("Alter_bei_Eintritt_in_das_Berufsleben");
                }
            }
        }

        /// <summary>
        /// DauerBisStatistischeLebenserwartung and DauerBisLebenserwartungUnisex are independent
        /// results, and either may be set without the other.
        /// </summary>
        public AlterErgebnis DauerBisStatistischeLebenserwartung
        {
            get { return dauerBisStatistischeLebenserwartung; }
            set
            {
                if (!ReferenceEquals(value, dauerBisStatistischeLebenserwartung))
                {
                    dauerBisStatistischeLebenserwartung = value;
                    OnPropertyChanged("DauerBisStatistischeLebenserwartung");
                }
            }
        }

        public AlterErgebnis DauerBisLebenserwartungUnisex
        {
            get { return dauerBisLebenserwartungUnisex; }
            set
            {
                if (!ReferenceEquals(value, dauerBisLebenserwartungUnisex))
                {
                    dauerBisLebenserwartungUnisex = value;
                    OnPropertyChanged("DauerBisLebenserwartungUnisex");
                }
            }
        }

        #endregion

        #region DeepCopy

        /// <summary>
        /// MemberwiseClone shares every reference field, so each AlterErgebnis gets its own copy;
        /// strings, dates, numbers and flags are values or immutable.
        /// </summary>
        public RentenangabenErgebnisse DeepCopy()
        {
            // The shallow clone comes first: value fields and strings come along as they are, and
            // every AlterErgebnis field still points at the original's instance until it is
            // replaced below.
            RentenangabenErgebnisse copy = (RentenangabenErgebnisse)MemberwiseClone();
            // Called on the clone before the AlterErgebnis fields are replaced. Those replacements
            // write the fields directly, so no PropertyChanged is raised on the copy while it is
            // being built.
            copy.ClearEventHandlers();
            // There are no null checks: each AlterErgebnis must be non-null when DeepCopy runs,
            // and one set to null through a setter makes the copy throw NullReferenceException.
            copy.hinterbliebenenversorgungAuszahlungsdauer = this.hinterbliebenenversorgungAuszahlungsdauer.DeepCopy();
            copy.hinterbliebenenversorgungAuszahlungsdauerAlter = this.hinterbliebenenversorgungAuszahlungsdauerAlter.DeepCopy();
            copy.dauerDienstverhaeltnis = this.dauerDienstverhaeltnis.DeepCopy();
            copy.dauerDienstverhaeltnisGesamt = this.dauerDienstverhaeltnisGesamt.DeepCopy();
            copy.lebenserwartungSterbetafel = this.lebenserwartungSterbetafel.DeepCopy();
            copy.lebenserwartungUnisex = this.lebenserwartungUnisex.DeepCopy();
            copy.lebenserwartung_nach_DAV2004R = this.lebenserwartung_nach_DAV2004R.DeepCopy();
            copy.lebenserwartungGUI = this.lebenserwartungGUI.DeepCopy();
            copy.regelaltersrentenbeginn = this.regelaltersrentenbeginn.DeepCopy();
            copy.dauerBisRentenbeginn = this.dauerBisRentenbeginn.DeepCopy();
            copy.dauerRente = this.dauerRente.DeepCopy();
            copy.alter_bei_Eintritt_in_das_Berufsleben = this.alter_bei_Eintritt_in_das_Berufsleben.DeepCopy();
            copy.dauerBisStatistischeLebenserwartung = this.dauerBisStatistischeLebenserwartung.DeepCopy();
            copy.dauerBisLebenserwartungUnisex = this.dauerBisLebenserwartungUnisex.DeepCopy();
            // All fourteen AlterErgebnis fields have been copied at this point. A new
            // AlterErgebnis field must be added to the list above, or the copy and the original
            // would share it.
            return copy;
        }

        #endregion
    }
}
