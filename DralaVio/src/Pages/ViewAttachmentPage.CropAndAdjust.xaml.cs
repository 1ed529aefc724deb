/*
 * Handles the taps, switches and slider drags for the legend, footnote and data overlays and for
 * the keystone, crop and colour adjustment popups. Colour and preset buttons forward to the shared
 * handlers btnLegendColor_Clicked and btnLegendPreset_Clicked, passing a colour slot or a
 * description entry. No image edit is drawn here: each handler stores a PaintSurfaceMode in
 * intMode and then calls InvalidateSurface on objCanvasView, so the mode is in place before the
 * redraw is requested. Every slider runs a TouchDown, ValueChanged, TouchUp cycle, gated by
 * bKeystoneInitialized or bAdjustInitialized, with a step counter reset on each TouchDown.
 */
using System;
using Rg.Plugins.Popup.Services;

using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Plugin.Media;

using SignaturePad.Forms;

using DralaVio.Common;
using DralaVio.Access;
using DralaVio.Core.Modules;
using static DralaVio.Common.UserInterface;

namespace DralaVio.Pages
{
    public partial class ViewAttachmentPage : ContentPage
    {
        // Legend Color Buttons
        protected void btnLegendColor9_OnButtonClicked(object sender, EventArgs e) { this.btnLegendColor_Clicked(LegendColorType.LegendBoxColor, this.btnLegendColor9); }
        /// <summary>
        /// Each legend colour button passes LegendBoxColor as the slot and passes itself as the
        /// second argument, so the shared handler can tell which of the legend buttons was pressed.
        /// </summary>
        protected void btnLegendColor10_OnButtonClicked(object sender, EventArgs e) { this.btnLegendColor_Clicked(LegendColorType.LegendBoxColor, this.btnLegendColor10); }
        protected void btnLegendColor11_OnButtonClicked(object sender, EventArgs e) { this.btnLegendColor_Clicked(LegendColorType.LegendBoxColor, this.btnLegendColor11); }
        protected void btnLegendColor12_OnButtonClicked(object sender, EventArgs e) { this.btnLegendColor_Clicked(LegendColorType.LegendBoxColor, this.btnLegendColor12); }
        protected void btnLegendColor13_OnButtonClicked(object sender, EventArgs e) { this.btnLegendColor_Clicked(LegendColorType.LegendBoxColor, this.btnLegendColor13); }
        protected void btnLegendColor14_OnButtonClicked(object sender, EventArgs e) { this.btnLegendColor_Clicked(LegendColorType.LegendBoxColor, this.btnLegendColor14); }

        // Legend Preset Buttons
        protected void btnLegendPreset1_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription1); }
        /// <summary>
        /// Each preset button passes the description entry with the same number, so preset 2 acts
        /// on entLegendDescription2. Every button uses the one shared btnLegendPreset_Clicked.
        /// </summary>
        protected void btnLegendPreset2_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription2); }
        protected void btnLegendPreset3_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription3); }
        protected void btnLegendPreset4_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription4); }
        protected void btnLegendPreset5_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription5); }
        protected void btnLegendPreset6_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription6); }
        protected void btnLegendPreset7_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription7); }
        protected void btnLegendPreset8_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription8); }
        protected void btnLegendPreset9_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription9); }
        protected void btnLegendPreset10_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription10); }
        protected void btnLegendPreset11_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription11); }
        protected void btnLegendPreset12_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription12); }
        protected void btnLegendPreset13_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription13); }
        /// <summary>
        /// Preset 14 pairs with entLegendDescription14. This keeps the one-to-one numbering that
        /// the preset buttons above use.
        /// </summary>
        protected void btnLegendPreset14_OnButtonClicked(object sender, EventArgs e) { this.btnLegendPreset_Clicked(this.entLegendDescription14); }

        // Show Footnote Switch
        protected void swShowFootnote_Toggled(object sender, ToggledEventArgs e)
        {
            // The switch state is read from swShowFootnote itself rather than from the event
            // arguments. Both branches set the same group of controls: the title, alignment, the
            // two colour buttons, and the five footnote labels, VR buttons and entries.
            if (swShowFootnote.IsToggled == true)
            {
                // Turning the footnote on only enables its controls. Any text already in the title
                // or the entries is left as it was.
                this.lblFootnoteTitle.IsEnabled = true; this.entFootnoteTitle.IsEnabled = true;
                this.lblFootnoteAlignment.IsEnabled = true; this.btnFootnoteAlignment.IsEnabled = true;
                this.lblFootnoteTextColor.IsEnabled = true; this.btnFootnoteTextColor.IsEnabled = true;
                this.lblFootnoteBackgroundColor.IsEnabled = true; this.btnFootnoteBackgroundColor.IsEnabled = true;
                this.lblFootnote1.IsEnabled = true;this.lblFootnote2.IsEnabled = true; this.lblFootnote3.IsEnabled = true; this.lblFootnote4.IsEnabled = true; this.lblFootnote5.IsEnabled = true;
                this.btnFootnoteVR1.IsEnabled = true; this.btnFootnoteVR2.IsEnabled = true; this.btnFootnoteVR3.IsEnabled = true; this.btnFootnoteVR4.IsEnabled = true; this.btnFootnoteVR5.IsEnabled = true;
                this.entFootnote1.IsEnabled = true; this.entFootnote2.IsEnabled = true; this.entFootnote3.IsEnabled = true; this.entFootnote4.IsEnabled = true; this.entFootnote5.IsEnabled = true;
            }
            else
            {
                this.lblFootnoteTitle.IsEnabled = false; this.entFootnoteTitle.IsEnabled = false;
                this.lblFootnoteAlignment.IsEnabled = false; this.btnFootnoteAlignment.IsEnabled = false;
                this.lblFootnoteTextColor.IsEnabled = false; this.btnFootnoteTextColor.IsEnabled = false;
                this.lblFootnoteBackgroundColor.IsEnabled = false; this.btnFootnoteBackgroundColor.IsEnabled = false;
                this.lblFootnote1.IsEnabled = false; this.lblFootnote2.IsEnabled = false; this.lblFootnote3.IsEnabled = false; this.lblFootnote4.IsEnabled = false; this.lblFootnote5.IsEnabled = false;
                this.btnFootnoteVR1.IsEnabled = false; this.btnFootnoteVR2.IsEnabled = false; this.btnFootnoteVR3.IsEnabled = false; this.btnFootnoteVR4.IsEnabled = false; this.btnFootnoteVR5.IsEnabled = false;
                this.entFootnote1.IsEnabled = false; this.entFootnote2.IsEnabled = false; this.entFootnote3.IsEnabled = false; this.entFootnote4.IsEnabled = false; this.entFootnote5.IsEnabled = false;

                // Turning the footnote off clears the text of all five footnote entries, but
                // entFootnoteTitle keeps its text. Switching back on therefore shows the old title
                // with empty footnote lines.
                this.entFootnote1.Text = "";this.entFootnote2.Text = "";this.entFootnote3.Text = "";this.entFootnote4.Text = "";this.entFootnote5.Text = "";
            }
        }

        // Footnote Alignment Button
        private async void btnFootnoteAlignment_OnButtonClicked(object sender, EventArgs e)
        {
            // Display Alert with Footnote Alignment Options
            string[] aOptions = new string[] { "Bottom-Left" };
            // The button's own text serves as the stored alignment. It is passed in as the current
            // choice, and it is replaced only by a result that IsActionValid accepts.
            string strFootnoteAlignment = this.btnFootnoteAlignment.Text;
            // Only one alignment option is offered, so a valid pick can only set the text to that
            // single value or leave it as it is.
            strFootnoteAlignment = await ActionSheet_SelectBulleted("FOOTNOTE TEXT ALIGNMENT", strFootnoteAlignment, aOptions);
            if (IsActionValid(strFootnoteAlignment) == true)
            {
                // This runs only after the awaited action sheet returns with a valid choice. An
                // invalid result keeps whatever alignment text the button already showed.
                this.btnFootnoteAlignment.Text = strFootnoteAlignment;
            }
        }

        // Footnote Color Buttons
        protected void btnFootnoteTextColor_OnButtonClicked(object sender, EventArgs e) { this.btnLegendColor_Clicked(LegendColorType.FootnoteTextColor, this.btnFootnoteTextColor); }
        /// <summary>
        /// The footnote colour buttons reuse the legend colour handler and differ only in the slot
        /// they pass: FootnoteTextColor or FootnoteBackgroundColor.
        /// </summary>
        protected void btnFootnoteBackgroundColor_OnButtonClicked(object sender, EventArgs e) { this.btnLegendColor_Clicked(LegendColorType.FootnoteBackgroundColor, this.btnFootnoteBackgroundColor); }

        // Show Data Switch
        protected void swShowData_Toggled(object sender, ToggledEventArgs e)
        {
            // The data switch enables or disables the data alignment button, the two data colour
            // buttons, and the four item switches for date-time, UPRN, module name and
            // description, together with their labels.
            if (swShowData.IsToggled == true)
            {
                this.lblDataAlignment.IsEnabled = true; this.btnDataAlignment.IsEnabled = true;
                this.lblDataTextColor.IsEnabled = true; this.btnDataTextColor.IsEnabled = true;
                this.lblDataBackgroundColor.IsEnabled = true; this.btnDataBackgroundColor.IsEnabled = true;
                this.lblShowData_DateTime.IsEnabled = true; this.lblShowData_UPRN.IsEnabled = true; this.lblShowData_ModuleName.IsEnabled = true; this.lblShowData_Description.IsEnabled = true;
                this.swShowData_DateTime.IsEnabled = true; this.swShowData_UPRN.IsEnabled = true; this.swShowData_ModuleName.IsEnabled = true; this.swShowData_Description.IsEnabled = true;
            }
            else
            {
                this.lblDataAlignment.IsEnabled = false; this.btnDataAlignment.IsEnabled = false;
                this.lblDataTextColor.IsEnabled = false; this.btnDataTextColor.IsEnabled = false;
                this.lblDataBackgroundColor.IsEnabled = false; this.btnDataBackgroundColor.IsEnabled = false;
                this.lblShowData_DateTime.IsEnabled = false; this.lblShowData_UPRN.IsEnabled = false; this.lblShowData_ModuleName.IsEnabled = false; this.lblShowData_Description.IsEnabled = false;
                this.swShowData_DateTime.IsEnabled = false; this.swShowData_UPRN.IsEnabled = false; this.swShowData_ModuleName.IsEnabled = false; this.swShowData_Description.IsEnabled = false;

                // Switching the data off also turns every item switch off, so no item stays
                // toggled on while its switch is disabled. Turning the data back on leaves all
                // four off until they are chosen again.
                this.swShowData_DateTime.IsToggled = false; this.swShowData_UPRN.IsToggled = false; this.swShowData_ModuleName.IsToggled = false; this.swShowData_Description.IsToggled = false;
            }
        }

        // Data Alignment Button
        private async void btnDataAlignment_OnButtonClicked(object sender, EventArgs e)
        {
            // Display Alert with Standard Data Alignment Options
            string[] aOptions = new string[] { "Top-Right" };
            // strFootnoteAlignment here holds the data alignment, read from btnDataAlignment. The
            // button text again acts as the stored value.
            string strFootnoteAlignment = this.btnDataAlignment.Text;
            strFootnoteAlignment = await ActionSheet_SelectBulleted("STANDARD DATA ALIGNMENT", strFootnoteAlignment, aOptions);
            if (IsActionValid(strFootnoteAlignment) == true)
            {
                // Like the footnote case, only one option, Top-Right, can be chosen. An invalid
                // result leaves the previous text in place.
                this.btnDataAlignment.Text = strFootnoteAlignment;
            }
        }

        // Data Color Buttons
        protected void btnDataTextColor_OnButtonClicked(object sender, EventArgs e) { this.btnLegendColor_Clicked(LegendColorType.StandardDataTextColor, this.btnDataTextColor); }
        /// <summary>
        /// The data colour buttons route to the same shared colour handler, using the
        /// StandardDataTextColor and StandardDataBackgroundColor slots.
        /// </summary>
        protected void btnDataBackgroundColor_OnButtonClicked(object sender, EventArgs e) { this.btnLegendColor_Clicked(LegendColorType.StandardDataBackgroundColor, this.btnDataBackgroundColor); }

        // Keystone Buttons
        protected void btnKeystoneStart_OnButtonClicked(object sender, EventArgs e)
        {
            // Clearing the flag first means slider ValueChanged events are ignored until a slider
            // TouchDown. This includes events raised by code that resets slider values.
            this.bKeystoneInitialized = false;
            // bSaveCanvas and Corrections_Start are set before InvalidateSurface, so both are
            // already in place when the redraw is requested.
            this.bSaveCanvas = true;
            this.intMode = PaintSurfaceMode.Corrections_Start;
            this.objCanvasView.InvalidateSurface();

            // Both side selectors start at strSide_LeftAndRight each time the keystone popup
            // opens, whatever was chosen in the previous session.
            this.btnKeystoneSides.Text = strSide_LeftAndRight;
            this.btnCropSides.Text = strSide_LeftAndRight;

            this.ShowPopup_Keystone();
        }
        protected void btnKeystoneClose_OnButtonClicked(object sender, EventArgs e)
        {
            // Closing sets Corrections_Finish and requests a redraw before the popups are hidden.
            this.intMode = PaintSurfaceMode.Corrections_Finish;
            this.objCanvasView.InvalidateSurface();

            this.HidePopups();
        }
        /// <summary>
        /// Any exception from the action sheet or from the resets is caught and dropped, so a
        /// failure leaves the previous sides and slider state unchanged.
        /// </summary>
        private async void btnKeystoneSides_OnButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // Display Alert with Sides Correction Options
                string strTitle = "SIDES CORRECTION TYPE";
                string strSides = this.btnKeystoneSides.Text;
                // aSidesKeystone holds the choices. The current button text is passed in as the
                // selected one.
                strSides = await ActionSheet_SelectBulleted(strTitle, strSides, this.aSidesKeystone);
                if (IsActionValid(strSides) == true)
                {
                    this.btnKeystoneSides.Text = strSides;

                    // A new keystone side resets both the keystone and the crop state: both
                    // percentage labels go to 0%, both sliders go to 0, and objImageKeystone and
                    // objImageCrop are set to null.
                    this.lblKeystonePercent.Text = "0%";
                    this.lblCropPercent.Text = "0%";
                    // bKeystoneInitialized is false outside a touch, so setting these slider
                    // values does not trigger a redraw or a counter change in the ValueChanged
                    // handlers.
                    this.slKeystone.Value = 0;
                    this.slCrop.Value = 0;
                    this.objImageKeystone = null;
                    this.objImageCrop = null;
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// The handler only acts between SlKeystone_TouchDown and SlKeystone_TouchUp. Value changes
        /// from code, such as the resets above, are ignored.
        /// </summary>
        private void SlKeystone_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (this.bKeystoneInitialized == true)
            {
                // Old and new values both go through General.RoundUp with 0 and are compared
                // afterwards. Two slider positions that RoundUp maps to the same number, say 12
                // and 12, cause no label change, no redraw and no count.
                double dvalueOld = General.RoundUp(e.OldValue, 0);
                double dvalueNew = General.RoundUp(e.NewValue, 0);
                if (dvalueNew != dvalueOld)
                {
                    // The label shows the rounded value with a percent sign, such as "12%". The
                    // mode is then set to Keystone_ValueChanged and a redraw is requested.
                    this.lblKeystonePercent.Text = dvalueNew + "%";

                    this.intMode = PaintSurfaceMode.Keystone_ValueChanged;
                    this.objCanvasView.InvalidateSurface();

                    // intCountKeystone counts the distinct rounded steps in one drag. A drag whose
                    // rounded values go 0 to 1 to 2 to 3 ends with the count at 3, because
                    // TouchDown resets it to 0.
                    this.intCountKeystone += 1;
                }
            }
        }
        private void SlKeystone_TouchDown(object sender, EventArgs e)
        {
            // The counter is reset and the flag is set before the redraw, so the steps of this
            // drag start counting from 0.
            this.intCountKeystone = 0;
            this.bKeystoneInitialized = true;
            this.intMode = PaintSurfaceMode.Keystone_TouchDown;
            this.objCanvasView.InvalidateSurface();
        }
        private void SlKeystone_TouchUp(object sender, EventArgs e)
        {
            // The flag is cleared before Keystone_TouchUp is set. Any later ValueChanged that
            // arrives without a new TouchDown is ignored.
            this.bKeystoneInitialized = false;
            this.intMode = PaintSurfaceMode.Keystone_TouchUp;
            this.objCanvasView.InvalidateSurface();
        }
        /// <summary>
        /// Unlike the keystone sides handler, this one resets only the crop state: the crop label,
        /// slCrop and objImageCrop. Any keystone result is kept.
        /// </summary>
        private async void btnCropSides_OnButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // Display Alert with Sides Crop Options
                string strTitle = "SIDES CROP TYPE";
                string strSides = this.btnCropSides.Text;
                // aSidesCrop supplies the choices, and the button's current text marks the
                // selected one.
                strSides = await ActionSheet_SelectBulleted(strTitle, strSides, this.aSidesCrop);
                if (IsActionValid(strSides) == true)
                {
                    this.btnCropSides.Text = strSides;

                    this.lblCropPercent.Text = "0%";
                    // Setting slCrop to 0 here is not drawn, because bKeystoneInitialized is false
                    // unless a slider is being touched.
                    this.slCrop.Value = 0;
                    this.objImageCrop = null;
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// The crop slider shares bKeystoneInitialized with the keystone slider. Its updates are
        /// therefore also limited to the time between a TouchDown and a TouchUp on either of these
        /// sliders.
        /// </summary>
        private void SlCrop_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (this.bKeystoneInitialized == true)
            {
                // The rounding comparison works as it does for keystone: only a change in the
                // rounded value updates lblCropPercent, sets Crop_ValueChanged, requests a redraw
                // and adds one to intCountCrop.
                double dvalueOld = General.RoundUp(e.OldValue, 0);
                double dvalueNew = General.RoundUp(e.NewValue, 0);
                if (dvalueNew != dvalueOld)
                {
                    this.lblCropPercent.Text = dvalueNew + "%";

                    this.intMode = PaintSurfaceMode.Crop_ValueChanged;
                    this.objCanvasView.InvalidateSurface();

                    this.intCountCrop += 1;
                }
            }
        }
        private void SlCrop_TouchDown(object sender, EventArgs e)
        {
            // Each crop drag starts its step count at 0 and opens the ValueChanged gate before
            // Crop_TouchDown is drawn.
            this.intCountCrop = 0;
            this.bKeystoneInitialized = true;
            this.intMode = PaintSurfaceMode.Crop_TouchDown;
            this.objCanvasView.InvalidateSurface();
        }
        private void SlCrop_TouchUp(object sender, EventArgs e)
        {
            // Clearing the shared flag also closes the gate for the keystone slider, since both
            // sliders use bKeystoneInitialized.
            this.bKeystoneInitialized = false;
            this.intMode = PaintSurfaceMode.Crop_TouchUp;
            this.objCanvasView.InvalidateSurface();
        }

        // Adjust Buttons
        protected void btnAdjustStart_OnButtonClicked(object sender, EventArgs e)
        {
            // The adjust popup has its own gate, bAdjustInitialized, shared by the brightness,
            // contrast, saturation and temperature sliders. It is cleared here so no slider event
            // acts before a touch.
            this.bAdjustInitialized = false;
            this.bSaveCanvas = true;
            this.intMode = PaintSurfaceMode.Adjust_Start;
            this.objCanvasView.InvalidateSurface();

            // The preset selector is set back to strPreset_Color_Normal each time the adjust popup
            // opens.
            this.btnPreset.Text = strPreset_Color_Normal;
            
            this.ShowPopup_Adjust();
        }
        protected void btnAdjustClose_OnButtonClicked(object sender, EventArgs e)
        {
            // Adjust_Finish is set and a redraw requested before the popups are hidden.
            this.intMode = PaintSurfaceMode.Adjust_Finish;
            this.objCanvasView.InvalidateSurface();

            this.HidePopups();
        }
        /// <summary>
        /// The mode stays ShowImageBeforeChanges while the current mode is Normal or
        /// ShowImageBeforeChanges; any other mode is replaced with ShowImageAfterChanges. Example:
        /// after Brightness_TouchUp a press gives ShowImageAfterChanges with the controls enabled.
        /// A second press finds ShowImageAfterChanges, which is neither listed mode, so nothing
        /// changes.
        /// </summary>
        protected void btnCompare_OnButtonClicked(object sender, EventArgs e)
        {
            bool bAllowAdjustment = false;
            if (this.intMode == PaintSurfaceMode.Normal || this.intMode == PaintSurfaceMode.ShowImageBeforeChanges)
            {
                bAllowAdjustment = false;
                this.intMode = PaintSurfaceMode.ShowImageBeforeChanges;
            }
            else
            {
                bAllowAdjustment = true;
                this.intMode = PaintSurfaceMode.ShowImageAfterChanges;
            }

            // One flag drives the Close button, the preset button, all four adjustment sliders and
            // their labels. In the before-changes view none of them can be used.
            this.btnAdjustClose.IsEnabled = bAllowAdjustment;
            this.lblPreset.IsEnabled = bAllowAdjustment;
            this.lblBrightness.IsEnabled = bAllowAdjustment;
            this.lblContrast.IsEnabled = bAllowAdjustment;
            this.lblSaturation.IsEnabled = bAllowAdjustment;
            this.lblTemperature.IsEnabled = bAllowAdjustment;
            this.btnPreset.IsEnabled = bAllowAdjustment;
            this.slBrightness.IsEnabled = bAllowAdjustment;
            this.slContrast.IsEnabled = bAllowAdjustment;
            this.slSaturation.IsEnabled = bAllowAdjustment;
            this.slTemperature.IsEnabled = bAllowAdjustment;

            // Update the Image Canvas
            this.objCanvasView.InvalidateSurface();
        }
        /// <summary>
        /// Any exception while choosing a preset is caught and dropped, which leaves the earlier
        /// preset text and mode in place.
        /// </summary>
        private async void btnPreset_OnButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // Display Alert with Effects Options
                string strTitle = "FILTER EFFECTS";
                string strPreset = this.btnPreset.Text;
                strPreset = await ActionSheet_SelectBulleted(strTitle, strPreset, this.aPreset);
                if (IsActionValid(strPreset) == true)
                {
                    // A valid preset resets brightness, contrast and saturation to 0 along with
                    // their labels. Temperature is not reset here. Because bAdjustInitialized is
                    // false outside a touch, these resets are not drawn by the slider handlers.
                    this.lblBrightnessPercent.Text = "0%";
                    this.lblContrastPercent.Text = "0%";
                    this.lblSaturationPercent.Text = "0%";
                    this.slBrightness.Value = 0;
                    this.slContrast.Value = 0;
                    this.slSaturation.Value = 0;

                    this.btnPreset.Text = strPreset;
                    // Each preset string maps to the PaintSurfaceMode of the same name. If the
                    // string matches none of them, intMode keeps its earlier value, but the
                    // sliders are still reset and a redraw is still requested.
                    if (strPreset == strPreset_Color_Normal) { this.intMode = PaintSurfaceMode.Preset_Color_Normal; }
                    else if (strPreset == strPreset_Color_Vivid) { this.intMode = PaintSurfaceMode.Preset_Color_Vivid; }
                    else if (strPreset == strPreset_Color_Muted) { this.intMode = PaintSurfaceMode.Preset_Color_Muted; }
                    else if (strPreset == strPreset_Color_Warm) { this.intMode = PaintSurfaceMode.Preset_Color_Warm; }
                    else if (strPreset == strPreset_Color_Cool) { this.intMode = PaintSurfaceMode.Preset_Color_Cool; }
                    else if (strPreset == strPreset_Color_Pastel) { this.intMode = PaintSurfaceMode.Preset_Color_Pastel; }
                    else if (strPreset == strPreset_Color_Vintage) { this.intMode = PaintSurfaceMode.Preset_Color_Vintage; }
                    else if (strPreset == strPreset_Color_Brownie) { this.intMode = PaintSurfaceMode.Preset_Color_Brownie; }
                    else if (strPreset == strPreset_Color_Negative) { this.intMode = PaintSurfaceMode.Preset_Color_Negative; }
                    else if (strPreset == strPreset_Color_Kodachrome) { this.intMode = PaintSurfaceMode.Preset_Color_Kodachrome; }
                    else if (strPreset == strPreset_Color_Technicolor) { this.intMode = PaintSurfaceMode.Preset_Color_Technicolor; }
                    else if (strPreset == strPreset_Color_Polaroid) { this.intMode = PaintSurfaceMode.Preset_Color_Polaroid; }
                    else if (strPreset == strPreset_Color_Predator) { this.intMode = PaintSurfaceMode.Preset_Color_Predator; }
                    else if (strPreset == strPreset_Color_LSD) { this.intMode = PaintSurfaceMode.Preset_Color_LSD; }
                    else if (strPreset == strPreset_Color_BGR) { this.intMode = PaintSurfaceMode.Preset_Color_BGR; }
                    else if (strPreset == strPreset_Color_NightEffect) { this.intMode = PaintSurfaceMode.Preset_Color_NightEffect; }
                    else if (strPreset == strPreset_Monochrome_Normal) { this.intMode = PaintSurfaceMode.Preset_Monochrome_Normal; }
                    else if (strPreset == strPreset_Monochrome_HighKey) { this.intMode = PaintSurfaceMode.Preset_Monochrome_HighKey; }
                    else if (strPreset == strPreset_Monochrome_LowKey) { this.intMode = PaintSurfaceMode.Preset_Monochrome_LowKey; }
                    else if (strPreset == strPreset_Monochrome_SepiaTone) { this.intMode = PaintSurfaceMode.Preset_Monochrome_SepiaTone; }
                    else if (strPreset == strPreset_Monochrome_PlatinumTone) { this.intMode = PaintSurfaceMode.Preset_Monochrome_PlatinumTone; }
                    else if (strPreset == strPreset_Monochrome_SeleniumTone) { this.intMode = PaintSurfaceMode.Preset_Monochrome_SeleniumTone; }
                    else if (strPreset == strPreset_Monochrome_RedTone) { this.intMode = PaintSurfaceMode.Preset_Monochrome_RedTone; }
                    else if (strPreset == strPreset_Monochrome_BlueTone) { this.intMode = PaintSurfaceMode.Preset_Monochrome_BlueTone; }
                    else if (strPreset == strPreset_Monochrome_BW) { this.intMode = PaintSurfaceMode.Preset_Monochrome_BW; }
                    else if (strPreset == strPreset_Monochrome_RedFilter) { this.intMode = PaintSurfaceMode.Preset_Monochrome_RedFilter; }
                    else if (strPreset == strPreset_Monochrome_OrangeFilter) { this.intMode = PaintSurfaceMode.Preset_Monochrome_OrangeFilter; }
                    else if (strPreset == strPreset_Monochrome_YellowFilter) { this.intMode = PaintSurfaceMode.Preset_Monochrome_YellowFilter; }
                    else if (strPreset == strPreset_Monochrome_YellowGreenFilter) { this.intMode = PaintSurfaceMode.Preset_Monochrome_YellowGreenFilter; }
                    else if (strPreset == strPreset_Monochrome_GreenFilter) { this.intMode = PaintSurfaceMode.Preset_Monochrome_GreenFilter; }
                    else if (strPreset == strPreset_Monochrome_BlueFilter) { this.intMode = PaintSurfaceMode.Preset_Monochrome_BlueFilter; }
                    else if (strPreset == strPreset_Color_TEST) { this.intMode = PaintSurfaceMode.Preset_Color_TEST; }
                    else if (strPreset == strPreset_Monochrome_TEST) { this.intMode = PaintSurfaceMode.Preset_Monochrome_TEST; }
                    // There is one redraw per valid selection, and it happens after intMode holds
                    // the chosen preset's mode.
                    this.objCanvasView.InvalidateSurface();
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Brightness follows the same gated, rounded pattern as the keystone slider. It acts only
        /// while bAdjustInitialized is set and only when the rounded value changes.
        /// </summary>
        private void SlBrightness_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (this.bAdjustInitialized == true)
            {
                double dvalueOld = General.RoundUp(e.OldValue, 0);
                double dvalueNew = General.RoundUp(e.NewValue, 0);
                if (dvalueNew != dvalueOld)
                {
                    // The label and the Brightness_ValueChanged mode are set before the redraw,
                    // then intCountBrightness records one more rounded step.
                    this.lblBrightnessPercent.Text = dvalueNew + "%";

                    this.intMode = PaintSurfaceMode.Brightness_ValueChanged;
                    this.objCanvasView.InvalidateSurface();

                    this.intCountBrightness += 1;
                }
            }
        }
        private void SlBrightness_TouchDown(object sender, EventArgs e)
        {
            // Resetting intCountBrightness at the start of each drag means the count covers only
            // the current drag.
            this.intCountBrightness = 0;
            this.bAdjustInitialized = true;
            this.intMode = PaintSurfaceMode.Brightness_TouchDown;
            this.objCanvasView.InvalidateSurface();
        }
        private void SlBrightness_TouchUp(object sender, EventArgs e)
        {
            // Clearing bAdjustInitialized closes the gate for all four adjustment sliders, not
            // just brightness.
            this.bAdjustInitialized = false;
            this.intMode = PaintSurfaceMode.Brightness_TouchUp;
            this.objCanvasView.InvalidateSurface();
        }
        /// <summary>
        /// Contrast uses the same cycle: changes count only between its TouchDown and TouchUp, and
        /// only when the rounded value moves.
        /// </summary>
        private void SlContrast_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (this.bAdjustInitialized == true)
            {
                double dvalueOld = General.RoundUp(e.OldValue, 0);
                double dvalueNew = General.RoundUp(e.NewValue, 0);
                if (dvalueNew != dvalueOld)
                {
                    // A rounded step sets the percentage label and Contrast_ValueChanged, requests
                    // a redraw and adds one to intCountContrast.
                    this.lblContrastPercent.Text = dvalueNew + "%";

                    this.intMode = PaintSurfaceMode.Contrast_ValueChanged;
                    this.objCanvasView.InvalidateSurface();

                    this.intCountContrast += 1;
                }
            }
        }
        private void SlContrast_TouchDown(object sender, EventArgs e)
        {
            // The drag's step count starts at 0, and the shared adjust gate opens before
            // Contrast_TouchDown is drawn.
            this.intCountContrast = 0;
            this.bAdjustInitialized = true;
            this.intMode = PaintSurfaceMode.Contrast_TouchDown;
            this.objCanvasView.InvalidateSurface();
        }
        private void SlContrast_TouchUp(object sender, EventArgs e)
        {
            // The gate is closed before Contrast_TouchUp is set, so the final redraw is not
            // followed by stray value updates.
            this.bAdjustInitialized = false;
            this.intMode = PaintSurfaceMode.Contrast_TouchUp;
            this.objCanvasView.InvalidateSurface();
        }
        /// <summary>
        /// Saturation uses the same gated, rounded comparison as the other adjustment sliders.
        /// </summary>
        private void SlSaturation_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (this.bAdjustInitialized == true)
            {
                double dvalueOld = General.RoundUp(e.OldValue, 0);
                double dvalueNew = General.RoundUp(e.NewValue, 0);
                if (dvalueNew != dvalueOld)
                {
                    // Only a change in the rounded value reaches this point. It sets the label,
                    // sets Saturation_ValueChanged, requests a redraw and counts the step in
                    // intCountSaturation.
                    this.lblSaturationPercent.Text = dvalueNew + "%";

                    this.intMode = PaintSurfaceMode.Saturation_ValueChanged;
                    this.objCanvasView.InvalidateSurface();

                    this.intCountSaturation += 1;
                }
            }
        }
        private void SlSaturation_TouchDown(object sender, EventArgs e)
        {
            // The count is reset and the shared gate opened at the start of each saturation drag.
            this.intCountSaturation = 0;
            this.bAdjustInitialized = true;
            this.intMode = PaintSurfaceMode.Saturation_TouchDown;
            this.objCanvasView.InvalidateSurface();
        }
        private void SlSaturation_TouchUp(object sender, EventArgs e)
        {
            // Ending the drag closes the shared gate and requests a Saturation_TouchUp redraw.
            this.bAdjustInitialized = false;
            this.intMode = PaintSurfaceMode.Saturation_TouchUp;
            this.objCanvasView.InvalidateSurface();
        }
        /// <summary>
        /// Temperature uses the same pattern. Unlike the other three sliders, the preset handler
        /// does not reset its value or label.
        /// </summary>
        private void SlTemperature_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (this.bAdjustInitialized == true)
            {
                double dvalueOld = General.RoundUp(e.OldValue, 0);
                double dvalueNew = General.RoundUp(e.NewValue, 0);
                if (dvalueNew != dvalueOld)
                {
                    // The label is updated, Temperature_ValueChanged is set and a redraw requested
                    // for each distinct rounded step, and intCountTemperature grows by one.
                    this.lblTemperaturePercent.Text = dvalueNew + "%";

                    this.intMode = PaintSurfaceMode.Temperature_ValueChanged;
                    this.objCanvasView.InvalidateSurface();

                    this.intCountTemperature += 1;
                }
            }
        }
        private void SlTemperature_TouchDown(object sender, EventArgs e)
        {
            // Each temperature drag starts counting at 0 and opens the shared adjust gate before
            // the redraw.
            this.intCountTemperature = 0;
            this.bAdjustInitialized = true;
            this.intMode = PaintSurfaceMode.Temperature_TouchDown;
            this.objCanvasView.InvalidateSurface();
        }
        private void SlTemperature_TouchUp(object sender, EventArgs e)
        {
            // The shared gate closes when the finger lifts, then Temperature_TouchUp is set and
            // drawn.
            this.bAdjustInitialized = false;
            this.intMode = PaintSurfaceMode.Temperature_TouchUp;
            this.objCanvasView.InvalidateSurface();
        }
    }
}
