/*
 * Reads the monitor's supported display modes over MCCS and rebuilds the display-mode page of the
 * main window to match. The query returns a bit mask, which is expanded into a 0/1 array indexed
 * by bit position. The method then resets every mode button through the hide/show helpers below,
 * picks one layout branch (two fixed-mask special models, the CM/CP family, or a generic per-bit
 * layout) and fills ModeLists in the same order the buttons appear. Three second-row slots are
 * assigned in turn through a running counter, and any unused slots get dimmed placeholder grids.
 * The helpers must run before the branch logic, because each branch only turns buttons on.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using BelveZa.Alririo_Class;

namespace WelmeTo
{
    //WelmeTo UI
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns the query status. On failure the UI and ModeLists are left as they were, apart
        /// from the two position indexes reset just below.
        /// </summary>
        public bool Alririo_Query_SupportDisplayMode()
        {
            uint supprt_list;
            supprt_list = 0;
            // Set only in the generic branch when any game bit is present; it decides whether the
            // tab headers say GameView or Visual Modes.
            bool is_support_game_mode = false;

            // These defaults are reset on every call, even a failed one. The generic branch may
            // lower them later when the sRGB or Rec.709 button lands in an earlier slot.
            sRGB_UI_positon_index = 2;
            REC709_UI_positon_index = 3;

            // The call fills supprt_list with one bit per supported mode and updates MCCS_Max by
            // reference. The UI is only touched when it reports success.
            MCCS_status = AlririoMCCS_API.Monitor_Query_SupportDisplayMode(ref supprt_list, ref MCCS_Max);
            if (MCCS_status == true)
            {

                // A zero mask still counts as a successful query. It only marks the model through
                // Is_BV6_Model, and the layout below then runs with every bit clear.
                if (supprt_list == 0)
                {//no supported
                    Is_BV6_Model = true;
                }
                else
                {
                    Is_BV6_Model = false;
                }

                int i = 0;
                // The array is reallocated on each call. The code below reads indices 0 through
                // 12, so Max_Support_Display_mode must be at least 13.
                Alririo_DisplayMode_supprt_list = new int[Max_Support_Display_mode];
                int bit_mask = 0;
                for (i = 0; i < Max_Support_Display_mode; i++)
                {
                    Alririo_DisplayMode_supprt_list[i] = 0;
                    // Bit i of the mask maps to array slot i. For example, i = 5 gives bit_mask
                    // 32, and a mask with value 32 set marks slot 5 (AdobeRGB in the checks below)
                    // as 1.
                    bit_mask = (int)Math.Pow(2, i);
                    if ((supprt_list & (uint)bit_mask) == (uint)bit_mask)
                    {
                        Alririo_DisplayMode_supprt_list[i] = 1;
                    }
                }

                // Every mode button is collapsed first, so a monitor queried after a different one
                // only shows what its own bits enable. Then the basic row is restored and the
                // projector grids are hidden.
                hide_adv_MNT_displaymode_button();
                show_basic_MNT_displaymode_button();
                hide_PJT_displaymode_button();
                
                // ModeLists is rebuilt from scratch, and the order of Add calls below sets the
                // order of its entries.
                ModeLists.Clear();
                // mode8 is made visible again here because the HDR logic further down may have
                // collapsed it on an earlier call.
                button_mode8.Visibility = Visibility.Visible;
                label_mode8.Visibility = Visibility.Visible;
                // Counts how many buttons have taken the three second-row slots. Value 0 maps to
                // left 194, 1 to 344 and 2 to 497, all at top 39. Any value above 2 means the row
                // is full, and the empty-placeholder block at the end does nothing.
                int second_row_count = 0;

                // All three model flags are cleared before they are re-detected, so a flag from an
                // earlier monitor cannot carry over.
                Alririo_Special_Model_List.Is_CP3271K_P = false;
                Alririo_Special_Model_List.Is_CM2241W = false;
                Alririo_Special_Model_List.IsConceptD_Model = false;

                Grid_Calibration.Visibility = Visibility.Collapsed;
                // This is a plain substring test on the model name, so any name containing either
                // letter pair takes the wider calibration layout and shifts the game view and
                // advanced-setting controls.
                if(Curr_Model.Contains("CM") || Curr_Model.Contains("CP"))
                {
                    Alririo_Special_Model_List.IsConceptD_Model = true;
                    Grid_GameView.Margin = new System.Windows.Thickness(81, -3, -87, -1);
                    DockPanel_AdvancedSetting.Margin = new System.Windows.Thickness(290, 296, 0, 0);
                    button_AdvanceSetting_Lite.Margin = new System.Windows.Thickness(290, 296, 0, 0);
                    Grid_Calibration.Visibility = Visibility.Visible;
                    // The two calibration names are added before any color mode, which is why the
                    // CM/CP branch below reads its label names from index 2 onward.
                    if (this.Resources["Calibration1Mode"] != null)
                    {
                        ModeLists.Add(this.Resources["Calibration1Mode"].ToString());
                    }
                    if (this.Resources["Calibration2Mode"] != null)
                    {
                        ModeLists.Add(this.Resources["Calibration2Mode"].ToString());
                    }


                }
                else
                {
                    Grid_GameView.Margin = new System.Windows.Thickness(0, -3, -6, -66);
                    DockPanel_AdvancedSetting.Margin = new System.Windows.Thickness(370, 296, 0, 0);
                    button_AdvanceSetting_Lite.Margin = new System.Windows.Thickness(370, 296, 0, 0);
                    Grid_Calibration.Visibility = Visibility.Collapsed;
                }
                // A match on either the exact mask value or a case-sensitive equal model string
                // selects this branch. It is tested before the CM/CP flag, so a model already
                // flagged by the substring test still gets this fixed layout.
                if ((supprt_list == 0x1E14) || (string.Compare(Curr_Model, "CP3271K P",false) == 0))
                {//CP3271K-P
                    Alririo_Special_Model_List.Is_CP3271K_P = true;
                    // Setting the count to 8 marks the row as full, so no empty placeholder grids
                    // are shown for this model.
                    second_row_count = 8;
                    Grid_RGB1_Adobe_button.Margin = new System.Windows.Thickness(194, 39, 0, 0);
                    Grid_RGB2_sRGB_button.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                    Grid_RGB3_REC709_button.Margin = new System.Windows.Thickness(497, 39, 0, 0);

                    Grid_RGB1_Adobe_button.Visibility = Visibility.Visible;
                    Grid_RGB2_sRGB_button.Visibility = Visibility.Visible;
                    Grid_RGB3_REC709_button.Visibility = Visibility.Visible;

                    // The three RGB buttons keep their names but show different modes here. The
                    // names added to ModeLists follow the label order, left to right.
                    label_mode9_AdobeRGB.Content = "sRGB";
                    label_mode10_sRGB2.Content = "DCI-P3";
                    label_mode11_Rec709.Content = "HDR";
                    ModeLists.Add("sRGB");
                    ModeLists.Add("DCI-P3");
                    ModeLists.Add("HDR");

                    // FindResource throws when the key is missing, unlike the Resources indexer
                    // checks used for the mode names. These style keys must therefore exist in the
                    // window's resources.
                    this.button_mode7.Style = (Style)this.FindResource("ECOMode_Button");
                    this.button_mode8.Style = (Style)this.FindResource("CAD_CAMMode_Button_CP3");
                }
                else if ((supprt_list == 0x1E30) || (string.Compare(Curr_Model, "CM2241W",false)==0))
                {//CM2241W
                    // This uses the same fixed three-button layout as the branch above, but with
                    // its own labels and styles. Its flag later also swaps the ECO entry for
                    // CAD/CAM.
                    Alririo_Special_Model_List.Is_CM2241W = true;
                    second_row_count = 8;
                    Grid_RGB1_Adobe_button.Margin = new System.Windows.Thickness(194, 39, 0, 0);
                    Grid_RGB2_sRGB_button.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                    Grid_RGB3_REC709_button.Margin = new System.Windows.Thickness(497, 39, 0, 0);

                    Grid_RGB1_Adobe_button.Visibility = Visibility.Visible;
                    Grid_RGB2_sRGB_button.Visibility = Visibility.Visible;
                    Grid_RGB3_REC709_button.Visibility = Visibility.Visible;

                    label_mode9_AdobeRGB.Content = "AdobeRGB";
                    label_mode10_sRGB2.Content = "sRGB";
                    label_mode11_Rec709.Content = "DCI-P3";
                    ModeLists.Add("AdobeRGB");
                    ModeLists.Add("sRGB");
                    ModeLists.Add("DCI-P3");
                    this.button_mode7.Style = (Style)this.FindResource("CAD_CAMMode_Button_CM2");
                    this.button_mode8.Style = (Style)this.FindResource("MovieMode_Button");
                }
                else if (Alririo_Special_Model_List.IsConceptD_Model)//Concept D
                {
                    // The CM/CP family always uses the three RGB button positions. Its labels come
                    // from whichever color bits are set, not from fixed text.
                    second_row_count = 8;

                    //check AdobeRGB
                    if (Alririo_DisplayMode_supprt_list[5] == 1)
                    {
                        ModeLists.Add("AdobeRGB");
                    }
                    //check DCI-P3
                    if (Alririo_DisplayMode_supprt_list[12] == 1)
                    {
                        ModeLists.Add("DCI-P3");
                    }
                    //check HDR
                    if (Alririo_DisplayMode_supprt_list[2] == 1)
                    {
                        ModeLists.Add("HDR");
                    }
                    //check sRGB
                    if (Alririo_DisplayMode_supprt_list[4] == 1)
                    {
                        ModeLists.Add("sRGB");
                    }
                    // Indices 2 to 4 skip the two calibration names added above. This requires
                    // both calibration resources to exist and at least three of the four color
                    // modes to be supported; otherwise a missing entry leaves its label blank. The
                    // order of the checks above decides which three names are shown.
                    label_mode9_AdobeRGB.Content = ModeLists.Count > 2 ? ModeLists[2] : "";
                    label_mode10_sRGB2.Content = ModeLists.Count > 3 ? ModeLists[3] : "";
                    label_mode11_Rec709.Content = ModeLists.Count > 4 ? ModeLists[4] : "";

                    Grid_RGB1_Adobe_button.Margin = new System.Windows.Thickness(194, 39, 0, 0);
                    Grid_RGB2_sRGB_button.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                    Grid_RGB3_REC709_button.Margin = new System.Windows.Thickness(497, 39, 0, 0);

                    Grid_RGB1_Adobe_button.Visibility = Visibility.Visible;
                    Grid_RGB2_sRGB_button.Visibility = Visibility.Visible;
                    Grid_RGB3_REC709_button.Visibility = Visibility.Visible;

                    this.button_mode7.Style = (Style)this.FindResource("ECOMode_Button");
                    this.button_mode8.Style = (Style)this.FindResource("CAD_CAMMode_Button_CP3");

                }
                else
                {//other model can be changed visual mode        
                // In the generic branch, each supported bit claims the next free second-row slot
                // in a fixed order: Game1, Game2, Game3, AdobeRGB, sRGB, Rec.709, Reading, Dark
                // room and then HDR.
                label_mode9_AdobeRGB.Content = "AdobeRGB";
                label_mode10_sRGB2.Content = "sRGB";
                label_mode11_Rec709.Content = "Rec.709";
                 this.button_mode7.Style = (Style)this.FindResource("ECOMode_Button");
                this.button_mode8.Style = (Style)this.FindResource("MovieMode_Button");

                // The game modes are checked from bit 8 down to bit 6. Their grids keep their
                // layout positions, and each one only adds to the slot count, so later buttons
                // move right.
                if(Alririo_DisplayMode_supprt_list[8]==1)//Game1 Mode
                {
                    is_support_game_mode = true;
                    Game1_mode_grid.Visibility = Visibility.Visible;
                    if (this.Resources["Game1Mode"] != null)
                    {
                        ModeLists.Add(this.Resources["Game1Mode"].ToString());
                    }
                    second_row_count += 1;
                }
                if(Alririo_DisplayMode_supprt_list[7]==1)//Game2 Mode
                {
                    is_support_game_mode = true;
                    Game2_mode_grid.Visibility = Visibility.Visible;
                    if (this.Resources["Game2Mode"] != null)
                    {
                        ModeLists.Add(this.Resources["Game2Mode"].ToString());
                    }
                    second_row_count += 1;

                }
                if(Alririo_DisplayMode_supprt_list[6]==1)//Game3 Mode
                {
                    is_support_game_mode = true;
                    Game3_mode_grid.Visibility = Visibility.Visible;
                    if (this.Resources["Game3Mode"] != null)
                    {
                        ModeLists.Add(this.Resources["Game3Mode"].ToString());
                    }
                    second_row_count += 1;
                }
                if(Alririo_DisplayMode_supprt_list[5]==1)//AdobeRGB
                {

                    // Only the first three counts get a margin. A fourth or later button keeps
                    // whatever margin it already had from the layout.
                    if (second_row_count == 0)
                    {
                        Grid_RGB1_Adobe_button.Margin = new System.Windows.Thickness(194, 39, 0, 0);
                    }
                    else if (second_row_count == 1)
                    {
                        Grid_RGB1_Adobe_button.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                    }
                    else if (second_row_count == 2)
                    {

                        Grid_RGB1_Adobe_button.Margin = new System.Windows.Thickness(497, 39, 0, 0);
                    }
                    // The count rises whether or not a margin was set, so each later button sees
                    // one more slot taken.
                    second_row_count += 1;
                    Grid_RGB1_Adobe_button.Visibility = Visibility.Visible;
                    if (this.Resources["AdobeRGBMode"] != null)
                    {
                        ModeLists.Add(this.Resources["AdobeRGBMode"].ToString());
                    }
                }
                // The dedicated sRGB button is used only when bits 4, 1 and 0 are all set. With
                // only bit 4 set, the else branch reuses the RGB2 button for sRGB instead.
                if((Alririo_DisplayMode_supprt_list[4]==1) && (Alririo_DisplayMode_supprt_list[1] == 1) && (Alririo_DisplayMode_supprt_list[0]==1))//sRGB Mode     
                {
                    if (second_row_count == 0)
                    {
                        Grid_sRGB_button.Margin = new System.Windows.Thickness(194, 39, 0, 0);
                    }
                    else if (second_row_count == 1)
                    {
                        Grid_sRGB_button.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                    }
                    else if (second_row_count == 2)
                    {
                        Grid_sRGB_button.Margin = new System.Windows.Thickness(497, 39, 0, 0);
                    }
                    second_row_count += 1;
                    Grid_sRGB_button.Visibility = Visibility.Visible;

                    if (this.Resources["sRGBMode"] != null)
                    {
                        ModeLists.Add(this.Resources["sRGBMode"].ToString());
                    }
                }
                else if ((Alririo_DisplayMode_supprt_list[4] == 1))//HDR base
                {
                    // When this button moves into an earlier slot, its style and
                    // sRGB_UI_positon_index are changed to match that slot. For example, with no
                    // game or AdobeRGB bits set, it takes slot 0 with index 1 and the RGB1 style.
                    if (second_row_count == 0)
                    {
                        Grid_RGB2_sRGB_button.Margin = new System.Windows.Thickness(194, 39, 0, 0);
                        sRGB_UI_positon_index = 1;
                        this.button_mode10_sRGB2.Style = (Style)this.FindResource("RGB1_Button");
                    }
                    else if (second_row_count == 1)
                    {
                        Grid_RGB2_sRGB_button.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                        sRGB_UI_positon_index = 2;
                        this.button_mode10_sRGB2.Style = (Style)this.FindResource("RGB2_Button");
                    }
                    else if (second_row_count == 2)
                    {

                        // At slot 2 the index stays at the default 2 set at the top of the method,
                        // and no style is changed.
                        Grid_RGB2_sRGB_button.Margin = new System.Windows.Thickness(497, 39, 0, 0);
                    }
                    second_row_count += 1;
                    Grid_RGB2_sRGB_button.Visibility = Visibility.Visible;
                    if (this.Resources["sRGBMode"] != null)
                    {
                        ModeLists.Add(this.Resources["sRGBMode"].ToString());
                    }
                }

                // The Rec.709 button follows the same slot rule. Its style and
                // REC709_UI_positon_index are only changed for slots 1 and 2.
                if (Alririo_DisplayMode_supprt_list[3] == 1)//REC_709 Mode
                {
                    if (second_row_count == 0)
                    {
                        // At slot 0 the index keeps the default 3 set at the top of the method.
                        Grid_RGB3_REC709_button.Margin = new System.Windows.Thickness(194, 39, 0, 0);
                    }
                    else if (second_row_count == 1)
                    {
                        Grid_RGB3_REC709_button.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                        REC709_UI_positon_index = 2;
                        this.button_mode11_Rec709.Style = (Style)this.FindResource("RGB2_Button");
                    }
                    else if (second_row_count == 2)
                    {
                        Grid_RGB3_REC709_button.Margin = new System.Windows.Thickness(497, 39, 0, 0);
                        REC709_UI_positon_index = 3;
                        this.button_mode11_Rec709.Style = (Style)this.FindResource("RGB3_Button");
                    }
                    second_row_count += 1;
                    Grid_RGB3_REC709_button.Visibility = Visibility.Visible;

                    if (this.Resources["REC709Mode"] != null)
                    {
                        ModeLists.Add(this.Resources["REC709Mode"].ToString());
                    }
                }

                // The Reading button is placed after sRGB and Rec.709, so on a monitor with all
                // three it usually lands past the third slot and keeps its existing margin.
                if(Alririo_DisplayMode_supprt_list[1]==1)//Reading Mode
                {
                    if (second_row_count == 0)
                    {
                        Grid_reading_button.Margin = new System.Windows.Thickness(194, 39, 0, 0);
                    }
                    else if (second_row_count == 1)
                    {
                        Grid_reading_button.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                    }
                    else if (second_row_count == 2)
                    {
                        Grid_reading_button.Margin = new System.Windows.Thickness(497, 39, 0, 0);
                    }
                    second_row_count += 1;
                    Grid_reading_button.Visibility = Visibility.Visible;
                    if (this.Resources["ReadingMode"] != null)
                    {
                        ModeLists.Add(this.Resources["ReadingMode"].ToString());
                    }
                }
                // The Dark room button uses the same slot rule as Reading and comes right after
                // it.
                if(Alririo_DisplayMode_supprt_list[0]==1)//Dark_room
                {
                    if (second_row_count == 0)
                    {
                        Grid_Darkroom_button.Margin = new System.Windows.Thickness(194, 39, 0, 0);
                    }
                    else if (second_row_count == 1)
                    {
                        Grid_Darkroom_button.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                    }
                    else if (second_row_count == 2)
                    {
                        Grid_Darkroom_button.Margin = new System.Windows.Thickness(497, 39, 0, 0);
                    }
                    second_row_count += 1;
                    Grid_Darkroom_button.Visibility = Visibility.Visible;
                    if (this.Resources["DarkRoomMode"] != null)
                    {
                        ModeLists.Add(this.Resources["DarkRoomMode"].ToString());
                    }
                }
                if(Alririo_DisplayMode_supprt_list[2]==1)//HDR
                {
                    // If all three game bits are set, the game buttons have already filled every
                    // slot. HDR then goes straight to the position at left 650, top 164, which
                    // replaces mode8.
                    if(Alririo_DisplayMode_supprt_list[8] ==1 && Alririo_DisplayMode_supprt_list[7] == 1 && Alririo_DisplayMode_supprt_list[6] == 1)
                    {
                        // In this case the count is not increased, but it is already 3 or more, so
                        // no placeholders appear.
                        Grid_HDR_button.Margin = new System.Windows.Thickness(650, 164, 0, 0);
                        button_mode8.Visibility = Visibility.Collapsed;
                        label_mode8.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        // Example: with bits 8, 5 and 2 set, Game1 makes the count 1, AdobeRGB
                        // takes 344 and makes it 2, and HDR takes 497 and makes it 3.
                        if (second_row_count == 0)
                        {
                            Grid_HDR_button.Margin = new System.Windows.Thickness(194, 39, 0, 0);
                        }
                        else if (second_row_count == 1)
                        {

                            Grid_HDR_button.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                        }
                        else if (second_row_count == 2)
                        {

                            Grid_HDR_button.Margin = new System.Windows.Thickness(497, 39, 0, 0);
                        }
                        else
                        {
                            // With the row already full, HDR takes the mode8 position, and mode8
                            // with its label is collapsed. The Movie entry further down checks
                            // this.
                            Grid_HDR_button.Margin = new System.Windows.Thickness(650, 164, 0, 0);
                            button_mode8.Visibility = Visibility.Collapsed;
                            label_mode8.Visibility = Visibility.Collapsed;
                        }
                        second_row_count += 1;
                    }
                    
                    Grid_HDR_button.Visibility = Visibility.Visible;
                    if (this.Resources["HDRMode"] != null)
                    {
                        ModeLists.Add(this.Resources["HDRMode"].ToString());
                    }
                }
                }


                // From here on the entries are shared by every branch and are appended after the
                // mode-specific names, in the order User, Standard, ECO or CAD/CAM, Graphic,
                // CAD/CAM or Movie, and Nochange.
                if (this.Resources["UserMode"] != null)
                {
                    ModeLists.Add(this.Resources["UserMode"].ToString());
                }
                if (this.Resources["StandardMode"] != null)
                {
                    ModeLists.Add(this.Resources["StandardMode"].ToString());
                }

                // For this model the ECO slot becomes CAD/CAM, matching the CAD/CAM style given to
                // button_mode7 in its branch. label_mode6 is the label shown with button_mode7.
                if (Alririo_Special_Model_List.Is_CM2241W)
                {
                    ModeLists.Add("CAD/CAM");
                    label_mode6.Content = "CAD/CAM";
                }
                else if (this.Resources["ECOMode"] != null)
                {
                    ModeLists.Add(this.Resources["ECOMode"].ToString());
                    // The label gets the resource object itself, while ModeLists gets its string
                    // form.
                    label_mode6.Content = this.Resources["ECOMode"];
                }


                if (this.Resources["GraphicMode"] != null)
                {
                    ModeLists.Add(this.Resources["GraphicMode"].ToString());
                }

                // The Is_CM2241W check keeps CAD/CAM from being added twice. For the other special
                // models and the CM/CP family, CAD/CAM goes in the mode8 position instead of
                // Movie.
                if ((Alririo_Special_Model_List.Is_CP3271K_P || Alririo_Special_Model_List.IsConceptD_Model) && !Alririo_Special_Model_List.Is_CM2241W)
                {
                    ModeLists.Add("CAD/CAM");
                    label_mode8.Content= "CAD/CAM";
                }
                else if (this.Resources["MovieMode"] != null)
                {
                    // Movie is added only when mode8 stays visible. That means HDR has not
                    // taken over the mode8 position. This keeps ModeLists in step with the
                    // buttons actually shown.
                    if (button_mode8.Visibility == Visibility.Visible)
                    {
                        ModeLists.Add(this.Resources["MovieMode"].ToString());
                        label_mode8.Content = this.Resources["MovieMode"];
                    }
                }
                if (this.Resources["Nochange"] != null)
                {
                    ModeLists.Add(this.Resources["Nochange"].ToString());
                }
                // This is only set in the generic branch, so the special and CM/CP layouts always
                // get the Visual headers.
                if (is_support_game_mode)
                {
                    Game_view.Header = "GameView";
                    Gameview_sync.Header = "GameView Sync";
                }
                else
                {
                    Game_view.Header = "Visual Modes";
                    Gameview_sync.Header = "Visual Sync";
                }
                //Empty grid
                if(second_row_count==0)
                {
                    // Every slot left free gets a placeholder grid, so the row keeps its
                    // three-column shape. For example, a count of 1 shows placeholders at 344 and
                    // 497 only.
                    Grid_EmptyMode1.Margin = new System.Windows.Thickness(194, 39, 0, 0);
                    Grid_EmptyMode2.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                    Grid_EmptyMode3.Margin = new System.Windows.Thickness(497, 39, 0, 0);
                    Grid_EmptyMode1.Visibility = Visibility.Visible;
                    Grid_EmptyMode2.Visibility = Visibility.Visible;
                    Grid_EmptyMode3.Visibility = Visibility.Visible;
                }
                else if(second_row_count==1)
                {
                    Grid_EmptyMode2.Margin = new System.Windows.Thickness(344, 39, 0, 0);
                    Grid_EmptyMode3.Margin = new System.Windows.Thickness(497, 39, 0, 0);
                    Grid_EmptyMode2.Visibility = Visibility.Visible;
                    Grid_EmptyMode3.Visibility = Visibility.Visible;
                }
                else if (second_row_count == 2)
                {
                    Grid_EmptyMode3.Margin = new System.Windows.Thickness(497, 39, 0, 0);
                    Grid_EmptyMode3.Visibility = Visibility.Visible;
                }

            }
            // This is the same status that gated all the UI work, so callers can tell whether the
            // page was rebuilt.
            return MCCS_status;
        }
        /// <summary>
        /// Restores the basic monitor mode row. The query method calls it after hiding the advanced
        /// row, and it undoes hide_basic_MNT_displaymode_button control for control.
        /// </summary>
        public void show_basic_MNT_displaymode_button()
        {

                // The user mode is shown through its grid together with label_mode4; no
                // button_mode4 is touched here.
                User_Mode_grid.Visibility = Visibility.Visible;

            label_mode4.Visibility = Visibility.Visible;

            button_mode5.Visibility = Visibility.Visible;
            label_mode5.Visibility = Visibility.Visible;

            // The button and label numbers are crossed here: button_mode6 goes with label_mode7
            // and button_mode7 with label_mode6. This matches where the query method writes the
            // ECO or CAD/CAM label text.
            button_mode6.Visibility = Visibility.Visible;
            label_mode7.Visibility = Visibility.Visible;

            button_mode7.Visibility = Visibility.Visible;
            label_mode6.Visibility = Visibility.Visible;

            // mode8 is made visible here as well, and the HDR logic may collapse it again
            // afterwards.
            button_mode8.Visibility = Visibility.Visible;
            label_mode8.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Collapses exactly the controls that show_basic_MNT_displaymode_button makes visible,
        /// using the same crossed button and label pairs.
        /// </summary>
        public void hide_basic_MNT_displaymode_button()
        {

            User_Mode_grid.Visibility = Visibility.Collapsed;

            label_mode4.Visibility = Visibility.Collapsed;

            button_mode5.Visibility = Visibility.Collapsed;
            label_mode5.Visibility = Visibility.Collapsed;

            button_mode6.Visibility = Visibility.Collapsed;
            label_mode7.Visibility = Visibility.Collapsed;

            button_mode7.Visibility = Visibility.Collapsed;
            label_mode6.Visibility = Visibility.Collapsed;

            button_mode8.Visibility = Visibility.Collapsed;
            label_mode8.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Collapses every per-bit button and placeholder so that the query method only needs to
        /// turn on what the current mask supports.
        /// </summary>
        public void hide_adv_MNT_displaymode_button()
        {

            Game1_mode_grid.Visibility = Visibility.Collapsed;
            Game2_mode_grid.Visibility = Visibility.Collapsed;
            Game3_mode_grid.Visibility = Visibility.Collapsed;

            Grid_Darkroom_button.Visibility = Visibility.Collapsed;
            Grid_sRGB_button.Visibility = Visibility.Collapsed;
            Grid_reading_button.Visibility = Visibility.Collapsed;
            Grid_RGB1_Adobe_button.Visibility = Visibility.Collapsed;
            Grid_RGB2_sRGB_button.Visibility = Visibility.Collapsed;
            Grid_RGB3_REC709_button.Visibility = Visibility.Collapsed;

            Grid_HDR_button.Visibility = Visibility.Collapsed;

            Grid_EmptyMode1.Visibility = Visibility.Collapsed;
            Grid_EmptyMode2.Visibility = Visibility.Collapsed;
            Grid_EmptyMode3.Visibility = Visibility.Collapsed;

            // The placeholders are reset to dimmed, disabled and unlabeled, so when the query
            // method shows them they only fill space and cannot be clicked.
            Grid_EmptyMode1.Opacity = 0.3;
            Grid_EmptyMode2.Opacity = 0.3;
            Grid_EmptyMode3.Opacity = 0.3;
            Grid_EmptyMode1.IsEnabled = false;
            Grid_EmptyMode2.IsEnabled = false;
            Grid_EmptyMode3.IsEnabled = false;

            label_EmptyMode1.Content = "";
            label_EmptyMode2.Content = "";
            label_EmptyMode3.Content = "";
        }
        /// <summary>
        /// Collapses the whole PJT button set. The query method calls this on every rebuild, so
        /// none of these grids stay visible on the monitor layout.
        /// </summary>
        public void hide_PJT_displaymode_button()
        {
            Grid_PJT_Bright.Visibility = Visibility.Collapsed;
            Grid_PJT_Presentation.Visibility = Visibility.Collapsed;
            Grid_PJT_Standard.Visibility = Visibility.Collapsed;
            Grid_PJT_Rec709.Visibility = Visibility.Collapsed;
            Grid_PJT_Movie.Visibility = Visibility.Collapsed;
            Grid_PJT_DarkCinema.Visibility = Visibility.Collapsed;
            Grid_PJT_GameDark.Visibility = Visibility.Collapsed;
            Grid_PJT_GameBright.Visibility = Visibility.Collapsed;
            Grid_PJT_Game.Visibility = Visibility.Collapsed;
            Grid_PJT_Sports.Visibility = Visibility.Collapsed;
            Grid_PJT_Football.Visibility = Visibility.Collapsed;
            Grid_PJT_User1.Visibility = Visibility.Collapsed;
            Grid_PJT_User2.Visibility = Visibility.Collapsed;
            Grid_PJT_User3.Visibility = Visibility.Collapsed;
            Grid_PJT_User.Visibility = Visibility.Collapsed;
            Grid_PJT_Silent.Visibility = Visibility.Collapsed;
            Grid_PJT_sRGB.Visibility = Visibility.Collapsed;
            Grid_PJT_EcoPro.Visibility = Visibility.Collapsed;
            Grid_PJT_GameAuto.Visibility = Visibility.Collapsed;
            Grid_PJT_DarkFPS.Visibility = Visibility.Collapsed;
            Grid_PJT_BrightFPS.Visibility = Visibility.Collapsed;
        }

    }
}
