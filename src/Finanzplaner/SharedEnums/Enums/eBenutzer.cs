/*
 * Numeric user codes plus display strings; OnlineUser's text differs from its field name.
 */
namespace Finanzplaner.SharedEnums.Enums
{
    public enum eBenutzer
    {
        Finanzportal = 30,
        Automatisch = 108

    }

    public static class eBenutzerStrings
    {
        public const string OnlineUser = "Online User";
        public const string Automatisch = "Automatisch";

    }
}
