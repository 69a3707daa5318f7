/*
 * Holds fixed integer values for projector settings: picture modes, LumiSense, blue-light shield,
 * gamma profile, ECO, 3D mode and 3D format choices, a query value and a list of model names. Each
 * setting numbers its choices from 0 on its own, so equal numbers in different groups mean
 * different things.
 */
using System.Collections.Generic;

namespace BelveZa.Alririo_Class
{
    class AlririoProjector_VCPCode_spec
    {
        //定義Projector VCP code專用參數
        public const int query_return_value_is_AlririoPJT = 2766;
        /// <summary>
        /// Projector modes run 0 to 20 in one sequence and differ from the monitor's values with
        /// similar names, for example sRGB is 16 here but 9 on the monitor.
        /// </summary>
        public const int Standard_Mode_VCP_value = 0;
        public const int REC709_Mode_VCP_value = 1;
        public const int Movie_Mode_VCP_value = 2;
        public const int GameDark_Mode_VCP_value = 3;
        public const int GameBright_Mode_VCP_value = 4;
        public const int Football_Mode_VCP_value = 5;
        public const int User1_Mode_VCP_value = 6;
        public const int User2_Mode_VCP_value = 7;
        public const int User3_Mode_VCP_value = 8;
        public const int DarkCinema_Mode_VCP_value = 9;
        public const int Game_Mode_VCP_value = 10;
        public const int Sports_Mode_VCP_value = 11;
        public const int Silent_Mode_VCP_value = 12;
        public const int User_Mode_VCP_value = 13;
        public const int Bright_Mode_VCP_value = 14;
        public const int Presentation_Mode_VCP_value = 15;
        public const int sRGB_Mode_VCP_value = 16;
        public const int EcoPro_Mode_VCP_value = 17;
        public const int GameAuto_Mode_VCP_value = 18;
        public const int DarkFPS_Mode_VCP_value = 19;
        public const int BrightFPS_Mode_VCP_value = 20;
        /// <summary>
        /// 99 lies outside the 0 to 20 mode range and matches the monitor's NotDefine value.
        /// </summary>
        public const int NotDefine_VCP_value = 99;
        public const int LumiSense_Off = 0;
        public const int LumiSense_Normal = 1;
        public const int LumiSense_Boost = 2;
        public const int LumiSense_DB = 3;
        public const int BluelightShield_Off = 0;
        public const int BluelightShield_Low = 1;
        public const int BluelightShield_Medium = 2;
        public const int BluelightShield_High = 3;
        /// <summary>
        /// Gamma profile values are indices 0 to 9, so Gamma_profile_22 is 3, not 22; the variants
        /// whose names start with 22 take 3 through 8.
        /// </summary>
        public const int Gamma_profile_13 = 0;
        public const int Gamma_profile_18 = 1;
        public const int Gamma_profile_20 = 2;
        public const int Gamma_profile_22 = 3;
        public const int Gamma_profile_22Scurve = 4;
        public const int Gamma_profile_22BE1 = 5;
        public const int Gamma_profile_22BE2 = 6;
        public const int Gamma_profile_22WE = 7;
        public const int Gamma_profile_22CE = 8;
        public const int Gamma_profile_24 = 9;
        public const int ECO_Off = 0;
        public const int ECO_On = 1;
        public const int ECO_Pro = 2;
        public const int PJT_3D_Off = 0;
        public const int PJT_3D_DLPlink = 1;
        public const int PJT_3D_VESA = 2;
        public const int PJT_3D_DLP3D120 = 3;
        /// <summary>
        /// 3D format values are a separate numbering from the 3D mode values above, although both
        /// start at 0.
        /// </summary>
        public const int PJT_3D_format_Auto = 0;
        public const int PJT_3D_format_FramePacking = 1;
        public const int PJT_3D_format_SBS_Half = 2;
        public const int PJT_3D_format_SBS_Full = 3;
        public const int PJT_3D_format_TopBottom = 4;
        public const int PJT_3D_format_FrameSequencial = 5;
        public const int PJT_3D_format_FieldSequencial = 6;

        /// <summary>
        /// Five specific model names come first, then eight names ending in PJ; as a public static
        /// List, any caller can change the entries at runtime.
        /// </summary>
        public static List<string> SpecialModel_Array = new List<string> { "V6520", "G550", "H6531BD", "P1655", "X1627H" ,
        "WVGA PJ" , "SVGA PJ" , "XGA PJ" , "720P PJ" , "WXGA PJ" , "1080P PJ" , "WUXGA PJ" , "4K PJ"};
    }
}
