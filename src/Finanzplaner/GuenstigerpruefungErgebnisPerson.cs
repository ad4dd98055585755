using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// Sealed view model for one person's favourability check result. All stored values are
    /// auto-properties that raise no change notification, so the computed description strings
    /// reflect the values at the moment they are read.
    /// </summary>
    public sealed class GuenstigerpruefungErgebnisPerson : ViewModelBase
    {
        /// <summary>
        /// Public field, not a property: WPF bindings cannot target it.
        /// </summary>
        public bool GeringbeziehergrenzeBeruecksichtigt;

        /// <summary>
        /// Enthält das Datum wann die Rente beginnen soll.
        /// Dabei wurde auf den Geburtsmonat 1 Monat dazugerechnet, gegen den Faktor_weil_R_NachMonat_1
        /// Gewirkt
        /// </summary>
        public DateTime RentenbeginnZeitpunkt { get; set; }

        /// <summary>
        /// Enthält das Jahr in dem die Rente beginnen soll.
        /// </summary>
        public int RentenbeginnJahr { get; set; }

        public string HinweisRVAnteilSelbstaendiger { get; set; }

        /// <summary>
        /// Der nachträglich reduzierte Höchstbetrag den man über §10c abrufen kann
        /// Ist der Wert bei beiden null, so gibt es rechts auf der Ergebnis Seite keinen freien Betrag mehr
        /// und es wird 0 angesetzt, Ist der Wert nur bei einem bei null wird der andere dann abgezogen
        /// </summary>
        public double Gekuerzter_Hoechstbetrag { get; set; }

        /// <summary>
        /// Summe Rentenversicherung + bAV-Beitrag der Sozialen Einrichtung die nicht im LStA-Profil hinterlegt sind
        /// </summary>
        public double Rentenversicherungsbeitrag { get; set; }

        public double Gesamtrentenversicherungsbeitrag { get; set; }

        public double Abziehbarer_Hoechstbetrag { get; set; }

        public GuenstigerpruefungErgebnisDetails GPDetails { get; set; }

        public GuenstigerpruefungErgebnisJahr ErgebnisJahr { get; set; }

        public GuenstigerpruefungErgebnisPerson()
        {
            // Starts as an empty string rather than null, so the description can be concatenated
            // or bound before any subsidy text is set.
            PKV_ZuschussBeschreibung = string.Empty;
            // Both nested results must stay non-null, because DeepCopy calls DeepCopy on them
            // without a check.
            GPDetails = new GuenstigerpruefungErgebnisDetails();
            ErgebnisJahr = new GuenstigerpruefungErgebnisJahr();
            // With these defaults every description takes the statutory-member branch that
            // includes the employer-share parts.
            SteuerfreierArbeitgeberAnteil = true;
            Versicherungstyp = eKrankenversicherung.Pflicht;
        }

        /// <summary>
        /// Art des Kindergeldes, der Input hat hier nichts zu suchen
        /// </summary>
        public bool RueckzahlungKindergeld { get; set; }

        #region I123 Felder

        /// <summary>
        /// Beitrag zur Gesetzliche Rentenversicherung
        /// </summary>
        public double Rentenversicherung { get; set; }

        /// <summary>
        /// Beitrag zur Gesetzliche Rentenversicherung
        /// </summary>
        public double RentenversicherungAG { get; set; }

        /// <summary>
        /// Vorsorgeaufwendungen aus Basisversorgungen von berufsständischen Versorgungseinrichtungen
        /// </summary>
        public double BeitragVersorgungswerk { get; set; }

        /// <summary>
        /// Vorsorgeaufwendungen aus Basisversorgungen von berufsständischen Versorgungseinrichtungen
        /// </summary>
        public double BeitragVersorgungswerkAG { get; set; }

        /// <summary>
        /// Beitrag zur Arbeitslosenversicherung. Kann bei Selbstständigen in einzelnen Jahren gesetzlich sein.
        /// </summary>
        public double Arbeitslosenversicherung { get; set; }

        /// <summary>
        /// Einkommen das der ALV unterliegt
        /// </summary>
        public double ALV_pflichtiges_Einkommen { get; set; }

        /// <summary>
        /// Satz der landesweiten ALV (soll am Rechenkern mitgegeben werden, 
        /// da es für einen Kunden zu unverständlichen Beiträgen führen kann, wenn wir den Wert von Dritten überschreiben
        /// </summary>
        public double ALV_Satz { get; set; }

        /// <summary>
        /// Teil der Zukunftssicherungsleistung, der beim Entstehen zum AN zugeflossen gilt (also insb. der AN-Anteil) und so der Steuerpflicht unterliegt,
        /// soll nur ZVK-Teil sein: Versorgungsteil
        /// </summary>
        public double ZVKSteuerPflichtig { get; set; }

        /// <summary>
        /// Teil der Zukunftssicherungsleistung, der beim Entstehen zum AN zugeflossen gilt (also insb. der AN-Anteil) und so der SV-Pflicht unterliegt
        /// soll nur ZVK-Teil sein: Versorgungsteil
        /// </summary>
        public double ZVKSVPflichtig { get; set; }

        /// <summary>
        /// Beitrag des Versicherungsnehmers
        /// </summary>
        public double ZVKBeitragAN { get; set; }

        /// <summary>
        /// Beitrag des Versicherungsnehmers zur Zukunftsicherungsleistung mit Kapitaldeckung
        /// </summary>
        public double ZVKBeitragKapitaldeckungAN { get; set; }


        /// <summary>
        /// Ausgabewert für die jeweilige Beschreibung des Beitrags der Arbeitslosenversicherung (Die ALV folgt dem Jahr und gilt ebenso für Selbstständige / Freiberuflern)
        /// </summary>
        public string ArbeitslosenversicherungBeschreibung
        {
            // The rate shown is half of ALV_Satz, i.e. the employee share. ALV_Satz 0.026 is shown
            // as 1.3 percent, passed as 1.3 to toProzentString.
            get
            {
                // Tests for non-zero, not for greater than zero, so a negative base still gets the
                // formula. At exactly zero only the bare label is returned.
                if (ALV_pflichtiges_Einkommen != 0)
                {
                    return "+ Beitrag Arbeitslosenversicherung (" + ALV_pflichtiges_Einkommen.toEuroString(eStringFormatZero.value, false) + " * " + (ALV_Satz * 0.5 * 100).toProzentString(true) + ")";
                }
                else
                {
                    return "+ Beitrag Arbeitslosenversicherung";
                }

            }
        }

        /// <summary>
        /// Sozialversicherung wird in KV, RV, PV, AV aufgeteilt: Anteil Krankenversicherung
        /// </summary>
        public double Krankenversicherung { get; set; }
        /// <summary>
        /// Sozialversicherung wird in KV, RV, PV, AV aufgeteilt: Anteil Krankenversicherung
        /// </summary>
        public double KrankenversicherungAN { get; set; }

        /// <summary>
        /// Pflicht = Gesetzlich Pflichtversichert, Freiwillig = KV Freiwilligmitglied, Privat gesetzl PKV Pflicht, Privat = PKV
        /// </summary>
        public eKrankenversicherung Versicherungstyp { get; set; }

        /// <summary>
        /// Ob der Arbeitgeber überhaupt von seinem Zuschuss Gebrauch macht oder er den vollen Betrag für die KV zahlt
        /// </summary>
        public bool SteuerfreierArbeitgeberAnteil { get; set; }

        /// <summary>
        /// Betriebliche Ansprüche in die Berechnung der Sozialverischerung einbinden (für die KV werden folgende Prozentsätze angesetzt, dies wäre dann Ausstiegsrecht):                     Freiberufler / Selbstständige/ freiwillig KV: PGST / ohne PGST
        /// </summary>
        public double bavEinnahmen { get; set; }

        /// <summary>
        /// KV Prozentsatz
        /// </summary>
        public double kv { get; set; }

        /// <summary>
        /// KV Prozentsatz für die bAV
        /// </summary>
        public double kv_bAV { get; set; }

        /// <summary>
        /// durchschnittlicher Beitragssatz der Krankenkassen
        /// </summary>
        public double kvDurchschnittsSatz { get; set; }

        /// <summary>
        /// durchschnittlicher Zusatzbeitrag der Krankenkassen
        /// </summary>
        public double kvZusatzbeitrag { get; set; }

        /// <summary>
        /// soll bE, VM, UEW, KV-t, AF Weitere Rente (Invaliden-Rente)
        /// </summary>
        public double sonstigeEinnahmen { get; set; }

        /// <summary>
        /// Betrag aus dem man die Basisleistungen-Prozent und die Pslegeversicherung  ausrechnen kann + Kassenanteil! Für gesetzliche und PKV (Basistarif, Standardtarif) 
        /// </summary>
        public double PKV_GesamtBeitrag { get; set; }

        /// <summary>
        /// Basisleistungen
        /// </summary>
        public double PKV_BeitragBasisleistungen { get; set; }

        /// <summary>
        /// Sozialversicherung wird in KV, RV, PV, AV aufgeteilt: Anteil Pflegeversicherung coder: PflegeversicherungMitBewertung
        /// </summary>
        public double pv { get; set; }

        /// <summary>
        /// Pflege Paush für PKV. Backofficefehler reicht noch aus Excel aus in dem die Pflege als Prozentsatz dargestellt wird, die mit der Basisleistung gerechnert wird. Wir im Ergebnis haben wir Backoffice fehler der für PKV einen Wert anzeigt, der dann von der Ausgabe aber abweicht (es wird mit Basisleistung gerechnert). kommt tatsächlich auch in Excel. 
        /// </summary>
        public double PKV_BeitragPflege { get; set; }

        /// <summary>
        /// Display line for the health insurance contribution. Statutory and voluntary members get
        /// "base * rate" terms, and every other type gets twelve times PKV_GesamtBeitrag.
        /// </summary>
        public string KrankenversicherungBeschreibung
        {
            get
            {
                var text = "Krankenversicherung (";

                if (Versicherungstyp == eKrankenversicherung.Pflicht)
                {
                    if (SteuerfreierArbeitgeberAnteil)
                    {
                        if (KV_Pflichtiges_Einkommen > 0)
                        {
                            // kv is a fraction. The format "0.00##" always keeps two decimals and
                            // at most four, rounding beyond that: kv 0.073 gives "7.30 %", kv
                            // 0.073125 gives "7.3125 %". The decimal separator follows the current
                            // culture.
                            text += KV_Pflichtiges_Einkommen.toEuroString(eStringFormatZero.value, false) + " * " + (kv * 100).ToString("0.00##") + " %";
                        }

                        // The bAV term is added only when the employer share applies. In the else
                        // branch bAV income does not appear at all.
                        if (bavEinnahmen > 0)
                        {
                            text += " + " + bavEinnahmen.toEuroString(eStringFormatZero.value, false) + " * " + (kv_bAV * 100).ToString("0.00##") + " %";
                        }
                    }
                    else
                    {
                        if (KV_Pflichtiges_Einkommen > 0)
                        {
                            text += KV_Pflichtiges_Einkommen.toEuroString(eStringFormatZero.value, false) + " * " + (kv * 100).ToString("0.00##") + " %";
                        }
                    }
                    // If neither base is positive, the line reads "Krankenversicherung ()".
                    text += ")";
                }
                else if (Versicherungstyp == eKrankenversicherung.Freiwillig)
                {
                    // The terms are collected first and joined with " + ", so no separator is left
                    // dangling when the first term is absent.
                    var teile = new List<string>();
                    if (SteuerfreierArbeitgeberAnteil)
                    {
                        if (KV_Pflichtiges_Einkommen > 0)
                        {
                            teile.Add(KV_Pflichtiges_Einkommen.toEuroString(eStringFormatZero.value, false) + " * " + (kv * 100).ToString("0.00##") + " %");
                        }
                        if (sonstigeEinnahmen > 0)
                        {
                            // Other income of a voluntary member is shown at the same rate kv as
                            // the insurable income. It is listed only when the employer share
                            // applies.
                            teile.Add(sonstigeEinnahmen.toEuroString(eStringFormatZero.value, false) + " * " + (kv * 100).ToString("0.00##") + " %");
                        }
                    }
                    else
                    {
                        if (KV_Pflichtiges_Einkommen > 0)
                        {
                            teile.Add(KV_Pflichtiges_Einkommen.toEuroString(eStringFormatZero.value, false) + " * " + (kv * 100).ToString("0.00##") + " %");
                        }
                    }
                    if (teile.Count > 0)
                    {
                        text += string.Join(" + ", teile);
                    }
                    text += ")";
                }
                else
                {
                    // Every type other than Pflicht and Freiwillig lands here, including those
                    // that ISPKVOrBeihilfe would match. The fixed factor 12 shows
                    // PKV_GesamtBeitrag as twelve equal amounts.
                    text = "Krankenversicherung (12 * " + PKV_GesamtBeitrag.toEuroString(eStringFormatZero.value, false) + ")";
                }
                return text;
            }
        }


        /// <summary>
        /// Pflicht = AN Pflichtmatglied - keine PKV +bAV Teil, Freiwillig = freiwilliges KV Mitglied - keine PKV + Pflicht - PKV = KV Zusatzbeitrags
        /// </summary>
        public string Summe_KV_BasisLeistungenBeschreibung
        {
            get
            {
                var text = "Summe Beitrag Basisabsicherung aus KV (";
                if (Versicherungstyp == eKrankenversicherung.Pflicht)
                {
                    if (SteuerfreierArbeitgeberAnteil)
                    {
                        if (KV_Pflichtiges_Einkommen > 0)
                        {
                            // kvDurchschnittsSatz is a fraction and kvZusatzbeitrag is in
                            // percentage points, hence the factor 0.01. With the employer share,
                            // only half the average rate applies to the insurable income. Example:
                            // 0.146 * 0.5 + 1.3 * 0.01 = 0.086, passed as 8.6.
                            text += KV_Pflichtiges_Einkommen.toEuroString(eStringFormatZero.value, false) + " * " + ((kvDurchschnittsSatz * 0.5 + ((kvZusatzbeitrag) * 0.01)) * 100).toProzentString(true);
                        }
                        if (bavEinnahmen > 0)
                        {
                            // bAV income carries the full average rate plus the additional
                            // contribution: 0.146 + 0.013 = 0.159, passed as 15.9.
                            text += " + " + bavEinnahmen.toEuroString(eStringFormatZero.value, false) + " * " + (((kvDurchschnittsSatz) + ((kvZusatzbeitrag) * 0.01)) * 100).toProzentString(true);
                        }
                    }
                    else
                    {
                        if (KV_Pflichtiges_Einkommen > 0)
                        {
                            // Without the employer share, the full rate applies to the insurable
                            // income. With the same inputs that is 15.9 instead of 8.6.
                            text += KV_Pflichtiges_Einkommen.toEuroString(eStringFormatZero.value, false) + " * " + (((kvDurchschnittsSatz) + ((kvZusatzbeitrag) * 0.01)) * 100).toProzentString(true);
                        }
                    }
                    text += ")";
                }
                else if (Versicherungstyp == eKrankenversicherung.Freiwillig)
                {
                    var teile = new List<string>();

                    if (SteuerfreierArbeitgeberAnteil)
                    {
                        if (KV_Pflichtiges_Einkommen > 0)
                        {
                            // For voluntary members the insurable income gets half the average
                            // rate, as in the statutory branch. Other income at the next step gets
                            // the full rate.
                            teile.Add(KV_Pflichtiges_Einkommen.toEuroString(eStringFormatZero.value, false) + " * " + ((kvDurchschnittsSatz * 0.5 + ((kvZusatzbeitrag) * 0.01)) * 100).toProzentString(true));
                        }
                        if (sonstigeEinnahmen > 0)
                        {
                            teile.Add(sonstigeEinnahmen.toEuroString(eStringFormatZero.value, false) + " * " + (((kvDurchschnittsSatz) + ((kvZusatzbeitrag) * 0.01)) * 100).toProzentString(true));
                        }
                    }
                    else
                    {
                        if (KV_Pflichtiges_Einkommen > 0)
                        {
                            teile.Add(KV_Pflichtiges_Einkommen.toEuroString(eStringFormatZero.value, false) + " * " + (((kvDurchschnittsSatz) + ((kvZusatzbeitrag) * 0.01)) * 100).toProzentString(true));
                        }
                    }
                    if (teile.Count > 0)
                    {
                        text += string.Join(" + ", teile);
                    }
                    text += ")";
                }
                //PKV Versicherte und GKV Versicherte mit Anspruch auf Beihilfe
                else if (KrankenversicherungConverter.ISPKVOrBeihilfe(Versicherungstyp))
                {
                    // Returns directly instead of assigning text, so the opening text built above
                    // is discarded. The factor 12 matches the one used for PKV_GesamtBeitrag.
                    return "Summe Beitrag Basisabsicherung aus KV (12 * " + PKV_BeitragBasisleistungen.toEuroString(eStringFormatZero.value, false) + ")";
                }
                return text;
            }
        }

        /// <summary>
        /// Pflicht = sv_pflicht + ggf. + BAV, Freiwillig = sv_pflicht + ggf. + sonstigeEinkommen
        /// </summary>
        public string Summe_KV_BasisPflegeBeschreibung
        {
            get
            {
                string text;
                // Unlike the health lines, the care line always shows a formula for statutory and
                // voluntary members, even when the bases are zero. It uses one combined base and
                // the single rate pv.
                if (Versicherungstyp == eKrankenversicherung.Pflicht)
                {
                    if (SteuerfreierArbeitgeberAnteil)
                    {
                        // Insurable income and bAV income are summed into one base here, while the
                        // health line lists them as separate terms. Example: 40,000 + 2,000 =
                        // 42,000 at pv 0.034 is shown as "3.40 %".
                        text = "+ Summe Pflege (" + (KV_Pflichtiges_Einkommen + bavEinnahmen).toEuroString(eStringFormatZero.value, false) + " * " + (pv * 100).ToString("0.00##") + " %)";
                    }
                    else
                    {
                        text = "+ Summe Pflege (" + (KV_Pflichtiges_Einkommen).toEuroString(eStringFormatZero.value, false) + " * " + (pv * 100).ToString("0.00##") + " %)";
                    }
                }
                else if (Versicherungstyp == eKrankenversicherung.Freiwillig)
                {
                    if (SteuerfreierArbeitgeberAnteil)
                    {
                        // For voluntary members, other income is added to the base only when the
                        // employer share applies, mirroring the health line.
                        text = "+ Summe Pflege (" + (KV_Pflichtiges_Einkommen + sonstigeEinnahmen).toEuroString(eStringFormatZero.value, false) + " * " + (pv * 100).ToString("0.00##") + " %)";
                    }
                    else
                    {
                        text = "+ Summe Pflege (" + (KV_Pflichtiges_Einkommen).toEuroString(eStringFormatZero.value, false) + " * " + (pv * 100).ToString("0.00##") + " %)";
                    }
                }
                //PKV Versicherte und GKV Versicherte mit Anspruch auf Beihilfe
                else if (KrankenversicherungConverter.ISPKVOrBeihilfe(Versicherungstyp))
                {
                    // For PKV and Beihilfe types, the label changes to "Beitrag
                    // Pflegeversicherung" and shows twelve times PKV_BeitragPflege instead of a
                    // rate.
                    text = "+ Beitrag Pflegeversicherung (12 * " + PKV_BeitragPflege.toEuroString(eStringFormatZero.value, false) + ")";
                }
                else
                {
                    // Types matched by none of the branches produce an empty line rather than a
                    // label with no amount.
                    text = string.Empty;
                }

                return text;
            }
        }


        /// <summary>
        /// Ein Rentenpunkt enthält immer 0.5 Punkte für die RV-Abgaben wenn darüber die Pflegeversicherung bedient wird. Die bislang verwendeten Mitarbeitersonderregelungen wurden am zum 01.01.2014 abgeschafft. D.h. von Beiträgen, die in 2017 anfallen, entfällt nun am Ende des Jahresstichtag für den Zuschlag.  für Personen, die zwischen 17.03.1951 - 18.03.1951 geboren wurden, wurde der RentenPunkt auf 0,9 angepasst.
        /// In Punktemodellen in LStA nicht mehr sichtbar. da Ende 2008 dauerhaft verwendet
        /// </summary>
        public double Pflegeversicherung { get; set; }
        /// <summary>
        /// Pflege - Arbeitnehmeranteil
        /// </summary>
        public double PflegeversicherungAN { get; set; }

        public double RV_pflichtiges_Einkommen { get; set; }

        /// <summary>
        /// Beamtenrentenpunkt aus Vorjahr
        /// </summary>
        public double Beamtenbezuege { get; set; }

        /// <summary>
        /// Der passende Wert muss Aufbereitet im Input ankommen. LStA hatte noch eine Trugschlusslogik, die Anhand des Wertes prüft, ob es sich Kapitaldeckung oder Umlage handelt
        /// </summary>
        public double RV_pflichtiges_Einkommen_fuer_Riester { get; set; }

        /// <summary>
        /// Betriebstliche Bereiche die der Sozialversicherung unterliegen
        /// </summary>
        public double SV_Pflichtiges_Einkommen { get; set; }

        /// <summary>
        /// Betriebstliche Bereiche die der Krankenversicherung unterliegen
        /// </summary>
        public double KV_Pflichtiges_Einkommen { get; set; }



        /// <summary>
        /// Beitrag zur Basisrente einschließlich der Beiträge der Arbeitnehmer
        /// </summary>
        public double Beitrag_BasisRente { get; set; }

        /// <summary>
        /// Wird im Programm auf klonen gefüllt, um einen technsichen Teil der nicht unter die 84 % fällt wegzunehmen
        /// </summary>
        public double Beitraege_sonstige_Vorsorgeaufwendungen { get; set; }

        /// <summary>
        /// Beiträge zu privaten Rentenversicherungen (nur Versorgunsleistungen), die das Kapitalwahlrecht haben
        /// </summary>
        public double BeitraegeLV_mit_Kapitalwahlrecht { get; set; }

        /// <summary>
        /// Beiträge zu privaten Rentenversicherungen (nur Versorgunsleistungen), die kein Kapitalwahlrecht haben
        /// </summary>
        public double BeitraegeLV_ohne_Kapitalwahlrecht { get; set; }

        /// <summary>
        /// Beiträge zu einer Lebensversicherung
        /// </summary>
        public double BeitraegeLAK { get; set; }

        /// <summary>
        /// Summe Vorsorgeaufwendungen aus Basisversorgungen berufsständischer Versorgungseinrichtungen
        /// </summary>
        public double BeitraegeVersorgungswerk { get; set; }

        /// <summary>
        /// Summe Vorsorgeaufwendungen aus Basisversorgungen berufsständischer Versorgungseinrichtungen
        /// </summary>
        public string BeitraegeVersorgungswerkTTT { get; set; }

        #endregion

        /// <summary>
        /// x_pflicht.Chref_Input_AnzahlGS Senden gibtDetailAusgabe_BeitragKranktversicherung_inkl_AG_AbzueglichAG_AnRV_PV zurück
        /// </summary>
        public double Einkommen_Arbeitnehmer { get; set; }

        /// <summary>
        /// Errechnete Summe, liegt deutlich über Vorsorgeaufwendungen und nur unter bestimmten Bedingungen muss man Beiträge einspeisen
        /// </summary>
        public double Summe_KV_BasisLeistungen { get; set; }

        /// <summary>
        /// Errechnete Summe, liegt deutlich über Vorsorgeaufwendungen und nur unter bestimmten Bedingungen muss man Beiträge einspeisen
        /// </summary>
        public double Summe_KV_BasisPflege { get; set; }

        /// <summary>
        /// Summe  = Einkommen_Arbeitnehmer + Versicherungsbeitraege + Einkommen_Beschaeftigte
        /// LStA kann das Summenfeld falsch rechnen, da es die Beiträge dazu einrechnet, 
        /// Keine Backofficefehler irrelevant fürs Statement, Ursache : Der Finanzplanner hat einen Familienfokus und eigentlich hat jeder Ehepartner nur einen Arbeitgeber. Bei Excel hat jeder nur ein Feld für die AG-Zahlungen was bei 2 Brutto eine Rechnung ungültig machen kann. Die Darstellung innerhalb von Oracle ist korrekt. Sie entspricht der Summe der Positionen auf der rechten Seite 
        /// </summary>
        public double Summe_BasisAbsicherung { get; set; }

        /// <summary>
        /// Summe der berücksichtigten beiträge im Berichtsjahr
        /// </summary>
        public double MaximalerBeitragBasisRente { get; set; }

        /// <summary>
        /// Teil der Zukunftssicherungsleistung, der nicht der Besteuerung als auch der Sozialversicherung (dann nicht 0) unterliegt, soll Versorgungsteil
        /// Abzg AVLumpSum = MinWert aus AVLumpSum - ZVK
        /// </summary>
        public double fiktiver_RV_Beitrag { get; set; }

        /// <summary>
        /// Bemessungsgrenze im bAV
        /// </summary>
        public double Kuerzung_16prozent_vom_Arbeitslohn { get; set; }

        /// <summary>
        /// Summe der beitragsgünstigen Vorsorgeaufwendungen zur Ermittlung des SonderausgabenAbzugs
        /// </summary>
        public double Summe_beguenstigte_Vorsorgeaufwendungen { get; set; }

        /// <summary>
        /// entspricht dem Posten im Formular:  freiwillige Bätragszahlung zur gesetzlichen Rentenversicherung
        /// </summary>
        public double GesetzlicheAltersrenteFreiwilligerBeitrag { get; set; }

        /// <summary>
        /// Beitrag zur berufsstädischen Versorgung mit Kapitaldeckung
        /// </summary>
        public double BerufsstaendigeVersorgung { get; set; }

        /// <summary>
        /// Quelldatei NGK, angezeigt auf der rechten Seite
        /// Bei Denkmol Rote Linie, Intern rote Linie
        /// 
        /// Option 134, Wenn ausgewählt sich ein neuer Absatz und hat den Status freiwillig über seine GKV versichert, dann der 3-fische Betrag verwendet 84 % = max Sonderausgaben für R...., Spezielle Regelung für Selbstständige mit Bemessungsgünstiger Regelung: Kranken und Pfelgeversicherung darf 4 % + 1,6 % für PV nicht übersteigen, max. Prozentual angewendet wird.Rentenversicherung * max 86 % 
        /// </summary>
        public double Hoechstabzugsbetrag_vor_2010 { get; set; }


        /// <summary>
        /// Höchstabzugsbetrag im jeweiligen Jahr für die bAV
        /// </summary>
        public double Hoechstabzugsbetrag { get; set; }

        public double AN_Anteil { get; set; }

        public double bAV_Anteil_SV_Anrechnungsfähig { get; set; }

        public double bAV_Anteil_Steuerlich_Anrechnungsfaehig { get; set; }

        /// <summary>
        /// Auszahlungsbetrag der Rentenart
        /// </summary>
        public double summeRentenAuszahlung { get; set; }

        /// <summary>
        /// Auszahlungsbetrag der Rentenart, Summe in Betrag Rentenversicherung je Formular gelooper Felder 3 - 7 dazugerechnet (#MM mit LStA1121 abgeglichen)
        /// LStA - die Halbwaisenrente wird nicht dazugerechnet und wird im Ergebnis auch nicht dargestellt. Sprich auf der rechten Seite wird die Renteversicherungsleistung "verfälscht" dargestellt (die Halbwaisenrente wird in die Eigene Rentenversicherungsleistung eingerechnet). Die korrespondierenden Excelwerte sind hingegen korrekt, da sie die Summen getrennt darstellen. Dieser Backofficefehler muss bei der Ausgabe m.E. nicht bestehen bleiben. Keine Auswirkung auf Modellierung, da die Modellierung nicht über Ergebnis erfolgt. Es muss aber für Ergebnis ausgewiesen werden 
        /// </summary>
        public double summeHalbwaisenrente { get; set; }

        public double summeRentenAuszahlungOhneHalbwaisenRente
        {
            // Derived on every read and never stored. Example: 1,200 total minus 200 half-orphan
            // pension gives 1,000. If the half-orphan sum exceeds the total, the result is
            // negative.
            get { return summeRentenAuszahlung - summeHalbwaisenrente; }
        }

        /// <summary>
        /// Nettosumme der vViersteuert ausgezahlten Renten
        /// </summary>
        public double summeNettoAuszahlung { get; set; }

        /// <summary>
        /// Summe der Beiträge die über dem 120telregelungsanteil liegen (abhängig vom vorhandensein der 120 Regelung im Vertrag
        /// </summary>
        public double beitrag120telRegelung { get; set; }

        /// <summary>
        /// Wenn der Nr.79 in den Ergenissen nicht 0 ist soll es angegeben werden.
        /// </summary>
        public double PKV_Zuschuss_KV { get; set; }

        /// <summary>
        /// Wenn der Nr. 80 in den Ergenissen nicht 0 ist soll es angegeben werden.
        /// </summary>
        public double PKV_Zuschuss_Pflege { get; set; }

        /// <summary>
        /// Summe
        /// </summary>
        public double PKV_Zuschuss { get; set; }

        /// <summary>
        /// Beschreibung des Zuschusses
        /// </summary>
        public string PKV_ZuschussBeschreibung { get; set; }

        /// <summary>
        /// definiert auf der Basis des PKV_Zuschusses, ob für den AG der PKV Zuschuss relevant ist
        /// </summary>
        public eVisibility ZeigePKVZuschuss { get; set; }

        /// <summary>
        /// KL2 -> 34/35 SSAMax200870344896
        /// Begünstigt möglicher Betrag bei Einzahlungen in Direktversicherung 2020
        /// </summary>
        public double MaximalBeitrag_Direktversicherung { get; set; }

        /// <summary>
        /// KL2 -> 34/35 SSAMax2009703
        /// Maximaler Beitrag in Riesterrente
        /// </summary>
        public double MaximalBeitrag_Riesterrente { get; set; }

        /// <summary>
        /// wurde BCR enthalten, muss auch in der Grafik berücksichtigt werden
        /// Ausschlaggebend ist die Meldung ZulagenFalscher BezugsberechtigterAGM07
        /// </summary>
        public double Grundzulage_Riester { get; set; }

        /// <summary>
        /// Kinderzulage
        /// </summary>
        public double Kinderzulage_Riester { get; set; }

        /// <summary>
        /// Properity die nur Grundzulage und Kinderzulage zusammenschließt
        /// </summary>
        public double RiesterZulagen { get { return Grundzulage_Riester + Kinderzulage_Riester; } }

        /// <summary>
        /// Aus Bemerkungen auf dem Antrag §40b
        /// </summary>
        public bool DV_nach_40b_vorhanden { get; set; }

        /// <summary>
        /// Bezieht sich sowohl §3.63 und §40b 💣 bAV Komplex: Viersteuerung für Beiträge "40b" ist lediglich dann umgesetzt, wenn eine Eintragung/Flagging in den vertraglichen Angaben  = "besteht schon Versicherung für diese Person beim selben Unternehmen nach §40b Vertrag (prüfung in Absatz 9b Anbindung mit LSt APP zu §37b *AT* - Vorprüfung)vorhanden ist. 💣 Es fehlt der Check der Staatsangehörigkeit (Rumänien/Bulgarien). Dieser gilt nur bei §40b
        /// </summary>
        public bool DV_nach_363_vorhanden { get; set; }

        public double Sozialversicherungsabgaben { get; set; }

        /// <summary>
        /// Aus den Ergebnissen Position Nr.45 und 46 gezogen
        /// </summary>
        public double AGZuschussKV { get; set; }

        /// <summary>
        /// Aus den Ergebnissen Position Nr.45 und 46 gezogen
        /// </summary>
        public double AGZuschussPV { get; set; }

        /// <summary>
        /// kv aus LStA - Einbindung von 3Fische völlig außer Acht 
        /// Muss eingerechnet werden, wenn die Variabelregelung zum ersten Mal im Hauptprofil steht oder eine FischeRegelungsAnsaotz in Beitragsgünstigkeitsprüfung berücksichtigt werden soll
        /// </summary>
        public double KVBeitragGesamt { get; set; }

        /// <summary>
        /// pv aus LStA - Einbindung von 3Fische völlig außer Acht 
        /// Muss eingerechnet werden, wenn die Variabelregelung zum ersten Mal im Hauptprofil steht oder eine FischeRegelungsAnsaotz in Beitragsgünstigkeitsprüfung berücksichtigt werden soll
        /// </summary>
        public double PVBeitragGesamt { get; set; }


        /// <summary>
        /// Copy whose nested result objects are independent of this instance. All other members are
        /// value types, enums or strings, so the memberwise copy already separates them.
        /// </summary>
        public GuenstigerpruefungErgebnisPerson DeepCopy()
        {
            // MemberwiseClone runs first and copies every field, including the two references and
            // any fields declared in ViewModelBase, shallowly. The next two lines then replace the
            // shared references.
            var other = (GuenstigerpruefungErgebnisPerson)this.MemberwiseClone();
            // Without this, edits to the copy's details would also change the original. Throws if
            // GPDetails has been set to null.
            other.GPDetails = GPDetails.DeepCopy();
            // Same rule for the year result. Throws if ErgebnisJahr has been set to null.
            other.ErgebnisJahr = ErgebnisJahr.DeepCopy();
            return other;

        }
    }
}
