namespace AlririoRawInputHook
{
    /// <summary>
    /// A HID top-level collection, named by usage page and usage, as raw input registers it.
    /// </summary>
    public struct HidUsageAndPage
    {
        /// <summary>
        /// Generic Desktop page (0x01), Game Pad usage (0x05)
        /// </summary>
        public static readonly HidUsageAndPage GamePad = new HidUsageAndPage(0x01, 0x05);

        public ushort UsagePage { get; private set; }
        public ushort Usage { get; private set; }

        public HidUsageAndPage(ushort usagePage, ushort usage)
        {
            UsagePage = usagePage;
            Usage = usage;
        }
    }
}
