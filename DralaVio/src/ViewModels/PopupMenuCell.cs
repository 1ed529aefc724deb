/*
 * Builds one row of the popup menu as a five-column grid whose rows hold a top separator line, the
 * content line and a bottom separator line. Column 0 holds the group indicator, column 2 the title
 * with the name drawn over it, and column 4 the traffic light, with columns 1 and 3 as spacers.
 * Nearly every size, colour, font and image is bound to a PopupMenuCellData property, mostly the
 * underscore-prefixed ones that the data object computes itself. The layout of a row is therefore
 * decided by the data, not here.
 */
using DralaVio.Core;
using DralaVio.Common;

using Xamarin.Forms;
using Rg.Plugins.Popup.Events;

namespace DralaVio.ViewModels
{
    public class PopupMenuCell : ViewCell
    {
        public PopupMenuCell()
        {
            // intRow and intCol track the grid cell the next child goes into, and each section
            // advances them.
            var intRow = 0;
            var intCol = 0;

            var viewGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = new Thickness(0, 0, 0, 0),
                RowDefinitions =
                                {
                                    new RowDefinition { Height = GridLength.Auto },
                                    new RowDefinition { Height = GridLength.Auto },
                                    new RowDefinition { Height = GridLength.Auto },
                                    new RowDefinition { Height = GridLength.Auto }
                                },
                ColumnDefinitions =
                                {
                                    new ColumnDefinition { Width = GridLength.Auto },
                                    new ColumnDefinition { Width = new GridLength(5, GridUnitType.Absolute) },
                                    new ColumnDefinition { Width = new GridLength(100, GridUnitType.Star) },
                                    new ColumnDefinition { Width = new GridLength(5, GridUnitType.Absolute) },
                                    new ColumnDefinition { Width = GridLength.Auto },
                                }
            };

            // Row 1 is the content row. Its height and the widths of the two spacer columns come
            // from the data, so group headers, group members and plain items can be indented
            // differently.
            viewGrid.RowDefinitions[1].SetBinding(RowDefinition.HeightProperty, "_HeightRequest", BindingMode.Default);
            viewGrid.ColumnDefinitions[1].SetBinding(ColumnDefinition.WidthProperty, "_SpacerColumnLeftWidth", BindingMode.Default);
            viewGrid.ColumnDefinitions[3].SetBinding(ColumnDefinition.WidthProperty, "_SpacerColumnRightWidth", BindingMode.Default);

            #region Line Separator

            intRow = 0;
            intCol = 0;

            var seperator1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1d, 0.5);
            seperator1.SetBinding(BoxView.HeightRequestProperty, "_SeparatorHeightRequestTop", BindingMode.Default);
            // The left and right arguments 0 and 5 make the separator span all five columns of row
            // 0. Its height binding lets the data hide it by setting the height to zero.
            viewGrid.Children.Add(seperator1, 0, 5, intRow, intRow + 1);
            intRow++;

            #endregion

            #region Group Indicator

            intCol = 0;

            var imgIndicator = new ImageEx
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            imgIndicator.SetBinding(Image.SourceProperty, "IndicatorFileName", BindingMode.Default);
            imgIndicator.SetBinding(Image.WidthRequestProperty, "IndicatorWidth", BindingMode.Default);
            imgIndicator.SetBinding(Image.HeightRequestProperty, "IndicatorWidth", BindingMode.Default);
            // The two increments skip spacer column 1, so the title and name go into column 2.
            viewGrid.Children.Add(imgIndicator, intCol, intRow);
            intCol++;
            intCol++;

            #endregion

            #region Title

            var lblTitle = new Label
            {
                FontAttributes = FontAttributes.Bold,
                TextColor = UserInterface.objColorLabelEnabled,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start
            };
            lblTitle.SetBinding(Label.TextProperty, "Title", BindingMode.Default);
            lblTitle.SetBinding(Label.FontSizeProperty, "_FontSize", BindingMode.Default);
            // Title and Name share column 2 of row 1. When a title exists, Name is shifted down by
            // _TranslationY so it draws below the title rather than on top of it.
            viewGrid.Children.Add(lblTitle, intCol, intRow);

            #endregion

            #region Name

            var lblName = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            lblName.SetBinding(Label.TextProperty, "Name", BindingMode.Default);
            lblName.SetBinding(Label.FontSizeProperty, "_FontSize", BindingMode.Default);
            lblName.SetBinding(Label.FontAttributesProperty, "_Style", BindingMode.Default);
            lblName.SetBinding(Label.TextColorProperty, "_TextColor", BindingMode.Default);
            lblName.SetBinding(Label.TranslationYProperty, "_TranslationY", BindingMode.Default);
            viewGrid.Children.Add(lblName, intCol, intRow);
            intCol++;
            intCol++;

            #endregion

            #region Traffic Lights

            var imgTrafficLight = new ImageEx
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            imgTrafficLight.SetBinding(Image.SourceProperty, "_TrafficLightFileName", BindingMode.Default);
            imgTrafficLight.SetBinding(Image.WidthRequestProperty, "_TrafficLightWidth", BindingMode.Default);
            imgTrafficLight.SetBinding(Image.HeightRequestProperty, "_TrafficLightWidth", BindingMode.Default);
            // After the two increments intCol is 4, the last column, where the traffic light is
            // placed. Its width and height both bind to _TrafficLightWidth, which is zero when no
            // light is shown.
            viewGrid.Children.Add(imgTrafficLight, intCol, intRow);
            intRow++;

            #endregion

            #region Line Separator

            intCol = 0;

            var seperator2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1d, 0.5);
            seperator2.SetBinding(BoxView.HeightRequestProperty, "_SeparatorHeightRequestBottom", BindingMode.Default);
            // intRow is now 2, so the bottom separator takes row 2 across all columns. The data
            // sets its height to 6 for items marked as separators.
            viewGrid.Children.Add(seperator2, 0, 5, intRow, intRow + 1);

            var viewParent = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Children = { viewGrid }
            };
            // The background, height and padding of the whole row bind on the outer layout, so a
            // group header's background colour also fills the padded area.
            viewParent.SetBinding(StackLayout.BackgroundColorProperty, "_BackgroundColor", BindingMode.Default);
            viewParent.SetBinding(StackLayout.HeightRequestProperty, "_HeightRequest", BindingMode.Default);
            viewParent.SetBinding(StackLayout.PaddingProperty, "_Padding", BindingMode.Default);

            #endregion

            View = viewParent;
        }
    }
}
