using Finanzplaner.Allgemein;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// Street of the insured flat. Until a place is chosen the list only holds the prompt.
    /// </summary>
    public enum estrasse
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("bitte zuerst Ort wählen")]
        bitte_SPACE_zuerst_SPACE_Ort_SPACE_w_ae_hlen = 1
    }
}
