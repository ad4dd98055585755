/*
 * Nine contribution options, from kein at 0 to Individuell at 8, each with a lowercase German
 * StringValue text.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{   
    public enum eRürupOption
    {
        [StringValue("keine")]
        kein, 
        [StringValue("konstant")]
        Konstant,
        [StringValue("dynamisch")]
        Dynamisch,
        /// <summary>
        /// The two steuerfinanziert members differ only as their texts say, yearly optimised versus
        /// averaged; the enum holds no rule for either.
        /// </summary>
        [StringValue("jährlich optimiert steuerfinanziert")]
        JaehrlichOptimiertSteuerfinanziert,
        [StringValue("durchschnittlich steuerfinanziert")]
        DurchschnittlichSteuerfinanziert,
        [StringValue("netto")]
        Netto,
        [StringValue("thesaurierte Steuervorteile aus BR")]
         ThesauriertSteuerfinanziertAusBR,
        /// <summary>
        /// MaximalBeitrag (7) carries just the text "maximal".
        /// </summary>
        [StringValue("maximal")]
        MaximalBeitrag,
        [StringValue("individuell")]
        Individuell
    }   
   
}
