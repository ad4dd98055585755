/*
 * Five-step priority for a goal. undefiniert is implicitly 0 (not yet answered), and every other
 * value equals the digit that starts its label; for example, neutral = 3 goes with "3 - neutral".
 */
namespace Finanzplaner
{
    public enum eZieleWuenschePrio
    {
        [Finanzplaner.Allgemein.StringValue("noch nicht beantwortet")]
        undefiniert,
        [Finanzplaner.Allgemein.StringValue("1 - sehr wichtig")]
        sehr_wichtig=1,
        [Finanzplaner.Allgemein.StringValue("2 - wichtig")]
        wichtig=2,
        [Finanzplaner.Allgemein.StringValue("3 - neutral")]
        neutral=3,
        [Finanzplaner.Allgemein.StringValue("4 - weniger wichtig")]
        wenigerwichtig=4,
        [Finanzplaner.Allgemein.StringValue("5 - unwichtig")]
        unwichtig=5,

    }
}
