/*
 * Renders the photo-editing canvas for the attachment page as a mode-driven state machine. Each
 * paint pass reads intMode and bSaveCanvas, performs the one operation that mode names, and then
 * usually sets intMode back to Normal. The photo is decoded and drawn only on the first pass;
 * later passes draw over whatever the surface already holds, whether brush paths, legend, footnote
 * and data panels, keystone and crop warps, or colour-matrix filters. Undo works through
 * lstCanvasImage, a stack of surface snapshots that is pushed before a change and then popped one
 * at a time or rolled back to its first entry. Keystone, crop and colour adjustments each cache
 * one snapshot as their source, so repeated slider moves re-render from the same image instead of
 * compounding, and Save crops the surface to the photo's drawn size and writes it back as JPEG to
 * the attachment's own file.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reflection;
using System.Diagnostics;

using System.Linq;

using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;

using SkiaSharp;
using SkiaSharp.Views.Forms;
using System.Collections.Concurrent;

namespace DralaVio.Pages
{
    #region Class: ViewAttachmentPage

    public partial class ViewAttachmentPage : ContentPage
    {
        #region Event Handlers

        /// <summary>
        /// The colour matrices are written with their offsets on a 0-255 scale; SkiaSharp 2.x reads
        /// them on 0-1.
        /// </summary>
        static SKColorFilter CreateColorMatrix(float[] floatFilter)
        {
            // Steps through indices 4, 9, 14 and 19, the fifth (translation) column of each row of
            // the 4x5 matrix, and divides those entries in place, so the caller's array is
            // changed. A Negative offset of 255 becomes 1, and a Contrast offset of -63.75 becomes
            // -0.25. The multipliers in the other four columns are left exactly as written.
            for (int intIndex = 4; intIndex < floatFilter.Length; intIndex += 5)
            {
                floatFilter[intIndex] /= 255f;
            }
            // The adjusted 20-element array becomes the SkiaSharp colour filter that the preset
            // and slider branches attach to a new SKPaint before drawing the cached image.
            return SKColorFilter.CreateColorMatrix(floatFilter);
        }

        #region Event Handler: OnCanvasView_PaintSurface
        /// <summary>
        /// Runs once per paint of objCanvasView and dispatches on intMode. Each non-Normal branch
        /// ends by resetting intMode, to Normal or, after showing the before image, to
        /// ShowImageAfterChanges, so such a mode acts on one pass. Any exception is caught at the
        /// end and reported. Because the reset is the last step of most branches, a failure partway
        /// through leaves intMode as it was, and the next pass runs the same branch again.
        /// </summary>
        protected void OnCanvasView_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            try
            {
                // The canvas belongs to the surface being painted. Every branch below draws onto
                // it, and every Snapshot call captures what it currently holds, including earlier
                // passes' drawing.
                SKCanvas canvas = e.Surface.Canvas;

                // The photo is drawn only on the first pass. The flag is set before decoding, so a
                // failed decode ends in the catch block and is not retried on later passes.
                if (!bBitmapLoaded)
                {
                    bBitmapLoaded = true;

                    // Forces a full collection before the bitmap is decoded and again after it has
                    // been drawn.
                    GC.Collect();

                    canvas.Clear();

                    // The bitmap is decoded straight from the attachment's file path, the same
                    // path that the SaveChanges branch later overwrites with the edited JPEG.
                    SKBitmap objBitmap = SKBitmap.Decode(objData.FileName);

                    // These full decoded dimensions are later compared with CanvasSize to find the
                    // region that actually shows the photo. That region is used for overlay
                    // placement, keystone, crop and save.
                    intBitmapWidth = objBitmap.Width;
                    intBitmapHeight = objBitmap.Height;

                    // Drawn at the origin with no scaling, so a bitmap larger than the canvas is
                    // clipped at the right and bottom edges. This is why later code clamps the
                    // bitmap size to the canvas size.
                    canvas.DrawBitmap(objBitmap, 0, 0);

                    GC.Collect();
                }

                // Normal mode is the resting state. It draws every brush path over the current
                // surface and refreshes the undo buttons.
                if (this.intMode == PaintSurfaceMode.Normal)
                {
                    // When bSaveCanvas is set, the surface is snapshotted before anything is drawn
                    // on this pass. The pushed image is therefore the state to restore on undo,
                    // and the flag is cleared so only one snapshot is taken per request.
                    if (bSaveCanvas)
                    {
                        bSaveCanvas = false;

                        SKImage objImage = e.Surface.Snapshot();
                        this.lstCanvasImage.Add(objImage);
                    }

                    // Every stored path is drawn again on each Normal pass. The collection is only
                    // emptied by the two undo branches, so paths accumulate until an undo.
                    foreach (SKPath objPath in this.lstPaths.Values)
                    {
                        // Both checks read the same global style string. With "Stroke and Fill"
                        // the outline is drawn first and the fill is painted over it with
                        // objPaintFill; any other value draws nothing.
                        if (General.PhotoBrushStyle == "Stroke" || General.PhotoBrushStyle == "Stroke and Fill")
                        {
                            canvas.DrawPath(objPath, objPaintStroke);
                        }

                        if (General.PhotoBrushStyle == "Fill" || General.PhotoBrushStyle == "Stroke and Fill")
                        {
                            canvas.DrawPath(objPath, objPaintFill);
                        }
                    }

                    // The caption shows how many snapshots are stacked. Undo needs at least one
                    // and Undo All needs at least two; for example, with 1 snapshot Undo is
                    // enabled and Undo All is disabled.
                    btnUndo.Text = "Undo (" + this.lstCanvasImage.Count.ToString() + ")";

                    btnUndo.IsEnabled = this.lstCanvasImage.Count > 0;
                    btnUndoAll.IsEnabled = this.lstCanvasImage.Count > 1;
                }
                else if (this.intMode == PaintSurfaceMode.DrawLegend)
                {
                    // DrawLegend composes the legend, footnote and data panels, whichever are
                    // switched on, onto the surface in that order in a single pass.
                    SKRect objRect;
                    String strColor;

                    float fltSideX1;
                    float fltSideY1;
                    float fltSideX2;
                    float fltSideY2;

                    int intIteration;
                    int intLineWidth;
                    int intLineMaxWidth = 0;

                    // The drawn photo region takes the canvas size on any axis where the bitmap is
                    // larger, otherwise the bitmap size. A 4000x3000 photo on a 1080x1920 canvas
                    // gives 1080 by 1920, while an 800x600 photo gives 800 by 600. Right- and
                    // bottom-anchored panels use these values so they sit on the photo's edge.
                    int intBitmapWidth_Canvas = General.IIf(this.intBitmapWidth > this.objCanvasView.CanvasSize.Width, (int)this.objCanvasView.CanvasSize.Width, this.intBitmapWidth);
                    int intBitmapHeight_Canvas = General.IIf(this.intBitmapHeight > this.objCanvasView.CanvasSize.Height, (int)this.objCanvasView.CanvasSize.Height, this.intBitmapHeight);

                    // If any panel will be drawn, a snapshot is pushed first, so one undo removes
                    // every panel added on this pass.
                    if (this.swShowLegend.IsToggled || this.swShowFootnote.IsToggled || this.swShowData.IsToggled)
                    {
                        this.bSaveCanvas = true;
                    }

                    if (this.bSaveCanvas)
                    {
                        this.bSaveCanvas = false;

                        SKImage objImage = e.Surface.Snapshot();
                        this.lstCanvasImage.Add(objImage);
                    }

                    // The legend panel sits along the top edge, at the left or the right. Its
                    // height is reserved for all 14 entries even when some are blank.
                    if (this.swShowLegend.IsToggled)
                    {
                        String strDescription;
                        String strTitle;

                        // Baselines start at 40 and step down by dblFontSize_Normal for each drawn
                        // line.
                        float fltTextY = 40;
                        float fltBoxX;
                        float fltTextX;

                        intLineMaxWidth = 0;
                        fltSideY2 = fltTextY;
                        // This first pass over the 14 descriptions only measures. It finds the
                        // widest description and adds one font height per entry, so the panel
                        // height is 40 + 14 font heights + 20 however many rows are drawn. With a
                        // font height of 30 that is 40 + 420 + 20 = 480.
                        for (intIteration = 1; intIteration <= 14; intIteration++)
                        {
                            if (intIteration == 1) { strDescription = this.entLegendDescription1.Text; }
                            else if (intIteration == 2) { strDescription = this.entLegendDescription2.Text; }
                            else if (intIteration == 3) { strDescription = this.entLegendDescription3.Text; }
                            else if (intIteration == 4) { strDescription = this.entLegendDescription4.Text; }
                            else if (intIteration == 5) { strDescription = this.entLegendDescription5.Text; }
                            else if (intIteration == 6) { strDescription = this.entLegendDescription6.Text; }
                            else if (intIteration == 7) { strDescription = this.entLegendDescription7.Text; }
                            else if (intIteration == 8) { strDescription = this.entLegendDescription8.Text; }
                            else if (intIteration == 9) { strDescription = this.entLegendDescription9.Text; }
                            else if (intIteration == 10) { strDescription = this.entLegendDescription10.Text; }
                            else if (intIteration == 11) { strDescription = this.entLegendDescription11.Text; }
                            else if (intIteration == 12) { strDescription = this.entLegendDescription12.Text; }
                            else if (intIteration == 13) { strDescription = this.entLegendDescription13.Text; }
                            else { strDescription = this.entLegendDescription14.Text; }

                            // MeasureText gives the advance width in pixels for the legend text
                            // paint, truncated to int here and kept as a running maximum.
                            intLineWidth = (int)this.objPaintLegendTextColor.MeasureText(strDescription);
                            intLineMaxWidth = Math.Max(intLineMaxWidth, intLineWidth);

                            fltSideY2 += dblFontSize_Normal;
                        }

                        // Adds 20 pixels of bottom padding below the last reserved line.
                        fltSideY2 += 20;

                        // The alignment is read from the button's caption. Only the exact text
                        // "Top-Right" right-aligns; every other caption puts the panel at the top
                        // left.
                        if (btnLegendAlignment.Text == "Top-Right")
                        {
                            // Right alignment works back from the photo's right edge. With a
                            // 1000-pixel region and a widest line of 200, text starts at 780, the
                            // 40-pixel swatch at 730 (a 10-pixel gap), and the panel at 710,
                            // running to 1000.
                            fltTextX = intBitmapWidth_Canvas - intLineMaxWidth - 20;
                            fltBoxX = fltTextX - 40 - 10;

                            fltSideX1 = fltBoxX - 20;
                            fltSideX2 = intBitmapWidth_Canvas;
                        }
                        else
                        {
                            // Left alignment puts the swatch at 20 and the text at 70. The panel
                            // runs from 0 to 70 + widest line + 20, so 290 for a 200-pixel line.
                            fltBoxX = 20;
                            fltTextX = fltBoxX + 40 + 10;

                            fltSideX1 = 0;
                            fltSideX2 = fltTextX + intLineMaxWidth + 20;
                        }

                        // A background caption equal to strColor_None skips both the background
                        // and its border; the text is still drawn.
                        strColor = this.btnLegendBackgroundColor.Text;
                        if (strColor != strColor_None)
                        {
                            fltSideY1 = 0;

                            // ChangeLegendColor is called with a colour type and a caption before
                            // each draw, and the matching paint is used next. The border takes its
                            // colour from the text colour button, not from the background.
                            ChangeLegendColor(LegendColorType.LegendBackgroundColor, strColor);
                            objRect = new SKRect(fltSideX1, fltSideY1, fltSideX2, fltSideY2);
                            canvas.DrawRect(objRect, this.objPaintLegendBackgroundColor);

                            ChangeLegendColor(LegendColorType.LegendBorderColor, this.btnLegendTextColor.Text);
                            // The border rectangle is inset 3 pixels on every side within the
                            // background rectangle.
                            objRect = new SKRect(fltSideX1 + 3, fltSideY1 + 3, fltSideX2 - 3, fltSideY2 - 3);
                            canvas.DrawRect(objRect, this.objPaintLegendBorderColor);
                        }

                        // An empty or null title draws nothing and does not move the first entry's
                        // baseline. A title is drawn bold at the swatch column and pushes the
                        // entries down one line.
                        strTitle = this.entLegendTitle.Text;
                        if (!String.IsNullOrEmpty(strTitle))
                        {
                            ChangeLegendColor(LegendColorType.LegendTextColor, this.btnLegendTextColor.Text);

                            // FakeBoldText is set on the shared text paint every time, because the
                            // title and the entries use the same paint with different weights.
                            this.objPaintLegendTextColor.FakeBoldText = true;
                            canvas.DrawText(strTitle, fltBoxX, fltTextY, this.objPaintLegendTextColor);
                            fltTextY += dblFontSize_Normal;
                        }

                        // This second pass draws only entries whose colour was recorded and whose
                        // description is not empty, so skipped entries close up rather than
                        // leaving gaps.
                        for (intIteration = 1; intIteration <= 14; intIteration++)
                        {
                            if (intIteration == 1) { strColor = this.btnLegendColor1.Text; strDescription = this.entLegendDescription1.Text; }
                            else if (intIteration == 2) { strColor = this.btnLegendColor2.Text; strDescription = this.entLegendDescription2.Text; }
                            else if (intIteration == 3) { strColor = this.btnLegendColor3.Text; strDescription = this.entLegendDescription3.Text; }
                            else if (intIteration == 4) { strColor = this.btnLegendColor4.Text; strDescription = this.entLegendDescription4.Text; }
                            else if (intIteration == 5) { strColor = this.btnLegendColor5.Text; strDescription = this.entLegendDescription5.Text; }
                            else if (intIteration == 6) { strColor = this.btnLegendColor6.Text; strDescription = this.entLegendDescription6.Text; }
                            else if (intIteration == 7) { strColor = this.btnLegendColor7.Text; strDescription = this.entLegendDescription7.Text; }
                            else if (intIteration == 8) { strColor = this.btnLegendColor8.Text; strDescription = this.entLegendDescription8.Text; }
                            else if (intIteration == 9) { strColor = this.btnLegendColor9.Text; strDescription = this.entLegendDescription9.Text; }
                            else if (intIteration == 10) { strColor = this.btnLegendColor10.Text; strDescription = this.entLegendDescription10.Text; }
                            else if (intIteration == 11) { strColor = this.btnLegendColor11.Text; strDescription = this.entLegendDescription11.Text; }
                            else if (intIteration == 12) { strColor = this.btnLegendColor12.Text; strDescription = this.entLegendDescription12.Text; }
                            else if (intIteration == 13) { strColor = this.btnLegendColor13.Text; strDescription = this.entLegendDescription13.Text; }
                            else { strColor = this.btnLegendColor14.Text; strDescription = this.entLegendDescription14.Text; }

                            // The literal caption "(NOT RECORDED)" marks an unused colour slot;
                            // such an entry is skipped even if it has a description.
                            if (strColor != "(NOT RECORDED)" && !String.IsNullOrEmpty(strDescription))
                            {
                                ChangeLegendColor(LegendColorType.LegendBoxColor, strColor);
                                // The swatch is 40 wide and 20 high, with its bottom edge on the
                                // text baseline. For example, baseline 70 gives a box from y 50 to
                                // 70, starting at fltBoxX.
                                objRect = new SKRect(fltBoxX, fltTextY - 20, fltBoxX + 40, fltTextY);
                                canvas.DrawRect(objRect, this.objPaintLegendBoxColor);

                                ChangeLegendColor(LegendColorType.LegendTextColor, this.btnLegendTextColor.Text);

                                this.objPaintLegendTextColor.FakeBoldText = false;
                                canvas.DrawText(strDescription, fltTextX, fltTextY, this.objPaintLegendTextColor);
                                fltTextY += dblFontSize_Normal;
                            }
                        }
                    }

                    // The footnote panel is anchored to the bottom left of the drawn photo region
                    // and is laid out upward from the bottom edge.
                    if (this.swShowFootnote.IsToggled)
                    {
                        EntryEx objEntry;
                        String strFootnote;

                        float fltTextX = 20;
                        // Starts 20 pixels above the bottom of the drawn region, so an 800-high
                        // photo on a taller canvas gives 780.
                        float fltTextY = General.IIf(this.intBitmapHeight > this.objCanvasView.CanvasSize.Height, this.objCanvasView.CanvasSize.Height, this.intBitmapHeight) - 20;

                        intLineMaxWidth = 0;

                        // The title only contributes to the width; it does not move the starting
                        // baseline.
                        strFootnote = this.entFootnoteTitle.Text;
                        if (!String.IsNullOrEmpty(strFootnote))
                        {
                            intLineWidth = (int)this.objPaintFootnoteTextColor.MeasureText(strFootnote);
                            intLineMaxWidth = Math.Max(intLineMaxWidth, intLineWidth);
                        }

                        for (intIteration = 1; intIteration <= 5; intIteration++)
                        {
                            if (intIteration == 1) { objEntry = this.entFootnote1; }
                            else if (intIteration == 2) { objEntry = this.entFootnote2; }
                            else if (intIteration == 3) { objEntry = this.entFootnote3; }
                            else if (intIteration == 4) { objEntry = this.entFootnote4; }
                            else { objEntry = this.entFootnote5; }

                            // Because the "(n)" prefix is always present, each of the five slots
                            // moves the starting baseline up one font height, whether or not its
                            // entry is filled. With a height of 800 and a font height of 30, the
                            // start moves from 780 to 630.
                            strFootnote = "(" + intIteration.ToString() + ")" + objEntry.Text;

                            if (!String.IsNullOrEmpty(strFootnote))
                            {
                                intLineWidth = (int)this.objPaintFootnoteTextColor.MeasureText(strFootnote);
                                intLineMaxWidth = Math.Max(intLineMaxWidth, intLineWidth);

                                fltTextY -= dblFontSize_Normal;
                            }
                        }

                        // With those numbers the background spans from y 590 (40 above the start
                        // baseline) to the bottom of the drawn region, and from x 0 to the widest
                        // line plus 40.
                        strColor = this.btnFootnoteBackgroundColor.Text;
                        if (strColor != strColor_None)
                        {
                            fltSideX1 = 0;
                            fltSideY1 = fltTextY - 10 - 20 - 10;

                            fltSideX2 = 20 + intLineMaxWidth + 20;
                            fltSideY2 = intBitmapHeight_Canvas;

                            ChangeLegendColor(LegendColorType.FootnoteBackgroundColor, strColor);
                            objRect = new SKRect(fltSideX1, fltSideY1, fltSideX2, fltSideY2);
                            canvas.DrawRect(objRect, this.objPaintFootnoteBackgroundColor);

                            ChangeLegendColor(LegendColorType.FootnoteBorderColor, this.btnFootnoteTextColor.Text);
                            objRect = new SKRect(fltSideX1 + 3, fltSideY1 + 3, fltSideX2 - 3, fltSideY2 - 3);
                            canvas.DrawRect(objRect, this.objPaintFootnoteBorderColor);
                        }

                        // The title, if any, is drawn bold at the start baseline, and the
                        // footnotes follow below it.
                        strFootnote = this.entFootnoteTitle.Text;
                        if (!String.IsNullOrEmpty(strFootnote))
                        {
                            ChangeLegendColor(LegendColorType.FootnoteTextColor, this.btnFootnoteTextColor.Text);

                            this.objPaintFootnoteTextColor.FakeBoldText = true;
                            canvas.DrawText(strFootnote, fltTextX, fltTextY, this.objPaintFootnoteTextColor);
                            fltTextY += dblFontSize_Normal;
                        }

                        for (intIteration = 1; intIteration <= 5; intIteration++)
                        {
                            if (intIteration == 1) { objEntry = this.entFootnote1; }
                            else if (intIteration == 2) { objEntry = this.entFootnote2; }
                            else if (intIteration == 3) { objEntry = this.entFootnote3; }
                            else if (intIteration == 4) { objEntry = this.entFootnote4; }
                            else { objEntry = this.entFootnote5; }

                            // Each footnote is drawn with "(n) " and its slot number, so the
                            // numbering keeps the slot even when an earlier slot is empty. Empty
                            // slots are skipped and the drawn lines close up.
                            strFootnote = objEntry.Text;

                            if (!String.IsNullOrEmpty(strFootnote))
                            {
                                ChangeLegendColor(LegendColorType.FootnoteTextColor, this.btnFootnoteTextColor.Text);

                                this.objPaintFootnoteTextColor.FakeBoldText = false;
                                canvas.DrawText("(" + intIteration.ToString() + ") " + strFootnote, fltTextX, fltTextY, this.objPaintFootnoteTextColor);
                                fltTextY += dblFontSize_Normal;
                            }
                        }
                    }

                    // The data panel sits at the top right of the drawn region. It lists whichever
                    // of date and time, UPRN, survey type and description are switched on.
                    if (this.swShowData.IsToggled)
                    {
                        float fltTextY = 40;

                        // Date and time come from the clock at the moment of drawing, not from the
                        // photo, in day/month/year and 24-hour formats.
                        String strData_DateTime = "Date :   " + DateTime.Now.ToString("dd/MM/yyyy");
                        String strData_Time = "Time :  " + DateTime.Now.ToString("HH:mm:ss");
                        // objModule.Property and objData must be set before this pass; a null here
                        // ends in the catch block before anything in this panel is drawn.
                        String strData_UPRN = "UPRN : " + objModule.Property.UPRN;
                        String strData_ModuleName = "Type :   ";
                        String strData_Description = "Desc :  " + this.objData.Description;

                        intLineMaxWidth = 0;
                        fltSideY2 = fltTextY;

                        // The survey-type label follows the globally selected module type. Any
                        // type not listed leaves only the "Type :" prefix.
                        if (DralaVio.Common.UserInterface.SelectedModuleType == DralaVio.Common.UserInterface.ModuleType.EnergyAssessment)
                        {
                            strData_ModuleName += "Energy Assessment - RdSAP 2012 (9.94)";
                        }
                        else if (DralaVio.Common.UserInterface.SelectedModuleType == DralaVio.Common.UserInterface.ModuleType.MPS)
                        {
                            strData_ModuleName += "Housing Survey";
                        }
                        else if (DralaVio.Common.UserInterface.SelectedModuleType == DralaVio.Common.UserInterface.ModuleType.PropertyAttributes)
                        {
                            strData_ModuleName += "Attribute Survey";
                        }
                        else if (DralaVio.Common.UserInterface.SelectedModuleType == DralaVio.Common.UserInterface.ModuleType.ARA)
                        {
                            strData_ModuleName += "Asbestos Risk Assessment";
                        }
                        else if (DralaVio.Common.UserInterface.SelectedModuleType == DralaVio.Common.UserInterface.ModuleType.Photos)
                        {
                            strData_ModuleName += "Photographic Record";
                        }

                        // Each enabled line is measured and one font height is reserved for it,
                        // building the panel height from a starting baseline of 40.
                        if (swShowData_DateTime.IsToggled)
                        {
                            intLineWidth = (int)this.objPaintDataTextColor.MeasureText(strData_DateTime);
                            intLineMaxWidth = Math.Max(intLineMaxWidth, intLineWidth);

                            fltSideY2 += dblFontSize_Normal;
                        }

                        if (swShowData_UPRN.IsToggled)
                        {
                            intLineWidth = (int)this.objPaintDataTextColor.MeasureText(strData_UPRN);
                            intLineMaxWidth = Math.Max(intLineMaxWidth, intLineWidth);

                            fltSideY2 += dblFontSize_Normal;
                        }

                        if (swShowData_ModuleName.IsToggled)
                        {
                            intLineWidth = (int)this.objPaintDataTextColor.MeasureText(strData_ModuleName);
                            intLineMaxWidth = Math.Max(intLineMaxWidth, intLineWidth);

                            fltSideY2 += dblFontSize_Normal;
                        }

                        if (swShowData_Description.IsToggled)
                        {
                            intLineWidth = (int)this.objPaintDataTextColor.MeasureText(strData_Description);
                            intLineMaxWidth = Math.Max(intLineMaxWidth, intLineWidth);

                            fltSideY2 += dblFontSize_Normal;
                        }

                        // Text is placed so the widest line ends 20 pixels from the right edge. A
                        // 1000-pixel region and a 300-pixel widest line put text at x 680 and the
                        // background from 660 to 1000.
                        float fltTextX = intBitmapWidth_Canvas - intLineMaxWidth - 20;

                        // As with the other panels, strColor_None draws no background or border.
                        // The 20 pixels of bottom padding are added only inside this block.
                        strColor = this.btnDataBackgroundColor.Text;
                        if (strColor != strColor_None)
                        {
                            fltSideX1 = fltTextX - 20;
                            fltSideY1 = 0;

                            fltSideX2 = intBitmapWidth_Canvas;
                            fltSideY2 = fltSideY2 + 20;

                            ChangeLegendColor(LegendColorType.StandardDataBackgroundColor, strColor);
                            objRect = new SKRect(fltSideX1, fltSideY1, fltSideX2, fltSideY2);
                            canvas.DrawRect(objRect, this.objPaintDataBackgroundColor);

                            ChangeLegendColor(LegendColorType.StandardDataBorderColor, this.btnDataTextColor.Text);
                            objRect = new SKRect(fltSideX1 + 3, fltSideY1 + 3, fltSideX2 - 3, fltSideY2 - 3);
                            canvas.DrawRect(objRect, this.objPaintDataBorderColor);
                        }

                        // The text colour is applied once for all data lines, which are drawn
                        // plain rather than bold.
                        ChangeLegendColor(LegendColorType.StandardDataTextColor, this.btnDataTextColor.Text);

                        this.objPaintDataTextColor.FakeBoldText = false;

                        // The date switch draws two lines, date then time, and each advances the
                        // baseline by one font height.
                        if (swShowData_DateTime.IsToggled)
                        {
                            canvas.DrawText(strData_DateTime, fltTextX, fltTextY, this.objPaintDataTextColor);
                            fltTextY += dblFontSize_Normal;

                            canvas.DrawText(strData_Time, fltTextX, fltTextY, this.objPaintDataTextColor);
                            fltTextY += dblFontSize_Normal;
                        }

                        if (swShowData_UPRN.IsToggled)
                        {
                            canvas.DrawText(strData_UPRN, fltTextX, fltTextY, this.objPaintDataTextColor);
                            fltTextY += dblFontSize_Normal;
                        }

                        if (swShowData_ModuleName.IsToggled)
                        {
                            canvas.DrawText(strData_ModuleName, fltTextX, fltTextY, this.objPaintDataTextColor);
                            fltTextY += dblFontSize_Normal;
                        }

                        if (swShowData_Description.IsToggled)
                        {
                            canvas.DrawText(strData_Description, fltTextX, fltTextY, this.objPaintDataTextColor);
                            fltTextY += dblFontSize_Normal;
                        }
                    }

                    // The undo captions are refreshed after the panel snapshot. intMode returns to
                    // Normal, so the panels stay on the surface as drawn and are not composed
                    // again.
                    btnUndo.Text = "Undo (" + this.lstCanvasImage.Count.ToString() + ")";

                    btnUndo.IsEnabled = this.lstCanvasImage.Count > 0;
                    btnUndoAll.IsEnabled = this.lstCanvasImage.Count > 1;

                    intMode = PaintSurfaceMode.Normal;
                }
                else if (this.intMode == PaintSurfaceMode.UndoChangesSingle)
                {
                    // Undo discards all stored brush paths, so the next Normal pass does not draw
                    // them back over the restored image.
                    this.lstPaths.Clear();

                    // Pops the most recent snapshot. With three stacked, the third is drawn and
                    // removed, leaving two, and the caption becomes "Undo (2)". An empty stack
                    // leaves the surface untouched.
                    int intCanvasImage = lstCanvasImage.Count;

                    if (intCanvasImage > 0)
                    {
                        GC.Collect();

                        // Clearing first removes anything outside the snapshot's area before the
                        // restored image is drawn at the origin.
                        canvas.Clear();

                        SKImage objImage = lstCanvasImage[intCanvasImage - 1];
                        canvas.DrawImage(objImage, 0, 0);

                        this.lstCanvasImage.Remove(objImage);

                        GC.Collect();
                    }

                    btnUndo.Text = "Undo (" + this.lstCanvasImage.Count.ToString() + ")";

                    btnUndo.IsEnabled = this.lstCanvasImage.Count > 0;
                    btnUndoAll.IsEnabled = this.lstCanvasImage.Count > 1;

                    intMode = PaintSurfaceMode.Normal;
                }
                else if (this.intMode == PaintSurfaceMode.UndoChangesAll)
                {
                    // Undo All draws the oldest snapshot, the state before the first recorded
                    // change, and then empties the whole stack.
                    this.lstPaths.Clear();

                    if (this.lstCanvasImage.Count > 0)
                    {
                        GC.Collect();

                        canvas.Clear();

                        SKImage objImage = this.lstCanvasImage[0];
                        canvas.DrawImage(objImage, 0, 0);

                        this.lstCanvasImage.Clear();

                        GC.Collect();
                    }

                    // The count is known to be zero here, so the caption and both buttons are set
                    // directly.
                    btnUndo.Text = "Undo (0)";

                    btnUndo.IsEnabled = false;
                    btnUndoAll.IsEnabled = false;

                    intMode = PaintSurfaceMode.Normal;
                }
                else if (this.intMode == PaintSurfaceMode.SaveChanges)
                {
                    // Save captures the surface as it stands and keeps only the rectangle from the
                    // origin to the drawn photo size. It encodes that rectangle as JPEG at quality
                    // 100.
                    GC.Collect();

                    SKImage objImage = e.Surface.Snapshot();
                    // Clamping to the canvas means a photo larger than the canvas is saved at the
                    // canvas size; a 4000-wide photo on a 1080-wide canvas is written 1080 wide.
                    int intWidth = General.IIf(this.intBitmapWidth > this.objCanvasView.CanvasSize.Width, (int)this.objCanvasView.CanvasSize.Width, this.intBitmapWidth);
                    int intHeight = General.IIf(this.intBitmapHeight > this.objCanvasView.CanvasSize.Height, (int)this.objCanvasView.CanvasSize.Height, this.intBitmapHeight);

                    SKRectI objRect = new SKRectI(0, 0, intWidth, intHeight);
                    byte[] byteData = objImage.Subset(objRect).Encode(SKEncodedImageFormat.Jpeg, 100).ToArray();

                    // The JPEG bytes replace the attachment file that the first pass decoded from.
                    // No snapshot is pushed, so the undo stack keeps its earlier entries.
                    UserInterface.FileWrite(objData.FileName, byteData);

                    GC.Collect();

                    // intMode is reset only after the write, so a throwing write leaves
                    // SaveChanges set and the next pass tries again.
                    this.intMode = PaintSurfaceMode.Normal;

                    UserInterface.NotifyLongSmall("The Changes to the Photograph have been Successfully Saved.", "#008000", "#FFFFFF", true, true);
                }
                else if (intMode == PaintSurfaceMode.Corrections_Start)
                {
                    // Starting keystone or crop resets both sliders and their labels and drops the
                    // cached source images, so the next slider move snapshots the surface afresh.
                    this.slKeystone.Value = 0;
                    this.slCrop.Value = 0;

                    this.lblKeystonePercent.Text = "0%";
                    this.lblCropPercent.Text = "0%";

                    this.objImageKeystone = null;
                    this.objImageCrop = null;

                    // A pending bSaveCanvas pushes the current surface first, so the whole
                    // correction session can be undone as one step.
                    if (this.bSaveCanvas)
                    {
                        this.bSaveCanvas = false;

                        SKImage objImage = e.Surface.Snapshot();
                        this.lstCanvasImage.Add(objImage);
                    }

                    btnUndo.Text = "Undo (" + this.lstCanvasImage.Count.ToString() + ")";

                    btnUndo.IsEnabled = this.lstCanvasImage.Count > 0;
                    btnUndoAll.IsEnabled = this.lstCanvasImage.Count > 1;

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Corrections_Finish)
                {
                    // Finishing corrections, like the touch-up branches below, only forces a
                    // collection and returns to Normal; the warped or cropped result is already on
                    // the surface.
                    GC.Collect();

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Keystone_TouchDown)
                {
                    // Touch-down modes draw nothing; they only return intMode to Normal.
                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Keystone_TouchUp)
                {
                    GC.Collect();

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Crop_TouchDown)
                {
                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Crop_TouchUp)
                {
                    GC.Collect();

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Keystone_ValueChanged)
                {
                    // The first slider move caches the unwarped surface, and every later move
                    // warps that same cached image. A slider moved to 30 after 20 therefore shows
                    // a 30 warp, not 20 plus 30.
                    if (this.objImageKeystone == null)
                    {
                        GC.Collect();

                        this.objImageKeystone = e.Surface.Snapshot();
                    }

                    // Moving the keystone slider resets the crop slider and drops the crop cache,
                    // so a later crop snapshots the warped image.
                    this.slCrop.Value = 0;
                    this.objImageCrop = null;

                    // At a slider value of 0 this identity matrix is used unchanged, which redraws
                    // the cached image as it was.
                    SKMatrix objMatrix = SKMatrix.MakeIdentity();

                    // Only the corner is chosen from the btnKeystoneSides caption; the side stays
                    // Bottom in this method. An unmatched caption keeps BottomBoth.
                    KeystoneSide objKeystoneSide = KeystoneSide.Bottom;
                    KeystoneCorner objKeystoneCorner = KeystoneCorner.BottomBoth;

                    String strSide = btnKeystoneSides.Text;

                    if (slKeystone.Value > 0)
                    {
                        if (strSide == strSide_Left)
                        {
                            objKeystoneCorner = KeystoneCorner.BottomLeft;
                        }
                        else if (strSide == strSide_Right)
                        {
                            objKeystoneCorner = KeystoneCorner.BottomRight;
                        }
                        else if (strSide == strSide_LeftAndRight)
                        {
                            objKeystoneCorner = KeystoneCorner.BottomBoth;
                        }

                        // The slider value becomes the scale kept by the narrowed edge: 20 gives
                        // 0.8, so that edge ends at 80% of its width.
                        float flt = (float)(100 - slKeystone.Value) * 0.01f;

                        int intWidth = General.IIf(this.intBitmapWidth > this.objCanvasView.CanvasSize.Width, (int)this.objCanvasView.CanvasSize.Width, this.intBitmapWidth);
                        int intHeight = General.IIf(this.intBitmapHeight > this.objCanvasView.CanvasSize.Height, (int)this.objCanvasView.CanvasSize.Height, this.intBitmapHeight);

                        // For the Top side, scaling both axes by flt with Persp1 = (flt - 1) /
                        // height shrinks the top row to flt of its width while the bottom row maps
                        // back to full size; TransX picks which end the top is pinned to.
                        if (objKeystoneSide == KeystoneSide.Top)
                        {
                            objMatrix.ScaleX = flt;
                            objMatrix.ScaleY = flt;
                            objMatrix.Persp1 = (flt - 1f) / intHeight;

                            if (objKeystoneCorner == KeystoneCorner.TopRight)
                            {
                                objMatrix.SkewX = 0f;
                                objMatrix.TransX = 0f;
                            }
                            else if (objKeystoneCorner == KeystoneCorner.TopLeft)
                            {
                                objMatrix.SkewX = intWidth * objMatrix.Persp1;
                                objMatrix.TransX = intWidth * (1 - flt);
                            }
                            else if (objKeystoneCorner == KeystoneCorner.TopBoth)
                            {
                                objMatrix.SkewX = intWidth / 2 * objMatrix.Persp1;
                                objMatrix.TransX = intWidth * (1 - flt) / 2f;
                            }
                        }
                        else if (objKeystoneSide == KeystoneSide.Bottom)
                        {
                            // Worked for an 800x1000 region and flt 0.8: ScaleY 1.25 and Persp1
                            // 0.00025 give a divisor w = 1 + 0.00025y. The top row (w = 1) is
                            // unchanged, and the bottom row (w = 1.25) maps y 1000 back to 1000
                            // while x shrinks to 80%.
                            objMatrix.ScaleY = 1 / flt;
                            objMatrix.Persp1 = (1 - flt) / (intHeight * flt);

                            // SkewX shifts the narrowed bottom edge. With 0 it stays at the left
                            // (0 to 640); BottomLeft's 0.2 maps x 0 to 160 and x 800 to 800,
                            // pinning the right; BottomBoth's 0.1 gives 80 to 720, centred.
                            if (objKeystoneCorner == KeystoneCorner.BottomRight)
                            {
                                objMatrix.SkewX = 0f;
                            }
                            else if (objKeystoneCorner == KeystoneCorner.BottomLeft)
                            {
                                objMatrix.SkewX = intWidth * objMatrix.Persp1;
                            }
                            else if (objKeystoneCorner == KeystoneCorner.BottomBoth)
                            {
                                // intWidth / 2 halves the width with integer division before
                                // multiplying by Persp1.
                                objMatrix.SkewX = intWidth / 2 * objMatrix.Persp1;
                            }
                        }
                        else if (objKeystoneSide == KeystoneSide.Left)
                        {
                            // The Left and Right sides mirror Top and Bottom on the other axis,
                            // using Persp0 with SkewY and TransY. For example, Left with flt 0.8
                            // keeps the right column at full height and shrinks the left column to
                            // 80%.
                            objMatrix.ScaleX = flt;
                            objMatrix.ScaleY = flt;
                            objMatrix.Persp0 = (flt - 1f) / intWidth;

                            if (objKeystoneCorner == KeystoneCorner.BottomLeft)
                            {
                                objMatrix.SkewY = 0f;
                                objMatrix.TransY = 0f;
                            }
                            else if (objKeystoneCorner == KeystoneCorner.TopLeft)
                            {
                                objMatrix.SkewY = intHeight * objMatrix.Persp0;
                                objMatrix.TransY = intHeight * (1 - flt);
                            }
                            else if (objKeystoneCorner == KeystoneCorner.LeftBoth)
                            {
                                objMatrix.SkewY = intHeight / 2 * objMatrix.Persp0;
                                objMatrix.TransY = intHeight * (1 - flt) / 2f;
                            }
                        }
                        else if (objKeystoneSide == KeystoneSide.Right)
                        {
                            objMatrix.ScaleX = 1 / flt;
                            objMatrix.Persp0 = (1 - flt) / (intWidth * flt);

                            if (objKeystoneCorner == KeystoneCorner.BottomRight)
                            {
                                objMatrix.SkewY = 0f;
                            }
                            else if (objKeystoneCorner == KeystoneCorner.TopRight)
                            {
                                objMatrix.SkewY = intHeight * objMatrix.Persp0;
                            }
                            else if (objKeystoneCorner == KeystoneCorner.RightBoth)
                            {
                                objMatrix.SkewY = intHeight / 2 * objMatrix.Persp0;
                            }
                        }
                    }

                    // The cached source is redrawn from scratch each time, with the matrix set on
                    // the canvas so it transforms the image drawn at the origin.
                    canvas.Clear();

                    canvas.SetMatrix(objMatrix);
                    canvas.DrawImage(objImageKeystone, 0, 0);

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Crop_ValueChanged)
                {
                    // Crop caches its own source on the first move, so each move crops the same
                    // image and the slider position alone decides the result.
                    if (this.objImageCrop == null)
                    {
                        GC.Collect();

                        this.objImageCrop = e.Surface.Snapshot();
                    }

                    SKMatrix objMatrix = SKMatrix.MakeIdentity();

                    // An unmatched caption keeps LeftAndRight.
                    CropSide objCropSide = CropSide.LeftAndRight;

                    String strSide = btnCropSides.Text;

                    if (slCrop.Value > 0)
                    {
                        if (strSide == strSide_Left)
                        {
                            objCropSide = CropSide.Left;
                        }
                        else if (strSide == strSide_Right)
                        {
                            objCropSide = CropSide.Right;
                        }
                        else if (strSide == strSide_LeftAndRight)
                        {
                            objCropSide = CropSide.LeftAndRight;
                        }
                        else if (strSide == strSide_Top)
                        {
                            objCropSide = CropSide.Top;
                        }
                        else if (strSide == strSide_Bottom)
                        {
                            objCropSide = CropSide.Bottom;
                        }
                        else if (strSide == strSide_TopAndBottom)
                        {
                            objCropSide = CropSide.TopAndBottom;
                        }
                        else if (strSide == strSide_All)
                        {
                            objCropSide = CropSide.All;
                        }

                        // The slider sets how much is trimmed. With a width of 800 and a value of
                        // 20, flt is 0.8 and intValueX is (800 - 640) / 2 = 80.
                        float flt = (float)(100 - slCrop.Value) * 0.01f;

                        int intWidth = General.IIf(this.intBitmapWidth > this.objCanvasView.CanvasSize.Width, (int)this.objCanvasView.CanvasSize.Width, this.intBitmapWidth);
                        int intHeight = General.IIf(this.intBitmapHeight > this.objCanvasView.CanvasSize.Height, (int)this.objCanvasView.CanvasSize.Height, this.intBitmapHeight);

                        int intValueX = 0;
                        int intValueY = 0;
                        int intValueL = 0;
                        int intValueT = 0;
                        int intValueR = 0;
                        int intValueB = 0;

                        // A single side trims intValueX from that side only, so Left at 20 removes
                        // 80 of 800 (10%), while LeftAndRight removes 80 from each side (20% in
                        // total).
                        if (objCropSide == CropSide.Left || objCropSide == CropSide.Right || objCropSide == CropSide.LeftAndRight)
                        {
                            intValueX = (int)((intWidth - (intWidth * flt)) * 0.5f);

                            if (objCropSide == CropSide.Left)
                            {
                                intValueL = intValueX;
                                intValueR = 0;
                            }
                            else if (objCropSide == CropSide.Right)
                            {
                                intValueL = 0;
                                intValueR = intValueX;
                            }
                            else if (objCropSide == CropSide.LeftAndRight)
                            {
                                intValueL = intValueX;
                                intValueR = intValueX;
                            }
                        }
                        else if (objCropSide == CropSide.Top || objCropSide == CropSide.Bottom || objCropSide == CropSide.TopAndBottom)
                        {
                            intValueY = (int)((intHeight - (intHeight * flt)) * 0.5f);

                            if (objCropSide == CropSide.Top)
                            {
                                intValueT = intValueY;
                                intValueB = 0;
                            }
                            else if (objCropSide == CropSide.Bottom)
                            {
                                intValueT = 0;
                                intValueB = intValueY;
                            }
                            else if (objCropSide == CropSide.TopAndBottom)
                            {
                                intValueT = intValueY;
                                intValueB = intValueY;
                            }
                        }
                        else if (objCropSide == CropSide.All)
                        {
                            // All trims both axes by the same percentage: at 20, that is 80 from
                            // each side of an 800 width and 100 from each side of a 1000 height.
                            intValueX = (int)((intWidth - (intWidth * flt)) * 0.5f);

                            intValueL = intValueX;
                            intValueR = intValueX;

                            intValueY = (int)((intHeight - (intHeight * flt)) * 0.5f);

                            intValueT = intValueY;
                            intValueB = intValueY;
                        }

                        // The kept rectangle is in the cached image's pixel coordinates. Subset
                        // returns null when the rectangle cannot be taken, and then the surface is
                        // left as it was.
                        SKRectI objRect = new SKRectI(intValueL, intValueT, intWidth - intValueR, intHeight - intValueB);
                        SKImage objImage = objImageCrop.Subset(objRect);

                        if (objImage != null)
                        {
                            canvas.Clear();

                            // The kept part is drawn at the origin after clearing, so the cropped
                            // image moves to the top left and the trimmed strip is left blank.
                            canvas.SetMatrix(objMatrix);
                            canvas.DrawImage(objImage, 0, 0);
                        }
                    }
                    else
                    {
                        // At a value of 0 the whole cached image is redrawn unchanged.
                        canvas.Clear();

                        canvas.SetMatrix(objMatrix);
                        canvas.DrawImage(objImageCrop, 0, 0);
                    }

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Adjust_Start)
                {
                    // Starting adjustments zeroes the four sliders and their labels and drops the
                    // cached adjustment source. It then optionally pushes an undo snapshot and
                    // keeps a separate before image for comparison.
                    this.slBrightness.Value = 0;
                    this.slContrast.Value = 0;
                    this.slSaturation.Value = 0;
                    this.slTemperature.Value = 0;

                    this.lblBrightnessPercent.Text = "0%";
                    this.lblContrastPercent.Text = "0%";
                    this.lblSaturationPercent.Text = "0%";
                    this.lblTemperaturePercent.Text = "0%";

                    this.objImageAdjust = null;

                    if (this.bSaveCanvas)
                    {
                        this.bSaveCanvas = false;

                        SKImage objImage = e.Surface.Snapshot();
                        this.lstCanvasImage.Add(objImage);
                    }

                    // objImageBeforeChanges is the reference the before/after toggle shows; it is
                    // taken from the same surface after any undo snapshot.
                    this.objImageBeforeChanges = e.Surface.Snapshot();

                    btnUndo.Text = "Undo (" + this.lstCanvasImage.Count.ToString() + ")";

                    btnUndo.IsEnabled = this.lstCanvasImage.Count > 0;
                    btnUndoAll.IsEnabled = this.lstCanvasImage.Count > 1;

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Adjust_Finish)
                {
                    GC.Collect();

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.ShowImageBeforeChanges)
                {
                    // Keeps the current surface as objImageAfterChanges and shows the before
                    // image. It then arms ShowImageAfterChanges, so the next pass puts the edited
                    // image back.
                    GC.Collect();

                    this.objImageAfterChanges = e.Surface.Snapshot();

                    canvas.Clear();
                    canvas.DrawImage(objImageBeforeChanges, 0, 0);

                    GC.Collect();

                    // This branch does not return to Normal, because the comparison takes two
                    // passes.
                    intMode = PaintSurfaceMode.ShowImageAfterChanges;

                    DralaVio.Common.UserInterface.NotifyLongSmall("Photograph Before Changes.", "#9F000F", "#FFFFFF", true, true);
                }
                else if (intMode == PaintSurfaceMode.ShowImageAfterChanges)
                {
                    // This is the second half of the comparison: it redraws the saved after image
                    // and returns to Normal.
                    GC.Collect();

                    canvas.Clear();
                    canvas.DrawImage(objImageAfterChanges, 0, 0);

                    GC.Collect();

                    intMode = PaintSurfaceMode.Normal;

                    DralaVio.Common.UserInterface.NotifyLongSmall("Photograph After Changes.", "#9F000F", "#FFFFFF", true, true);
                }
                else if (intMode == PaintSurfaceMode.Brightness_TouchDown)
                {
                    // As with keystone and crop, the adjustment sliders' touch-down modes only
                    // return to Normal, and their touch-up modes also force a collection.
                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Brightness_TouchUp)
                {
                    GC.Collect();

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Contrast_TouchDown)
                {
                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Contrast_TouchUp)
                {
                    GC.Collect();

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Saturation_TouchDown)
                {
                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Saturation_TouchUp)
                {
                    GC.Collect();

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Temperature_TouchDown)
                {
                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (intMode == PaintSurfaceMode.Temperature_TouchUp)
                {
                    GC.Collect();

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (
                    intMode == PaintSurfaceMode.Preset_Color_Normal ||
                    intMode == PaintSurfaceMode.Preset_Color_Vivid ||
                    intMode == PaintSurfaceMode.Preset_Color_Muted ||
                    intMode == PaintSurfaceMode.Preset_Color_Warm ||
                    intMode == PaintSurfaceMode.Preset_Color_Cool ||
                    intMode == PaintSurfaceMode.Preset_Color_Pastel ||
                    intMode == PaintSurfaceMode.Preset_Color_Vintage ||
                    intMode == PaintSurfaceMode.Preset_Color_Brownie ||
                    intMode == PaintSurfaceMode.Preset_Color_Negative ||
                    intMode == PaintSurfaceMode.Preset_Color_Kodachrome ||
                    intMode == PaintSurfaceMode.Preset_Color_Technicolor ||
                    intMode == PaintSurfaceMode.Preset_Color_Polaroid ||
                    intMode == PaintSurfaceMode.Preset_Color_Predator ||
                    intMode == PaintSurfaceMode.Preset_Color_LSD ||
                    intMode == PaintSurfaceMode.Preset_Color_BGR ||
                    intMode == PaintSurfaceMode.Preset_Color_NightEffect ||
                    intMode == PaintSurfaceMode.Preset_Color_TEST
                    )
                {
                    //------------------------------------------------------------------//
                    //                            Preset Color                          //
                    //------------------------------------------------------------------//

                    float[] floatFilter = null;

                    // Every preset is drawn from this cached image, so choosing another preset
                    // replaces the previous one instead of stacking on it. In this method the
                    // cache is dropped only by Adjust_Start.
                    if (this.objImageAdjust == null)
                    {
                        GC.Collect();

                        this.objImageAdjust = e.Surface.Snapshot();
                    }

                    float flt;
                    float fltArrSpace;
                    float fltArrShift;
                    float fltArrOffset;
                    float fltR;
                    float fltG;
                    float fltB;
                    float fltOffset;
                    float fltMultiply;
                    float fltSaturation;

                    // Normal is the identity matrix, showing the cached image unchanged.
                    if (intMode == PaintSurfaceMode.Preset_Color_Normal)
                    {
                        //Normal
                        flt = 1f;

                        floatFilter = new float[]
                        {
                            flt, 0f, 0f, 0f, 0f,
                            0f, flt, 0f, 0f, 0f,
                            0f, 0f, flt, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Vivid)
                    {
                        //Vivid
                        fltArrSpace = 0.3333f;

                        // Vivid and Muted use a saturation matrix whose rows sum to 1, so greys
                        // are kept. 0.3333 gives a diagonal of 1.2222 and off-diagonals of
                        // -0.1111; -0.3333 gives 0.7778 and 0.1111.
                        fltArrShift = 1f + (fltArrSpace * 2f / 3f);

                        fltArrOffset = (fltArrShift - 1) * -0.5f;

                        floatFilter = new float[]
                        {
                            fltArrShift, fltArrOffset, fltArrOffset, 0f, 0f,
                            fltArrOffset, fltArrShift, fltArrOffset, 0f, 0f,
                            fltArrOffset, fltArrOffset, fltArrShift, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Muted)
                    {
                        //Muted
                        fltArrSpace = -0.3333f;

                        fltArrShift = 1f + (fltArrSpace * 2f / 3f);

                        fltArrOffset = (fltArrShift - 1) * -0.5f;

                        floatFilter = new float[]
                        {
                            fltArrShift, fltArrOffset, fltArrOffset, 0f, 0f,
                            fltArrOffset, fltArrShift, fltArrOffset, 0f, 0f,
                            fltArrOffset, fltArrOffset, fltArrShift, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Warm)
                    {
                        //Warm
                        fltR = 1.06f;
                        // Warm and Cool scale each channel separately with no offsets. Warm lifts
                        // red to 106% and lowers blue to 93%.
                        fltG = 1.01f;
                        fltB = 0.93f;

                        floatFilter = new float[]
                        {
                            fltR, 0f, 0f, 0f, 0f,
                            0f, fltG, 0f, 0f, 0f,
                            0f, 0f, fltB, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Cool)
                    {
                        //Cool
                        fltR = 0.99f;
                        fltG = 0.93f;
                        fltB = 1.08f;

                        floatFilter = new float[]
                        {
                            fltR, 0f, 0f, 0f, 0f,
                            0f, fltG, 0f, 0f, 0f,
                            0f, 0f, fltB, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Pastel)
                    {
                        //Pastel
                        fltOffset = 0.75f;
                        // Pastel mixes a quarter of the other two channels into each one, so each
                        // row sums to 1.25 and a mid grey of 0.5 becomes 0.625.
                        fltMultiply = 0.25f;

                        floatFilter = new float[]
                        {
                            fltOffset, fltMultiply, fltMultiply, 0f, 0f,
                            fltMultiply, fltOffset, fltMultiply, 0f, 0f,
                            fltMultiply, fltMultiply, fltOffset, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f,
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Vintage)
                    {
                        //Vintage
                        floatFilter = new float[]
                        {
                            0.6279346f, 0.32021835f, -0.039654084f, 0f, 9.651286f,
                            0.025783977f, 0.64411885f, 0.032591276f, 0f, 7.462829f,
                            0.046605557f, -0.0851233f, 0.5241648f, 0f, 5.1591907f,
                            0f, 0f, 0f, 1f, 0f,
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Brownie)
                    {
                        //Brownie
                        floatFilter = new float[]
                        {
                            0.5997023498159715f, 0.34553244062773927f, -0.2708298674538042f, 0, 47.43192855600873f,
                            -0.037703249837783157f, 0.8609577587992641f, 0.15059552388459913f, 0, -36.96841498319127f,
                            0.24113635128153335f, -0.07441037908422492f, 0.44972182064877153f, 0, -7.562075277591283f,
                            0, 0, 0, 1, 0
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Negative)
                    {
                        //Negative
                        fltOffset = 255f;
                        // Negative maps each channel c to 255 - c on the 0-255 scale.
                        // CreateColorMatrix turns the 255 into 1, giving 1 - c.
                        flt = -1;

                        floatFilter = new float[]
                        {
                            flt, 0f, 0f, 0f, fltOffset,
                            0f, flt, 0f, 0f, fltOffset,
                            0f, 0f, flt, 0f, fltOffset,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Kodachrome)
                    {
                        //Kodachrome
                        floatFilter = new float[]
                        {
                            1.1285583f, -0.39673823f, -0.03992559f, 0f, 63.729588f,
                            -0.1640434f, 1.0835252f, -0.054988053f, 0f, 24.732409f,
                            -0.1678601f, -0.56034166f, 1.6014851f, 0f, 35.62983f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Technicolor)
                    {
                        //Technicolor
                        floatFilter = new float[]
                        {
                            1.9125277891456083f, -0.8545344976951645f, -0.09155508482755585f, 0f, 11.793603434377337f,
                            -0.3087833385928097f, 1.7658908555458428f, -0.10601743074722245f, 0f, -70.35205161461398f,
                            -0.23110338f, -0.7501899197440212f, 1.847597816108189f, 0f, 30.950940869491138f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Polaroid)
                    {
                        //Polaroid
                        floatFilter = new float[]
                        {
                            1.438f, -0.062f, -0.062f, 0f, 0f,
                            -0.122f, 1.378f, -0.122f, 0f, 0f,
                            -0.016f, -0.016f, 1.483f, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_Predator)
                    {
                        //Predator
                        fltSaturation = 0.5f;

                        // Predator multiplies every entry of the three colour rows by 0.5, offsets
                        // included; the alpha row is left at identity.
                        floatFilter = new float[]
                        {
                            11.224131f * fltSaturation, -4.794487f * fltSaturation, -2.8746119f * fltSaturation, 0 * fltSaturation, 0.40342438f * fltSaturation,
                            -3.6330698f * fltSaturation, 9.193157f * fltSaturation, -2.9518108f * fltSaturation, 0 * fltSaturation, -1.316135f * fltSaturation,
                            -3.2184198f * fltSaturation, -4.237503f * fltSaturation, 7.476448f * fltSaturation, 0 * fltSaturation, 0.8044459f * fltSaturation,
                            0, 0, 0, 1, 0
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_LSD)
                    {
                        //"LSD"
                        floatFilter = new float[]
                        {
                            2f, -0.4f, 0.5f, 0f, 0f,
                            -0.5f, 2f, -0.4f, 0f, 0f,
                            -0.4f, -0.5f, 3f, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_BGR)
                    {
                        //BGR
                        floatFilter = new float[]
                        {
                            0f, 0f, 1f, 0f, 0f,
                            0f, 1f, 0f, 0f, 0f,
                            1f, 0f, 0f, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_NightEffect)
                    {
                        //Night Effect
                        fltSaturation = 0.5f;

                        // Night Effect builds signed mixes from 0.5. Red becomes minus red minus
                        // half green, green becomes half blue minus half red, and blue becomes
                        // half green plus blue; negative results clamp to 0.
                        floatFilter = new float[]
                        {
                            fltSaturation * -2, -fltSaturation, 0, 0, 0,
                            -fltSaturation, 0, fltSaturation, 0, 0,
                            0, fltSaturation, fltSaturation * 2, 0, 0,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Color_TEST)
                    {
                        floatFilter = new float[]
                        {
                            0.1f, 0.4f, 0f, 0f, 0f,
                            0.3f, 1f, 0.3f, 0f, 0f,
                            0f, 0.4f, 0.1f, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }

                    // Each mode in the outer condition has a branch above, so floatFilter is
                    // always set when this is reached.
                    SKColorFilter objFilter = CreateColorMatrix(floatFilter);

                    SKPaint objPaint = new SKPaint();
                    objPaint.ColorFilter = objFilter;

                    // The filtered cached image is drawn over the surface at the origin without
                    // clearing first.
                    canvas.DrawImage(objImageAdjust, 0, 0, objPaint);

                    this.intMode = PaintSurfaceMode.Normal;
                }
                else if (
                    intMode == PaintSurfaceMode.Preset_Monochrome_Normal ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_HighKey ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_LowKey ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_SepiaTone ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_PlatinumTone ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_SeleniumTone ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_RedTone ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_BlueTone ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_BW ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_RedFilter ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_OrangeFilter ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_YellowFilter ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_YellowGreenFilter ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_GreenFilter ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_BlueFilter ||
                    intMode == PaintSurfaceMode.Preset_Monochrome_TEST
                    )
                {
                    //------------------------------------------------------------------//
                    //                            Preset Monochrome                     //
                    //------------------------------------------------------------------//

                    float[] floatFilter = null;

                    // Monochrome presets share the cached objImageAdjust with the colour presets
                    // and sliders, so switching between any of them starts again from the same
                    // source.
                    if (this.objImageAdjust == null)
                    {
                        GC.Collect();

                        this.objImageAdjust = e.Surface.Snapshot();
                    }

                    float fltR;
                    float fltG;
                    float fltB;
                    float fltO;

                    if (intMode == PaintSurfaceMode.Preset_Monochrome_Normal)
                    {
                        //Black and White 1
                        fltR = 0.30f;
                        // The weights 0.30, 0.59 and 0.11 sum to 1 and are copied into all three
                        // rows, so every channel gets the same grey; pure red becomes a grey of
                        // 0.30.
                        fltG = 0.59f;
                        fltB = 0.11f;
                        fltO = 0f * 255f;

                        floatFilter = new float[]
                        {
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };

                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_HighKey)
                    {
                        //Black and White 1
                        fltR = 0.30f;
                        fltG = 0.59f;
                        fltB = 0.11f;
                        // High key and low key add or subtract 50 on the 0-255 scale, about 0.196
                        // after CreateColorMatrix.
                        fltO = 50f;

                        floatFilter = new float[]
                        {
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };

                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_LowKey)
                    {
                        //Black and White 1
                        fltR = 0.30f;
                        fltG = 0.59f;
                        fltB = 0.11f;
                        fltO = -50f;

                        floatFilter = new float[]
                        {
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_SepiaTone)
                    {
                        //Sepia Tone
                        floatFilter = new float[]
                        {
                            0.393f, 0.7689999f, 0.189f, 0f, 0f,
                            0.349f, 0.6859999f, 0.16799998f, 0f, 0f,
                            0.272f, 0.5339999f, 0.131f, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_PlatinumTone)
                    {
                        //Platinum Tone
                        floatFilter = new float[]
                        {
                            1f, 0f, 0f, 0f, 0f,
                            0.95f, 0f, 0f, 0f, 0.05f,
                            0.9f, 0f, 0f, 0f, 0.1f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_SeleniumTone)
                    {
                        //Selenium Tone
                        floatFilter = new float[]
                        {
                            0.96f, 0f, 0f, 0f, 0.04f,
                            0.92f, 0f, 0f, 0f, 0.08f,
                            1f, 0f, 0f, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_RedTone)
                    {
                        //Red Tone
                        floatFilter = new float[]
                        {
                            1f, 0.0f, 0.0f, 0.0f, 0.0f,
                            0.9f, 0.0f, 0f, 0f, 0.1f,
                            0.9f, 0f, 0f, 0f, 0.1f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_BlueTone)
                    {
                        //Blue Tone
                        floatFilter = new float[]
                        {
                            0.9f, 0f, 0f, 0f, 0.1f,
                            0.9f, 0f, 0f, 0f, 0.1f,
                            1f, 0f, 0f, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_BW)
                    {
                        //Black and White 1
                        fltR = 1.5f;
                        fltG = 1.5f;
                        fltB = 1.5f;
                        fltO = -255f;

                        floatFilter = new float[]
                        {
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };

                        //Black and White 2
                        float fltR2 = 128f;
                        // The matrix applied multiplies the channel sum by 85 and subtracts 128
                        // after scaling, a hard threshold near mid grey. 0.5 in each channel gives
                        // 127.5 - 128 = -0.5, black, while 0.51 gives 2.05, clamped to white.
                        float fltG2 = 85f;

                        floatFilter = new float[]
                        {
                            fltG2, fltG2, fltG2, 0f, -fltR2 * 255f,
                            fltG2, fltG2, fltG2, 0f, -fltR2 * 255f,
                            fltG2, fltG2, fltG2, 0f, -fltR2 * 255f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_RedFilter)
                    {
                        //Filter Red
                        fltR = 1f;
                        // The filter presets use one channel, or a fixed blend, as the grey for
                        // all three outputs. Red uses red alone, so a pure blue area goes black.
                        fltG = 0f;
                        fltB = 0f;
                        fltO = 0f;

                        floatFilter = new float[]
                        {
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_OrangeFilter)
                    {
                        //Filter Orange
                        fltR = 0.607f;
                        // Orange blends 60.7% red with 39.3% green; Yellow takes half of each.
                        fltG = 0.393f;
                        fltB = 0f;
                        fltO = 0f;

                        floatFilter = new float[]
                        {
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_YellowFilter)
                    {
                        //Filter Yellow
                        fltR = 0.5f;
                        fltG = 0.5f;
                        fltB = 0f;
                        fltO = 0f;

                        floatFilter = new float[]
                        {
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_GreenFilter)
                    {
                        //Filter Green
                        fltR = 0f;
                        fltG = 1f;
                        fltB = 0f;
                        fltO = 0f;

                        floatFilter = new float[]
                        {
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_YellowGreenFilter)
                    {
                        //Filter Yellow Green
                        fltR = 0.376896f;
                        // The YellowGreen weights sum to 1.000896, so a white area stays white
                        // after clamping.
                        fltG = 0.501696f;
                        fltB = 0.122304f;
                        fltO = 0f;

                        floatFilter = new float[]
                        {
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_BlueFilter)
                    {
                        //Filter Blue
                        fltR = 0f;
                        fltG = 0f;
                        fltB = 1f;
                        fltO = 0f;

                        floatFilter = new float[]
                        {
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            fltR, fltG, fltB, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Preset_Monochrome_TEST)
                    {
                        floatFilter = new float[]
                        {
                            1f, 0f, 0f, 0f, 0f,
                            0.92f, 0f, 0f, 0f, 0.08f,
                            1f, 0f, 0f, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }

                    // Every monochrome mode in the outer condition has a branch above, so
                    // floatFilter is set here as well.
                    SKColorFilter objFilter = CreateColorMatrix(floatFilter);

                    SKPaint objPaint = new SKPaint();
                    objPaint.ColorFilter = objFilter;

                    canvas.DrawImage(objImageAdjust, 0, 0, objPaint);

                    this.intMode = PaintSurfaceMode.Normal;

                }
                else if (
                    intMode == PaintSurfaceMode.Brightness_ValueChanged ||
                    intMode == PaintSurfaceMode.Contrast_ValueChanged ||
                    intMode == PaintSurfaceMode.Saturation_ValueChanged ||
                    intMode == PaintSurfaceMode.Temperature_ValueChanged
                    )
                {
                    //------------------------------------------------------------------//
                    //                            Brightness/Contrast/Saturation       //
                    //------------------------------------------------------------------//

                    float[] floatFilter = null;

                    // Brightness, contrast, saturation and temperature share objImageAdjust with
                    // the presets. Each pass applies only the matrix for the slider that moved, to
                    // the cached image.
                    if (this.objImageAdjust == null)
                    {
                        GC.Collect();

                        this.objImageAdjust = e.Surface.Snapshot();
                    }

                    float flt;
                    float fltArrSpace;
                    float fltArrShift;
                    float fltArrOffset;
                    float fltR;
                    float fltG;
                    float fltB;
                    float fltO;
                    float fltS;

                    if (intMode == PaintSurfaceMode.Brightness_ValueChanged)
                    {
                        //Brightness
                        fltS = (float)slBrightness.Value;
                        fltO = fltS;

                        floatFilter = new float[]
                        {
                            1, 0f, 0f, 0f, fltO,
                            0f, 1, 0f, 0f, fltO,
                            0f, 0f, 1, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };

                        // Brightness scales each channel by 1 + value / 100, with no offset, so
                        // black stays black. A value of 20 gives 1.2 and -30 gives 0.7.
                        fltS = (float)slBrightness.Value;
                        flt = 1 + (fltS * 0.01f);
                        fltO = 0f;

                        floatFilter = new float[]
                        {
                            flt, 0f, 0f, 0f, fltO,
                            0f, flt, 0f, 0f, fltO,
                            0f, 0f, flt, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };

                    }
                    else if (intMode == PaintSurfaceMode.Contrast_ValueChanged)
                    {
                        //Contrast
                        fltS = (float)slContrast.Value;

                        // Contrast scales about mid grey. A value of 50 gives a gain of 1.5 and an
                        // offset of (-0.75 + 0.5) * 255 = -63.75, which CreateColorMatrix makes
                        // -0.25, so 0.5 maps to 0.5 and 0.8 maps to 0.95.
                        flt = 1 + fltS * 0.01f;
                        fltO = ((-0.5f * flt) + 0.5f) * 255f;

                        floatFilter = new float[]
                        {
                            flt, 0f, 0f, 0f, fltO,
                            0f, flt, 0f, 0f, fltO,
                            0f, 0f, flt, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }
                    else if (intMode == PaintSurfaceMode.Saturation_ValueChanged)
                    {
                        //Saturation
                        fltS = (float)slSaturation.Value;
                        // Saturation uses the Vivid/Muted formula with the slider as a fraction:
                        // 30 gives 0.3, a diagonal of 1.2 and off-diagonals of -0.1.
                        fltS *= 0.01f;

                        fltArrSpace = fltS;

                        fltArrShift = 1f + (fltArrSpace * 2f / 3f);

                        fltArrOffset = (fltArrShift - 1) * -0.5f;

                        floatFilter = new float[]
                        {
                            fltArrShift, fltArrOffset, fltArrOffset, 0f, 0f,
                            fltArrOffset, fltArrShift, fltArrOffset, 0f, 0f,
                            fltArrOffset, fltArrOffset, fltArrShift, 0f, 0f,
                            0f, 0f, 0f, 1f, 0f
                        };

                    }
                    else if (intMode == PaintSurfaceMode.Temperature_ValueChanged)
                    {
                        //Temperature
                        fltS = (float)slTemperature.Value;

                        // Temperature moves red and blue in opposite directions: a value of 10
                        // gives red 1.1 and blue 0.9, with green unchanged.
                        fltR = 1 + fltS * 0.01f;
                        fltG = 1;
                        fltB = 1 - fltS * 0.01f;
                        fltO = 0f;

                        floatFilter = new float[]
                        {
                            fltR, 0f, 0f, 0f, fltO,
                            0f, fltG, 0f, 0f, fltO,
                            0f, 0f, fltB, 0f, fltO,
                            0f, 0f, 0f, 1f, 0f
                        };
                    }

                    SKColorFilter objFilter = CreateColorMatrix(floatFilter);

                    SKPaint objPaint = new SKPaint();
                    objPaint.ColorFilter = objFilter;

                    // The result is drawn over the surface at the origin. intMode goes back to
                    // Normal, so stored brush paths are drawn on top on later passes.
                    canvas.DrawImage(objImageAdjust, 0, 0, objPaint);

                    this.intMode = PaintSurfaceMode.Normal;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through the error dialog with the method name and
                // strClassName; drawing stops at the point of failure.
                UserInterface.Alert_ErrorMessage("OnCanvasView_PaintSurface()", strClassName, ex.Message, ex.StackTrace);
            }
        }
        #endregion

        #endregion
    }

    #endregion
}
