/*
 * Saves the program's per-user settings under HKEY_CURRENT_USER\SOFTWARE\Alririo\BelveZa and reads
 * them back. Setters open or create their key with CreateSubKey, write one or more named values
 * and close it. Ints become DWORD values, while bools and strings become text. Write failures
 * reach the caller as exceptions, except in the reset and delete methods, which return false. Most
 * getters read one value and turn a missing key, a missing value or unparsable text into a fixed
 * default such as false, true, 0 or a fixed string. The app list, crosshair, sniper and hotkey
 * loaders instead fill public static lists, fields and arrays, so a caller must run the loader
 * before reading those members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Every member is static, so the class acts as one shared store of key paths, loader results
    /// and read/write helpers. Each loader call overwrites the results that the previous call left
    /// in the static members.
    /// </summary>
    class AlririoReadWriteRegistry
    {
        /// <summary>
        /// Each model gets a subkey here. That subkey holds one subkey per saved app, named by its
        /// display name, and also carries the IsGameViewSync value on the model key itself.
        /// </summary>
        public static string APP_registry_location = @"SOFTWARE\Alririo\BelveZa\GameView_Sync";
        public static string APP_Setting_registry_location = @"SOFTWARE\Alririo\BelveZa\GameView_Setting";
        /// <summary>
        /// Split screen settings are kept per model and driver. The subkey name joins the two with
        /// an underscore, so model "M1" and driver "D2" use SplitScreen\M1_D2.
        /// </summary>
        public static string SplitScreen_registry_location = @"SOFTWARE\Alririo\BelveZa\SplitScreen";
        /// <summary>
        /// Support flags and advanced support flags live in separate per-model subkeys, so the same
        /// function name can hold a different value on each path.
        /// </summary>
        public static string MonitorSupportFunction_registry_location = @"SOFTWARE\Alririo\BelveZa\SupportFunction";
        public static string Monitor_Advance_SupportFunction_registry_location = @"SOFTWARE\Alririo\BelveZa\Advanced_SupportFunction";
        /// <summary>
        /// Holds one subkey per model and driver, named the same way as the split screen subkeys,
        /// with the serial text in its SN_value value.
        /// </summary>
        public static string Alririo_22_digital_SN = @"SOFTWARE\Alririo\BelveZa\Alririo_22_digital_SN";
        /// <summary>
        /// Only Alririo_Reset_All_Registry opens this key directly.
        /// </summary>
        public static string Alririo_registry_location = @"SOFTWARE\Alririo";
        /// <summary>
        /// This is the subkey of Alririo_registry_location that Alririo_Reset_All_Registry deletes.
        /// Every path above except Alririo_registry_location lies inside it.
        /// </summary>
        public static string Name_of_DisplayWidget = "BelveZa";
        /// <summary>
        /// The crosshair, sniper and first-show values go into per-model subkeys under this path.
        /// The two hotkey enable flags are written on this key itself, so all models share them.
        /// </summary>
        public static string GameAdvance_App_registry_location = @"SOFTWARE\Alririo\BelveZa\GameAdvance_Sync";
        /// <summary>
        /// Both keyboard and joystick hotkey values are written to this key. The _KB_ and _JS_
        /// parts of the value names keep the two sets apart.
        /// </summary>
        public static string Hotkey_registry_location_keyboard = @"SOFTWARE\Alririo\BelveZa\Hotkey\Keyboard";
        public static string Hotkey_registry_location_joystick = @"SOFTWARE\Alririo\BelveZa\Hotkey\Joystick";

        /// <summary>
        /// Writes GameViewLaunch as the text "True" or "False", because SetValue stores a bool
        /// through its string form. CreateSubKey sits outside the try, so a failure to open or
        /// create the key reaches the caller as an exception. A SetValue failure also reaches the
        /// caller, because the catch rethrows it.
        /// </summary>
        public static bool AlririoAppSetting_Is1stLaunch_Set_to_Registry(bool IsEnabled)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(APP_Setting_registry_location);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("GameViewLaunch", IsEnabled);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Reads GameViewLaunch with Convert.ToBoolean, which accepts "True" or "False" in any
        /// letter case. A missing key, a missing value or unparsable text all return true. For a
        /// missing value, GetValue gives null and ToString throws, which the catch turns into true.
        /// So with nothing stored the result is true.
        /// </summary>
        public static bool AlririoAppSetting_Is1stLaunch_Get_From_Registry()
        {

            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(APP_Setting_registry_location))
                {
                    if (rkey != null)
                    {
                        Boolean IsEnabled = Convert.ToBoolean(rkey.GetValue("GameViewLaunch").ToString());
                        rkey.Close();
                        return IsEnabled;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Writes any named flag into the same settings key. Passing "GameViewLaunch" as
        /// App_Setting_name writes the same value that
        /// AlririoAppSetting_Is1stLaunch_Set_to_Registry writes.
        /// </summary>
        public static bool AlririoAppSetting_Set_to_Registry(string App_Setting_name, bool IsEnabled)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(APP_Setting_registry_location);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue(App_Setting_name, IsEnabled);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// The return value tells whether the read worked, and IsEnabled carries the flag. On a
        /// missing key, a missing value or bad text it returns false and also sets IsEnabled to
        /// false. A stored "False" therefore leaves IsEnabled the same as a failed read, and only
        /// the return value tells the two apart.
        /// </summary>
        public static bool AlririoAppSetting_Get_from_Registry(string App_Setting_name, ref bool IsEnabled)
        {

            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(APP_Setting_registry_location))
                {
                    if (rkey != null)
                    {
                        IsEnabled = Convert.ToBoolean(rkey.GetValue(App_Setting_name).ToString());
                        rkey.Close();
                        return true;
                    }
                    else
                    {
                        IsEnabled = false;
                        return false;
                    }
                }
            }
            catch
            {
                IsEnabled = false;
                return false;
            }
        }

        /// <summary>
        /// Writes only "Display Mode" under the app's subkey. If this creates a new subkey, it
        /// lacks the file name and icon, and AlririoGetAppList_from_Registry_with_ICON will skip
        /// that app.
        /// </summary>
        public static bool AlririoSetDisplayModeChange_to_Registry(string model_name, string app_display_name, string app_exe_name, string display_mode)
        {
            // app_exe_name plays no part here. Only the path built from model_name and
            // app_display_name decides where the mode is written.
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(APP_registry_location + "\\" + model_name + "\\" + app_display_name);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("Display Mode", display_mode);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reports only whether the model's subkey exists on the support function path. The values
        /// inside it are not read, so an empty subkey still gives true.
        /// </summary>
        public static bool FindSupportMonitor_fromReg(string model_name)
        {
            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(MonitorSupportFunction_registry_location + "\\" + model_name))
                {
                    if (rkey != null)
                    {
                        rkey.Close();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the named flag for the model, or false when the model key or the value is
        /// missing or the text is not a bool. A false result therefore does not show whether the
        /// flag was stored as false or never stored. FindSupportMonitor_fromReg answers whether the
        /// key exists.
        /// </summary>
        public static bool AlririoGetSupportFunction_from_Registry(string model_name, string support_function)
        {

            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(MonitorSupportFunction_registry_location + "\\" + model_name))
                {
                    if (rkey != null)
                    {
                        Boolean IsSupported = Convert.ToBoolean(rkey.GetValue(support_function).ToString());
                        rkey.Close();
                        return IsSupported;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the model subkey on first use, so after one call FindSupportMonitor_fromReg
        /// returns true for that model.
        /// </summary>
        public static bool AlririoSetSupportFunction_to_Registry(string model_name, string support_function, bool IsSupported)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(MonitorSupportFunction_registry_location + "\\" + model_name);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue(support_function, IsSupported);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Deletes the whole BelveZa tree under SOFTWARE\Alririo, so every setting kept by this
        /// class goes at once: game view, split screen, support functions, serial numbers, game
        /// advance options and hotkeys. The parent key is created first so it is never null here.
        /// If BelveZa does not exist, DeleteSubKeyTree throws, and the method returns false even
        /// though nothing is left to reset.
        /// </summary>
        public static bool Alririo_Reset_All_Registry()
        {
            try
            {
                // Because this call is inside the try, a failure to create or open the parent also
                // ends in the catch and returns false.
                RegistryKey rkey = Registry.CurrentUser.CreateSubKey(Alririo_registry_location);

                if (rkey != null)
                {
                    rkey.DeleteSubKeyTree(Name_of_DisplayWidget);
                    rkey.Close();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            // Reached only if CreateSubKey returned null, and the method reports that case as
            // success too.
            return true;
        }

        /// <summary>
        /// Runs the same existence test as FindSupportMonitor_fromReg, but on the advanced path.
        /// The two answers are independent of each other.
        /// </summary>
        public static bool Find_Advance_SupportMonitor_fromReg(string model_name)
        {
            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(Monitor_Advance_SupportFunction_registry_location + "\\" + model_name))
                {
                    if (rkey != null)
                    {
                        rkey.Close();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Works like AlririoGetSupportFunction_from_Registry on the advanced path. It returns
        /// false for a missing model key, a missing value or unparsable text.
        /// </summary>
        public static bool AlririoGet_Advance_SupportFunction_from_Registry(string model_name, string support_function)
        {

            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(Monitor_Advance_SupportFunction_registry_location + "\\" + model_name))
                {
                    if (rkey != null)
                    {
                        Boolean IsSupported = Convert.ToBoolean(rkey.GetValue(support_function).ToString());
                        rkey.Close();
                        return IsSupported;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the flag as "True" or "False" text under the advanced path. It creates the model
        /// subkey, so Find_Advance_SupportMonitor_fromReg then returns true for that model.
        /// </summary>
        public static bool AlririoSet_Advance_SupportFunction_to_Registry(string model_name, string support_function, bool IsSupported)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(Monitor_Advance_SupportFunction_registry_location + "\\" + model_name);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue(support_function, IsSupported);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// These four lists run in parallel: index i in each one describes the same app. They are
        /// refilled only by AlririoGetAppList_from_Registry_with_ICON.
        /// </summary>
        public static List<string> AppList_IconPath = new List<string>();
        public static List<string> AppList_FileName = new List<string>();
        public static List<string> AppList_DisplayMode = new List<string>();
        public static List<string> AppList_AppName = new List<string>();

        /// <summary>
        /// The app subkey name is the display name, so saving again under the same name overwrites
        /// the earlier entry instead of adding a duplicate. All three values are written so that
        /// AlririoGetAppList_from_Registry_with_ICON will list the app.
        /// </summary>
        public static bool AlririoSetAppList_to_Registry_with_ICON(string model_name, string app_display_name, string app_exe_name, string app_file_path, string display_mode)
        {
            // The icon value is taken from app_file_path, so the path passed in here is what later
            // fills AppList_IconPath.
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(APP_registry_location + "\\" + model_name + "\\" + app_display_name);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("App File Name", app_exe_name);
                    rkey.SetValue("App ICON", app_file_path);
                    rkey.SetValue("Display Mode", display_mode);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Rebuilds the four parallel lists from the model's app subkeys. The lists are cleared
        /// before the key is opened, so a missing model key leaves them empty and returns false.
        /// The return value only says whether the model key was found, not whether any app was
        /// listed. There is no try block, so an exception while opening or reading a key reaches
        /// the caller after the lists have been cleared.
        /// </summary>
        public static bool AlririoGetAppList_from_Registry_with_ICON(string model_name)
        {
            string currenticonPath = null;
            string currentFileName = null;
            string currentDisplayMode = null;
            AppList_FileName.Clear();
            AppList_AppName.Clear();
            AppList_IconPath.Clear();
            AppList_DisplayMode.Clear();

            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(APP_registry_location + "\\" + model_name))
            {
                if (rkey != null)
                {
                    // GetSubKeyNames lists only subkeys, so the IsGameViewSync value stored on the
                    // same model key never appears as an app. The lists follow the order in which
                    // these names come back.
                    string[] rapps = rkey.GetSubKeyNames();
                    foreach (string appname in rapps)
                    {
                        // OpenSubKey gives null if an app subkey was removed between the listing
                        // and this open, and such an app is skipped.
                        using (RegistryKey AppKey = rkey.OpenSubKey(appname))
                        {
                            if (AppKey != null)
                            {
                                string[] rapp_configs = AppKey.GetValueNames();
                                foreach (string rapp_config in rapp_configs)
                                {
                                    // Value names are matched case-insensitively, so a value whose
                                    // name differs only in case from the one
                                    // AlririoSetAppList_to_Registry_with_ICON wrote is still read.
                                    if (string.Compare(rapp_config, "App File Name", true) == 0)
                                    {
                                        currentFileName = AppKey.GetValue(rapp_config).ToString();
                                    }

                                    else if (string.Compare(rapp_config, "App ICON", true) == 0)
                                    {
                                        currenticonPath = AppKey.GetValue(rapp_config).ToString();
                                    }
                                    else if (string.Compare(rapp_config, "Display Mode", true) == 0)
                                    {
                                        currentDisplayMode = AppKey.GetValue(rapp_config).ToString();
                                    }
                                }
                                // An app is listed only when all three values are present and
                                // non-empty, and Count() here is the string's character count. For
                                // example, a key that holds only "Display Mode", as
                                // AlririoSetDisplayModeChange_to_Registry leaves it, is skipped. A
                                // key with "game.exe", an icon path and a mode is added at the
                                // same index in all four lists.
                                if ((currenticonPath != null) && (currentFileName != null) && (currentDisplayMode != null) && (currenticonPath.Count() > 0) && (currentFileName.Count() > 0) && (currentDisplayMode.Count() > 0))
                                {
                                    AppList_FileName.Add(currentFileName);
                                    AppList_AppName.Add(appname);
                                    AppList_IconPath.Add(currenticonPath);
                                    AppList_DisplayMode.Add(currentDisplayMode);
                                };
                                // Clearing the three locals keeps one app's values from carrying
                                // into the next. Without it, an app missing its icon would inherit
                                // the previous app's icon path and pass the check.
                                currenticonPath = null;
                                currentFileName = null;
                                currentDisplayMode = null;
                            };
                        }
                    };
                    rkey.Close();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// CreateSubKey makes the model key if it is missing, then DeleteSubKeyTree removes the app
        /// subkey with every value in it. Deleting an app that is not there throws, and the method
        /// returns false. The static app lists keep the removed entry until
        /// AlririoGetAppList_from_Registry_with_ICON runs again.
        /// </summary>
        public static bool AlririoDeleteAppList_from_Registry(string model_name, string app_display_name)
        {
            try
            {
                RegistryKey rkey = Registry.CurrentUser.CreateSubKey(APP_registry_location + "\\" + model_name);

                if (rkey != null)
                {
                    rkey.DeleteSubKeyTree(app_display_name);
                    rkey.Close();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// IsGameViewSync is a value on the model key, next to the app subkeys, and not inside any
        /// one app.
        /// </summary>
        public static bool Alririo_Set_GameViewSync_to_Registry(string model_name, bool IsEnabled)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(APP_registry_location + "\\" + model_name);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("IsGameViewSync", IsEnabled);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns false when the model key is missing, the value is missing or its text is not a
        /// bool, which is the same result as a stored "False".
        /// </summary>
        public static bool Alririo_Get_GameViewSync_from_Registry(string model_name)
        {

            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(APP_registry_location + "\\" + model_name))
                {
                    if (rkey != null)
                    {
                        Boolean IsEnabled = Convert.ToBoolean(rkey.GetValue("IsGameViewSync").ToString());
                        rkey.Close();
                        return IsEnabled;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The split state, both split types and both shift values share one model_driver subkey,
        /// and this method writes only IsSplitScreen.
        /// </summary>
        public static bool Alririo_Set_Split_to_Registry(string model_name, string driver_ID, bool IsEnabled)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("IsSplitScreen", IsEnabled);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Reads IsSplitScreen from the model_driver key. A missing key, a missing value or
        /// unparsable text gives false.
        /// </summary>
        public static bool Alririo_Get_Split_from_Registry(string model_name, string driver_ID)
        {

            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID))
                {
                    if (rkey != null)
                    {
                        Boolean IsEnabled = Convert.ToBoolean(rkey.GetValue("IsSplitScreen").ToString());
                        rkey.Close();
                        return IsEnabled;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the "SplitType" value. This is kept apart from "SplitTypeOriginal", which
        /// Alririo_Set_SplitType_to_Registry writes, so each can be read back on its own.
        /// </summary>
        public static bool Alririo_Set_SplitType_to_Registry_Customized(string model_name, string driver_ID, int SplitType)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID);
            try
            {
                if (rkey != null)
                {
                    // An int passed to SetValue is stored as a 32-bit DWORD value.
                    rkey.SetValue("SplitType", SplitType);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the stored "SplitType", or 0 when the key or value is missing or its text is not
        /// an int, so a stored 0 and no value look the same. GetValue gives an int for a DWORD, and
        /// ToString followed by Convert.ToInt32 turns it back: DWORD 3 becomes "3" and then 3.
        /// </summary>
        public static int Alririo_Get_SplitType_from_Registry_Customized(string model_name, string driver_ID)
        {
            int SplitType = 0;
            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID))
                {
                    if (rkey != null)
                    {
                        SplitType = Convert.ToInt32(rkey.GetValue("SplitType").ToString());
                        rkey.Close();
                        return SplitType;
                    }
                    else
                    {
                        return SplitType;
                    }
                }
            }
            catch
            {
                return SplitType;
            }
        }




        /// <summary>
        /// Stores the int under "SplitTypeOriginal", the value that
        /// Alririo_Get_SplitType_from_Registry reads. The _Customized pair reads and writes
        /// "SplitType" instead.
        /// </summary>
        public static bool Alririo_Set_SplitType_to_Registry(string model_name, string driver_ID, int SplitType)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("SplitTypeOriginal", SplitType);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns "SplitTypeOriginal", or 0 when the key is missing, the value is missing or the
        /// text is not numeric.
        /// </summary>
        public static int Alririo_Get_SplitType_from_Registry(string model_name, string driver_ID)
        {
            int SplitType = 0;
            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID))
                {
                    if (rkey != null)
                    {
                        SplitType = Convert.ToInt32(rkey.GetValue("SplitTypeOriginal").ToString());
                        rkey.Close();
                        return SplitType;
                    }
                    else
                    {
                        return SplitType;
                    }
                }
            }
            catch
            {
                return SplitType;
            }
        }
        /// <summary>
        /// Shift_value1 and Shift_value2 are separate values in the same model_driver key. Each
        /// setter writes only its own value, so the two can be changed one at a time.
        /// </summary>
        public static bool Alririo_Set_CustomizeValue1_to_Registry(string model_name, string driver_ID, int Shift_value1)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("Shift_value1", Shift_value1);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Writes only Shift_value2 and leaves Shift_value1 and the split values in the key as they
        /// are.
        /// </summary>
        public static bool Alririo_Set_CustomizeValue2_to_Registry(string model_name, string driver_ID, int Shift_value2)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("Shift_value2", Shift_value2);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns Shift_value1, or 0 when the key or value is missing or unparsable. A negative
        /// stored int reads back as the same negative number, because GetValue gives a signed int
        /// for the DWORD and its text parses back unchanged.
        /// </summary>
        public static int Alririo_Get_CustomizeValue1_from_Registry(string model_name, string driver_ID)
        {
            int Shift_value1 = 0;
            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID))
                {
                    if (rkey != null)
                    {
                        Shift_value1 = Convert.ToInt32(rkey.GetValue("Shift_value1").ToString());
                        rkey.Close();
                        return Shift_value1;
                    }
                    else
                    {
                        return Shift_value1;
                    }
                }
            }
            catch
            {
                return Shift_value1;
            }
        }
        /// <summary>
        /// Reads Shift_value2 the same way, with the same 0 fallback.
        /// </summary>
        public static int Alririo_Get_CustomizeValue2_from_Registry(string model_name, string driver_ID)
        {
            int Shift_value2 = 0;
            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID))
                {
                    if (rkey != null)
                    {
                        Shift_value2 = Convert.ToInt32(rkey.GetValue("Shift_value2").ToString());
                        rkey.Close();
                        return Shift_value2;
                    }
                    else
                    {
                        return Shift_value2;
                    }
                }
            }
            catch
            {
                return Shift_value2;
            }
        }

        /// <summary>
        /// Resets by writing 0 rather than deleting the value, and creates the key if needed. The
        /// getter also returns 0 when nothing is stored, so a read after a reset and a read on a
        /// fresh key both give 0.
        /// </summary>
        public static bool Alririo_Reset_CustomizeValue1_from_Registry(string model_name, string driver_ID)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("Shift_value1", 0);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Writes 0 to Shift_value2 only and leaves Shift_value1 unchanged.
        /// </summary>
        public static bool Alririo_Reset_CustomizeValue2_from_Registry(string model_name, string driver_ID)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(SplitScreen_registry_location + "\\" + model_name + "_" + driver_ID);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("Shift_value2", 0);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Stores the serial as a string value in a model_driver subkey under the serial path,
        /// replacing any earlier serial for that pair.
        /// </summary>
        public static bool Alririo_Set_SN_to_Registry(string model_name, string driver_ID, string SN_value)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(Alririo_22_digital_SN + "\\" + model_name + "_" + driver_ID);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("SN_value", SN_value);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Uses two fallbacks. It returns "00000000" when the model_driver key does not exist, and
        /// "n/a" when the key exists but SN_value is missing, because GetValue then returns null
        /// and ToString throws, or when another error occurs. A stored serial equal to either
        /// string reads the same as the matching fallback.
        /// </summary>
        public static string Alririo_Get_SN_from_Registry(string model_name, string driver_ID)
        {

            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(Alririo_22_digital_SN + "\\" + model_name + "_" + driver_ID))
                {
                    if (rkey != null)
                    {
                        string SN_value = (rkey.GetValue("SN_value").ToString());
                        rkey.Close();
                        return SN_value;
                    }
                    else
                    {
                        return "00000000";
                    }
                }
            }
            catch
            {
                return "n/a";
            }
        }
        /// <summary>
        /// Stored per model in the game advance subkey as "True" or "False" text, which
        /// AlririoGetFirstShowGameAssistant_Reg then compares exactly.
        /// </summary>
        public static bool AlririoSetFirstShowGameAssistant_Reg(string model_name, bool IsGameAssistantFirstSelect)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(GameAdvance_App_registry_location + "\\" + model_name);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("IsGameAssistantFirstSelect", IsGameAssistantFirstSelect);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns true unless the stored value reads exactly "False". A missing model key, a
        /// missing value or any other text all give true. Because SetValue stores a bool as the
        /// text "True" or "False", the value written by AlririoSetFirstShowGameAssistant_Reg
        /// round-trips. The early return inside the loop leaves the key to the using block to
        /// dispose.
        /// </summary>
        public static bool AlririoGetFirstShowGameAssistant_Reg(string model_name)
        {
            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(GameAdvance_App_registry_location + "\\" + model_name))
            {
                bool retrunValue = true;
                if (rkey != null)
                {
                    string[] rapp_configs = rkey.GetValueNames();
                    foreach (string rapp_config in rapp_configs)
                    {
                        if (string.Compare(rapp_config, "IsGameAssistantFirstSelect", true) == 0)
                        {
                            if (Convert.ToString(rkey.GetValue(rapp_config)) == "False")
                            {
                                retrunValue = false;
                            }
                            else if (Convert.ToString(rkey.GetValue(rapp_config)) == "True")
                            {
                                retrunValue = true;
                            }
                            return retrunValue;
                        }
                    };
                    rkey.Close();
                }
            }
            return true;
        }



        /// <summary>
        /// These hold the last values loaded by AlririoGetGameAimPoint_from_Registry. The defaults
        /// of style 1, color 1 and position 0,0 match the ones that method falls back to.
        /// </summary>
        public static int GameAdvanceSetting_AimPointStyle = 1;
        public static int GameAdvanceSetting_AimPointColor = 1;
        public static int GameAdvanceSetting_AimPointPositionV = 0;
        public static int GameAdvanceSetting_AimPointPositionH = 0;
        /// <summary>
        /// The four crosshair values are written together. AlririoGetGameAimPoint_from_Registry
        /// reads them by name, so the order does not matter.
        /// </summary>
        public static bool AlririoSetGameAimPoint_to_Registry(string model_name, int AimpointStyle, int AimpointColor, int AimpointPositionH, int AimpointPositionV)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(GameAdvance_App_registry_location + "\\" + model_name);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("AimpointStyle", AimpointStyle);
                    rkey.SetValue("AimpointColor", AimpointColor);
                    rkey.SetValue("AimpointPositionH", AimpointPositionH);
                    rkey.SetValue("AimpointPositionV", AimpointPositionV);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Loads the crosshair values into the static fields. The locals and the fields are reset
        /// to the defaults first. A missing key therefore leaves the fields at style 1, color 1 and
        /// position 0,0 and returns false. A present key with some values missing keeps the default
        /// for just those values.
        /// </summary>
        public static bool AlririoGetGameAimPoint_from_Registry(string model_name)
        {
            int AimPointStyle = 1;
            int AimPointColor = 1;
            int AimPointPositionV = 0;
            int AimPointPositionH = 0;
            GameAdvanceSetting_AimPointStyle = 1;
            GameAdvanceSetting_AimPointColor = 1;
            GameAdvanceSetting_AimPointPositionV = 0;
            GameAdvanceSetting_AimPointPositionH = 0;

            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(GameAdvance_App_registry_location + "\\" + model_name))
            {
                if (rkey != null)
                {
                    string[] rapp_configs = rkey.GetValueNames();
                    foreach (string rapp_config in rapp_configs)
                    {
                        if (string.Compare(rapp_config, "AimpointStyle", true) == 0)
                        {
                            // Convert.ToInt32 takes the DWORD that the setter wrote directly, and
                            // a string value holding digits would also parse. Other text throws a
                            // FormatException, which is not caught here. Because the fields are
                            // assigned only after the loop, that exception leaves them at the
                            // defaults set above.
                            AimPointStyle = Convert.ToInt32(rkey.GetValue(rapp_config));
                        }

                        else if (string.Compare(rapp_config, "AimpointColor", true) == 0)
                        {
                            AimPointColor = Convert.ToInt32(rkey.GetValue(rapp_config));
                        }
                        else if (string.Compare(rapp_config, "AimpointPositionH", true) == 0)
                        {
                            AimPointPositionH = Convert.ToInt32(rkey.GetValue(rapp_config));
                        }
                        else if (string.Compare(rapp_config, "AimpointPositionV", true) == 0)
                        {
                            AimPointPositionV = Convert.ToInt32(rkey.GetValue(rapp_config));
                        }
                    };
                    GameAdvanceSetting_AimPointStyle = AimPointStyle;
                    GameAdvanceSetting_AimPointColor = AimPointColor;
                    GameAdvanceSetting_AimPointPositionH = AimPointPositionH;
                    GameAdvanceSetting_AimPointPositionV = AimPointPositionV;
                    rkey.Close();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// These hold the last values loaded by AlririoGetGameSniper_from_Registry, with defaults
        /// of 0, 0 and false.
        /// </summary>
        public static int GameAdvanceSetting_SniperSize = 0;
        public static int GameAdvanceSetting_SniperRatio = 0;
        public static bool GameAdvanceSetting_IsNightVision = false;
        public static float GameAdvanceSetting_CurrSniperSize = 0;
        public static float GameAdvanceSetting_CurrSniperRatio = 0;


        /// <summary>
        /// Writes only IsNightVision, under the same value name the group setter uses, so the
        /// stored size and ratio keep their values.
        /// </summary>
        public static bool AlririoSetGameSniper_NightVision_to_Registry(string model_name, bool IsNightVision)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(GameAdvance_App_registry_location + "\\" + model_name);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("IsNightVision", IsNightVision);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Size, ratio and night vision are written as one group.
        /// AlririoGetGameSniper_from_Registry reads them back into the static fields.
        /// </summary>
        public static bool AlririoSetGameSniper_to_Registry(string model_name, int SniperSize, int SniperRatio, bool IsNightVision)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(GameAdvance_App_registry_location + "\\" + model_name);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("SniperSize", SniperSize);
                    rkey.SetValue("SniperRatio", SniperRatio);
                    rkey.SetValue("IsNightVision", IsNightVision);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Resets the three fields to 0, 0 and false, then copies in whichever of SniperSize,
        /// SniperRatio and IsNightVision the model key holds. The two float fields are left as they
        /// are. A missing key leaves the defaults and returns false.
        /// </summary>
        public static bool AlririoGetGameSniper_from_Registry(string model_name)
        {
            int SniperSize = 0;
            int SniperRatio = 0;
            bool IsNightVision = false;
            GameAdvanceSetting_SniperSize = 0;
            GameAdvanceSetting_SniperRatio = 0;
            GameAdvanceSetting_IsNightVision = false;

            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(GameAdvance_App_registry_location + "\\" + model_name))
            {
                if (rkey != null)
                {
                    string[] rapp_configs = rkey.GetValueNames();
                    foreach (string rapp_config in rapp_configs)
                    {
                        if (string.Compare(rapp_config, "SniperSize", true) == 0)
                        {
                            SniperSize = Convert.ToInt32(rkey.GetValue(rapp_config));
                        }

                        else if (string.Compare(rapp_config, "SniperRatio", true) == 0)
                        {
                            SniperRatio = Convert.ToInt32(rkey.GetValue(rapp_config));
                        }
                        else if (string.Compare(rapp_config, "IsNightVision", true) == 0)
                        {
                            // Only the exact text "False" or "True" changes the flag. Text in
                            // another letter case, such as "true", leaves it at false, even though
                            // the Convert.ToBoolean reads elsewhere in this class would accept
                            // that text.
                            if (Convert.ToString(rkey.GetValue(rapp_config)) == "False")
                            {
                                IsNightVision = false;
                            }
                            else if (Convert.ToString(rkey.GetValue(rapp_config)) == "True")
                            {
                                IsNightVision = true;
                            }
                        }
                    };
                    GameAdvanceSetting_SniperSize = SniperSize;
                    GameAdvanceSetting_SniperRatio = SniperRatio;
                    GameAdvanceSetting_IsNightVision = IsNightVision;
                    rkey.Close();
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// IsGameAimPoint sits in the same per-model key as the crosshair values.
        /// AlririoGetGameAimPoint_from_Registry matches none of its value names on this one, so
        /// only Alririo_Get_IsGameAimPoint_from_Registry reads it.
        /// </summary>
        public static bool Alririo_Set_IsGameAimPoint_to_Registry(string model_name, bool IsEnabled)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(GameAdvance_App_registry_location + "\\" + model_name);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("IsGameAimPoint", IsEnabled);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns false for a missing model key, a missing value or text that is not a bool.
        /// </summary>
        public static bool Alririo_Get_IsGameAimPoint_from_Registry(string model_name)
        {

            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(GameAdvance_App_registry_location + "\\" + model_name))
                {
                    if (rkey != null)
                    {
                        Boolean IsEnabled = Convert.ToBoolean(rkey.GetValue("IsGameAimPoint").ToString());
                        rkey.Close();
                        return IsEnabled;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// IsGameSniper is not among the names AlririoGetGameSniper_from_Registry matches, so only
        /// its own getter below reads it.
        /// </summary>
        public static bool Alririo_Set_IsGameSniper_to_Registry(string model_name, bool IsEnabled)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(GameAdvance_App_registry_location + "\\" + model_name);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("IsGameSniper", IsEnabled);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns false for a missing model key, a missing value or text that is not a bool.
        /// </summary>
        public static bool Alririo_Get_IsGameSniper_from_Registry(string model_name)
        {

            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(GameAdvance_App_registry_location + "\\" + model_name))
                {
                    if (rkey != null)
                    {
                        Boolean IsEnabled = Convert.ToBoolean(rkey.GetValue("IsGameSniper").ToString());
                        rkey.Close();
                        return IsEnabled;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Takes no model name, because IsHotkeyKeyboard is written on the game advance root key
        /// beside the per-model subkeys, so one setting covers every model.
        /// </summary>
        public static bool Alririo_Set_IsHotkeyKeyboard_to_Registry( bool IsEnabled)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(GameAdvance_App_registry_location);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("IsHotkeyKeyboard", IsEnabled);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Reads the shared IsHotkeyKeyboard flag. It returns false when the root key or the value
        /// is missing, or when the text is not a bool.
        /// </summary>
        public static bool Alririo_Get_IsHotkeyKeyboard_from_Registry()
        {

            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(GameAdvance_App_registry_location))
                {
                    if (rkey != null)
                    {
                        Boolean IsEnabled = Convert.ToBoolean(rkey.GetValue("IsHotkeyKeyboard").ToString());
                        rkey.Close();
                        return IsEnabled;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Also writes to the game advance root, so the keyboard and joystick switches are two
        /// values on one shared key.
        /// </summary>
        public static bool Alririo_Set_IsHotkeyJoystick_to_Registry(bool IsEnabled)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(GameAdvance_App_registry_location);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("IsHotkeyJoystick", IsEnabled);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Reads the shared IsHotkeyJoystick flag, with the same false fallback as the keyboard
        /// switch.
        /// </summary>
        public static bool Alririo_Get_IsHotkeyJoystick_from_Registry()
        {

            try
            {
                using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(GameAdvance_App_registry_location))
                {
                    if (rkey != null)
                    {
                        Boolean IsEnabled = Convert.ToBoolean(rkey.GetValue("IsHotkeyJoystick").ToString());
                        rkey.Close();
                        return IsEnabled;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        public static List<string> GameAdvance_AppList_AppName = new List<string>();
        public static string Hotkey_KB_AimPoint1 = "";
        public static string Hotkey_KB_AimPoint2 = "";
        public static string Hotkey_KB_Sniper1 = "";
        public static string Hotkey_KB_Sniper2 = "";
        public static string Hotkey_KB_NightVision1 = "";
        public static string Hotkey_KB_NightVision2 = "";
        public static string Hotkey_KB_SplitScreen1 = "";
        public static string Hotkey_KB_SplitScreen2 = "";

        /// <summary>
        /// The single hotkey fields start as "0" for joystick and empty for keyboard. The two
        /// hotkey loaders below fill KeyboardHotkeys and JoystickHotkeys, not these fields.
        /// </summary>
        public static string Hotkey_JS_AimPoint1 = "0";
        public static string Hotkey_JS_AimPoint2 = "0";
        public static string Hotkey_JS_Sniper1 = "0";
        public static string Hotkey_JS_Sniper2 = "0";
        public static string Hotkey_JS_NightVision1 = "0";
        public static string Hotkey_JS_NightVision2 = "0";

        public static String[,] Hotkey_JS_List = new String[,] { { "0", "0" }, { "0", "0" }, { "0", "0" } };

        /// <summary>
        /// Index order is aim point, sniper, night vision, split screen, as filled by
        /// Alririo_Get_Keyboard_Hotkey_from_Registry.
        /// </summary>
        public static string[] KeyboardHotkeys = new string[] { "0", "0", "0", "0" };

        /// <summary>
        /// Index order is aim point, sniper, night vision, as filled by
        /// Alririo_Get_Joystick_Hotkey_from_Registry. "00" is the value used when nothing is
        /// stored.
        /// </summary>
        public static string[] JoystickHotkeys = new string[] { "00", "00", "00" };
        /// <summary>
        /// model_name is not used, so all four values go to the one keyboard hotkey key and every
        /// model shares the same keyboard hotkeys. Each hotkey is stored as a string value and
        /// replaces any earlier value of the same name.
        /// </summary>
        public static bool Alririo_Set_Keyboard_Hotkey_to_Registry(string model_name, string Aimpoint_KB_hotkey, string Sniper_KB_hotkey, string NightVision_KB_hotkey, string SplitScreen_KB_hotkey)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(Hotkey_registry_location_keyboard);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("Aimpoint_KB_hotkey", Aimpoint_KB_hotkey);
                    rkey.SetValue("Sniper_KB_hotkey", Sniper_KB_hotkey);
                    rkey.SetValue("NightVision_KB_hotkey", NightVision_KB_hotkey);
                    rkey.SetValue("SplitScreen_KB_hotkey", SplitScreen_KB_hotkey);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Resets KeyboardHotkeys to "0" first, then fills each slot whose value is present. With
        /// the key missing, the array stays all "0" and the method returns false. With only
        /// Sniper_KB_hotkey stored, slot 1 gets that value and the other three slots stay "0". The
        /// Console.WriteLine calls echo the aim point and sniper values to standard output.
        /// </summary>
        public static bool Alririo_Get_Keyboard_Hotkey_from_Registry(string model_name)
        {
            string Tmp_Aimpoint_KB_hotkey = "0";
            string Tmp_Sniper_KB_hotkey = "0";
            string Tmp_NightVision_KB_hotkey = "0";
            string Tmp_SplitScreen_KB_hotkey = "0";
            KeyboardHotkeys[0] = "0";
            KeyboardHotkeys[1] = "0";
            KeyboardHotkeys[2] = "0";
            KeyboardHotkeys[3] = "0";
            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(Hotkey_registry_location_keyboard))
            {
                if (rkey != null)
                {

                    string[] rapp_configs = rkey.GetValueNames();
                    foreach (string rapp_config in rapp_configs)
                    {
                        if (string.Compare(rapp_config, "Aimpoint_KB_hotkey", true) == 0)
                        {
                            Tmp_Aimpoint_KB_hotkey = Convert.ToString(rkey.GetValue(rapp_config));
                            Console.WriteLine("Aimpoint_KB_hotkey" + Tmp_Aimpoint_KB_hotkey);
                        }

                        else if (string.Compare(rapp_config, "Sniper_KB_hotkey", true) == 0)
                        {
                            Tmp_Sniper_KB_hotkey = Convert.ToString(rkey.GetValue(rapp_config));
                            Console.WriteLine("Sniper_KB_hotkey" + Tmp_Sniper_KB_hotkey);
                        }
                        else if (string.Compare(rapp_config, "NightVision_KB_hotkey", true) == 0)
                        {
                            Tmp_NightVision_KB_hotkey = Convert.ToString(rkey.GetValue(rapp_config));
                        }
                        else if (string.Compare(rapp_config, "SplitScreen_KB_hotkey", true) == 0)
                        {
                            Tmp_SplitScreen_KB_hotkey = Convert.ToString(rkey.GetValue(rapp_config));
                        }
                    };

                    // The array is written only after the loop, so the fixed slot for each name
                    // decides where a hotkey lands, whatever order GetValueNames returns the names
                    // in.
                    KeyboardHotkeys[0] = Tmp_Aimpoint_KB_hotkey;
                    KeyboardHotkeys[1] = Tmp_Sniper_KB_hotkey;
                    KeyboardHotkeys[2] = Tmp_NightVision_KB_hotkey;
                    KeyboardHotkeys[3] = Tmp_SplitScreen_KB_hotkey;
                    rkey.Close();

                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// model_name is not used. The three joystick values are written into the keyboard hotkey
        /// key, next to the keyboard values, and the joystick getter reads them from there.
        /// </summary>
        public static bool Alririo_Set_Joystick_Hotkey_to_Registry(string model_name, string Aimpoint_JS_hotkey, string Sniper_JS_hotkey, string NightVision_JS_hotkey)
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(Hotkey_registry_location_keyboard);
            try
            {
                if (rkey != null)
                {
                    rkey.SetValue("Aimpoint_JS_hotkey", Aimpoint_JS_hotkey);
                    rkey.SetValue("Sniper_JS_hotkey", Sniper_JS_hotkey);
                    rkey.SetValue("NightVision_JS_hotkey", NightVision_JS_hotkey);
                    rkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Fills JoystickHotkeys in the order aim point, sniper, night vision, reading from the
        /// same key that Alririo_Set_Joystick_Hotkey_to_Registry writes to. Each entry defaults to
        /// "00" when its value is missing. Returns false, with all three entries set to "00", when
        /// the key is missing. model_name is not used.
        /// </summary>
        public static bool Alririo_Get_Joystick_Hotkey_from_Registry(string model_name)
        {
            string Tmp_Aimpoint_JS_hotkey = "00";
            string Tmp_Sniper_JS_hotkey = "00";
            string Tmp_NightVision_JS_hotkey = "00";
            JoystickHotkeys[0] = "00";
            JoystickHotkeys[1] = "00";
            JoystickHotkeys[2] = "00";
            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(Hotkey_registry_location_keyboard))
            {
                if (rkey != null)
                {
                    string[] rapp_configs = rkey.GetValueNames();
                    foreach (string rapp_config in rapp_configs)
                    {
                        if (string.Compare(rapp_config, "Aimpoint_JS_hotkey", true) == 0)
                        {
                            Tmp_Aimpoint_JS_hotkey = Convert.ToString(rkey.GetValue(rapp_config));
                        }

                        else if (string.Compare(rapp_config, "Sniper_JS_hotkey", true) == 0)
                        {
                            Tmp_Sniper_JS_hotkey = Convert.ToString(rkey.GetValue(rapp_config));
                        }
                        else if (string.Compare(rapp_config, "NightVision_JS_hotkey", true) == 0)
                        {
                            Tmp_NightVision_JS_hotkey = Convert.ToString(rkey.GetValue(rapp_config));
                        }
                    };

                    JoystickHotkeys[0] = Tmp_Aimpoint_JS_hotkey;
                    JoystickHotkeys[1] = Tmp_Sniper_JS_hotkey;
                    JoystickHotkeys[2] = Tmp_NightVision_JS_hotkey;
                    rkey.Close();

                    return true;
                }
            }
            return false;
        }
    }
}
