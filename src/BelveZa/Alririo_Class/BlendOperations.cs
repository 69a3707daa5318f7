using System;

namespace BelveZa.Alririo_Class 
{
    /// <summary>
    /// Blend operation to AC_SRC_OVER - it's the only existing at a time
    /// </summary>
    [Flags]
    enum BlendOperations : byte
    {
        /// <summary>
        /// Super-imposed format - apply source on top of destination
        /// </summary>
        AC_SRC_OVER = 0,
        /// <summary>
        /// Use alpha
        /// </summary>
        AC_SRC_ALPHA = 1
    }

}
