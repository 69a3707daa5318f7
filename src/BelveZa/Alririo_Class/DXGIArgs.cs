using System;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// One auto aim-point colour profile received from the helper program: 0 dark scene (white
    /// crosshair), 1 red, 2 green.
    /// </summary>
    public class DXGIArgs : EventArgs
    {
        public byte Color_profile { get; private set; }

        public DXGIArgs(byte colorProfile)
        {
            Color_profile = colorProfile;
        }
    }
}
