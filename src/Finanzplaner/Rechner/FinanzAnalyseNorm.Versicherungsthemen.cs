/*
 * Rates the insurance topics of the analysis for each adult, each child and the household. Each
 * Setze method creates an entry with NeuerEintrag and fills it through one of two shared paths.
 * SetzeAusVertraegen rates only from the contracts that VorhandeneVertraege finds, while
 * SetzeAusAngabe also honours a Ja/Nein answer. Adult methods return their entry to the caller,
 * while the child and household methods add their entries to analyseEingaben.Liste themselves,
 * most of the household ones only when the matching asset, property or wish exists. Stage-2 topics
 * reuse the stage-1 evaluation through Umstufen, and the last region turns the household's goals
 * into entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Finanzthemen der Finanzanalyse (Norm), die sich aus vorhandenen Verträgen und den
    /// Ja/Nein-Angaben des Haushalts bewerten lassen. Ein Thema ist erfüllt (Zielerreichung
    /// 100 %), wenn ein berücksichtigter Vertrag der passenden Sparten die Person versichert
    /// oder die Absicherung mit Ja angegeben ist; Nein ergibt 0 %, eine fehlende Angabe -1
    /// (nicht bewertbar).
    /// </summary>
    public sealed partial class FinanzAnalyseNorm
    {
        /// <summary>
        /// Shared actual-value text for an entry without coverage, also used for a person or child
        /// with no health insurance.
        /// </summary>
        private const string KeineAbsicherung = "keine Absicherung";

        /// <summary>
        /// Die Verträge der Sparten, die für die Person zählen: aktiv, nicht gekündigt und die
        /// Person versichert. Im Ist-Stand zählen geplante Neuabschlüsse nicht.
        /// </summary>
        private List<SonstigeVersicherung> VorhandeneVertraege(eZuordnung zuordnung, params eVersicherungssparte[] sparten)
        {
            // Filters by sparte first, then drops planned new contracts in the current-state mode,
            // and leaves the per-person test to VertragBeruecksichtigen. An empty sparten array
            // yields an empty list.
            var liste = new List<SonstigeVersicherung>();
            foreach (SonstigeVersicherung vertrag in fall.SonstigeVersicherungen.Liste)
            {
                if (Array.IndexOf(sparten, vertrag.Versicherungssparte) < 0)
                    continue;
                if (berechnungsmodus == eBerechnungsmodus.IstStand && vertrag.Aktion == eVersicherungAktion.neuabschluss)
                    continue;
                if (vertrag.VertragBeruecksichtigen(zuordnung))
                    liste.Add(vertrag);
            }
            return liste;
        }

        /// <summary>Die Verträge der Sparten, die ein Kind versichern.</summary>
        private List<SonstigeVersicherung> VorhandeneVertraege(Kind kind, params eVersicherungssparte[] sparten)
        {
            // Children have no VertragBeruecksichtigen test, so this overload checks Aktiv and a
            // pending cancellation itself. It then asks the contract's insured persons whether the
            // child is among them.
            var liste = new List<SonstigeVersicherung>();
            foreach (SonstigeVersicherung vertrag in fall.SonstigeVersicherungen.Liste)
            {
                if (!vertrag.Aktiv || vertrag.Aktion == eVersicherungAktion.kuendigen)
                    continue;
                if (Array.IndexOf(sparten, vertrag.Versicherungssparte) < 0)
                    continue;
                if (berechnungsmodus == eBerechnungsmodus.IstStand && vertrag.Aktion == eVersicherungAktion.neuabschluss)
                    continue;
                if (vertrag.Leistungen.VersichertePersonen.IsVersichert(kind))
                    liste.Add(vertrag);
            }
            return liste;
        }

        /// <summary>
        /// Setzt Soll, Ist und Zielerreichung eines Eintrags aus den gefundenen Verträgen.
        /// </summary>
        private static void SetzeAusVertraegen(FinanzanalyseNormEintrag eintrag, string sollWert, List<SonstigeVersicherung> vertraege)
        {
            eintrag.SollWert = sollWert;
            eintrag.Ziel = sollWert;
            eintrag.ZielShort = sollWert;
            // VorhandeneLeistungen is the number of contracts found, and one contract of any kind
            // is enough for 100 %.
            eintrag.VorhandeneLeistungen = vertraege.Count;
            if (vertraege.Count > 0)
            {
                eintrag.IstWert = string.Join(", ", vertraege.Select(Vertragsbezeichnung));
                eintrag.Zielerreichung = 100.0;
            }
            else
            {
                // Without contracts the target text becomes the gap; SetzeAusAngabe clears it
                // again when the answer is Ja.
                eintrag.IstWert = KeineAbsicherung;
                eintrag.Zielerreichung = 0.0;
                eintrag.Luecke = sollWert;
            }
            eintrag.IstWertShort = eintrag.IstWert;
            eintrag.Ergebnisse.VorhandeneAbsicherung = eintrag.IstWert;
        }

        /// <summary>
        /// Setzt Soll, Ist und Zielerreichung aus einer Ja/Nein-Angabe; ein passender Vertrag
        /// zählt wie Ja.
        /// </summary>
        private static void SetzeAusAngabe(FinanzanalyseNormEintrag eintrag, string sollWert, eJaNeinUnbekannt angabe, List<SonstigeVersicherung> vertraege)
        {
            // Contracts take precedence over the answer: with at least one contract, even Nein
            // gives 100 % and the contract list as the actual value.
            if (vertraege.Count > 0 || angabe == eJaNeinUnbekannt.Ja)
            {
                SetzeAusVertraegen(eintrag, sollWert, vertraege);
                // With Ja but no contract, SetzeAusVertraegen has written the no-cover text, 0 %
                // and a gap, so these are replaced. Ergebnisse.VorhandeneAbsicherung keeps the
                // text written there.
                if (vertraege.Count == 0)
                {
                    eintrag.IstWert = "vorhanden";
                    eintrag.IstWertShort = eintrag.IstWert;
                    eintrag.Zielerreichung = 100.0;
                    eintrag.Luecke = null;
                }
                return;
            }
            // This is reached only with no contract and an answer other than Ja. Nein keeps the 0
            // % result, while keineAngabe or any other answer is overwritten to -1 and keeps
            // Luecke as SetzeAusVertraegen wrote it.
            SetzeAusVertraegen(eintrag, sollWert, vertraege);
            if (angabe != eJaNeinUnbekannt.Nein)
            {
                eintrag.IstWert = "keine Angabe";
                eintrag.IstWertShort = eintrag.IstWert;
                eintrag.Zielerreichung = -1.0;
            }
        }

        private static string Vertragsbezeichnung(SonstigeVersicherung vertrag)
        {
            // Uses the display text of the sparte, with the company in parentheses when one is
            // recorded, e.g. "<Sparte> (<Gesellschaft>)".
            string sparte = FastStringEnumHelper.stringValueOf(vertrag.Versicherungssparte);
            return string.IsNullOrEmpty(vertrag.Gesellschaft) ? sparte : sparte + " (" + vertrag.Gesellschaft + ")";
        }

        private FinanzAnalyseNormKVLeistungen KVLeistungen(eZuordnung zuordnung)
        {
            // Every value other than Partner, including Haushalt and Kind, returns the customer's
            // data.
            return zuordnung == eZuordnung.Partner ? fall.Partner.KVLeistungen : fall.Kunde.KVLeistungen;
        }

        /// <summary>Ein Eintrag je aktivem Kind, das Kind als Person.</summary>
        private void SetzeKinderEintraege(eFinanzthemaNorm thema, Func<Kind, FinanzanalyseNormEintrag, bool> bewerten)
        {
            // nummer counts every child in list order, including inactive ones, so a child keeps
            // its position in ZuordnungSort. For example, the third child gets Kind + 3 even when
            // the second is inactive.
            int nummer = 0;
            foreach (Kind kind in fall.Kinder.Liste)
            {
                nummer++;
                if (!kind.Aktiv)
                    continue;
                var eintrag = NeuerEintrag(thema, eZuordnung.Kind);
                eintrag.Person = kind.Vorname;
                eintrag.ZuordnungSort = (int)eZuordnung.Kind + nummer;
                // bewerten fills the entry and decides whether it belongs in the analysis.
                // Returning false drops the entry after it has been rated, which the hunting and
                // travel topics use.
                if (bewerten(kind, eintrag))
                    analyseEingaben.Liste.Add(eintrag);
            }
        }

        /// <summary>Ein Eintrag für den Haushalt aus den Verträgen der Sparten, die Kunde oder Partner versichern.</summary>
        private void SetzeHaushaltEintrag(eFinanzthemaNorm thema, string sollWert, params eVersicherungssparte[] sparten)
        {
            var eintrag = NeuerEintrag(thema, eZuordnung.Haushalt);
            // Customer and partner contracts are merged with Union, so a contract object found for
            // both appears once in the count and the listing.
            var vertraege = VorhandeneVertraege(eZuordnung.Kunde, sparten);
            if (mitPartner)
                vertraege = vertraege.Union(VorhandeneVertraege(eZuordnung.Partner, sparten)).ToList();
            SetzeAusVertraegen(eintrag, sollWert, vertraege);
            // The entry is added whether or not a contract was found; callers with a guard decide
            // beforehand whether the topic applies.
            analyseEingaben.Liste.Add(eintrag);
        }

        private bool HatVermoegenswert(params eArtVermoegenswert[] arten)
        {
            // True if at least one active asset has one of the given kinds; no arguments give
            // false.
            return fall.Vermoegenswerte.Liste.Any(v => v.Aktiv && Array.IndexOf(arten, v.ArtVermoegenswert) >= 0);
        }

        private bool HatEigeneImmobilie()
        {
            // Only active buildings held in ownership count, so other ownership forms or
            // non-building properties leave the property topics out.
            return fall.Immobilien.Liste.Any(i => i.Aktiv && i.isGebaeude() && i.Eigentumsverhaeltnis == eEigentumsverhaeltnis.Eigentum);
        }

        #region Bedarfsstufe 1

        private FinanzanalyseNormEintrag SetzeRF01_KrankheitGrundschutz(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF01_KostenrisikoKrankheitGrundschutz, zuordnung);
            // Partner selects the partner; every other Zuordnung selects the customer.
            Erwachsener person = zuordnung == eZuordnung.Partner ? fall.Partner : fall.Kunde;
            const string soll = "gesetzliche oder private Krankenversicherung";
            eintrag.SollWert = soll;
            eintrag.Ziel = soll;
            // keineAngabe gives -1 without a gap, no health insurance gives 0 % with the target as
            // the gap, and every other type counts as covered and shows its display text.
            switch (person.Krankenversicherungstyp)
            {
                case eKrankenversicherung.keineAngabe:
                    eintrag.IstWert = "keine Angabe";
                    eintrag.Zielerreichung = -1.0;
                    break;
                case eKrankenversicherung.keineKrankenversicherung:
                    eintrag.IstWert = KeineAbsicherung;
                    eintrag.Zielerreichung = 0.0;
                    eintrag.Luecke = soll;
                    break;
                default:
                    eintrag.IstWert = FastStringEnumHelper.stringValueOf(person.Krankenversicherungstyp);
                    eintrag.Zielerreichung = 100.0;
                    break;
            }
            eintrag.IstWertShort = eintrag.IstWert;
            return eintrag;
        }

        /// <summary>Die Kinder: Krankenversicherungsschutz über die Eltern oder eigenen Vertrag.</summary>
        private void setzeErgebnisKrankheitGrundschutz()
        {
            // The rating matches the adult one, except that an uninsured child gets no gap. Every
            // active child gets an entry.
            SetzeKinderEintraege(eFinanzthemaNorm.RF01_KostenrisikoKrankheitGrundschutz, (kind, eintrag) =>
            {
                const string soll = "gesetzliche oder private Krankenversicherung";
                eintrag.SollWert = soll;
                eintrag.Ziel = soll;
                if (kind.Krankenversicherungstyp == eKrankenversicherung.keineAngabe)
                {
                    eintrag.IstWert = "keine Angabe";
                    eintrag.Zielerreichung = -1.0;
                }
                else if (kind.Krankenversicherungstyp == eKrankenversicherung.keineKrankenversicherung)
                {
                    eintrag.IstWert = KeineAbsicherung;
                    eintrag.Zielerreichung = 0.0;
                }
                else
                {
                    eintrag.IstWert = FastStringEnumHelper.stringValueOf(kind.Krankenversicherungstyp);
                    eintrag.Zielerreichung = 100.0;
                }
                return true;
            });
        }

        private FinanzanalyseNormEintrag SetzeRF02_PrivatHaftpflicht(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF02_AllgemeinesHaftungsrisiko, zuordnung);
            // Besides Privathaftpflicht contracts, professional liability contracts count when
            // Haftpflicht.PrivatHP is set. The household answer PrivathaftpflichtVorhanden applies
            // to both adults.
            var vertraege = VorhandeneVertraege(zuordnung, eVersicherungssparte.PrivatHaftpflicht)
                .Union(VorhandeneVertraege(zuordnung, eVersicherungssparte.BerufHP).Where(v => v.Leistungen.Haftpflicht.PrivatHP)).ToList();
            SetzeAusAngabe(eintrag, "Privathaftpflichtversicherung", analyseEingaben.PrivathaftpflichtVorhanden, vertraege);
            return eintrag;
        }

        /// <summary>Kinder sind über die Privathaftpflicht der Eltern mitversichert.</summary>
        private void setzeAllgemeinesHaftungsRisiko()
        {
            // The parents' contracts are looked up once and shared by all children, so a child is
            // rated only by family cover and the household answer, never by a contract of its own.
            var vertraege = VorhandeneVertraege(eZuordnung.Kunde, eVersicherungssparte.PrivatHaftpflicht);
            if (mitPartner)
                vertraege = vertraege.Union(VorhandeneVertraege(eZuordnung.Partner, eVersicherungssparte.PrivatHaftpflicht)).ToList();
            SetzeKinderEintraege(eFinanzthemaNorm.RF02_AllgemeinesHaftungsrisiko, (kind, eintrag) =>
            {
                SetzeAusAngabe(eintrag, "Privathaftpflichtversicherung (Familie)", analyseEingaben.PrivathaftpflichtVorhanden, vertraege);
                return true;
            });
        }

        private FinanzanalyseNormEintrag SetzeRF03_Erwerbsunfaehigkeit(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF03_ArbeitskraftverlustErwerbsunfaehigkeitGrundschutz, zuordnung);
            // Any of five sparten fulfils the topic, so a Berufsunfähigkeit contract counts here
            // as well as for RF 4.
            SetzeAusVertraegen(eintrag, "Absicherung bei Erwerbsunfähigkeit", VorhandeneVertraege(zuordnung,
                eVersicherungssparte.Erwerbsunfaehigkeit, eVersicherungssparte.Berufsunfaehigkeit, eVersicherungssparte.Grundfaehigkeit,
                eVersicherungssparte.DreadDisease, eVersicherungssparte.funktionelleInvaliditaetsversicherung));
            return eintrag;
        }

        private FinanzanalyseNormEintrag SetzeRF04_BerufsUndDienstunfaehigkeit(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF04_ArbeitskraftverlustBerufsDienstunfaehigkeitGrundschutz, zuordnung);
            // Only Berufsunfähigkeit contracts count; the other four sparten of RF 3 do not.
            SetzeAusVertraegen(eintrag, "Absicherung bei Berufs-/Dienstunfähigkeit", VorhandeneVertraege(zuordnung, eVersicherungssparte.Berufsunfaehigkeit));
            return eintrag;
        }

        private FinanzanalyseNormEintrag SetzeRF05_Arbeitsunfaehigkeit(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF05_ArbeitskraftverlustArbeitsunfaehigkeitGrundschutz, zuordnung);
            // The empty list makes the Krankentagegeld answer the only source: Ja gives 100 %,
            // Nein 0 % and anything else -1.
            SetzeAusAngabe(eintrag, "Krankentagegeld", KVLeistungen(zuordnung).KrankentagegeldVorhanden, new List<SonstigeVersicherung>());
            return eintrag;
        }

        private FinanzanalyseNormEintrag SetzeRF06_Pflegebeduerftigkeit(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF06_KostenrisikoPflegebeduerftigkeitGrundschutz, zuordnung);
            Erwachsener person = zuordnung == eZuordnung.Partner ? fall.Partner : fall.Kunde;
            // Only Pflegepflichtversicherung contracts count. Without one, the health insurance
            // type decides, so a person of any non-statutory type without such a contract stays at
            // 0 %.
            var vertraege = VorhandeneVertraege(zuordnung, eVersicherungssparte.Pflegepflichtversicherung);
            SetzeAusVertraegen(eintrag, "Pflegepflichtversicherung", vertraege);
            // Die soziale Pflegeversicherung folgt der gesetzlichen Krankenversicherung.
            if (vertraege.Count == 0 && IstGesetzlichVersichert(person.Krankenversicherungstyp))
            {
                eintrag.IstWert = "soziale Pflegeversicherung";
                eintrag.IstWertShort = eintrag.IstWert;
                eintrag.Zielerreichung = 100.0;
                eintrag.Luecke = null;
            }
            return eintrag;
        }

        private static bool IstGesetzlichVersichert(eKrankenversicherung typ)
        {
            // These four health types are treated as statutory cover. keineAngabe, no insurance
            // and every other type return false.
            return typ == eKrankenversicherung.Pflicht || typ == eKrankenversicherung.Freiwillig
                || typ == eKrankenversicherung.selbstPflichtversichert || typ == eKrankenversicherung.FamilienMitversicherung;
        }

        private void SetzeRF06_PflegebeduerftigkeitKindkInGlobal()
        {
            SetzeKinderEintraege(eFinanzthemaNorm.RF06_KostenrisikoPflegebeduerftigkeitGrundschutz, (kind, eintrag) =>
            {
                // Children also count with a care per-diem or care cost contract, unlike the adult
                // RF 6 check.
                SetzeAusVertraegen(eintrag, "Pflegeversicherung", VorhandeneVertraege(kind, eVersicherungssparte.Pflegepflichtversicherung,
                    eVersicherungssparte.Pflegetagegeldversicherung, eVersicherungssparte.Pflegekostenversicherung));
                // Zielerreichung is 0 exactly when no contract was found, because
                // SetzeAusVertraegen only ever sets 0 or 100.
                if (eintrag.Zielerreichung == 0.0 && IstGesetzlichVersichert(kind.Krankenversicherungstyp))
                {
                    eintrag.IstWert = "soziale Pflegeversicherung";
                    eintrag.IstWertShort = eintrag.IstWert;
                    eintrag.Zielerreichung = 100.0;
                    eintrag.Luecke = null;
                }
                return true;
            });
        }

        private FinanzanalyseNormEintrag SetzeRF07_TodesfallbedingteEinbussen(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF07_TodesfallbedingteFinanzielleEinbussenGrundschutz, zuordnung);
            // Term life and funeral cover both fulfil the topic for an adult.
            SetzeAusVertraegen(eintrag, "Todesfallabsicherung der Hinterbliebenen", VorhandeneVertraege(zuordnung, eVersicherungssparte.RisikoLebensversicherung, eVersicherungssparte.Sterbegeld));
            return eintrag;
        }

        /// <summary>
        /// Die Kinder als Hinterbliebene, für RF 7 (Grundschutz) und RF 26 (Lebensstandard):
        /// abgesichert, wenn eine Risikolebensversicherung eines Elternteils besteht.
        /// </summary>
        private void SetzeRF07_TodesfallbedingteEinbussenKinderGrundschutzInGlobal(int rangfolge)
        {
            // The theme is the enum value one below rangfolge, e.g. rangfolge 7 gives
            // (eFinanzthemaNorm)6. The caller's numbering has to match that offset.
            eFinanzthemaNorm thema = (eFinanzthemaNorm)(rangfolge - 1);
            // Only the parents' term life contracts count for the children; funeral cover, which
            // the adult check accepts, does not.
            var vertraege = VorhandeneVertraege(eZuordnung.Kunde, eVersicherungssparte.RisikoLebensversicherung);
            if (mitPartner)
                vertraege = vertraege.Union(VorhandeneVertraege(eZuordnung.Partner, eVersicherungssparte.RisikoLebensversicherung)).ToList();
            SetzeKinderEintraege(thema, (kind, eintrag) =>
            {
                SetzeAusVertraegen(eintrag, "Versorgung der Kinder im Todesfall eines Elternteils", vertraege);
                return true;
            });
        }

        private void setzeRF08_HaftungsrisikoKraftfahrzeuge()
        {
            // The topic exists only if the household has an active car asset. KFZ and Oldtimer
            // contracts both fulfil it.
            if (HatVermoegenswert(eArtVermoegenswert.KFZ))
                SetzeHaushaltEintrag(eFinanzthemaNorm.RF08_HaftungsrisikoKraftfahrzeuge, "Kfz-Haftpflichtversicherung je Fahrzeug", eVersicherungssparte.KFZ, eVersicherungssparte.Oldtimer);
        }

        private void setzeRF09_HaftungsrisikoPrivateTierhaltung()
        {
            // An active dog or horse creates the topic.
            if (HatVermoegenswert(eArtVermoegenswert.Hund, eArtVermoegenswert.Pferd))
                SetzeHaushaltEintrag(eFinanzthemaNorm.RF09_HaftungsrisikoPrivateTierhaltung, "Tierhalterhaftpflichtversicherung", eVersicherungssparte.TierhalterHaftpflicht);
        }

        private void setzeRF10_HaftungsrisikoHausUndGrundbesitz()
        {
            // A Privathaftpflicht contract also fulfils the owner's liability here.
            if (HatEigeneImmobilie())
                SetzeHaushaltEintrag(eFinanzthemaNorm.RF10_HaftungsrisikoHausUndGrundbesitz, "Haus- und Grundbesitzerhaftpflicht", eVersicherungssparte.HausGrundHP, eVersicherungssparte.PrivatHaftpflicht);
        }

        private void setzeRF11_HaftungsrisikoBauUndSanierung()
        {
            // The topic follows the wish for ownership in the living situation, not existing
            // property.
            if (fall.Wohnsituation.EigentumGewuenscht)
                SetzeHaushaltEintrag(eFinanzthemaNorm.RF11_HaftungsrisikoBauUndSanierung, "Bauherrenhaftpflichtversicherung", eVersicherungssparte.BauherrenHP);
        }

        private void setzeRF12_HaftungsrisikoGewaesserschaeden()
        {
            // Only active properties with hatFestgelegenenÖltank set create the topic.
            if (fall.Immobilien.Liste.Any(i => i.Aktiv && i.hatFestgelegenenÖltank))
                SetzeHaushaltEintrag(eFinanzthemaNorm.RF12_HaftungsrisikoGewaesserschaeden, "Gewässerschadenhaftpflichtversicherung", eVersicherungssparte.GewaesserschadenHaftplficht);
        }

        private void setzeRF13_HaftungsrisikoPhotovoltaikanlage()
        {
            // Only active properties with a photovoltaic system create the topic.
            if (fall.Immobilien.Liste.Any(i => i.Aktiv && i.hatPhotovoltaikanlage))
                SetzeHaushaltEintrag(eFinanzthemaNorm.RF13_HaftungsrisikoPhotovoltaikanlage, "Betreiberhaftpflichtversicherung", eVersicherungssparte.Betreiberhaftpflicht);
        }

        private FinanzanalyseNormEintrag SetzeRF14_Jagdausuebung(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF14_HaftungsrisikoJagd, zuordnung);
            // Adults get their hunting entry from contracts alone; the household hunting answer is
            // not checked here.
            SetzeAusVertraegen(eintrag, "Jagdhaftpflichtversicherung", VorhandeneVertraege(zuordnung, eVersicherungssparte.JagdHaftpflicht));
            return eintrag;
        }

        private void SetzeRF14_JagdausuebungInGlobal()
        {
            // The household answer gates all children: unless it is Ja, no child gets a hunting
            // entry.
            if (analyseEingaben.Jagdausuebung != eJaNeinUnbekannt.Ja)
                return;
            SetzeKinderEintraege(eFinanzthemaNorm.RF14_HaftungsrisikoJagd, (kind, eintrag) =>
            {
                SetzeAusVertraegen(eintrag, "Jagdhaftpflichtversicherung", VorhandeneVertraege(kind, eVersicherungssparte.JagdHaftpflicht));
                // Each child is rated, but only a child whose own JagdAusuebung is Ja keeps the
                // entry.
                return kind.JagdAusuebung == eJaNeinUnbekannt.Ja;
            });
        }

        private void setzeRF15_HaftungsrisikoLuftfahrzeuge()
        {
            // Only an active aircraft asset creates the topic.
            if (HatVermoegenswert(eArtVermoegenswert.Luftfahrzeug))
                SetzeHaushaltEintrag(eFinanzthemaNorm.RF15_HaftungsrisikoLuftfahrzeuge, "Luftfahrthaftpflichtversicherung", eVersicherungssparte.Luftfahrthaftpflicht);
        }

        private void setzeBesondereTaetigkeitEhrenamt(eZuordnung zuordnung)
        {
            // The partner is skipped when mitPartner is false. Unlike the adult topics that return
            // their entry, this method adds the entry itself.
            if (zuordnung == eZuordnung.Partner && !mitPartner)
                return;
            Erwachsener person = zuordnung == eZuordnung.Partner ? fall.Partner : fall.Kunde;
            // Nothing is added unless isDetailJa holds for the person's
            // HaftungsrisikoAusTaetigkeitUndEhrenamt answer.
            if (!person.Zusatzangaben.HaftungsrisikoAusTaetigkeitUndEhrenamt.isDetailJa())
                return;
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF16_HaftungsrisikoAusBesondereTaetigkeitUndEhrenamt, zuordnung);
            // Professional, service, financial-loss or private liability contracts all fulfil the
            // topic.
            SetzeAusVertraegen(eintrag, "Haftpflichtschutz für Tätigkeit und Ehrenamt", VorhandeneVertraege(zuordnung,
                eVersicherungssparte.BerufHP, eVersicherungssparte.DienstHP, eVersicherungssparte.Vermoegensschadenhaftpflicht, eVersicherungssparte.PrivatHaftpflicht));
            analyseEingaben.Liste.Add(eintrag);
        }

        private void setzeRF17_HaftungsrisikoWasserfahrzeuge()
        {
            // An active boat asset creates the topic; only Wassersporthaftpflicht contracts fulfil
            // it.
            if (HatVermoegenswert(eArtVermoegenswert.Wasserfahrzeug))
                SetzeHaushaltEintrag(eFinanzthemaNorm.RF17_HaftungsrisikoWasserfahrzeuge, "Wassersporthaftpflichtversicherung", eVersicherungssparte.Wassersporthaftpflicht);
        }

        private void setzeRF21_RisikenAusVerlustBeschaedigungEinerImmobilie()
        {
            // Either a building insurance or an Elementar contract counts as cover for the owned
            // building.
            if (HatEigeneImmobilie())
                SetzeHaushaltEintrag(eFinanzthemaNorm.RF21_RisikenAusVerlustBeschaedigungEinerImmobilie, "Wohngebäudeversicherung", eVersicherungssparte.Wohngebaeudeversicherung, eVersicherungssparte.Elementar);
        }

        private FinanzanalyseNormEintrag SetzeRF22_Krankenversicherungausland(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF22_KostenrisikoKrankheitAusland, zuordnung);
            // The person's own travel health contracts and the KV answer for foreign health cover
            // both count.
            SetzeAusAngabe(eintrag, "Auslandsreisekrankenversicherung", KVLeistungen(zuordnung).AuslandskrankenversicherungVorhanden,
                VorhandeneVertraege(zuordnung, eVersicherungssparte.Auslandsreise));
            return eintrag;
        }

        private void setzeKostenrisikoKrankheitAusland()
        {
            SetzeKinderEintraege(eFinanzthemaNorm.RF22_KostenrisikoKrankheitAusland, (kind, eintrag) =>
            {
                SetzeAusAngabe(eintrag, "Auslandsreisekrankenversicherung", kind.KVLeistungen.AuslandskrankenversicherungVorhanden,
                    VorhandeneVertraege(kind, eVersicherungssparte.Auslandsreise));
                // A child keeps the entry unless a stay abroad is ruled out with Ja; Nein and a
                // missing answer keep it.
                return kind.AuslandsaufenthaltAusgeschlossen != eJaNeinUnbekannt.Ja;
            });
        }

        #endregion

        #region Bedarfsstufe 2

        private FinanzanalyseNormEintrag SetzeRF23_Erwerbsunfaehigkeit(eZuordnung zuordnung)
        {
            // The stage-1 entry serves only as a source. Umstufen copies its result under the
            // stage-2 theme, so both stages show the same result for the person.
            var eintrag = SetzeRF03_Erwerbsunfaehigkeit(zuordnung);
            return Umstufen(eintrag, eFinanzthemaNorm.RF23_ArbeitskraftverlustErwerbsunfaehigkeit);
        }

        private FinanzanalyseNormEintrag SetzeRF24_BerufsUndDienstunfaehigkeit(eZuordnung zuordnung)
        {
            var eintrag = SetzeRF04_BerufsUndDienstunfaehigkeit(zuordnung);
            return Umstufen(eintrag, eFinanzthemaNorm.RF24_ArbeitskraftverlustBerufsDienstunfaehigkeit);
        }

        private FinanzanalyseNormEintrag SetzeRF25_Arbeitsunfaehigkeit(eZuordnung zuordnung)
        {
            // Stage 2 for work incapacity reuses the Krankentagegeld answer unchanged.
            var eintrag = SetzeRF05_Arbeitsunfaehigkeit(zuordnung);
            return Umstufen(eintrag, eFinanzthemaNorm.RF25_ArbeitskraftverlustArbeitsunfaehigkeit);
        }

        private FinanzanalyseNormEintrag SetzeRF26_TodesfallbedingteEinbussen(eZuordnung zuordnung)
        {
            var eintrag = SetzeRF07_TodesfallbedingteEinbussen(zuordnung);
            return Umstufen(eintrag, eFinanzthemaNorm.RF26_TodesfallbedingteFinanzielleEinbussen);
        }

        /// <summary>
        /// Ein Thema der Bedarfsstufe 2, das dieselbe Absicherung wie sein Grundschutz-Thema prüft.
        /// </summary>
        private FinanzanalyseNormEintrag Umstufen(FinanzanalyseNormEintrag eintrag, eFinanzthemaNorm thema)
        {
            // Copies the result fields one by one into a new entry; fields not copied here, such
            // as IstWertTTT or ListFP24ID, stay as NeuerEintrag sets them.
            var neu = NeuerEintrag(thema, eintrag.Zuordnung);
            neu.SollWert = eintrag.SollWert;
            neu.Ziel = eintrag.Ziel;
            neu.ZielShort = eintrag.ZielShort;
            neu.IstWert = eintrag.IstWert;
            neu.IstWertShort = eintrag.IstWertShort;
            neu.Zielerreichung = eintrag.Zielerreichung;
            neu.VorhandeneLeistungen = eintrag.VorhandeneLeistungen;
            neu.Luecke = eintrag.Luecke;
            neu.Ergebnisse.VorhandeneAbsicherung = eintrag.Ergebnisse.VorhandeneAbsicherung;
            return neu;
        }

        private void setzeRF28_InvaliditaetKinder()
        {
            SetzeKinderEintraege(eFinanzthemaNorm.RF28_InvaliditaetKinder, (kind, eintrag) =>
            {
                // Child invalidity, accident or basic-ability cover each fulfil the topic.
                SetzeAusVertraegen(eintrag, "Kinderinvaliditäts- oder Unfallversicherung", VorhandeneVertraege(kind,
                    eVersicherungssparte.KinderInvaliditaet, eVersicherungssparte.Unfallversicherung, eVersicherungssparte.Grundfaehigkeit));
                return true;
            });
        }

        private FinanzanalyseNormEintrag SetzeRF31_KostenrisikoPflegebeduerftigkeit(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF31_KostenrisikoPflegebeduerftigkeit, zuordnung);
            // Any of four private care sparten fulfils the topic; the statutory
            // Pflegepflichtversicherung does not count here.
            SetzeAusVertraegen(eintrag, "private Pflegezusatzversicherung", VorhandeneVertraege(zuordnung, eVersicherungssparte.Pflegetagegeldversicherung,
                eVersicherungssparte.Pflegekostenversicherung, eVersicherungssparte.Pflege_Rentenversicherung, eVersicherungssparte.Pflege_BahrRente));
            return eintrag;
        }

        private void SetzeRF31_KostenrisikoPflegebeduerftigkeitInGlobal()
        {
            SetzeKinderEintraege(eFinanzthemaNorm.RF31_KostenrisikoPflegebeduerftigkeit, (kind, eintrag) =>
            {
                // Children are rated against three of the adult sparten.
                SetzeAusVertraegen(eintrag, "private Pflegezusatzversicherung", VorhandeneVertraege(kind, eVersicherungssparte.Pflegetagegeldversicherung,
                    eVersicherungssparte.Pflegekostenversicherung, eVersicherungssparte.Pflege_Rentenversicherung));
                return true;
            });
        }

        private void setzeRF32_RisikoAusVerlustBeschaedigungHausrat()
        {
            // Applies to every household, with no asset check.
            SetzeHaushaltEintrag(eFinanzthemaNorm.RF32_RisikoAusVerlustBeschaedigungHausrat, "Hausratversicherung", eVersicherungssparte.Hausrat);
        }

        private FinanzanalyseNormEintrag SetzeRF34_StationareBehandlungspflege(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF34_KostenrisikoKrankheitStationaerenZusatzleistungen, zuordnung);
            // Rated from the KV answer alone, as with Krankentagegeld.
            SetzeAusAngabe(eintrag, "stationäre Zusatzversicherung", KVLeistungen(zuordnung).StationaereZusatzversicherungVorhanden, new List<SonstigeVersicherung>());
            return eintrag;
        }

        private void setzeRF34_StationareBehandlungspflegeInGlobal()
        {
            SetzeKinderEintraege(eFinanzthemaNorm.RF34_KostenrisikoKrankheitStationaerenZusatzleistungen, (kind, eintrag) =>
            {
                // Children are rated from their own KV answer, not their parents'.
                SetzeAusAngabe(eintrag, "stationäre Zusatzversicherung", kind.KVLeistungen.StationaereZusatzversicherungVorhanden, new List<SonstigeVersicherung>());
                return true;
            });
        }

        private FinanzanalyseNormEintrag SetzeRF35_RisikenAusVerlustEigenUnfall(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF35_NichtGedeckteFolgekostenUnfall, zuordnung);
            // Accident, functional invalidity and basic-ability contracts count; the children's
            // version replaces basic ability with child invalidity.
            SetzeAusVertraegen(eintrag, "Unfallversicherung", VorhandeneVertraege(zuordnung, eVersicherungssparte.Unfallversicherung,
                eVersicherungssparte.funktionelleInvaliditaetsversicherung, eVersicherungssparte.Grundfaehigkeit));
            return eintrag;
        }

        private void setzeRF35_RisikenAusVerlustEigenUnfallInGlobal()
        {
            SetzeKinderEintraege(eFinanzthemaNorm.RF35_NichtGedeckteFolgekostenUnfall, (kind, eintrag) =>
            {
                SetzeAusVertraegen(eintrag, "Unfallversicherung", VorhandeneVertraege(kind, eVersicherungssparte.Unfallversicherung,
                    eVersicherungssparte.KinderInvaliditaet, eVersicherungssparte.funktionelleInvaliditaetsversicherung));
                return true;
            });
        }

        private FinanzanalyseNormEintrag SetzeRF36_Rechtsdurchsetzung(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF36_KostenrisikoRechtsdurchsetzung, zuordnung);
            // The person's own Rechtsschutz contracts or the household answer fulfil the topic.
            SetzeAusAngabe(eintrag, "Rechtsschutzversicherung", analyseEingaben.RechtsschutzversicherungVorhanden,
                VorhandeneVertraege(zuordnung, eVersicherungssparte.Rechtsschutzversicherung));
            return eintrag;
        }

        private void setzeRF36_RechtsdurchsetzungInGlobal()
        {
            // For children only the customer's contracts are looked up, once, and shared together
            // with the household answer.
            var vertraege = VorhandeneVertraege(eZuordnung.Kunde, eVersicherungssparte.Rechtsschutzversicherung);
            SetzeKinderEintraege(eFinanzthemaNorm.RF36_KostenrisikoRechtsdurchsetzung, (kind, eintrag) =>
            {
                SetzeAusAngabe(eintrag, "Rechtsschutzversicherung (Familie)", analyseEingaben.RechtsschutzversicherungVorhanden, vertraege);
                return true;
            });
        }

        private FinanzanalyseNormEintrag SetzeRF39_AmbulantenZusatzleistungen(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF39_KostenrisikoKrankheitAmbulantenZusatzleistungen, zuordnung);
            FinanzAnalyseNormKVLeistungen kv = KVLeistungen(zuordnung);
            // No contract list is passed, so ZusatzAngabe alone decides the result.
            SetzeAusAngabe(eintrag, "ambulante und Zahnzusatzversicherung", ZusatzAngabe(kv), new List<SonstigeVersicherung>());
            return eintrag;
        }

        /// <summary>Ja, wenn ambulante oder Zahnzusatzversicherung angegeben ist; sonst die ambulante Angabe.</summary>
        private static eJaNeinUnbekannt ZusatzAngabe(FinanzAnalyseNormKVLeistungen kv)
        {
            // Either Ja wins; otherwise the ambulant answer decides. For example, ambulant Nein
            // with dental Ja gives Ja (100 %), ambulant Nein with dental keineAngabe gives Nein (0
            // %), and ambulant keineAngabe with dental Nein gives keineAngabe (-1).
            if (kv.AmbulanteZusatzversicherungVorhanden == eJaNeinUnbekannt.Ja || kv.ZahnzusatzversicherungVorhanden == eJaNeinUnbekannt.Ja)
                return eJaNeinUnbekannt.Ja;
            return kv.AmbulanteZusatzversicherungVorhanden;
        }

        private void setzeRF39_AmbulantenZusatzleistungenInGlobal()
        {
            SetzeKinderEintraege(eFinanzthemaNorm.RF39_KostenrisikoKrankheitAmbulantenZusatzleistungen, (kind, eintrag) =>
            {
                SetzeAusAngabe(eintrag, "ambulante und Zahnzusatzversicherung", ZusatzAngabe(kind.KVLeistungen), new List<SonstigeVersicherung>());
                return true;
            });
        }

        private void setzeRF40_KostenrisikoVerlustBeschaedigungFahrzeug()
        {
            // Any of four active vehicle kinds creates the topic, but only KFZ and Oldtimer
            // contracts fulfil it.
            if (HatVermoegenswert(eArtVermoegenswert.KFZ, eArtVermoegenswert.Wasserfahrzeug, eArtVermoegenswert.Luftfahrzeug, eArtVermoegenswert.SonstigesLandfahrzeug))
                SetzeHaushaltEintrag(eFinanzthemaNorm.RF40_KostenrisikoVerlustBeschaedigungFahrzeug, "Kaskoversicherung je Fahrzeug", eVersicherungssparte.KFZ, eVersicherungssparte.Oldtimer);
        }

        #endregion

        #region Bedarfsstufe 3 und individuelle Ziele

        /// <summary>
        /// Die Ziele des Haushalts, die nicht als Ersatzinvestition gelten; sie stehen beim Kunden,
        /// denn ein Ziel gehört dem ganzen Haushalt.
        /// </summary>
        private void setzeRF42_WeitereIndividuelleZiele(eZuordnung zuordnung)
        {
            // Only the call for the customer creates entries, so the goals appear once and not
            // again for the partner.
            if (zuordnung != eZuordnung.Kunde)
                return;
            SetzeZielEintraege(eFinanzthemaNorm.RF42_WeitereIndividuelleZiele, false);
        }

        /// <summary>Die Ziele, die als Ersatzinvestition gekennzeichnet sind, wie bei RF 42 beim Kunden.</summary>
        private void setzeRF38_WesentlicheErsatzinvestition(eZuordnung zuordnung)
        {
            // As with RF 42, calls for any other Zuordnung return at once.
            if (zuordnung != eZuordnung.Kunde)
                return;
            SetzeZielEintraege(eFinanzthemaNorm.RF38_WesentlicheErsatzinvestitionen, true);
        }

        private void SetzeZielEintraege(eFinanzthemaNorm thema, bool ersatzinvestition)
        {
            foreach (Ziel ziel in fall.Ziele.Liste)
            {
                // The Ersatzinvestition flag splits the active goals between RF 38 and RF 42, so
                // each active goal appears in exactly one of them.
                if (!ziel.Aktiv || ziel.Ersatzinvestition != ersatzinvestition)
                    continue;
                var eintrag = NeuerEintrag(thema, eZuordnung.Kunde);
                // ListFP24ID links the entry back to its goal.
                eintrag.ListFP24ID = ziel.FP24ID;
                eintrag.Ziel = ziel.Beschreibung;
                eintrag.SollWert = ziel.Beschreibung;
                // The reached capital is formatted with two decimals in the current culture, e.g.
                // 12345.6 reads 12.345,60 € with German settings.
                eintrag.IstWert = ziel.Ergebnisse.ErreichtesKapital.ToString("N2") + " €";
                eintrag.IstWertShort = eintrag.IstWert;
                // The goal's achievement is clamped to 0..100, e.g. 130 becomes 100 and -5 becomes
                // 0, so the -1 of the insurance topics never occurs here.
                eintrag.Zielerreichung = Math.Max(0.0, Math.Min(100.0, ziel.Ergebnisse.ZielErreichung));
                analyseEingaben.Liste.Add(eintrag);
            }
        }

        #endregion
    }
}
