//-----------------------------------------------------------------------
// <copyright file=ViewAttachmentPage.xaml.cs>
//     Description: Creates attachment page.
// </copyright>
//-----------------------------------------------------------------------
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using System.Diagnostics;

using DralaVio.Common;
using DralaVio.Core;

using SkiaSharp;
using SkiaSharp.Views.Forms;


namespace DralaVio.Pages
{
    public partial class ViewAttachmentPage : ContentPage
    {
        #region Listeners
        
        /// <summary>
        /// Called when the Touch Action changes on the area over the SKCanvasView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTouchEffect_Action_CanvasView(object sender, Common.TouchActionEventArgs e)
        {
            // Any exception raised while handling the touch is caught and shown to the user
            // through an error alert instead of leaving this handler.
            try
            {
                TouchActionType touchType = e.Type;
                long lID = e.Id;
                Point touchPoint = e.Location;

                // Only PaintSurfaceMode.Normal reacts to touches; in any other mode the event
                // falls through and is ignored.
                switch (intMode)
                {
                    case PaintSurfaceMode.Normal:

                        switch (touchType)
                        {
                            // Each press starts a path keyed by its touch id, so each finger in a
                            // multi-touch gesture draws its own stroke; a second Pressed for an id
                            // already tracked is ignored.
                            case TouchActionType.Pressed:
                                if (!lstPaths.ContainsKey(lID))
                                {
                                    // Set only when a new stroke begins; moves, releases and
                                    // cancels leave this flag unchanged.
                                    bSaveCanvas = true;

                                    SKPath path = new SKPath();
                                    // The touch location is converted from view units to canvas
                                    // pixels before it becomes the start point of the path.
                                    path.MoveTo(PointToPixel(touchPoint));
                                    lstPaths.Add(lID, path);
                                    objCanvasView.InvalidateSurface();
                                }
                                break;

                            // A move adds a straight segment to that id's path; moves for an id
                            // with no started path, such as one pressed while in another mode, are
                            // dropped.
                            case TouchActionType.Moved:
                                if (lstPaths.ContainsKey(lID))
                                {
                                    SKPath path = lstPaths[lID];
                                    path.LineTo(PointToPixel(touchPoint));
                                    objCanvasView.InvalidateSurface();
                                }
                                break;

                            // Releasing removes the id's entry, so a later press that reuses the
                            // same id starts a fresh path.
                            case TouchActionType.Released:
                                if (lstPaths.ContainsKey(lID))
                                {
                                    lstPaths.Remove(lID);
                                    objCanvasView.InvalidateSurface();
                                }
                                break;

                            // A cancelled touch is handled the same way as a release.
                            case TouchActionType.Cancelled:
                                if (lstPaths.ContainsKey(lID))
                                {
                                    lstPaths.Remove(lID);
                                    objCanvasView.InvalidateSurface();
                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                UserInterface.Alert_ErrorMessage("OnTouchEffect_Action_CanvasView()", strClassName, exc.Message, exc.StackTrace);
            }
        }

        #endregion Listeners

        #region Misc Functions

        /// <summary>
        /// Convert Xamarin.Forms.Point to SKPoint
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        protected SKPoint PointToPixel(Point pt)
        {
            // Each axis is scaled by the ratio of canvas pixel size to view size; for example,
            // with CanvasSize.Width 1080, Width 360 and pt.X 100, the result has X = 1080 * 100 /
            // 360 = 300.
            return new SKPoint((float)(objCanvasView.CanvasSize.Width * pt.X / objCanvasView.Width),
                               (float)(objCanvasView.CanvasSize.Height * pt.Y / objCanvasView.Height));
        }

        #endregion Misc Functions
    }
}
