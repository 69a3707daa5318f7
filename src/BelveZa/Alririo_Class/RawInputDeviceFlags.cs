using System;

namespace AlririoRawInputHook
{
    /// <summary>
    /// RIDEV_ flags of a raw input registration.
    /// </summary>
    [Flags]
    public enum RawInputDeviceFlags : uint
    {
        None = 0,
        /// <summary>
        /// RIDEV_REMOVE: removes the registration of the collection
        /// </summary>
        Remove = 0x00000001,
        /// <summary>
        /// RIDEV_INPUTSINK: the window receives input even when it is not in the foreground
        /// </summary>
        InputSink = 0x00000100
    }
}
