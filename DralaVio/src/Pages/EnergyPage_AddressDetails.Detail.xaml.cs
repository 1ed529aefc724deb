/*
 * A Xamarin.Forms content page builds in code a three-section form: the selected property's
 * address, the country, region and purpose of analysis, and the existing-EPC questions. Its entity
 * fields are loaded from and saved back to the RdSAP_994 module. The constructor lays out the
 * grid, fills it through GetData, marks the page initialized and then runs the postcode lookup.
 * User actions on buttons, switches and popups cascade through Callback_AnalysisType and the two
 * toggle handlers into ValidateData, which saves through SetData before validating. They also
 * reach EnableContent, which publishes whether the following energy pages may be used. While
 * visible, the page keeps a reference to itself in UserInterface so other code can reach it.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.Access.Entities;
using static DralaVio.ViewModels.PopupMenu;
using System.Diagnostics;
using Switch = Xamarin.Forms.Switch;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_AddressDetails : ContentPage
	{   
        #region -- Class-Wide Data Declarations --

        #region Class
        /// <summary>
        /// Source file name held as a constant string.
        /// </summary>
        private const string strClassName = "EnergyPage_AddressDetails.Detail.xaml.cs";
        #endregion

        #region State
        /// <summary>
        /// Stays false until GetData has run in the constructor. SetData, ValidateData, RemoveError
        /// and both switch handlers do nothing while it is false, so switches changed during
        /// loading are neither saved nor validated.
        /// </summary>
        private bool bInitialized;
        #endregion

        #region Data        
        #endregion

        #region Design
        /// <summary>
        /// Row cursor used only while the constructor lays out the grid. It steps by 1 per field
        /// row and by 2 where a margin row or zero-height row must be skipped.
        /// </summary>
        private int intRow;
        private StackLayout objStackLayoutContent;
        private Grid objGridSubHeader;
        /// <summary>
        /// Grid of 24 rows and two columns: a 210-unit label column and a star-sized input column.
        /// Rows 7, 14 and 21 are 5-unit margins, rows 8, 15 and 22 are 3-unit separator rows, and
        /// rows 9, 16 and 23 are zero-height.
        /// </summary>
        private Grid objGridContent;
        #endregion

        #region Design : Controls
        private Label lblSubTitle1;
        public LabelEx lblUPRN;
        private EntryEx entUPRN;
        public LabelEx lblAddress1;
        private EntryEx entAddress1;
        private LabelEx lblAddress2;
        private EntryEx entAddress2;
        private LabelEx lblTown;
        private EntryEx entTown;
        private LabelEx lblCounty;
        private EntryEx entCounty;
        public LabelEx lblPostcode;
        private EntryEx entPostcode;
        private ButtonEx btnFindCountryAndRegion;
        private BoxView objSeparator1;
        private Label lblSubTitle2;
        public LabelEx lblRegion;
        private EntryEx entRegion;
        public LabelEx lblRegion2;
        private EntryEx entRegion2;
        public LabelEx lblAnalysisType;
        private ButtonEx btnAnalysisType;
        private ButtonEx btnAnalysisTypeDefault;
        private BoxView objSeparator2;
        private Label lblSubTitle3;
        private LabelEx lblPreviousEPC_Checked;
        private Switch swPreviousEPC_Checked;
        private ButtonEx btnFindEPC;
        private LabelEx lblPreviousEPC_Exists;
        private Switch swPreviousEPC_Exists;
        public LabelEx lblPreviousEPC_Reason;
        private ButtonEx btnPreviousEPC_Reason;
        private BoxView objSeparator3;
        #endregion

        #region Entities
        /// <summary>
        /// Filled by the module's GetData through ref. Only objEntity1 is read or changed here,
        /// while the other two are handed back to the module's SetData as returned.
        /// </summary>
        private EntityRdSAPData_994_1 objEntity1;
        private EntityRdSAPData_994_2 objEntity2;
        private EntityRdSAPData_994_3 objEntity3;
        #endregion

        #endregion
        #region Actions on Page events
        /// <summary>
        /// Public entry that runs the OnAppearing logic, re-registering this page in UserInterface,
        /// without waiting for the platform to raise the event.
        /// </summary>
        public void OnAppearing_Execute()
        {
            OnAppearing();
        }

        /// <summary>
        /// Registering the page while it is shown lets code outside the page call its public
        /// methods, such as the callbacks and HighlightInputs.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Store Address Details Page reference
            UserInterface.EnergyDetailPage_AddressDetails = this;
        }

        /// <summary>
        /// The reference is cleared on leaving, so UserInterface never points at a page that is no
        /// longer shown. A collection is then forced.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Remove Address Details reference
            UserInterface.EnergyDetailPage_AddressDetails = null;

            // Perform Garbage Collection
            GC.Collect();
        }

        /// <summary>
        /// Resizes the wide fields whenever the page size changes. Landscape gives 470 for the
        /// address, region and reason controls and 295 for the analysis-type button. Portrait gives
        /// 535 and 360. The UPRN and postcode entries keep their creation width of 245.
        /// </summary>
        void Page_SizeChanged(object sender, EventArgs e)
        {
            double dWidth1;
            double dWidth2;

            if (UserInterface.IsOrientationLandscape() == true)
            {
                dWidth1 = 470;
                dWidth2 = 295;
            }
            else
            {
                dWidth1 = 535;
                dWidth2 = 360;
            }

            entAddress1.WidthRequest = dWidth1;
            entAddress2.WidthRequest = dWidth1;
            entTown.WidthRequest = dWidth1;
            entCounty.WidthRequest = dWidth1;
            entRegion.WidthRequest = dWidth1;
            entRegion2.WidthRequest = dWidth1;

            btnAnalysisType.WidthRequest = dWidth2;

            btnPreviousEPC_Reason.WidthRequest = dWidth1;

            return;
        }
        #endregion 
        #region Constructors
        /// <summary>
        /// The order of steps matters. The grid is built and wrapped by the master page's
        /// CreateDetailPage. GetData then fills the controls while bInitialized is still false, so
        /// switch events raised by loading are ignored. Only after that is the flag set and
        /// FindCountryAndRegion run a second time, now letting its callbacks enable the EPC
        /// controls and save. SizeChanged is subscribed last, and IsBusy stays true until the end.
        /// </summary>
        public Energy_Detail_AddressDetails()
		{ 	
			InitializeComponent ();

            // Indicate Busy State
            IsBusy = true;

	        // Initialize Page Indicator
	        bInitialized = false;
            
    		// No Padding adjustments - already taken care of by the Master Page CONTENT
    		// Border gets cut off near the top of the screen if Padding is set
            this.Padding = new Thickness(0, 0, 0, 0);

    		// Content - Grid //
    		objGridContent = new Grid {
    			                       VerticalOptions = LayoutOptions.Fill, 
    								   HorizontalOptions = LayoutOptions.Fill,
    							       RowDefinitions = 
    							       {
    							           new RowDefinition{ Height = GridLength.Auto },
    									   new RowDefinition{ Height = GridLength.Auto },
    									   new RowDefinition{ Height = GridLength.Auto },
    									   new RowDefinition{ Height = GridLength.Auto },
    									   new RowDefinition{ Height = GridLength.Auto },
    									   new RowDefinition{ Height = GridLength.Auto },
    									   new RowDefinition{ Height = GridLength.Auto },
                                           // Margin Row
                                           new RowDefinition{ Height = new GridLength(5) },

                                           new RowDefinition{ Height = new GridLength(3) },
                                           new RowDefinition{ Height = new GridLength(0) },
                                           
                                           new RowDefinition{ Height = GridLength.Auto },
                                           new RowDefinition{ Height = GridLength.Auto },
                                           new RowDefinition{ Height = GridLength.Auto },
                                           new RowDefinition{ Height = GridLength.Auto },
                                           // Margin Row
                                           new RowDefinition{ Height = new GridLength(5) },

                                           new RowDefinition{ Height = new GridLength(3) },
                                           new RowDefinition{ Height = new GridLength(0) },
                                           
                                           new RowDefinition{ Height = GridLength.Auto },
                                           new RowDefinition{ Height = GridLength.Auto },
                                           new RowDefinition{ Height = GridLength.Auto },
                                           new RowDefinition{ Height = GridLength.Auto },
                                           // Margin Row
                                           new RowDefinition{ Height = new GridLength(5) },

                                           new RowDefinition{ Height = new GridLength(3) },
                                           new RowDefinition{ Height = new GridLength(0) },
                                           
    									},
    								   ColumnDefinitions =
                                       { new ColumnDefinition { Width = new GridLength(210) },
                                         new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                                       }
                                       };

            // Background, spacing and margin are set after the grid exists. The grid itself keeps
            // zero padding, and the 10-unit margin keeps content off the screen edges.
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
			objGridContent.RowSpacing = 5;
			objGridContent.ColumnSpacing = 5;
			// **IMPORTANT** -- not allowed padding
			objGridContent.Padding = new Thickness(0, 0, 0, 0);
			// Use some padding so things don't go off the screen
			objGridContent.Margin = new Thickness(10, 10, 10, 10);
			intRow = 0;
			// Create Sub-Title
			lblSubTitle1 = UserInterface.CreateLabelSubHeader("Property Address Details", true);
			// The overload (view, left, right, top, bottom) spans columns 0 to 2, that is both
			// columns, for one row.
			objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
			intRow++;
			
            // Create Label
			lblUPRN = UserInterface.CreateLabelEx("UPRN :", true);
			lblUPRN.HorizontalOptions = LayoutOptions.FillAndExpand;
			// All address labels and entries are disabled. They only display
			// UserInterface.SelectedAddress and are never written back by SetData.
			lblUPRN.IsEnabled = false;
			// Create Entry Field
			entUPRN = UserInterface.CreateEntryText(245, false);
			entUPRN.IsEnabled = false;
			// Add to Grid
			objGridContent.Children.Add(lblUPRN, 0, intRow);
			objGridContent.Children.Add(entUPRN, 1, intRow);
			intRow++;
			
			
		    // Create Shading
			BoxView objShading1 = UserInterface.CreateShading(); 
			// The shading is added before the label and entry of the same row, so it is drawn
			// behind them. Shading falls on every other row: address 1, town, postcode, region and
			// EPC-exists.
			objGridContent.Children.Add(objShading1, 0, 2, intRow, intRow + 1);
			// Create Label
			lblAddress1 = UserInterface.CreateLabelEx("Address (1) :", true);
			lblAddress1.HorizontalOptions = LayoutOptions.FillAndExpand;
			lblAddress1.IsEnabled = false;
			// Create Entry Field
			entAddress1 = UserInterface.CreateEntryText(470, false);
			entAddress1.IsEnabled = false;
			// Add to Grid
			objGridContent.Children.Add(lblAddress1, 0, intRow);
			objGridContent.Children.Add(entAddress1, 1, intRow);
			intRow++;
			
			// Create Label
			lblAddress2 = UserInterface.CreateLabelEx("Address (2) :", true);
			lblAddress2.IsEnabled = false;
			// Create Entry Field
			entAddress2 = UserInterface.CreateEntryText(470, false);
			entAddress2.IsEnabled = false;
			// Add to Grid
			objGridContent.Children.Add(lblAddress2, 0, intRow);
			objGridContent.Children.Add(entAddress2, 1, intRow);
			intRow++;
			
			
		    // Create Shading
			objShading1 = UserInterface.CreateShading(); 
			objGridContent.Children.Add(objShading1, 0, 2, intRow, intRow + 1);
			// Create Label
			lblTown = UserInterface.CreateLabelEx("Town :", true);
			lblTown.IsEnabled = false;
			// Create Entry Field
			entTown = UserInterface.CreateEntryText(470, false);
			entTown.IsEnabled = false;
			// Add to Grid
			objGridContent.Children.Add(lblTown, 0, intRow);
			objGridContent.Children.Add(entTown, 1, intRow);
			intRow++;
			
			// Create Label
			lblCounty = UserInterface.CreateLabelEx("County :", true);
			lblCounty.IsEnabled = false;
			// Create Entry Field
			entCounty = UserInterface.CreateEntryText(470, false);
			entCounty.IsEnabled = false;
			// Add to Grid
			objGridContent.Children.Add(lblCounty, 0, intRow);
			objGridContent.Children.Add(entCounty, 1, intRow);
			intRow++;
			
			
		    // Create Shading
			objShading1 = UserInterface.CreateShading(); 
			objGridContent.Children.Add(objShading1, 0, 2, intRow, intRow + 1);
			// Create Label
			lblPostcode = UserInterface.CreateLabelEx("Postcode :", true);
			lblPostcode.HorizontalOptions = LayoutOptions.FillAndExpand;
			lblPostcode.IsEnabled = false;
			// Create Entry Field
			entPostcode = UserInterface.CreateEntryText(245, false);
			entPostcode.IsEnabled = false;
			// Add to Grid
			objGridContent.Children.Add(lblPostcode, 0, intRow);
			objGridContent.Children.Add(entPostcode, 1, intRow);
            // The button shares the postcode cell and is aligned to the End, so it sits right of
            // the 245-wide entry rather than over it.
            btnFindCountryAndRegion = UserInterface.CreateButtonInline("Find Country/Rgn", true, 170);
            btnFindCountryAndRegion.Capitals = "false";
            btnFindCountryAndRegion.HorizontalOptions = LayoutOptions.End;
			btnFindCountryAndRegion.Clicked += btnFindCountryAndRegion_OnButtonClicked;
			objGridContent.Children.Add(btnFindCountryAndRegion, 1, intRow);
			// Skips margin row 7 so that the separator lands in the 3-unit row 8.
			intRow += 2;

            // Style : Horizontal Separator
            objSeparator1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objSeparator1, 0, 2, intRow, intRow + 1);
            // Skips zero-height row 9 so that the second subtitle starts at row 10.
            intRow += 2;

			// Create Sub-Title
			lblSubTitle2 = UserInterface.CreateLabelSubHeader("Regional Details and Purpose of Analysis", true);
			objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
			intRow++;
			
			
			// Create Label
			lblRegion = UserInterface.CreateLabelEx("Country :", true);
			lblRegion.HorizontalOptions = LayoutOptions.FillAndExpand;
			lblRegion.IsEnabled = false;
			// Create Entry Field
			entRegion = UserInterface.CreateEntryText(470, false);
			entRegion.IsEnabled = false;
			// Add to Grid
			objGridContent.Children.Add(lblRegion, 0, intRow);
			objGridContent.Children.Add(entRegion, 1, intRow);
			intRow++;
			
			
		    // Create Shading
			objShading1 = UserInterface.CreateShading(); 
			objGridContent.Children.Add(objShading1, 0, 2, intRow, intRow + 1);
			// Create Label
			lblRegion2 = UserInterface.CreateLabelEx("Region :", true);
			lblRegion2.HorizontalOptions = LayoutOptions.FillAndExpand;
			lblRegion2.IsEnabled = false;
			// Create Entry Field
			entRegion2 = UserInterface.CreateEntryText(470, false);
			entRegion2.IsEnabled = false;
			// Add to Grid
			objGridContent.Children.Add(lblRegion2, 0, intRow);
			objGridContent.Children.Add(entRegion2, 1, intRow);
			intRow++;
			// Create Label
			lblAnalysisType = UserInterface.CreateLabelEx("Purpose of Analysis :", true);
			// Create Action Button
            btnAnalysisType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
            btnAnalysisType.Capitals = "false";
			// Create Setting
			lblAnalysisType.HorizontalOptions = LayoutOptions.FillAndExpand; // <-- EXPAND Label Field
			btnAnalysisType.Clicked += btnAnalysisType_OnButtonClicked;
			// Add to Grid
			objGridContent.Children.Add(lblAnalysisType, 0, intRow);
			objGridContent.Children.Add(btnAnalysisType, 1, intRow);
            // Create Default Button
            btnAnalysisTypeDefault = UserInterface.CreateButtonInline(RdSAP_994.AnalysisType_Default, true, 170);
            btnAnalysisTypeDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnAnalysisTypeDefault.Capitals = "false";
            // Create Setting
            btnAnalysisTypeDefault.HorizontalOptions = LayoutOptions.End;
            btnAnalysisTypeDefault.Clicked += btnAnalysisTypeDefault_OnButtonClicked;
            // Add Grid
            objGridContent.Children.Add(btnAnalysisTypeDefault, 1, intRow);
			// From row 13, skips margin row 14 so separator 2 falls in 3-unit row 15. The next
			// skip passes zero-height row 16.
			intRow += 2;

            // Style : Horizontal Separator
            objSeparator2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objSeparator2, 0, 2, intRow, intRow + 1);
            intRow += 2;

			// Create Sub-Title
			lblSubTitle3 = UserInterface.CreateLabelSubHeader("Existing EPC Details", true);
			objGridContent.Children.Add(lblSubTitle3, 0, 2, intRow, intRow + 1);
			intRow++;
					
			// Create Label
			lblPreviousEPC_Checked = UserInterface.CreateLabelEx("I have Checked for the Existence of an EPC :", true);
		    // Create Switch
		    swPreviousEPC_Checked = UserInterface.CreateSwitch(false);
			// Create Action Button
			btnFindEPC = UserInterface.CreateButtonInline("Find EPC", true, 170);
            btnFindEPC.Capitals = "false";
			// Create Setting
			lblPreviousEPC_Checked.HorizontalOptions = LayoutOptions.FillAndExpand; // <-- EXPAND Label Field
		    // The switch and the Find EPC button share column 1 of row 18. The switch is centred
		    // vertically and the button is pushed to the End, so they do not overlap.
		    swPreviousEPC_Checked.VerticalOptions = LayoutOptions.Center;
		    swPreviousEPC_Checked.Toggled += swPreviousEPC_Checked_Toggled;
            btnFindEPC.HorizontalOptions = LayoutOptions.End;
			btnFindEPC.Clicked += btnFindEPC_OnButtonClicked;
			// Add to Grid
			objGridContent.Children.Add(lblPreviousEPC_Checked, 0, intRow);
		    objGridContent.Children.Add(swPreviousEPC_Checked, 1, intRow);
			// Both handlers are attached before GetData sets IsToggled, but they return early
			// until bInitialized is true.
			objGridContent.Children.Add(btnFindEPC, 1, intRow);
			intRow++;

			
			// Create Shading
			objShading1 = UserInterface.CreateShading(); 
			objGridContent.Children.Add(objShading1, 0, 2, intRow, intRow + 1);
            // Create Label
            lblPreviousEPC_Exists = UserInterface.CreateLabelEx("Does an EPC already Exist :", true);
            // Create Switch
            swPreviousEPC_Exists = UserInterface.CreateSwitch(false);
            // Create Setting
            lblPreviousEPC_Exists.HorizontalOptions = LayoutOptions.FillAndExpand; // <-- EXPAND Label Field
            swPreviousEPC_Exists.VerticalOptions = LayoutOptions.Center;
            swPreviousEPC_Exists.Toggled += swPreviousEPC_Exists_Toggled;
            // Add to Grid
            objGridContent.Children.Add(lblPreviousEPC_Exists, 0, intRow);
            objGridContent.Children.Add(swPreviousEPC_Exists, 1, intRow);
			intRow++;
			// Create Label
			lblPreviousEPC_Reason = UserInterface.CreateLabelEx("Reason for Undertaking Another Energy Assessment :", true);
			// Create Action Button
            btnPreviousEPC_Reason = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPreviousEPC_Reason.Capitals = "false";
			// Create Setting
			lblPreviousEPC_Reason.HorizontalOptions = LayoutOptions.FillAndExpand; // <-- EXPAND Label Field
			btnPreviousEPC_Reason.Clicked += btnPreviousEPC_Reason_OnButtonClicked;
			// Add to Grid
			objGridContent.Children.Add(lblPreviousEPC_Reason, 0, intRow);
			objGridContent.Children.Add(btnPreviousEPC_Reason, 1, intRow);
			// From row 20, skips margin row 21 so separator 3 falls in row 22. Zero-height row 23
			// is left empty.
			intRow += 2;

            // Style : Horizontal Separator
            objSeparator3 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objSeparator3, 0, 2, intRow, intRow + 1);
			// Content: Stack
			objStackLayoutContent = new StackLayout {
					Children = { objGridContent },
					Orientation = StackOrientation.Vertical,
					HorizontalOptions = LayoutOptions.Fill,
					VerticalOptions = LayoutOptions.Fill,
					BackgroundColor = UserInterface.objColorGrid
			};
			// Create Content Page 
			Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);
			// Create Data
            GetData();
            // Create Page Indicator
            bInitialized = true;
            // Highlight Inputs
            HighlightInputs();
            // Create Country and Region
            FindCountryAndRegion(false);
            // Create Callback
            SizeChanged += new EventHandler(Page_SizeChanged);
            // Unlock State
            IsBusy = false;
		} // Constructor
        #endregion 
        #region Class Methods

        #region General
        /// <summary>
        /// Passes the enable state to UserInterface.MasterPage, not to EnergyMasterPage as the
        /// other calls here do.
        /// </summary>
        protected void EnableControls(bool bEnabled)
        {
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        /// <summary>
        /// Highlighting follows the master page's flag. When the flag is on, the two region labels
        /// get the "moved" colour and the analysis and EPC labels get the "new" colour. When it is
        /// off, every one of them is reset to Transparent, which clears any earlier highlight.
        /// </summary>
        public void HighlightInputs()
        {
            Color objColor1;
            Color objColor2;


            if (UserInterface.EnergyMasterPage.HighlightInputs == true)
            {
                objColor1 = UserInterface.objColorInputMoved;
                objColor2 = UserInterface.objColorInputNew;
            }
            else
            {
                objColor1 = Color.Transparent;
                objColor2 = Color.Transparent;
            }

            lblRegion.BackgroundColor = objColor1;
            lblRegion2.BackgroundColor = objColor1;

            lblAnalysisType.BackgroundColor = objColor2;
            lblPreviousEPC_Checked.BackgroundColor = objColor2;
            lblPreviousEPC_Exists.BackgroundColor = objColor2;
            lblPreviousEPC_Reason.BackgroundColor = objColor2;

            return;
        }
        #endregion 
        #region Data
        /// <summary>
        /// The address fields always come from UserInterface.SelectedAddress. Entity values are
        /// only shown when the RdSAP_994 module exists, and then objEntity1 is filled by ref first.
        /// The method ends with a postcode lookup that overwrites the region entries just loaded.
        /// </summary>
        public void GetData()
        {
            bool bModuleAvailable = false;



            // Retrieve Module Data
            if (UserInterface.Module_RdSAP_994 != null)
            {
                bModuleAvailable = true;
                UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }

            // Selected Address
            entUPRN.Text = UserInterface.SelectedAddress.UPRN;
            entAddress1.Text = UserInterface.SelectedAddress.Address1;
            entAddress2.Text = UserInterface.SelectedAddress.Address2;
            entTown.Text = UserInterface.SelectedAddress.Address3;
            entCounty.Text = UserInterface.SelectedAddress.Address4;
            entPostcode.Text = UserInterface.SelectedAddress.Postcode;


            // Entity Properties
            if (bModuleAvailable == true)
            {
                entRegion.Text = objEntity1.Region;
                entRegion2.Text = objEntity1.Region2;
                btnAnalysisType.Text = objEntity1.AnalysisType;
            }

            if (bModuleAvailable == true)
            {
                // A stored reason code is turned back into display text by the module. A value of
                // 0 or less shows "Not Applicable", which SetData later saves as 0 again.
                int intReason = objEntity1.PreviousEPC_Reason;
                String strReason;
                if (intReason > 0)
                {
                    strReason = UserInterface.Module_RdSAP_994.Find_PreviousEPC_Reason_Text(intReason);
                }
                else
                {
                    strReason = "Not Applicable";
                }

                swPreviousEPC_Checked.IsToggled = objEntity1.PreviousEPC_Checked;
                swPreviousEPC_Exists.IsToggled = objEntity1.PreviousEPC_Exists;
                btnPreviousEPC_Reason.Text = strReason;
            }

            if (bModuleAvailable == true)
            {
                // The lookup replaces entRegion and entRegion2 with results derived from the
                // postcode. A postcode that is not found leaves both empty, whatever the entity
                // held.
                FindCountryAndRegion(false);
            }

            return;
        }

        /// <summary>
        /// This is the reverse of GetData and runs only after initialization with the module
        /// present. Button captions are turned into codes, SAPsystem is derived, all of
        /// objEntity1's page fields are copied, the three entities are saved and the chosen
        /// analysis type is published to RdSAP_994.
        /// </summary>
        public void SetData()
        {           
            if (bInitialized == true && UserInterface.Module_RdSAP_994 != null)
            {
                // Display Text
                String strReason = btnPreviousEPC_Reason.Text;
                String strAnalysisType = btnAnalysisType.Text;
                // Found Code
                int intReason;
                // Both placeholder captions are saved as code 0. Any other caption is looked up by
                // text, so a caption must match the module's reason list exactly.
                if ((strReason ==  "(NOT RECORDED)") || (strReason == "Not Applicable"))
                {
                    intReason = 0;
                }
                else
                {
                    intReason = UserInterface.Module_RdSAP_994.Find_PreviousEPC_Reason_Code(strReason);
                }

                // Example: "Retrofit Assessment" gives SAPsystem "Existing Dwelling (OA)". Every
                // other caption, including "(NOT RECORDED)", gives "Existing Dwelling".
                if (strAnalysisType == "Retrofit Assessment")
                {
                    objEntity1.SAPsystem = "Existing Dwelling (OA)";
                }
                else
                {
                    objEntity1.SAPsystem = "Existing Dwelling";
                }
                objEntity1.Region = entRegion.Text;
                objEntity1.Region2 = entRegion2.Text;
                // The analysis type is stored as its caption text, not as a code.
                objEntity1.AnalysisType = btnAnalysisType.Text;
                objEntity1.PreviousEPC_Checked = swPreviousEPC_Checked.IsToggled;
                objEntity1.PreviousEPC_Exists = swPreviousEPC_Exists.IsToggled;
                objEntity1.PreviousEPC_Reason = intReason;
                
                // Save Module Data
                UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);

                // Update Core Data
                RdSAP_994.strAnalysisType = strAnalysisType;
            }
            return;
        }

        /// <summary>
        /// Saves first so that the master page's ValidateData sees the values just taken from the
        /// controls. Nothing happens before initialization.
        /// </summary>
        protected void ValidateData()
        {
            if (bInitialized == true)
            {
                // Get Data
                SetData();
                UserInterface.EnergyMasterPage.ValidateData(1, false, true);
            }

            return;
        }

        /// <summary>
        /// Only clears the label's error styling once the page is initialized. The label is passed
        /// by ref because the helper takes it that way.
        /// </summary>
        protected void RemoveError ( ref LabelEx lbl )
        {
            if ( bInitialized == true )
            {
                UserInterface.LabelEx_RemoveError(ref lbl);
            }

            return;
        } // RemoveError
        #endregion
        #region Extra
        /// <summary>
        /// Switches every label, entry and button on the page between large text, with 18-point
        /// fonts and 46-unit fields, and normal text, with 14-point fonts and 38-unit fields. The
        /// three font variables are equal in each branch.
        /// </summary>
        public void LargeText_Clicked(Boolean bLargeText)
        {
            // Text
            double dFontTextSmall;
            double dFontTextLarge;
            double dFontTextInput;

            // Field
            int intHeight;

            if (bLargeText == true)
            {
                // Text
                dFontTextSmall = 18;
                dFontTextLarge = 18;
                dFontTextInput = 18;

                // Field
                intHeight = 46;
            }
            else
            {
                // Text
                dFontTextSmall = 14;
                dFontTextLarge = 14;
                dFontTextInput = 14;
                // Field
                intHeight = 38;
            }

            // Label : General
            lblSubTitle1.FontSize = dFontTextSmall;
            lblUPRN.FontSize = dFontTextSmall;
            lblAddress1.FontSize = dFontTextSmall;
            lblAddress2.FontSize = dFontTextSmall;
            lblTown.FontSize = dFontTextSmall;
            lblCounty.FontSize = dFontTextSmall;
            lblPostcode.FontSize = dFontTextSmall;
            entUPRN.FontSize = dFontTextInput;
            entAddress1.FontSize = dFontTextInput;
            entAddress2.FontSize = dFontTextInput;
            entTown.FontSize = dFontTextInput;
            entCounty.FontSize = dFontTextInput;
            entPostcode.FontSize = dFontTextInput;
            btnFindCountryAndRegion.FontSize = dFontTextLarge;

            // Label : Other
            lblSubTitle2.FontSize = dFontTextSmall;
            lblRegion.FontSize = dFontTextSmall;
            lblRegion2.FontSize = dFontTextSmall;
            lblAnalysisType.FontSize = dFontTextSmall;
            entRegion.FontSize = dFontTextInput;
            entRegion2.FontSize = dFontTextInput;
            btnAnalysisType.FontSize = dFontTextLarge;
            btnAnalysisTypeDefault.FontSize = dFontTextLarge;

            // Label : Other
            lblSubTitle3.FontSize = dFontTextSmall;
            lblPreviousEPC_Checked.FontSize = dFontTextSmall;
            lblPreviousEPC_Exists.FontSize = dFontTextSmall;
            lblPreviousEPC_Reason.FontSize = dFontTextSmall;
            btnFindEPC.FontSize = dFontTextLarge;
            btnPreviousEPC_Reason.FontSize = dFontTextLarge;


            // Field Layout
            entUPRN.HeightRequest = intHeight;
            entAddress1.HeightRequest = intHeight;
            entAddress2.HeightRequest = intHeight;
            entTown.HeightRequest = intHeight;
            entCounty.HeightRequest = intHeight;
            entPostcode.HeightRequest = intHeight;
            btnFindCountryAndRegion.HeightRequest = intHeight;
            entRegion.HeightRequest = intHeight;
            entRegion2.HeightRequest = intHeight;
            btnAnalysisType.HeightRequest = intHeight;
            btnAnalysisTypeDefault.HeightRequest = intHeight;
            btnFindEPC.HeightRequest = intHeight;
            btnPreviousEPC_Reason.HeightRequest = intHeight;
        }
        #endregion  
        #endregion
        #region Event Handler
        #region ButtonEx

        #region Region
        /// <summary>
        /// Looks up country and region from the selected address's postcode, not from the entry's
        /// text. Both region entries are cleared first, and a result counts as found only when
        /// country and region are both non-empty. The results, empty or not, are also written to
        /// RdSAP_994's statics. When bShowStatus is true, a notification reports the outcome.
        /// </summary>
        protected void FindCountryAndRegion(Boolean bShowStatus)
        {
            String strPostcode = UserInterface.SelectedAddress.Postcode;
            String strCountry = "";
            String strRegion = "";
            Boolean bFound = false;



            // Find the Selected Regional Code //
            if (UserInterface.Module_RdSAP_994 != null)
            {
                // Default
                entRegion.Text = "";
                entRegion2.Text = "";


                // Precheck
                if (string.IsNullOrEmpty(strPostcode) == false)
                {
                    // An empty or null postcode skips the lookup, so both strings stay "" and the
                    // not-found branch runs.
                    UserInterface.Module_RdSAP_994.FindCountryAndRegion(strPostcode, ref strCountry, ref strRegion);
                }


                // Validation and Found
                if ((strCountry != "") && (strRegion != ""))
                {
                    bFound = true;
                    entRegion.Text = strCountry;
                    entRegion2.Text = strRegion;
                }


                // Store in Core
                RdSAP_994.strRegion = strCountry;
                // The statics are written on both outcomes, so after a failed lookup they hold
                // empty strings.
                RdSAP_994.strRegion2 = strRegion;


                // When found, Callback_AnalysisType re-applies the EPC control rules and saves.
                // When not found, the EPC-checked switch is forced off and disabled.
                if (bFound == true)
                {
                    // Callback
                    Callback_AnalysisType();

                    if (bShowStatus == true)
                    {
                        UserInterface.NotifyLongSmall("VALID POSTCODE: Country and Region Found.", "#347235", "#FFFFFF", true, true );
                    }
                }
                else
                {
                    // DISABLE controls
                    lblPreviousEPC_Checked.IsEnabled = false;
                    // The handler is called directly because setting IsToggled to false raises no
                    // Toggled event when the switch was already off. The direct call still drives
                    // the Exists and reason controls into their disabled state.
                    swPreviousEPC_Checked.IsEnabled = false;
                    swPreviousEPC_Checked.IsToggled = false;
                    // Callback
                    swPreviousEPC_Checked_Toggled(new object(), new ToggledEventArgs(swPreviousEPC_Checked.IsToggled));

                    if (bShowStatus == true)
                    {
                        UserInterface.NotifyLongSmall("INVALID POSTCODE: Country and Region NOT Found.  You MUST Make Corrections to the Postcode and Try Again.", "#9F000F", "#FFFFFF", true, true);
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Passing true makes the lookup show a notification about whether the postcode was found.
        /// </summary>
        protected void btnFindCountryAndRegion_OnButtonClicked(object sender, System.EventArgs e)
        {
            FindCountryAndRegion(true);

            return;
        }

        #endregion

        #region AnalysisType
        /// <summary>
        /// Opens the master page's analysis-type popup at normal width without animation, giving it
        /// btnAnalysisType by ref.
        /// </summary>
        protected void btnAnalysisType_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(DralaVio.ViewModels.PopupMenu.PopupType.Energy_AnalysisType, ref btnAnalysisType, "Purpose of Analysis", DralaVio.ViewModels.PopupMenu.PopupWidth.Normal, false, PopupAnimationType.None);

            return;
        }

        /// <summary>
        /// Sets the caption to the default type and then runs the same callback as any other change
        /// of analysis type, so EPC enabling, saving and content gating follow.
        /// </summary>
        protected void btnAnalysisTypeDefault_OnButtonClicked ( object sender, System.EventArgs e )
        {
            // Update Text
            btnAnalysisType.Text = btnAnalysisTypeDefault.Text;
            // Callback
            Callback_AnalysisType();
            return;
        }

        /// <summary>
        /// This handler and the one below form a chain. Turning "checked" off disables the Exists
        /// switch and resets it to off, and turning it on re-enables it. Either way the Exists
        /// handler is then called directly, so the reason controls and EnableContent follow even
        /// when no Toggled event fires.
        /// </summary>
        protected void swPreviousEPC_Checked_Toggled(object sender, ToggledEventArgs e)
        {
            // Skip during EPC Detail page initialization
            if (bInitialized == true)
            {
                // Reads the switch itself rather than e.Value, so the direct calls made with a new
                // object() sender behave the same as a real toggle.
                if (swPreviousEPC_Checked.IsToggled == true)
                {
                    // ENABLE controls
                    lblPreviousEPC_Exists.IsEnabled = true;
                    swPreviousEPC_Exists.IsEnabled = true;
                }
                else
                {
                    // DISABLE controls
                    lblPreviousEPC_Exists.IsEnabled = false;
                    swPreviousEPC_Exists.IsEnabled = false;
                    swPreviousEPC_Exists.IsToggled = false;
                }

                // Callback
                swPreviousEPC_Exists_Toggled(new object(), new ToggledEventArgs(swPreviousEPC_Exists.IsToggled));
                // Validate
                ValidateData();
                // HIDE Popup
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
            }

            return;
        }

        /// <summary>
        /// The displayed postcode is copied to the clipboard before the master page navigates to
        /// its Find EPC page.
        /// </summary>
        protected void btnFindEPC_OnButtonClicked(object sender, System.EventArgs e)
        {
            // Copy Text
            UserInterface.SetClipboardText(entPostcode.Text);
            // Navigate
            UserInterface.EnergyMasterPage.lvEnergyPages_Navigate_FindEPC();

            return;
        }

        /// <summary>
        /// "Exists" on enables the reason button and turns a "Not Applicable" caption into "(NOT
        /// RECORDED)". EnableContent then blocks until a reason is chosen. "Exists" off disables it
        /// and sets "Not Applicable", which SetData saves as 0. The caption must be set before
        /// ValidateData, because SetData reads it.
        /// </summary>
        protected void swPreviousEPC_Exists_Toggled(object sender, ToggledEventArgs e)
        {
            // Skip during EPC Detail page initialization
            if (bInitialized == true)
            {
                if (swPreviousEPC_Exists.IsToggled == true)
                {
                    // ENABLE controls
                    lblPreviousEPC_Reason.IsEnabled = true;
                    btnPreviousEPC_Reason.IsEnabled = true;
                    if (btnPreviousEPC_Reason.Text == "Not Applicable")
                    {
                        btnPreviousEPC_Reason.Text = "(NOT RECORDED)";
                    }
                }
                else
                {
                    // DISABLE controls
                    lblPreviousEPC_Reason.IsEnabled = false;
                    btnPreviousEPC_Reason.IsEnabled = false;
                    btnPreviousEPC_Reason.Text = "Not Applicable";
                }

                // Validate
                ValidateData();
                // HIDE Popup
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                // Active Content
                EnableContent();
            }

            return;
        }
        #endregion

        #region PreviousEPC_Reason
        /// <summary>
        /// Opens the reason popup at ultra-wide width for btnPreviousEPC_Reason, passed by ref.
        /// </summary>
        protected void btnPreviousEPC_Reason_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(DralaVio.ViewModels.PopupMenu.PopupType.Energy_PreviousEPC_Reason, ref btnPreviousEPC_Reason, "Reason for Undertaking Another Energy Assessment", DralaVio.ViewModels.PopupMenu.PopupWidth.UltraWide, false, PopupAnimationType.None);

            return;
        }
        #endregion

        #region Active Content
        /// <summary>
        /// Gates the following content. It is blocked when country or region is empty, or when no
        /// analysis type is recorded. For an EPC-type analysis it is also blocked until "checked"
        /// is on and, when "exists" is on, until a reason is recorded. Any other analysis type with
        /// both regions present is allowed. Example: both regions set, an EPC type, checked on,
        /// exists on and reason "(NOT RECORDED)" gives false.
        /// </summary>
        protected void EnableContent()
        {
            Boolean bEnableContent;
            
            
            // Validation
            if (string.IsNullOrEmpty(entRegion.Text) == true || string.IsNullOrEmpty(entRegion2.Text) == true)
            {
                bEnableContent = false;
            }
            else if (btnAnalysisType.Text == "(NOT RECORDED)")
            {
                bEnableContent = false;
            }
            else if (RdSAP_994.IsAnalysisType_EPC(btnAnalysisType.Text) == true)
            {
                if (swPreviousEPC_Checked.IsToggled == false)
                {
                    bEnableContent = false;
                }
                else if (swPreviousEPC_Checked.IsToggled == true && swPreviousEPC_Exists.IsToggled == true && btnPreviousEPC_Reason.Text == "(NOT RECORDED)")
                {
                    bEnableContent = false;
                }
                else
                {
                    bEnableContent = true;
                }
            }
            else
            {
                bEnableContent = true;
            }


            // Update Core
            RdSAP_994.EnableContent = bEnableContent;

            // Update Interface : Show/Hide EPC Assessment : "Energy Details'
            UserInterface.EnergyMasterPage.EnableContent();

            return;
        }

        /// <summary>
        /// The caption is read before anything else, and ValidateData saves even when it is "(NOT
        /// RECORDED)". A recorded caption then decides which EPC controls apply, clears the label's
        /// error, refreshes highlighting and recomputes content gating.
        /// </summary>
        public void Callback_AnalysisType()
        {
            String strAnalysisType = btnAnalysisType.Text;


            // Validate Data
            ValidateData();
            // A "(NOT RECORDED)" analysis type leaves the EPC controls as they are and does not
            // recompute content gating.
            if (strAnalysisType != "(NOT RECORDED)")
            {
                // ENABLE/DISABLE controls
                if (RdSAP_994.IsAnalysisType_EPC(strAnalysisType) == true)
                {
                    // Enable Control
                    lblPreviousEPC_Checked.IsEnabled = true;
                    // For an EPC-type analysis the "checked" controls are enabled and its handler
                    // is replayed, so the Exists and reason controls match the current switch
                    // state.
                    swPreviousEPC_Checked.IsEnabled = true;
                    btnFindEPC.IsEnabled = true;
                    // Callback
                    swPreviousEPC_Checked_Toggled(new object(), new ToggledEventArgs(swPreviousEPC_Checked.IsToggled));
                }
                else
                {
                    // Disable Control
                    lblPreviousEPC_Checked.IsEnabled = false;
                    swPreviousEPC_Checked.IsEnabled = false;
                    // For other analysis types every EPC question is turned off and disabled, and
                    // the reason is shown as "Not Applicable", so SetData will save code 0.
                    swPreviousEPC_Checked.IsToggled = false;
                    btnFindEPC.IsEnabled = false;
                    lblPreviousEPC_Exists.IsEnabled = false;
                    swPreviousEPC_Exists.IsEnabled = false;
                    swPreviousEPC_Exists.IsToggled = false;
                    lblPreviousEPC_Reason.IsEnabled = false;
                    btnPreviousEPC_Reason.IsEnabled = false;
                    btnPreviousEPC_Reason.Text = "Not Applicable";
                }


                // LabelEx : Error Removal
                RemoveError(ref lblAnalysisType);
                // Highlight Inputs
                HighlightInputs();
                // Active Content
                EnableContent();
            }

            return;
        }

        /// <summary>
        /// Called after a reason has been picked. ValidateData always saves first. Only a recorded
        /// reason then clears the label's error, re-highlights and recomputes content gating.
        /// </summary>
        public void Callback_PreviousEPC_Reason()
        {
            String strPreviousEPC_Reason = btnPreviousEPC_Reason.Text;



            // Validate Data
            ValidateData();
            if (strPreviousEPC_Reason != "(NOT RECORDED)")
            {
                // LabelEx : Error Removal
                RemoveError(ref lblPreviousEPC_Reason);
                // Highlight Inputs
                HighlightInputs();
                // Active Content
                EnableContent();
            }

            return;
        }
        #endregion 

        #endregion
        #endregion
    }
}
