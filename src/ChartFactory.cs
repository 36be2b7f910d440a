/*
 * Turns a ChartKind into a new chart of matching size, returned as BaseChart. Three kinds are
 * mapped.
 */
using System;

namespace Hippo
{
    /// <summary>
    /// makes the chart which draws a kind
    /// </summary>
    internal class ChartFactory
    {
        public BaseChart GetChartInstance(ChartKind cKind, int width, int height)
        {
            switch (cKind)
            {
                case ChartKind.LineChart:
                    return new LineChart(width, height);
                case ChartKind.CurcularColumnChart:
                    return new CurcularColumnChart(width, height);
                case ChartKind.PieGragh:
                    return new PieChart(width, height);
                default:
                    // Any other value, including an integer cast to ChartKind, throws
                    // NotSupportedException, and its message names that value.
                    throw new NotSupportedException(cKind + " is not supported");
            }
        }
    }
}
