/*
 * Names eight arrow and round end styles for lines, numbered 0 to 7.
 */
namespace Hippo
{
    public enum LineArrowAndRound
    {
        Default =0,
        Arrow = 1,
        StartArrow = 2,
        EndArrow = 3,
        Round = 4,
        StartRound = 5,
        EndRound = 6,
        RoundArrow=7
    }
}
