/*
 * Defines an enum whose members take implicit integer values in declaration order.
 */
namespace Finanzplaner
{
    /// <summary>
    /// Undefined is the default value 0.
    /// </summary>
    public enum eKnownCompanies
    {
        Undefined,

        /// <summary>
        /// GARVITIA gets 1 and each later member one more, so inserting or reordering members
        /// changes any stored numeric values.
        /// </summary>
        GARVITIA,
        Fenravex,
        TelviVia,
        MelbeNix,
        Evrenex,
        Albatros,
        Landevio,
        Zallenor,
        Ergo,
        Stuttgarter,
        DalvaRel,
        FP24,
        DieBayrische,
        FGFinanz,
        Bonnfinanz,
        Globalfinanz,
        Formaxx,
        SVPelvitra
    }
}
