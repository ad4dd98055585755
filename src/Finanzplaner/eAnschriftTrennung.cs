namespace Finanzplaner
{
    /// <summary>
    /// Trennung 
    /// </summary>
    public enum eAnschriftTrennung
    {
        /// <summary>
        /// Without explicit numbers, Zeilenumbruch is 0 and Komma is 1. Reordering the two changes
        /// stored values.
        /// </summary>
        Zeilenumbruch, Komma
    }
}
