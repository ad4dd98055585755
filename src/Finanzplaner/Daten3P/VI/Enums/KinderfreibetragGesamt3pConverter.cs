/*
 * Converts the total child-allowance setting between eKinderfreibetragGesamt3P_VI and
 * eKinderfreibetragGesamt, in both directions, using two static switch tables.
 * ToKinderfreibetragGesamt reads a nullable 3P value and keeps the caller's current value when the
 * 3P side supplies none. FromKinderfreibetragGesamt turns an internal value back into a nullable
 * 3P value. Both tables cover the same 45 members in two groups: Freibetrag00 to Freibetrag100 in
 * steps of five, then Freibetrag00_24 to Freibetrag23_24. A member added to either enum therefore
 * needs a case in both switches. Reading an unlisted value throws, while writing one yields null.
 */
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// The generic argument binds the inherited base to the 3P enum type. The two conversion
    /// methods are static and touch no instance state, so callers use them without creating a
    /// converter.
    /// </summary>
    public class KinderfreibetragGesamt3pConverter : EnumConverter3PBase<eKinderfreibetragGesamt3P_VI>
    {
        /// <summary>
        /// Only forwards to the parameterless base constructor and sets nothing of its own.
        /// </summary>
        public KinderfreibetragGesamt3pConverter(): base()
        {
        }

        /// <summary>
        /// The result comes from three paths: null returns istWert, a listed member returns its
        /// same-named internal member, and anything else throws. For example, null with istWert
        /// Freibetrag10 returns Freibetrag10, while Freibetrag10 with any istWert also returns
        /// Freibetrag10.
        /// </summary>
        public static eKinderfreibetragGesamt ToKinderfreibetragGesamt(eKinderfreibetragGesamt3P_VI? kfbGesamt3p, eKinderfreibetragGesamt istWert)
        {
            // Null means the 3P data carries no value. It is not treated as Freibetrag00, which is
            // a real member with its own case.
            if (kfbGesamt3p != null)
            {
                // Switching on Value is safe here because the null check above has passed.
                // Matching by case label keeps the mapping correct even if the two enums number
                // their members differently.
                switch (kfbGesamt3p.Value)
                {
                    // The first group runs from Freibetrag00 through Freibetrag100 in steps of
                    // five, giving 21 members. Each maps to the internal member with the identical
                    // suffix.
                    case eKinderfreibetragGesamt3P_VI.Freibetrag00:
                        return eKinderfreibetragGesamt.Freibetrag00;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag05:
                        return eKinderfreibetragGesamt.Freibetrag05;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag10:
                        return eKinderfreibetragGesamt.Freibetrag10;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag15:
                        return eKinderfreibetragGesamt.Freibetrag15;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag20:
                        return eKinderfreibetragGesamt.Freibetrag20;
                    // The mid-range steps follow the same one-to-one pattern. Leaving out any one
                    // of them would send that value to the default branch and throw instead of
                    // converting.
                    case eKinderfreibetragGesamt3P_VI.Freibetrag25:
                        return eKinderfreibetragGesamt.Freibetrag25;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag30:
                        return eKinderfreibetragGesamt.Freibetrag30;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag35:
                        return eKinderfreibetragGesamt.Freibetrag35;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag40:
                        return eKinderfreibetragGesamt.Freibetrag40;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag45:
                        return eKinderfreibetragGesamt.Freibetrag45;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag50:
                        return eKinderfreibetragGesamt.Freibetrag50;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag55:
                        return eKinderfreibetragGesamt.Freibetrag55;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag60:
                        return eKinderfreibetragGesamt.Freibetrag60;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag65:
                        return eKinderfreibetragGesamt.Freibetrag65;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag70:
                        return eKinderfreibetragGesamt.Freibetrag70;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag75:
                        return eKinderfreibetragGesamt.Freibetrag75;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag80:
                        return eKinderfreibetragGesamt.Freibetrag80;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag85:
                        return eKinderfreibetragGesamt.Freibetrag85;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag90:
                        return eKinderfreibetragGesamt.Freibetrag90;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag95:
                        return eKinderfreibetragGesamt.Freibetrag95;
                    // Freibetrag100 closes the first group and is the only suffix with three
                    // digits.
                    case eKinderfreibetragGesamt3P_VI.Freibetrag100:
                        return eKinderfreibetragGesamt.Freibetrag100;
                    // The second group uses the _24 suffix and counts Freibetrag00_24 through
                    // Freibetrag23_24 in steps of one, giving 24 members. Freibetrag00_24 is a
                    // separate member from Freibetrag00 and maps only to its own counterpart.
                    case eKinderfreibetragGesamt3P_VI.Freibetrag00_24:
                        return eKinderfreibetragGesamt.Freibetrag00_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag01_24:
                        return eKinderfreibetragGesamt.Freibetrag01_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag02_24:
                        return eKinderfreibetragGesamt.Freibetrag02_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag03_24:
                        return eKinderfreibetragGesamt.Freibetrag03_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag04_24:
                        return eKinderfreibetragGesamt.Freibetrag04_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag05_24:
                        return eKinderfreibetragGesamt.Freibetrag05_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag06_24:
                        return eKinderfreibetragGesamt.Freibetrag06_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag07_24:
                        return eKinderfreibetragGesamt.Freibetrag07_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag08_24:
                        return eKinderfreibetragGesamt.Freibetrag08_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag09_24:
                        return eKinderfreibetragGesamt.Freibetrag09_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag10_24:
                        return eKinderfreibetragGesamt.Freibetrag10_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag11_24:
                        return eKinderfreibetragGesamt.Freibetrag11_24;
                    // Each _24 member maps to the internal member with the same number before the
                    // suffix, with no arithmetic between the groups.
                    case eKinderfreibetragGesamt3P_VI.Freibetrag12_24:
                        return eKinderfreibetragGesamt.Freibetrag12_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag13_24:
                        return eKinderfreibetragGesamt.Freibetrag13_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag14_24:
                        return eKinderfreibetragGesamt.Freibetrag14_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag15_24:
                        return eKinderfreibetragGesamt.Freibetrag15_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag16_24:
                        return eKinderfreibetragGesamt.Freibetrag16_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag17_24:
                        return eKinderfreibetragGesamt.Freibetrag17_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag18_24:
                        return eKinderfreibetragGesamt.Freibetrag18_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag19_24:
                        return eKinderfreibetragGesamt.Freibetrag19_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag20_24:
                        return eKinderfreibetragGesamt.Freibetrag20_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag21_24:
                        return eKinderfreibetragGesamt.Freibetrag21_24;
                    case eKinderfreibetragGesamt3P_VI.Freibetrag22_24:
                        return eKinderfreibetragGesamt.Freibetrag22_24;
                    // Freibetrag23_24 is the last listed member, and no Freibetrag24_24 case
                    // exists in either switch.
                    case eKinderfreibetragGesamt3P_VI.Freibetrag23_24:
                        return eKinderfreibetragGesamt.Freibetrag23_24;
                    // Reached for any value outside the 45 listed members, such as an integer cast
                    // to the enum. The message shows that value as formatted by the nullable's
                    // ToString, so an unnamed value appears as its number.
                    default:
                        throw new Exception(string.Format("failed to convert Nullable<eKinderfreibetragGesamt3P_VI>: {0}", kfbGesamt3p));
                }
            }

            // Reached only when kfbGesamt3p is null, because every non-null path above either
            // returns or throws.
            return istWert;
        }

        /// <summary>
        /// The mirror of ToKinderfreibetragGesamt. The return type is nullable so that an unlisted
        /// internal value can be reported as null rather than as an exception.
        /// </summary>
        public static eKinderfreibetragGesamt3P_VI? FromKinderfreibetragGesamt(eKinderfreibetragGesamt kfbGesamt)
        {
            // The input is a plain enum, so no null check is needed. The cases list the same 45
            // members as the reading switch, so a round trip through both methods returns the
            // starting member.
            switch (kfbGesamt)
            {
                // The first group again runs Freibetrag00 to Freibetrag100 in steps of five, each
                // mapped to the 3P member with the same suffix.
                case eKinderfreibetragGesamt.Freibetrag00:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag00;
                case eKinderfreibetragGesamt.Freibetrag05:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag05;
                case eKinderfreibetragGesamt.Freibetrag10:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag10;
                case eKinderfreibetragGesamt.Freibetrag15:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag15;
                case eKinderfreibetragGesamt.Freibetrag20:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag20;
                case eKinderfreibetragGesamt.Freibetrag25:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag25;
                case eKinderfreibetragGesamt.Freibetrag30:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag30;
                case eKinderfreibetragGesamt.Freibetrag35:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag35;
                case eKinderfreibetragGesamt.Freibetrag40:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag40;
                case eKinderfreibetragGesamt.Freibetrag45:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag45;
                case eKinderfreibetragGesamt.Freibetrag50:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag50;
                case eKinderfreibetragGesamt.Freibetrag55:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag55;
                case eKinderfreibetragGesamt.Freibetrag60:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag60;
                case eKinderfreibetragGesamt.Freibetrag65:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag65;
                case eKinderfreibetragGesamt.Freibetrag70:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag70;
                case eKinderfreibetragGesamt.Freibetrag75:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag75;
                case eKinderfreibetragGesamt.Freibetrag80:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag80;
                case eKinderfreibetragGesamt.Freibetrag85:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag85;
                case eKinderfreibetragGesamt.Freibetrag90:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag90;
                case eKinderfreibetragGesamt.Freibetrag95:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag95;
                // Freibetrag100 is the last step-of-five member before the _24 group begins.
                case eKinderfreibetragGesamt.Freibetrag100:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag100;
                // The _24 group starts here and runs to Freibetrag23_24, one case per number.
                case eKinderfreibetragGesamt.Freibetrag00_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag00_24;
                case eKinderfreibetragGesamt.Freibetrag01_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag01_24;
                case eKinderfreibetragGesamt.Freibetrag02_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag02_24;
                case eKinderfreibetragGesamt.Freibetrag03_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag03_24;
                case eKinderfreibetragGesamt.Freibetrag04_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag04_24;
                case eKinderfreibetragGesamt.Freibetrag05_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag05_24;
                case eKinderfreibetragGesamt.Freibetrag06_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag06_24;
                case eKinderfreibetragGesamt.Freibetrag07_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag07_24;
                case eKinderfreibetragGesamt.Freibetrag08_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag08_24;
                case eKinderfreibetragGesamt.Freibetrag09_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag09_24;
                case eKinderfreibetragGesamt.Freibetrag10_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag10_24;
                case eKinderfreibetragGesamt.Freibetrag11_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag11_24;
                case eKinderfreibetragGesamt.Freibetrag12_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag12_24;
                case eKinderfreibetragGesamt.Freibetrag13_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag13_24;
                case eKinderfreibetragGesamt.Freibetrag14_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag14_24;
                case eKinderfreibetragGesamt.Freibetrag15_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag15_24;
                case eKinderfreibetragGesamt.Freibetrag16_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag16_24;
                case eKinderfreibetragGesamt.Freibetrag17_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag17_24;
                case eKinderfreibetragGesamt.Freibetrag18_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag18_24;
                case eKinderfreibetragGesamt.Freibetrag19_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag19_24;
                case eKinderfreibetragGesamt.Freibetrag20_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag20_24;
                case eKinderfreibetragGesamt.Freibetrag21_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag21_24;
                case eKinderfreibetragGesamt.Freibetrag22_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag22_24;
                // This is the final listed member. Any internal member beyond it falls through to
                // the default branch.
                case eKinderfreibetragGesamt.Freibetrag23_24:
                    return eKinderfreibetragGesamt3P_VI.Freibetrag23_24;
                // Returns null instead of throwing, so writing silently leaves the 3P value empty
                // for an unlisted internal member.
                default:
                    return null;
            }
        }
    }
}
