namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Flags for the connected model that needs a layout or codes of its own. They are cleared
    /// and set again each time the display modes of a monitor are queried.
    /// </summary>
    class Alririo_Special_Model_List
    {
        /// <summary>
        /// A creator model (name containing "CM" or "CP"): calibration modes, creator layout.
        /// </summary>
        public static bool IsConceptD_Model = false;
        /// <summary>
        /// CM2241W: ECO is display mode 15 (Alririo_Display_Mode.Mode15_ECOmode) instead of 2.
        /// </summary>
        public static bool Is_CM2241W = false;
        /// <summary>
        /// CP3271K P: a fixed row of three colour-space buttons.
        /// </summary>
        public static bool Is_CP3271K_P = false;
    }
}
