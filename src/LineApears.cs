/*
 * Names two line appearances, Deafult and Point, numbered 0 and 1.
 */
namespace Hippo
{
    public enum LineApears
    {
        Deafult = 0,
        Point=1
    }
}
