/*
 * Three editions, PROfessional, Standard and Basic, valued 0 to 2, each text repeating its name.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eReleaseNotesAuswahl
    {
        [StringValue("PROfessional")]
        PROfessional,
        [StringValue("Standard")]
        Standard,
        [StringValue("Basic")]
        Basic,
    }
}
