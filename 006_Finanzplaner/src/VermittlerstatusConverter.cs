using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// The text of an adviser's status, e.g. "Versicherungsmakler (§34d GewO)".
    /// </summary>
    public static class VermittlerstatusConverter
    {
        public static string Convert(eVermittlerstatus vermittlerstatus)
        {
            return StringValueEnumConverter.GetStringValueOfEnumItem(vermittlerstatus);
        }
    }
}
