/*
 * Translates contract-type values between the application enum ePSD2Vertragsart and the enum
 * ePSD2Vertragsart3P_VI, pairing members that have the same name. ToPSD2Vertragsart reads a
 * nullable ePSD2Vertragsart3P_VI. A null input yields the fallback value the caller supplies, a
 * listed member yields its counterpart, and any other value throws. FromPSD2Vertragsart goes the
 * other way and returns null for a value it has no case for, instead of throwing. Both methods are
 * static and share no state, so they can be called in any order. A listed member survives a round
 * trip unchanged. Feeding a null from FromPSD2Vertragsart back into ToPSD2Vertragsart returns the
 * caller's fallback, not the original value.
 */
using System;
using Finanzplaner.Data.PSD2;
using Finanzplaner.Daten3P.VI;

namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// Konvertierung von Finanzplaner.Data.PSD2.ePSD2Vertragsart zu ePSD2Vertragsart3P_VI und zurück
    /// </summary>
    public class PSD2Vertragsart3pConverter : EnumConverter3PBase<ePSD2Vertragsart3P_VI>
    {
        /// <summary>
        /// The constructor only forwards to the parameterless base constructor and sets nothing
        /// itself. An instance matters only where the generic base type
        /// EnumConverter3PBase&lt;ePSD2Vertragsart3P_VI&gt; is expected, because both conversion
        /// methods below are static and can be called without one.
        /// </summary>
        public PSD2Vertragsart3pConverter() : base()
        {
        }

        /// <summary>
        /// Maps a nullable third-party value onto the application enum, and istWert acts as the
        /// result when no third-party value is present. For example, ToPSD2Vertragsart(null,
        /// ePSD2Vertragsart.PKV) returns PKV, and ToPSD2Vertragsart(ePSD2Vertragsart3P_VI.Kredit,
        /// anything) returns ePSD2Vertragsart.Kredit regardless of istWert.
        /// </summary>
        public static ePSD2Vertragsart ToPSD2Vertragsart(ePSD2Vertragsart3P_VI? PSD2Vertragsart3p, ePSD2Vertragsart istWert)
        {
            // Only a present value is translated, so a missing third-party value never overwrites
            // the existing one and never throws.
            if (PSD2Vertragsart3p.HasValue)
            {
                // The switch has no default branch. Every listed case returns immediately, and any
                // value without a case falls out of the switch to the throw below. If a member is
                // added to ePSD2Vertragsart3P_VI, it needs a case here, or converting it will
                // raise an exception.
                switch (PSD2Vertragsart3p.Value)
                {
                    // The mapping is by name, not by numeric value, so the two enums may number
                    // their members differently without breaking the conversion.
                    case ePSD2Vertragsart3P_VI.unbekannt:
                        return ePSD2Vertragsart.unbekannt;
                    case ePSD2Vertragsart3P_VI.Unfallversicherung:
                        return ePSD2Vertragsart.Unfallversicherung;
                    case ePSD2Vertragsart3P_VI.Gebaeudeversicherung:
                        return ePSD2Vertragsart.Gebaeudeversicherung;
                    case ePSD2Vertragsart3P_VI.Betriebshaftpflichtversicherung:
                        return ePSD2Vertragsart.Betriebshaftpflichtversicherung;
                    case ePSD2Vertragsart3P_VI.KFZVersicherung:
                        return ePSD2Vertragsart.KFZVersicherung;
                    case ePSD2Vertragsart3P_VI.Pflegepflichtversicherung:
                        return ePSD2Vertragsart.Pflegepflichtversicherung;
                    case ePSD2Vertragsart3P_VI.Pflegeversicherung:
                        return ePSD2Vertragsart.Pflegeversicherung;
                    case ePSD2Vertragsart3P_VI.Warenkreditversicherung:
                        return ePSD2Vertragsart.Warenkreditversicherung;
                    case ePSD2Vertragsart3P_VI.Hausratversicherung:
                        return ePSD2Vertragsart.Hausratversicherung;
                    case ePSD2Vertragsart3P_VI.Vermoegensschadenhaftpflichtversicherung:
                        return ePSD2Vertragsart.Vermoegensschadenhaftpflichtversicherung;
                    case ePSD2Vertragsart3P_VI.Sterbegeldversicherung:
                        return ePSD2Vertragsart.Sterbegeldversicherung;
                    case ePSD2Vertragsart3P_VI.Geraeteversicherung:
                        return ePSD2Vertragsart.Geraeteversicherung;
                    case ePSD2Vertragsart3P_VI.Schadensregulierung:
                        return ePSD2Vertragsart.Schadensregulierung;
                    case ePSD2Vertragsart3P_VI.RueckerstattungPKV:
                        return ePSD2Vertragsart.RueckerstattungPKV;
                    case ePSD2Vertragsart3P_VI.ZahlungVonVersicherung:
                        return ePSD2Vertragsart.ZahlungVonVersicherung;
                    case ePSD2Vertragsart3P_VI.Kinderkrankengeld:
                        return ePSD2Vertragsart.Kinderkrankengeld;
                    case ePSD2Vertragsart3P_VI.Rechtsschutzversicherung:
                        return ePSD2Vertragsart.Rechtsschutzversicherung;
                    case ePSD2Vertragsart3P_VI.Privathaftpflicht:
                        return ePSD2Vertragsart.Privathaftpflicht;
                    case ePSD2Vertragsart3P_VI.Kapitallebensversicherung:
                        return ePSD2Vertragsart.Kapitallebensversicherung;
                    case ePSD2Vertragsart3P_VI.Lebensversicherung:
                        return ePSD2Vertragsart.Lebensversicherung;
                    case ePSD2Vertragsart3P_VI.Risikolebensversicherung:
                        return ePSD2Vertragsart.Risikolebensversicherung;
                    case ePSD2Vertragsart3P_VI.Berufsunfaehigkeitsversicherung:
                        return ePSD2Vertragsart.Berufsunfaehigkeitsversicherung;
                    case ePSD2Vertragsart3P_VI.VersicherungszahlungBuendelpaket:
                        return ePSD2Vertragsart.VersicherungszahlungBuendelpaket;
                    case ePSD2Vertragsart3P_VI.Versorgungswerk:
                        return ePSD2Vertragsart.Versorgungswerk;
                    case ePSD2Vertragsart3P_VI.Pensionskasse:
                        return ePSD2Vertragsart.Pensionskasse;
                    case ePSD2Vertragsart3P_VI.PKV:
                        return ePSD2Vertragsart.PKV;
                    case ePSD2Vertragsart3P_VI.Sachversicherung:
                        return ePSD2Vertragsart.Sachversicherung;
                    case ePSD2Vertragsart3P_VI.AusgabeSelbstbeteiligung:
                        return ePSD2Vertragsart.AusgabeSelbstbeteiligung;
                    // Combined categories such as this one map to a single combined member on the
                    // other side. They are not split into their component contract types.
                    case ePSD2Vertragsart3P_VI.RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung:
                        return ePSD2Vertragsart.RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung;
                    case ePSD2Vertragsart3P_VI.Riesterrente:
                        return ePSD2Vertragsart.Riesterrente;
                    case ePSD2Vertragsart3P_VI.Zusatzversicherung:
                        return ePSD2Vertragsart.Zusatzversicherung;
                    case ePSD2Vertragsart3P_VI.Reiseversicherung:
                        return ePSD2Vertragsart.Reiseversicherung;
                    case ePSD2Vertragsart3P_VI.Brillenversicherung:
                        return ePSD2Vertragsart.Brillenversicherung;
                    case ePSD2Vertragsart3P_VI.GesetzlicheUnfallversicherung:
                        return ePSD2Vertragsart.GesetzlicheUnfallversicherung;
                    case ePSD2Vertragsart3P_VI.KrankenkasseKrankengeld:
                        return ePSD2Vertragsart.KrankenkasseKrankengeld;
                    case ePSD2Vertragsart3P_VI.BetrieblicheAltersvorsorge:
                        return ePSD2Vertragsart.BetrieblicheAltersvorsorge;
                    // Member names are matched exactly as they are spelled in both enums. Renaming
                    // a member in only one of them breaks compilation of this case.
                    case ePSD2Vertragsart3P_VI.Berufshalftpflichtversicherung:
                        return ePSD2Vertragsart.Berufshalftpflichtversicherung;
                    case ePSD2Vertragsart3P_VI.GesetzlicheKrankenversicherung:
                        return ePSD2Vertragsart.GesetzlicheKrankenversicherung;
                    case ePSD2Vertragsart3P_VI.Tierkrankenversicherung:
                        return ePSD2Vertragsart.Tierkrankenversicherung;
                    case ePSD2Vertragsart3P_VI.Tierhalterhaftpflicht:
                        return ePSD2Vertragsart.Tierhalterhaftpflicht;
                    // Like the other combined members, this one passes through as one value, so
                    // callers must handle the combined category themselves.
                    case ePSD2Vertragsart3P_VI.TierkrankenversicherungUndOderTierhalterhaftpflicht:
                        return ePSD2Vertragsart.TierkrankenversicherungUndOderTierhalterhaftpflicht;
                    case ePSD2Vertragsart3P_VI.Konsumentenkredit:
                        return ePSD2Vertragsart.Konsumentenkredit;
                    case ePSD2Vertragsart3P_VI.Kredit:
                        // This is the last case, and control leaves the switch only for a value
                        // that matched none of the cases above.
                        return ePSD2Vertragsart.Kredit;
                }
                // This is reached for a defined-but-unmapped member or for an integer cast to the
                // enum that names no member. The message combines the enum name from nameof with
                // the value's ToString. For example, a cast value 999 gives "failed to convert
                // Nullable<ePSD2Vertragsart3P_VI>: 999". The exception type is plain
                // System.Exception, so callers cannot catch it by a more specific type.
                throw new Exception($"failed to convert Nullable<{nameof(ePSD2Vertragsart3P_VI)}>: {PSD2Vertragsart3p}");
            }
            else
            {
                // Returns the caller's current value unchanged, so a null from the third-party
                // side leaves existing data as it was.
                return istWert;
            }
        }

        /// <summary>
        /// Maps an application value to the third-party enum. The result is nullable so that a
        /// value without a counterpart can be reported as null instead of throwing. For example,
        /// FromPSD2Vertragsart(ePSD2Vertragsart.Riesterrente) returns
        /// ePSD2Vertragsart3P_VI.Riesterrente.
        /// </summary>
        public static ePSD2Vertragsart3P_VI? FromPSD2Vertragsart(ePSD2Vertragsart objektArt)
        {
            // The cases mirror those in ToPSD2Vertragsart one for one. A member added to
            // ePSD2Vertragsart needs a case here too, or it silently becomes null.
            switch (objektArt)
            {
                // The unbekannt member is converted like any other value rather than being turned
                // into null, so null is returned only for values without a case.
                case ePSD2Vertragsart.unbekannt:
                    return ePSD2Vertragsart3P_VI.unbekannt;
                case ePSD2Vertragsart.Unfallversicherung:
                    return ePSD2Vertragsart3P_VI.Unfallversicherung;
                case ePSD2Vertragsart.Gebaeudeversicherung:
                    return ePSD2Vertragsart3P_VI.Gebaeudeversicherung;
                case ePSD2Vertragsart.Betriebshaftpflichtversicherung:
                    return ePSD2Vertragsart3P_VI.Betriebshaftpflichtversicherung;
                case ePSD2Vertragsart.KFZVersicherung:
                    return ePSD2Vertragsart3P_VI.KFZVersicherung;
                case ePSD2Vertragsart.Pflegepflichtversicherung:
                    return ePSD2Vertragsart3P_VI.Pflegepflichtversicherung;
                case ePSD2Vertragsart.Pflegeversicherung:
                    return ePSD2Vertragsart3P_VI.Pflegeversicherung;
                case ePSD2Vertragsart.Warenkreditversicherung:
                    return ePSD2Vertragsart3P_VI.Warenkreditversicherung;
                case ePSD2Vertragsart.Hausratversicherung:
                    return ePSD2Vertragsart3P_VI.Hausratversicherung;
                case ePSD2Vertragsart.Vermoegensschadenhaftpflichtversicherung:
                    return ePSD2Vertragsart3P_VI.Vermoegensschadenhaftpflichtversicherung;
                case ePSD2Vertragsart.Sterbegeldversicherung:
                    return ePSD2Vertragsart3P_VI.Sterbegeldversicherung;
                case ePSD2Vertragsart.Geraeteversicherung:
                    return ePSD2Vertragsart3P_VI.Geraeteversicherung;
                case ePSD2Vertragsart.Schadensregulierung:
                    return ePSD2Vertragsart3P_VI.Schadensregulierung;
                case ePSD2Vertragsart.RueckerstattungPKV:
                    return ePSD2Vertragsart3P_VI.RueckerstattungPKV;
                case ePSD2Vertragsart.ZahlungVonVersicherung:
                    return ePSD2Vertragsart3P_VI.ZahlungVonVersicherung;
                case ePSD2Vertragsart.Kinderkrankengeld:
                    return ePSD2Vertragsart3P_VI.Kinderkrankengeld;
                case ePSD2Vertragsart.Rechtsschutzversicherung:
                    return ePSD2Vertragsart3P_VI.Rechtsschutzversicherung;
                case ePSD2Vertragsart.Privathaftpflicht:
                    return ePSD2Vertragsart3P_VI.Privathaftpflicht;
                case ePSD2Vertragsart.Kapitallebensversicherung:
                    return ePSD2Vertragsart3P_VI.Kapitallebensversicherung;
                case ePSD2Vertragsart.Lebensversicherung:
                    return ePSD2Vertragsart3P_VI.Lebensversicherung;
                case ePSD2Vertragsart.Risikolebensversicherung:
                    return ePSD2Vertragsart3P_VI.Risikolebensversicherung;
                case ePSD2Vertragsart.Berufsunfaehigkeitsversicherung:
                    return ePSD2Vertragsart3P_VI.Berufsunfaehigkeitsversicherung;
                case ePSD2Vertragsart.VersicherungszahlungBuendelpaket:
                    return ePSD2Vertragsart3P_VI.VersicherungszahlungBuendelpaket;
                case ePSD2Vertragsart.Versorgungswerk:
                    return ePSD2Vertragsart3P_VI.Versorgungswerk;
                case ePSD2Vertragsart.Pensionskasse:
                    return ePSD2Vertragsart3P_VI.Pensionskasse;
                case ePSD2Vertragsart.PKV:
                    return ePSD2Vertragsart3P_VI.PKV;
                case ePSD2Vertragsart.Sachversicherung:
                    return ePSD2Vertragsart3P_VI.Sachversicherung;
                case ePSD2Vertragsart.AusgabeSelbstbeteiligung:
                    return ePSD2Vertragsart3P_VI.AusgabeSelbstbeteiligung;
                case ePSD2Vertragsart.RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung:
                    return ePSD2Vertragsart3P_VI.RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung;
                case ePSD2Vertragsart.Riesterrente:
                    return ePSD2Vertragsart3P_VI.Riesterrente;
                case ePSD2Vertragsart.Zusatzversicherung:
                    return ePSD2Vertragsart3P_VI.Zusatzversicherung;
                case ePSD2Vertragsart.Reiseversicherung:
                    return ePSD2Vertragsart3P_VI.Reiseversicherung;
                case ePSD2Vertragsart.Brillenversicherung:
                    return ePSD2Vertragsart3P_VI.Brillenversicherung;
                case ePSD2Vertragsart.GesetzlicheUnfallversicherung:
                    return ePSD2Vertragsart3P_VI.GesetzlicheUnfallversicherung;
                case ePSD2Vertragsart.KrankenkasseKrankengeld:
                    return ePSD2Vertragsart3P_VI.KrankenkasseKrankengeld;
                case ePSD2Vertragsart.BetrieblicheAltersvorsorge:
                    return ePSD2Vertragsart3P_VI.BetrieblicheAltersvorsorge;
                case ePSD2Vertragsart.Berufshalftpflichtversicherung:
                    return ePSD2Vertragsart3P_VI.Berufshalftpflichtversicherung;
                case ePSD2Vertragsart.GesetzlicheKrankenversicherung:
                    return ePSD2Vertragsart3P_VI.GesetzlicheKrankenversicherung;
                case ePSD2Vertragsart.Tierkrankenversicherung:
                    return ePSD2Vertragsart3P_VI.Tierkrankenversicherung;
                case ePSD2Vertragsart.Tierhalterhaftpflicht:
                    return ePSD2Vertragsart3P_VI.Tierhalterhaftpflicht;
                case ePSD2Vertragsart.TierkrankenversicherungUndOderTierhalterhaftpflicht:
                    return ePSD2Vertragsart3P_VI.TierkrankenversicherungUndOderTierhalterhaftpflicht;
                case ePSD2Vertragsart.Konsumentenkredit:
                    return ePSD2Vertragsart3P_VI.Konsumentenkredit;
                // This is the final explicit mapping, and the default branch below catches every
                // value that no case names.
                case ePSD2Vertragsart.Kredit:
                    return ePSD2Vertragsart3P_VI.Kredit;
                // An unmapped or out-of-range value, such as an integer cast to ePSD2Vertragsart
                // that names no member, yields null instead of an exception. This makes the method
                // lenient where ToPSD2Vertragsart is strict, so the caller must decide what a null
                // result means.
                default:
                    return null;
            }
        }
    }
}
