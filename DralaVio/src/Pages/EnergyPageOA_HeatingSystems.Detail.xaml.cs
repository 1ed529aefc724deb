/*
 * A Xamarin.Forms detail page that edits nine heating fields: source, fuel and type for two main
 * systems and one secondary system. The fields are held in an entity loaded from and saved back
 * through UserInterface.Module_RdSAP_994. The constructor builds a two-column grid of label and
 * button rows, loads the entity into the button texts with GetData, then runs the three source
 * callbacks so each fuel and type row is enabled or set to "Not Applicable". Between GetData and
 * SetData the current choice for every field lives only in its button's Text. OnAppearing
 * registers the page in the shared UserInterface state; OnDisappearing saves it and clears that
 * registration.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Crashes;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.ViewModels;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace DralaVio.Pages
{
    public partial class EnergyOA_Detail_HeatingSystems : ContentPage
    {
        const string strClassName = "EnergyPageOA_HeatingSystems.Detail.xaml.cs";

        /// <summary>
        /// Stays false for the whole constructor, so the callbacks the constructor runs cannot
        /// save, validate or clear errors through SetData, ValidateData and RemoveError. It becomes
        /// true only once every control exists and holds its loaded text.
        /// </summary>
        bool bInitialized = false;
        /// <summary>
        /// Running grid row index while the constructor places controls. It ends at 19, the row of
        /// the last separator.
        /// </summary>
        int intRow = 0;

        /// <summary>
        /// Wraps objGridContent and is passed by reference to CreateDetailPage, which builds the
        /// page content from it.
        /// </summary>
        StackLayout objStackLayoutContent;

        /// <summary>
        /// objGridSubHeader is handed to CreateDetailPage by reference without being set in this
        /// class first. objGridContent holds every data-entry row.
        /// </summary>
        Grid objGridSubHeader, objGridContent;

        Label lblSubTitle1;
        /// <summary>
        /// The field labels are public, unlike their buttons, and RemoveError takes them by
        /// reference to clear an error marker.
        /// </summary>
        public DralaVio.Common.LabelEx lblPrimaryHeating1Source;
        ButtonEx btnPrimaryHeating1Source;
        public DralaVio.Common.LabelEx lblPrimaryHeating1Fuel;
        ButtonEx btnPrimaryHeating1Fuel;
        public DralaVio.Common.LabelEx lblPrimaryHeating1Type;
        ButtonEx btnPrimaryHeating1Type;

        Label lblSubTitle2;
        public DralaVio.Common.LabelEx lblPrimaryHeating2Source;
        ButtonEx btnPrimaryHeating2Source;
        public DralaVio.Common.LabelEx lblPrimaryHeating2Fuel;
        ButtonEx btnPrimaryHeating2Fuel;
        public DralaVio.Common.LabelEx lblPrimaryHeating2Type;
        ButtonEx btnPrimaryHeating2Type;

        Label lblSubTitle3;
        public DralaVio.Common.LabelEx lblSecondaryHeatingSource;
        ButtonEx btnSecondaryHeatingSource;
        public DralaVio.Common.LabelEx lblSecondaryHeatingFuel;
        ButtonEx btnSecondaryHeatingFuel;
        public DralaVio.Common.LabelEx lblSecondaryHeatingType;
        ButtonEx btnSecondaryHeatingType;

        /// <summary>
        /// Filled by reference from GetDataOA, overwritten field by field in SetData, and passed
        /// back to SetDataOA. It is the only copy of the heating data this page keeps.
        /// </summary>
        EntityOAData_992 objEntityOA;

        /// <summary>
        /// Public wrapper that lets other code rerun the protected OnAppearing, which registers
        /// this page again in UserInterface.
        /// </summary>
        public void OnAppearing_Execute()
        {
            OnAppearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Publishes this instance in shared UserInterface state while it is visible.
            // OnDisappearing sets it back to null.
            UserInterface.EnergyOADetailPage_HeatingSystems = this;
        }

        protected override void OnDisappearing ()
        {
            base.OnDisappearing ();

            // Saves the button texts into the entity before the page is unregistered. Once the
            // page leaves, nothing else pushes its current selections back.
            SetData();

            UserInterface.EnergyOADetailPage_HeatingSystems = null;

            // Forces a full garbage collection each time the page is hidden.
            GC.Collect();
        }

        /// <summary>
        /// Gives all nine choice buttons the same width on each size change: 470 in landscape, 535
        /// in portrait. The handler is attached at the end of the constructor, after all the
        /// buttons exist.
        /// </summary>
        void Page_SizeChanged(object sender, EventArgs e)
        {
            double dWidthRequest;

            if (UserInterface.IsOrientationLandscape())
            {
                dWidthRequest = 470;
            }
            else
            {
                dWidthRequest = 535;
            }

            btnPrimaryHeating1Source.WidthRequest = dWidthRequest;
            btnPrimaryHeating1Fuel.WidthRequest = dWidthRequest;
            btnPrimaryHeating1Type.WidthRequest = dWidthRequest;

            btnPrimaryHeating2Source.WidthRequest = dWidthRequest;
            btnPrimaryHeating2Fuel.WidthRequest = dWidthRequest;
            btnPrimaryHeating2Type.WidthRequest = dWidthRequest;

            btnSecondaryHeatingSource.WidthRequest = dWidthRequest;
            btnSecondaryHeatingFuel.WidthRequest = dWidthRequest;
            btnSecondaryHeatingType.WidthRequest = dWidthRequest;
        }

        //
        // Constructor
        //
        public EnergyOA_Detail_HeatingSystems()
        {
        	// Loads the XAML part of the page. Content is replaced further down by the layout that
        	// CreateDetailPage returns.
        	InitializeComponent();

            // Marks the page busy while the controls are built and loaded. The flag is cleared as
            // the last step of the constructor.
            IsBusy = true;

            bInitialized = false;

            Padding = new Thickness(0, 0, 0, 0);

            //
            // Content
            //
            objGridContent = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }, // 00
                    new RowDefinition { Height = GridLength.Auto }, // 01
                    new RowDefinition { Height = GridLength.Auto }, // 02
                    new RowDefinition { Height = GridLength.Auto }, // 03
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 04
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, // 05
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 06
                    new RowDefinition { Height = GridLength.Auto }, // 07
                    new RowDefinition { Height = GridLength.Auto }, // 08
                    new RowDefinition { Height = GridLength.Auto }, // 09
                    new RowDefinition { Height = GridLength.Auto }, // 10
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 11
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, // 12
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 13
                    new RowDefinition { Height = GridLength.Auto }, // 14
                    new RowDefinition { Height = GridLength.Auto }, // 15
                    new RowDefinition { Height = GridLength.Auto }, // 16
                    new RowDefinition { Height = GridLength.Auto }, // 17
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 18
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, // 19
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 20
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                }
            };
            // Column 0 is fixed at 210 units for the labels, and column 1 takes the remaining
            // width for the buttons. The 21 row definitions above match the placement below
            // exactly, so adding or removing a field means changing both.
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 10, 10);

            //
            // Data-entry rows
            //
            intRow = 0;

            // Each system block is a subtitle row, three field rows, a 5-unit spacer, a 3-unit
            // separator row and another spacer. Trace for block 1: subtitle at row 0, Source at 1,
            // Fuel at 2, Type at 3, skip spacer 4, separator at 5, skip spacer 6. Block 2 then
            // starts at row 7 and the secondary block at row 14.
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Main Heating System (1)", true);
            // The span overload takes left, right, top and bottom, so columns 0 to 2 cover both
            // columns in a single row.
            objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1); intRow++;

            lblPrimaryHeating1Source = UserInterface.CreateLabelEx("Heating Source :", true);
            lblPrimaryHeating1Source.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblPrimaryHeating1Source, 0, intRow);
            // "(NOT RECORDED)" is the starting text of every button. The callbacks compare against
            // this exact string to tell an empty choice from a made one.
            btnPrimaryHeating1Source = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPrimaryHeating1Source.Capitals = "false";
            btnPrimaryHeating1Source.Clicked += btnPrimaryHeating1Source_OnButtonClicked;
            objGridContent.Children.Add(btnPrimaryHeating1Source, 1, intRow); intRow++;

            BoxView objBoxViewShading;

            // The shading is added to the middle row of the block before that row's label and
            // button. In a Grid, children added later draw on top, so the shading sits behind the
            // Fuel row.
            objBoxViewShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objBoxViewShading, 0, 2, intRow, intRow + 1);

            lblPrimaryHeating1Fuel = UserInterface.CreateLabelEx("Heating Fuel :", true);
            lblPrimaryHeating1Fuel.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblPrimaryHeating1Fuel, 0, intRow);
            btnPrimaryHeating1Fuel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPrimaryHeating1Fuel.Capitals = "false";
            btnPrimaryHeating1Fuel.Clicked += btnPrimaryHeating1Fuel_OnButtonClicked;
            objGridContent.Children.Add(btnPrimaryHeating1Fuel, 1, intRow); intRow++;

            lblPrimaryHeating1Type = UserInterface.CreateLabelEx("Heating Type :", true);
            lblPrimaryHeating1Type.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblPrimaryHeating1Type, 0, intRow);
            btnPrimaryHeating1Type = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPrimaryHeating1Type.Capitals = "false";
            btnPrimaryHeating1Type.Clicked += btnPrimaryHeating1Type_OnButtonClicked;
            // Adding 2 leaves row 4 empty as the 5-unit spacer above the separator.
            objGridContent.Children.Add(btnPrimaryHeating1Type, 1, intRow); intRow += 2;

            BoxView objBoxViewSeparator;

            objBoxViewSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            // The separator goes in the 3-unit row 5. Adding 2 skips spacer row 6, so the next
            // subtitle lands on row 7.
            objGridContent.Children.Add(objBoxViewSeparator, 0, 2, intRow, intRow + 1); intRow += 2;

            lblSubTitle2 = UserInterface.CreateLabelSubHeader("Main Heating System (2)", true);
            objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1); intRow++;

            lblPrimaryHeating2Source = UserInterface.CreateLabelEx("Heating Source :", true);
            lblPrimaryHeating2Source.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblPrimaryHeating2Source, 0, intRow);
            btnPrimaryHeating2Source = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPrimaryHeating2Source.Capitals = "false";
            btnPrimaryHeating2Source.Clicked += btnPrimaryHeating2Source_OnButtonClicked;
            objGridContent.Children.Add(btnPrimaryHeating2Source, 1, intRow); intRow++;

            objBoxViewShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objBoxViewShading, 0, 2, intRow, intRow + 1);

            lblPrimaryHeating2Fuel = UserInterface.CreateLabelEx("Heating Fuel :", true);
            lblPrimaryHeating2Fuel.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblPrimaryHeating2Fuel, 0, intRow);
            btnPrimaryHeating2Fuel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPrimaryHeating2Fuel.Capitals = "false";
            btnPrimaryHeating2Fuel.Clicked += btnPrimaryHeating2Fuel_OnButtonClicked;
            objGridContent.Children.Add(btnPrimaryHeating2Fuel, 1, intRow); intRow++;

            lblPrimaryHeating2Type = UserInterface.CreateLabelEx("Heating Type :", true);
            lblPrimaryHeating2Type.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblPrimaryHeating2Type, 0, intRow);
            btnPrimaryHeating2Type = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPrimaryHeating2Type.Capitals = "false";
            btnPrimaryHeating2Type.Clicked += btnPrimaryHeating2Type_OnButtonClicked;
            // Type is on row 10. Adding 2 leaves spacer row 11 empty, and the separator below
            // takes row 12.
            objGridContent.Children.Add(btnPrimaryHeating2Type, 1, intRow); intRow += 2;

            objBoxViewSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBoxViewSeparator, 0, 2, intRow, intRow + 1); intRow += 2;

            // The secondary block follows the same pattern starting at row 14: Source at 15, Fuel
            // and its shading at 16, Type at 17.
            lblSubTitle2 = UserInterface.CreateLabelSubHeader("Secondary Heating System", true);
            objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1); intRow++;

            lblSecondaryHeatingSource = UserInterface.CreateLabelEx("Heating Source :", true);
            lblSecondaryHeatingSource.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblSecondaryHeatingSource, 0, intRow);
            btnSecondaryHeatingSource = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnSecondaryHeatingSource.Capitals = "false";
            btnSecondaryHeatingSource.Clicked += btnSecondaryHeatingSource_OnButtonClicked;
            objGridContent.Children.Add(btnSecondaryHeatingSource, 1, intRow); intRow++;

            objBoxViewShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objBoxViewShading, 0, 2, intRow, intRow + 1);

            lblSecondaryHeatingFuel = UserInterface.CreateLabelEx("Heating Fuel :", true);
            lblSecondaryHeatingFuel.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblSecondaryHeatingFuel, 0, intRow);
            btnSecondaryHeatingFuel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnSecondaryHeatingFuel.Capitals = "false";
            btnSecondaryHeatingFuel.Clicked += btnSecondaryHeatingFuel_OnButtonClicked;
            objGridContent.Children.Add(btnSecondaryHeatingFuel, 1, intRow); intRow++;

            lblSecondaryHeatingType = UserInterface.CreateLabelEx("Heating Type :", true);
            lblSecondaryHeatingType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblSecondaryHeatingType, 0, intRow);
            btnSecondaryHeatingType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnSecondaryHeatingType.Capitals = "false";
            btnSecondaryHeatingType.Clicked += btnSecondaryHeatingType_OnButtonClicked;
            objGridContent.Children.Add(btnSecondaryHeatingType, 1, intRow); intRow += 2;

            objBoxViewSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            // The last separator sits on row 19 and intRow is not advanced, leaving row 20 as the
            // trailing spacer.
            objGridContent.Children.Add(objBoxViewSeparator, 0, 2, intRow, intRow + 1);

            objStackLayoutContent = new StackLayout
            {
                Children = { objGridContent },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };

            // CreateDetailPage receives the sub-header grid and the content stack by reference and
            // returns the view used as the page's Content.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

            // Must run after every button exists, because it writes each button's Text.
            GetData();

            // Sets the enabled state and "Not Applicable" texts of the fuel and type rows to match
            // the loaded sources. Because bInitialized is still false, the SetData, ValidateData
            // and RemoveError calls inside these callbacks do nothing here. Any text these calls
            // change is saved only by a later SetData, for example when the page disappears.
            Callback_OA_PrimaryHeating1Source();
            Callback_OA_PrimaryHeating2Source();
            Callback_OA_SecondaryHeatingSource();

            bInitialized = true;

            // Attached only after every button is assigned; Page_SizeChanged reads all nine of
            // them.
            SizeChanged += Page_SizeChanged;

            IsBusy = false;
        }

        /// <summary>
        /// Forwards to UserInterface.MasterPage, not EnergyMasterPage, so the master page's
        /// controls are enabled or disabled as a whole.
        /// </summary>
        protected void EnableControls(bool bEnabled)
        {
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        /// <summary>
        /// Fetches the entity by reference, then turns each of the nine enum fields into display
        /// text with the matching RdSAP_994 helper. The three systems share the same source, fuel
        /// and type helpers.
        /// </summary>
        protected void GetData()
        {
            UserInterface.Module_RdSAP_994.GetDataOA(ref objEntityOA);

            btnPrimaryHeating1Source.Text = RdSAP_994.GetEnumText_OA_HeatingSource(objEntityOA.PrimaryHeating1Source);
            btnPrimaryHeating1Fuel.Text = RdSAP_994.GetEnumText_OA_HeatingFuel(objEntityOA.PrimaryHeating1Fuel);
            btnPrimaryHeating1Type.Text = RdSAP_994.GetEnumText_OA_HeatingType(objEntityOA.PrimaryHeating1Type);

            btnPrimaryHeating2Source.Text = RdSAP_994.GetEnumText_OA_HeatingSource(objEntityOA.PrimaryHeating2Source);
            btnPrimaryHeating2Fuel.Text = RdSAP_994.GetEnumText_OA_HeatingFuel(objEntityOA.PrimaryHeating2Fuel);
            btnPrimaryHeating2Type.Text = RdSAP_994.GetEnumText_OA_HeatingType(objEntityOA.PrimaryHeating2Type);

            btnSecondaryHeatingSource.Text = RdSAP_994.GetEnumText_OA_HeatingSource(objEntityOA.SecondaryHeatingSource);
            btnSecondaryHeatingFuel.Text = RdSAP_994.GetEnumText_OA_HeatingFuel(objEntityOA.SecondaryHeatingFuel);
            btnSecondaryHeatingType.Text = RdSAP_994.GetEnumText_OA_HeatingType(objEntityOA.SecondaryHeatingType);
        }

        /// <summary>
        /// Reverses GetData. Whatever text each button holds, including the "(NOT RECORDED)" and
        /// "Not Applicable" texts this page sets itself, goes to the GetEnumValue helpers, and the
        /// whole entity is then sent back. Nothing is done until bInitialized is true.
        /// </summary>
        public void SetData()
        {
            if (bInitialized == true)
            {
                objEntityOA.PrimaryHeating1Source = RdSAP_994.GetEnumValue_OA_HeatingSource(btnPrimaryHeating1Source.Text);
                objEntityOA.PrimaryHeating1Fuel = RdSAP_994.GetEnumValue_OA_HeatingFuel(btnPrimaryHeating1Fuel.Text);
                objEntityOA.PrimaryHeating1Type = RdSAP_994.GetEnumValue_OA_HeatingType(btnPrimaryHeating1Type.Text);

                objEntityOA.PrimaryHeating2Source = RdSAP_994.GetEnumValue_OA_HeatingSource(btnPrimaryHeating2Source.Text);
                objEntityOA.PrimaryHeating2Fuel = RdSAP_994.GetEnumValue_OA_HeatingFuel(btnPrimaryHeating2Fuel.Text);
                objEntityOA.PrimaryHeating2Type = RdSAP_994.GetEnumValue_OA_HeatingType(btnPrimaryHeating2Type.Text);

                objEntityOA.SecondaryHeatingSource = RdSAP_994.GetEnumValue_OA_HeatingSource(btnSecondaryHeatingSource.Text);
                objEntityOA.SecondaryHeatingFuel = RdSAP_994.GetEnumValue_OA_HeatingFuel(btnSecondaryHeatingFuel.Text);
                objEntityOA.SecondaryHeatingType = RdSAP_994.GetEnumValue_OA_HeatingType(btnSecondaryHeatingType.Text);

                // Every fuel and type callback ends in SetData, so each popup choice is written
                // back at once rather than only when the page closes.
                UserInterface.Module_RdSAP_994.SetDataOA(ref objEntityOA);
            }
        }

        /// <summary>
        /// Saves first so the master page validates the current selections. It then calls
        /// EnergyMasterPage.ValidateData with the fixed arguments 40, false and true. Nothing is
        /// done until the page is initialized.
        /// </summary>
        protected void ValidateData()
        {
            if (bInitialized == true)
            {
                SetData();
                UserInterface.EnergyMasterPage.ValidateData(40, false, true);
            }
        }

        /// <summary>
        /// Takes the label by reference and clears its error state through
        /// UserInterface.LabelEx_RemoveError. It does nothing during construction.
        /// </summary>
        protected void RemoveError(ref LabelEx lbl)
        {
            if (bInitialized == true)
            {
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }

        /// <summary>
        /// Switches between two size sets: 18-point text with 46-unit button height for large text,
        /// or 14-point text with 38-unit height otherwise. Labels and buttons currently get the
        /// same font size from two separate variables, so they can be set apart later.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            double dLabelFontSize;
            double dButtonFontSize;

            int intHeightRequest;

            if (bLargeText == true)
            {
                dLabelFontSize = 18;
                dButtonFontSize = 18;
                intHeightRequest = 46;
            }
            else
            {
                dLabelFontSize = 14;
                dButtonFontSize = 14;
                intHeightRequest = 38;
            }

            lblSubTitle1.FontSize = dLabelFontSize;
            lblPrimaryHeating1Source.FontSize = dLabelFontSize;
            lblPrimaryHeating1Fuel.FontSize = dLabelFontSize;
            lblPrimaryHeating1Type.FontSize = dLabelFontSize;

            lblPrimaryHeating2Source.FontSize = dLabelFontSize;
            lblPrimaryHeating2Fuel.FontSize = dLabelFontSize;
            lblPrimaryHeating2Type.FontSize = dLabelFontSize;

            lblSecondaryHeatingSource.FontSize = dLabelFontSize;
            lblSecondaryHeatingFuel.FontSize = dLabelFontSize;
            lblSecondaryHeatingType.FontSize = dLabelFontSize;

            btnPrimaryHeating1Source.FontSize = dButtonFontSize;
            btnPrimaryHeating1Fuel.FontSize = dButtonFontSize;
            btnPrimaryHeating1Type.FontSize = dButtonFontSize;

            btnPrimaryHeating2Source.FontSize = dButtonFontSize;
            btnPrimaryHeating2Fuel.FontSize = dButtonFontSize;
            btnPrimaryHeating2Type.FontSize = dButtonFontSize;

            btnSecondaryHeatingSource.FontSize = dButtonFontSize;
            btnSecondaryHeatingFuel.FontSize = dButtonFontSize;
            btnSecondaryHeatingType.FontSize = dButtonFontSize;

            btnPrimaryHeating1Source.HeightRequest = intHeightRequest;
            btnPrimaryHeating1Fuel.HeightRequest = intHeightRequest;
            btnPrimaryHeating1Type.HeightRequest = intHeightRequest;

            btnPrimaryHeating2Source.HeightRequest = intHeightRequest;
            btnPrimaryHeating2Fuel.HeightRequest = intHeightRequest;
            btnPrimaryHeating2Type.HeightRequest = intHeightRequest;

            btnSecondaryHeatingSource.HeightRequest = intHeightRequest;
            btnSecondaryHeatingFuel.HeightRequest = intHeightRequest;
            btnSecondaryHeatingType.HeightRequest = intHeightRequest;
        }

        //
        // Button events
        //
        protected void btnPrimaryHeating1Source_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the master page's popup menu for this field. It passes the popup type, the
            // button by reference and the popup title. Every handler in this group differs only in
            // those three arguments, using normal width, false and no animation.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_PrimaryHeating1Source, ref btnPrimaryHeating1Source, "Heating Source (1)",
                PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnPrimaryHeating1Fuel_OnButtonClicked(object sender, EventArgs e)
        {
            // Same as the Source handler, for the fuel of main system 1.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_PrimaryHeating1Fuel, ref btnPrimaryHeating1Fuel, "Heating Fuel (1)",
                PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnPrimaryHeating1Type_OnButtonClicked(object sender, EventArgs e)
        {
            // Same pattern, for the type of main system 1.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_PrimaryHeating1Type, ref btnPrimaryHeating1Type, "Heating Type (1)",
                PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnPrimaryHeating2Source_OnButtonClicked(object sender, EventArgs e)
        {
            // Main system 2 uses its own popup types and titles ending in "(2)".
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_PrimaryHeating2Source, ref btnPrimaryHeating2Source, "Heating Source (2)",
                PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnPrimaryHeating2Fuel_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_PrimaryHeating2Fuel, ref btnPrimaryHeating2Fuel, "Heating Fuel (2)",
                PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnPrimaryHeating2Type_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_PrimaryHeating2Type, ref btnPrimaryHeating2Type, "Heating Type (2)",
                PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnSecondaryHeatingSource_OnButtonClicked(object sender, EventArgs e)
        {
            // The secondary system's popups are titled with "(Secondary)".
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_SecondaryHeatingSource, ref btnSecondaryHeatingSource, "Heating Source (Secondary)",
                PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnSecondaryHeatingFuel_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_SecondaryHeatingFuel, ref btnSecondaryHeatingFuel, "Heating Fuel (Secondary)",
                PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnSecondaryHeatingType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_SecondaryHeatingType, ref btnSecondaryHeatingType, "Heating Type (Secondary)",
                PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }
        
        //
        // Popup callbacks
        //
        public void Callback_OA_PrimaryHeating1Source()
        {
            // Runs when the source of main system 1 changes and once in the constructor. Only the
            // RoomHeater source enables the Fuel and Type rows. Any other value, including one
            // that does not parse from "(NOT RECORDED)", disables them and sets them to "Not
            // Applicable".
            string strPreValue;

            // Captured before anything changes. This method never edits the source button, so the
            // value also shows whether a source has been chosen.
            strPreValue = btnPrimaryHeating1Source.Text;

            OA_HeatingSource eHeatingSource = RdSAP_994.GetEnumValue_OA_HeatingSource(strPreValue);

            if (eHeatingSource == OA_HeatingSource.RoomHeater)
            {
                lblPrimaryHeating1Fuel.IsEnabled = true;
                btnPrimaryHeating1Fuel.IsEnabled = true;

                // Only the placeholder "Not Applicable" is reset to "(NOT RECORDED)", so the user
                // must pick a value again. A real fuel choice left from before is kept.
                if (btnPrimaryHeating1Fuel.Text == "Not Applicable")
                {
                    btnPrimaryHeating1Fuel.Text = "(NOT RECORDED)";
                }

                lblPrimaryHeating1Type.IsEnabled = true;
                btnPrimaryHeating1Type.IsEnabled = true;

                if (btnPrimaryHeating1Type.Text == "Not Applicable")
                {
                    btnPrimaryHeating1Type.Text = "(NOT RECORDED)";
                }
            }
            else
            {
                lblPrimaryHeating1Fuel.IsEnabled = false;
                btnPrimaryHeating1Fuel.IsEnabled = false;
                // Overwrites any earlier fuel choice. The next SetData stores whatever
                // GetEnumValue_OA_HeatingFuel returns for "Not Applicable", so the previous value
                // is lost.
                btnPrimaryHeating1Fuel.Text = "Not Applicable";

                lblPrimaryHeating1Type.IsEnabled = false;
                btnPrimaryHeating1Type.IsEnabled = false;
                btnPrimaryHeating1Type.Text = "Not Applicable";
            }

            // Runs after the texts are final so the dependent callbacks save them. With "Not
            // Applicable" they also clear the fuel and type error markers, because that text is
            // not "(NOT RECORDED)". Example: switching from RoomHeater to another source clears
            // both errors, while switching back leaves both rows at "(NOT RECORDED)" and their
            // errors untouched.
            Callback_OA_PrimaryHeating1Fuel();
            Callback_OA_PrimaryHeating1Type();

            // Calls SetData again before validating, so the source value itself is stored even if
            // the dependent callbacks already saved.
            ValidateData();

            // The error on the source label is cleared only once a source has been recorded. This
            // method never sets an error.
            if (strPreValue != "(NOT RECORDED)")
            {
                RemoveError(ref lblPrimaryHeating1Source);
            }
        }

        /// <summary>
        /// Saves the fuel choice for main system 1. It clears that label's error when the text is
        /// anything but "(NOT RECORDED)", including "Not Applicable".
        /// </summary>
        public void Callback_OA_PrimaryHeating1Fuel()
        {
            string strPreValue;

            strPreValue = btnPrimaryHeating1Fuel.Text;

            SetData();

            if (strPreValue != "(NOT RECORDED)")
            {
                RemoveError(ref lblPrimaryHeating1Fuel);
            }
        }

        /// <summary>
        /// Same as the fuel callback, for the heating type of main system 1.
        /// </summary>
        public void Callback_OA_PrimaryHeating1Type()
        {
            string strPreValue;

            strPreValue = btnPrimaryHeating1Type.Text;

            SetData();

            if (strPreValue != "(NOT RECORDED)")
            {
                RemoveError(ref lblPrimaryHeating1Type);
            }
        }

        /// <summary>
        /// Same dependency rule as main system 1: only RoomHeater enables fuel and type, and any
        /// other source sets both to "Not Applicable".
        /// </summary>
        public void Callback_OA_PrimaryHeating2Source()
        {
            string strPreValue;

            strPreValue = btnPrimaryHeating2Source.Text;

            OA_HeatingSource eHeatingSource = RdSAP_994.GetEnumValue_OA_HeatingSource(strPreValue);

            if (eHeatingSource == OA_HeatingSource.RoomHeater)
            {
                lblPrimaryHeating2Fuel.IsEnabled = true;
                btnPrimaryHeating2Fuel.IsEnabled = true;

                // A placeholder left from a non-RoomHeater source is turned back into "(NOT
                // RECORDED)"; real choices are kept.
                if (btnPrimaryHeating2Fuel.Text == "Not Applicable")
                {
                    btnPrimaryHeating2Fuel.Text = "(NOT RECORDED)";
                }

                lblPrimaryHeating2Type.IsEnabled = true;
                btnPrimaryHeating2Type.IsEnabled = true;

                if (btnPrimaryHeating2Type.Text == "Not Applicable")
                {
                    btnPrimaryHeating2Type.Text = "(NOT RECORDED)";
                }
            }
            else
            {
                lblPrimaryHeating2Fuel.IsEnabled = false;
                btnPrimaryHeating2Fuel.IsEnabled = false;
                // Any previous fuel choice for system 2 is replaced, and the next SetData saves
                // the parsed "Not Applicable" text.
                btnPrimaryHeating2Fuel.Text = "Not Applicable";

                lblPrimaryHeating2Type.IsEnabled = false;
                btnPrimaryHeating2Type.IsEnabled = false;
                btnPrimaryHeating2Type.Text = "Not Applicable";
            }

            // The dependent callbacks must follow the text changes so that what they save and
            // which errors they clear reflect the new state.
            Callback_OA_PrimaryHeating2Fuel();
            Callback_OA_PrimaryHeating2Type();

            ValidateData();

            // Checks the source text captured at entry, which this method leaves unchanged.
            if (strPreValue != "(NOT RECORDED)")
            {
                RemoveError(ref lblPrimaryHeating2Source);
            }
        }

        /// <summary>
        /// Saves and clears the fuel error for main system 2 unless the text is still "(NOT
        /// RECORDED)".
        /// </summary>
        public void Callback_OA_PrimaryHeating2Fuel()
        {
            string strPreValue;

            strPreValue = btnPrimaryHeating2Fuel.Text;

            SetData();

            if (strPreValue != "(NOT RECORDED)")
            {
                RemoveError(ref lblPrimaryHeating2Fuel);
            }
        }

        /// <summary>
        /// Saves and clears the type error for main system 2 under the same rule.
        /// </summary>
        public void Callback_OA_PrimaryHeating2Type()
        {
            string strPreValue;

            strPreValue = btnPrimaryHeating2Type.Text;

            SetData();

            if (strPreValue != "(NOT RECORDED)")
            {
                RemoveError(ref lblPrimaryHeating2Type);
            }
        }

        /// <summary>
        /// The secondary system follows the same rule: fuel and type apply only when its source
        /// parses as RoomHeater.
        /// </summary>
        public void Callback_OA_SecondaryHeatingSource()
        {
            string strPreValue;

            strPreValue = btnSecondaryHeatingSource.Text;

            OA_HeatingSource eHeatingSource = RdSAP_994.GetEnumValue_OA_HeatingSource(strPreValue);

            if (eHeatingSource == OA_HeatingSource.RoomHeater)
            {
                lblSecondaryHeatingFuel.IsEnabled = true;
                btnSecondaryHeatingFuel.IsEnabled = true;

                // Restores the empty marker only where the row held the "Not Applicable"
                // placeholder.
                if (btnSecondaryHeatingFuel.Text == "Not Applicable")
                {
                    btnSecondaryHeatingFuel.Text = "(NOT RECORDED)";
                }

                lblSecondaryHeatingType.IsEnabled = true;
                btnSecondaryHeatingType.IsEnabled = true;

                if (btnSecondaryHeatingType.Text == "Not Applicable")
                {
                    btnSecondaryHeatingType.Text = "(NOT RECORDED)";
                }
            }
            else
            {
                lblSecondaryHeatingFuel.IsEnabled = false;
                btnSecondaryHeatingFuel.IsEnabled = false;
                // Disabling the row also discards its previous text, so that choice is lost once
                // SetData runs.
                btnSecondaryHeatingFuel.Text = "Not Applicable";

                lblSecondaryHeatingType.IsEnabled = false;
                btnSecondaryHeatingType.IsEnabled = false;
                btnSecondaryHeatingType.Text = "Not Applicable";
            }

            // Called after the texts are set so the saved values and cleared errors match the new
            // state.
            Callback_OA_SecondaryHeatingFuel();
            Callback_OA_SecondaryHeatingType();

            ValidateData();

            // The source error is cleared only when a secondary source has actually been chosen.
            if (strPreValue != "(NOT RECORDED)")
            {
                RemoveError(ref lblSecondaryHeatingSource);
            }
        }

        /// <summary>
        /// Saves the entity and clears the secondary fuel error for any text other than "(NOT
        /// RECORDED)".
        /// </summary>
        public void Callback_OA_SecondaryHeatingFuel()
        {
            string strPreValue;

            strPreValue = btnSecondaryHeatingFuel.Text;

            SetData();

            if (strPreValue != "(NOT RECORDED)")
            {
                RemoveError(ref lblSecondaryHeatingFuel);
            }
        }

        /// <summary>
        /// Saves the entity and clears the secondary type error for any text other than "(NOT
        /// RECORDED)".
        /// </summary>
        public void Callback_OA_SecondaryHeatingType()
        {
            string strPreValue;

            strPreValue = btnSecondaryHeatingType.Text;

            SetData();

            if (strPreValue != "(NOT RECORDED)")
            {
                RemoveError(ref lblSecondaryHeatingType);
            }
        }
    }
}
