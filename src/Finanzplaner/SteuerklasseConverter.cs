using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Auswahl der Lohnsteuerklassen für die Eingabe einer Person.
    /// </summary>
    public static class SteuerklasseConverter
    {
        /// <summary>
        /// Die Steuerklassen einer ledigen Person als Anzeigetext: I, II (Alleinerziehende) und
        /// VI (weiteres Dienstverhältnis). III, IV und V setzen eine Ehe oder Lebenspartnerschaft voraus.
        /// </summary>
        public static List<string> EnumItemsLedig
        {
            get
            {
                List<string> liste = new List<string>();
                foreach (eSteuerklasse e in new[] { eSteuerklasse.Eins, eSteuerklasse.Zwei, eSteuerklasse.Sechs })
                {
                    liste.Add(StringValueEnumConverter.GetStringValueOfEnumItem(e));
                }
                return liste;
            }
        }
    }
}
