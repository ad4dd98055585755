/*
 * Converts asset kinds between the nullable eVermoegenswert3P and the core Kern.eVorsorgeart,
 * pairing ten members of the same name in each direction. ToVorsorgeart returns istWert for null
 * and throws for an unlisted value. FromVorsorgeart returns null for any Vorsorgeart without a
 * case, which covers every core value outside these ten.
 */
using System;
using Kern = Finanzplaner;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// Marked Obsolete, so every use of the class produces a compiler warning; the mapping itself
    /// still runs as written.
    /// </summary>
    [Obsolete]
    public class Vermoegenswert3pConverter : EnumConverter3PBase<eVermoegenswert3P>
    {
        public Vermoegenswert3pConverter()
            : base()
        {

        }

        /// <summary>
        /// Example: (Pferd, Sonstiges) returns Pferd; (null, Sonstiges) returns Sonstiges.
        /// </summary>
        public static Kern.eVorsorgeart ToVorsorgeart(eVermoegenswert3P? vw3p, Kern.eVorsorgeart istWert)
        {
            if ( vw3p.HasValue )
            {
                switch(vw3p.Value)
                {
                    case eVermoegenswert3P.KFZ: return Kern.eVorsorgeart.KFZ;
                    case eVermoegenswert3P.Kunst: return Kern.eVorsorgeart.Kunst;
                    case eVermoegenswert3P.Schmuck: return Kern.eVorsorgeart.Schmuck;
                    case eVermoegenswert3P.Sonstiges: return Kern.eVorsorgeart.Sonstiges;
                    case eVermoegenswert3P.Wasserfahrzeug: return Kern.eVorsorgeart.Wasserfahrzeug;
                    case eVermoegenswert3P.Luftfahrzeug: return Kern.eVorsorgeart.Luftfahrzeug;
                    case eVermoegenswert3P.Pferd: return Kern.eVorsorgeart.Pferd;
                    case eVermoegenswert3P.Hund: return Kern.eVorsorgeart.Hund;
                    case eVermoegenswert3P.Sammlungen: return Kern.eVorsorgeart.Sammlungen;
                    case eVermoegenswert3P.SonstigesLandfahrzeug: return Kern.eVorsorgeart.SonstigesLandfahrzeug;
                }

                // Reached only by a non-null value outside the ten cases.
                throw new Exception(string.Format("failed to convert Nullable<eVermoegenswert3P>: {0}", vw3p));
            }
            else
            {
                return istWert;
            }
        }
        public static eVermoegenswert3P? FromVorsorgeart(Kern.eVorsorgeart vw)
        {
            switch(vw)
            {
                case Kern.eVorsorgeart.KFZ: return eVermoegenswert3P.KFZ;
                case Kern.eVorsorgeart.Kunst: return eVermoegenswert3P.Kunst;
                case Kern.eVorsorgeart.Schmuck: return eVermoegenswert3P.Schmuck;
                case Kern.eVorsorgeart.Sonstiges: return eVermoegenswert3P.Sonstiges;
                case Kern.eVorsorgeart.Wasserfahrzeug: return eVermoegenswert3P.Wasserfahrzeug;
                case Kern.eVorsorgeart.Luftfahrzeug: return eVermoegenswert3P.Luftfahrzeug;
                case Kern.eVorsorgeart.Pferd: return eVermoegenswert3P.Pferd;
                case Kern.eVorsorgeart.Hund: return eVermoegenswert3P.Hund;
                // The case order differs from the forward switch, but the same ten pairs appear in
                // both.
                case Kern.eVorsorgeart.SonstigesLandfahrzeug: return eVermoegenswert3P.SonstigesLandfahrzeug;
                case Kern.eVorsorgeart.Sammlungen: return eVermoegenswert3P.Sammlungen;

                default: return null;
            }
        }
    }
}
