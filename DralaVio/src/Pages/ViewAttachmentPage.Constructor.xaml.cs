/*
 * Builds the photograph editor page for one attachment module. Field initializers first create the
 * option lists for the pickers and the SkiaSharp paints used to draw strokes and imprint legend,
 * footnote and data boxes. The constructor then builds four panels in one vertical stack: the
 * photo grid, with the drawing canvas and its tool buttons, and three hidden scroll views for
 * legend, footnote and standard-data settings. Each grid places its controls with the shared
 * counter intRow, which is reset to 0 per grid and must keep step with that grid's row
 * definitions. Saved brush settings, popups, layout and LoadData follow, and the three show-switch
 * handlers are then run once by hand.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;

using DralaVio.Common;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
    public partial class ViewAttachmentPage : ContentPage
    {
        #region Globals : Lists
        /// <summary>
        /// Starts every new page in the Normal paint mode. Being a field initializer, it is set
        /// before the constructor body runs, so it does not carry over from any earlier instance of
        /// the page.
        /// </summary>
        PaintSurfaceMode intMode = PaintSurfaceMode.Normal;

        /// <summary>
        /// Holds fourteen wall-material strings, strWallMaterial1 through strWallMaterial14, which
        /// matches the fourteen legend rows built in the constructor. A C# instance field
        /// initializer cannot read instance members, so every strWallMaterialN here must be static
        /// or const.
        /// </summary>
        string[] aWallMeterials = new string[] { strWallMaterial1, strWallMaterial2, strWallMaterial3, strWallMaterial4, strWallMaterial5, strWallMaterial6, strWallMaterial7, strWallMaterial8, strWallMaterial9, strWallMaterial10, strWallMaterial11, strWallMaterial12, strWallMaterial13, strWallMaterial14 };

        /// <summary>
        /// Foreground colour choices, 28 entries: three group headings built from a label plus
        /// UserInterface.GetAction_Separator_Short(), and 25 colours. The headings sit in the same
        /// array, so indexes include them. Blue is index 1, Green 2, and DarkBlue is index 9,
        /// because the "OTHER COLOURS" heading takes index 8.
        /// </summary>
        string[] aColorsFg = new string[] { "MAIN COLOURS " + UserInterface.GetAction_Separator_Short(), strColor_Blue, strColor_Green, strColor_Red, strColor_Orange, strColor_Yellow, strColor_Brown, strColor_Purple, "OTHER COLOURS " + UserInterface.GetAction_Separator_Short(), strColor_DarkBlue, strColor_DodgerBlue, strColor_LightBlue, strColor_Cyan, strColor_Olive, strColor_YellowGreen, strColor_Lime, strColor_Magenta, strColor_Pink, strColor_Gold, strColor_Ivory, "GREY SHADES " + UserInterface.GetAction_Separator_Short(), strColor_Black, strColor_DarkGray, strColor_MidGray, strColor_Silver, strColor_LightGray, strColor_Gainsboro, strColor_White };
        /// <summary>
        /// Same list as aColorsFg with strColor_None put first, giving 29 entries. That shifts
        /// every position by one, so Blue is index 2 here but index 1 in aColorsFg. Any code that
        /// maps an index between the two lists must allow for that offset. The background buttons
        /// below start with strColor_None as their text.
        /// </summary>
        string[] aColorsBg = new string[] { strColor_None, "MAIN COLOURS " + UserInterface.GetAction_Separator_Short(), strColor_Blue, strColor_Green, strColor_Red, strColor_Orange, strColor_Yellow, strColor_Brown, strColor_Purple, "OTHER COLOURS " + UserInterface.GetAction_Separator_Short(), strColor_DarkBlue, strColor_DodgerBlue, strColor_LightBlue, strColor_Cyan, strColor_Olive, strColor_YellowGreen, strColor_Lime, strColor_Magenta, strColor_Pink, strColor_Gold, strColor_Ivory, "GREY SHADES " + UserInterface.GetAction_Separator_Short(), strColor_Black, strColor_DarkGray, strColor_MidGray, strColor_Silver, strColor_LightGray, strColor_Gainsboro, strColor_White };

        /// <summary>
        /// Six side choices for keystone straightening, in three groups: both horizontal sides,
        /// then left and right alone, then both vertical sides, then top and bottom alone. There is
        /// no strSide_All here.
        /// </summary>
        string[] aSidesKeystone = new string[] { strSide_LeftAndRight, strSide_Left, strSide_Right, strSide_TopAndBottom, strSide_Top, strSide_Bottom };

        /// <summary>
        /// The same six sides as aSidesKeystone in the same order, plus strSide_All at index 6.
        /// Indexes 0 to 5 therefore mean the same side in both arrays.
        /// </summary>
        string[] aSidesCrop = new string[] { strSide_LeftAndRight, strSide_Left, strSide_Right, strSide_TopAndBottom, strSide_Top, strSide_Bottom, strSide_All };

        /// <summary>
        /// Its first 29 entries match aPreset in the same order, so index 0 to 28 mean the same
        /// preset in both. After them come a third separator and six more presets, for 36 entries
        /// in all. Unlike the colour lists, the separators here come from
        /// UserInterface.GetAction_Separator(), not the short form.
        /// </summary>
        string[] aPreset_TEST = new string[] { strPreset_Color_Normal, UserInterface.GetAction_Separator(), strPreset_Color_Vivid, strPreset_Color_Muted, strPreset_Color_Warm, strPreset_Color_Cool, strPreset_Color_Pastel, strPreset_Color_Vintage, strPreset_Color_Brownie, strPreset_Color_Negative, strPreset_Color_Kodachrome, strPreset_Color_Technicolor, strPreset_Color_Polaroid, UserInterface.GetAction_Separator(), strPreset_Monochrome_Normal, strPreset_Monochrome_HighKey, strPreset_Monochrome_LowKey, strPreset_Monochrome_SepiaTone, strPreset_Monochrome_PlatinumTone, strPreset_Monochrome_SeleniumTone, strPreset_Monochrome_RedTone, strPreset_Monochrome_BlueTone, strPreset_Monochrome_BW, strPreset_Monochrome_RedFilter, strPreset_Monochrome_OrangeFilter, strPreset_Monochrome_YellowFilter, strPreset_Monochrome_YellowGreenFilter, strPreset_Monochrome_GreenFilter, strPreset_Monochrome_BlueFilter, UserInterface.GetAction_Separator(), strPreset_Color_Predator, strPreset_Color_LSD,strPreset_Color_BGR, strPreset_Color_NightEffect, strPreset_Color_TEST, strPreset_Monochrome_TEST };
        /// <summary>
        /// 29 presets split by two separators. Index 0 is the normal colour preset, index 1 a
        /// separator, 2 to 12 are eleven colour presets, 13 is a separator and 14 to 28 are fifteen
        /// monochrome presets.
        /// </summary>
        string[] aPreset = new string[] { strPreset_Color_Normal, UserInterface.GetAction_Separator(), strPreset_Color_Vivid, strPreset_Color_Muted, strPreset_Color_Warm, strPreset_Color_Cool, strPreset_Color_Pastel, strPreset_Color_Vintage, strPreset_Color_Brownie, strPreset_Color_Negative, strPreset_Color_Kodachrome, strPreset_Color_Technicolor, strPreset_Color_Polaroid, UserInterface.GetAction_Separator(), strPreset_Monochrome_Normal, strPreset_Monochrome_HighKey, strPreset_Monochrome_LowKey, strPreset_Monochrome_SepiaTone, strPreset_Monochrome_PlatinumTone, strPreset_Monochrome_SeleniumTone, strPreset_Monochrome_RedTone, strPreset_Monochrome_BlueTone, strPreset_Monochrome_BW, strPreset_Monochrome_RedFilter, strPreset_Monochrome_OrangeFilter, strPreset_Monochrome_YellowFilter, strPreset_Monochrome_YellowGreenFilter, strPreset_Monochrome_GreenFilter, strPreset_Monochrome_BlueFilter };

        /// <summary>
        /// Maps a long key to an SKPath and starts empty for each page. As with any Dictionary, Add
        /// with a key already present throws, while indexer assignment replaces the stored path.
        /// </summary>
        Dictionary<long, SKPath> lstPaths = new Dictionary<long, SKPath>();
        /// <summary>
        /// Starts as an empty list, so the page opens holding no SKImage entries.
        /// </summary>
        List<SKImage> lstCanvasImage = new List<SKImage>();
        #endregion

        #region Globals : Objects
        /// <summary>
        /// Paint for drawn strokes. It starts blue and 10 units wide, in canvas pixels, with round
        /// caps and joins, so line ends and corners come out rounded rather than square. The blue
        /// here matches the blue preview bar the constructor places in photo-grid row 5.
        /// </summary>
        SKPaint objPaintStroke = new SKPaint
        {
            Style = SKPaintStyle.Stroke,
            Color = SKColors.Blue,
            StrokeWidth = 10,
            StrokeCap = SKStrokeCap.Round,
            StrokeJoin = SKStrokeJoin.Round,
            IsAntialias = true,
        };

        /// <summary>
        /// Fill paint for shapes. It starts white; the constructor later calls
        /// ChangeBrushColor(false, ...) with the saved fill colour.
        /// </summary>
        SKPaint objPaintFill = new SKPaint
        {
            Style = SKPaintStyle.Fill,
            Color = SKColors.White,
            IsAntialias = true,
        };

        /// <summary>
        /// Fill paint for the legend key boxes, white by default.
        /// </summary>
        SKPaint objPaintLegendBoxColor = new SKPaint
        {
            Style = SKPaintStyle.Fill,
            Color = SKColors.White,
            IsAntialias = true,
        };

        /// <summary>
        /// Legend text paint. No Style is set, so it keeps SkiaSharp's default fill style. Its
        /// typeface comes from strFontName and its size from dblFontSize_Normal. The footnote and
        /// data text paints use the same typeface and size.
        /// </summary>
        SKPaint objPaintLegendTextColor = new SKPaint
        {
            Color = SKColors.Black,
            Typeface = SKTypeface.FromFamilyName(strFontName),
            TextSize = dblFontSize_Normal,
            IsAntialias = true,
        };

        /// <summary>
        /// Fill behind the legend box; white by default.
        /// </summary>
        SKPaint objPaintLegendBackgroundColor = new SKPaint
        {
            Style = SKPaintStyle.Fill,
            Color = SKColors.White,
            IsAntialias = true,
        };

        /// <summary>
        /// Outline of the legend box: a 3-unit stroke, black by default, with round caps and joins.
        /// The legend panel's "Text and Border Colour" row sets a single colour for both text and
        /// border.
        /// </summary>
        SKPaint objPaintLegendBorderColor = new SKPaint
        {
            Style = SKPaintStyle.Stroke,
            Color = SKColors.Black,
            StrokeWidth = (float)(3),
            StrokeCap = SKStrokeCap.Round,
            StrokeJoin = SKStrokeJoin.Round,
            IsAntialias = true,
        };

        /// <summary>
        /// Footnote text paint, with the same black, typeface and size defaults as the legend text
        /// paint.
        /// </summary>
        SKPaint objPaintFootnoteTextColor = new SKPaint
        {
            Color = SKColors.Black,
            Typeface = SKTypeface.FromFamilyName(strFontName),
            TextSize = dblFontSize_Normal,
            IsAntialias = true,
        };

        /// <summary>
        /// Fill behind the footnote box; white by default.
        /// </summary>
        SKPaint objPaintFootnoteBackgroundColor = new SKPaint
        {
            Style = SKPaintStyle.Fill,
            Color = SKColors.White,
            IsAntialias = true,
        };

        /// <summary>
        /// Footnote box outline: a 3-unit black stroke with rounded ends, set up like the legend
        /// border.
        /// </summary>
        SKPaint objPaintFootnoteBorderColor = new SKPaint
        {
            Style = SKPaintStyle.Stroke,
            Color = SKColors.Black,
            StrokeWidth = (float)(3),
            StrokeCap = SKStrokeCap.Round,
            StrokeJoin = SKStrokeJoin.Round,
            IsAntialias = true,
        };

        /// <summary>
        /// Standard-data text paint. Unlike the legend and footnote text paints it starts white,
        /// while the data panel's text-colour button starts showing strColor_Black.
        /// </summary>
        SKPaint objPaintDataTextColor = new SKPaint
        {
            Color = SKColors.White,
            Typeface = SKTypeface.FromFamilyName(strFontName),
            TextSize = dblFontSize_Normal,
            IsAntialias = true,
        };

        /// <summary>
        /// Fill behind the standard-data box; white by default.
        /// </summary>
        SKPaint objPaintDataBackgroundColor = new SKPaint
        {
            Style = SKPaintStyle.Fill,
            Color = SKColors.White,
            IsAntialias = true,
        };

        /// <summary>
        /// Standard-data box outline: a 3-unit black stroke with rounded ends, like the other two
        /// borders.
        /// </summary>
        SKPaint objPaintDataBorderColor = new SKPaint
        {
            Style = SKPaintStyle.Stroke,
            Color = SKColors.Black,
            StrokeWidth = (float)(3),
            StrokeCap = SKStrokeCap.Round,
            StrokeJoin = SKStrokeJoin.Round,
            IsAntialias = true,
        };

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the whole page for the given attachment module in a fixed order: XAML, then the
        /// toolbar, the photo grid, the legend, footnote and data grids, their scroll-view
        /// wrappers, popups and layout, and finally the loaded data and switch states. Later steps
        /// rely on fields assigned by earlier ones, so steps cannot be reordered freely.
        /// </summary>
        public ViewAttachmentPage(DralaVio.Core.Modules.Attachment module)
        {
            // One try covers the whole constructor, so an exception at any step skips all later
            // steps, including setting bInitialized, and goes to the single catch at the end.
            try
            {
                // InitializeComponent must come first, because it builds the XAML part of the page
                // that the code-built controls below are added alongside. IsBusy stays true from
                // here until the last line of the try.
                InitializeComponent();
                IsBusy = true;

                // The module serves as the binding source for XAML bindings, and is also kept in
                // objModule for direct use by the page's other methods.
                BindingContext = module;
                objModule = module;

                // Registers this page as the current module page in UserInterface's shared state
                // before any control is built, so helper calls made during construction can
                // already reach it.
                UserInterface.ModulePage = this;
                Title = "Photograph Editor";

                // The "|" toolbar items have no Command; they only divide the real items visually.
                // There are five of them, one before each actionable item.
                ToolbarItems.Add(new ToolbarItem { Text = "|" });
                // Each actionable toolbar item is assigned to its field inside the Add call, so
                // later code can change its text or state. Every Command wraps an async handler
                // for one panel or action: photo, legend, footnote, data, help.
                ToolbarItems.Add(objShowPhoto = new ToolbarItem { Text = "●  Photo", Command = new Command(async () => await ShowPhoto_Clicked()) });
                ToolbarItems.Add(new ToolbarItem { Text = "|" });
                ToolbarItems.Add(objShowLegend = new ToolbarItem { Text = strShowLegend, Command = new Command(async () => await ShowLegend_Clicked()) });
                ToolbarItems.Add(new ToolbarItem { Text = "|" });
                ToolbarItems.Add(objShowFootnote = new ToolbarItem { Text = strShowFootnote, Command = new Command(async () => await ShowFootnote_Clicked()) });
                ToolbarItems.Add(new ToolbarItem { Text = "|" });
                ToolbarItems.Add(objShowData = new ToolbarItem { Text = strShowData, Command = new Command(async () => await ShowData_Clicked()) });
                ToolbarItems.Add(new ToolbarItem { Text = "|" });
                ToolbarItems.Add(objHelp = new ToolbarItem { Text = "Help", Command = new Command(async () => await Help_Clicked()) });

                // Photo grid: 13 rows beside a 120-wide button column. Fixed rows add up to 495
                // units (seven rows of 46, three of 56, one of 5), plus 10 of padding. The two
                // star rows, 6 and 9, share whatever height is left equally. For example, a
                // 705-high grid leaves 200, so each pad row gets 100. This pushes the keystone and
                // adjust buttons toward the middle and the undo and save buttons to the bottom.
                objGridPhoto = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions =
                    {
                           new RowDefinition { Height = new GridLength(46, GridUnitType.Absolute) }, //0 - BRUSH STYLE
                           new RowDefinition { Height = new GridLength(56, GridUnitType.Absolute) }, //1 - STROKE THICKNESS
                           new RowDefinition { Height = new GridLength(46, GridUnitType.Absolute) }, //2 - STROKE EFFECT
                           new RowDefinition { Height = new GridLength(46, GridUnitType.Absolute) }, //3 - STROKE COLOUR
                           new RowDefinition { Height = new GridLength(46, GridUnitType.Absolute) }, //4 - FILL COLOUR
                           new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, //5 - STROKE PREVIEW
                           new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }, //6 - PAD
                           new RowDefinition { Height = new GridLength(56, GridUnitType.Absolute) }, //7 - KEYSTONE START
                           new RowDefinition { Height = new GridLength(56, GridUnitType.Absolute) }, //8 - ADJUST START
                           new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }, //9 - PAD
                           new RowDefinition { Height = new GridLength(46, GridUnitType.Absolute) }, //10 - UNDO
                           new RowDefinition { Height = new GridLength(46, GridUnitType.Absolute) }, //11 - UNDOALL
                           new RowDefinition { Height = new GridLength(46, GridUnitType.Absolute) }, //12 - SAVE
                       },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }, //0
                        new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) },//1
                    },
                    Padding = new Thickness(5, 5, 5, 5),
                    BackgroundColor = UserInterface.objColorBgHeader
                };

                // Row counter for the photo grid; each button below takes the current row and then
                // advances it.
                intRow = 0;

                // The canvas is given the grid background colour, so areas not drawn by the paint
                // handler show that colour.
                objCanvasView = new SKCanvasView
                {
                    BackgroundColor = UserInterface.objColorGrid,
                };
                // All drawing happens in OnCanvasView_PaintSurface, which SkiaSharp calls whenever
                // the canvas surface must be redrawn.
                objCanvasView.PaintSurface += OnCanvasView_PaintSurface;


                // Wraps the canvas in a picture frame. The canvas field is passed by ref, so the
                // helper can work on the field itself; 0 is passed as the helper's second
                // argument. The frame, not the bare canvas, is what goes into the grid.
                fraCanvasView = UserInterface.CreatePictureFrame_SKCanvasView(ref objCanvasView, 0);

                // Spans column 0 only (left 0, right 1 exclusive) and rows 0 to 12 (top intRow,
                // which is 0 here, bottom 13 exclusive), so the framed canvas fills the full
                // height beside the button column.
                objGridPhoto.Children.Add(fraCanvasView, 0, 1, intRow, 13);


                // The touch effect is attached to the frame, not the canvas, so touches anywhere
                // on the frame reach OnTouchEffect_Action_CanvasView. Capture is set before the
                // handler is wired and the effect added.
                objTouchEffect_CanvasView = new TouchEffect { Capture = true };
                objTouchEffect_CanvasView.TouchAction += OnTouchEffect_Action_CanvasView;
                fraCanvasView.Effects.Add(objTouchEffect_CanvasView);


                // Row 0. The width of 120 matches column 1's fixed width, and End alignment keeps
                // the button against the right edge. Capitals is a string property and takes
                // "false" rather than a bool.
                btnBrushStyle = UserInterface.CreateButtonInline("Brush Style", true, 120);
                btnBrushStyle.HorizontalOptions = LayoutOptions.End;
                btnBrushStyle.Capitals = "false";
                btnBrushStyle.Padding = 0;
                btnBrushStyle.Clicked += btnBrushStyle_OnButtonClicked;
                objGridPhoto.Children.Add(btnBrushStyle, 1, intRow);
                intRow++;

                // Row 1. HeightRequest 56 fills the taller 56-unit row defined for stroke
                // thickness; the neighbouring 46-unit rows keep the default height.
                btnStrokeThickness = UserInterface.CreateButtonInline("Stroke Thickness", true, 120);
                btnStrokeThickness.HeightRequest = 56;
                btnStrokeThickness.HorizontalOptions = LayoutOptions.End;
                btnStrokeThickness.Capitals = "false";
                btnStrokeThickness.Padding = 0;
                btnStrokeThickness.Clicked += btnStrokeThickness_OnButtonClicked;
                objGridPhoto.Children.Add(btnStrokeThickness, 1, intRow);
                intRow++;

                // Row 2; same set-up as the brush-style button.
                btnStrokeEffect= UserInterface.CreateButtonInline("Stroke Effect", true, 120);
                btnStrokeEffect.HorizontalOptions = LayoutOptions.End;
                btnStrokeEffect.Capitals = "false";
                btnStrokeEffect.Padding = 0;
                btnStrokeEffect.Clicked += btnStrokeEffect_OnButtonClicked;
                objGridPhoto.Children.Add(btnStrokeEffect, 1, intRow);
                intRow++;

                // Row 3; its handler deals with the stroke colour.
                btnStrokeColor = UserInterface.CreateButtonInline("Stroke Colour", true, 120);
                btnStrokeColor.HorizontalOptions = LayoutOptions.End;
                btnStrokeColor.Capitals = "false";
                btnStrokeColor.Padding = 0;
                btnStrokeColor.Clicked += btnStrokeColor_OnButtonClicked;
                objGridPhoto.Children.Add(btnStrokeColor, 1, intRow);
                intRow++;

                // Row 4; its handler deals with the fill colour.
                btnFillColor = UserInterface.CreateButtonInline("Fill Colour", true, 120);
                btnFillColor.HorizontalOptions = LayoutOptions.End;
                btnFillColor.Capitals = "false";
                btnFillColor.Padding = 0;
                btnFillColor.Clicked += btnFillColor_OnButtonClicked;
                objGridPhoto.Children.Add(btnFillColor, 1, intRow);
                intRow++;

                // Row 5 is only 5 units high, matching the 5-unit separator used as a stroke
                // preview bar. It starts blue, the same colour objPaintStroke starts with. It
                // stays in a field named like a button but is a separator.
                btnStrokePreview = UserInterface.CreateSeparatorHorizontal(SKColors.Blue.ToFormsColor(), 5, 1);
                objGridPhoto.Children.Add(btnStrokePreview, 1, intRow);
                intRow++;

                // Skips row 6, the first star pad, so nothing is placed there and the next button
                // lands on row 7.
                intRow++;

                // Row 7. The lighter background and 56 height set this and the adjust button apart
                // from the drawing tools above them.
                btnKeystoneStart = UserInterface.CreateButtonInline("Straighten Sloping Sides", true, 120);
                btnKeystoneStart.BackgroundColor = UserInterface.objColorDralaVioLight;
                btnKeystoneStart.HeightRequest = 56;
                btnKeystoneStart.HorizontalOptions = LayoutOptions.End;
                btnKeystoneStart.Capitals = "false";
                btnKeystoneStart.Padding = 0;
                btnKeystoneStart.Clicked += btnKeystoneStart_OnButtonClicked;
                objGridPhoto.Children.Add(btnKeystoneStart, 1, intRow);
                intRow++;

                // Row 8, with the same styling as the keystone button.
                btnAdjustStart = UserInterface.CreateButtonInline("Photo Adjustments", true, 120);
                btnAdjustStart.BackgroundColor = UserInterface.objColorDralaVioLight;
                btnAdjustStart.HeightRequest = 56;
                btnAdjustStart.HorizontalOptions = LayoutOptions.End;
                btnAdjustStart.Capitals = "false";
                btnAdjustStart.Padding = 0;
                btnAdjustStart.Clicked += btnAdjustStart_OnButtonClicked;
                objGridPhoto.Children.Add(btnAdjustStart, 1, intRow);
                intRow++;

                // Skips row 9, the second star pad, so the undo group lands on rows 10 to 12 at
                // the bottom.
                intRow++;

                // Row 10. It starts disabled with the label "Undo (0)", so nothing can be undone
                // until the button is enabled and relabelled elsewhere.
                btnUndo = UserInterface.CreateButtonInline("Undo (0)", true, 120);
                btnUndo.IsEnabled = false;
                btnUndo.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnUndo.HorizontalOptions = LayoutOptions.End;
                btnUndo.Capitals = "false";
                btnUndo.Padding = 0;
                btnUndo.Clicked += btnUndo_OnButtonClicked;
                objGridPhoto.Children.Add(btnUndo, 1, intRow);
                intRow++;

                // Row 11; starts disabled, like btnUndo.
                btnUndoAll = UserInterface.CreateButtonInline("Undo All", true, 120);
                btnUndoAll.IsEnabled = false;
                btnUndoAll.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnUndoAll.HorizontalOptions = LayoutOptions.End;
                btnUndoAll.Capitals = "false";
                btnUndoAll.Padding = 0;
                btnUndoAll.Clicked += btnUndoAll_OnButtonClicked;
                objGridPhoto.Children.Add(btnUndoAll, 1, intRow);
                intRow++;

                // Row 12, the last row. No intRow++ follows, because the photo grid is finished
                // and intRow is reset for the next grid.
                btnSave = UserInterface.CreateButtonInline("Save", true, 120);
                btnSave.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnSave.HorizontalOptions = LayoutOptions.End;
                btnSave.Capitals = "false";
                btnSave.Padding = 0;
                btnSave.Clicked += btnSave_OnButtonClicked;
                objGridPhoto.Children.Add(btnSave, 1, intRow);

                // Applies the saved brush settings from General only after every photo-grid
                // control, including the preview bar, exists. The calls cover style, thickness,
                // effect, then stroke colour and fill colour.
                ChangeBrushStyle(Core.Modules.General.PhotoBrushStyle);
                ChangeStrokeThickness(Core.Modules.General.PhotoStrokeThickness);
                ChangeStrokeEffect(Core.Modules.General.PhotoStrokeEffect);
                // The flag picks which colour is set: true pairs with PhotoStrokeColor, and the
                // next call's false pairs with PhotoFillColor.
                ChangeBrushColor(true, Core.Modules.General.PhotoStrokeColor);
                ChangeBrushColor(false, Core.Modules.General.PhotoFillColor);

                // Legend grid: 25 rows and five columns. Four fixed widths come from dblWidthCol1
                // to dblWidthCol4, and a star column takes the rest. Rows 8 to 21 hold legend
                // entries 1 to 14, so entry n lands on row 7 + n. The header and most setting rows
                // are Auto and size to their content.
                objGridLegend = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions =
                    {
                           new RowDefinition { Height = GridLength.Auto }, //0 - HEADER
                           new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, //1 - SEPARATOR
                           new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) }, //2 - SHOW
                           new RowDefinition { Height = GridLength.Auto }, //3 - TITLE
                           new RowDefinition { Height = GridLength.Auto }, //4 - ALIGNMENT
                           new RowDefinition { Height = GridLength.Auto }, //5 - TEXT COLOUR
                           new RowDefinition { Height = GridLength.Auto }, //6 - BACKGROUND COLOUR
                           new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) }, //7 - KEY
                           new RowDefinition { Height = GridLength.Auto }, //8 - 1
                           new RowDefinition { Height = GridLength.Auto }, //9 - 2
                           new RowDefinition { Height = GridLength.Auto }, //10 - 3
                           new RowDefinition { Height = GridLength.Auto }, //11 - 4
                           new RowDefinition { Height = GridLength.Auto }, //12 - 5
                           new RowDefinition { Height = GridLength.Auto }, //13 - 6
                           new RowDefinition { Height = GridLength.Auto }, //14 - 7
                           new RowDefinition { Height = GridLength.Auto }, //15 - 8
                           new RowDefinition { Height = GridLength.Auto }, //16 - 9
                           new RowDefinition { Height = GridLength.Auto }, //17 - 10
                           new RowDefinition { Height = GridLength.Auto }, //18 - 11
                           new RowDefinition { Height = GridLength.Auto }, //19 - 12
                           new RowDefinition { Height = GridLength.Auto }, //20 - 13
                           new RowDefinition { Height = GridLength.Auto }, //21 - 14
                           new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, //22 - PAD
                           new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, //23 - SEPARATOR
                           new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }, //24 - PAD
                       },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(dblWidthCol1, GridUnitType.Absolute) }, //0
                        new ColumnDefinition { Width = new GridLength(dblWidthCol2, GridUnitType.Absolute) },
                        new ColumnDefinition { Width = new GridLength(dblWidthCol3, GridUnitType.Absolute) },
                        new ColumnDefinition { Width = new GridLength(dblWidthCol4, GridUnitType.Absolute) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    },
                    Padding = new Thickness(5, 5, 5, 5),
                    BackgroundColor = UserInterface.objColorGrid
                };
                // Resets the shared counter for the legend grid.
                intRow = 0;

                // The header spans columns 0 to 1 on row 0. intRow is not advanced after it, so
                // the next button shares row 0.
                lblLegendHeader = UserInterface.CreateLabelHeader("Legend Imprinting", true);
                objGridLegend.Children.Add(lblLegendHeader, 0, 2, intRow, intRow + 1);

                // Sits in column 2 on row 0, beside the header, and is sized to that column's
                // width.
                btnLegend_HRB_EWM = UserInterface.CreateButtonInline("Create Legend (for External Wall Materials)", true, dblWidthCol3);
                btnLegend_HRB_EWM.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegend_HRB_EWM.Capitals = "false";
                btnLegend_HRB_EWM.Clicked += btnLegend_HRB_EWM_OnButtonClicked;
                objGridLegend.Children.Add(btnLegend_HRB_EWM, 2, intRow);

                // Only now moves past row 0, since the header and this button share that row.
                intRow++;

                // Row 1: a 3-high bright separator spanning all five columns. The arguments are
                // colour, height, then 0.5.
                var SeparatorLegend1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorBright, 3, 0.5);
                objGridLegend.Children.Add(SeparatorLegend1, 0, 5, intRow, intRow + 1);
                intRow++;

                // Row 2. swShowLegend_Toggled runs on each user toggle and is also called once by
                // hand at the end of the constructor.
                lblShowLegend = UserInterface.CreateLabelEx("Show Legend :", true);
                objGridLegend.Children.Add(lblShowLegend, 0, intRow);
                swShowLegend = UserInterface.CreateSwitch();
                swShowLegend.VerticalOptions = LayoutOptions.Center;
                swShowLegend.Toggled += swShowLegend_Toggled;
                objGridLegend.Children.Add(swShowLegend, 1, intRow);
                intRow++;

                // Shading is added before the row's own controls. Grid children added later draw
                // on top, so the band sits behind the label and entry. Bands fall on rows 3, 5, 7,
                // 9 and then every other row to 21, giving alternating stripes.
                var ShadingLine1 = UserInterface.CreateShading();
                objGridLegend.Children.Add(ShadingLine1, 0, 5, intRow, intRow + 1);

                lblLegendTitle = UserInterface.CreateLabelEx("Title :", true);
                objGridLegend.Children.Add(lblLegendTitle, 0, intRow);
                // The title entry is 595 wide and spans columns 1 to 2 (right 3 exclusive). Its
                // text is seeded from LegendTitle.
                entLegendTitle = UserInterface.CreateEntryText(595);
                entLegendTitle.Text = LegendTitle;
                objGridLegend.Children.Add(entLegendTitle, 1, 3, intRow, intRow + 1);
                intRow++;

                lblLegendAlignment = UserInterface.CreateLabelEx("Alignment :", true);
                objGridLegend.Children.Add(lblLegendAlignment, 0, intRow);
                // Row 4. The alignment starts as "Top-Left"; the footnote starts "Bottom-Left" and
                // the data "Top-Right", so by default the three boxes sit in different corners.
                btnLegendAlignment = UserInterface.CreateButtonActionList("Top-Left", false, dblWidthCol3);
                btnLegendAlignment.Clicked += btnLegendAlignment_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendAlignment, 1, intRow);
                intRow++;

                var ShadingLine2 = UserInterface.CreateShading();
                objGridLegend.Children.Add(ShadingLine2, 0, 5, intRow, intRow + 1);

                lblLegendTextColor = UserInterface.CreateLabelEx("Text and Border Colour :", true);
                objGridLegend.Children.Add(lblLegendTextColor, 0, intRow);
                // Row 5. One colour choice serves both text and border, starting at
                // strColor_Black.
                btnLegendTextColor = UserInterface.CreateButtonActionList(strColor_Black, false, dblWidthCol3);
                btnLegendTextColor.Clicked += btnLegendTextColor_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendTextColor, 1, intRow);
                intRow++;

                lblLegendBackgroundColor = UserInterface.CreateLabelEx("Background Colour :", true);
                objGridLegend.Children.Add(lblLegendBackgroundColor, 0, intRow);
                // Row 6. It starts at strColor_None, the first entry of aColorsBg.
                btnLegendBackgroundColor = UserInterface.CreateButtonActionList(strColor_None, false, dblWidthCol3);
                btnLegendBackgroundColor.Clicked += btnLegendBackgroundColor_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendBackgroundColor, 1, intRow);
                intRow++;

                var ShadingLine3 = UserInterface.CreateShading();
                objGridLegend.Children.Add(ShadingLine3, 0, 5, intRow, intRow + 1);

                // Row 7 holds the column headings for the entry table. Underline is a string
                // property and is given "true".
                lblLegendHeader1 = UserInterface.CreateLabelEx("Legend #", true);
                lblLegendHeader1.FontAttributes = FontAttributes.Bold;
                lblLegendHeader1.Underline = "true";
                lblLegendHeader1.TextColor = UserInterface.objColorDralaVioDark;
                objGridLegend.Children.Add(lblLegendHeader1, 0, intRow);
                lblLegendHeader2 = UserInterface.CreateLabelEx("Legend Key Colour", true);
                lblLegendHeader2.FontAttributes = FontAttributes.Bold;
                lblLegendHeader2.Underline = "true";
                lblLegendHeader2.TextColor = UserInterface.objColorDralaVioDark;
                objGridLegend.Children.Add(lblLegendHeader2, 1, intRow);
                lblLegendHeader3 = UserInterface.CreateLabelEx("Legend Description", true);
                lblLegendHeader3.FontAttributes = FontAttributes.Bold;
                lblLegendHeader3.Underline = "true";
                lblLegendHeader3.TextColor = UserInterface.objColorDralaVioDark;
                objGridLegend.Children.Add(lblLegendHeader3, 2, intRow);
                intRow++;

                // Entry 1, on row 8. Each of the fourteen entries has the same layout: the number
                // label and a 60-wide REC button share column 0, with EndAndExpand pushing the
                // button to the right. Column 1 holds a colour picker, column 2 a description
                // entry and column 3 a "..." button.
                lblLegendNumber1 = UserInterface.CreateLabelEx("1 :", true);
                lblLegendNumber1.FontAttributes = FontAttributes.Bold;
                lblLegendNumber1.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber1, 0, intRow);
                // Each REC button gets its own name string but shares
                // btnVoiceRecorder_OnButtonClicked with all the others, legend and footnote alike.
                // It starts disabled, so it cannot be pressed until enabled elsewhere.
                btnLegendVR1 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR1");
                btnLegendVR1.Text = "REC";
                btnLegendVR1.IsEnabled = false;
                btnLegendVR1.WidthRequest = 60;
                btnLegendVR1.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR1.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR1.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR1, 0, intRow);
                // The colour button starts as "(NOT SELECTED)" and, unlike REC, has its own
                // numbered handler. It is sized to column 1.
                btnLegendColor1 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor1.Clicked += btnLegendColor1_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor1, 1, intRow);
                // The description entry is sized to column 2's fixed width.
                entLegendDescription1 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription1, 2, intRow);
                // The "..." button fills column 3 and has its own numbered handler per entry.
                btnLegendPreset1 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset1.FontAttributes = FontAttributes.Bold;
                btnLegendPreset1.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset1.Clicked += btnLegendPreset1_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset1, 3, intRow);
                // Advances to the next entry row; every entry but the last ends this way.
                intRow++;

                // Shading for entry 2 on row 9; even-numbered entries are the shaded ones.
                var ShadingLine4 = UserInterface.CreateShading();
                objGridLegend.Children.Add(ShadingLine4, 0, 5, intRow, intRow + 1);

                // Entry 2, on row 9; same layout as entry 1.
                lblLegendNumber2 = UserInterface.CreateLabelEx("2 :", true);
                lblLegendNumber2.FontAttributes = FontAttributes.Bold;
                lblLegendNumber2.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber2, 0, intRow);
                btnLegendVR2 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR2");
                btnLegendVR2.Text = "REC";
                btnLegendVR2.IsEnabled = false;
                btnLegendVR2.WidthRequest = 60;
                btnLegendVR2.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR2.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR2.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR2, 0, intRow);
                btnLegendColor2 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor2.Clicked += btnLegendColor2_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor2, 1, intRow);
                entLegendDescription2 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription2, 2, intRow);
                btnLegendPreset2 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset2.FontAttributes = FontAttributes.Bold;
                btnLegendPreset2.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset2.Clicked += btnLegendPreset2_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset2, 3, intRow);
                // Moves from row 9 to row 10 for entry 3.
                intRow++;

                // Entry 3 on row 10, unshaded.
                lblLegendNumber3 = UserInterface.CreateLabelEx("3 :", true);
                lblLegendNumber3.FontAttributes = FontAttributes.Bold;
                lblLegendNumber3.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber3, 0, intRow);
                btnLegendVR3 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR3");
                btnLegendVR3.Text = "REC";
                btnLegendVR3.IsEnabled = false;
                btnLegendVR3.WidthRequest = 60;
                btnLegendVR3.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR3.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR3.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR3, 0, intRow);
                btnLegendColor3 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor3.Clicked += btnLegendColor3_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor3, 1, intRow);
                entLegendDescription3 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription3, 2, intRow);
                btnLegendPreset3 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset3.FontAttributes = FontAttributes.Bold;
                btnLegendPreset3.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset3.Clicked += btnLegendPreset3_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset3, 3, intRow);
                intRow++;

                // Shading for entry 4 on row 11.
                var ShadingLine5 = UserInterface.CreateShading();
                objGridLegend.Children.Add(ShadingLine5, 0, 5, intRow, intRow + 1);

                // Entry 4 on row 11.
                lblLegendNumber4 = UserInterface.CreateLabelEx("4 :", true);
                lblLegendNumber4.FontAttributes = FontAttributes.Bold;
                lblLegendNumber4.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber4, 0, intRow);
                btnLegendVR4 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR4");
                btnLegendVR4.Text = "REC";
                btnLegendVR4.IsEnabled = false;
                btnLegendVR4.WidthRequest = 60;
                btnLegendVR4.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR4.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR4.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR4, 0, intRow);
                btnLegendColor4 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor4.Clicked += btnLegendColor4_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor4, 1, intRow);
                entLegendDescription4 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription4, 2, intRow);
                btnLegendPreset4 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset4.FontAttributes = FontAttributes.Bold;
                btnLegendPreset4.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset4.Clicked += btnLegendPreset4_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset4, 3, intRow);
                intRow++;

                // Entry 5 on row 12.
                lblLegendNumber5 = UserInterface.CreateLabelEx("5 :", true);
                lblLegendNumber5.FontAttributes = FontAttributes.Bold;
                lblLegendNumber5.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber5, 0, intRow);
                btnLegendVR5 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR5");
                btnLegendVR5.Text = "REC";
                btnLegendVR5.IsEnabled = false;
                btnLegendVR5.WidthRequest = 60;
                btnLegendVR5.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR5.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR5.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR5, 0, intRow);
                btnLegendColor5 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor5.Clicked += btnLegendColor5_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor5, 1, intRow);
                entLegendDescription5 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription5, 2, intRow);
                btnLegendPreset5 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset5.FontAttributes = FontAttributes.Bold;
                btnLegendPreset5.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset5.Clicked += btnLegendPreset5_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset5, 3, intRow);
                intRow++;

                // Shading for entry 6 on row 13.
                var ShadingLine6 = UserInterface.CreateShading();
                objGridLegend.Children.Add(ShadingLine6, 0, 5, intRow, intRow + 1);

                // Entry 6 on row 13.
                lblLegendNumber6 = UserInterface.CreateLabelEx("6 :", true);
                lblLegendNumber6.FontAttributes = FontAttributes.Bold;
                lblLegendNumber6.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber6, 0, intRow);
                btnLegendVR6 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR6");
                btnLegendVR6.Text = "REC";
                btnLegendVR6.IsEnabled = false;
                btnLegendVR6.WidthRequest = 60;
                btnLegendVR6.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR6.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR6.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR6, 0, intRow);
                btnLegendColor6 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor6.Clicked += btnLegendColor6_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor6, 1, intRow);
                entLegendDescription6 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription6, 2, intRow);
                btnLegendPreset6 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset6.FontAttributes = FontAttributes.Bold;
                btnLegendPreset6.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset6.Clicked += btnLegendPreset6_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset6, 3, intRow);
                intRow++;

                // Entry 7 on row 14.
                lblLegendNumber7 = UserInterface.CreateLabelEx("7 :", true);
                lblLegendNumber7.FontAttributes = FontAttributes.Bold;
                lblLegendNumber7.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber7, 0, intRow);
                btnLegendVR7 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR7");
                btnLegendVR7.Text = "REC";
                btnLegendVR7.IsEnabled = false;
                btnLegendVR7.WidthRequest = 60;
                btnLegendVR7.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR7.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR7.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR7, 0, intRow);
                btnLegendColor7 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor7.Clicked += btnLegendColor7_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor7, 1, intRow);
                entLegendDescription7 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription7, 2, intRow);
                btnLegendPreset7 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset7.FontAttributes = FontAttributes.Bold;
                btnLegendPreset7.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset7.Clicked += btnLegendPreset7_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset7, 3, intRow);
                intRow++;

                // Shading for entry 8 on row 15.
                var ShadingLine7 = UserInterface.CreateShading();
                objGridLegend.Children.Add(ShadingLine7, 0, 5, intRow, intRow + 1);

                // Entry 8 on row 15.
                lblLegendNumber8 = UserInterface.CreateLabelEx("8 :", true);
                lblLegendNumber8.FontAttributes = FontAttributes.Bold;
                lblLegendNumber8.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber8, 0, intRow);
                btnLegendVR8 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR8");
                btnLegendVR8.Text = "REC";
                btnLegendVR8.IsEnabled = false;
                btnLegendVR8.WidthRequest = 60;
                btnLegendVR8.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR8.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR8.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR8, 0, intRow);
                btnLegendColor8 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor8.Clicked += btnLegendColor8_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor8, 1, intRow);
                entLegendDescription8 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription8, 2, intRow);
                btnLegendPreset8 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset8.FontAttributes = FontAttributes.Bold;
                btnLegendPreset8.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset8.Clicked += btnLegendPreset8_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset8, 3, intRow);
                intRow++;

                // Entry 9 on row 16.
                lblLegendNumber9 = UserInterface.CreateLabelEx("9 :", true);
                lblLegendNumber9.FontAttributes = FontAttributes.Bold;
                lblLegendNumber9.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber9, 0, intRow);
                btnLegendVR9 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR9");
                btnLegendVR9.Text = "REC";
                btnLegendVR9.IsEnabled = false;
                btnLegendVR9.WidthRequest = 60;
                btnLegendVR9.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR9.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR9.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR9, 0, intRow);
                btnLegendColor9 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor9.Clicked += btnLegendColor9_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor9, 1, intRow);
                entLegendDescription9 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription9, 2, intRow);
                btnLegendPreset9 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset9.FontAttributes = FontAttributes.Bold;
                btnLegendPreset9.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset9.Clicked += btnLegendPreset9_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset9, 3, intRow);
                intRow++;

                // Shading for entry 10 on row 17.
                var ShadingLine8 = UserInterface.CreateShading();
                objGridLegend.Children.Add(ShadingLine8, 0, 5, intRow, intRow + 1);

                // Entry 10 on row 17.
                lblLegendNumber10 = UserInterface.CreateLabelEx("10 :", true);
                lblLegendNumber10.FontAttributes = FontAttributes.Bold;
                lblLegendNumber10.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber10, 0, intRow);
                btnLegendVR10 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR10");
                btnLegendVR10.Text = "REC";
                btnLegendVR10.IsEnabled = false;
                btnLegendVR10.WidthRequest = 60;
                btnLegendVR10.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR10.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR10.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR10, 0, intRow);
                btnLegendColor10 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor10.Clicked += btnLegendColor10_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor10, 1, intRow);
                entLegendDescription10 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription10, 2, intRow);
                btnLegendPreset10 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset10.FontAttributes = FontAttributes.Bold;
                btnLegendPreset10.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset10.Clicked += btnLegendPreset10_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset10, 3, intRow);
                intRow++;

                // Entry 11 on row 18.
                lblLegendNumber11 = UserInterface.CreateLabelEx("11 :", true);
                lblLegendNumber11.FontAttributes = FontAttributes.Bold;
                lblLegendNumber11.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber11, 0, intRow);
                btnLegendVR11 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR11");
                btnLegendVR11.Text = "REC";
                btnLegendVR11.IsEnabled = false;
                btnLegendVR11.WidthRequest = 60;
                btnLegendVR11.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR11.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR11.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR11, 0, intRow);
                btnLegendColor11 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor11.Clicked += btnLegendColor11_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor11, 1, intRow);
                entLegendDescription11 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription11, 2, intRow);
                btnLegendPreset11 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset11.FontAttributes = FontAttributes.Bold;
                btnLegendPreset11.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset11.Clicked += btnLegendPreset11_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset11, 3, intRow);
                intRow++;

                // Shading for entry 12 on row 19.
                var ShadingLine9 = UserInterface.CreateShading();
                objGridLegend.Children.Add(ShadingLine9, 0, 5, intRow, intRow + 1);

                // Entry 12 on row 19.
                lblLegendNumber12 = UserInterface.CreateLabelEx("12 :", true);
                lblLegendNumber12.FontAttributes = FontAttributes.Bold;
                lblLegendNumber12.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber12, 0, intRow);
                btnLegendVR12 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR12");
                btnLegendVR12.Text = "REC";
                btnLegendVR12.IsEnabled = false;
                btnLegendVR12.WidthRequest = 60;
                btnLegendVR12.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR12.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR12.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR12, 0, intRow);
                btnLegendColor12 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor12.Clicked += btnLegendColor12_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor12, 1, intRow);
                entLegendDescription12 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription12, 2, intRow);
                btnLegendPreset12 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset12.FontAttributes = FontAttributes.Bold;
                btnLegendPreset12.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset12.Clicked += btnLegendPreset12_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset12, 3, intRow);
                intRow++;

                // Entry 13 on row 20.
                lblLegendNumber13 = UserInterface.CreateLabelEx("13 :", true);
                lblLegendNumber13.FontAttributes = FontAttributes.Bold;
                lblLegendNumber13.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber13, 0, intRow);
                btnLegendVR13 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR13");
                btnLegendVR13.Text = "REC";
                btnLegendVR13.IsEnabled = false;
                btnLegendVR13.WidthRequest = 60;
                btnLegendVR13.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR13.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR13.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR13, 0, intRow);
                btnLegendColor13 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor13.Clicked += btnLegendColor13_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor13, 1, intRow);
                entLegendDescription13 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription13, 2, intRow);
                btnLegendPreset13 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset13.FontAttributes = FontAttributes.Bold;
                btnLegendPreset13.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset13.Clicked += btnLegendPreset13_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset13, 3, intRow);
                intRow++;

                // Shading for entry 14 on row 21, the last shaded row.
                var ShadingLine10 = UserInterface.CreateShading();
                objGridLegend.Children.Add(ShadingLine10, 0, 5, intRow, intRow + 1);

                // Entry 14, on row 21, the last legend row. No intRow++ follows it.
                lblLegendNumber14 = UserInterface.CreateLabelEx("14 :", true);
                lblLegendNumber14.FontAttributes = FontAttributes.Bold;
                lblLegendNumber14.TextColor = UserInterface.objColorDralaVio;
                objGridLegend.Children.Add(lblLegendNumber14, 0, intRow);
                btnLegendVR14 = UserInterface.CreateButtonVoiceRecorderRounded("btnLegendVR14");
                btnLegendVR14.Text = "REC";
                btnLegendVR14.IsEnabled = false;
                btnLegendVR14.WidthRequest = 60;
                btnLegendVR14.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnLegendVR14.VerticalOptions = LayoutOptions.StartAndExpand;
                btnLegendVR14.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendVR14, 0, intRow);
                btnLegendColor14 = UserInterface.CreateButtonActionList("(NOT SELECTED)", false, dblWidthCol2);
                btnLegendColor14.Clicked += btnLegendColor14_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendColor14, 1, intRow);
                entLegendDescription14 = UserInterface.CreateEntryText(dblWidthCol3);
                objGridLegend.Children.Add(entLegendDescription14, 2, intRow);
                btnLegendPreset14 = UserInterface.CreateButtonInline("...", true, dblWidthCol4);
                btnLegendPreset14.FontAttributes = FontAttributes.Bold;
                btnLegendPreset14.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnLegendPreset14.Clicked += btnLegendPreset14_OnButtonClicked;
                objGridLegend.Children.Add(btnLegendPreset14, 3, intRow);

                // intRow is still 21 here, so adding 2 skips pad row 22 and lands on row 23, the
                // 3-unit separator row. The last row, 24, is a star pad that takes up any spare
                // height.
                intRow = intRow + 2;
                var SeparatorLegend2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorBright, 3, 0.5);
                objGridLegend.Children.Add(SeparatorLegend2, 0, 5, intRow, intRow + 1);


                // Footnote grid: 15 rows, with the same five columns as the legend grid. Rows 7 to
                // 11 hold notes 1 to 5, so note n lands on row 6 + n. Unlike the legend, the
                // header row has a fixed height of 40.
                objGridFootnote = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions =
                    {
                           new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) }, //0 - HEADER
                           new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, //1 - SEPARATOR
                           new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) }, //2 - SHOW
                           new RowDefinition { Height = GridLength.Auto }, //3 - TITLE
                           new RowDefinition { Height = GridLength.Auto }, //4 - ALIGNMENT
                           new RowDefinition { Height = GridLength.Auto }, //5 - TEXT COLOUR
                           new RowDefinition { Height = GridLength.Auto }, //6 - BACKGROUND COLOUR
                           new RowDefinition { Height = GridLength.Auto }, //7 - 1
                           new RowDefinition { Height = GridLength.Auto }, //8 - 2
                           new RowDefinition { Height = GridLength.Auto }, //9 - 3
                           new RowDefinition { Height = GridLength.Auto }, //10 - 4
                           new RowDefinition { Height = GridLength.Auto }, //11 - 5
                           new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, //12 - PAD
                           new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, //13 - SEPARATOR
                           new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }, //14 - PAD
                       },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(dblWidthCol1, GridUnitType.Absolute) }, //0
                        new ColumnDefinition { Width = new GridLength(dblWidthCol2, GridUnitType.Absolute) },
                        new ColumnDefinition { Width = new GridLength(dblWidthCol3, GridUnitType.Absolute) },
                        new ColumnDefinition { Width = new GridLength(dblWidthCol4, GridUnitType.Absolute) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    },
                    Padding = new Thickness(5, 5, 5, 5),
                    BackgroundColor = UserInterface.objColorGrid
                };
                // Resets the shared counter for the footnote grid.
                intRow = 0;

                // The header spans columns 0 to 1 on row 0. Nothing shares this row, so intRow
                // moves on at once.
                lblFootnoteHeader = UserInterface.CreateLabelHeader("Footnote Imprinting", true);
                objGridFootnote.Children.Add(lblFootnoteHeader, 0, 2, intRow, intRow + 1);
                intRow++;

                // Row 1: a full-width separator with the same arguments as the legend one.
                var SeparatorFootnote1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorBright, 3, 0.5);
                objGridFootnote.Children.Add(SeparatorFootnote1, 0, 5, intRow, intRow + 1);
                intRow++;

                // Row 2. swShowFootnote_Toggled runs on each toggle and is also called once by
                // hand at the end of the constructor.
                lblShowFootnote = UserInterface.CreateLabelEx("Show Footnote :", true);
                objGridFootnote.Children.Add(lblShowFootnote, 0, intRow);
                swShowFootnote = UserInterface.CreateSwitch();
                swShowFootnote.VerticalOptions = LayoutOptions.Center;
                swShowFootnote.Toggled += swShowFootnote_Toggled;
                objGridFootnote.Children.Add(swShowFootnote, 1, intRow);
                intRow++;

                // Shading falls on rows 3, 5, 7, 9 and 11, each added before that row's controls
                // so it draws behind them.
                var ShadingLineF1 = UserInterface.CreateShading();
                objGridFootnote.Children.Add(ShadingLineF1, 0, 5, intRow, intRow + 1);

                lblFootnoteTitle = UserInterface.CreateLabelEx("Title :", true);
                objGridFootnote.Children.Add(lblFootnoteTitle, 0, intRow);
                // Row 3. The title entry is 595 wide, spans columns 1 to 2 and is seeded from
                // FootnoteTitle.
                entFootnoteTitle = UserInterface.CreateEntryText(595);
                entFootnoteTitle.Text = FootnoteTitle;
                objGridFootnote.Children.Add(entFootnoteTitle, 1, 3, intRow, intRow + 1);
                intRow++;

                lblFootnoteAlignment = UserInterface.CreateLabelEx("Alignment :", true);
                objGridFootnote.Children.Add(lblFootnoteAlignment, 0, intRow);
                // Row 4. The footnote alignment starts as "Bottom-Left".
                btnFootnoteAlignment = UserInterface.CreateButtonActionList("Bottom-Left", false, dblWidthCol3);
                btnFootnoteAlignment.Clicked += btnFootnoteAlignment_OnButtonClicked;
                objGridFootnote.Children.Add(btnFootnoteAlignment, 1, intRow);
                intRow++;

                var ShadingLineF2 = UserInterface.CreateShading();
                objGridFootnote.Children.Add(ShadingLineF2, 0, 5, intRow, intRow + 1);

                lblFootnoteTextColor = UserInterface.CreateLabelEx("Text and Border Colour :", true);
                objGridFootnote.Children.Add(lblFootnoteTextColor, 0, intRow);
                // Row 5. One colour serves text and border, starting at strColor_Black.
                btnFootnoteTextColor = UserInterface.CreateButtonActionList(strColor_Black, false, dblWidthCol3);
                btnFootnoteTextColor.Clicked += btnFootnoteTextColor_OnButtonClicked;
                objGridFootnote.Children.Add(btnFootnoteTextColor, 1, intRow);
                intRow++;

                lblFootnoteBackgroundColor = UserInterface.CreateLabelEx("Background Colour :", true);
                objGridFootnote.Children.Add(lblFootnoteBackgroundColor, 0, intRow);
                // Row 6. The background starts at strColor_None.
                btnFootnoteBackgroundColor = UserInterface.CreateButtonActionList(strColor_None, false, dblWidthCol3);
                btnFootnoteBackgroundColor.Clicked += btnFootnoteBackgroundColor_OnButtonClicked;
                objGridFootnote.Children.Add(btnFootnoteBackgroundColor, 1, intRow);
                intRow++;

                var ShadingLineF3 = UserInterface.CreateShading();
                objGridFootnote.Children.Add(ShadingLineF3, 0, 5, intRow, intRow + 1);

                // Note 1 on row 7. Each note row has its label and a disabled 60-wide REC button
                // in column 0, and one 595-wide entry spanning columns 1 to 2. There is no colour
                // or preset column.
                lblFootnote1 = UserInterface.CreateLabelEx("Note (1) :", true);
                objGridFootnote.Children.Add(lblFootnote1, 0, intRow);
                btnFootnoteVR1 = UserInterface.CreateButtonVoiceRecorderRounded("btnFootnoteVR1");
                btnFootnoteVR1.Text = "REC";
                btnFootnoteVR1.IsEnabled = false;
                btnFootnoteVR1.WidthRequest = 60;
                btnFootnoteVR1.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnFootnoteVR1.VerticalOptions = LayoutOptions.StartAndExpand;
                btnFootnoteVR1.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridFootnote.Children.Add(btnFootnoteVR1, 0, intRow);
                entFootnote1 = UserInterface.CreateEntryText(595);
                objGridFootnote.Children.Add(entFootnote1, 1, 3, intRow, intRow + 1);
                intRow++;

                // Note 2 on row 8, unshaded.
                lblFootnote2 = UserInterface.CreateLabelEx("Note (2) :", true);
                objGridFootnote.Children.Add(lblFootnote2, 0, intRow);
                btnFootnoteVR2 = UserInterface.CreateButtonVoiceRecorderRounded("btnFootnoteVR2");
                btnFootnoteVR2.Text = "REC";
                btnFootnoteVR2.IsEnabled = false;
                btnFootnoteVR2.WidthRequest = 60;
                btnFootnoteVR2.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnFootnoteVR2.VerticalOptions = LayoutOptions.StartAndExpand;
                btnFootnoteVR2.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridFootnote.Children.Add(btnFootnoteVR2, 0, intRow);
                entFootnote2 = UserInterface.CreateEntryText(595);
                objGridFootnote.Children.Add(entFootnote2, 1, 3, intRow, intRow + 1);
                intRow++;

                // Shading for note 3 on row 9.
                var ShadingLineF4 = UserInterface.CreateShading();
                objGridFootnote.Children.Add(ShadingLineF4, 0, 5, intRow, intRow + 1);

                // Note 3 on row 9.
                lblFootnote3 = UserInterface.CreateLabelEx("Note (3) :", true);
                objGridFootnote.Children.Add(lblFootnote3, 0, intRow);
                btnFootnoteVR3 = UserInterface.CreateButtonVoiceRecorderRounded("btnFootnoteVR3");
                btnFootnoteVR3.Text = "REC";
                btnFootnoteVR3.IsEnabled = false;
                btnFootnoteVR3.WidthRequest = 60;
                btnFootnoteVR3.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnFootnoteVR3.VerticalOptions = LayoutOptions.StartAndExpand;
                btnFootnoteVR3.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridFootnote.Children.Add(btnFootnoteVR3, 0, intRow);
                entFootnote3 = UserInterface.CreateEntryText(595);
                objGridFootnote.Children.Add(entFootnote3, 1, 3, intRow, intRow + 1);
                intRow++;

                // Note 4 on row 10.
                lblFootnote4 = UserInterface.CreateLabelEx("Note (4) :", true);
                objGridFootnote.Children.Add(lblFootnote4, 0, intRow);
                btnFootnoteVR4 = UserInterface.CreateButtonVoiceRecorderRounded("btnFootnoteVR4");
                btnFootnoteVR4.Text = "REC";
                btnFootnoteVR4.IsEnabled = false;
                btnFootnoteVR4.WidthRequest = 60;
                btnFootnoteVR4.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnFootnoteVR4.VerticalOptions = LayoutOptions.StartAndExpand;
                btnFootnoteVR4.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridFootnote.Children.Add(btnFootnoteVR4, 0, intRow);
                entFootnote4 = UserInterface.CreateEntryText(595);
                objGridFootnote.Children.Add(entFootnote4, 1, 3, intRow, intRow + 1);
                intRow++;

                // Shading for note 5 on row 11.
                var ShadingLineF5 = UserInterface.CreateShading();
                objGridFootnote.Children.Add(ShadingLineF5, 0, 5, intRow, intRow + 1);

                // Note 5 on row 11, the last note. No intRow++ follows it.
                lblFootnote5 = UserInterface.CreateLabelEx("Note (5) :", true);
                objGridFootnote.Children.Add(lblFootnote5, 0, intRow);
                btnFootnoteVR5 = UserInterface.CreateButtonVoiceRecorderRounded("btnFootnoteVR5");
                btnFootnoteVR5.Text = "REC";
                btnFootnoteVR5.IsEnabled = false;
                btnFootnoteVR5.WidthRequest = 60;
                btnFootnoteVR5.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnFootnoteVR5.VerticalOptions = LayoutOptions.StartAndExpand;
                btnFootnoteVR5.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridFootnote.Children.Add(btnFootnoteVR5, 0, intRow);
                entFootnote5 = UserInterface.CreateEntryText(595);
                objGridFootnote.Children.Add(entFootnote5, 1, 3, intRow, intRow + 1);

                // From row 11, adding 2 skips pad row 12 and lands on separator row 13. Row 14 is
                // the star pad.
                intRow = intRow + 2;
                var SeparatorFootnote2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorBright, 3, 0.5);
                objGridFootnote.Children.Add(SeparatorFootnote2, 0, 5, intRow, intRow + 1);

                // Standard-data grid: 13 rows, with the same five columns as the other grids. Rows
                // 6 to 9 have a fixed height of 44 and each holds one show-item switch. The
                // alignment and colour rows, 3 to 5, are Auto.
                objGridData = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions =
                    {
                           new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) }, //0 - HEADER
                           new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, //1 - SEPARATOR
                           new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) }, //2 - SHOW
                           new RowDefinition { Height = GridLength.Auto }, //3 - ALIGNMENT
                           new RowDefinition { Height = GridLength.Auto }, //4 - COLOUR FONT
                           new RowDefinition { Height = GridLength.Auto }, //5 - COLOUR BACKGROUND
                           new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) }, //6 - DATE AND TIME
                           new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) }, //7 - UPRN
                           new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) }, //8 - MODULE TYPE
                           new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) }, //9 - DESCRIPTION
                           new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, //10 - PAD
                           new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, //11 - SEPARATOR
                           new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }, //12 - PAD
                       },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(dblWidthCol1, GridUnitType.Absolute) }, //0
                        new ColumnDefinition { Width = new GridLength(dblWidthCol2, GridUnitType.Absolute) },
                        new ColumnDefinition { Width = new GridLength(dblWidthCol3, GridUnitType.Absolute) },
                        new ColumnDefinition { Width = new GridLength(dblWidthCol4, GridUnitType.Absolute) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    },
                    Padding = new Thickness(5, 5, 5, 5),
                    BackgroundColor = UserInterface.objColorGrid
                };
                // Resets the shared counter for the data grid.
                intRow = 0;

                // The header spans columns 0 to 1 on row 0.
                lblDataHeader = UserInterface.CreateLabelHeader("Standard Data Imprinting", true);
                objGridData.Children.Add(lblDataHeader, 0, 2, intRow, intRow + 1);
                intRow++;

                // Row 1: a full-width separator, as in the other grids.
                var SeparatorStandardData1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorBright, 3, 0.5);
                objGridData.Children.Add(SeparatorStandardData1, 0, 5, intRow, intRow + 1);
                intRow++;

                // Row 2. This master switch has swShowData_Toggled wired to it, which the
                // constructor also calls once at the end.
                lblShowData = UserInterface.CreateLabelEx("Show Standard Data :", true);
                objGridData.Children.Add(lblShowData, 0, intRow);
                swShowData = UserInterface.CreateSwitch();
                swShowData.VerticalOptions = LayoutOptions.Center;
                swShowData.Toggled += swShowData_Toggled;
                objGridData.Children.Add(swShowData, 1, intRow);
                intRow++;

                // Shading falls on rows 3, 5, 7 and 9, alternating with the unshaded rows.
                var ShadingLineSD1 = UserInterface.CreateShading();
                objGridData.Children.Add(ShadingLineSD1, 0, 5, intRow, intRow + 1);

                lblDataAlignment = UserInterface.CreateLabelEx("Alignment :", true);
                objGridData.Children.Add(lblDataAlignment, 0, intRow);
                // Row 3. The data alignment starts as "Top-Right".
                btnDataAlignment = UserInterface.CreateButtonActionList("Top-Right", false, dblWidthCol3);
                btnDataAlignment.Clicked += btnDataAlignment_OnButtonClicked;
                objGridData.Children.Add(btnDataAlignment, 1, intRow);
                intRow++;

                // Row 4. One colour serves text and border, starting at strColor_Black.
                lblDataTextColor = UserInterface.CreateLabelEx("Text and Border Colour :", true);
                objGridData.Children.Add(lblDataTextColor, 0, intRow);
                btnDataTextColor = UserInterface.CreateButtonActionList(strColor_Black, false, dblWidthCol3);
                btnDataTextColor.Clicked += btnDataTextColor_OnButtonClicked;
                objGridData.Children.Add(btnDataTextColor, 1, intRow);
                intRow++;

                // Shading for row 5, the background-colour row.
                var ShadingLineSD2 = UserInterface.CreateShading();
                objGridData.Children.Add(ShadingLineSD2, 0, 5, intRow, intRow + 1);

                lblDataBackgroundColor = UserInterface.CreateLabelEx("Background Colour :", true);
                objGridData.Children.Add(lblDataBackgroundColor, 0, intRow);
                // Row 5. The background starts at strColor_None.
                btnDataBackgroundColor = UserInterface.CreateButtonActionList(strColor_None, false, dblWidthCol3);
                btnDataBackgroundColor.Clicked += btnDataBackgroundColor_OnButtonClicked;
                objGridData.Children.Add(btnDataBackgroundColor, 1, intRow);
                intRow++;

                // Row 6. Unlike swShowData, none of the four show-item switches in rows 6 to 9 has
                // a Toggled handler wired in this constructor.
                lblShowData_DateTime = UserInterface.CreateLabelEx("Show Date and Time :", true);
                objGridData.Children.Add(lblShowData_DateTime, 0, intRow);
                swShowData_DateTime = UserInterface.CreateSwitch();
                swShowData_DateTime.VerticalOptions = LayoutOptions.Center;
                objGridData.Children.Add(swShowData_DateTime, 1, intRow);
                intRow++;

                // Shading for row 7, the UPRN row.
                var ShadingLineSD4 = UserInterface.CreateShading();
                objGridData.Children.Add(ShadingLineSD4, 0, 5, intRow, intRow + 1);

                // Row 7; a switch for showing the UPRN.
                lblShowData_UPRN = UserInterface.CreateLabelEx("Show UPRN :", true);
                objGridData.Children.Add(lblShowData_UPRN, 0, intRow);
                swShowData_UPRN = UserInterface.CreateSwitch();
                swShowData_UPRN.VerticalOptions = LayoutOptions.Center;
                objGridData.Children.Add(swShowData_UPRN, 1, intRow);
                intRow++;

                // Row 8; a switch for showing the module type.
                lblShowData_ModuleName = UserInterface.CreateLabelEx("Show Module Type :", true);
                objGridData.Children.Add(lblShowData_ModuleName, 0, intRow);
                swShowData_ModuleName = UserInterface.CreateSwitch();
                swShowData_ModuleName.VerticalOptions = LayoutOptions.Center;
                objGridData.Children.Add(swShowData_ModuleName, 1, intRow);
                intRow++;

                // Shading for row 9, the description row.
                var ShadingLineSD5 = UserInterface.CreateShading();
                objGridData.Children.Add(ShadingLineSD5, 0, 5, intRow, intRow + 1);

                // Row 9, the last data row. No intRow++ follows it.
                lblShowData_Description = UserInterface.CreateLabelEx("Show Photo Description :", true);
                objGridData.Children.Add(lblShowData_Description, 0, intRow);
                swShowData_Description = UserInterface.CreateSwitch();
                swShowData_Description.VerticalOptions = LayoutOptions.Center;
                objGridData.Children.Add(swShowData_Description, 1, intRow);

                // From row 9, adding 2 skips pad row 10 and lands on separator row 11. Row 12 is
                // the star pad.
                intRow = intRow + 2;
                var SeparatorStandardData2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorBright, 3, 0.5);
                objGridData.Children.Add(SeparatorStandardData2, 0, 5, intRow, intRow + 1);

                // Each settings grid is wrapped in its own vertical StackLayout, which then
                // becomes the single Content of a ScrollView.
                objStackLayoutLegend = new StackLayout
                {
                    Children = { objGridLegend },
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                };

                // Lets the legend grid scroll vertically when its 25 rows are taller than the
                // page. It starts hidden.
                objScrollViewLegend = new ScrollView
                {
                    Orientation = ScrollOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Content = objStackLayoutLegend,
                    IsVisible = false
                };

                // Holds the footnote grid, as the legend wrapper does.
                objStackLayoutFootnote = new StackLayout
                {
                    Children = { objGridFootnote },
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                };

                // Scroll view for the footnote grid; it starts hidden.
                objScrollViewFootnote = new ScrollView
                {
                    Orientation = ScrollOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Content = objStackLayoutFootnote,
                    IsVisible = false
                };

                // Holds the data grid, as the other wrappers do.
                objStackLayoutData = new StackLayout
                {
                    Children = { objGridData },
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                };

                // Scroll view for the data grid; it starts hidden.
                objScrollViewData = new ScrollView
                {
                    Orientation = ScrollOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Content = objStackLayoutData,
                    IsVisible = false
                };

                // Stacks the photo grid and the three scroll views. Because all three scroll views
                // start hidden, only the photo grid shows when the page first opens.
                objStackLayoutContent = new StackLayout
                {
                    Children = { objGridPhoto, objScrollViewLegend, objScrollViewFootnote, objScrollViewData },
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                };

                // The mask, keystone and adjust popups are created only after every panel and
                // objStackLayoutContent exist, and before CreateLayout runs.
                CreatePopup_Mask();
                CreatePopup_Keystone();
                CreatePopup_Adjust();

                // Runs after the popups and the content stack exist, so it can use both.
                CreateLayout();

                // Runs after every switch, entry and button exists, so the loaded values have
                // controls to go into.
                LoadData();

                // Switch.Toggled fires only when the value changes. If LoadData leaves a switch at
                // its default, its handler would never run, so each handler is called once by hand
                // with the switch's current state. Each call passes a new object as sender.
                swShowLegend_Toggled(new object(), new ToggledEventArgs(swShowLegend.IsToggled));
                swShowFootnote_Toggled(new object(), new ToggledEventArgs(swShowFootnote.IsToggled));
                swShowData_Toggled(new object(), new ToggledEventArgs(swShowData.IsToggled));

                // Subscribed last, once all panels, popups and loaded data exist, so a size change
                // that reaches Page_SizeChanged always finds a fully built page.
                SizeChanged += new EventHandler(Page_SizeChanged);

                // Set only when every step above has finished without an exception. On failure,
                // bInitialized stays unset and IsBusy stays true.
                bInitialized = true;
                IsBusy = false;
            }
            catch (Exception e)
            {
                // Reports the failure with the label "ViewAttachmentPage()", strClassName, the
                // message and the stack trace. The exception is not rethrown, so construction
                // returns a page that may be only partly built.
                UserInterface.Alert_ErrorMessage("ViewAttachmentPage()", strClassName, e.Message, e.StackTrace);
            }
        }

        #endregion

    }
}
