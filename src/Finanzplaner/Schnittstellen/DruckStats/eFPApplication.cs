/*
 * Distinguishes the offline and the online application; FPOffline is zero.
 */
namespace Finanzplaner.Schnittstellen.DruckStats
{
    public enum eFPApplication
    {
        FPOffline,
        FPOnline
    }
}
