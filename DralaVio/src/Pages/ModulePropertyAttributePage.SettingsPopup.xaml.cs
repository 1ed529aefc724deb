/*
 * Builds the page's settings popup and the translucent mask laid behind it, then shows or hides
 * them by toggling visibility. CreatePopup_Mask and CreatePopup_Settings only construct hidden
 * views and store them in fields, so both must run before ShowPopup_Settings, HidePopups or
 * IsPopupActive touch those fields. The mask's visibility doubles as the page's "a popup is open"
 * flag. The opacity slider previews its value on the live mask, while the Apply, Cancel and close
 * buttons hand off to the btnSettingsYes_OnButtonClicked and btnSettingsNo_OnButtonClicked
 * handlers.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Core;
using System.Net.Http;
using DralaVio.Access;
using Plugin.Media;
using DralaVio.Common;
using Plugin.Media.Abstractions;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using Plugin.FilePicker;
using SkiaSharp;
using SkiaSharp.Views.Forms;

using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
namespace DralaVio.Pages {
   public partial class ModulePropertyAttributePage : ContentPage {
      #region Popups Events

      /// <summary>
      /// The mask starts hidden at MaskOpacity; slSettingsOption6_ValueChanged later changes its
      /// Opacity directly while the popup is open.
      /// </summary>
      private void CreatePopup_Mask() {
         objContentViewMask = new ContentView() {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            IsVisible = false,
            Padding = 0,
            BackgroundColor = UserInterface.objColorMask,
            Opacity = MaskOpacity
         };
      }

      private void CreatePopup_Settings() {

         // Eight rows hold the header, a divider and six options; column 0 is fixed at 350 and the
         // star column takes whatever width the 450-wide popup leaves for the switches.
         objGridSettings = new Grid {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.Start,
            RowDefinitions = {
                  new RowDefinition{Height = new GridLength(dblWidthPhotoButton)},              //  0.  Header
                  new RowDefinition{Height = new GridLength(2)},                                //  1.  Divider Line
                  new RowDefinition{Height = GridLength.Auto},                                  //  2.  Option 1
                  new RowDefinition{Height = GridLength.Auto},                                  //  3.  Option 2
                  new RowDefinition{Height = GridLength.Auto},                                  //  4.  Option 3
                  new RowDefinition{Height = GridLength.Auto},                                  //  5.  Option 4
                  new RowDefinition{Height = GridLength.Auto},                                  //  6.  Option 5
                  new RowDefinition{Height = GridLength.Auto}                                  //  7.  Option 6
               },
            ColumnDefinitions = {
                  new ColumnDefinition { Width = new GridLength(350) },                          //  Column - Header, Options
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }          //  Column - Switches
               }
         };
         objGridSettings.RowSpacing = 15;
         // Column spacing reuses dblLocationHeight, so changing that value also widens or narrows
         // the gap before the switches.
         objGridSettings.ColumnSpacing = dblLocationHeight;
         objGridSettings.Padding = new Thickness(0, 0, 0, 0);

         intRow = 0;

         // The header shading is added before the label and close button so that later children
         // draw on top of it.
         BoxView objBoxView = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
         objGridSettings.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

         intRow = 0;

         // The header text takes the background color so it stands out on the dark header shading.
         lblSettingsHeader = UserInterface.CreateLabelHeader("CHANGE SETTINGS", true);
         lblSettingsHeader.TextColor = UserInterface.objColorBackground;
         lblSettingsHeader.HorizontalOptions = LayoutOptions.CenterAndExpand;
         objGridSettings.Children.Add(lblSettingsHeader, 0, 2, intRow, intRow + 1);

         btnSettingsClose = UserInterface.CreateButtonPopupClose();
         btnSettingsClose.BackgroundColor = UserInterface.objColorDralaVioLight;
         // The close button shares the Cancel handler, so closing from the header behaves the same
         // as pressing Cancel.
         btnSettingsClose.Clicked += btnSettingsNo_OnButtonClicked;
         objGridSettings.Children.Add(btnSettingsClose, 1, intRow);
         intRow++;

         // Row 1 is the 2-unit divider under the header, spanning both columns.
         objBoxView = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
         objGridSettings.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
         intRow++;

         lblSettingsOption1 = UserInterface.CreateLabelEx("Sort Items by Alphabetical Order :", true);
         objGridSettings.Children.Add(lblSettingsOption1, 0, intRow);

         // Each switch starts at the current value of its setting, here SortOrderAlpha.
         swSettingsOption1 = UserInterface.CreateSwitch(SortOrderAlpha);
         objGridSettings.Children.Add(swSettingsOption1, 1, intRow);
         intRow++;

         // Light shading goes on rows 3, 5 and 7, before that row's label and switch, giving
         // striped rows behind the controls.
         objBoxView = UserInterface.CreateShading();
         objGridSettings.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

         lblSettingsOption2 = UserInterface.CreateLabelEx("Show Non-Core Items :", true);
         objGridSettings.Children.Add(lblSettingsOption2, 0, intRow);

         swSettingsOption2 = UserInterface.CreateSwitch(ShowNonCore);
         objGridSettings.Children.Add(swSettingsOption2, 1, intRow);
         intRow++;

         lblSettingsOption3 = UserInterface.CreateLabelEx("Show Non-Essential Information (Component Type, Action Type, UOM, Total Cost and Component Life) :", true);
         objGridSettings.Children.Add(lblSettingsOption3, 0, intRow);

         swSettingsOption3 = UserInterface.CreateSwitch(ShowNonEssential);
         objGridSettings.Children.Add(swSettingsOption3, 1, intRow);
         intRow++;

         objBoxView = UserInterface.CreateShading();
         objGridSettings.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

         lblSettingsOption4 = UserInterface.CreateLabelEx("Use Continuous Selection Mode (for Component Number, Existing Component Name, Replacement Component Name, Condition and Priority) :", true);
         objGridSettings.Children.Add(lblSettingsOption4, 0, intRow);

         swSettingsOption4 = UserInterface.CreateSwitch(ContinuousMode);
         objGridSettings.Children.Add(swSettingsOption4, 1, intRow);
         intRow++;

         lblSettingsOption5 = UserInterface.CreateLabelEx("Use Large Font Size :", true);
         objGridSettings.Children.Add(lblSettingsOption5, 0, intRow);

         swSettingsOption5 = UserInterface.CreateSwitch(LargeText);
         objGridSettings.Children.Add(swSettingsOption5, 1, intRow);
         intRow++;

         objBoxView = UserInterface.CreateShading();
         objGridSettings.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

         // The percentage truncates toward zero, e.g. MaskOpacity 0.655 gives (int)65.5 = 65,
         // shown as "65%".
         lblSettingsOption6 = UserInterface.CreateLabelEx("Change Background Opacity (" + ((int)(MaskOpacity * 100.0)).ToString() + "%) :", true);
         objGridSettings.Children.Add(lblSettingsOption6, 0, intRow);

         // The 0.0 to 1.0 range matches the range of a view's Opacity, so the slider value can be
         // applied to the mask unchanged.
         slSettingsOption6 = UserInterface.CreateSlider(0.0, 1.0, MaskOpacity, 80);
         slSettingsOption6.HorizontalOptions = LayoutOptions.End;
         slSettingsOption6.ValueChanged += slSettingsOption6_ValueChanged;

         // On Android the slider is shifted 30 units left from its end-aligned position.
         if (UserInterface.DeviceType_Android) { slSettingsOption6.TranslationX = -30; }

         // The slider spans both columns; with End alignment it sits at the right edge, over the
         // label's row.
         objGridSettings.Children.Add(slSettingsOption6, 0, 2, intRow, intRow + 1);

         // Star spacers on both sides center the two 120-wide buttons and the 2-wide divider
         // between them; Device.OnPlatform yields 54 on every platform.
         objGridSettingsFooter = new Grid {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.Start,
            RowDefinitions = {
                  new RowDefinition{Height = new GridLength(2)},               //  Divider Line
                  new RowDefinition{Height = new GridLength(Device.OnPlatform(54, 54, 54))}               //  Buttons
               },
            ColumnDefinitions = {
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },        //  Space
                  new ColumnDefinition { Width = new GridLength(120) },                         //  'Yes' button
                  new ColumnDefinition { Width = new GridLength(2) },                           //  Divider Line
                  new ColumnDefinition { Width = new GridLength(120) },                         //  'No' button
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }         //  Space
               }
         };
         objGridSettingsFooter.RowSpacing = 10;
         objGridSettingsFooter.ColumnSpacing = dblLocationHeight;
         objGridSettingsFooter.Padding = new Thickness(0, 10, 0, 0);

         intRow = 0;

         objBoxView = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
         // Row 0 of the footer is a horizontal divider across all five columns.
         objGridSettingsFooter.Children.Add(objBoxView, 0, 5, intRow, intRow + 1);
         intRow++;

         btnSettingsYes = UserInterface.CreateButtonPopup("Apply", true, 120);
         btnSettingsYes.BackgroundColor = UserInterface.objColorPass;
         btnSettingsYes.Clicked += btnSettingsYes_OnButtonClicked;
         objGridSettingsFooter.Children.Add(btnSettingsYes, 1, intRow);

         objBoxView = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
         // The vertical divider spans rows intRow - 1 to intRow + 1 (rows 0 and 1), so it meets
         // the horizontal divider above the buttons.
         objGridSettingsFooter.Children.Add(objBoxView, 2, 3, intRow - 1, intRow + 1);

         btnSettingsNo = UserInterface.CreateButtonPopup("Cancel", true, 120);
         btnSettingsNo.BackgroundColor = UserInterface.objColorDralaVioLight;
         btnSettingsNo.Clicked += btnSettingsNo_OnButtonClicked;
         objGridSettingsFooter.Children.Add(btnSettingsNo, 3, intRow);

         // The option grid and the footer are stacked vertically on the grid background color.
         objStackLayoutSettings = new StackLayout {
            Children = {
                  objGridSettings,
                  objGridSettingsFooter
               },
            Orientation = StackOrientation.Vertical,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Start,
            Padding = 10,
            BackgroundColor = UserInterface.objColorGrid
         };

         // The dark background showing through the 5-unit padding forms a border around the popup,
         // which stays hidden until ShowPopup_Settings.
         objContentViewSettings = new ContentView {
            Content = objStackLayoutSettings,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            IsVisible = false,
            WidthRequest = 450,
            Padding = 5,
            BackgroundColor = UserInterface.objColorSeparatorDark
         };
      }

      /// <summary>
      /// Gives a live preview: the label uses the same percentage formula as when the popup is
      /// built, and the mask opacity follows the slider, while MaskOpacity itself is not changed
      /// here.
      /// </summary>
      protected void slSettingsOption6_ValueChanged(object sender, ValueChangedEventArgs e) {
         lblSettingsOption6.Text = "Change Background Opacity (" + ((int)(slSettingsOption6.Value * 100.0)).ToString() + "%) :";
         objContentViewMask.Opacity = slSettingsOption6.Value;
      }

      #endregion

      #region Popup Methods

      /// <summary>
      /// Acts as a toggle: if any popup is already open (mask visible), it closes every popup
      /// instead of opening settings on top.
      /// </summary>
      protected void ShowPopup_Settings() {
         if (IsPopupActive() == false) { objContentViewMask.IsVisible = objContentViewSettings.IsVisible = true; }
         else { HidePopups(); }
      }

      /// <summary>
      /// Hides the mask, the settings popup and the general popup together, so it serves as one
      /// close path for all of them.
      /// </summary>
      protected void HidePopups() { objContentViewMask.IsVisible = objContentViewSettings.IsVisible = objContentViewGeneral.IsVisible = false; }

      /// <summary>
      /// This works because opening a popup also shows the mask, as ShowPopup_Settings does, so the
      /// mask's visibility tells whether a popup is open.
      /// </summary>
      protected bool IsPopupActive() { return objContentViewMask.IsVisible; }

      #endregion
   }
}
