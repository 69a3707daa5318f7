using System;
using System.Windows.Forms;

namespace AlririoKBRawInputHook
{
    /// <summary>
    /// A configured hotkey that was pressed: the modifier held and the key pressed. A handler
    /// that acts on it sets IsKeyEvent_Handled, and the key press is then kept from the other
    /// programs.
    /// </summary>
    public class HotkeyArgs : EventArgs
    {
        public Keys modifier_key { get; private set; }
        public Keys user_key { get; private set; }
        public bool IsKeyEvent_Handled { get; set; }

        public HotkeyArgs(Keys modifier, Keys key)
        {
            modifier_key = modifier;
            user_key = key;
            IsKeyEvent_Handled = false;
        }
    }
}
