/*
 * Declares part of a Xamarin.Forms content page for viewing an attachment, with CS1591 (missing
 * XML comment) warnings turned off for the file and turned back on at its end. Five parameterless
 * async void handlers each await a matching task method, so they can be wired where a void
 * callback is expected. Nested short-backed enums name crop sides, keystone corners and sides,
 * legend and footnote color targets, and paint-surface modes.
 */
#pragma warning disable 1591

namespace DralaVio.Pages {
	public partial class ViewAttachmentPage : global::Xamarin.Forms.ContentPage {

		/// <summary>
		/// Because these return void, a caller cannot await them, and an exception from the awaited
		/// task is raised on the captured synchronization context instead of reaching the caller.
		/// </summary>
		private async void OnShowPhoto(){
			await ShowPhoto_Clicked ();
		}
		private async void OnShowLegend(){
			await ShowLegend_Clicked ();
		}
		private async void OnShowFootnote(){
			await ShowFootnote_Clicked ();
		}
		private async void OnShowData(){
			await ShowData_Clicked ();
		}
		private async void OnHelp(){
			await Help_Clicked ();
		}
		/// <summary>
		/// These are plain values, not bit flags: Left (1) | Right (3) gives 3, which is Right, not
		/// LeftAndRight (5), so compare combined sides by equality.
		/// </summary>
		enum CropSide : short
		{
			None = 0,
			Left = 1,
			Top = 2,
			Right = 3,
			Bottom = 4,
			LeftAndRight = 5,
			TopAndBottom = 6,
			All = 7
		}
		/// <summary>
		/// TopBoth, BottomBoth, LeftBoth and RightBoth are single values of their own, not
		/// combinations of the corner values.
		/// </summary>
		enum KeystoneCorner : short
		{
			None = 0,
			TopLeft = 1,
			TopRight = 2,
			BottomLeft = 3,
			BottomRight = 4,
			TopBoth = 5,
			BottomBoth = 6,
			LeftBoth = 7,
			RightBoth = 8
		}
		enum KeystoneSide : short
		{
			None = 0,
			Left = 1,
			Top = 2,
			Right = 3,
			Bottom = 4
		}
		/// <summary>
		/// Numbering starts at 1, so default(LegendColorType), which is 0, matches no named member.
		/// </summary>
		enum LegendColorType : short
		{
			LegendTextColor = 1,
			LegendBoxColor = 2,
			LegendBackgroundColor = 3,
			LegendBorderColor = 4,
			FootnoteTextColor = 5,
			FootnoteBackgroundColor = 6,
			FootnoteBorderColor = 7,
			StandardDataTextColor = 8,
			StandardDataBackgroundColor = 9,
			StandardDataBorderColor = 10
		}
		/// <summary>
		/// Starts at 1, so default is an unnamed 0; slider modes come in consecutive TouchDown,
		/// ValueChanged, TouchUp triples, such as Brightness 46, 47, 48.
		/// </summary>
		enum PaintSurfaceMode : short
		{
			Normal = 1,
			DrawLegend = 2,
			UndoChangesSingle = 3,
			UndoChangesAll = 4,
			SaveChanges = 5,
			Corrections_Start = 6,
			Keystone_TouchDown = 7,
			Keystone_ValueChanged = 8,
			Keystone_TouchUp = 9,
			Crop_TouchDown = 10,
			Crop_ValueChanged = 11,
			Crop_TouchUp = 12,
			Corrections_Finish = 13,
			Adjust_Start = 14,
			Preset_Color_Normal = 15,
			Preset_Color_Vivid = 16,
			Preset_Color_Muted = 17,
			Preset_Color_Warm = 18,
			Preset_Color_Cool = 19,
			Preset_Color_Pastel = 20,
			Preset_Color_Vintage = 21,
			Preset_Color_Brownie = 22,
			Preset_Color_Negative = 23,
			Preset_Color_Kodachrome = 24,
			Preset_Color_Technicolor = 25,
			Preset_Color_Polaroid = 26,
			Preset_Color_Predator = 27,
			Preset_Color_LSD = 28,
			Preset_Color_BGR = 29,
			Preset_Color_NightEffect = 30,
			Preset_Monochrome_Normal = 31,
			Preset_Monochrome_HighKey = 32,
			Preset_Monochrome_LowKey = 33,
			Preset_Monochrome_SepiaTone = 34,
			Preset_Monochrome_PlatinumTone = 35,
			Preset_Monochrome_SeleniumTone = 36,
			Preset_Monochrome_RedTone = 37,
			Preset_Monochrome_BlueTone = 38,
			Preset_Monochrome_BW = 39,
			Preset_Monochrome_RedFilter = 40,
			Preset_Monochrome_OrangeFilter = 41,
			Preset_Monochrome_YellowFilter = 42,
			Preset_Monochrome_YellowGreenFilter = 43,
			Preset_Monochrome_GreenFilter = 44,
			Preset_Monochrome_BlueFilter = 45,
			Brightness_TouchDown = 46,
			Brightness_ValueChanged = 47,
			Brightness_TouchUp = 48,
			Contrast_TouchDown = 49,
			Contrast_ValueChanged = 50,
			Contrast_TouchUp = 51,
			Saturation_TouchDown = 52,
			Saturation_ValueChanged = 53,
			Saturation_TouchUp = 54,
			Temperature_TouchDown = 55,
			Temperature_ValueChanged = 56,
			Temperature_TouchUp = 57,
			Adjust_Finish = 58,
			ShowImageBeforeChanges = 59,
			ShowImageAfterChanges = 60,
			Preset_Color_TEST = 61,
			Preset_Monochrome_TEST = 62
		}
	}
}
#pragma warning restore 1591
