/*
 * Runs the Legends & Footnotes tab of the attachment viewer, and the legend state lives in the
 * controls themselves: button and entry texts hold the chosen colours, alignment and descriptions.
 * A switch enables or disables the 14 legend rows; disabling also resets the colour texts and
 * clears the descriptions. A preset button fills every row with wall-material descriptions and a
 * fixed colour sequence. Colour, alignment and description buttons open bulleted action sheets and
 * write the accepted choice back into the pressed control. ChangeLegendColor turns a colour text
 * into an SKColor on one of the page's shared paint objects, and voice buttons append dictated
 * text to the entry that matches the button's name.
 */
using System;
using DralaVio.Access;
using DralaVio.Common;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;



namespace DralaVio.Pages
{	// ViewAttachmentPage

	public partial class ViewAttachmentPage : ContentPage
	{	// Legends and Footnotes Tabbed

		/// <summary>
		/// Keeps the legend editor's enabled state in step with the switch, reading IsToggled
		/// rather than the event args, so it gives the same result when another method calls it
		/// directly with dummy arguments.
		/// </summary>
		protected void swShowLegend_Toggled(object sender, ToggledEventArgs e)
		{	// swShowLegend_Toggled(Legends & Footnotes - Legends)

			// Both branches must list the same controls; a control added to the legend grid but
			// left out of one branch stays stuck enabled or disabled.
			if (swShowLegend.IsToggled)
			{	// Enable tabbed Legends & Footnotes area
				lblLegendTitle.IsEnabled = true;
				entLegendTitle.IsEnabled = true;
				lblLegendAlignment.IsEnabled = true;
				btnLegendAlignment.IsEnabled = true;
				lblLegendTextColor.IsEnabled = true;
				btnLegendTextColor.IsEnabled = true;
				lblLegendBackgroundColor.IsEnabled = true;
				btnLegendBackgroundColor.IsEnabled = true;
				lblLegendHeader1.IsEnabled = true;
				lblLegendHeader2.IsEnabled = true;
				lblLegendHeader3.IsEnabled = true;
				lblLegendNumber1.IsEnabled = true;
				lblLegendNumber2.IsEnabled = true;
				lblLegendNumber3.IsEnabled = true;
				lblLegendNumber4.IsEnabled = true;
				lblLegendNumber5.IsEnabled = true;
				lblLegendNumber6.IsEnabled = true;
				lblLegendNumber7.IsEnabled = true;
				lblLegendNumber8.IsEnabled = true;
				lblLegendNumber9.IsEnabled = true;
				lblLegendNumber10.IsEnabled = true;
				lblLegendNumber11.IsEnabled = true;
				lblLegendNumber12.IsEnabled = true;
				lblLegendNumber13.IsEnabled = true;
				lblLegendNumber14.IsEnabled = true;
				btnLegendVR1.IsEnabled = true;
				btnLegendVR2.IsEnabled = true;
				btnLegendVR3.IsEnabled = true;
				btnLegendVR4.IsEnabled = true;
				btnLegendVR5.IsEnabled = true;
				btnLegendVR6.IsEnabled = true;
				btnLegendVR7.IsEnabled = true;
				btnLegendVR8.IsEnabled = true;
				btnLegendVR9.IsEnabled = true;
				btnLegendVR10.IsEnabled = true;
				btnLegendVR11.IsEnabled = true;
				btnLegendVR12.IsEnabled = true;
				btnLegendVR13.IsEnabled = true;
				btnLegendVR14.IsEnabled = true;
				btnLegendColor1.IsEnabled = true;
				btnLegendColor2.IsEnabled = true;
				btnLegendColor3.IsEnabled = true;
				btnLegendColor4.IsEnabled = true;
				btnLegendColor5.IsEnabled = true;
				btnLegendColor6.IsEnabled = true;
				btnLegendColor7.IsEnabled = true;
				btnLegendColor8.IsEnabled = true;
				btnLegendColor9.IsEnabled = true;
				btnLegendColor10.IsEnabled = true;
				btnLegendColor11.IsEnabled = true;
				btnLegendColor12.IsEnabled = true;
				btnLegendColor13.IsEnabled = true;
				btnLegendColor14.IsEnabled = true;
				entLegendDescription1.IsEnabled = true;
				entLegendDescription2.IsEnabled = true;
				entLegendDescription3.IsEnabled = true;
				entLegendDescription4.IsEnabled = true;
				entLegendDescription5.IsEnabled = true;
				entLegendDescription6.IsEnabled = true;
				entLegendDescription7.IsEnabled = true;
				entLegendDescription8.IsEnabled = true;
				entLegendDescription9.IsEnabled = true;
				entLegendDescription10.IsEnabled = true;
				entLegendDescription11.IsEnabled = true;
				entLegendDescription12.IsEnabled = true;
				entLegendDescription13.IsEnabled = true;
				entLegendDescription14.IsEnabled = true;
				btnLegendPreset1.IsEnabled = true;
				btnLegendPreset2.IsEnabled = true;
				btnLegendPreset3.IsEnabled = true;
				btnLegendPreset4.IsEnabled = true;
				btnLegendPreset5.IsEnabled = true;
				btnLegendPreset6.IsEnabled = true;
				btnLegendPreset7.IsEnabled = true;
				btnLegendPreset8.IsEnabled = true;
				btnLegendPreset9.IsEnabled = true;
				btnLegendPreset10.IsEnabled = true;
				btnLegendPreset11.IsEnabled = true;
				btnLegendPreset12.IsEnabled = true;
				btnLegendPreset13.IsEnabled = true;
				btnLegendPreset14.IsEnabled = true;
			}
			else
			{	// Disable tabbed Legends & Footnotes area
				// The title, alignment and both colour buttons are only disabled here, so their
				// texts survive a switch-off and reappear when the legend is turned back on.
				lblLegendTitle.IsEnabled = false;
				entLegendTitle.IsEnabled = false;
				lblLegendAlignment.IsEnabled = false;
				btnLegendAlignment.IsEnabled = false;
				lblLegendTextColor.IsEnabled = false;
				btnLegendTextColor.IsEnabled = false;
				lblLegendBackgroundColor.IsEnabled = false;
				btnLegendBackgroundColor.IsEnabled = false;
				lblLegendHeader1.IsEnabled = false;
				lblLegendHeader2.IsEnabled = false;
				lblLegendHeader3.IsEnabled = false;
				lblLegendNumber1.IsEnabled = false;
				lblLegendNumber2.IsEnabled = false;
				lblLegendNumber3.IsEnabled = false;
				lblLegendNumber4.IsEnabled = false;
				lblLegendNumber5.IsEnabled = false;
				lblLegendNumber6.IsEnabled = false;
				lblLegendNumber7.IsEnabled = false;
				lblLegendNumber8.IsEnabled = false;
				lblLegendNumber9.IsEnabled = false;
				lblLegendNumber10.IsEnabled = false;
				lblLegendNumber11.IsEnabled = false;
				lblLegendNumber12.IsEnabled = false;
				lblLegendNumber13.IsEnabled = false;
				lblLegendNumber14.IsEnabled = false;
				btnLegendVR1.IsEnabled = false;
				btnLegendVR2.IsEnabled = false;
				btnLegendVR3.IsEnabled = false;
				btnLegendVR4.IsEnabled = false;
				btnLegendVR5.IsEnabled = false;
				btnLegendVR6.IsEnabled = false;
				btnLegendVR7.IsEnabled = false;
				btnLegendVR8.IsEnabled = false;
				btnLegendVR9.IsEnabled = false;
				btnLegendVR10.IsEnabled = false;
				btnLegendVR11.IsEnabled = false;
				btnLegendVR12.IsEnabled = false;
				btnLegendVR13.IsEnabled = false;
				btnLegendVR14.IsEnabled = false;
				btnLegendColor1.IsEnabled = false;
				btnLegendColor2.IsEnabled = false;
				btnLegendColor3.IsEnabled = false;
				btnLegendColor4.IsEnabled = false;
				btnLegendColor5.IsEnabled = false;
				btnLegendColor6.IsEnabled = false;
				btnLegendColor7.IsEnabled = false;
				btnLegendColor8.IsEnabled = false;
				btnLegendColor9.IsEnabled = false;
				btnLegendColor10.IsEnabled = false;
				btnLegendColor11.IsEnabled = false;
				btnLegendColor12.IsEnabled = false;
				btnLegendColor13.IsEnabled = false;
				btnLegendColor14.IsEnabled = false;
				// "(NOT RECORDED)" marks a row that has no key colour; the enable branch does not
				// restore colours, so after a switch-off and back on every row shows this text
				// until a colour is chosen or a preset is applied.
				btnLegendColor1.Text = "(NOT RECORDED)";
				btnLegendColor2.Text = "(NOT RECORDED)";
				btnLegendColor3.Text = "(NOT RECORDED)";
				btnLegendColor4.Text = "(NOT RECORDED)";
				btnLegendColor5.Text = "(NOT RECORDED)";
				btnLegendColor6.Text = "(NOT RECORDED)";
				btnLegendColor7.Text = "(NOT RECORDED)";
				btnLegendColor8.Text = "(NOT RECORDED)";
				btnLegendColor9.Text = "(NOT RECORDED)";
				btnLegendColor10.Text = "(NOT RECORDED)";
				btnLegendColor11.Text = "(NOT RECORDED)";
				btnLegendColor12.Text = "(NOT RECORDED)";
				btnLegendColor13.Text = "(NOT RECORDED)";
				btnLegendColor14.Text = "(NOT RECORDED)";
				entLegendDescription1.IsEnabled = false;
				entLegendDescription2.IsEnabled = false;
				entLegendDescription3.IsEnabled = false;
				entLegendDescription4.IsEnabled = false;
				entLegendDescription5.IsEnabled = false;
				entLegendDescription6.IsEnabled = false;
				entLegendDescription7.IsEnabled = false;
				entLegendDescription8.IsEnabled = false;
				entLegendDescription9.IsEnabled = false;
				entLegendDescription10.IsEnabled = false;
				entLegendDescription11.IsEnabled = false;
				entLegendDescription12.IsEnabled = false;
				entLegendDescription13.IsEnabled = false;
				entLegendDescription14.IsEnabled = false;
				btnLegendPreset1.IsEnabled = false;
				btnLegendPreset2.IsEnabled = false;
				btnLegendPreset3.IsEnabled = false;
				btnLegendPreset4.IsEnabled = false;
				btnLegendPreset5.IsEnabled = false;
				btnLegendPreset6.IsEnabled = false;
				btnLegendPreset7.IsEnabled = false;
				btnLegendPreset8.IsEnabled = false;
				btnLegendPreset9.IsEnabled = false;
				btnLegendPreset10.IsEnabled = false;
				btnLegendPreset11.IsEnabled = false;
				btnLegendPreset12.IsEnabled = false;
				btnLegendPreset13.IsEnabled = false;
				btnLegendPreset14.IsEnabled = false;
				// Clear all data
				entLegendDescription1.Text = "";
				entLegendDescription2.Text = "";
				entLegendDescription3.Text = "";
				entLegendDescription4.Text = "";
				entLegendDescription5.Text = "";
				entLegendDescription6.Text = "";
				entLegendDescription7.Text = "";
				entLegendDescription8.Text = "";
				entLegendDescription9.Text = "";
				entLegendDescription10.Text = "";
				entLegendDescription11.Text = "";
				entLegendDescription12.Text = "";
				entLegendDescription13.Text = "";
				entLegendDescription14.Text = "";
			}
		}



		/// <summary>
		/// Applies the wall-material preset: it turns the legend on, then writes the title, 14 key
		/// colours and 14 descriptions in that order, overwriting whatever the user had entered in
		/// those rows.
		/// </summary>
		private void btnLegend_HRB_EWM_OnButtonClicked(object sender, EventArgs e)
		{	// btnLegend_HRB_EWM_OnButtonClicked(Tabbed Legends & Footnotes)
			// [HRB OR EWM] - HIGH RISE BUILDING OR EXTERNAL WALL MATERIAL

			// Automatically enable tabbed Legends & Footnotes box
			swShowLegend.IsToggled = true;
			// Setting IsToggled to a value it already has raises no Toggled event, so this
			// explicit call makes sure the controls are enabled even when the switch was already
			// on before the preset was applied.
			swShowLegend_Toggled(new object(), new ToggledEventArgs(true));

			entLegendTitle.Text = "EXTERNAL WALL MATERIALS";
			// Row n gets the nth colour of this fixed sequence, so row 1 is blue and row 14 is
			// white; the description written below in the same row is the one paired with that
			// colour.
			btnLegendColor1.Text = strColor_Blue;
			btnLegendColor2.Text = strColor_Green;
			btnLegendColor3.Text = strColor_Red;
			btnLegendColor4.Text = strColor_Orange;
			btnLegendColor5.Text = strColor_Yellow;
			btnLegendColor6.Text = strColor_Purple;
			btnLegendColor7.Text = strColor_DodgerBlue;
			btnLegendColor8.Text = strColor_Cyan;
			btnLegendColor9.Text = strColor_Olive;
			btnLegendColor10.Text = strColor_Lime;
			btnLegendColor11.Text = strColor_Magenta;
			btnLegendColor12.Text = strColor_Pink;
			btnLegendColor13.Text = strColor_Black;
			btnLegendColor14.Text = strColor_White;

			// Reads indexes 0 to 13, so aWallMeterials must hold at least 14 entries or this
			// throws IndexOutOfRangeException partway through, leaving the earlier rows already
			// filled in.
			entLegendDescription1.Text = aWallMeterials[0];
			entLegendDescription2.Text = aWallMeterials[1];
			entLegendDescription3.Text = aWallMeterials[2];
			entLegendDescription4.Text = aWallMeterials[3];
			entLegendDescription5.Text = aWallMeterials[4];
			entLegendDescription6.Text = aWallMeterials[5];
			entLegendDescription7.Text = aWallMeterials[6];
			entLegendDescription8.Text = aWallMeterials[7];
			entLegendDescription9.Text = aWallMeterials[8];
			entLegendDescription10.Text = aWallMeterials[9];
			entLegendDescription11.Text = aWallMeterials[10];
			entLegendDescription12.Text = aWallMeterials[11];
			entLegendDescription13.Text = aWallMeterials[12];
			entLegendDescription14.Text = aWallMeterials[13];
		}

		// Change Position of Legend
		private async void btnLegendAlignment_OnButtonClicked(object sender, EventArgs e)
		{	// btnLegendAlignment_OnButtonClicked
			// Only these two positions are offered; the chosen string is kept as the button text,
			// so whatever code reads the alignment must compare against exactly these spellings.
			string[] a = new string[] { "Top-Left", "Top-Right" };
			string strCurrentSelection = btnLegendAlignment.Text;
			// The current text is passed so the sheet can show the present choice; the result goes
			// into the same variable and replaces the button text only if IsActionValid accepts
			// it, so any other result keeps the previous alignment.
			strCurrentSelection = await UserInterface.ActionSheet_SelectBulleted("LEGEND TEXT ALIGNMENT", strCurrentSelection, a);

			if (UserInterface.IsActionValid(strCurrentSelection))
			{	// Change Legend Position
				btnLegendAlignment.Text = strCurrentSelection;
			}
		}

		// Change Legend Text Color
		protected void btnLegendTextColor_OnButtonClicked(object sender, EventArgs e)
		{	// btnLegendTextColor_OnButtonClicked
			// Forwards to the shared picker with the text-colour kind, so the sheet uses the
			// foreground palette and the chosen name lands on this button.
			btnLegendColor_Clicked(LegendColorType.LegendTextColor, btnLegendTextColor);
		}

		// Change Legend Background Color
		protected void btnLegendBackgroundColor_OnButtonClicked(object sender, EventArgs e)
		{	// btnLegendBackgroundColor_OnButtonClicked
			// The background kind makes the shared picker offer aColorsBg instead of the
			// foreground palette.
			btnLegendColor_Clicked(LegendColorType.LegendBackgroundColor, btnLegendBackgroundColor);
		}

		// Change Legend Color Method
		private async void btnLegendColor_Clicked(LegendColorType intLegendColorType, ButtonEx btnLegendColor)
		{	// btnLegendColor_Clicked
			// Shared colour picker for the legend, footnote and data buttons: the kind chooses the
			// sheet title and palette, and the result is stored only as the button's text, not
			// applied to any paint.
			try
			{
				string strTitle;
				string strCurrentSelection = btnLegendColor.Text;
				string[] aColors;

				// Text, key-box and footnote-text kinds draw from aColorsFg; the background kinds
				// draw from aColorsBg.
				if (intLegendColorType == LegendColorType.LegendTextColor)
				{
					strTitle = "CHANGE LEGEND TEXT COLOUR";
					aColors = aColorsFg;
				}
				else if (intLegendColorType == LegendColorType.LegendBoxColor)
				{
					strTitle = "CHANGE LEGEND KEY COLOUR";
					aColors = aColorsFg;
				}
				else if (intLegendColorType == LegendColorType.LegendBackgroundColor)
				{
					strTitle = "CHANGE LEGEND BACKGROUND COLOUR";
					aColors = aColorsBg;
				}
				else if (intLegendColorType == LegendColorType.FootnoteTextColor)
				{
					strTitle = "CHANGE FOOTNOTE TEXT COLOUR";
					aColors = aColorsFg;
				}
				else if (intLegendColorType == LegendColorType.FootnoteBackgroundColor)
				{
					strTitle = "CHANGE FOOTNOTE BACKGROUND COLOUR";
					aColors = aColorsBg;
				}
				else if (intLegendColorType == LegendColorType.StandardDataTextColor)
				{
					strTitle = "CHANGE STANDARD DATA TEXT COLOUR";
					aColors = aColorsFg;
				}
				else
				{
					// Any kind not matched above falls through to here, including the border
					// kinds, so those would get the standard-data background title and palette.
					strTitle = "CHANGE STANDARD DATA BACKGROUND COLOUR";
					aColors = aColorsBg;
				}

				// The current button text is passed in, so a colour name missing from the chosen
				// palette is still shown as the current value rather than rejected.
				string strSelection = await UserInterface.ActionSheet_SelectBulleted(strTitle, strCurrentSelection, aColors);

				if (UserInterface.IsActionValid(strSelection))
				{	// Change Legend Color
					btnLegendColor.Text = strSelection;
				}
			}
			catch (Exception)
			{

			}
		}

		// Change Legend Color
		private void ChangeLegendColor(LegendColorType intLegendColorType, string strBrushColor)
		{	// ChangeLegendColor
			// Blue is the fallback: a text that matches none of the colour names below, such as
			// "(NOT RECORDED)", leaves the paint blue rather than failing.
			SKColor newBrushColor = SKColors.Blue;

			// Compares against the shared strColor_ names, so the button texts written by the
			// pickers and presets must use exactly these strings; strColor_None maps to
			// Transparent, which hides the element while keeping its layout.
			if (strBrushColor == strColor_None)
				newBrushColor = SKColors.Transparent;
			else if (strBrushColor == strColor_Blue)
				newBrushColor = SKColors.Blue;
			else if (strBrushColor == strColor_Green)
				newBrushColor = SKColors.Green;
			else if (strBrushColor == strColor_Red)
				newBrushColor = SKColors.Red;
			else if (strBrushColor == strColor_Orange)
				newBrushColor = SKColors.Orange;
			else if (strBrushColor == strColor_Yellow)
				newBrushColor = SKColors.Yellow;
			else if (strBrushColor == strColor_Brown)
				newBrushColor = SKColors.Brown;
			else if (strBrushColor == strColor_Purple)
				newBrushColor = SKColors.Purple;
			else if (strBrushColor == strColor_DarkBlue)
				newBrushColor = SKColors.DarkBlue;
			else if (strBrushColor == strColor_DodgerBlue)
				newBrushColor = SKColors.DodgerBlue;
			else if (strBrushColor == strColor_LightBlue)
				newBrushColor = SKColors.LightBlue;
			else if (strBrushColor == strColor_Cyan)
				newBrushColor = SKColors.Cyan;
			else if (strBrushColor == strColor_Olive)
				newBrushColor = SKColors.Olive;
			else if (strBrushColor == strColor_YellowGreen)
				newBrushColor = SKColors.YellowGreen;
			else if (strBrushColor == strColor_Lime)
				newBrushColor = SKColors.Lime;
			else if (strBrushColor == strColor_Magenta)
				newBrushColor = SKColors.Magenta;
			else if (strBrushColor == strColor_Pink)
				newBrushColor = SKColors.Pink;
			else if (strBrushColor == strColor_Gold)
				newBrushColor = SKColors.Gold;
			else if (strBrushColor == strColor_Ivory)
				newBrushColor = SKColors.Ivory;
			else if (strBrushColor == strColor_Black)
				newBrushColor = SKColors.Black;
			else if (strBrushColor == strColor_DarkGray)
				newBrushColor = SKColors.Gray;
			else if (strBrushColor == strColor_MidGray)
				newBrushColor = SKColors.DarkGray;
			else if (strBrushColor == strColor_Silver)
				newBrushColor = SKColors.Silver;
			else if (strBrushColor == strColor_LightGray)
				newBrushColor = SKColors.LightGray;
			else if (strBrushColor == strColor_Gainsboro)
				newBrushColor = SKColors.Gainsboro;
			else if (strBrushColor == strColor_White)
				newBrushColor = SKColors.White;

			// The converted colour goes onto one shared paint object picked by kind, for example
			// LegendBoxColor with strColor_Lime sets objPaintLegendBoxColor.Color to
			// SKColors.Lime; any kind not listed lands on objPaintDataBorderColor in the final
			// else.
			if (intLegendColorType == LegendColorType.LegendTextColor)
				objPaintLegendTextColor.Color = newBrushColor;
			else if (intLegendColorType == LegendColorType.LegendBoxColor)
				objPaintLegendBoxColor.Color = newBrushColor;
			else if (intLegendColorType == LegendColorType.LegendBackgroundColor)
				objPaintLegendBackgroundColor.Color = newBrushColor;
			else if (intLegendColorType == LegendColorType.LegendBorderColor)
				objPaintLegendBorderColor.Color = newBrushColor;
			else if (intLegendColorType == LegendColorType.FootnoteTextColor)
				objPaintFootnoteTextColor.Color = newBrushColor;
			else if (intLegendColorType == LegendColorType.FootnoteBackgroundColor)
				objPaintFootnoteBackgroundColor.Color = newBrushColor;
			else if (intLegendColorType == LegendColorType.FootnoteBorderColor)
				objPaintFootnoteBorderColor.Color = newBrushColor;
			else if (intLegendColorType == LegendColorType.StandardDataTextColor)
				objPaintDataTextColor.Color = newBrushColor;
			else if (intLegendColorType == LegendColorType.StandardDataBackgroundColor)
				objPaintDataBackgroundColor.Color = newBrushColor;
			else
				objPaintDataBorderColor.Color = newBrushColor;
		}

		// Change Legend Description
		protected async void btnLegendPreset_Clicked(EntryEx entLegendDescription)
		{	// btnLegendPreset_Clicked
			// Lets the user pick one wall-material preset for a single description entry, in
			// contrast to the preset button that fills all 14 rows at once.
			try
			{
				string strTitle = "CHANGE LEGEND DESCRIPTION";
				string strCurrentSelection = entLegendDescription.Text;
				// The same aWallMeterials list that feeds the all-rows preset is offered here, so
				// both paths produce identical description wording.
				string strPreset = await UserInterface.ActionSheet_SelectBulleted(strTitle, strCurrentSelection, aWallMeterials);

				// Only an accepted choice replaces the entry's text; otherwise the typed
				// description is kept, and any exception is swallowed as in the colour picker.
				if (UserInterface.IsActionValid(strPreset))
				{
					entLegendDescription.Text = strPreset;
				}
			}
			catch (Exception)
			{

			}
		}



		/// <summary>
		/// Builds a one-line label with the attribute uppercased and the instance number in
		/// brackets, for example (2, "floor", "Level 3") gives "FLOOR - Level 3 (2)"; a null
		/// strAttribute throws from ToUpper.
		/// </summary>
		protected string FormatAttachmentDescription(int intInstance, string strAttribute, string strValue)
		{
			// ToUpper uses the current culture, so the casing of the attribute can vary with the
			// device language.
			return strAttribute.ToUpper() + " - " + strValue + " (" + intInstance.ToString() + ")";
		}

		// btnLegendColor1_OnButtonClicked
		protected void btnLegendColor1_OnButtonClicked(object sender, EventArgs e)
		{	// Colour 1
			// Each key-colour button passes itself along with the LegendBoxColor kind, so the
			// sheet shows the foreground palette and the result lands on that row's own button.
			btnLegendColor_Clicked(LegendColorType.LegendBoxColor, btnLegendColor1);
		}

		// btnLegendColor2_OnButtonClicked
		protected void btnLegendColor2_OnButtonClicked(object sender, EventArgs e)
		{	// Colour 2
			// Same call as row 1, differing only in the button passed; the kind stays
			// LegendBoxColor for every row.
			btnLegendColor_Clicked(LegendColorType.LegendBoxColor, btnLegendColor2);
		}

		// btnLegendColor3_OnButtonClicked
		protected void btnLegendColor3_OnButtonClicked(object sender, EventArgs e)
		{	// Colour 3
			// The button argument is the only thing that ties this handler to its row.
			btnLegendColor_Clicked(LegendColorType.LegendBoxColor, btnLegendColor3);
		}

		// btnLegendColor4_OnButtonClicked
		protected void btnLegendColor4_OnButtonClicked(object sender, EventArgs e)
		{	// Colour 4
			// Row 4 key colour, written back to btnLegendColor4's text.
			btnLegendColor_Clicked(LegendColorType.LegendBoxColor, btnLegendColor4);
		}

		// btnLegendColor5_OnButtonClicked
		protected void btnLegendColor5_OnButtonClicked(object sender, EventArgs e)
		{	// Colour 5
			// Row 5 key colour, written back to btnLegendColor5's text.
			btnLegendColor_Clicked(LegendColorType.LegendBoxColor, btnLegendColor5);
		}

		// btnLegendColor6_OnButtonClicked
		protected void btnLegendColor6_OnButtonClicked(object sender, EventArgs e)
		{	// Colour 6
			// Row 6 key colour, written back to btnLegendColor6's text.
			btnLegendColor_Clicked(LegendColorType.LegendBoxColor, btnLegendColor6);
		}

		// btnLegendColor7_OnButtonClicked
		protected void btnLegendColor7_OnButtonClicked(object sender, EventArgs e)
		{	// Colour 7
			// Row 7 key colour, written back to btnLegendColor7's text.
			btnLegendColor_Clicked(LegendColorType.LegendBoxColor, btnLegendColor7);
		}

		// btnLegendColor8_OnButtonClicked
		protected void btnLegendColor8_OnButtonClicked(object sender, EventArgs e)
		{	// Colour 8
			// Row 8 key colour, written back to btnLegendColor8's text.
			btnLegendColor_Clicked(LegendColorType.LegendBoxColor, btnLegendColor8);
		}

		// Voice Recorder Buttons
		protected async void btnVoiceRecorder_OnButtonClicked(object sender, EventArgs e)
		{
			// One handler serves all legend and footnote voice buttons, so sender must be a
			// ButtonEx whose Name matches one of the strings below.
			ButtonEx btnSender = (ButtonEx)sender;
			EntryEx entValue = null;
			// Name is read before the recording starts, so the target entry is found from the
			// button that was actually pressed.
			string strName = btnSender.Name;

			// Recording is awaited before anything is changed, and a null, empty or whitespace
			// result leaves every entry untouched.
			string strValue = await UserInterface.VoiceRecording_Start(false);

			if (!string.IsNullOrWhiteSpace(strValue))
			{
				// Maps each button name to its entry: btnLegendVR1 to btnLegendVR14 go to the
				// legend descriptions and btnFootnoteVR1 to btnFootnoteVR5 to the footnote
				// entries; a name outside this list leaves entValue null.
				if (strName == "btnLegendVR1")
					entValue = entLegendDescription1;
				else if (strName == "btnLegendVR2")
					entValue = entLegendDescription2;
				else if (strName == "btnLegendVR3")
					entValue = entLegendDescription3;
				else if (strName == "btnLegendVR4")
					entValue = entLegendDescription4;
				else if (strName == "btnLegendVR5")
					entValue = entLegendDescription5;
				else if (strName == "btnLegendVR6")
					entValue = entLegendDescription6;
				else if (strName == "btnLegendVR7")
					entValue = entLegendDescription7;
				else if (strName == "btnLegendVR8")
					entValue = entLegendDescription8;
				else if (strName == "btnLegendVR9")
					entValue = entLegendDescription9;
				else if (strName == "btnLegendVR10")
					entValue = entLegendDescription10;
				else if (strName == "btnLegendVR11")
					entValue = entLegendDescription11;
				else if (strName == "btnLegendVR12")
					entValue = entLegendDescription12;
				else if (strName == "btnLegendVR13")
					entValue = entLegendDescription13;
				else if (strName == "btnLegendVR14")
					entValue = entLegendDescription14;
				else if (strName == "btnFootnoteVR1")
					entValue = entFootnote1;
				else if (strName == "btnFootnoteVR2")
					entValue = entFootnote2;
				else if (strName == "btnFootnoteVR3")
					entValue = entFootnote3;
				else if (strName == "btnFootnoteVR4")
					entValue = entFootnote4;
				else if (strName == "btnFootnoteVR5")
					entValue = entFootnote5;

				// The dictated text is combined with the entry's existing text through
				// VoiceRecorder_BuildText, so repeated recordings add to the description rather
				// than replacing it.
				entValue.Text = UserInterface.VoiceRecorder_BuildText(entValue.Text, strValue);
			}
		}
	}   // ViewAttachmentPage_LegendsFootnotes
}   // DralaVio.Pages
