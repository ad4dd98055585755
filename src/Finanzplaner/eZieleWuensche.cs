/*
 * Importance rating for a goal, numbered explicitly: 0 means not yet answered, then very
 * important, important and less important, and 4 means the goal is reached.
 */
namespace Finanzplaner
{
    public enum eZieleWuensche
    {
        [Finanzplaner.Allgemein.StringValue("noch nicht beantwortet")]
        undefiniert=0,
        [Finanzplaner.Allgemein.StringValue("sehr wichtig")]
        sehr_wichtig=1,
        [Finanzplaner.Allgemein.StringValue("wichtig")]
        wichtig=2,
        [Finanzplaner.Allgemein.StringValue("weniger wichtig")]
        weniger_wichtig=3,
        [Finanzplaner.Allgemein.StringValue("Ziel erreicht")]
        Ziel_erreicht=4
    }
}
