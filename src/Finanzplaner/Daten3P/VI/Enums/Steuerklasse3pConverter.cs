/*
 * Converts tax classes between the 3P enum eSteuerklasse3P_VI and the kern enum eSteuerklasse for
 * the six classes Eins to Sechs. ToSteuerklasse keeps istWert when the 3P value is null and throws
 * for an unlisted 3P value. FromSteuerklasse returns null for any kern value outside those six.
 */
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public class Steuerklasse3pConverter : EnumConverter3PBase<eSteuerklasse3P_VI>
    {
        static public eSteuerklasse ToSteuerklasse
        (eSteuerklasse3P_VI? steuerklasse3p,
         eSteuerklasse      istWert)
        {
            if (!steuerklasse3p.HasValue) return istWert;
            switch (steuerklasse3p.Value)
            {
                case eSteuerklasse3P_VI.Eins: return eSteuerklasse.Eins;
                case eSteuerklasse3P_VI.Zwei: return eSteuerklasse.Zwei;
                case eSteuerklasse3P_VI.Drei: return eSteuerklasse.Drei;
                case eSteuerklasse3P_VI.Vier: return eSteuerklasse.Vier;
                case eSteuerklasse3P_VI.Fuenf: return eSteuerklasse.Fuenf;
                case eSteuerklasse3P_VI.Sechs: return eSteuerklasse.Sechs;
                // Only a value matching none of the six cases gets here, such as an integer cast
                // to eSteuerklasse3P_VI.
                default:
                    throw new Exception($"failed to convert Nullable<eSteuerklasse3P_VI>: {steuerklasse3p}");
            }
        }
        static public eSteuerklasse3P_VI? FromSteuerklasse(eSteuerklasse steuerklasse)
        {
            switch (steuerklasse)
            {
                case eSteuerklasse.Eins: return eSteuerklasse3P_VI.Eins;
                case eSteuerklasse.Zwei: return eSteuerklasse3P_VI.Zwei;
                case eSteuerklasse.Drei: return eSteuerklasse3P_VI.Drei;
                case eSteuerklasse.Vier: return eSteuerklasse3P_VI.Vier;
                case eSteuerklasse.Fuenf: return eSteuerklasse3P_VI.Fuenf;
                case eSteuerklasse.Sechs: return eSteuerklasse3P_VI.Sechs;
                default: return null;
            }
        }
    }
}
