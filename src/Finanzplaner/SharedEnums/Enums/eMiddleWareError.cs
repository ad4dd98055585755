/*
 * Error codes for middleware calls; None at 0 is the enum's default value.
 */
namespace Finanzplaner.SharedEnums.Enums
{
    public enum eMiddleWareError
    {
        None = 0,
        RemoteServiceUnavailable = 1,
        ConvertingFailed = 2,
        NichtFuerFPOnlineFreigeschaltet = 3,
        Undefined = 4,
        UnknownUserId = 5,
    }
}
