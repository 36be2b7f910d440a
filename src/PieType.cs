/*
 * Names three pie types, Normal, BreakOne and BreakAll, numbered 0 to 2.
 */
namespace Hippo
{
    public enum PieType
    {
        Normal = 0,
        BreakOne =1,
        BreakAll=2
    }
}
