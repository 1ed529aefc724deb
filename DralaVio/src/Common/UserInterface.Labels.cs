/*
 * Static helpers build and style the Xamarin.Forms pieces of this UI class: labels, separators,
 * spacers, list views, progress bars and buttons, all drawing colours and sizes from shared static
 * members. Most text factories raise the named font size one step when LargeText is set. Label
 * factories can attach a tap recognizer whose handler speaks the text and stores the tapped
 * field's name in SelectedFieldName. The LabelEx handlers also track the selected and previous
 * LabelEx in shared static fields, so the earlier one is restored to normal styling. The error
 * helpers switch a LabelEx between error styling and plain styling, and ShowPopups persists a flag
 * in the application properties.
 */
using DralaVio.Core.Modules;
using System;
using Xamarin.Forms;

namespace DralaVio.Common
{
	public partial class UserInterface
	{
		/// <summary>
		/// Backed by Application.Current.Properties under "SYSTEM_ShowPopups", so
		/// Application.Current must already exist; reading returns true when the key has never been
		/// written.
		/// </summary>
		public static bool ShowPopups
		{
			get
			{
				bool result = true;
				if (Application.Current.Properties.ContainsKey("SYSTEM_ShowPopups"))
				{
					// The setter stores bool.ToString output ("True" or "False"), which
					// Convert.ToBoolean parses back; any other stored string makes
					// Convert.ToBoolean throw FormatException.
					result = Convert.ToBoolean(Application.Current.Properties["SYSTEM_ShowPopups"]);
				}
				return result;
			}
			set
			{
				Application.Current.Properties["SYSTEM_ShowPopups"] = value.ToString();
				// The save task is not awaited, so the setter returns before persistence finishes,
				// although the getter sees the new value at once because the dictionary is already
				// updated.
				Application.Current.SavePropertiesAsync();
			}
		}

		/// <summary>
		/// Passes straight through to the shared static field strPAFilter with no validation or
		/// persistence, so the value lasts only for the running process.
		/// </summary>
		public static string PAFilter
		{
			get
			{
				return UserInterface.strPAFilter;
			}
			set
			{
				UserInterface.strPAFilter = value;
			}
		}

		public static ActivityIndicator CreateActivityIndicator()
		{
			return new ActivityIndicator
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
		}

		/// <summary>
		/// The bar starts one step in rather than empty: for example, a finish of 4 gives 1.0 / 4 =
		/// 0.25. Because this is double division, a finish of 0 yields positive infinity instead of
		/// throwing.
		/// </summary>
		public static ProgressBarEx CreateProgressBar(double dblFinishPosition)
		{
			double progress = 1.0 / dblFinishPosition;
			return new ProgressBarEx
			{
				Progress = progress,
				BackgroundColor = Color.Transparent,
				ProgressColor = "#7C2B63",
				TrackColor = "#F3E9F5",
				Margin = 25.0,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
		}

		public static void UpdateProgressBar(ref ProgressBarEx pb, double dblFinishPosition, double dblCurrentPosition)
		{
			// Progress is the plain ratio with no clamping: 3 of 4 gives 0.75, and a current
			// position past the finish gives a value above 1. The ref parameter is never
			// reassigned, but it does force callers to pass a variable.
			double progress = dblCurrentPosition / dblFinishPosition;
			pb.Progress = progress;
		}

		/// <summary>
		/// The navigation variants use objColorSeparator at 1 unit thick, while the parameterless
		/// horizontal overload uses objColorSeparatorAlt.
		/// </summary>
		public static BoxView CreateSeparatorHorizontalNavigationButtons(double dblOpacity = 0.5)
		{
			return UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1.0, dblOpacity);
		}

		public static BoxView CreateSeparatorVerticalNavigationButtons(double dblOpacity = 0.5)
		{
			return UserInterface.CreateSeparatorVertical(1.0, dblOpacity);
		}

		public static BoxView CreateSeparatorHorizontal()
		{
			return UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorAlt, 1.0, 0.5);
		}

		public static BoxView CreateSeparatorHorizontal(Color objColor, double dblThickness = 1.0, double dblOpacity = 0.5)
		{
			// The thickness becomes the height, and the width request is fixed at 100, so the
			// line's final length depends on the layout options of its container.
			BoxView boxView = new BoxView
			{
				Color = objColor,
				HeightRequest = dblThickness,
				WidthRequest = 100.0
			};
			// Only a positive opacity is applied. Passing 0 or a negative value leaves the BoxView
			// at its default opacity of 1, so 0 produces a fully opaque line, not a hidden one.
			if (dblOpacity > 0.0)
			{
				boxView.Opacity = dblOpacity;
			}
			return boxView;
		}

		public static BoxView CreateSeparatorVertical(double dblThickness, double dblOpacity = 0.5)
		{
			return UserInterface.CreateSeparatorVertical(UserInterface.objColorSeparator, dblThickness, dblOpacity);
		}

		public static BoxView CreateSeparatorVertical(Color objColor, double dblThickness, double dblOpacity = 0.5)
		{
			// No HeightRequest is set, so a vertical line's length comes entirely from the layout
			// that holds it.
			BoxView boxView = new BoxView
			{
				Color = objColor,
				WidthRequest = dblThickness
			};
			if (dblOpacity > 0.0)
			{
				boxView.Opacity = dblOpacity;
			}
			return boxView;
		}

		public static BoxView CreateShading()
		{
			return UserInterface.CreateShading(UserInterface.objColorBgRowAlt);
		}

		public static BoxView CreateShading(Color objColor)
		{
			// Requests zero height, so the box takes visible size only from whatever layout
			// stretches it.
			return new BoxView
			{
				Color = objColor,
				HeightRequest = 0.0
			};
		}

		public static BoxView CreateSpacer(double dblHeight)
		{
			// A transparent box whose only effect is to take up dblHeight of vertical space.
			return new BoxView
			{
				Color = Color.Transparent,
				HeightRequest = dblHeight,
				WidthRequest = 100.0
			};
		}

		public static RoundedBoxView CreateRoundedBoxView(double dblCornerRadius, Color objStrokeColor, double dblStrokeThickness, Color objFillColor, double dblWidth, double dblHeight)
		{
			return new RoundedBoxView
			{
				CornerRadius = dblCornerRadius,
				FillColor = objFillColor,
				StrokeColor = objStrokeColor,
				StrokeThickness = dblStrokeThickness,
				HasShadow = false,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = dblWidth,
				HeightRequest = dblHeight
			};
		}

		public static RoundedBoxView CreateCircle(double dblRadius, Color objStrokeColor, double dblStrokeThickness, Color objFillColor)
		{
			// The radius is passed as the corner radius, the width and the height alike: 20 gives
			// a 20 by 20 box with a corner radius of 20.
			return UserInterface.CreateRoundedBoxView(dblRadius, objStrokeColor, dblStrokeThickness, objFillColor, dblRadius, dblRadius);
		}

		public static ListView CreateListView(int intRowHeight = 0)
		{
			ListView listView = new ListView(ListViewCachingStrategy.RecycleElement)
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = UserInterface.objColorBackground
			};
			// A row height of 0 means rows size themselves (HasUnevenRows). Any other value fixes
			// every row at that height, and RecycleElement caching reuses cells as the list
			// scrolls.
			if (intRowHeight == 0)
			{
				listView.HasUnevenRows = true;
			}
			else
			{
				listView.HasUnevenRows = false;
				listView.RowHeight = intRowHeight;
			}
			return listView;
		}

		/// <summary>
		/// The title size is always Large and ignores LargeText, unlike the header and sub-header
		/// factories below.
		/// </summary>
		public static Label CreateLabelTitle(string strText, bool bSpeak = true)
		{
			Label label = new Label
			{
				Text = strText,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				FontAttributes = FontAttributes.Bold,
				TextColor = UserInterface.objColorLabelEnabled,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			// When bSpeak is false, no recognizer is attached at all, so tapping the title does
			// nothing.
			if (bSpeak)
			{
				UserInterface.Label_EnableSpeech(ref label);
			}
			return label;
		}

		public static Label CreateLabelHeader(string strText, bool bSpeak = true)
		{
			double namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			// LargeText lifts headers from Medium to Large.
			if (UserInterface.LargeText)
			{
				namedSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
			}
			Label label = new Label
			{
				Text = strText,
				FontSize = namedSize,
				FontAttributes = FontAttributes.Bold,
				TextColor = UserInterface.objColorFgTitle,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				LineBreakMode = LineBreakMode.WordWrap
			};
			if (bSpeak)
			{
				UserInterface.Label_EnableSpeech(ref label);
			}
			return label;
		}

		/// <summary>
		/// Same as the header except one size smaller (Small, or Medium with LargeText).
		/// </summary>
		public static Label CreateLabelSubHeader(string strText, bool bSpeak = true)
		{
			double namedSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (UserInterface.LargeText)
			{
				namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			Label label = new Label
			{
				Text = strText,
				FontSize = namedSize,
				FontAttributes = FontAttributes.Bold,
				TextColor = UserInterface.objColorFgTitle,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				LineBreakMode = LineBreakMode.WordWrap
			};
			if (bSpeak)
			{
				UserInterface.Label_EnableSpeech(ref label);
			}
			return label;
		}

		/// <summary>
		/// Differs from the sub-header only in its regular weight and its objColorDralaVio colour.
		/// </summary>
		public static Label CreateLabelSubHeader2(string strText, bool bSpeak = true)
		{
			double namedSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (UserInterface.LargeText)
			{
				namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			Label label = new Label
			{
				Text = strText,
				FontSize = namedSize,
				FontAttributes = FontAttributes.None,
				TextColor = UserInterface.objColorDralaVio,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				LineBreakMode = LineBreakMode.WordWrap
			};
			if (bSpeak)
			{
				UserInterface.Label_EnableSpeech(ref label);
			}
			return label;
		}

		/// <summary>
		/// The size stays Medium whatever LargeText says. Unlike most factories here, passing
		/// bSpeak false still attaches the silent tap handler, so tapping still selects the field.
		/// </summary>
		public static Label CreateLabel(string strText, bool bSpeak = true)
		{
			double namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			Label label = new Label
			{
				Text = strText,
				FontSize = namedSize,
				TextColor = UserInterface.objColorLabelEnabled,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				LineBreakMode = LineBreakMode.WordWrap
			};
			if (bSpeak)
			{
				UserInterface.Label_EnableSpeech(ref label);
			}
			else
			{
				UserInterface.Label_DisableSpeech(ref label);
			}
			return label;
		}

		public static Label CreateLabelStatus(string strText, bool bSpeak = true)
		{
			// Built through CreateLabel, so it keeps the same tap behaviour; only the two colours
			// are overridden afterwards.
			Label label = UserInterface.CreateLabel(strText, bSpeak);
			label.TextColor = UserInterface.objColorFgStatus;
			label.BackgroundColor = UserInterface.objColorBgStatus;
			return label;
		}

		/// <summary>
		/// Each call adds one more recognizer. Calling it twice on the same label makes a single
		/// tap run the handler twice, speaking the text twice.
		/// </summary>
		public static void Label_EnableSpeech(ref Label lbl)
		{
			TapGestureRecognizer value = new TapGestureRecognizer();
			value.Tapped += UserInterface.Label_EnableSpeech_OnTapped;
			lbl.GestureRecognizers.Add(value);
		}

		public static void Label_DisableSpeech(ref Label lbl)
		{
			TapGestureRecognizer value = new TapGestureRecognizer();
			value.Tapped += UserInterface.Label_DisableSpeech_OnTapped;
			lbl.GestureRecognizers.Add(value);
		}

		public static void Label_EnableSpeech_OnTapped(object sender, EventArgs e)
		{
			// The cast throws InvalidCastException if this handler is ever attached to something
			// that is not a Label.
			Label label = (Label)sender;
			string text = label.Text;
			// The raw text, colon included, is spoken before the stripping below. A null Text
			// makes the Replace call on the next line throw NullReferenceException.
			UserInterface.Speek(General.SpeechFriendlyText(label.Text));
			// The order matters. Removing " :" first turns "Name :" into "Name", whereas removing
			// ":" first would leave "Name " with a trailing space that the second Replace no
			// longer matches.
			text = text.Replace(" :", "");
			text = text.Replace(":", "");
			// SelectedFieldName is shared static state, so the most recent tap from any label or
			// LabelEx overwrites it.
			UserInterface.SelectedFieldName = text;
			// Plain Label taps keep no reference to the label tapped before, so each tapped label
			// stays bold until something else restyles it.
			label.FontAttributes = FontAttributes.Bold;
		}

		public static void Label_DisableSpeech_OnTapped(object sender, EventArgs e)
		{
			// Same as the speaking handler minus the speech, letting a silent label still report
			// its field name.
			Label label = (Label)sender;
			string text = label.Text;
			text = text.Replace(" :", "");
			text = text.Replace(":", "");
			UserInterface.SelectedFieldName = text;
			label.FontAttributes = FontAttributes.Bold;
		}

		/// <summary>
		/// Attaches the speaking tap handler to a LabelEx; like the Label version, each call adds a
		/// new recognizer.
		/// </summary>
		public static void LabelEx_EnableSpeech(ref LabelEx lbl)
		{
			TapGestureRecognizer value = new TapGestureRecognizer();
			value.Tapped += UserInterface.LabelEx_EnableSpeech_OnTapped;
			lbl.GestureRecognizers.Add(value);
		}

		public static void LabelEx_DisableSpeech(ref LabelEx lbl)
		{
			TapGestureRecognizer value = new TapGestureRecognizer();
			value.Tapped += UserInterface.LabelEx_DisableSpeech_OnTapped;
			lbl.GestureRecognizers.Add(value);
		}

		public static void LabelEx_EnableSpeech_OnTapped(object sender, EventArgs e)
		{
			// The tapped label is stored in the shared static lblSelectedField first, and
			// everything below reads it from there.
			UserInterface.lblSelectedField = (LabelEx)sender;
			UserInterface.Speek(General.SpeechFriendlyText(UserInterface.lblSelectedField.Text));
			string text;
			// Name takes priority over Text as the field key, so the displayed wording can differ
			// from the reported field name; Text is used only when Name is null or empty.
			if (!string.IsNullOrEmpty(UserInterface.lblSelectedField.Name))
			{
				text = UserInterface.lblSelectedField.Name;
			}
			else
			{
				text = UserInterface.lblSelectedField.Text;
			}
			text = text.Replace(" :", "");
			text = text.Replace(":", "");
			UserInterface.SelectedFieldName = text;
			UserInterface.lblSelectedField.FontAttributes = FontAttributes.Bold;
			// The selected label is shown as white text on the objColorFail background.
			UserInterface.lblSelectedField.TextColor = UserInterface.objColorWhite;
			UserInterface.lblSelectedField.BackgroundColor = UserInterface.objColorFail;
			// lblPreviousField is null on the very first tap, so only the new selection is styled
			// in that case.
			if (UserInterface.lblPreviousField != null)
			{
				UserInterface.lblPreviousField.FontAttributes = FontAttributes.None;
				UserInterface.lblPreviousField.TextColor = UserInterface.objColorLabelEnabled;
				UserInterface.lblPreviousField.BackgroundColor = Color.Transparent;
			}
			// Recording the current label lets the next tap restore it to plain enabled styling.
			UserInterface.lblPreviousField = UserInterface.lblSelectedField;
		}

		/// <summary>
		/// Mirrors the speaking LabelEx handler step for step, only without the Speek call.
		/// </summary>
		public static void LabelEx_DisableSpeech_OnTapped(object sender, EventArgs e)
		{
			UserInterface.lblSelectedField = (LabelEx)sender;
			string text;
			if (!string.IsNullOrEmpty(UserInterface.lblSelectedField.Name))
			{
				text = UserInterface.lblSelectedField.Name;
			}
			else
			{
				text = UserInterface.lblSelectedField.Text;
			}
			text = text.Replace(" :", "");
			text = text.Replace(":", "");
			UserInterface.SelectedFieldName = text;
			UserInterface.lblSelectedField.FontAttributes = FontAttributes.Bold;
			UserInterface.lblSelectedField.TextColor = UserInterface.objColorWhite;
			UserInterface.lblSelectedField.BackgroundColor = UserInterface.objColorFail;
			if (UserInterface.lblPreviousField != null)
			{
				UserInterface.lblPreviousField.FontAttributes = FontAttributes.None;
				UserInterface.lblPreviousField.TextColor = UserInterface.objColorLabelEnabled;
				UserInterface.lblPreviousField.BackgroundColor = Color.Transparent;
			}
			UserInterface.lblPreviousField = UserInterface.lblSelectedField;
		}

		public static void LabelEx_RemoveError(ref LabelEx lbl, Color objBackgroundColor)
		{
			// The reset runs first and sets the background to transparent, then the caller's
			// colour replaces it; reversing the two steps would lose objBackgroundColor.
			UserInterface.LabelEx_RemoveError(ref lbl);
			lbl.BackgroundColor = objBackgroundColor;
		}

		public static void LabelEx_RemoveError(ref LabelEx lbl)
		{
			lbl.TextColor = UserInterface.objColorLabelEnabled;
			lbl.BackgroundColor = Color.Transparent;
			lbl.FontAttributes = FontAttributes.None;
			// In Xamarin.Forms, -1 means "unset", so the label returns to its natural height after
			// the fixed 46 that LabelEx_ShowError applies.
			lbl.HeightRequest = -1.0;
		}

		public static void LabelEx_ShowError(ref LabelEx lbl)
		{
			lbl.TextColor = UserInterface.objColorFgError;
			lbl.BackgroundColor = UserInterface.objColorBgError;
			lbl.FontAttributes = FontAttributes.Bold;
			lbl.HeightRequest = 46.0;
			// The label also stretches to fill horizontally. LabelEx_RemoveError does not undo
			// this, so a cleared label keeps FillAndExpand.
			lbl.HorizontalOptions = LayoutOptions.FillAndExpand;
		}

		public static void LabelEx_SelectError(ref LabelEx lbl)
		{
			// Applies the full error style first and then swaps in the selected-error background,
			// so every other error property stays as LabelEx_ShowError sets it.
			UserInterface.LabelEx_ShowError(ref lbl);
			lbl.BackgroundColor = UserInterface.objColorBgErrorSelected;
		}

		public static LabelEx CreateLabelExSubHeader(string strText, bool bSpeak = true)
		{
			// Named sizes here are measured for typeof(LabelEx), while CreateLabelExSubHeader2 and
			// CreateLabelEx measure for typeof(Label).
			double namedSize = Device.GetNamedSize(NamedSize.Small, typeof(LabelEx));
			if (UserInterface.LargeText)
			{
				namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(LabelEx));
			}
			LabelEx labelEx = new LabelEx
			{
				Text = strText,
				FontSize = namedSize,
				FontAttributes = FontAttributes.Bold,
				TextColor = UserInterface.objColorFgTitle,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				LineBreakMode = LineBreakMode.WordWrap
			};
			if (bSpeak)
			{
				UserInterface.LabelEx_EnableSpeech(ref labelEx);
			}
			return labelEx;
		}

		public static LabelEx CreateLabelExSubHeader2(string strText, bool bSpeak = true)
		{
			double namedSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (UserInterface.LargeText)
			{
				namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			// Underline is a string property on LabelEx, set to "true" here, alongside the
			// DralaVio colour and regular weight.
			LabelEx labelEx = new LabelEx
			{
				Text = strText,
				FontSize = namedSize,
				FontAttributes = FontAttributes.None,
				Underline = "true",
				TextColor = UserInterface.objColorDralaVio,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				LineBreakMode = LineBreakMode.WordWrap
			};
			if (bSpeak)
			{
				UserInterface.LabelEx_EnableSpeech(ref labelEx);
			}
			return labelEx;
		}

		/// <summary>
		/// The size stays Medium whatever LargeText says. As in CreateLabel, passing bSpeak false
		/// attaches the silent handler, so taps still update the selection highlight.
		/// </summary>
		public static LabelEx CreateLabelEx(string strText, bool bSpeak = true)
		{
			double namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			LabelEx labelEx = new LabelEx
			{
				Text = strText,
				FontSize = namedSize,
				TextColor = UserInterface.objColorLabelEnabled,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
				LineBreakMode = LineBreakMode.WordWrap
			};
			if (bSpeak)
			{
				UserInterface.LabelEx_EnableSpeech(ref labelEx);
			}
			else
			{
				UserInterface.LabelEx_DisableSpeech(ref labelEx);
			}
			return labelEx;
		}

		public static Label CreateLabelHelpHeader(string strText, bool bSpeak = true)
		{
			double namedSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (UserInterface.LargeText)
			{
				namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			// NoWrap keeps a help header on one line, so longer text is not wrapped; the header
			// also sits on objColorBgRowAlt rather than a transparent background.
			Label label = new Label
			{
				Text = strText,
				FontSize = namedSize,
				FontAttributes = FontAttributes.Bold,
				TextColor = UserInterface.objColorFgHeader,
				BackgroundColor = UserInterface.objColorBgRowAlt,
				LineBreakMode = LineBreakMode.NoWrap
			};
			if (bSpeak)
			{
				UserInterface.Label_EnableSpeech(ref label);
			}
			return label;
		}

		public static Label CreateLabelHelpSubHeader(string strText, bool bSpeak = true)
		{
			double namedSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
			if (UserInterface.LargeText)
			{
				namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			}
			// The text colour is fixed to black instead of one of the shared colour fields.
			Label label = new Label
			{
				Text = strText,
				FontSize = namedSize,
				FontAttributes = FontAttributes.Bold,
				TextColor = Color.Black,
				BackgroundColor = Color.Transparent,
				LineBreakMode = LineBreakMode.WordWrap
			};
			if (bSpeak)
			{
				UserInterface.Label_EnableSpeech(ref label);
			}
			return label;
		}

		/// <summary>
		/// Restyles an existing label to match CreateLabelHeader, leaving its text and gesture
		/// recognizers untouched.
		/// </summary>
		public static void FormatLabelHeader(ref Label lbl)
		{
			double namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			if (UserInterface.LargeText)
			{
				namedSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
			}
			lbl.FontSize = namedSize;
			lbl.FontAttributes = FontAttributes.Bold;
			lbl.TextColor = UserInterface.objColorFgTitle;
			lbl.BackgroundColor = Color.Transparent;
			lbl.HorizontalOptions = LayoutOptions.StartAndExpand;
			lbl.VerticalOptions = LayoutOptions.CenterAndExpand;
			lbl.LineBreakMode = LineBreakMode.WordWrap;
		}

		/// <summary>
		/// Matches CreateLabel's styling but sets no LineBreakMode and adds no recognizer.
		/// </summary>
		public static void FormatLabel(ref Label lbl)
		{
			double namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			lbl.FontSize = namedSize;
			lbl.TextColor = UserInterface.objColorLabelEnabled;
			lbl.BackgroundColor = Color.Transparent;
			lbl.HorizontalOptions = LayoutOptions.StartAndExpand;
			lbl.VerticalOptions = LayoutOptions.CenterAndExpand;
		}

		public static void PadLabel(ref Label lbl)
		{
			// Each call adds three more spaces to both ends: "OK" becomes "   OK   ", and a second
			// call gives six spaces on each side. A null Text yields six spaces.
			lbl.Text = "   " + lbl.Text + "   ";
		}

		public static ButtonEx CreateButtonWebLink(string strText, double dblWidth = 0.0)
		{
			// The font comes from Font.SystemFontOfSize rather than a FontSize double, and
			// LargeText lifts it from Small to Medium.
			Font font = Font.SystemFontOfSize(NamedSize.Small);
			if (UserInterface.LargeText)
			{
				font = Font.SystemFontOfSize(NamedSize.Medium);
			}
			// Device.OnPlatform takes the iOS, Android and Windows Phone values in that order,
			// giving a height of 60 on iOS and 50 elsewhere.
			ButtonEx buttonEx = new ButtonEx
			{
				Text = strText,
				TextColor = UserInterface.objColorWebLink,
				BackgroundColor = Color.Transparent,
				BorderColor = Color.Transparent,
				Font = font,
				FontAttributes = FontAttributes.Bold,
				Underline = "true",
				HeightRequest = (double)Device.OnPlatform<int>(60, 50, 50),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			// A width of 0 or less leaves the width to the layout; only positive values become a
			// WidthRequest.
			if (dblWidth > 0.0)
			{
				buttonEx.WidthRequest = dblWidth;
			}
			return buttonEx;
		}

		/// <summary>
		/// Always Small, since LargeText is ignored, and aligned to the end horizontally and the
		/// top vertically, unlike the centred buttons.
		/// </summary>
		public static ButtonEx CreateButtonClearSignature(string strText)
		{
			Font font = Font.SystemFontOfSize(NamedSize.Small);
			return new ButtonEx
			{
				Text = strText,
				TextColor = UserInterface.objColorDralaVio,
				BackgroundColor = Color.Transparent,
				BorderColor = Color.Transparent,
				Font = font,
				FontAttributes = FontAttributes.Bold,
				HeightRequest = (double)Device.OnPlatform<int>(60, 50, 50),
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Start
			};
		}

		public static ButtonEx CreateButtonInline(string strText, bool bSelected = false, double dblWidth = 0.0)
		{
			Color objColorBorderButton = UserInterface.objColorBorderButton;
			Color objColorFgButton = UserInterface.objColorFgButton;
			Color objColorBgButton = UserInterface.objColorBgButton;
			double namedSize = Device.GetNamedSize(NamedSize.Small, typeof(Button));
			if (UserInterface.LargeText)
			{
				namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button));
			}
			// Selection swaps all three colours (text, background and border) to their selected
			// variants together.
			if (bSelected)
			{
				objColorFgButton = UserInterface.objColorFgSelected;
				objColorBgButton = UserInterface.objColorBgSelected;
				objColorBorderButton = UserInterface.objColorBorderButtonSelected;
			}
			ButtonEx buttonEx = new ButtonEx
			{
				Text = strText,
				TextColor = objColorFgButton,
				BackgroundColor = objColorBgButton,
				BorderColor = objColorBorderButton,
				FontSize = namedSize,
				FontAttributes = FontAttributes.None,
				BorderWidth = 1.0,
				BorderRadius = 6,
				HeightRequest = 46.0,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			if (dblWidth > 0.0)
			{
				buttonEx.WidthRequest = dblWidth;
			}
			return buttonEx;
		}

		/// <summary>
		/// Compared with CreateButtonInline, this button has a 2-unit border, radius 8, start
		/// alignment, left-aligned text, no forced capitals, and padding set to dblFontSize_Micro.
		/// </summary>
		public static ButtonEx CreateButtonActionList(string strText, bool bSelected = false, double dblWidth = 0.0)
		{
			Color objColorBorderButton = UserInterface.objColorBorderButton;
			Color objColorFgButton = UserInterface.objColorFgButton;
			Color objColorBgButton = UserInterface.objColorBgButton;
			double namedSize = Device.GetNamedSize(NamedSize.Small, typeof(Button));
			if (UserInterface.LargeText)
			{
				namedSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button));
			}
			if (bSelected)
			{
				objColorFgButton = UserInterface.objColorFgSelected;
				objColorBgButton = UserInterface.objColorBgSelected;
				objColorBorderButton = UserInterface.objColorBorderButtonSelected;
			}
			ButtonEx buttonEx = new ButtonEx
			{
				Text = strText,
				TextColor = objColorFgButton,
				BackgroundColor = objColorBgButton,
				BorderColor = objColorBorderButton,
				FontSize = namedSize,
				Capitals = "false",
				TextAlign = "left",
				Padding = UserInterface.dblFontSize_Micro,
				FontAttributes = FontAttributes.None,
				BorderWidth = 2.0,
				BorderRadius = 8,
				HeightRequest = 46.0,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			if (dblWidth > 0.0)
			{
				buttonEx.WidthRequest = dblWidth;
			}
			return buttonEx;
		}

		/// <summary>
		/// bSelected defaults to true here, unlike the other button factories. The radius and
		/// border width set after CreateButtonVoiceRecorder returns override whatever it assigned.
		/// </summary>
		public static ButtonEx CreateButtonVoiceRecorderRounded(string strName, bool bSelected = true)
		{
			ButtonEx buttonEx = UserInterface.CreateButtonVoiceRecorder(strName, bSelected);
			buttonEx.BorderRadius = 50;
			buttonEx.BorderWidth = 2.0;
			return buttonEx;
		}
	}
}
