/*
 * Names two line types, Default and Curved, numbered 0 and 1.
 */
namespace Hippo
{
    public enum LineType
    {
        Default = 0,
        Curved = 1
    }
}
