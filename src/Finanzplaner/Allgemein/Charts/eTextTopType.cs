using Finanzplaner.Allgemein;
using System;

namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// 	<c>eTextTopType</c> gibt an, wie die Wert als Text angezeigt werden sollen.
    /// </summary>
    public enum eTextTopType
    {
        /// <summary>
        /// 	Der TextTop-Type ist <c>undefined</c>.
        /// </summary>
        undefined,

        /// <summary>
        /// 	Der TextTop-Type ist <c>Euro</c>.
        /// 	In der Chart wird der Wert als "0,00 €"-Text angezeigt.
        /// </summary>
        /// <example>123,45 €</example>
        Euro,

        /// <summary>
        /// 	Der TextTop-Type ist <c>EuroOhneCent</c>.
        /// 	In der Chart wird der Wert als "0,00 €"-Text angezeigt, wobei die Dezimalstellen nicht angezeigt werden. Der Wert wird gerundet.
        /// </summary>
        /// <example>123 €</example>
        EuroOhneCent,

        /// <summary>
        /// 	Der TextTop-Type ist <c>EuroWithAutoTextTop</c>.
        /// 	In der Chart wird der Wert als "0,00 €"-Text angezeigt.
        /// 	Der genaue Show-Value wird automatisch entschieden.
        /// </summary>
        /// <example>123,45 €</example>
        EuroWithAutoTextTop,

        /// <summary>
        /// 	Der TextTop-Type ist <c>EuroWithAutoTextTopOhneCent</c>.
        /// 	In der Chart wird der Wert als "0,00 €"-Text angezeigt, wobei die Dezimalstellen nicht angezeigt werden. Der Wert wird gerundet.
        /// 	Der genaue Show-Value wird automatisch entschieden.
        /// </summary>
        /// <example>123 €</example>
        EuroWithAutoTextTopOhneCent,

        /// <summary>
        /// Der TextTop-Type ist <c>EuroWithAutoTextTopOhneCentOhneEuroSymbol</c>.
        /// In der Chart wird der Wert als "0,00"-Text angezeigt, wobei die Dezimalstellen nicht angezeigt werden und das Eurozeichen nicht im Chart angezeit wird. Der Wert wird gerundet.
        /// Der genaue Show-Value wird automatisch entschieden.
        /// </summary>
        /// <example>123</example>
        EuroWithAutoTextTopOhneCentOhneEuroSymbol
    }
}
