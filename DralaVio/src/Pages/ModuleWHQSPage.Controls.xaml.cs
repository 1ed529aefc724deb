/*
 * Builds the styled Xamarin.Forms controls that the WHQS page lays out: labels, compliance answer
 * buttons, entries, an editor, date and item pickers, and switches. Each factory reads the page's
 * LargeText flag at call time to raise its font by one named size, and takes its colours from the
 * page's colour fields. Labels created with bSpeak left true go through
 * UserInterface.Label_EnableSpeech before they are returned. RefreshRowCompliance then updates one
 * answer row after a change. It recolours the row's eight answer buttons, sets the linked-works
 * picker and cost label for a Fail answer, and shows the comments editor only when
 * WHQS.IsElementAF accepts the answer.
 */
using System.Collections.Generic;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SignaturePad.Forms;
using DralaVio.Access;



namespace DralaVio.Pages;

/// <summary>
/// TASK - WHQS
/// </summary>
	public partial class ModuleWHQSPage : ContentPage
	{
		#region Factory


		/// <summary>
		/// Title label. It is the only factory that goes from Medium to Large when LargeText is
		/// set; the other text factories go from Small to Medium. Because label_ is passed by ref
		/// to the speech helper, the method returns whatever that helper leaves in the variable.
		/// </summary>
		protected Label CreateLabelHeader(string strText, bool bSpeak = true) 
		{
			double dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
			}

			Label label_ = new Label
			{
				Text = strText,
				FontSize = dblFontSize,
				FontAttributes = FontAttributes.Bold,
				TextColor = objColorFgTitle,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				LineBreakMode = LineBreakMode.WordWrap,
			};
			if (bSpeak) {
				UserInterface.Label_EnableSpeech(ref label_);
			}
			return label_;
		}

		/// <summary>
		/// Column heading in the header foreground and background colours. NoWrap keeps the heading
		/// on a single line, so a long heading does not grow the row height.
		/// </summary>
		protected Label CreateLabelColHeader(string strText, bool bSpeak = true)
		{
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			Label label_ = new Label
			{
				Text = strText,
				FontSize = dblFontSize,
				FontAttributes = FontAttributes.Bold,
				TextColor = objColorFgHeader,
				BackgroundColor = objColorBgHeader,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				LineBreakMode = LineBreakMode.NoWrap,
			};
			if (bSpeak) {
				UserInterface.Label_EnableSpeech(ref label_);
			}
			return label_;
		}

		/// <summary>
		/// Bold black heading on a transparent background. Unlike the column heading, it sets no
		/// layout options and uses the parent's defaults.
		/// </summary>
		protected Label CreateLabelSubHeader(string strText, bool bSpeak = true)
		{
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			Label label_ = new Label
			{
				Text = strText,
				FontSize = dblFontSize,
				FontAttributes = FontAttributes.Bold,
				TextColor = Color.Black,
				BackgroundColor = Color.Transparent,
				LineBreakMode = LineBreakMode.NoWrap,
			};
			if (bSpeak) {
				UserInterface.Label_EnableSpeech(ref label_);
			}
			return label_;
		}

		/// <summary>
		/// Uses the header text colour on the alternate-row background, so a glossary heading looks
		/// like a shaded row rather than a column header.
		/// </summary>
		protected Label CreateLabelGlossaryHeader(string strText, bool bSpeak = true)
		{
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			Label label_ = new Label
			{
				Text = strText,
				FontSize = dblFontSize,
				FontAttributes = FontAttributes.Bold,
				TextColor = objColorFgHeader,
				BackgroundColor = objColorBgRowAlt,
				LineBreakMode = LineBreakMode.NoWrap,
			};
			if (bSpeak) {
				UserInterface.Label_EnableSpeech(ref label_);
			}
			return label_;
		}

		/// <summary>
		/// Plain body text, not bold, in the enabled label colour. StartAndExpand on both axes
		/// keeps the text at the top-left of a taller cell.
		/// </summary>
		protected Label CreateLabel(string strText, bool bSpeak = true)
		{
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			Label label_ = new Label
			{
				Text = strText,
				FontSize = dblFontSize,
				TextColor = objColorLabelEnabled,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand,
			};
			if (bSpeak) {
				UserInterface.Label_EnableSpeech(ref label_);
			}
			return label_;
		}

		/// <summary>
		/// Question text. The colour defaults to the secondary question colour and switches to the
		/// primary one only when bPrimary is true.
		/// </summary>
		protected Label CreateLabelCompliance(string strText, bool bPrimary, bool bSpeak = true)
		{
			Color color_ = objColorQuestionSecondary;
			if (bPrimary) {
				color_ = objColorQuestionPrimary;
			}
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			Label label_ = new Label
			{
				Text = strText,
				FontSize = dblFontSize,
				TextColor = color_,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
			};
			if (bSpeak) {
				UserInterface.Label_EnableSpeech(ref label_);
			}
			return label_;
		}

		/// <summary>
		/// Black, single-line cost text. It is centred vertically so it lines up with the answer
		/// buttons beside it.
		/// </summary>
		protected Label CreateLabelComplianceCost(string strText, bool bSpeak = true)
		{
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			Label label_ = new Label
			{
				Text = strText,
				FontSize = dblFontSize,
				TextColor = Color.Black,
				BackgroundColor = Color.Transparent,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				LineBreakMode = LineBreakMode.NoWrap,
			};
			if (bSpeak) {
				UserInterface.Label_EnableSpeech(ref label_);
			}
			return label_;
		}

		/// <summary>
		/// The text colour is the pass colour unless bCompliant is false, in which case it is the
		/// fail colour. The background is the header background in both cases.
		/// </summary>
		protected Label CreateLabelSectionCompliance(string strText, bool bCompliant, bool bSpeak = true)
		{
			Color color_ = objColorPass;
			Color colorBG = objColorBgHeader;
			if (bCompliant == false) {
				color_ = objColorFail;
			}
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			Label label_ = new Label
			{
				Text = strText,
				TextColor = color_,
				BackgroundColor = colorBG,
				FontSize = dblFontSize,
				FontAttributes = FontAttributes.Bold,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				LineBreakMode = LineBreakMode.NoWrap,
			};
			if (bSpeak) {
				UserInterface.Label_EnableSpeech(ref label_);
			}
			return label_;
		}


		/// <summary>
		/// Same pass/fail colouring as the section label but with no background set. It is centred
		/// vertically in its cell.
		/// </summary>
		protected Label CreateLabelWHQSInfo(string strText, bool bCompliant, bool bSpeak = true)
		{
			Color color_ = objColorPass;
			if (bCompliant == false) {
				color_ = objColorFail;
			}
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			Label label_ = new Label
			{
				Text = strText,
				TextColor = color_,
				FontSize = dblFontSize,
				FontAttributes = FontAttributes.Bold,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
			};
			if (bSpeak) {
				UserInterface.Label_EnableSpeech(ref label_);
			}
			return label_;
		}

		/// <summary>
		/// Differs from CreateLabelWHQSInfo only in vertical placement. StartAndExpand pins the
		/// text to the top of its cell instead of centring it.
		/// </summary>
		protected Label CreateLabelWHQSCompliance(string strText, bool bCompliant, bool bSpeak = true)
		{
			Color color_ = objColorPass;
			if (bCompliant == false) {
				color_ = objColorFail;
			}
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			Label label_ = new Label
			{
				Text = strText,
				TextColor = color_,
				FontSize = dblFontSize,
				FontAttributes = FontAttributes.Bold,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand
			};
			if (bSpeak) {
				UserInterface.Label_EnableSpeech(ref label_);
			}
			return label_;
		}


		/// <summary>
		/// Convenience overload that fixes the button width at 60.
		/// </summary>
		protected ButtonEx CreateButtonCompliance(WHQS.AnswerType intAnswer, bool bPrimary)
		{
			return CreateButtonCompliance(intAnswer, bPrimary, 60);
		}

		/// <summary>
		/// Every button starts in the unselected colours and enabled. RefreshRowCompliance applies
		/// the selected colours later, once an answer is known.
		/// </summary>
		protected ButtonEx CreateButtonCompliance(WHQS.AnswerType intAnswer, bool bPrimary, double dblWidth)
		{
			string strLabel;
			Color colorBorder = objColorBorder;
			Color colorFG = objColorFgUnselected;
			Color colorBG = objColorBgUnselected;
			Font fontButton = Font.SystemFontOfSize(NamedSize.Small);
			bool bEnabled = true;

			if (LargeText) {
				fontButton = Font.SystemFontOfSize(NamedSize.Medium);
			}

			// Maps the answer type to a short caption. Any value not listed gets "Not Specified".
			// These captions differ from the answer strings that RefreshRowCompliance compares,
			// such as "NA" here against "Not Applicable" there, so button text cannot be passed to
			// it as an answer.
			if (intAnswer == WHQS.AnswerType.Pass) {
				strLabel = "Pass";
			} else if (intAnswer == WHQS.AnswerType.NotApplicable) {
				strLabel = "NA";
			} else if (intAnswer == WHQS.AnswerType.NoInformation) {
				strLabel = "NI";
			} else if (intAnswer == WHQS.AnswerType.AF_Cost) {
				strLabel = "AF-C";
			} else if (intAnswer == WHQS.AnswerType.AF_Timing) {
				strLabel = "AF-T";
			} else if (intAnswer == WHQS.AnswerType.AF_Resident) {
				strLabel = "AF-R";
			} else if (intAnswer == WHQS.AnswerType.AF_Physical) {
				strLabel = "AF-P";
			} else if (intAnswer == WHQS.AnswerType.Fail) {
				strLabel = "Fail";
			} else {
				strLabel = "Not Specified";
			}

			return new ButtonEx
			{
				Text = strLabel,
				TextColor = colorFG,
				BackgroundColor = colorBG,
				BorderColor = colorBorder,
				Font = fontButton,
				FontAttributes = FontAttributes.None,
				BorderWidth = 1,
				BorderRadius = 6,
				WidthRequest = dblWidth,
				HeightRequest = (Device.OnPlatform(36, 36, 36)),
				IsEnabled = bEnabled,
			};
		}

		/// <summary>
		/// Numeric entry that starts at "0" rather than empty, so reading its text before the user
		/// types yields a number.
		/// </summary>
		protected Entry CreateEntryNumeric()
		{
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Entry));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Entry));
			}
			return new Entry
			{
				Text = "0",
				TextColor = objColorFgGeneral,
				BackgroundColor = objColorBgGeneral,
				FontSize = dblFontSize,
				VerticalOptions = LayoutOptions.StartAndExpand,
				Keyboard = Keyboard.Numeric,
			};
		}

		/// <summary>
		/// Free-text entry with the same colours and sizing as the numeric one, starting empty.
		/// </summary>
		protected Entry CreateEntryText()
		{
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Entry));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Entry));
			}
			return new Entry
			{
				Text = "",
				TextColor = objColorFgGeneral,
				BackgroundColor = objColorBgGeneral,
				FontSize = dblFontSize,
				VerticalOptions = LayoutOptions.StartAndExpand,
				Keyboard = Keyboard.Text,
			};
		}

		/// <summary>
		/// Multi-line comment box whose height is chosen by the caller. The placeholder shows only
		/// while the text is empty.
		/// </summary>
		protected EditorEx CreateEditor(double dblHeight)
		{
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));
			}
			return new EditorEx
			{
				Text = "",
				TextColor = objColorFgGeneral,
				BackgroundColor = objColorBgGeneral,
				FontSize = dblFontSize,
				HeightRequest = dblHeight,
				Keyboard = Keyboard.Text,
				Placeholder = "(Enter Comments Here)",
			};
		}

		/// <summary>
		/// Date picker showing day/month/year. The font size is measured for Editor and cast to
		/// float for the picker's FontSize.
		/// </summary>
		protected DatePickerEx CreateDatePicker(double dblWidth = 0)
		{
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));
			}

			DatePickerEx datepicker_ = new DatePickerEx
			{
				TextColor = objColorFgGeneral,
				BackgroundColor = objColorBgGeneral,
				FontSize = (float)dblFontSize,
				Format = "dd/MM/yyyy",
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand
			};

			// With the default width of 0 the picker keeps StartAndExpand. A positive width
			// switches to Start so the requested width is not stretched by the layout.
			if (dblWidth > 0) {
				datepicker_.HorizontalOptions = LayoutOptions.Start;
				datepicker_.WidthRequest = dblWidth;
			}
			return datepicker_;
		}

		/// <summary>
		/// Adds the params items in the order given. With no items the picker shows only its title.
		/// </summary>
		protected PickerEx CreatePicker(string strTitle, params string[] aItems)
		{
			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));
			}
			PickerEx picker_ = new PickerEx
			{
				Title = strTitle,
				TextColor = objColorFgGeneral,
				BackgroundColor = objColorBgGeneral,
				FontSize = (float)dblFontSize,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand
			};
			foreach (string str_ in aItems) {
				picker_.Items.Add(str_);
			}
			return picker_;
		}

		/// <summary>
		/// Builds the works picker for a field. Index 0 always holds "(none)", followed by one
		/// "Collection=Description" entry per linked item in list order. RefreshRowCompliance
		/// relies on that fixed first entry.
		/// </summary>
		protected PickerEx CreatePickerLinkedItems(string strFieldname)
		{
			IList<EntityWHQS_LinkedItem> listLinkedItems = null;

			listLinkedItems = objModule.FindLinkedItems(strFieldname);

			double dblFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
			if (LargeText) {
				dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));
			}
			PickerEx picker_ = new PickerEx
			{
				Title = strColHeaderWorks,
				TextColor = objColorFgGeneral,
				BackgroundColor = objColorBgGeneral,
				FontSize = (float)dblFontSize,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HeightRequest = (Device.OnPlatform(36, 36, 36))
			};
			picker_.Items.Add("(none)");
			foreach (EntityWHQS_LinkedItem linkedItem_ in listLinkedItems) {
				picker_.Items.Add(linkedItem_.Collection + "=" + linkedItem_.Description);
			}
			return picker_;
		}

		/// <summary>
		/// Device.OnPlatform takes iOS, Android and Windows Phone values in that order, so the
		/// switch is enlarged to 1.4 on Android only.
		/// </summary>
		protected Switch CreateSwitch(bool bIsToggled)
		{
			return new Switch
			{
				IsToggled = bIsToggled,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand,
				Scale = (Device.OnPlatform(1.0, 1.4, 1.0)),
			};
		}

		/// <summary>
		/// Looks up the stored work code and selects the picker item whose text equals it exactly.
		/// All items are scanned, so if the text appears twice the last match wins. With no match
		/// the index stays 0, which is "(none)" for a picker from CreatePickerLinkedItems. Example:
		/// items ["(none)", "A=x", "B=y"] and code "B=y" give index 2.
		/// </summary>
		private void FindLinkedData_SelectedIndex(int intWorkId, int intRateId, ref PickerEx pWorks)
		{
			int intIndex = 0;
			int intCurrent = 0;
			string strWorkCode = null;

			strWorkCode = objModule.FindLinkedItem(intWorkId, intRateId);
			foreach (string strItem in pWorks.Items) {
				if (strWorkCode == strItem) {
					intIndex = intCurrent;
				}
				intCurrent += 1;
			}
			pWorks.SelectedIndex = intIndex;
		}

		/// <summary>
		/// Brings one answer row into line with a stored answer. The buttons, label, picker and
		/// editor must be the controls created for that row. Only their properties are changed; no
		/// control is replaced.
		/// </summary>
		protected void RefreshRowCompliance(string strAnswer, float dblCost, int intWorkId, int intRateId, string strComments, ref ButtonEx btnPass, ref ButtonEx btnNA, ref ButtonEx btnNI, ref ButtonEx btnAFCost, ref ButtonEx btnAFTiming, ref ButtonEx btnAFResident, ref ButtonEx btnAFPhysical, ref ButtonEx btnFail, ref Label lblCost, ref PickerEx pWorks, ref EditorEx edAFComments)
		{
			Color colorFgUnselected = objColorFgUnselected;
			Color colorBgUnselected = objColorBgUnselected;
			Color colorFgSelected = objColorFgSelected;
			Color colorBgSelected = objColorBgSelected;
			Button btnSelect;

			// All eight buttons are reset before one is highlighted, so a previously selected
			// answer does not stay coloured after the answer changes.
			btnPass.TextColor = colorFgUnselected;
			btnPass.BackgroundColor = colorBgUnselected;
			btnNA.TextColor = colorFgUnselected;
			btnNA.BackgroundColor = colorBgUnselected;
			btnNI.TextColor = colorFgUnselected;
			btnNI.BackgroundColor = colorBgUnselected;
			btnAFCost.TextColor = colorFgUnselected;
			btnAFCost.BackgroundColor = colorBgUnselected;
			btnAFTiming.TextColor = colorFgUnselected;
			btnAFTiming.BackgroundColor = colorBgUnselected;
			btnAFResident.TextColor = colorFgUnselected;
			btnAFResident.BackgroundColor = colorBgUnselected;
			btnAFPhysical.TextColor = colorFgUnselected;
			btnAFPhysical.BackgroundColor = colorBgUnselected;
			btnFail.TextColor = colorFgUnselected;
			btnFail.BackgroundColor = colorBgUnselected;

			// Compares against the full answer strings. A null, empty or unrecognised answer
			// leaves every button unselected.
			if (strAnswer == "Pass") {
				btnSelect = btnPass;
			} else if (strAnswer == "Not Applicable") {
				btnSelect = btnNA;
			} else if (strAnswer == "No Information") {
				btnSelect = btnNI;
			} else if (strAnswer == "AF - Cost") {
				btnSelect = btnAFCost;
			} else if (strAnswer == "AF - Timing") {
				btnSelect = btnAFTiming;
			} else if (strAnswer == "AF - Resident") {
				btnSelect = btnAFResident;
			} else if (strAnswer == "AF - Physical") {
				btnSelect = btnAFPhysical;
			} else if (strAnswer == "Fail") {
				btnSelect = btnFail;
			} else {
				btnSelect = null;
			}
			if (btnSelect != null) {
				btnSelect.TextColor = colorFgSelected;
				btnSelect.BackgroundColor = colorBgSelected;
			}
			// Works and cost are live only for a Fail answer with at least one real linked item.
			// For example, a picker holding just "(none)" has Count 1 and falls to the disabled
			// branch.
			if (strAnswer == "Fail") { // only for Fail items
				if (pWorks.Items.Count >= 2) { // first item is '(none)'
					FindLinkedData_SelectedIndex(intWorkId, intRateId, ref pWorks);
					pWorks.IsEnabled = true;
					// The "C0" currency format uses the current culture's symbol and drops the
					// decimals, so a cost of 250.4 shows as a whole amount.
					lblCost.Text = dblCost.ToString("C0"); // no need to display pence
					lblCost.IsEnabled = true;
				} else {
					// Fail with no linked items resets the picker to "(none)" and disables the
					// cost label showing a zero amount, just like a non-Fail answer.
					pWorks.SelectedIndex = 0;
					pWorks.IsEnabled = false;
					lblCost.Text = 0.ToString("C0"); // no need to display pence
					lblCost.IsEnabled = false;
				}
			} else {
				pWorks.SelectedIndex = 0;
				pWorks.IsEnabled = false;
				lblCost.Text = 0.ToString("C0");
				lblCost.IsEnabled = false;
			}
			// The comments editor is shown and filled only for answers that WHQS.IsElementAF
			// accepts. Otherwise it is cleared as well as hidden, so its old text does not remain
			// once the answer stops being one of those.
			if (WHQS.IsElementAF(strAnswer)) {
				edAFComments.Text = strComments;
				edAFComments.IsVisible = true;
			} else {
				edAFComments.Text = "";
				edAFComments.IsVisible = false;
			}
		}
		#endregion
	}
