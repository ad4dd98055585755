/*
 * Converts the 3P salutation and asset-type enums to and from the application's own enums, in both
 * directions. Each To method keeps the caller's current value when the 3P value is null, and
 * throws for a non-null value it has no case for. Each From method instead returns null for a
 * value it has no case for. The two converter classes share a base type, but these static methods
 * use nothing from it.
 */
using System;

namespace Finanzplaner.Daten3P.Enums {
    /// <summary>
    ///   Konvertiert die von 3P bekannten Anrede-Werte. </summary>
    public class Anrede3pConverter : EnumConverter3PBase<eAnrede3P> {

        /// <summary>
        ///   Konstruktor.</summary>
        public Anrede3pConverter() : base() { }

        /// <summary>
        /// istWert is the fallback when no 3P value is present, so a null input leaves the existing
        /// salutation unchanged.
        /// </summary>
        public static eAnrede ToAnrede(eAnrede3P? anrede3p, eAnrede istWert) {
            if (anrede3p == null) return istWert;

            switch (anrede3p) {
                // FromAnrede sends keine, keinGeschlecht and Firma all to undefiniert, and this
                // case turns undefiniert back into keine. So keinGeschlecht and Firma come back as
                // keine after a round trip.
                case eAnrede3P.undefiniert:
                    return eAnrede.keine;
                case eAnrede3P.Herr:
                    return eAnrede.Herr;
                case eAnrede3P.Frau:
                    return eAnrede.Frau;
            }

            // Reached only for a non-null value that none of the three cases names, such as an
            // integer cast to eAnrede3P.
            throw new Exception($"failed to convert Nullable<eAnrede3P>: {anrede3p}");
        }

        /// <summary>
        /// Herr and Frau keep their meaning. Any eAnrede value without a case below yields null
        /// rather than an exception.
        /// </summary>
        public static eAnrede3P? FromAnrede(eAnrede anrede) {
            switch (anrede) {
                case eAnrede.Herr:
                    return eAnrede3P.Herr;
                case eAnrede.Frau:
                    return eAnrede3P.Frau;
                case eAnrede.keine:
                case eAnrede.keinGeschlecht:
                case eAnrede.Firma:
                    return eAnrede3P.undefiniert;
            }
            return null;
        }
    }



    /// <summary>
    ///   Konvertiert die von 3P bekannten EKapital-"Arten"-Werte. </summary>
    public class ArtVermoegenswert3pConverter : EnumConverter3PBase<eArtVermoegenswert3P> {

        /// <summary>
        ///   Konstruktor.</summary>
        public ArtVermoegenswert3pConverter() : base() { }

        /// <summary>
        /// Same pattern as ToAnrede: a null art3p returns istWert, and each of the five named 3P
        /// kinds maps to the kind of the same name.
        /// </summary>
        public static eArtVermoegenswert ToArtVermoegenswert(eArtVermoegenswert3P? art3p, eArtVermoegenswert istWert) {
            if (art3p == null) return istWert;

            switch (art3p) {
                case eArtVermoegenswert3P.undefiniert:
                    return eArtVermoegenswert.undefiniert;
                case eArtVermoegenswert3P.Kunst:
                    return eArtVermoegenswert.Kunst;
                case eArtVermoegenswert3P.Schmuck:
                    return eArtVermoegenswert.Schmuck;
                case eArtVermoegenswert3P.Sammlungen:
                    return eArtVermoegenswert.Sammlungen;
                case eArtVermoegenswert3P.Sonstiges:
                    return eArtVermoegenswert.Sonstiges;
            }

            // Thrown for a non-null value outside the five cases.
            throw new Exception($"failed to convert Nullable<eArtVermoegenswert3P>: {art3p}");
        }

        /// <summary>
        /// This is the exact inverse of ToArtVermoegenswert for the five named kinds, so those
        /// values survive a round trip unchanged.
        /// </summary>
        public static eArtVermoegenswert3P? FromArtVermoegenswert(eArtVermoegenswert art) {
            switch (art) {
                case eArtVermoegenswert.undefiniert:
                    return eArtVermoegenswert3P.undefiniert;
                case eArtVermoegenswert.Kunst:
                    return eArtVermoegenswert3P.Kunst;
                case eArtVermoegenswert.Schmuck:
                    return eArtVermoegenswert3P.Schmuck;
                case eArtVermoegenswert.Sammlungen:
                    return eArtVermoegenswert3P.Sammlungen;
                case eArtVermoegenswert.Sonstiges:
                    return eArtVermoegenswert3P.Sonstiges;
            }
            // Any other eArtVermoegenswert value yields null, unlike the To direction, which
            // throws.
            return null;
        }
    }
}
