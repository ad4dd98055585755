/*
 * Gives each Bedarfsfeld its display name and a short form cut from that name, and sorts each
 * normed Finanzthema into one or two Bedarfsfelder. Convert takes the text from
 * FastStringEnumHelper, and ToShortString cuts the short form out of that same text. The topic
 * mapping is a fixed switch that builds a new list on every call, and no state is kept between
 * calls.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Anzeigenamen und Kürzel der Bedarfsfelder der DIN 77230 und die Zuordnung der
    /// Finanzthemen zu ihren Bedarfsfeldern.
    /// </summary>
    public static class BedarfsfeldConverter
    {
        /// <summary>
        /// ToShortString reads this text, so changing a display name also changes the short form.
        /// </summary>
        public static string Convert(eBedarfsfeld bedarfsfeld)
        {
            return FastStringEnumHelper.stringValueOf(bedarfsfeld);
        }

        /// <summary>
        /// Das Kürzel in Klammern am Ende des Namens, z. B. "K &amp; P" für Krankheit und Pflege.
        /// </summary>
        public static string ToShortString(eBedarfsfeld bedarfsfeld)
        {
            string text = Convert(bedarfsfeld);
            // Both brackets are searched from the end, so only the last pair counts; for a name
            // such as "Abc (XY)", start is 4 and ende is 7.
            int start = text.LastIndexOf('(');
            int ende = text.LastIndexOf(')');
            // If there is no '(' or the last ')' does not come after it, the whole name is
            // returned instead of a short form.
            if (start < 0 || ende <= start)
                return text;
            // Takes the characters strictly between the brackets: for "Abc (XY)" that is
            // Substring(5, 2), giving "XY"; a name ending in "()" gives an empty string.
            return text.Substring(start + 1, ende - start - 1);
        }

        /// <summary>
        /// Die Bedarfsfelder, in denen ein Finanzthema betrachtet wird. Undefined gehört zu keinem.
        /// </summary>
        public static List<eBedarfsfeld> GetBedarfsfelderFromFinanzthemthema(eFinanzthemaNorm finanzthema)
        {
            // Short local aliases for the nine Bedarfsfelder keep the case lists below readable;
            // they mean nothing outside this method.
            const eBedarfsfeld KP = eBedarfsfeld.KrankheitUndPflege;
            const eBedarfsfeld HR = eBedarfsfeld.HaftungUndRechtsschutzVermoegensschutz;
            const eBedarfsfeld AKV = eBedarfsfeld.Arbeitskraftverlust;
            const eBedarfsfeld PK = eBedarfsfeld.PartnerKinder;
            const eBedarfsfeld MR = eBedarfsfeld.MobilitaetReisen;
            const eBedarfsfeld HW = eBedarfsfeld.HausWohnung;
            const eBedarfsfeld LV = eBedarfsfeld.LiquiditaetVermoegensbilanz;
            const eBedarfsfeld AV = eBedarfsfeld.VorsorgeFuerDasAlter;
            const eBedarfsfeld SV = eBedarfsfeld.SparenUndVermoegensbildung;
            // Each case group returns a newly built list, so callers may change it without
            // affecting later calls. Where a topic has two fields, the list keeps the order
            // written here; for example, RF22 gives KrankheitUndPflege, then MobilitaetReisen.
            switch (finanzthema)
            {
                case eFinanzthemaNorm.RF01_KostenrisikoKrankheitGrundschutz:
                case eFinanzthemaNorm.RF06_KostenrisikoPflegebeduerftigkeitGrundschutz:
                case eFinanzthemaNorm.RF31_KostenrisikoPflegebeduerftigkeit:
                case eFinanzthemaNorm.RF34_KostenrisikoKrankheitStationaerenZusatzleistungen:
                case eFinanzthemaNorm.RF35_NichtGedeckteFolgekostenUnfall:
                case eFinanzthemaNorm.RF39_KostenrisikoKrankheitAmbulantenZusatzleistungen:
                    return new List<eBedarfsfeld> { KP };
                case eFinanzthemaNorm.RF22_KostenrisikoKrankheitAusland:
                    return new List<eBedarfsfeld> { KP, MR };
                case eFinanzthemaNorm.RF02_AllgemeinesHaftungsrisiko:
                case eFinanzthemaNorm.RF09_HaftungsrisikoPrivateTierhaltung:
                case eFinanzthemaNorm.RF14_HaftungsrisikoJagd:
                case eFinanzthemaNorm.RF16_HaftungsrisikoAusBesondereTaetigkeitUndEhrenamt:
                case eFinanzthemaNorm.RF36_KostenrisikoRechtsdurchsetzung:
                    return new List<eBedarfsfeld> { HR };
                // Liability for motor vehicles, aircraft and watercraft also counts under
                // MobilitaetReisen.
                case eFinanzthemaNorm.RF08_HaftungsrisikoKraftfahrzeuge:
                case eFinanzthemaNorm.RF15_HaftungsrisikoLuftfahrzeuge:
                case eFinanzthemaNorm.RF17_HaftungsrisikoWasserfahrzeuge:
                    return new List<eBedarfsfeld> { HR, MR };
                // Liability for house and land, building works, water damage and solar plants also
                // counts under HausWohnung.
                case eFinanzthemaNorm.RF10_HaftungsrisikoHausUndGrundbesitz:
                case eFinanzthemaNorm.RF11_HaftungsrisikoBauUndSanierung:
                case eFinanzthemaNorm.RF12_HaftungsrisikoGewaesserschaeden:
                case eFinanzthemaNorm.RF13_HaftungsrisikoPhotovoltaikanlage:
                    return new List<eBedarfsfeld> { HR, HW };
                case eFinanzthemaNorm.RF03_ArbeitskraftverlustErwerbsunfaehigkeitGrundschutz:
                case eFinanzthemaNorm.RF04_ArbeitskraftverlustBerufsDienstunfaehigkeitGrundschutz:
                case eFinanzthemaNorm.RF05_ArbeitskraftverlustArbeitsunfaehigkeitGrundschutz:
                case eFinanzthemaNorm.RF23_ArbeitskraftverlustErwerbsunfaehigkeit:
                case eFinanzthemaNorm.RF24_ArbeitskraftverlustBerufsDienstunfaehigkeit:
                case eFinanzthemaNorm.RF25_ArbeitskraftverlustArbeitsunfaehigkeit:
                    return new List<eBedarfsfeld> { AKV };
                case eFinanzthemaNorm.RF07_TodesfallbedingteFinanzielleEinbussenGrundschutz:
                case eFinanzthemaNorm.RF26_TodesfallbedingteFinanzielleEinbussen:
                case eFinanzthemaNorm.RF28_InvaliditaetKinder:
                    return new List<eBedarfsfeld> { PK };
                // The training start capital counts for children as well as under
                // SparenUndVermoegensbildung.
                case eFinanzthemaNorm.RF37_SchaffungStartkapitalAusbildung:
                    return new List<eBedarfsfeld> { PK, SV };
                case eFinanzthemaNorm.RF18_KurzfristigerLiquiditaetsengpass:
                case eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten:
                case eFinanzthemaNorm.RF27_AufbauLiquiditaetsreserve:
                    return new List<eBedarfsfeld> { LV };
                case eFinanzthemaNorm.RF20_AltersvorsorgeGrundschutz:
                case eFinanzthemaNorm.RF29_Altersvorsorge:
                    return new List<eBedarfsfeld> { AV };
                case eFinanzthemaNorm.RF21_RisikenAusVerlustBeschaedigungEinerImmobilie:
                case eFinanzthemaNorm.RF32_RisikoAusVerlustBeschaedigungHausrat:
                case eFinanzthemaNorm.RF33_InstandhaltungImmobilien:
                    return new List<eBedarfsfeld> { HW };
                // Interest-rate risk on a property loan belongs both to HausWohnung and to
                // LiquiditaetVermoegensbilanz, in that order.
                case eFinanzthemaNorm.RF30_ZinsaenderungsrisikoBeiImmobilienfinanzierunge:
                    return new List<eBedarfsfeld> { HW, LV };
                case eFinanzthemaNorm.RF41_SchaffungEigenkapitalImmobilie:
                    return new List<eBedarfsfeld> { HW, SV };
                // Major replacement investments list SparenUndVermoegensbildung first, then
                // MobilitaetReisen.
                case eFinanzthemaNorm.RF38_WesentlicheErsatzinvestitionen:
                    return new List<eBedarfsfeld> { SV, MR };
                case eFinanzthemaNorm.RF40_KostenrisikoVerlustBeschaedigungFahrzeug:
                    return new List<eBedarfsfeld> { MR };
                case eFinanzthemaNorm.RF42_WeitereIndividuelleZiele:
                    return new List<eBedarfsfeld> { SV };
                // Undefined and every value not listed above end here and get an empty list, never
                // null. A new Finanzthema needs its own case, or it belongs to no field without
                // any error.
                default:
                    return new List<eBedarfsfeld>();
            }
        }
    }
}
