/*
 * Translates property and liability insurance lines, member by member, between the nullable
 * eSachversicherung3P enum of the Daten3P layer and the core Kern.eVersicherungssparte enum.
 * ToVersicherungssparte turns a 3P value into the core value. It falls back to the caller's
 * current value when the 3P side is null and throws for a 3P value that has no case.
 * FromVersicherungssparte goes the other way and returns null for any core value without a case,
 * so core lines outside this set have no 3P form. Both switches list the same 33 pairs, so a
 * listed value survives a round trip unchanged, and a new member needs a case in both switches.
 */
using System;
using Kern = Finanzplaner;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// Extends the generic EnumConverter3PBase for eSachversicherung3P; the two mapping methods
    /// here are static and read no instance state.
    /// </summary>
    public class Sachversicherung3pConverter : EnumConverter3PBase<eSachversicherung3P>
    {
        /// <summary>
        /// Forwards to the parameterless base constructor and does nothing else.
        /// </summary>
        public Sachversicherung3pConverter()
            : base()
        {

        }

        /// <summary>
        /// Returns the core line for sv3p, or istWert when sv3p is null, so a missing 3P value
        /// leaves the existing core value in place. For example, (null, Hausrat) gives Hausrat,
        /// while (KFZHP, Hausrat) gives KFZ and ignores istWert.
        /// </summary>
        public static Kern.eVersicherungssparte ToVersicherungssparte(eSachversicherung3P? sv3p, Kern.eVersicherungssparte istWert)
        {
            // A null input is not an error here; only a non-null value outside the switch reaches
            // the exception below.
            if ( sv3p.HasValue )
            {
                // Each case returns directly, so control leaves the switch only when no case
                // matched.
                switch(sv3p.Value)
                {
                    case eSachversicherung3P.PrivatHaftpflicht: return Kern.eVersicherungssparte.PrivatHaftpflicht;
                    case eSachversicherung3P.TierhalterHaftpflicht: return Kern.eVersicherungssparte.TierhalterHaftpflicht;
                    case eSachversicherung3P.Betreiberhaftpflicht: return Kern.eVersicherungssparte.Betreiberhaftpflicht;
                    case eSachversicherung3P.JagdHaftpflicht: return Kern.eVersicherungssparte.JagdHaftpflicht;
                    case eSachversicherung3P.BauherrenHP: return Kern.eVersicherungssparte.BauherrenHP;
                    // The core member is named GewaesserschadenHaftplficht, and the reverse case
                    // in FromVersicherungssparte uses the same name, so renaming it touches both
                    // switches.
                    case eSachversicherung3P.GewaesserschadenHaftpflicht: return Kern.eVersicherungssparte.GewaesserschadenHaftplficht;
                    case eSachversicherung3P.HausGrundHP: return Kern.eVersicherungssparte.HausGrundHP;
                    case eSachversicherung3P.BerufHP: return Kern.eVersicherungssparte.BerufHP;
                    case eSachversicherung3P.DienstHP: return Kern.eVersicherungssparte.DienstHP;
                    case eSachversicherung3P.GewerbeHP: return Kern.eVersicherungssparte.GewerbeHP;
                    // KFZHP maps to the core member KFZ rather than to a member ending in HP; the
                    // reverse switch pairs them back.
                    case eSachversicherung3P.KFZHP: return Kern.eVersicherungssparte.KFZ;
                    case eSachversicherung3P.Wassersporthaftpflicht: return Kern.eVersicherungssparte.Wassersporthaftpflicht;
                    case eSachversicherung3P.Luftfahrthaftpflicht: return Kern.eVersicherungssparte.Luftfahrthaftpflicht;
                    case eSachversicherung3P.Wohngebaeudeversicherung: return Kern.eVersicherungssparte.Wohngebaeudeversicherung;
                    case eSachversicherung3P.Hausrat: return Kern.eVersicherungssparte.Hausrat;
                    case eSachversicherung3P.Vermoegensschadenhaftpflicht: return Kern.eVersicherungssparte.Vermoegensschadenhaftpflicht;
                    case eSachversicherung3P.DundO_Versicherung: return Kern.eVersicherungssparte.DundO_Versicherung;
                    case eSachversicherung3P.Bauleistungsversicherung: return Kern.eVersicherungssparte.Bauleistungsversicherung;
                    case eSachversicherung3P.Feuerrohbauversicherung: return Kern.eVersicherungssparte.Feuerrohbauversicherung;
                    case eSachversicherung3P.Elementar: return Kern.eVersicherungssparte.Elementar;
                    case eSachversicherung3P.Glasbruch: return Kern.eVersicherungssparte.Glasbruch;
                    case eSachversicherung3P.Elektronik: return Kern.eVersicherungssparte.Elektronik;
                    case eSachversicherung3P.Inhalt: return Kern.eVersicherungssparte.Inhalt;
                    case eSachversicherung3P.Sammlungen: return Kern.eVersicherungssparte.Sammlungen;                    
                    case eSachversicherung3P.Oldtimer: return Kern.eVersicherungssparte.Oldtimer;
                    case eSachversicherung3P.AuslandsUnfall: return Kern.eVersicherungssparte.AuslandsUnfall;
                    case eSachversicherung3P.Reiserücktritt: return Kern.eVersicherungssparte.Reiserücktritt;
                    case eSachversicherung3P.Reisegepäck: return Kern.eVersicherungssparte.Reisegepäck;
                    case eSachversicherung3P.ReiseHaftpflicht: return Kern.eVersicherungssparte.ReiseHaftpflicht;
                    case eSachversicherung3P.Rechtsschutzversicherung: return Kern.eVersicherungssparte.Rechtsschutzversicherung;
                    case eSachversicherung3P.TierKV: return Kern.eVersicherungssparte.TierKV;
                    case eSachversicherung3P.TierLeben: return Kern.eVersicherungssparte.TierLeben;
                    case eSachversicherung3P.SonstigeSachversicherung: return Kern.eVersicherungssparte.SonstigeSachversicherung;
                }

                // Reached only for a value with no case, such as an integer cast to
                // eSachversicherung3P that matches no member. The nullable formats as its
                // underlying value, so the message shows the member name or the raw number.
                throw new Exception(string.Format("failed to convert Nullable<eSachversicherung3P>: {0}", sv3p));
            }
            else
            {
                // A null input returns the caller's fallback unchanged.
                return istWert;
            }
        }
        /// <summary>
        /// Maps a core line to its 3P counterpart. Unlike the forward direction it never throws and
        /// signals an unmapped value with null.
        /// </summary>
        public static eSachversicherung3P? FromVersicherungssparte(Kern.eVersicherungssparte sv)
        {
            switch(sv)
            {
                case Kern.eVersicherungssparte.PrivatHaftpflicht: return eSachversicherung3P.PrivatHaftpflicht;
                case Kern.eVersicherungssparte.TierhalterHaftpflicht: return eSachversicherung3P.TierhalterHaftpflicht;
                case Kern.eVersicherungssparte.Betreiberhaftpflicht: return eSachversicherung3P.Betreiberhaftpflicht;
                case Kern.eVersicherungssparte.JagdHaftpflicht: return eSachversicherung3P.JagdHaftpflicht;
                case Kern.eVersicherungssparte.GewaesserschadenHaftplficht: return eSachversicherung3P.GewaesserschadenHaftpflicht;
                case Kern.eVersicherungssparte.BauherrenHP: return eSachversicherung3P.BauherrenHP;
                case Kern.eVersicherungssparte.HausGrundHP: return eSachversicherung3P.HausGrundHP;
                case Kern.eVersicherungssparte.BerufHP: return eSachversicherung3P.BerufHP;
                case Kern.eVersicherungssparte.DienstHP: return eSachversicherung3P.DienstHP;
                case Kern.eVersicherungssparte.GewerbeHP: return eSachversicherung3P.GewerbeHP;
                // Core KFZ becomes KFZHP, mirroring the forward case.
                case Kern.eVersicherungssparte.KFZ: return eSachversicherung3P.KFZHP;
                case Kern.eVersicherungssparte.Wassersporthaftpflicht: return eSachversicherung3P.Wassersporthaftpflicht;
                case Kern.eVersicherungssparte.Luftfahrthaftpflicht: return eSachversicherung3P.Luftfahrthaftpflicht;
                case Kern.eVersicherungssparte.Vermoegensschadenhaftpflicht: return eSachversicherung3P.Vermoegensschadenhaftpflicht;
                case Kern.eVersicherungssparte.DundO_Versicherung: return eSachversicherung3P.DundO_Versicherung;
                case Kern.eVersicherungssparte.Bauleistungsversicherung: return eSachversicherung3P.Bauleistungsversicherung;
                case Kern.eVersicherungssparte.Feuerrohbauversicherung: return eSachversicherung3P.Feuerrohbauversicherung;
                case Kern.eVersicherungssparte.Wohngebaeudeversicherung: return eSachversicherung3P.Wohngebaeudeversicherung;
                case Kern.eVersicherungssparte.Elementar: return eSachversicherung3P.Elementar;
                case Kern.eVersicherungssparte.Hausrat: return eSachversicherung3P.Hausrat;
                case Kern.eVersicherungssparte.Glasbruch: return eSachversicherung3P.Glasbruch;
                case Kern.eVersicherungssparte.Elektronik: return eSachversicherung3P.Elektronik;
                case Kern.eVersicherungssparte.Inhalt: return eSachversicherung3P.Inhalt;
                case Kern.eVersicherungssparte.Sammlungen: return eSachversicherung3P.Sammlungen;                
                case Kern.eVersicherungssparte.Oldtimer: return eSachversicherung3P.Oldtimer;
                case Kern.eVersicherungssparte.AuslandsUnfall: return eSachversicherung3P.AuslandsUnfall;
                case Kern.eVersicherungssparte.Reiserücktritt: return eSachversicherung3P.Reiserücktritt;
                case Kern.eVersicherungssparte.Reisegepäck: return eSachversicherung3P.Reisegepäck;
                case Kern.eVersicherungssparte.ReiseHaftpflicht: return eSachversicherung3P.ReiseHaftpflicht;
                case Kern.eVersicherungssparte.Rechtsschutzversicherung: return eSachversicherung3P.Rechtsschutzversicherung;
                case Kern.eVersicherungssparte.TierKV: return eSachversicherung3P.TierKV;
                case Kern.eVersicherungssparte.TierLeben: return eSachversicherung3P.TierLeben;
                case Kern.eVersicherungssparte.SonstigeSachversicherung: return eSachversicherung3P.SonstigeSachversicherung;
                    
                // Any core value without a case yields null, which callers receive as the absence
                // of a 3P value.
                default: return null;
            }
        }
    }
}
