/*
 * Maps middleware contract data onto planner objects: it picks the insurance line, loan type or
 * participation kind of a contract, marks which persons of a case are insured, and fills
 * descriptions, coverage sums, pensions and accident and EU/BU benefits. The kind getters first
 * settle a few contract kinds from their detail objects and then look the kind up in the shared
 * _vertragsartMapping table, throwing ArgumentException when the entry is missing or of another
 * entry type. Person matching goes through SetZuordnung, which tries Kunde, then Partner, then the
 * case's children in order. SetVersichertePersonenPerson turns that result into a flag on
 * VersichertePersonen and returns 1 or 0 so callers can count matches.
 */
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.Kundenverwaltung;
using MiddlewareModel.Vertragsdaten;
using MiddlewareModel.Vertragsdaten.VertragsDetails;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

using DACIM_PARTNER = MiddlewareModel.Stammdaten.PersonBase;

namespace Finanzplaner.Schnittstellen.Middleware
{
    using eVertragsart = MiddlewareModel.Vertragsdaten.eVertragsart;

    public static partial class MiddlewareHelper
    {
        #region VersicherungsSparte und DarlehenTyp getter

        /// <summary>
        /// Detail flags decide for three contract kinds before the table is consulted. For example,
        /// TierlebenKranken with Tiervorsorge details where both VSL flags are true yields
        /// TierLeben, because the life flag is checked first.
        /// </summary>
        static eVersicherungssparte GetVersicherungsSparte(eVertragsart? vertragsart, bool isErwerbsunfaehigkeit, bool isBerufsunfaehigkeit, bool isTiervorsorge, bool isVSLLebensversicherung, bool isVSLKrankenversicherung, eSonstigeKomposit? sonstigeKompositVertragsart)
        {
            if (vertragsart.HasValue)
            {
                switch (vertragsart.Value)
                {
                    // Only a contract with Tiervorsorge details is decided here, and the life flag
                    // takes precedence over the health flag.
                    case eVertragsart.TierlebenKranken:
                        if (isTiervorsorge)
                        {
                            if (isVSLLebensversicherung)
                                return eVersicherungssparte.TierLeben;
                            else if (isVSLKrankenversicherung)
                                return eVersicherungssparte.TierKV;
                        }
                        break;
                    case eVertragsart.SonstigeKomposit:
                        // Without a sub-kind, SonstigeKomposit leaves the switch and goes to the
                        // table lookup.
                        if (sonstigeKompositVertragsart.HasValue)
                        {
                            switch (sonstigeKompositVertragsart.Value)
                            {
                                case eSonstigeKomposit.Bauleistung:
                                    return eVersicherungssparte.Bauleistungsversicherung;
                                case eSonstigeKomposit.Elektronik:
                                    return eVersicherungssparte.Elektronik;
                                case eSonstigeKomposit.Elementar:
                                    return eVersicherungssparte.Elementar;
                                // A Kasko sub-kind is treated as the motor vehicle line.
                                case eSonstigeKomposit.Kasko:
                                    return eVersicherungssparte.KFZ;
                                case eSonstigeKomposit.Tierkranken:
                                    return eVersicherungssparte.TierKV;
                                // Any further sub-kind becomes the general property line, so
                                // SonstigeKomposit with a known sub-kind never reaches the table
                                // lookup below.
                                default:
                                    return eVersicherungssparte.SonstigeSachversicherung;
                            }
                        }
                        break;
                    // When both kinds of details are present, Erwerbsunfaehigkeit wins over
                    // Berufsunfaehigkeit.
                    case eVertragsart.Berufsunfaehigkeit:
                        if (isErwerbsunfaehigkeit)
                            return eVersicherungssparte.Erwerbsunfaehigkeit;
                        else if (isBerufsunfaehigkeit)
                            return eVersicherungssparte.Berufsunfaehigkeit;
                        break;
                }
            }

            // The special cases above did not decide. This covers TierlebenKranken without a VSL flag,
            // SonstigeKomposit without a sub-kind, Berufsunfaehigkeit without EU/BU details, and all
            // other contract kinds. They fall back to the table, and an entry of another kind
            // throws instead of being reinterpreted.
            if (vertragsart.HasValue)
            {
                MiddlewareModel.Vertragsdaten.eVertragsart vA = vertragsart.Value;
                if (_vertragsartMapping.ContainsKey(vA))
                {
                    Entry vADO = _vertragsartMapping[vA];

                    if (vADO.Type != eEntryType.Versicherung) { throw new ArgumentException(String.Format("Can't convert {0} to eVersicherungssparte (!IsSonstigeVersicherung)", vertragsart)); }

                    return vADO.Versicherungssparte;
                }
            }

            // A null vertragsart also ends here, since both lookups need a value.
            throw new ArgumentException(String.Format("Can't convert {0} to eVersicherungssparte (no entry in dict)", vertragsart));
        }
        /// <summary>
        /// Gathers the kind and the detail flags from the contract and hands them to the flag-based
        /// overload. A null contract yields a null kind and all flags false, so it ends in the "no
        /// entry" exception.
        /// </summary>
        static eVersicherungssparte GetVersicherungsSparte(Vertrag vertrag)
        {
            MiddlewareModel.Vertragsdaten.eVertragsart? vertragsart = ((MiddlewareModel.Vertragsdaten.VertragsDetails.VertragsDetails)vertrag)?.Vertragsart;
            bool isErwerbsunfaehigkeit = vertrag?.ErwerbsunfaehigkeitsDetails != null;
            bool isBerufsunfaehigkeit = vertrag?.BerufsunfaehigkeitsDetails != null;
            bool isTiervorsorge = vertrag?.TiervorsorgeDetails != null;
            // Comparing with true turns a missing Tiervorsorge object or an unset flag into false.
            bool isVSLLebensversicherung = vertrag?.TiervorsorgeDetails?.VSLLebensversicherung == true;
            bool isVSLKrankenversicherung = vertrag?.TiervorsorgeDetails?.VSLKrankenversicherung == true;
            eSonstigeKomposit? sonstigeKompositVertragsart = vertrag?.SonstigeKompositDetails?.KompositVertragsart;

            return GetVersicherungsSparte(vertragsart, isErwerbsunfaehigkeit, isBerufsunfaehigkeit, isTiervorsorge, isVSLLebensversicherung, isVSLKrankenversicherung, sonstigeKompositVertragsart);
        }

        /// <summary>
        /// Die Sparte eines Vertrags für den Import: <see cref="eVersicherungssparte.Undefiniert"/>,
        /// wenn die Vertragsart keiner übernommenen Versicherung zugeordnet ist (statt der
        /// ArgumentException von <see cref="GetVersicherungsSparte(Vertrag)"/>).
        /// </summary>
        static eVersicherungssparte GetVersicherungssparte(this Vertrag vertrag)
        {
            // Null contracts and contracts that IsEntryType does not report as Versicherung become
            // Undefiniert here, so they never reach the throwing overload.
            if (vertrag == null || !IsEntryType(eEntryType.Versicherung, vertrag.Vertragsart))
                return eVersicherungssparte.Undefiniert;
            return GetVersicherungsSparte(vertrag);
        }

        /// <summary>
        /// Pure table lookup with no special cases. It throws for a null kind, a kind without an
        /// entry, or an entry whose type is not Darlehen.
        /// </summary>
        static eDarlehenTyp GetDarlehenTyp(eVertragsart? vertragsart)
        {
            if (vertragsart.HasValue)
            {
                MiddlewareModel.Vertragsdaten.eVertragsart vA = vertragsart.Value;
                if (_vertragsartMapping.ContainsKey(vA))
                {
                    Entry vADO = _vertragsartMapping[vA];

                    if (vADO.Type != eEntryType.Darlehen) { throw new ArgumentException(String.Format("Can't convert {0} to eDarlehenTyp (!IsDarlehen)", vertragsart)); }

                    return vADO.DarlehenTyp;
                }
            }

            throw new ArgumentException(String.Format("Can't convert {0} to eDarlehenTyp (no entry in dict)", vertragsart));
        }
        static eDarlehenTyp GetDarlehenTyp(Vertrag vertrag)
        {
            // A null contract gives a null kind and so the "no entry" exception.
            MiddlewareModel.Vertragsdaten.eVertragsart? vertragsart = ((MiddlewareModel.Vertragsdaten.VertragsDetails.VertragsDetails)vertrag)?.Vertragsart;

            return GetDarlehenTyp(vertragsart);
        }

        /// <summary>
        /// Same lookup as GetDarlehenTyp, but it requires an entry of type Beteiligung.
        /// </summary>
        static eBeteiligungsart GetBeteiligungsart(eVertragsart? vertragsart)
        {
            if (vertragsart.HasValue)
            {
                MiddlewareModel.Vertragsdaten.eVertragsart vA = vertragsart.Value;
                if (_vertragsartMapping.ContainsKey(vA))
                {
                    Entry vADO = _vertragsartMapping[vA];

                    if (vADO.Type != eEntryType.Beteiligung) { throw new ArgumentException(String.Format("Can't convert {0} to eBeteiligungsart (!IsBeteiligung)", vertragsart)); }

                    return vADO.Beteiligungsart;
                }
            }

            throw new ArgumentException(String.Format("Can't convert {0} to eBeteiligungsart (no entry in dict)", vertragsart));
        }
        static eBeteiligungsart GetBeteiligungsart(Vertrag vertrag)
        {
            MiddlewareModel.Vertragsdaten.eVertragsart? vertragsart = ((MiddlewareModel.Vertragsdaten.VertragsDetails.VertragsDetails)vertrag)?.Vertragsart;

            return GetBeteiligungsart(vertragsart);
        }

        #endregion

        #region Versichertenanzeige

        /// <summary>
        /// Joins "Hersteller Modell" and the plate with ", ", leaving out empty parts. For example
        /// "A", "B", "K 1" gives "A B, K 1". Null Hersteller with Modell "B" and no plate gives
        /// "B", because null concatenates as empty and the pair is trimmed.
        /// </summary>
        public static string StringFromList(string vrwHersteller, string vrwModell, string vrwKennzeichen)
        {
            String hersteller_modell = vrwHersteller + " " + vrwModell;
            var dingelChen = new List<String> { hersteller_modell.Trim(), vrwKennzeichen };
            // Dropping empty parts keeps the result free of a leading or trailing ", ". The plate
            // is not trimmed, so a plate of only spaces stays in the result.
            dingelChen = dingelChen.Where(x => !string.IsNullOrEmpty(x)).ToList();
            return String.Join(", ", dingelChen);
        }
        /// <summary>
        /// The vehicle identification number is used only when make, model and plate are all empty,
        /// and then it becomes "FGNr. " plus the trimmed number. The result can still be empty, and
        /// IsKFZHaftpflichtDetailsIntern compares it against asset descriptions.
        /// </summary>
        public static string GetKfzBeschreibungFromDetails(MiddlewareModel.Vertragsdaten.VertragsDetails.KFZHaftpflichtDetails details)
        {
            String vehicle_identifier = StringFromList(details.VRWHersteller, details.VRWModell, details.VRWAmtlichesKennzeichen);
            if (vehicle_identifier == "")
            {
                string FgNr = details.VRWFahrzeugidentnummer?.Trim();
                if (!string.IsNullOrEmpty(FgNr))
                    vehicle_identifier = "FGNr. " + FgNr;
            }
            return vehicle_identifier;
        }
        /// <summary>
        /// Returns 1 when a flag was set and 0 otherwise, so callers can add the result to a match
        /// count. A Kunde match always counts, even if Kunde was already true. A Partner match
        /// counts only when Partner was still false, so a Partner set beforehand by
        /// ReadVersPersonenFromVertrag is not counted twice. A child match counts even if the child
        /// was already active.
        /// </summary>
        static int SetVersichertePersonenPerson(this VersichertePersonen @this, Fall fall, Func<IPerson, bool> personDatenGleich)
        {
            if (@this != null && fall != null && personDatenGleich != null)
            {
                var zuoPartner = SetZuordnung(fall, personDatenGleich);

                switch (zuoPartner)
                {
                    case eZuordnung.Kunde:
                        @this.Kunde = true;
                        return 1;
                    case eZuordnung.Partner:
                        if (!@this.Partner)
                        {
                            @this.Partner = true;
                            return 1;
                        }
                        break;

                    default:

                        // The converter's index is shifted down by one to address VPKinder. An
                        // assignment that gives an index below zero sets nothing and returns 0.
                        var index_in_kinderliste = ZuordnungsConverter.GetKindListIndexFromZuordnung(zuoPartner) - 1;
                        if (index_in_kinderliste >= 0)
                        {
                            if (@this?.VPKinder[index_in_kinderliste] != null)
                            {
                                @this.VPKinder[index_in_kinderliste].Aktiv = true;
                                return 1;
                            }
                        }
                        break;
                }
            }
            return 0;
        }
        /// <summary>
        /// Refreshes the case's child list and then updates the insured-persons object from the
        /// case. It returns the same instance, and a null instance or case is passed through
        /// unchanged.
        /// </summary>
        static VersichertePersonen SetVersichertePersonenEigeneBeschreibung(this VersichertePersonen @this, Fall fall)
        {
            if (@this != null && fall != null)
            {
                fall.Kinder?.UpdateNachFallGeladen();
                @this.Update(fall);
            }
            return @this;
        }
        /// <summary>
        /// True only when the insured person has a non-blank last name, a non-blank first name and
        /// a birth date other than default(DateTime). These three fields are what ComparePersonDT
        /// later compares.
        /// </summary>
        static bool IsErwerbsunfaehigkeitOderHatPersonByName(this VertragsDetails @details)
        {
            var person = @details.VRWVersichertePerson;
            return person != null && !string.IsNullOrWhiteSpace(person.Nachname) && !string.IsNullOrWhiteSpace(person.Vorname) && person.Geburtsdatum != default(DateTime);
        }
        /// <summary>
        /// Tries a strict name match first. Only when that finds no one and the contract gives no
        /// last name does it retry with forceChange, where the first name alone decides. Without a
        /// first name nothing happens, and the match results are not used further.
        /// </summary>
        static void SetVersicherungsnehmerVonRechtsschutzVorsorgeDetails(VersichertePersonen @this, Fall fall, PrivatrechtsschutzDetails details)
        {
            var kundefirst = details.MitversichertePerson_Vorname?.Trim();
            if (!string.IsNullOrEmpty(kundefirst))
            {
                var kundelast = details.MitversichertePerson_Nachname?.Trim();
                bool result;

                // The retry is limited to an empty last name. With a last name present,
                // forceChange would not widen the match, because passt relaxes only a blank last
                // name.
                if (!fall.SetRSVVersicherungsnehmer(kundefirst, kundelast, out result, @this, forceChange: false) && string.IsNullOrEmpty(kundelast))
                    result = fall.SetRSVVersicherungsnehmer(kundefirst, kundelast, out bool _, @this, forceChange: true);
            }
        }
        /// <summary>
        /// Marks the person of the case with the given first and last name as insured in
        /// <paramref name="vp"/>: the Kunde, the Partner or a child. Names are compared without
        /// regard to case. With <paramref name="forceChange"/> the first name alone decides when no
        /// last name is given. Returns false when no person matches; <paramref name="geaendert"/>
        /// tells whether the flag was not set before.
        /// </summary>
        static bool SetRSVVersicherungsnehmer(this Fall fall, string vorname, string nachname, out bool geaendert, VersichertePersonen vp, bool forceChange)
        {
            // geaendert stays false on every path that returns false.
            geaendert = false;
            if (fall == null || vp == null || string.IsNullOrWhiteSpace(vorname))
                return false;

            // For example, with first name "A", no last name and forceChange false, a person
            // matches only if their trimmed last name is empty (null counts as ""). With
            // forceChange true, any last name is accepted. First names are always compared trimmed
            // and without regard to case.
            bool passt(string v, string n) =>
                string.Equals(v?.Trim(), vorname.Trim(), StringComparison.OrdinalIgnoreCase)
                && ((forceChange && string.IsNullOrWhiteSpace(nachname))
                    || string.Equals(n?.Trim() ?? "", nachname?.Trim() ?? "", StringComparison.OrdinalIgnoreCase));

            // The order is Kunde, Partner, then the first matching child. If two persons share a
            // name, only the first of them is marked.
            if (fall.Kunde != null && passt(fall.Kunde.Vorname, fall.Kunde.Nachname))
            {
                geaendert = !vp.Kunde;
                vp.Kunde = true;
                return true;
            }
            if (fall.Partner != null && passt(fall.Partner.Vorname, fall.Partner.Nachname))
            {
                geaendert = !vp.Partner;
                vp.Partner = true;
                return true;
            }
            var kind = fall.Kinder?.Liste.FirstOrDefault(k => passt(k.Vorname, k.Nachname));
            // The insured-child entry is found by FP24ID, not by list position. A matching child
            // with no entry in VPKinder makes the method return false.
            var eintrag = kind == null ? null : vp.VPKinder.FirstOrDefault(v => v.KindFP24ID == kind.FP24ID);
            if (eintrag != null)
            {
                geaendert = !eintrag.Aktiv;
                eintrag.Aktiv = true;
                return true;
            }
            return false;
        }
        static void SetVersichertePersonenRechtsschutzVorsorge(this SonstigeVersicherung @this, Fall fall, PrivatrechtsschutzDetails details)
        {
            // The helper refreshes the object from the case and returns it, so vp is the same
            // instance as Leistungen.VersichertePersonen.
            var vp = SetVersichertePersonenEigeneBeschreibung(@this.Leistungen.VersichertePersonen, fall);
            vp.Kunde = true;

            switch (details.Personenkreis)
            {
                // Family cover (also for seniors) insures the partner and every child. The Kunde is
                // insured for every group.
                case ePersonenkreisRechtsschutz.Familie:
                case ePersonenkreisRechtsschutz.SeniorFamilie:
                    vp.Partner = true;
                    foreach (var item in vp.VPKinder)
                    {
                        item.Aktiv = true;
                    }
                    break;
                // For a single policy, the person named as co-insured in the details may also mark
                // the Partner or a child.
                case ePersonenkreisRechtsschutz.Single:
                    SetVersicherungsnehmerVonRechtsschutzVorsorgeDetails(vp, fall, details);
                    break;
                default: break;
            }

            // This applies after the switch, so for Single and other groups the partner is still
            // insured when the contract names them.
            if (details.VRWLebenspartnerIstVersichertePerson)
                vp.Partner = true;
        }
        /// <summary>
        /// Has two matching modes. With asPersonName, VRWKunde is compared with "Nachname Vorname"
        /// after trimming, so "B A" matches last name "B" and first name "A". Otherwise the insured
        /// person is compared in full by ComparePersonDT. Each match adds 1 to count.
        /// </summary>
        static void SetVersichertePerson(this VersichertePersonen @this, Fall fall, VertragsDetails @details, ref int count, bool asPersonName = true)
        {
            if (@this != null)
            {
                if (asPersonName)
                {
                    int SetVersichertePersonNachName(Func<string, IPerson, bool> nameGleich)
                    {
                        return SetVersichertePersonenPerson(@this, fall, person => nameGleich(@details?.VRWKunde, person));
                    }

                    // The person null check matters because SetZuordnung calls the predicate with
                    // the case's Kunde and Partner, which may be null.
                    count += SetVersichertePersonNachName((kunde, person) => person != null && kunde?.Trim() == (person.Nachname + " " + person.Vorname).Trim());
                }
                else
                {
                    // ComparePersonDT is an extension method that checks its receiver for null, so
                    // a missing Partner simply does not match.
                    count += SetVersichertePersonenPerson(@this, fall, person => person.ComparePersonDT(@details?.VRWVersichertePerson));
                }
            }
        }
        /// <summary>
        /// The first rule that applies decides: if VRWKunde is set, a name match is made, with the
        /// Partner optionally preset first; otherwise, if an insured person with full data exists,
        /// a full comparison is made; otherwise, for Sterbegeld details, each listed person is
        /// matched. When defaultKunde is set and count is still zero, Kunde is marked.
        /// </summary>
        static void ReadVersPersonenFromVertrag(this VersichertePersonen @this, Fall fall, VertragsDetails @details, bool setPartner, bool defaultKunde = false)
        {
            if (@this != null)
            {
                // The refresh from the case runs before any flag is set in this call.
                var vp = SetVersichertePersonenEigeneBeschreibung(@this, fall);

                if (fall != null && @details != null)
                {
                    int count = 0;

                    if (@details.VRWKunde != null)
                    {
                        /* *** KUNDE *** */

                        if (setPartner)
                        {
                            @this.Partner = true;
                            // Partner hier auf true setzen, dann wird er nicht überschrieben
                            count++;
                        }

                        // The Partner preset above already added 1 to count, so with setPartner
                        // the defaultKunde fallback never fires in this branch.
                        SetVersichertePerson(@this, fall, @details, ref count, true);
                    }
                    else
                    {
                        if (@details.IsErwerbsunfaehigkeitOderHatPersonByName())
                        {
                            /* *** versicherte Person *** */

                            SetVersichertePerson(@this, fall, @details, ref count, false);
                        }
                        else if (details is SterbegeldDetails sterbegeldDetails)
                        {
                            if (sterbegeldDetails.VRWVersichertePersonen != null)
                            {
                                if (sterbegeldDetails.VRWVersichertePersonen.Count > 0)
                                {
                                    foreach (var item in sterbegeldDetails.VRWVersichertePersonen)
                                    {
                                        // Birth dates count as equal when they differ by less than
                                        // one day in either direction, for example 00:00 and 18:00
                                        // on the same date. Matches in this loop are not added to
                                        // count.
                                        SetVersichertePersonenPerson(@this, fall, person => person.Nachname == item.Nachname && person.Vorname == item.Vorname && person.Geburtsdatum.Subtract(item.Geburtsdatum).Days == 0);
                                    }
                                }
                            }
                        }
                    }

                    if (count == 0 && defaultKunde)
                    {
                        // ohne Zuordnung gilt der Kunde als versichert
                        @this.Kunde = true;
                    }
                }
            }
        }
        /// <summary>
        /// With asPersonName false, the insured person is compared in full. Otherwise only the last
        /// name is used, taken as the text before the first space of VRWKunde: "B A" gives "B", and
        /// the first name is ignored. A VRWKunde without a space fails the debug assertion and sets
        /// nothing.
        /// </summary>
        static void SetVersichertePersonen(this VersichertePersonen @this, VertragsDetails @details, Fall fall, bool asPersonName = true)
        {
            if (@this != null)
            {
                if (asPersonName == false)
                {
                    var count = SetVersichertePersonenPerson(@this, fall, person => person.ComparePersonDT(@details?.VRWVersichertePerson));
                    return;
                }

                if (@details?.VRWKunde != null)
                {
                    var index_whitespace = details.VRWKunde.IndexOf(' ');
                    Debug.Assert(index_whitespace >= 0);

                    if (index_whitespace >= 0)
                    {
                        var kundelast = details.VRWKunde.Substring(0, index_whitespace);
                        var count = SetVersichertePersonenPerson(@this, fall, person => person?.Nachname == kundelast);
                    }
                }
            }
        }
        /// <summary>
        /// Reads insured persons for a Vorsorge from its own case, without the Kunde fallback.
        /// </summary>
        static void SetVorsorgePersonen(this Vorsorge @this, VertragsDetails @details, bool setPartner = false)
        {
            @this.VersichertePersonen.ReadVersPersonenFromVertrag(@this.Fall, @details, setPartner, false);
        }
        /// <summary>
        /// Same as SetVorsorgePersonen, but for the insured persons under a SonstigeVersicherung's
        /// Leistungen.
        /// </summary>
        static void SetSonstigeVersicherungPersonen(this SonstigeVersicherung @this, VertragsDetails @details, bool setPartner = false)
        {
            @this.Leistungen.VersichertePersonen.ReadVersPersonenFromVertrag(@this.Fall, @details, setPartner, false);
        }
        /// <summary>
        /// Entries with VRWKunde are matched by last name and the loop goes on. The first entry
        /// without VRWKunde but with a fully named insured person is matched in full and ends the
        /// method with true. In every other case it returns false.
        /// </summary>
        static bool SetVertragsteilnehmerAndReturnTrue(this VersichertePersonen @this, Fall Fall, List<UnfallDetails> VKAndereUnfaelle)
        {
            if (@this != null && Fall != null)
            {
                /* *** Kunde *** */

                @this.SetVersichertePersonenEigeneBeschreibung(Fall);

                /* *** VK -> andere Unfälle *** */

                if (VKAndereUnfaelle != null)
                {
                    if (VKAndereUnfaelle.Count > 0)
                    {
                        foreach (var item in VKAndereUnfaelle)
                        {
                            // Entries that are null or not VertragsDetails are skipped.
                            if (item is VertragsDetails vDetails)
                            {
                                if (vDetails.VRWKunde != null)
                                {
                                    SetVersichertePersonen(@this, vDetails, Fall, asPersonName: true);
                                }
                                else if (vDetails.IsErwerbsunfaehigkeitOderHatPersonByName())
                                {
                                    SetVersichertePersonen(@this, vDetails, Fall, asPersonName: false);
                                    return true;
                                }
                            }
                        }

                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Builds the text as preamble, a line break, then the remark. A blank preamble counts as
        /// absent and then adds no line break. The target is written only when the text is
        /// non-empty, so an existing Beschreibung survives when both parts are empty. Only
        /// Vorsorge, SonstigeVersicherung and FinanzierungsRechnerEingaben are written; any other
        /// type fails a debug assertion and stays unchanged.
        /// </summary>
        static void SetBeschreibung(this object @this, VertragsDetails details, string preamble = null)
        {
            if (@this != null)
            {
                var sb = new StringBuilder();
                // FillSpace ends up true only when a non-blank preamble was appended, and it
                // decides whether the separator line break is needed.
                bool FillSpace = preamble != null;

                if (FillSpace)
                {
                    preamble = preamble.Trim();
                    FillSpace = preamble != string.Empty;
                    if (FillSpace)
                    {
                        sb.Append(preamble);
                    }
                }

                string bemerkung = details?.AnmerkungenBesonderheiten?.Trim();
                if (!string.IsNullOrEmpty(bemerkung))
                {
                    if (FillSpace)
                    {
                        sb.Append(Environment.NewLine);
                    }
                    sb.Append(bemerkung);
                }

                if (sb.Length > 0)
                {
                    switch (@this)
                    {
                        case Vorsorge vorsorge:
                            vorsorge.Beschreibung = sb.ToString();
                            break;
                        case SonstigeVersicherung sVersicherung:
                            sVersicherung.Beschreibung = sb.ToString();
                            break;
                        case FinanzierungsRechnerEingaben fereing:
                            fereing.Beschreibung = sb.ToString();
                            break;
                        default:
                            Debug.Assert(false, "obj", $"Unzulässiger Typ: {@this.GetType()}.");
                            break;
                    }
                }
            }
        }
        static void SetBeschreibung(this Vorsorge @this, string preamble, string tagname)
        {
            if (@this != null)
            {
                // The preamble is trimmed here and then merged with the existing description by
                // the string overload.
                @this.Beschreibung = SetBeschreibung(@this.Beschreibung, preamble?.Trim(), tagname);
            }
        }
        static void SetBeschreibung(this SonstigeVersicherung @this, string preamble, string tagname)
        {
            if (@this != null)
            {
                @this.Beschreibung = SetBeschreibung(@this.Beschreibung, preamble?.Trim(), tagname);
            }
        }
        /// <summary>
        /// A non-empty description gets the preamble in front, separated by a blank line: preamble
        /// "P" and description "D" give "P", an empty line, then "D", using Environment.NewLine. An
        /// empty description becomes the preamble, or else the import marker naming tagname, or
        /// else it is returned as it is.
        /// </summary>
        static string SetBeschreibung(string describe, string preamble, string tagname)
        {
            if (!string.IsNullOrEmpty(describe))
            {
                if (!string.IsNullOrEmpty(preamble))
                    describe = new StringBuilder().AppendLine(preamble).AppendLine().Append(describe).ToString();
            }
            else
            {
                if (!string.IsNullOrEmpty(preamble))
                    describe = preamble;
                else if (!string.IsNullOrEmpty(tagname))
                    describe = "* Import aus " + tagname + " *";
            }

            return describe;
        }

        /// <summary>
        /// Last and first names must be equal exactly, including case. Birth dates may differ by
        /// less than one day, as for Sterbegeld above. Any null side gives false.
        /// </summary>
        static bool ComparePersonDT<T>(this T @this, DACIM_PARTNER person) where T : IPerson
        {
            if (@this != null)
            {
                if (person != null)
                {
                    if (@this.Nachname == person.Nachname)
                    {
                        if (@this.Vorname == person.Vorname)
                        {
                            return (@this.Geburtsdatum.Subtract(person.Geburtsdatum).Days == 0);
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// The guaranteed monthly pension is preferred. The pension with surplus is returned only
        /// when the guarantee is zero or less. For example, guarantee 0 and surplus 120 return 120
        /// without calling CallBach; guarantee 100 and surplus 130 return 100 and pass 130 to
        /// CallBach; both zero return 0. Types other than the two detail types throw
        /// ArgumentException.
        /// </summary>
        static double GetRente(this object @this, Action<double> CallBach)
        {
            double RenteMitUeberschuss, garantieRente;

            switch (@this)
            {
                case AllgemeineRentenDetails allgemeineRentenDetails:
                    garantieRente = allgemeineRentenDetails.VSLGarantierteMtlRente;
                    RenteMitUeberschuss = allgemeineRentenDetails.VSLMtlRenteMitUeberschuss;
                    break;
                case BAVDetails bavDetails:
                    garantieRente = bavDetails.VSLGarantierteMtlRente;
                    RenteMitUeberschuss = bavDetails.VSLMtlRenteMitUeberschuss;
                    break;
                default: throw new ArgumentException($"Unzulässiger Typ: {@this.GetType()}.", "obj");
            }

            if (garantieRente <= 0 && RenteMitUeberschuss > 0)
            {
                return RenteMitUeberschuss;
            }
            else if (garantieRente > 0)
            {
                CallBach?.Invoke(RenteMitUeberschuss);
                return garantieRente;
            }

            return 0;
        }
        /// <summary>
        /// Expects details with Deckungssummen set; otherwise it fails a debug assertion and
        /// changes nothing. Private liability is unlimited only when all three unlimited flags are
        /// true, and motor liability needs its single flag. Everything else goes to the default
        /// branch.
        /// </summary>
        static void SetDeckungssummen(this LeistungenHaftpflicht @this, VertragsDetails details)
        {
            if (details.Deckungssummen == false)
            {
                Debug.Assert(false, "!details.Deckungssummen in SetDeckungssummen(this LeistungenHaftpflicht, VertragsDetails).");
                return;
            }

            switch (details)
            {
                case PrivathaftpflichtDetails isTypePH:
                    if ((isTypePH.VSLUnbegrenztePersonenschaeden == true && isTypePH.VSLUnbegrenzteSachschaeden == true && isTypePH.VSLUnbegrenzteVermoegensschaeden == true))
                    {
                        @this.DeckungssummeArt = eDeckungssummeArt.unbegrenzt;
                        break;
                    }
                    // Private liability that is not fully unlimited is judged by its amounts like
                    // any other contract.
                    goto default;
                case KFZHaftpflichtDetails isTypeKFZ:
                    if (isTypeKFZ.VSLUnbegrenzteDeckung == true)
                    {
                        @this.DeckungssummeArt = eDeckungssummeArt.unbegrenzt;
                    }
                    else
                        goto default;
                    break;
                default:
                    // Equal amounts become one flat sum, for example 5,000,000 three times gives
                    // pauschal with 5,000,000. Differing amounts, such as 5,000,000, 1,000,000 and
                    // 100,000, are stored separately as detailliert.
                    if (details.VSLPersonenschaeden == details.VSLSachschaeden && details.VSLPersonenschaeden == details.VSLVermoegensschaeden)
                    {
                        // All three amounts zero leave DeckungssummeArt and the sums as they were.
                        if (details.VSLPersonenschaeden == 0)
                            break;

                        @this.DeckungssummeArt = eDeckungssummeArt.pauschal;
                        @this.PauschaleDeckungssumme = details.VSLPersonenschaeden;
                    }
                    else
                    {
                        @this.DeckungssummeArt = eDeckungssummeArt.detailliert;
                        @this.Personenschaeden = details.VSLPersonenschaeden;
                        @this.Sachschaeden = details.VSLSachschaeden;
                        @this.Vermoegensschaeden = details.VSLVermoegensschaeden;
                    }
                    break;
            }
        }
        /// <summary>
        /// Looks up the assignment of the Sterbegeld insured person by a full comparison of name
        /// and birth date.
        /// </summary>
        static eZuordnung GetAsZuordnung(this SterbegeldDetails @this, Fall fall)
        {
            return SetZuordnung(fall, person => person.ComparePersonDT(@this.VRWVersichertePerson));
        }
        /// <summary>
        /// Tries Kunde, then Partner, then the first matching child, whose FP24ID is converted into
        /// a child assignment. The predicate may receive a null Kunde or Partner. Null inputs or no
        /// match give keineAngabe.
        /// </summary>
        private static eZuordnung SetZuordnung(this Fall fall, Func<IPerson, bool> personDatenGleich)
        {
            if (fall != null && personDatenGleich != null)
            {
                if (personDatenGleich(fall.Kunde))
                    return eZuordnung.Kunde;
                else if (personDatenGleich(fall.Partner))
                    return eZuordnung.Partner;
                else if (fall.Kinder != null)
                {
                    var kind = fall.Kinder.Liste.FirstOrDefault(personDatenGleich);
                    if (kind != null)
                        return ZuordnungsConverter.GetKindZuordnungFromFP24ID(fall, kind.FP24ID);
                }
            }

            return eZuordnung.keineAngabe;
        }
        /// <summary>
        /// Copies the contribution vpe and its dynamic increase, then the accident benefits, and
        /// finally sets the description from the contract's remarks without a preamble.
        /// </summary>
        static void SetDetails(this SonstigeVersicherung @this, double vpe, MiddlewareModel.Vertragsdaten.VertragsDetails.UnfallDetails details)
        {
            @this.Einzahlung.Betrag = vpe;
            @this.Einzahlung.Dynamik = details.Einzahlungsdynamik;

            /* *** leistungen unfall *** */

            @this.Leistungen.Unfall.Invaliditaetsgrundsumme = details.VSLInvaliditaetssumme;
            // The progression value is converted by UnfallProgressionConverter before it is stored
            // in the tariff inputs.
            @this.Leistungen.Unfall.UnfallTarifEingaben.ProgressionvorhandeneUnfallversicherung = UnfallProgressionConverter.Convert(details.VSLProgression);
            @this.Leistungen.Unfall.UnfallRente = details.VSLUnfallrenteMtl;
            @this.Leistungen.Unfall.Todesfallleistung = details.VSLUnfalltod;
            @this.Leistungen.Unfall.Abdeckung = Convert(details.Abdeckung);
            @this.Leistungen.Unfall.Krankenhaustagegeld = details.VSLKrankenhaustagegeld;
            @this.Leistungen.Unfall.Genesungsgeld = details.VSLGenesungsgeld;
            @this.Leistungen.Unfall.Bergungskosten = details.VSLBergungskosten;
            @this.Leistungen.Unfall.KosmetischeOperationen = details.VSLKosmetischeOP;
            @this.Leistungen.Unfall.Uebergangsleistung = details.VSLUebergangsleistung;
            @this.Leistungen.Unfall.Sofortleistung = details.VSLSofortleistung;
            @this.Leistungen.Unfall.Kurkosten = details.VSLKurkostenbeihilfe;

            // Daily allowance from day 43 takes precedence over day 8. When both are zero,
            // Krankengeld and KrankengeldAbTag are left unchanged.
            if (details.VSLTagegeldAbDem43Tag != 0d)
            {
                @this.Leistungen.Unfall.Krankengeld = details.VSLTagegeldAbDem43Tag;
                @this.Leistungen.Unfall.KrankengeldAbTag = 43;
            }
            else if (details.VSLTagegeldAbDem8Tag != 0d)
            {
                @this.Leistungen.Unfall.Krankengeld = details.VSLTagegeldAbDem8Tag;
                @this.Leistungen.Unfall.KrankengeldAbTag = 8;
            }

            @this.SetBeschreibung(details);
        }
        /// <summary>
        /// Only KFZ assets can match. The checks run in order, and the first success wins: the
        /// description equals the built vehicle text, the description contains the vehicle
        /// identification number, the description contains the plate, or BetragsDatum equals the
        /// first registration date. The substring checks are case-sensitive.
        /// </summary>
        static bool IsKFZHaftpflichtDetailsIntern(this VermoegensWert @this, MiddlewareModel.Vertragsdaten.VertragsDetails.KFZHaftpflichtDetails details)
        {
            if (@this.ArtVermoegenswert != eArtVermoegenswert.KFZ)
                return false;

            var vehicle_identifier = MiddlewareHelper.GetKfzBeschreibungFromDetails(details);
            if (!string.IsNullOrWhiteSpace(vehicle_identifier) && @this.Beschreibung == vehicle_identifier)
                return true;
            else if (!string.IsNullOrWhiteSpace(details.VRWFahrzeugidentnummer) && @this.Beschreibung.Contains(details.VRWFahrzeugidentnummer))
                return true;
            else if (!string.IsNullOrWhiteSpace(details.VRWAmtlichesKennzeichen) && @this.Beschreibung.Contains(details.VRWAmtlichesKennzeichen))
                return true;
            else if (details.VRWErstzulassung != default(DateTime) && @this.BetragsDatum == details.VRWErstzulassung)
                return true;

            return false;
        }
        /// <summary>
        /// The durations are set only when both the birth date and the matching end date are given;
        /// otherwise they keep their values. Rente prefers the pension with surplus and
        /// GarantieRente prefers the guaranteed pension, and both fall back to the plain monthly
        /// pension. For example, surplus 0, guarantee 0 and monthly 800 give 800 for both.
        /// </summary>
        static void SetDetails(this Finanzplaner.Kundenverwaltung.LeistungenEUBU @this, EUBUDetails details, DateTime geburtsdatum)
        {
            @this.BeitragsbefreiungImLeistungsfall = details.BeitragsbefreiungImLeistungsfall;

            if (geburtsdatum != default(DateTime))
            {
                if (details.LeistungsdauerBis != default(DateTime))
                {
                    // The duration is built by Alter.Erstelle from the birth date and the end
                    // date, without gross calculation.
                    @this.Leistungsdauer = Alter.Erstelle(geburtsdatum, details.LeistungsdauerBis, bruttoBerechnung: false);
                }

                if (details.VersicherungsdauerBis != default(DateTime))
                {
                    @this.Versicherungsdauer = Alter.Erstelle(geburtsdatum, details.VersicherungsdauerBis, bruttoBerechnung: false);
                }
            }

            @this.Rente = details.VSLMtlRenteMitUeberschuss > 0 ? details.VSLMtlRenteMitUeberschuss : details.VSLMonatlicheRente;
            @this.GarantieRente = details.VSLGarantierteMtlRente > 0 ? details.VSLGarantierteMtlRente : details.VSLMonatlicheRente;

            @this.SteigerungImLeistungsfall = details.Leistungsdynamik;
        }
        /// <summary>
        /// Details from the contract take precedence when their Zahlbeitrag is positive, with
        /// Erwerbsunfaehigkeit checked before Berufsunfaehigkeit. Otherwise the passed details are
        /// used whenever they are not null, even with a contribution of zero. If nothing applies,
        /// the Vorsorge is left unchanged.
        /// </summary>
        static void SetDetails(this Vorsorge @this, EUBUDetails details, DateTime geburtsdatum, Vertrag vertrag = null)
        {
            if (vertrag != null)
            {
                if (vertrag.ErwerbsunfaehigkeitsDetails != null)
                {
                    if (vertrag.ErwerbsunfaehigkeitsDetails.Zahlbeitrag > 0)
                    {
                        @this.EUBULeistungen = true;
                        @this.LeistungenEUBU.SetDetails(vertrag.ErwerbsunfaehigkeitsDetails, geburtsdatum);
                        @this.BeitragBU = vertrag.ErwerbsunfaehigkeitsDetails.Zahlbeitrag;
                        return; // Erwerbsunfähigkeit vor Berufsunfähigkeit
                    }
                }

                if (vertrag.BerufsunfaehigkeitsDetails != null)
                {
                    if (vertrag.BerufsunfaehigkeitsDetails.Zahlbeitrag > 0)
                    {
                        @this.EUBULeistungen = true;
                        @this.LeistungenEUBU.SetDetails(vertrag.BerufsunfaehigkeitsDetails, geburtsdatum);
                        @this.BeitragBU = vertrag.BerufsunfaehigkeitsDetails.Zahlbeitrag;
                        return;
                    }
                }
            }

            // Unlike the contract's own details above, this path does not require a positive
            // Zahlbeitrag.
            if (details != null)
            {
                @this.EUBULeistungen = true;
                @this.BeitragBU = details.Zahlbeitrag;
                @this.LeistungenEUBU.SetDetails(details, geburtsdatum);
            }
        }
        #endregion
    }
}
