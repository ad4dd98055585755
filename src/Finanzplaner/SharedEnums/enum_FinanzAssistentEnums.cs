using System;
using Finanzplaner.Allgemein;

namespace Finanzplaner.SharedEnums
{
    /// <summary>
    /// Erweiterungen für Enums: gibt den StringWert eines Enum-Elements zurück.
    /// </summary>
    public static class enum_FinanzAssistentEnums
    {
        /// <summary>
        /// gibt den StringWert des Enum zurück (siehe FastStringEnumHelper.stringValueOf)
        /// </summary>
        public static string stringValueOf(this Enum value)
        {
            return FastStringEnumHelper.stringValueOf(value);
        }
    }
}
