/*
 * Lists the chart kinds, with numeric values 0 to 5.
 */
namespace Hippo
{
    public enum ChartKind
    {
        LineChart = 0,
        ColumnChart = 1,
        PieGragh = 2,
        GanttChart = 3,
        CurcularColumnChart = 4,
        MathFunctionChart = 5
    }
}
