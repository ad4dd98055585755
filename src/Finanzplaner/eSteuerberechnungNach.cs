/*
 * Two unlabelled choices declared on one line: ZuVersteuerndesEinkommen is 0 and Steuerbelastung
 * is 1.
 */
namespace Finanzplaner
{
    public enum eSteuerberechnungNach
    {
        ZuVersteuerndesEinkommen, Steuerbelastung
    }
}
