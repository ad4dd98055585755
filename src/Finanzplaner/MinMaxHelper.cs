using System;

namespace Finanzplaner
{
    /// <summary>
    /// Begrenzt Eingabewerte in den Settern der Eingabeklassen auf einen erlaubten Bereich.
    /// Ohne Untergrenze ist 0 die Untergrenze.
    /// </summary>
    public static class MinMaxHelper
    {
        /// <summary>
        /// Setzt value auf max, wenn er darüber liegt, und auf min, wenn er darunter liegt.
        /// </summary>
        public static void CheckMinMax(ref int value, int max, int min = 0)
        {
            if (value > max) value = max;
            if (value < min) value = min;
        }

        /// <summary>
        /// Setzt value auf max, wenn er darüber liegt, und auf min, wenn er darunter liegt;
        /// eine ungültige Zahl (NaN) wird zu min.
        /// </summary>
        public static void CheckMinMax(ref double value, double max, double min = 0)
        {
            if (double.IsNaN(value)) value = min;
            if (value > max) value = max;
            if (value < min) value = min;
        }

        /// <summary>
        /// Ein Alter wird höchstens max (verglichen in Monaten); value erhält dann eine Kopie von max.
        /// </summary>
        public static void CheckMinMax(ref Alter value, Alter max)
        {
            if (value != null && max != null && value.MonateGesamt > max.MonateGesamt) value = max.DeepCopy();
        }
    }
}
