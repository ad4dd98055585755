/*
 * Runs a fixed salary-conversion check for one online case. The incoming Fall3P_VI is copied into
 * a core Fall, and a block of fixed assumptions overwrites the imported data: state, statutory
 * health insurance with a 1.6 extra contribution, Direktversicherung with BRSG, and 2.0 returns.
 * The payroll calculator then yields net pay and pensions before and after the conversion, and
 * those pensions pass twice through a Guenstigerpruefung to get their net values. Three bar
 * charts, a conversion ceiling and a hint text are built last. The steps must keep this order
 * because each reads what an earlier one stored in the shared OnlineRechnerbAVErgebnisse.
 */
using Finanzplaner.Daten3P.VI;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.Allgemein.Charts;
using System;

namespace Finanzplaner.Rechner.Finanzselbstcheck.bAV
{
    public class OnlineRechnerbAV
    {
        /// <summary>
        /// Passed both to the Fall constructor and to BerechneNettoGehalt, so the case and its net
        /// salary are computed with the online flag set.
        /// </summary>
        private const bool IstOnline = true;
        /// <summary>
        /// Holds no instance state; all work is done by the static Berechnen.
        /// </summary>
        public OnlineRechnerbAV()
        {
        }

        /// <summary>
        /// Berechnet für eine Online Fall Daten die Ergebnisse eines Standard-Gehaltsumwandlungs Checks
        /// </summary>
        public static OnlineRechnerbAVErgebnisse Berechnen(Fall3P_VI fall3P)
        {
            // Shared by all helper methods below; each one writes its own properties into it, and
            // later steps read what earlier ones wrote.
            OnlineRechnerbAVErgebnisse OnlineRechnerbAVErgebnisse = new OnlineRechnerbAVErgebnisse();

            // System
            Fall Fall = new Fall(IstOnline);

            // in Kern Fall übertragen
            Finanzplaner.Daten3P.VI.Konverter.Fall_3PHelper.ConvertFall3PToKern(fall3P, Fall, false);


            // Basisdaten laden
            Fall.UpdateNachImport();
            // These assignments run after UpdateNachImport, so they replace whatever the import
            // delivered for these fields, whatever the customer entered.
            Fall.GehaltsrechnerZeigeDetails = true;
            Fall.Kunde.Bundesland = eBundesland.NordrheinWestfalen;
            Fall.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            Fall.Kunde.Krankenversicherung.GKV_ZusatzbeitragProzent = 1.6;
            Fall.Kunde.Krankenversicherung.SteuerfreierArbeitgeberAnteil = true;

            Fall.Kunde.KrankenversicherungImRuhestand.Versicherungstyp = eKrankenversicherung.Pflicht;
            Fall.Kunde.KrankenversicherungImRuhestand.GKV_Zusatzbeitrag = 1.6;
            Fall.Kunde.KrankenversicherungImRuhestand.SteuerfreierArbeitgeberAnteil = true;

            // The Direktversicherung set here matches eVorsorgeart.DirektversicherungNach363,
            // which the second Guenstigerpruefung run uses for the bAV pension.
            Fall.Kunde.bAVAngaben.neuebAV1.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.Direktversicherung;

            Fall.Kunde.bAVAngaben.neuebAV1.BRSGAnwenden = true;

            // All three rates are fixed at 2.0 for every case, whatever the import delivered.
            Fall.Kunde.bAVAngaben.RenditeAnsparphase = 2.0;
            Fall.Kunde.bAVAngaben.GarantieRendite = 2.0;
            Fall.Kunde.bAVAngaben.RenditeAuszahlungsphase = 2.0;
            // Read before BerechneNettoGehalt and before the 0 to 0.01 replacement below, so the
            // hint text shows the amount as entered, for example zero rather than 0.01.
            double Umwandlungverzicht = Fall.Kunde.bAVAngaben.neuebAV1.bAV_ANAnteil;

            // VWLUmschichten
            if (fall3P?.Kunde?.bAVAngaben?.neuebAV1?.VWLUmschichten != null)
            {
                if (fall3P.Kunde.bAVAngaben.neuebAV1.VWLUmschichten == true)
                {
                    Fall.Kunde.bAVAngaben.neuebAV1.bAV_VWL_Umschichten = eVWLUmschichtung.JA_Komplett;
                    // 26.59 + 13.41 = 40.00, the exact figures quoted in the hint text further
                    // down, so a change here must be matched there.
                    Fall.Kunde.Gehaltsangaben.VWL_AN = 26.59;
                    Fall.Kunde.Gehaltsangaben.VWL_AG = 13.41;
                }
            }


            // Runs before the zero replacement, so the net salary is computed with the conversion
            // amount as entered.
            Fall.Kunde.BerechneNettoGehalt(IstOnline);

            // Umrechnungsfehler bei 0%
            if (Fall.Kunde.bAVAngaben.neuebAV1.bAV_ANAnteil == 0)
            {
                // The 0.01 is what NettoverzichtNeuebAV receives in
                // BerechneGehaltsrechnerErgebnisse instead of 0, while Umwandlungverzicht still
                // holds the entered zero.
                Fall.Kunde.bAVAngaben.neuebAV1.bAV_ANAnteil = 0.01;
            }
            // Aktuelle Daten
            BerechneGehaltsrechnerErgebnisse(Fall, OnlineRechnerbAVErgebnisse);

            #region Ergebnisse 3Punkte

            // Needs GesetzlicheRente, GesetzlicheRenteNachUmwandlung and bAVRente, which
            // BerechneGehaltsrechnerErgebnisse has just filled.
            Guenstigerpruefung Guenstigerpruefung = new Guenstigerpruefung(Fall);
            GuenstigerpruefungEingaben guenstigerpruefungEingaben = Guenstigerpruefung.Eingaben;
            // Example: a customer born in 1980 gives AddYears(67).Year = 2047, plus 1 makes 2048
            // the year evaluated.
            guenstigerpruefungEingaben.Jahr = Fall.Kunde.Geburtsdatum.AddYears(67).Year + 1;
            Vorsorge gesetzlicheRente;
            gesetzlicheRente = new Vorsorge { Fall = Fall, Vorsorgeart = eVorsorgeart.GesetzlicheAltersrente, Zuordnung = eZuordnung.Kunde };
            gesetzlicheRente.ZahlungsstromAuszahlungsphase.Betrag = OnlineRechnerbAVErgebnisse.GesetzlicheRente;
            Guenstigerpruefung.Vorsorgen.AddItem(gesetzlicheRente);

            // The first run holds only the statutory pension, so its net value is computed without
            // any bAV income. If several details share that type, the last one wins.
            foreach (GuenstigerpruefungZDetail GuenstigerpruefungZDetail in Guenstigerpruefung.BerechneJahr(false, true).ZDetails)
            {
                if (GuenstigerpruefungZDetail.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente)
                {
                    OnlineRechnerbAVErgebnisse.GesetzlicheRenteNetto = GuenstigerpruefungZDetail.MonatswertNetto;
                }
            }


            // Reuses the Vorsorge already in the list and only swaps in the post-conversion
            // pension, so the second run holds that pension plus the Direktversicherung, not two
            // statutory pensions.
            gesetzlicheRente.ZahlungsstromAuszahlungsphase.Betrag = OnlineRechnerbAVErgebnisse.GesetzlicheRenteNachUmwandlung;
            Vorsorge Direktversicherung;
            Direktversicherung = new Vorsorge { Vorsorgeart = eVorsorgeart.DirektversicherungNach363, Zuordnung = eZuordnung.Kunde, Fall = Fall };
            Direktversicherung.ZahlungsstromAuszahlungsphase.Betrag = OnlineRechnerbAVErgebnisse.bAVRente;

           
            Guenstigerpruefung.Vorsorgen.AddItem(Direktversicherung);

            // The second run taxes both pensions together, giving the net statutory pension after
            // conversion and the net bAV pension.
            foreach (GuenstigerpruefungZDetail GuenstigerpruefungZDetail in Guenstigerpruefung.BerechneJahr(false, true).ZDetails)
            {
                if (GuenstigerpruefungZDetail.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente)
                {
                    OnlineRechnerbAVErgebnisse.GesetzlicheRenteNachUmwandlungNetto = GuenstigerpruefungZDetail.MonatswertNetto;
                }
                if (GuenstigerpruefungZDetail.Vorsorgeart == eVorsorgeart.DirektversicherungNach363)
                {
                    OnlineRechnerbAVErgebnisse.bAVRenteNetto = GuenstigerpruefungZDetail.MonatswertNetto;
                }
            }
            #endregion

            // Charts
            BerechneBalkenChart1(Fall, OnlineRechnerbAVErgebnisse);
            // Chart 2 needs the net values of the second run, and chart 3 needs AufteilungbAV, so
            // all charts come after the check.
            BerechneBalkenChart2(Fall, OnlineRechnerbAVErgebnisse);
            BerechneBalkenChart3(Fall, OnlineRechnerbAVErgebnisse);

            #region weitere Ermittlungen
            // Uses the current calendar year, not a year from the case. Example: if BBG_zur_SV
            // returns 90,000 for the year, 90,000 / 12 * 0.04 = 300 per month.
            OnlineRechnerbAVErgebnisse.MaximalerUmwandlungsbetrag =
                    Rechengroessen.BBG_zur_SV(DateTime.Today.Year, Fall.Kunde.Bundesland, 0, 12) / 12 * 0.04;

            OnlineRechnerbAVErgebnisse.HinweistextBerechnung = "Die Ermittlung des Umwandlungsbetrags basiert auf Ihren Vorgaben einer Nettolohnumwandlung in Höhe von " + Umwandlungverzicht.toEuroString(eStringFormatZero.value) + ". ";
            // Tests the core case, so the VWL sentence appears when the input flag was true, or
            // when the import had already set JA_Komplett.
            if (Fall.Kunde.bAVAngaben.neuebAV1.bAV_VWL_Umschichten == eVWLUmschichtung.JA_Komplett)
            {
              OnlineRechnerbAVErgebnisse.HinweistextBerechnung += "Zusätzlich wird eine VWL-Umschichtung in Höhe von 40,00 € (26,59 € AN + 13,41 € AG) sowie der BRSG-Zuschuss berücksichtigt.";
            }
            else
            {
                OnlineRechnerbAVErgebnisse.HinweistextBerechnung += "Zusätzlich wir der BRSG-Zuschuss berücksichtigt.";
            }


            #endregion weitere Ermittlungen

            return OnlineRechnerbAVErgebnisse;
        }

        /// <summary>
        /// Runs the payroll calculation on one calculator in two steps: Berechnen(false) gives the
        /// current net pay, which is read first. NettoverzichtNeuebAV with the bAV employee share
        /// then gives the net pay after conversion. The pension figures and the split of the
        /// contribution are read only after that second step.
        /// </summary>
        private static void BerechneGehaltsrechnerErgebnisse(Fall Fall, OnlineRechnerbAVErgebnisse OnlineRechnerbAVErgebnisse)
        {
            GehaltsrechnerKomplett gehaltsabrechnung = new GehaltsrechnerKomplett(Fall) { };

            gehaltsabrechnung.Eingabe.ZeigeBeitragsDetails = true;

            gehaltsabrechnung.Berechnen(false);

            // Altwert
            OnlineRechnerbAVErgebnisse.Netto = gehaltsabrechnung.Ergebnisse.aktuelle_Abrechnung.Auszahlungsbetrag;

            // Receives 0.01 instead of 0 when no conversion amount was entered, because of the
            // replacement in Berechnen.
            gehaltsabrechnung.NettoverzichtNeuebAV(Fall.Kunde.bAVAngaben.neuebAV1.bAV_ANAnteil);
            // Werte
            OnlineRechnerbAVErgebnisse.NettoNachUmwandlung = gehaltsabrechnung.Ergebnisse.nach_neuer_bAV.Auszahlungsbetrag;
            OnlineRechnerbAVErgebnisse.GesetzlicheRente = gehaltsabrechnung.Ergebnisse.AltersRenteVorNeuerbAV;
            OnlineRechnerbAVErgebnisse.GesetzlicheRenteNachUmwandlung = gehaltsabrechnung.Ergebnisse.AltersRenteNachNeuerbAV;
            // This guaranteed estimate becomes the Direktversicherung amount in the second
            // Guenstigerpruefung run.
            OnlineRechnerbAVErgebnisse.bAVRente = gehaltsabrechnung.Ergebnisse.Hochrechnung.GeschaetzteGarantieRente;
            // Supplies NettoAufwand and GefoerderterBeitrag for chart 3.
            OnlineRechnerbAVErgebnisse.AufteilungbAV = gehaltsabrechnung.Ergebnisse.Erklaerungen_nach_neuer_bAV1;
        }

        /// <summary>
        /// Builds two series over two bar positions. Net pay sits at the first position and the net
        /// statutory pension from the first check run at the second, each series padded with 0 at
        /// the other position.
        /// </summary>
        private static void BerechneBalkenChart1(Fall Fall, OnlineRechnerbAVErgebnisse OnlineRechnerbAVErgebnisse)
        {
            #region Eigene BalkenChart

            BarChartDescription BarChartDescription = new BarChartDescription()
            {
                TextTop = true
            };
            BarSequence BarSequenceNetto = new BarSequence("monatliches Netto-Einkommen", BarSequence.eBarSequenceOnlineColor.pastelBlue);
            var Altersjahreszahl = Fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.ToString("MM.yyyy");
            BarSequence BarSequenceBruttorente = new BarSequence("monatliche Netto-Rente", BarSequence.eBarSequenceOnlineColor.pastelYellow);

            // Rente
            BarSequenceNetto.AddRoundedWithtextTop(OnlineRechnerbAVErgebnisse.Netto);
            BarSequenceNetto.Add(0);
            BarSequenceBruttorente.Add(0);
            BarSequenceBruttorente.AddRoundedWithtextTop(OnlineRechnerbAVErgebnisse.GesetzlicheRenteNetto);

            // Einzelne Sequenzen in den BarchartDescription einfügen
            BarChartDescription.Add(BarSequenceNetto);
            BarChartDescription.Add(BarSequenceBruttorente);
            BarChartDescription.RemoveEmptyStuff();

            BarChartDescription.CalculateVerticalValuesList();

            OnlineRechnerbAVErgebnisse.ChartGehaltGesetzlicheRente = BarChartDescription;
            #endregion

        }

        /// <summary>
        /// Like chart 1 but with three series: current net pay at the first position, and the net
        /// statutory pension and net bAV pension from the second check run at the second.
        /// </summary>
        private static void BerechneBalkenChart2(Fall Fall, OnlineRechnerbAVErgebnisse OnlineRechnerbAVErgebnisse)
        {
            #region Eigene BalkenChart

            BarChartDescription BarChartDescription = new BarChartDescription()
            {
                TextTop = true
            };
            BarSequence BarSequenceNettoOhneUmwandlung = new BarSequence("monatliches Einkommen", BarSequence.eBarSequenceOnlineColor.pastelBlue);
            BarSequence BarSequenceNettoMitUmwandlung = new BarSequence("monatliche gesetzl. Rente", BarSequence.eBarSequenceOnlineColor.pastelYellow);
            BarSequence BarSequenceBruttobAVRente = new BarSequence("monatliche bAV Rente", BarSequence.eBarSequenceOnlineColor.pastelGreen);

            BarSequenceNettoOhneUmwandlung.AddRoundedWithtextTop(OnlineRechnerbAVErgebnisse.Netto);
            BarSequenceNettoOhneUmwandlung.Add(0);
            BarSequenceNettoMitUmwandlung.Add(0);
            BarSequenceNettoMitUmwandlung.AddRoundedWithtextTop(OnlineRechnerbAVErgebnisse.GesetzlicheRenteNachUmwandlungNetto);
            BarSequenceBruttobAVRente.Add(0);
            BarSequenceBruttobAVRente.AddRoundedWithtextTop(OnlineRechnerbAVErgebnisse.bAVRenteNetto);

            // Einzelne Sequenzen in den BarchartDescription einfügen
            BarChartDescription.Add(BarSequenceNettoOhneUmwandlung);
            BarChartDescription.Add(BarSequenceNettoMitUmwandlung);
            BarChartDescription.Add(BarSequenceBruttobAVRente);
            BarChartDescription.RemoveEmptyStuff();

            BarChartDescription.CalculateVerticalValuesList();

            OnlineRechnerbAVErgebnisse.ChartGehaltBetrieblicheRente= BarChartDescription;
            #endregion

        }

        /// <summary>
        /// Both series carry their value at the first position and 0 at the second. Here the zeros
        /// go through AddRoundedWithtextTop, unlike charts 1 and 2, which use Add(0). Top labels
        /// are euros without cents or euro symbol.
        /// </summary>
        private static void BerechneBalkenChart3(Fall Fall, OnlineRechnerbAVErgebnisse OnlineRechnerbAVErgebnisse)
        {
            #region Eigene BalkenChart

            BarChartDescription BarChartDescription = new BarChartDescription()
            {
                TextTop = true,
                TextTopType = eTextTopType.EuroWithAutoTextTopOhneCentOhneEuroSymbol
            };
            BarSequence BarSequenceNettoAufwand = new BarSequence("monatlicher Netto-Aufwand", BarSequence.eBarSequenceOnlineColor.pastelYellow);
            BarSequence BarSequenceGefördert = new BarSequence("monatlicher geförderter Betrag", BarSequence.eBarSequenceOnlineColor.pastelGreen);

            BarSequenceNettoAufwand.AddRoundedWithtextTop(OnlineRechnerbAVErgebnisse.AufteilungbAV.NettoAufwand);
            BarSequenceGefördert.AddRoundedWithtextTop(OnlineRechnerbAVErgebnisse.AufteilungbAV.GefoerderterBeitrag);
            BarSequenceNettoAufwand.AddRoundedWithtextTop(0);
            BarSequenceGefördert.AddRoundedWithtextTop(0);

            // Einzelne Sequenzen in den BarchartDescription einfügen
            BarChartDescription.Add(BarSequenceNettoAufwand);
            BarChartDescription.Add(BarSequenceGefördert);
            BarChartDescription.RemoveEmptyStuff();

            BarChartDescription.CalculateVerticalValuesList();

            OnlineRechnerbAVErgebnisse.ChartBeitragsvorteil = BarChartDescription;
            #endregion

        }

        /// <summary>
        /// Plain data holder with no logic or change notification. Its values start at 0 or null
        /// and are set only by Berechnen and its helpers.
        /// </summary>
        public sealed class OnlineRechnerbAVErgebnisse
        {
            private double _Netto;
            private double _GesetzlicheRente;
            private BarChartDescription _ChartGehaltGesetzlicheRente;
            private BarChartDescription _ChartGehaltBetrieblicheRente;
            private BarChartDescription _ChartBeitragsvorteil;
            private double _NettoNachUmwandlung;
            private double _GesetzlicheRenteNachUmwandlung;
            private double _bAVRente;
            private double _MaximalerUmwandlungsbetrag;
            private double _GesetzlicheRenteNetto;
            private double _bAVRenteNetto;
            private double _GesetzlicheRenteNachUmwandlungNetto;
            private string _HinweistextBerechnung;
            private GehaltsrechnerKomplettErgebnisErklaerung _AufteilungbAV;

            public OnlineRechnerbAVErgebnisse()
            {
            }

            /// <summary>
            /// Current net pay, read before NettoverzichtNeuebAV runs. Charts 1 and 2 show it.
            /// </summary>
            public double Netto
            {
                get
                {
                    return this._Netto;
                }
                set
                {
                    this._Netto = value;
                }
            }

            /// <summary>
            /// Statutory pension before conversion, as delivered by the payroll calculator. It is
            /// the amount fed into the first Guenstigerpruefung run.
            /// </summary>
            public double GesetzlicheRente
            {
                get
                {
                    return _GesetzlicheRente;
                }

                set
                {
                    _GesetzlicheRente = value;
                }
            }

            public BarChartDescription ChartGehaltGesetzlicheRente
            {
                get
                {
                    return _ChartGehaltGesetzlicheRente;
                }

                set
                {
                    _ChartGehaltGesetzlicheRente = value;
                }
            }

            public BarChartDescription ChartGehaltBetrieblicheRente
            {
                get
                {
                    return _ChartGehaltBetrieblicheRente;
                }

                set
                {
                    _ChartGehaltBetrieblicheRente = value;
                }
            }

            public BarChartDescription ChartBeitragsvorteil
            {
                get
                {
                    return _ChartBeitragsvorteil;
                }

                set
                {
                    _ChartBeitragsvorteil = value;
                }
            }

            public double NettoNachUmwandlung
            {
                get
                {
                    return _NettoNachUmwandlung;
                }

                set
                {
                    _NettoNachUmwandlung = value;
                }
            }


            public double GesetzlicheRenteNachUmwandlung
            {
                get
                {
                    return _GesetzlicheRenteNachUmwandlung;
                }

                set
                {
                    _GesetzlicheRenteNachUmwandlung = value;
                }
            }


            public double bAVRente
            {
                get
                {
                    return _bAVRente;
                }

                set
                {
                    _bAVRente = value;
                }
            }

            /// <summary>
            /// Four hundredths of the monthly value derived from BBG_zur_SV for the current year.
            /// </summary>
            public double MaximalerUmwandlungsbetrag
            {
                get
                {
                    return _MaximalerUmwandlungsbetrag;
                }

                set
                {
                    _MaximalerUmwandlungsbetrag = value;
                }
            }

            /// <summary>
            /// Net value from the first Guenstigerpruefung run, which holds no bAV income.
            /// </summary>
            public double GesetzlicheRenteNetto
            {
                get
                {
                    return _GesetzlicheRenteNetto;
                }

                set
                {
                    _GesetzlicheRenteNetto = value;
                }
            }

            /// <summary>
            /// Net bAV pension, taken from the second run together with the statutory pension.
            /// </summary>
            public double bAVRenteNetto
            {
                get
                {
                    return _bAVRenteNetto;
                }

                set
                {
                    _bAVRenteNetto = value;
                }
            }

            /// <summary>
            /// Net statutory pension after conversion, from the second run. Chart 2 shows it.
            /// </summary>
            public double GesetzlicheRenteNachUmwandlungNetto
            {
                get
                {
                    return _GesetzlicheRenteNachUmwandlungNetto;
                }

                set
                {
                    _GesetzlicheRenteNachUmwandlungNetto = value;
                }
            }

            /// <summary>
            /// Always the entered-amount sentence followed by either the VWL-and-BRSG sentence or
            /// the BRSG-only sentence.
            /// </summary>
            public string HinweistextBerechnung
            {
                get
                {
                    return _HinweistextBerechnung;
                }

                set
                {
                    _HinweistextBerechnung = value;
                }
            }

            public GehaltsrechnerKomplettErgebnisErklaerung AufteilungbAV
            {
                get
                {
                    return _AufteilungbAV;
                }

                set
                {
                    _AufteilungbAV = value;
                }
            }
        }
    }
}
