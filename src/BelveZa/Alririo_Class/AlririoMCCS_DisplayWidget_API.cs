namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Named values for the picture modes and ECO settings the window sends.
    /// </summary>
    class AlririoMCCS_DisplayWidget_API
    {
        /// <summary>
        /// Monitor display mode values of the game and user modes.
        /// </summary>
        public enum Display_Mode
        {
            Display_Mode_User = AlririoMonitor_VCPCode_spec.User_Mode_VCP_value,
            Display_Mode_Game1 = AlririoMonitor_VCPCode_spec.Game1_Mode_VCP_value,
            Display_Mode_Game2 = AlririoMonitor_VCPCode_spec.Game2_Mode_VCP_value,
            Display_Mode_Game3 = AlririoMonitor_VCPCode_spec.Game3_Mode_VCP_value
        }

        /// <summary>
        /// Projector ECO values: EcoPro forces the ECO Pro setting; brightness is ECO off.
        /// </summary>
        public enum EcoPro_Mode
        {
            EcoPro_Brightness = AlririoProjector_VCPCode_spec.ECO_Off,
            EcoPro_Eco_Mode = AlririoProjector_VCPCode_spec.ECO_Pro
        }
    }
}
