namespace BelveZa.Alririo_Class 
{
    /// <summary>
    /// Magnifier window options
    /// </summary>
    enum MagnifierStyle
    {
        /// <summary>
        /// Render the cursor w/ magnification
        /// </summary>
        MS_SHOWMAGNIFIEDCURSOR = 0x0001,
        /// <summary>
        /// Clip the area around the cursor
        /// </summary>
        MS_CLIPAROUNDCURSOR = 0x0002,
        /// <summary>
        /// Invert the colors
        /// </summary>
        MS_INVERTCOLORS = 0x0004
    }
}
