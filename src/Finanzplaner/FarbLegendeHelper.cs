/*
 * Pairs each eVersicherungAktion value with a hex color string in two lists, one for backgrounds
 * and one for borders, so both colors for an action can be looked up. Both lists are public,
 * static and mutable, so every caller shares the same instances.
 */
using Finanzplaner;
using System.Collections.Generic;

namespace Finanzplaner
{
    public class FarbLegendeHelper
    {
        public FarbLegendeHelper() { }

        /// <summary>
        /// Five entries, one per listed action, kept in the same order as BorderColorList.
        /// </summary>
        public static List<FarbLegendeEintrag> BackgroundColorList = new List<FarbLegendeEintrag>()
        {
            new FarbLegendeEintrag(eVersicherungAktion.keine, "#FFFFFF"),
            new FarbLegendeEintrag(eVersicherungAktion.neuabschluss, "#DCF6FE"),
            new FarbLegendeEintrag(eVersicherungAktion.anpassung, "#E6FEDC"),
            new FarbLegendeEintrag(eVersicherungAktion.alternative, "#FFF8E6"),
            new FarbLegendeEintrag(eVersicherungAktion.kuendigen, "#FEE8DC")
        };

        public static List<FarbLegendeEintrag> BorderColorList = new List<FarbLegendeEintrag>()
        {
            new FarbLegendeEintrag(eVersicherungAktion.keine, "#979797"),
            new FarbLegendeEintrag(eVersicherungAktion.neuabschluss, "#00A4D8"),
            new FarbLegendeEintrag(eVersicherungAktion.anpassung, "#06A676"),
            new FarbLegendeEintrag(eVersicherungAktion.alternative, "#F0B200"),
            new FarbLegendeEintrag(eVersicherungAktion.kuendigen, "#BD2828")
        };
    }
}
