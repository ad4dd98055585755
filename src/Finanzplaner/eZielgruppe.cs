/*
 * Target groups, with keineAngabe (no information) as 0 and the default, followed by Beamte,
 * crafts, healing professions, hunters and others.
 */
namespace Finanzplaner
{
    public enum eZielgruppe
    {
        [Finanzplaner.Allgemein.StringValue("keine Angabe")]
        keineAngabe,
        [Finanzplaner.Allgemein.StringValue("Beamte")]
        Beamte,
        [Finanzplaner.Allgemein.StringValue("Handwerk")]
        Handwerk,
        [Finanzplaner.Allgemein.StringValue("Heilwesen")]
        Heilwesen,
        [Finanzplaner.Allgemein.StringValue("Jäger")]
        Jaeger,
        [Finanzplaner.Allgemein.StringValue("Sonstige")]
        Sonstige
    }
}
