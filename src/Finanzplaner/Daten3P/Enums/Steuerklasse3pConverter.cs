/*
 * Converts tax classes one to six between the nullable eSteuerklasse3P and the core
 * Kern.eSteuerklasse, pairing members of the same name. ToSteuerklasse keeps istWert when given
 * null and throws for an unlisted value; FromSteuerklasse returns null for any core value outside
 * the six cases.
 */
using System;
using Kern = Finanzplaner;

namespace Finanzplaner.Daten3P.Enums
{
    public class Steuerklasse3pConverter : EnumConverter3PBase<eSteuerklasse3P>
    {
        public Steuerklasse3pConverter()
            : base()
        {

        }

        /// <summary>
        /// Example: (Drei, Eins) returns Drei; (null, Eins) returns Eins.
        /// </summary>
        public static Kern.eSteuerklasse ToSteuerklasse(eSteuerklasse3P? steuerklasse3p, Kern.eSteuerklasse istWert)
        {
            if ( steuerklasse3p.HasValue )
            {
                switch(steuerklasse3p.Value)
                {
                    case eSteuerklasse3P.Eins: return Kern.eSteuerklasse.Eins;
                    case eSteuerklasse3P.Zwei: return Kern.eSteuerklasse.Zwei;
                    case eSteuerklasse3P.Drei: return Kern.eSteuerklasse.Drei;
                    case eSteuerklasse3P.Vier: return Kern.eSteuerklasse.Vier;
                    case eSteuerklasse3P.Fuenf: return Kern.eSteuerklasse.Fuenf;
                    case eSteuerklasse3P.Sechs: return Kern.eSteuerklasse.Sechs;
                }

                // Only a non-null value matching none of the six cases gets here, such as a cast
                // integer.
                throw new Exception(string.Format("failed to convert Nullable<eSteuerklasse3P>: {0}", steuerklasse3p));
            }
            else
            {
                return istWert;
            }
        }
        public static eSteuerklasse3P? FromSteuerklasse(Kern.eSteuerklasse steuerklasse)
        {
            switch(steuerklasse)
            {
                case Kern.eSteuerklasse.Eins: return eSteuerklasse3P.Eins;
                case Kern.eSteuerklasse.Zwei: return eSteuerklasse3P.Zwei;
                case Kern.eSteuerklasse.Drei: return eSteuerklasse3P.Drei;
                case Kern.eSteuerklasse.Vier: return eSteuerklasse3P.Vier;
                case Kern.eSteuerklasse.Fuenf: return eSteuerklasse3P.Fuenf;
                case Kern.eSteuerklasse.Sechs: return eSteuerklasse3P.Sechs;
                    
                // Core values outside the six listed map to null rather than throwing.
                default: return null;
            }
        }
    }
}
