namespace BelveZa.Alririo_Class.WindowsMessage_Define
{
    /// <summary>
    /// Window message numbers handled by the main window's message hook.
    /// </summary>
    public enum WindowMessage : uint
    {
        /// <summary>
        /// The window has gained the keyboard focus
        /// </summary>
        WM_SETFOCUS = 0x0007,
        /// <summary>
        /// The display resolution or arrangement has changed
        /// </summary>
        WM_DISPLAYCHANGE = 0x007E,
        /// <summary>
        /// Raw input from a registered device; lParam is the HRAWINPUT handle
        /// </summary>
        WM_INPUT = 0x00FF,
        /// <summary>
        /// A device was added or removed; wParam is the event, such as DBT_DEVICEARRIVAL
        /// </summary>
        WM_DEVICECHANGE = 0x0219
    }
}
