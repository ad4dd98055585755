/*
 * Builds a flat summary record of one customer case for a customer list. It runs the norm
 * financial analysis on the case in IstStand mode to get the household's asset balance and
 * financial scores. The remaining fields come from small helpers that scan the case's own lists.
 * The per-person block is filled twice through the same helpers, once with eZuordnung.Kunde and
 * once with eZuordnung.Partner. The contribution helpers share one filter for active contracts of
 * the given assignment and turn each contract's yearly payment for the forecast year into a
 * monthly amount. The helpers keep no state, so they can be called in any order.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.SharedEnums;
using System;
using System.Linq;

namespace Finanzplaner.Data
{
    public static class AuswertungKundenliste
    {
        /// <summary>
        /// Household totals (balance sheet and score) are read from the analysis result. Topic
        /// flags, coverage amounts and contributions are read directly from the case's input lists,
        /// with the matching eZuordnung for each person.
        /// </summary>
        public static AuswertungKundenlisteErgebnisse GetErgebnisse(Fall fall)
        {
            if (fall == null)
            {
                throw new ArgumentException("fall is required, but null");
            }

            // The analysis is built from the case together with its own norm inputs. Berechnen
            // runs in IstStand mode before Ergebnisse is read on the next line.
            var finanzAnalyse = new FinanzAnalyseNorm(fall, fall.FinanzanalyseNormEingaben);
            finanzAnalyse.Berechnen(eBerechnungsmodus.IstStand);
            var ergebnisse = finanzAnalyse.Ergebnisse;

            AuswertungKundenlisteErgebnisse res;
            res = new AuswertungKundenlisteErgebnisse()
            {
                Familienstand = fall.Familienstand,
                AnzahlPersonenImHaushalt = GetAnzahlPersonenImHaushalt(fall),
                AnzahlKindergeldberechtigteKinder = GetAnzahKindergeldberechtigteKinder(fall),
                Wohnsituation = GetWohsituation(fall),
                Kunde = new AuswertungKundenlisteErgebnissePerson()
                {
                    Berufsgruppe = fall.Kunde.Berufsgruppe,
                    Krankenversicherungsstatus = fall.Kunde.Krankenversicherung.Versicherungstyp,
                    AbsicherungBU = GetFinanzthemaAbsicherung(fall, eFinanzthemaNorm.RF24_ArbeitskraftverlustBerufsDienstunfaehigkeit, eZuordnung.Kunde),
                    AbsicherungPflege = GetFinanzthemaAbsicherung(fall, eFinanzthemaNorm.RF31_KostenrisikoPflegebeduerftigkeit, eZuordnung.Kunde),
                    AbsicherungTodesfall = GetFinanzthemaAbsicherung(fall, eFinanzthemaNorm.RF26_TodesfallbedingteFinanzielleEinbussen, eZuordnung.Kunde),
                    BeitragBasisRente = GetBeitragBasisRente(fall, eZuordnung.Kunde),
                    BeitragbAV = GetBeitragbAV(fall, eZuordnung.Kunde),
                    BeitragRiester = GetBeitragRiester(fall, eZuordnung.Kunde),
                    BeitragLebensversicherung = GetBeitragLV(fall, eZuordnung.Kunde)
                },
                Partner = new AuswertungKundenlisteErgebnissePerson()
                {
                    Berufsgruppe = fall.Partner.Berufsgruppe,
                    Krankenversicherungsstatus = fall.Partner.Krankenversicherung.Versicherungstyp,
                    AbsicherungBU = GetFinanzthemaAbsicherung(fall, eFinanzthemaNorm.RF24_ArbeitskraftverlustBerufsDienstunfaehigkeit, eZuordnung.Partner),
                    AbsicherungPflege = GetFinanzthemaAbsicherung(fall, eFinanzthemaNorm.RF31_KostenrisikoPflegebeduerftigkeit, eZuordnung.Partner),
                    AbsicherungTodesfall = GetFinanzthemaAbsicherung(fall, eFinanzthemaNorm.RF26_TodesfallbedingteFinanzielleEinbussen, eZuordnung.Partner),
                    BeitragBasisRente = GetBeitragBasisRente(fall, eZuordnung.Partner),
                    BeitragbAV = GetBeitragbAV(fall, eZuordnung.Partner),
                    BeitragRiester = GetBeitragRiester(fall, eZuordnung.Partner),
                    BeitragLebensversicherung = GetBeitragLV(fall, eZuordnung.Partner)
                },
                HaftungsrisikoHausundGrund = IsFinanzthemaRelevant(fall, eFinanzthemaNorm.RF10_HaftungsrisikoHausUndGrundbesitz),
                HaftungsrisikoGewaesserschaeden = IsFinanzthemaRelevant(fall, eFinanzthemaNorm.RF12_HaftungsrisikoGewaesserschaeden),
                HaftungsrisikoJagd = IsFinanzthemaRelevant(fall, eFinanzthemaNorm.RF14_HaftungsrisikoJagd),
                HaftungsrisikoPhotovoltaik = IsFinanzthemaRelevant(fall, eFinanzthemaNorm.RF13_HaftungsrisikoPhotovoltaikanlage),
                UeberschuldungGemDINEingetreten = IsFinanzthemaRelevant(fall, eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten),
                SummeVermoegen = ergebnisse.Vermoegensbilanz.Beide.BruttoVermoegen,
                SummeVerbindlichkeiten = ergebnisse.Vermoegensbilanz.Beide.SummeDerVerbindlichkeiten,
                SaldoVermoegen = ergebnisse.Vermoegensbilanz.Beide.Nettovermoegen,
                FinanzscoreGesamt = ergebnisse.FinanzScore.Haushalt.Gesamt,
                FinanzscoreThemenbereichAbsicherung = ergebnisse.FinanzScore.Haushalt.Absicherung.Score,
                FinanzscoreThemenbereichVorsorge = ergebnisse.FinanzScore.Haushalt.Vorsorge.Score,
                FinanzscoreVermoegensplanug = ergebnisse.FinanzScore.Haushalt.Vermoegensplanung.Score,
            };
            return res;
        }

        /// <summary>
        /// Classifies housing by scanning the property list in order and stopping at the first
        /// qualifying property.
        /// </summary>
        public static eWohnsituation GetWohsituation(Fall fall)
        {
            foreach (var item in fall.Immobilien.Liste)
            {
                switch(item.Eigentumsverhaeltnis)
                {
                    case eEigentumsverhaeltnis.Eigentum:
                        // Only an owned property with a positive self-use share qualifies. An
                        // owned property with share 0, or a property under any other ownership
                        // kind, falls through and the scan continues.
                        if (item.AnteilEigennutzung > 0)
                        {
                            return eWohnsituation.Eigenheim;
                        }
                        break;
                }
            }
            // Also reached when the property list is empty, so a case without properties is
            // reported as Miete.
            return eWohnsituation.Miete;
        }

        /// <summary>
        /// Despite its name, this matches any requested assignment, not only Kunde. It returns true
        /// only for an active contract whose Zuordnung equals the one passed in.
        /// </summary>
        private static bool isVorsorgeActiveAndKunde(Finanzplaner.Vorsorge v, eZuordnung zuordnung)
        {
            if (!v.Aktiv) return false;
            if (v.Zuordnung != zuordnung) return false;
            return true;
        }

        /// <summary>
        /// Adds up the monthly contributions of all matching active BasisRente contracts. Each
        /// contract's annual value for the year of Prognosedatum is divided by 12. Example: yearly
        /// values of 1200 and 600 give 100 + 50 = 150. With no match the result is 0.
        /// </summary>
        public static double GetBeitragBasisRente(Fall fall, eZuordnung zuordnung)
        {
            double result = 0;
            foreach (var item in fall.Vorsorgen.Liste)
            {
                if (!isVorsorgeActiveAndKunde(item, zuordnung)) continue;

                switch (item.Vorsorgeart)
                {
                    case eVorsorgeart.BasisRente:
                        result += (item.ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.GetJahresWert(fall.Prognosedatum.Year) / 12);
                        break;
                }
            }
            return result;
        }
        /// <summary>
        /// Uses the same monthly-sum scheme as GetBeitragBasisRente, but only the
        /// RiesterRentePrivat kind counts.
        /// </summary>
        public static double GetBeitragRiester(Fall fall, eZuordnung zuordnung)
        {
            double result = 0;
            foreach (var item in fall.Vorsorgen.Liste)
            {
                if (!isVorsorgeActiveAndKunde(item, zuordnung)) continue;
                switch (item.Vorsorgeart)
                {
                    case eVorsorgeart.RiesterRentePrivat:
                        result += (item.ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.GetJahresWert(fall.Prognosedatum.Year) / 12);
                        break;
                }
            }
            return result;
        }
        /// <summary>
        /// Uses the same monthly-sum scheme, but the contract kind is tested with
        /// VorsorgeartConverter.isBAV instead of a single switch case.
        /// </summary>
        public static double GetBeitragbAV(Fall fall, eZuordnung zuordnung)
        {
            double result = 0;
            foreach (var item in fall.Vorsorgen.Liste)
            {
                if (!isVorsorgeActiveAndKunde(item, zuordnung)) continue;
                if (!VorsorgeartConverter.isBAV(item.Vorsorgeart)) continue;

                result += (item.ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.GetJahresWert(fall.Prognosedatum.Year) / 12);
            }
            return result;
        }
        /// <summary>
        /// Uses the same monthly-sum scheme, with the contract kind tested by
        /// VorsorgeartConverter.isLVRV.
        /// </summary>
        public static double GetBeitragLV(Fall fall, eZuordnung zuordnung)
        {
            double result = 0;
            foreach (var item in fall.Vorsorgen.Liste)
            {
                if (!isVorsorgeActiveAndKunde(item, zuordnung)) continue;
                if (!VorsorgeartConverter.isLVRV(item.Vorsorgeart)) continue;
                result += (item.ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.GetJahresWert(fall.Prognosedatum.Year) / 12);
            }
            return result;
        }
        /// <summary>
        /// Returns VorhandeneLeistungen of the first input entry whose converted topic and
        /// assignment both match. Later duplicates are ignored, and 0 is returned when there is no
        /// entry.
        /// </summary>
        public static double GetFinanzthemaAbsicherung(Fall fall, eFinanzthemaNorm finanzthema, eZuordnung zuordnung)
        {
            foreach (var item in fall.FinanzanalyseNormEingaben.Liste)
            {
                // The enum is converted to the input list's topic type on every iteration before
                // the comparison.
                if (item.FinanzThema != FinanzthemaNormConverter.Convert(finanzthema)) continue;
                if (item.Zuordnung != zuordnung) continue;

                return item.VorhandeneLeistungen;
            }
            return 0;
        }

        /// <summary>
        /// True as soon as any input entry has this topic. The entry's assignment is not checked,
        /// so an entry for either person counts.
        /// </summary>
        public static bool IsFinanzthemaRelevant(Fall fall, eFinanzthemaNorm finanzthema)
        {
            return fall.FinanzanalyseNormEingaben.Liste.Any(A => { return A.FinanzThema == FinanzthemaNormConverter.Convert(finanzthema); });
        }

        /// <summary>
        /// Counts active children whose birthday at age KindergeldBisAlter falls on or after
        /// Prognosedatum. Example: with KindergeldBisAlter 18, a child still counts on the forecast
        /// date that is exactly its 18th birthday, and no longer counts the day after.
        /// </summary>
        public static int GetAnzahKindergeldberechtigteKinder(Fall fall)
        {
            return fall.Kinder.Liste.Count(A => {
                if (!A.Aktiv) return false;
                return A.Geburtsdatum.AddYears(A.KindergeldBisAlter) >= fall.Prognosedatum;
            });
        }

        /// <summary>
        /// Adds the active children to the stored AnzahlPersonen. Example: AnzahlPersonen 2 and
        /// three children, one of them inactive, gives 4.
        /// </summary>
        public static int GetAnzahlPersonenImHaushalt(Fall fall)
        {
            int anzPersonenAusKinder = fall.Kinder.Liste.Count(a => a.Aktiv);
            return fall.AnzahlPersonen + anzPersonenAusKinder;
        }
    }
}
