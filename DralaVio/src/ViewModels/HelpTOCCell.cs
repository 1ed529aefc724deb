/*
 * Builds one table-of-contents row for the help screen: a bold chapter index in a fixed narrow
 * column, followed by the chapter text. Both are bound to HelpTOCCellData by property name.
 */
using DralaVio.Core;
using DralaVio.Access;
using DralaVio.Common;

using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    public class HelpTOCCell : ViewCell
    {
        public HelpTOCCell()
        {
            // A fixed size, so this text does not follow the platform's named sizes.
            double dblFontSize = 15;
            int intIndexWidth = 30;

            Label lblIndex = new Label
            {
                FontSize = dblFontSize,
                FontAttributes = FontAttributes.Bold,
                TextColor = UserInterface.objColorDralaVio,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                WidthRequest = intIndexWidth
            };
            lblIndex.SetBinding(Label.TextProperty, "ChapterIndex", BindingMode.Default);

            // The requested width is 250 - 30 = 220, so index and text together ask for 250 units
            // whatever the chapter text, and longer text wraps within that width.
            Label lblText = new Label
            {
                FontSize = dblFontSize,
                FontAttributes = FontAttributes.None,
                TextColor = UserInterface.objColorHelpTOC,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                WidthRequest = 250 - intIndexWidth
            };
            lblText.SetBinding(Label.TextProperty, "ChapterText", BindingMode.Default);

            StackLayout viewParent = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(5, 5, 5, 5),
                Spacing = 0,
                Children = { lblIndex, lblText }
            };

            View = viewParent;
        }
    }
}
