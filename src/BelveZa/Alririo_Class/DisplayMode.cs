namespace BelveZa
{
    /// <summary>
    /// Bit positions in the mask of Monitor_Query_SupportDisplayMode, used as indices of
    /// Alririo_DisplayMode_supprt_list.
    /// </summary>
    public enum DisplayMode
    {
        Darkroom = 0,
        Reading = 1,
        HDR = 2,
        Rec709 = 3,
        sRGB = 4,
        AdobeRGB = 5
    }
}
