/*
 * Drives which picture-mode button in the main window looks selected. Each set_*_button_UI method
 * sets one mode's pressed flag true and clears the others it lists. It swaps each button
 * background it styles between a "_normal" and a "_press" resource key, and paints the chosen
 * mode's label white and the rest grey. It also shows or hides the game and user expander toggles.
 * The reset helpers for the game group and the other display-mode groups are called from each
 * setter, and every setter rewrites each flag and brush it touches. None of them reads what was
 * selected before, so they can be called in any order.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Timers;
using BelveZa.Alririo_Class;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using System.Runtime.ExceptionServices;
using System.Net.NetworkInformation;
using System.Windows.Interop;

namespace WelmeTo
{
    public partial class MainWindow : System.Windows.Window, INotifyPropertyChanged, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Selects the third game mode. It writes the game, user, standard, ECO, graphic, movie and
        /// calibration flags. It styles the game buttons 1 to 3 and both calibration buttons
        /// directly, and leaves the remaining display-mode groups to the two reset helpers called
        /// in the middle.
        /// </summary>
        private void set_game3_button_UI()
        {
            // Game3IsPressed is the only flag set true here. The sRGB, RGB, Reading, Darkroom and
            // HDR flags are not written by this setter.
            Game1IsPressed = false;
            Game2IsPressed = false;
            Game3IsPressed = true;
            UserIsPressed = false;
            StandardIsPressed = false;
            ECOIsPressed = false;
            GraphicIsPressed = false;
            MovieIsPressed = false;
            Calibration1IsPressed = false;
            Calibration2IsPressed = false;
            // Backgrounds are set with SetResourceReference, so each brush is looked up by key in
            // the resource dictionaries and follows later changes to that resource. The keys are
            // plain strings, so a misspelt key is not caught at compile time. Only the backgrounds
            // of slots 1 to 3 are written in this method.
            button_mode1.SetResourceReference(Button.BackgroundProperty, "Game1_normal");
            button_mode2.SetResourceReference(Button.BackgroundProperty, "Game2_normal");
            button_mode3.SetResourceReference(Button.BackgroundProperty, "Game3_press");
            // Only the selected game's expander toggle stays enabled and visible. The other two
            // are set to Hidden, which keeps their layout space, so the row does not reflow when
            // the selected game changes.
            button_enable_game1_expander.IsEnabled = false;
            button_enable_game2_expander.IsEnabled = false;
            button_enable_game3_expander.IsEnabled = true;
            button_enable_game1_expander.Visibility = Visibility.Hidden;
            button_enable_game2_expander.Visibility = Visibility.Hidden;
            button_enable_game3_expander.Visibility = Visibility.Visible;
            // All three hide helpers run, game3's included, right after the game3 toggle was made
            // visible. The toggle button and its expander panel are handled by separate steps.
            hide_game1_expender();
            hide_game2_expender();
            hide_game3_expender();
            // Both group resets run after the flags are written and before the label colours
            // below. The white and grey brushes that follow are therefore the last values this
            // method gives label_mode1 to label_mode8.
            set_GenericDisplayMode_UIStatustoNormal();
            set_OtherDisplayMode_UIStatustoNormal();
            // Inactive labels get opaque grey, 153 in each colour channel. The active label gets
            // opaque white, with every channel at byte.MaxValue. A new SolidColorBrush is created
            // for each label on every call.
            label_mode1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            // Slot 3 is the one white label here, matching the Game3_press background set above.
            label_mode3.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
            label_mode4.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode5.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode6.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode7.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode8.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            // Both calibration buttons and labels go back to their normal look, in line with
            // Calibration1IsPressed and Calibration2IsPressed being cleared above.
            button_mode_calibration1.SetResourceReference(Button.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Button.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode_calibration2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
        }
        /// <summary>
        /// Selects the user mode. It is the only setter in this group that leaves the user expander
        /// toggle enabled and visible.
        /// </summary>
        private void set_user_button_UI()
        {

            // All seventeen pressed flags are written, with only UserIsPressed true. Each non-game
            // setter below opens with the same seventeen assignments and a different single flag
            // true.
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
            // Game-group styling is left to this helper. Unlike set_game3_button_UI, this method
            // writes no backgrounds for button_mode1 to button_mode3.
            set_GameMode_UIStatustoNormal();
            button_mode4.SetResourceReference(Button.BackgroundProperty, "User_press");
            button_mode5.SetResourceReference(Button.BackgroundProperty, "Standard_normal");
            button_mode6.SetResourceReference(Button.BackgroundProperty, "Graphic_normal");
            // Slots 7 and 8 show different artwork per model. A ConceptD model other than CM2241W
            // shows ECO on slot 7 and CAD on slot 8. CM2241W shows CAD on slot 7 and Movie on slot
            // 8. Every other model shows ECO and Movie. The first condition excludes CM2241W, so
            // that model always reaches the second branch even if it is also flagged as ConceptD.
            if (Alririo_Special_Model_List.IsConceptD_Model && !Alririo_Special_Model_List.Is_CM2241W)
            {
                // Neither slot 7 nor slot 8 is the selected mode here, so each branch uses only
                // "_normal" keys.
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
            }
            else if (Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");
            }
            else
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");



            }


            // Enabled and Visible are set only in this setter. Every other setter in this group
            // disables the toggle and hides it.
            button_enable_user_expander.IsEnabled = true;
            button_enable_user_expander.Visibility = Visibility.Visible;
            // hide_user_expender still runs even though the toggle was just shown. The toggle and
            // its panel are handled as separate steps, as in the game setters.
            hide_user_expender();
            // label_mode4 turns white, the same slot whose background uses User_press; all other
            // mode labels turn grey.
            label_mode1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode3.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode4.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
            label_mode5.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode6.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode7.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode8.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));

            // Runs here before the calibration reset. In set_calibration1_button_UI the same
            // helper is the last call instead.
            set_OtherDisplayMode_UIStatustoNormal();
            button_mode_calibration1.SetResourceReference(Button.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Button.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode_calibration2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
        }
        /// <summary>
        /// Selects the standard mode. It follows the structure of set_user_button_UI, with
        /// Standard_press on slot 5 and the user expander toggle disabled and hidden.
        /// </summary>
        private void set_standard_button_UI()
        {
            Game1IsPressed = false;
            Game2IsPressed = false;
            Game3IsPressed = false;
            UserIsPressed = false;
            StandardIsPressed = true;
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
            // Called after every flag has been cleared except StandardIsPressed, so the game group
            // is restyled with all three game flags false.
            set_GameMode_UIStatustoNormal();
            button_mode4.SetResourceReference(Button.BackgroundProperty, "User_normal");
            button_mode5.SetResourceReference(Button.BackgroundProperty, "Standard_press");
            button_mode6.SetResourceReference(Button.BackgroundProperty, "Graphic_normal");
            // The model test only picks which normal artwork slots 7 and 8 show, since neither is
            // the selected mode here.
            if (Alririo_Special_Model_List.IsConceptD_Model && !Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
            }
            else if (Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");
            }
            else
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");

            }

            // Setting IsEnabled to false stops the toggle receiving input. Hidden keeps its layout
            // space, so the buttons around it do not move.
            button_enable_user_expander.IsEnabled = false; ;
            button_enable_user_expander.Visibility = Visibility.Hidden;
            hide_user_expender();
            label_mode1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode3.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode4.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            // White goes to label_mode5, the slot whose background uses Standard_press.
            label_mode5.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
            label_mode6.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode7.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode8.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));

            // Runs after the mode labels and before the calibration buttons are reset, in the same
            // order as the user setter.
            set_OtherDisplayMode_UIStatustoNormal();
            button_mode_calibration1.SetResourceReference(Button.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Button.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode_calibration2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
        }
        /// <summary>
        /// Selects the ECO mode. On every model ECOIsPressed puts the pressed look on slot 7, but
        /// the artwork shown on that slot depends on the model.
        /// </summary>
        private void set_ECO_button_UI()
        {
            Game1IsPressed = false;
            Game2IsPressed = false;
            Game3IsPressed = false;
            UserIsPressed = false;
            StandardIsPressed = false;
            // ECOIsPressed is the only flag set true; the game flags, user, standard, graphic,
            // movie and calibration flags are all cleared.
            ECOIsPressed = true;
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
            set_GameMode_UIStatustoNormal();
            button_mode4.SetResourceReference(Button.BackgroundProperty, "User_normal");
            button_mode5.SetResourceReference(Button.BackgroundProperty, "Standard_normal");
            button_mode6.SetResourceReference(Button.BackgroundProperty, "Graphic_normal");
            // Worked case: on CM2241W the ECO selection presses slot 7, whose key there is
            // CAD_press, and slot 8 stays Movie_normal. On the other two model groups slot 7 shows
            // ECO_press and slot 8 stays normal.
            if (Alririo_Special_Model_List.IsConceptD_Model && !Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_press");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
            }
            else if (Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "CAD_press");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");
            }
            else
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_press");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");



            }

            // The user expander toggle is disabled and hidden, as in every setter except
            // set_user_button_UI.
            button_enable_user_expander.IsEnabled = false; ;
            button_enable_user_expander.Visibility = Visibility.Hidden;
            hide_user_expender();
            label_mode1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode3.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode4.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode5.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode6.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
            label_mode7.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode8.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            set_OtherDisplayMode_UIStatustoNormal();
            button_mode_calibration1.SetResourceReference(Button.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Button.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode_calibration2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
        }
        /// <summary>
        /// Selects the graphic mode by pressing slot 6 with Graphic_press. Slots 7 and 8 keep their
        /// normal artwork, chosen by the same model test as the other setters.
        /// </summary>
        private void set_graphic_button_UI()
        {
            Game1IsPressed = false;
            Game2IsPressed = false;
            Game3IsPressed = false;
            UserIsPressed = false;
            StandardIsPressed = false;
            ECOIsPressed = false;
            GraphicIsPressed = true;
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
            // Game-group styling is again left to the helper after all game flags are cleared.
            set_GameMode_UIStatustoNormal();
            button_mode4.SetResourceReference(Button.BackgroundProperty, "User_normal");
            button_mode5.SetResourceReference(Button.BackgroundProperty, "Standard_normal");
            button_mode6.SetResourceReference(Button.BackgroundProperty, "Graphic_press");
            if (Alririo_Special_Model_List.IsConceptD_Model && !Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
            }
            else if (Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");
            }
            else
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");



            }



            // Same toggle handling as the other non-user setters, so leaving the user mode through
            // this setter hides the user toggle.
            button_enable_user_expander.IsEnabled = false; ;
            button_enable_user_expander.Visibility = Visibility.Hidden;
            hide_user_expender();
            label_mode1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode3.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode4.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode5.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode6.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode7.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
            label_mode8.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            set_OtherDisplayMode_UIStatustoNormal();
            button_mode_calibration1.SetResourceReference(Button.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Button.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode_calibration2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
        }
        /// <summary>
        /// Selects the movie mode. MovieIsPressed always lands on slot 8, whatever artwork that
        /// slot carries on the detected model.
        /// </summary>
        private void set_movie_button_UI()
        {
            Game1IsPressed = false;
            Game2IsPressed = false;
            Game3IsPressed = false;
            UserIsPressed = false;
            StandardIsPressed = false;
            ECOIsPressed = false;
            GraphicIsPressed = false;
            MovieIsPressed = true;
            sRGBIsPressed = false;
            RGB1_IsPressed = false;
            RGB2_IsPressed = false;
            RGB3_IsPressed = false;
            ReadingIsPressed = false;
            DarkroomIsPressed = false;
            HDRIsPressed = false;
            Calibration1IsPressed = false;
            Calibration2IsPressed = false;
            set_GameMode_UIStatustoNormal();
            button_mode4.SetResourceReference(Button.BackgroundProperty, "User_normal");
            button_mode5.SetResourceReference(Button.BackgroundProperty, "Standard_normal");
            button_mode6.SetResourceReference(Button.BackgroundProperty, "Graphic_normal");


            // Example: a ConceptD model other than CM2241W has CAD on slot 8, so a movie selection
            // shows CAD_press there. CM2241W and all other models show Movie_press on slot 8, and
            // slot 7 keeps its normal look.
            if (Alririo_Special_Model_List.IsConceptD_Model && !Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "CAD_press");
            }
            else if (Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_press");
            }
            else
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_press");



            }




            // The user expander toggle is disabled and hidden, and its panel goes through
            // hide_user_expender.
            button_enable_user_expander.IsEnabled = false; ;
            button_enable_user_expander.Visibility = Visibility.Hidden;
            hide_user_expender();
            label_mode1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode3.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode4.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode5.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode6.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode7.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            // label_mode8 turns white, matching the pressed background placed on slot 8 above.
            label_mode8.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
            set_OtherDisplayMode_UIStatustoNormal();
            button_mode_calibration1.SetResourceReference(Button.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Button.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode_calibration2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
        }

        /// <summary>
        /// Selects the first calibration mode. Unlike the other setters, the calibration buttons
        /// are styled before the user expander and the labels.
        /// set_OtherDisplayMode_UIStatustoNormal is called last, after every brush this method
        /// writes.
        /// </summary>
        private void set_calibration1_button_UI()
        {
            Game1IsPressed = false;
            Game2IsPressed = false;
            Game3IsPressed = false;
            UserIsPressed = false;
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
            // Calibration1IsPressed is the only flag set true. The game group is then restyled by
            // the same helper as in the other non-game setters.
            Calibration1IsPressed = true;
            Calibration2IsPressed = false;
            set_GameMode_UIStatustoNormal();
            button_mode4.SetResourceReference(Button.BackgroundProperty, "User_normal");
            button_mode5.SetResourceReference(Button.BackgroundProperty, "Standard_normal");
            button_mode6.SetResourceReference(Button.BackgroundProperty, "Graphic_normal");
            // Slots 7 and 8 get only normal artwork on every model, since neither holds the
            // selected mode.
            if (Alririo_Special_Model_List.IsConceptD_Model && !Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
            }
            else if (Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");
            }
            else
            {
                button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");



            }

            // The calibration backgrounds are set here, ahead of the labels. The second
            // calibration button keeps its normal look because Calibration2IsPressed was cleared
            // above.
            button_mode_calibration1.SetResourceReference(Button.BackgroundProperty, "Calibration1_press");
            button_mode_calibration2.SetResourceReference(Button.BackgroundProperty, "Calibration2_normal");


            // The user expander toggle is disabled and hidden, and its panel goes through
            // hide_user_expender, as in the other non-user setters.
            button_enable_user_expander.IsEnabled = false; ;
            button_enable_user_expander.Visibility = Visibility.Hidden;
            hide_user_expender();
            // All eight mode labels turn grey, so none of the main mode slots shows as active
            // while calibration 1 is selected.
            label_mode1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode3.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode4.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode5.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode6.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode7.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            label_mode8.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));

            // The first calibration label is the only white label after this method.
            label_mode_calibration1.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
            label_mode_calibration2.Foreground = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 153, 153, 153));
            // This call is the final step, after every flag, background and label brush set in
            // this method.
            set_OtherDisplayMode_UIStatustoNormal();
        }


    }
}
