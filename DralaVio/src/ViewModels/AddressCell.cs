/*
 * Builds the list row for one address: a top line with the bold UPRN on the left, the statistics
 * text pushed to the right and a selection switch, and the full address on a second line below.
 * Every displayed value comes from bindings whose paths match the AddressCellData properties, so
 * the cell holds no data of its own. Toggling the switch also sets and clears shared state on
 * UserInterface, briefly disabling and re-enabling the address list.
 */
using DralaVio.Core;
using DralaVio.Common;

using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    public class AddressCell : ViewCell
    {
        public AddressCell()
        {
            // Medium is resolved per platform for a Label, so all three labels share one
            // platform-dependent size.
            var dblFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            var lblUPRN = new Label
            {
                FontSize = dblFontSize,
                FontAttributes = FontAttributes.Bold,
                TextColor = UserInterface.objColorLabelEnabled,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            lblUPRN.SetBinding(Label.TextProperty, "UPRN", BindingMode.Default);

            var lblStatistics = new Label
            {
                FontSize = dblFontSize,
                FontAttributes = FontAttributes.Bold,
                TextColor = UserInterface.objColorPass,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            lblStatistics.SetBinding(Label.TextProperty, "Statistics", BindingMode.Default);

            var swSelected = new Switch();
            // Device.OnPlatform takes the iOS, Android and Windows Phone values in that order, so
            // the switch is drawn 1.4 times larger on Android only.
            swSelected = new Switch
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Scale = Device.OnPlatform(1d, 1.4d, 1d)
            };
            // In Xamarin.Forms IsToggled binds two-way by default, so the user's toggle is written
            // back to Selected on the bound item.
            swSelected.SetBinding(Switch.IsToggledProperty, "Selected", BindingMode.Default);
            swSelected.Toggled += swSelected_Toggled;

            var viewVert = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 0, 0, 0),
                Spacing = 10,
                Children = { lblUPRN, lblStatistics, swSelected }
            };

            var lblAddress = new Label
            {
                FontSize = dblFontSize,
                FontAttributes = FontAttributes.None,
                TextColor = UserInterface.objColorLabelEnabled,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            lblAddress.SetBinding(Label.TextProperty, "Address", BindingMode.Default);

            var viewVert2 = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(5, 5, 5, 5),
                Spacing = 0,
                Children = { viewVert, lblAddress }
            };
            // The background colour of the whole row, covering both lines, follows the item's
            // BackgroundColor.
            viewVert2.SetBinding(StackLayout.BackgroundColorProperty, "BackgroundColor", BindingMode.Default);

            View = viewVert2;
        }

        private void swSelected_Toggled(object sender, ToggledEventArgs e)
        {
            // The flag is raised before the list is disabled and cleared before it is re-enabled,
            // so code reacting to the disable sees it set. When the handler returns, the flag is
            // false and the list enabled again.
            UserInterface.AddressList_ItemToggled = true;
            UserInterface.AddressList.IsEnabled = false;
            UserInterface.AddressList_ItemToggled = false;
            UserInterface.AddressList.IsEnabled = true;
        }
    }
}
