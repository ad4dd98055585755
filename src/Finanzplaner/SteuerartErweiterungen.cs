namespace Finanzplaner
{
    /// <summary>
    /// Die Texte der Steuerart als Erweiterungsmethoden, so wie die Berichte sie aufrufen
    /// (steuerart.Convert(), steuerart.ConvertToShort()); sie verweisen auf SteuerartConverter.
    /// </summary>
    public static class SteuerartErweiterungen
    {
        public static string Convert(this eSteuerart e)
        {
            return SteuerartConverter.Convert(e);
        }

        public static string ConvertToShort(this eSteuerart e)
        {
            return SteuerartConverter.ConvertToShort(e);
        }
    }
}
