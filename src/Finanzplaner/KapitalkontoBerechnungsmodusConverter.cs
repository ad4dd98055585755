using System;

namespace Finanzplaner
{
    /// <summary>
    /// The calculation mode of the capital account as it is written to the print options
    /// (Optionen.xml). Only the static conversions, like AnlagetypConverter.
    /// </summary>
    public sealed class KapitalkontoBerechnungsmodusConverter
    {
        public static string Convert(eKapitalkontoBerechnungsmodus e)
        {
            switch (e)
            {
                case eKapitalkontoBerechnungsmodus.Effektivzins:
                    return "Effektivzins";
                case eKapitalkontoBerechnungsmodus.Auszahlung:
                    return "Auszahlung";
                default:
                    throw new Exception("Fehler public static string Convert(eKapitalkontoBerechnungsmodus e)");
            }
        }

        /// <summary>
        /// A missing or unknown text gives Auszahlung, the mode a new print object starts with.
        /// </summary>
        public static eKapitalkontoBerechnungsmodus Convert(string s)
        {
            if (s == "Effektivzins")
            {
                return eKapitalkontoBerechnungsmodus.Effektivzins;
            }
            else
            {
                return eKapitalkontoBerechnungsmodus.Auszahlung;
            }
        }
    }
}
