/*
 * Holds fixed integer values for monitor settings, grouped by setting: picture modes, color
 * spaces, blue-light levels with their paired brightness and contrast, gamma, color temperature,
 * OD, FPS and power states, plus a list of model names. Each group numbers its own choices, so the
 * same number means different things in different groups.
 */
using System.Collections.Generic;

namespace BelveZa.Alririo_Class
{
    class AlririoMonitor_VCPCode_spec
    {
        //定義顯示器專用參數
        public const int User_Mode_VCP_value  = 0;
        public const int Standard_Mode_VCP_value = 1;
        public const int ECO_Mode_VCP_value = 2;
        public const int Graphic_Mode_VCP_value = 3;
        public const int Movie_Mode_VCP_value = 4;
        public const int Game1_Mode_VCP_value = 5;
        public const int Game2_Mode_VCP_value = 6;
        public const int Game3_Mode_VCP_value = 7;
        public const int AdobeRGB_Mode_VCP_value = 8;
        public const int sRGB_Mode_VCP_value = 9;
        public const int Rec_709_Mode_VCP_value = 10;
        public const int HDR_Mode_VCP_value = 11;
        public const int Reading_Mode_VCP_value = 12;
        public const int Darkroom_Mode_VCP_value = 13;
        public const int Calibration1_Mode_VCP_value = 16;
        public const int Calibration2_Mode_VCP_value = 17;
        public const int DCI_P3_Mode_VCP_value = 14;
        public const int CAD_CAM_Mode_VCP_value = 15;
        /// <summary>
        /// Color-space values are a separate numbering from the mode values, so AdobeRGB is 0 here
        /// but 8 as a picture mode; a value only has meaning together with the setting it is used
        /// for.
        /// </summary>
        public const int Color_Sapce_VCP_Code_AdobeRGB = 0;
        public const int Color_Sapce_VCP_Code_sRGB = 1;
        public const int Color_Sapce_VCP_Code_REC709 = 2;
        public const int Color_Sapce_VCP_Code_EBU = 3;
        public const int Color_Sapce_VCP_Code_P3_D65 = 4;
        public const int Color_Sapce_VCP_Code_SMPTE_C = 5;
        public const int Color_Sapce_VCP_Code_P3_DCI = 6;
        /// <summary>
        /// 99 lies outside every picture-mode value above, so it cannot be mistaken for a real
        /// mode.
        /// </summary>
        public const int NotDefine_VCP_value = 99;
        public const int Save_sRGB_Mode_VCP_value = 20;
        public const int SaveCommandOffset_VCP_value_ConceptD = 27;
        public const int SaveCommandOffset_VCP_value_Normal = 11;
        /// <summary>
        /// Blue-light levels are indices 0 to 4, not the percentages in their names: level 1, named
        /// 80, pairs with brightness 80 below, and level 4, named 50, pairs with brightness 60.
        /// </summary>
        public const int BlueLight_level_0 = 0;
        public const int BlueLight_level_80 = 1;
        public const int BlueLight_level_70 = 2;
        public const int BlueLight_level_60 = 3;
        public const int BlueLight_level_50 = 4;
        public const int BlueLight_level_80_brightness = 80;
        public const int BlueLight_level_80_contrast = 50;
        public const int BlueLight_level_70_brightness = 75;
        public const int BlueLight_level_70_contrast = 50;
        public const int BlueLight_level_60_brightness = 65;
        public const int BlueLight_level_60_contrast = 50;
        public const int BlueLight_level_50_brightness = 60;
        public const int BlueLight_level_50_contrast = 50;
        /// <summary>
        /// Every blue-light level lowers brightness from this default of 100, while contrast stays
        /// at 50, the same as Contrast_Default_Setting.
        /// </summary>
        public const int Brightness_Default_Setting = 100;
        public const int Contrast_Default_Setting = 50;
        /// <summary>
        /// Gamma values are indices 0 to 4, not gamma figures: Gamma_22 is 2.
        /// </summary>
        public const int Gamma_18 = 0;
        public const int Gamma_20 = 1;
        public const int Gamma_22 = 2;
        public const int Gamma_24 = 3;
        public const int Gamma_26 = 4;
        public const int ColorTemp_Warm = 0;
        public const int ColorTemp_Normal = 1;
        public const int ColorTemp_Cool = 2;
        public const int ColorTemp_BlueLight = 3;
        public const int ColorTemp_User = 4;
        public const int OD_off = 0;
        public const int OD_normal = 1;
        public const int OD_extreme = 2;
        public const int FPS_off = 0;
        public const int FPS_on = 1;
        /// <summary>
        /// Power values are not consecutive, 1, 4 and 5; no value 2 or 3 is defined here.
        /// </summary>
        public const int Monitor_PowerOn = 1;
        public const int Monitor_PowerSaving = 4;
        public const int Monitor_PowerOff = 5;

        /// <summary>
        /// Public, static and a mutable List, so any caller can add or remove model names at
        /// runtime.
        /// </summary>
        public static List<string> SpecialModel_Array = new List<string> { "BM270", "VG270U"};
        /*特製機種*/
        /*1.BM270
         * 2.VG270U*/
    }
}
