/*
 * Names the action proposed for an insurance contract, each with a German label.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eVersicherungAktion
    { 
        [StringValue("keine Aktion")]
        keine = 0,
        /// <summary>
        /// Labels and names differ here: alternative carries "Ersetzen" and neuabschluss carries
        /// "Vorschlag".
        /// </summary>
        [StringValue("Ersetzen")]
        alternative = 1,
        [StringValue("Anpassung")]
        anpassung = 2,
        [StringValue("Vorschlag")]
        neuabschluss = 3,
        [StringValue("ersatzlos kündigen")]
        kuendigen = 4
    }
}
