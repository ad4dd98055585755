using System;

namespace Finanzplaner
{
    /// <summary>
    /// Wandelt die Zahlen der Regeltabelle des Anforderungsprofils in ihre Bewertung:
    /// 0 unbekannt, 1 erfüllt, 2 bedingt erfüllt, 3 nicht erfüllt. Andere Zahlen gelten als unbekannt.
    /// </summary>
    public static class ErgebnisAnforderungsprofilConverter
    {
        public static eErgebnisAnforderungsprofil ConvertFromInt(int wert)
        {
            if (Enum.IsDefined(typeof(eErgebnisAnforderungsprofil), wert))
                return (eErgebnisAnforderungsprofil)wert;
            return eErgebnisAnforderungsprofil.Unbekannt;
        }
    }
}
