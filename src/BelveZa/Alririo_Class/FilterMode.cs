using System.Linq;

namespace BelveZa.Alririo_Class 
{
    /// <summary>
    /// Magnifier filter mode
    /// </summary>
    enum FilterMode
    {
        /// <summary>
        /// Except the host window from magnification
        /// </summary>
        MW_FILTERMODE_EXCLUDE = 0,
        /// <summary>
        /// Include only the host window in magnification; all other windows are ignored
        /// </summary>
        MW_FILTERMODE_INCLUDE = 1,
    }
}
