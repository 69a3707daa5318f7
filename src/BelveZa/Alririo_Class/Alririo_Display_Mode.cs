namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Monitor display mode values sent with Monitor_Set_DisplayMode; the number in each name is
    /// its value (see AlririoMonitor_VCPCode_spec). Mode15_ECOmode is the ECO mode of the CM2241W,
    /// which uses 15 where other models use 2.
    /// </summary>
    public enum Alririo_Display_Mode
    {
        Mode0_User = AlririoMonitor_VCPCode_spec.User_Mode_VCP_value,
        Mode1_Standard = AlririoMonitor_VCPCode_spec.Standard_Mode_VCP_value,
        Mode2_ECO = AlririoMonitor_VCPCode_spec.ECO_Mode_VCP_value,
        Mode3_Graphics = AlririoMonitor_VCPCode_spec.Graphic_Mode_VCP_value,
        Mode4_Movie = AlririoMonitor_VCPCode_spec.Movie_Mode_VCP_value,
        Mode15_ECOmode = 15,
        Mode16_Calibration1 = AlririoMonitor_VCPCode_spec.Calibration1_Mode_VCP_value,
        Mode17_Calibration2 = AlririoMonitor_VCPCode_spec.Calibration2_Mode_VCP_value
    }
}
