using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Place of the applicant. Until a postcode is entered the list only holds the prompt.
    /// </summary>
    public enum eort
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("bitte zuerst PLZ eintragen")]
        bitte_SPACE_zuerst_SPACE_PLZ_SPACE_eintragen = 1
    }
}
