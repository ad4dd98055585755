using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// The child allowance one parent claims for one child: none, half or whole.
    /// </summary>
    public static class KinderfreibetragConverter
    {
        /// <summary>
        /// The allowance as a count: Kein 0, Halb 0.5, Ganz 1.
        /// </summary>
        public static double ConvertToDouble(this eKinderfreibetrag kinderfreibetrag)
        {
            switch (kinderfreibetrag)
            {
                case eKinderfreibetrag.Halb:
                    return 0.5;
                case eKinderfreibetrag.Ganz:
                    return 1.0;
                default:
                    return 0.0;
            }
        }
    }
}
