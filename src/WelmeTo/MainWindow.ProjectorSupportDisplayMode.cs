/*
 * Reads which display modes a projector supports and which mode a projector or monitor is
 * currently in, and shows both on the window's mode buttons. The support query turns two bit masks
 * into per-bit arrays, then shows and positions one button per supported mode and fills ModeLists
 * with their resource strings. The current-mode query clears the pressed flags and picks the
 * button to mark from the reported mode code, taking the projector or monitor path according to
 * curr_Device_if_PJT. For a projector with 3D on, every projector mode button except Standard is
 * greyed out and Standard is selected. Both methods return MCCS_status, the shared field that
 * holds the result of their last device call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BelveZa.Alririo_Class;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Windows.Automation;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media.Effects;
using System.Threading;

using System.Speech.Synthesis;
using System.Speech.Recognition;
using System.Drawing;
using Convert = System.Convert;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using WelmeTo;
using static BelveZa.Alririo_Class.AlririoMCCS_Projector_API;
using static BelveZa.Alririo_Class.Alririo_Special_Model_List;
using static WelmeTo.MainWindow;
using System.IO.Ports;
using Microsoft.Win32;



namespace WelmeTo
{
  public partial class MainWindow : System.Windows.Window, INotifyPropertyChanged
  {

    /// <summary>
    /// Asks the projector for its supported-mode masks and rebuilds the mode buttons and ModeLists
    /// only when that call succeeds. On failure no button is hidden, ModeLists is not cleared, and
    /// false is returned.
    /// </summary>
    public bool Alririo_Query_PJT_SupportDisplayMode()
    {
      UInt32 MCCS_PJT_DisplayMode_supprt_list_LowByte = 0;
      UInt32 MCCS_PJT_DisplayMode_supprt_list_HighByte = 0;
      // Both masks come back through ref parameters and stay 0 if the call does not set them. Bit
      // n set in a mask means the mode tested against index n further down is supported.
      MCCS_status = AlririoMCCS_Projector_API.Projector_Query_SupportDisplayMode(ref MCCS_PJT_DisplayMode_supprt_list_LowByte, ref MCCS_PJT_DisplayMode_supprt_list_HighByte);

      if (MCCS_status == true)
      {
        string temp = Convert.ToString(MCCS_PJT_DisplayMode_supprt_list_LowByte, 2);
        temp = Convert.ToString(MCCS_PJT_DisplayMode_supprt_list_HighByte, 2);

        int temp_check_element = 0;

        // Fresh arrays of length Max_PJT_Support_Display_mode. Indexes up to 15 of the low array
        // are read further down, so that constant must be at least 16 or those lookups throw
        // IndexOutOfRangeException.
        Alririo_PJT_DisplayMode_supprt_list_LowByte = new int[Max_PJT_Support_Display_mode];
        Alririo_PJT_DisplayMode_supprt_list_HighByte = new int[Max_PJT_Support_Display_mode];

        // All monitor and projector mode buttons are hidden first, so after this call only the
        // buttons made visible below are shown.
        hide_basic_MNT_displaymode_button();
        hide_adv_MNT_displaymode_button();
        hide_PJT_displaymode_button();

        int temp_value = 0;

        temp_check_element = 0;
        // Expands the low mask into 0/1 flags, one per bit: index i gets 1 when bit i is set. For
        // example, a low mask of 40 (binary 101000) gives 1 at indexes 3 and 5 and 0 elsewhere,
        // and those later show the sRGB and User buttons.
        while (temp_check_element < Max_PJT_Support_Display_mode)
        {
          Alririo_PJT_DisplayMode_supprt_list_LowByte[temp_check_element] = 0;
          // 2 to the power i is computed as a double and cast back to int, giving the single-bit
          // mask for index i (1, 2, 4, 8, ...).
          temp_value = (int)Math.Pow(2, (double)temp_check_element);

          if ((MCCS_PJT_DisplayMode_supprt_list_LowByte & temp_value) == temp_value)
          {
            Alririo_PJT_DisplayMode_supprt_list_LowByte[temp_check_element] = 1;
          }
          
          temp_check_element = temp_check_element + 1;
        }

        // Same expansion for the high mask; only its indexes 0 to 4 are read below.
        temp_check_element = 0;
        while (temp_check_element < Max_PJT_Support_Display_mode)
        {
          Alririo_PJT_DisplayMode_supprt_list_HighByte[temp_check_element] = 0;
          temp_value = (int)Math.Pow(2, (double)temp_check_element);
          if ((MCCS_PJT_DisplayMode_supprt_list_HighByte & temp_value) == temp_value)
          {
            Alririo_PJT_DisplayMode_supprt_list_HighByte[temp_check_element] = 1;
          }
          temp_check_element = temp_check_element + 1;
        }

        // ModeLists is rebuilt from scratch. Its entries follow the order in which modes are
        // checked below, with user modes first and Nochange last. That order differs from the
        // on-screen slot order, because user buttons fill slots from the end.
        ModeLists.Clear();

        // Next free slot counted from the front; it indexes location_displaybutton_left and
        // location_displaybutton_top.
        int show_count = 0;

        // Eight slots in total. User-type buttons take slots from the back (index
        // Max_display_count - 1, after which the count shrinks), and the other buttons take slots
        // from the front (index show_count, after which it grows). The show_count <
        // Max_display_count checks stop placement once the two meet, so any supported modes beyond
        // eight buttons stay hidden.
        int Max_display_count = 8;

        // Low bit 5 chooses a single User button in the last slot. Otherwise up to three numbered
        // user buttons, for low bits 6, 7 and 8, are placed. new_UserMode records which of the two
        // layouts was taken.
        if (Alririo_PJT_DisplayMode_supprt_list_LowByte[5] == 1)
        {
          if (this.Resources["PJT_User_Mode"] != null) 
            ModeLists.Add(this.Resources["PJT_User_Mode"].ToString());

          Grid_PJT_User.Visibility = System.Windows.Visibility.Visible;
          // Thickness is left, top, right, bottom. The user buttons get the fixed right and bottom
          // values here, while every other button uses 0 for both.
          Grid_PJT_User.Margin = new System.Windows.Thickness(location_displaybutton_left[Max_display_count - 1],
                                                              location_displaybutton_top[Max_display_count - 1],
                                                              62,
                                                              10);

          Max_display_count = Max_display_count - 1;
          // With the single User button, 7 slots (0 to 6) remain for the other modes.
          new_UserMode = false;
        }

        else
        {
          // Inside this branch show_count is still 0 and Max_display_count is at least 6 at each
          // check, so these checks always pass. Worked case: with bits 6, 7 and 8 all set, User3
          // goes in slot 7, User2 in slot 6 and User1 in slot 5. That leaves Max_display_count at
          // 5, so at most five other modes can follow, in slots 0 to 4.
          if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[6] == 1)
          {
            if (this.Resources["PJT_User3_Mode"] != null)
              ModeLists.Add(this.Resources["PJT_User3_Mode"].ToString());

            Grid_PJT_User3.Visibility = System.Windows.Visibility.Visible;
            Grid_PJT_User3.Margin = new System.Windows.Thickness(location_displaybutton_left[Max_display_count - 1],
                                                                 location_displaybutton_top[Max_display_count - 1],
                                                                 88,
                                                                 5);

            Max_display_count = Max_display_count - 1;
          }

          if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[7] == 1)
          {
            if (this.Resources["PJT_User2_Mode"] != null)
              ModeLists.Add(this.Resources["PJT_User2_Mode"].ToString());

            Grid_PJT_User2.Visibility = System.Windows.Visibility.Visible;
            Grid_PJT_User2.Margin = new System.Windows.Thickness(location_displaybutton_left[Max_display_count - 1],
                                                                 location_displaybutton_top[Max_display_count - 1],
                                                                 241,
                                                                 5);

            Max_display_count = Max_display_count - 1;
          }

          if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[8] == 1)
          {
            if (this.Resources["PJT_User1_Mode"] != null)
              ModeLists.Add(this.Resources["PJT_User1_Mode"].ToString());

            Grid_PJT_User1.Visibility = System.Windows.Visibility.Visible;
            Grid_PJT_User1.Margin = new System.Windows.Thickness(location_displaybutton_left[Max_display_count - 1],
                                                                 location_displaybutton_top[Max_display_count - 1],
                                                                 393,
                                                                 5);
            
            Max_display_count = Max_display_count - 1;
          }
          // Set after the three numbered checks, whether or not any of them matched.
          new_UserMode = true;
        }

        // From here on, each supported mode fills the next front slot in this fixed priority
        // order, which is not the bit order. For example, with User in slot 7, the first seven
        // supported modes in this sequence take slots 0 to 6 and any later ones stay hidden.
        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_HighByte[2] == 1)
        {
          if (this.Resources["PJT_Presentation_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_Presentation_Mode"].ToString());

          Grid_PJT_Presentation.Visibility = System.Windows.Visibility.Visible;
          // The resource string is added only when the resource exists, but the button is shown
          // either way, so ModeLists can hold fewer entries than there are visible buttons.
          Grid_PJT_Presentation.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                      location_displaybutton_top[show_count],
                                                                      0,
                                                                      0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_HighByte[1] == 1)
        {
          if (this.Resources["PJT_Standard_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_Standard_Mode"].ToString());

          Grid_PJT_Standard.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_Standard.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                  location_displaybutton_top[show_count],
                                                                  0,
                                                                  0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_HighByte[0] == 1)
        {
          if (this.Resources["PJT_Rec709_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_Rec709_Mode"].ToString());

          Grid_PJT_Rec709.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_Rec709.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                location_displaybutton_top[show_count],
                                                                0,
                                                                0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[15] == 1)
        {
          if (this.Resources["PJT_Movie_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_Movie_Mode"].ToString());

          Grid_PJT_Movie.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_Movie.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                               location_displaybutton_top[show_count],
                                                               0,
                                                               0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[14] == 1)
        {
          if (this.Resources["PJT_DarkCinema_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_DarkCinema_Mode"].ToString());

          Grid_PJT_DarkCinema.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_DarkCinema.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                    location_displaybutton_top[show_count],
                                                                    0,
                                                                    0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[11] == 1)
        {
          if (this.Resources["PJT_Game_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_Game_Mode"].ToString());

          Grid_PJT_Game.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_Game.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                             location_displaybutton_top[show_count],
                                                             0,
                                                             0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[13] == 1)
        {
          if (this.Resources["PJT_GameDark_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_GameDark_Mode"].ToString());

          Grid_PJT_GameDark.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_GameDark.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                 location_displaybutton_top[show_count],
                                                                 0,
                                                                 0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[10] == 1)
        {
          if (this.Resources["PJT_Sports_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_Sports_Mode"].ToString());

          Grid_PJT_Sports.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_Sports.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                location_displaybutton_top[show_count],
                                                                0,
                                                                0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[9] == 1)
        {
          if (this.Resources["PJT_Football_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_Football_Mode"].ToString());

          Grid_PJT_Football.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_Football.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                  location_displaybutton_top[show_count],
                                                                  0,
                                                                  0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[12] == 1)
        {
          if (this.Resources["PJT_GameBright_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_GameBright_Mode"].ToString());

          Grid_PJT_GameBright.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_GameBright.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                   location_displaybutton_top[show_count],
                                                                   0,
                                                                   0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_HighByte[3] == 1)
        {
          if (this.Resources["PJT_Bright_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_Bright_Mode"].ToString());

          Grid_PJT_Bright.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_Bright.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                location_displaybutton_top[show_count],
                                                                0,
                                                                0);

          show_count = show_count + 1;
        }

        // Silent, sRGB, EcoPro, GameAuto, DarkFPS and BrightFPS are checked last, so they are the
        // first to be left hidden when more modes are supported than there are free slots.
        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[4] == 1)
        {
          if (this.Resources["PJT_Slient_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_Slient_Mode"].ToString());

          Grid_PJT_Silent.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_Silent.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                location_displaybutton_top[show_count],
                                                                0,
                                                                0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[3] == 1)
        {
          if (this.Resources["PJT_sRGB_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_sRGB_Mode"].ToString());

          Grid_PJT_sRGB.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_sRGB.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                              location_displaybutton_top[show_count],
                                                              0,
                                                              0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_HighByte[4] == 1)
        {
          if (this.Resources["PJT_EcoPro_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_EcoPro_Mode"].ToString());

          Grid_PJT_EcoPro.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_EcoPro.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                location_displaybutton_top[show_count],
                                                                0,
                                                                0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[2] == 1)
        {
          if (this.Resources["PJT_GameAuto_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_GameAuto_Mode"].ToString());

          Grid_PJT_GameAuto.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_GameAuto.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                  location_displaybutton_top[show_count],
                                                                  0,
                                                                  0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[1] == 1)
        {
          if (this.Resources["PJT_DarkFPS_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_DarkFPS_Mode"].ToString());

          Grid_PJT_DarkFPS.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_DarkFPS.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                 location_displaybutton_top[show_count],
                                                                 0,
                                                                 0);

          show_count = show_count + 1;
        }

        if (show_count < Max_display_count && Alririo_PJT_DisplayMode_supprt_list_LowByte[0] == 1)
        {
          if (this.Resources["PJT_BrightFPS_Mode"] != null)
            ModeLists.Add(this.Resources["PJT_BrightFPS_Mode"].ToString());

          Grid_PJT_BrightFPS.Visibility = System.Windows.Visibility.Visible;
          Grid_PJT_BrightFPS.Margin = new System.Windows.Thickness(location_displaybutton_left[show_count],
                                                                  location_displaybutton_top[show_count],
                                                                  0,
                                                                  0);

          show_count = show_count + 1;
        }

        // Nochange is appended after all supported modes whenever its resource exists, so it is
        // the final ModeLists entry.
        if (this.Resources["Nochange"] != null)
        ModeLists.Add(this.Resources["Nochange"].ToString());

      }

      // This still holds the result of the support query, so true means the buttons and ModeLists
      // were rebuilt.
      return MCCS_status;
    }

    /// <summary>
    /// Enables all 21 projector mode buttons at full opacity, undoing what
    /// Disable_not_support_DisplayMode_for_PJT3D sets. Only IsEnabled and Opacity change, not
    /// Visibility, so buttons hidden by the support query stay hidden.
    /// </summary>
    private void Enable_all_DisplayMode_for_PJT3D()
    {
      Grid_PJT_Bright.IsEnabled = true;
      Grid_PJT_Bright.Opacity = 1;
      Grid_PJT_Presentation.IsEnabled = true;
      Grid_PJT_Presentation.Opacity = 1;
      Grid_PJT_Standard.IsEnabled = true;
      Grid_PJT_Standard.Opacity = 1;
      Grid_PJT_Rec709.IsEnabled = true;
      Grid_PJT_Rec709.Opacity = 1;
      Grid_PJT_Movie.IsEnabled = true;
      Grid_PJT_Movie.Opacity = 1;
      Grid_PJT_DarkCinema.IsEnabled = true;
      Grid_PJT_DarkCinema.Opacity = 1;
      Grid_PJT_GameDark.IsEnabled = true;
      Grid_PJT_GameDark.Opacity = 1;
      Grid_PJT_GameBright.IsEnabled = true;
      Grid_PJT_GameBright.Opacity = 1;
      Grid_PJT_Game.IsEnabled = true;
      Grid_PJT_Game.Opacity = 1;
      Grid_PJT_Sports.IsEnabled = true;
      Grid_PJT_Sports.Opacity = 1;
      Grid_PJT_Football.IsEnabled = true;
      Grid_PJT_Football.Opacity = 1;
      Grid_PJT_User3.IsEnabled = true;
      Grid_PJT_User3.Opacity = 1;
      Grid_PJT_User2.IsEnabled = true;
      Grid_PJT_User2.Opacity = 1;
      Grid_PJT_User1.IsEnabled = true;
      Grid_PJT_User1.Opacity = 1;
      Grid_PJT_User.IsEnabled = true;
      Grid_PJT_User.Opacity = 1;
      Grid_PJT_Silent.IsEnabled = true;
      Grid_PJT_Silent.Opacity = 1;
      Grid_PJT_sRGB.IsEnabled = true;
      Grid_PJT_sRGB.Opacity = 1;
      Grid_PJT_EcoPro.IsEnabled = true;
      Grid_PJT_EcoPro.Opacity = 1;
      Grid_PJT_GameAuto.IsEnabled = true;
      Grid_PJT_GameAuto.Opacity = 1;
      Grid_PJT_DarkFPS.IsEnabled = true;
      Grid_PJT_DarkFPS.Opacity = 1;
      Grid_PJT_BrightFPS.IsEnabled = true;
      Grid_PJT_BrightFPS.Opacity = 1;
    }

    /// <summary>
    /// Disables 20 of the 21 projector mode buttons and dims them to 0.3 opacity. Grid_PJT_Standard
    /// is the one left untouched, so with 3D on only Standard stays usable.
    /// </summary>
    private void Disable_not_support_DisplayMode_for_PJT3D()
    {
      Grid_PJT_Bright.IsEnabled = false;
      Grid_PJT_Bright.Opacity = 0.3;
      Grid_PJT_Presentation.IsEnabled = false;
      Grid_PJT_Presentation.Opacity = 0.3;
      Grid_PJT_Rec709.IsEnabled = false;
      Grid_PJT_Rec709.Opacity = 0.3;
      Grid_PJT_Movie.IsEnabled = false;
      Grid_PJT_Movie.Opacity = 0.3;
      Grid_PJT_DarkCinema.IsEnabled = false;
      Grid_PJT_DarkCinema.Opacity = 0.3;
      Grid_PJT_GameDark.IsEnabled = false;
      Grid_PJT_GameDark.Opacity = 0.3;
      Grid_PJT_GameBright.IsEnabled = false;
      Grid_PJT_GameBright.Opacity = 0.3;
      Grid_PJT_Game.IsEnabled = false;
      Grid_PJT_Game.Opacity = 0.3;
      Grid_PJT_Sports.IsEnabled = false;
      Grid_PJT_Sports.Opacity = 0.3;
      Grid_PJT_Football.IsEnabled = false;
      Grid_PJT_Football.Opacity = 0.3;
      Grid_PJT_User3.IsEnabled = false;
      Grid_PJT_User3.Opacity = 0.3;
      Grid_PJT_User2.IsEnabled = false;
      Grid_PJT_User2.Opacity = 0.3;
      Grid_PJT_User1.IsEnabled = false;
      Grid_PJT_User1.Opacity = 0.3;
      Grid_PJT_User.IsEnabled = false;
      Grid_PJT_User.Opacity = 0.3;
      Grid_PJT_Silent.IsEnabled = false;
      Grid_PJT_Silent.Opacity = 0.3;
      Grid_PJT_sRGB.IsEnabled = false;
      Grid_PJT_sRGB.Opacity = 0.3;
      Grid_PJT_EcoPro.IsEnabled = false;
      Grid_PJT_EcoPro.Opacity = 0.3;
      Grid_PJT_GameAuto.IsEnabled = false;
      Grid_PJT_GameAuto.Opacity = 0.3;
      Grid_PJT_DarkFPS.IsEnabled = false;
      Grid_PJT_DarkFPS.Opacity = 0.3;
      Grid_PJT_BrightFPS.IsEnabled = false;
      Grid_PJT_BrightFPS.Opacity = 0.3;
    }

    /// <summary>
    /// Milliseconds that the current-mode query blocks the calling thread before contacting the
    /// device. With 0, Thread.Sleep only gives up the rest of the thread's time slice.
    /// </summary>
    public static int QueryDisplayMode_DelayTime = 0;

    /// <summary>
    /// Model name, read only when a monitor reports mode code 9. It must be non-null then, because
    /// Contains is called on it before Is_CP3271K_P is checked.
    /// </summary>
    private static string Curr_Model;
    /// <summary>
    /// When true, Alririo_Query_CurrentDisplayMode takes the projector branch; when false, the
    /// monitor branch.
    /// </summary>
    public static bool curr_Device_if_PJT = false;

    /// <summary>
    /// Reads the device's current display mode and marks the matching button, using the projector
    /// or monitor API as curr_Device_if_PJT selects. Returns MCCS_status from the last device call
    /// made, so in the projector path a failed 3D query returns false before the mode is ever read.
    /// </summary>
    public bool Alririo_Query_CurrentDisplayMode()
    {

      if (curr_Device_if_PJT)
      {
        // After the delay, buttons are re-enabled and every pressed flag is cleared, so a
        // selection or 3D greying from a previous call does not carry over. If a later query
        // fails, the projector buttons stay enabled with none marked.
        Thread.Sleep(QueryDisplayMode_DelayTime);
        Enable_all_DisplayMode_for_PJT3D();

        PJT_BrightIsPressed = false;
        PJT_PresentationIsPressed = false;
        PJT_StandardIsPressed = false;
        PJT_REC709IsPressed = false;
        PJT_MovieIsPressed = false;
        PJT_DarkCinemaIsPressed = false;
        PJT_GameDarkIsPressed = false;
        PJT_GameBrightIsPressed = false;
        PJT_GameIsPressed = false;
        PJT_SportsIsPressed = false;
        PJT_FootballIsPressed = false;
        PJT_User1IsPressed = false;
        PJT_User2IsPressed = false;
        PJT_User3IsPressed = false;
        PJT_UserIsPressed = false;
        PJT_SilentIsPressed = false;
        PJT_sRGBIsPressed = false;
        PJT_EcoProIsPressed = false;
        PJT_GameAutoIsPressed = false;
        PJT_DarkFPSIsPressed = false;
        PJT_BrightFPSIsPressed = false;

        // The 3D state is read into MCCS_Cur and MCCS_Max, which the display-mode query below then
        // overwrites.
        MCCS_status = AlririoMCCS_Projector_API.Projector_GET_3D_function(ref MCCS_Cur, ref MCCS_Max);
        if (MCCS_status == true)
        {
          // Any non-zero 3D value counts as on. In that case the current mode is not read,
          // current_display_mode_VCPCode keeps its previous value, and Standard, the only mode
          // left enabled, is selected.
          if (MCCS_Cur != 0)
          {   // 3D function on 
            Disable_not_support_DisplayMode_for_PJT3D();
            set_PJT_standard_button_UI();
          }
          else
          {  // current display mode

            // Reached only with 3D off; the projector's mode code comes back in MCCS_Cur.
            MCCS_status = AlririoMCCS_Projector_API.Projector_GET_DisplayMode(ref MCCS_Cur, ref MCCS_Max);


            if (MCCS_status == true)
            {
              // Codes 0 to 20 each map to one projector button. Any other code leaves every button
              // unmarked, because all the flags were cleared above. For example, a code of 7 marks
              // User2 and sets the colour profile support for "user2".
              current_display_mode_VCPCode = MCCS_Cur;
              if (current_display_mode_VCPCode == 0)
              {
                set_PJT_standard_button_UI();
              }
              else if (current_display_mode_VCPCode == 1)
              {
                set_PJT_rec709_button_UI();
              }
              else if (current_display_mode_VCPCode == 2)
              {
                set_PJT_movie_button_UI();
              }
              else if (current_display_mode_VCPCode == 3)
              {
                set_PJT_GameDark_button_UI();
              }
              else if (current_display_mode_VCPCode == 4)
              {
                set_PJT_GameBright_button_UI();
              }
              else if (current_display_mode_VCPCode == 5)
              {
                set_PJT_football_button_UI();
              }
              else if (current_display_mode_VCPCode == 6)
              {
                // The three numbered user modes, codes 6 to 8, also set the colour profile support
                // for that user slot; no other code does.
                set_PJT_user1_button_UI();
                set_support_ColorProfile("user1");
              }
              else if (current_display_mode_VCPCode == 7)
              {
                set_PJT_user2_button_UI();
                set_support_ColorProfile("user2");
              }
              else if (current_display_mode_VCPCode == 8)
              {
                set_PJT_user3_button_UI();
                set_support_ColorProfile("user3");
              }
              else if (current_display_mode_VCPCode == 9)
              {
                set_PJT_DarkCinema_button_UI();
              }
              else if (current_display_mode_VCPCode == 10)
              {
                set_PJT_game_button_UI();
              }
              else if (current_display_mode_VCPCode == 11)
              {
                set_PJT_sports_button_UI();
              }
              else if (current_display_mode_VCPCode == 12)
              {
                set_PJT_silent_button_UI();
              }
              else if (current_display_mode_VCPCode == 13)
              {
                set_PJT_user_button_UI();
              }
              else if (current_display_mode_VCPCode == 14)
              {
                set_PJT_bright_button_UI();
              }
              else if (current_display_mode_VCPCode == 15)
              {
                set_PJT_presentation_button_UI();
              }
              else if (current_display_mode_VCPCode == 16)
              {
                set_PJT_sRGB_button_UI();
              }
              else if (current_display_mode_VCPCode == 17)
              {
                set_PJT_EcoPro_button_UI();
              }
              else if (current_display_mode_VCPCode == 18)
              {
                set_PJT_GameAuto_button_UI();
              }
              else if (current_display_mode_VCPCode == 19)
              {
                set_PJT_DarkFPS_button_UI();
              }
              else if (current_display_mode_VCPCode == 20)
              {
                set_PJT_BrightFPS_button_UI();
              }

            }
          }
        }
      } 

      else
      {
        // Monitor path: the same delay, then the monitor API supplies the mode code.
        Thread.Sleep(QueryDisplayMode_DelayTime);
        MCCS_status = AlririoMCCS_API.Monitor_GET_DisplayMode(ref MCCS_Cur, ref MCCS_Max);

        if (MCCS_status == true )
        {
          {
            // All monitor pressed flags are reset before the code is mapped, except UserIsPressed,
            // which is set true.
            Game1IsPressed = false;
            Game2IsPressed = false;
            Game3IsPressed = false;
            UserIsPressed = true;
            StandardIsPressed = false;
            ECOIsPressed = false;
            GraphicIsPressed = false;
            MovieIsPressed = false;
            sRGBIsPressed = false;
            RGB1_IsPressed = false;
            RGB2_IsPressed = false;
            RGB3_IsPressed = false;
            ReadingIsPressed = false;
            DarkroomIsPressed = false;
            HDRIsPressed = false;
            Calibration1IsPressed = false;
            Calibration2IsPressed = false;

            // Stored only when the query succeeds; on failure the previous code stays.
            current_display_mode_VCPCode = MCCS_Cur;

            // Codes 0 to 17 are mapped; several share a button, and codes 9, 11, 14 and 15 depend
            // on the model flags. Any other code falls through to set_NoDisplayMode_button_UI.
            if (MCCS_Cur == 0)
            {
              set_user_button_UI();


            }
            else if (MCCS_Cur == 5)
            {
              set_game1_button_UI();
            }
            else if (MCCS_Cur == 6)
            {
              set_game2_button_UI();
            }
            else if (MCCS_Cur == 7)
            {
              set_game3_button_UI();
            }
            else if (MCCS_Cur == 1)
            {
              set_standard_button_UI();
            }
            else if (MCCS_Cur == 2)
            {
              set_ECO_button_UI();
            }
            else if (MCCS_Cur == 3)
            {
              set_graphic_button_UI();
            }
            else if (MCCS_Cur == 4)
            {
              set_movie_button_UI();
            }

            else if (MCCS_Cur == 8)
            {
              set_AdobeRGB_button_UI();
            }
            else if (MCCS_Cur == 9)
            {

              // Code 9 marks AdobeRGB when the model name contains the checked substring or
              // Is_CP3271K_P is set, and sRGB otherwise. Code 8 always marks AdobeRGB.
              if (Curr_Model.Contains("CP3271K P") || Is_CP3271K_P)
              {
                set_AdobeRGB_button_UI();
              }
              else
              {
                set_sRGB_button_UI();
              }
            }
            else if (MCCS_Cur == 10)
            {
              set_Rec709_button_UI();
            }
            else if (MCCS_Cur == 11)//HDR mode
            {
              // Code 11 marks Rec709 only for IsConceptD_Model models other than Is_CM2241W; every
              // other model, including Is_CM2241W, gets the HDR button.
              if (IsConceptD_Model && !Is_CM2241W)
              {
                set_Rec709_button_UI();
              }
              else
              {
                set_HDR_button_UI();
              }
            }
            else if (MCCS_Cur == 12)//Reading mode
            {
              set_Reading_button_UI();
            }
            else if (MCCS_Cur == 13)//Darkroom mode
            {
              set_Darkroom_button_UI();
            }
            else if (MCCS_Cur == 14)
            {
              // On Is_CM2241W code 14 marks Rec709, elsewhere sRGB. Code 15 below likewise marks
              // ECO on Is_CM2241W and Movie elsewhere.
              if (Is_CM2241W)
              {
                set_Rec709_button_UI();

              }
              else
              {
                set_sRGB_button_UI();
              }
            }
            else if (MCCS_Cur == 15)
            {
              if (Is_CM2241W)
              {
                set_ECO_button_UI();
              }
              else
              {
                set_movie_button_UI();
              }

            }
            else if (MCCS_Cur == 16)
            {
              set_calibration1_button_UI();
            }
            else if (MCCS_Cur == 17)
            {
              set_calibration2_button_UI();
            }
            else
            {
              set_NoDisplayMode_button_UI();
            }
          }
        }
        else
        {
          // On a failed monitor query, the pressed flags are left as they were and the no-mode
          // button is shown.
          set_NoDisplayMode_button_UI();
        }
      }

      // In the projector path this is the result of the 3D query when 3D is on or that query
      // failed, and of the display-mode query otherwise. With curr_Device_if_PJT true it can only
      // come from those calls.
      return MCCS_status;
    }

  }
}
