/*
 * Names the applications as string constants, and each value equals its field name.
 */
namespace Finanzplaner.SharedEnums.Enums
{
    public static class eAnwendungen
    {
        public const string FPAssistant = "FPAssistant";
        public const string FPOnline = "FPOnline";
        public const string FPOffline = "FPOffline";
        public const string HubSpot = "HubSpot";
    }
}
