/*
 * Lists the chart kinds, each with an explicit number from 0 to 4, so reordering the members keeps
 * their values.
 */
namespace Finanzplaner.Allgemein.Charts
{
    public enum eChartType
    {
        BarChart = 0,
        LineChart = 1,
        DreiDBarChart = 2,
        DreiDSingleBarChart = 3,
        BevölkerungsChart = 4
    }
}
