using System.ComponentModel;

namespace BelveZa.Alririo_Class 
{
    /// <summary>
    /// Common window extended styles
    /// </summary>
    [Description("Common extended window styles")]
    enum CommonExtendedWindowStyles
    {
        /// <summary>
        /// WS_EX_OVERLAPPEDWINDOW
        /// </summary>
        WS_EX_OVERLAPPEDWINDOW = 0x00000300,
        /// <summary>
        /// WS_EX_PALETTEWINDOW
        /// </summary>
        WS_EX_PALETTEWINDOW = 0x00000188
    }
}
