/*
 * Holds the amounts, labels and visibility flags of one inheritance tax calculation. Other code
 * sets them through the properties, and a view reads them. Most properties only store and return a
 * private field. The Zeige… properties without a setter instead compute Visible or Collapsed from
 * a current amount each time they are read. Diagramm turns AuszahlungNachSteuern, Steuern and
 * Verbindlichkeiten into pie chart slices on each read. The Hinweis… properties return fixed
 * explanatory text. No setter recalculates another property, so whoever fills an instance must
 * supply every sum and amount the view shows.
 */
using Finanzplaner.Charts;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Collections.Generic;
using System.ComponentModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Result holder for one inheritance tax calculation, bound by the view. Only setters that call
    /// RaisePropertyChanged notify bindings; the other setters and every computed property (the
    /// Zeige… flags without a setter, and Diagramm) raise nothing. A binding to those sees a new
    /// value only when it reads the property again.
    /// </summary>
    public sealed class ErbschaftsrechnerErgebnisse : INotifyPropertyChanged
    {
        /// <summary>
        /// Both flags are set explicitly by the caller rather than derived from an amount, and they
        /// keep the default value of eVisibility until someone sets them.
        /// </summary>
        private eVisibility _zeigeGueterstand;
        private eVisibility _zeigeAnfangsEndvermoegen;
        /// <summary>
        /// The four gain and equalisation values for the two persons are stored independently. The
        /// class does no arithmetic between them, so a caller must keep them consistent itself.
        /// </summary>
        private double _person1Zugewinn;
        private double _person1ZugewinnAusgleich;
        private double _person2Zugewinn;
        private double _person2ZugewinnAusgleich;
        /// <summary>
        /// The total and the tax-exempt part are stored as given. Nothing here checks that the
        /// exempt part stays at or below the total.
        /// </summary>
        private double _erbvermoegen;
        private double _erbvermoegenSteuerbefreit;
        private double _fiktiveAusgleichsforderung;
        /// <summary>
        /// Shown only for a strictly positive amount. A negative FiktiveAusgleichsforderung stays
        /// Collapsed, e.g. -500 hides the row.
        /// </summary>
        private eVisibility _zeigeFiktiveAusgleichsforderung { get { if (FiktiveAusgleichsforderung > 0) return eVisibility.Visible; return eVisibility.Collapsed; } }
        /// <summary>
        /// Unlike FiktiveAusgleichsforderung, this reduction has no derived visibility flag, so the
        /// view shows it according to its own rules.
        /// </summary>
        private double _ausgleichsforderungMinderung;
        /// <summary>
        /// The label strings stay null until set. A binding to one then reads null, and Diagramm
        /// passes BeschriftungSteuern on unchanged.
        /// </summary>
        private string _beschriftungVerwandschaftsverhaeltnis;
        private string _beschriftungZuVersteuern;
        private string _beschriftungSteuern;
        private string _beschriftungSumme;
        private string _beschriftungBerechnung;
        private string _beschriftungErbschaftsteuer;

        /// <summary>
        /// Assigned in the constructor, so a new instance starts with a list, not null, unless a
        /// caller later sets LebenslangeNutzung to null.
        /// </summary>
        private System.Collections.Generic.List<LebenslangeLeistungenEintrag> _lebenslangeNutzung;
        /// <summary>
        /// ZeigeAlter and ZeigeWohnflaeche are plain flags set by the caller; only ZeigeAlter
        /// raises a notification when changed.
        /// </summary>
        private eVisibility _zeigeAlter;
        private eVisibility _zeigeWohnflaeche;

        /// <summary>
        /// These two flags are set separately from the Verbindlichkeiten amount. A flag can
        /// therefore be Visible while the amount is 0, and the pie chart ignores the flags
        /// altogether.
        /// </summary>
        private eVisibility _zeigeVerbindlichkeiten;
        /// <summary>
        /// Apart from its own binding, this amount feeds the orange chart slice, but only when it
        /// is greater than 0.
        /// </summary>
        private double _verbindlichkeiten;
        private eVisibility _zeigeVerbindlichkeitenErgebnisse;

        /// <summary>
        /// The three sums are supplied from outside. SummeErbeNachVerbindlichkeiten is not computed
        /// here from SummeErbe and Verbindlichkeiten, so changing one leaves the others as they
        /// were.
        /// </summary>
        private double _summeErbe;
        private double _summeSteuerpflichtig;
        private double _summeErbeNachVerbindlichkeiten;

        /// <summary>
        /// Freibetrag and Versorgungsfreibetrag are among the five values that DeepCopy carries
        /// over to the new instance.
        /// </summary>
        private double _freibetrag;
        private double _versorgungsfreibetrag;
        private double _verschonungsAbschlagBetriebsvermoegen;
        /// <summary>
        /// Unlike the check above, these flags test != 0, so a negative amount also makes its row
        /// Visible, e.g. an Abzugsbetrag of -500 is shown.
        /// </summary>
        private eVisibility _zeigeVerschonungsAbschlag { get { if (VerschonungsAbschlagBetriebsvermoegen != 0) return eVisibility.Visible; return eVisibility.Collapsed; } }
        private eVisibility _zeigeAbzugsbetrag { get { if (Abzugsbetrag != 0) return eVisibility.Visible; return eVisibility.Collapsed; } }
        /// <summary>
        /// Abzugsbetrag and its note text are set independently. ZeigeAbzugsbetrag looks only at
        /// the amount, so a note can be set while its row stays Collapsed at an amount of 0.
        /// </summary>
        private double _abzugsbetrag;
        private string _abzugsbetragHinweis;

        /// <summary>
        /// Like the other computed flags, this reads the public property on every call, so it
        /// always reflects the value stored at that moment.
        /// </summary>
        private eVisibility _zeigeVersorgungsfreibetrag { get { if (Versorgungsfreibetrag != 0) return eVisibility.Visible; return eVisibility.Collapsed; } }

        /// <summary>
        /// Each allowance below has a derived flag beside it: exactly 0 collapses the row, and any
        /// other value shows it.
        /// </summary>
        private double _freibetragHausrat;
        /// <summary>
        /// This flag is set explicitly and, unlike the allowance flags around it, is not computed
        /// from an amount.
        /// </summary>
        private eVisibility _zeigeFrageFBBetriebsvermoegen;
        private eVisibility _zeigeFreibetragHausrat { get { if (FreibetragHausrat != 0) return eVisibility.Visible; return eVisibility.Collapsed; } }

        private double _freibetragWohneigentum;
        private eVisibility _zeigeFreibetragWohneigentum { get { if (FreibetragWohneigentum != 0) return eVisibility.Visible; return eVisibility.Collapsed; } }

        private double _freibetragVermieteteImmobilie;
        private eVisibility _zeigeFreibetragVermieteteImmobilie { get { if (FreibetragVermieteteImmobilie != 0) return eVisibility.Visible; return eVisibility.Collapsed; } }

        /// <summary>
        /// The taxable amount is stored as given. No allowance or deduction in this class is
        /// subtracted to produce it.
        /// </summary>
        private double _zuVersteuerndesErbe;

        /// <summary>
        /// Steuerklasse accepts any int, with no range check. Steuersatz is stored as given, and
        /// nothing here multiplies it by ZuVersteuerndesErbe.
        /// </summary>
        private int _steuerklasse;
        private double _steuersatz;

        private double _steuerfreieVersorgungsbezuege;
        /// <summary>
        /// Follows the lower-case property steuerfreieVersorgungsbezuege, so bindings must use that
        /// exact spelling.
        /// </summary>
        private eVisibility _zeigesteuerfreieVersorgungsbezuege { get { if (steuerfreieVersorgungsbezuege != 0) return eVisibility.Visible; return eVisibility.Collapsed; } }

        /// <summary>
        /// Note texts set by the caller; null until set.
        /// </summary>
        private string _hinweisHearteausgleich;

        /// <summary>
        /// Both amounts also drive chart slices: the green net value slice and the red tax slice,
        /// each only when greater than 0.
        /// </summary>
        private double _steuern;
        private double _auszahlungNachSteuern;
        private string _hinweisSteuern;

        public ErbschaftsrechnerErgebnisse()
        {
            // Every new instance, including one made by DeepCopy, gets the list returned by
            // LebenslangeLeistungen.GetTabelle().
            LebenslangeNutzung = LebenslangeLeistungen.GetTabelle();
        }

        /// <summary>
        /// Carries over only these five values. All other numbers, labels and visibility flags of
        /// the copy keep their defaults, and its LebenslangeNutzung comes from its own constructor,
        /// not from this instance.
        /// </summary>
        public ErbschaftsrechnerErgebnisse DeepCopy()
        {
            // The object initializer runs after the constructor, so the copy first builds its own
            // LebenslangeNutzung. The three notifying setters called here raise PropertyChanged on
            // a new object that has no subscribers yet, so no event fires.
            return new ErbschaftsrechnerErgebnisse()
            {
                BeschriftungBerechnung = BeschriftungBerechnung,
                BeschriftungErbschaftsteuer = BeschriftungErbschaftsteuer,
                Steuerklasse = Steuerklasse,
                Freibetrag = Freibetrag,
                Versorgungsfreibetrag = Versorgungsfreibetrag,
            };
        }

        /// <summary>
        /// The setter stores the value without notification, so a view reading this flag sees a
        /// change only on a fresh read.
        /// </summary>
        public eVisibility ZeigeGueterstand
        {
            get { return _zeigeGueterstand; }
            set { _zeigeGueterstand = value; }
        }

        public eVisibility ZeigeAnfangsEndvermoegen
        {
            get { return _zeigeAnfangsEndvermoegen; }
            set { _zeigeAnfangsEndvermoegen = value; }
        }

        /// <summary>
        /// Person1 and Person2 each have a gain and an equalisation value. The setters only store
        /// the number.
        /// </summary>
        public double Person1Zugewinn
        {
            get { return _person1Zugewinn; }
            set { _person1Zugewinn = value; }
        }
        public double Person1ZugewinnAusgleich
        {
            get { return _person1ZugewinnAusgleich; }
            set { _person1ZugewinnAusgleich = value; }
        }
        public double Person2Zugewinn
        {
            get { return _person2Zugewinn; }
            set { _person2Zugewinn = value; }
        }
        public double Person2ZugewinnAusgleich
        {
            get { return _person2ZugewinnAusgleich; }
            set { _person2ZugewinnAusgleich = value; }
        }

        /// <summary>
        /// Stored as given; no other property here is derived from it.
        /// </summary>
        public double Erbvermoegen
        {
            get { return _erbvermoegen; }
            set { _erbvermoegen = value; }
        }

        public double ErbvermoegenSteuerbefreit
        {
            get { return _erbvermoegenSteuerbefreit; }
            set { _erbvermoegenSteuerbefreit = value; }
        }

        public double FiktiveAusgleichsforderung
        {
            get { return _fiktiveAusgleichsforderung; }
            set { _fiktiveAusgleichsforderung = value; }
        }

        /// <summary>
        /// Evaluated on each read from the current FiktiveAusgleichsforderung. Exactly 0 is
        /// Collapsed, for example a freshly constructed instance.
        /// </summary>
        public eVisibility ZeigeFiktiveAusgleichsforderung
        {
            get { return _zeigeFiktiveAusgleichsforderung; }
        }

        /// <summary>
        /// A plain stored amount with no notification and no link to FiktiveAusgleichsforderung.
        /// </summary>
        public double AusgleichsforderungMinderung
        {
            get { return _ausgleichsforderungMinderung; }
            set { _ausgleichsforderungMinderung = value; }
        }

        public string BeschriftungVerwandschaftsverhaeltnis
        {
            get { return _beschriftungVerwandschaftsverhaeltnis; }
            set { _beschriftungVerwandschaftsverhaeltnis = value; }
        }

        public string BeschriftungZuVersteuern
        {
            get { return _beschriftungZuVersteuern; }
            set { _beschriftungZuVersteuern = value; }
        }

        public string BeschriftungSteuern
        {
            get { return _beschriftungSteuern; }
            set { _beschriftungSteuern = value; }
        }

        public string BeschriftungSumme
        {
            get { return _beschriftungSumme; }
            set { _beschriftungSumme = value; }
        }

        /// <summary>
        /// DeepCopy carries this label over, together with BeschriftungErbschaftsteuer.
        /// </summary>
        public string BeschriftungBerechnung
        {
            get { return _beschriftungBerechnung; }
            set { _beschriftungBerechnung = value; }
        }

        /// <summary>
        /// Built afresh on every read, so changes to the amounts show up only when a binding reads
        /// Diagramm again.
        /// </summary>
        public Finanzplaner.Charts.PieChartDaten Diagramm
        {
            get
            {
                // Each read returns a new PieChartDaten object. Two reads never give the same
                // instance, and any change a consumer makes to a returned object is gone on the
                // next read.
                var daten = new Finanzplaner.Charts.PieChartDaten();
                // One variable is reused for all slices. Each branch assigns a newly created
                // element before adding it, so slices already added are not changed.
                PieChartDatenElement element;

                // A slice is added only for a strictly positive amount, in the order net value,
                // tax, liabilities. If all three are zero or negative, Elemente stays empty.
                if (AuszahlungNachSteuern > 0)
                {
                    // "{0:#,0}" rounds to whole euros and groups thousands with the separator of
                    // the current culture. For example, 123456.7 under a German culture gives
                    // "123.457 €".
                    element = new Finanzplaner.Charts.PieChartDatenElement()
                    {
                        Beschriftung = "Nettowert",
                        ToolTip = "Nettowert" + " ( " + string.Format("{0:#,0} €", AuszahlungNachSteuern) + " )",
                        BeschriftungKurz = "Nettowert",
                        Farbe = fpColors.Green,
                        Wert = AuszahlungNachSteuern
                    };

                    // Example: AuszahlungNachSteuern 400000, Steuern 60000 and Verbindlichkeiten 0
                    // give two slices, green then red, with no orange slice.
                    daten.Elemente.Add(element);
                }

                // Checked independently of the first condition. A negative net value with positive
                // tax still yields one red slice.
                if (Steuern > 0)
                {
                    // This is the only slice whose long label comes from a settable property, so
                    // it is whatever BeschriftungSteuern holds, including null. Its tooltip and
                    // short label are fixed text.
                    element = new Finanzplaner.Charts.PieChartDatenElement()
                    {
                        Beschriftung = BeschriftungSteuern,
                        ToolTip = "Erbschaftssteuer" + " ( " + string.Format("{0:#,0} €", Steuern) + " )",
                        BeschriftungKurz = "Erbschaftssteuer",
                        Farbe = fpColors.Red,
                        Wert = Steuern
                    };

                    daten.Elemente.Add(element);
                }

                // Verbindlichkeiten is added as a slice next to net value and tax. In the example
                // above, setting Verbindlichkeiten to 40000 adds a third, orange slice of that
                // size.
                if (Verbindlichkeiten > 0)
                {
                    element = new Finanzplaner.Charts.PieChartDatenElement()
                    {
                        Beschriftung = "Verbindlichkeiten",
                        ToolTip = "Nachlassverbindlichkeiten" + " ( " + string.Format("{0:#,0} €", Verbindlichkeiten) + " )",
                        BeschriftungKurz = "Nachlassverbindlichkeiten",
                        Farbe = fpColors.Orange,
                        Wert = Verbindlichkeiten
                    };

                    daten.Elemente.Add(element);
                }

                // The chart type is the same on every read and is set after the slices are added.
                daten.ChartTyp = ePieChartTyp.Normal;
                return daten;
            }
        }

        #region Lebenslange Leistungen

        /// <summary>
        /// The setter replaces the list reference without notification. A view bound to the old
        /// list keeps showing it until it reads this property again.
        /// </summary>
        public System.Collections.Generic.List<LebenslangeLeistungenEintrag> LebenslangeNutzung
        {
            get { return _lebenslangeNutzung; }
            set { _lebenslangeNutzung = value; }
        }

        /// <summary>
        /// The only flag in this region that raises PropertyChanged; ZeigeWohnflaeche below does
        /// not.
        /// </summary>
        public eVisibility ZeigeAlter
        {
            get { return _zeigeAlter; }
            set
            {
                _zeigeAlter = value;
                RaisePropertyChanged("ZeigeAlter");
            }
        }

        /// <summary>
        /// Plain stored flag, no notification.
        /// </summary>
        public eVisibility ZeigeWohnflaeche
        {
            get { return _zeigeWohnflaeche; }
            set { _zeigeWohnflaeche = value; }
        }

        #endregion

        #region Verbindlichkeiten

        /// <summary>
        /// Plain stored flag, no notification.
        /// </summary>
        public eVisibility ZeigeVerbindlichkeiten
        {
            get { return _zeigeVerbindlichkeiten; }
            set { _zeigeVerbindlichkeiten = value; }
        }

        public double Verbindlichkeiten
        {
            get { return _verbindlichkeiten; }
            set { _verbindlichkeiten = value; }
        }

        /// <summary>
        /// Plain stored flag, no notification.
        /// </summary>
        public eVisibility ZeigeVerbindlichkeitenErgebnisse
        {
            get { return _zeigeVerbindlichkeitenErgebnisse; }
            set { _zeigeVerbindlichkeitenErgebnisse = value; }
        }

        #endregion

        #region Vermögen

        /// <summary>
        /// SummeErbe and SummeErbeNachVerbindlichkeiten notify on change, while
        /// SummeSteuerpflichtig between them does not.
        /// </summary>
        public double SummeErbe
        {
            get { return _summeErbe; }
            set {
                _summeErbe = value;
                RaisePropertyChanged("SummeErbe");
            }
        }

        /// <summary>
        /// Plain stored amount with no notification.
        /// </summary>
        public double SummeSteuerpflichtig
        {
            get { return _summeSteuerpflichtig; }
            set { _summeSteuerpflichtig = value; }
        }

        public double SummeErbeNachVerbindlichkeiten
        {
            get { return _summeErbeNachVerbindlichkeiten; }
            set
            {
                _summeErbeNachVerbindlichkeiten = value;
                RaisePropertyChanged("SummeErbeNachVerbindlichkeiten");
            }
        }

        public double Freibetrag
        {
            get { return _freibetrag; }
            set { _freibetrag = value;
                RaisePropertyChanged("Freibetrag");
            }
        }
        /// <summary>
        /// Besides its own value, this amount decides ZeigeVersorgungsfreibetrag. That flag is
        /// recomputed on every read, but no event announces its change.
        /// </summary>
        public double Versorgungsfreibetrag
        {
            get { return _versorgungsfreibetrag; }
            set { _versorgungsfreibetrag = value;
                RaisePropertyChanged("Versorgungsfreibetrag");
            }
        }

        /// <summary>
        /// The business asset relief amount is stored as given. The 85% in HinweisBetreibsvermoegen
        /// is not applied here.
        /// </summary>
        public double VerschonungsAbschlagBetriebsvermoegen
        {
            get { return _verschonungsAbschlagBetriebsvermoegen; }
            set { _verschonungsAbschlagBetriebsvermoegen = value; }
        }

        /// <summary>
        /// Derived from VerschonungsAbschlagBetriebsvermoegen, whose setter raises no notification
        /// for either property.
        /// </summary>
        public eVisibility ZeigeVerschonungsAbschlag
        {
            get { return _zeigeVerschonungsAbschlag; }
        }

        public double Abzugsbetrag
        {
            get { return _abzugsbetrag; }
            set { _abzugsbetrag = value; }
        }

        public string AbzugsbetragHinweis
        {
            get { return _abzugsbetragHinweis; }
            set { _abzugsbetragHinweis = value; }
        }

        /// <summary>
        /// Reads Abzugsbetrag at the time of the call. 0 collapses the row, and every other value
        /// shows it.
        /// </summary>
        public eVisibility ZeigeAbzugsbetrag
        {
            get { return _zeigeAbzugsbetrag; }
        }

        /// <summary>
        /// Reads Versorgungsfreibetrag at the time of the call. 0 gives Collapsed, and any other
        /// value, including a negative one, gives Visible.
        /// </summary>
        public eVisibility ZeigeVersorgungsfreibetrag
        {
            get { return _zeigeVersorgungsfreibetrag; }
        }

        /// <summary>
        /// The setter notifies only "FreibetragHausrat", not ZeigeFreibetragHausrat, which depends
        /// on it. The same holds for FreibetragWohneigentum and FreibetragVermieteteImmobilie
        /// below.
        /// </summary>
        public double FreibetragHausrat
        {
            get { return _freibetragHausrat;}
            set { _freibetragHausrat = value; 
                RaisePropertyChanged("FreibetragHausrat");
            }
        }

        /// <summary>
        /// Set explicitly by the caller, not derived from VerschonungsAbschlagBetriebsvermoegen.
        /// </summary>
        public eVisibility ZeigeFrageFBBetriebsvermoegen
        {
            get { return _zeigeFrageFBBetriebsvermoegen; }
            set { _zeigeFrageFBBetriebsvermoegen = value; }
        }

        public eVisibility ZeigeFreibetragHausrat
        {
            get { return _zeigeFreibetragHausrat; }
        }

        public double FreibetragWohneigentum
        {
            get { return _freibetragWohneigentum; }
            set { _freibetragWohneigentum = value;
                RaisePropertyChanged("FreibetragWohneigentum");
            }
        }

        public eVisibility ZeigeFreibetragWohneigentum
        {
            get { return _zeigeFreibetragWohneigentum; }
        }

        public double FreibetragVermieteteImmobilie
        {
            get { return _freibetragVermieteteImmobilie; }
            set { _freibetragVermieteteImmobilie = value; 
                RaisePropertyChanged("FreibetragVermieteteImmobilie");
            }
        }
        public eVisibility ZeigeFreibetragVermieteteImmobilie
        {
            get { return _zeigeFreibetragVermieteteImmobilie; }
        }

        /// <summary>
        /// Notifies under its own name. The class does not check it against SummeSteuerpflichtig or
        /// the allowances.
        /// </summary>
        public double ZuVersteuerndesErbe
        {
            get { return _zuVersteuerndesErbe; }
            set { _zuVersteuerndesErbe = value; 
                RaisePropertyChanged("ZuVersteuerndesErbe");
            }
        }

        /// <summary>
        /// DeepCopy carries this value over. Any int is stored, including 0 or values outside the
        /// classes named in the note texts.
        /// </summary>
        public int Steuerklasse
        {
            get { return _steuerklasse; }
            set { _steuerklasse = value; 
                RaisePropertyChanged("Steuerklasse");
            }
        }

        /// <summary>
        /// Stored as given; the class does not use it to compute Steuern.
        /// </summary>
        public double Steuersatz
        {
            get { return _steuersatz; }
            set { _steuersatz = value;
                RaisePropertyChanged("Steuersatz");
            }
        }

        /// <summary>
        /// The lower-case name is part of the public surface. Binding paths and
        /// ZeigesteuerfreieVersorgungsbezuege refer to it as spelled.
        /// </summary>
        public double steuerfreieVersorgungsbezuege
        {
            get { return _steuerfreieVersorgungsbezuege; }
            set { _steuerfreieVersorgungsbezuege = value; }
        }

        /// <summary>
        /// Derived from the lower-case steuerfreieVersorgungsbezuege, whose setter raises no
        /// notification.
        /// </summary>
        public eVisibility ZeigesteuerfreieVersorgungsbezuege
        {
            get { return _zeigesteuerfreieVersorgungsbezuege; }
        }

        /// <summary>
        /// DeepCopy carries this label over, but not BeschriftungSteuern, the label used for the
        /// red chart slice.
        /// </summary>
        public string BeschriftungErbschaftsteuer
        {
            get { return _beschriftungErbschaftsteuer; }
            set { _beschriftungErbschaftsteuer = value; }
        }

        /// <summary>
        /// Note text set by the caller, stored without notification.
        /// </summary>
        public string HinweisHearteausgleich
        {
            get { return _hinweisHearteausgleich; }
            set { _hinweisHearteausgleich = value; }
        }

        /// <summary>
        /// Also the value of the red chart slice, which appears only while Steuern is above 0.
        /// </summary>
        public double Steuern
        {
            get { return _steuern; }
            set { _steuern = value; 
                RaisePropertyChanged("Steuern");
            }
        }

        /// <summary>
        /// Also the value of the green chart slice. At 0 or below, the chart shows no net value
        /// slice.
        /// </summary>
        public double AuszahlungNachSteuern
        {
            get { return _auszahlungNachSteuern; }
            set { _auszahlungNachSteuern = value; 
                RaisePropertyChanged("AuszahlungNachSteuern");
            }
        }

        /// <summary>
        /// Note text set by the caller; no notification, null until set.
        /// </summary>
        public string HinweisSteuern
        {
            get { return _hinweisSteuern; }
            set { _hinweisSteuern = value; }
        }

        #endregion

        #region Hinweise

        /// <summary>
        /// The note properties below return fixed text. Amounts and percentages in them are display
        /// text only and feed no calculation in this class.
        /// </summary>
        public string Hinweis1
        {
            // Plain text with no markup, so it can go into a plain text control unchanged.
            get { return "Für die Berechnung der Erbschaftssteuer gelten die folgenden Berechnungsparameter gem. ErbStG (Erbschaftsteuer- und Schenkungssteuergesetz) (Stand: ab Januar 2010):"; }
        }

        public string HinweisVersorgungsbezuege
        {
            // This text and several others below carry HTML markup, while Hinweis1,
            // HinweisVerbindlichkeiten, Hinweis2, WichtigerHinweis, HinweisVermoegen and
            // HinweisImmobilieVermietet are plain text. The displaying control must handle the
            // respective format.
            get { return "<p>Sofern ein Anspruch auf steuerfreie Versorgungsbezüge (z. B. einer lebenslangen Rente) besteht muss dieser Anspruch mit dem Kapitalwert der folgenden Tabelle multipliziert werden. <a target='_blank' href='https://www.bundesfinanzministerium.de/Content/DE/Downloads/BMF_Schreiben/Steuerarten/Erbschaft_Schenkungsteuerrecht/2022-11-14-bewertung-einer-lebenslaenglichen-nutzung-oder-leistung-stichtage-ab-1-1-2023.pdf'>Bewertung einer lebenslänglichen Nutzung oder Leistung</a></p><p>Dieser Anspruch führt zu einer Kürzung des Versorgungsfreibetrags § 17 ErbStG.</p>"; }
        }

        /// <summary>
        /// HTML list markup: a paragraph followed by an unordered list of two items.
        /// </summary>
        public string HinweisVersorgungsansprueche
        {
            get { return "<p>Folgende Versorgungsbezüge sind Erbschaftsteuerpflichtig:</p><ul><li>Leistungen aus einer privaten Lebensversicherung</li><li>Hinterbliebenenbezüge, die nicht auf ein Beschäftigungsverhältnis des Erblassers zurückgehen. Hierzu können z. B. Versorgungsansprüche zählen, die den Hinterbliebenen eines verstorbenen persönlich haftenden Gesellschafters einer Personengesellschaft auf Grund des Gesellschaftsvertrags zustehen.</li></ul>"; }
        }

        /// <summary>
        /// The 85% rate, the five-year holding period and the 400% and 50% limits are display text
        /// only. The ordered list sits inside a paragraph element.
        /// </summary>
        public string HinweisBetreibsvermoegen
        {
            get { return "<p>Bei der Besteuerung des Betriebsvermögens wird vom Grundmodell mit Regelverschonung ausgegangen. Dabei bleiben 85% des Betriebsvermögens als Verschonungsabzug außer Ansatz. Als Voraussetzung gelten:<ol><li>min. 5 Jahre Betriebshaltefrist</li><li>kumulierte Lohnsumme darf 400% der Mindestlohnsumme nicht unterschreiten</li><li>Höhe des Verwaltungsvermögens darf 50% nicht übersteigen</li></ol></p>"; }
        }

        public string HinweisVerbindlichkeiten
        {
            // Contains a CR LF pair, so the text breaks onto a second line wherever line breaks
            // are honoured.
            get { return "Zu den Nachlassverbindlichkeiten zählen unter anderem Beerdigungskosten, Schulden des\r\n Erblassers, testamentarische Auflagen, auszuzahlende Pflichtteile, etc…."; }
        }

        public string Hinweis2
        {
            // The worked example in the text adds up: (250 − 200) / 250 = 0.2, and 0.2 × 500,000 €
            // = 100,000 € taxable.
            get { return "Für Erwerber der Erbsteuerklasse I sind bis zu 41.000,- € an Hausrat und 12.000,- € an sonstigen Gegenständen steuerfrei. Für Erwerber der Steuerklassen II und III sind dies in Summe 12.000,- € (§ 13 ErbStG). Das selbstbewohnte Familienheim ist für Ehegatten und Kinder steuerfrei. Übersteigt die Wohnfläche 200 qm ist für die Kinder die anteilig übersteigende Wohnfläche steuerpflichtig. Z. B. 250 qm Wohnfläche; 500.000 € ergibt eine Steuerpflicht von (250 qm – 200 qm) / 250 qm * 500.000 € = 100.000 € steuerpflichtig. Der Wert wird auf Basis von Vergleichskaufpreisen ermittelt. Die Steuerbefreiung gilt nur, wenn die Immobilie mindestens 10 Jahre nach dem Erbfall selbst genutzt wird und der Einzug in den Familienwohnsitz nach spätestens 6 Monaten erfolgt ist."; }
        }

        /// <summary>
        /// Plain text disclaimer with no markup and no amounts.
        /// </summary>
        public string WichtigerHinweis
        {
            get { return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Die Berechnungen erfolgen ohne Gewähr. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Für Renditeangaben wird daher keine Gewähr übernommen. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater."; }
        }

        /// <summary>
        /// Repeats the 41,000 € and 12,000 € amounts from Hinweis2 in HTML form. Editing one text
        /// does not change the other.
        /// </summary>
        public string HinweisHausrat
        {
            get { return "<p>Erwerber der Steuerklasse 1 haben einen Freibetrag von 41.000,- € auf Hausrat und 12.000,- € auf sonstige Gegenstände. Für alle anderen Erwerber der Steuerklassen 2 und 3 gilt ein Freibetrag von 12.000,- €.</p>"; }
        }

        /// <summary>
        /// HTML paragraph followed by an unordered list of examples.
        /// </summary>
        public string HinweisSonstigeImmobilie
        {
            get { return "<p>Erfassen Sie hier weitere Immobilien, die weder selbstgenutzt noch vermietet werden. z. B.:</p><ul><li>Ein Ferienhaus, Schrebergarten, Freizeitgrundstück</li><li>Ein Haus welches veräußert werden soll</li></ul>"; }
        }

        /// <summary>
        /// Plain text; the trailing periods are part of the literal.
        /// </summary>
        public string HinweisVermoegen
        {
            get { return "Tragen Sie unter dem Punkt Vermögen z. B. Sparguthaben, Wertpapiere, LV-Auszahlungen etc... ein."; }
        }
        public string HinweisImmobilie
        {
            // Same proportional rule as in Hinweis2: (300 − 200) / 300 × 300,000 € = 100,000 €.
            get { return "<p>Kinder und Ehepartner erben das selbst bewohnte Haus oder Wohnung steuerfrei.</p><p>Bei Kinder gilt dies bis zu einer Größe von 200 qm. Ab dieser Fläche wird anteilig berechnet.<br />Z. B. Größe 300 qm; Wert 300.000 €<br />(300 qm – 200 qm) / 300 qm * 300.000 € = 100 qm / 300 qm * 300.000 € = 100.000 €</p><p>Voraussetzung für die Steuerfreiheit bei Kindern ist, dass zwischen dem Erbfall und Einzug in Familienheim maximal 6 Monate liegen. Außerdem darf die Immobilie höchstens 200 qm Wohnfläche bieten und muss für die nächsten 10 Jahre als Familienwohnsitz dienen.</p>"; }
        }

        public string HinweisImmobilieVermietet
        {
            // The 90% rate is display text only. No amount in this class is multiplied by it,
            // FreibetragVermieteteImmobilie included.
            get { return "Fremdvermietet Wohnimmobilien werden mit 90% ihres Wertes versteuert."; }
        }
        #endregion

        /// <summary>
        /// Field-like event, null while nobody has subscribed. RaisePropertyChanged is the only
        /// place in this class that invokes it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Callers pass the property name as a string literal. Renaming a property without changing
        /// its literal leaves bindings to the new name without notification.
        /// </summary>
        private void RaisePropertyChanged (string name)
        {
            // Copying the delegate first means a subscriber leaving between the null check and the
            // call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;

            // With no subscribers, nothing is raised and the call has no effect.
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }
    }
}
