/*
 * Thirteen tax treatments, from Keine at 0 to Ingesamt_Effektiver_Steuersatz at 12, each with a
 * German StringValue label.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eSteuerart
    {
        [StringValue("keine Steuern")]
        Keine,
        [StringValue("Abgeltungssteuer")]
        Abgeltungssteuer,
        [StringValue("Ertragsanteilbesteuerung")]
        Ertragsanteil,
        [StringValue("Halbeinkünfteverfahren")]
        Halbeinkuenfteverfahren,
        [StringValue("Halbeinkünfteverfahren (AgSt.)")]
        HalbeinkuenfteverfahrenAgST,
        /// <summary>
        /// Normal's text is "steuerpflichtiger Anteil", a taxable share; the two
        /// Vollsteuerpflichtig members that follow carry the full-liability texts.
        /// </summary>
        [StringValue("steuerpflichtiger Anteil")]
        Normal,
        [StringValue("vollsteuerpflichtig")]
        Vollsteuerpflichtig,
        [StringValue("vollsteuerpflichtig (bAV)")]
        VollsteuerpflichtigbAV,
        /// <summary>
        /// The four members from here (values 8 to 11) carry texts marked ab 2018: funds split into
        /// thesaurierend and ausschüttend, policies into HEV and AgSt.
        /// </summary>
        [StringValue("Fondsbesteuerung ab 2018 (thesaurierend)")]
        FondsbesteuerungAb2018Thesaurierend,
        [StringValue("Fondsbesteuerung ab 2018 (ausschüttend)")]
        FondsbesteuerungAb2018Ausschuettend,
        [StringValue("Fondspolice ab 2018 (HEV)")]
        FondspoliceAb2018HEK,
        [StringValue("Fondspolice ab 2018 (AgSt.)")]
        FondspoliceAb2018AgSt,
        [StringValue("insgesamt (effektiver Steuersatz)")]
        Ingesamt_Effektiver_Steuersatz
    }

}
