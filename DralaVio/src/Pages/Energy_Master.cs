/*
 * Builds the scrollable detail screen of the energy master page and fills the list of survey pages
 * that sits beside it. CreateDetailPage, CreateDetailPage2, CreateDetailPage3 and
 * CreateDetailPage4 pad the content stacks they were not given with null and hand everything to
 * CreateDetailPage5. CreateDetailPage5 creates the mask and, when PutPopupDetail allows it, the
 * calculator, menu and compass popups, then calls CreateLayout_Detail. CreateLayout_Detail stacks
 * header, optional sub-header, navigation, up to five scroll views and footer, and overlays the
 * mask and popups in an AbsoluteLayout stored in objAbsoluteLayout_Detail. lvEnergyPages_Fill
 * rebuilds lstEnergyPages from three visibility flags and selects its first entry.
 */
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using DralaVio.ViewModels;
using System.Linq;

namespace DralaVio.Pages
{
	public partial class Energy_Master : ContentPage
	{
		/// <summary>
		/// Assembles the detail view tree from page fields that must already exist:
		/// objGridHeader_Detail, objGridNavigation_Detail, objGridFooter_Detail and
		/// objContentViewMask_Detail, which CreatePopup_Mask_Detail creates just before this call.
		/// The ref parameters are only read here, never reassigned. The scroll view fields 2 to 5
		/// are overwritten on every call and set to null when their stack is absent, so views from
		/// a previously built page are not carried over.
		/// </summary>
		void CreateLayout_Detail(ref Grid objGridSubHeader_Detail, ref StackLayout objStackLayoutContent_Detail, ref StackLayout objStackLayoutContent_Detail2, ref StackLayout objStackLayoutContent_Detail3, ref StackLayout objStackLayoutContent_Detail4, ref StackLayout objStackLayoutContent_Detail5, bool bHorizontalScroll = false)
		{
			// The first scroll view wraps the main content and is the only one created visible.
			// The others start hidden and show nothing until their IsVisible is set elsewhere.
			objScrollViewContent_Detail = new ScrollView { Orientation = ScrollOrientation.Vertical, HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.FillAndExpand, Content = objStackLayoutContent_Detail };
			// The horizontal option affects only this first scroll view. Scroll views 2 to 5 are
			// always vertical.
			if (bHorizontalScroll) { objScrollViewContent_Detail.Orientation = ScrollOrientation.Horizontal; }

            // A null stack leaves the matching field null, which the null checks further down rely
            // on to skip adding that view. For example, CreateDetailPage passes null for stacks 2
            // to 5, so only one scroll view ends up in the layout.
            if (objStackLayoutContent_Detail2 != null)
				objScrollViewContent_Detail2 = new ScrollView { Orientation = ScrollOrientation.Vertical, HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.FillAndExpand, Content = objStackLayoutContent_Detail2, IsVisible = false };
			else
				objScrollViewContent_Detail2 = null;

			if (objStackLayoutContent_Detail3 != null)
				objScrollViewContent_Detail3 = new ScrollView { Orientation = ScrollOrientation.Vertical, HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.FillAndExpand, Content = objStackLayoutContent_Detail3, IsVisible = false };
			else
				objScrollViewContent_Detail3 = null;

			if (objStackLayoutContent_Detail4 != null)
				objScrollViewContent_Detail4 = new ScrollView { Orientation = ScrollOrientation.Vertical, HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.FillAndExpand, Content = objStackLayoutContent_Detail4, IsVisible = false };
			else
				objScrollViewContent_Detail4 = null;

			if (objStackLayoutContent_Detail5 != null)
				objScrollViewContent_Detail5 = new ScrollView { Orientation = ScrollOrientation.Vertical, HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.FillAndExpand, Content = objStackLayoutContent_Detail5, IsVisible = false };
			else
				objScrollViewContent_Detail5 = null;

			// The order in which children are added below is the top-to-bottom order on screen,
			// and the six-unit spacing separates each of them.
			objStackLayout_Detail = new StackLayout { Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill, Spacing = 6 };

			objStackLayout_Detail.Children.Add(objGridHeader_Detail);
			// The sub-header is optional. When it is null, the navigation grid sits directly under
			// the header.
			if (objGridSubHeader_Detail != null)
                objStackLayout_Detail.Children.Add(objGridSubHeader_Detail);

            // Navigation always comes before the content so that it stays fixed above the
            // scrolling area rather than scrolling with it.
            objStackLayout_Detail.Children.Add(objGridNavigation_Detail);
			objStackLayout_Detail.Children.Add(objScrollViewContent_Detail);
			// Only the scroll views created above are added. Hidden ones still occupy their slot
			// in the stack, between the first content view and the footer.
			if (objScrollViewContent_Detail2 != null) { objStackLayout_Detail.Children.Add(objScrollViewContent_Detail2); }
			if (objScrollViewContent_Detail3 != null) { objStackLayout_Detail.Children.Add(objScrollViewContent_Detail3); }
			if (objScrollViewContent_Detail4 != null) { objStackLayout_Detail.Children.Add(objScrollViewContent_Detail4); }
			if (objScrollViewContent_Detail5 != null) { objStackLayout_Detail.Children.Add(objScrollViewContent_Detail5); }
			// The footer is added last so it sits below every content scroll view, whether or not
			// those views are present.
			objStackLayout_Detail.Children.Add(objGridFooter_Detail);

			// Later children of an AbsoluteLayout are drawn above earlier ones. The mask therefore
			// covers the main stack, and each popup covers the mask, with the compass on top.
			objAbsoluteLayout_Detail = new AbsoluteLayout();
            objAbsoluteLayout_Detail.Children.Add(objStackLayout_Detail);
			objAbsoluteLayout_Detail.Children.Add(objContentViewMask_Detail);

			// FillAndExpand with zero padding lets the overlay take all the space the page gives
			// it, so the proportional bounds below cover the whole screen area.
			objAbsoluteLayout_Detail.HorizontalOptions = LayoutOptions.FillAndExpand;
			objAbsoluteLayout_Detail.VerticalOptions = LayoutOptions.FillAndExpand;
			objAbsoluteLayout_Detail.Padding = 0;
            
            // The popup views added here are created in CreateDetailPage5 under the same
            // PutPopupDetail test. Both calls must give the same answer, or this adds views that
            // were not built for this page.
            if (this.PutPopupDetail())
            {
                objAbsoluteLayout_Detail.Children.Add(objContentViewCalc);
                objAbsoluteLayout_Detail.Children.Add(objContentViewPopupMenu);
                objAbsoluteLayout_Detail.Children.Add(objContentViewCompass);
            }

			// Proportional bounds of (0, 0, 1, 1) with AbsoluteLayoutFlags.All place the child at
			// the origin at full width and height. On a 400 by 800 layout, for example, the main
			// stack is 400 by 800 at (0, 0).
			AbsoluteLayout.SetLayoutBounds(objStackLayout_Detail, new Rectangle(0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags(objStackLayout_Detail, AbsoluteLayoutFlags.All);

			// The mask gets the same full-area bounds so that, when shown, it covers the entire
			// stack underneath it.
			AbsoluteLayout.SetLayoutBounds(objContentViewMask_Detail, new Rectangle(0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags(objContentViewMask_Detail, AbsoluteLayoutFlags.All);

            if (this.PutPopupDetail())
            {
                // Each popup container also fills the whole area, so its own content decides where
                // the visible popup appears within the screen.
                AbsoluteLayout.SetLayoutBounds(objContentViewCalc, new Rectangle(0, 0, 1, 1));
                AbsoluteLayout.SetLayoutFlags(objContentViewCalc, AbsoluteLayoutFlags.All);

                AbsoluteLayout.SetLayoutBounds(objContentViewPopupMenu, new Rectangle(0, 0, 1, 1));
                AbsoluteLayout.SetLayoutFlags(objContentViewPopupMenu, AbsoluteLayoutFlags.All);

                AbsoluteLayout.SetLayoutBounds(objContentViewCompass, new Rectangle(0, 0, 1, 1));
                AbsoluteLayout.SetLayoutFlags(objContentViewCompass, AbsoluteLayoutFlags.All);
            }


        }

        /// <summary>
        /// Order matters here. The mask and popups are created first because CreateLayout_Detail
        /// adds them as children. LargeText_Clicked_Detail runs only after objAbsoluteLayout_Detail
        /// and the scroll view fields have been assigned. The content stacks are then published to
        /// Common.UserInterface, and the stored overlay is returned. All five stack parameters may
        /// be null except the first, which becomes the visible scroll view's content.
        /// </summary>
        public AbsoluteLayout CreateDetailPage5(ref Grid objGridSubHeader_Detail, ref StackLayout objStackLayoutContent_Detail, ref StackLayout objStackLayoutContent_Detail2, ref StackLayout objStackLayoutContent_Detail3, ref StackLayout objStackLayoutContent_Detail4, ref StackLayout objStackLayoutContent_Detail5, bool bHorizontalScroll = false)
        {
            // The mask is created unconditionally, because CreateLayout_Detail adds and positions
            // it without checking PutPopupDetail.
            CreatePopup_Mask_Detail();

            if (this.PutPopupDetail())
            {
                // These three popups exist only when PutPopupDetail is true. This must match the
                // matching checks in CreateLayout_Detail.
                this.CreatePopup_Calc();
                this.CreatePopup_Menu();
                this.CreatePopup_Compass();
            }
            CreateLayout_Detail(ref objGridSubHeader_Detail, ref objStackLayoutContent_Detail, ref objStackLayoutContent_Detail2, ref objStackLayoutContent_Detail3, ref objStackLayoutContent_Detail4, ref objStackLayoutContent_Detail5, bHorizontalScroll);
			// This call comes after CreateLayout_Detail, so it sees the finished layout fields
			// rather than the ones left from an earlier page.
			LargeText_Clicked_Detail();

			// All five shared slots are written, nulls included, so slots a page does not use are
			// cleared. After CreateDetailPage, for example, CurrentStackLayout2 to
			// CurrentStackLayout5 are null.
			Common.UserInterface.CurrentStackLayout1 = objStackLayoutContent_Detail;
            Common.UserInterface.CurrentStackLayout2 = objStackLayoutContent_Detail2;
            Common.UserInterface.CurrentStackLayout3 = objStackLayoutContent_Detail3;
            Common.UserInterface.CurrentStackLayout4 = objStackLayoutContent_Detail4;
            Common.UserInterface.CurrentStackLayout5 = objStackLayoutContent_Detail5;

            // The returned object is the objAbsoluteLayout_Detail field, so the wrappers can
            // return the same field after calling this method.
            return objAbsoluteLayout_Detail;
        }
        /// <summary>
        /// Supplies null for the fifth content stack and uses the default vertical scrolling. The
        /// result is the overlay that CreateDetailPage5 stored in objAbsoluteLayout_Detail.
        /// </summary>
        public AbsoluteLayout CreateDetailPage4(ref Grid objGridSubHeader_Detail, ref StackLayout objStackLayoutContent_Detail, ref StackLayout objStackLayoutContent_Detail2, ref StackLayout objStackLayoutContent_Detail3, ref StackLayout objStackLayoutContent_Detail4)
        {
            // The local exists only because a ref argument needs a variable. Its null value makes
            // CreateLayout_Detail skip the fifth scroll view.
            StackLayout objStackLayoutContent_Detail5 = null;
            this.CreateDetailPage5(ref objGridSubHeader_Detail, ref objStackLayoutContent_Detail, ref objStackLayoutContent_Detail2, ref objStackLayoutContent_Detail3, ref objStackLayoutContent_Detail4, ref objStackLayoutContent_Detail5);

            return this.objAbsoluteLayout_Detail;
        }
        /// <summary>
        /// Same as CreateDetailPage4, with stacks 4 and 5 set to null, so at most three scroll
        /// views are built.
        /// </summary>
        public AbsoluteLayout CreateDetailPage3(ref Grid objGridSubHeader_Detail, ref StackLayout objStackLayoutContent_Detail, ref StackLayout objStackLayoutContent_Detail2, ref StackLayout objStackLayoutContent_Detail3)
        {
            StackLayout objStackLayoutContent_Detail4 = null;
            StackLayout objStackLayoutContent_Detail5 = null;
            this.CreateDetailPage5(ref objGridSubHeader_Detail, ref objStackLayoutContent_Detail, ref objStackLayoutContent_Detail2, ref objStackLayoutContent_Detail3, ref objStackLayoutContent_Detail4, ref objStackLayoutContent_Detail5);

            return this.objAbsoluteLayout_Detail;
        }
        /// <summary>
        /// Same pattern again with stacks 3 to 5 null: one visible main scroll view plus one hidden
        /// second view.
        /// </summary>
        public AbsoluteLayout CreateDetailPage2(ref Grid objGridSubHeader_Detail, ref StackLayout objStackLayoutContent_Detail, ref StackLayout objStackLayoutContent_Detail2)
        {
            StackLayout objStackLayoutContent_Detail3 = null;
            StackLayout objStackLayoutContent_Detail4 = null;
            StackLayout objStackLayoutContent_Detail5 = null;
            this.CreateDetailPage5(ref objGridSubHeader_Detail, ref objStackLayoutContent_Detail, ref objStackLayoutContent_Detail2, ref objStackLayoutContent_Detail3, ref objStackLayoutContent_Detail4, ref objStackLayoutContent_Detail5);

            return this.objAbsoluteLayout_Detail;
        }
        /// <summary>
        /// Single-content variant and the only wrapper that forwards the horizontal scrolling
        /// option. All four extra stacks are null, so the layout holds exactly one scroll view.
        /// </summary>
        public AbsoluteLayout CreateDetailPage(ref Grid objGridSubHeader_Detail, ref StackLayout objStackLayoutContent_Detail, bool bHorizontalScroll = false)
        {
            StackLayout objStackLayoutContent_Detail2 = null;
            StackLayout objStackLayoutContent_Detail3 = null;
            StackLayout objStackLayoutContent_Detail4 = null;
            StackLayout objStackLayoutContent_Detail5 = null;
            this.CreateDetailPage5(ref objGridSubHeader_Detail, ref objStackLayoutContent_Detail, ref objStackLayoutContent_Detail2, ref objStackLayoutContent_Detail3, ref objStackLayoutContent_Detail4, ref objStackLayoutContent_Detail5, bHorizontalScroll);

            return this.objAbsoluteLayout_Detail;
        }
        /// <summary>
        /// Rebuilds lstEnergyPages in a fixed order from three flags. bShowEnergyPagesAll adds
        /// entries 1 to 23. bShowEnergyPagesBP adds only Walls, Dimensions, Floors, Roofs and Roof
        /// Rooms. bShowOccupancyPages adds entries 38 to 46. Entries that are skipped are not
        /// renumbered. With only bShowEnergyPagesBP set, the list reads 6., 7., 10., 11., 12.
        /// </summary>
        protected void lvEnergyPages_Fill()
        {
            EnergyCellData objEnergyCellData;

            // Clearing first means a repeated fill replaces the entries instead of appending a
            // second copy of each.
            lstEnergyPages.Clear();

            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                // PageIndex is the page number followed by a dot, so 1 becomes "1.". It is a
                // display string, not a list position.
                objEnergyCellData.PageIndex = (1).ToString() + ".";
                objEnergyCellData.PageTitle = "Address Details";
                objEnergyCellData.PageCompleted = false;
                // Every entry starts incomplete and enabled, and takes LargeText from
                // this.LargeText as it stands at the moment of the fill.
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (2).ToString() + ".";
                objEnergyCellData.PageTitle = "Assessment Details";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (3).ToString() + ".";
                objEnergyCellData.PageTitle = "Classification";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }

            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (4).ToString() + ".";
                objEnergyCellData.PageTitle = "General Details";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (5).ToString() + ".";
                objEnergyCellData.PageTitle = "Flats & Maisonettes";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            // Walls is shown under either flag. With both flags true, the single if still adds it
            // only once.
            if (bShowEnergyPagesAll || bShowEnergyPagesBP)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (6).ToString() + ".";
                objEnergyCellData.PageTitle = "Walls";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            // Dimensions follows the same either-flag rule as Walls, so it also appears in the
            // reduced list.
            if (bShowEnergyPagesAll || bShowEnergyPagesBP)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (7).ToString() + ".";
                objEnergyCellData.PageTitle = "Dimensions";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            // Windows and Doors need bShowEnergyPagesAll, which explains the gap between 7. and
            // 10. in the reduced list.
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (8).ToString() + ".";
                objEnergyCellData.PageTitle = "Windows";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (9).ToString() + ".";
                objEnergyCellData.PageTitle = "Doors & Draught Proofing";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }

            // Floors, Roofs and Roof Rooms return to the either-flag rule and complete the five
            // entries of the reduced list.
            if (bShowEnergyPagesAll || bShowEnergyPagesBP)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (10).ToString() + ".";
                objEnergyCellData.PageTitle = "Floors";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowEnergyPagesAll || bShowEnergyPagesBP)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (11).ToString() + ".";
                objEnergyCellData.PageTitle = "Roofs";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowEnergyPagesAll || bShowEnergyPagesBP)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (12).ToString() + ".";
                objEnergyCellData.PageTitle = "Roof Rooms";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            // From here to entry 23, each entry needs bShowEnergyPagesAll alone.
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (13).ToString() + ".";
                objEnergyCellData.PageTitle = "Non-Separated Conservatory";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }

            // The two main heating entries keep separate numbers 14 and 15, so each has its own
            // row.
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (14).ToString() + ".";
                objEnergyCellData.PageTitle = "Main Heating System (1)";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (15).ToString() + ".";
                objEnergyCellData.PageTitle = "Main Heating System (2)";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (16).ToString() + ".";
                objEnergyCellData.PageTitle = "Community Heating System";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            // Community Heating System (16) and Community Heat Network (17) are separate entries
            // with consecutive numbers.
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (17).ToString() + ".";
                objEnergyCellData.PageTitle = "Community Heat Network";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (18).ToString() + ".";
                objEnergyCellData.PageTitle = "Secondary Heating System";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }

            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (19).ToString() + ".";
                objEnergyCellData.PageTitle = "Water Heating System";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (20).ToString() + ".";
                objEnergyCellData.PageTitle = "Energy Saving & Generation";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (21).ToString() + ".";
                objEnergyCellData.PageTitle = "Special Features";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }

            // Entry 22 follows the same single-flag rule as the entries before it.
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (22).ToString() + ".";
                objEnergyCellData.PageTitle = "Addenda to the EPC";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }

            // Entry 23 is the last number under bShowEnergyPagesAll. Numbers 24 to 37 are never
            // added by this method.
            if (bShowEnergyPagesAll)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (23).ToString() + ".";
                objEnergyCellData.PageTitle = "Hard-to-Treat Cavity Walls";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }

            //Occupancy Details
            if (bShowOccupancyPages)
            {
                // The occupancy block depends only on bShowOccupancyPages, so it can appear alone
                // or after the energy entries.
                objEnergyCellData = new EnergyCellData();
                // Numbering jumps to 38 here. This "Assessment Details" is therefore 38., distinct
                // from the energy entry 2. with the same title.
                objEnergyCellData.PageIndex = (38).ToString() + ".";
                objEnergyCellData.PageTitle = "Assessment Details";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowOccupancyPages)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (39).ToString() + ".";
                objEnergyCellData.PageTitle = "Occupants, Showers & Baths";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowOccupancyPages)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (40).ToString() + ".";
                objEnergyCellData.PageTitle = "Heating Systems";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowOccupancyPages)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (41).ToString() + ".";
                objEnergyCellData.PageTitle = "Proportion of Heat";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowOccupancyPages)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (42).ToString() + ".";
                objEnergyCellData.PageTitle = "Heating Patterns";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowOccupancyPages)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (43).ToString() + ".";
                objEnergyCellData.PageTitle = "Appliances, Cooking & Drying";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowOccupancyPages)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (44).ToString() + ".";
                objEnergyCellData.PageTitle = "Fuel Bill Information";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            if (bShowOccupancyPages)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (45).ToString() + ".";
                // The longest title in the list. Rows must be able to show it, especially when
                // LargeText is set.
                objEnergyCellData.PageTitle = "Calculate Energy Costs, Energy Use & Improvement Measures";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }
            // Entry 46 is the last entry and the last occupancy page, numbered 46.
            if (bShowOccupancyPages)
            {
                objEnergyCellData = new EnergyCellData();
                objEnergyCellData.PageIndex = (46).ToString() + ".";
                objEnergyCellData.PageTitle = "Improvement Issues";
                objEnergyCellData.PageCompleted = false;
                objEnergyCellData.LargeText = this.LargeText;
                objEnergyCellData.IsEnabled = true;
                lstEnergyPages.Add(objEnergyCellData);
            }

            // The first entry added becomes the selection, for example 1. when bShowEnergyPagesAll
            // is set, or 6. when only bShowEnergyPagesBP is set. At least one flag must be true:
            // with all three false the list is empty and indexing element 0 throws
            // ArgumentOutOfRangeException.
            lvEnergyPages.SelectedItem = (System.Object)lstEnergyPages[0];
        }
    }
}
