using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums
{
    /// <summary>
    /// Age of the battery storage; it can only be insured up to a certain age. No tariff source gives
    /// the age bands offered, so only the member that the code names is kept.
    /// </summary>
    public enum ebatteriespeicherbaujahr
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("keine Angabe")]
        keine_SPACE_Angabe = 1
    }
}
