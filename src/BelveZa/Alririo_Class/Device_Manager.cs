namespace BelveZa
{
    /// <summary>
    /// Colour profile numbers used with the aim point auto colour.
    /// </summary>
    static class Device_Manager
    {
        /// <summary>
        /// The panel's second user profile. It lies outside the auto colour values 0 to 2 (dark,
        /// red, green), so no auto colour applies until the first profile arrives.
        /// </summary>
        public const byte PANEL_APP_USER2 = 3;
    }
}
