/*
 * Maps each Finanzthema of the Norm analysis to its explanation text by reading one property of a
 * FinanzAnalyseNormTexte instance. GetHinweis keeps no state: every call builds a fresh texts
 * object, runs one switch and returns the chosen property, so nothing is cached between calls.
 * Related topics share one text by stacking case labels that fall through to the same return, so
 * there are fewer texts than topics. A value without a case returns string.Empty instead of
 * throwing.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Der Erläuterungstext eines Finanzthemas der Finanzanalyse (Norm) aus FinanzAnalyseNormTexte.
    /// Themen, die dieselbe Absicherung in zwei Bedarfsstufen prüfen, teilen ihren Text.
    /// </summary>
    public static class FinanzanalyseNormHinweisTextHelper
    {
        public static string GetHinweis(eFinanzthemaNorm finanzthema)
        {
            // Created on every call and discarded on return; no instance is kept between calls.
            var texte = new FinanzAnalyseNormTexte();
            switch (finanzthema)
            {
                // Four Krankheit topics (Grundschutz, Ausland, stationary and ambulant extras) all
                // fall through to the RF01 text, so RF34 returns exactly the same string as RF01.
                case eFinanzthemaNorm.RF01_KostenrisikoKrankheitGrundschutz:
                case eFinanzthemaNorm.RF22_KostenrisikoKrankheitAusland:
                case eFinanzthemaNorm.RF34_KostenrisikoKrankheitStationaerenZusatzleistungen:
                case eFinanzthemaNorm.RF39_KostenrisikoKrankheitAmbulantenZusatzleistungen:
                    return texte.RF01_KostenrisikoKrankheitGrundschutz;
                // The general liability topic uses the property RF02_Privathaftpflicht, while the
                // next group returns RF02_EUBU; both carry the RF02 prefix, so pick the property
                // by its full name when editing.
                case eFinanzthemaNorm.RF02_AllgemeinesHaftungsrisiko:
                    return texte.RF02_Privathaftpflicht;
                // Grundschutz and full stage of Erwerbs- and Berufs-/Dienstunfähigkeit share one
                // text: RF03, RF04, RF23 and RF24 all return RF02_EUBU.
                case eFinanzthemaNorm.RF03_ArbeitskraftverlustErwerbsunfaehigkeitGrundschutz:
                case eFinanzthemaNorm.RF04_ArbeitskraftverlustBerufsDienstunfaehigkeitGrundschutz:
                case eFinanzthemaNorm.RF23_ArbeitskraftverlustErwerbsunfaehigkeit:
                case eFinanzthemaNorm.RF24_ArbeitskraftverlustBerufsDienstunfaehigkeit:
                    return texte.RF02_EUBU;
                // Each pair of a Grundschutz and a full stage below returns the text named after
                // its lower number; for example, RF25 returns RF05_Arbeitsunfaehigkeit and RF31
                // returns RF06_Pflege.
                case eFinanzthemaNorm.RF05_ArbeitskraftverlustArbeitsunfaehigkeitGrundschutz:
                case eFinanzthemaNorm.RF25_ArbeitskraftverlustArbeitsunfaehigkeit:
                    return texte.RF05_Arbeitsunfaehigkeit;
                case eFinanzthemaNorm.RF06_KostenrisikoPflegebeduerftigkeitGrundschutz:
                case eFinanzthemaNorm.RF31_KostenrisikoPflegebeduerftigkeit:
                    return texte.RF06_Pflege;
                case eFinanzthemaNorm.RF07_TodesfallbedingteFinanzielleEinbussenGrundschutz:
                case eFinanzthemaNorm.RF26_TodesfallbedingteFinanzielleEinbussen:
                    return texte.RF07_Todesfall;
                // From here up to RF19, each topic has its own text, one property per case.
                case eFinanzthemaNorm.RF08_HaftungsrisikoKraftfahrzeuge:
                    return texte.RF08_KFZHP;
                case eFinanzthemaNorm.RF09_HaftungsrisikoPrivateTierhaltung:
                    return texte.RF09_TierhalterHPV;
                case eFinanzthemaNorm.RF10_HaftungsrisikoHausUndGrundbesitz:
                    return texte.RF10_HausUndGrundHP;
                case eFinanzthemaNorm.RF11_HaftungsrisikoBauUndSanierung:
                    return texte.RF11_BauherrenHP;
                case eFinanzthemaNorm.RF12_HaftungsrisikoGewaesserschaeden:
                    return texte.RF12_GewaesserschadenHP;
                case eFinanzthemaNorm.RF13_HaftungsrisikoPhotovoltaikanlage:
                    return texte.RF13_Photovoltaik;
                case eFinanzthemaNorm.RF14_HaftungsrisikoJagd:
                    return texte.RF14_Jagd;
                case eFinanzthemaNorm.RF15_HaftungsrisikoLuftfahrzeuge:
                    return texte.RF15_Luftfahrzeuge;
                case eFinanzthemaNorm.RF16_HaftungsrisikoAusBesondereTaetigkeitUndEhrenamt:
                    return texte.RF16_BesondereTaetigkeit;
                case eFinanzthemaNorm.RF17_HaftungsrisikoWasserfahrzeuge:
                    return texte.RF17_Wasserfahrezeuge;
                case eFinanzthemaNorm.RF18_KurzfristigerLiquiditaetsengpass:
                    return texte.RF18_KurfristigerLiquiditätsengpass;
                case eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten:
                    return texte.RF19_Dispokredite;
                // RF29 reuses the RF20 text and is the last shared pair; all remaining cases map
                // one to one.
                case eFinanzthemaNorm.RF20_AltersvorsorgeGrundschutz:
                case eFinanzthemaNorm.RF29_Altersvorsorge:
                    return texte.RF20_Alterversorgung;
                case eFinanzthemaNorm.RF21_RisikenAusVerlustBeschaedigungEinerImmobilie:
                    return texte.RF21_ImmobilienAbsicherung;
                case eFinanzthemaNorm.RF27_AufbauLiquiditaetsreserve:
                    return texte.RF27_Liquiditaetsreserve;
                case eFinanzthemaNorm.RF28_InvaliditaetKinder:
                    return texte.RF28_KinderInvaliditaet;
                case eFinanzthemaNorm.RF30_ZinsaenderungsrisikoBeiImmobilienfinanzierunge:
                    return texte.RF30_ImmobilienFinanzierung;
                case eFinanzthemaNorm.RF32_RisikoAusVerlustBeschaedigungHausrat:
                    return texte.RF32_Hausrat;
                case eFinanzthemaNorm.RF33_InstandhaltungImmobilien:
                    return texte.RF33_ImmobilieInstandhaltung;
                case eFinanzthemaNorm.RF35_NichtGedeckteFolgekostenUnfall:
                    return texte.RF35_Unfall;
                case eFinanzthemaNorm.RF36_KostenrisikoRechtsdurchsetzung:
                    return texte.RF36_Rechtsschutz;
                case eFinanzthemaNorm.RF37_SchaffungStartkapitalAusbildung:
                    return texte.RF37_Ausbildungsfinanzierung;
                case eFinanzthemaNorm.RF38_WesentlicheErsatzinvestitionen:
                    return texte.RF38_Ersatzinvestition;
                case eFinanzthemaNorm.RF40_KostenrisikoVerlustBeschaedigungFahrzeug:
                    return texte.RF40_AbsicherungFahrzeuge;
                case eFinanzthemaNorm.RF41_SchaffungEigenkapitalImmobilie:
                    return texte.RF41_EigenesWohneigentum;
                // RF42 maps to the property R42_Sparziele, which lacks the RF prefix the other
                // properties use.
                case eFinanzthemaNorm.RF42_WeitereIndividuelleZiele:
                    return texte.R42_Sparziele;
                // Every topic from RF01 to RF42 has a case above, so this branch is reached only
                // by some other value of eFinanzthemaNorm or an integer cast to the enum; it
                // returns an empty string rather than throwing.
                default:
                    return string.Empty;
            }
        }
    }
}
