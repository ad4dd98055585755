/*
 * Translates insurance lines between the 3P enum eSachversicherung3P_VI and the program's own
 * eVersicherungssparte in both directions, and turns a 3P value into display text.
 * ToVersicherungssparte maps a nullable 3P value onto the kern enum. It keeps the caller's
 * existing value when the 3P side is empty and throws for a 3P value that has no case.
 * FromVersicherungssparte goes the other way and returns null for any kern value without a 3P
 * counterpart instead of throwing. Both switches list the same pairs, so a value that passes one
 * direction comes back unchanged through the other. GetString chains ToVersicherungssparte with
 * VersicherungsspartenConverter.Convert.
 */
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// Holds only static members: the generic base is closed over eSachversicherung3P_VI, and none
    /// of the mappings here reads or writes instance state.
    /// </summary>
    public class Sachversicherung3pConverter : EnumConverter3PBase<eSachversicherung3P_VI>
    {
        /// <summary>
        /// Maps a 3P line onto the kern line. istWert is returned untouched when sv3p is null, so
        /// passing the field's current value leaves it as it is when the 3P record carries no line.
        /// A 3P value the switch does not list raises an Exception rather than falling back to
        /// istWert.
        /// </summary>
        static public eVersicherungssparte ToVersicherungssparte
        (eSachversicherung3P_VI? sv3p,
         eVersicherungssparte    istWert)
        {
            // The null check has to come before reading .Value, which throws
            // InvalidOperationException on an empty nullable.
            if (!sv3p.HasValue) return istWert;
            // Each case pairs a member with its kern counterpart. For example, Hausrat returns
            // eVersicherungssparte.Hausrat, and
            // FromVersicherungssparte(eVersicherungssparte.Hausrat) gives
            // eSachversicherung3P_VI.Hausrat back.
            switch (sv3p.Value)
            {
                case eSachversicherung3P_VI.PrivatHaftpflicht:
                    return eVersicherungssparte.PrivatHaftpflicht;
                case eSachversicherung3P_VI.TierhalterHaftpflicht:
                    return eVersicherungssparte.TierhalterHaftpflicht;
                case eSachversicherung3P_VI.Betreiberhaftpflicht:
                    return eVersicherungssparte.Betreiberhaftpflicht;
                case eSachversicherung3P_VI.JagdHaftpflicht:
                    return eVersicherungssparte.JagdHaftpflicht;
                case eSachversicherung3P_VI.BauherrenHP:
                    return eVersicherungssparte.BauherrenHP;
                // The kern member is spelled GewaesserschadenHaftplficht, so this pair exists only
                // through this explicit case; matching the two enums by member name would not find
                // it.
                case eSachversicherung3P_VI.GewaesserschadenHaftpflicht:
                    return eVersicherungssparte.GewaesserschadenHaftplficht;
                case eSachversicherung3P_VI.HausGrundHP:
                    return eVersicherungssparte.HausGrundHP;
                case eSachversicherung3P_VI.BerufHP:
                    return eVersicherungssparte.BerufHP;
                case eSachversicherung3P_VI.DienstHP:
                    return eVersicherungssparte.DienstHP;
                case eSachversicherung3P_VI.GewerbeHP:
                    return eVersicherungssparte.GewerbeHP;
                case eSachversicherung3P_VI.KFZ:
                    return eVersicherungssparte.KFZ;
                case eSachversicherung3P_VI.Wassersporthaftpflicht:
                    return eVersicherungssparte.Wassersporthaftpflicht;
                case eSachversicherung3P_VI.Luftfahrthaftpflicht:
                    return eVersicherungssparte.Luftfahrthaftpflicht;
                case eSachversicherung3P_VI.Wohngebaeudeversicherung:
                    return eVersicherungssparte.Wohngebaeudeversicherung;
                case eSachversicherung3P_VI.Hausrat:
                    return eVersicherungssparte.Hausrat;
                case eSachversicherung3P_VI.Vermoegensschadenhaftpflicht:
                    return eVersicherungssparte.Vermoegensschadenhaftpflicht;
                case eSachversicherung3P_VI.DundO_Versicherung:
                    return eVersicherungssparte.DundO_Versicherung;
                case eSachversicherung3P_VI.Bauleistungsversicherung:
                    return eVersicherungssparte.Bauleistungsversicherung;
                case eSachversicherung3P_VI.Feuerrohbauversicherung:
                    return eVersicherungssparte.Feuerrohbauversicherung;
                case eSachversicherung3P_VI.Elementar:
                    return eVersicherungssparte.Elementar;
                case eSachversicherung3P_VI.Glasbruch:
                    return eVersicherungssparte.Glasbruch;
                case eSachversicherung3P_VI.Elektronik:
                    return eVersicherungssparte.Elektronik;
                case eSachversicherung3P_VI.Inhalt:
                    return eVersicherungssparte.Inhalt;
                case eSachversicherung3P_VI.Sammlungen:
                    return eVersicherungssparte.Sammlungen;
                case eSachversicherung3P_VI.Oldtimer:
                    return eVersicherungssparte.Oldtimer;
                case eSachversicherung3P_VI.AuslandsUnfall:
                    return eVersicherungssparte.AuslandsUnfall;
                case eSachversicherung3P_VI.Reiserücktritt:
                    return eVersicherungssparte.Reiserücktritt;
                case eSachversicherung3P_VI.Reisegepäck:
                    return eVersicherungssparte.Reisegepäck;
                case eSachversicherung3P_VI.ReiseHaftpflicht:
                    return eVersicherungssparte.ReiseHaftpflicht;
                case eSachversicherung3P_VI.Rechtsschutzversicherung:
                    return eVersicherungssparte.Rechtsschutzversicherung;
                case eSachversicherung3P_VI.TierKV:
                    return eVersicherungssparte.TierKV;
                case eSachversicherung3P_VI.TierLeben:
                    return eVersicherungssparte.TierLeben;
                case eSachversicherung3P_VI.Unfallversicherung:
                    return eVersicherungssparte.Unfallversicherung;
                case eSachversicherung3P_VI.SonstigeSachversicherung:
                    return eVersicherungssparte.SonstigeSachversicherung;
                // Reached by a 3P value with no case here, such as an integer cast to
                // eSachversicherung3P_VI that names no member, or a member that has no case
                // written for it. The message shows the value through its ToString. A new 3P
                // member therefore needs a case here and one in FromVersicherungssparte.
                default:
                    throw new Exception($"failed to convert Nullable<eSachversicherung3P_VI>: {sv3p}");
            }
        }

        /// <summary>
        /// Maps a kern line back to the 3P enum. The result is nullable because the kern enum has
        /// values outside this switch, eVersicherungssparte.Undefiniert among them, and those yield
        /// null rather than an exception.
        /// </summary>
        static public eSachversicherung3P_VI? FromVersicherungssparte(eVersicherungssparte sv)
        {
            switch (sv)
            {
                case eVersicherungssparte.PrivatHaftpflicht:
                    return eSachversicherung3P_VI.PrivatHaftpflicht;
                case eVersicherungssparte.TierhalterHaftpflicht:
                    return eSachversicherung3P_VI.TierhalterHaftpflicht;
                case eVersicherungssparte.Betreiberhaftpflicht:
                    return eSachversicherung3P_VI.Betreiberhaftpflicht;
                case eVersicherungssparte.JagdHaftpflicht:
                    return eSachversicherung3P_VI.JagdHaftpflicht;
                // The same explicit pair as in ToVersicherungssparte, keyed here by the kern
                // spelling GewaesserschadenHaftplficht.
                case eVersicherungssparte.GewaesserschadenHaftplficht:
                    return eSachversicherung3P_VI.GewaesserschadenHaftpflicht;
                case eVersicherungssparte.BauherrenHP:
                    return eSachversicherung3P_VI.BauherrenHP;
                case eVersicherungssparte.HausGrundHP:
                    return eSachversicherung3P_VI.HausGrundHP;
                case eVersicherungssparte.BerufHP:
                    return eSachversicherung3P_VI.BerufHP;
                case eVersicherungssparte.DienstHP:
                    return eSachversicherung3P_VI.DienstHP;
                case eVersicherungssparte.GewerbeHP:
                    return eSachversicherung3P_VI.GewerbeHP;
                case eVersicherungssparte.KFZ:
                    return eSachversicherung3P_VI.KFZ;
                case eVersicherungssparte.Wassersporthaftpflicht:
                    return eSachversicherung3P_VI.Wassersporthaftpflicht;
                case eVersicherungssparte.Luftfahrthaftpflicht:
                    return eSachversicherung3P_VI.Luftfahrthaftpflicht;
                case eVersicherungssparte.Vermoegensschadenhaftpflicht:
                    return eSachversicherung3P_VI.Vermoegensschadenhaftpflicht;
                case eVersicherungssparte.DundO_Versicherung:
                    return eSachversicherung3P_VI.DundO_Versicherung;
                case eVersicherungssparte.Bauleistungsversicherung:
                    return eSachversicherung3P_VI.Bauleistungsversicherung;
                case eVersicherungssparte.Feuerrohbauversicherung:
                    return eSachversicherung3P_VI.Feuerrohbauversicherung;
                case eVersicherungssparte.Wohngebaeudeversicherung:
                    return eSachversicherung3P_VI.Wohngebaeudeversicherung;
                case eVersicherungssparte.Elementar:
                    return eSachversicherung3P_VI.Elementar;
                case eVersicherungssparte.Hausrat:
                    return eSachversicherung3P_VI.Hausrat;
                case eVersicherungssparte.Glasbruch:
                    return eSachversicherung3P_VI.Glasbruch;
                case eVersicherungssparte.Elektronik:
                    return eSachversicherung3P_VI.Elektronik;
                case eVersicherungssparte.Inhalt:
                    return eSachversicherung3P_VI.Inhalt;
                case eVersicherungssparte.Sammlungen:
                    return eSachversicherung3P_VI.Sammlungen;
                case eVersicherungssparte.Oldtimer:
                    return eSachversicherung3P_VI.Oldtimer;
                case eVersicherungssparte.AuslandsUnfall:
                    return eSachversicherung3P_VI.AuslandsUnfall;
                case eVersicherungssparte.Reiserücktritt:
                    return eSachversicherung3P_VI.Reiserücktritt;
                case eVersicherungssparte.Reisegepäck:
                    return eSachversicherung3P_VI.Reisegepäck;
                case eVersicherungssparte.ReiseHaftpflicht:
                    return eSachversicherung3P_VI.ReiseHaftpflicht;
                case eVersicherungssparte.Rechtsschutzversicherung:
                    return eSachversicherung3P_VI.Rechtsschutzversicherung;
                case eVersicherungssparte.TierKV:
                    return eSachversicherung3P_VI.TierKV;
                case eVersicherungssparte.TierLeben:
                    return eSachversicherung3P_VI.TierLeben;
                case eVersicherungssparte.Unfallversicherung:
                    return eSachversicherung3P_VI.Unfallversicherung;
                case eVersicherungssparte.SonstigeSachversicherung:
                    return eSachversicherung3P_VI.SonstigeSachversicherung;
                // Any kern value without a 3P counterpart ends here, so callers must handle null
                // before writing the 3P field.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds display text for a possibly empty 3P line. A null sparte becomes
        /// eVersicherungssparte.Undefiniert through the istWert fallback, so Convert receives a
        /// kern value instead of null. A 3P value the switch does not list throws before Convert is
        /// reached.
        /// </summary>
        static public string GetString(eSachversicherung3P_VI? sparte)
        {
            var enm = ToVersicherungssparte(sparte, eVersicherungssparte.Undefiniert);
            // The text lookup for the kern value is left entirely to
            // VersicherungsspartenConverter.Convert.
            return VersicherungsspartenConverter.Convert(enm);
        }
    }
}
