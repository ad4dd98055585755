namespace Finanzplaner
{
    using System;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Genaues Verwandtschaftsverhältnis und sein Anzeigetext ("Tochter", "Stief-Enkelsohn" ...).
    /// </summary>
    public sealed class VerwandschaftsverhaeltnisDetailConverter : EnumConverterBase<eVerwandschaftsverhaeltnisDetail>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eVerwandschaftsverhaeltnisDetail)i);
        }

        public override eVerwandschaftsverhaeltnisDetail ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        public static string Convert(eVerwandschaftsverhaeltnisDetail e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Anzeigetext (auch ohne Beachtung der Groß-/Kleinschreibung) oder Name des Werts.
        /// </summary>
        public static eVerwandschaftsverhaeltnisDetail Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eVerwandschaftsverhaeltnisDetail e in Enum.GetValues(typeof(eVerwandschaftsverhaeltnisDetail)))
            {
                if (string.Equals(Convert(e), t, StringComparison.OrdinalIgnoreCase) || string.Equals(e.ToString(), t, StringComparison.OrdinalIgnoreCase))
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültiges Verwandtschaftsverhältnis: " + s, "s");
        }
    }
}
