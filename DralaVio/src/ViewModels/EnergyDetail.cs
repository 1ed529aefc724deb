/*
 * Builds a list row that shows a page index, a page title and a square status image, each bound by
 * name to an underscore-prefixed property of EnergyCellData. EnergyCellData derives those display
 * values from three flags. LargeText sets the font and image size, IsEnabled sets the row and text
 * colours, and PageCompleted together with IsEnabled picks the indicator image. Each flag setter
 * recomputes its derived values on every assignment, even when the flag is unchanged, so assigning
 * a flag its current value refreshes the display. The derived properties keep their defaults (0
 * and null) until the matching flag setter has been called once.
 */
using Xamarin.Forms;
using DralaVio.Common;

namespace DralaVio.ViewModels
{
    public class EnergyCell : ViewCell
    {
        public EnergyCell()
        {
            // Fixed pixel widths for the first two grid columns. The labels request the same
            // widths so their text stays inside its column, and the third column sizes itself to
            // the image.
            int iClmPageIndex = 32;
            int iClmPageTitle = 240;
            int iRow_Index = 0;

            var grid = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                RowSpacing = 0, ColumnSpacing = 0, Padding = new Thickness(0, 0, 0, 0)
            };

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(iClmPageIndex, GridUnitType.Absolute) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(iClmPageTitle, GridUnitType.Absolute) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var lblPageIndex = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                WidthRequest = iClmPageIndex
            };
            lblPageIndex.SetBinding(Label.TextProperty, "PageIndex");
            // Index and title colours come from separate properties, so IsEnabled can grey them
            // out independently of the background.
            lblPageIndex.SetBinding(Label.TextColorProperty, "_PageIndexColor");
            lblPageIndex.SetBinding(Label.FontSizeProperty, "_FontSize");

            grid.Children.Add(lblPageIndex, 0, iRow_Index);

            var lblPageTitle = new Label
            {
                FontAttributes = FontAttributes.None,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                WidthRequest = iClmPageTitle
            };
            lblPageTitle.SetBinding(Label.TextProperty,"PageTitle");
            lblPageTitle.SetBinding(Label.TextColorProperty, "_PageTitleColor");
            lblPageTitle.SetBinding(Label.FontSizeProperty, "_FontSize");
            grid.Children.Add(lblPageTitle, 1, iRow_Index);

            var imgPageCompleted = new ImageEx
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            imgPageCompleted.SetBinding(Image.SourceProperty, "_PageCompletedFileName");
            // Width and height are bound to the same value, so the indicator is always square: 27
            // for large text, 23 otherwise.
            imgPageCompleted.SetBinding(VisualElement.WidthRequestProperty, "_PageCompletedWidth");
            imgPageCompleted.SetBinding(VisualElement.HeightRequestProperty, "_PageCompletedWidth");
            grid.Children.Add(imgPageCompleted, 2, iRow_Index);

            var cell = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10, 5, 10, 5),
                Spacing = 0,
                Children =
                {
                    grid
                }
            };
            // The background is bound on the outer layout, so a disabled row's colour also covers
            // the padding around the grid.
            cell.SetBinding(VisualElement.BackgroundColorProperty, "_BackgroundColor");
            View = cell;
        }
    }

    public class EnergyCellData : ObservableObject
    {
        public string PageIndex { get; set; }
        public string PageTitle { get; set; }

        private bool bPageCompleted = false;
        public bool PageCompleted
        {
            get {return bPageCompleted; }
            set
            {
                // The old name is captured before recomputing so a notification is raised only
                // when the image name differs. For example, switching true to false while enabled
                // goes from GoIndicator to StopIndicator and notifies, while any change made while
                // disabled stays NeutralIndicator and raises nothing.
                string strOriginalValue = _PageCompletedFileName;

                if (bPageCompleted != value)
                {
                    bPageCompleted = value;
                }
                // A disabled row shows the neutral indicator whatever the completed flag is. The
                // flag is still stored, so the matching indicator returns when the row is
                // re-enabled.
                if (bIsEnabled) 
                {
                    _PageCompletedFileName = bPageCompleted ? "GoIndicator" : "StopIndicator";
                }
                else
                {
                    _PageCompletedFileName = "NeutralIndicator";
                }
 
                // Only the derived image name is announced; PageCompleted itself raises no
                // notification.
                if (_PageCompletedFileName != strOriginalValue)
                {
                    OnPropertyChanged("_PageCompletedFileName");
                }
            }
        }

        public double _FontSize { get; private set; }
        private bool bLargeText = true;
        public bool LargeText
        {
            get { return bLargeText; }
            set
            {
                if (bLargeText != value)
                {
                    bLargeText = value;
                }
                // Large text gives font 17 and image 27, small text gives 13 and 23. Both
                // notifications are raised unconditionally because the cell binds the font size on
                // two labels and the image size on both dimensions.
                _FontSize = bLargeText ? 17d : 13d;
                _PageCompletedWidth = bLargeText ? 27 : 23;

                OnPropertyChanged("_FontSize");
                OnPropertyChanged("_PageCompletedWidth");
            }
        }

        public int _PageCompletedWidth { get; private set; }

        private bool bIsEnabled = true;
        public bool IsEnabled
        {
            get { return bIsEnabled;  }
            set
            {
                if (bIsEnabled != value)
                {
                    bIsEnabled = value;
                }
                // The enabled and disabled palettes come from UserInterface statics, and all three
                // colour notifications are raised on every assignment.
                if (bIsEnabled)
                {
                    _BackgroundColor = Color.Transparent;
                    _PageIndexColor = UserInterface.objColorDralaVio;
                    _PageTitleColor = UserInterface.objColorHelpTOC;
                }
                else
                {
                    _BackgroundColor = UserInterface.objColorBgRowAlt;
                    _PageIndexColor = UserInterface.objColorLabelDisabled;
                    _PageTitleColor = UserInterface.objColorLabelDisabled;
                }
                OnPropertyChanged("_BackgroundColor");
                OnPropertyChanged("_PageIndexColor");
                OnPropertyChanged("_PageTitleColor");
                // This line must run after bIsEnabled is updated, because the PageCompleted setter
                // reads it to choose the image.
                PageCompleted = PageCompleted;  // Force 'neutral' indicator when not enabled
            }
        }

        public Color _BackgroundColor { get; private set; }
        public Color _PageIndexColor { get; private set; }
        public Color _PageTitleColor { get; private set; }
        public string _PageCompletedFileName { get; private set; }
    }
}
