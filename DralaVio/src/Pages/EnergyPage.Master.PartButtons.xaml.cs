/*
 * Sets up the row of twelve part buttons (btnPart0 to btnPart11) and the navigation detail grid
 * that holds them, based on which energy page is current. Its one method, PartButtons_Show, reads
 * intPageIndex and picks one branch per page or page group. Each branch sets the label, requested
 * width and visibility of all twelve buttons, and their enabled state is driven by values read
 * from objEntity1, objEntity2, objEntity3 and objEntityOA. The two optional arguments only affect
 * the second button on the heat recovery pages. For any page not in the list, the grid is hidden
 * and the buttons are left as the previous call set them.
 */
using Microsoft.AppCenter.Analytics;
using DralaVio.Access;
using DralaVio.Core.Modules;
using Rg.Plugins.Popup.Services;
using System;
using DralaVio.Access.Entities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static DralaVio.Core.Modules.General;
using static DralaVio.Core.Modules.RdSAP_994;
using Plugin.ExternalMaps;
using Plugin.ExternalMaps.Abstractions;

namespace DralaVio.Pages
{
    public partial class Energy_Master : ContentPage
    {
        /// <summary>
        /// Rebuilds the part button row for the current intPageIndex, so it should run after
        /// intPageIndex and the entity objects hold the values for the page being shown.
        /// intEnableFGHRS is read only on Energy8 and Energy9, and intEnableWWHRS only on Energy13.
        /// Their default, NotApplicable, matches neither Enable nor Disable, so btnPart1.IsEnabled
        /// keeps whatever value it already had. Every other page ignores both arguments.
        /// </summary>
        public void PartButtons_Show(EnableFGHRS intEnableFGHRS = EnableFGHRS.NotApplicable, EnableWWHRS intEnableWWHRS = EnableWWHRS.NotApplicable)
        {
            // This is the set of pages that show part buttons at all. Energy12 is in the set only
            // when IsWindowsMeasured returns true for the main window area and double glazing
            // multiple; otherwise it goes to the final else and the grid is hidden. Adding a page
            // here without adding its own branch below sends it to the extension layout in the
            // last else.
            if (intPageIndex == (int)PagesIndex.Energy7 ||
                intPageIndex == (int)PagesIndex.Energy11 ||
                (intPageIndex == (int)PagesIndex.Energy12 && 
                        (IsWindowsMeasured(objEntity2.WindowAreaMain, objEntity2.DoubleGlazingMultipleMain))) ||
                intPageIndex == (int)PagesIndex.Energy18 ||
                intPageIndex == (int)PagesIndex.Energy33 ||
                intPageIndex == (int)PagesIndex.Energy3 ||
                intPageIndex == (int)PagesIndex.Energy8 ||
                intPageIndex == (int)PagesIndex.Energy9 ||
                intPageIndex == (int)PagesIndex.Energy13 ||
                intPageIndex == (int)PagesIndex.Energy14 ||
                intPageIndex == (int)PagesIndex.Energy16 ||
                intPageIndex == (int)PagesIndex.Energy2 ||
                intPageIndex == (int)PagesIndex.Energy4 ||
                intPageIndex == (int)PagesIndex.Energy6 ||
                intPageIndex == (int)PagesIndex.Energy20 ||
                intPageIndex == (int)PagesIndex.Energy21 ||
                intPageIndex == (int)PagesIndex.Energy24)
            {


                // The grid is made visible first. The branches below then only change the buttons
                // inside it.
                objGridNavigation_Detail.IsVisible = true;

                // Energy8, Energy9 and Energy13 share a two-button layout. Only the labels and the
                // flag that enables the second button differ.
                if (intPageIndex == (int)PagesIndex.Energy8 || intPageIndex == (int)PagesIndex.Energy9 || intPageIndex == (int)PagesIndex.Energy13)
                {
                    // On Energy13 the buttons are labelled for water heating and waste water heat
                    // recovery. On Energy8 and Energy9 they are labelled for main heating and flue
                    // gas heat recovery.
                    if (intPageIndex == (int)PagesIndex.Energy13)
                    {
                        btnPart0.Text = "Water Heating System";
                        btnPart1.Text = "Waste Water Heat Recovery Systems";

                        // The widths keep the total width of the visible row about the same across
                        // layouts: 2×346=692, 3×230=690, 4×171=684, 5×137=685, 6×114=684, 8×85=680
                        // and 12×56=672.
                        btnPart0.WidthRequest = 346;
                        btnPart1.WidthRequest = 346;
                    }
                    else
                    {
                        btnPart0.Text = "Main Heating System";
                        btnPart1.Text = "Flue Gas Heat Recovery System";

                        btnPart0.WidthRequest = 346;
                        btnPart1.WidthRequest = 346;
                    }
                    // Unused slots follow the same pattern in every branch: the label "Not
                    // Applicable", a requested width of 0 and IsVisible false. Together these keep
                    // them from taking up space in the row.
                    btnPart2.Text = "Not Applicable";
                    btnPart3.Text = "Not Applicable";
                    btnPart4.Text = "Not Applicable";
                    btnPart5.Text = "Not Applicable";
                    btnPart6.Text = "Not Applicable";
                    btnPart7.Text = "Not Applicable";
                    btnPart8.Text = "Not Applicable";
                    btnPart9.Text = "Not Applicable";
                    btnPart10.Text = "Not Applicable";
                    btnPart11.Text = "Not Applicable";

                    btnPart2.WidthRequest = 0;
                    btnPart3.WidthRequest = 0;
                    btnPart4.WidthRequest = 0;
                    btnPart5.WidthRequest = 0;
                    btnPart6.WidthRequest = 0;
                    btnPart7.WidthRequest = 0;
                    btnPart8.WidthRequest = 0;
                    btnPart9.WidthRequest = 0;
                    btnPart10.WidthRequest = 0;
                    btnPart11.WidthRequest = 0;


                    // Only the first two buttons appear in this layout; btnPart2 to btnPart11 are
                    // hidden.
                    btnPart0.IsVisible = true;
                    btnPart1.IsVisible = true;
                    btnPart2.IsVisible = false;
                    btnPart3.IsVisible = false;
                    btnPart4.IsVisible = false;
                    btnPart5.IsVisible = false;
                    btnPart6.IsVisible = false;
                    btnPart7.IsVisible = false;
                    btnPart8.IsVisible = false;
                    btnPart9.IsVisible = false;
                    btnPart10.IsVisible = false;
                    btnPart11.IsVisible = false;

                    // The first button is always usable here. Only the heat recovery button
                    // depends on the caller's flag.
                    btnPart0.IsEnabled = true;
                    if (intPageIndex == (int)PagesIndex.Energy8 || intPageIndex == (int)PagesIndex.Energy9)
                    {
                        // For example, passing EnableFGHRS.Disable on Energy8 greys out "Flue Gas
                        // Heat Recovery System". Passing nothing, which means NotApplicable,
                        // leaves that button enabled or disabled exactly as the last call left it.
                        if (intEnableFGHRS == EnableFGHRS.Enable)
                            btnPart1.IsEnabled = true;
                        else if (intEnableFGHRS == EnableFGHRS.Disable)
                            btnPart1.IsEnabled = false;
                    }
                    else if (intPageIndex == (int)PagesIndex.Energy13)
                    {
                        // This is the same three-way rule as above, but it uses the waste water
                        // flag on Energy13. The flue gas flag has no effect on this page.
                        if (intEnableWWHRS == EnableWWHRS.Enable)
                            btnPart1.IsEnabled = true;
                        else if (intEnableWWHRS == EnableWWHRS.Disable)
                            btnPart1.IsEnabled = false;
                    }
                    else
                        btnPart1.IsEnabled = true;
                    // The hidden buttons are set to enabled. Because they are invisible, this only
                    // matters if a later call makes them visible without setting IsEnabled again.
                    btnPart2.IsEnabled = true;
                    btnPart3.IsEnabled = true;
                    btnPart4.IsEnabled = true;
                    btnPart5.IsEnabled = true;
                    btnPart6.IsEnabled = true;
                    btnPart7.IsEnabled = true;
                    btnPart8.IsEnabled = true;
                    btnPart9.IsEnabled = true;
                    btnPart10.IsEnabled = true;
                    btnPart11.IsEnabled = true;
                }
                else if (intPageIndex == (int)PagesIndex.Energy14)
                {
                    // Energy14 shows three renewable technology buttons at 230 each, and all of
                    // them are enabled whatever the entity data holds.
                    btnPart0.Text = "Solar Water Heating";
                    btnPart1.Text = "Photovoltaic Units";
                    btnPart2.Text = "Micro Wind Turbines";
                    btnPart3.Text = "Not Applicable";
                    btnPart4.Text = "Not Applicable";
                    btnPart5.Text = "Not Applicable";
                    btnPart6.Text = "Not Applicable";
                    btnPart7.Text = "Not Applicable";
                    btnPart8.Text = "Not Applicable";
                    btnPart9.Text = "Not Applicable";
                    btnPart10.Text = "Not Applicable";
                    btnPart11.Text = "Not Applicable";

                    btnPart0.WidthRequest = 230;
                    btnPart1.WidthRequest = 230;
                    btnPart2.WidthRequest = 230;
                    btnPart3.WidthRequest = 0;
                    btnPart4.WidthRequest = 0;
                    btnPart5.WidthRequest = 0;
                    btnPart6.WidthRequest = 0;
                    btnPart7.WidthRequest = 0;
                    btnPart8.WidthRequest = 0;
                    btnPart9.WidthRequest = 0;
                    btnPart10.WidthRequest = 0;
                    btnPart11.WidthRequest = 0;


                    btnPart0.IsVisible = true;
                    btnPart1.IsVisible = true;
                    btnPart2.IsVisible = true;
                    btnPart3.IsVisible = false;
                    btnPart4.IsVisible = false;
                    btnPart5.IsVisible = false;
                    btnPart6.IsVisible = false;
                    btnPart7.IsVisible = false;
                    btnPart8.IsVisible = false;
                    btnPart9.IsVisible = false;
                    btnPart10.IsVisible = false;
                    btnPart11.IsVisible = false;

                    btnPart0.IsEnabled = true;
                    btnPart1.IsEnabled = true;
                    btnPart2.IsEnabled = true;
                    btnPart3.IsEnabled = true;
                    btnPart4.IsEnabled = true;
                    btnPart5.IsEnabled = true;
                    btnPart6.IsEnabled = true;
                    btnPart7.IsEnabled = true;
                    btnPart8.IsEnabled = true;
                    btnPart9.IsEnabled = true;
                    btnPart10.IsEnabled = true;
                    btnPart11.IsEnabled = true;
                }
                else if (intPageIndex == (int)PagesIndex.Energy2 || intPageIndex == (int)PagesIndex.Energy6)
                {
                    // Energy2 and Energy6 use the same two-button layout at 346 each. Only the
                    // labels differ: summary detail levels on Energy2, zoom levels on Energy6.
                    if (intPageIndex == (int)PagesIndex.Energy2)
                    {
                        btnPart0.Text = "Brief Summary";
                        btnPart1.Text = "Detailed Summary";
                    }
                    else
                    {
                        btnPart0.Text = "Normal View (100%)";
                        btnPart1.Text = "Optimized View (175%)";
                    }
                    btnPart2.Text = "Not Applicable";
                    btnPart3.Text = "Not Applicable";
                    btnPart4.Text = "Not Applicable";
                    btnPart5.Text = "Not Applicable";
                    btnPart6.Text = "Not Applicable";
                    btnPart7.Text = "Not Applicable";
                    btnPart8.Text = "Not Applicable";
                    btnPart9.Text = "Not Applicable";
                    btnPart10.Text = "Not Applicable";
                    btnPart11.Text = "Not Applicable";

                    // Both visible buttons are always enabled on these two pages. No entity value
                    // is checked.
                    btnPart0.WidthRequest = 346;
                    btnPart1.WidthRequest = 346;
                    btnPart2.WidthRequest = 0;
                    btnPart3.WidthRequest = 0;
                    btnPart4.WidthRequest = 0;
                    btnPart5.WidthRequest = 0;
                    btnPart6.WidthRequest = 0;
                    btnPart7.WidthRequest = 0;
                    btnPart8.WidthRequest = 0;
                    btnPart9.WidthRequest = 0;
                    btnPart10.WidthRequest = 0;
                    btnPart11.WidthRequest = 0;


                    btnPart0.IsVisible = true;
                    btnPart1.IsVisible = true;
                    btnPart2.IsVisible = false;
                    btnPart3.IsVisible = false;
                    btnPart4.IsVisible = false;
                    btnPart5.IsVisible = false;
                    btnPart6.IsVisible = false;
                    btnPart7.IsVisible = false;
                    btnPart8.IsVisible = false;
                    btnPart9.IsVisible = false;
                    btnPart10.IsVisible = false;
                    btnPart11.IsVisible = false;

                    btnPart0.IsEnabled = true;
                    btnPart1.IsEnabled = true;
                    btnPart2.IsEnabled = true;
                    btnPart3.IsEnabled = true;
                    btnPart4.IsEnabled = true;
                    btnPart5.IsEnabled = true;
                    btnPart6.IsEnabled = true;
                    btnPart7.IsEnabled = true;
                    btnPart8.IsEnabled = true;
                    btnPart9.IsEnabled = true;
                    btnPart10.IsEnabled = true;
                    btnPart11.IsEnabled = true;
                }
                else if (intPageIndex == (int)PagesIndex.Energy4)
                {
                    // Energy4 shows three action buttons of equal width, 3×230. All of them are
                    // enabled unconditionally.
                    btnPart0.Text = "Send Data";
                    btnPart1.Text = "Online Software";
                    btnPart2.Text = "Retrieve Results";
                    btnPart3.Text = "Not Applicable";
                    btnPart4.Text = "Not Applicable";
                    btnPart5.Text = "Not Applicable";
                    btnPart6.Text = "Not Applicable";
                    btnPart7.Text = "Not Applicable";
                    btnPart8.Text = "Not Applicable";
                    btnPart9.Text = "Not Applicable";
                    btnPart10.Text = "Not Applicable";
                    btnPart11.Text = "Not Applicable";


                    btnPart0.WidthRequest = 230;
                    btnPart1.WidthRequest = 230;
                    btnPart2.WidthRequest = 230;
                    btnPart3.WidthRequest = 0;
                    btnPart4.WidthRequest = 0;
                    btnPart5.WidthRequest = 0;
                    btnPart6.WidthRequest = 0;
                    btnPart7.WidthRequest = 0;
                    btnPart8.WidthRequest = 0;
                    btnPart9.WidthRequest = 0;
                    btnPart10.WidthRequest = 0;
                    btnPart11.WidthRequest = 0;

                    btnPart0.IsVisible = true;
                    btnPart1.IsVisible = true;
                    btnPart2.IsVisible = true;
                    btnPart3.IsVisible = false;
                    btnPart4.IsVisible = false;
                    btnPart5.IsVisible = false;
                    btnPart6.IsVisible = false;
                    btnPart7.IsVisible = false;
                    btnPart8.IsVisible = false;
                    btnPart9.IsVisible = false;
                    btnPart10.IsVisible = false;
                    btnPart11.IsVisible = false;

                    btnPart0.IsEnabled = true;
                    btnPart1.IsEnabled = true;
                    btnPart2.IsEnabled = true;
                    btnPart3.IsEnabled = true;
                    btnPart4.IsEnabled = true;
                    btnPart5.IsEnabled = true;
                    btnPart6.IsEnabled = true;
                    btnPart7.IsEnabled = true;
                    btnPart8.IsEnabled = true;
                    btnPart9.IsEnabled = true;
                    btnPart10.IsEnabled = true;
                    btnPart11.IsEnabled = true;
                }
                else if (intPageIndex == (int)PagesIndex.Energy12)
                {
                    // Energy12 reaches this branch only when the window check at the top passed.
                    // It shows all twelve slots as numbered buttons 1 to 12, each 56 wide and each
                    // enabled, whatever count is stored elsewhere.
                    btnPart0.Text = "1";
                    btnPart1.Text = "2";
                    btnPart2.Text = "3";
                    btnPart3.Text = "4";
                    btnPart4.Text = "5";
                    btnPart5.Text = "6";
                    btnPart6.Text = "7";
                    btnPart7.Text = "8";
                    btnPart8.Text = "9";
                    btnPart9.Text = "10";
                    btnPart10.Text = "11";
                    btnPart11.Text = "12";

                    btnPart0.WidthRequest = 56;
                    btnPart1.WidthRequest = 56;
                    btnPart2.WidthRequest = 56;
                    btnPart3.WidthRequest = 56;
                    btnPart4.WidthRequest = 56;
                    btnPart5.WidthRequest = 56;
                    btnPart6.WidthRequest = 56;
                    btnPart7.WidthRequest = 56;
                    btnPart8.WidthRequest = 56;
                    btnPart9.WidthRequest = 56;
                    btnPart10.WidthRequest = 56;
                    btnPart11.WidthRequest = 56;


                    btnPart0.IsVisible = true;
                    btnPart1.IsVisible = true;
                    btnPart2.IsVisible = true;
                    btnPart3.IsVisible = true;
                    btnPart4.IsVisible = true;
                    btnPart5.IsVisible = true;
                    btnPart6.IsVisible = true;
                    btnPart7.IsVisible = true;
                    btnPart8.IsVisible = true;
                    btnPart9.IsVisible = true;
                    btnPart10.IsVisible = true;
                    btnPart11.IsVisible = true;

                    btnPart0.IsEnabled = true;
                    btnPart1.IsEnabled = true;
                    btnPart2.IsEnabled = true;
                    btnPart3.IsEnabled = true;
                    btnPart4.IsEnabled = true;
                    btnPart5.IsEnabled = true;
                    btnPart6.IsEnabled = true;
                    btnPart7.IsEnabled = true;
                    btnPart8.IsEnabled = true;
                    btnPart9.IsEnabled = true;
                    btnPart10.IsEnabled = true;
                    btnPart11.IsEnabled = true;
                }
                else if (intPageIndex == (int)PagesIndex.Energy16)
                {
                    // Energy16 shows six type buttons at 114 each. Unlike the earlier layouts, the
                    // six unused slots are also disabled as well as hidden.
                    btnPart0.Text = "Type (1)";
                    btnPart1.Text = "Type (2)";
                    btnPart2.Text = "Type (3)";
                    btnPart3.Text = "Type (4)";
                    btnPart4.Text = "Type (5)";
                    btnPart5.Text = "Type (6)";
                    btnPart6.Text = "Not Applicable";
                    btnPart7.Text = "Not Applicable";
                    btnPart8.Text = "Not Applicable";
                    btnPart9.Text = "Not Applicable";
                    btnPart10.Text = "Not Applicable";
                    btnPart11.Text = "Not Applicable";

                    btnPart0.WidthRequest = 114;
                    btnPart1.WidthRequest = 114;
                    btnPart2.WidthRequest = 114;
                    btnPart3.WidthRequest = 114;
                    btnPart4.WidthRequest = 114;
                    btnPart5.WidthRequest = 114;
                    btnPart6.WidthRequest = 0;
                    btnPart7.WidthRequest = 0;
                    btnPart8.WidthRequest = 0;
                    btnPart9.WidthRequest = 0;
                    btnPart10.WidthRequest = 0;
                    btnPart11.WidthRequest = 0;


                    btnPart0.IsVisible = true;
                    btnPart1.IsVisible = true;
                    btnPart2.IsVisible = true;
                    btnPart3.IsVisible = true;
                    btnPart4.IsVisible = true;
                    btnPart5.IsVisible = true;
                    btnPart6.IsVisible = false;
                    btnPart7.IsVisible = false;
                    btnPart8.IsVisible = false;
                    btnPart9.IsVisible = false;
                    btnPart10.IsVisible = false;
                    btnPart11.IsVisible = false;

                    btnPart0.IsEnabled = true;
                    btnPart1.IsEnabled = true;
                    btnPart2.IsEnabled = true;
                    btnPart3.IsEnabled = true;
                    btnPart4.IsEnabled = true;
                    btnPart5.IsEnabled = true;
                    btnPart6.IsEnabled = false;
                    btnPart7.IsEnabled = false;
                    btnPart8.IsEnabled = false;
                    btnPart9.IsEnabled = false;
                    btnPart10.IsEnabled = false;
                    btnPart11.IsEnabled = false;
                }
                else if (intPageIndex == (int)PagesIndex.Energy20)
                {
                    // Energy20 uses all twelve slots: the first is labelled LR and the rest R1 to
                    // R11. Every slot is visible, and only the enabled state tracks the number of
                    // rooms.
                    btnPart0.Text = "LR";
                    btnPart1.Text = "R1";
                    btnPart2.Text = "R2";
                    btnPart3.Text = "R3";
                    btnPart4.Text = "R4";
                    btnPart5.Text = "R5";
                    btnPart6.Text = "R6";
                    btnPart7.Text = "R7";
                    btnPart8.Text = "R8";
                    btnPart9.Text = "R9";
                    btnPart10.Text = "R10";
                    btnPart11.Text = "R11";

                    btnPart0.WidthRequest = 56;
                    btnPart1.WidthRequest = 56;
                    btnPart2.WidthRequest = 56;
                    btnPart3.WidthRequest = 56;
                    btnPart4.WidthRequest = 56;
                    btnPart5.WidthRequest = 56;
                    btnPart6.WidthRequest = 56;
                    btnPart7.WidthRequest = 56;
                    btnPart8.WidthRequest = 56;
                    btnPart9.WidthRequest = 56;
                    btnPart10.WidthRequest = 56;
                    btnPart11.WidthRequest = 56;


                    btnPart0.IsVisible = true;
                    btnPart1.IsVisible = true;
                    btnPart2.IsVisible = true;
                    btnPart3.IsVisible = true;
                    btnPart4.IsVisible = true;
                    btnPart5.IsVisible = true;
                    btnPart6.IsVisible = true;
                    btnPart7.IsVisible = true;
                    btnPart8.IsVisible = true;
                    btnPart9.IsVisible = true;
                    btnPart10.IsVisible = true;
                    btnPart11.IsVisible = true;

                    btnPart0.IsEnabled = true;
                    // btnPartN is enabled when NoOfRooms is at least N+1, and the first button is
                    // always enabled. For example, NoOfRooms = 3 enables LR, R1 and R2 and leaves
                    // R3 to R11 visible but greyed out. A count of 0 or less leaves only LR
                    // usable. Counts above 12 enable all twelve. objEntity1 must be loaded,
                    // because its member is read directly.
                    btnPart1.IsEnabled = objEntity1.NoOfRooms >= 2;
                    btnPart2.IsEnabled = objEntity1.NoOfRooms >= 3;
                    btnPart3.IsEnabled = objEntity1.NoOfRooms >= 4;
                    btnPart4.IsEnabled = objEntity1.NoOfRooms >= 5;
                    btnPart5.IsEnabled = objEntity1.NoOfRooms >= 6;
                    btnPart6.IsEnabled = objEntity1.NoOfRooms >= 7;
                    btnPart7.IsEnabled = objEntity1.NoOfRooms >= 8;
                    btnPart8.IsEnabled = objEntity1.NoOfRooms >= 9;
                    btnPart9.IsEnabled = objEntity1.NoOfRooms >= 10;
                    btnPart10.IsEnabled = objEntity1.NoOfRooms >= 11;
                    btnPart11.IsEnabled = objEntity1.NoOfRooms >= 12;
                }
                else if (intPageIndex == (int)PagesIndex.Energy21)
                {
                    // Energy21 shows four heating pattern buttons at 171 each. All four are
                    // enabled, and the eight unused slots are hidden and disabled.
                    btnPart0.Text = "Htg Pattern (1)";
                    btnPart1.Text = "Htg Pattern (2)";
                    btnPart2.Text = "Htg Pattern (3)";
                    btnPart3.Text = "Htg Pattern (4)";
                    btnPart4.Text = "Not Applicable";
                    btnPart5.Text = "Not Applicable";
                    btnPart6.Text = "Not Applicable";
                    btnPart7.Text = "Not Applicable";
                    btnPart8.Text = "Not Applicable";
                    btnPart9.Text = "Not Applicable";
                    btnPart10.Text = "Not Applicable";
                    btnPart11.Text = "Not Applicable";

                    btnPart0.WidthRequest = 171;
                    btnPart1.WidthRequest = 171;
                    btnPart2.WidthRequest = 171;
                    btnPart3.WidthRequest = 171;
                    btnPart4.WidthRequest = 0;
                    btnPart5.WidthRequest = 0;
                    btnPart6.WidthRequest = 0;
                    btnPart7.WidthRequest = 0;
                    btnPart8.WidthRequest = 0;
                    btnPart9.WidthRequest = 0;
                    btnPart10.WidthRequest = 0;
                    btnPart11.WidthRequest = 0;

                    btnPart0.IsVisible = true;
                    btnPart1.IsVisible = true;
                    btnPart2.IsVisible = true;
                    btnPart3.IsVisible = true;
                    btnPart4.IsVisible = false;
                    btnPart5.IsVisible = false;
                    btnPart6.IsVisible = false;
                    btnPart7.IsVisible = false;
                    btnPart8.IsVisible = false;
                    btnPart9.IsVisible = false;
                    btnPart10.IsVisible = false;
                    btnPart11.IsVisible = false;

                    btnPart0.IsEnabled = true;
                    btnPart1.IsEnabled = true;
                    btnPart2.IsEnabled = true;
                    btnPart3.IsEnabled = true;
                    btnPart4.IsEnabled = false;
                    btnPart5.IsEnabled = false;
                    btnPart6.IsEnabled = false;
                    btnPart7.IsEnabled = false;
                    btnPart8.IsEnabled = false;
                    btnPart9.IsEnabled = false;
                    btnPart10.IsEnabled = false;
                    btnPart11.IsEnabled = false;
                }
                else if (intPageIndex == (int)PagesIndex.Energy24)
                {
                    // This branch reads objEntity3 and objEntityOA directly, so both must be
                    // loaded before Energy24 is shown. The tariff string comes from the meter type
                    // and decides which of the two electricity buttons can be used.
                    string strSettingElecTarrif = RDGetElectricityTariff(objEntity3.MeterType);
                    // The two flags are exact complements. Exactly one electricity button is
                    // enabled: standard when the tariff text is exactly "Standard", and the
                    // off-peak slot for any other text, including an empty or unrecognised value.
                    bool booElecStandarTarrifEnable = strSettingElecTarrif == "Standard";
                    bool booElecOffPeakTarrifEnable = strSettingElecTarrif != "Standard";

                    // Gas is enabled if any one fuel field names gas: the two primary heating
                    // fields, secondary heating or water heating in objEntity3, or the primary,
                    // secondary or cooker fuel in objEntityOA. A gas-electric cooker also counts.
                    // The string checks are exact, case-sensitive matches with "Gas".
                    bool booGasEnable = objEntity3.PrimaryHeatingType2 == "Gas" || objEntity3.PrimaryHeatingType2_2 == "Gas" || objEntity3.SecondaryHeatingType1 == "Gas" || objEntity3.WaterHeatingFuel == "Gas" ||
                                    objEntityOA.PrimaryHeating1Fuel == OA_FuelType.Gas || objEntityOA.PrimaryHeating2Fuel == OA_FuelType.Gas || objEntityOA.SecondaryHeatingFuel == OA_FuelType.Gas ||
                                    objEntityOA.CookerFuel == OA_CookerFuel.Gas || objEntityOA.CookerFuel == OA_CookerFuel.GasElectric;
                    // The community button is enabled when the first primary heating type is
                    // community heating or the water heating type is community hot water only.
                    // Fuel fields play no part in this test.
                    bool boolCommunityEnable = IsCommunityHeating(objEntity3.PrimaryHeatingType1) || IsWH_CommunityHotWaterOnly(objEntity3.WaterHeatingType);
                    // A single flag covers all four Other buttons. It is true if any heating or
                    // water fuel counts as "other" under IsMH_Fuel_Other or IsGDFuelType_Other, or
                    // if the cooker burns oil or solid fuel.
                    bool boolOtherEnable = IsMH_Fuel_Other(objEntity3.PrimaryHeatingType2) || IsMH_Fuel_Other(objEntity3.PrimaryHeatingType2_2) || IsMH_Fuel_Other(objEntity3.SecondaryHeatingType1) || IsMH_Fuel_Other(objEntity3.WaterHeatingFuel) ||
                                        IsGDFuelType_Other(objEntityOA.PrimaryHeating1Fuel) || IsGDFuelType_Other(objEntityOA.PrimaryHeating2Fuel) || IsGDFuelType_Other(objEntityOA.SecondaryHeatingFuel) ||
                                        objEntityOA.CookerFuel == OA_CookerFuel.Oil || objEntityOA.CookerFuel == OA_CookerFuel.Solid;

                    btnPart0.Text = "El-Std";
                    // The second electricity label reads El-24 only when the tariff text is
                    // exactly "24-hour", and El-OP for every other value. So with a "Standard"
                    // tariff the button still reads El-OP but is disabled by the flags above.
                    btnPart1.Text = General.IIf<string>((strSettingElecTarrif == "24-hour"), "El-24", "El-OP");
                    btnPart2.Text = "Gas";
                    btnPart3.Text = "Comm";
                    btnPart4.Text = "Other-1";
                    btnPart5.Text = "Other-2";
                    btnPart6.Text = "Other-3";
                    btnPart7.Text = "Other-4";
                    btnPart8.Text = "Not Applicable";
                    btnPart9.Text = "Not Applicable";
                    btnPart10.Text = "Not Applicable";
                    btnPart11.Text = "Not Applicable";

                    // Eight fuel buttons share the row at 85 each. The last four slots are hidden
                    // and disabled.
                    btnPart0.WidthRequest = 85;
                    btnPart1.WidthRequest = 85;
                    btnPart2.WidthRequest = 85;
                    btnPart3.WidthRequest = 85;
                    btnPart4.WidthRequest = 85;
                    btnPart5.WidthRequest = 85;
                    btnPart6.WidthRequest = 85;
                    btnPart7.WidthRequest = 85;
                    btnPart8.WidthRequest = 0;
                    btnPart9.WidthRequest = 0;
                    btnPart10.WidthRequest = 0;
                    btnPart11.WidthRequest = 0;

                    btnPart0.IsVisible = true;
                    btnPart1.IsVisible = true;
                    btnPart2.IsVisible = true;
                    btnPart3.IsVisible = true;
                    btnPart4.IsVisible = true;
                    btnPart5.IsVisible = true;
                    btnPart6.IsVisible = true;
                    btnPart7.IsVisible = true;
                    btnPart8.IsVisible = false;
                    btnPart9.IsVisible = false;
                    btnPart10.IsVisible = false;
                    btnPart11.IsVisible = false;

                    // Every fuel button's enabled state is worked out again on each call from the
                    // current entity values. Changing a fuel or meter type therefore has no effect
                    // on this row until PartButtons_Show is called again.
                    btnPart0.IsEnabled = booElecStandarTarrifEnable;
                    btnPart1.IsEnabled = booElecOffPeakTarrifEnable;
                    btnPart2.IsEnabled = booGasEnable;
                    btnPart3.IsEnabled = boolCommunityEnable;
                    // Other-1 to Other-4 always share one enabled state. Either all four can be
                    // used or none can.
                    btnPart4.IsEnabled = boolOtherEnable;
                    btnPart5.IsEnabled = boolOtherEnable;
                    btnPart6.IsEnabled = boolOtherEnable;
                    btnPart7.IsEnabled = boolOtherEnable;
                    btnPart8.IsEnabled = false;
                    btnPart9.IsEnabled = false;
                    btnPart10.IsEnabled = false;
                    btnPart11.IsEnabled = false;
                }
                else
                {
                    // This layout is reached by the listed pages without a branch of their own:
                    // Energy3, Energy7, Energy11, Energy18 and Energy33. It shows the main
                    // property plus up to four extensions at 137 each.
                    btnPart0.Text = "Main Property";
                    btnPart1.Text = "Extension (1)";
                    btnPart2.Text = "Extension (2)";
                    btnPart3.Text = "Extension (3)";
                    btnPart4.Text = "Extension (4)";
                    btnPart5.Text = "Not Applicable";
                    btnPart6.Text = "Not Applicable";
                    btnPart7.Text = "Not Applicable";
                    btnPart8.Text = "Not Applicable";
                    btnPart9.Text = "Not Applicable";
                    btnPart10.Text = "Not Applicable";
                    btnPart11.Text = "Not Applicable";

                    btnPart0.WidthRequest = 137;
                    btnPart1.WidthRequest = 137;
                    btnPart2.WidthRequest = 137;
                    btnPart3.WidthRequest = 137;
                    btnPart4.WidthRequest = 137;
                    btnPart5.WidthRequest = 0;
                    btnPart6.WidthRequest = 0;
                    btnPart7.WidthRequest = 0;
                    btnPart8.WidthRequest = 0;
                    btnPart9.WidthRequest = 0;
                    btnPart10.WidthRequest = 0;
                    btnPart11.WidthRequest = 0;

                    btnPart0.IsVisible = true;
                    btnPart1.IsVisible = true;
                    btnPart2.IsVisible = true;
                    btnPart3.IsVisible = true;
                    btnPart4.IsVisible = true;
                    btnPart5.IsVisible = false;
                    btnPart6.IsVisible = false;
                    btnPart7.IsVisible = false;
                    btnPart8.IsVisible = false;
                    btnPart9.IsVisible = false;
                    btnPart10.IsVisible = false;
                    btnPart11.IsVisible = false;

                    // Energy3 adds a second condition: a part is enabled only if its roof age band
                    // is not the exact text "Not Applicable". A null age band passes this test,
                    // because null does not equal that string.
                    if (intPageIndex == (int)PagesIndex.Energy3)
                    {
                        // The main property has no extension count check, so it is disabled only
                        // by its own roof age band.
                        btnPart0.IsEnabled = objEntity1.AgeBandRoof != "Not Applicable";
                        // For example, with NoOfExtensions = 2 and AgeBandRoofExtension2 set to
                        // "Not Applicable", Extension (1) is enabled if its own band is set and
                        // Extension (2) is disabled. Extensions (3) and (4) are disabled because
                        // of the count.
                        btnPart1.IsEnabled = objEntity1.NoOfExtensions >= 1 && objEntity1.AgeBandRoofExtension != "Not Applicable";
                        btnPart2.IsEnabled = objEntity1.NoOfExtensions >= 2 && objEntity1.AgeBandRoofExtension2 != "Not Applicable";
                        btnPart3.IsEnabled = objEntity1.NoOfExtensions >= 3 && objEntity1.AgeBandRoofExtension3 != "Not Applicable";
                        btnPart4.IsEnabled = objEntity1.NoOfExtensions >= 4 && objEntity1.AgeBandRoofExtension4 != "Not Applicable";
                    }
                    else
                    {
                        btnPart0.IsEnabled = true;
                        // On the other pages in this group, Extension (N) is enabled when
                        // NoOfExtensions is at least N. For example, a count of 1 enables the main
                        // property and Extension (1) only, and a count of 0 or less leaves only
                        // the main property usable.
                        btnPart1.IsEnabled = objEntity1.NoOfExtensions >= 1;
                        btnPart2.IsEnabled = objEntity1.NoOfExtensions >= 2;
                        btnPart3.IsEnabled = objEntity1.NoOfExtensions >= 3;
                        btnPart4.IsEnabled = objEntity1.NoOfExtensions >= 4;
                    }

                    // The seven unused slots in the extension layout are disabled as well as
                    // hidden.
                    btnPart5.IsEnabled = false;
                    btnPart6.IsEnabled = false;
                    btnPart7.IsEnabled = false;
                    btnPart8.IsEnabled = false;
                    btnPart9.IsEnabled = false;
                    btnPart10.IsEnabled = false;
                    btnPart11.IsEnabled = false;
                }
            }
            else
            {
                // The grid is hidden, but the buttons' text, width, visibility and enabled state
                // are left as they were. A later call for a listed page sets them again.
                objGridNavigation_Detail.IsVisible = false;
            }
        }
    }
}
