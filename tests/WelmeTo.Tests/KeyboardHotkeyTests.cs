using System.Windows.Forms;
using BelveZa.Alririo_Class;
using Xunit;

namespace WelmeTo.Tests
{
    /// <summary>
    /// The keyboard hotkeys: a key press fires a slot only with that slot's one modifier held.
    /// </summary>
    public class KeyboardHotkeyTests
    {
        [Fact]
        public void A_press_matches_only_a_configured_modifier_and_key_pair()
        {
            // Slots as MainWindow.ShowPreviewBorder.cs sets them and MainWindow.GamingAimPoint.cs clears them.
            Keys[] modifiers = { Keys.Control, Keys.Shift, Keys.Alt, Keys.None };
            Keys[] keys = { Keys.F1, Keys.F2, Keys.None, Keys.None };

            Assert.True(Alririo_LowLevel_KB_Hook.IsHotkey(Alririo_LowLevel_KB_Hook.GetModifier(false, true, false), Keys.F2, modifiers, keys));
            // Wrong modifier, no modifier, or a second one held.
            Assert.False(Alririo_LowLevel_KB_Hook.IsHotkey(Alririo_LowLevel_KB_Hook.GetModifier(false, false, true), Keys.F2, modifiers, keys));
            Assert.False(Alririo_LowLevel_KB_Hook.IsHotkey(Alririo_LowLevel_KB_Hook.GetModifier(false, false, false), Keys.F1, modifiers, keys));
            Assert.False(Alririo_LowLevel_KB_Hook.IsHotkey(Alririo_LowLevel_KB_Hook.GetModifier(true, true, false), Keys.F1, modifiers, keys));
            // Cleared slots stay off.
            Assert.False(Alririo_LowLevel_KB_Hook.IsHotkey(Keys.Alt, Keys.None, modifiers, keys));
            Assert.False(Alririo_LowLevel_KB_Hook.IsHotkey(Keys.None, Keys.None, modifiers, keys));
        }
    }
}
