/*
 * Tests the static AlririoReadWriteRegistry class on Mono's registry by writing values through its
 * Set methods and reading them back through its Get methods. Some Get methods return the value;
 * others return a bool and fill shared static fields such as AppList_AppName, KeyboardHotkeys,
 * JoystickHotkeys and the GameAdvanceSetting fields. Most tests take a fresh model name, so they
 * start from keys nothing else has written. The hotkey test instead starts with a full reset,
 * because its keys are the same for every model. Asserts on a static field therefore come right
 * after the Get that filled it.
 */
using System;
using BelveZa.Alririo_Class;
using Microsoft.Win32;
using Xunit;

// The registry class keeps its last reads in static fields and the reset deletes the whole tree,
// so these tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelmeTo.Tests
{
    /// <summary>
    /// The settings jobs as the windows call AlririoReadWriteRegistry, on Mono's registry.
    /// </summary>
    public class RegistryTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each call yields a model no
        /// earlier test or run has written, and the first read of any setting sees an empty key.
        /// </summary>
        private static string NewModel()
        {
            return "TestModel_" + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Mono's registry gives subkey names back in lower case; Windows keeps their case.
        /// </summary>
        private static int IndexOfApp(string appName)
        {
            // Looks the app up by name rather than trusting list order; a missing name gives -1,
            // which makes the list indexers that follow throw.
            return AlririoReadWriteRegistry.AppList_AppName.FindIndex(n => string.Equals(n, appName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Covers adding, replacing, skipping, reading, updating and deleting AppSync entries under
        /// one model.
        /// </summary>
        [Fact]
        public void AppSync_list_is_added_read_back_in_step_and_deleted()
        {
            string model = NewModel();
            // Before any write, the list read reports false for the model.
            Assert.False(AlririoReadWriteRegistry.AlririoGetAppList_from_Registry_with_ICON(model));

            // Each entry holds an app name, file name, icon path and display mode.
            AlririoReadWriteRegistry.AlririoSetAppList_to_Registry_with_ICON(model, "Game A", "a.exe", @"C:\a\a.exe", "Game1Mode");
            AlririoReadWriteRegistry.AlririoSetAppList_to_Registry_with_ICON(model, "Game B", "b.exe", @"C:\b\b.exe", "MovieMode");
            // Saving again under the same name replaces the entry.
            AlririoReadWriteRegistry.AlririoSetAppList_to_Registry_with_ICON(model, "Game B", "b.exe", @"C:\b\b.exe", "ECOMode");
            // A mode change alone makes an entry without file and icon, which the list skips.
            AlririoReadWriteRegistry.AlririoSetDisplayModeChange_to_Registry(model, "Half", "h.exe", "UserMode");
            // Sets the sync switch under the same model, so the list read below must leave it out
            // of the app count.
            AlririoReadWriteRegistry.Alririo_Set_GameViewSync_to_Registry(model, true);

            // Now the read reports true and refills the AppList_ static lists.
            Assert.True(AlririoReadWriteRegistry.AlririoGetAppList_from_Registry_with_ICON(model));
            // Two entries: "Game A", and "Game B" once, despite its two saves; "Half" and the sync
            // switch are not counted.
            Assert.Equal(2, AlririoReadWriteRegistry.AppList_AppName.Count);
            // The four AppList_ lists are read in step, so one index picks the same app in each.
            int b = IndexOfApp("Game B");
            Assert.Equal("b.exe", AlririoReadWriteRegistry.AppList_FileName[b]);
            Assert.Equal(@"C:\b\b.exe", AlririoReadWriteRegistry.AppList_IconPath[b]);
            // The second save's mode won over the first one's "MovieMode".
            Assert.Equal("ECOMode", AlririoReadWriteRegistry.AppList_DisplayMode[b]);

            // A mode change on a listed app reaches the list.
            AlririoReadWriteRegistry.AlririoSetDisplayModeChange_to_Registry(model, "Game B", "b.exe", "Game2Mode");
            // The return value is ignored here; the call is needed only to refresh the static
            // lists, which would otherwise still show "ECOMode".
            AlririoReadWriteRegistry.AlririoGetAppList_from_Registry_with_ICON(model);
            Assert.Equal("Game2Mode", AlririoReadWriteRegistry.AppList_DisplayMode[IndexOfApp("Game B")]);

            // Delete reports true when the entry existed and false the second time, when there is
            // nothing left to remove.
            Assert.True(AlririoReadWriteRegistry.AlririoDeleteAppList_from_Registry(model, "Game A"));
            Assert.False(AlririoReadWriteRegistry.AlririoDeleteAppList_from_Registry(model, "Game A"));
            AlririoReadWriteRegistry.AlririoGetAppList_from_Registry_with_ICON(model);
            Assert.Single(AlririoReadWriteRegistry.AppList_AppName);
            // With "Game A" gone, "Game B" is the only entry, at index 0.
            Assert.Equal(0, IndexOfApp("Game B"));

            // The sync switch lives beside the apps and is not listed as one.
            Assert.True(AlririoReadWriteRegistry.Alririo_Get_GameViewSync_from_Registry(model));
            // A fresh model has no switch stored, so the read falls back to false.
            Assert.False(AlririoReadWriteRegistry.Alririo_Get_GameViewSync_from_Registry(NewModel()));
        }

        /// <summary>
        /// Split-screen values are stored per model and per driver string, here "1" and "2".
        /// </summary>
        [Fact]
        public void SplitScreen_settings_are_kept_per_model_and_driver()
        {
            string model = NewModel();
            // With nothing stored yet, the split flag reads false and the layout type reads 0.
            Assert.False(AlririoReadWriteRegistry.Alririo_Get_Split_from_Registry(model, "1"));
            Assert.Equal(0, AlririoReadWriteRegistry.Alririo_Get_SplitType_from_Registry(model, "1"));

            AlririoReadWriteRegistry.Alririo_Set_Split_to_Registry(model, "1", true);
            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(model, "1", 3);
            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry_Customized(model, "1", 7);
            AlririoReadWriteRegistry.Alririo_Set_CustomizeValue1_to_Registry(model, "1", 40);
            AlririoReadWriteRegistry.Alririo_Set_CustomizeValue2_to_Registry(model, "1", 25);

            Assert.True(AlririoReadWriteRegistry.Alririo_Get_Split_from_Registry(model, "1"));
            // Driver "2" was never written, so the flag set for driver "1" does not reach it.
            Assert.False(AlririoReadWriteRegistry.Alririo_Get_Split_from_Registry(model, "2"));
            // The original and the customized layout are two values.
            Assert.Equal(3, AlririoReadWriteRegistry.Alririo_Get_SplitType_from_Registry(model, "1"));
            Assert.Equal(7, AlririoReadWriteRegistry.Alririo_Get_SplitType_from_Registry_Customized(model, "1"));
            Assert.Equal(40, AlririoReadWriteRegistry.Alririo_Get_CustomizeValue1_from_Registry(model, "1"));
            Assert.Equal(25, AlririoReadWriteRegistry.Alririo_Get_CustomizeValue2_from_Registry(model, "1"));

            // Resets only the first customize value; the second keeps its 25.
            AlririoReadWriteRegistry.Alririo_Reset_CustomizeValue1_from_Registry(model, "1");
            Assert.Equal(0, AlririoReadWriteRegistry.Alririo_Get_CustomizeValue1_from_Registry(model, "1"));
            Assert.Equal(25, AlririoReadWriteRegistry.Alririo_Get_CustomizeValue2_from_Registry(model, "1"));
        }

        /// <summary>
        /// The aim point and scope Get methods report through the GameAdvanceSetting static fields.
        /// </summary>
        [Fact]
        public void AimPoint_and_scope_settings_load_into_the_shared_fields()
        {
            string model = NewModel();
            // Arguments are style 4, color 3, horizontal position 12 and vertical position -7; the
            // negative position must come back unchanged.
            AlririoReadWriteRegistry.AlririoSetGameAimPoint_to_Registry(model, 4, 3, 12, -7);
            // Writes scope size 2, ratio 1 and night vision on.
            AlririoReadWriteRegistry.AlririoSetGameSniper_to_Registry(model, 2, 1, true);
            // Night vision alone leaves size and ratio.
            AlririoReadWriteRegistry.AlririoSetGameSniper_NightVision_to_Registry(model, false);
            AlririoReadWriteRegistry.Alririo_Set_IsGameAimPoint_to_Registry(model, true);

            // The read reports true and loads the four aim point fields asserted below.
            Assert.True(AlririoReadWriteRegistry.AlririoGetGameAimPoint_from_Registry(model));
            Assert.Equal(4, AlririoReadWriteRegistry.GameAdvanceSetting_AimPointStyle);
            Assert.Equal(3, AlririoReadWriteRegistry.GameAdvanceSetting_AimPointColor);
            Assert.Equal(12, AlririoReadWriteRegistry.GameAdvanceSetting_AimPointPositionH);
            Assert.Equal(-7, AlririoReadWriteRegistry.GameAdvanceSetting_AimPointPositionV);
            Assert.True(AlririoReadWriteRegistry.AlririoGetGameSniper_from_Registry(model));
            Assert.Equal(2, AlririoReadWriteRegistry.GameAdvanceSetting_SniperSize);
            Assert.Equal(1, AlririoReadWriteRegistry.GameAdvanceSetting_SniperRatio);
            // Night vision reads false from the later write, while size 2 and ratio 1 survive from
            // the earlier full save.
            Assert.False(AlririoReadWriteRegistry.GameAdvanceSetting_IsNightVision);
            Assert.True(AlririoReadWriteRegistry.Alririo_Get_IsGameAimPoint_from_Registry(model));
            // Only the aim point switch was set, so the scope switch still reads false.
            Assert.False(AlririoReadWriteRegistry.Alririo_Get_IsGameSniper_from_Registry(model));

            // Another model without settings falls back to the defaults.
            string other = NewModel();
            // The read reports false and overwrites the fields with the defaults: style 1, color
            // 1, position 0. Without this, the 4, 3 and 12 loaded above would remain.
            Assert.False(AlririoReadWriteRegistry.AlririoGetGameAimPoint_from_Registry(other));
            Assert.Equal(1, AlririoReadWriteRegistry.GameAdvanceSetting_AimPointStyle);
            Assert.Equal(1, AlririoReadWriteRegistry.GameAdvanceSetting_AimPointColor);
            Assert.Equal(0, AlririoReadWriteRegistry.GameAdvanceSetting_AimPointPositionH);
            Assert.False(AlririoReadWriteRegistry.AlririoGetGameSniper_from_Registry(other));
            Assert.Equal(0, AlririoReadWriteRegistry.GameAdvanceSetting_SniperSize);

            // The game assistant message shows until it is turned off.
            Assert.True(AlririoReadWriteRegistry.AlririoGetFirstShowGameAssistant_Reg(model));
            // Once stored as false, the message flag reads false for this model.
            AlririoReadWriteRegistry.AlririoSetFirstShowGameAssistant_Reg(model, false);
            Assert.False(AlririoReadWriteRegistry.AlririoGetFirstShowGameAssistant_Reg(model));
        }

        /// <summary>
        /// Hotkey keys are shared by every model, so this test clears the whole tree first to drop
        /// anything earlier tests left.
        /// </summary>
        [Fact]
        public void Hotkeys_are_shared_by_every_model_and_default_when_missing()
        {
            AlririoReadWriteRegistry.Alririo_Reset_All_Registry();
            // After the reset the read reports false and gives four "0" defaults.
            Assert.False(AlririoReadWriteRegistry.Alririo_Get_Keyboard_Hotkey_from_Registry("any"));
            Assert.Equal(new[] { "0", "0", "0", "0" }, AlririoReadWriteRegistry.KeyboardHotkeys);

            // Written under "M1" but read back under "M2" below, which shows the model argument
            // does not separate hotkeys.
            AlririoReadWriteRegistry.Alririo_Set_Keyboard_Hotkey_to_Registry("M1", "1A", "2B", "3C", "1D");
            // The joysticks read from the same key and stay "00" until they are set.
            Assert.True(AlririoReadWriteRegistry.Alririo_Get_Joystick_Hotkey_from_Registry("M1"));
            // The joystick read succeeds because the keyboard write created the shared key, yet
            // its three slots still hold the "00" default.
            Assert.Equal(new[] { "00", "00", "00" }, AlririoReadWriteRegistry.JoystickHotkeys);

            AlririoReadWriteRegistry.Alririo_Set_Joystick_Hotkey_to_Registry("M1", "12", "34", "56");
            // Reading under another model returns the keyboard codes unchanged after the joystick
            // write.
            Assert.True(AlririoReadWriteRegistry.Alririo_Get_Keyboard_Hotkey_from_Registry("M2"));
            Assert.Equal(new[] { "1A", "2B", "3C", "1D" }, AlririoReadWriteRegistry.KeyboardHotkeys);
            Assert.True(AlririoReadWriteRegistry.Alririo_Get_Joystick_Hotkey_from_Registry("M2"));
            Assert.Equal(new[] { "12", "34", "56" }, AlririoReadWriteRegistry.JoystickHotkeys);

            // The keyboard switch reads false after the reset, until it is set.
            Assert.False(AlririoReadWriteRegistry.Alririo_Get_IsHotkeyKeyboard_from_Registry());
            AlririoReadWriteRegistry.Alririo_Set_IsHotkeyKeyboard_to_Registry(true);
            // Sets the two switches apart; each reads back its own value.
            AlririoReadWriteRegistry.Alririo_Set_IsHotkeyJoystick_to_Registry(false);
            Assert.True(AlririoReadWriteRegistry.Alririo_Get_IsHotkeyKeyboard_from_Registry());
            Assert.False(AlririoReadWriteRegistry.Alririo_Get_IsHotkeyJoystick_from_Registry());
        }

        /// <summary>
        /// Covers the per-model support flags, the advance flags, the overclock relaunch flag and
        /// app-wide settings.
        /// </summary>
        [Fact]
        public void Support_flags_and_the_relaunch_flag_read_false_until_set()
        {
            string model = NewModel();
            // A fresh model has no support record and no flag.
            Assert.False(AlririoReadWriteRegistry.FindSupportMonitor_fromReg(model));
            Assert.False(AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry(model, "OD"));

            AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(model, "OD", true);
            AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(model, "FPS", false);
            // With values written for the model, the support lookup now reports true.
            Assert.True(AlririoReadWriteRegistry.FindSupportMonitor_fromReg(model));
            Assert.True(AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry(model, "OD"));
            Assert.False(AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry(model, "FPS"));
            // A function never written reads false, the same as one stored as false.
            Assert.False(AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry(model, "SPKVOL"));

            // Advance flags are a separate store from the plain ones.
            AlririoReadWriteRegistry.AlririoSet_Advance_SupportFunction_to_Registry(model, "Gamma", true);
            Assert.True(AlririoReadWriteRegistry.Find_Advance_SupportMonitor_fromReg(model));
            Assert.True(AlririoReadWriteRegistry.AlririoGet_Advance_SupportFunction_from_Registry(model, "Gamma"));
            // "OD" is true among the plain flags but was never written as an advance flag, so it
            // reads false here.
            Assert.False(AlririoReadWriteRegistry.AlririoGet_Advance_SupportFunction_from_Registry(model, "OD"));

            // The second copy of the program reads the overclock page's relaunch flag here.
            AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry("Overclock", "RelaunchOverclockPage", true);
            // Uses the fixed name "Overclock" in place of a model, so the flag is reset to false
            // at the end.
            Assert.True(AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry("Overclock", "RelaunchOverclockPage"));
            AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry("Overclock", "RelaunchOverclockPage", false);
            Assert.False(AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry("Overclock", "RelaunchOverclockPage"));

            string setting = "Setting_" + Guid.NewGuid().ToString("N");
            bool enabled = true;
            // A setting never written makes the Get report false.
            Assert.False(AlririoReadWriteRegistry.AlririoAppSetting_Get_from_Registry(setting, ref enabled));
            AlririoReadWriteRegistry.AlririoAppSetting_Set_to_Registry(setting, true);
            // Cleared to false before the read, so the assert below shows that Get wrote the
            // stored true into the ref argument.
            enabled = false;
            AlririoReadWriteRegistry.AlririoAppSetting_Get_from_Registry(setting, ref enabled);
            Assert.True(enabled);
        }

        /// <summary>
        /// Serial numbers are stored per model and driver under the Alririo_22_digital_SN path.
        /// </summary>
        [Fact]
        public void Serial_number_keeps_22_digits_and_tells_missing_from_empty()
        {
            string model = NewModel();
            // A missing key reads as "00000000".
            Assert.Equal("00000000", AlririoReadWriteRegistry.Alririo_Get_SN_from_Registry(model, "5"));

            AlririoReadWriteRegistry.Alririo_Set_SN_to_Registry(model, "5", "0123456789012345678901");
            // All 22 digits come back, the leading zero included.
            Assert.Equal("0123456789012345678901", AlririoReadWriteRegistry.Alririo_Get_SN_from_Registry(model, "5"));
            // Driver "6" was never written, so it reads the missing default.
            Assert.Equal("00000000", AlririoReadWriteRegistry.Alririo_Get_SN_from_Registry(model, "6"));

            // A key without a value reads as "n/a".
            Registry.CurrentUser.CreateSubKey(AlririoReadWriteRegistry.Alririo_22_digital_SN + "\\" + model + "_7").Close();
            // An existing key without a value gives "n/a", unlike "00000000" for a missing key.
            Assert.Equal("n/a", AlririoReadWriteRegistry.Alririo_Get_SN_from_Registry(model, "7"));
        }

        /// <summary>
        /// Writes one value in each settings area, then checks that a single reset clears them all.
        /// </summary>
        [Fact]
        public void Factory_reset_clears_every_setting()
        {
            string model = NewModel();
            AlririoReadWriteRegistry.AlririoSetAppList_to_Registry_with_ICON(model, "Game A", "a.exe", "a.ico", "Game1Mode");
            AlririoReadWriteRegistry.Alririo_Set_Split_to_Registry(model, "1", true);
            AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(model, "OD", true);
            AlririoReadWriteRegistry.Alririo_Set_SN_to_Registry(model, "1", "0123456789012345678901");
            AlririoReadWriteRegistry.Alririo_Set_IsGameAimPoint_to_Registry(model, true);
            AlririoReadWriteRegistry.Alririo_Set_Keyboard_Hotkey_to_Registry(model, "1A", "2B", "3C", "1D");

            // The reset reports true because there was data to delete.
            Assert.True(AlririoReadWriteRegistry.Alririo_Reset_All_Registry());

            // Each read below falls back to its empty default: false, or "00000000" for the serial
            // number.
            Assert.False(AlririoReadWriteRegistry.AlririoGetAppList_from_Registry_with_ICON(model));
            Assert.False(AlririoReadWriteRegistry.Alririo_Get_Split_from_Registry(model, "1"));
            Assert.False(AlririoReadWriteRegistry.FindSupportMonitor_fromReg(model));
            Assert.Equal("00000000", AlririoReadWriteRegistry.Alririo_Get_SN_from_Registry(model, "1"));
            Assert.False(AlririoReadWriteRegistry.Alririo_Get_IsGameAimPoint_from_Registry(model));
            // The hotkey key written above under this model is gone too.
            Assert.False(AlririoReadWriteRegistry.Alririo_Get_Keyboard_Hotkey_from_Registry(model));
            // With nothing left to delete, the reset reports false.
            Assert.False(AlririoReadWriteRegistry.Alririo_Reset_All_Registry());
        }
    }
}
