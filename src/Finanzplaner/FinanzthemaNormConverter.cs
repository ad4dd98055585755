using System;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Wandelt ein Finanzthema der Finanzanalyse (Norm) in seinen Anzeigenamen und zurück.
    /// Ein unbekannter Name ergibt eFinanzthemaNorm.Undefined.
    /// </summary>
    public static class FinanzthemaNormConverter
    {
        public static string Convert(eFinanzthemaNorm finanzthema)
        {
            return FastStringEnumHelper.stringValueOf(finanzthema);
        }

        public static eFinanzthemaNorm Convert(string finanzthema)
        {
            foreach (eFinanzthemaNorm thema in Enum.GetValues(typeof(eFinanzthemaNorm)))
            {
                if (thema != eFinanzthemaNorm.Undefined && Convert(thema) == finanzthema)
                    return thema;
            }
            return eFinanzthemaNorm.Undefined;
        }
    }
}
