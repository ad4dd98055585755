/*
 * Copies the data of one middleware contract (Vertrag) into a planner SonstigeVersicherung that
 * belongs to a Fall. UpdateSonstigeVersicherungByVertrag first gets an insurance object from
 * MapVSLvertrag, using the factory delegate it is given, and passes it on to
 * UpdateSonstigeVersicherung only when that result is not null. UpdateSonstigeVersicherung returns
 * at once unless the contract's Vertragsart counts as an insurance. Otherwise it fills the payment
 * and identification fields common to all lines, then branches on sv.Versicherungssparte to read
 * the details object that matches that line. The KFZ branch also writes to the Fall itself, adding
 * or reusing a vehicle asset and linking it as the insured risk. Each branch ends at the same
 * step, which applies the contract's description together with the one passed in by the caller.
 */
using System;
using System.Linq;
using System.Windows;
using System.Diagnostics;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.SharedEnums;
using MiddlewareModel.Stammdaten;
using Newtonsoft.Json;
using MiddlewareModel.Vertragsdaten;
using MiddlewareModel.Vertragsdaten.VertragsDetails;

namespace Finanzplaner.Schnittstellen.Middleware
{
    public static partial class MiddlewareHelper
    {
        /// <summary>
        /// Fills sv from vertrag. sv must belong to fall, and vertrag is dereferenced without a
        /// null check. When a branch finds its details object missing, it leaves that line's fields
        /// as they were but still reaches the description step at the end. The beschreibung
        /// parameter is used only in that last step.
        /// </summary>
        private static void UpdateSonstigeVersicherung(SonstigeVersicherung sv, Fall fall, Vertrag vertrag, string beschreibung)
        {
            // The Fall passed in must be the insurance's own Fall. The KFZ branch adds assets to
            // this fall, and the policyholder below is taken from it.
            Debug_Assert(sv.Fall == fall);
            // Any Zuordnung other than Kunde selects fall.Partner. Only the two EUBU branches read
            // this value, and they use only its Geburtsdatum.
            Erwachsener versicherungsnehmer = (sv.Zuordnung == eZuordnung.Kunde) ? fall.Kunde : fall.Partner;

            // Only contracts whose Vertragsart is taken over as an insurance get past this point.
            // Every other contract returns with sv untouched, including the payment fields and the
            // description step at the end. The check reads the contract's Vertragsart, while the
            // switch below reads sv.Versicherungssparte.
            if (!IsEntryType(eEntryType.Versicherung, vertrag.Vertragsart))
                return;

            // The contract period and payment mode are set before the switch, so they are written
            // even when the details for the line are missing. The RisikoLebensversicherung branch
            // later replaces EndZeitpunkt.
            sv.Einzahlung.BeginnZeitpunkt = vertrag.Vertragsbeginn;
            sv.Einzahlung.EndZeitpunkt = vertrag.Vertragsende;
            // Convert here is one of this class's own conversion methods, not the System.Convert
            // class, which cannot be called directly. The same holds for Bestandskennzeichnung two
            // lines down.
            sv.Einzahlung.Zahlungsweise = Convert(vertrag.Zahlweise);
            sv.Gesellschaft = vertrag.Gesellschaft;
            sv.Vertragsnummer = vertrag.Versicherungsscheinnummer;
            sv.Kennzeichnung = Convert(vertrag.Bestandskennzeichnung);

            // The switch branches on the Sparte already stored on sv and not on the contract. Most
            // cases begin with a null check on the details property they need and leave the switch
            // when it is null.
            switch (sv.Versicherungssparte)
            {
                case eVersicherungssparte.PrivatHaftpflicht:
                {
                    // Inside the braces, break leaves the whole switch and not just the block, so
                    // missing details go straight to the final SetBeschreibung.
                    if(vertrag.PrivathaftpflichtDetails == null)
                        break;
                    PrivathaftpflichtDetails haftpflichtDetails = vertrag.PrivathaftpflichtDetails;
                    sv.Leistungen.Haftpflicht.SetDeckungssummen(haftpflichtDetails);
                    // HausUndGrund is true only when the same contract also carries separate
                    // HausGrundstueckshaftpflichtDetails. It is not read from the private
                    // liability details.
                    sv.Leistungen.Haftpflicht.HausUndGrund = (vertrag.HausGrundstueckshaftpflichtDetails != null);
                    sv.Leistungen.Haftpflicht.Selbstbehalt = haftpflichtDetails.Selbstbeteiligung;
                    // This is the only call here that passes the details' own
                    // VRWLebenspartnerIstVersichertePerson as the second argument. Every other
                    // branch passes false.
                    sv.SetSonstigeVersicherungPersonen(haftpflichtDetails, haftpflichtDetails.VRWLebenspartnerIstVersichertePerson);
                    sv.SetBeschreibung(haftpflichtDetails, null);
                }
                    break;
                case eVersicherungssparte.TierhalterHaftpflicht:
                    // The three kinds of animal liability are checked in a fixed order: dog, then
                    // horse, then generic animal owner. Only the first details object that is
                    // present is used. For example, a contract holding both dog and horse details
                    // is taken as dog liability only.
                    if (vertrag.HundehaftpflichtDetails != null)
                    {
                        HundehaftpflichtDetails hundehaftpflicht = vertrag.HundehaftpflichtDetails;
                        sv.Leistungen.Haftpflicht.SetDeckungssummen(hundehaftpflicht);
                        sv.Leistungen.Haftpflicht.Selbstbehalt = hundehaftpflicht.Selbstbeteiligung;
                        sv.SetBeschreibung(hundehaftpflicht, null);
                    }
                    else if (vertrag.PferdehaftpflichtDetails != null)
                    {
                        PferdehaftpflichtDetails pferdehaftpflicht = vertrag.PferdehaftpflichtDetails;
                        sv.Leistungen.Haftpflicht.SetDeckungssummen(pferdehaftpflicht);
                        sv.Leistungen.Haftpflicht.Selbstbehalt = pferdehaftpflicht.Selbstbeteiligung;
                        sv.SetBeschreibung(pferdehaftpflicht, null);
                    }
                    else if (vertrag.TierhalterhaftpflichtDetails != null)
                    {
                        TierhalterhaftpflichtDetails tierhalterDetails = vertrag.TierhalterhaftpflichtDetails;
                        sv.Leistungen.Haftpflicht.SetDeckungssummen(tierhalterDetails);
                        sv.Leistungen.Haftpflicht.Selbstbehalt = tierhalterDetails.Selbstbeteiligung;
                        sv.SetBeschreibung(tierhalterDetails, null);
                    }
                    break;
                case eVersicherungssparte.JagdHaftpflicht:
                {
                    // Hunting liability takes no Selbstbehalt. It marks the customer as insured
                    // directly instead of calling SetSonstigeVersicherungPersonen.
                    if(vertrag.JagdhaftpflichtDetails == null)
                        break;
                    var jagdhaftpflichtDetails = vertrag.JagdhaftpflichtDetails;
                    sv.Leistungen.Haftpflicht.SetDeckungssummen(jagdhaftpflichtDetails);
                    sv.Leistungen.VersichertePersonen.Kunde = true;
                    sv.SetBeschreibung(jagdhaftpflichtDetails, null);
                }
                    break;
                case eVersicherungssparte.GewaesserschadenHaftplficht:
                {
                    if(vertrag.GewaesserschadenhaftpflichtDetails == null)
                        break;
                    GewaesserschadenhaftpflichtDetails gseDetails = vertrag.GewaesserschadenhaftpflichtDetails;
                    // For water-damage liability only the coverage sums and the description are
                    // taken over. Insured persons and Selbstbehalt stay as they were.
                    sv.Leistungen.Haftpflicht.SetDeckungssummen(gseDetails);
                    sv.SetBeschreibung(gseDetails, null);
                    break;
                }
                case eVersicherungssparte.HausGrundHP:
                {
                    if(vertrag.HausGrundstueckshaftpflichtDetails == null)
                        break;
                    HausGrundstueckshaftpflichtDetails hausGrundDetails = vertrag.HausGrundstueckshaftpflichtDetails;
                    sv.Leistungen.Haftpflicht.SetDeckungssummen(hausGrundDetails);
                    // House-and-land liability always marks the customer as insured, whichever
                    // person sv.Zuordnung names.
                    sv.Leistungen.VersichertePersonen.Kunde = true;
                    sv.Leistungen.Haftpflicht.Selbstbehalt = hausGrundDetails.Selbstbeteiligung;
                    sv.SetBeschreibung(hausGrundDetails, null);
                    break;
                }
                case eVersicherungssparte.BerufHP:
                {
                    if(vertrag.BerufshaftpflichtDetails == null)
                        break;
                    BerufshaftpflichtDetails berufshaftpflichtDetails = vertrag.BerufshaftpflichtDetails;
                    sv.Leistungen.Haftpflicht.SetDeckungssummen(berufshaftpflichtDetails);
                    // Insured persons are taken from the same contract's private liability details
                    // when those exist and carry VRWKunde. Because of the null-conditional, a
                    // contract without PrivathaftpflichtDetails goes to the else branch and marks
                    // only the customer.
                    if (vertrag.PrivathaftpflichtDetails?.VRWKunde != null)
                        sv.SetSonstigeVersicherungPersonen(vertrag.PrivathaftpflichtDetails, false);
                    else sv.Leistungen.VersichertePersonen.Kunde = true;
                    sv.SetBeschreibung(berufshaftpflichtDetails, null);
                    break;
                }
                case eVersicherungssparte.GewerbeHP:
                {
                    // This Sparte reads GewerblicheWohngebaeudeDetails and copies only the
                    // description from them. No coverage sums are set.
                    if(vertrag.GewerblicheWohngebaeudeDetails == null)
                        break;
                    var gewerblicheWohngebaeudeDetails = vertrag.GewerblicheWohngebaeudeDetails;
                    sv.SetBeschreibung(gewerblicheWohngebaeudeDetails, null);
                    break;
                }
                case eVersicherungssparte.KFZ:
                {
                    if(vertrag.KFZHaftpflichtDetails == null)
                        break;
                    var haftpflichtDetails = vertrag.KFZHaftpflichtDetails;
                    // The KFZ description is set only when the tariff name is not null or empty.
                    // Otherwise this branch does not call SetBeschreibung and relies on the final
                    // step.
                    if(!string.IsNullOrEmpty(haftpflichtDetails.Tarifbezeichnung))
                        sv.SetBeschreibung(haftpflichtDetails, haftpflichtDetails.Tarifbezeichnung);
                    // Only these three variants are mapped. Any other Variante value leaves
                    // Kaskoversicherung unchanged.
                    switch (haftpflichtDetails.Variante)
                    {
                        case eVarianteKFZKasko.Ohne:
                            sv.Leistungen.Haftpflicht.Kaskoversicherung = eKaskoversicherung.keine;
                            break;
                        case eVarianteKFZKasko.Teilkasko:
                            sv.Leistungen.Haftpflicht.Kaskoversicherung = eKaskoversicherung.Teilkasko;
                            break;
                        case eVarianteKFZKasko.Vollkasko:
                            sv.Leistungen.Haftpflicht.Kaskoversicherung = eKaskoversicherung.Vollkasko;
                            break;
                    }
                    // Both Kasko deductibles are copied whatever the variant, so a contract marked
                    // Ohne still passes its deductible values through.
                    sv.Leistungen.Haftpflicht.SelbstbehaltTeilkasko = haftpflichtDetails.SelbstbehaltTeilkasko;
                    sv.Leistungen.Haftpflicht.SelbstbehaltVollkasko = haftpflichtDetails.SelbstbehaltVollkasko;
                    sv.Leistungen.Haftpflicht.SetDeckungssummen(haftpflichtDetails);
                    // This block links the vehicle asset back to this insurance through sv.FP24ID
                    // and marks liability cover as present (Ja).
                    var haftpflichtAngaben = new FinanzAnalyseNormHaftplichtAngaben()
                    {
                        Vorhanden = eJaNeinUnbekannt.Ja,
                        VertragsFP24ID = sv.FP24ID
                    };
                    // The asset gets the insurance's Zuordnung, the vehicle's new value as Betrag,
                    // and the first-registration date as BetragsDatum. Its text comes from
                    // GetKfzBeschreibungFromDetails.
                    var newVW = new VermoegensWert()
                    {
                        ArtVermoegenswert = eArtVermoegenswert.KFZ,
                        Zuordnung = sv.Zuordnung,
                        Beschreibung = GetKfzBeschreibungFromDetails(haftpflichtDetails),
                        Haftpflichtversicherung = haftpflichtAngaben,
                        Betrag = haftpflichtDetails.VRWNeuwert,
                        BetragsDatum = haftpflichtDetails.VRWErstzulassung
                    };
                    // Matching uses IsKFZHaftpflichtDetailsIntern, so importing the same vehicle again does
                    // not add a second asset. When a match exists, the new object and its
                    // Haftpflicht link are discarded, and the existing asset keeps its old Betrag
                    // and BetragsDatum.
                    VermoegensWert existingVW = fall.Vermoegenswerte.Liste.FirstOrDefault(vw => vw.IsKFZHaftpflichtDetailsIntern(haftpflichtDetails));
                    // Only an unmatched vehicle is added to the Fall. After this, newVW points to
                    // whichever asset is actually in the list, and its FP24ID is used below.
                    if (existingVW == null)
                        fall.Vermoegenswerte.AddItem(newVW);
                    else
                        newVW = existingVW;
                    // Update is called with the Fall after AddItem, so fall.Vermoegenswerte
                    // already holds the asset when it runs. The selected asset is then marked by
                    // its FP24ID with true.
                    sv.Leistungen.VersichertesRisiko.Update(fall);
                    sv.Leistungen.VersichertesRisiko.SetzeObjektByFP24ID(newVW.FP24ID, true);
                    break;
                }
                case eVersicherungssparte.DundO_Versicherung:
                {
                    if(vertrag.DundO_VersicherungsDetails == null)
                        break;
                    DundO_VersicherungsDetails dundO_VersicherungsDetails = vertrag.DundO_VersicherungsDetails;
                    sv.Leistungen.Haftpflicht.SetDeckungssummen(dundO_VersicherungsDetails);
                    sv.Leistungen.Haftpflicht.Selbstbehalt = dundO_VersicherungsDetails.Selbstbeteiligung;
                    sv.SetSonstigeVersicherungPersonen(dundO_VersicherungsDetails, false);
                    sv.SetBeschreibung(dundO_VersicherungsDetails, null);
                    break;
                }
                case eVersicherungssparte.Vermoegensschadenhaftpflicht:
                {
                    if(vertrag.VermoegenshaftpflichtDetails == null)
                        break;
                    VermoegenshaftpflichtDetails vermoegensschadenhaftpflichtDetails = vertrag.VermoegenshaftpflichtDetails;
                    sv.Leistungen.Haftpflicht.SetDeckungssummen(vermoegensschadenhaftpflichtDetails);
                    sv.Leistungen.Haftpflicht.Selbstbehalt = vermoegensschadenhaftpflichtDetails.Selbstbeteiligung;
                    sv.SetSonstigeVersicherungPersonen(vermoegensschadenhaftpflichtDetails, false);
                    sv.SetBeschreibung(vermoegensschadenhaftpflichtDetails, null);
                    break;
                }
                case eVersicherungssparte.Berufsunfaehigkeit:
                {
                    if(vertrag.BerufsunfaehigkeitsDetails == null)
                        break;
                    EUBUDetails eubuDetails = vertrag.BerufsunfaehigkeitsDetails;
                    // For disability cover the contract's Dynamik is written to the payment data,
                    // next to the fields set before the switch.
                    sv.Einzahlung.Dynamik = eubuDetails.Dynamik;
                    // The birth date comes from the policyholder chosen by sv.Zuordnung: the
                    // customer's date for Kunde, otherwise the partner's.
                    sv.Leistungen.EUBU.SetDetails(eubuDetails, versicherungsnehmer.Geburtsdatum);
                    // If the care-pension exemption from Pflegestufe1 carries any value, the EUBU
                    // benefit is set to start at Pflegestufe1. Otherwise LeistungAbPflegeStufe
                    // keeps whatever SetDetails left.
                    if (vertrag.PflegerentenDetails != null)
                    {
                        // zusätzlich eine PflegeGrad1 evtl
                        if (!string.IsNullOrWhiteSpace(vertrag.PflegerentenDetails.BeitragsbefreiungAbPflegestufe1))
                        {
                            sv.Leistungen.EUBU.LeistungAbPflegeStufe = ePflegeStufe.Pflegestufe1;
                        }
                    }

                    // Insured persons come from the EUBU details with false as the second
                    // argument. The tariff name is passed along as the description text.
                    sv.SetSonstigeVersicherungPersonen(eubuDetails, false);
                    sv.SetBeschreibung(eubuDetails, eubuDetails.Tarifbezeichnung);
                    break;
                }
                case eVersicherungssparte.Erwerbsunfaehigkeit:
                {
                    if(vertrag.ErwerbsunfaehigkeitsDetails == null)
                        break;
                    // This case matches the Berufsunfaehigkeit case step for step, including the
                    // care-pension rule, but reads ErwerbsunfaehigkeitsDetails instead.
                    EUBUDetails eubuDetails = vertrag.ErwerbsunfaehigkeitsDetails;
                    sv.Einzahlung.Dynamik = eubuDetails.Dynamik;
                    sv.Leistungen.EUBU.SetDetails(eubuDetails, versicherungsnehmer.Geburtsdatum);
                    // As above, a non-blank BeitragsbefreiungAbPflegestufe1 in the care-pension
                    // details sets the start of the EUBU benefit to Pflegestufe1. A blank value or
                    // missing details leave it unchanged.
                    if (vertrag.PflegerentenDetails != null)
                    {
                        // zusätzlich eine PflegeGrad1 evtl
                        if (!string.IsNullOrWhiteSpace(vertrag.PflegerentenDetails.BeitragsbefreiungAbPflegestufe1))
                        {
                            sv.Leistungen.EUBU.LeistungAbPflegeStufe = ePflegeStufe.Pflegestufe1;
                        }
                    }

                    sv.SetSonstigeVersicherungPersonen(eubuDetails, false);
                    sv.SetBeschreibung(eubuDetails, eubuDetails.Tarifbezeichnung);
                    break;
                }

                case eVersicherungssparte.Wohngebaeudeversicherung:
                {
                    // Private residential-building details take priority over commercial ones.
                    // Both blocks copy the same six fields and the description, and only the first
                    // source present is used.
                    if (vertrag.WohngebaeudeDetails != null)
                    {
                        var wohngebaeudedetails = vertrag.WohngebaeudeDetails;
                        // Both values are copied as they are: the 1914 insured value, and the
                        // insured value in euros as the Versicherungssumme.
                        sv.Leistungen.Wohngebaeude.Wert1914 = wohngebaeudedetails.VRWVersicherungswert1914;
                        sv.Leistungen.Wohngebaeude.Versicherungssumme = wohngebaeudedetails.VRWVersicherungswertInEuro;
                        sv.Leistungen.Wohngebaeude.Feuer = wohngebaeudedetails.Feuer;
                        sv.Leistungen.Wohngebaeude.Leitungswasser = wohngebaeudedetails.Leitungswasser;
                        sv.Leistungen.Wohngebaeude.SturmHagel = wohngebaeudedetails.SturmHagel;
                        sv.Leistungen.Wohngebaeude.Elementar = wohngebaeudedetails.Elementar;
                        sv.SetBeschreibung(wohngebaeudedetails, null);
                    }
                    else if (vertrag.GewerblicheWohngebaeudeDetails != null)
                    {
                        var wohngebaeudedetails = vertrag.GewerblicheWohngebaeudeDetails;
                        sv.Leistungen.Wohngebaeude.Wert1914 = wohngebaeudedetails.VRWVersicherungswert1914;
                        sv.Leistungen.Wohngebaeude.Versicherungssumme = wohngebaeudedetails.VRWVersicherungswertInEuro;
                        sv.Leistungen.Wohngebaeude.Feuer = wohngebaeudedetails.Feuer;
                        sv.Leistungen.Wohngebaeude.Leitungswasser = wohngebaeudedetails.Leitungswasser;
                        sv.Leistungen.Wohngebaeude.SturmHagel = wohngebaeudedetails.SturmHagel;
                        sv.Leistungen.Wohngebaeude.Elementar = wohngebaeudedetails.Elementar;
                        sv.SetBeschreibung(wohngebaeudedetails, null);
                    }
                    break;
                }
                    case eVersicherungssparte.Hausrat:
                    {
                        if(vertrag.HausratDetails == null)
                            break;
                        var hausratDetails = vertrag.HausratDetails;
                        sv.Leistungen.Hausrat.Versicherungssumme = hausratDetails.VSLVersicherungssumme;
                        sv.Leistungen.Hausrat.Wohnflaeche = hausratDetails.Wohnflaeche;
                        // The deductible is copied only when it is positive. For example, 150
                        // becomes 150, while 0 or a negative value keeps the deductible that sv
                        // already had.
                        if (hausratDetails.Selbstbeteiligung > 0)
                            sv.Leistungen.Hausrat.Selbstbeteiligung = hausratDetails.Selbstbeteiligung;
                        sv.Leistungen.Hausrat.Glasbruch = hausratDetails.Glasbruch;
                        sv.Leistungen.Hausrat.Elementarschaeden = hausratDetails.Elementar;
                        sv.Leistungen.Hausrat.Elektroschaeden = hausratDetails.Elektronik;
                        sv.Leistungen.Hausrat.Unterversicherungsverzicht = hausratDetails.Unterversicherungsverzicht;
                        sv.Leistungen.Hausrat.FahrraddiebstahlAbgesichert = hausratDetails.Fahrraddiebstahl;
                        sv.Leistungen.Hausrat.FahrraddiebstahlVersicherungssumme =
                            hausratDetails.FahrraddiebstahlBis;
                        sv.Leistungen.Hausrat.PLZ = hausratDetails.VRWPLZ;
                        // The waiver of underinsurance from the contents contract is also written
                        // to the Wohngebaeude part of the same Leistungen.
                        sv.Leistungen.Wohngebaeude.Unterversicherungsverzicht = hausratDetails.Unterversicherungsverzicht;
                        sv.SetBeschreibung(hausratDetails, hausratDetails.Tarifbezeichnung);
                        break;
                    }
                    case eVersicherungssparte.Glasbruch:
                    {
                        if(vertrag.GlasDetails == null)
                            break;
                        var glasDetails = vertrag.GlasDetails;
                        sv.SetBeschreibung(glasDetails, null);
                        break;
                    }
                    case eVersicherungssparte.Inhalt:
                    {
                        if(vertrag.InhaltsDetails == null)
                            break;
                        var inhaltsDetails = vertrag.InhaltsDetails;
                        sv.SetBeschreibung(inhaltsDetails, null);
                        break;
                    }
                    case eVersicherungssparte.Rechtsschutzversicherung:
                    {
                        // Private legal protection is checked before company legal protection, and
                        // only one of them is used. The private path maps insured persons by way
                        // of the Fall and sets five coverage flags before Map.
                        if (vertrag.PrivatrechtsschutzDetails != null)
                        {
                            var privatrechtsschutzDetails = vertrag.PrivatrechtsschutzDetails;
                            sv.SetVersichertePersonenRechtsschutzVorsorge(fall, privatrechtsschutzDetails);
                            sv.Leistungen.Rechtsschutz.PrivatRechtsschutz = privatrechtsschutzDetails.Privatrechtsschutz;
                            sv.Leistungen.Rechtsschutz.ArbeitsRechtsschutz = privatrechtsschutzDetails.Berufsrechtsschutz;
                            sv.Leistungen.Rechtsschutz.WohnungGrundstueckRechtsschutz = privatrechtsschutzDetails.WohnungsHausrechtsschutz;
                            sv.Leistungen.Rechtsschutz.VerkehrsRechtsschutz = privatrechtsschutzDetails.Verkehrsrechtsschutz;
                            sv.Leistungen.Rechtsschutz.VermieterRechtsschutz = privatrechtsschutzDetails.Vermieterrechtsschutz;
                            sv.Map(privatrechtsschutzDetails);
                        }
                        else if (vertrag.FirmenrechtsschutzDetails != null)
                        {
                            var firmenrechtsschutzDetails = vertrag.FirmenrechtsschutzDetails;
                            // Company legal protection marks only the customer as insured and
                            // leaves the rest to Map.
                            sv.Leistungen.VersichertePersonen.Kunde = true;
                            sv.Map(firmenrechtsschutzDetails);
                        }
                        break;
                    }
                    case eVersicherungssparte.SonstigeSachversicherung:
                    {
                        // UpdateVersicherungBeschreibung returns a bool, and the first source that
                        // returns true ends the case. For example, if SonstigeKompositDetails
                        // returns false and BetriebshaftpflichtDetails returns true,
                        // SonstigeHaftpflichtDetails is never tried.
                        if(UpdateVersicherungBeschreibung(vertrag.SonstigeKompositDetails, sv))
                            break;
                        if (UpdateVersicherungBeschreibung(vertrag.BetriebshaftpflichtDetails, sv))
                            break;
                        UpdateVersicherungBeschreibung(vertrag.SonstigeHaftpflichtDetails, sv);
                        break;
                    }
                    case eVersicherungssparte.Pflege_Rentenversicherung:
                    {
                        if (vertrag.PflegerentenDetails == null)
                            break;
                        PflegerentenDetails pflegerentenDetails = vertrag.PflegerentenDetails;
                        // Any non-blank value of BeitragsbefreiungAbPflegestufe1 sets the premium
                        // exemption to PflegeGrad2. A blank value leaves the exemption as it was.
                        if(!string.IsNullOrWhiteSpace(pflegerentenDetails.BeitragsbefreiungAbPflegestufe1))
                            sv.Leistungen.Pflege.BeitragsfreiheitImPflegefallPG = ePflegegrad.PflegeGrad2;
                        sv.SetSonstigeVersicherungPersonen(pflegerentenDetails, false);
                        sv.SetBeschreibung(pflegerentenDetails, pflegerentenDetails.Tarifbezeichnung);
                        break;
                    }
                    case eVersicherungssparte.KrankenversicherungPrivat:
                    {
                        // A null list or an empty list skips the branch. Otherwise only the first
                        // entry is read, and any later entries have no effect.
                        if(vertrag.PKVDetailsListe == null)
                            break;
                        if(vertrag.PKVDetailsListe.Count <= 0) break;
                        PKVDetails pkvDetails = vertrag.PKVDetailsListe[0];
                        sv.Leistungen.KV.AmbulanteLeistungen = pkvDetails.VSLAmbulant;
                        sv.Leistungen.KV.StationaereLeistungen = pkvDetails.VSLStationaer;
                        sv.Leistungen.KV.Zahnzusatzversicherung = pkvDetails.VSLZahnzusatz;
                        // Foreign travel health cover is always set to false in this branch,
                        // whatever the contract holds.
                        sv.Leistungen.KV.Auslandskrankenversicherung = false;
                        sv.SetSonstigeVersicherungPersonen(pkvDetails, false);
                        // The tariff name is trimmed before use. A null name stays null because of
                        // the ?. operator.
                        sv.SetBeschreibung(pkvDetails, pkvDetails.Tarifbezeichnung?.Trim());
                        break;
                    }
                    case eVersicherungssparte.RisikoLebensversicherung:
                    {

                        if(vertrag.RisikolebensDetails == null)
                            break;
                        RisikolebensDetails risikolebensDetails = vertrag.RisikolebensDetails;
                        sv.Einzahlung.Dynamik = risikolebensDetails.Dynamik;
                        // The death benefit is paid once. Both the guaranteed and the surplus
                        // amount take the insured sum, so a sum of 100000 gives 100000 in each.
                        sv.Leistungen.Todesfall.Zahlungsweise = eZahlungsweise.Einmal;
                        sv.Leistungen.Todesfall.TodesfallleistungGarantiert = risikolebensDetails.VSLVersicherungssumme;
                        sv.Leistungen.Todesfall.TodesfallleistungUeberschuss = risikolebensDetails.VSLVersicherungssumme;
                        // This replaces the EndZeitpunkt taken from Vertragsende before the switch
                        // with the end of the insured period.
                        sv.Einzahlung.EndZeitpunkt = risikolebensDetails.VersicherungsdauerBis;
                        sv.SetSonstigeVersicherungPersonen(risikolebensDetails, false);
                        sv.SetBeschreibung(risikolebensDetails, risikolebensDetails.Tarifbezeichnung);
                        // The beneficiary is mapped with _MapPerson2Zuordnung. The Sterbegeld
                        // branch below uses the details' own GetAsZuordnung with the Fall instead.
                        sv.Leistungen.Todesfall.Bezugsberechtigter = _MapPerson2Zuordnung(risikolebensDetails.BezugsberechtigterTodesfall);
                        break;
                    }
                    case eVersicherungssparte.Sterbegeld:
                    {
                        if(vertrag.SterbegeldDetails == null)
                            break;
                        SterbegeldDetails sterbegeldDetails = vertrag.SterbegeldDetails;
                        sv.Leistungen.Todesfall.Zahlungsweise = eZahlungsweise.Einmal;
                        sv.Leistungen.Todesfall.TodesfallleistungGarantiert = sterbegeldDetails.VSLVersicherungssumme;
                        sv.Leistungen.Todesfall.TodesfallleistungUeberschuss = sterbegeldDetails.VSLVersicherungssumme;
                        sv.Leistungen.Todesfall.Bezugsberechtigter = sterbegeldDetails.GetAsZuordnung(fall);
                        sv.SetSonstigeVersicherungPersonen(sterbegeldDetails, false);
                        sv.SetBeschreibung(sterbegeldDetails, sterbegeldDetails.Tarifbezeichnung);
                        break;
                    }
                    case eVersicherungssparte.BauherrenHP:
                        // Builder's liability and construction insurance are handled by their own
                        // helpers. These receive the whole contract and do their own reading of
                        // its details.
                        UpdateFPBauherrenhaftpflicht(sv, vertrag);
                        break;
                    case eVersicherungssparte.Bauleistungsversicherung:
                        UpdateFPBauleistung(sv, vertrag);
                        break;
                    // The Sparten from here down to default copy no line-specific data and go
                    // straight to the final description step. Listing them keeps them out of the
                    // default branch.
                    case eVersicherungssparte.Undefiniert:
                        break;
                    case eVersicherungssparte.Betreiberhaftpflicht:
                        break;
                    case eVersicherungssparte.DienstHP:
                        break;
                    case eVersicherungssparte.Wassersporthaftpflicht:
                        break;
                    case eVersicherungssparte.Luftfahrthaftpflicht:
                        break;
                    case eVersicherungssparte.Feuerrohbauversicherung:
                        break;
                    case eVersicherungssparte.DreadDisease:
                        break;
                    case eVersicherungssparte.Grundfaehigkeit:
                        break;
                    case eVersicherungssparte.KinderInvaliditaet:
                        break;
                    case eVersicherungssparte.funktionelleInvaliditaetsversicherung:
                        break;
                    case eVersicherungssparte.Unfallversicherung:
                        break;
                    case eVersicherungssparte.Elementar:
                        break;
                    case eVersicherungssparte.Elektronik:
                        break;
                    case eVersicherungssparte.Sammlungen:
                        break;
                    case eVersicherungssparte.Oldtimer:
                        break;
                    case eVersicherungssparte.Insassen:
                        break;
                    case eVersicherungssparte.Auslandsreise:
                        break;
                    case eVersicherungssparte.AuslandsUnfall:
                        break;
                    case eVersicherungssparte.Reiserücktritt:
                        break;
                    case eVersicherungssparte.Reisegepäck:
                        break;
                    case eVersicherungssparte.ReiseHaftpflicht:
                        break;
                    case eVersicherungssparte.TierKV:
                        break;
                    case eVersicherungssparte.TierLeben:
                        break;
                    case eVersicherungssparte.MultiRiskPolice:
                        break;
                    case eVersicherungssparte.Krankenzusatzversicherung:
                        break;
                    case eVersicherungssparte.Pflegetagegeldversicherung:
                        break;
                    case eVersicherungssparte.Pflegekostenversicherung:
                        break;
                    case eVersicherungssparte.Pflege_BahrRente:
                        break;
                    default:
                        // Only a Sparte that none of the cases above lists reaches this report.
                        // After it, the method goes on to the description step as usual.
                        Debug_UnexpectedValue("sv.Versicherungssparte", sv.Versicherungssparte);
                        break;
                }
                
                // This runs after every case, including those stopped early by missing details. It
                // hands over the contract's Beschreibung and the caller's text after any
                // line-specific SetBeschreibung call has already run.
                sv.SetBeschreibung(vertrag.Beschreibung, beschreibung);
        }

        /// <summary>
        /// Creation and filling are kept apart here: MapVSLvertrag receives the zuordnung, the
        /// factory and vertragsart, which defaults to -1, and returns the insurance or null. If it
        /// returns null, nothing is changed and the contract is dropped without any message.
        /// </summary>
        private static void UpdateSonstigeVersicherungByVertrag(Fall fall, Vertrag vertrag, eZuordnung zuordnung, Func<string, SonstigeVersicherung> createSonstigeVersicherung, string beschreibung, int vertragsart = -1)
        {
            var sv = MapVSLvertrag(vertrag, zuordnung, createSonstigeVersicherung, vertragsart);
            if (sv != null)
                UpdateSonstigeVersicherung(sv, fall, vertrag, beschreibung);
        }
    }
}
