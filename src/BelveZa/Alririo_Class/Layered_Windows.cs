using System;
using System.ComponentModel;

namespace BelveZa.Alririo_Class 
{
    /// <summary>
    /// Layered window attribute flags
    /// </summary>
    [Flags]
    [Description("Layered window flags")]
    enum LayeredWindowAttributeFlags
    {
        /// <summary>
        /// Use keying
        /// </summary>
        LWA_COLORKEY = 0x1,
        /// <summary>
        /// Blend
        /// </summary>
        LWA_ALPHA = 0x2
    }

    /// <summary>
    /// Update flags
    /// </summary>
    [Flags]
    enum LayeredWindowUpdateFlags
    {
        /// <summary>
        /// crKey contains the transparent color reference value
        /// </summary>
        ULW_COLORKEY = 0x00000001,
        /// <summary>
        /// pblend contains valid information.
        /// </summary>
        ULW_ALPHA = 0x00000002,
        /// <summary>
        /// Draw without using alpha
        /// </summary>
        ULW_OPAQUE = 0x00000004
    }


}
