/*
 * Names two line widths, Default and Thin, numbered 0 and 1.
 */
namespace Hippo
{
    public enum LineWidth
    {
        Default = 0,
        Thin = 1
    }
}
