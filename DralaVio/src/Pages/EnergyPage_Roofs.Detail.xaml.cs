/*
 * Builds and runs the roof detail page of the energy survey. It lays out a two-column grid of
 * pickers, switches and a numeric entry, then loads the fields from one of five roof data sets in
 * a shared entity object. Which data set is used depends on the master page's roof part index. The
 * Callback_ methods and switch handlers enable, disable or reset the dependent fields. Each change
 * flows through CalculateRoofUValue and ValidateData into SetData, which writes the controls back
 * into the same data set and stores the entities. The bInitialized flag stops this write-back
 * while the controls are still being filled.
 */
using System;
using DeviceMotion.Plugin.Abstractions;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;
using SignaturePad.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using static DralaVio.Core.Modules.General;
using static DralaVio.Core.Modules.RdSAP_994;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_Roofs : ContentPage
    {
        #region Constants
        private const string strClassName = "EnergyPage_Roofs.Detail.xaml.cs";
        #endregion

        #region Variables
        /// <summary>
        /// Gate for every write-back path. SetData, ValidateData, RemoveError and the switch
        /// handlers do nothing while it is false. GetData clears it while it pushes stored values
        /// into the controls, so the handlers that fire during loading cannot overwrite the entity
        /// with half-filled controls.
        /// </summary>
        private bool bInitialized = false;

        /// <summary>
        /// Running row index used only while the constructor adds controls to objGridContent. Each
        /// field block adds one to it after placing its controls.
        /// </summary>
        private int intRow;
        private StackLayout objStackLayoutContent;
        private Grid objGridSubHeader;
        private Grid objGridContent;

        private Label lblSubTitle1;
        public LabelEx lblRoofConstruction;
        private ButtonEx btnRoofConstruction, btnRoofConstructionDefault;
        private LabelEx lblRoofAccess;
        private Switch swRoofAccess;
        public LabelEx lblRoofInsulationType;
        private ButtonEx btnRoofInsulationType, btnRoofInsulationTypeDefault;
        private LabelEx lblRoofUValueKnown;
        private Switch swRoofUValueKnown;
        public LabelEx lblRoofInsulationThickness;
        private ButtonEx btnRoofInsulationThickness, btnRoofInsulationThicknessDefault;
        public LabelEx lblRoofInsulationEvidence;
        private ButtonEx btnRoofInsulationEvidence, btnRoofInsulationEvidenceDefault;
        private LabelEx lblRoofInsulationExtra;
        private Switch swRoofInsulationExtra;
        private LabelEx lblNotice;

        public LabelEx lblRoofUValue;
        private EntryEx entRoofUValue;
        public LabelEx lblRoofUValueEvidence;
        private ButtonEx btnRoofUValueEvidence;

        /// <summary>
        /// Entity objects filled by Module_RdSAP_994.GetData and passed back to its SetData. Only
        /// objEntity2 holds roof fields, and objEntity1 is read for the main age band. All three
        /// are handed back together when data is stored.
        /// </summary>
        private EntityRdSAPData_994_1 objEntity1;
        private EntityRdSAPData_994_2 objEntity2;
        private EntityRdSAPData_994_3 objEntity3;
        #endregion

        #region Overview
        /// <summary>
        /// Lets other code re-run the appearing logic, because OnAppearing itself is protected.
        /// </summary>
        public void OnAppearing_Execute()
        {
            OnAppearing();
        }

        /// <summary>
        /// Registers this instance as the current roof detail page on UserInterface so shared code
        /// can reach its public labels and callbacks.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            UserInterface.EnergyDetailPage_Roofs = this;
        }

        /// <summary>
        /// Saves the current control values into the selected data set before the page goes away.
        /// It then clears the UserInterface reference set in OnAppearing and forces a garbage
        /// collection.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            SetData();

            UserInterface.EnergyDetailPage_Roofs = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Only the construction and insulation type pickers are resized, to 295 in landscape and
        /// 360 in portrait. The other pickers keep the widths given when they were created.
        /// </summary>
        void Page_SizeChanged(object sender, EventArgs e)
        {
            double intWidth;
            if (UserInterface.IsOrientationLandscape())
            {
                intWidth = 295;
            }
            else
            {
                intWidth = 360;
            }

            btnRoofConstruction.WidthRequest = intWidth;
            btnRoofInsulationType.WidthRequest = intWidth;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Builds all controls in grid row order and wraps the grid in the master page's detail
        /// layout. It then loads the stored values and only after that hooks SizeChanged, so
        /// resizing never runs before the buttons exist.
        /// </summary>
        public Energy_Detail_Roofs()
        {
            // The sub-header grid is created hidden and passed by reference to CreateDetailPage
            // along with the content stack.
            objGridSubHeader = new Grid
            {
                IsVisible = false
            };

            InitializeComponent();
            IsBusy = true;
            Padding = new Thickness(0, 0, 0, 0);

            // Fourteen rows are defined. Indexes 0 to 10 hold the heading and the ten field rows.
            // Index 11 is a 5-unit spacer, index 12 holds the 3-unit separator and index 13 is a
            // 5-unit end spacer. The three switch rows (2, 4 and 7) are fixed at 44 so the
            // switches line up, and the rest size to their content.
            objGridContent = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    },       // Heading
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    },
                    new RowDefinition
                    {
                        Height = new GridLength(44)
                    },       // Roof Access
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    },
                    new RowDefinition
                    {
                        Height = new GridLength(44)
                    },       // Roof UValue Known
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    },
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    },
                    new RowDefinition
                    {
                        Height = new GridLength(44)
                    },       // Roof Insulation Additional
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    },
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    },
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    },
                    new RowDefinition
                    {
                        Height = new GridLength(5)       // Separator Required
                    },
                    new RowDefinition
                    {
                        Height = new GridLength(3)       // Separator
                    },
                    new RowDefinition
                    {
                        Height = new GridLength(5)     // Separator End
                    }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition
                    {
                        // The label column is fixed at 210 units and the control column takes all
                        // remaining width.
                        Width = new GridLength(210, GridUnitType.Absolute)
                    },
                    new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    }
                },
                BackgroundColor = UserInterface.objColorGrid,
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 10)
            };

            // Row 0 heading, 1 construction, 2 loft access, 3 insulation type, 4 U-value known, 5
            // thickness, 6 insulation evidence, 7 additional insulation, 8 notice, 9 U-value, 10
            // U-value evidence.
            intRow = 0;

            // Heading
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Roof Details", true);
            // Spans both columns (0 to 2) in the current row.
            objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
            intRow = intRow + 1;

            // Roof Construction
            lblRoofConstruction = UserInterface.CreateLabelEx("Construction Type :", true);
            objGridContent.Children.Add(lblRoofConstruction, 0, intRow);

            btnRoofConstruction = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
            btnRoofConstruction.Capitals = "false";
            btnRoofConstruction.Clicked += btnRoofConstruction_OnButtonClicked;
            objGridContent.Children.Add(btnRoofConstruction, 1, intRow);

            // The default button shares the picker's cell and is pushed to the right edge with
            // LayoutOptions.End. Its text comes from RoofConstruction_Default, and its click
            // copies that text into the picker.
            btnRoofConstructionDefault = UserInterface.CreateButtonInline(RoofConstruction_Default, true, 170);
            btnRoofConstructionDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnRoofConstructionDefault.Capitals = "false";
            btnRoofConstructionDefault.HorizontalOptions = LayoutOptions.End;
            btnRoofConstructionDefault.Clicked += btnRoofConstructionDefault_OnButtonClicked;
            objGridContent.Children.Add(btnRoofConstructionDefault, 1, intRow);
            intRow = intRow + 1;

            // Roof Access
            BoxView boxConstraint = UserInterface.CreateShading();
            // A shading box spanning both columns is added before the label and switch, so it
            // draws behind them. Alternate rows use this to get a striped look.
            objGridContent.Children.Add(boxConstraint, 0, 2, intRow, intRow + 1);

            lblRoofAccess = UserInterface.CreateLabelEx("Access to Loft :", true);
            objGridContent.Children.Add(lblRoofAccess, 0, intRow);

            swRoofAccess = UserInterface.CreateSwitch(false);
            swRoofAccess.VerticalOptions = LayoutOptions.Center;
            swRoofAccess.Toggled += swRoofAccess_Toggled;
            objGridContent.Children.Add(swRoofAccess, 1, intRow);
            intRow = intRow + 1;

            // Roof Insulation Type
            lblRoofInsulationType = UserInterface.CreateLabelEx("Insulation Type :", true);
            objGridContent.Children.Add(lblRoofInsulationType, 0, intRow);

            btnRoofInsulationType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnRoofInsulationType.Capitals = "false";
            btnRoofInsulationType.Clicked += btnRoofInsulationType_OnButtonClicked;
            objGridContent.Children.Add(btnRoofInsulationType, 1, intRow);

            // The inline default buttons hold the literal value that their click handler copies
            // into the matching picker, so changing this text changes the value stored.
            btnRoofInsulationTypeDefault = UserInterface.CreateButtonInline("Unknown", true, 170);
            btnRoofInsulationTypeDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnRoofInsulationTypeDefault.Capitals = "false";
            btnRoofInsulationTypeDefault.HorizontalOptions = LayoutOptions.End;
            btnRoofInsulationTypeDefault.Clicked += btnRoofInsulationTypeDefault_OnButtonClicked;
            objGridContent.Children.Add(btnRoofInsulationTypeDefault, 1, intRow);
            intRow = intRow + 1;

            // Roof UValue Known
            boxConstraint = UserInterface.CreateShading();
            objGridContent.Children.Add(boxConstraint, 0, 2, intRow, intRow + 1);

            lblRoofUValueKnown = UserInterface.CreateLabelEx("U-Value Known :", true);
            objGridContent.Children.Add(lblRoofUValueKnown, 0, intRow);

            swRoofUValueKnown = UserInterface.CreateSwitch(false);
            swRoofUValueKnown.VerticalOptions = LayoutOptions.Center;
            swRoofUValueKnown.Toggled += swRoofUValueKnown_Toggled;
            objGridContent.Children.Add(swRoofUValueKnown, 1, intRow);
            intRow = intRow + 1;

            // Roof Insulation Thickness
            lblRoofInsulationThickness = UserInterface.CreateLabelEx("Insulation Thickness :", true);
            objGridContent.Children.Add(lblRoofInsulationThickness, 0, intRow);

            btnRoofInsulationThickness = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnRoofInsulationThickness.Capitals = "false";
            btnRoofInsulationThickness.Clicked += btnRoofInsulationThickness_OnButtonClicked;
            objGridContent.Children.Add(btnRoofInsulationThickness, 1, intRow);

            btnRoofInsulationThicknessDefault = UserInterface.CreateButtonInline("Unknown", true, 170);
            btnRoofInsulationThicknessDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnRoofInsulationThicknessDefault.Capitals = "false";
            btnRoofInsulationThicknessDefault.HorizontalOptions = LayoutOptions.End;
            btnRoofInsulationThicknessDefault.Clicked += btnRoofInsulationThicknessDefault_OnButtonClicked;
            objGridContent.Children.Add(btnRoofInsulationThicknessDefault, 1, intRow);
            intRow = intRow + 1;

            // Roof Insulation Evidence
            boxConstraint = UserInterface.CreateShading();
            objGridContent.Children.Add(boxConstraint, 0, 2, intRow, intRow + 1);

            lblRoofInsulationEvidence = UserInterface.CreateLabelEx("Insulation Evidence :", true);
            objGridContent.Children.Add(lblRoofInsulationEvidence, 0, intRow);

            btnRoofInsulationEvidence = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnRoofInsulationEvidence.Capitals = "false";
            btnRoofInsulationEvidence.Clicked += btnRoofInsulationEvidence_OnButtonClicked;
            objGridContent.Children.Add(btnRoofInsulationEvidence, 1, intRow);

            // Unlike the other default handlers, this button's handler also calls ValidateData
            // after its callback. Callback_RoofInsulationEvidence only saves and does not
            // validate.
            btnRoofInsulationEvidenceDefault = UserInterface.CreateButtonInline("Observed", true, 170);
            btnRoofInsulationEvidenceDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnRoofInsulationEvidenceDefault.Capitals = "false";
            btnRoofInsulationEvidenceDefault.HorizontalOptions = LayoutOptions.End;
            btnRoofInsulationEvidenceDefault.Clicked += btnRoofInsulationEvidenceDefault_OnButtonClicked;
            objGridContent.Children.Add(btnRoofInsulationEvidenceDefault, 1, intRow);
            intRow = intRow + 1;

            // Roof Insulation Extra
            lblRoofInsulationExtra = UserInterface.CreateLabelEx("*Additional Insulation Present :", true);
            objGridContent.Children.Add(lblRoofInsulationExtra, 0, intRow);

            swRoofInsulationExtra = UserInterface.CreateSwitch(false);
            swRoofInsulationExtra.VerticalOptions = LayoutOptions.Center;
            swRoofInsulationExtra.Toggled += swRoofInsulationExtra_Toggled;
            objGridContent.Children.Add(swRoofInsulationExtra, 1, intRow);
            intRow = intRow + 1;

            // Notice
            boxConstraint = UserInterface.CreateShading(UserInterface.objColorBgStatus);
            objGridContent.Children.Add(boxConstraint, 0, 2, intRow, intRow + 1);

            // The notice spans both columns and is enabled or disabled together with the
            // additional insulation switch by the callbacks. It is always visible.
            lblNotice = UserInterface.CreateLabelEx("*NOTE: The Roof is known to have more Insulation than would Normally be Expected for the Age Band.", true);
            lblNotice.TextColor = UserInterface.objColorFgStatus;
            objGridContent.Children.Add(lblNotice, 0, 2, intRow, intRow + 1);
            intRow = intRow + 1;

            // Roof UValue
            boxConstraint = UserInterface.CreateShading();
            objGridContent.Children.Add(boxConstraint, 0, 2, intRow, intRow + 1);

            lblRoofUValue = UserInterface.CreateLabelEx("U-Value (W/m²K) :", true);
            objGridContent.Children.Add(lblRoofUValue, 0, intRow);

            // Focusing the entry opens the master page's calculator popup for this entry, instead
            // of relying only on direct typing.
            entRoofUValue = UserInterface.CreateEntryNumeric(200);
            entRoofUValue.Focused += entRoofUValue_Focused;
            objGridContent.Children.Add(entRoofUValue, 1, intRow);
            intRow = intRow + 1;

            // Roof UValue Evidence
            lblRoofUValueEvidence = UserInterface.CreateLabelEx("U-Value Evidence :", true);
            objGridContent.Children.Add(lblRoofUValueEvidence, 0, intRow);

            btnRoofUValueEvidence = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnRoofUValueEvidence.Capitals = "false";
            btnRoofUValueEvidence.Clicked += btnRoofUValueEvidence_OnButtonClicked;
            objGridContent.Children.Add(btnRoofUValueEvidence, 1, intRow);
            // Skips row 11, the 5-unit spacer, so the separator lands in row 12.
            intRow = intRow + 2;
            // Add Separator
            BoxView separator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50);
            objGridContent.Children.Add(separator, 0, 2, intRow, intRow + 1);

            // StackLayout Content
            objStackLayoutContent = new StackLayout
            {
                Children =
                {
                    objGridContent
                },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };

            // Content comes from the master page helper, which receives the grid stack and the
            // hidden sub-header by reference.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);
            // The flag is already managed inside GetData, which sets it false at its start and
            // true before validating. These two assignments bracket the call to the same effect.
            bInitialized = false;
            GetData();
            bInitialized = true;

            // SizeChanged is hooked only after every button exists, because Page_SizeChanged
            // touches the pickers directly.
            SizeChanged += Page_SizeChanged;

            IsBusy = false;
        }
        #endregion

        #region "Protected Methods"
        protected void EnableControls(bool bEnabled)
        {
        }

        /// <summary>
        /// Loads one roof data set into the controls. Index 2 maps to the Extension fields, 3 to
        /// Extension2, 4 to Extension3, 5 to Extension4, and any other value, including 1 or 0,
        /// maps to the Main fields. For example, an index of 4 loads RoofConstructionExtension3,
        /// RoofAccessExtension3 and so on. SetData uses the same mapping, so both methods must
        /// change together.
        /// </summary>
        public void GetData()
        {
            // Cleared first so the handlers and callbacks triggered below do not save or validate
            // while only some controls hold the new values.
            bInitialized = false;

            // retrieve Entity objects
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            // determine which data set
            int intDialog = UserInterface.EnergyMasterPage.intPartIndex_Roofs;

            string strRoofConstruction;
            bool bRoofAccess;
            string strRoofInsulationType;
            bool bRoofUValueKnown;
            string strRoofInsulationThickness;
            string strRoofInsulationEvidence;
            bool bRoofInsulationExtra;
            double dblRoofUValue;
            string strRoofUValueEvidence;
            // Every branch reads the same nine fields from objEntity2, so adding a field means
            // adding it to all five branches here and in SetData.
            if (intDialog == 2)
            {
                strRoofConstruction = objEntity2.RoofConstructionExtension;
                bRoofAccess = objEntity2.RoofAccessExtension;
                strRoofInsulationType = objEntity2.RoofInsulationTypeExtension;
                bRoofUValueKnown = objEntity2.RoofUValueKnownExtension;
                strRoofInsulationThickness = objEntity2.RoofInsulationThicknessExtension;
                strRoofInsulationEvidence = objEntity2.RoofInsulationEvidenceExtension;
                bRoofInsulationExtra = objEntity2.RoofInsulationExtraExtension;
                dblRoofUValue = objEntity2.RoofUValueExtension;
                strRoofUValueEvidence = objEntity2.RoofUValueEvidenceExtension;
            }
            else if (intDialog == 3)
            {
                strRoofConstruction = objEntity2.RoofConstructionExtension2;
                bRoofAccess = objEntity2.RoofAccessExtension2;
                strRoofInsulationType = objEntity2.RoofInsulationTypeExtension2;
                bRoofUValueKnown = objEntity2.RoofUValueKnownExtension2;
                strRoofInsulationThickness = objEntity2.RoofInsulationThicknessExtension2;
                strRoofInsulationEvidence = objEntity2.RoofInsulationEvidenceExtension2;
                bRoofInsulationExtra = objEntity2.RoofInsulationExtraExtension2;
                dblRoofUValue = objEntity2.RoofUValueExtension2;
                strRoofUValueEvidence = objEntity2.RoofUValueEvidenceExtension2;
            }
            else if (intDialog == 4)
            {
                strRoofConstruction = objEntity2.RoofConstructionExtension3;
                bRoofAccess = objEntity2.RoofAccessExtension3;
                strRoofInsulationType = objEntity2.RoofInsulationTypeExtension3;
                bRoofUValueKnown = objEntity2.RoofUValueKnownExtension3;
                strRoofInsulationThickness = objEntity2.RoofInsulationThicknessExtension3;
                strRoofInsulationEvidence = objEntity2.RoofInsulationEvidenceExtension3;
                bRoofInsulationExtra = objEntity2.RoofInsulationExtraExtension3;
                dblRoofUValue = objEntity2.RoofUValueExtension3;
                strRoofUValueEvidence = objEntity2.RoofUValueEvidenceExtension3;
            }
            else if (intDialog == 5)
            {
                strRoofConstruction = objEntity2.RoofConstructionExtension4;
                bRoofAccess = objEntity2.RoofAccessExtension4;
                strRoofInsulationType = objEntity2.RoofInsulationTypeExtension4;
                bRoofUValueKnown = objEntity2.RoofUValueKnownExtension4;
                strRoofInsulationThickness = objEntity2.RoofInsulationThicknessExtension4;
                strRoofInsulationEvidence = objEntity2.RoofInsulationEvidenceExtension4;
                bRoofInsulationExtra = objEntity2.RoofInsulationExtraExtension4;
                dblRoofUValue = objEntity2.RoofUValueExtension4;
                strRoofUValueEvidence = objEntity2.RoofUValueEvidenceExtension4;
            }
            else
            {
                // Fallback for any index not in 2 to 5.
                strRoofConstruction = objEntity2.RoofConstructionMain;
                bRoofAccess = objEntity2.RoofAccessMain;
                strRoofInsulationType = objEntity2.RoofInsulationTypeMain;
                bRoofUValueKnown = objEntity2.RoofUValueKnownMain;
                strRoofInsulationThickness = objEntity2.RoofInsulationThicknessMain;
                strRoofInsulationEvidence = objEntity2.RoofInsulationEvidenceMain;
                bRoofInsulationExtra = objEntity2.RoofInsulationExtraMain;
                dblRoofUValue = objEntity2.RoofUValueMain;
                strRoofUValueEvidence = objEntity2.RoofUValueEvidenceMain;
            }

            // Construction is applied first because its callback enables or disables the access
            // switch and insulation type picker that are filled next.
            btnRoofConstruction.Text = strRoofConstruction;
            // Enable_RoofConstruction can replace the loaded text with "Not Applicable" when the
            // main age band is not recorded. Callback_RoofConstruction then works from that
            // replaced text.
            Enable_RoofConstruction();
            Callback_RoofConstruction();

            // Setting IsToggled raises Toggled only when the value actually changes, so the
            // handler is also called explicitly. That way its logic runs even when the stored
            // value equals the switch's current state.
            swRoofAccess.IsToggled = bRoofAccess;
            swRoofAccess_Toggled(new Object(), new ToggledEventArgs(bRoofAccess));

            // This overwrites any "Not Applicable" or "(NOT RECORDED)" text that
            // Callback_RoofConstruction just set, so the stored insulation type always wins before
            // its own callback runs.
            btnRoofInsulationType.Text = strRoofInsulationType;
            Callback_RoofInsulationType();

            // Callback_RoofInsulationType skips the U-value-known handler while bInitialized is
            // false, so it is run here once the switch holds the stored value. It only acts for
            // the four insulation types with a known U-value option.
            swRoofUValueKnown.IsToggled = bRoofUValueKnown;
            swRoofUValueKnown_Toggled(new Object(), new ToggledEventArgs(bRoofUValueKnown));

            btnRoofInsulationThickness.Text = strRoofInsulationThickness;
            Callback_RoofInsulationThickness();

            btnRoofInsulationEvidence.Text = strRoofInsulationEvidence;
            Callback_RoofInsulationEvidence();

            // The extra insulation handler only does work when bInitialized is true, so during
            // loading this call just sets the switch. Its enabled state comes from the insulation
            // type and U-value-known logic above.
            swRoofInsulationExtra.IsToggled = bRoofInsulationExtra;
            swRoofInsulationExtra_Toggled(new Object(), new ToggledEventArgs(bRoofInsulationExtra));

            entRoofUValue.Text = dblRoofUValue.ToString();
            Callback_RoofUValue();

            btnRoofUValueEvidence.Text = strRoofUValueEvidence;
            Callback_RoofUValueEvidence();

            // Set true before ValidateData, because ValidateData and the SetData it calls both
            // return without doing anything while the flag is false.
            bInitialized = true;

            // Runs one save and one master-page validation with the fully loaded controls.
            ValidateData();
        }

        /// <summary>
        /// Writes the controls into the data set chosen by intPartIndex_Roofs, using the same index
        /// mapping as GetData, then hands all three entities to Module_RdSAP_994.SetData. It does
        /// nothing before the first load has finished. Several paths call it: OnDisappearing,
        /// ValidateData and the two evidence callbacks.
        /// </summary>
        public void SetData()
        {
            if (bInitialized)
            {
                // determine which data set
                int intDialog = UserInterface.EnergyMasterPage.intPartIndex_Roofs;

                if (intDialog == 2)
                {
                    objEntity2.RoofConstructionExtension = btnRoofConstruction.Text;
                    objEntity2.RoofAccessExtension = swRoofAccess.IsToggled;
                    objEntity2.RoofInsulationTypeExtension = btnRoofInsulationType.Text;
                    objEntity2.RoofUValueKnownExtension = swRoofUValueKnown.IsToggled;
                    objEntity2.RoofInsulationThicknessExtension = btnRoofInsulationThickness.Text;
                    objEntity2.RoofInsulationEvidenceExtension = btnRoofInsulationEvidence.Text;
                    objEntity2.RoofInsulationExtraExtension = swRoofInsulationExtra.IsToggled;
                    objEntity2.RoofUValueExtension = Convert.ToDouble(entRoofUValue.Text);
                    objEntity2.RoofUValueEvidenceExtension = btnRoofUValueEvidence.Text;
                }
                else if (intDialog == 3)
                {
                    objEntity2.RoofConstructionExtension2 = btnRoofConstruction.Text;
                    objEntity2.RoofAccessExtension2 = swRoofAccess.IsToggled;
                    objEntity2.RoofInsulationTypeExtension2 = btnRoofInsulationType.Text;
                    objEntity2.RoofUValueKnownExtension2 = swRoofUValueKnown.IsToggled;
                    objEntity2.RoofInsulationThicknessExtension2 = btnRoofInsulationThickness.Text;
                    objEntity2.RoofInsulationEvidenceExtension2 = btnRoofInsulationEvidence.Text;
                    objEntity2.RoofInsulationExtraExtension2 = swRoofInsulationExtra.IsToggled;
                    objEntity2.RoofUValueExtension2 = Convert.ToDouble(entRoofUValue.Text);
                    objEntity2.RoofUValueEvidenceExtension2 = btnRoofUValueEvidence.Text;
                }
                else if (intDialog == 4)
                {
                    objEntity2.RoofConstructionExtension3 = btnRoofConstruction.Text;
                    objEntity2.RoofAccessExtension3 = swRoofAccess.IsToggled;
                    objEntity2.RoofInsulationTypeExtension3 = btnRoofInsulationType.Text;
                    objEntity2.RoofUValueKnownExtension3 = swRoofUValueKnown.IsToggled;
                    objEntity2.RoofInsulationThicknessExtension3 = btnRoofInsulationThickness.Text;
                    objEntity2.RoofInsulationEvidenceExtension3 = btnRoofInsulationEvidence.Text;
                    objEntity2.RoofInsulationExtraExtension3 = swRoofInsulationExtra.IsToggled;
                    objEntity2.RoofUValueExtension3 = Convert.ToDouble(entRoofUValue.Text);
                    objEntity2.RoofUValueEvidenceExtension3 = btnRoofUValueEvidence.Text;
                }
                else if (intDialog == 5)
                {
                    objEntity2.RoofConstructionExtension4 = btnRoofConstruction.Text;
                    objEntity2.RoofAccessExtension4 = swRoofAccess.IsToggled;
                    objEntity2.RoofInsulationTypeExtension4 = btnRoofInsulationType.Text;
                    objEntity2.RoofUValueKnownExtension4 = swRoofUValueKnown.IsToggled;
                    objEntity2.RoofInsulationThicknessExtension4 = btnRoofInsulationThickness.Text;
                    objEntity2.RoofInsulationEvidenceExtension4 = btnRoofInsulationEvidence.Text;
                    objEntity2.RoofInsulationExtraExtension4 = swRoofInsulationExtra.IsToggled;
                    objEntity2.RoofUValueExtension4 = Convert.ToDouble(entRoofUValue.Text);
                    objEntity2.RoofUValueEvidenceExtension4 = btnRoofUValueEvidence.Text;
                }
                else
                {
                    objEntity2.RoofConstructionMain = btnRoofConstruction.Text;
                    objEntity2.RoofAccessMain = swRoofAccess.IsToggled;
                    objEntity2.RoofInsulationTypeMain = btnRoofInsulationType.Text;
                    objEntity2.RoofUValueKnownMain = swRoofUValueKnown.IsToggled;
                    objEntity2.RoofInsulationThicknessMain = btnRoofInsulationThickness.Text;
                    objEntity2.RoofInsulationEvidenceMain = btnRoofInsulationEvidence.Text;
                    objEntity2.RoofInsulationExtraMain = swRoofInsulationExtra.IsToggled;
                    objEntity2.RoofUValueMain = Convert.ToDouble(entRoofUValue.Text);
                    objEntity2.RoofUValueEvidenceMain = btnRoofUValueEvidence.Text;
                }

                // store Entity objects
                UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
        }

        /// <summary>
        /// Saves first so the master page validates the values now on screen. The 11 passed to the
        /// master validation is not explained here and is left as it is.
        /// </summary>
        protected void ValidateData()
        {
            if (bInitialized)
            {
                SetData();
                UserInterface.EnergyMasterPage.ValidateData(11, false, true);
            }
        }

        /// <summary>
        /// Clears the error marking on a label only after loading, so an error shown on a field is
        /// not cleared by the callbacks that run during GetData.
        /// </summary>
        protected void RemoveError(ref LabelEx lbl)
        {
            if (bInitialized)
            {
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Switches all labels, pickers and the entry between large text (font 18, height 46) and
        /// normal text (font 14, height 38). The three font size variables always hold the same
        /// value in both branches.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            double dblFontSize1, dblFontSize2, dblFontSize3;
            int intHeightRequest;

            if (bLargeText)
            {
                dblFontSize1 = 18;
                dblFontSize2 = 18;
                dblFontSize3 = 18;
                intHeightRequest = 46;
            }
            else
            {
                dblFontSize1 = 14;
                dblFontSize2 = 14;
                dblFontSize3 = 14;
                intHeightRequest = 38;
            }

            lblSubTitle1.FontSize = dblFontSize1;
            lblRoofConstruction.FontSize = dblFontSize1;
            btnRoofConstruction.FontSize = dblFontSize2;
            btnRoofConstructionDefault.FontSize = dblFontSize2;
            lblRoofAccess.FontSize = dblFontSize1;
            lblRoofInsulationType.FontSize = dblFontSize1;
            btnRoofInsulationType.FontSize = dblFontSize2;
            btnRoofInsulationTypeDefault.FontSize = dblFontSize2;
            lblRoofUValueKnown.FontSize = dblFontSize1;
            lblRoofInsulationThickness.FontSize = dblFontSize1;
            btnRoofInsulationThickness.FontSize = dblFontSize2;
            btnRoofInsulationThicknessDefault.FontSize = dblFontSize2;
            lblRoofInsulationEvidence.FontSize = dblFontSize1;
            btnRoofInsulationEvidence.FontSize = dblFontSize2;
            btnRoofInsulationEvidenceDefault.FontSize = dblFontSize2;
            lblRoofInsulationExtra.FontSize = dblFontSize1;
            lblNotice.FontSize = dblFontSize1;
            lblRoofUValue.FontSize = dblFontSize1;
            entRoofUValue.FontSize = dblFontSize3;
            lblRoofUValueEvidence.FontSize = dblFontSize1;
            btnRoofUValueEvidence.FontSize = dblFontSize2;

            btnRoofConstruction.HeightRequest = intHeightRequest;
            btnRoofInsulationType.HeightRequest = intHeightRequest;
            btnRoofInsulationThickness.HeightRequest = intHeightRequest;
            btnRoofInsulationEvidence.HeightRequest = intHeightRequest;
            entRoofUValue.HeightRequest = intHeightRequest;
            btnRoofUValueEvidence.HeightRequest = intHeightRequest;

            btnRoofConstructionDefault.HeightRequest = intHeightRequest;
            btnRoofInsulationTypeDefault.HeightRequest = intHeightRequest;
            btnRoofInsulationThicknessDefault.HeightRequest = intHeightRequest;
            btnRoofInsulationEvidenceDefault.HeightRequest = intHeightRequest;
        }

        /// <summary>
        /// Disables the construction picker and its default button, and shows "Not Applicable",
        /// whenever the main age band in objEntity1 is "(NOT RECORDED)". It reads AgeBandMain
        /// whichever roof data set is selected.
        /// </summary>
        protected void Enable_RoofConstruction()
        {
            // The else branch re-enables the controls but does not restore the text that was
            // replaced with "Not Applicable".
            if (objEntity1.AgeBandMain == "(NOT RECORDED)")
            {
                lblRoofConstruction.IsEnabled = false;
                btnRoofConstruction.IsEnabled = false;
                btnRoofConstruction.Text = "Not Applicable";
                btnRoofConstructionDefault.IsEnabled = false;
            }
            else
            {
                lblRoofConstruction.IsEnabled = true;
                btnRoofConstruction.IsEnabled = true;
                btnRoofConstructionDefault.IsEnabled = true;
            }
        }

        /// <summary>
        /// Despite the name, no U-value is calculated here. When the U-value is not marked as
        /// known, the entry is reset to "0". Validation, which also saves, then always runs.
        /// </summary>
        protected void CalculateRoofUValue()
        {
            // A known U-value is left untouched, so the value typed or picked by the user survives
            // other field changes.
            if (!swRoofUValueKnown.IsToggled)
            {
                entRoofUValue.Text = "0";
            }
            
            ValidateData();
        }

        /// <summary>
        /// Clamps a typed U-value to the range 0.05 to 2.30, then validates. For example, 0.01
        /// becomes "0.05", 3.5 becomes "2.3" (ToString drops the trailing zero), and 1.2 is kept.
        /// Nothing happens while the calculator popup is active.
        /// </summary>
        protected void RoofUValueChanged(ref EntryEx entUValue)
        {
            // While the calculator is open, the entry is not parsed or clamped, so intermediate
            // input is left as typed.
            if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
            {
                double dblValue = Convert.ToDouble(entUValue.Text);
                if (dblValue < 0.05)
                {
                    entUValue.Text = 0.05.ToString();
                }
                else if (dblValue > 2.30)
                {
                    entUValue.Text = 2.30.ToString();
                }

                ValidateData();
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Opens the master page's menu popup for roof construction types. The picker button is
        /// passed by reference as the popup's target.
        /// </summary>
        protected void btnRoofConstruction_OnButtonClicked(Object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RoofConstruction,
                ref btnRoofConstruction, "Roof Construction Type", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// Copies the default button's text into the picker and re-runs the construction rules.
        /// ValidateData is reached through CalculateRoofUValue inside the callback.
        /// </summary>
        protected void btnRoofConstructionDefault_OnButtonClicked(Object sender, EventArgs e)
        {
            btnRoofConstruction.Text = btnRoofConstructionDefault.Text;
            Callback_RoofConstruction();
        }

        /// <summary>
        /// Any change of loft access after loading closes the calculator popup and goes through
        /// CalculateRoofUValue, so the data is saved and validated.
        /// </summary>
        protected void swRoofAccess_Toggled(Object sender, ToggledEventArgs e)
        {
            bool bValue = swRoofAccess.IsToggled;

            // Skipped during loading, so GetData's explicit call only sets up state and does not
            // save.
            if (bInitialized)
            {
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                CalculateRoofUValue();
            }
        }

        protected void btnRoofInsulationType_OnButtonClicked(Object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RoofInsulationType,
                ref btnRoofInsulationType, "Roof Insulation Type", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
        }

        protected void btnRoofInsulationTypeDefault_OnButtonClicked(Object sender, EventArgs e)
        {
            btnRoofInsulationType.Text = btnRoofInsulationTypeDefault.Text;
            Callback_RoofInsulationType();
        }

        /// <summary>
        /// Only acts when the insulation type is one of the four types that allow a known U-value.
        /// For any other type the switch is already disabled and forced off by
        /// Callback_RoofInsulationType, so there is nothing to toggle here.
        /// </summary>
        protected void swRoofUValueKnown_Toggled(Object sender, ToggledEventArgs e)
        {
            if (EqualsString(btnRoofInsulationType.Text, new string[] { "Between Joists", "Between Rafters", "Flat Roof Insulation", "Sloping Ceiling Insulation" }))
            {
                // When the U-value is known, thickness is not needed. The entry and its evidence
                // take over, and additional insulation is turned off and disabled.
                if (swRoofUValueKnown.IsToggled)
                {
                    lblRoofInsulationThickness.IsEnabled = false;
                    btnRoofInsulationThickness.IsEnabled = false;
                    btnRoofInsulationThickness.Text = "Not Applicable";
                    btnRoofInsulationThicknessDefault.IsEnabled = false;
                    lblRoofUValue.IsEnabled = true;
                    entRoofUValue.IsEnabled = true;
                    lblNotice.IsEnabled = false;
                    lblRoofUValueEvidence.IsEnabled = true;
                    btnRoofUValueEvidence.IsEnabled = true;
                    // Evidence that was blanked as "Not Applicable" is put back to "(NOT
                    // RECORDED)" so it must be picked again. An existing real choice is kept.
                    if (btnRoofUValueEvidence.Text == "Not Applicable")
                    {
                        btnRoofUValueEvidence.Text = "(NOT RECORDED)";
                    }
                    lblRoofInsulationExtra.IsEnabled = false;
                    swRoofInsulationExtra.IsEnabled = false;
                    // Setting IsToggled false raises swRoofInsulationExtra_Toggled when it was on,
                    // which also recalculates and validates after loading.
                    swRoofInsulationExtra.IsToggled = false;
                }
                else
                {
                    // When the U-value is not known, thickness is used again, restored from "Not
                    // Applicable" to "(NOT RECORDED)". The U-value is zeroed and its evidence
                    // marked "Not Applicable".
                    lblRoofInsulationThickness.IsEnabled = true;
                    btnRoofInsulationThickness.IsEnabled = true;
                    if (btnRoofInsulationThickness.Text == "Not Applicable")
                    {
                        btnRoofInsulationThickness.Text = "(NOT RECORDED)";
                    }
                    btnRoofInsulationThicknessDefault.IsEnabled = true;
                    lblRoofUValue.IsEnabled = false;
                    entRoofUValue.IsEnabled = false;
                    // Zero here matches what CalculateRoofUValue writes when the U-value is not
                    // known, and it is what SetData stores.
                    entRoofUValue.Text = "0";
                    lblNotice.IsEnabled = true;
                    lblRoofUValueEvidence.IsEnabled = false;
                    btnRoofUValueEvidence.IsEnabled = false;
                    btnRoofUValueEvidence.Text = "Not Applicable";
                    lblRoofInsulationExtra.IsEnabled = true;
                    swRoofInsulationExtra.IsEnabled = true;
                }

                // The calculator popup is closed and the roof data recalculated only after
                // loading.
                if (bInitialized)
                {
                    UserInterface.EnergyMasterPage.HidePopup_Calculator();
                    CalculateRoofUValue();
                }
            }
        }

        protected void btnRoofInsulationThickness_OnButtonClicked(Object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RoofInsulationThickness,
                ref btnRoofInsulationThickness, "Roof Insulation Thickness", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
        }

        protected void btnRoofInsulationThicknessDefault_OnButtonClicked(Object sender, EventArgs e)
        {
            btnRoofInsulationThickness.Text = btnRoofInsulationThicknessDefault.Text;
            Callback_RoofInsulationThickness();
        }

        protected void btnRoofInsulationEvidence_OnButtonClicked(Object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RoofInsulationEvidence,
                ref btnRoofInsulationEvidence, "Roof Insulation Evidence", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// Applies the default evidence value. ValidateData is called explicitly because the
        /// evidence callback only saves.
        /// </summary>
        protected void btnRoofInsulationEvidenceDefault_OnButtonClicked(Object sender, EventArgs e)
        {
            btnRoofInsulationEvidence.Text = btnRoofInsulationEvidenceDefault.Text;
            Callback_RoofInsulationEvidence();
            // Second save in a row, because Callback_RoofInsulationEvidence already called
            // SetData. This call also triggers master validation.
            ValidateData();
        }

        /// <summary>
        /// Same pattern as the loft access handler: after loading, close the calculator and
        /// recalculate, which saves and validates.
        /// </summary>
        protected void swRoofInsulationExtra_Toggled(Object sender, ToggledEventArgs e)
        {
            bool bValue = swRoofInsulationExtra.IsToggled;

            if (bInitialized)
            {
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                CalculateRoofUValue();
            }
        }

        /// <summary>
        /// The entry is passed by reference so the calculator popup can work on this exact control.
        /// </summary>
        protected void entRoofUValue_Focused(Object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoofUValue, ViewModels.PopupMenu.CalculatorType.Energy_RoofUValue, false);
        }

        protected void btnRoofUValueEvidence_OnButtonClicked(Object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RoofUValueEvidence,
                ref btnRoofUValueEvidence, "Roof U-Value Evidence", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
        }
        #endregion

        #region Callbacks
        /// <summary>
        /// Applies the rules that follow from the construction type text. Slates or tiles enable
        /// loft access and insulation type. Sloping ceiling, thatched and flat enable insulation
        /// type but force access off. Roofs below other spaces disable both and mark insulation
        /// "Not Applicable". Any other text, including "(NOT RECORDED)", disables both. It always
        /// ends in CalculateRoofUValue, so after loading every call saves and validates.
        /// </summary>
        public void Callback_RoofConstruction()
        {
            string strRoofConstruction = btnRoofConstruction.Text;

            // Only this construction allows loft access. Insulation type is re-enabled and a
            // leftover "Not Applicable" is turned back into "(NOT RECORDED)" so it is shown as
            // still to be recorded.
            if (strRoofConstruction == "Pitched (Slates or Tiles)")
            {
                lblRoofAccess.IsEnabled = true;
                swRoofAccess.IsEnabled = true;

                lblRoofInsulationType.IsEnabled = true;
                btnRoofInsulationType.IsEnabled = true;
                if (btnRoofInsulationType.Text == "Not Applicable")
                {
                    btnRoofInsulationType.Text = "(NOT RECORDED)";
                }
                btnRoofInsulationTypeDefault.IsEnabled = true;
            }
            else if (EqualsString(strRoofConstruction, new string[]{"Pitched (Sloping Ceiling)", "Pitched (Thatched)", "Flat"}))
            {
                // Access is forced off for these three constructions. The toggle raises
                // swRoofAccess_Toggled if it was on.
                lblRoofAccess.IsEnabled = false;
                swRoofAccess.IsEnabled = false;
                swRoofAccess.IsToggled = false;

                lblRoofInsulationType.IsEnabled = true;
                btnRoofInsulationType.IsEnabled = true;
                if (btnRoofInsulationType.Text == "Not Applicable")
                {
                    btnRoofInsulationType.Text = "(NOT RECORDED)";
                }
                btnRoofInsulationTypeDefault.IsEnabled = true;
            }
            else if (EqualsString(strRoofConstruction, new string[]{"Below Partially Heated Space", "Another Dwelling Above", "Same Dwelling Above"}))
            {
                lblRoofAccess.IsEnabled = false;
                swRoofAccess.IsEnabled = false;
                swRoofAccess.IsToggled = false;

                // Roofs with space above get no insulation type. The insulation callback is re-run
                // so the thickness, evidence, U-value and extra insulation fields also go to "Not
                // Applicable" and disabled.
                lblRoofInsulationType.IsEnabled = false;
                btnRoofInsulationType.IsEnabled = false;
                btnRoofInsulationType.Text = "Not Applicable";
                btnRoofInsulationTypeDefault.IsEnabled = false;
                Callback_RoofInsulationType();
            }
            else
            {
                // The fallback, which covers "(NOT RECORDED)" and "Not Applicable", disables the
                // insulation type but does not run the insulation callback. Dependent fields keep
                // their current state until that callback runs.
                lblRoofAccess.IsEnabled = false;
                swRoofAccess.IsEnabled = false;
                swRoofAccess.IsToggled = false;

                lblRoofInsulationType.IsEnabled = false;
                btnRoofInsulationType.IsEnabled = false;
                btnRoofInsulationType.Text = "Not Applicable";
                btnRoofInsulationTypeDefault.IsEnabled = false;
            }

            // Placed after all branches so every construction change resets an unknown U-value to
            // zero and triggers save and validation.
            CalculateRoofUValue();

            // The error marking is left in place while construction is still "(NOT RECORDED)", and
            // RemoveError itself does nothing before loading has finished.
            if (strRoofConstruction != "(NOT RECORDED)")
            {
                RemoveError(ref lblRoofConstruction);
            }
        }

        /// <summary>
        /// Enables the fields that depend on the insulation type text. Four types allow a known
        /// U-value with thickness and evidence. "(NOT RECORDED)", "Not Applicable", "None" and
        /// "Unknown" clear thickness, evidence and U-value, and only "Unknown" keeps additional
        /// insulation available. Any other text clears every dependent field, including additional
        /// insulation.
        /// </summary>
        public void Callback_RoofInsulationType()
        {
            string strRoofInsulationType = btnRoofInsulationType.Text;

            // Thickness and U-value fields are not set directly here. They are decided by the
            // U-value-known handler, which this branch calls after loading and GetData calls
            // explicitly during loading.
            if (EqualsString(strRoofInsulationType, new string[] { "Between Joists", "Between Rafters", "Flat Roof Insulation", "Sloping Ceiling Insulation" }))
            {
                lblRoofUValueKnown.IsEnabled = true;
                swRoofUValueKnown.IsEnabled = true;
                // During GetData the U-value-known switch still holds an old value at this point,
                // so the handler is deferred until the switch has been set.
                if (bInitialized)
                {
                    swRoofUValueKnown_Toggled(new Object(), new ToggledEventArgs(swRoofUValueKnown.IsToggled));
                }

                lblRoofInsulationEvidence.IsEnabled = true;
                btnRoofInsulationEvidence.IsEnabled = true;
                if (btnRoofInsulationEvidence.Text == "Not Applicable")
                {
                    btnRoofInsulationEvidence.Text = "(NOT RECORDED)";
                }
                btnRoofInsulationEvidenceDefault.IsEnabled = true;

                lblRoofInsulationExtra.IsEnabled = true;
                swRoofInsulationExtra.IsEnabled = true;

                lblNotice.IsEnabled = true;

                if (strRoofInsulationType != "(NOT RECORDED)")
                {
                    RemoveError(ref lblRoofInsulationType);
                }
            }
            else if (EqualsString(strRoofInsulationType, new string[]{"(NOT RECORDED)", "Not Applicable", "None", "Unknown"}))
            {
                // The U-value-known switch is forced off before the U-value fields are cleared, so
                // the state matches what SetData will store.
                lblRoofUValueKnown.IsEnabled = false;
                swRoofUValueKnown.IsEnabled = false;
                swRoofUValueKnown.IsToggled = false;

                lblRoofInsulationThickness.IsEnabled = false;
                btnRoofInsulationThickness.IsEnabled = false;
                btnRoofInsulationThickness.Text = "Not Applicable";
                btnRoofInsulationThicknessDefault.IsEnabled = false;

                lblRoofInsulationEvidence.IsEnabled = false;
                btnRoofInsulationEvidence.IsEnabled = false;
                btnRoofInsulationEvidence.Text = "Not Applicable";
                btnRoofInsulationEvidenceDefault.IsEnabled = false;

                // "Unknown" is excluded from this check. With an unknown type, the roof can still
                // be flagged as having more insulation than expected, so the switch and notice
                // stay enabled.
                if (EqualsString(strRoofInsulationType, new string[]{"(NOT RECORDED)", "Not Applicable", "None"}))
                {
                    lblRoofInsulationExtra.IsEnabled = false;
                    swRoofInsulationExtra.IsEnabled = false;
                    swRoofInsulationExtra.IsToggled = false;

                    lblNotice.IsEnabled = false;
                }
                else
                {
                    // The extra insulation switch is enabled but keeps its current value for
                    // "Unknown".
                    lblRoofInsulationExtra.IsEnabled = true;
                    swRoofInsulationExtra.IsEnabled = true;

                    lblNotice.IsEnabled = true;
                }

                // Zeroing the U-value matches the not-known case in CalculateRoofUValue, so
                // SetData stores 0 instead of an earlier entered value.
                lblRoofUValue.IsEnabled = false;
                entRoofUValue.IsEnabled = false;
                entRoofUValue.Text = "0";

                lblRoofUValueEvidence.IsEnabled = false;
                btnRoofUValueEvidence.IsEnabled = false;
                btnRoofUValueEvidence.Text = "Not Applicable";

                // Only this branch calls CalculateRoofUValue itself. The first branch reaches it
                // through the U-value-known handler after loading, and the last branch does not
                // reach it at all.
                CalculateRoofUValue();

                if (strRoofInsulationType != "(NOT RECORDED)")
                {
                    RemoveError(ref lblRoofInsulationType);
                }
            }
            else
            {
                // Reached for any insulation type text outside both lists. Every dependent field
                // is disabled and reset, and there is no recalculation or error removal.
                lblRoofUValueKnown.IsEnabled = false;
                swRoofUValueKnown.IsEnabled = false;
                swRoofUValueKnown.IsToggled = false;

                lblRoofInsulationThickness.IsEnabled = false;
                btnRoofInsulationThickness.IsEnabled = false;
                btnRoofInsulationThickness.Text = "Not Applicable";
                btnRoofInsulationThicknessDefault.IsEnabled = false;

                lblRoofInsulationEvidence.IsEnabled = false;
                btnRoofInsulationEvidence.IsEnabled = false;
                btnRoofInsulationEvidence.Text = "Not Applicable";
                btnRoofInsulationEvidenceDefault.IsEnabled = false;

                lblRoofInsulationExtra.IsEnabled = false;
                swRoofInsulationExtra.IsEnabled = false;
                swRoofInsulationExtra.IsToggled = false;

                lblNotice.IsEnabled = false;

                lblRoofUValue.IsEnabled = false;
                entRoofUValue.IsEnabled = false;
                entRoofUValue.Text = "0";

                lblRoofUValueEvidence.IsEnabled = false;
                btnRoofUValueEvidence.IsEnabled = false;
                btnRoofUValueEvidence.Text = "Not Applicable";
            }
        }

        /// <summary>
        /// After a thickness change, CalculateRoofUValue saves and validates. The thickness label's
        /// error is then cleared once a value other than "(NOT RECORDED)" is shown.
        /// </summary>
        public void Callback_RoofInsulationThickness()
        {
            CalculateRoofUValue();

            if (btnRoofInsulationThickness.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblRoofInsulationThickness);
            }
        }

        /// <summary>
        /// Saves the new evidence value without running master validation. Validation only follows
        /// when the caller asks for it, as the default evidence button does.
        /// </summary>
        public void Callback_RoofInsulationEvidence()
        {
            // SetData does nothing before loading has finished, so this call has no effect during
            // GetData.
            SetData();

            if (btnRoofInsulationEvidence.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblRoofInsulationEvidence);
            }
        }

        /// <summary>
        /// Only a known U-value is clamped and validated and its error cleared. When the switch is
        /// off the entry holds "0" and is left alone, so that zero is never clamped up to 0.05.
        /// </summary>
        public void Callback_RoofUValue()
        {
            // During GetData this still runs RoofUValueChanged, but its ValidateData returns early
            // because bInitialized is false. The clamped text is then saved by the ValidateData at
            // the end of GetData.
            if (swRoofUValueKnown.IsToggled)
            {
                RoofUValueChanged(ref entRoofUValue);
                RemoveError(ref lblRoofUValue);
            }
        }

        /// <summary>
        /// Mirrors Callback_RoofInsulationEvidence: it saves and then clears the error once a value
        /// other than "(NOT RECORDED)" is shown.
        /// </summary>
        public void Callback_RoofUValueEvidence()
        {
            SetData();

            if (btnRoofUValueEvidence.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblRoofUValueEvidence);
            }
        }
        #endregion
    }
}
