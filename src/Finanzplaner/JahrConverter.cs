namespace Finanzplaner
{
    /// <summary>
    /// Ein Jahr der Auswahlliste (eJahr, Wert = Jahr - 2000) als Jahreszahl und als Text.
    /// </summary>
    public static class JahrConverter
    {
        /// <summary>Die Jahreszahl, z. B. 2024 für Jahr2024.</summary>
        public static int toInt(eJahr jahr)
        {
            return 2000 + (int)jahr;
        }

        /// <summary>Die Jahreszahl als Text, z. B. "2024".</summary>
        public static string Convert(eJahr jahr)
        {
            return toInt(jahr).ToString();
        }

        /// <summary>
        /// Anzeigetext ("2024") oder Name des Werts ("Jahr2024").
        /// </summary>
        public static eJahr Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eJahr e in System.Enum.GetValues(typeof(eJahr)))
            {
                if (Convert(e) == t || string.Equals(e.ToString(), t, System.StringComparison.OrdinalIgnoreCase))
                {
                    return e;
                }
            }
            throw new System.ArgumentException("Ungültiges Jahr: " + s, "s");
        }
    }
}
