/*
 * Maps middleware contract and master data onto planner objects: plain enum translations for
 * persons, health insurance kinds and salutations, and two update methods that fill an existing
 * Beteiligung or Vorsorge entry in place from a Vertrag. Both update methods return without change
 * when any argument is null, assert that the entry belongs to the given Fall, and throw when the
 * contract's Vertragsart cannot be booked as that entry type. They then copy the fields all kinds
 * share and, for Vorsorge, branch on the entry's already-set Vorsorgeart (asserted to equal
 * GetVorsorgeart of the contract) to copy the detail block that fits that kind. The mappers are
 * called from the Vorsorge update, for example to turn the death-benefit beneficiary into an
 * eZuordnung.
 */
using System;
using System.ServiceModel.Channels;
using Finanzplaner.Rechner;
using Finanzplaner.Ressourcen;
using MiddlewareModel.Vertragsdaten;
using MiddlewareModel.Vertragsdaten.VertragsDetails;

namespace Finanzplaner.Schnittstellen.Middleware {
    public static partial class MiddlewareHelper {
        /// <summary>
        /// Translates case by case by equal name; ePerson.Sonstige and any value not listed fall
        /// through to eZuordnung.Sonstige, so this mapping never throws and an out-of-range value
        /// still yields a usable assignment.
        /// </summary>
        private static eZuordnung _MapPerson2Zuordnung(MiddlewareModel.Vertragsdaten.VertragsDetails.ePerson person) {
            switch (person) {
            case ePerson.keine:
                return eZuordnung.keine;
            case ePerson.Kunde:
                return eZuordnung.Kunde;
            case ePerson.Partner:
                return eZuordnung.Partner;
            case ePerson.Kind1:
                return eZuordnung.Kind1;
            case ePerson.Kind2:
                return eZuordnung.Kind2;
            case ePerson.Kind3:
                return eZuordnung.Kind3;
            case ePerson.Kind4:
                return eZuordnung.Kind4;
            case ePerson.Kind5:
                return eZuordnung.Kind5;
            case ePerson.Kind6:
                return eZuordnung.Kind6;
            case ePerson.Kind7:
                return eZuordnung.Kind7;
            case ePerson.Kind8:
                return eZuordnung.Kind8;
            case ePerson.Kind9:
                return eZuordnung.Kind9;
            case ePerson.Kind10:
                return eZuordnung.Kind10;
            case ePerson.Kind11:
                return eZuordnung.Kind11;
            case ePerson.Kind12:
                return eZuordnung.Kind12;
            case ePerson.Kind13:
                return eZuordnung.Kind13;
            case ePerson.Kind14:
                return eZuordnung.Kind14;
            case ePerson.Kind15:
                return eZuordnung.Kind15;
            // Sonstige shares the default branch, so a new ePerson member added later would also
            // land here silently.
            case ePerson.Sonstige:
            default:
                return eZuordnung.Sonstige;
            }
        }

        /// <summary>
        /// Both AuslaendischeGKV and unknown values collapse to keineAngabe, so this mapping never
        /// throws.
        /// </summary>
        private static eKrankenversicherung _MapToKrankenversicherungsart(MiddlewareModel.Vertragsdaten.VertragsDetails.eArtDerKrankenversicherung kvArt) {
            switch (kvArt) {
            case eArtDerKrankenversicherung.Unbekannt:
                return eKrankenversicherung.keineAngabe;
            case eArtDerKrankenversicherung.GKVPflichtversichert:
                return eKrankenversicherung.Pflicht;
            case eArtDerKrankenversicherung.GKVFamilienversichert:
                return eKrankenversicherung.FamilienMitversicherung;
            case eArtDerKrankenversicherung.GKVFreiwilligVersichert:
                return eKrankenversicherung.Freiwillig;
            case eArtDerKrankenversicherung.PKV:
                return eKrankenversicherung.Privat;
            case eArtDerKrankenversicherung.Heilfuersorge:
                return eKrankenversicherung.freie_Heilfuersorge;
            case eArtDerKrankenversicherung.AuslaendischeGKV:
                return eKrankenversicherung.keineAngabe;
            default:
                return eKrankenversicherung.keineAngabe;
            }
        }
        
        /// <summary>
        /// Unlike the other two mappers this one has no fallback: any value other than Herr, Frau
        /// or Diverse throws ArgumentOutOfRangeException carrying the offending value. Diverse is
        /// mapped to the differently spelled Divers.
        /// </summary>
        private static eAnrede _Anrede2Anrede(MiddlewareModel.Stammdaten.eAnrede anrede) {
            switch (anrede) {
            case MiddlewareModel.Stammdaten.eAnrede.Herr:
                return eAnrede.Herr;
            case MiddlewareModel.Stammdaten.eAnrede.Frau:
                return eAnrede.Frau;
            case MiddlewareModel.Stammdaten.eAnrede.Diverse:
                return eAnrede.Divers;
            default:
                throw new ArgumentOutOfRangeException(nameof(anrede), anrede, "Unerwarteter Wert für Enum 'MiddlewareModel.Stammdaten.eAnrede'.");
            }
        }

        /// <summary>
        /// Copies company, policy number and, when present, the capital investment details of a
        /// contract onto an existing Beteiligung; the Beteiligungsart itself is not written here
        /// and must already match the contract.
        /// </summary>
        private static void _UpdateBeteiligung(
                Rechner.Beteiligung zahl,
                Kundenverwaltung.Fall fall,
                Vertrag vertrag
                ) {
            // Null for any argument is treated as nothing to do, not as an error.
            if ((null == zahl) || (null == fall) || (null == vertrag)) return;
            Debug_Assert(ReferenceEquals(zahl.Fall, fall));
            // A contract whose Vertragsart is not a Beteiligung entry type aborts the update with
            // a plain Exception naming that Vertragsart, before any field has been changed.
            if (!IsEntryType(eEntryType.Beteiligung, vertrag.Vertragsart)) {
                throw new Exception($"{vertrag.Vertragsart} not mappable to Beteiligung");
            }
            Debug_Assert(zahl.Beteiligungsart == GetBeteiligungsart(vertrag) && zahl.Beteiligungsart != eBeteiligungsart.keineAngabe);
            zahl.Gesellschaft = vertrag.Gesellschaft;
            zahl.Vertragsnummer = vertrag.Versicherungsscheinnummer;
            var details = vertrag.KapitalanlagenDetails;
            // Without KapitalanlagenDetails only Gesellschaft and Vertragsnummer change;
            // Beitraege, Wert and WertDatum keep whatever the entry held before.
            if (null != details) {
                // Beitraege is replaced by a fresh Zahlungsstrom built from the details, so any
                // other settings on the previous payment stream are dropped rather than merged.
                zahl.Beitraege = new Zahlungsstrom {
                    Betrag = details.BruttoBeitrag,
                    BeginnZeitpunkt = details.Vertragsbeginn,
                    EndZeitpunkt = details.Vertragsende,
                    Rendite = details.Rendite,
                    Zahlungsweise = Convert(details.Zahlweise)
                };
                zahl.Wert = details.Wert;
                zahl.WertDatum = details.WertDatum;
            }
        }

        /// <summary>
        /// Fills an existing Vorsorge entry from a contract: shared payment-in data first, then
        /// kind-specific details chosen by vorsorge.Vorsorgeart, and finally the description from
        /// the contract and vertragsliste.
        /// </summary>
        private static void _UpdateVorsorge(
                Finanzplaner.Vorsorge vorsorge,
                Kundenverwaltung.Fall fall,
                Vertrag vertrag,
                string vertragsliste
                ) {
            if ((null == vorsorge) || (null == fall) || (null == vertrag)) return;
            Debug_Assert(ReferenceEquals(vorsorge.Fall, fall));

            // Only Zuordnung Kunde selects the customer; every other value, including children and
            // keine, takes fall.Partner. Its Geburtsdatum is what later payout-start and
            // disability calculations use.
            var erwachsener = eZuordnung.Kunde == vorsorge.Zuordnung ? fall.Kunde : fall.Partner;
            // Both Vorsorge and Geldanlage entry types are accepted, because the savings and
            // investment kinds in the switch below are stored as Vorsorge entries too.
            if (!IsEntryType(eEntryType.Vorsorge, vertrag.Vertragsart) && !IsEntryType(eEntryType.Geldanlage, vertrag.Vertragsart)) {
                throw new Exception($"{vertrag.Vertragsart} not mappable to Vorsorge");
            }
            Debug_Assert(vorsorge.Vorsorgeart == GetVorsorgeart(vertrag) && vorsorge.Vorsorgeart != eVorsorgeart.undefiniert && vorsorge.Vorsorgeart != eVorsorgeart.Undefiniert);

            // These shared payment-in fields are written before the switch, so kind-specific calls
            // such as Map below run on an entry that already carries the contract's dates, premium
            // and payment mode.
            vorsorge.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = vertrag.Vertragsbeginn;
            vorsorge.ZahlungsstromEinzahlungsphase.EndZeitpunkt = vertrag.Vertragsende;
            vorsorge.ZahlungsstromEinzahlungsphase.Betrag = vertrag.BruttoBeitrag;
            vorsorge.ZahlungsstromEinzahlungsphase.Zahlungsweise = Convert(vertrag.Zahlweise);
            vorsorge.Gesellschaft = vertrag.Gesellschaft;
            vorsorge.Vertragsnummer = vertrag.Versicherungsscheinnummer;
            vorsorge.Kennzeichnung = Convert(vertrag.Bestandskennzeichnung);

            // The switch uses the entry's own kind rather than recomputing it from the contract;
            // the assertion above is what ties the two together.
            switch (vorsorge.Vorsorgeart) {
            case eVorsorgeart.BasisRente:
                // Basic pension data is only mapped when the contract carries BasisrenteDetails;
                // otherwise the entry keeps just the shared fields.
                if (null != vertrag.BasisrenteDetails) {
                    vorsorge.Map(vertrag, vertrag.BasisrenteDetails, erwachsener.Geburtsdatum);
                }
                break;
            case eVorsorgeart.PrivateRentenversicherung:
            case eVorsorgeart.PrivateRentenversicherungKW:
            case eVorsorgeart.PrivateRentenversicherungFondsgebunden:
            case eVorsorgeart.PrivateRentenversicherungFondsgebundenKW:
                if (null != vertrag.RentenDetails) {
                    var renten = vertrag.RentenDetails;
                    vorsorge.ZahlungsstromEinzahlungsphase.Betrag = vertrag.BruttoBeitrag;
                    vorsorge.ZahlungsstromEinzahlungsphase.Dynamik = renten.Dynamik;
                    // The periodic rent from GetRente is multiplied by the factor
                    // FrequenzForicht returns for the mapped payout frequency, so Betrag is no
                    // longer a per-payment amount.
                    vorsorge.ZahlungsstromAuszahlungsphase.Betrag = renten.GetRente(e => { vorsorge.NachtraegeUeberschuesseBerechnet = false; }) * FrequenzForicht(Convert(renten.Rentenzahlweise));
                    // A positive death benefit is written to both the guaranteed and the surplus
                    // amount and switches TodesfallLeistungen on; zero or negative leaves those
                    // fields and the flag as they were.
                    if (renten.VSLTodesfallLeistung > 0d) {
                        vorsorge.LeistungenTodesfall.TodesfallleistungGarantiert =
                            vorsorge.LeistungenTodesfall.TodesfallleistungUeberschuss = renten.VSLTodesfallLeistung;
                        vorsorge.TodesfallLeistungen = true;
                    }
                    // The surrender value is dated to the contract start, and the guaranteed
                    // capital for premium exemption is only taken when a surrender value exists
                    // and is itself positive.
                    if (renten.VSLRueckkaufswert > 0d) {
                        vorsorge.Rueckkaufswert = renten.VSLRueckkaufswert;
                        vorsorge.RueckkaufswertDatum = vertrag.Vertragsbeginn;
                        if (renten.VSLGarantierteKapitalleistung > 0d) {
                            vorsorge.GarantiekapitalBeitragsfreistellung = renten.VSLGarantierteKapitalleistung;
                        }
                    }
                    // The extra payments list is emptied and then given exactly one one-off
                    // payment, so repeated updates do not pile up entries; the payment is added
                    // even when the guaranteed capital is zero.
                    if (vorsorge.ZahlungsstromAuszahlungsphase.WeitereZahlungen.Count > 0) {
                        vorsorge.ZahlungsstromAuszahlungsphase.WeitereZahlungen.Clear();
                    }
                    vorsorge.ZahlungsstromAuszahlungsphase.WeitereZahlungen.Add(
                        new ZahlungsstromDetail {
                            Zahlungsweise = eZahlungsweise.Einmal,
                            Betrag = renten.VSLGarantierteKapitalleistung
                        }
                    );
                    // Payout start prefers an explicit BeginnAbrufphase; failing that, birth date
                    // plus Endalter is used, e.g. Endalter 67 gives the adult's 67th birthday.
                    // With neither, the previous BeginnZeitpunkt stays.
                    if (renten.BeginnAbrufphase != default(DateTime)) {
                        vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = renten.BeginnAbrufphase;
                    } else if (erwachsener.Geburtsdatum != default(DateTime)) {
                        if (renten.Endalter > 0) {
                            vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = erwachsener.Geburtsdatum.AddYears(renten.Endalter);
                        }
                    }
                    // Occupational-incapacity (EU) details win over professional-disability (BU)
                    // details, each only with a positive Zahlbeitrag; without either, the BUZ
                    // rider from the pension details is applied through SetDetails instead.
                    if (null != vertrag.ErwerbsunfaehigkeitsDetails && vertrag.ErwerbsunfaehigkeitsDetails.Zahlbeitrag > 0d) {
                        vorsorge.EUBULeistungen = true;
                        vorsorge.LeistungenEUBU.SetDetails(vertrag.ErwerbsunfaehigkeitsDetails, erwachsener.Geburtsdatum);
                        vorsorge.BeitragBU = vertrag.ErwerbsunfaehigkeitsDetails.Zahlbeitrag;
                    } else if (null != vertrag.BerufsunfaehigkeitsDetails && vertrag.BerufsunfaehigkeitsDetails.Zahlbeitrag > 0d) {
                        vorsorge.EUBULeistungen = true;
                        vorsorge.LeistungenEUBU.SetDetails(vertrag.BerufsunfaehigkeitsDetails, erwachsener.Geburtsdatum);
                        vorsorge.BeitragBU = vertrag.BerufsunfaehigkeitsDetails.Zahlbeitrag;
                    } else {
                        vorsorge.SetDetails(renten.BUZ, erwachsener.Geburtsdatum, null);
                    }
                    // Beneficiary and inheritable share come from the pension details; an unknown
                    // beneficiary value maps to Sonstige rather than failing.
                    vorsorge.LeistungenTodesfall.Bezugsberechtigter = _MapPerson2Zuordnung(renten.BezugsberechtigterTodesfall);
                    vorsorge.VererbbarerAnteil = renten.BezugsrechtsanteilImTodesfall;
                    vorsorge.SetVorsorgePersonen(renten, false);
                    vorsorge.SetBeschreibung(renten, renten.Tarifbezeichnung);
                }
                break;
            case eVorsorgeart.DirektversicherungNach363:
            case eVorsorgeart.DirektversicherungNach40B_AN_PSt:
            case eVorsorgeart.DirektversicherungNach40B_AG_PSt:
            case eVorsorgeart.Pensionszusage:
            case eVorsorgeart.Direktzusage:
            case eVorsorgeart.Pensionsfonds:
            case eVorsorgeart.Pensionskasse:
            case eVorsorgeart.UKasse:
                // All occupational pension kinds in this group go through the same Map overload
                // with true; the company Riester pension below uses the same overload with false.
                vorsorge.Map(vertrag, erwachsener.Geburtsdatum, true);
                break;
            case eVorsorgeart.RiesterRenteBetrieblich:
                vorsorge.Map(vertrag, erwachsener.Geburtsdatum, false);
                break;
            case eVorsorgeart.RiesterRentePrivat:
                // Private Riester data is only mapped when RiesterrenteDetails exist; the Map call
                // runs first, and the payout start and one-off payment below are set after it.
                if (null != vertrag.RiesterrenteDetails) {
                    var rieren = vertrag.RiesterrenteDetails;
                    vorsorge.Map(vertrag, rieren, erwachsener.Geburtsdatum);
                    // _fälligkeit stays default unless a payout start is determined here, which
                    // decides whether the one-off payment gets a start date.
                    DateTime _fälligkeit = default(DateTime);
                    if (rieren.BeginnAbrufphase != default(DateTime)) {
                        vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = _fälligkeit = rieren.BeginnAbrufphase;
                    } else if ((erwachsener.Geburtsdatum != default(DateTime)) && (rieren.Endalter > 0)) {
                        vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = _fälligkeit = erwachsener.Geburtsdatum.AddYears(rieren.Endalter);
                    }
                    // The additional payment at the start (ZuzahlungZuBeginn) becomes a single
                    // one-off payment, timed to the payout start when one was found.
                    var einmalzahl = new ZahlungsstromDetail {
                        Betrag = rieren.ZuzahlungZuBeginn,
                        Zahlungsweise = eZahlungsweise.Einmal
                    };
                    if (_fälligkeit != default(DateTime)) {
                        einmalzahl.BeginnZeitpunkt = _fälligkeit;
                    }
                    // As in the pension branch, the list is reset so it ends with exactly this one
                    // payment.
                    if (vorsorge.ZahlungsstromAuszahlungsphase.WeitereZahlungen.Count > 0) {
                        vorsorge.ZahlungsstromAuszahlungsphase.WeitereZahlungen.Clear();
                    }
                    vorsorge.ZahlungsstromAuszahlungsphase.WeitereZahlungen.Add(einmalzahl);
                }
                break;
            case eVorsorgeart.LebensversicherungKapitalgebunden:
            case eVorsorgeart.LebensversicherungFondsgebunden:
                // Endowment insurance pays out as a lump sum; the payout amount is only
                // overwritten when the guaranteed maturity sum is non-zero, so a zero keeps the
                // previous amount.
                if (null != vertrag.KapitallebensDetails) {
                    var le = vertrag.KapitallebensDetails;
                    vorsorge.ZahlungsstromAuszahlungsphase.Zahlungsweise = eZahlungsweise.Einmal;
                    if (le.VSLGarantierteErlebensfallsumme != 0d) {
                        vorsorge.ZahlungsstromAuszahlungsphase.Betrag = le.VSLGarantierteErlebensfallsumme;
                    }
                    // The order here is reversed from the pension branch: birth date plus Endalter
                    // wins, and BeginnAbrufphase is used only when that cannot be computed.
                    if (erwachsener.Geburtsdatum != default(DateTime) && le.Endalter > 0) {
                        vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = erwachsener.Geburtsdatum.AddYears(le.Endalter);
                    } else if (le.BeginnAbrufphase != default(DateTime)) {
                        vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = le.BeginnAbrufphase;
                    }
                    // EndZeitpunkt is always taken from VersicherungsdauerBis, even when that is
                    // the default DateTime.
                    vorsorge.ZahlungsstromAuszahlungsphase.EndZeitpunkt = le.VersicherungsdauerBis;
                    vorsorge.ZahlungsstromEinzahlungsphase.Dynamik = le.Dynamik;
                    // A positive guaranteed death sum is copied to both guaranteed and surplus
                    // benefit and enables death benefits; otherwise both stay untouched.
                    if (le.VSLGarantierteTodesfallsumme > 0d) {
                        vorsorge.LeistungenTodesfall.TodesfallleistungGarantiert = le.VSLGarantierteTodesfallsumme;
                        vorsorge.LeistungenTodesfall.TodesfallleistungUeberschuss = le.VSLGarantierteTodesfallsumme;
                        vorsorge.TodesfallLeistungen = true;
                    }
                    // Same EU-before-BU precedence as for pension insurance, falling back to the
                    // BUZ rider of the endowment details.
                    if (null != vertrag.ErwerbsunfaehigkeitsDetails && vertrag.ErwerbsunfaehigkeitsDetails.Zahlbeitrag > 0d) {
                        vorsorge.EUBULeistungen = true;
                        vorsorge.LeistungenEUBU.SetDetails(vertrag.ErwerbsunfaehigkeitsDetails, erwachsener.Geburtsdatum);
                        vorsorge.BeitragBU = vertrag.ErwerbsunfaehigkeitsDetails.Zahlbeitrag;
                    } else if (null != vertrag.BerufsunfaehigkeitsDetails && vertrag.BerufsunfaehigkeitsDetails.Zahlbeitrag > 0d) {
                        vorsorge.EUBULeistungen = true;
                        vorsorge.LeistungenEUBU.SetDetails(vertrag.BerufsunfaehigkeitsDetails, erwachsener.Geburtsdatum);
                        vorsorge.BeitragBU = vertrag.BerufsunfaehigkeitsDetails.Zahlbeitrag;
                    } else {
                        vorsorge.SetDetails(le.BUZ, erwachsener.Geburtsdatum, null);
                    }
                    vorsorge.LeistungenTodesfall.Bezugsberechtigter = _MapPerson2Zuordnung(le.BezugsberechtigterTodesfall);
                    vorsorge.VererbbarerAnteil = le.BezugsrechtsanteilImTodesfall;
                    // Surrender value handling matches the pension branch, but the
                    // premium-exemption capital comes from VSLGarantieKapital.
                    if (le.VSLRueckkaufswert > 0d) {
                        vorsorge.Rueckkaufswert = le.VSLRueckkaufswert;
                        vorsorge.RueckkaufswertDatum = vertrag.Vertragsbeginn;
                        if (le.VSLGarantieKapital > 0d) {
                            vorsorge.GarantiekapitalBeitragsfreistellung = le.VSLGarantieKapital;
                        }
                    }
                    vorsorge.SetVorsorgePersonen(le, false);
                    vorsorge.SetBeschreibung(le, le.Tarifbezeichnung);
                }
                break;
            // These legacy kinds are reported through Debug_Fail and receive no kind-specific
            // data; only the shared fields and description are written.
            case eVorsorgeart.ImmobilieImmobilienbeteiligung:
            case eVorsorgeart.Immobilienbeteiligung:
            case eVorsorgeart.PrivateEquity:
            case eVorsorgeart.Schiffsbeteiligung:
            case eVorsorgeart.Unternehmensbeteiligung:
            case eVorsorgeart.SonstigeBeteiligung:
                Debug_Fail("Diese Vorsorgearten sollten eigentlich nicht mehr verwendet werden (weil durch entsprechende Beteiligungsarten ersetzt).");
                break;
            // All savings and investment kinds share one path: yield, value and value date from
            // KapitalanlagenDetails, applied only when those details exist.
            case eVorsorgeart.Rentenfonds:
            case eVorsorgeart.Aktienfonds:
            case eVorsorgeart.Aktien:
            case eVorsorgeart.Edelmetallfonds:
            case eVorsorgeart.Festgeld:
            case eVorsorgeart.Girokonto:
            case eVorsorgeart.Geldmarktfonds:
            case eVorsorgeart.ImmobilienfondsGeschlossen:
            case eVorsorgeart.ImmobilienfondsOffen:
            case eVorsorgeart.Mischfonds:
            case eVorsorgeart.PhysischeEdelmetalle:
            case eVorsorgeart.Rohstofffonds:
            case eVorsorgeart.Rohstoffzertifikat:
            case eVorsorgeart.Sichteinlagen:
            case eVorsorgeart.StaatsLaenderanleihe:
            case eVorsorgeart.Stiftung:
            case eVorsorgeart.Termingeld:
            case eVorsorgeart.Unternehmensanleihe:
            case eVorsorgeart.Vermoegensverwaltung:
            case eVorsorgeart.Wertpapierdepot:
            case eVorsorgeart.ZertifikatAufAktienOderAktienindizes:
            case eVorsorgeart.InvestmentAuszahlplan:
            case eVorsorgeart.Sparplan:
            case eVorsorgeart.Fondssparplan:
            case eVorsorgeart.Sparbuch:
            case eVorsorgeart.Tagesgeld:
            case eVorsorgeart.SonstigeGeldanlage:
                if (null != vertrag.KapitalanlagenDetails) {
                    _UpdateCommonKapitalanlage();
                }
                break;
            // Building-savings details take precedence; only when they are missing does the
            // generic investment mapping run, so a contract with both uses only BausparDetails.
            case eVorsorgeart.Bausparvertrag:
                if (null != vertrag.BausparDetails) {
                    var bs = vertrag.BausparDetails;
                    vorsorge.ZahlungsstromEinzahlungsphase.Rendite = bs.Guthabenzins;
                    vorsorge.Bausparvertrag.Bausparsumme = bs.VSLBausparsumme;
                    vorsorge.SetBeschreibung(bs, null);
                } else if (null != vertrag.KapitalanlagenDetails) {
                    _UpdateCommonKapitalanlage();
                }
                break;
            // ignore:
            case eVorsorgeart.Undefiniert:
            case eVorsorgeart.Beamtenpension:
            case eVorsorgeart.BerufsstaendigeVersorgung:
            case eVorsorgeart.BerufsstaendigeVersorgung_alt:
            case eVorsorgeart.GesetzlicheAltersrente:
            case eVorsorgeart.GesetzlicheAltersrente_alt:
            case eVorsorgeart.GesetzlicheAltersrenteFreiwilligerBeitrag:
            case eVorsorgeart.LandwirtschaftlicheAlterskasse:
            case eVorsorgeart.Knappschaft:
            case eVorsorgeart.Kuenstlersozialkasse:
            case eVorsorgeart.Seekasse:
            case eVorsorgeart.FirmenrenteAbeitgeberfinanziert:
            case eVorsorgeart.ZusatzversorgungOeffentlicherDienst:
            case eVorsorgeart.ZusatzversorgungOeffentlicherDienstNachgelagerteBesteuerung:
            case eVorsorgeart.Abfindung:
            case eVorsorgeart.Erbschaft:
            case eVorsorgeart.Immobilie:
            case eVorsorgeart.Sonstige:
            case eVorsorgeart.Miet_und_Pachteinkuenfte:
            case eVorsorgeart.undefiniert:
            case eVorsorgeart.KFZ:
            case eVorsorgeart.Kunst:
            case eVorsorgeart.Schmuck:
            case eVorsorgeart.Sonstiges:
            case eVorsorgeart.Wasserfahrzeug:
            case eVorsorgeart.Luftfahrzeug:
            case eVorsorgeart.Pferd:
            case eVorsorgeart.Hund:
            case eVorsorgeart.SonstigesLandfahrzeug:
            case eVorsorgeart.Sammlungen:
                // The listed kinds carry no contract detail mapping and keep only the shared
                // fields and description.
                break;
            // An unknown kind is reported via Debug_UnexpectedValue and the update continues, so
            // the shared fields and description are still written.
            default:
                Debug_UnexpectedValue("vorsorge.Vorsorgeart", vorsorge.Vorsorgeart);
                break;
            }
            // Runs for every kind, after any SetBeschreibung call made inside the switch.
            vorsorge.SetBeschreibung(vertrag.Beschreibung, vertragsliste);

            // Übernimmt Rendite und Wert (zum Wertdatum) einer Geldanlage aus den
            // Kapitalanlagedetails des Vertrags.
            void _UpdateCommonKapitalanlage()
            {
                // Captures vertrag and vorsorge from the enclosing method and does not check
                // details for null itself; every call site above checks KapitalanlagenDetails
                // first. The value is stored as Rueckkaufswert with its own date.
                var details = vertrag.KapitalanlagenDetails;
                vorsorge.ZahlungsstromEinzahlungsphase.Rendite = details.Rendite;
                vorsorge.Rueckkaufswert = details.Wert;
                vorsorge.RueckkaufswertDatum = details.WertDatum;
            }
        }
    }
}
