/*
 * Pie chart styles with explicit numbers; an unset value reads as Normal (0).
 */
namespace Finanzplaner.Charts
{
    public enum ePieChartTyp
    {
        Normal = 0,
        Donought = 1
    }
}
