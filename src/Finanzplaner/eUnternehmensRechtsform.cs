/*
 * Ten company legal forms, mostly labelled with abbreviations such as GmbH or OHG, with
 * keine_Angabe at 0.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eUnternehmensRechtsform
    {
        [StringValue("keine Angabe")]
        keine_Angabe,
        /// <summary>
        /// Einzelunternehmer (1) and Einzelunternehmer_EK (2) are separate values; only the second
        /// carries the "e.K." label.
        /// </summary>
        [StringValue("Einzelunternehmen")]
        Einzelunternehmer, 
        [StringValue("e.K.")]
        Einzelunternehmer_EK,
        [StringValue("GmbH")]
        GmbH,
        [StringValue("UG (haftungsbeschränkt)")]
        UG_haftungsbeschraenkt,
        [StringValue("KG")]
        Kommanditgesellschaft,
        [StringValue("GmbH & Co. KG")]
        GmbH_Co_KG,
        [StringValue("AG")]
        AG,
        [StringValue("GbR")]
        GbR,
        [StringValue("OHG")]
        OHG

    }
}
