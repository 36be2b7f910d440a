namespace Hippo
{
    public enum ChartDesignType
    {
        Designable = 0,
        Default = 1,
        Classic = 2
    }
}
