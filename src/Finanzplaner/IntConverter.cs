namespace Finanzplaner
{
    /// <summary>
    /// Liest eine ganze Zahl aus einem Text, z. B. eine Postleitzahl; ein ungültiger Text wirft.
    /// </summary>
    public static class IntConverter
    {
        public static int Convert(string s)
        {
            return int.Parse(s.Trim(), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
