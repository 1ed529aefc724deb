/*
 * This partial class section holds the photo editor's toolbar logic. Four tab handlers decide
 * which panel is visible: the photo grid, legend, footnote or data. The brush buttons prompt
 * through a bulleted action sheet, apply the choice to the shared SKPaint objects objPaintStroke
 * and objPaintFill, and record the chosen label in General. Undo, undo all and save do not draw
 * anything themselves; they set intMode and call InvalidateSurface, so the canvas paint handler
 * does the work on the next redraw. Stroke effect depends on the current stroke width, so a
 * thickness change must be followed by a reapplied effect.
 */
namespace DralaVio.Pages
{
	using DralaVio.Common;
	using DralaVio.Core;
	using DralaVio.Core.Modules;
    using Plugin.ExternalMaps;
    using SkiaSharp;
    using SkiaSharp.Views.Forms;
    using System;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class ViewAttachmentPage : ContentPage
    {
#region " Properties "

        /// <summary>
        /// Footnote heading kept in Application.Current.Properties under a fixed key. When the key
        /// has never been set, the getter returns "NOTES"; otherwise the stored object is turned
        /// into a string with Convert.ToString. The setter writes the dictionary entry, which is
        /// visible at once, and then starts SavePropertiesAsync without awaiting it, so the setter
        /// returns before the properties reach storage.
        /// </summary>
        protected string FootnoteTitle
        {
            get
            {
                var strFootno = "NOTES";
                if (Application.Current.Properties.ContainsKey("VIEWATTACHMENT_FootnoteTitle"))
                    strFootno = Convert.ToString(Application.Current.Properties["VIEWATTACHMENT_FootnoteTitle"]);
                return strFootno;
            }
            set
            {
                Application.Current.Properties["VIEWATTACHMENT_FootnoteTitle"] = value;
                Application.Current.SavePropertiesAsync();
            }
        }

#endregion " Properties "



#region " Toolbar Events "

        /// <summary>
        /// Marks the Photo tab with a bullet, restores the other tab captions from their plain-text
        /// fields, and shows only the photo grid. It copies the legend and footnote entry texts
        /// into their title properties, so edits made on those panels are stored when the user
        /// returns to the photo. It then sets intMode to DrawLegend and invalidates the canvas, so
        /// the imprint is repainted with the new titles. There is no await, so the method runs
        /// synchronously and returns a completed task of true.
        /// </summary>
        protected async Task<bool> ShowPhoto_Clicked()
        {
            objShowPhoto.Text = "●  Photo";
            objShowLegend.Text = strShowLegend;
            objShowFootnote.Text = strShowFootnote;
            objShowData.Text = strShowData;
            objGridPhoto.IsVisible = true;
            objScrollViewLegend.IsVisible = false;
            objScrollViewFootnote.IsVisible = false;
            objScrollViewData.IsVisible = false;
            this.LegendTitle = entLegendTitle.Text;
            this.FootnoteTitle = entFootnoteTitle.Text;
            intMode = PaintSurfaceMode.DrawLegend;
            objCanvasView.InvalidateSurface();
            return true;
        }



        /// <summary>
        /// Only swaps the bullet caption and panel visibility. Unlike ShowPhoto_Clicked, it saves
        /// no titles and does not repaint the canvas.
        /// </summary>
        protected async Task<bool> ShowLegend_Clicked()
        {
            objShowPhoto.Text = strShowPhoto;
            objShowLegend.Text = "●  Legend";
            objShowFootnote.Text = strShowFootnote;
            objShowData.Text = strShowData;
            objGridPhoto.IsVisible = false;
            objScrollViewLegend.IsVisible = true;
            objScrollViewFootnote.IsVisible = false;
            objScrollViewData.IsVisible = false;
            return true;
        }



        /// <summary>
        /// Same pattern as the legend tab: it shows only the footnote scroll view and leaves the
        /// canvas and titles untouched.
        /// </summary>
        protected async Task<bool> ShowFootnote_Clicked()
        {
            objShowPhoto.Text = strShowPhoto;
            objShowLegend.Text = strShowLegend;
            objShowFootnote.Text = "●  Footnote";
            objShowData.Text = strShowData;
            objGridPhoto.IsVisible = false;
            objScrollViewLegend.IsVisible = false;
            objScrollViewFootnote.IsVisible = true;
            objScrollViewData.IsVisible = false;
            return true;
        }



        /// <summary>
        /// Shows only the data scroll view; captions are reset the same way as in the other tab
        /// handlers.
        /// </summary>
        protected async Task<bool> ShowData_Clicked()
        {
            objShowPhoto.Text = strShowPhoto;
            objShowLegend.Text = strShowLegend;
            objShowFootnote.Text = strShowFootnote;
            objShowData.Text = "●  Data";
            objGridPhoto.IsVisible = false;
            objScrollViewLegend.IsVisible = false;
            objScrollViewFootnote.IsVisible = false;
            objScrollViewData.IsVisible = true;
            return true;
        }



        /// <summary>
        /// Shows a fixed numbered help text in an alert and always returns true.
        /// </summary>
        protected async Task<bool> Help_Clicked()
        {
            UserInterface.Alert("PHOTOGRAPH EDITOR HELP",
                "1. Tap the <Legend> Toolbar Button to Define and Imprint a Legend on the Photograph.\n" +
                "2. Tap the <Footnote> Toolbar Button to Define and Imprint a Footnote on the Photograph.\n" +
                "3. Tap the <Data> Toolbar Button to Define and Imprint Standard Data on the Photograph.\n" +
                "────────────────────────────\n" +
                "4. Use the Tablet Pen or a Finger to Write Text on the Photograph.\n" +
                "5. Use the Tablet Pen or a Finger to Draw Freestyle on the Photograph.\n" +
                "────────────────────────────\n" +
                "6. Tap the <Brush Style> Button to Change the Brush Style.\n" +
                "7. Tap the <Stroke Thickness> Button to Change the Stroke Thickness.\n" +
                "8. Tap the <Stroke Effect> Button to Change the Stroke Effect.\n" +
                "9. Tap the <Stroke Colour> Button to Change the Stroke Colour.\n" +
                "10. Tap the <Fill Colour> Button to Change the Fill Colour.\n" +
                "────────────────────────────\n" +
                "11. Tap the <Straighten Sloping Sides> Button to Correct Sloping Sides of Buildings.\n" +
                "12. Tap the <Photo Adjustments> Button to:-\n" +
                "       a. apply a filter effect\n" +
                "       b. change the brightness\n" +
                "       c. change the contrast\n" +
                "       d. change the colour saturation\n" +
                "       e. change the colour temperature.\n" +
                "────────────────────────────\n" +
                "13. Tap the <Undo (n)> Button to Undo the Last Change.\n" +
                "14. Tap the <Undo All> Button to Undo All Changes.\n" +
                "15. Tap the <Save> Button to Save Any Changes Made to the Photograph.\n",
                true);
            return true;
        }

#endregion " Toolbar Events "



#region " Toolbar Button Events "

        /// <summary>
        /// Offers the three brush styles, with the current General.PhotoBrushStyle shown as the
        /// bulleted entry. A selection is applied only when UserInterface.IsActionValid accepts it.
        /// Any exception from the prompt or the change is swallowed, so the paint stays as it was.
        /// The handler is async void, so nothing awaits it.
        /// </summary>
        private async void btnBrushStyle_OnButtonClicked(object sender, EventArgs e)
        {
            try
            {
                var aBrushStyles = new string[] { "Stroke", "Fill", "Stroke and Fill" };
                string strSelected = await UserInterface.ActionSheet_SelectBulleted("CHANGE BRUSH STYLE", General.PhotoBrushStyle, aBrushStyles);
                if (UserInterface.IsActionValid(strSelected))
                {
                    this.ChangeBrushStyle(strSelected);
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Maps a style label to an SKPaintStyle on the stroke paint only; objPaintFill is not
        /// touched. An unrecognised label falls back to Stroke, but the label itself is still
        /// stored unchanged in General.PhotoBrushStyle.
        /// </summary>
        protected void ChangeBrushStyle(string strBrushStyle)
        {
            // Determine which style to use.
            var eStyle = SKPaintStyle.Stroke;
            if (strBrushStyle == "Stroke")
            {
                eStyle = SKPaintStyle.Stroke;
            }
            else if (strBrushStyle == "Fill")
            {
                eStyle = SKPaintStyle.Fill;
            }
            else if (strBrushStyle == "Stroke and Fill")
            {
                eStyle = SKPaintStyle.StrokeAndFill;
            }
            objPaintStroke.Style = eStyle;
            General.PhotoBrushStyle = strBrushStyle;
        }



        /// <summary>
        /// The seven thickness labels are listed from thickest to thinnest.
        /// </summary>
        private async void btnStrokeThickness_OnButtonClicked(object sender, EventArgs e)
        {
            try
            {
                var aStrokeThicknesses = new string[] { strStrokeThickness_XXThick, strStrokeThickness_XThick, 
                                                        strStrokeThickness_Thick, strStrokeThickness_Normal, strStrokeThickness_Thin, 
                                                        strStrokeThickness_XThin, strStrokeThickness_XXThin };
                string strSelected = await UserInterface.ActionSheet_SelectBulleted("CHANGE STROKE THICKNESS", General.PhotoStrokeThickness, aStrokeThicknesses);
                if (UserInterface.IsActionValid(strSelected))
                {
                    this.ChangeStrokeThickness(strSelected);
                    // Reapplies the current effect after the width changes, because the dash
                    // intervals are computed from StrokeWidth. Without this call, a dotted or
                    // dashed line would keep the spacing of the old width.
                    this.ChangeStrokeEffect(General.PhotoStrokeEffect);
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Maps a thickness label to a width in canvas units, from 120 for XXThick down to 1 for
        /// XXThin. An unmatched label leaves the default of 1 but is still saved to
        /// General.PhotoStrokeThickness.
        /// </summary>
        protected void ChangeStrokeThickness(string strStrokeThickness)
        {
            // Determine thickness of stroke/fill.
            var fltThickness = 1f;
            if (strStrokeThickness == strStrokeThickness_XXThick)
            {
                fltThickness = 120f;
            }
            else if (strStrokeThickness == strStrokeThickness_XThick)
            {
                fltThickness = 60f;
            }
            else if (strStrokeThickness == strStrokeThickness_Thick)
            {
                fltThickness = 25f;
            }
            else if (strStrokeThickness == strStrokeThickness_Normal)
            {
                fltThickness = 10f;
            }
            else if (strStrokeThickness == strStrokeThickness_Thin)
            {
                fltThickness = 5f;
            }
            else if (strStrokeThickness == strStrokeThickness_XThin)
            {
                fltThickness = 2f;
            }
            else if (strStrokeThickness == strStrokeThickness_XXThin)
            {
                fltThickness = 1f;
            }
            objPaintStroke.StrokeWidth = fltThickness;
            General.PhotoStrokeThickness = strStrokeThickness;
            // Resize the Preview Colour block, and Row.
            var fltPreviewSize = objPaintStroke.StrokeWidth * 0.5f;
            objGridPhoto.RowDefinitions[5].Height = new GridLength(fltPreviewSize);
            btnStrokePreview.HeightRequest = fltPreviewSize;
        }



        private async void btnStrokeEffect_OnButtonClicked(object sender, EventArgs e)
        {
            try
            {
                var aStrokeEffects = new string[] { strStrokeEffect_Solid, strStrokeEffect_Dotted, 
                                                    strStrokeEffect_Dashed, strStrokeEffect_DottedAndDashed };
                string strSelected = await UserInterface.ActionSheet_SelectBulleted("CHANGE STROKE EFFECT", General.PhotoStrokeEffect, aStrokeEffects);
                if (UserInterface.IsActionValid(strSelected))
                {
                    this.ChangeStrokeEffect(strSelected);
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Builds a dash pattern scaled from the current stroke width, with separate interval
        /// arrays for Android and for other platforms. With Normal width 10, Dashed gives {20, 20}
        /// on Android and {30, 10} elsewhere, and Dotted gives {0, 20} on Android and {10, 10}
        /// elsewhere. Each array has an even count of on/off lengths, either two or four entries.
        /// </summary>
        protected void ChangeStrokeEffect(string strStrokeEffect)
        {
            // Determine which style to use.
            var fltThickness = objPaintStroke.StrokeWidth;
            // Passed to CreateDash as the phase, which offsets where the pattern starts along the
            // path; for width 10 the phase is 20.
            var fltSpace = fltThickness * 2;
            float[] aIntervals = null;
            if (strStrokeEffect == strStrokeEffect_Dotted)
            {
                if (UserInterface.DeviceType_Android)
                {
                    aIntervals = new float[] { 0, fltThickness * 2 };
                }
                else
                {
                    aIntervals = new float[] { fltThickness, fltThickness };
                }
            }
            else if (strStrokeEffect == strStrokeEffect_Dashed)
            {
                if (UserInterface.DeviceType_Android)
                {
                    aIntervals = new float[] { fltThickness * 2, fltThickness * 2 };
                }
                else
                {
                    aIntervals = new float[] { fltThickness * 3, fltThickness };
                }
            }
            else if (strStrokeEffect == strStrokeEffect_DottedAndDashed)
            {
                if (UserInterface.DeviceType_Android)
                {
                    aIntervals = new float[] { 0, fltThickness * 2, fltThickness * 2, fltThickness * 2 };
                }
                else
                {
                    aIntervals = new float[] { fltThickness, fltThickness, fltThickness * 3, fltThickness };
                }
            }
            else
            {
                // Solid, or any label that matches no effect, clears the path effect so the line
                // is drawn unbroken.
                aIntervals = null;
            }
            // Update the Drawing Paint.
            if (aIntervals == null)
            {
                objPaintStroke.PathEffect = null;
            }
            else
            {
                objPaintStroke.PathEffect = SKPathEffect.CreateDash(aIntervals, fltSpace);
            }
            // The label is stored even when it matched nothing. This keeps the reapply step in the
            // thickness handler consistent with the last choice.
            General.PhotoStrokeEffect = strStrokeEffect;
        }



        /// <summary>
        /// The stroke and fill colour buttons share one prompt and differ only in the flag passed
        /// to it.
        /// </summary>
        private void btnStrokeColor_OnButtonClicked(object sender, EventArgs e)
        {
            btnBrushColor_Clicked(true);
        }



        private void btnFillColor_OnButtonClicked(object sender, EventArgs e)
        {
            btnBrushColor_Clicked(false);
        }



        /// <summary>
        /// The flag picks both the sheet title and which stored colour is shown bulleted. Stroke
        /// and fill offer the same aColorsFg list. As with the other handlers, exceptions are
        /// swallowed and an invalid selection changes nothing.
        /// </summary>
        private async void btnBrushColor_Clicked(bool bChangeStrokeColor)
        {
            try
            {
                var strTitle = General.IIf<string>(bChangeStrokeColor, "CHANGE STROKE COLOUR", "CHANGE FILL COLOUR");
                var strColor = General.IIf<string>(bChangeStrokeColor, General.PhotoStrokeColor, General.PhotoFillColor);
                var strSelected = await UserInterface.ActionSheet_SelectBulleted(strTitle, strColor, aColorsFg);
                if (UserInterface.IsActionValid(strSelected))
                {
                    this.ChangeBrushColor(bChangeStrokeColor, strSelected);
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Maps a colour label to a named SkiaSharp colour; an unmatched label falls back to Blue.
        /// The label is stored as given in General.PhotoStrokeColor or General.PhotoFillColor.
        /// </summary>
        protected void ChangeBrushColor(bool bChangeStrokeColor, string strBrushColor)
        {
            // Determine which colour to use.
            var eColor = SKColors.Blue;
            if (strBrushColor == strColor_Blue)
            {
                eColor = SKColors.Blue;
            }
            else if (strBrushColor == strColor_Green)
            {
                eColor = SKColors.Green;
            }
            else if (strBrushColor == strColor_Red)
            {
                eColor = SKColors.Red;
            }
            else if (strBrushColor == strColor_Orange)
            {
                eColor = SKColors.Orange;
            }
            else if (strBrushColor == strColor_Yellow)
            {
                eColor = SKColors.Yellow;
            }
            else if (strBrushColor == strColor_Brown)
            {
                eColor = SKColors.Brown;
            }
            else if (strBrushColor == strColor_Purple)
            {
                eColor = SKColors.Purple;
            }
            else if (strBrushColor == strColor_DarkBlue)
            {
                eColor = SKColors.DarkBlue;
            }
            else if (strBrushColor == strColor_DodgerBlue)
            {
                eColor = SKColors.DodgerBlue;
            }
            else if (strBrushColor == strColor_LightBlue)
            {
                eColor = SKColors.LightBlue;
            }
            else if (strBrushColor == strColor_Cyan)
            {
                eColor = SKColors.Cyan;
            }
            else if (strBrushColor == strColor_Olive)
            {
                eColor = SKColors.Olive;
            }
            else if (strBrushColor == strColor_YellowGreen)
            {
                eColor = SKColors.YellowGreen;
            }
            else if (strBrushColor == strColor_Lime)
            {
                eColor = SKColors.Lime;
            }
            else if (strBrushColor == strColor_Magenta)
            {
                eColor = SKColors.Magenta;
            }
            else if (strBrushColor == strColor_Pink)
            {
                eColor = SKColors.Pink;
            }
            else if (strBrushColor == strColor_Gold)
            {
                eColor = SKColors.Gold;
            }
            else if (strBrushColor == strColor_Ivory)
            {
                eColor = SKColors.Ivory;
            }
            else if (strBrushColor == strColor_Black)
            {
                eColor = SKColors.Black;
            }
            else if (strBrushColor == strColor_DarkGray)
            {
                // The dark-grey label maps to SKColors.Gray, which in the named colour set is
                // darker than SKColors.DarkGray. The mid-grey label below uses DarkGray.
                eColor = SKColors.Gray;
            }
            else if (strBrushColor == strColor_MidGray)
            {
                eColor = SKColors.DarkGray;
            }
            else if (strBrushColor == strColor_Silver)
            {
                eColor = SKColors.Silver;
            }
            else if (strBrushColor == strColor_LightGray)
            {
                eColor = SKColors.LightGray;
            }
            else if (strBrushColor == strColor_Gainsboro)
            {
                eColor = SKColors.Gainsboro;
            }
            else if (strBrushColor == strColor_White)
            {
                eColor = SKColors.White;
            }
            // Only a stroke change updates btnStrokePreview. A fill change sets objPaintFill but
            // shows no preview.
            if (bChangeStrokeColor)
            {
                objPaintStroke.Color = eColor;
                General.PhotoStrokeColor = strBrushColor;
                // Display the Stroke Colour.
                btnStrokePreview.Color = objPaintStroke.Color.ToFormsColor();
            }
            else
            {
                objPaintFill.Color = eColor;
                General.PhotoFillColor = strBrushColor;
            }
        }



        /// <summary>
        /// Undoes one change by setting the mode and forcing a redraw. The undo itself happens in
        /// the paint handler when it sees UndoChangesSingle.
        /// </summary>
        protected void btnUndo_OnButtonClicked(object sender, EventArgs e)
        {
            intMode = PaintSurfaceMode.UndoChangesSingle;
            objCanvasView.InvalidateSurface();
        }



        /// <summary>
        /// Same redraw-driven path as single undo, using the UndoChangesAll mode.
        /// </summary>
        protected void btnUndoAll_OnButtonClicked(object sender, EventArgs e)
        {
            intMode = PaintSurfaceMode.UndoChangesAll;
            objCanvasView.InvalidateSurface();
        }



        /// <summary>
        /// Saving is requested only after a bitmap has loaded. Before that, the click is ignored,
        /// and neither the mode nor the canvas is touched.
        /// </summary>
        protected void btnSave_OnButtonClicked(object sender, EventArgs e)
        {
            if (bBitmapLoaded)
            {
                intMode = PaintSurfaceMode.SaveChanges;
                objCanvasView.InvalidateSurface();
            }
        }

#endregion " Toolbar Button Events "
    }
}
