namespace Finanzplaner
{
    /// <summary>
    /// Named values of <see cref="eKinderfreibetragGesamt"/>; Null is the count of no child
    /// allowance.
    /// </summary>
    public static class KinderfreibetragGesamt
    {
        /// <summary>No child allowance (0,0).</summary>
        public const eKinderfreibetragGesamt Null = eKinderfreibetragGesamt.Freibetrag00;
    }
}
