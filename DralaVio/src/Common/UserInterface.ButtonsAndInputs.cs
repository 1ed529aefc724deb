/*
 * Builds the app's themed Xamarin.Forms controls (buttons, sliders, steppers, text entries,
 * editors, pickers, switches and picture frames) as static factory methods on the shared
 * UserInterface class. Each factory reads the static theme colors, the LargeText flag and the
 * DeviceType_Android/DeviceType_iOS flags when it is called, then returns a new, fully configured
 * control. Changing the theme or LargeText later therefore does not restyle controls that already
 * exist. Several factories build on others: rounded nav on nav, large calculator on calculator,
 * and filename editor on editor. Width-taking entry factories call themselves with width 0 and
 * then apply the width. EnableButtonAlpha and FillPicker change controls that already exist
 * instead of creating new ones.
 */
using System;
using Xamarin.Forms;
using SkiaSharp.Views.Forms;
using DralaVio.Core.Modules;

#pragma warning disable CS0618 // Type or member is obsolete

namespace DralaVio.Common
{
    //------------------------------------------------------------------------
    //Control External Visuals
    //------------------------------------------------------------------------
    public partial class UserInterface
    {
        /// <summary>
        /// Builds the voice-recorder button with the start caption. Its colors come from the record
        /// palette, and its visibility and enabled state are fixed from device, feature and
        /// connection checks at creation time. Nothing here updates IsEnabled later, so if
        /// connectivity or the microphone changes, the caller must set it again.
        /// </summary>
        public static ButtonEx CreateButtonVoiceRecorder(string strName, bool bSelected)
        {
            //Themes.
            //Colors.
            Color objBorderButtonColor = UserInterface.objColorRecordBorder;
            // In the unselected state the record pair is used crosswise: text is drawn in
            // objColorRecordBg on an objColorRecordFg background. The selected branch below puts
            // them the other way round. The border color is the same in both states.
            Color objTextColorSelected = UserInterface.objColorRecordBg;
            Color objBackgroundSelected = UserInterface.objColorRecordFg;

            // Device.GetNamedSize resolves the platform's point size for a Button. LargeText
            // raises it one step, from Small to Medium.
            double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button));
            if (LargeText)
                dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button));

            if (bSelected)
            {
                objBorderButtonColor = UserInterface.objColorRecordBorder;
                objTextColorSelected = UserInterface.objColorRecordFg;
                objBackgroundSelected = UserInterface.objColorRecordBg;
            }

            // The fixed HeightRequest of 46 matches the default height used by the calculator
            // buttons and text entries below.
            ButtonEx voiceRecorder =
                new ButtonEx
                {
                    Name = strName,
                    Text = strVoiceRecorder_Start_Long,
                    TextColor = objTextColorSelected,
                    BackgroundColor = objBackgroundSelected,
                    BorderColor = objBorderButtonColor,
                    FontSize = dblFontSize,
                    Capitals = "false",
                    FontAttributes = FontAttributes.Bold,
                    BorderWidth = 2d,
                    BorderRadius = 8,
                    HeightRequest = 46
                };

            // FillAndExpand stretches the button across the row. EndAndExpand lets it claim the
            // spare vertical space and sit at the bottom of it.
            voiceRecorder.HorizontalOptions = LayoutOptions.FillAndExpand;
            voiceRecorder.VerticalOptions = LayoutOptions.EndAndExpand;

            // The button is shown only when the global voice-recorder feature flag is on and the
            // device is Android. On any other platform it stays hidden even when the flag is on.
            voiceRecorder.IsVisible =
                DralaVio.Core.Modules.General.EnableVoiceRecorder && DeviceType_Android;  //TaxaMobile2

            if (DeviceType_Android)
            {
                // On Android the button is usable only when both checks pass at this moment. For
                // example, with a microphone present but no network connection, it is shown but
                // disabled.
                voiceRecorder.IsEnabled = NetworkConnection_IsConnected() && HasMicrophone();
            }
            else
            {
                // On non-Android devices the button is disabled as well as hidden, so it cannot
                // raise a click even if a caller later makes it visible.
                voiceRecorder.IsEnabled = false; //Disable when not in use
            }

            return voiceRecorder;
        }

        /// <summary>
        /// Takes a standard nav button and overrides only its corner radius and border width. All
        /// colors, font, size and alignment come from CreateButtonNav.
        /// </summary>
        public static ButtonEx CreateButtonNavRounded(string strText, bool bSelected, double dblWidth)
        {
            ButtonEx btn = CreateButtonNav(strText, bSelected, dblWidth);

            // iOS gets radius 25 with a 2-wide border. With the nav height of 50, radius 25 is
            // half the height, so the ends are fully rounded.
            if (DeviceType_iOS)
            {
                btn.BorderRadius = 25;
                btn.BorderWidth = 2;
            }
            else
            {
                // Every platform other than iOS gets radius 50 and a 4-wide border.
                btn.BorderRadius = 50;
                btn.BorderWidth = 4;
            }

            return btn;
        }

        /// <summary>
        /// Builds a navigation button of caller-given width and height 50. When bSelected is true,
        /// the normal button palette is swapped for the selected palette.
        /// </summary>
        public static ButtonEx CreateButtonNav(string strText, bool bSelected, double dblWidth)
        {
            //Themes.
            //Colors.
            Color objTextColorUnSelected = UserInterface.objColorFgButton;
            Color objBackgroundUnSelected = UserInterface.objColorBgButton;
            Color objBorderButtonColor = UserInterface.objColorBorderButton;

            // Font.SystemFontOfSize picks the system font at a named size: Small normally, Medium
            // when LargeText is set.
            Font objFont = Font.SystemFontOfSize(NamedSize.Small);
            if (LargeText)
                objFont = Font.SystemFontOfSize(NamedSize.Medium);

            // The selected state replaces all three colors together (text, background and border),
            // so a selected button never mixes the two palettes.
            if (bSelected)
            {
                objTextColorUnSelected = UserInterface.objColorFgSelected;
                objBackgroundUnSelected = UserInterface.objColorBgSelected;
                objBorderButtonColor = UserInterface.objColorBorderButtonSelected;
            }

            // Device.OnPlatform is given the same 50 for iOS, Android and WinPhone, so the height
            // is identical on every platform.
            ButtonEx btnSettingsSub =
                new ButtonEx
                {
                    Text = strText,
                    TextColor = objTextColorUnSelected,
                    BackgroundColor = objBackgroundUnSelected,
                    BorderColor = objBorderButtonColor,
                    Font = objFont,
                    FontAttributes = FontAttributes.None,
                    BorderWidth = 2,
                    BorderRadius = 8,
                    WidthRequest = dblWidth,
                    HeightRequest = Device.OnPlatform(iOS: 50, Android: 50, WinPhone: 50)
                };

            btnSettingsSub.HorizontalOptions = LayoutOptions.CenterAndExpand;
            btnSettingsSub.VerticalOptions = LayoutOptions.CenterAndExpand;

            return btnSettingsSub;
        }

        //Helper
        public static ButtonEx CreateButtonPgDn(bool bPgDn = true)
        {
            //Themes.
            //Colors.
            Color objTextColor = UserInterface.objColorFgButton;
            // Builds the fixed 70-wide paging button on the granite background. It has no selected
            // state. bPgDn true gives "PgDn" above a down arrow; false gives an up arrow above
            // "PgUp".
            Color objBackground = UserInterface.objColorGraniteLight;
            Color objBorderButtonColor = UserInterface.objColorBorderButton;

            Font objFont = Font.SystemFontOfSize(NamedSize.Small);

            // The caption has two lines split by a newline, and the arrow is on the line nearest
            // the paging direction. The zero padding set further down keeps both lines inside the
            // 50-high button.
            string strButtonText = "PgDn\n▼";
            if (!bPgDn)
                strButtonText = "▲\n" + "PgUp";

            if (LargeText)
                objFont = Font.SystemFontOfSize(NamedSize.Medium);
            ButtonEx btnSettingsSub =
                new ButtonEx
                {
                    Text = strButtonText,
                    TextColor = objTextColor,
                    BackgroundColor = objBackground,
                    BorderColor = objBorderButtonColor,
                    Font = objFont,
                    FontAttributes = FontAttributes.Bold,
                    Capitals = "false",
                    BorderWidth = 2,
                    BorderRadius = 8,
                    WidthRequest = 70,
                    HeightRequest = Device.OnPlatform(iOS: 50, Android: 50, WinPhone: 50)
                };

            btnSettingsSub.HorizontalOptions = LayoutOptions.CenterAndExpand;
            btnSettingsSub.VerticalOptions = LayoutOptions.CenterAndExpand;
            btnSettingsSub.Padding = new Thickness(0);

            return btnSettingsSub;
        }

        /// <summary>
        /// Same look and sizing as CreateButtonNav, plus zero padding so short captions fit narrow
        /// widths. EnableButtonAlpha later switches these buttons between the same two palettes.
        /// </summary>
        public static ButtonEx CreateButtonAlpha(string strText, bool bSelected, double dblWidth)
        {
            //Themes.
            //Colors.
            Color objTextColorUnSelected = UserInterface.objColorFgButton;
            Color objBackgroundUnSelected = UserInterface.objColorBgButton;
            Color objBorderButtonColor = UserInterface.objColorBorderButton;

            Font objFont = Font.SystemFontOfSize(NamedSize.Small);
            if (LargeText)
                objFont = Font.SystemFontOfSize(NamedSize.Medium);

            if (bSelected)
            {
                objTextColorUnSelected = UserInterface.objColorFgSelected;
                objBackgroundUnSelected = UserInterface.objColorBgSelected;
                objBorderButtonColor = UserInterface.objColorBorderButtonSelected;
            }

            ButtonEx btnSettingsSub =
                new ButtonEx
                {
                    Text = strText,
                    TextColor = objTextColorUnSelected,
                    BackgroundColor = objBackgroundUnSelected,
                    BorderColor = objBorderButtonColor,
                    Font = objFont,
                    FontAttributes = FontAttributes.None,
                    BorderWidth = 2,
                    BorderRadius = 8,
                    Padding = new Thickness(0),
                    WidthRequest = dblWidth,
                    HeightRequest = Device.OnPlatform(iOS: 50, Android: 50, WinPhone: 50)
                };

            btnSettingsSub.HorizontalOptions = LayoutOptions.CenterAndExpand;
            btnSettingsSub.VerticalOptions = LayoutOptions.CenterAndExpand;

            return btnSettingsSub;
        }

        /// <summary>
        /// Restyles an existing button and sets IsEnabled in one step. Because btn is passed by
        /// ref, the caller must supply a variable, not a property or expression. The method only
        /// changes the object's properties and never reassigns btn.
        /// </summary>
        public static void EnableButtonAlpha(ref ButtonEx btn, bool bEnabled)
        {
            Color objBorderButtonColor, objTextColorUnSelected, objBackgroundUnSelected;
            // Enabled uses the full selected palette, matching a selected CreateButtonAlpha.
            // Disabled uses the normal text and background colors with the disabled border color,
            // so it differs from an unselected button only in its border.
            if (bEnabled)
            {
                objBorderButtonColor = UserInterface.objColorBorderButtonSelected;
                objTextColorUnSelected = UserInterface.objColorFgSelected;
                objBackgroundUnSelected = UserInterface.objColorBgSelected;
            }
            else
            {
                objBorderButtonColor = UserInterface.objColorBorderButtonDisabled;
                objTextColorUnSelected = UserInterface.objColorFgButton;
                objBackgroundUnSelected = UserInterface.objColorBgButton;
            }

            btn.IsEnabled = bEnabled;
            btn.TextColor = objTextColorUnSelected;
            btn.BackgroundColor = objBackgroundUnSelected;
            btn.BorderColor = objBorderButtonColor;
        }

        /// <summary>
        /// Calculator key with a caller-set width and a height defaulting to 46. The font is set as
        /// a numeric FontSize, not a Font object, so CreateButtonCalculatorLarge can replace it
        /// afterwards.
        /// </summary>
        public static ButtonEx CreateButtonCalculator(string strText, bool bSelected, double dblWidth, double dblHeight = 46)
        {
            //Themes.
            //Colors.
            Color objTextColorUnSelected = UserInterface.objColorFgButton;
            Color objBackgroundUnSelected = UserInterface.objColorBgButton;
            Color objBorderButtonColor = UserInterface.objColorBorderButton;

            double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button));
            if (LargeText)
                dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button));

            // The selected background here is objColorDralaVioDark rather than the
            // objColorBgSelected used by the other selected buttons. The text and border colors
            // match the other selected buttons.
            if (bSelected)
            {
                objTextColorUnSelected = UserInterface.objColorFgSelected;
                objBackgroundUnSelected = UserInterface.objColorDralaVioDark;
                objBorderButtonColor = UserInterface.objColorBorderButtonSelected;
            }

            // The padding on every side equals the dblFontSize_Micro value. This gives the caption
            // a margin that matches the micro font size.
            ButtonEx btnSettingsSub =
                new ButtonEx
                {
                    Text = strText,
                    TextColor = objTextColorUnSelected,
                    BackgroundColor = objBackgroundUnSelected,
                    BorderColor = objBorderButtonColor,
                    FontSize = dblFontSize,
                    FontAttributes = FontAttributes.None,
                    BorderWidth = 2,
                    BorderRadius = 8,
                    Padding = new Thickness(dblFontSize_Micro),
                    WidthRequest = dblWidth,
                    HeightRequest = dblHeight //TaxaMobile2.D
                };

            btnSettingsSub.HorizontalOptions = LayoutOptions.CenterAndExpand;
            btnSettingsSub.VerticalOptions = LayoutOptions.CenterAndExpand;

            return btnSettingsSub;
        }

        /// <summary>
        /// Builds a normal calculator key, then raises its font one step above the base: Medium
        /// normally, Large with LargeText.
        /// </summary>
        public static ButtonEx CreateButtonCalculatorLarge(string strText, bool bSelected, double dblWidth, double dblHeight = 46)
        {
            //Fonts.
            double dblFontSize;
            if (LargeText)
                dblFontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button));
            else
                dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button));

            ButtonEx btn = CreateButtonCalculator(strText, bSelected, dblWidth, dblHeight);
            // This assignment must come after CreateButtonCalculator, because that call sets its
            // own Small/Medium size, which would otherwise remain.
            btn.FontSize = dblFontSize;

            return btn;
        }

        /// <summary>
        /// Camera button that always uses the selected palette with a bold Medium or Large font. It
        /// has no HeightRequest and fills both axes, so its height comes entirely from the
        /// containing layout.
        /// </summary>
        public static ButtonEx CreateButtonCamera(string strText, double dblWidth)
        {
            //Fonts.
            Font objFont = Font.SystemFontOfSize(NamedSize.Medium);
            if (LargeText)
                objFont = Font.SystemFontOfSize(NamedSize.Large);

            ButtonEx btnCamera =
                new ButtonEx
                {
                    Text = strText,
                    TextColor = UserInterface.objColorFgSelected,
                    BackgroundColor = UserInterface.objColorBgSelected,
                    BorderColor = UserInterface.objColorBorderButtonSelected,
                    Font = objFont,
                    FontAttributes = FontAttributes.Bold,
                    BorderWidth = 2,
                    BorderRadius = 8,
                    WidthRequest = dblWidth
                };

            btnCamera.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnCamera.VerticalOptions = LayoutOptions.FillAndExpand;

            return btnCamera;
        }

        /// <summary>
        /// Popup button with the same color switching as the nav button. Its font is one step
        /// larger (Medium/Large) and bold, and the height is 50 on every platform.
        /// </summary>
        public static ButtonEx CreateButtonPopup(string strText, bool bSelected, double dblWidth)
        {
            //Themes.
            //Colors.
            Color objTextColorUnSelected = UserInterface.objColorFgButton;
            Color objBackgroundUnSelected = UserInterface.objColorBgButton;
            Color objBorderButtonColor = UserInterface.objColorBorderButton;

            //Fonts.
            Font objFont = Font.SystemFontOfSize(NamedSize.Medium);
            if (LargeText)
                objFont = Font.SystemFontOfSize(NamedSize.Large);

            if (bSelected)
            {
                objTextColorUnSelected = UserInterface.objColorFgSelected;
                objBackgroundUnSelected = UserInterface.objColorBgSelected;
                objBorderButtonColor = UserInterface.objColorBorderButtonSelected;
            }

            ButtonEx btnPopup =
                new ButtonEx
                {
                    Text = strText,
                    TextColor = objTextColorUnSelected,
                    BackgroundColor = objBackgroundUnSelected,
                    BorderColor = objBorderButtonColor,
                    Font = objFont,
                    FontAttributes = FontAttributes.Bold,
                    BorderWidth = 2,
                    BorderRadius = 8,
                    WidthRequest = dblWidth,
                    HeightRequest = Device.OnPlatform(iOS: 50, Android: 50, WinPhone: 50)
                };

            btnPopup.HorizontalOptions = LayoutOptions.CenterAndExpand;
            btnPopup.VerticalOptions = LayoutOptions.CenterAndExpand;

            return btnPopup;
        }

        /// <summary>
        /// Round 40×40 "X" close button drawn in objColorDralaVio with a black border. It takes no
        /// selected state, and its colors are set directly in the initializer below.
        /// </summary>
        public static ButtonEx CreateButtonPopupClose()
        {
            //Themes.
            //Colors.
            Color objTextColorUnSelected = UserInterface.objColorFgButton;
            Color objBackgroundUnSelected = UserInterface.objColorBgButton;
            Color objBorderButtonColor = UserInterface.objColorBorderButton;

            //Fonts.
            Font objFont = Font.SystemFontOfSize(NamedSize.Medium);
            if (LargeText)
                objFont = Font.SystemFontOfSize(NamedSize.Large);

            // Device.OnPlatform takes its arguments in the order iOS, Android, WinPhone. iOS gets
            // radius 20, which is half of the 40 size and gives a circle. Android and WinPhone get
            // 40.
            ButtonEx btnPopup =
                new ButtonEx
                {
                    Text = "X",
                    TextColor = UserInterface.objColorFgSelected,
                    BackgroundColor = UserInterface.objColorDralaVio,
                    BorderColor = UserInterface.objColorBlack,
                    Font = objFont,
                    FontAttributes = FontAttributes.Bold,
                    BorderWidth = 2,
                    BorderRadius = Device.OnPlatform(20, 40, 40), //Android.PicDB has Anomoly. Report: 12860
                    WidthRequest = 40,
                    HeightRequest = 40
                };

            // End/Center alignment puts the button at the trailing edge. The translations then
            // shift it right by dblFontSize_Micro and up by 15. Translation moves only the
            // drawing, not the layout slot, so neighboring controls do not move.
            btnPopup.HorizontalOptions = LayoutOptions.End;
            btnPopup.VerticalOptions = LayoutOptions.Center;
            btnPopup.TranslationX = dblFontSize_Micro;
            btnPopup.TranslationY = -15;
            btnPopup.Padding = new Thickness(0);

            return btnPopup;
        }

        /// <summary>
        /// Square "X" close button whose size is intWidth on both axes, default 40. The local
        /// button-color variables in this method are not used by the initializer.
        /// </summary>
        public static ButtonEx CreateButtonCalcClose(int intWidth = 40)
        {
            //Themes.
            //Colors.
            Color objTextColorUnSelected = UserInterface.objColorFgButton;
            Color objBackgroundUnSelected = UserInterface.objColorBgButton;
            Color objBorderButtonColor = UserInterface.objColorBorderButton;

            //Fonts.
            Font objFont = Font.SystemFontOfSize(NamedSize.Medium);
            if (LargeText)
                objFont = Font.SystemFontOfSize(NamedSize.Large);

            // For iOS the radius is intWidth / 2 using integer division. For example, 40 gives 20
            // and 45 gives 22. Other platforms get the full intWidth.
            ButtonEx btnPopup =
                new ButtonEx
                {
                    Text = "X",
                    TextColor = UserInterface.objColorFgSelected,
                    BackgroundColor = UserInterface.objColorDralaVio,
                    BorderColor = UserInterface.objColorBlack,
                    Font = objFont,
                    FontAttributes = FontAttributes.Bold,
                    BorderWidth = 2,
                    BorderRadius = Device.OnPlatform(intWidth / 2, intWidth, intWidth), //Android.PicDB has Anomoly. Report: 12860
                    WidthRequest = intWidth,
                    HeightRequest = intWidth
                };

            btnPopup.HorizontalOptions = LayoutOptions.End;
            btnPopup.VerticalOptions = LayoutOptions.Center;
            // The offsets are fixed at 6 right and 8 up, whatever intWidth is.
            btnPopup.TranslationX = 6;
            btnPopup.TranslationY = -8;
            btnPopup.Padding = new Thickness(0);

            return btnPopup;
        }
    

        /// <summary>
        /// 55×50 button with empty text and a transparent background and border. The 2-wide border
        /// is therefore invisible, and nothing is painted except what a caller assigns later. It is
        /// anchored to the start on both axes.
        /// </summary>
        public static ButtonEx CreateButtonCompass()
        {
            //Themes.
            //Colors.
            Color objTextColorUnSelected = UserInterface.objColorFgButton;
            Color objBackgroundUnSelected = Color.Transparent;
            Color objBorderButtonColor = Color.Transparent;

            Font objFont = Font.SystemFontOfSize(NamedSize.Small);
            if (LargeText)
                objFont = Font.SystemFontOfSize(NamedSize.Medium);

            ButtonEx btnSettingsSub =
                new ButtonEx
                {
                    Text = "",
                    TextColor = objTextColorUnSelected,
                    BackgroundColor = objBackgroundUnSelected,
                    BorderColor = objBorderButtonColor,
                    Font = objFont,
                    FontAttributes = FontAttributes.None,
                    BorderWidth = 2,
                    BorderRadius = 8,
                    WidthRequest = 55,
                    HeightRequest = Device.OnPlatform(iOS: 50, Android: 50, WinPhone: 50)
                };

            btnSettingsSub.HorizontalOptions = LayoutOptions.Start;
            btnSettingsSub.VerticalOptions = LayoutOptions.Start;

            return btnSettingsSub;
        }

        public static Slider CreateSlider(double dblMinimum, double dblMaximum, double dblValue, double dblWidth)
        {
            // The object initializer assigns in written order: Maximum, then Minimum, then Value.
            // Value is set only after both bounds are in place.
            Slider objSlider =
                new Slider
                {
                    Maximum = dblMaximum,
                    Minimum = dblMinimum,
                    Value = dblValue
                };

            objSlider.HorizontalOptions = LayoutOptions.StartAndExpand;
            objSlider.VerticalOptions = LayoutOptions.StartAndExpand;
            objSlider.WidthRequest = dblWidth;

            // objSlider2 refers to the same object as objSlider; no copy is made. On Android,
            // Scale 2 draws the slider at double size. Scale is a render transform, so the layout
            // still reserves only WidthRequest.
            Slider objSlider2 = objSlider;
            if (DeviceType_Android)
                objSlider2.Scale = 2;

            return objSlider2;
        }

        public static SliderEx CreateSliderEx(double dblMinimum, double dblMaximum, double dblValue, double dblWidth)
        {
            // Same construction as CreateSlider but with the SliderEx type. The assignment order
            // and the Android scaling are identical.
            SliderEx objSlider =
                new SliderEx
                {
                    Maximum = dblMaximum,
                    Minimum = dblMinimum,
                    Value = dblValue
                };

            objSlider.HorizontalOptions = LayoutOptions.StartAndExpand;
            objSlider.VerticalOptions = LayoutOptions.StartAndExpand;
            objSlider.WidthRequest = dblWidth;

            SliderEx objSlider2 = objSlider;
            if (DeviceType_Android)
                objSlider2.Scale = 2;

            return objSlider2;
        }

        public static Stepper CreateStepper
            (double dblMinimum, double dblMaximum, double dblIncrement, double dblValue, double dblWidth)
        {
            // Maximum is assigned first when the new minimum lies above the current maximum, and
            // Minimum first otherwise, so neither bound crosses the other during assignment.
            Stepper objStepper =
                new Stepper
                {
                    Increment = dblIncrement
                };

            // The test compares against the Maximum of the freshly created Stepper, which is still
            // its default. This makes it the first assignment in each branch that determines
            // whether the bounds could cross.
            if (dblMinimum > objStepper.Maximum)
            {
                objStepper.Maximum = dblMaximum;
                objStepper.Minimum = dblMinimum;
            }
            else
            {
                objStepper.Minimum = dblMinimum;
                objStepper.Maximum = dblMaximum;
            }
            // Value is assigned only after both bounds are final, so it is checked against the
            // requested range rather than the default one.
            objStepper.Value = dblValue;

            objStepper.HorizontalOptions = LayoutOptions.StartAndExpand;
            objStepper.VerticalOptions = LayoutOptions.StartAndExpand;
            objStepper.WidthRequest = dblWidth;

            return objStepper;
        }

        public static SearchBar CreateSearchBar(double dblWidth = 0, bool bPlaceholder = false)
        {
            // A positive width builds the default search bar through a recursive call with width
            // 0, which always takes the else branch. It then left-aligns the result and applies
            // the width. This keeps a single styling path for both cases.
            if (dblWidth > 0)
            {
                SearchBar search2 = CreateSearchBar(0, bPlaceholder);
                search2.HorizontalOptions = LayoutOptions.Start;
                search2.WidthRequest = dblWidth;

                return search2;
            }
            else
            {
                //Fonts.
                double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Entry));
                if (LargeText)
                    dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Entry));

                SearchBar search =
                    new SearchBar
                    {
                        Text = "",
                        TextColor = UserInterface.objColorFgGeneral,
                        BackgroundColor = UserInterface.objColorBgGeneral,
                        FontSize = dblFontSize,
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        WidthRequest = dblWidth
                    };

                // The placeholder is set only on request; otherwise it keeps the SearchBar
                // default.
                if (bPlaceholder)
                    search.Placeholder = "(Search Text Required)";

                return search;
            }
        }

        /// <summary>
        /// Single-line text entry, 46 high, with a text keyboard. The width and placeholder work
        /// the same way as in CreateSearchBar: the recursion with width 0 builds the base, then
        /// width and Start alignment are applied.
        /// </summary>
        public static EntryEx CreateEntryText(double dblWidth = 0, bool bPlaceholder = false)
        {
            //Fonts.
            double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Entry));
            if (LargeText)
                dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Entry));

            if (dblWidth > 0)
            {
                // bPlaceholder is passed through the recursive call, so a width-limited entry gets
                // the same placeholder as a full-width one.
                EntryEx etxt2 = CreateEntryText(0, bPlaceholder);
                etxt2.HorizontalOptions = LayoutOptions.Start;
                etxt2.WidthRequest = dblWidth;

                return etxt2;
            }
            else
            {
                EntryEx etxt =
                    new EntryEx
                    {
                        Text = "",
                        TextColor = UserInterface.objColorFgGeneral,
                        BackgroundColor = UserInterface.objColorBgGeneral,
                        FontSize = dblFontSize,
                        HeightRequest = 46,
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        Keyboard = Keyboard.Text
                    };

                if (bPlaceholder)
                    etxt.Placeholder = "(Data Input Required)";

                return etxt;
            }
        }

        /// <summary>
        /// Same construction as CreateEntryText except that Keyboard.Telephone asks the platform
        /// for a phone-number keyboard.
        /// </summary>
        public static EntryEx CreateEntryTelephone(double dblWidth = 0, bool bPlaceholder = false)
        {
            //Fonts.
            double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Entry));
            if (LargeText)
                dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Entry));

            if (dblWidth > 0)
            {
                EntryEx etxt2 = CreateEntryTelephone(0, bPlaceholder);
                etxt2.HorizontalOptions = LayoutOptions.Start;
                etxt2.WidthRequest = dblWidth;

                return etxt2;
            }
            else
            {
                EntryEx etxt =
                    new EntryEx
                    {
                        Text = "",
                        TextColor = UserInterface.objColorFgGeneral,
                        BackgroundColor = UserInterface.objColorBgGeneral,
                        FontSize = dblFontSize,
                        HeightRequest = 46,
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        Keyboard = Keyboard.Telephone
                    };

                if (bPlaceholder)
                    etxt.Placeholder = "(Data Input Required)";

                return etxt;
            }
        }

        /// <summary>
        /// Same construction as CreateEntryText except that Keyboard.Email asks the platform for an
        /// email keyboard.
        /// </summary>
        public static EntryEx CreateEntryEmail(double dblWidth = 0, bool bPlaceholder = false)
        {
            //Fonts.
            double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Entry));
            if (LargeText)
                dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Entry));

            if (dblWidth > 0)
            {
                EntryEx etxt2 = CreateEntryEmail(0, bPlaceholder);
                etxt2.HorizontalOptions = LayoutOptions.Start;
                etxt2.WidthRequest = dblWidth;

                return etxt2;
            }
            else
            {
                EntryEx etxt =
                    new EntryEx
                    {
                        Text = "",
                        TextColor = UserInterface.objColorFgGeneral,
                        BackgroundColor = UserInterface.objColorBgGeneral,
                        FontSize = dblFontSize,
                        HeightRequest = 46,
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        Keyboard = Keyboard.Email
                    };

                if (bPlaceholder)
                    etxt.Placeholder = "(Data Input Required)";

                return etxt;
            }
        }

        /// <summary>
        /// Numeric entry that starts with the text "0" and never has a placeholder.
        /// Keyboard.Numeric asks the platform for a number pad. The text stays a string, so callers
        /// must parse it themselves.
        /// </summary>
        public static EntryEx CreateEntryNumeric(double dblWidth = 0)
        {
            //Fonts.
            double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Entry));
            if (LargeText)
                dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Entry));

            if (dblWidth > 0)
            {
                // The recursive call uses the default width of 0, so it always builds the base
                // entry before the width is applied here.
                EntryEx etxt2 = CreateEntryNumeric();
                etxt2.HorizontalOptions = LayoutOptions.Start;
                etxt2.WidthRequest = dblWidth;

                return etxt2;
            }
            else
            {
                EntryEx numeric =
                    new EntryEx
                    {
                        Text = "0",
                        TextColor = UserInterface.objColorFgGeneral,
                        BackgroundColor = UserInterface.objColorBgGeneral,
                        FontSize = dblFontSize,
                        HeightRequest = 46,
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        Keyboard = Keyboard.Numeric
                    };

                return numeric;
            }
        }

        //Editor Control has CanScroll Property.
        //But the control will consume veritical space until. Fitting vertically a lot harder to achieve.
        //A REmarks entry would not display the PgDn/PgUp control as such, vertical text scrolling will NOT work.
        public static EditorEx CreateEditor(double dblHeight, double dblWidth = 0)
        {
            //Fonts.
            double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
            // Multi-line editor whose height the caller must supply. LargeText raises the Editor's
            // named size from Small to Medium.
            if (LargeText)
                dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));

            if (dblWidth > 0)
            {
                // Only dblHeight is passed on; the width defaults to 0 so the inner call builds
                // the base editor. The width and Start alignment are then applied to that result.
                EditorEx edi2 = CreateEditor(dblHeight);
                edi2.HorizontalOptions = LayoutOptions.Start;
                edi2.WidthRequest = dblWidth;

                return edi2;
            }
            else
            {
                EditorEx edi =
                    new EditorEx
                    {
                        Text = "",
                        TextColor = UserInterface.objColorFgGeneral,
                        BackgroundColor = UserInterface.objColorBgGeneral,
                        FontSize = dblFontSize,
                        HeightRequest = dblHeight, //TaxaMobile2.D
                        Keyboard = Keyboard.Text, //TaxaMobile2
                        Placeholder = "(Enter Comments Here)"
                    };

                return edi;
            }
        }

        /// <summary>
        /// Reuses CreateEditor, then disables input and clears the placeholder. The editor can show
        /// text set by code but accepts no typing and shows nothing when empty.
        /// </summary>
        public static EditorEx CreateEditorFilename(double dblHeight, double dblWidth = 0)
        {
            EditorEx edi = CreateEditor(dblHeight, dblWidth);
            edi.IsEnabled = false;
            edi.Placeholder = null;

            return edi;
        }


        /// <summary>
        /// Date picker, 46 high, formatted with the shared strFormatDate string. Its font size is
        /// looked up for the Editor type and cast to float before it is assigned.
        /// </summary>
        public static DatePickerEx CreateDatePicker(double dblWidth = 0)
        {
            //Fonts.
            double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
            if (LargeText)
                dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));

            if (dblWidth > 0)
            {
                // The recursive call builds the full-width base, then this branch left-aligns it
                // and sets the width.
                DatePickerEx dpe2 = CreateDatePicker();
                dpe2.HorizontalOptions = LayoutOptions.Start;
                dpe2.WidthRequest = dblWidth;

                return dpe2;
            }
            else
            {
                DatePickerEx dpe =
                    new DatePickerEx
                    {
                        TextColor = UserInterface.objColorFgGeneral,
                        BackgroundColor = UserInterface.objColorBgGeneral,
                        FontSize = (float)dblFontSize,
                        HeightRequest = 46, //TaxaMobile2.D
                        Format = UserInterface.strFormatDate,
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        HorizontalOptions = LayoutOptions.StartAndExpand
                    };
                return dpe;
            }
        }

        /// <summary>
        /// Convenience overload that passes width 0, so no width is applied. A call such as
        /// CreatePicker("Title", "A", "B") binds here because string arguments cannot fill the
        /// double parameter.
        /// </summary>
        public static PickerEx CreatePicker(string strTitle, params string[] aItems)
        {
            return CreatePicker(strTitle, 0, aItems);
        }

        /// <summary>
        /// Unlike the entry factories, this sets the width directly on one picker instead of
        /// recursing. Items are added in argument order; an empty list gives an empty picker. An
        /// explicitly passed null array makes the foreach throw.
        /// </summary>
        public static PickerEx CreatePicker(string strTitle, double dblWidth, params string[] aItems)
        {
            //Fonts.
            double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
            if (LargeText)
                dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));

            PickerEx pk =
                new PickerEx
                {
                    Title = strTitle,
                    TextColor = UserInterface.objColorFgGeneral,
                    BackgroundColor = UserInterface.objColorBgGeneral,
                    FontSize = (float)dblFontSize,
                    VerticalOptions = LayoutOptions.StartAndExpand
                };

            if (dblWidth > 0)
            {
                pk.HorizontalOptions = LayoutOptions.Start;
                pk.WidthRequest = dblWidth;
            }
            foreach (string strItem in aItems)
                pk.Items.Add(strItem);

            return pk;
        }

        //Picker Helper
        public static void FillPicker(ref PickerEx p, string strSelectedItem, params string[] aItems)
        {
            // Clears the picker, refills it with aItems and selects the item equal to
            // strSelectedItem. The counter starts at -1 so the first item gets index 0.
            int intSelectedIndex = -1;
            int intCount = -1;
            p.Items.Clear();

            foreach (string item in aItems)
            {
                intCount++;
                p.Items.Add(item);

                // String == is an ordinal, case-sensitive comparison, and a later match overwrites
                // an earlier one. For example, items "A","B","A" with "A" selected give index 2,
                // while "a" matches nothing.
                if (item == strSelectedItem)
                {
                    intSelectedIndex = intCount;
                }
            }
            // When no item matches, SelectedIndex is not assigned here.
            if (intSelectedIndex >= 0)
            {
                p.SelectedIndex = intSelectedIndex;
            }
        }

        /// <summary>
        /// Switch on a transparent background, optionally already on.
        /// </summary>
        public static Switch CreateSwitch(bool bIsToggled = false)
        {
            Switch objSwitch =
                new Switch
                {
                    IsToggled = bIsToggled,
                    BackgroundColor = Color.Transparent,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand
                };

            Switch objSwitch2 = objSwitch;
            // objSwitch2 is the same object as objSwitch. On Android it is drawn 1.4 times larger,
            // but its layout slot is not enlarged.
            if (DeviceType_Android)
                objSwitch2.Scale = 1.4;

            return objSwitch2;
        }

        //------------------------------------------------------------------------
        //Picture Helper
        //------------------------------------------------------------------------
        public static FrameEx CreatePictureFrame_SKCanvasView(ref SKCanvasView objCanvasView, double dblPadding = 0)
        {
            // Wraps a SkiaSharp canvas view in a borderless, shadowless frame on objColorFrame.
            // The frame fills both axes with zero default padding. The ref parameter is only read,
            // never reassigned.
            FrameEx refFME =
                new FrameEx
                {
                    OutlineColor = Color.Transparent,
                    BackgroundColor = UserInterface.objColorFrame,
                    HasShadow = false,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(0),
                    Content = objCanvasView
                };

            //NOTE:
            //HorizontalOptions = LayoutOptions.StartAndExpand was Original.
            //Change due to vertically orientated images width not being equal to the device width.

            FrameEx refFME2 = refFME;
            // Only a positive dblPadding replaces the zero default, applied equally to all four
            // sides. For example, 3 gives Thickness(3,3,3,3); 0 or a negative value leaves the
            // padding at 0.
            if (dblPadding > 0)
                refFME2.Padding = new Thickness(dblPadding, dblPadding, dblPadding, dblPadding);

            return refFME2;
        }

        /// <summary>
        /// Wraps an image in a borderless frame on objColorFrame, aligned to the start
        /// horizontally. By default it is padded on every side by the dblFontSize_MediumLarge
        /// value.
        /// </summary>
        public static FrameEx CreatePictureFrame(ref ImageEx img, double dblPadding = 0)
        {
            FrameEx refFME =
                new FrameEx
                {
                    OutlineColor = Color.Transparent,
                    BackgroundColor = UserInterface.objColorFrame,
                    HasShadow = false,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(
                        dblFontSize_MediumLarge, dblFontSize_MediumLarge, dblFontSize_MediumLarge, dblFontSize_MediumLarge),
                    Content = img
                };

            FrameEx refFME2 = refFME;
            // A positive dblPadding replaces the default padding on all sides; for example, 4
            // gives Thickness(4,4,4,4). Because 0 is treated as "not given", this method cannot
            // produce an unpadded frame.
            if (dblPadding > 0)
                refFME2.Padding = new Thickness(dblPadding, dblPadding, dblPadding, dblPadding);

            return refFME2;
        }

    }
}
#pragma warning restore CS0618 // Type or member is obsolete
