/*
 * Alignment choices numbered 0 to 2 by declaration order; an unset value reads as left.
 */
namespace Finanzplaner.Allgemein
{
    public enum eTableHelperAlignment
    {
        left,
        right,
        center
    }
}
