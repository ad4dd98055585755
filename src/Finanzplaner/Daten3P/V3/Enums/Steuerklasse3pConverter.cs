
/*
 * Maps the six tax-class members one-to-one between the nullable eSteuerklasse3P_V3 enum and the
 * eSteuerklasse enum, in both directions, through two static switch methods.
 */
namespace Finanzplaner.Daten3P.V3.Enums
{
    public class Steuerklasse3pConverter : EnumConverter3PBase<eSteuerklasse3P_V3>
    {
        /// <summary>
        /// A null input means no value was given, so the caller's current value istWert is kept;
        /// e.g. ToSteuerklasse(null, eSteuerklasse.Drei) returns Drei, while
        /// ToSteuerklasse(eSteuerklasse3P_V3.Eins, eSteuerklasse.Drei) returns Eins.
        /// </summary>
        public static eSteuerklasse ToSteuerklasse(eSteuerklasse3P_V3? steuerklasse3p, eSteuerklasse istWert)
        {
            if (steuerklasse3p == null)
            {
                return istWert;
            }
            switch (steuerklasse3p)
            {
                case eSteuerklasse3P_V3.Eins:
                    return eSteuerklasse.Eins;
                case eSteuerklasse3P_V3.Zwei:
                    return eSteuerklasse.Zwei;
                case eSteuerklasse3P_V3.Drei:
                    return eSteuerklasse.Drei;
                case eSteuerklasse3P_V3.Vier:
                    return eSteuerklasse.Vier;
                case eSteuerklasse3P_V3.Fuenf:
                    return eSteuerklasse.Fuenf;
                case eSteuerklasse3P_V3.Sechs:
                    return eSteuerklasse.Sechs;
            }

            // Reached only for a non-null value outside the six cases, such as an integer cast to
            // the enum; the message includes that value.
            throw new System.Exception($@"failed to convert Nullable<eSteuerklasse3P_V3>: {steuerklasse3p}");
        }

        public static eSteuerklasse3P_V3? FromSteuerklasse(eSteuerklasse steuerklasse)
        {
            switch (steuerklasse)
            {
                case eSteuerklasse.Eins:
                    return eSteuerklasse3P_V3.Eins;
                case eSteuerklasse.Zwei:
                    return eSteuerklasse3P_V3.Zwei;
                case eSteuerklasse.Drei:
                    return eSteuerklasse3P_V3.Drei;
                case eSteuerklasse.Vier:
                    return eSteuerklasse3P_V3.Vier;
                case eSteuerklasse.Fuenf:
                    return eSteuerklasse3P_V3.Fuenf;
                case eSteuerklasse.Sechs:
                    return eSteuerklasse3P_V3.Sechs;
            }

            // Any eSteuerklasse value without a case yields null, so this direction never throws,
            // unlike ToSteuerklasse.
            return null;
        }
    }
}
