namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Details of an error found in an item by the online check; the results of a provision and
    /// of an insurance keep a list of them.
    /// </summary>
    public sealed class OnlineFehlerDetails
    {
    }
}
