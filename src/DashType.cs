/*
 * Names three dash styles, Default, Dash and Dot, numbered 0 to 2.
 */
namespace Hippo
{
    public enum DashType
    {
        Default = 0,
        Dash = 1,
        Dot=2
    }
}
