/*
 * A page class that declares fixed display strings and layout numbers, fields for its controls and
 * image state, and two lifecycle handlers that share state through the static UserInterface and
 * General classes. When the page appears, it registers itself as UserInterface.ModulePage. When it
 * disappears, it clears that reference and sets General.PhotoRestrictions to true. It then
 * refreshes one other page, chosen by UserInterface.SelectedModuleType, so that page redraws after
 * this one closes. The canvas, corner points, image snapshots and counters below all start at
 * their C# defaults (null, false, zero or the origin) until code sets them.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Crashes;
using Plugin.Media;
using Plugin.Permissions.Abstractions;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;
using Plugin.ExternalMaps;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using SignaturePad.Forms;

using DralaVio.Common;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
    public partial class ViewAttachmentPage : ContentPage
    {
        /// <summary>
        /// Public constant holding this file's name as text. Because it is a const, its value is
        /// copied into any assembly that reads it, so those assemblies must be rebuilt if it
        /// changes.
        /// </summary>
        public const string strClassName = "ViewAttachmentPage.xaml.cs";

        /// <summary>
        /// These sizes are declared as float despite the dbl prefix, so they can be assigned to
        /// float-typed members without a cast; the normal size is 30 and the small size is 24.
        /// </summary>
        private const float dblFontSize_Normal = 30f;
        private const float dblFontSize_Small = 24f;
        private const string strFontName = "ARIAL";
        /// <summary>
        /// Also a float, like the font sizes above, even though the column and spacing values
        /// further down are double.
        /// </summary>
        private const float dblBorderThickness = 3f;
        /// <summary>
        /// A bullet glyph followed by two spaces; the trailing spaces are part of the value, so
        /// trimming it would change the gap before the text.
        /// </summary>
        private const string strBullet = "●  ";
        /// <summary>
        /// There is one text per view, and each has a ToolbarItem field (objShowPhoto,
        /// objShowLegend, objShowFootnote, objShowData) and a Grid field of the same section name.
        /// </summary>
        private const string strShowPhoto = "Photo";
        private const string strShowLegend = "Legend";
        private const string strShowFootnote = "Footnote";
        private const string strShowData = "Data";
        /// <summary>
        /// If the four columns sit side by side with dblColSpacing between them, the total width is
        /// 140 + 170 + 420 + 50 = 780 plus 3 gaps of 5, which gives 795.
        /// </summary>
        private const double dblWidthCol1 = 140;
        private const double dblWidthCol2 = 170;
        private const double dblWidthCol3 = 420;
        private const double dblWidthCol4 = 50;
        /// <summary>
        /// Gaps between grid rows (4) and grid columns (5), kept as double to match the column
        /// widths.
        /// </summary>
        private const double dblRowSpacing = 4;
        private const double dblColSpacing = 5;
        /// <summary>
        /// Text for four stroke-effect choices; the last value contains spaces, so any match
        /// against it must use the exact wording "Dotted and Dashed".
        /// </summary>
        private const string strStrokeEffect_Solid = "Solid";
        private const string strStrokeEffect_Dotted = "Dotted";
        private const string strStrokeEffect_Dashed = "Dashed";
        private const string strStrokeEffect_DottedAndDashed = "Dotted and Dashed";

        /// <summary>
        /// Seven thickness choices, from thickest to thinnest, with Normal in the middle position.
        /// </summary>
        private const string strStrokeThickness_XXThick = "XX-Thick";
        private const string strStrokeThickness_XThick = "X-Thick";
        private const string strStrokeThickness_Thick = "Thick";
        private const string strStrokeThickness_Normal = "Normal";
        private const string strStrokeThickness_Thin = "Thin";
        private const string strStrokeThickness_XThin = "X-Thin";
        private const string strStrokeThickness_XXThin = "XX-Thin";

        /// <summary>
        /// The identifier says None but the value is "Transparent", and the grey identifiers use
        /// Gray while their values spell "Grey"; the value, not the identifier, is the text that is
        /// stored or shown.
        /// </summary>
        private const string strColor_None = "Transparent";
        private const string strColor_Blue = "Blue";
        private const string strColor_Green = "Green";
        private const string strColor_Red = "Red";
        private const string strColor_Orange = "Orange";
        private const string strColor_Yellow = "Yellow";
        private const string strColor_Brown = "Brown";
        private const string strColor_Purple = "Purple";
        private const string strColor_DarkBlue = "Dark Blue";
        private const string strColor_DodgerBlue = "Dodger Blue";
        private const string strColor_LightBlue = "Light Blue";
        private const string strColor_Cyan = "Cyan";
        private const string strColor_Olive = "Olive";
        private const string strColor_YellowGreen = "Yellow Green";
        private const string strColor_Lime = "Lime";
        private const string strColor_Magenta = "Magenta";
        private const string strColor_Pink = "Pink";
        private const string strColor_Gold = "Gold";
        private const string strColor_Ivory = "Ivory";
        private const string strColor_Black = "Black";
        private const string strColor_DarkGray = "Dark Grey";
        private const string strColor_MidGray = "Mid Grey";
        private const string strColor_Silver = "Silver";
        private const string strColor_LightGray = "Light Grey";
        private const string strColor_Gainsboro = "Gainsboro";
        private const string strColor_White = "White";

        /// <summary>
        /// Fourteen wall-material texts numbered 1 to 14; the last two are the catch-all answers
        /// "Do not know" and "Other".
        /// </summary>
        private const string strWallMaterial1 = "Glass";
        private const string strWallMaterial2 = "High pressure laminate";
        private const string strWallMaterial3 = "Aluminium composite material";
        private const string strWallMaterial4 = "Other metal composite material";
        private const string strWallMaterial5 = "Metal sheet panels";
        private const string strWallMaterial6 = "Render system";
        private const string strWallMaterial7 = "Brick slip";
        private const string strWallMaterial8 = "Brick";
        private const string strWallMaterial9 = "Stone panels or stone";
        private const string strWallMaterial10 = "Tiling systems";
        private const string strWallMaterial11 = "Timber or wood";
        private const string strWallMaterial12 = "Plastic";
        private const string strWallMaterial13 = "Do not know";
        private const string strWallMaterial14 = "Other";

        /// <summary>
        /// Seven side choices: two paired values, four single sides and "All".
        /// </summary>
        private const string strSide_LeftAndRight = "Left and Right";
        private const string strSide_Left = "Left";
        private const string strSide_Right = "Right";
        private const string strSide_TopAndBottom = "Top and Bottom";
        private const string strSide_Top = "Top";
        private const string strSide_Bottom = "Bottom";
        private const string strSide_All = "All";

        /// <summary>
        /// Sixteen colour preset names; the values use the spelling "Colour" while the identifiers
        /// use Color.
        /// </summary>
        private const string strPreset_Color_Normal = "Colour (Normal)";
        private const string strPreset_Color_Vivid = "Colour (Vivid)";
        private const string strPreset_Color_Muted = "Colour (Muted)";
        private const string strPreset_Color_Warm = "Colour (Warm)";
        private const string strPreset_Color_Cool = "Colour (Cool)";
        private const string strPreset_Color_Pastel = "Colour (Pastel)";
        private const string strPreset_Color_Vintage = "Colour (Vintage)";
        private const string strPreset_Color_Brownie = "Colour (Brownie)";
        private const string strPreset_Color_Negative = "Colour (Negative)";
        private const string strPreset_Color_Kodachrome = "Colour (Kodachrome Film)";
        private const string strPreset_Color_Technicolor = "Colour (Technicolor Film)";
        private const string strPreset_Color_Polaroid = "Colour (Polaroid Film)";
        private const string strPreset_Color_Predator = "Colour (Predator Vision)";
        private const string strPreset_Color_LSD = "Colour (LSD)";
        private const string strPreset_Color_BGR = "Colour (BGR)";
        private const string strPreset_Color_NightEffect = "Colour (Night Effect)";

        /// <summary>
        /// Fifteen monochrome preset names: a normal one, two key variants, five toner variants,
        /// black and white, and six filter variants.
        /// </summary>
        private const string strPreset_Monochrome_Normal = "Monochrome (Normal)";
        private const string strPreset_Monochrome_HighKey = "Monochrome (High Key)";
        private const string strPreset_Monochrome_LowKey = "Monochrome (Low Key)";
        private const string strPreset_Monochrome_SepiaTone = "Monochrome (Sepia Toner)";
        private const string strPreset_Monochrome_PlatinumTone = "Monochrome (Platinum Toner)";
        private const string strPreset_Monochrome_SeleniumTone = "Monochrome (Selenium Toner)";
        private const string strPreset_Monochrome_RedTone = "Monochrome (Red Toner)";
        private const string strPreset_Monochrome_BlueTone = "Monochrome (Blue Toner)";
        private const string strPreset_Monochrome_BW = "Monochrome (Black and White)";
        private const string strPreset_Monochrome_RedFilter = "Monochrome (Red Filter)";
        private const string strPreset_Monochrome_OrangeFilter = "Monochrome (Orange Filter)";
        private const string strPreset_Monochrome_YellowFilter = "Monochrome (Yellow Filter)";
        private const string strPreset_Monochrome_YellowGreenFilter = "Monochrome (Yellow-Green Filter)";
        private const string strPreset_Monochrome_GreenFilter = "Monochrome (Green Filter)";
        private const string strPreset_Monochrome_BlueFilter = "Monochrome (Blue Filter)";

        private const string strPreset_Color_TEST = "Colour (TEST)";
        private const string strPreset_Monochrome_TEST = "Monochrome (TEST)";

        /// <summary>
        /// The module object and the entity record that this page's instance holds; both are null
        /// until assigned.
        /// </summary>
        private Attachment objModule;
        private Access.Entities.EntityAttachment objData;

        /// <summary>
        /// Initialization flags start false and intRow starts at 0, so code that tests them sees
        /// "not yet done" on a new page instance.
        /// </summary>
        private bool bInitialized;
        private bool bKeystoneInitialized;
        private bool bAdjustInitialized;
        private int intRow;


        private bool bSaveCanvas;

        /// <summary>
        /// Toolbar entries: one for each of the four section views above, plus a help entry.
        /// </summary>
        private ToolbarItem objShowPhoto;
        private ToolbarItem objShowLegend;
        private ToolbarItem objShowFootnote;
        private ToolbarItem objShowData;
        private ToolbarItem objHelp;

        private AbsoluteLayout objAbsoluteLayoutMain;

        /// <summary>
        /// Each side panel pairs a ScrollView with the StackLayout it scrolls: legend, footnote and
        /// data.
        /// </summary>
        private StackLayout objStackLayoutContent;
        private ScrollView objScrollViewLegend;
        private StackLayout objStackLayoutLegend;
        private ScrollView objScrollViewFootnote;
        private StackLayout objStackLayoutFootnote;
        private ScrollView objScrollViewData;
        private StackLayout objStackLayoutData;

        /// <summary>
        /// Six grids: one each for photo, legend, footnote and data, and one each for the keystone
        /// and adjust panels.
        /// </summary>
        private Grid objGridPhoto;
        private Grid objGridLegend;
        private Grid objGridFootnote;
        private Grid objGridData;
        private Grid objGridKeystone;
        private Grid objGridAdjust;

        /// <summary>
        /// The Skia canvas is wrapped in a FrameEx and has its own touch effect. bBitmapLoaded
        /// stays false and the bitmap width and height stay 0 until an image is recorded.
        /// </summary>
        private FrameEx fraCanvasView;
        private SKCanvasView objCanvasView;
        private TouchEffect objTouchEffect_CanvasView;
        private bool bBitmapLoaded;
        private int intBitmapWidth;
        private int intBitmapHeight;
        /// <summary>
        /// SKPoint is a struct, so before assignment all four corners equal (0, 0) and describe a
        /// zero-area quadrilateral.
        /// </summary>
        private SKPoint objTopLeft;
        private SKPoint objTopRight;
        private SKPoint objBottomRight;
        private SKPoint objBottomLeft;
        /// <summary>
        /// Five image references that are null by default; code that reads any of them before an
        /// image is produced must allow for null.
        /// </summary>
        private SKImage objImageKeystone;
        private SKImage objImageCrop;
        private SKImage objImageAdjust;
        private SKImage objImageBeforeChanges;
        private SKImage objImageAfterChanges;

        private ButtonEx btnStrokeColor;
        private ButtonEx btnStrokeThickness;
        private ButtonEx btnStrokeEffect;
        /// <summary>
        /// A BoxView rather than a button despite its btn prefix; it has no Clicked event of its
        /// own.
        /// </summary>
        private BoxView btnStrokePreview;
        private ButtonEx btnBrushStyle;
        private ButtonEx btnFillColor;
        private ButtonEx btnKeystoneStart;
        private ButtonEx btnAdjustStart;
        private ButtonEx btnUndo;
        private ButtonEx btnUndoAll;
        private ButtonEx btnSave;

        /// <summary>
        /// Legend panel controls: a header, switch, title entry, alignment control and colour
        /// controls, followed by three column-header labels.
        /// </summary>
        private Label lblLegendHeader;
        private ButtonEx btnLegend_HRB_EWM;
        private LabelEx lblShowLegend;
        private Switch swShowLegend;
        private LabelEx lblLegendTitle;
        private EntryEx entLegendTitle;
        private LabelEx lblLegendAlignment;
        private ButtonEx btnLegendAlignment;
        private LabelEx lblLegendTextColor;
        private ButtonEx btnLegendTextColor;
        private LabelEx lblLegendBackgroundColor;
        private ButtonEx btnLegendBackgroundColor;
        private LabelEx lblLegendHeader1;
        private LabelEx lblLegendHeader2;
        private LabelEx lblLegendHeader3;

        /// <summary>
        /// Fourteen legend rows follow this one, each with the same five controls: a number label,
        /// a VR button, a colour button, a description entry and a preset button, numbered 1 to 14.
        /// </summary>
        private LabelEx lblLegendNumber1;
        private ButtonEx btnLegendVR1;
        private ButtonEx btnLegendColor1;
        private EntryEx entLegendDescription1;
        private ButtonEx btnLegendPreset1;

        private LabelEx lblLegendNumber2;
        private ButtonEx btnLegendVR2;
        private ButtonEx btnLegendColor2;
        private EntryEx entLegendDescription2;
        private ButtonEx btnLegendPreset2;

        private LabelEx lblLegendNumber3;
        private ButtonEx btnLegendVR3;
        private ButtonEx btnLegendColor3;
        private EntryEx entLegendDescription3;
        private ButtonEx btnLegendPreset3;

        private LabelEx lblLegendNumber4;
        private ButtonEx btnLegendVR4;
        private ButtonEx btnLegendColor4;
        private EntryEx entLegendDescription4;
        private ButtonEx btnLegendPreset4;

        private LabelEx lblLegendNumber5;
        private ButtonEx btnLegendVR5;
        private ButtonEx btnLegendColor5;
        private EntryEx entLegendDescription5;
        private ButtonEx btnLegendPreset5;

        private LabelEx lblLegendNumber6;
        private ButtonEx btnLegendVR6;
        private ButtonEx btnLegendColor6;
        private EntryEx entLegendDescription6;
        private ButtonEx btnLegendPreset6;

        private LabelEx lblLegendNumber7;
        private ButtonEx btnLegendVR7;
        private ButtonEx btnLegendColor7;
        private EntryEx entLegendDescription7;
        private ButtonEx btnLegendPreset7;

        private LabelEx lblLegendNumber8;
        private ButtonEx btnLegendVR8;
        private ButtonEx btnLegendColor8;
        private EntryEx entLegendDescription8;
        private ButtonEx btnLegendPreset8;

        private LabelEx lblLegendNumber9;
        private ButtonEx btnLegendVR9;
        private ButtonEx btnLegendColor9;
        private EntryEx entLegendDescription9;
        private ButtonEx btnLegendPreset9;

        private LabelEx lblLegendNumber10;
        private ButtonEx btnLegendVR10;
        private ButtonEx btnLegendColor10;
        private EntryEx entLegendDescription10;
        private ButtonEx btnLegendPreset10;

        private LabelEx lblLegendNumber11;
        private ButtonEx btnLegendVR11;
        private ButtonEx btnLegendColor11;
        private EntryEx entLegendDescription11;
        private ButtonEx btnLegendPreset11;

        private LabelEx lblLegendNumber12;
        private ButtonEx btnLegendVR12;
        private ButtonEx btnLegendColor12;
        private EntryEx entLegendDescription12;
        private ButtonEx btnLegendPreset12;

        private LabelEx lblLegendNumber13;
        private ButtonEx btnLegendVR13;
        private ButtonEx btnLegendColor13;
        private EntryEx entLegendDescription13;
        private ButtonEx btnLegendPreset13;

        private LabelEx lblLegendNumber14;
        private ButtonEx btnLegendVR14;
        private ButtonEx btnLegendColor14;
        private EntryEx entLegendDescription14;
        private ButtonEx btnLegendPreset14;

        /// <summary>
        /// Footnote panel controls mirror the legend's header set, but there are no column headers
        /// and no colour or preset buttons per row.
        /// </summary>
        private Label lblFootnoteHeader;
        private LabelEx lblShowFootnote;
        private Switch swShowFootnote;
        private LabelEx lblFootnoteTitle;
        private EntryEx entFootnoteTitle;
        private LabelEx lblFootnoteAlignment;
        private ButtonEx btnFootnoteAlignment;
        private LabelEx lblFootnoteTextColor;
        private ButtonEx btnFootnoteTextColor;
        private LabelEx lblFootnoteBackgroundColor;
        private ButtonEx btnFootnoteBackgroundColor;

        /// <summary>
        /// Five footnote rows, each a label, a VR button and a text entry, numbered 1 to 5.
        /// </summary>
        private LabelEx lblFootnote1;
        private ButtonEx btnFootnoteVR1;
        private EntryEx entFootnote1;

        private LabelEx lblFootnote2;
        private ButtonEx btnFootnoteVR2;
        private EntryEx entFootnote2;

        private LabelEx lblFootnote3;
        private ButtonEx btnFootnoteVR3;
        private EntryEx entFootnote3;

        private LabelEx lblFootnote4;
        private ButtonEx btnFootnoteVR4;
        private EntryEx entFootnote4;

        private LabelEx lblFootnote5;
        private ButtonEx btnFootnoteVR5;
        private EntryEx entFootnote5;

        /// <summary>
        /// The data panel has a master switch plus alignment and colour buttons, and no title
        /// entry.
        /// </summary>
        private Label lblDataHeader;
        private LabelEx lblShowData;
        private Switch swShowData;
        private LabelEx lblDataAlignment;
        private ButtonEx btnDataAlignment;
        private LabelEx lblDataTextColor;
        private ButtonEx btnDataTextColor;
        private LabelEx lblDataBackgroundColor;
        private ButtonEx btnDataBackgroundColor;

        /// <summary>
        /// Four separate switches, one each for date/time, UPRN, description and module name.
        /// </summary>
        private LabelEx lblShowData_DateTime;
        private Switch swShowData_DateTime;
        private LabelEx lblShowData_UPRN;
        private Switch swShowData_UPRN;
        private LabelEx lblShowData_Description;
        private Switch swShowData_Description;
        private LabelEx lblShowData_ModuleName;
        private Switch swShowData_ModuleName;

        /// <summary>
        /// The mask view and the keystone panel. The keystone and crop settings each have a sides
        /// button, a slider and a percent label.
        /// </summary>
        private ContentView objContentViewMask;
        private ContentView objContentViewKeystone;
        private StackLayout objStackLayoutKeystone;
        private Label lblKeystoneHeader;
        private ButtonEx btnKeystoneClose;
        private LabelEx lblKeystoneSides;
        private ButtonEx btnKeystoneSides;
        private LabelEx lblKeystone;
        private SliderEx slKeystone;
        private LabelEx lblKeystonePercent;
        private LabelEx lblCropSides;
        private ButtonEx btnCropSides;
        private LabelEx lblCrop;
        private SliderEx slCrop;
        private LabelEx lblCropPercent;

        /// <summary>
        /// Adjust panel: a preset button and compare button, plus four slider rows (brightness,
        /// contrast, saturation, temperature), each with a percent label.
        /// </summary>
        private ContentView objContentViewAdjust;
        private StackLayout objStackLayoutAdjust;
        private ButtonEx btnCompare;
        private Label lblAdjustHeader;
        private ButtonEx btnAdjustClose;
        private LabelEx lblPreset;
        private ButtonEx btnPreset;
        private LabelEx lblBrightness;
        private SliderEx slBrightness;
        private LabelEx lblBrightnessPercent;
        private LabelEx lblContrast;
        private SliderEx slContrast;
        private LabelEx lblContrastPercent;
        private LabelEx lblSaturation;
        private SliderEx slSaturation;
        private LabelEx lblSaturationPercent;
        private LabelEx lblTemperature;
        private SliderEx slTemperature;
        private LabelEx lblTemperaturePercent;


        /// <summary>
        /// Six counters, one per slider setting in the keystone and adjust panels, all starting at
        /// 0.
        /// </summary>
        private int intCountKeystone;
        private int intCountCrop;
        private int intCountBrightness;
        private int intCountContrast;
        private int intCountSaturation;
        private int intCountTemperature;

        /// <summary>
        /// Runs each time the page becomes visible, not only the first time, so the registration is
        /// repeated after returning to this page.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // While this page is shown, other code can reach it through the shared
            // UserInterface.ModulePage reference.
            UserInterface.ModulePage = this;
        }

        /// <summary>
        /// Undoes the registration made in OnAppearing and then tells the page chosen by module
        /// type to redraw.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Clearing the shared reference stops other code from reaching this page once it is
            // hidden; PhotoRestrictions is set to true every time, whatever the module type.
            UserInterface.ModulePage = null;
            General.PhotoRestrictions = true;

            // Only one branch of this else-if chain runs. A module type not listed here gets the
            // two shared-state changes above but no page refresh.
            if (UserInterface.SelectedModuleType == UserInterface.ModuleType.EnergyAssessment)
            {
                // ShowSaveChanges is set before the refresh. If EnergyDetailPage_Photographs is
                // null, the photograph viewer page is refreshed instead.
                RdSAP_994.ShowSaveChanges = true;

                if (UserInterface.EnergyDetailPage_Photographs != null)
                {
                    UserInterface.EnergyDetailPage_Photographs.ShowData();
                }
                else
                {
                    UserInterface.EnergyDetailPage_PhotographViewer.ShowData();
                }
            }
            else if (UserInterface.SelectedModuleType == UserInterface.ModuleType.MPS)
            {
                // The MPS, PropertyAttributes and ARA pages are refreshed through ShowPhoto, while
                // the Photos page and the energy pages use ShowData.
                UserInterface.ModulePage_MPS.ShowPhoto();
            }
            else if (UserInterface.SelectedModuleType == UserInterface.ModuleType.PropertyAttributes)
            {
                UserInterface.ModulePage_PA.ShowPhoto();
            }
            else if (UserInterface.SelectedModuleType == UserInterface.ModuleType.ARA)
            {
                UserInterface.ModulePage_ARA.ShowPhoto();
            }
            else if (UserInterface.SelectedModuleType == UserInterface.ModuleType.Photos)
            {
                UserInterface.ModulePage_Photos.ShowData();
            }
        }
    }
}
