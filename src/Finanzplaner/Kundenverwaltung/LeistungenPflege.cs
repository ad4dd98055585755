/*
 * Models the care-benefit part of a customer's data as bindable view models: a one-off payment, a
 * care grade for contribution waiver, flags, and two benefit tables (ambulant and stationary) with
 * an amount per care grade 1 to 5. LeistungenPflege owns two LeistungenPflegeDetails and a
 * LeistungenPflegeErgebnis, and each details object owns a LeistungenPflegeDetailsErgebnisse.
 * Changing an input on a details object runs BerechneErgebnis and then raises PropertyChanged.
 * LeistungenPflege relays that event under the same name and rebuilds the combined LeistungsText.
 * A details object either takes its per-grade amounts directly or derives them as a base amount
 * times per-grade percentages, chosen by VorgabeProzentWerte.
 */
using System.ComponentModel;
using Finanzplaner.Allgemein;
using Newtonsoft.Json;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Root object for the care benefits. It keeps its two detail tables and its result object, and
    /// keeps Ergebnisse.LeistungsText in step whenever either table reports a change.
    /// </summary>
    public sealed class LeistungenPflege : ViewModelBase, IDeepCopy<LeistungenPflege>
    {
        double _Einmalzahlung;
        ePflegegrad _BeitragsfreiheitImPflegefallPG;
        bool _Laienpflege;
        LeistungenPflegeDetails _AmbulantPflegedienst;
        LeistungenPflegeDetails _Stationaer;
        /// <summary>
        /// Default false. Clear restores false without raising PropertyChanged.
        /// </summary>
        bool _EingabeProzentWerte = false;
        /// <summary>
        /// Starts as verbleibendeLuecke, the same value that Clear restores.
        /// </summary>
        ePflegeKostenversicherungTyp _PflegeKostenArt = ePflegeKostenversicherungTyp.verbleibendeLuecke;

        private LeistungenPflegeErgebnis _Ergebnis;

        /// <summary>
        /// Order matters. Both detail objects must exist, and Ergebnisse must be set, before
        /// SetzeLeistungsText reads the tables and writes into Ergebnisse. Assigning through the
        /// properties also subscribes the change handlers.
        /// </summary>
        public LeistungenPflege()
        {
            AmbulantPflegedienst = new LeistungenPflegeDetails();
            Stationaer = new LeistungenPflegeDetails();
            Ergebnisse = new LeistungenPflegeErgebnis();
            SetzeLeistungsText();
        }

        /// <summary>
        /// Counts as empty only when both tables are empty and Einmalzahlung is 0. Laienpflege,
        /// BeitragsfreiheitImPflegefallPG, EingabeProzentWerte and PflegeKostenArt do not count.
        /// Calling the details' IsEmpty also updates their PflegeLeistungenEmpty flags.
        /// </summary>
        public override bool IsEmpty()
        {
            if (!AmbulantPflegedienst.IsEmpty())
                return false;
            if (!Stationaer.IsEmpty())
                return false;
            if (Einmalzahlung != 0)
                return false;
            return true;
        }

        [XMLParser(0, 1, "")]
        public double Einmalzahlung
        {
            get
            {
                return _Einmalzahlung;
            }
            set
            {
                // The value is passed by ref to CheckMinMax with the limit 1000000 before the
                // change test, so the stored and compared value is whatever CheckMinMax leaves in
                // it.
                MinMaxHelper.CheckMinMax(ref value, 1000000);
                if (value != _Einmalzahlung)
                {
                    _Einmalzahlung = value;
                    OnPropertyChanged("Einmalzahlung");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public ePflegegrad BeitragsfreiheitImPflegefallPG
        {
            get
            {
                return _BeitragsfreiheitImPflegefallPG;
            }
            set
            {
                // Besides storing the grade, the setter maps it onto the older ePflegeStufe scale
                // in Ergebnisse. The mapping is: keiner and PG1 give keine, PG2 gives Stufe 1, PG3
                // gives Stufe 2, PG4 and PG5 give Stufe 3. Any other enum value leaves Ergebnisse
                // untouched.
                if (value != _BeitragsfreiheitImPflegefallPG)
                {
                    _BeitragsfreiheitImPflegefallPG = value;

                    if (value == ePflegegrad.keiner)
                        Ergebnisse.BeitragsfreiheitImPflegefall = ePflegeStufe.keine;

                    if (value == ePflegegrad.PflegeGrad1)
                        Ergebnisse.BeitragsfreiheitImPflegefall = ePflegeStufe.keine;

                    if (value == ePflegegrad.PflegeGrad2)
                        Ergebnisse.BeitragsfreiheitImPflegefall = ePflegeStufe.Pflegestufe1;

                    if (value == ePflegegrad.PflegeGrad3)
                        Ergebnisse.BeitragsfreiheitImPflegefall = ePflegeStufe.Pflegestufe2;

                    if (value == ePflegegrad.PflegeGrad4)
                        Ergebnisse.BeitragsfreiheitImPflegefall = ePflegeStufe.Pflegestufe3;

                    if (value == ePflegegrad.PflegeGrad5)
                        Ergebnisse.BeitragsfreiheitImPflegefall = ePflegeStufe.Pflegestufe3;

                    OnPropertyChanged("BeitragsfreiheitImPflegefallPG");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public bool Laienpflege
        {
            get
            {
                return _Laienpflege;
            }
            set
            {
                if (value != _Laienpflege)
                {
                    _Laienpflege = value;
                    OnPropertyChanged("Laienpflege");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenPflegeDetails AmbulantPflegedienst
        {
            get { return _AmbulantPflegedienst; }
            set
            {
                // The new table's PropertyChanged is subscribed here. The constructor and DeepCopy
                // rely on this setter to wire the relay.
                if (value != _AmbulantPflegedienst)
                {
                    _AmbulantPflegedienst = value;
                    value.PropertyChanged += AmbulantPflegedienst_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Forwards the table's property name unchanged, for example "BetragPG2". Listeners on this
        /// object therefore get the same names from the ambulant and the stationary table. The
        /// combined text is then rebuilt from both tables.
        /// </summary>
        void AmbulantPflegedienst_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
            SetzeLeistungsText();
        }

        [XMLParser(0, 1, "")]
        public LeistungenPflegeDetails Stationaer
        {
            get { return _Stationaer; }
            set
            {
                // As with AmbulantPflegedienst, assigning a different instance subscribes
                // Stationaer_PropertyChanged to it.
                if (value != _Stationaer)
                {
                    _Stationaer = value;
                    value.PropertyChanged += Stationaer_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Same relay as for the ambulant table: forward the name, then rebuild the text.
        /// </summary>
        void Stationaer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
            SetzeLeistungsText();
        }

        [XMLParser(0, 1, "")]
        public bool EingabeProzentWerte
        {
            get
            {
                return _EingabeProzentWerte;
            }
            set
            {
                if (value != _EingabeProzentWerte)
                {
                    _EingabeProzentWerte = value;
                    OnPropertyChanged("EingabeProzentWerte");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public ePflegeKostenversicherungTyp PflegeKostenArt
        {
            get
            {
                return _PflegeKostenArt;
            }
            set
            {
                if (value != _PflegeKostenArt)
                {
                    _PflegeKostenArt = value;
                    OnPropertyChanged("PflegeKostenArt");
                }
            }
        }

        /// <summary>
        /// Writes the backing fields directly, so no PropertyChanged is raised for
        /// EingabeProzentWerte or PflegeKostenArt. Einmalzahlung, Laienpflege and
        /// BeitragsfreiheitImPflegefallPG keep their values. The detail Clear calls only zero input
        /// fields. Once both tables are zeroed they report empty, so the final SetzeLeistungsText
        /// sets LeistungsText to "".
        /// </summary>
        public void Clear()
        {
            _EingabeProzentWerte = false;
            _AmbulantPflegedienst.Clear();
            _PflegeKostenArt = ePflegeKostenversicherungTyp.verbleibendeLuecke;
            _Stationaer.Clear();
            SetzeLeistungsText();
        }

        /// <summary>
        /// Plain holder with no change notification. It must not be null, because
        /// SetzeLeistungsText and the BeitragsfreiheitImPflegefallPG setter write into it. The
        /// constructor and DeepCopy assign it.
        /// </summary>
        public LeistungenPflegeErgebnis Ergebnisse
        {
            get
            {
                return _Ergebnis;
            }
            set
            {
                _Ergebnis = value;
            }
        }

        /// <summary>
        /// Builds the combined text from both tables and stores it in Ergebnisse.LeistungsText. A
        /// table contributes only if its IsEmpty is false, and GetLeistungsText also recomputes
        /// that table's results. With both tables filled, the two parts are joined by CRLF,
        /// stationary first. With one filled, only its labelled part is used. With neither filled,
        /// the text becomes "".
        /// </summary>
        public void SetzeLeistungsText()
        {
            string stationaerText = string.Empty;
            if (!Stationaer.IsEmpty())
                stationaerText = Stationaer.GetLeistungsText();

            string ambulantText = "";
            if (!AmbulantPflegedienst.IsEmpty())
                ambulantText = AmbulantPflegedienst.GetLeistungsText();

            string antext = "";
            if (stationaerText.Length > 0 || ambulantText.Length > 0)
            {
                if (stationaerText.Length > 0 && ambulantText.Length > 0)
                    antext = "Stationär: " + stationaerText + "\r\n" + "Ambulant: " + ambulantText;
                else if (stationaerText.Length > 0 && ambulantText.Length == 0)
                    antext = "Stationär: " + stationaerText;
                else if (stationaerText.Length == 0 && ambulantText.Length > 0)
                    antext = "Ambulant: " + ambulantText;
            }

            Ergebnisse.LeistungsText = antext;
        }


        /// <summary>
        /// Copies in the direction from this object into r. Each table's Copy writes its own values
        /// into the table passed to it. Only the two detail tables are transferred; Einmalzahlung,
        /// the flags and Ergebnisse of r stay as they are.
        /// </summary>
        public void Copy(LeistungenPflege r)
        {
            AmbulantPflegedienst.Copy(r.AmbulantPflegedienst);
            Stationaer.Copy(r.Stationaer);
        }



        public LeistungenPflege DeepCopy()
        {
            // MemberwiseClone leaves the clone pointing at this object's tables and result object.
            // ClearEventHandlers is called on the clone before those are replaced with copies.
            LeistungenPflege tmp = (LeistungenPflege)MemberwiseClone();
            tmp.ClearEventHandlers();

            // The clone's field still holds the original table, so the setter sees a different
            // instance. It stores the copy and subscribes the clone's own relay handler to it.
            tmp.AmbulantPflegedienst = AmbulantPflegedienst.DeepCopy();
            tmp.Stationaer = Stationaer.DeepCopy();
            // Gives the clone its own result object, so later text or waiver updates on one
            // instance do not show up in the other.
            tmp.Ergebnisse = Ergebnisse.DeepCopy();

            return tmp;
        }
    }

    /// <summary>
    /// Display state for LeistungenPflege: the combined benefit text, the waiver level on the
    /// ePflegeStufe scale and visibility flags for the input views. Each property raises
    /// PropertyChanged only when its value actually changes.
    /// </summary>
    public sealed class LeistungenPflegeErgebnis : ViewModelBase, IDeepCopy<LeistungenPflegeErgebnis>
    {
        eVisibility ZeigeEingabeProzentWerte_Wert = eVisibility.Collapsed;
        eVisibility ZeigeErgebnisseProzentWerte_Wert;
        string _LeistungsText = "";

        /// <summary>
        /// Stays nein until LeistungenPflege maps a changed BeitragsfreiheitImPflegefallPG into it.
        /// </summary>
        ePflegeStufe _BeitragsfreiheitImPflegefall = ePflegeStufe.nein;

        eVisibility _ZeigeEingabeLeistungenEuro;
        eVisibility _ZeigeEingabeLeistungenProzent = eVisibility.Collapsed;

        public LeistungenPflegeErgebnis()
        {
        }

        public eVisibility ZeigeEingabeProzentWerte
        {
            get
            {
                return ZeigeEingabeProzentWerte_Wert;
            }
            set
            {
                if (value != ZeigeEingabeProzentWerte_Wert)
                {
                    ZeigeEingabeProzentWerte_Wert = value;
                    OnPropertyChanged("ZeigeEingabeProzentWerte");
                }
            }
        }

        public eVisibility ZeigeErgebnisseProzentWerte
        {
            get
            {
                return ZeigeErgebnisseProzentWerte_Wert;
            }
            set
            {
                if (value != ZeigeErgebnisseProzentWerte_Wert)
                {
                    ZeigeErgebnisseProzentWerte_Wert = value;
                    OnPropertyChanged("ZeigeErgebnisseProzentWerte");
                }
            }
        }

        /// <summary>
        /// Written by LeistungenPflege.SetzeLeistungsText. It holds one or two lines of the form
        /// "Stationär: …" / "Ambulant: …", or "".
        /// </summary>
        public string LeistungsText
        {
            get
            {
                return _LeistungsText;
            }
            set
            {
                if (value != _LeistungsText)
                {
                    _LeistungsText = value;
                    OnPropertyChanged("LeistungsText");
                }
            }
        }

        public ePflegeStufe BeitragsfreiheitImPflegefall
        {
            get
            {
                return _BeitragsfreiheitImPflegefall;
            }
            set
            {
                if (value != _BeitragsfreiheitImPflegefall)
                {
                    _BeitragsfreiheitImPflegefall = value;
                    OnPropertyChanged("BeitragsfreiheitImPflegefall");
                }
            }
        }

        public eVisibility ZeigeEingabeLeistungenEuro
        {
            get
            {
                return _ZeigeEingabeLeistungenEuro;
            }
            set
            {
                if (value != _ZeigeEingabeLeistungenEuro)
                {
                    _ZeigeEingabeLeistungenEuro = value;
                    OnPropertyChanged("ZeigeEingabeLeistungenEuro");
                }
            }
        }

        public eVisibility ZeigeEingabeLeistungenProzent
        {
            get
            {
                return _ZeigeEingabeLeistungenProzent;
            }
            set
            {
                if (value != _ZeigeEingabeLeistungenProzent)
                {
                    _ZeigeEingabeLeistungenProzent = value;
                    OnPropertyChanged("ZeigeEingabeLeistungenProzent");
                }
            }
        }


        /// <summary>
        /// All fields are enums or strings, so the memberwise clone already holds independent
        /// values. Only the event handlers are cleared.
        /// </summary>
        public LeistungenPflegeErgebnis DeepCopy()
        {
            LeistungenPflegeErgebnis tmp = (LeistungenPflegeErgebnis)MemberwiseClone();
            tmp.ClearEventHandlers();
            return tmp;
        }
    }

    /// <summary>
    /// One benefit table with an amount for each care grade 1 to 5. In direct mode the inputs are
    /// BetragPG1-5. In percentage mode (VorgabeProzentWerte) the inputs are Betrag and
    /// ProzentPG1-5. Every input setter recomputes Ergebnisse before raising its own change event.
    /// </summary>
    public sealed class LeistungenPflegeDetails : ViewModelBase, IDeepCopy<LeistungenPflegeDetails>
    {
        private LeistungenPflegeDetailsErgebnisse _Ergebnisse;
        double _Betrag = 0;
        /// <summary>
        /// Direct-mode amounts for grades 1 to 5. Each setter passes the value to CheckMinMax with
        /// the limit 5000.
        /// </summary>
        double _PG1 = 0;
        double _PG2 = 0;
        double _PG3 = 0;
        double _PG4 = 0;
        double _PG5 = 0;
        /// <summary>
        /// Percentage-mode shares of Betrag for grades 1 to 5. Each setter passes the value to
        /// CheckMinMax with the limit 200.
        /// </summary>
        double _ProzentPG1 = 0;
        double _ProzentPG2 = 0;
        double _ProzentPG3 = 0;
        double _ProzentPG4 = 0;
        double _ProzentPG5 = 0;

        /// <summary>
        /// Chooses the mode for BerechneErgebnis and IsEmpty. It is a plain field with no
        /// notification, so changing it recomputes nothing until the next input change or
        /// GetLeistungsText call.
        /// </summary>
        public bool VorgabeProzentWerte = false;

        /// <summary>
        /// Holds the outcome of the most recent IsEmpty call. IsEmpty is the only code here that
        /// writes it.
        /// </summary>
        bool _PflegeLeistungenEmpty;

        /// <summary>
        /// Ergebnisse is created first because every input setter calls BerechneErgebnis, which
        /// writes into it.
        /// </summary>
        public LeistungenPflegeDetails()
        {
            Ergebnisse = new LeistungenPflegeDetailsErgebnisse();
        }

        public LeistungenPflegeDetailsErgebnisse Ergebnisse
        {
            get
            {
                return _Ergebnisse;
            }
            set
            {
                _Ergebnisse = value;
            }
        }

        /// <summary>
        /// Returns the computed amount from Ergebnisse, not the raw input. In percentage mode,
        /// grade 3 with Betrag 2000 and ProzentPG3 50 gives 1000. Any pgrad outside 1 to 5 gives 0.
        /// </summary>
        public double GetLeistung(int pgrad)
        {
            if (pgrad == 1)
                return Ergebnisse.BetragPG1;
            else if (pgrad == 2)
                return Ergebnisse.BetragPG2;
            else if (pgrad == 3)
                return Ergebnisse.BetragPG3;
            else if (pgrad == 4)
                return Ergebnisse.BetragPG4;
            else if (pgrad == 5)
                return Ergebnisse.BetragPG5;
            return 0;
        }

        public bool PflegeLeistungenEmpty
        {
            get
            {
                return _PflegeLeistungenEmpty;
            }
            set
            {
                _PflegeLeistungenEmpty = value;
            }
        }

        /// <summary>
        /// Recomputes first, so the text matches the current inputs even after VorgabeProzentWerte
        /// was changed.
        /// </summary>
        public string GetLeistungsText()
        {
            BerechneErgebnis();

            // Compact form when grade 1 is 0 and grades 2 to 5 share one non-zero amount. For
            // example, 0/800/800/800/800 gives one amount labelled "(PG 2 - 5)".
            if (Ergebnisse.BetragPG1 == 0
                && Ergebnisse.BetragPG2 != 0
                && Ergebnisse.BetragPG3 != 0
                && Ergebnisse.BetragPG4 != 0
                && Ergebnisse.BetragPG5 != 0
                && Ergebnisse.BetragPG2 == Ergebnisse.BetragPG3
                && Ergebnisse.BetragPG3 == Ergebnisse.BetragPG4
                && Ergebnisse.BetragPG4 == Ergebnisse.BetragPG5)
            {
                return Ergebnisse.BetragPG2.toEuroStringOhneCents(false, false) + " (PG 2 - 5)";
            }
            else if (Ergebnisse.BetragPG1 == 0
                    && Ergebnisse.BetragPG2 == 0
                    && Ergebnisse.BetragPG3 == 0
                    && Ergebnisse.BetragPG4 != 0
                    && Ergebnisse.BetragPG5 != 0)
            {
                return "0 € (PG 1 - 3) / " + Ergebnisse.BetragPG4.toEuroStringOhneCents(false, false) + " (PG 4), "
                    + Ergebnisse.BetragPG5.toEuroStringOhneCents(false, false) + " (PG 5)";
            }

            // Any other combination lists all five grades, zeros included, separated by " / ".
            return
                   Ergebnisse.BetragPG1.toEuroStringOhneCents(false, false) + " (PG 1) / "
                 + Ergebnisse.BetragPG2.toEuroStringOhneCents(false, false) + " (PG 2) / "
                 + Ergebnisse.BetragPG3.toEuroStringOhneCents(false, false) + " (PG 3) / "
                 + Ergebnisse.BetragPG4.toEuroStringOhneCents(false, false) + " (PG 4) / "
                 + Ergebnisse.BetragPG5.toEuroStringOhneCents(false, false) + " (PG 5)";
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double BetragPG1
        {
            get
            {
                return _PG1;
            }
            set
            {
                // The value is limited by CheckMinMax before the change test. BerechneErgebnis
                // runs before OnPropertyChanged, so the relay in LeistungenPflege rebuilds its
                // text from up-to-date results. The same order holds for every input setter in
                // this class.
                MinMaxHelper.CheckMinMax(ref value, 5000);
                if (value != _PG1)
                {
                    _PG1 = value;
                    BerechneErgebnis();
                    OnPropertyChanged("BetragPG1");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double BetragPG2
        {
            get
            {
                return _PG2;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 5000);
                if (value != _PG2)
                {
                    _PG2 = value;
                    BerechneErgebnis();
                    OnPropertyChanged("BetragPG2");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double BetragPG3
        {
            get
            {
                return _PG3;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 5000);
                if (value != _PG3)
                {
                    _PG3 = value;
                    BerechneErgebnis();
                    OnPropertyChanged("BetragPG3");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double BetragPG4
        {
            get
            {
                return _PG4;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 5000);
                if (value != _PG4)
                {
                    _PG4 = value;
                    BerechneErgebnis();
                    OnPropertyChanged("BetragPG4");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double BetragPG5
        {
            get
            {
                return _PG5;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 5000);
                if (value != _PG5)
                {

                    _PG5 = value;
                    BerechneErgebnis();
                    OnPropertyChanged("BetragPG5");
                }
            }
        }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Betrag
        {
            get
            {
                return _Betrag;
            }
            set
            {
                // Unlike the per-grade setters, this one does not pass the value through
                // CheckMinMax.
                if (value != _Betrag)
                {

                    _Betrag = value;
                    BerechneErgebnis();
                    OnPropertyChanged("Betrag");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double ProzentPG1
        {
            get
            {
                return _ProzentPG1;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 200);
                if (_ProzentPG1 != value)
                {
                    _ProzentPG1 = value;
                    BerechneErgebnis();
                    OnPropertyChanged("ProzentPG1");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double ProzentPG2
        {
            get
            {
                return _ProzentPG2;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 200);
                if (_ProzentPG2 != value)
                {
                    _ProzentPG2 = value;
                    BerechneErgebnis();
                    OnPropertyChanged("ProzentPG2");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double ProzentPG3
        {
            get
            {
                return _ProzentPG3;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 200);
                if (_ProzentPG3 != value)
                {
                    _ProzentPG3 = value;
                    BerechneErgebnis();
                    OnPropertyChanged("ProzentPG3");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double ProzentPG4
        {
            get
            {
                return _ProzentPG4;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 200);
                if (_ProzentPG4 != value)
                {
                    _ProzentPG4 = value;
                    BerechneErgebnis();
                    OnPropertyChanged("ProzentPG4");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double ProzentPG5
        {
            get
            {
                return _ProzentPG5;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 200);
                if (_ProzentPG5 != value)
                {
                    _ProzentPG5 = value;
                    BerechneErgebnis();
                    OnPropertyChanged("ProzentPG5");

					// A new grade-5 percentage is copied into grades 4, 3 and 2 wherever those are
					// still 0. Each copy goes through its own setter, with recomputation and an
					// event. Grade 1 is never filled. For example, with all percentages at 0,
					// setting ProzentPG5 to 100 leaves 0/100/100/100/100.
					if (_ProzentPG4 == 0)
						ProzentPG4 = value;
					if (_ProzentPG3 == 0)
						ProzentPG3 = value;
					if (_ProzentPG2 == 0)
						ProzentPG2 = value;
				}
            }
        }

        /// <summary>
        /// Zeroes only the input backing fields. It raises no events, does not recompute Ergebnisse
        /// and keeps VorgabeProzentWerte.
        /// </summary>
        internal void Clear()
        {
            _Betrag = 0;
            _PG1 = 0;
            _PG2 = 0;
            _PG3 = 0;
            _PG4 = 0;
            _PG5 = 0;
            _ProzentPG1 = 0;
            _ProzentPG2 = 0;
            _ProzentPG3 = 0;
            _ProzentPG4 = 0;
            _ProzentPG5 = 0;
        }

        /// <summary>
        /// Fills Ergebnisse from the inputs of the current mode. In percentage mode only the
        /// amounts are written, and Ergebnisse.ProzentPG1-5 keep their previous values.
        /// </summary>
        private void BerechneErgebnis()
        {
            if (VorgabeProzentWerte)
            {
                // amount = Betrag × percent / 100. For example, Betrag 2000 with ProzentPG1 40
                // gives 800.
                Ergebnisse.BetragPG1 = _Betrag * _ProzentPG1 * 0.01;
                Ergebnisse.BetragPG2 = _Betrag * _ProzentPG2 * 0.01;
                Ergebnisse.BetragPG3 = _Betrag * _ProzentPG3 * 0.01;
                Ergebnisse.BetragPG4 = _Betrag * _ProzentPG4 * 0.01;
                Ergebnisse.BetragPG5 = _Betrag * _ProzentPG5 * 0.01;
            }
            else
            {
                // Direct mode passes the entered amounts through unchanged, then expresses each
                // one as a percentage of the largest.
                Ergebnisse.BetragPG1 = _PG1;
                Ergebnisse.BetragPG2 = _PG2;
                Ergebnisse.BetragPG3 = _PG3;
                Ergebnisse.BetragPG4 = _PG4;
                Ergebnisse.BetragPG5 = _PG5;

                double[] PGBetraege = { _PG1, _PG2, _PG3, _PG4, _PG5 };
                // Max starts at 0, so negative amounts never become the maximum.
                double Max = 0;
                for (int i = 0; i <= 4; i++)
                {
                    if (PGBetraege[i] > Max)
                        Max = PGBetraege[i];
                }

                // Example: amounts 400/800/1000/1000/500 give Max 1000 and percentages
                // 40/80/100/100/50. If no amount is above 0, all percentages are set to 0 and the
                // division is skipped.
                if (Max > 0)
                {
                    Ergebnisse.ProzentPG1 = _PG1 / Max * 100.0;
                    Ergebnisse.ProzentPG2 = _PG2 / Max * 100.0;
                    Ergebnisse.ProzentPG3 = _PG3 / Max * 100.0;
                    Ergebnisse.ProzentPG4 = _PG4 / Max * 100.0;
                    Ergebnisse.ProzentPG5 = _PG5 / Max * 100.0;
                }
                else
                {
                    Ergebnisse.ProzentPG1 = 0.0;
                    Ergebnisse.ProzentPG2 = 0.0;
                    Ergebnisse.ProzentPG3 = 0.0;
                    Ergebnisse.ProzentPG4 = 0.0;
                    Ergebnisse.ProzentPG5 = 0.0;
                }
            }
        }

        /// <summary>
        /// Only the inputs of the current mode count. In percentage mode these are Betrag and the
        /// five percentages; in direct mode only the five amounts, so a leftover Betrag is ignored
        /// there. The result is also stored in PflegeLeistungenEmpty.
        /// </summary>
        public override bool IsEmpty()
        {
            PflegeLeistungenEmpty = false;
            if (VorgabeProzentWerte)
            {
                if (_Betrag != 0 || _ProzentPG1 != 0 || _ProzentPG2 != 0 || _ProzentPG3 != 0 || _ProzentPG4 != 0 || _ProzentPG5 != 0)
                    return false;
            }
            else
            {
                if (_PG1 != 0 || _PG2 != 0 || _PG3 != 0 || _PG4 != 0 || _PG5 != 0)
                    return false;
            }
            PflegeLeistungenEmpty = true;
            return true;
        }

        /// <summary>
        /// Copies from this object into r through r's setters, so r applies its own limits,
        /// recomputes and raises events. VorgabeProzentWerte is not transferred.
        /// </summary>
        public void Copy(LeistungenPflegeDetails r)
        {
            r.Betrag = _Betrag;

            r.ProzentPG1 = _ProzentPG1;
            r.ProzentPG2 = _ProzentPG2;
            r.ProzentPG3 = _ProzentPG3;
            r.ProzentPG4 = _ProzentPG4;
            // The ProzentPG5 setter on r runs after grades 2 to 4 were assigned. Any of r's grade
            // 2 to 4 percentages that are 0 at that point are set to the grade-5 value. Example:
            // source 0/0/0/0/50 leaves r with 0/50/50/50/50.
            r.ProzentPG5 = _ProzentPG5;

            r.BetragPG1 = _PG1;
            r.BetragPG2 = _PG2;
            r.BetragPG3 = _PG3;
            r.BetragPG4 = _PG4;
            r.BetragPG5 = _PG5;
        }

        public LeistungenPflegeDetails DeepCopy()
        {
            // The memberwise clone already carries all input values and VorgabeProzentWerte. Only
            // Ergebnisse is replaced, so the two tables do not share a result object.
            LeistungenPflegeDetails tmp = (LeistungenPflegeDetails)MemberwiseClone();
            tmp.ClearEventHandlers();
            tmp.Ergebnisse = Ergebnisse.DeepCopy();
            return tmp;
        }

    }

    /// <summary>
    /// Computed per-grade amounts and percentages of one table. Only BerechneErgebnis writes them,
    /// and setters raise PropertyChanged only on a real change, so recomputing identical values is
    /// silent.
    /// </summary>
    public sealed class LeistungenPflegeDetailsErgebnisse : ViewModelBase, IDeepCopy<LeistungenPflegeDetailsErgebnisse>
    {
        double _BetragPG1;
        double _BetragPG2;
        double _BetragPG3;
        double _BetragPG4;
        double _BetragPG5;

        double _ProzentPG1;
        double _ProzentPG2;
        double _ProzentPG3;
        double _ProzentPG4;
        double _ProzentPG5;

        public LeistungenPflegeDetailsErgebnisse()
        {
        }

        /// <summary>
        /// All fields are doubles, so the memberwise clone is independent. Only event handlers are
        /// cleared.
        /// </summary>
        public LeistungenPflegeDetailsErgebnisse DeepCopy()
        {
            LeistungenPflegeDetailsErgebnisse tmp = (LeistungenPflegeDetailsErgebnisse)MemberwiseClone();
            tmp.ClearEventHandlers();
            return tmp;
        }


        public double BetragPG1
        {
            get
            {
                return _BetragPG1;
            }

            set
            {
                if (value != _BetragPG1)
                {
                    _BetragPG1 = value;
                    OnPropertyChanged("BetragPG1");
                }
            }
        }

        public double BetragPG2
        {
            get
            {
                return _BetragPG2;
            }

            set
            {
                if (value != _BetragPG2)
                {
                    _BetragPG2 = value;
                    OnPropertyChanged("BetragPG2");
                }
            }
        }

        public double BetragPG3
        {
            get
            {
                return _BetragPG3;
            }

            set
            {
                if (value != _BetragPG3)
                {
                    _BetragPG3 = value;
                    OnPropertyChanged("BetragPG3");
                }
            }
        }

        public double BetragPG4
        {
            get
            {
                return _BetragPG4;
            }

            set
            {
                if (value != _BetragPG4)
                {
                    _BetragPG4 = value;
                    OnPropertyChanged("BetragPG4");
                }
            }
        }

        public double BetragPG5
        {
            get
            {
                return _BetragPG5;
            }

            set
            {
                if (value != _BetragPG5)
                {
                    _BetragPG5 = value;
                    OnPropertyChanged("BetragPG5");
                }
            }
        }

        /// <summary>
        /// Grade-1 share of the largest direct-mode amount, in percent. It is written only in
        /// direct mode and is left unchanged while the table is in percentage mode.
        /// </summary>
        public double ProzentPG1
        {
            get
            {
                return _ProzentPG1;
            }

            set
            {
                if (_ProzentPG1 != value)
                {
                    _ProzentPG1 = value;
                    OnPropertyChanged("ProzentPG1");
                }
            }
        }

        public double ProzentPG2
        {
            get
            {
                return _ProzentPG2;
            }

            set
            {
                if (_ProzentPG2 != value)
                {
                    _ProzentPG2 = value;
                    OnPropertyChanged("ProzentPG2");
                }
            }
        }

        public double ProzentPG3
        {
            get
            {
                return _ProzentPG3;
            }

            set
            {
                if (_ProzentPG3 != value)
                {
                    _ProzentPG3 = value;
                    OnPropertyChanged("ProzentPG3");
                }
            }
        }

        public double ProzentPG4
        {
            get
            {
                return _ProzentPG4;
            }

            set
            {
                if (_ProzentPG4 != value)
                {
                    _ProzentPG4 = value;
                    OnPropertyChanged("ProzentPG4");
                }
            }
        }

        /// <summary>
        /// Grade-5 share, set on the same scale as ProzentPG1. Unlike the input ProzentPG5, this
        /// setter fills no other grades.
        /// </summary>
        public double ProzentPG5
        {
            get
            {
                return _ProzentPG5;
            }

            set
            {
                if (_ProzentPG5 != value)
                {
                    _ProzentPG5 = value;
                    OnPropertyChanged("ProzentPG5");
                }
            }
        }
    }
}
