using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Interest method for loans; PAngV is labelled as the old variant while EU_3042_365 carries
    /// the current PAngV label, so the name and the shown text differ.
    /// </summary>
    public enum eZinsmethode
    {
        [Finanzplaner.Allgemein.StringValue("PAngV (alt)")]
        PAngV, 
        [Finanzplaner.Allgemein.StringValue("PAngV")]
        EU_3042_365,
        [Finanzplaner.Allgemein.StringValue("Braeß")]
        Braess, 
        [Finanzplaner.Allgemein.StringValue("Moosmüller")]
        Moosmueller, 
        [Finanzplaner.Allgemein.StringValue("AIBD/ISMA")]
        ISMA,
        /// <summary>
        /// Net present value of the payments at the given return instead of an effective rate.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Barwert")]
        Barwert
    }
}
