/*
 * Gives a contract's status with German labels. Aktiv is 0, so an unset status reads as active.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eVertragsstatus
    {
        [StringValue("Aktiv")]
        Aktiv = 0,
        [StringValue("Inaktiv")]
        Inaktiv = 1,
        [StringValue("Storniert")]
        Storniert = 2
    }
}
