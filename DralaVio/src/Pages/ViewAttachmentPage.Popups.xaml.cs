/*
 * Builds the overlay popups of the attachment viewer: a page-wide mask, a panel for sloping-side
 * correction and side trimming, and a panel for photo adjustments, each made as a hidden
 * ContentView. CreateLayout stacks the page content, mask and both panels in one AbsoluteLayout,
 * so the three CreatePopup methods must assign their fields before it runs. The two builders share
 * the intRow field as a running row cursor. ShowPopup_Keystone, ShowPopup_Adjust and HidePopups
 * only toggle visibility. LoadData fills objData and repaints the canvas, and LegendTitle keeps a
 * title in the application property store.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Core;
using DralaVio.Common;
using SkiaSharp;
using SkiaSharp.Views.Forms;


namespace DralaVio.Pages
{
    public partial class ViewAttachmentPage : ContentPage
    {
        /// <summary>
        /// <para>Creates the Mask ContentView.</para>
        /// </summary>
        private void CreatePopup_Mask()
        {
            #region ContentView
            // Fills its whole area and starts hidden with Opacity 0, so even after ShowPopup sets
            // IsVisible it draws nothing until something else raises its opacity.
            objContentViewMask = new ContentView()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                IsVisible = false,
                Padding = 0,
                BackgroundColor = UserInterface.objColorMask,
                Opacity = 0,
            };
            #endregion
        }

        /// <summary>
        /// Lays out the sloping-sides panel in a six-row grid: header, thin separator,
        /// correction-type button, correction slider, trim-type button, then trim slider. The two
        /// fixed columns plus column spacing make the grid 150 + 10 + 250 = 410 units wide.
        /// </summary>
        private void CreatePopup_Keystone()
        {
            #region Grid
            objGridKeystone = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
            };
            // The header row takes its height from the dblWidthCol4 field. Rows 2 to 5 are Auto,
            // so they size to their tallest child.
            objGridKeystone.RowDefinitions.Add(new RowDefinition { Height = new GridLength(dblWidthCol4, GridUnitType.Absolute) });  // 0
            objGridKeystone.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Absolute) });             // 1
            objGridKeystone.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });  // 2
            objGridKeystone.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });  // 3
            objGridKeystone.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });  // 4
            objGridKeystone.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });  // 5
            objGridKeystone.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150, GridUnitType.Absolute) });
            objGridKeystone.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(250, GridUnitType.Absolute) });
            objGridKeystone.RowSpacing = 10;
            objGridKeystone.ColumnSpacing = 10;
            objGridKeystone.Padding = new Thickness(0, 0, 0, 0);
            #endregion

            #region Header
            // intRow is a field that CreatePopup_Adjust also resets, so each builder must start
            // from 0 here.
            intRow = 0;
            BoxView objBoxView = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
            // The shading spans columns 0 to 2 and rows intRow to intRow + 1, which is both
            // columns of row 0. Grid draws later children above earlier ones, so this background
            // has to be added before the header label and close button.
            objGridKeystone.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            lblKeystoneHeader = UserInterface.CreateLabelSubHeader("STRAIGHTEN SLOPING SIDES OF BUILDING", true);
            lblKeystoneHeader.TextColor = UserInterface.objColorBackground;
            lblKeystoneHeader.HorizontalOptions = LayoutOptions.CenterAndExpand;
            lblKeystoneHeader.HorizontalTextAlignment = TextAlignment.Center;
            objGridKeystone.Children.Add(lblKeystoneHeader, 0, 2, intRow, intRow + 1);
            btnKeystoneClose = UserInterface.CreateButtonPopupClose();
            btnKeystoneClose.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnKeystoneClose.Clicked += btnKeystoneClose_OnButtonClicked;
            // The close button shares row 0 with the full-width header label. It sits only in
            // column 1, so it overlaps the right part of the title.
            objGridKeystone.Children.Add(btnKeystoneClose, 1, intRow);
            #endregion

            intRow += 1;
            #region Separator 
            objBoxView = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 2, 0.5);
            objGridKeystone.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            #endregion

            // Row 2 holds the correction-type button, whose caption starts as
            // strSide_LeftAndRight.
            intRow += 1;
            #region Sloping Sides Type
            lblKeystoneSides = UserInterface.CreateLabelEx("Sloping Sides Correction Type :", true);
            objGridKeystone.Children.Add(lblKeystoneSides, 0, intRow);
            btnKeystoneSides = UserInterface.CreateButtonActionList(strSide_LeftAndRight, false, 250);
            btnKeystoneSides.Clicked += btnKeystoneSides_OnButtonClicked;
            objGridKeystone.Children.Add(btnKeystoneSides, 1, intRow);
            #endregion 

            // No intRow increment follows this shading. Row 3 therefore holds the shading, the
            // slider label, the slider and its percent label, with the shading added first so it
            // stays underneath.
            intRow += 1;
            #region Separator 
            objBoxView = UserInterface.CreateShading();
            objGridKeystone.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            #endregion

            #region Sloping Sides Slider
            lblKeystone = UserInterface.CreateLabelEx("Sloping Sides Adjustment :", true);
            objGridKeystone.Children.Add(lblKeystone, 0, intRow);

            // The same call pattern is used for the trim slider below, which differs only in its
            // second argument (100 instead of 90).
            slKeystone = UserInterface.CreateSliderEx(0, 90, 0, 150);
            slKeystone.VerticalOptions = LayoutOptions.Center;
            // On Android the slider is drawn at 1.5 times size and moved 20 units right. Scale and
            // TranslationX change only rendering, not the grid slot, so the column width is
            // unchanged.
            if (UserInterface.DeviceType_Android)
            {
                slKeystone.Scale = 1.5;
                slKeystone.TranslationX = +20;
            }
            // These three subscriptions are the only link from this slider to the page's
            // correction logic. A handler added here is the one that reacts when the user drags.
            slKeystone.ValueChanged += SlKeystone_ValueChanged;
            slKeystone.TouchDown += SlKeystone_TouchDown;
            slKeystone.TouchUp += SlKeystone_TouchUp;
            objGridKeystone.Children.Add(slKeystone, 1, intRow);

            // The percent label starts at "0%". It shares the slider's cell and is end-aligned, so
            // it overlays the slider's right edge rather than taking its own column.
            lblKeystonePercent = UserInterface.CreateLabelEx("0%", true);
            lblKeystonePercent.TextColor = UserInterface.objColorFail;
            lblKeystonePercent.FontAttributes = FontAttributes.Bold;
            lblKeystonePercent.HorizontalOptions = LayoutOptions.End;
            objGridKeystone.Children.Add(lblKeystonePercent, 1, intRow);
            #endregion

            // Row 4 is the trim-type button, which starts with the same strSide_LeftAndRight
            // caption as the correction-type button.
            intRow += 1;
            #region Photo Sides Crop Type
            lblCropSides = UserInterface.CreateLabelEx("Photo Sides Trim Type :", true);
            objGridKeystone.Children.Add(lblCropSides, 0, intRow);
            btnCropSides = UserInterface.CreateButtonActionList(strSide_LeftAndRight, false, 250);
            btnCropSides.Clicked += btnCropSides_OnButtonClicked;
            objGridKeystone.Children.Add(btnCropSides, 1, intRow);
            #endregion 

            // As in row 3, this shading shares row 5 with the trim slider, its label and its
            // percent label, and is added before them so it lies behind.
            intRow += 1;
            #region Separator 
            objBoxView = UserInterface.CreateShading();
            objGridKeystone.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            #endregion

            #region Photo Sides Crop Slider
            lblCrop = UserInterface.CreateLabelEx("Photo Sides Adjustment :", true);
            objGridKeystone.Children.Add(lblCrop, 0, intRow);

            slCrop = UserInterface.CreateSliderEx(0, 100, 0, 150);
            slCrop.VerticalOptions = LayoutOptions.Center;
            if (UserInterface.DeviceType_Android)
            {
                slCrop.Scale = 1.5;
                slCrop.TranslationX = +20;
            }
            slCrop.ValueChanged += SlCrop_ValueChanged;
            slCrop.TouchDown += SlCrop_TouchDown;
            slCrop.TouchUp += SlCrop_TouchUp;
            objGridKeystone.Children.Add(slCrop, 1, intRow);

            lblCropPercent = UserInterface.CreateLabelEx("0%", true);
            lblCropPercent.TextColor = UserInterface.objColorFail;
            lblCropPercent.FontAttributes = FontAttributes.Bold;
            lblCropPercent.HorizontalOptions = LayoutOptions.End;
            objGridKeystone.Children.Add(lblCropPercent, 1, intRow);
            #endregion

            #region StackLayout
            // The grid is wrapped in a stack with padding 10 on the panel colour. The outer
            // ContentView's padding 5 in the dark separator colour then forms a frame around it.
            objStackLayoutKeystone = new StackLayout();
            objStackLayoutKeystone.Children.Add(objGridKeystone);
            objStackLayoutKeystone.Orientation = StackOrientation.Vertical;
            objStackLayoutKeystone.HorizontalOptions = LayoutOptions.Start;
            objStackLayoutKeystone.VerticalOptions = LayoutOptions.Start;
            objStackLayoutKeystone.Padding = 10;
            objStackLayoutKeystone.BackgroundColor = UserInterface.objColorGrid;
            #endregion

            #region ContentView
            // The panel is hidden at creation and is shown only through ShowPopup_Keystone.
            objContentViewKeystone = new ContentView
            {
                Content = objStackLayoutKeystone,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                IsVisible = false,
                WidthRequest = 430,
                Padding = 5,
                BackgroundColor = UserInterface.objColorSeparatorDark,
            };
            #endregion
        }

        /// <summary>
        /// Builds the photo-adjustment panel in a seven-row grid: header with Compare and close
        /// buttons, separator, filter-effects button, then brightness, contrast, saturation and
        /// temperature sliders. Shading marks rows 3 and 5, and the columns give 120 + 10 + 300 =
        /// 430 units, which with the stack's padding of 10 on each side matches the WidthRequest of
        /// 450.
        /// </summary>
        private void CreatePopup_Adjust()
        {
            #region Grid
            objGridAdjust = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
            };
            objGridAdjust.RowDefinitions.Add(new RowDefinition { Height = new GridLength(dblWidthCol4, GridUnitType.Absolute) });  // 0
            objGridAdjust.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Absolute) });             // 1
            objGridAdjust.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });  // 2
            objGridAdjust.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });  // 3
            objGridAdjust.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });  // 4
            objGridAdjust.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });  // 5
            objGridAdjust.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });  // 6
            objGridAdjust.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });
            objGridAdjust.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(300, GridUnitType.Absolute) });
            objGridAdjust.RowSpacing = 10;
            objGridAdjust.ColumnSpacing = 10;
            objGridAdjust.Padding = new Thickness(0, 0, 0, 0);
            #endregion

            #region Header
            // This resets the shared row cursor. Without it the rows would continue from wherever
            // CreatePopup_Keystone left intRow.
            intRow = 0;
            BoxView objBoxView = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
            objGridAdjust.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            lblAdjustHeader = UserInterface.CreateLabelSubHeader("PHOTO ADJUSTMENTS", true);
            lblAdjustHeader.TextColor = UserInterface.objColorBackground;
            lblAdjustHeader.HorizontalOptions = LayoutOptions.CenterAndExpand;
            lblAdjustHeader.HorizontalTextAlignment = TextAlignment.Center;
            objGridAdjust.Children.Add(lblAdjustHeader, 0, 2, intRow, intRow + 1);
            // Compare sits in column 0 and close in column 1, both drawn over the full-width title
            // label because they are added after it.
            btnCompare = UserInterface.CreateButtonPopup("Compare", true, 120);
            btnCompare.Clicked += btnCompare_OnButtonClicked;
            objGridAdjust.Children.Add(btnCompare, 0, intRow);
            btnAdjustClose = UserInterface.CreateButtonPopupClose();
            btnAdjustClose.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnAdjustClose.Clicked += btnAdjustClose_OnButtonClicked;
            objGridAdjust.Children.Add(btnAdjustClose, 1, intRow);
            #endregion

            intRow += 1;
            #region Separator 
            objBoxView = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 2, 0.5);
            objGridAdjust.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            #endregion
                
            // Row 2 holds the filter-effects button, starting with the strPreset_Color_Normal
            // caption and sized to the 300-unit column.
            intRow += 1;
            #region Preset Type
            lblPreset = UserInterface.CreateLabelEx("Filter Effects :", true);
            objGridAdjust.Children.Add(lblPreset, 0, intRow);
            btnPreset = UserInterface.CreateButtonActionList(strPreset_Color_Normal, false, 300);
            btnPreset.Clicked += btnPreset_OnButtonClicked;
            objGridAdjust.Children.Add(btnPreset, 1, intRow);
            #endregion

            intRow += 1;
            #region Separator 
            objBoxView = UserInterface.CreateShading();
            objGridAdjust.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            #endregion

            #region Brightness Slider
            lblBrightness = UserInterface.CreateLabelEx("Brightness Adjustment :", true);
            objGridAdjust.Children.Add(lblBrightness, 0, intRow);

            // Brightness, contrast and temperature pass -50 and the dblWidthCol4 field as their
            // first two arguments, while saturation passes the fixed pair -75 and 75.
            slBrightness = UserInterface.CreateSliderEx(-50, dblWidthCol4, 0, 150);
            slBrightness.VerticalOptions = LayoutOptions.Center;
            // On Android these four sliders are drawn at double size and shifted right by
            // dblWidthCol4, the same field that sets the header row height. The offset therefore
            // moves whenever that field changes.
            if (UserInterface.DeviceType_Android)
            {
                slBrightness.Scale = 2.0;
                slBrightness.TranslationX = dblWidthCol4;
            }
            slBrightness.ValueChanged += SlBrightness_ValueChanged;
            slBrightness.TouchDown += SlBrightness_TouchDown;
            slBrightness.TouchUp += SlBrightness_TouchUp;
            objGridAdjust.Children.Add(slBrightness, 1, intRow);

            lblBrightnessPercent = UserInterface.CreateLabelEx("0%", true);
            lblBrightnessPercent.TextColor = UserInterface.objColorFail;
            lblBrightnessPercent.FontAttributes = FontAttributes.Bold;
            lblBrightnessPercent.HorizontalOptions = LayoutOptions.End;
            objGridAdjust.Children.Add(lblBrightnessPercent, 1, intRow);
            #endregion

            // Contrast gets row 4 without shading, so unshaded and shaded slider rows alternate
            // down the panel.
            intRow += 1;
            #region Contrast Slider
            lblContrast = UserInterface.CreateLabelEx("Contrast Adjustment :", true);
            objGridAdjust.Children.Add(lblContrast, 0, intRow);
            
            slContrast = UserInterface.CreateSliderEx(-50, dblWidthCol4, 0, 150);
            slContrast.VerticalOptions = LayoutOptions.Center;
            if (UserInterface.DeviceType_Android)
            {
                slContrast.Scale = 2.0;
                slContrast.TranslationX = dblWidthCol4;
            }
            slContrast.ValueChanged += SlContrast_ValueChanged;
            slContrast.TouchDown += SlContrast_TouchDown;
            slContrast.TouchUp += SlContrast_TouchUp;
            objGridAdjust.Children.Add(slContrast, 1, intRow);

            lblContrastPercent = UserInterface.CreateLabelEx("0%", true);
            lblContrastPercent.TextColor = UserInterface.objColorFail;
            lblContrastPercent.FontAttributes = FontAttributes.Bold;
            lblContrastPercent.HorizontalOptions = LayoutOptions.End;
            objGridAdjust.Children.Add(lblContrastPercent, 1, intRow);
            #endregion

            // This shading sits behind row 5, the saturation row, because no increment comes
            // before the saturation controls.
            intRow += 1;
            #region Separator 
            objBoxView = UserInterface.CreateShading();
            objGridAdjust.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            #endregion

            #region Saturation Slider
            lblSaturation = UserInterface.CreateLabelEx("Saturation Adjustment :", true);
            objGridAdjust.Children.Add(lblSaturation, 0, intRow);

            slSaturation = UserInterface.CreateSliderEx(-75, 75, 0, 150);
            slSaturation.VerticalOptions = LayoutOptions.Center;
            if (UserInterface.DeviceType_Android)
            {
                slSaturation.Scale = 2.0;
                slSaturation.TranslationX = dblWidthCol4;
            }
            slSaturation.ValueChanged += SlSaturation_ValueChanged;
            slSaturation.TouchDown += SlSaturation_TouchDown;
            slSaturation.TouchUp += SlSaturation_TouchUp;
            objGridAdjust.Children.Add(slSaturation, 1, intRow);

            lblSaturationPercent = UserInterface.CreateLabelEx("0%", true);
            lblSaturationPercent.TextColor = UserInterface.objColorFail;
            lblSaturationPercent.FontAttributes = FontAttributes.Bold;
            lblSaturationPercent.HorizontalOptions = LayoutOptions.End;
            objGridAdjust.Children.Add(lblSaturationPercent, 1, intRow);
            #endregion

            // Temperature takes the last row, 6. Adding another control would need an extra
            // RowDefinition above, or the Grid would add an auto-sized row.
            intRow += 1;
            #region Temperature Slider
            lblTemperature = UserInterface.CreateLabelEx("Temperature Adjustment :", true);
            objGridAdjust.Children.Add(lblTemperature, 0, intRow);
            
            slTemperature = UserInterface.CreateSliderEx(-50, dblWidthCol4, 0, 150);
            slTemperature.VerticalOptions = LayoutOptions.Center;
            if (UserInterface.DeviceType_Android)
            {
                slTemperature.Scale = 2.0;
                slTemperature.TranslationX = dblWidthCol4;
            }
            slTemperature.ValueChanged += SlTemperature_ValueChanged;
            slTemperature.TouchDown += SlTemperature_TouchDown;
            slTemperature.TouchUp += SlTemperature_TouchUp;
            objGridAdjust.Children.Add(slTemperature, 1, intRow);

            lblTemperaturePercent = UserInterface.CreateLabelEx("0%", true);
            lblTemperaturePercent.TextColor = UserInterface.objColorFail;
            lblTemperaturePercent.FontAttributes = FontAttributes.Bold;
            lblTemperaturePercent.HorizontalOptions = LayoutOptions.End;
            objGridAdjust.Children.Add(lblTemperaturePercent, 1, intRow);
            #endregion

            #region StackLayout
            objStackLayoutAdjust = new StackLayout();
            objStackLayoutAdjust.Children.Add(objGridAdjust);
            objStackLayoutAdjust.Orientation = StackOrientation.Vertical;
            objStackLayoutAdjust.HorizontalOptions = LayoutOptions.Start;
            objStackLayoutAdjust.VerticalOptions = LayoutOptions.Start;
            objStackLayoutAdjust.Padding = 10;
            objStackLayoutAdjust.BackgroundColor = UserInterface.objColorGrid;
            #endregion

            #region ContentView
            // The adjustment panel is hidden at creation and is shown only through
            // ShowPopup_Adjust.
            objContentViewAdjust = new ContentView
            {
                Content = objStackLayoutAdjust,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                IsVisible = false,
                WidthRequest = 450,
                Padding = 5,
                BackgroundColor = UserInterface.objColorSeparatorDark,
            };
            #endregion
        }

        private void CreateLayout()
        {
            #region AbsoluteLayout
            // The order of Children sets the drawing order: content at the bottom, then the mask,
            // then the two panels on top. objStackLayoutContent and the three popup views must
            // already exist when this runs.
            objAbsoluteLayoutMain = new AbsoluteLayout
            {
                Children =
                {
                    objStackLayoutContent,
                    objContentViewMask,
                    objContentViewKeystone, 
                    objContentViewAdjust,
                },
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = 0,
            };
            // Bounds (0, 0, 1, 1) with AbsoluteLayoutFlags.All are proportional values, so every
            // child is given the full area of the layout. The same pair is applied to each of the
            // four children.
            AbsoluteLayout.SetLayoutBounds(objStackLayoutContent, new Rectangle(0f, 0f, 1f, 1f));
            AbsoluteLayout.SetLayoutFlags(objStackLayoutContent, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(objContentViewMask, new Rectangle(0f, 0f, 1f, 1f));
            AbsoluteLayout.SetLayoutFlags(objContentViewMask, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(objContentViewKeystone, new Rectangle(0f, 0f, 1f, 1f));
            AbsoluteLayout.SetLayoutFlags(objContentViewKeystone, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(objContentViewAdjust, new Rectangle(0f, 0f, 1f, 1f)); 
            AbsoluteLayout.SetLayoutFlags(objContentViewAdjust, AbsoluteLayoutFlags.All);
            // Setting Content here replaces whatever the page showed before with the layered
            // layout.
            Content = objAbsoluteLayoutMain;
            #endregion
        }

        /// <summary>
        /// Shows the mask with the sloping-sides panel and hides the adjustment panel, so only one
        /// panel is visible at a time.
        /// </summary>
        protected void ShowPopup_Keystone()
        {
            this.objContentViewMask.IsVisible = true;
            this.objContentViewKeystone.IsVisible = true; 
            this.objContentViewAdjust.IsVisible = false;
        }

        /// <summary>
        /// This mirrors ShowPopup_Keystone, showing the mask with the adjustment panel and hiding
        /// the sloping-sides panel.
        /// </summary>
        protected void ShowPopup_Adjust()
        {
            this.objContentViewMask.IsVisible = true;
            this.objContentViewKeystone.IsVisible = false;
            this.objContentViewAdjust.IsVisible = true;
        }

        /// <summary>
        /// Hides the mask and both panels together, leaving only the page content visible.
        /// </summary>
        private void HidePopups()
        {
            this.objContentViewMask.IsVisible = false;
            this.objContentViewKeystone.IsVisible = false;
            this.objContentViewAdjust.IsVisible = false;
        }
		
        private void ChangeDimensions()
		{
		}

        /// <summary>
        /// Every size change of the page is forwarded to ChangeDimensions.
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            ChangeDimensions();
        }

        private void LoadData()
        {
            // A fresh data object comes from the module. It is then filled from the attachment id
            // and file name held by UserInterface and the description held by RdSAP_994, so those
            // values must be set before the page loads.
            objData = objModule.InitData();            
            objData.AttachmentId = UserInterface.SelectedAttachmentId;
            objData.FileName = UserInterface.SelectedFileName;
            objData.Description = Core.Modules.RdSAP_994.AttachmentDescription;
            // The canvas repaint is requested only after objData is filled, so the SkiaSharp paint
            // pass sees the new attachment rather than stale data.
            objCanvasView.InvalidateSurface();
        }

        protected string LegendTitle
        { 
            get
            {
                // If the key has never been stored, the getter returns the fixed text "LEGEND
                // TITLE". If a stored value is null, Convert.ToString returns an empty string.
                string str = "LEGEND TITLE";
			    if(Application.Current.Properties.ContainsKey("VIEWATTACHMENT_LegendTitle")) 
                {
			        str = Convert.ToString(Application.Current.Properties["VIEWATTACHMENT_LegendTitle"]);
                };
			    return str;
			}
			set
            {
     		    // The value is written to the in-memory property dictionary first, so later reads
     		    // see it at once. SavePropertiesAsync is started without being awaited, so the
     		    // setter returns before the save finishes and does not observe its failures.
     		    Application.Current.Properties["VIEWATTACHMENT_LegendTitle"] = value;
                Application.Current.SavePropertiesAsync();
            }
		}
    }
}
