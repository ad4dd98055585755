/*
 * Translates middleware contract records into the planner's own models. Pension and
 * company-pension details fill a Vorsorge's contribution, payout, death-benefit and disability
 * streams. Accident, supplementary-health and legal-protection contracts become
 * SonstigeVersicherung entries. MapVSLvertrag sorts a contract by line of insurance, logs and
 * skips undefined ones, and gets its target object through an ensurePresent callback keyed by an
 * id. MapVSLvertragsDetails finds or creates that target in a list. Small converters translate
 * payment frequency, accident coverage, job group and contract marking into local enums, and
 * unknown values fall back to a default.
 */
using System;
using Finanzplaner.Kundenverwaltung;
using MiddlewareModel.Vertragsdaten;
using MiddlewareModel.Vertragsdaten.VertragsDetails;
using Finanzplaner.ViewModel;
using System.Linq;
using Finanzplaner.Common;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;
using System.Text;
using MwUnfallAbdeckung = MiddlewareModel.Vertragsdaten.VertragsDetails.eUnfallAbdeckung;
using MwVertragsKennzeichnung = MiddlewareModel.Vertragsdaten.eVertragsKennzeichnung;
using StammBerufsgruppe = MiddlewareModel.Stammdaten.eBerufsgruppe;

namespace Finanzplaner.Schnittstellen.Middleware
{
    public static partial class MiddlewareHelper
    {
        /// <summary>
        /// Maps general pension details onto a Vorsorge. If the details are null, info is left
        /// completely unchanged. Each benefit value is copied only when it is positive, so zero or
        /// negative values keep whatever info already holds.
        /// </summary>
        private static void Map(this Vorsorge info, Vertrag vertrag, AllgemeineRentenDetails vertragsDetails, DateTime geburtsdatumVP)
        {
            if (vertragsDetails == null)
                return;

            info.ZahlungsstromEinzahlungsphase.Dynamik = vertragsDetails.Dynamik;

            info.Rentengarantiezeit = vertragsDetails.Rentengarantiezeit;

            // The pension amount is scaled by the number of months per payment. For example, a
            // quarterly Rentenzahlweise converts to Quartal, which gives a factor of 3, so a
            // GetRente result of 500 becomes 1500. An einmalig frequency gives a factor of 0, so
            // the amount becomes 0. The lambda passed to GetRente sets
            // NachtraegeUeberschuesseBerechnet to false whenever it is called.
            info.ZahlungsstromAuszahlungsphase.Betrag = vertragsDetails.GetRente(e => { info.NachtraegeUeberschuesseBerechnet = false; }) * FrequenzForicht(Convert(vertragsDetails.Rentenzahlweise));
            info.ZahlungsstromAuszahlungsphase.Zahlungsweise = Convert(vertragsDetails.Rentenzahlweise);

            if (vertragsDetails.VSLTodesfallLeistung > 0)
            {
                // The guaranteed death benefit and the surplus death benefit both receive the same
                // value.
                info.LeistungenTodesfall.TodesfallleistungGarantiert = info.LeistungenTodesfall.TodesfallleistungUeberschuss = vertragsDetails.VSLTodesfallLeistung;
                info.TodesfallLeistungen = true;
            }

            if (vertragsDetails.VSLRueckkaufswert > 0)
            {
                info.Rueckkaufswert = vertragsDetails.VSLRueckkaufswert;
                // The surrender value is dated to the contract start, not to a valuation date.
                info.RueckkaufswertDatum = vertrag.Vertragsbeginn;
            }

            if (vertragsDetails.VSLGarantierteKapitalleistung > 0)
            {
                info.GarantiekapitalBeitragsfreistellung = vertragsDetails.VSLGarantierteKapitalleistung;
            }

            // An explicit BeginnAbrufphase wins. Otherwise the start is computed only when both
            // the birth date and a positive Endalter are known. If neither applies,
            // BeginnZeitpunkt is left as it was.
            if (vertragsDetails.BeginnAbrufphase != default)
                info.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = vertragsDetails.BeginnAbrufphase;
            else if (geburtsdatumVP != default && vertragsDetails.Endalter > 0)
                info.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = vertragsDetails.GetRentenbeginn(geburtsdatumVP);

            // This overload also passes the contract, while the company-pension Map calls
            // SetDetails without it.
            info.SetDetails(vertragsDetails.BUZ, geburtsdatumVP, vertrag);

#pragma warning disable CS0612
            info.LeistungenTodesfall.Bezugsberechtigter = _MapPerson2Zuordnung(vertragsDetails.BezugsberechtigterTodesfall);
#pragma warning restore CS0612
            info.VererbbarerAnteil = vertragsDetails.BezugsrechtsanteilImTodesfall;

            info.SetVorsorgePersonen(vertragsDetails, false);

            // The description here is built from Tarifbezeichnung, whereas the company-pension
            // variant uses Tarif.
            info.SetBeschreibung(vertragsDetails, vertragsDetails.Tarifbezeichnung);
        }


        /// <summary>
        /// Maps company-pension (BAV) details onto a Vorsorge. If vertrag.BAVDetails is null,
        /// nothing is changed. isFennodex decides whether the employer share is kept in its own
        /// field or added to the main contribution.
        /// </summary>
        private static void Map(this Vorsorge info, Vertrag vertrag, DateTime dataGeburtsdatum, bool isFennodex)
        {
            if (vertrag.BAVDetails == null)
                return;

            var vertragsDetails = vertrag.BAVDetails;

            // The employee contribution is written only when it is positive, so the following +=
            // adds to any Betrag that info already holds.
            if (vertragsDetails.MtlArbeitnehmerBeitrag > 0)
                info.ZahlungsstromEinzahlungsphase.Betrag = vertragsDetails.MtlArbeitnehmerBeitrag;

            // The employer contribution and the VL contribution are summed. For example, with an
            // employer share of 50, VL of 40 and an employee share of 100: when isFennodex is
            // false, Betrag becomes 190; when it is true, Betrag stays 100 and BetragAG becomes
            // 90.
            var gesamtBeiAG = vertragsDetails.MtlArbeitgeberBeitrag + vertragsDetails.MtlBeitragVL;
            if (gesamtBeiAG > 0)
            {
                if (isFennodex)
                    info.ZahlungsstromEinzahlungsphase.BetragAG = gesamtBeiAG;
                else
                    info.ZahlungsstromEinzahlungsphase.Betrag += gesamtBeiAG;
            }

            // All payment, benefit and payout mapping below requires at least one positive
            // contribution. Without one, only the shared tail that starts at SetDetails runs.
            if (vertragsDetails.MtlArbeitnehmerBeitrag > 0 || gesamtBeiAG > 0)
            {
                info.ZahlungsstromEinzahlungsphase.Zahlungsweise = eZahlungsweise.Monat;

                info.ZahlungsstromEinzahlungsphase.Dynamik = vertragsDetails.Dynamik;

                if (vertragsDetails.VSLTodesfallLeistung > 0)
                {
                    info.LeistungenTodesfall.TodesfallleistungGarantiert = info.LeistungenTodesfall.TodesfallleistungUeberschuss = vertragsDetails.VSLTodesfallLeistung;
                    // This step expects the death-benefit frequency to be Einmal already; the code
                    // here never sets it.
                    Debug_Assert(info.LeistungenTodesfall.Zahlungsweise == eZahlungsweise.Einmal);
                    info.TodesfallLeistungen = true;
                }

                if (vertragsDetails.VSLRueckkaufswert > 0)
                {
                    info.Rueckkaufswert = vertragsDetails.VSLRueckkaufswert;
                    info.RueckkaufswertDatum = vertrag.Vertragsbeginn;
                }

                if (vertragsDetails.VSLGarantieKapital > 0)
                {
                    info.GarantiekapitalBeitragsfreistellung = vertragsDetails.VSLGarantieKapital;
                }

                // Contracts that are not BU get a monthly payout stream. BU contracts instead fill
                // the disability benefits, but only if a guaranteed or surplus monthly pension is
                // present.
                if (!vertragsDetails.IstBU)
                {
                    info.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Monat;

                    var betrag = vertragsDetails.GetRente(e => { info.NachtraegeUeberschuesseBerechnet = false; });
                    info.ZahlungsstromAuszahlungsphase.Betrag = betrag;
                    // If no positive pension comes back, the guaranteed capital is used as a
                    // one-off payout. For example, a pension of 0 with VSLGarantieKapital 30000
                    // gives Einmal and 30000.
                    if (betrag <= 0 && vertragsDetails.VSLGarantieKapital > 0)
                    {
                        info.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Einmal;
                        info.ZahlungsstromAuszahlungsphase.Betrag = vertragsDetails.VSLGarantieKapital;
                    }

                    //ggf. wird weiterer Auszahlungsstrom eingetragen

                    if (vertragsDetails.VSLGarantierteKapitalleistung > 0)
                    {
                        // Clearing the list first leaves exactly one extra one-off payment, so
                        // mapping the same Vorsorge again does not pile up duplicates.
                        if (info.ZahlungsstromAuszahlungsphase.WeitereZahlungen.Count > 0)
                            info.ZahlungsstromAuszahlungsphase.WeitereZahlungen.Clear();

                        info.ZahlungsstromAuszahlungsphase.WeitereZahlungen.Add(new ZahlungsstromDetail() { Zahlungsweise = eZahlungsweise.Einmal, Betrag = vertragsDetails.VSLGarantierteKapitalleistung });
                    }
                }
                else if (vertragsDetails.VSLGarantierteMtlRente > 0 || vertragsDetails.VSLMtlRenteMitUeberschuss > 0)
                {
                    // In non-Fennodex mode, BetragAG is not set here because the employer share is
                    // already inside Betrag, so this sum still covers the full contribution.
                    info.BeitragBU = info.ZahlungsstromEinzahlungsphase.Betrag + info.ZahlungsstromEinzahlungsphase.BetragAG;

                    info.LeistungenEUBU.GarantieRente = vertragsDetails.VSLGarantierteMtlRente;

                    info.LeistungenEUBU.Rente = vertragsDetails.VSLMtlRenteMitUeberschuss;

                    info.LeistungenEUBU.BeitragsbefreiungImLeistungsfall = vertragsDetails.BeitragsbefreiungImLeistungsfall;

                    info.EUBULeistungen = true;

                    // Todesfallleistungen, wenn nötig, nachtragen

                    if (vertragsDetails.BezugsberechtigterTodesfall != ePerson.keine)
                    {
                        // A monthly death pension mirroring the disability pension is recorded
                        // only when there is a beneficiary and no lump-sum death benefit.
                        if (vertragsDetails.VSLTodesfallLeistung == 0)
                        {
                            info.LeistungenTodesfall.Zahlungsweise = eZahlungsweise.Monat;
                            info.LeistungenTodesfall.TodesfallrenteGarantiert = vertragsDetails.VSLGarantierteMtlRente;
                            info.LeistungenTodesfall.TodesfallrenteUeberschuss = vertragsDetails.VSLMtlRenteMitUeberschuss;
                            info.TodesfallLeistungen = true;
                        }
                    }
                }

                // Without a birth date, the payout start and the disability durations stay unset,
                // because all three are ages derived from it.
                if (dataGeburtsdatum != default)
                {
                    info.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = vertragsDetails.GetRentenbeginn(dataGeburtsdatum);

                    // Alter.Erstelle turns the end date into an age, counted from the birth date.
                    if (vertragsDetails.LeistungsdauerBis != default)
                        info.LeistungenEUBU.Leistungsdauer = Alter.Erstelle(dataGeburtsdatum, vertragsDetails.LeistungsdauerBis);

                    if (vertragsDetails.VersicherungsdauerBis != default)
                        info.LeistungenEUBU.Versicherungsdauer = Alter.Erstelle(dataGeburtsdatum, vertragsDetails.VersicherungsdauerBis);
                }
            }

            // This tail runs even when no contributions were present, so details, the beneficiary,
            // persons and the description are always refreshed.
            info.SetDetails(vertragsDetails.BUZ, dataGeburtsdatum);

#pragma warning disable CS0612
            info.LeistungenTodesfall.Bezugsberechtigter = _MapPerson2Zuordnung(vertragsDetails.BezugsberechtigterTodesfall);
#pragma warning restore CS0612
            info.VererbbarerAnteil = vertragsDetails.BezugsrechtsanteilImTodesfall;

            info.SetVorsorgePersonen(vertragsDetails, false);

            info.SetBeschreibung(vertragsDetails, vertragsDetails.Tarif);
        }

        /// <summary>
        /// Maps legal-protection details. The deductible for a free choice of lawyer takes
        /// precedence. The deductible for a lawyer recommended by the insurer is used only when the
        /// first is not positive. If both are zero, Selbstbehalt keeps its previous value.
        /// </summary>
        private static void Map(this SonstigeVersicherung ergebnis, RechtsschutzDetails VSLrs)
        {
            // Beschreibung SB in Finanzplaner und "Der Wert gibt die Höhe des Selbstbehaltes an."
            if (VSLrs.SBBeiFreierAnwaltswahl > 0)
                ergebnis.Leistungen.Rechtsschutz.Selbstbehalt = VSLrs.SBBeiFreierAnwaltswahl;
            else if (VSLrs.SBBeiEmpfohlenenAnwaltDesVersicherers > 0)
                ergebnis.Leistungen.Rechtsschutz.Selbstbehalt = VSLrs.SBBeiEmpfohlenenAnwaltDesVersicherers;

            ergebnis.Leistungen.Rechtsschutz.UnbegrenzteDeckung = VSLrs.VSLUnbegrenzteDeckungssumme;

            ergebnis.Leistungen.Rechtsschutz.Deckungssumme = VSLrs.VSLDeckungssumme;

            // No extra comment text is passed, so the description comes from the details alone.
            ergebnis.SetBeschreibung(VSLrs, null);
        }

        /// <summary>
        /// Find-or-create for a SonstigeVersicherung. prepare extracts each entry's key and
        /// compares it with id. mapper initialises only a newly created entry, which is then added
        /// to sonstige, so a later call with the same id returns that same object instead of a
        /// duplicate.
        /// </summary>
        private static SonstigeVersicherung MapVSLvertragsDetails(Fall parentFall, eZuordnung zuordnung, Action<SonstigeVersicherung, string> mapper, Func<SonstigeVersicherung, string> prepare, FpList<SonstigeVersicherung> sonstige, string id)
        {
            SonstigeVersicherung sonstVsl;
            if (sonstige.Any(e => prepare(e) == id))
                sonstVsl = sonstige.First(e => prepare(e) == id);
            else
            {
                sonstVsl = new SonstigeVersicherung(parentFall);
                mapper(sonstVsl, id);
                sonstige.Add(sonstVsl);
            }
            return sonstVsl;
        }

        /// <summary>
        /// Builds or updates the SonstigeVersicherung for one contract. With the default
        /// detailsIndex of -1, only contract-level data is mapped. A non-negative index selects one
        /// entry from the accident or supplementary-health details list.
        /// </summary>
        private static SonstigeVersicherung MapVSLvertrag(Vertrag src, eZuordnung zuordnung, Func<string, SonstigeVersicherung> ensurePresent, int detailsIndex = -1)
        {
            SonstigeVersicherung ergebnis = null;

            eVersicherungssparte versSparte = src.GetVersicherungssparte();
            // Contracts whose line of insurance cannot be determined are written to the protocol
            // through both CreateProtokollEintrag overloads and produce null.
            if (versSparte == eVersicherungssparte.Undefiniert)
            {
                string comment = $"Versicherungsvertrag vom Typ {src.Vertragsart} " + $"(VSN: {src.Versicherungsscheinnummer}) wurde ignoriert.";
                CreateProtokollEintrag(comment);
                CreateProtokollEintrag("", comment);
                return null;
            }
            // Per-detail mapping exists only for accident and supplementary-health insurance. Any
            // other line that reaches here with an index is reported, then handled at contract
            // level below.
            if (detailsIndex >= 0)
            {
                switch (versSparte)
                {
                    case eVersicherungssparte.Unfallversicherung:
                        if (src.UnfallDetailsListe != null)
                        {
                            // The caller must pass an index that lies within the list.
                            var unfallDetails = src.UnfallDetailsListe[detailsIndex];
                            if (unfallDetails != null)
                            {
                                // The target is keyed by the detail's Id, not the contract's. If
                                // ensurePresent returns null, the fallback below retries with the
                                // contract Id.
                                ergebnis = ensurePresent(unfallDetails.Id);

                                if (ergebnis != null)
                                {
                                    ergebnis.SetDetails(unfallDetails.BeitragLautZahlweise, unfallDetails);
                                    ergebnis.SetSonstigeVersicherungPersonen(unfallDetails, false);
                                }
                            }
                        }
                        break;
                    case eVersicherungssparte.Krankenzusatzversicherung:
                        if (src.KrankenzusatzDetailsListe != null)
                        {
                            var details = src.KrankenzusatzDetailsListe[detailsIndex];
                            if (details != null)
                            {
                                ergebnis = ensurePresent(details.Id);

                                if (ergebnis != null)
                                {
                                    ergebnis.Einzahlung.Betrag = details.Tarifbeitrag;

                                    // Each benefit flag is true when the detail's type matches or
                                    // the explicit VSL flag is set.
                                    ergebnis.Leistungen.KV.AmbulanteLeistungen = details.EP == eKrankenzusatz.AmbulanterZusatzTarifE || details.VSLAmbulant;
                                    ergebnis.Leistungen.KV.StationaereLeistungen = details.EP == eKrankenzusatz.StationaererZusatzTarifE || details.VSLStationaer;
                                    ergebnis.Leistungen.KV.Zahnzusatzversicherung = details.EP == eKrankenzusatz.Zahnzusatz || details.VSLZahnzusatz;
                                    // Foreign travel health insurance is always set to false for
                                    // these contracts.
                                    ergebnis.Leistungen.KV.Auslandskrankenversicherung = false;

                                    StringBuilder comment = new StringBuilder();

                                    // The comment starts with the trimmed tariff name and may
                                    // receive a type suffix. For example, "  Komfort " with the
                                    // Pflegezusatz type gives "Komfort Pflegezusatz". With no
                                    // name, the result is " Pflegezusatz", including the leading
                                    // space.
                                    string tmp = details.Tarifbezeichnung?.Trim(); if (!string.IsNullOrEmpty(tmp))
                                        comment.Append(tmp);

                                    switch (details.EP)
                                    {
                                        case eKrankenzusatz.Unbekannt: break;
                                        case eKrankenzusatz.AmbulanterZusatzTarifE: break;
                                        case eKrankenzusatz.Krankentagegeld:
                                            ergebnis.Leistungen.KV.Krankengeld = details.Tagessatz;
                                            ergebnis.Leistungen.KV.KrankengeldAbTag = details.Karenzzeit;
                                            break;
                                        case eKrankenzusatz.StationaererZusatzTarifE: break;
                                        case eKrankenzusatz.Pflegezusatz:
                                            {
                                                comment.Append(" Pflegezusatz");
                                                // The same care-level amounts go into both the
                                                // ambulatory and the stationary care benefits, for
                                                // each of the five care levels.
                                                ergebnis.Leistungen.Pflege.AmbulantPflegedienst.BetragPG1 = ergebnis.Leistungen.Pflege.Stationaer.BetragPG1 = details.Pflegegrad;
                                                ergebnis.Leistungen.Pflege.AmbulantPflegedienst.BetragPG2 = ergebnis.Leistungen.Pflege.Stationaer.BetragPG2 = details.Pflegegrad2;
                                                ergebnis.Leistungen.Pflege.AmbulantPflegedienst.BetragPG3 = ergebnis.Leistungen.Pflege.Stationaer.BetragPG3 = details.Pflegegrad3;
                                                ergebnis.Leistungen.Pflege.AmbulantPflegedienst.BetragPG4 = ergebnis.Leistungen.Pflege.Stationaer.BetragPG4 = details.Pflegegrad4;
                                                ergebnis.Leistungen.Pflege.AmbulantPflegedienst.BetragPG5 = ergebnis.Leistungen.Pflege.Stationaer.BetragPG5 = details.Pflegegrad5;
                                            }
                                            break;
                                        case eKrankenzusatz.SonstigeZusatztarife:
                                            {
                                                comment.Append(" Sonstiger Zusatztarif");
                                            }
                                            break;
                                        case eKrankenzusatz.Zahnzusatz: break;
                                        case eKrankenzusatz.Allgemein: break;
                                        // An unlisted type is reported, but mapping continues
                                        // without any type-specific values.
                                        default: Debug_UnexpectedValue("details.EP", details.EP, null); break;
                                    }

                                    ergebnis.SetSonstigeVersicherungPersonen(details, false);
                                    ergebnis.SetBeschreibung(details, comment.ToString());
                                }
                            }
                        }
                        break;

                    default:
                        Debug_UnexpectedValue("versicherungssparte", versSparte, "detailsIndex >= 0");
                        break;
                }
            }

            // Contract-level fallback. It applies when no index was given, when the line of
            // insurance did not match, when the list or detail was null, or when ensurePresent
            // returned null for the detail Id. It uses the contract Id and the gross premium.
            if (ergebnis == null)
            {
                ergebnis = ensurePresent(src.Id);
                if (ergebnis != null)
                {
                    ergebnis.Einzahlung.Betrag = src.BruttoBeitrag;
                }
            }
            // Every non-null result gets the line of insurance and the assignment, whichever path
            // created it.
            if (ergebnis != null)
            {
                ergebnis.Versicherungssparte = versSparte;
                ergebnis.Zuordnung = zuordnung;
            }
            return ergebnis;
        }

        /// <summary>
        /// Converts the middleware payment frequency to the local one. Unlisted values fall back to
        /// Monat, which gives a factor of 1 in FrequenzForicht.
        /// </summary>
        private static eZahlungsweise Convert(this eZahlweise zw)
        {
            switch (zw)
            {
                case eZahlweise.einmalig: return eZahlungsweise.Einmal;
                case eZahlweise.monatlich: return eZahlungsweise.Monat;
                case eZahlweise.vierteljaehig: return eZahlungsweise.Quartal;
                case eZahlweise.halbjaerig: return eZahlungsweise.Halbjahr;
                case eZahlweise.einjaehrig: return eZahlungsweise.Jahr;
                case eZahlweise.zweijaehig: return eZahlungsweise.Zweijahr;
                case eZahlweise.dreijaehrlich: return eZahlungsweise.Dreijahr;

                default:
                    return eZahlungsweise.Monat;
            }
        }
        /// <summary>
        /// Converts the accident coverage. Pure occupational accidents and pure commuting accidents
        /// both become ArbeitsWegeunfall. Unbekannt, Sonstige, voluntary work and any unlisted
        /// value all become Deckung24Stunden.
        /// </summary>
        private static eUnfallAbdeckung Convert(MwUnfallAbdeckung abdeckung)
        {
            switch (abdeckung)
            {
                case MwUnfallAbdeckung.Deckung24Stunden: return eUnfallAbdeckung.Deckung24Stunden;
                case MwUnfallAbdeckung.BerufsunfallMitWegeunfall: return eUnfallAbdeckung.ArbeitsWegeunfall;
                case MwUnfallAbdeckung.Freizeitunfall: return eUnfallAbdeckung.Freizeitunfall;
                case MwUnfallAbdeckung.Unbekannt: break;

                case MwUnfallAbdeckung.NurBerufsunfall:
                case MwUnfallAbdeckung.NurWegeunfall:
                    return eUnfallAbdeckung.ArbeitsWegeunfall;

                case MwUnfallAbdeckung.EhrenamtlicheTaetigkeit: return eUnfallAbdeckung.Deckung24Stunden;
                case MwUnfallAbdeckung.Sonstige: return eUnfallAbdeckung.Deckung24Stunden;
            }

            return eUnfallAbdeckung.Deckung24Stunden;
        }
        /// <summary>
        /// Returns true for a string that parses as the boolean true, or as a non-zero integer such
        /// as "1" or "-3". It returns false for "0", "false", null and non-numeric text, because
        /// &amp;&amp; binds tighter than ||.
        /// </summary>
        private static bool Convert(string input) => bool.TryParse(input, out bool q) && q || int.TryParse(input, out int z) && z != 0;

        /// <summary>
        /// Null becomes an empty string; any other string is returned as is.
        /// </summary>
        private static string Sanitize(this string str) => str ?? "";

        public static string ToNonNullString(this object obj) => obj != null ? obj.ToString() : "";


        /// <summary>
        /// Gives the number of months per payment for a frequency. Einmal, Woche and unlisted
        /// values give 0, which turns the scaled pension amount in the general pension Map into 0.
        /// </summary>
        private static int FrequenzForicht(eZahlungsweise d)
        {
            switch (d)
            {
                case eZahlungsweise.Einmal: break;
                case eZahlungsweise.Woche: break;
                case eZahlungsweise.Monat: return 1;
                case eZahlungsweise.ZweiMonate: return 2;
                case eZahlungsweise.Quartal: return 3;
                case eZahlungsweise.Halbjahr: return 6;
                case eZahlungsweise.Jahr: return 12;
                case eZahlungsweise.Zweijahr: return 24;
                case eZahlungsweise.Dreijahr: return 36;
            }
            return 0;
        }

        /// <summary>
        /// Converts the master-data job group. beamtenStatus stays null except for the civil
        /// servant cases, which all become Beamter and carry their status in the out parameter.
        /// Kind maps to Keine, SelbstaendigerHandwerker maps to Selbstaendiger, and Sonstiges and
        /// unlisted values map to keineAngabe.
        /// </summary>
        public static eBerufsgruppe Convert(StammBerufsgruppe berufsgruppe, out eBeamtenStatus? beamtenStatus)
        {
            beamtenStatus = null;
            switch (berufsgruppe)
            {
                case StammBerufsgruppe.keineAngabe: return eBerufsgruppe.keineAngabe;
                case StammBerufsgruppe.Angestellter: return eBerufsgruppe.Angestellter;
                case StammBerufsgruppe.AngestellterOeffentlichenDienst: return eBerufsgruppe.AngestellterOeffentlichenDienst;
                case StammBerufsgruppe.Arbeiter: return eBerufsgruppe.Arbeiter;
                case StammBerufsgruppe.Arbeitnehmer_Kammerberuf: return eBerufsgruppe.Arbeitnehmer_Kammerberuf;
                case StammBerufsgruppe.Arbeitslos: return eBerufsgruppe.Arbeitslos;
                case StammBerufsgruppe.Aufsichtsrat: return eBerufsgruppe.Aufsichtsrat;
                case StammBerufsgruppe.Auszubildender: return eBerufsgruppe.Auszubildender;
                case StammBerufsgruppe.BeamterAufLebenszeit:
                    beamtenStatus = eBeamtenStatus.aufLebenszeit;
                    return eBerufsgruppe.Beamter;
                case StammBerufsgruppe.BeamterAufProbe:
                    beamtenStatus = eBeamtenStatus.aufProbe;
                    return eBerufsgruppe.Beamter;
                case StammBerufsgruppe.BeamterAufWiderruf:
                    beamtenStatus = eBeamtenStatus.aufWiderruf;
                    return eBerufsgruppe.Beamter;
                case StammBerufsgruppe.BeamterAufZeit:
                    beamtenStatus = eBeamtenStatus.aufZeit;
                    return eBerufsgruppe.Beamter;
                case StammBerufsgruppe.BeamterStatusUnbekannt:
                    beamtenStatus = eBeamtenStatus.keineAngabe;
                    return eBerufsgruppe.Beamter;
                case StammBerufsgruppe.Beirat: return eBerufsgruppe.Beirat;
                case StammBerufsgruppe.Berufssoldat: return eBerufsgruppe.Berufssoldat;
                case StammBerufsgruppe.BezieherEinerBUEM_Rente: return eBerufsgruppe.BezieherEinerBUEM_Rente;
                case StammBerufsgruppe.BezieherEinerDienstunfaehigkeitsrente: return eBerufsgruppe.BezieherEinerDienstunfaehigkeitsrente;
                case StammBerufsgruppe.BezieherEinerPflegerente: return eBerufsgruppe.BezieherEinerPflegerenten;
                case StammBerufsgruppe.BezieherEinerWeiterenDauerhaftenRente: return eBerufsgruppe.BezieherEinerWeiterenDauerhaftenRente;
                case StammBerufsgruppe.BezieherEinerWitwenWaisenrente: return eBerufsgruppe.BezieherEinerWitwenWaisenrente;
                case StammBerufsgruppe.Bundesfreiwilligendienst: return eBerufsgruppe.Bundesfreiwilligendienst;
                case StammBerufsgruppe.Freiberufler: return eBerufsgruppe.Freiberufler;
                case StammBerufsgruppe.Freiberufler_RVPflichtig: return eBerufsgruppe.Freiberufler_RVPflichtig;
                case StammBerufsgruppe.FremdGeschaeftsfuehrer: return eBerufsgruppe.Fremdgeschaeftsfuehrer;
                case StammBerufsgruppe.Gesellschafter: return eBerufsgruppe.Gesellschafter;
                case StammBerufsgruppe.Gesellschafter_mit_bAV: return eBerufsgruppe.Gesellschafter_mit_bAV;
                case StammBerufsgruppe.HausfrauHausmann: return eBerufsgruppe.HausfrauHausmann;
                case StammBerufsgruppe.Keine: return eBerufsgruppe.Keine;
                case StammBerufsgruppe.Kind: return eBerufsgruppe.Keine;
                case StammBerufsgruppe.Minijobber: return eBerufsgruppe.Minijobber;
                case StammBerufsgruppe.MinijobberRVpflichtig: return eBerufsgruppe.MinijobberRVpflichtig;
                case StammBerufsgruppe.Pensionaer: return eBerufsgruppe.Pensionaer;
                case StammBerufsgruppe.Privatier: return eBerufsgruppe.Privatier;
                case StammBerufsgruppe.Rentner: return eBerufsgruppe.Rentner;
                case StammBerufsgruppe.Richter: return eBerufsgruppe.Richter;
                case StammBerufsgruppe.Schueler: return eBerufsgruppe.Schueler;
                case StammBerufsgruppe.Selbstaendiger: return eBerufsgruppe.Selbstaendiger;
                case StammBerufsgruppe.Selbstaendiger_RVPflichtig: return eBerufsgruppe.Selbstaendiger_RVPflichtig;
                case StammBerufsgruppe.SelbstaendigerHandwerker: return eBerufsgruppe.Selbstaendiger;
                case StammBerufsgruppe.Soldat_auf_Zeit: return eBerufsgruppe.Soldat_auf_Zeit;
                case StammBerufsgruppe.Sonstiges: return eBerufsgruppe.keineAngabe;
                case StammBerufsgruppe.Staatsanwalt: return eBerufsgruppe.Staatsanwalt;
                case StammBerufsgruppe.Student: return eBerufsgruppe.Student;
                case StammBerufsgruppe.Vorstand: return eBerufsgruppe.Vorstand;
                default: return eBerufsgruppe.keineAngabe;
            }
        }

        /// <summary>
        /// Converts the contract marking. Only Fremdvertrag and selbstvermittelt carry over;
        /// keineAngabe and any unlisted value give keineAngabe.
        /// </summary>
        private static eVertragsKennzeichnung Convert(this MwVertragsKennzeichnung kennzeichnung)
        {
            switch (kennzeichnung)
            {
                case MwVertragsKennzeichnung.keineAngabe: break;
                case MwVertragsKennzeichnung.Fremdvertrag: return eVertragsKennzeichnung.Fremdvertrag;
                case MwVertragsKennzeichnung.selbstvermittelt: return eVertragsKennzeichnung.selbstvermittelt;
            }
            return eVertragsKennzeichnung.keineAngabe;
        }
    }
}
