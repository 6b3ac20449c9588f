/*
 * Declares option enums for outline mode, preset strength, quality tier and TMO, each member with
 * an explicit integer value; preset values are spaced ten apart and Custom is 999.
 */
namespace BeautifyEffect
{
    public enum BEAUTIFY_OUTLINE_MODE
    {
        Depth = 0,
        Sobel = 1,
    }

    public enum BEAUTIFY_PRESET
    {
        Soft = 10,
        Medium = 20,
        Strong = 30,
        Exaggerated = 40,
        Custom = 999,
    }

    public enum BEAUTIFY_QUALITY
    {
        BestQuality = 0,
        BestPerformance = 1,
        Basic = 2,
    }

    public enum BEAUTIFY_TMO
    {
        Linear = 0,
        ACES = 10,
    }
}
