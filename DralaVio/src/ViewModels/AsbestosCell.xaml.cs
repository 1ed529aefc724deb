/*
 * Builds a list cell that shows one asbestos sample: the sample ID in bold, then location, then
 * element type, then a row pairing sample type with its result. Each label's text and font size
 * are bound by property-name strings to the cell's binding context, and those names match
 * properties on AsbestosCellData. The result label also takes its colour from a binding. Because
 * the paths are plain strings, renaming a data property leaves its label empty without any compile
 * error.
 */
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
	public class AsbestosCell : ViewCell
	{

		public AsbestosCell ()
		{
			Label lblSampleID = new Label { };
			lblSampleID.FontAttributes = FontAttributes.Bold;
			lblSampleID.HorizontalOptions = LayoutOptions.StartAndExpand;
			lblSampleID.TextColor = Common.UserInterface.objColorLabelEnabled;
			lblSampleID.SetBinding (Label.TextProperty, "SampleID");
			// Every label binds its font size to the same _FontSize property, so one change on the
			// data object resizes all five labels together.
			lblSampleID.SetBinding (Label.FontSizeProperty, "_FontSize");

			Label lblLocation = new Label { };
			lblLocation.FontAttributes = FontAttributes.None;
			lblLocation.HorizontalOptions = LayoutOptions.FillAndExpand;
			lblLocation.TextColor = Common.UserInterface.objColorLabelEnabled;
			lblLocation.SetBinding (Label.TextProperty, "_Location");
			lblLocation.SetBinding (Label.FontSizeProperty, "_FontSize");

			Label lblElementType = new Label { };
			lblElementType.FontAttributes = FontAttributes.None;
			lblElementType.HorizontalOptions = LayoutOptions.FillAndExpand;
			lblElementType.TextColor = Common.UserInterface.objColorLabelEnabled;
			lblElementType.SetBinding (Label.TextProperty, "ElementType");
			lblElementType.SetBinding (Label.FontSizeProperty, "_FontSize");

			Label lblSampleType = new Label { };
			lblSampleType.FontAttributes = FontAttributes.None;
			lblSampleType.HorizontalOptions = LayoutOptions.StartAndExpand;
			lblSampleType.TextColor = Common.UserInterface.objColorDralaVio;
			lblSampleType.SetBinding (Label.TextProperty, "SampleType");
			lblSampleType.SetBinding (Label.FontSizeProperty, "_FontSize");

			Label lblResults = new Label { };
			lblResults.FontAttributes = FontAttributes.None;
			lblResults.HorizontalOptions = LayoutOptions.EndAndExpand;
			// The result label has no fixed TextColor; its colour comes only from the binding,
			// which the data object sets from the result value.
			lblResults.SetBinding (Label.TextColorProperty, "_SampleResultsTextColor");
			lblResults.SetBinding (Label.TextProperty, "SampleResults");
			lblResults.SetBinding (Label.FontSizeProperty, "_FontSize");

			// This row places the sample type at the start and pushes the result towards the end
			// through its EndAndExpand option, with 10 units between them.
			StackLayout stackSampleType = new StackLayout{ 
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(0, 0, 0, 0),
				Spacing = 10 };

			stackSampleType.Children.Add (lblSampleType);
			stackSampleType.Children.Add (lblResults);

			StackLayout stack = new StackLayout{ 
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness (5, 5, 5, 5),
				Spacing = 0 };

			stack.Children.Add (lblSampleID);
			stack.Children.Add (lblLocation);
			stack.Children.Add (lblElementType);
			stack.Children.Add (stackSampleType);

			// Assigning View is what makes the stacked layout the cell's visible content; without
			// it the cell renders nothing.
			View = stack;
		
		}
	}
}
