namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One row of the calculation parameters printed under the pension status: the text for the
    /// client and the text for the partner; an empty text leaves that column blank.
    /// </summary>
    public sealed class VersorgungsstatusBerechnungsparameter
    {
        public string KundeWert { get; set; }

        public string PartnerWert { get; set; }
    }
}
