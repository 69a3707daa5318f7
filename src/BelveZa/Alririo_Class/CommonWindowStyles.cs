using System.ComponentModel;

namespace BelveZa.Alririo_Class 
{
    /// <summary>
    /// Common window styles
    /// </summary>
    [Description("Common window styles")]
    enum CommonWindowStyles
    {
        /// <summary>
        /// WS_TILED
        /// </summary>
        WS_TILED = 0x00000000,
        /// <summary>
        /// WS_ICONIC
        /// </summary>
        WS_ICONIC = 0x20000000,
        /// <summary>
        /// WS_SIZEBOX
        /// </summary>
        WS_SIZEBOX = 0x00040000,
        /// <summary>
        /// WS_OVERLAPPEDWINDOW = WS_TILEDWINDOW
        /// </summary>
        WS_OVERLAPPEDWINDOW = 0x00CF0000,
        /// <summary>
        /// Same as WS_OVERLAPPEDWINDOW
        /// </summary>
        WS_TILEDWINDOW = WS_OVERLAPPEDWINDOW,
        /// <summary>
        /// WS_POPUPWINDOW
        /// </summary>
        WS_POPUPWINDOW = unchecked((int)0x80880000),
        /// <summary>
        /// WS_CHILDWINDOW
        /// </summary>
        WS_CHILDWINDOW = 0x40000000
    }
}
