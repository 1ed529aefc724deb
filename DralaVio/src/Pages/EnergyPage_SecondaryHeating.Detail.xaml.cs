/*
 * Builds and runs the secondary heating detail page: a grid with a fuel selector, a one-tap
 * default-fuel button and a heating-type selector, whose button texts are the stored values of the
 * third RdSAP_994 entity. The constructor lays out the grid, hands it to the energy master page,
 * then loads data through GetData, which runs both callbacks to derive enabled states and the fuel
 * and heating codes. bInitialized stays false until loading ends, so SetData and RemoveError do
 * nothing while those callbacks run during construction. After that, each fuel change goes through
 * Callback_SecondaryHeatingType1, which always chains into Callback_SecondaryHeatingType2, and
 * both save at once; leaving the page saves again and unregisters it.
 */
using Xamarin.Forms;

using DralaVio.Pages;
using DralaVio.ViewModels;
using DralaVio.Common;
using DralaVio.Access.Entities;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_SecondaryHeating
    {
        #region Variables

        private const string strClassName = "EnergyPage_SecondaryHeating.Detail.xaml.cs";

        /// <summary>
        /// Set to true only at the end of the constructor; SetData and RemoveError check it, so the
        /// callbacks run by GetData during loading neither write back nor clear errors.
        /// </summary>
        private bool bInitialized;                                // Has the completed form been initialized?
        /// <summary>
        /// Row cursor used only while the constructor places controls; it ends at 4, the separator
        /// row.
        /// </summary>
        private int intRow;                                       // Current row in detail grid

        private Xamarin.Forms.StackLayout objStackLayoutContent;  // Main content stack
        private Xamarin.Forms.Grid        objGridSubHeader;       // Header for the page
        private Xamarin.Forms.Grid        objGridContent;         // Detail grid inside the content stack

        /// <summary>
        /// The two labels are passed by ref to RemoveError, which clears their error state once a
        /// valid value is chosen.
        /// </summary>
        public DralaVio.Common.LabelEx    lblSecondaryHeatingType1;
        public DralaVio.Common.LabelEx    lblSecondaryHeatingType2;

        private Xamarin.Forms.Label lblSubTitle1;
        /// <summary>
        /// These buttons act as combo boxes: their Text is the selected value itself and is copied
        /// straight to and from objEntity3.
        /// </summary>
        private ButtonEx btnSecondaryHeatingType1,    // Controls
                         btnSecondaryHeatingType1Default,
                         btnSecondaryHeatingType2;

        /// <summary>
        /// All three entities are loaded and saved together by ref, but this page reads and writes
        /// fields of objEntity3 only.
        /// </summary>
        private EntityRdSAPData_994_1 objEntity1;
        private EntityRdSAPData_994_2 objEntity2;
        private EntityRdSAPData_994_3 objEntity3;

        #endregion

        #region Methods

        // **********************************************************************************
        //
        // NAME	: OnAppearing_Execute
        //
        public void OnAppearing_Execute()
        {
            // OnAppearing is protected, so this public wrapper lets outside code re-run the
            // registration step.
            this.OnAppearing();
        }

        // **********************************************************************************
        //
        // NAME	: OnAppearing
        // DESC	: When the page becomes visible register it with the user interface
        //
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Makes this instance reachable through UserInterface while it is visible;
            // OnDisappearing clears the reference again.
            UserInterface.EnergyDetailPage_SecondaryHeating = this;
        }

        // **********************************************************************************
        //
        // NAME	   : OnDisappearing
        // PURPOSE : Save the data and unregister the page
        //
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Saves before unregistering so the last selections are stored even if no callback ran
            // since the last change.
            this.SetData();
            UserInterface.EnergyDetailPage_SecondaryHeating = null;

            // Runs after the UserInterface reference is cleared, so that reference no longer holds
            // the page during the collection.
            System.GC.Collect();
        }

        // **********************************************************************************
        //
        // NAME	: Page_SizeChanged
        // DESC	: Size changed
        //
        private void Page_SizeChanged(object sender, System.EventArgs e)
        {
            // R1 is the wide heating-type button and R2 the narrower fuel button; portrait adds 65
            // to each, e.g. 295 becomes 360 and 470 becomes 535.
            double dblWidthR1, dblWidthR2;

            //Adjust the control width

            if (UserInterface.IsOrientationLandscape() == true)
            {
                dblWidthR1 = 470;
                dblWidthR2 = 295;
            }
            else
            {
                dblWidthR1 = 535;
                dblWidthR2 = 360;
            }

            // The landscape values match the widths the buttons were created with, so before the
            // first size change the page shows the landscape layout.
            this.btnSecondaryHeatingType1.WidthRequest = dblWidthR2;
            this.btnSecondaryHeatingType2.WidthRequest = dblWidthR1;
        }

        // **********************************************************************************
        //
        // NAME    : Energy_Detail_SecondaryHeating
        // PURPOSE : Constructor
        //
        public Energy_Detail_SecondaryHeating()
        {
            InitializeComponent();

            // Stays busy until the layout is built and the data loaded at the end of the
            // constructor.
            this.IsBusy = true;
            
            //
            // Variables
            //
            
            this.bInitialized   = false;

            //Page
            this.Padding = new Thickness(0.0d, 0.0d, 0.0d, 0.0d);

            //Content stack
            this.objGridContent = new Grid()
            {
                //Layout
                VerticalOptions   = Xamarin.Forms.LayoutOptions.Fill,
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill,

                //Rows
                RowDefinitions =
                    {
                        new RowDefinition {Height = Xamarin.Forms.GridLength.Auto},   //  0 - Header
                        new RowDefinition {Height = Xamarin.Forms.GridLength.Auto},   //  1 - Label and combobox Heating Fuel
                        new RowDefinition {Height = Xamarin.Forms.GridLength.Auto},   //  2 - Shading, label and combobox Heating Type
                        new RowDefinition {Height = new GridLength(5,   GridUnitType.Absolute)},  //  3 - Spacer
                        new RowDefinition {Height = new GridLength(3,  GridUnitType.Absolute)},   //  4 - Separator
                        new RowDefinition {Height = new GridLength(5,   GridUnitType.Absolute)},  //  5 - Spacer
                    },

                //Columns
                ColumnDefinitions =
                    {
                        new ColumnDefinition {Width = new GridLength(210, GridUnitType.Absolute)},
                        new ColumnDefinition {Width = new GridLength(1,   GridUnitType.Star)},
                    }
            };
                
            // Grid rows 3 to 5 are fixed-height spacer and separator rows, so the gap below the
            // selectors does not depend on content.
            this.objGridContent.BackgroundColor = UserInterface.objColorGrid;

            this.objGridContent.RowSpacing    = 5;
            this.objGridContent.ColumnSpacing = 5;
                
            this.objGridContent.Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
            this.objGridContent.Margin  = new Thickness(10, 10, 10, 10);

            //
            // Start to build grid
            //

            this.intRow = 0;

            this.lblSubTitle1 = UserInterface.CreateLabelSubHeader("Secondary Heating System Details", true);
            // Spans both columns (0 to 2) of row 0.
            this.objGridContent.Children.Add(this.lblSubTitle1, 0, 2, this.intRow, this.intRow + 1);
            this.intRow++;

            this.lblSecondaryHeatingType1 = UserInterface.CreateLabelEx("Heating Fuel :", true);
            this.objGridContent.Children.Add(this.lblSecondaryHeatingType1, 0, this.intRow);

            // Starts on the unrecorded sentinel; GetData replaces the text with the stored value.
            this.btnSecondaryHeatingType1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
            this.btnSecondaryHeatingType1.Capitals = "false";
            this.btnSecondaryHeatingType1.Clicked += this.btnSecondaryHeatingType1_OnButtonClicked;
            this.objGridContent.Children.Add(this.btnSecondaryHeatingType1, 1, this.intRow);

            // Shares the cell of the fuel list button; with HorizontalOptions End it sits at the
            // right edge of the star-width column beside the 295-wide list button.
            this.btnSecondaryHeatingType1Default = UserInterface.CreateButtonInline(DralaVio.Core.Modules.RdSAP_994.SecondaryHeatingType1_Default, true, 170);
            this.btnSecondaryHeatingType1Default.BackgroundColor = UserInterface.objColorDralaVioDark;
            this.btnSecondaryHeatingType1Default.Capitals = "false";
            this.btnSecondaryHeatingType1Default.HorizontalOptions = Xamarin.Forms.LayoutOptions.End;
            this.btnSecondaryHeatingType1Default.Clicked += this.btnSecondaryHeatingType1Default_OnButtonClicked;
            this.objGridContent.Children.Add(this.btnSecondaryHeatingType1Default, 1, this.intRow);

            this.intRow++;

            // Added before the label and button of the same row, so they are drawn on top of the
            // shading.
            var objSHR_Shading = UserInterface.CreateShading();
            this.objGridContent.Children.Add(objSHR_Shading, 0, 2, this.intRow, this.intRow + 1);

            this.lblSecondaryHeatingType2 = UserInterface.CreateLabelEx("Heating Type :", true);
            // Disabled until a real fuel is chosen; Callback_SecondaryHeatingType1, run from
            // GetData, sets the actual state.
            this.lblSecondaryHeatingType2.IsEnabled = false;
            this.objGridContent.Children.Add(this.lblSecondaryHeatingType2, 0, this.intRow);

            this.btnSecondaryHeatingType2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            this.btnSecondaryHeatingType2.Capitals = "false";
            this.btnSecondaryHeatingType2.Clicked += this.btnSecondaryHeatingType2_OnButtonClicked;
            this.objGridContent.Children.Add(this.btnSecondaryHeatingType2, 1, this.intRow);
            // Skips row 3, the 5-unit spacer, so the separator lands in row 4, the 3-unit row.
            this.intRow = this.intRow + 2;
            
            var objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            this.objGridContent.Children.Add(objSeparator, 0, 2, this.intRow, this.intRow + 1);

            this.objStackLayoutContent = new Xamarin.Forms.StackLayout()
            {
                Children  = { this.objGridContent },
                Orientation = Xamarin.Forms.StackOrientation.Vertical,
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };

            //Page content
            this.Content = UserInterface.EnergyMasterPage.CreateDetailPage(
                ref this.objGridSubHeader,
                ref this.objStackLayoutContent,
                false);

            // Must run before bInitialized becomes true, so that the callbacks it triggers do not
            // save or clear errors while the page loads.
            this.GetData();

            this.bInitialized = true;

            // Subscribed only after every button exists, so the handler never meets a null
            // control.
            this.SizeChanged += Page_SizeChanged;

            this.IsBusy = false;
        }

        // **********************************************************************************
        //
        // NAME	    : EnableControls
        // PURPOSE  : Enable/disable controls
        //
        protected void EnableControls(bool bEnabled)
        {
            // Passes the request on to the master page unchanged; this page keeps no enable state
            // of its own.
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        // **********************************************************************************
        //
        // NAME	    : GetData
        // PURPOSE  : Get the user interface controls
        //
        protected void GetData()
        {
            // Fills all three entities by ref; the button texts below are taken from objEntity3
            // only.
            UserInterface.Module_RdSAP_994.GetData(ref this.objEntity1, ref this.objEntity2, ref this.objEntity3);

            this.btnSecondaryHeatingType1.Text = this.objEntity3.SecondaryHeatingType1;
            this.btnSecondaryHeatingType2.Text = this.objEntity3.SecondaryHeatingType2;

            // Derives the type-button state and the fuel and heating codes from the loaded texts.
            // During loading this may also rewrite the type text, e.g. to "Not Applicable" when no
            // fuel is recorded.
            this.Callback_SecondaryHeatingType1();
            this.Callback_SecondaryHeatingType2();
        }

        // **********************************************************************************
        //
        // NAME	    : SetData
        // PURPOSE  : Send the data back to the database
        //
        public void SetData()
        {
            // Before construction ends the entities may not be loaded yet, so nothing is written
            // back.
            if (this.bInitialized == true)
            {
                this.objEntity3.SecondaryHeatingType1    = this.btnSecondaryHeatingType1.Text;
                this.objEntity3.SecondaryHeatingType2    = this.btnSecondaryHeatingType2.Text;

                // objEntity1 and objEntity2 are passed back unchanged by this page.
                UserInterface.Module_RdSAP_994.SetData(ref this.objEntity1, ref this.objEntity2, ref this.objEntity3);
            }
        }

        // **********************************************************************************
        //
        // NAME	    : ValidateData
        // PURPOSE  : Validate the data
        //
        protected void ValidateData()
        {
            if (this.bInitialized == true)
            {
                // Saves first so the master page validates the texts currently shown.
                this.SetData();

                UserInterface.EnergyMasterPage.ValidateData(18, false, true);
            }
        }

        // **********************************************************************************
        //
        // NAME	    : RemoveError
        // PURPOSE  : Remove the error message
        //
        protected void RemoveError(ref LabelEx lbl)
        {
            if (this.bInitialized == true)
            {
                // Skipped during loading, so errors on the page stay as they are until the user
                // changes a value.
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }

        // **********************************************************************************
        //
        // NAME: LargeText_Clicked
        //
        public void LargeText_Clicked(bool bLargeText)
        {
            double dblFontHeader, dblFontComboBox;
            int intHeight_ComboBox;

            //Set the font size if large text is enabled or not

            if (bLargeText == true)
            {
                // Large text uses 18-point fonts and 46-unit rows; normal text uses 14 and 38.
                dblFontHeader     = 18.0f;
                dblFontComboBox   = 18.0f;
                intHeight_ComboBox = 46;
            }
            else
            {
                dblFontHeader     = 14.0f;
                dblFontComboBox   = 14.0f;
                intHeight_ComboBox = 38;
            }

            //Header font
            this.lblSubTitle1.FontSize            = dblFontHeader;
            this.lblSecondaryHeatingType1.FontSize = dblFontHeader;
            this.lblSecondaryHeatingType2.FontSize = dblFontHeader;

            //Combo font
            this.btnSecondaryHeatingType1.FontSize         = dblFontComboBox;
            this.btnSecondaryHeatingType1Default.FontSize  = dblFontComboBox;
            this.btnSecondaryHeatingType2.FontSize         = dblFontComboBox;

            //Height
            this.btnSecondaryHeatingType1.HeightRequest        = intHeight_ComboBox;
            // The default button gets the same height as the list button beside it, so both line
            // up in the shared cell.
            this.btnSecondaryHeatingType1Default.HeightRequest = intHeight_ComboBox;
            this.btnSecondaryHeatingType2.HeightRequest        = intHeight_ComboBox;
        }

        // **********************************************************************************
        //
        // NAME	    : btnSecondaryHeatingType1_OnButtonClicked
        // PURPOSE  : Open up the selection window
        //
        protected void btnSecondaryHeatingType1_OnButtonClicked(object sender, System.EventArgs e)
        {
            // The fuel button is passed by ref with the fuel popup type; the chosen value comes
            // back through Callback_SecondaryHeatingType1.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(
                    PopupMenu.PopupType.Energy_SecondaryHeatingType1,
                    ref this.btnSecondaryHeatingType1,
                    "Heating Fuel",
                    PopupMenu.PopupWidth.Normal,
                    false,
                    PopupMenu.PopupAnimationType.None);
        }

        // **********************************************************************************
        //
        // NAME	    : btnSecondaryHeatingType1Default_OnButtonClicked
        // PURPOSE  : Choose the default option
        //
        protected void btnSecondaryHeatingType1Default_OnButtonClicked(object sender, System.EventArgs e)
        {
            // Copies the default fuel text (RdSAP_994.SecondaryHeatingType1_Default) into the fuel
            // button and then runs the usual fuel callback, so it acts exactly like a popup
            // choice.
            this.btnSecondaryHeatingType1.Text = this.btnSecondaryHeatingType1Default.Text;
            this.Callback_SecondaryHeatingType1();
        }

        // **********************************************************************************
        //
        // NAME	    : btnSecondaryHeatingType2_OnButtonClicked
        // PURPOSE  : Open up the selection window
        //
        protected void btnSecondaryHeatingType2_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(
                PopupMenu.PopupType.Energy_SecondaryHeatingType2,
                ref this.btnSecondaryHeatingType2,
                "Heating Type",
                PopupMenu.PopupWidth.Normal,
                false,
                PopupMenu.PopupAnimationType.None);
        }
                
        // **********************************************************************************
        //
        // NAME	    : Callback_SecondaryHeatingType1
        // PURPOSE  : Callback from form. Enable controls.
        //
        public void Callback_SecondaryHeatingType1()
        {
            // The sentinels "None", "Not Applicable" and "(NOT RECORDED)" mean no secondary fuel;
            // any other text is treated as a real fuel name.
            string               strType = this.btnSecondaryHeatingType1.Text;
            string               strFuel;
            EntityPCDF_FuelPrices objPCDF = null;

            if ((strType != "None") && (strType != "Not Applicable") && (strType != "(NOT RECORDED)"))
            {
                // The fuel name passes through ChangeFuelToGasOrLPG_Secondary before the fuel-type
                // lookup. Callback_SecondaryHeatingType2 uses the raw button text instead.
                strType = RdSAP_994.ChangeFuelToGasOrLPG_Secondary(this.btnSecondaryHeatingType1.Text);
                strFuel = RdSAP_994.GetSecondaryFuelType(strType);

                // objPCDF stays null when no fuel price entry matches, and FuelCodeSecondary then
                // becomes 0.
                objPCDF = UserInterface.Module_RdSAP_994.Find_PCDFFuelPrices(strFuel);

                this.lblSecondaryHeatingType2.IsEnabled = true;
                this.btnSecondaryHeatingType2.IsEnabled = true;

                // A type left at "Not Applicable" from an earlier "no fuel" state goes back to
                // unrecorded, so the user has to pick a type for the new fuel.
                if (this.btnSecondaryHeatingType2.Text == "Not Applicable")
                {
                    this.btnSecondaryHeatingType2.Text = "(NOT RECORDED)";
                }
            }
            else
            {
                // Example: fuel "None" disables the type selector and sets it to "Not Applicable",
                // so Callback_SecondaryHeatingType2 then stores HeatingCodeSecondary 0.
                this.lblSecondaryHeatingType2.IsEnabled = false;
                this.btnSecondaryHeatingType2.IsEnabled = false;

                this.btnSecondaryHeatingType2.Text = "Not Applicable";
            }

            if (objPCDF != null)
            {
                // The fuel code is written into objEntity3 directly; SetData below leaves it in
                // place and saves it with the button texts.
                this.objEntity3.FuelCodeSecondary = objPCDF.FuelCode;
            }
            else
            {
                this.objEntity3.FuelCodeSecondary = 0;
            }

            // Does nothing while GetData is still loading because of the bInitialized guard.
            this.SetData();

            // The heating code depends on the fuel as well, so recompute it for the new fuel.
            this.Callback_SecondaryHeatingType2();

            // strType holds the converted name when a real fuel was chosen. The error is also
            // cleared for "None" and "Not Applicable", since only "(NOT RECORDED)" keeps it.
            if (strType != "(NOT RECORDED)")
            {
                RemoveError(ref this.lblSecondaryHeatingType1);
            }
        }

        // **********************************************************************************
        //
        // NAME	    : Callback_SecondaryHeatingType2
        // PURPOSE  : Callback from form. Look up the secondary heating code.
        //
        public void Callback_SecondaryHeatingType2()
        {
            // Reads the fuel button text, not the converted name used in
            // Callback_SecondaryHeatingType1.
            string strType = this.btnSecondaryHeatingType1.Text;
            string strHeatingType = this.btnSecondaryHeatingType2.Text;
            EntitySAP_SecondaryHeating objSAP = null;

            // The lookup needs a real fuel and a real type. Example: fuel set but type "(NOT
            // RECORDED)" gives no lookup, code 0, and the type error stays.
            if ((strType != "None") && (strType != "Not Applicable") && (strType != "(NOT RECORDED)") &&
                (strHeatingType != "Not Applicable") && (strHeatingType != "(NOT RECORDED)"))
            {
                objSAP = UserInterface.Module_RdSAP_994.Find_SAP_SecondaryHeating(strType, strHeatingType);
            }

            if (objSAP != null)
            {
                this.objEntity3.HeatingCodeSecondary = objSAP.HeatingCode;
            }
            else
            {
                // A missing match is stored as code 0, the same value used when nothing is
                // selected.
                this.objEntity3.HeatingCodeSecondary = 0;
            }

            // Saves after every type change; this is a no-op during loading.
            this.SetData();

            if (strHeatingType != "(NOT RECORDED)")
            {
                // "Not Applicable" also clears the type error, so a disabled selector never keeps
                // one.
                RemoveError(ref this.lblSecondaryHeatingType2);
            }
        }

        #endregion
    }
}
