using System.Collections.Generic;

namespace Hippo
{
    /// <summary>
    /// items of the legend box, kept in the order of their keys
    /// </summary>
    internal class LegendItemList : SortedList<int, LegendItem>
    {
    }
}
