namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Which colour-space button slot (RGB1 to RGB3) shows sRGB and Rec.709; the number is the
    /// slot, as kept in sRGB_UI_positon_index and REC709_UI_positon_index.
    /// </summary>
    public enum Alririo_UI_RGB_Button_Postion
    {
        sRGB_On_RGB1 = 1,
        sRGB_On_RGB2 = 2,
        Rec709_On_RGB2 = 2,
        Rec709_On_RGB3 = 3
    }
}
