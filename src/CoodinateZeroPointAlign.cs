/*
 * Names five zero-point positions for a coordinate system, numbered 0 to 4.
 */
namespace Hippo
{
    public enum CoodinateZeroPointAlign
    {
        LeftBottom = 0,
        LeftTop = 1,
        Center = 2,
        RightBottom = 3,
        RightTop = 4
    }
}
