/*
 * Builds two hidden popup overlays for the page: a calculator keypad and a general list menu, each
 * a Grid wrapped in a StackLayout inside a ContentView that starts invisible. CreatePopup_Calc
 * sizes the keypad from the screen orientation and reassigns every button field. ResizePopup_Calc
 * swaps a freshly built keypad into objAbsoluteLayoutMain. CreatePopup_Menu builds a header,
 * separators, a ListView and a Cancel button. Both builders use the page field intRow as a row
 * cursor, so each one resets it before placing controls.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

using DralaVio.Core.Modules;
using DralaVio.Common;
using DralaVio.ViewModels;

namespace DralaVio.Pages
{
    public partial class ModulePropertyAttributePage : ContentPage
    {
        #region Creation/Loading


        /// <summary>
        /// Each call creates new Grid, button and ContentView instances and overwrites the page
        /// fields, wiring handlers onto the new buttons. Callers must therefore re-add
        /// objContentViewCalc to the visual tree, as ResizePopup_Calc does.
        /// </summary>
        private void CreatePopup_Calc()
        {
            // Sizes follow orientation. In portrait, intSize is 80, so intPopupWidth is 4*80+6 =
            // 326 (four columns plus three 2-pixel gaps) and intPopupWidth2 is 80+2+80 = 162 (two
            // columns plus one gap). In landscape, intSize is 50, giving 206 and 102.
            bool bLandScape = UserInterface.IsOrientationLandscape();
            int intButtonWidth = General.IIf(bLandScape, 46, 56);
            int intSize = General.IIf(bLandScape, 50, 80);
            int intPopupWidth = (intSize * 4) + 6;
            int intPopupWidth2 = intSize + 2 + intSize;
            int IntButtonSize = General.IIf(bLandScape, 40, 50);

            int intLeftOffset = 10;
            // Device.OnPlatform returns 54 on every platform here. The extra 1 pixel, the footer
            // row spacing and the content padding are added so the popup clears the footer.
            int intBottomOffset = Device.OnPlatform(54, 54, 54) + 1 + (int)objGridFooter.RowSpacing + UserInterface.intPaddingContent;          //54

            // Both offsets are negated because the view is aligned End/End. The negative
            // TranslationX and TranslationY shift it left by 10 and up by the footer height.
            intLeftOffset = intLeftOffset * -1;
            intBottomOffset = intBottomOffset * -1;


            // Five auto-height rows hold the keypad rows. The four fixed columns of intSize match
            // the widths computed above.
            objGridCalc = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(intSize, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(intSize, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(intSize, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(intSize, GridUnitType.Absolute) }
                }
            };

            // The 2-pixel spacing is what the +6 and +2 terms in the width calculations account
            // for.
            objGridCalc.RowSpacing = 2;
            objGridCalc.ColumnSpacing = 2;
            objGridCalc.Padding = new Thickness(0, 0, 0, 0);
            // intRow is a shared page field and may still hold the value left by another builder.
            intRow = 0;

            // Backspace is built by the large-button factory and, unlike the other keys, is not
            // gated by bModeUpdate.
            btnCalcBackSpace = UserInterface.CreateButtonCalculatorLarge("←", true, intSize, intButtonWidth);
            btnCalcBackSpace.FontAttributes = FontAttributes.Bold;
            btnCalcBackSpace.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalcBackSpace, 0, intRow);

            btnCalcClear = UserInterface.CreateButtonCalculator("Clear", true, intPopupWidth2, intButtonWidth);
            btnCalcClear.FontAttributes = FontAttributes.Bold;
            btnCalcClear.IsEnabled = bModeUpdate;
            btnCalcClear.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            // The five-argument Add takes exclusive right and bottom edges. Clear therefore spans
            // columns 1 and 2 of this row, matching its intPopupWidth2 width.
            objGridCalc.Children.Add(btnCalcClear, 1, 3, intRow, intRow + 1);

            // A blank button fills cell 3 and the smaller close button is stacked over it, aligned
            // End. Both call btnCalcClose_OnButtonClicked, so a tap anywhere in that cell closes
            // the keypad.
            btnCalcCloseBackground = UserInterface.CreateButtonCalculator("", true, intSize, intButtonWidth);
            btnCalcCloseBackground.Clicked += new EventHandler(btnCalcClose_OnButtonClicked);
            objGridCalc.Children.Add(btnCalcCloseBackground, 3, intRow);
            btnCalcClose = UserInterface.CreateButtonCalcClose(IntButtonSize);
            btnCalcClose.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnCalcClose.HorizontalOptions = LayoutOptions.End;
            btnCalcClose.Clicked += new EventHandler(btnCalcClose_OnButtonClicked);
            objGridCalc.Children.Add(btnCalcClose, 3, intRow);

            // Row 1 holds 7, 8, 9 and divide. Every digit and operator key shares
            // btnCalc_OnButtonClicked, and the sender tells them apart.
            intRow++;


            btnCalc7 = UserInterface.CreateButtonCalculator("7", false, intSize, intButtonWidth);
            btnCalc7.IsEnabled = bModeUpdate;
            btnCalc7.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalc7, 0, intRow);

            btnCalc8 = UserInterface.CreateButtonCalculator("8", false, intSize, intButtonWidth);
            btnCalc8.IsEnabled = bModeUpdate;
            btnCalc8.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalc8, 1, intRow);

            btnCalc9 = UserInterface.CreateButtonCalculator("9", false, intSize, intButtonWidth);
            btnCalc9.IsEnabled = bModeUpdate;
            btnCalc9.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalc9, 2, intRow);

            btnCalcDivide = UserInterface.CreateButtonCalculator("÷", true, intSize, intButtonWidth);
            btnCalcDivide.FontAttributes = FontAttributes.Bold;
            btnCalcDivide.IsEnabled = bModeUpdate;
            btnCalcDivide.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalcDivide, 3, intRow);

            // Row 2 holds 4, 5, 6 and multiply.
            intRow++;


            btnCalc4 = UserInterface.CreateButtonCalculator("4", false, intSize, intButtonWidth);
            btnCalc4.IsEnabled = bModeUpdate;
            btnCalc4.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalc4, 0, intRow);

            btnCalc5 = UserInterface.CreateButtonCalculator("5", false, intSize, intButtonWidth);
            btnCalc5.IsEnabled = bModeUpdate;
            btnCalc5.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalc5, 1, intRow);

            btnCalc6 = UserInterface.CreateButtonCalculator("6", false, intSize, intButtonWidth);
            btnCalc6.IsEnabled = bModeUpdate;
            btnCalc6.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalc6, 2, intRow);

            // This glyph is the on-screen label of the multiply key.
            btnCalcMultiply = UserInterface.CreateButtonCalculator("ᵡ", true, intSize, intButtonWidth);
            btnCalcMultiply.FontAttributes = FontAttributes.Bold;
            btnCalcMultiply.IsEnabled = bModeUpdate;
            btnCalcMultiply.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalcMultiply, 3, intRow);

            // Row 3 holds 1, 2, 3 and minus.
            intRow++;


            btnCalc1 = UserInterface.CreateButtonCalculator("1", false, intSize, intButtonWidth);
            btnCalc1.IsEnabled = bModeUpdate;
            btnCalc1.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalc1, 0, intRow);

            btnCalc2 = UserInterface.CreateButtonCalculator("2", false, intSize, intButtonWidth);
            btnCalc2.IsEnabled = bModeUpdate;
            btnCalc2.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalc2, 1, intRow);

            btnCalc3 = UserInterface.CreateButtonCalculator("3", false, intSize, intButtonWidth);
            btnCalc3.IsEnabled = bModeUpdate;
            btnCalc3.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalc3, 2, intRow);

            btnCalcMinus = UserInterface.CreateButtonCalculator("-", true, intSize, intButtonWidth);
            btnCalcMinus.FontAttributes = FontAttributes.Bold;
            btnCalcMinus.IsEnabled = bModeUpdate;
            btnCalcMinus.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalcMinus, 3, intRow);

            // Row 4 holds 0, the decimal point, equals and plus. This fills all five rows defined
            // for the grid.
            intRow++;


            btnCalc0 = UserInterface.CreateButtonCalculator("0", false, intSize, intButtonWidth);
            btnCalc0.IsEnabled = bModeUpdate;
            btnCalc0.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalc0, 0, intRow);

            btnCalcDecimalPoint = UserInterface.CreateButtonCalculator(".", false, intSize, intButtonWidth);
            btnCalcDecimalPoint.FontAttributes = FontAttributes.Bold;
            btnCalcDecimalPoint.IsEnabled = bModeUpdate;
            btnCalcDecimalPoint.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalcDecimalPoint, 1, intRow);

            btnCalcEquals = UserInterface.CreateButtonCalculator("=", true, intSize, intButtonWidth);
            btnCalcEquals.FontAttributes = FontAttributes.Bold;
            btnCalcEquals.IsEnabled = bModeUpdate;
            btnCalcEquals.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalcEquals, 2, intRow);

            btnCalcPlus = UserInterface.CreateButtonCalculator("+", true, intSize, intButtonWidth);
            btnCalcPlus.FontAttributes = FontAttributes.Bold;
            btnCalcPlus.IsEnabled = bModeUpdate;
            btnCalcPlus.Clicked += new EventHandler(btnCalc_OnButtonClicked);
            objGridCalc.Children.Add(btnCalcPlus, 3, intRow);

            // The stack's padding of 5 on each side is why the outer WidthRequest adds 10. In
            // portrait that is 326 + 10 = 336.
            objStackLayoutCalc = new StackLayout
            {
                Children =
                {
                    objGridCalc
                },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Padding = 5,
                BackgroundColor = UserInterface.objColorBgRowAlt
            };

            // The view starts hidden. The 2-pixel padding over objColorDralaVioDark shows as a
            // thin border around the lighter keypad background.
            objContentViewCalc = new ContentView
            {
                Content = objStackLayoutCalc,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                TranslationX = intLeftOffset,
                TranslationY = intBottomOffset,
                IsVisible = false,
                WidthRequest = intPopupWidth + 10,
                Padding = 2,
                BackgroundColor = UserInterface.objColorDralaVioDark
            };
        }

        /// <summary>
        /// The old keypad view is removed before rebuilding, because CreatePopup_Calc replaces
        /// objContentViewCalc. Without the removal, the previous instance would stay in the layout
        /// unreferenced.
        /// </summary>
        private void ResizePopup_Calc()
        {
            objAbsoluteLayoutMain.Children.Remove(objContentViewCalc);

            CreatePopup_Calc();

            // Inserting at index 1 fixes the z-order: the keypad draws above child 0 and beneath
            // any later children.
            objAbsoluteLayoutMain.Children.Insert(1, objContentViewCalc);
            // Proportional bounds of (0,0,1,1) with AbsoluteLayoutFlags.All stretch the popup's
            // container across the whole layout, whatever its current size.
            AbsoluteLayout.SetLayoutBounds(objContentViewCalc, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(objContentViewCalc, AbsoluteLayoutFlags.All);

            // The new view is created hidden. It is reshown only when the calculator was meant to
            // be showing and an item is selected; otherwise it stays hidden.
            if (ShowCalculator == true && objSelectedItem != null)
            {
                objContentViewCalc.IsVisible = true;
            }
        }


        /// <summary>
        /// Each call replaces the menu grid, list, header label and button fields. The popup is
        /// centred and hidden until shown elsewhere.
        /// </summary>
        private void CreatePopup_Menu()
        {
            // Each list item is created from PopupMenuCell through this template.
            DataTemplate dtTemplate = new DataTemplate(typeof(PopupMenuCell));

            // The header and Cancel rows are sized to dblWidthPhotoButton. The two 2-pixel rows
            // act as divider lines, and the single star column makes every child share the full
            // width.
            objGridGeneral = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },  //Header
                    new RowDefinition { Height = new GridLength(2, GridUnitType.Absolute) },                    //Line
                    new RowDefinition { Height = GridLength.Auto },                                             //ListView
                    new RowDefinition { Height = new GridLength(2, GridUnitType.Absolute) },                    //Line
                    new RowDefinition { Height = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) }   //Cancel
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }                       //ListView
                }
            };

            // The row spacing uses the page content padding, so the divider rows are separated
            // from the header, list and Cancel rows by that gap.
            objGridGeneral.RowSpacing = UserInterface.intPaddingContent;
            objGridGeneral.ColumnSpacing = 0;
            objGridGeneral.Padding = new Thickness(0, 0, 0, 0);
            intRow = 0;


            // This shading sits in row 0 as the header background. The label and close button that
            // follow occupy the same cell on top of it.
            BoxView bxShading = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
            objGridGeneral.Children.Add(bxShading, 0, 1, intRow, intRow + 1);
            
            // Resetting intRow here keeps the label and close button in the header row alongside
            // the shading.
            intRow = 0;
            // The title is placeholder text at creation. Its colour is the page background colour,
            // so it contrasts with the dark shading behind it.
            lblGeneralHeader = UserInterface.CreateLabelSubHeader("Popup Menu Title", true);
            lblGeneralHeader.TextColor = UserInterface.objColorBackground;
            lblGeneralHeader.HorizontalOptions = LayoutOptions.CenterAndExpand;
            objGridGeneral.Children.Add(lblGeneralHeader, 0, 1, intRow, intRow + 1);
            
            // The header close button and the Cancel button both call
            // btnGeneralCancel_OnButtonClicked, so either one dismisses the menu the same way.
            btnGeneralClose = UserInterface.CreateButtonPopupClose();
            btnGeneralClose.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnGeneralClose.HorizontalOptions = LayoutOptions.End;
            btnGeneralClose.Clicked += new EventHandler(btnGeneralCancel_OnButtonClicked);
            objGridGeneral.Children.Add(btnGeneralClose, 0, intRow);
            intRow++;

            
            // This shading fills the 2-pixel row 1, drawing a line under the header.
            bxShading = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
            objGridGeneral.Children.Add(bxShading, 0, 1, intRow, intRow + 1);
            intRow++;

            
            // The auto-height row 2 takes the list's height. Taps on items go to
            // lvGeneral_ItemTapped.
            lvGeneral = UserInterface.CreateListView(0);
            lvGeneral.ItemTemplate = dtTemplate;
            lvGeneral.ItemTapped += new EventHandler<ItemTappedEventArgs>(lvGeneral_ItemTapped);
            objGridGeneral.Children.Add(lvGeneral, 0, intRow);
            intRow++;

            
            // This shading fills the 2-pixel row 3, drawing a line above Cancel.
            bxShading = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
            objGridGeneral.Children.Add(bxShading, 0, 1, intRow, intRow + 1);
            intRow++;
            
            
            // Cancel has a 120 width and goes in the last row.
            btnGeneralCancel = UserInterface.CreateButtonPopup("Cancel", true, 120);
            btnGeneralCancel.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnGeneralCancel.Clicked += new EventHandler(btnGeneralCancel_OnButtonClicked);
            objGridGeneral.Children.Add(btnGeneralCancel, 0, intRow);


            objStackLayoutGeneral = new StackLayout
            {
                Children =
                {
                    objGridGeneral
                },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Padding = UserInterface.intPaddingContent,
                BackgroundColor = UserInterface.objColorGrid
            };

            // The menu has a fixed width of 350 and is centred. The 5-pixel padding over
            // objColorSeparatorDark frames the lighter grid background.
            objContentViewGeneral = new ContentView
            {
                Content = objStackLayoutGeneral,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                IsVisible = false,
                WidthRequest = 350,
                Padding = 5,
                BackgroundColor = UserInterface.objColorSeparatorDark
            };
        }

        #endregion
    }
}
