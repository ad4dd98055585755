using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums
{
    /// <summary>
    /// Age of the battery storage; it can only be insured up to a certain age.
    /// </summary>
    public enum ebatteriespeicherbaujahr
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("keine Angabe")]
        keine_SPACE_Angabe = 1,
        [StringValue("jünger als 1 Jahr")]
        j_ue_nger_SPACE_als_SPACE_1_SPACE_Jahr = 2,
        [StringValue("1 bis 3 Jahre")]
        NUMBER_1_SPACE_bis_SPACE_3_SPACE_Jahre = 3,
        [StringValue("älter als 3 Jahre")]
        _ae_lter_SPACE_als_SPACE_3_SPACE_Jahre = 4
    }
}
