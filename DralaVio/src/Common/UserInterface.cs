/*
 * Gathers the app's shared user-interface settings in one static, partial class. It holds constant
 * text, colour strings, sizes and format strings, and picks per-platform values through
 * Xamarin.Forms' Device.OnPlatform. It keeps static references to the current pages, list views
 * and selection state, which any code in the app can read or replace. Three Boolean user
 * preferences are read from and written to Application.Current.Properties, the app's persisted
 * key/value store. Because the fields behind the static properties are shared app-wide, the last
 * assignment wins and every reader sees it.
 */
using System;

using Xamarin.Forms;

using SkiaSharp;

using DralaVio.Access;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Pages;

namespace DralaVio.Common
{
    public partial class UserInterface
    {
        #region Constants

        /// <summary>
        /// Being const, each value is copied into every use site at compile time, so a project
        /// built against older values keeps the old text until it is rebuilt.
        /// </summary>
        public const String strAppTitle                                         = "DralaVio";
        public const String strAppPurpose                                       = "Property Surveys";

        /// <summary>
        /// The constant literals are joined at compile time into one string: a minimal page with a
        /// single heading and one paragraph, with no head section or styles, so font and size come
        /// from whatever view renders it.
        /// </summary>
        public const String strTestHTML                                         = "<html>" +
                                                                                    "<body>" +
                                                                                      "<h1>DRALAVIO</h1>" +
                                                                                      "<p>Help Topics</p>" +
                                                                                    "</body>" +
                                                                                  "</html>";

        /// <summary>
        /// None of these alert texts contain format placeholders, so they can be shown as they are
        /// without string.Format.
        /// </summary>
        public const String strAlert_WorkInProgress                             = "The Option you have Selected is Work in Progress";
        /// <summary>
        /// The network alerts come in one variant per platform, matching the three platforms that
        /// DeviceName and DeviceType tell apart; choosing among them means branching on DeviceType
        /// or the DeviceType_ flags.
        /// </summary>
        public const String strAlert_InvalidNetworkConnection_IOS               = "Your Apple iPad is NOT Connected to the Internet";
        public const String strAlert_InvalidNetworkConnection_Android           = "Your Android Tablet is NOT Connected to the Internet";
        /// <summary>
        /// The "\n\n" puts a blank line between the message and the note, so an alert showing this
        /// text has two paragraphs.
        /// </summary>
        public const String strAlert_InvalidNetworkConnection_Android_VoiceRecorder = "Your Android Tablet is NOT Connected to the Internet.\n\n" +
                                                                                      "NOTE: An Internet Connection is required because Android uses the Google Speech Recognition Service.";
        public const String strAlert_InvalidNetworkConnection_WinPhone          = "Your Windows Tablet is NOT Connected to the Internet";
        /// <summary>
        /// The Sync variants repeat the per-platform message and add that sync will not be enabled.
        /// </summary>
        public const String strAlert_InvalidNetworkConnection_Sync_IOS          = "Your iPad is NOT Connected to the Internet. No Sync activity will be enabled.";
        public const String strAlert_InvalidNetworkConnection_Sync_Android      = "Your Android Tablet is NOT Connected to the Internet. No Sync activity will be enabled.";
        public const String strAlert_InvalidNetworkConnection_Sync_WinPhone     = "Your Windows Tablet is NOT Connected to the Internet. No Sync activity will be enabled.";
        public const String strAlert_InvalidURL                                 = "The Requested URL is Currently Unavailable";
        public const String strAlert_InvalidMapLocation_Address                 = "The Selected Property Address was NOT Found on the Map";
        public const String strAlert_InvalidMapLocation_Postcode                = "The Selected Postcode was NOT Found on the Map";
        public const String strAlert_InvalidLogin                               = "You MUST Sign in before you can Synchronise Data.";

        /// <summary>
        /// Voice-recorder and microphone alerts.
        /// </summary>
        public const String strAlert_VoiceRecorder_NotRecorded                  = "Your Speech has NOT been Recognised.";
        public const String strAlert_Microphone_NotPresent                      = "There is No Microphone on this Tablet.";

        /// <summary>
        /// Button captions; Yes and No form a pair, as do OK and Cancel.
        /// </summary>
        public const String strAction_OK                                        = "OK";
        public const String strAction_Cancel                                    = "Cancel";
        public const String strAction_Finish                                    = "Finish";
        public const String strAction_Save                                      = "Save";
        public const String strAction_No                                        = "No";
        public const String strAction_Yes                                       = "Yes";

        /// <summary>
        /// Separators made of repeated box-drawing horizontal characters; each shorter name holds
        /// fewer characters, and each _iOS one is shorter than the general one with the same size
        /// word.
        /// </summary>
        public const String strAction_Separator                                 = "────────────────────────────";
        public const String strAction_Separator_Medium                          = "────────────────────";
        public const String strAction_Separator_Short                           = "───────────────";
        public const String strAction_Separator_VeryShort                       = "──────────";
        public const String strAction_Separator_iOS                             = "───────────────";
        public const String strAction_Separator_Short_iOS                       = "───────";
        public const String strAction_Separator_VeryShort_iOS                   = "───";

        /// <summary>
        /// Both prefixes are a circle glyph followed by three spaces, four characters in all, so
        /// text after either prefix starts at the same position.
        /// </summary>
        public const String strAction_PrefixSelected                            = "●   ";
        public const String strAction_PrefixNotSelected                         = "○   ";

        /// <summary>
        /// Three lengths of the same start label, from a full phrase down to a three-letter
        /// abbreviation.
        /// </summary>
        public const String strVoiceRecorder_Start                              = "Start Recording";
        public const String strVoiceRecorder_Start_Long                         = "RECORD";
        public const String strVoiceRecorder_Start_Short                        = "REC";

        /// <summary>
        /// Placeholder texts, wrapped in parentheses or worded as a plain phrase.
        /// </summary>
        public const String strNotRecorded                                      = "(NOT RECORDED)";
        public const String strNotSelected                                      = "(NOT SELECTED)";
        public const String strNotApplicable                                    = "Not Applicable";

        public const String strDeleteExisting                                   = "(DELETE EXISTING)";

        /// <summary>
        /// "C0" is the standard .NET currency format with no decimal places; with a culture whose
        /// symbol is the pound sign, 1234.56 formats as £1,235, and the symbol and digit grouping
        /// come from the current culture.
        /// </summary>
        public const String strFormatCurrency                                   = "C0";
        /// <summary>
        /// In a .NET custom date format, uppercase MM is the month (lowercase mm would be minutes)
        /// and "/" is replaced by the culture's date separator; a day of 5 and a month of 3 print
        /// as 05 and 03, followed by the four-digit year.
        /// </summary>
        public const String strFormatDate                                       = "dd/MM/yyyy";

        /// <summary>
        /// strVerticalSeparator and cItemSeparator hold the same bar character, one as String and
        /// one as Char, so text joined with one splits back with the other; an item that itself
        /// contains a bar would split into extra parts.
        /// </summary>
        public const String strVerticalSeparator                                = "|";
        public const String strNewLine                                          = "\n";

        public const Char   cItemSeparator                                      = '|';
        /// <summary>
        /// Colon as a Char, the separator between hours and minutes in "HH:mm" style text.
        /// </summary>
        public const Char   cTimeSeparator                                      = ':';

        /**************************************************************************************************/

        public const String strAndroidTablet                                    = "Android Tablet";
        /// <summary>
        /// DeviceName returns one of these three texts, chosen per platform.
        /// </summary>
        public const String strAppleIPAD                                        = "Apple iPad";
        public const String strWindowsTablet                                    = "Windows Tablet";

        /// <summary>
        /// Prepending this to a bare host name gives a full address; prepending it to an address
        /// that already has a scheme would give a doubled scheme.
        /// </summary>
        public const String strWebPrefix                                        = "http://";

        public const String strAssetPrefix                                      = "file:///android_asset/pdfjs/web/viewer.html?file=file:///android_asset/";
        public const String strPDFfSuffix                                       = ".pdf";

        /// <summary>
        /// Indicator names are bare names with no path or file extension.
        /// </summary>
        public const String strIndicatorExpanded                                = "ExpandedIndicator";
        public const String strIndicatorCollapsed                               = "CollapsedIndicator";
        public const String strIndicatorGo                                      = "GoIndicator";
        public const String strIndicatorStop                                    = "StopIndicator";
        public const String strIndicatorNeutral                                 = "NeutralIndicator";
        public const String strIndicatorPhoto                                   = "Camera";

        public const String strIndicatorWarning                                 = "WarningIndicator_Triangle";

        /// <summary>
        /// Each photo indicator width is 2 more than the plain indicator width of the same size: 29
        /// against 27, and 25 against 23.
        /// </summary>
        public const Int32  intIndicatorWidthLarge                              = 27;
        public const Int32  intIndicatorWidthSmall                              = 23;

        public const Int32  intPhotoIndicatorWidthLarge                         = 29;
        public const Int32  intPhotoIndicatorWidthSmall                         = 25;

        public const Int32  intIndicatorExpandCollapseWidth                     = 26;

        /// <summary>
        /// The f suffix makes these float literals that are widened to Double; whole numbers such
        /// as these convert exactly, so 24f becomes 24.0.
        /// </summary>
        public const Double dblFontSize_ExtraLarge                              = 24f;
        public const Double dblFontSize_Large                                   = 22f;
        public const Double dblFontSize_MediumLarge                             = 20f;
        public const Double dblFontSize_Normal                                  = 18f;
        public const Double dblFontSize_Small                                   = 14f;
        public const Double dblFontSize_ExtraSmall                              = 12f;
        public const Double dblFontSize_Micro                                   = 10f;
        public const Double dblFontSize_WebView                                 = 15f;
        /// <summary>
        /// The list-view sizes fall inside the general range: 13 between ExtraSmall (12) and Small
        /// (14), and 16 and 17 between Small (14) and Normal (18).
        /// </summary>
        public const Double dblFontSize_ListView                                = 16f;
        public const Double dblFontSize_ListViewLarge                           = 17f;
        public const Double dblFontSize_ListViewSmall                           = 13f;

        /// <summary>
        /// Being below 1, a size multiplied by this shrinks by 2 percent; for example, 500 becomes
        /// 490.
        /// </summary>
        public const Double dblImageScaleFactor                                 = 0.98;

        /// <summary>
        /// Xamarin.Forms opacity runs from 0 (invisible) to 1 (opaque), so Dimmed draws a view at
        /// 60 percent.
        /// </summary>
        public const Double dblOpacity_Normal                                   = 1.0f;
        public const Double dblOpacity_Dimmed                                   = 0.6;

        public const Double dblPhotoAspectRatio                                 = 1.22;
        /// <summary>
        /// Like the font sizes, 0.75f converts exactly to 0.75 as Double.
        /// </summary>
        public const Double dblPhotoAspectRatioV                                = 0.75f;

        /// <summary>
        /// -1 is the Xamarin.Forms default for WidthRequest and HeightRequest and means no explicit
        /// size, so assigning these gives sizing back to the content and the layout.
        /// </summary>
        public const Double dblAutoHeight                                       = -1.0f;
        public const Double dblAutoWidth                                        = -1.0f;

        /// <summary>
        /// Separator thicknesses step 1, 2, 3, 4, then 6; no constant has the value 5.
        /// </summary>
        public const Int32  intWidthSeparator                                   = 1;
        public const Int32  intWidthSeparatorMedium                             = 2;
        public const Int32  intWidthSeparatorThick                              = 3;
        public const Int32  intWidthSeparatorVeryThick                          = 4;
        public const Int32  intWidthSeparatorExtraThick                         = 6;

        /// <summary>
        /// All four sides and the content padding are 10, but they are separate constants, so
        /// changing one alters only that side.
        /// </summary>
        public const Int32  intPaddingLeft                                      = 10;
        public const Int32  intPaddingRight                                     = 10;
        public const Int32  intPaddingTop                                       = 10;
        public const Int32  intPaddingBottom                                    = 10;
        public const Int32  intPaddingContent                                   = 10;
        public const Int32  PAGE_MARGIN                                         = 10;
        public const Int32  STACK_SPACING                                       = 5;
        /// <summary>
        /// FONT_SIZE (14) equals dblFontSize_Small and FONT_SIZE_LARGE (18) equals
        /// dblFontSize_Normal; they are independent constants, so changing one pair member does not
        /// change the other.
        /// </summary>
        public const Double FONT_SIZE                                           = 14f;
        public const Double FONT_SIZE_LARGE                                     = 18f;
        public const Int32  intPaddingPictureFrameVertical                      = 20;
        public const Int32  intPaddingPictureFrameHorizontal                    = 20;

        /// <summary>
        /// The navigation grid spacing differs by platform: columns are 3 apart on Android and 2 on
        /// iOS, while rows are 2 apart on both.
        /// </summary>
        public const Int32  intColSpacingNavAndroid                             = 3;
        public const Int32  intRowSpacingNavAndroid                             = 2;
        public const Int32  intColSpacingNavIOS                                 = 2;
        public const Int32  intRowSpacingNavIOS                                 = 2;

        /// <summary>
        /// Save, Cancel and Close widths are all 120 and can drift apart if any one is edited
        /// alone.
        /// </summary>
        public const Int32  intWidthNavigation                                  = 130;
        public const Int32  intWidthAlpha                                       = 24;
        /// <summary>
        /// The iOS alpha width (32) is 8 wider than the general one (24).
        /// </summary>
        public const Int32  intWidthAlphaIOS                                    = 32;
        public const Int32  intWidthSave                                        = 120;
        public const Int32  intWidthCancel                                      = 120;
        public const Int32  intWidthClose                                       = 120;
        public const Int32  intWidthCamera                                      = 110;
        public const Int32  intWidthPreset                                      = 90;
        public const Int32  intWidthPresetShort                                 = 70;
        public const Int32  intWidthSelect                                      = 150;
        public const Int32  intWidthVR                                          = 60;
        public const Int32  intWidthCalc                                        = 50;
        public const Int32  intWidthCalcP                                       = 40;
        public const Int32  intWidthCalcLarge                                   = 80;
        /// <summary>
        /// Each calculator close height is 6 less than its calculator height: 46 gives 40, and 56
        /// gives 50.
        /// </summary>
        public const Int32  intHeightCalc                                       = 46;
        public const Int32  intHeightCalcLarge                                  = 56;

        public const Int32  intHeightCalcClose                                  = 40;
        public const Int32  intHeightCalcCloseLarge                             = 50;

        public const Int32  intWidthWebView                                     = 90;
        public const Int32  intWidthWebViewShort                                = 75;
        public const Int32  intWidthCompass                                     = 55;
        public const Int32  intWidthNext                                        = 100;
        public const Int32  intWidthPgDn                                        = 70;
        public const Int32  intWidthTopBottom                                   = 90;
        /// <summary>
        /// The navigation grid row (54) is 4 taller than the navigation button (50).
        /// </summary>
        public const Int32  intHeightNavButton                                  = 50;
        public const Int32  intHeightNavGrid                                    = 54;
        public const Int32  intHeightComplianceButton                           = 36;

        public const Double dblColHeaderHeight                                  = 32f;

        /// <summary>
        /// These iOS values currently equal the non-iOS ones (50, 54, 36 and 32); because they are
        /// separate constants, changing one platform's value leaves the other as it is.
        /// </summary>
        public const Int32  intHeightNavButtonIOS                               = 50;
        public const Int32  intHeightNavGridIOS                                 = 54;
        public const Int32  intHeightComplianceButtonIOS                        = 36;

        public const Double dblColHeaderHeightIOS                               = 32f;

        public const Int32  intHeightInlineButton                               = 46;

        /// <summary>
        /// The small-font inline button is 8 shorter than the standard inline height (38 against
        /// 46).
        /// </summary>
        public const Int32  intHeightInlineButton_SmallFont                     = 38;

        public const Int32  intHeightWebLinkButton                              = 50;
        /// <summary>
        /// The iOS web-link button is 10 taller than the general one (60 against 50).
        /// </summary>
        public const Int32  intHeightWebLinkButtonIOS                           = 60;

        /// <summary>
        /// The rounded navigation border uses a radius of 50 and a width of 4; the iOS rounded pair
        /// below halves both, to 25 and 2.
        /// </summary>
        public const Int32  intButtonNavBorderRadiusRounded                     = 50;
        public const Int32  intButtonNavBorderRadius                            = 8;
        public const Int32  intButtonNavBorderWidthRounded                      = 4;
        public const Int32  intButtonNavBorderWidth                             = 2;

        /// <summary>
        /// Non-navigation buttons use a smaller radius (6) and a thinner border (1) than the
        /// navigation set.
        /// </summary>
        public const Int32  intButtonBorderRadius                               = 6;
        public const Int32  intButtonBorderWidth                                = 1;

        public const Int32  intButtonNavBorderRadiusRoundedIOS                  = 25;
        public const Int32  intButtonNavBorderWidthRoundedIOS                   = 2;

        public const Int32  intHeightSpacer                                     = 10;

        /// <summary>
        /// Two header heights, with the second 20 taller than the first (60 against 40).
        /// </summary>
        public const Int32  intHeightHeader                                     = 40;
        public const Int32  intHeightHeader2                                    = 60;

        public const Int32  intHeightText                                       = 26;
        public const Int32  intHeightSwitch                                     = 44;
        public const Int32  intHeightEditor                                     = 150;

        /// <summary>
        /// Help layout sizes come in landscape-style H and portrait-style V sets, with the H set
        /// wider than it is tall and the V set taller than it is wide; each NoTOC width equals the
        /// content width plus intWidthHelpTOC (775 + 250 = 1025 and 515 + 250 = 765), so if the TOC
        /// width changes, these sums only hold when the NoTOC values are updated to match.
        /// </summary>
        public const Int32  intHeightHelpHeader                                 = 50;
        public const Int32  intHeightHelpSubHeader                              = 30;
        public const Int32  intWidthHelpTOC                                     = 250;
        public const Int32  intHelpContentHeightH                               = 575;
        public const Int32  intHelpContentWidthH                                = 775;
        public const Int32  intHelpContentWidthH_NoTOC                          = 1025;
        public const Int32  intHelpContentHeightV                               = 830;
        public const Int32  intHelpContentWidthV                                = 515;
        public const Int32  intHelpContentWidthV_NoTOC                          = 765;

        /// <summary>
        /// Grid column indices are zero-based, so intColN is N − 1: intCol1 is 0 and intCol15 is
        /// 14, which suits Grid.SetColumn.
        /// </summary>
        public const Int32  intCol1                                             = 0;
        public const Int32  intCol2                                             = 1;
        public const Int32  intCol3                                             = 2;
        public const Int32  intCol4                                             = 3;
        public const Int32  intCol5                                             = 4;
        public const Int32  intCol6                                             = 5;
        public const Int32  intCol7                                             = 6;
        public const Int32  intCol8                                             = 7;
        public const Int32  intCol9                                             = 8;
        public const Int32  intCol10                                            = 9;
        public const Int32  intCol11                                            = 10;
        public const Int32  intCol12                                            = 11;
        public const Int32  intCol13                                            = 12;
        public const Int32  intCol14                                            = 13;
        public const Int32  intCol15                                            = 14;
        /// <summary>
        /// One more than intCol15, so anything placed in column 16 sits beside the fifteenth grid
        /// column.
        /// </summary>
        public const Int32  intCol16                                            = 15;

        public const String strStatus_Invalid                                   = "IMPORTANT : You MUST Complete ALL the Highlighted Fields Before Proceeeding.";
        /// <summary>
        /// The duplicate variant also asks for the highlighted values to be unique, beyond just
        /// being filled in.
        /// </summary>
        public const String strStatus_Invalid_Duplicate                         = "IMPORTANT : You MUST Complete ALL of the Highlighted Fields And Ensure They Are Unique Before Proceeding.";
        public const String strStatus_Completion_Long                           = "(*) ALL Marked Fields Require Data Input";
        /// <summary>
        /// A short and a long form of the required-field note; both begin with the (*) marker.
        /// </summary>
        public const String strStatus_Completion                                = "(*) Required";
        public const String strStatus_AssessmentCompleted                       = "Assessment Completed";
        public const String strStatus_AssessmentNotCompleted                    = "Assessment NOT Completed";
        /// <summary>
        /// Completed and NOT Completed texts come in pairs, for the whole assessment and for part
        /// one.
        /// </summary>
        public const String strStatus_PageCompleted                             = "PART (1) Completed";
        public const String strStatus_PageNotCompleted                          = "PART (1) NOT Completed";
        /// <summary>
        /// Three data-validation states: successful, unsuccessful, and not yet run.
        /// </summary>
        public const String strStatus_DataValid_Valid                           = "Data Validation: Successful";
        public const String strStatus_DataValid_Invalid                         = "Data Validation: Unsuccessful";
        public const String strStatus_DataValid_NotPerformed                    = "Data Validation: NOT Actioned";

        /// <summary>
        /// Colours are "#RRGGBB" strings with no alpha byte, so Color.FromHex turns them into fully
        /// opaque colours.
        /// </summary>
        public const String strColorBlack                                       = "#000000"; // black
        public const String strColorWhite                                       = "#FFFFFF"; // white
        public const String strColorGranite                                     = "#837E7C"; // granite
        public const String strColorGraniteLight                                = "#D3CECC"; // ash grey
        public const String strColorDarkRed                                     = "#C11B17"; // redviolet dark red
        public const String strColorLightYellow                                 = "#FFFF00"; // yellow
        public const String strColorIndigo                                      = "#4B0082"; // indigo
        public const String strColorPurpleIris                                  = "#571B7E"; // purple iris
        public const String strColorPurpleJam                                   = "#6A287E"; // process
        public const String strColorChartreuse                                  = "#8AFB17"; // chartreuse
        public const String strColorPink                                        = "#F3E9F5"; // pink

        /// <summary>
        /// Several colour constants share one hex value, for example strColorBadDark and
        /// strColorNotify (#9F000F), or strColorGoodLight and strColorChartreuse (#8AFB17); each is
        /// a separate constant, so editing one leaves the others unchanged.
        /// </summary>
        public const String strColorGood                                        = "#008000"; // green
        public const String strColorGoodLight                                   = "#8AFB17"; // chartreuse
        public const String strColorGoodDark                                    = "#347235"; // dark green
        public const String strColorBad                                         = "#E41B17"; // red
        public const String strColorBadDark                                     = "#9F000F"; // red burgundy
        public const String strColorNeutral                                     = "#F88017"; // carrot orange
        public const String strColorNeutralLight                                = "#FDD017"; // mustard yellow
        public const String strColorNotApplicable                               = "#E5E4E2"; // platinum
        public const String strColorStatus                                      = "#800517"; // cranberry
        public const String strColorNotify                                      = "#9F000F"; // red burgundy
        /// <summary>
        /// Three brand shades, running from light (#E63271) to dark (#7C2B63).
        /// </summary>
        public const String strColorDralaVioLight                         = "#E63271"; // DralaVio light pink
        public const String strColorDralaVio                              = "#B0306B"; // DralaVio dark pink
        public const String strColorDralaVioDark                          = "#7C2B63"; // DralaVio dark purple

        /// <summary>
        /// Red text on a pale rose background for status messages.
        /// </summary>
        public const String strColorStatusForeground                            = "#FF0000"; // red
        public const String strColorStatusBackground                            = "#FDEEF4"; // rose

        /// <summary>
        /// White text on orange for errors; the selected error background switches to the same red
        /// as strColorBad.
        /// </summary>
        public const String strColorErrorForeground                             = "#FFFFFF"; // white
        public const String strColorErrorBackground                             = "#F87217"; // light orange
        public const String strColorErrorBackgroundSelected                     = "#E41B17"; // red

        /// <summary>
        /// The progress colour has the same hex as strColorDralaVioDark, and the track has the same
        /// hex as strColorPink.
        /// </summary>
        public const String strColorProgressBar_Progress                        = "#7C2B63"; // DralaVio dark purple
        public const String strColorProgressBar_Track                           = "#F3E9F5"; // DralaVio light purple

        /// <summary>
        /// Title and header text both use #7C2B63, the value of strColorDralaVioDark.
        /// </summary>
        public const String strColorTitleText                                   = "#7C2B63"; // purple jam
        public const String strColorHeaderText                                  = "#7C2B63"; // purple jam
        public const String strColorHeaderBackground                            = "#E5E4E2"; // platinum
        public const String strColorRowShading                                  = "#F9F8F6"; // white smoke
        public const String strColorSeparator                                   = "#837E7C"; // granite
        public const String strColorRowShadingListViewHeader                    = "#EFEEEC"; // hint
        public const String strColorRowShadingListView                          = "#EFEEEC"; // hint

        public const String strColorBackground                                  = "#FFFFFF"; // white
        /// <summary>
        /// Text and border colours for enabled and disabled states; the disabled text and the
        /// disabled border share #ABA6A4.
        /// </summary>
        public const String strColorTextEnabled                                 = "#6D6363"; // granite dark
        public const String strColorTextDisabled                                = "#ABA6A4"; // granite light
        public const String strColorBorderDisabled                              = "#ABA6A4"; // granite light
        public const String strColorBorder                                      = "#3B3131"; // granite very dark
        public const String strColorFrame                                       = "#BFBAB8"; // granite light
        public const String strColorFrameDark                                   = "#837E7C"; // granite
        public const String strColorFrameLight                                  = "#D3CECC"; // ash grey
        /// <summary>
        /// The selected frame colour has the same hex as strColorDralaVioLight.
        /// </summary>
        public const String strColorFrameSelected                               = "#E63271"; // DralaVio light
        public const String strColorFrameHighlighted                            = "#41A317"; // green
        public const String strColorImageBackground                             = "#EFEEEC"; // hint
        public const String strColorImageBackgroundLight                        = "#F9F8F6"; // white smoke
        public const String strColorWebLink                                     = "#1589FF"; // blue
        public const String strColorEnergyLink                                  = "#B87333"; // copper

        /// <summary>
        /// These three colours have no trailing comment; the mandatory list-view colour shares
        /// #F87217 with the error background.
        /// </summary>
        public const String strColorSelectedItem                                = "#82CAFA";
        public const String strColorListViewItem                                = "#0020C2";
        public const String strColorListViewGroup                               = "#D3CECC";
        public const String strColorListViewMandatory                           = "#F87217"; // light orange 

        /// <summary>
        /// A dark overlay for disabled items and orange for selected ones.
        /// </summary>
        public const String strColorOverlayDisabled                             = "#2C3539"; // gunmetal
        public const String strColorOverlaySelected                             = "#F87217"; // light orange

        public const String strColorSignatureBackground                         = "#EFEEEC"; // hint
        public const String strColorHelpTOC                                     = "#000000"; // black
        public const String strColorEntryHighlighted                            = "#F87217"; // light orange
        public const String strColorEntryDisabled                               = "#D3CECC"; // ash grey

        public const String strColorBgListView                                  = "#FFFFFF"; // white

        public const String strColorMask                                        = "#837E7C"; // granite

        /// <summary>
        /// New, modified and moved input each get a distinct colour.
        /// </summary>
        public const String strColorInputNew                                    = "#BCE954"; // greenish yellow
        public const String strColorInputModified                               = "#8EEBEC"; // light cyan
        public const String strColorInputMoved                                  = "#FDD017"; // mustard yellow

        /// <summary>
        /// A black border with white text on a red background.
        /// </summary>
        public const String strColorRecordBorder                                = "#000000"; // black
        public const String strColorRecordFg                                    = "#FFFFFF"; // white
        public const String strColorRecordBg                                    = "#FF0000"; // red
        #endregion Constants

        #region Device
        /// <summary>
        /// Identifies the Name of the Device
        /// </summary>
        public static String DeviceName
        {
            // Device.OnPlatform returns its first argument on iOS, its second on Android and its
            // third on Windows Phone, so the order of the three arguments must stay iOS, Android,
            // Windows; the value is worked out again on every read.
            get { return Xamarin.Forms.Device.OnPlatform(strAppleIPAD, strAndroidTablet, strWindowsTablet); }
        }

        /// <summary>
        /// Identifies the Type of the Device
        /// </summary>
        public static PlatformType DeviceType
        {
            // Uses the same iOS, Android, Windows argument order as DeviceName, so the name and
            // the type always agree for a platform.
            get { return Xamarin.Forms.Device.OnPlatform(PlatformType.iOS, PlatformType.Android, PlatformType.WinPhone); }
        }

        //.....................................................................
        public static Boolean DeviceType_iOS
        {
            // Neither DeviceType_iOS nor DeviceType_Android is true on Windows, so code that
            // branches on these two flags needs a third case for WinPhone.
            get { return DeviceType == PlatformType.iOS; }
        }

        public static Boolean DeviceType_Android
        {
            get { return DeviceType == PlatformType.Android; }
        }
        #endregion Device

        #region Page Layouts
        //.............................................................................
        public static StackLayout CurrentStackLayout1   { get { return objCurrentStackLayout1; } set { objCurrentStackLayout1 = value; } }
        /// <summary>
        /// The five StackLayout slots are static, so they are shared app-wide; a layout assigned
        /// here stays referenced, and so stays reachable by the garbage collector, until it is
        /// overwritten.
        /// </summary>
        public static StackLayout CurrentStackLayout2   { get { return objCurrentStackLayout2; } set { objCurrentStackLayout2 = value; } }
        public static StackLayout CurrentStackLayout3   { get { return objCurrentStackLayout3; } set { objCurrentStackLayout3 = value; } }
        public static StackLayout CurrentStackLayout4   { get { return objCurrentStackLayout4; } set { objCurrentStackLayout4 = value; } }
        public static StackLayout CurrentStackLayout5   { get { return objCurrentStackLayout5; } set { objCurrentStackLayout5 = value; } }

        //.............................................................................
        public static MainPage MainPage                                { get { return objMainPage; }                                  set { objMainPage = value; } }
        /// <summary>
        /// The main page and its master and detail pages are kept in static properties, so any code
        /// can reach the current instances; assigning a new page replaces the previous one for
        /// every reader.
        /// </summary>
        public static Main_Master MasterPage                           { get { return objMasterPage; }                                set { objMasterPage = value; } }
        public static Main_Detail DetailPage                           { get { return objDetailPage; }                                set { objDetailPage = value; } }

        //.............................................................................
        public static EnergyPage EnergyPage                            { get { return objEnergyPage; }                                set { objEnergyPage = value; } }
        /// <summary>
        /// Each energy detail page has its own static slot with a matching type, so storing a page
        /// in the wrong slot fails at compile time.
        /// </summary>
        public static Energy_Master EnergyMasterPage                   { get { return objEnergyMasterPage; }                          set { objEnergyMasterPage = value; } }
        public static Energy_Detail_AddressDetails EnergyDetailPage_AddressDetails { get { return objEnergyDetailPage_AddressDetails; } set { objEnergyDetailPage_AddressDetails = value; } }
        public static Energy_Detail_SurveyDetails EnergyDetailPage_SurveyDetails { get { return objEnergyDetailPage_SurveyDetails; }       set { objEnergyDetailPage_SurveyDetails = value; } }
        public static Energy_Detail_Classification EnergyDetailPage_Classification { get { return objEnergyDetailPage_Classification; }   set { objEnergyDetailPage_Classification = value; } }
        public static Energy_Detail_GeneralDetails EnergyDetailPage_GeneralDetails { get { return objEnergyDetailPage_GeneralDetails; }    set { objEnergyDetailPage_GeneralDetails = value; } }
        public static Energy_Detail_FlatsAndMaisonettes EnergyDetailPage_FlatsAndMaisonettes { get { return objEnergyDetailPage_FlatsAndMaisonettes; } set { objEnergyDetailPage_FlatsAndMaisonettes = value; } }
        public static Energy_Detail_Walls EnergyDetailPage_Walls       { get { return objEnergyDetailPage_Walls; }                    set { objEnergyDetailPage_Walls = value; } }
        public static Energy_Detail_Dimensions EnergyDetailPage_Dimensions { get { return objEnergyDetailPage_Dimensions; }             set { objEnergyDetailPage_Dimensions = value; } }
        public static Energy_Detail_Windows EnergyDetailPage_Windows   { get { return objEnergyDetailPage_Windows; }                   set { objEnergyDetailPage_Windows = value; } }
        public static Energy_Detail_Doors EnergyDetailPage_Doors       { get { return objEnergyDetailPage_Doors; }                    set { objEnergyDetailPage_Doors = value; } }
        public static Energy_Detail_Floors EnergyDetailPage_Floors     { get { return objEnergyDetailPage_Floors; }                   set { objEnergyDetailPage_Floors = value; } }
        public static Energy_Detail_Roofs EnergyDetailPage_Roofs       { get { return objEnergyDetailPage_Roofs; }                    set { objEnergyDetailPage_Roofs = value; } }
        public static Energy_Detail_RoomsInRoof EnergyDetailPage_RoomsInRoof { get { return objEnergyDetailPage_RoomsInRoof; }          set { objEnergyDetailPage_RoomsInRoof = value; } }
        public static Energy_Detail_Conservatory EnergyDetailPage_Conservatory { get { return objEnergyDetailPage_Conservatory; }       set { objEnergyDetailPage_Conservatory = value; } }
        public static Energy_Detail_MainHeating EnergyDetailPage_MainHeating { get { return objEnergyDetailPage_MainHeating; }          set { objEnergyDetailPage_MainHeating = value; } }
        public static Energy_Detail_CommunityHeating EnergyDetailPage_CommunityHeating { get { return objEnergyDetailPage_CommunityHeating; } set { objEnergyDetailPage_CommunityHeating = value; } }
        public static Energy_Detail_CommunityHeatNetwork EnergyDetailPage_CommunityHeatNetwork { get { return objEnergyDetailPage_CommunityHeatNetwork; } set { objEnergyDetailPage_CommunityHeatNetwork = value; } }
        public static Energy_Detail_SecondaryHeating EnergyDetailPage_SecondaryHeating { get { return objEnergyDetailPage_SecondaryHeating; } set { objEnergyDetailPage_SecondaryHeating = value; } }
        public static Energy_Detail_WaterHeating EnergyDetailPage_WaterHeating { get { return objEnergyDetailPage_WaterHeating; }          set { objEnergyDetailPage_WaterHeating = value; } }
        public static Energy_Detail_EnergySaving EnergyDetailPage_EnergySaving { get { return objEnergyDetailPage_EnergySaving; }       set { objEnergyDetailPage_EnergySaving = value; } }
        public static Energy_Detail_SpecialFeatures EnergyDetailPage_SpecialFeatures { get { return objEnergyDetailPage_SpecialFeatures; } set { objEnergyDetailPage_SpecialFeatures = value; } }
        public static Energy_Detail_Addenda EnergyDetailPage_Addenda   { get { return objEnergyDetailPage_Addenda; }                   set { objEnergyDetailPage_Addenda = value; } }
        public static Energy_Detail_CavityWalls EnergyDetailPage_CavityWalls { get { return objEnergyDetailPage_CavityWalls; }          set { objEnergyDetailPage_CavityWalls = value; } }
        public static Energy_Detail_Notes EnergyDetailPage_Notes       { get { return objEnergyDetailPage_Notes; }                    set { objEnergyDetailPage_Notes = value; } }
        public static Energy_Detail_Photographs EnergyDetailPage_Photographs { get { return objEnergyDetailPage_Photographs; }          set { objEnergyDetailPage_Photographs = value; } }
        public static Energy_Detail_PhotographsSummary EnergyDetailPage_PhotographsSummary { get { return objEnergyDetailPage_PhotographsSummary; } set { objEnergyDetailPage_PhotographsSummary = value; } }
        public static Energy_Detail_DataSummary EnergyDetailPage_DataSummary { get { return objEnergyDetailPage_DataSummary; }          set { objEnergyDetailPage_DataSummary = value; } }
        public static Energy_Detail_Lodgement EnergyDetailPage_Lodgement { get { return objEnergyDetailPage_Lodgement; }                set { objEnergyDetailPage_Lodgement = value; } }
        public static Energy_Detail_ChangePresets EnergyDetailPage_ChangePresets { get { return objEnergyDetailPage_ChangePresets; }    set { objEnergyDetailPage_ChangePresets = value; } }
        public static Energy_Detail_PhotographViewer EnergyDetailPage_PhotographViewer { get { return objEnergyDetailPage_PhotographViewer; } set { objEnergyDetailPage_PhotographViewer = value; } }
        public static Energy_Detail_FindEPC EnergyDetailPage_FindEPC    { get { return objEnergyDetailPage_FindEPC; }                  set { objEnergyDetailPage_FindEPC = value; } }

        //.............................................................................
        public static EnergyOA_Detail_SurveyDetails EnergyOADetailPage_SurveyDetails { get { return objEnergyOADetailPage_SurveyDetails; } set { objEnergyOADetailPage_SurveyDetails = value; } }
        /// <summary>
        /// These static slots hold the EnergyOA detail pages, one slot per page type.
        /// </summary>
        public static EnergyOA_Detail_Occupants EnergyOADetailPage_Occupants { get { return objEnergyOADetailPage_Occupants; } set { objEnergyOADetailPage_Occupants = value; } }
        public static EnergyOA_Detail_HeatingSystems EnergyOADetailPage_HeatingSystems { get { return objEnergyOADetailPage_HeatingSystems; } set { objEnergyOADetailPage_HeatingSystems = value; } }
        public static EnergyOA_Detail_ProportionOfHeat EnergyOADetailPage_ProportionOfHeat { get { return objEnergyOADetailPage_ProportionOfHeat; } set { objEnergyOADetailPage_ProportionOfHeat = value; } }
        public static EnergyOA_Detail_HeatingPatterns EnergyOADetailPage_HeatingPatterns { get { return objEnergyOADetailPage_HeatingPatterns; }    set { objEnergyOADetailPage_HeatingPatterns = value; } }
        public static EnergyOA_Detail_Appliances EnergyOADetailPage_Appliances { get { return objEnergyOADetailPage_Appliances; } set { objEnergyOADetailPage_Appliances = value; } }
        public static EnergyOA_Detail_FuelBill EnergyOADetailPage_FuelBill { get { return objEnergyOADetailPage_FuelBill; }             set { objEnergyOADetailPage_FuelBill = value; } }

        //.............................................................................
        public static ModuleMPSPage ModulePage_MPS                     { get { return objModulePage_MPS; }                            set { objModulePage_MPS = value; } }
        /// <summary>
        /// The module pages have typed slots, while ModulePage below is typed as the base Page and
        /// can hold any page type.
        /// </summary>
        public static ModulePropertyAttributePage ModulePage_PA        { get { return objModulePage_PA; }                             set { objModulePage_PA = value; } }
        public static ModuleAsbestosPage ModulePage_ARA                { get { return objModulePage_ARA; }                            set { objModulePage_ARA = value; } }
        public static ModuleAttachmentPage ModulePage_Photos           { get { return objModulePage_Photos; }                         set { objModulePage_Photos = value; } }
        public static Page ModulePage                                  { get { return objModulePage; }                                set { objModulePage = value; } }
        #endregion Page Layouts

        #region ListViews
        /// <summary>
        /// Shared address-list state: the ListView itself and a flag that records whether an item
        /// was toggled.
        /// </summary>
        public static ListView AddressList                             { get { return objAddressList; }                               set { objAddressList = value; } }
        public static Boolean AddressList_ItemToggled                  { get { return bAddressList_ItemToggled; }                     set { bAddressList_ItemToggled = value; } }
        public static ListView PropertyGroupingsList                   { get { return objPropertyGroupingsList; }                     set { objPropertyGroupingsList = value; } }
        /// <summary>
        /// The click flag is stored in its own static field, so it keeps its value until some code
        /// sets it again.
        /// </summary>
        public static Boolean PropertyGroupingsList_ItemClicked        { get { return bPropertyGroupingsList_ItemClicked; }           set { bPropertyGroupingsList_ItemClicked = value; } }
        public static String SelectedGroupName                         { get { return strSelectedGroupName; }                         set { strSelectedGroupName = value; } }
        /// <summary>
        /// The selection IDs are plain Int32 values with no range check here, so any integer,
        /// including 0 or a negative number, can be stored.
        /// </summary>
        public static Int32 SelectedLocationId                         { get { return intSelectedLocationId; }                        set { intSelectedLocationId = value; } }
        public static String SelectedLocationName                      { get { return strSelectedLocationName; }                      set { strSelectedLocationName = value; } }
        public static Int32 SelectedPropertyLocationId                 { get { return intSelectedPropertyLocationId; }                set { intSelectedPropertyLocationId = value; } }
        public static Int32 SelectedPropertyId                         { get { return intSelectedPropertyId; }                        set { intSelectedPropertyId = value; } }
        /// <summary>
        /// The selected address, attachment ID and file name are static, so a later selection
        /// anywhere in the app overwrites them.
        /// </summary>
        public static Address SelectedAddress                          { get { return objSelectedAddress; }                           set { objSelectedAddress = value; } }
        public static Int32 SelectedAttachmentId                       { get { return intSelectedAttachmentId; }                      set { intSelectedAttachmentId = value; } }
        public static String SelectedFileName                          { get { return strSelectedFileName; }                          set { strSelectedFileName = value; } }
        #endregion ListViews

        #region Entity Data
        /// <summary>
        /// A single shared instance of Module_RdSAP_994, readable and replaceable from anywhere in
        /// the app.
        /// </summary>
        public static RdSAP_994 Module_RdSAP_994                       { get { return objModule_RdSAP_994; }                          set { objModule_RdSAP_994 = value; } }
        public static PropertyAttributePageMode PAMode                 { get { return intPAMode; }                                    set { intPAMode = value; } }

        /// <summary>
        /// IsPAMode_Update is true only for AppendUpdateDeleteAttributes, and IsPAMode_Copy only
        /// for CopyAttributes, so at most one of them is true, and any other mode makes both false.
        /// </summary>
        public static Boolean IsPAMode_Update()
        {
            return (PAMode == PropertyAttributePageMode.AppendUpdateDeleteAttributes);
        }

        public static Boolean IsPAMode_Copy()
        {
            return (PAMode == PropertyAttributePageMode.CopyAttributes);
        }

        /// <summary>
        /// The selected module type and field name are shared app-wide, like the other selection
        /// state.
        /// </summary>
        public static ModuleType SelectedModuleType                    { get { return intSelectedModuleType; }                        set { intSelectedModuleType = value; } }
        public static String SelectedFieldName                         { get { return strSelectedFieldName; }                         set { strSelectedFieldName = value; } }
        #endregion Entity Data

        #region User Preferences
        //.............................................................................
        public static bool WelshLanguage
        {
            // Returns false when the preference has never been saved; Application.Current must
            // already exist, or reading Properties throws a NullReferenceException.
            get
            {
                Boolean retValue = false;

                // Checking ContainsKey first avoids the KeyNotFoundException the dictionary
                // indexer would throw for a missing key.
                if (Application.Current.Properties.ContainsKey("SYSTEM_WelshLanguage") == true)
                {
                    // Convert.ToBoolean parses "True" and "False" without regard to case, and a
                    // stored Boolean also converts; any other text throws a FormatException.
                    retValue = Convert.ToBoolean(Application.Current.Properties["SYSTEM_WelshLanguage"]);
                }

                return retValue;
            }

            // Stores the value as the string "True" or "False", which the getter parses back;
            // SavePropertiesAsync is not awaited, so the in-memory value changes at once while the
            // write to storage finishes later.
            set { Application.Current.Properties["SYSTEM_WelshLanguage"] = value.ToString(); Application.Current.SavePropertiesAsync(); }
        }

        //.............................................................................
        public static bool LargeText
        {
            get
            {
                // Unlike the other two preferences, LargeText defaults to true, so a fresh install
                // reads true until the user turns it off.
                Boolean retValue = true;

                if (Application.Current.Properties.ContainsKey("SYSTEM_LargeText") == true)
                {
                    retValue = Convert.ToBoolean(Application.Current.Properties["SYSTEM_LargeText"]);
                }

                return retValue;
            }

            // Uses the same string storage and the same unawaited save as WelshLanguage.
            set { Application.Current.Properties["SYSTEM_LargeText"] = value.ToString(); Application.Current.SavePropertiesAsync(); }
        }

        //.............................................................................
        public static bool ShowHelp
        {
            get
            {
                // Defaults to false when the key has never been saved, like WelshLanguage.
                Boolean retValue = false;

                if (Application.Current.Properties.ContainsKey("SYSTEM_ShowHelp") == true)
                {
                    retValue = Convert.ToBoolean(Application.Current.Properties["SYSTEM_ShowHelp"]);
                }

                return retValue;
            }

            // Stores "True" or "False" and starts the save without waiting for it to finish.
            set { Application.Current.Properties["SYSTEM_ShowHelp"] = value.ToString(); Application.Current.SavePropertiesAsync(); }
        }
        #endregion User Preferences
    }
}
