/*
 * PflegegeldrechnerErgebnisDetail holds the results of a care money calculation. It keeps stored
 * amounts and four lists of GuenstigerpruefungZDetail rows, and from them derives sums, a negated
 * total and tooltip texts, while Clear empties the lists and zeroes most amounts so one instance
 * can be reused. PflegeHelper.GetLeistungsTexte walks the case's other insurances for customer or
 * partner and adds the care benefits of existing, valid contracts per care grade 1 to 5 into a
 * stationary array and a home care array. It then turns both arrays into slash-separated texts,
 * raw per-grade values and an IsEmpty flag. For Pflegekostenversicherung contracts it reads
 * per-grade costs from the person's SVAngaben, which the SetzePflegeleistungen methods fill, so
 * those costs must be set before the texts are built.
 */
using Finanzplaner.Data;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Rechner

{
    /// <summary>
    /// Ergebnisdetails für den Pflegegeldrechner
    /// </summary>
    public sealed class PflegegeldrechnerErgebnisDetail : ViewModelBase
    {
        /// <summary>
        /// Backing fields for the properties below; every setter stores the value as given, with no
        /// range check and no change notification.
        /// </summary>
        private string _Beschriftung;
        private List<GuenstigerpruefungZDetail> _GesetzlicheAnspruecheListe;
        private List<GuenstigerpruefungZDetail> _WeitereEinnahmenListe;
        private List<GuenstigerpruefungZDetail> _VorhandenePrivateVertraegeListe;
        private List<GuenstigerpruefungZDetail> _VorschlaegeListe;
        private double _GesetzlicheAnsprueche;
        private double _SteuernSV;
        private double _Durchschnittliche_Pflegekosten;
        private double _Zusaetzliche_Kosten;
        private double _Monatliches_Pflegegeld;
        private double _Fehlbetrag_Ueberschuss;
        private double _PrivateLeistungenNetto;
        private double _PrivateLeistungenVorschlagNetto;
        /// <summary>
        /// Kept apart from _Fehlbetrag_Ueberschuss: nothing in this class derives one from the
        /// other, so each must be set on its own.
        /// </summary>
        private double _Fehlbetrag_UeberschussGUI;
        private double _vorhandenes_Pflegetagegeld;
        private double _empfohlenes_Pflegetagegeld;
        private double _vorhandene_Summe;
        private double _verfuegbares_EK;
        private double _WeitereEinnahmen;
        private double _LeistungenAusGesetzlicherEWRRente;
        private double _LeistungenAusPrivatenEWRRenten;
        private int _DauerMonate;
        private double _Gesamtkosten;
        /// <summary>
        /// Holds comparison results next to the detail; the property below keeps it out of JSON.
        /// </summary>
        private GuenstigerpruefungErgebnisse _gpErgebnisse;

        /// <summary>
        /// All four lists and gpErgebnisse start as empty objects, so the tooltip properties and
        /// Clear can use them without null checks as long as no setter assigns null.
        /// </summary>
        public PflegegeldrechnerErgebnisDetail()
        {
            GesetzlicheAnspruecheListe = new List<GuenstigerpruefungZDetail>();
            WeitereEinnahmenListe = new List<GuenstigerpruefungZDetail>();
            VorhandenePrivateVertraegeListe = new List<GuenstigerpruefungZDetail>();
            VorschlaegeListe = new List<GuenstigerpruefungZDetail>();
            gpErgebnisse = new GuenstigerpruefungErgebnisse();
        }

        public string Beschriftung
        {
            get
            {
                return _Beschriftung;
            }

            set
            {
                _Beschriftung = value;
            }
        }

        public List<GuenstigerpruefungZDetail> GesetzlicheAnspruecheListe
        {
            get
            {
                return _GesetzlicheAnspruecheListe;
            }

            set
            {
                _GesetzlicheAnspruecheListe = value;
            }
        }

        public List<GuenstigerpruefungZDetail> WeitereEinnahmenListe
        {
            get
            {
                return _WeitereEinnahmenListe;
            }

            set
            {
                _WeitereEinnahmenListe = value;
            }
        }

        public List<GuenstigerpruefungZDetail> VorhandenePrivateVertraegeListe
        {
            get
            {
                return _VorhandenePrivateVertraegeListe;
            }

            set
            {
                _VorhandenePrivateVertraegeListe = value;
            }
        }

        public List<GuenstigerpruefungZDetail> VorschlaegeListe
        {
            get
            {
                return _VorschlaegeListe;
            }

            set
            {
                _VorschlaegeListe = value;
            }
        }

        /// <summary>
        /// Stored independently of GesetzlicheAnspruecheListe; the tooltip shows both, but nothing
        /// here keeps the list entries in line with this amount.
        /// </summary>
        public double GesetzlicheAnsprueche
        {
            get
            {
                return _GesetzlicheAnsprueche;
            }

            set
            {
                _GesetzlicheAnsprueche = value;
            }
        }

        /// <summary>
        /// Unlike the other tooltip texts this one is built even when the amount is 0; the amount
        /// is formatted with eStringFormatZero.value and the helper appends the entries of
        /// GesetzlicheAnspruecheListe.
        /// </summary>
        public string GesetzlicheAnspruecheTTT
        {
            get
            {
                return "gesetzliche Ansprüche " + GesetzlicheAnsprueche.toEuroString(eStringFormatZero.value) + GuenstigerpruefungDetailsTTTHelper.GetToolTipText(GesetzlicheAnspruecheListe);
            }
        }

        public string WeitereEinnahmenTTT
        {
            get
            {
                // A zero amount yields null instead of a text; the existing contracts and
                // proposals tooltips below follow the same pattern.
                if (WeitereEinnahmen==0)
                {
                    return null;
                }
                return "weitere vorhandene mtl. Einnahmen " + WeitereEinnahmen.toEuroString(eStringFormatZero.value) + GuenstigerpruefungDetailsTTTHelper.GetToolTipText(WeitereEinnahmenListe);
            }
        }

        public string VorhandenePrivateBUTTT
        {
            get
            {
                // Checked against PrivateLeistungenNetto, the stored net amount, not against the
                // derived PrivateLeistungen.
                if (PrivateLeistungenNetto==0)
                {
                    return null;
                }
                return "Vorhandene private Verträge " + PrivateLeistungenNetto.toEuroString(eStringFormatZero.value) + GuenstigerpruefungDetailsTTTHelper.GetToolTipText(VorhandenePrivateVertraegeListe);
            }
        }

        public string VorschlaegeTTT
        {
            get
            {
                // A zero proposal amount gives null even if VorschlaegeListe still holds entries.
                if (PrivateLeistungenVorschlagNetto == 0)
                {
                    return null;
                }
                return "Vorschläge " + PrivateLeistungenVorschlagNetto.toEuroString(eStringFormatZero.value) + GuenstigerpruefungDetailsTTTHelper.GetToolTipText(VorschlaegeListe);
            }
        }

        public string EinnahmenTTT
        {
            get
            {
                // Combines the statutory, existing private and further income lists in one call
                // with no zero check, so the text depends only on the helper and the list
                // contents.
                return GuenstigerpruefungDetailsTTTHelper.GetToolTipTextEinnahmen(GesetzlicheAnspruecheListe,VorhandenePrivateVertraegeListe,WeitereEinnahmenListe);

            }
        }

        public double SteuernSV
        {
            get
            {
                return _SteuernSV;
            }

            set
            {
                _SteuernSV = value;
            }
        }

        public double Durchschnittliche_Pflegekosten
        {
            get
            {
                return _Durchschnittliche_Pflegekosten;
            }

            set
            {
                _Durchschnittliche_Pflegekosten = value;
            }
        }

        public double Zusaetzliche_Kosten
        {
            get
            {
                return _Zusaetzliche_Kosten;
            }

            set
            {
                _Zusaetzliche_Kosten = value;
            }
        }

        /// <summary>
        /// Derived on each read and not stored, so Clear resets it by zeroing both parts; example:
        /// average costs 3,000 plus additional costs 250 give 3,250.
        /// </summary>
        public double SummeKosten
        {
            get
            {
                return Durchschnittliche_Pflegekosten+Zusaetzliche_Kosten;
            }
        }


        public double Monatliches_Pflegegeld
        {
            get
            {
                return _Monatliches_Pflegegeld;
            }

            set
            {
                _Monatliches_Pflegegeld = value;
            }
        }

        public double Fehlbetrag_Ueberschuss
        {
            get
            {
                return _Fehlbetrag_Ueberschuss;
            }

            set
            {
                _Fehlbetrag_Ueberschuss = value;
            }
        }

        /// <summary>
        /// Sum of the statutory care money and the statutory EWR pension, e.g. 1,000 plus 400 give
        /// 1,400; it is not the same as the stored GesetzlicheAnsprueche, which is set separately.
        /// </summary>
        public double GesetzlicheLeistungen
        {
            get
            {
                return Monatliches_Pflegegeld+LeistungenAusGesetzlicherEWRRente;
            }
        }

        public double PrivateLeistungenNetto
        {
            get
            {
                return _PrivateLeistungenNetto;
            }

            set
            {
                _PrivateLeistungenNetto = value;
            }
        }

        public double PrivateLeistungenVorschlagNetto
        {
            get
            {
                return _PrivateLeistungenVorschlagNetto;
            }

            set
            {
                _PrivateLeistungenVorschlagNetto = value;
            }
        }

        /// <summary>
        /// Adds the existing daily care allowance and the private EWR pensions;
        /// PrivateLeistungenNetto is a separately stored value and does not follow from this sum.
        /// </summary>
        public double PrivateLeistungen
        {
            get
            {
                return vorhandenes_Pflegetagegeld+LeistungenAusPrivatenEWRRenten;
            }
        }

        public double Fehlbetrag_UeberschussGUI
        {
            get
            {
                return _Fehlbetrag_UeberschussGUI;
            }

            set
            {
                _Fehlbetrag_UeberschussGUI = value;
            }
        }

        public double vorhandenes_Pflegetagegeld
        {
            get
            {
                return _vorhandenes_Pflegetagegeld;
            }

            set
            {
                _vorhandenes_Pflegetagegeld = value;
            }
        }

        public double empfohlenes_Pflegetagegeld
        {
            get
            {
                return _empfohlenes_Pflegetagegeld;
            }

            set
            {
                _empfohlenes_Pflegetagegeld = value;
            }
        }

        public double vorhandene_Summe
        {
            get
            {
                return _vorhandene_Summe;
            }

            set
            {
                _vorhandene_Summe = value;
            }
        }

        public double verfuegbares_EK
        {
            get
            {
                return _verfuegbares_EK;
            }

            set
            {
                _verfuegbares_EK = value;
            }
        }

        public double WeitereEinnahmen
        {
            get
            {
                return _WeitereEinnahmen;
            }

            set
            {
                _WeitereEinnahmen = value;
            }
        }

        public double LeistungenAusGesetzlicherEWRRente
        {
            get
            {
                return _LeistungenAusGesetzlicherEWRRente;
            }

            set
            {
                _LeistungenAusGesetzlicherEWRRente = value;
            }
        }

        public double LeistungenAusPrivatenEWRRenten
        {
            get
            {
                return _LeistungenAusPrivatenEWRRenten;
            }

            set
            {
                _LeistungenAusPrivatenEWRRenten = value;
            }
        }

        public int DauerMonate
        {
            get
            {
                return _DauerMonate;
            }

            set
            {
                _DauerMonate = value;
            }
        }

        /// <summary>
        /// Stored value; nothing in this class computes it from DauerMonate or SummeKosten, so
        /// callers must set it.
        /// </summary>
        public double Gesamtkosten
        {
            get
            {
                return _Gesamtkosten;
            }

            set
            {
                _Gesamtkosten = value;
            }
        }

        /// <summary>
        /// Sign-flipped view of Gesamtkosten, e.g. total costs of 48,000 read as -48,000; it has no
        /// setter, so changes go through Gesamtkosten.
        /// </summary>
        public double GesamtkostenGUI
        {
            get
            {
                return -Gesamtkosten;
            }
        }

        /// <summary>
        /// Newtonsoft skips this property when writing, and when reading the parameterless
        /// constructor leaves it as a fresh GuenstigerpruefungErgebnisse.
        /// </summary>
        [JsonIgnore]
        public GuenstigerpruefungErgebnisse gpErgebnisse
        {
            get
            {
                return _gpErgebnisse;
            }

            set
            {
                _gpErgebnisse = value;
            }
        }

        /// <summary>
        /// Empties the four lists in place, so any other reference to the same list objects sees
        /// them emptied too, and a list set to null makes this throw; Beschriftung,
        /// verfuegbares_EK, Fehlbetrag_UeberschussGUI and gpErgebnisse keep their values.
        /// </summary>
        public void Clear()
        {
            GesetzlicheAnspruecheListe.Clear();
            WeitereEinnahmenListe.Clear();
            VorhandenePrivateVertraegeListe.Clear();
            VorschlaegeListe.Clear();

            // After these lines SummeKosten, GesetzlicheLeistungen, PrivateLeistungen and
            // GesamtkostenGUI read 0, and WeitereEinnahmenTTT, VorhandenePrivateBUTTT and
            // VorschlaegeTTT return null.
            GesetzlicheAnsprueche = 0;
            Durchschnittliche_Pflegekosten = 0;
            Zusaetzliche_Kosten = 0;
            Monatliches_Pflegegeld = 0;
            Fehlbetrag_Ueberschuss = 0;
            vorhandenes_Pflegetagegeld = 0;
            empfohlenes_Pflegetagegeld = 0;
            vorhandene_Summe = 0;
            Gesamtkosten = 0;
            DauerMonate = 0;
            LeistungenAusGesetzlicherEWRRente = 0;
            LeistungenAusPrivatenEWRRenten = 0;
            WeitereEinnahmen = 0;
            PrivateLeistungenNetto = 0;
            PrivateLeistungenVorschlagNetto = 0;
            SteuernSV = 0;
        }
    }

    /// <summary>
    /// Helper für den Pflegegeldrechner
    /// </summary>
    public static class PflegeHelper
    {

        /// <summary>
        /// Gibt die Leistungstexte für Pflegeleistungen stationär und ambulant aus
        /// </summary>
        public static PflegeHelperErgebnis GetLeistungsTexte(Fall fall, eZuordnung zuordnung, DateTime betrachtungszeitpunkt)
        {
            PflegeHelperErgebnis ergebnis = new PflegeHelperErgebnis();


            // Index 0 to 4 stands for care grades 1 to 5; both arrays start at zero and every
            // matching contract adds to them, so several contracts sum up per grade.
            double[] PflegeleistungStationaer = new double[] { 0, 0, 0, 0, 0 };
            double[] PflegeleistungAmbulant = new double[] { 0, 0, 0,0,0 };


            // Only active contracts whose benefits count for the given zuordnung are considered.
            foreach (var versicherung in fall.SonstigeVersicherungen.Liste)
            {
                if (versicherung.Aktiv)
                {
                    if (versicherung.LeistungenBeruecksichtigen(zuordnung))


                    {
                        // Five sparten contribute the amounts already stored on the contract,
                        // Pflegekostenversicherung gets its benefit computed from costs, and every
                        // other sparte is ignored.
                        switch (versicherung.Versicherungssparte)
                        {
                            case eVersicherungssparte.Pflege_BahrRente:
                            case eVersicherungssparte.Pflege_Rentenversicherung:
                            case eVersicherungssparte.Pflegetagegeldversicherung:
                            case eVersicherungssparte.KrankenversicherungPrivat:
                            case eVersicherungssparte.Krankenzusatzversicherung:


                                // Contracts not valid at betrachtungszeitpunkt and those marked as
                                // neuabschluss are skipped, so only existing contracts enter the
                                // texts.
                                if (versicherung.IsVertragGueltig(betrachtungszeitpunkt))
                                {
                                    if (versicherung.Aktion!=eVersicherungAktion.neuabschluss)
                                    {
                                        // The per-grade stationary and home care amounts are taken
                                        // as stored in the contract's Ergebnisse, with no
                                        // recalculation here.
                                        PflegeleistungStationaer[0] += versicherung.Leistungen.Pflege.Stationaer.Ergebnisse.BetragPG1;
                                        PflegeleistungStationaer[1] += versicherung.Leistungen.Pflege.Stationaer.Ergebnisse.BetragPG2;
                                        PflegeleistungStationaer[2] += versicherung.Leistungen.Pflege.Stationaer.Ergebnisse.BetragPG3;
                                        PflegeleistungStationaer[3] += versicherung.Leistungen.Pflege.Stationaer.Ergebnisse.BetragPG4;
                                        PflegeleistungStationaer[4] += versicherung.Leistungen.Pflege.Stationaer.Ergebnisse.BetragPG5;

                                        PflegeleistungAmbulant[0] += versicherung.Leistungen.Pflege.AmbulantPflegedienst.Ergebnisse.BetragPG1;
                                        PflegeleistungAmbulant[1] += versicherung.Leistungen.Pflege.AmbulantPflegedienst.Ergebnisse.BetragPG2;
                                        PflegeleistungAmbulant[2] += versicherung.Leistungen.Pflege.AmbulantPflegedienst.Ergebnisse.BetragPG3;
                                        PflegeleistungAmbulant[3] += versicherung.Leistungen.Pflege.AmbulantPflegedienst.Ergebnisse.BetragPG4;
                                        PflegeleistungAmbulant[4] += versicherung.Leistungen.Pflege.AmbulantPflegedienst.Ergebnisse.BetragPG5;
                                    }
                                }
                                break;

                            case eVersicherungssparte.Pflegekostenversicherung:
                                // Same filter as above in one condition; validity is checked at
                                // betrachtungszeitpunkt while the statutory amounts below are
                                // looked up at fall.Prognosedatum.
                                if (versicherung.IsVertragGueltig(betrachtungszeitpunkt) && versicherung.Aktion != eVersicherungAktion.neuabschluss)
                                {
                                    // Costs come from the customer when zuordnung is Kunde and
                                    // from the partner for any other value.
                                    var pp = zuordnung == eZuordnung.Kunde ? fall.Kunde : fall.Partner;
                                    // The benefit is the given percentage of the cost above
                                    // Rechengroessen.PflegeleistungStationaer for that grade. Example: cost 3,000, value
                                    // 1,200 and 50 percent give (3,000 - 1,200) * 0.5 = 900. If
                                    // the value exceeds the cost, Math.Max keeps the contribution
                                    // at 0 instead of letting it go negative.
                                    PflegeleistungStationaer[0] += Math.Max((pp.SVAngaben.PflegeStationaer.PflegeGrad1Kosten - Rechengroessen.PflegeleistungStationaer(fall.Prognosedatum, ePflegegrad.PflegeGrad1)) * versicherung.Leistungen.Pflege.Stationaer.ProzentPG1*0.01, 0);
                                    PflegeleistungStationaer[1] += Math.Max((pp.SVAngaben.PflegeStationaer.PflegeGrad2Kosten - Rechengroessen.PflegeleistungStationaer(fall.Prognosedatum, ePflegegrad.PflegeGrad2)) * versicherung.Leistungen.Pflege.Stationaer.ProzentPG2*0.01, 0);
                                    PflegeleistungStationaer[2] += Math.Max((pp.SVAngaben.PflegeStationaer.PflegeGrad3Kosten - Rechengroessen.PflegeleistungStationaer(fall.Prognosedatum, ePflegegrad.PflegeGrad3)) * versicherung.Leistungen.Pflege.Stationaer.ProzentPG3*0.01, 0);
                                    PflegeleistungStationaer[3] += Math.Max((pp.SVAngaben.PflegeStationaer.PflegeGrad4Kosten - Rechengroessen.PflegeleistungStationaer(fall.Prognosedatum, ePflegegrad.PflegeGrad4)) * versicherung.Leistungen.Pflege.Stationaer.ProzentPG4*0.01, 0);
                                    PflegeleistungStationaer[4] += Math.Max((pp.SVAngaben.PflegeStationaer.PflegeGrad5Kosten - Rechengroessen.PflegeleistungStationaer(fall.Prognosedatum, ePflegegrad.PflegeGrad5)) * versicherung.Leistungen.Pflege.Stationaer.ProzentPG5*0.01, 0); ;

                                    // Same rule for home care, but using the home care costs and
                                    // Rechengroessen.Pflegesachleistung.
                                    PflegeleistungAmbulant[0] += Math.Max((pp.SVAngaben.PflegeAmbulant.PflegeGrad1Kosten - Rechengroessen.Pflegesachleistung(fall.Prognosedatum, ePflegegrad.PflegeGrad1)) * versicherung.Leistungen.Pflege.AmbulantPflegedienst.ProzentPG1*0.01, 0);
                                    PflegeleistungAmbulant[1] += Math.Max((pp.SVAngaben.PflegeAmbulant.PflegeGrad2Kosten - Rechengroessen.Pflegesachleistung(fall.Prognosedatum, ePflegegrad.PflegeGrad2)) * versicherung.Leistungen.Pflege.AmbulantPflegedienst.ProzentPG2*0.01, 0);
                                    PflegeleistungAmbulant[2] += Math.Max((pp.SVAngaben.PflegeAmbulant.PflegeGrad3Kosten - Rechengroessen.Pflegesachleistung(fall.Prognosedatum, ePflegegrad.PflegeGrad3)) * versicherung.Leistungen.Pflege.AmbulantPflegedienst.ProzentPG3*0.01, 0);
                                    PflegeleistungAmbulant[3] += Math.Max((pp.SVAngaben.PflegeAmbulant.PflegeGrad4Kosten - Rechengroessen.Pflegesachleistung(fall.Prognosedatum, ePflegegrad.PflegeGrad4)) * versicherung.Leistungen.Pflege.AmbulantPflegedienst.ProzentPG4*0.01, 0);
                                    PflegeleistungAmbulant[4] += Math.Max((pp.SVAngaben.PflegeAmbulant.PflegeGrad5Kosten - Rechengroessen.Pflegesachleistung(fall.Prognosedatum, ePflegegrad.PflegeGrad5)) * versicherung.Leistungen.Pflege.AmbulantPflegedienst.ProzentPG5*0.01, 0);
                                }

                                break;
                            default:
                                break;
                        }
                    }
                }

            }

            // From prognosis year 2017 on all five grades are shown; for earlier years only
            // indices 1 to 3, grades 2 to 4, are formatted, e.g. a 2016 prognosis with stationary
            // amounts 0, 100, 200, 300, 0 shows the values for 100, 200 and 300.
            if (fall.Prognosedatum.Year>2016)
            {
                // All five stationary amounts at zero give a single "-" instead of five zero
                // amounts; the home care text below follows the same rule.
                if (PflegeleistungStationaer[0] == 0 && PflegeleistungStationaer[1] == 0 && PflegeleistungStationaer[2] == 0 && PflegeleistungStationaer[3] == 0 && PflegeleistungStationaer[4]==0)
                {
                    ergebnis.LeistungenPflegeStationaerText = "-";
                }
                else
                {
                    // Five amounts without cents in grade order, joined with " / ".
                    ergebnis.LeistungenPflegeStationaerText = Extensions.toEuroStringOhneCents(PflegeleistungStationaer[0], false, false) + " / " + Extensions.toEuroStringOhneCents(PflegeleistungStationaer[1], false, false) + " / " + Extensions.toEuroStringOhneCents(PflegeleistungStationaer[2], false, false) + " / " + Extensions.toEuroStringOhneCents(PflegeleistungStationaer[3], false, false) + " / " + Extensions.toEuroStringOhneCents(PflegeleistungStationaer[4], false, false);
                }

                if (PflegeleistungAmbulant[0] == 0 && PflegeleistungAmbulant[1] == 0 && PflegeleistungAmbulant[2] == 0 && PflegeleistungAmbulant[3] == 0 && PflegeleistungAmbulant[4] == 0)
                {
                    ergebnis.LeistungenPflegeAmbulantText = "-";
                }
                else
                {
                    ergebnis.LeistungenPflegeAmbulantText = Extensions.toEuroStringOhneCents(PflegeleistungAmbulant[0], false, false) + " / " + Extensions.toEuroStringOhneCents(PflegeleistungAmbulant[1], false, false) + " / " + Extensions.toEuroStringOhneCents(PflegeleistungAmbulant[2], false, false) + " / " + Extensions.toEuroStringOhneCents(PflegeleistungAmbulant[3], false, false) + " / " + Extensions.toEuroStringOhneCents(PflegeleistungAmbulant[4], false, false);
                } 
            }
            else
            {
                // No "-" shortcut in this branch: zero amounts are formatted by toEuroString with
                // eStringFormatZero.line, so the text always has three parts.
                ergebnis.LeistungenPflegeStationaerText = Extensions.toEuroString(PflegeleistungStationaer[1], eStringFormatZero.line) + " / " + Extensions.toEuroString(PflegeleistungStationaer[2], eStringFormatZero.line) + " / " + Extensions.toEuroString(PflegeleistungStationaer[3], eStringFormatZero.line);
                ergebnis.LeistungenPflegeAmbulantText = Extensions.toEuroString(PflegeleistungAmbulant[1], eStringFormatZero.line) + " / " + Extensions.toEuroString(PflegeleistungAmbulant[2], eStringFormatZero.line) + " / " + Extensions.toEuroString(PflegeleistungAmbulant[3], eStringFormatZero.line);
            }

          
            // The emptiness check sums all ten raw values regardless of the year branch, so before
            // 2017 an amount only in grade 1 or 5 makes the result non-empty even though the text
            // shows only grades 2 to 4.
            var summe = PflegeleistungAmbulant[0] + PflegeleistungAmbulant[1] + PflegeleistungAmbulant[2] + PflegeleistungAmbulant[3] + PflegeleistungAmbulant[4] + PflegeleistungStationaer[0] + PflegeleistungStationaer[1] + PflegeleistungStationaer[2] + PflegeleistungStationaer[3] + PflegeleistungStationaer[4];

            // The raw per-grade values are copied to the result for all five grades in every case,
            // however the texts were formatted.
            ergebnis.LeistungAmbulantPG1 = PflegeleistungAmbulant[0];
            ergebnis.LeistungAmbulantPG2 = PflegeleistungAmbulant[1];
            ergebnis.LeistungAmbulantPG3 = PflegeleistungAmbulant[2];
            ergebnis.LeistungAmbulantPG4 = PflegeleistungAmbulant[3];
            ergebnis.LeistungAmbulantPG5 = PflegeleistungAmbulant[4];

            ergebnis.LeistungStationaerPG1 = PflegeleistungStationaer[0];
            ergebnis.LeistungStationaerPG2 = PflegeleistungStationaer[1];
            ergebnis.LeistungStationaerPG3 = PflegeleistungStationaer[2];
            ergebnis.LeistungStationaerPG4 = PflegeleistungStationaer[3];
            ergebnis.LeistungStationaerPG5 = PflegeleistungStationaer[4];

            if (summe==0)
            {

                // IsEmpty is only set to true here; with a non-zero sum it keeps the value the
                // PflegeHelperErgebnis object starts with.
                ergebnis.IsEmpty = true;
            }


            return ergebnis;
        }

        /// <summary>
        /// Overwrites all five stationary grade costs with fixed defaults that rise from grade 1 to
        /// grade 5; any earlier values are lost.
        /// </summary>
        public static void SetzePflegeleistungenStationaer(SVAngabenPflegeVorgaben pflegeleistungen)
        {
            pflegeleistungen.PflegeGrad1Kosten = 2444;
            pflegeleistungen.PflegeGrad2Kosten = 2785;
            pflegeleistungen.PflegeGrad3Kosten = 3277;
            pflegeleistungen.PflegeGrad4Kosten = 3790;
            pflegeleistungen.PflegeGrad5Kosten = 4020;
        }


        /// <summary>
        /// Fixed home care defaults: grade 1 has no cost and grades 4 and 5 share one amount, so
        /// for non-negative statutory amounts and percentages a Pflegekostenversicherung adds 0 for
        /// home care grade 1 in GetLeistungsTexte.
        /// </summary>
        public static void SetzePflegeleistungenAmbulant(SVAngabenPflegeVorgaben pflegeleistungen)
        {
            pflegeleistungen.PflegeGrad1Kosten = 0;
            pflegeleistungen.PflegeGrad2Kosten = 850;
            pflegeleistungen.PflegeGrad3Kosten = 2000;
            pflegeleistungen.PflegeGrad4Kosten = 3500;
            pflegeleistungen.PflegeGrad5Kosten = 3500;
        }

        /// <summary>
        /// Setzt die Pflegeleistungen/sachleistungen anhand der Werte aus den Pflegevorgaben
        /// </summary>
        public static void SetzePflegeleistungen(Erwachsener person, Options optionen)
        {
                    // Home care first, then stationary; the two calls are independent, and a null
                    // optionen leaves both untouched because each overload returns early.
                    SetzePflegeleistungenAmbulant(person, optionen);
            SetzePflegeleistungenStationaer(person, optionen);
        }

        /// <summary>
        /// Setzt die Pflegeleistungen/sachleistungen ambulant anhand der Werte aus den Pflegevorgaben
        /// </summary>
        public static void SetzePflegeleistungenAmbulant(Erwachsener person, Options optionen)
        {
            // Without options the person's existing home care costs stay as they are; person
            // itself is not checked.
            if (optionen==null)
            {
                return;
            }
            // Hands the home care presets from the options to the person's PflegeAmbulant object,
            // whose PflegeGrad1Kosten to PflegeGrad5Kosten GetLeistungsTexte reads for
            // Pflegekostenversicherung contracts.
            person.SVAngaben.PflegeAmbulant.SetzteKosten(optionen.PflegeAmbulant);
        }

        /// <summary>
        /// Setzt die Pflegeleistungen stationär anhand der Werte aus den Pflegevorgaben
        /// </summary>
        public static void SetzePflegeleistungenStationaer(Erwachsener person, Options optionen)
        {
            if (optionen == null)
            {
                return;
            }

            // Same as the home care step, but for PflegeStationaer, the object GetLeistungsTexte
            // reads the stationary grade costs from.
            person.SVAngaben.PflegeStationaer.SetzteKosten(optionen.PflegeStationaer);
        }
    }
}
