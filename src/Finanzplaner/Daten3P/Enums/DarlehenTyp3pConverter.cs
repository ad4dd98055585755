using System;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// Konvertiert eDarlehenTyp3P in eDarlehenTyp und zurück. Die Darlehenstypen tragen auf beiden Seiten dieselben Namen.
    /// </summary>
    public class DarlehenTyp3pConverter : EnumConverter3PBase<eDarlehenTyp3P>
    {
        /// <summary>
        /// null lässt den bisherigen Kern-Wert istWert stehen; ein unbekannter Wert wirft.
        /// </summary>
        public static eDarlehenTyp ToDarlehenTyp(eDarlehenTyp3P? wert3p, eDarlehenTyp istWert)
        {
            if (wert3p == null)
                return istWert;
            if (Enum.TryParse(wert3p.Value.ToString(), out eDarlehenTyp wert))
                return wert;
            throw new Exception($"failed to convert Nullable<eDarlehenTyp3P>: {wert3p}");
        }

        /// <summary>
        /// Ein Kern-Wert ohne 3P-Gegenstück ergibt null.
        /// </summary>
        public static eDarlehenTyp3P? FromDarlehenTyp(eDarlehenTyp wert)
        {
            if (Enum.TryParse(wert.ToString(), out eDarlehenTyp3P wert3p))
                return wert3p;
            return null;
        }

        /// <summary>
        /// Der Anzeigetext des Darlehenstyps; leer, wenn keiner angegeben ist.
        /// </summary>
        public static string ToString(eDarlehenTyp3P? wert3p)
        {
            if (wert3p == null)
                return string.Empty;
            return Allgemein.StringValueEnumConverter.GetStringValueOfEnumItem(wert3p.Value);
        }
    }
}
