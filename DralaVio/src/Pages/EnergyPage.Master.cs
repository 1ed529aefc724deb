/*
 * Builds and runs a calculator popup for this page. CreatePopup_Calc lays out a six-row,
 * four-column grid of buttons inside a padded StackLayout and a ContentView that starts hidden.
 * ShowPopup_Calculator then places that view, clears the pending operands and operator, binds it
 * to one entry field and makes it visible. HidePopup_Calculator hides it and unbinds the entry.
 * The fields entCalculatorController, intCalculatorType and
 * strCalcValue1/strCalcOperator/strCalcValue2 carry the state between these calls and the button
 * handlers. CreatePopup_Calc must run first, because the other two methods dereference
 * objContentViewCalc and btnCalcCopy/btnCalcPaste.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Common;
using static DralaVio.ViewModels.PopupMenu;
using static DralaVio.Core.Modules.RdSAP_994;
using static DralaVio.Core.Modules.General;

namespace DralaVio.Pages
{
    public partial class Energy_Master : ContentPage
    {
        /// <summary>
        /// Sizes depend on orientation. In portrait a cell is 80 wide and 56 high, a two-cell
        /// button is 162 and the grid is 326. In landscape these become 50, 46, 102 and 206. Each
        /// button is wired here only once, so calling this method again would build a fresh set of
        /// controls and overwrite the fields.
        /// </summary>
        private void CreatePopup_Calc()
        {
            bool bLandscape;
            int intWidthHeight, intWidth, intWidthBig;
            int intCalcGridWidth, intHorizontalValue, intHorizontalPosVal, intVerticalPosVal;

            bLandscape = UserInterface.IsOrientationLandscape();
            intWidthHeight = IIf(bLandscape, 46, 56);
            intWidth = IIf(bLandscape, 50, 80);
            // A button spanning two columns must cover both cells plus the 2-unit column gap
            // between them, for example 80 + 2 + 80 = 162.
            intWidthBig = intWidth + 2 + intWidth;
            // Four columns have three 2-unit gaps, so 4 * 80 + 6 = 326 in portrait.
            intCalcGridWidth = intWidth * 4 + 6;
            intHorizontalValue = IIf(bLandscape, 40, 50);
            intHorizontalPosVal = 0;

            // Device.OnPlatform yields 54 on every platform here. RowSpacing is truncated to int,
            // so a footer spacing of 0 gives 54 + 1 + 0 + 10 = 65.
            intVerticalPosVal = Device.OnPlatform(54, 54, 54) + 1 + (int)objGridFooter_Detail.RowSpacing + 10;

            // Negating makes the offset move the view up, since a positive TranslationY moves it
            // down. The horizontal value is 0 and stays 0.
            intHorizontalPosVal = -intHorizontalPosVal;
            intVerticalPosVal = -intVerticalPosVal;

            #region Initialise the Grid

            // The six rows are auto-sized to the buttons' height requests. The four columns are
            // fixed at intWidth, so the spacing set below must match the widths computed above.
            objGridCalc = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                RowDefinitions =
                {
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition() { Width = new GridLength(intWidth, GridUnitType.Absolute) },
                    new ColumnDefinition() { Width = new GridLength(intWidth, GridUnitType.Absolute) },
                    new ColumnDefinition() { Width = new GridLength(intWidth, GridUnitType.Absolute) },
                    new ColumnDefinition() { Width = new GridLength(intWidth, GridUnitType.Absolute) }
                }
            };

            objGridCalc.RowSpacing = 2;
            objGridCalc.ColumnSpacing = 2;
            objGridCalc.Padding = new Thickness(0, 0, 0, 0);

            // intRow is a field rather than a local. It is reset here and advanced after each row
            // of buttons.
            intRow = 0;

            btnCalcBackSpace = UserInterface.CreateButtonCalculatorLarge("←", true, intWidth, intWidthHeight);
            btnCalcBackSpace.FontAttributes = FontAttributes.Bold;
            btnCalcBackSpace.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalcBackSpace, 0, intRow);

            btnCalcClear = UserInterface.CreateButtonCalculator("Clear", true, intWidthBig, intWidthHeight);
            btnCalcClear.FontAttributes = FontAttributes.Bold;
            btnCalcClear.Clicked += btnCalc_OnButtonClicked;
            // With the left/right/top/bottom overload, right and bottom are exclusive, so Clear
            // spans columns 1 and 2 of row 0.
            objGridCalc.Children.Add(btnCalcClear, 1, 3, intRow, intRow + 1);

            // The blank background button and the close button below share cell (3, 0). Close is
            // added later, so it sits on top, aligned to the End of the cell. Both use the cancel
            // handler, so tapping either part of the cell closes the popup.
            btnCalcCloseBackground = UserInterface.CreateButtonCalculator("", true, intWidth, intWidthHeight);
            btnCalcCloseBackground.Clicked += btnCalcCancel_OnButtonClicked;
            objGridCalc.Children.Add(btnCalcCloseBackground, 3, intRow);

            btnCalcClose = UserInterface.CreateButtonCalcClose(intHorizontalValue);
            btnCalcClose.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnCalcClose.HorizontalOptions = LayoutOptions.End;
            btnCalcClose.Clicked += btnCalcCancel_OnButtonClicked;
            objGridCalc.Children.Add(btnCalcClose, 3, intRow);

            intRow += 1;

            btnCalc7 = UserInterface.CreateButtonCalculator("7", false, intWidth, intWidthHeight);
            btnCalc7.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalc7, 0, intRow);

            btnCalc8 = UserInterface.CreateButtonCalculator("8", false, intWidth, intWidthHeight);
            btnCalc8.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalc8, 1, intRow);

            btnCalc9 = UserInterface.CreateButtonCalculator("9", false, intWidth, intWidthHeight);
            btnCalc9.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalc9, 2, intRow);

            btnCalcDivide = UserInterface.CreateButtonCalculatorLarge("÷", true, intWidth, intWidthHeight);
            btnCalcDivide.FontAttributes = FontAttributes.Bold;
            btnCalcDivide.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalcDivide, 3, intRow);

            intRow += 1;

            btnCalc4 = UserInterface.CreateButtonCalculator("4", false, intWidth, intWidthHeight);
            btnCalc4.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalc4, 0, intRow);

            btnCalc5 = UserInterface.CreateButtonCalculator("5", false, intWidth, intWidthHeight);
            btnCalc5.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalc5, 1, intRow);

            btnCalc6 = UserInterface.CreateButtonCalculator("6", false, intWidth, intWidthHeight);
            btnCalc6.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalc6, 2, intRow);

            btnCalcMultiply = UserInterface.CreateButtonCalculatorLarge("ᵡ", true, intWidth, intWidthHeight);
            btnCalcMultiply.FontAttributes = FontAttributes.Bold;
            btnCalcMultiply.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalcMultiply, 3, intRow);

            intRow += 1;

            btnCalc1 = UserInterface.CreateButtonCalculator("1", false, intWidth, intWidthHeight);
            btnCalc1.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalc1, 0, intRow);

            btnCalc2 = UserInterface.CreateButtonCalculator("2", false, intWidth, intWidthHeight);
            btnCalc2.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalc2, 1, intRow);

            btnCalc3 = UserInterface.CreateButtonCalculator("3", false, intWidth, intWidthHeight);
            btnCalc3.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalc3, 2, intRow);

            btnCalcMinus = UserInterface.CreateButtonCalculatorLarge("-", true, intWidth, intWidthHeight);
            btnCalcMinus.FontAttributes = FontAttributes.Bold;
            btnCalcMinus.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalcMinus, 3, intRow);

            intRow += 1;

            btnCalc0 = UserInterface.CreateButtonCalculator("0", false, intWidth, intWidthHeight);
            btnCalc0.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalc0, 0, intRow);

            btnCalcDecimalPoint = UserInterface.CreateButtonCalculatorLarge(".", false, intWidth, intWidthHeight);
            btnCalcDecimalPoint.FontAttributes = FontAttributes.Bold;
            btnCalcDecimalPoint.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalcDecimalPoint, 1, intRow);

            btnCalcEquals = UserInterface.CreateButtonCalculatorLarge("=", true, intWidth, intWidthHeight);
            btnCalcEquals.FontAttributes = FontAttributes.Bold;
            btnCalcEquals.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalcEquals, 2, intRow);

            btnCalcPlus = UserInterface.CreateButtonCalculatorLarge("+", true, intWidth, intWidthHeight);
            btnCalcPlus.FontAttributes = FontAttributes.Bold;
            btnCalcPlus.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalcPlus, 3, intRow);
            intRow += 1;

            // Copy spans columns 0 and 1 and Paste spans columns 2 and 3. ShowPopup_Calculator
            // sets their visibility each time the popup opens.
            btnCalcCopy = UserInterface.CreateButtonCalculator("Copy", false, intWidthBig, intWidthHeight);
            btnCalcCopy.BackgroundColor = UserInterface.objColorBgStatus;
            btnCalcCopy.FontAttributes = FontAttributes.Bold;
            btnCalcCopy.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalcCopy, 0, 2, intRow, intRow + 1);

            btnCalcPaste = UserInterface.CreateButtonCalculator("Paste", false, intWidthBig, intWidthHeight);
            btnCalcPaste.BackgroundColor = UserInterface.objColorBgStatus;
            btnCalcPaste.FontAttributes = FontAttributes.Bold;
            // Paste starts disabled. Nothing in this method enables it.
            btnCalcPaste.IsEnabled = false;
            btnCalcPaste.Clicked += btnCalc_OnButtonClicked;
            objGridCalc.Children.Add(btnCalcPaste, 2, 4, intRow, intRow + 1);

            #endregion

            #region Initialise the StackLayout

            // The 5-unit padding on each side is why the ContentView width request is the grid
            // width plus 10.
            objStackLayoutCalc = new StackLayout
            {
                Children = { objGridCalc },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Padding = 5,
                BackgroundColor = UserInterface.objColorBgRowAlt
            };

            // This overrides the Start alignment set in the initializer when PutPopupMaster
            // returns true.
            if (PutPopupMaster())
                objStackLayoutCalc.HorizontalOptions = LayoutOptions.FillAndExpand;
            else
                objStackLayoutCalc.HorizontalOptions = LayoutOptions.Start;

            #endregion

            #region Initialise the content

            ///
            /// Add the content to the ContentView
            ///
            objContentViewCalc = new ContentView { Content = objStackLayoutCalc };

            // This starting placement is only a default. ShowPopup_Calculator resets the alignment
            // and translation every time it opens the popup.
            objContentViewCalc.HorizontalOptions = LayoutOptions.Start;
            objContentViewCalc.VerticalOptions = LayoutOptions.End;

            objContentViewCalc.TranslationX = intHorizontalPosVal;
            objContentViewCalc.TranslationY = intVerticalPosVal;

            // The popup stays hidden until ShowPopup_Calculator is called.
            objContentViewCalc.IsVisible = false;
            objContentViewCalc.WidthRequest = intCalcGridWidth + 10;
            objContentViewCalc.Padding = 2;
            objContentViewCalc.BackgroundColor = UserInterface.objColorDralaVioDark;

            #endregion
        }

        /// <summary>
        /// Show the calulator popup.
        /// </summary>
        /// <param name="entCalculator"></param>
        /// <param name="intType"></param>
        /// <param name="bShowCopyPaste"></param>
        public void ShowPopup_Calculator(ref EntryEx entCalculator, CalculatorType intType, bool bShowCopyPaste = false)
        {
            // Forwards to the full overload with a BottomLeft position.
            ShowPopup_Calculator(ref entCalculator, CalculatorPosition.BottomLeft, intType, bShowCopyPaste);
        }
        /// <summary>
        /// entCalculator must be non-null, because Unfocus is called on it. The reference is stored
        /// in entCalculatorController, so later button presses act on that entry until
        /// HidePopup_Calculator clears it.
        /// </summary>
        public void ShowPopup_Calculator(ref EntryEx entCalculator, CalculatorPosition intPosition = CalculatorPosition.BottomLeft, CalculatorType intType = CalculatorType.NotSpecified, bool bShowCopyPaste = false)
        {
            LayoutOptions hPosition, vPosition;
            bool bLandscape;
            int intHorizontalValue, intVerticalValue, intHorizontalPosVal, intVerticalPosVal;

            // When UseCalculator is false the call does nothing: no entry is bound and its
            // keyboard is not hidden.
            if (UseCalculator)
            {
                bLandscape = UserInterface.IsOrientationLandscape();
                // The requested position is replaced here, so whatever the caller passes, only the
                // BottomLeft branch below is taken.
                intPosition = CalculatorPosition.BottomLeft;
                if (intPosition == CalculatorPosition.TopLeft)
                {
                    hPosition = LayoutOptions.Start;
                    vPosition = LayoutOptions.Start;
                    intHorizontalValue = 0;
                    intVerticalValue = 0;
                }
                else if (intPosition == CalculatorPosition.TopRight)
                {
                    hPosition = LayoutOptions.End;
                    vPosition = LayoutOptions.Start;
                    intHorizontalValue = 10;
                    intVerticalValue = 10;
                    intHorizontalValue = -intHorizontalValue; // Value must be negative to move to Right
                }
                else if (intPosition == CalculatorPosition.BottomLeft)
                {
                    hPosition = LayoutOptions.Start;
                    vPosition = LayoutOptions.End;
                    intHorizontalValue = 0;
                    // Same lift as in CreatePopup_Calc but without the extra 10. For example, a
                    // RowSpacing of 5 gives 54 + 1 + 5 = 60, which becomes -60.
                    intVerticalValue = Device.OnPlatform(54, 54, 54) + 1 + (int)objGridFooter_Detail.RowSpacing;

                    intVerticalValue = -intVerticalValue;
                }
                else
                {
                    // The final branch handles BottomRight and any other position value.
                    hPosition = LayoutOptions.End;
                    vPosition = LayoutOptions.End;
                    intHorizontalValue = 10;
                    intVerticalValue = Device.OnPlatform(54, 54, 54) + 1 + (int)objGridFooter_Detail.RowSpacing + 10;

                    intHorizontalValue = -intHorizontalValue; // Value must be negative to move to Right
                    intVerticalValue = -intVerticalValue; // Value must be negative to move up
                } // CalculatorPosition.PopupBottomRight

                intHorizontalPosVal = intHorizontalValue;
                intVerticalPosVal = intVerticalValue;

                // The view is hidden while it is repositioned and shown again at the end of the
                // method.
                objContentViewCalc.IsVisible = false;
                objContentViewCalc.HorizontalOptions = hPosition;
                objContentViewCalc.VerticalOptions = vPosition;
                objContentViewCalc.TranslationX = intHorizontalPosVal;
                objContentViewCalc.TranslationY = intVerticalPosVal;

                // Clearing the pending operands and operator means every opening starts a fresh
                // calculation, even if the popup was already open for another entry.
                strCalcValue1 = "";
                strCalcOperator = "";
                strCalcValue2 = "";

                // This removes the highlight from the entry that was bound before, while it is
                // still the controller, and before the new entry replaces it.
                if (entCalculatorController != null)
                    entCalculatorController.BackgroundColor = UserInterface.objColorBgGeneral;
                // This runs while the previous controller is still assigned.
                ValidatePopup_CalculatorController();

                // Copy and Paste appear only when the caller asks for them; the default hides
                // both.
                btnCalcCopy.IsVisible = bShowCopyPaste;
                btnCalcPaste.IsVisible = bShowCopyPaste;

                entCalculatorController = entCalculator;
                // The type stays in effect until HidePopup_Calculator resets it to NotSpecified.
                intCalculatorType = intType;

                entCalculatorController.Unfocus(); // Hide the Keyboard
                // The bound entry keeps this highlight until the popup is hidden or rebound to
                // another entry.
                entCalculatorController.BackgroundColor = UserInterface.objColorEntryHighlighted;

                objContentViewCalc.IsVisible = true;
            }
        }

        /// <summary>
        /// Close the calculator popup.
        /// </summary>
        public void HidePopup_Calculator()
        {
            // When the popup is already hidden this does nothing, so the controller and type are
            // left as they are.
            if (objContentViewCalc.IsVisible)
            {
                objContentViewCalc.IsVisible = false;

                // This runs before the controller is cleared, so it still sees the bound entry.
                ValidatePopup_CalculatorController();

                if (entCalculatorController != null)
                {
                    // The type is reset only when an entry was bound, and the entry's normal
                    // background is restored before the reference is dropped.
                    intCalculatorType = CalculatorType.NotSpecified;

                    entCalculatorController.BackgroundColor = UserInterface.objColorBgGeneral;
                    entCalculatorController = null;
                }
            }
        }
    }
}
