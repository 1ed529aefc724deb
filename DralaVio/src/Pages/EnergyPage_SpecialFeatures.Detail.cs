/*
 * Shows and edits one numbered special feature, one of six slots on the third RdSAP entity picked
 * by the master page's part index, plus twelve monthly air change rates that all slots share. The
 * constructor builds a sub header and a two-column form grid, then GetData loads the entities and
 * runs each Callback_* with bInitialized false, so their saving, validation and error clearing are
 * skipped during the load. Afterwards, a callback clamps or resets the affected fields, SetData
 * copies every control back into the entity and stores all three entities, and ValidateData asks
 * the master page to recheck. OnDisappearing saves once more and clears the page's UserInterface
 * registration.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.Access.Entities;
using DralaVio.ViewModels;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_SpecialFeatures : ContentPage
    {
        private const string strClassName = "EnergyPage_SpecialFeatures.Detail.xaml.cs";

        //global variables
        private bool bInitialized;                      // object initialized - ValidateData event
        /// <summary>
        /// Row cursor shared by both grids while the constructor builds them. It is reset to 0
        /// before each grid, advanced by one per form row, and advanced by two where the next row
        /// is a fixed-height spacer that must stay empty.
        /// </summary>
        private int intRow;                             // start display
        /// <summary>
        /// Wraps objGridContent alone and is handed by reference to CreateDetailPage, together with
        /// the sub header grid, to build the page content.
        /// </summary>
        private StackLayout objStackLayoutContent;      // stack layout
        /// <summary>
        /// objGridSubHeader holds the notice and the web-link button in two auto rows.
        /// objGridContent holds the form in 31 rows and two columns: a 210-unit label column and a
        /// star-sized value column.
        /// </summary>
        private Grid objGridSubHeader, objGridContent;  // grids

        /// <summary>
        /// The notice and its web-link button sit above the form and only take part in
        /// LargeText_Clicked font sizing.
        /// </summary>
        private Label lblNotice;
        private ButtonEx btnShowAppendixQ;

        private Label lblSubTitle1;
        /// <summary>
        /// Each feature label's enabled state is set together with its control in Callback_NTType.
        /// The label is passed by reference to RemoveError when its field becomes valid.
        /// </summary>
        public LabelEx lblNTType;
        private ButtonEx btnNTType;
        public LabelEx lblNTDescription;
        public EditorEx edNTDescription;

        private LabelEx lblSubTitle1a;
        public LabelEx lblNTEnergySaved;
        private EntryEx entNTEnergySaved;
        public LabelEx lblNTFuelSaved;
        private ButtonEx btnNTFuelSaved;
        public LabelEx lblNTCO2Saved;
        private EntryEx entNTCO2Saved;

        private LabelEx lblSubTitle1b;
        public LabelEx lblNTEnergyUsed;
        private EntryEx entNTEnergyUsed;
        public LabelEx lblNTFuelUsed;
        private ButtonEx btnNTFuelUsed;
        public LabelEx lblNTCO2Used;
        private EntryEx entNTCO2Used;

        private Label lblSubTitle2;
        /// <summary>
        /// One label/entry pair per month, January to December. They are enabled only when the
        /// stored technology purpose passes RdSAP_994.IsNTTypeACR, and they are reset to 0
        /// otherwise.
        /// </summary>
        public LabelEx lblNTACR1;
        private EntryEx entNTACR1;
        public LabelEx lblNTACR2;
        private EntryEx entNTACR2;
        public LabelEx lblNTACR3;
        private EntryEx entNTACR3;
        public LabelEx lblNTACR4;
        private EntryEx entNTACR4;
        public LabelEx lblNTACR5;
        private EntryEx entNTACR5;
        public LabelEx lblNTACR6;
        private EntryEx entNTACR6;
        public LabelEx lblNTACR7;
        private EntryEx entNTACR7;
        public LabelEx lblNTACR8;
        private EntryEx entNTACR8;
        public LabelEx lblNTACR9;
        private EntryEx entNTACR9;
        public LabelEx lblNTACR10;
        private EntryEx entNTACR10;
        public LabelEx lblNTACR11;
        private EntryEx entNTACR11;
        public LabelEx lblNTACR12;
        private EntryEx entNTACR12;

        /// <summary>
        /// Spans both form columns and fills all twelve monthly rates with 0.5 when clicked. It is
        /// enabled and disabled together with the month entries.
        /// </summary>
        private ButtonEx btnNTACR;

        //data
        private EntityRdSAPData_994_1 objEntity1; // RdSAP
        /// <summary>
        /// Only objEntity3 is read or changed on this page. objEntity1 and objEntity2 are held so
        /// they can be passed back unchanged, because the module's GetData and SetData take all
        /// three by reference.
        /// </summary>
        private EntityRdSAPData_994_2 objEntity2; // RdSAPA
        /// <summary>
        /// Has six numbered copies of each feature field (NTType1 to NTType6 and so on) but a
        /// single NTACR1 to NTACR12 set. Every part index therefore reads and writes the same
        /// monthly rates.
        /// </summary>
        private EntityRdSAPData_994_3 objEntity3; // Special Features

        // events

        /// <summary>
        /// OnAppearing event
        /// </summary>
        public void OnAppearing_Execute()
        {
            // Runs only the base appearing hook. Unlike the override below, it does not register
            // the page in UserInterface.
            base.OnAppearing();
        }

        /// <summary>
        /// OnAppearing event
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Publishes this page in a UserInterface slot while it is on screen, where other code
            // can reach it. OnDisappearing resets the slot to null.
            UserInterface.EnergyDetailPage_SpecialFeatures = this;
        }

        /// <summary>
        /// OnDisappearing event
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Stores the current control values before the page is unregistered. SetData returns
            // at once if bInitialized is false, so nothing is written unless the load has
            // completed.
            SetData();

            UserInterface.EnergyDetailPage_SpecialFeatures = null;
            // Forces a garbage collection right after the page reference has been dropped from the
            // UserInterface slot.
            GC.Collect();
        }

        /// <summary>
        /// Page SizeChanged Event
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {

            double dWidth;
            double dWidthButton;

            // Only the width of the action-list buttons depends on orientation: 470 in landscape,
            // 535 in portrait. The editor and the numeric entries get 200 either way.
            if (UserInterface.IsOrientationLandscape())
            {
                dWidth = 200;
                dWidthButton = 470;
            }
            else
            {
                dWidth = 200;
                dWidthButton = 535;
            }

            // The three action-list buttons are narrower in landscape. They were created with 470
            // in the constructor, so they only change once a portrait size event arrives.
            btnNTType.WidthRequest = dWidthButton;
            edNTDescription.WidthRequest = dWidth;
            entNTEnergySaved.WidthRequest = dWidth;
            btnNTFuelSaved.WidthRequest = dWidthButton;
            entNTCO2Saved.WidthRequest = dWidth;
            entNTEnergyUsed.WidthRequest = dWidth;
            btnNTFuelUsed.WidthRequest = dWidthButton;
            entNTCO2Used.WidthRequest = dWidth;
            entNTACR1.WidthRequest = dWidth;
            entNTACR2.WidthRequest = dWidth;
            entNTACR3.WidthRequest = dWidth;
            entNTACR4.WidthRequest = dWidth;
            entNTACR5.WidthRequest = dWidth;
            entNTACR6.WidthRequest = dWidth;
            entNTACR7.WidthRequest = dWidth;
            entNTACR8.WidthRequest = dWidth;
            entNTACR9.WidthRequest = dWidth;
            entNTACR10.WidthRequest = dWidth;
            entNTACR11.WidthRequest = dWidth;
            entNTACR12.WidthRequest = dWidth;
            // 215 covers the 210-unit label column plus the 5-unit column spacing, so this
            // spanning button ends where the value-column buttons end. In landscape this gives 215
            // + 470 = 685, the width it was created with; in portrait, 215 + 535 = 750.
            btnNTACR.WidthRequest = 215 + dWidthButton;
        }

        // object constructor
        public Energy_Detail_SpecialFeatures()
        {
            objGridSubHeader = new Grid { IsVisible = false };

            InitializeComponent();
            // IsBusy stays true until the layout is built and the first GetData has run, and is
            // reset at the end of this constructor.
            this.IsBusy = true;
            this.Padding = new Thickness(0, 0, 0, 0);

            //main grids - row / column
            objGridSubHeader = new Grid
            {
                IsVisible = true,

                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            // Both grids share the UserInterface grid colour. Spacing and margins are set here
            // rather than in the initializer.
            objGridSubHeader.BackgroundColor = UserInterface.objColorGrid;
            objGridSubHeader.RowSpacing = 5;
            objGridSubHeader.ColumnSpacing = 5;
            objGridSubHeader.Padding = new Thickness(0, 0, 0, 0);
            objGridSubHeader.Margin = new Thickness(10, 5, 10, 0);   // Left, Up, Right, Down 

            // start display
            intRow = 0;
            lblNotice = UserInterface.CreateLabelStatus("This Section MUST only be used for technologies which are described in the SAP Appendix Q Database. Download the SAP 2012 Appendix Q Calculation Tools here:-", true);
            lblNotice.HorizontalOptions = LayoutOptions.CenterAndExpand;
            lblNotice.HorizontalTextAlignment = TextAlignment.End;
            // Children.Add(view, column, row) puts the notice in column 0 of row 0. The web-link
            // button goes into row 1, the second and last row defined for the sub header.
            objGridSubHeader.Children.Add(lblNotice, 0, intRow);
            intRow++;

            // The trailing 0 is passed to the UserInterface factory as given. Clicks are routed to
            // btnShowAppendixQ_OnButtonClicked, which opens the Appendix Q support link.
            btnShowAppendixQ = UserInterface.CreateButtonWebLink("Building Energy Performance Assessment Support - SAP Appendix Q Database", 0);
            btnShowAppendixQ.Capitals = "false";
            // Fixed at 44 units. LargeText_Clicked changes this button's font size but never its
            // height.
            btnShowAppendixQ.HeightRequest = 44;
            btnShowAppendixQ.Clicked += btnShowAppendixQ_OnButtonClicked;
            objGridSubHeader.Children.Add(btnShowAppendixQ, 0, intRow);

            // Body - Grid - START *****************************************************************************
            objGridContent = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },

                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            // The 31 rows are used as follows: rows 0 to 10 hold the feature title, fields and sub
            // titles; row 12 (3 units) holds a separator between 5-unit gaps in rows 11 and 13;
            // rows 14 to 27 hold the air change title, the twelve months and the 0.5 button; rows
            // 28 to 30 repeat the gap, separator, gap pattern. Inserting a form row shifts every
            // later index, so the spacer definitions must move with it.
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 0, 10, 10);   // Left, Up, Right, Down 

            // start display
            intRow = 0;
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Special Feature (X)", true);
            // The five-argument Children.Add takes left, right, top and bottom, with right and
            // bottom exclusive. Here 0, 2, 0, 1 spans both columns of row 0.
            objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
            intRow++;

            // The purpose button decides, through Callback_NTType, which of the fields below are
            // editable. It sits on row 1.
            lblNTType = UserInterface.CreateLabelEx("Technology Purpose :", true);
            objGridContent.Children.Add(lblNTType, 0, intRow);
            // Starts with the (NOT RECORDED) text. GetData replaces it with the stored type, and
            // Callback_NTType treats any text it does not recognise as no purpose chosen.
            btnNTType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnNTType.Capitals = "false";
            btnNTType.Clicked += btnNTType_OnButtonClicked;
            objGridContent.Children.Add(btnNTType, 1, intRow);
            intRow++;

            // The shading box is added before the row's label and control, so later children draw
            // over it. Shading goes on alternate rows of each block: rows 2, 5, 8 and 10, then
            // February, April and every second month through December.
            BoxView objShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblNTDescription = UserInterface.CreateLabelEx("Technology Description :", true);
            // Aligned to the top because the editor beside it can be taller than one text line.
            lblNTDescription.VerticalOptions = LayoutOptions.Start;
            objGridContent.Children.Add(lblNTDescription, 0, intRow);
            edNTDescription = UserInterface.CreateEditor(100);
            edNTDescription.Placeholder = "";
            // Only Completed is handled. Typed text is also picked up whenever another field
            // triggers SetData, because SetData reads the editor each time.
            edNTDescription.Completed += edNTDescription_Completed;
            objGridContent.Children.Add(edNTDescription, 1, intRow);
            intRow++;

            // Blank Line
            {
                // The subscript helper renders the 2 of CO2 inside the text. The same pattern is
                // used for the CO2 labels below.
                lblSubTitle1a = UserInterface.CreateLabelExSubHeader2("Energy Savings and CO" + UserInterface.UnicodeSubscript(2) + " Reduction", true);
                objGridContent.Children.Add(lblSubTitle1a, 0, 2, intRow, intRow + 1);
                intRow++;

                lblNTEnergySaved = UserInterface.CreateLabelEx("Energy Savings (kWh/year) :", true);
                objGridContent.Children.Add(lblNTEnergySaved, 0, intRow);
                // Created 200 wide to match the entry width Page_SizeChanged assigns in both
                // orientations.
                entNTEnergySaved = UserInterface.CreateEntryNumeric(200);
                // Focused, not TextChanged, is the hook. The value reaches validation only when
                // something calls Callback_NTEnergySaved.
                entNTEnergySaved.Focused += entNTEnergySaved_Focused;
                objGridContent.Children.Add(entNTEnergySaved, 1, intRow);
                intRow++;

                objShading = UserInterface.CreateShading();
                objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
                // Fuel type is chosen from a popup menu rather than typed. Its text is stored as
                // the slot's NTFuelSaved string.
                lblNTFuelSaved = UserInterface.CreateLabelEx("Fuel Type Saved :", true);
                objGridContent.Children.Add(lblNTFuelSaved, 0, intRow);
                btnNTFuelSaved = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
                btnNTFuelSaved.Capitals = "false";
                btnNTFuelSaved.Clicked += btnNTFuelSaved_OnButtonClicked;
                objGridContent.Children.Add(btnNTFuelSaved, 1, intRow);
                intRow++;

                lblNTCO2Saved = UserInterface.CreateLabelEx("CO" + UserInterface.UnicodeSubscript(2) + " Reduction (kg/year) :", true);
                objGridContent.Children.Add(lblNTCO2Saved, 0, intRow);
                entNTCO2Saved = UserInterface.CreateEntryNumeric(200);
                entNTCO2Saved.Focused += entNTCO2Saved_Focused;
                objGridContent.Children.Add(entNTCO2Saved, 1, intRow);
                intRow++;
            }

            // Blank Line
            {
                // Second sub block. Its rows mirror the savings block: energy, fuel, CO2.
                lblSubTitle1b = UserInterface.CreateLabelExSubHeader2("Energy Used and CO" + UserInterface.UnicodeSubscript(2) + " Emissions", true);
                objGridContent.Children.Add(lblSubTitle1b, 0, 2, intRow, intRow + 1);
                intRow++;

                objShading = UserInterface.CreateShading();
                objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
                lblNTEnergyUsed = UserInterface.CreateLabelEx("Energy Used (kWh/year) :", true);
                objGridContent.Children.Add(lblNTEnergyUsed, 0, intRow);
                entNTEnergyUsed = UserInterface.CreateEntryNumeric(200);
                entNTEnergyUsed.Focused += entNTEnergyUsed_Focused;
                objGridContent.Children.Add(entNTEnergyUsed, 1, intRow);
                intRow++;

                lblNTFuelUsed = UserInterface.CreateLabelEx("Fuel Type Used :", true);
                objGridContent.Children.Add(lblNTFuelUsed, 0, intRow);
                btnNTFuelUsed = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
                btnNTFuelUsed.Capitals = "false";
                btnNTFuelUsed.Clicked += btnNTFuelUsed_OnButtonClicked;
                objGridContent.Children.Add(btnNTFuelUsed, 1, intRow);
                intRow++;

                objShading = UserInterface.CreateShading();
                objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
                lblNTCO2Used = UserInterface.CreateLabelEx("CO" + UserInterface.UnicodeSubscript(2) + " Emissions (kg/year) :", true);
                objGridContent.Children.Add(lblNTCO2Used, 0, intRow);
                entNTCO2Used = UserInterface.CreateEntryNumeric(200);
                entNTCO2Used.Focused += entNTCO2Used_Focused;
                objGridContent.Children.Add(entNTCO2Used, 1, intRow);
                // Moves two rows so that row 11 stays empty as a 5-unit gap and the separator
                // lands in the 3-unit row 12.
                intRow = intRow + 2;
            }

            // The separator is 3 units thick, matching the 3-unit absolute height of the row it
            // occupies.
            BoxView objStroke = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3);
            objGridContent.Children.Add(objStroke, 0, 2, intRow, intRow + 1);
            // Skips the 5-unit gap in row 13. The air change title therefore starts at row 14.
            intRow = intRow + 2;

            // Blank Line
            {
                // The month rows run from 15 (January) to 26 (December). The 0.5 button follows at
                // row 27.
                lblSubTitle2 = UserInterface.CreateLabelSubHeader("Monthly Effective Air Change Rates", true);
                objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
                intRow++;

                lblNTACR1 = UserInterface.CreateLabelEx("January :", true);
                objGridContent.Children.Add(lblNTACR1, 0, intRow);
                entNTACR1 = UserInterface.CreateEntryNumeric(200);
                entNTACR1.Focused += entNTACR1_Focused;
                objGridContent.Children.Add(entNTACR1, 1, intRow);
                intRow++;

                objShading = UserInterface.CreateShading();
                objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
                lblNTACR2 = UserInterface.CreateLabelEx("February :", true);
                objGridContent.Children.Add(lblNTACR2, 0, intRow);
                entNTACR2 = UserInterface.CreateEntryNumeric(200);
                entNTACR2.Focused += entNTACR2_Focused;
                objGridContent.Children.Add(entNTACR2, 1, intRow);
                intRow++;

                lblNTACR3 = UserInterface.CreateLabelEx("March :", true);
                objGridContent.Children.Add(lblNTACR3, 0, intRow);
                entNTACR3 = UserInterface.CreateEntryNumeric(200);
                entNTACR3.Focused += entNTACR3_Focused;
                objGridContent.Children.Add(entNTACR3, 1, intRow);
                intRow++;

                objShading = UserInterface.CreateShading();
                objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
                lblNTACR4 = UserInterface.CreateLabelEx("April :", true);
                objGridContent.Children.Add(lblNTACR4, 0, intRow);
                entNTACR4 = UserInterface.CreateEntryNumeric(200);
                entNTACR4.Focused += entNTACR4_Focused;
                objGridContent.Children.Add(entNTACR4, 1, intRow);
                intRow++;

                lblNTACR5 = UserInterface.CreateLabelEx("May :", true);
                objGridContent.Children.Add(lblNTACR5, 0, intRow);
                entNTACR5 = UserInterface.CreateEntryNumeric(200);
                entNTACR5.Focused += entNTACR5_Focused;
                objGridContent.Children.Add(entNTACR5, 1, intRow);
                intRow++;

                objShading = UserInterface.CreateShading();
                objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
                lblNTACR6 = UserInterface.CreateLabelEx("June :", true);
                objGridContent.Children.Add(lblNTACR6, 0, intRow);
                entNTACR6 = UserInterface.CreateEntryNumeric(200);
                entNTACR6.Focused += entNTACR6_Focused;
                objGridContent.Children.Add(entNTACR6, 1, intRow);
                intRow++;

                lblNTACR7 = UserInterface.CreateLabelEx("July :", true);
                objGridContent.Children.Add(lblNTACR7, 0, intRow);
                entNTACR7 = UserInterface.CreateEntryNumeric(200);
                entNTACR7.Focused += entNTACR7_Focused;
                objGridContent.Children.Add(entNTACR7, 1, intRow);
                intRow++;

                objShading = UserInterface.CreateShading();
                objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
                lblNTACR8 = UserInterface.CreateLabelEx("August :", true);
                objGridContent.Children.Add(lblNTACR8, 0, intRow);
                entNTACR8 = UserInterface.CreateEntryNumeric(200);
                entNTACR8.Focused += entNTACR8_Focused;
                objGridContent.Children.Add(entNTACR8, 1, intRow);
                intRow++;

                lblNTACR9 = UserInterface.CreateLabelEx("September :", true);
                objGridContent.Children.Add(lblNTACR9, 0, intRow);
                entNTACR9 = UserInterface.CreateEntryNumeric(200);
                entNTACR9.Focused += entNTACR9_Focused;
                objGridContent.Children.Add(entNTACR9, 1, intRow);
                intRow++;

                objShading = UserInterface.CreateShading();
                objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
                lblNTACR10 = UserInterface.CreateLabelEx("October :", true);
                objGridContent.Children.Add(lblNTACR10, 0, intRow);
                entNTACR10 = UserInterface.CreateEntryNumeric(200);
                entNTACR10.Focused += entNTACR10_Focused;
                objGridContent.Children.Add(entNTACR10, 1, intRow);
                intRow++;

                lblNTACR11 = UserInterface.CreateLabelEx("November :", true);
                objGridContent.Children.Add(lblNTACR11, 0, intRow);
                entNTACR11 = UserInterface.CreateEntryNumeric(200);
                entNTACR11.Focused += entNTACR11_Focused;
                objGridContent.Children.Add(entNTACR11, 1, intRow);
                intRow++;

                objShading = UserInterface.CreateShading();
                objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
                lblNTACR12 = UserInterface.CreateLabelEx("December :", true);
                objGridContent.Children.Add(lblNTACR12, 0, intRow);
                entNTACR12 = UserInterface.CreateEntryNumeric(200);
                entNTACR12.Focused += entNTACR12_Focused;
                objGridContent.Children.Add(entNTACR12, 1, intRow);
                intRow++;

                // Created 685 wide to match the landscape width Page_SizeChanged assigns, 215 +
                // 470.
                btnNTACR = UserInterface.CreateButtonActionList("If the Dynamic Insulation (R-value) was calculated with the SAP 2012 Appendix Q (Dynamic Insulation) Calculation Tool, then the Monthly Effective Air Change Rates = 0.5", true, 685);
                // Tall enough for its long wrapped label. LargeText_Clicked never changes this
                // height.
                btnNTACR.HeightRequest = 90;
                btnNTACR.Capitals = "false";
                btnNTACR.Clicked += btnNTACR_OnButtonClicked;
                objGridContent.Children.Add(btnNTACR, 0, 2, intRow, intRow + 1);
                // Skips the gap in row 28, so the closing separator lands in the 3-unit row 29.
                // Row 30 stays as a trailing gap.
                intRow = intRow + 2;
            }

            objStroke = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3);
            objGridContent.Children.Add(objStroke, 0, 2, intRow, intRow + 1);

            // Body - Grid - END *****************************************************************************
            objStackLayoutContent = new StackLayout { Children = { objGridContent }, Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill, BackgroundColor = UserInterface.objColorGrid };

            // Both layouts are passed by reference, and the returned view becomes the page
            // content. This must happen after both grids are fully filled.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false); // Header section is Sub Header

            // setup objects
            bInitialized = false;
            // Loading runs only after every control exists, because GetData and the callbacks it
            // calls touch nearly all of them. GetData clears and sets bInitialized itself.
            GetData();
            bInitialized = true;

            // Subscribed after the first load. The widths from Page_SizeChanged apply from the
            // next size change onward.
            SizeChanged += Page_SizeChanged;
            this.IsBusy = false;
        }

        // functions/procedures
        /// <summary>
        /// Enable Controls - bEnabled
        /// </summary>
        /// <param name="bEnabled">Boolean</param>
        protected void EnableControls(bool bEnabled)
        {

        }

        /// <summary>
        /// GetData objects
        /// </summary>
        public void GetData()
        {

            // initialize
            bInitialized = false;

            //get database record
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            // setup data
            int intPartNo = UserInterface.EnergyMasterPage.intPartIndex_SpecialFeatures;
            // Shows the raw part index in the title; for example, index 4 gives "Special Feature
            // (4)".
            lblSubTitle1.Text = "Special Feature (" + (intPartNo).ToString() + ")";
            string strNTType;
            string strNTDescription;
            double dblNTEnergySaved;
            string strNTFuelSaved;
            double dblNTCO2Saved;
            double dblNTEnergyUsed;
            string strNTFuelUsed;
            double dblNTCO2Used;
            // The part index selects which numbered set of entity fields is loaded. Values 1 to 6
            // map to their own slot, and any other value falls back to slot 1, the same fallback
            // SetData uses, so loading and saving stay on the same slot.
            if ( intPartNo == 1)
            {
                strNTType = objEntity3.NTType1;
                strNTDescription = objEntity3.NTDescription1;
                dblNTEnergySaved = objEntity3.NTEnergySaved1;
                strNTFuelSaved = objEntity3.NTFuelSaved1;
                dblNTCO2Saved = objEntity3.NTCO2Saved1;
                dblNTEnergyUsed = objEntity3.NTEnergyUsed1;
                strNTFuelUsed = objEntity3.NTFuelUsed1;
                dblNTCO2Used = objEntity3.NTCO2Used1;
            }
            else if (intPartNo == 2)
            {
                strNTType = objEntity3.NTType2;
                strNTDescription = objEntity3.NTDescription2;
                dblNTEnergySaved = objEntity3.NTEnergySaved2;
                strNTFuelSaved = objEntity3.NTFuelSaved2;
                dblNTCO2Saved = objEntity3.NTCO2Saved2;
                dblNTEnergyUsed = objEntity3.NTEnergyUsed2;
                strNTFuelUsed = objEntity3.NTFuelUsed2;
                dblNTCO2Used = objEntity3.NTCO2Used2;
            }
            else if (intPartNo == 3)
            {
                strNTType = objEntity3.NTType3;
                strNTDescription = objEntity3.NTDescription3;
                dblNTEnergySaved = objEntity3.NTEnergySaved3;
                strNTFuelSaved = objEntity3.NTFuelSaved3;
                dblNTCO2Saved = objEntity3.NTCO2Saved3;
                dblNTEnergyUsed = objEntity3.NTEnergyUsed3;
                strNTFuelUsed = objEntity3.NTFuelUsed3;
                dblNTCO2Used = objEntity3.NTCO2Used3;
            }
            else if (intPartNo == 4)
            {
                strNTType = objEntity3.NTType4;
                strNTDescription = objEntity3.NTDescription4;
                dblNTEnergySaved = objEntity3.NTEnergySaved4;
                strNTFuelSaved = objEntity3.NTFuelSaved4;
                dblNTCO2Saved = objEntity3.NTCO2Saved4;
                dblNTEnergyUsed = objEntity3.NTEnergyUsed4;
                strNTFuelUsed = objEntity3.NTFuelUsed4;
                dblNTCO2Used = objEntity3.NTCO2Used4;
            }
            else if (intPartNo == 5)
            {
                strNTType = objEntity3.NTType5;
                strNTDescription = objEntity3.NTDescription5;
                dblNTEnergySaved = objEntity3.NTEnergySaved5;
                strNTFuelSaved = objEntity3.NTFuelSaved5;
                dblNTCO2Saved = objEntity3.NTCO2Saved5;
                dblNTEnergyUsed = objEntity3.NTEnergyUsed5;
                strNTFuelUsed = objEntity3.NTFuelUsed5;
                dblNTCO2Used = objEntity3.NTCO2Used5;
            }
            else if (intPartNo == 6)
            {
                strNTType = objEntity3.NTType6;
                strNTDescription = objEntity3.NTDescription6;
                dblNTEnergySaved = objEntity3.NTEnergySaved6;
                strNTFuelSaved = objEntity3.NTFuelSaved6;
                dblNTCO2Saved = objEntity3.NTCO2Saved6;
                dblNTEnergyUsed = objEntity3.NTEnergyUsed6;
                strNTFuelUsed = objEntity3.NTFuelUsed6;
                dblNTCO2Used = objEntity3.NTCO2Used6;
            }
            else
            {
                // Fallback for a part index outside 1 to 6: slot 1 is shown.
                strNTType = objEntity3.NTType1;
                strNTDescription = objEntity3.NTDescription1;
                dblNTEnergySaved = objEntity3.NTEnergySaved1;
                strNTFuelSaved = objEntity3.NTFuelSaved1;
                dblNTCO2Saved = objEntity3.NTCO2Saved1;
                dblNTEnergyUsed = objEntity3.NTEnergyUsed1;
                strNTFuelUsed = objEntity3.NTFuelUsed1;
                dblNTCO2Used = objEntity3.NTCO2Used1;
            }
            // Each value is written before its callback runs, while bInitialized is still false.
            // The callbacks' SetData, ValidateData and RemoveError calls therefore return at once,
            // and loading neither stores half-filled controls nor clears error marks.
            btnNTType.Text = strNTType;
            // Callback_NTType runs first and may overwrite dependent fields with 0 or Not
            // Applicable. The lines below then put the stored values back. The page ends up
            // showing the loaded record, with the enabled states that Callback_NTType chose.
            Callback_NTType();
            edNTDescription.Text = strNTDescription;
            Callback_NTDescription();
            entNTEnergySaved.Text = dblNTEnergySaved.ToString();
            // The clamp inside may rewrite the entry; for example, under Energy Saving Only a
            // rounded value below 1 becomes 1. That rewrite reaches the entity only through the
            // next SetData after loading ends.
            Callback_NTEnergySaved();
            btnNTFuelSaved.Text = strNTFuelSaved;
            Callback_NTFuelSaved();
            entNTCO2Saved.Text = dblNTCO2Saved.ToString();
            Callback_NTCO2Saved();
            entNTEnergyUsed.Text = dblNTEnergyUsed.ToString();
            Callback_NTEnergyUsed();
            btnNTFuelUsed.Text = strNTFuelUsed;
            Callback_NTFuelUsed();
            entNTCO2Used.Text = dblNTCO2Used.ToString();
            Callback_NTCO2Used();

            // Blank Line
            entNTACR1.Text = objEntity3.NTACR1.ToString();
            Callback_NTACR1();

            // Every month goes through its callback, so each loaded rate is rounded and kept
            // within 0 to 3 on screen before the page is used.
            entNTACR2.Text = objEntity3.NTACR2.ToString();
            Callback_NTACR2();

            entNTACR3.Text = objEntity3.NTACR3.ToString();
            Callback_NTACR3();

            entNTACR4.Text = objEntity3.NTACR4.ToString();
            Callback_NTACR4();

            entNTACR5.Text = objEntity3.NTACR5.ToString();
            Callback_NTACR5();

            entNTACR6.Text = objEntity3.NTACR6.ToString();
            Callback_NTACR6();

            entNTACR7.Text = objEntity3.NTACR7.ToString();
            Callback_NTACR7();

            entNTACR8.Text = objEntity3.NTACR8.ToString();
            Callback_NTACR8();

            entNTACR9.Text = objEntity3.NTACR9.ToString();
            Callback_NTACR9();

            entNTACR10.Text = objEntity3.NTACR10.ToString();
            Callback_NTACR10();

            entNTACR11.Text = objEntity3.NTACR11.ToString();
            Callback_NTACR11();

            entNTACR12.Text = objEntity3.NTACR12.ToString();
            Callback_NTACR12();

            // initialize
            bInitialized = true;

            // validate data
            ValidateData();
        }

        /// <summary>
        /// SetData objects
        /// </summary>
        public void SetData()
        {

            // Nothing is written while GetData is still filling the controls. Otherwise the first
            // callback would store empty or default fields over the loaded record.
            if (bInitialized)
            {
                // setup data
                int intPartNo = UserInterface.EnergyMasterPage.intPartIndex_SpecialFeatures;
                string strNTType = btnNTType.Text;
                string strNTDescription = edNTDescription.Text;
                double dblNTEnergySaved = Convert.ToDouble(entNTEnergySaved.Text);
                string strNTFuelSaved = btnNTFuelSaved.Text;
                double dblNTCO2Saved = Convert.ToDouble(entNTCO2Saved.Text);
                double dblNTEnergyUsed = Convert.ToDouble(entNTEnergyUsed.Text);
                string strNTFuelUsed = btnNTFuelUsed.Text;
                double dblNTCO2Used = Convert.ToDouble(entNTCO2Used.Text);
                // Same slot choice as GetData: part index 1 to 6 writes that slot's fields, and
                // anything else writes slot 1.
                if (intPartNo == 1)
                {
                    objEntity3.NTType1 = strNTType;
                    objEntity3.NTDescription1 = strNTDescription;
                    objEntity3.NTEnergySaved1 = dblNTEnergySaved;
                    objEntity3.NTFuelSaved1 = strNTFuelSaved;
                    objEntity3.NTCO2Saved1 = dblNTCO2Saved;
                    objEntity3.NTEnergyUsed1 = dblNTEnergyUsed;
                    objEntity3.NTFuelUsed1 = strNTFuelUsed;
                    objEntity3.NTCO2Used1 = dblNTCO2Used; ;
                }
                else if (intPartNo == 2)
                {
                    objEntity3.NTType2 = strNTType;
                    objEntity3.NTDescription2 = strNTDescription;
                    objEntity3.NTEnergySaved2 = dblNTEnergySaved;
                    objEntity3.NTFuelSaved2 = strNTFuelSaved;
                    objEntity3.NTCO2Saved2 = dblNTCO2Saved;
                    objEntity3.NTEnergyUsed2 = dblNTEnergyUsed;
                    objEntity3.NTFuelUsed2 = strNTFuelUsed;
                    objEntity3.NTCO2Used2 = dblNTCO2Used; ;
                }
                else if (intPartNo == 3)
                {
                    objEntity3.NTType3 = strNTType;
                    objEntity3.NTDescription3 = strNTDescription;
                    objEntity3.NTEnergySaved3 = dblNTEnergySaved;
                    objEntity3.NTFuelSaved3 = strNTFuelSaved;
                    objEntity3.NTCO2Saved3 = dblNTCO2Saved;
                    objEntity3.NTEnergyUsed3 = dblNTEnergyUsed;
                    objEntity3.NTFuelUsed3 = strNTFuelUsed;
                    objEntity3.NTCO2Used3 = dblNTCO2Used; ;
                }
                else if (intPartNo == 4)
                {
                    objEntity3.NTType4 = strNTType;
                    objEntity3.NTDescription4 = strNTDescription;
                    objEntity3.NTEnergySaved4 = dblNTEnergySaved;
                    objEntity3.NTFuelSaved4 = strNTFuelSaved;
                    objEntity3.NTCO2Saved4 = dblNTCO2Saved;
                    objEntity3.NTEnergyUsed4 = dblNTEnergyUsed;
                    objEntity3.NTFuelUsed4 = strNTFuelUsed;
                    objEntity3.NTCO2Used4 = dblNTCO2Used; ;
                }
                else if (intPartNo == 5)
                {
                    objEntity3.NTType5 = strNTType;
                    objEntity3.NTDescription5 = strNTDescription;
                    objEntity3.NTEnergySaved5 = dblNTEnergySaved;
                    objEntity3.NTFuelSaved5 = strNTFuelSaved;
                    objEntity3.NTCO2Saved5 = dblNTCO2Saved;
                    objEntity3.NTEnergyUsed5 = dblNTEnergyUsed;
                    objEntity3.NTFuelUsed5 = strNTFuelUsed;
                    objEntity3.NTCO2Used5 = dblNTCO2Used; ;
                }
                else if (intPartNo == 6)
                {
                    objEntity3.NTType6 = strNTType;
                    objEntity3.NTDescription6 = strNTDescription;
                    objEntity3.NTEnergySaved6 = dblNTEnergySaved;
                    objEntity3.NTFuelSaved6 = strNTFuelSaved;
                    objEntity3.NTCO2Saved6 = dblNTCO2Saved;
                    objEntity3.NTEnergyUsed6 = dblNTEnergyUsed;
                    objEntity3.NTFuelUsed6 = strNTFuelUsed;
                    objEntity3.NTCO2Used6 = dblNTCO2Used; ;
                }
                else
                {
                    objEntity3.NTType1 = strNTType;
                    objEntity3.NTDescription1 = strNTDescription;
                    objEntity3.NTEnergySaved1 = dblNTEnergySaved;
                    objEntity3.NTFuelSaved1 = strNTFuelSaved;
                    objEntity3.NTCO2Saved1 = dblNTCO2Saved;
                    objEntity3.NTEnergyUsed1 = dblNTEnergyUsed;
                    objEntity3.NTFuelUsed1 = strNTFuelUsed;
                    objEntity3.NTCO2Used1 = dblNTCO2Used; ;
                }


                // Blank Line
                objEntity3.NTACR1 = Convert.ToDouble(entNTACR1.Text);
                // The monthly rates are written whatever the part index, so a save from any part
                // updates the one shared set.
                objEntity3.NTACR2 = Convert.ToDouble(entNTACR2.Text);
                objEntity3.NTACR3 = Convert.ToDouble(entNTACR3.Text);
                objEntity3.NTACR4 = Convert.ToDouble(entNTACR4.Text);
                objEntity3.NTACR5 = Convert.ToDouble(entNTACR5.Text);
                objEntity3.NTACR6 = Convert.ToDouble(entNTACR6.Text);
                objEntity3.NTACR7 = Convert.ToDouble(entNTACR7.Text);
                objEntity3.NTACR8 = Convert.ToDouble(entNTACR8.Text);
                objEntity3.NTACR9 = Convert.ToDouble(entNTACR9.Text);
                objEntity3.NTACR10 = Convert.ToDouble(entNTACR10.Text);
                objEntity3.NTACR11 = Convert.ToDouble(entNTACR11.Text);
                objEntity3.NTACR12 = Convert.ToDouble(entNTACR12.Text);

                // set database record
                UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
        }

        /// <summary>
        /// ValidateData objects
        /// </summary>
        protected void ValidateData()
        {

            // Saves first so the master page validates the values now on screen. The page index
            // tells the master page which page is being checked.
            if (bInitialized)
            {
                // setup data
                SetData();

                // validate data
                UserInterface.EnergyMasterPage.ValidateData(RdSAP_994.intPageIndex_SpecialFeatures, false, true);
            }
        }

        /// <summary>
        /// Remove Error
        /// </summary>
        protected void RemoveError(ref LabelEx lbl)
        {

            // Error marks are left alone while GetData runs, so loading a record cannot clear an
            // error the master page has set.
            if (bInitialized)
            {
                // Remove error
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }

        /// <summary>
        /// Use large text - bLargeText / bButtonSize
        /// </summary>
        /// <param name="bLargeText">Boolean</param>
        public void LargeText_Clicked(bool bLargeText)
        {

            double dblFontSize;
            double dblFontSizeButton;
            double dblFontSizeEntry;
            double dblFontSizeEditor;
            int intHeightRequest;
            // Large text selects 18-point fonts and 46-unit control heights; otherwise 14 and 38.
            // The four font variables always hold the same value but are applied per control kind.
            if (bLargeText == true)
            {
                dblFontSize = 18;
                dblFontSizeButton = 18;
                dblFontSizeEntry = 18;
                dblFontSizeEditor = 18;
                intHeightRequest = 46;
            }
            else
            {
                dblFontSize = 14;
                dblFontSizeButton = 14;
                dblFontSizeEntry = 14;
                dblFontSizeEditor = 14;
                intHeightRequest = 38;
            }

            // update display
            lblNotice.FontSize = dblFontSize;
            // Labels, buttons, entries and the editor all get a font size here, including the
            // notice and the sub titles.
            btnShowAppendixQ.FontSize = dblFontSizeButton;
            lblSubTitle1.FontSize = dblFontSize;
            lblNTType.FontSize = dblFontSize;
            btnNTType.FontSize = dblFontSizeButton;
            lblNTDescription.FontSize = dblFontSize;
            edNTDescription.FontSize = dblFontSizeEditor;
            lblSubTitle1a.FontSize = dblFontSize;
            lblNTEnergySaved.FontSize = dblFontSize;
            entNTEnergySaved.FontSize = dblFontSizeEntry;
            lblNTFuelSaved.FontSize = dblFontSize;
            btnNTFuelSaved.FontSize = dblFontSizeButton;
            lblNTCO2Saved.FontSize = dblFontSize;
            entNTCO2Saved.FontSize = dblFontSizeEntry;
            lblSubTitle1b.FontSize = dblFontSize;
            lblNTEnergyUsed.FontSize = dblFontSize;
            entNTEnergyUsed.FontSize = dblFontSizeEntry;
            lblNTFuelUsed.FontSize = dblFontSize;
            btnNTFuelUsed.FontSize = dblFontSizeButton;
            lblNTCO2Used.FontSize = dblFontSize;
            entNTCO2Used.FontSize = dblFontSizeEntry;

            // Blank Line
            lblSubTitle2.FontSize = dblFontSize;
            lblNTACR1.FontSize = dblFontSize;
            entNTACR1.FontSize = dblFontSizeEntry;
            lblNTACR2.FontSize = dblFontSize;
            entNTACR2.FontSize = dblFontSizeEntry;
            lblNTACR3.FontSize = dblFontSize;
            entNTACR3.FontSize = dblFontSizeEntry;
            lblNTACR4.FontSize = dblFontSize;
            entNTACR4.FontSize = dblFontSizeEntry;
            lblNTACR5.FontSize = dblFontSize;
            entNTACR5.FontSize = dblFontSizeEntry;
            lblNTACR6.FontSize = dblFontSize;
            entNTACR6.FontSize = dblFontSizeEntry;
            lblNTACR7.FontSize = dblFontSize;
            entNTACR7.FontSize = dblFontSizeEntry;
            lblNTACR8.FontSize = dblFontSize;
            entNTACR8.FontSize = dblFontSizeEntry;
            lblNTACR9.FontSize = dblFontSize;
            entNTACR9.FontSize = dblFontSizeEntry;
            lblNTACR10.FontSize = dblFontSize;
            entNTACR10.FontSize = dblFontSizeEntry;
            lblNTACR11.FontSize = dblFontSize;
            entNTACR11.FontSize = dblFontSizeEntry;
            lblNTACR12.FontSize = dblFontSize;
            entNTACR12.FontSize = dblFontSizeEntry;
            btnNTACR.FontSize = dblFontSizeButton;

            // update display - height
            btnNTType.HeightRequest = intHeightRequest;
            entNTEnergySaved.HeightRequest = intHeightRequest;
            btnNTFuelSaved.HeightRequest = intHeightRequest;
            entNTCO2Saved.HeightRequest = intHeightRequest;
            entNTEnergyUsed.HeightRequest = intHeightRequest;
            btnNTFuelUsed.HeightRequest = intHeightRequest;
            entNTCO2Used.HeightRequest = intHeightRequest;
            entNTACR1.HeightRequest = intHeightRequest;
            entNTACR2.HeightRequest = intHeightRequest;
            entNTACR3.HeightRequest = intHeightRequest;
            entNTACR4.HeightRequest = intHeightRequest;
            entNTACR5.HeightRequest = intHeightRequest;
            entNTACR6.HeightRequest = intHeightRequest;
            entNTACR7.HeightRequest = intHeightRequest;
            entNTACR8.HeightRequest = intHeightRequest;
            entNTACR9.HeightRequest = intHeightRequest;
            entNTACR10.HeightRequest = intHeightRequest;
            entNTACR11.HeightRequest = intHeightRequest;
            entNTACR12.HeightRequest = intHeightRequest;
        }

        /// <summary>
        /// NT Energy Saved Changed - MUST be double entry
        /// </summary>
        protected void NTEnergySavedChanged(ref EntryEx entSaved)
        {

            // The purpose is read from the button. The clamp applies only to the two energy
            // purposes; for every other purpose Callback_NTType has already set this entry to 0
            // and disabled it.
            string strNTType = btnNTType.Text;

            // Skipped entirely while the master page reports an active calculator, so no rounding,
            // clamping or validation runs then.
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == false)
            {
                if (strNTType == "Energy Saving Only" || strNTType == "Energy Saving and ACR")
                {
                    double dblValue = Convert.ToDouble(entSaved.Text);
                    // The value goes through General.RoundUp to 2 decimals and is then bounded. A
                    // rounded value below 1 becomes 1, above 999999 becomes 999999, and otherwise
                    // the text is replaced only if rounding changed it, so a value that needs no
                    // change is not rewritten.
                    double dblValue_Validated = General.RoundUp(dblValue, 2);
                    if (dblValue_Validated < 1)
                    {
                        entSaved.Text = (1d).ToString();
                    }
                    else if (dblValue_Validated > 999999)
                    {
                        entSaved.Text = (999999d).ToString();
                    }
                    else if (dblValue_Validated != dblValue) // update
                    {
                        entSaved.Text = dblValue_Validated.ToString();
                    }

                    // Validation runs even when the text was left unchanged. ValidateData saves
                    // first, so the bounded text is what lands in the entity.
                    ValidateData();
                }
            }
        }

        /// <summary>
        /// NT CO2 Saved Changed - MUST be double entry
        /// </summary>
        protected void NTCO2SavedChanged(ref EntryEx entSaved)
        {
            // Same bounds as energy saved (minimum 1, maximum 999999, 2 decimals), applied only
            // when the purpose is CO2 Reduction Only.
            string strNTType = btnNTType.Text;
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == false)
            {
                if (strNTType == "CO2 Reduction Only")
                {
                    double dblValue = Convert.ToDouble(entSaved.Text);
                    double dblValue_Validated = General.RoundUp(dblValue, 2);
                    if (dblValue_Validated < 1)
                    {
                        entSaved.Text = (1d).ToString();
                    }
                    else if (dblValue_Validated > 999999)
                    {
                        entSaved.Text = (999999d).ToString();
                    }
                    else if (dblValue_Validated != dblValue) // update
                    {
                        entSaved.Text = dblValue_Validated.ToString();
                    }

                    ValidateData();
                }
            }
        }

        /// <summary>
        /// NT Energy Used Changed - MUST be double entry
        /// </summary>
        protected void NTEnergyUsedChanged(ref EntryEx entUsed)
        {

            // Unlike energy saved, energy used may be 0: the lower bound here is 0 and the upper
            // is 999999. It is checked only for the two energy purposes.
            string strNTType = btnNTType.Text;
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == false)
            {
                if (strNTType == "Energy Saving Only" || strNTType == "Energy Saving and ACR")
                {
                    double dblValue = Convert.ToDouble(entUsed.Text);
                    double dblValue_Validated = General.RoundUp(dblValue, 2);
                    if (dblValue_Validated < 0)
                    {
                        entUsed.Text = (0d).ToString();
                    }
                    else if (dblValue_Validated > 999999)
                    {
                        entUsed.Text = (999999d).ToString();
                    }
                    else if (dblValue_Validated != dblValue) // update
                    {
                        entUsed.Text = dblValue_Validated.ToString();
                    }

                    ValidateData();
                }
            }
        }

        /// <summary>
        /// NT CO2 Used Changed - MUST be double entry
        /// </summary>
        protected void NTCO2UsedChanged(ref EntryEx entUsed)
        {

            // Lower bound 0, upper 999999, 2 decimals, applied only for CO2 Reduction Only,
            // matching the purpose that enables this entry.
            string strNTType = btnNTType.Text;
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == false)
            {
                if (strNTType == "CO2 Reduction Only")
                {
                    double dblValue = Convert.ToDouble(entUsed.Text);
                    double dblValue_Validated = General.RoundUp(dblValue, 2);
                    if (dblValue_Validated < 0)
                    {
                        entUsed.Text = (0d).ToString();
                    }
                    else if (dblValue_Validated > 999999)
                    {
                        entUsed.Text = (999999d).ToString();
                    }
                    else if (dblValue_Validated != dblValue) // update
                    {
                        entUsed.Text = dblValue_Validated.ToString();
                    }

                    ValidateData();
                }
            }
        }

        /// <summary>
        /// NT ACR Changed - MUST be double entry
        /// </summary>
        protected void NTACRChanged(ref EntryEx entACR)
        {
            // Monthly rates are checked for every purpose. A disabled month holds 0, which is
            // already inside the range, so the check leaves it alone.
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == false)
            {
                double dblValue = Convert.ToDouble(entACR.Text);
                // Rounded to 4 decimals, not 2, and kept within 0 to 3. For example, a rounded 3.5
                // is replaced by 3 and a rounded -0.2 by 0.
                double dblValue_Validated = General.RoundUp(dblValue, 4);
                if (dblValue_Validated < 0)
                {
                    entACR.Text = (0d).ToString();
                }
                else if (dblValue_Validated > 3)
                {
                    entACR.Text = (3d).ToString();
                }
                else if (dblValue_Validated != dblValue) // update
                {
                    entACR.Text = dblValue_Validated.ToString();
                }

                // Runs after the bound has been applied, so the saved rate is the bounded one.
                ValidateData();
            }
        }

        // Buttons

        /// <summary>
        /// btnShowAppendixQ Clicked event
        /// </summary>
        protected void btnShowAppendixQ_OnButtonClicked(object sender, EventArgs e)
        {
            // The call returns a connection status. Only the two failure statuses lead to a
            // notice, and any other status needs nothing more here.
            UserInterface.NetworkConnection objNetworkConnection = UserInterface.OpenURL_BuildingEnergyPerformanceAssessment_Support_AppendixQ();
            if (objNetworkConnection == UserInterface.NetworkConnection.InvalidNetworkConnection)
            {
                UserInterface.Notify_InvalidNetworkConnection();
            }
            else if (objNetworkConnection == UserInterface.NetworkConnection.InvalidURL)
            {
                UserInterface.Notify_InvalidURL();
            }
        }

        /// <summary>
        /// btnNTType Clicked Event
        /// </summary>
        protected void btnNTType_OnButtonClicked(object sender, EventArgs e)
        {
            // Popup
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NTType, ref btnNTType, "Technology Purpose", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// edNTDescription Changed event
        /// </summary>
        protected void edNTDescription_Completed(object sender, EventArgs e)
        {
            // Editing the description is only committed here or by another field's save.
            // Callback_NTDescription stores it and clears the label's error when the text is not
            // empty.
            Callback_NTDescription();
        }

        /// <summary>
        /// entNTEnergySaved Focused Event
        /// </summary>
        protected void entNTEnergySaved_Focused(object sender, EventArgs e)
        {
            // Focusing a numeric entry opens the master page's calculator on this entry, passed by
            // reference, with a calculator type that names the field.
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTEnergySaved, PopupMenu.CalculatorType.Energy_NTEnergySaved, false);
        }

        /// <summary>
        /// btnNTFuelSaved Clicked Event
        /// </summary>
        protected void btnNTFuelSaved_OnButtonClicked(object sender, EventArgs e)
        {
            // Popup
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NTFuelSaved, ref btnNTFuelSaved, "Fuel Type Saved", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// entNTCO2Saved Focused Event
        /// </summary>
        protected void entNTCO2Saved_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTCO2Saved, PopupMenu.CalculatorType.Energy_NTCO2Saved, false);
        }

        /// <summary>
        /// entNTEnergyUsed Focused Event
        /// </summary>
        protected void entNTEnergyUsed_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTEnergyUsed, PopupMenu.CalculatorType.Energy_NTEnergyUsed, false);
        }

        /// <summary>
        /// btnNTFuelUsed Clicked Event
        /// </summary>
        protected void btnNTFuelUsed_OnButtonClicked(object sender, EventArgs e)
        {
            // Popup
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NTFuelUsed, ref btnNTFuelUsed, "Fuel Type Used", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// entNTCO2Used Focused Event
        /// </summary>
        protected void entNTCO2Used_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTCO2Used, PopupMenu.CalculatorType.Energy_NTCO2Used, false);
        }

        /// <summary>
        /// entNTACR1 Focused Event
        /// </summary>
        protected void entNTACR1_Focused(object sender, EventArgs e)
        {
            // Each month entry opens the calculator with its own type, Energy_NTACR1 to
            // Energy_NTACR12, matching the month number.
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR1, PopupMenu.CalculatorType.Energy_NTACR1, false);
        }

        /// <summary>
        /// entNTACR2 Focused Event
        /// </summary>
        protected void entNTACR2_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR2, PopupMenu.CalculatorType.Energy_NTACR2, false);
        }

        /// <summary>
        /// entNTACR3 Focused Event
        /// </summary>
        protected void entNTACR3_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR3, PopupMenu.CalculatorType.Energy_NTACR3, false);
        }

        /// <summary>
        /// entNTACR4 Focused Event
        /// </summary>
        protected void entNTACR4_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR4, PopupMenu.CalculatorType.Energy_NTACR4, false);
        }

        /// <summary>
        /// entNTACR5 Focused Event
        /// </summary>
        protected void entNTACR5_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR5, PopupMenu.CalculatorType.Energy_NTACR5, false);
        }

        /// <summary>
        /// entNTACR6 Focused Event
        /// </summary>
        protected void entNTACR6_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR6, PopupMenu.CalculatorType.Energy_NTACR6, false);
        }

        /// <summary>
        /// entNTACR7 Focused Event
        /// </summary>
        protected void entNTACR7_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR7, PopupMenu.CalculatorType.Energy_NTACR7, false);
        }

        /// <summary>
        /// entNTACR8 Focused Event
        /// </summary>
        protected void entNTACR8_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR8, PopupMenu.CalculatorType.Energy_NTACR8, false);
        }

        /// <summary>
        /// entNTACR9 Focused Event
        /// </summary>
        protected void entNTACR9_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR9, PopupMenu.CalculatorType.Energy_NTACR9, false);
        }

        /// <summary>
        /// entNTACR10 Focused Event
        /// </summary>
        protected void entNTACR10_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR10, PopupMenu.CalculatorType.Energy_NTACR10, false);
        }

        /// <summary>
        /// entNTACR11 Focused Event
        /// </summary>
        protected void entNTACR11_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR11, PopupMenu.CalculatorType.Energy_NTACR11, false);
        }

        /// <summary>
        /// entNTACR12 Focused Event
        /// </summary>
        protected void entNTACR12_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNTACR12, PopupMenu.CalculatorType.Energy_NTACR12, false);
        }

        /// <summary>
        /// btnNTACR Clicked Event
        /// </summary>
        protected void btnNTACR_OnButtonClicked(object sender, EventArgs e)
        {
            // set values
            entNTACR1.Text = "0.5";
            // The texts are set directly, so NTACRChanged and ValidateData do not run for them.
            // 0.5 already lies within the 0 to 3 range that NTACRChanged enforces.
            entNTACR2.Text = "0.5";
            entNTACR3.Text = "0.5";
            entNTACR4.Text = "0.5";
            entNTACR5.Text = "0.5";
            entNTACR6.Text = "0.5";
            entNTACR7.Text = "0.5";
            entNTACR8.Text = "0.5";
            entNTACR9.Text = "0.5";
            entNTACR10.Text = "0.5";
            entNTACR11.Text = "0.5";
            entNTACR12.Text = "0.5";

            // save data
            SetData();

            // remove errors
            RemoveError(ref lblNTACR1);
            // After the save, all twelve month labels lose their error marks. RemoveError still
            // does nothing if the page has not finished loading.
            RemoveError(ref lblNTACR2);
            RemoveError(ref lblNTACR3);
            RemoveError(ref lblNTACR4);
            RemoveError(ref lblNTACR5);
            RemoveError(ref lblNTACR6);
            RemoveError(ref lblNTACR7);
            RemoveError(ref lblNTACR8);
            RemoveError(ref lblNTACR9);
            RemoveError(ref lblNTACR10);
            RemoveError(ref lblNTACR11);
            RemoveError(ref lblNTACR12);
        }

        /// <summary>
        /// Callback NTType Changed
        /// </summary>
        public void Callback_NTType()
        {
            // setup data
            int intPartNo = UserInterface.EnergyMasterPage.intPartIndex_SpecialFeatures;
            // Works from the button text. It recognises four purposes, and any other text,
            // including (NOT RECORDED), disables every feature field.
            string strNTType = btnNTType.Text;

            // update display
            if (strNTType == "Energy Saving Only" || strNTType == "Energy Saving and ACR")
            {
                // Energy purposes enable the description, energy and fuel fields. The CO2 entries
                // are disabled and forced to 0 further down.
                lblNTDescription.IsEnabled = true;
                lblNTEnergySaved.IsEnabled = true;
                lblNTFuelSaved.IsEnabled = true;
                lblNTCO2Saved.IsEnabled = false;
                lblNTEnergyUsed.IsEnabled = true;
                lblNTFuelUsed.IsEnabled = true;
                lblNTCO2Used.IsEnabled = false;
                edNTDescription.IsEnabled = true;
                entNTEnergySaved.IsEnabled = true;
                btnNTFuelSaved.IsEnabled = true;
                entNTCO2Saved.IsEnabled = false;
                entNTEnergyUsed.IsEnabled = true;
                btnNTFuelUsed.IsEnabled = true;
                entNTCO2Used.IsEnabled = false;

                // A fuel left at Not Applicable by an earlier purpose goes back to (NOT RECORDED),
                // so it reads as unset and keeps its error mark until a fuel is chosen.
                if (btnNTFuelSaved.Text == "Not Applicable")
                {
                    btnNTFuelSaved.Text = "(NOT RECORDED)";
                }
                // The disabled CO2 entries are set to "0" rather than Not Applicable because they
                // are numeric and SetData converts them.
                entNTCO2Saved.Text = "0";

                if (btnNTFuelUsed.Text == "Not Applicable")
                {
                    btnNTFuelUsed.Text = "(NOT RECORDED)";
                }
                entNTCO2Used.Text = "0";

            }
            else if (strNTType == "CO2 Reduction Only")
            {
                // CO2 Reduction Only is the reverse: CO2 entries enabled, energy entries zeroed
                // and both fuels set to Not Applicable.
                lblNTDescription.IsEnabled = true;
                lblNTEnergySaved.IsEnabled = false;
                lblNTFuelSaved.IsEnabled = false;
                lblNTCO2Saved.IsEnabled = true;
                lblNTEnergyUsed.IsEnabled = false;
                lblNTFuelUsed.IsEnabled = false;
                lblNTCO2Used.IsEnabled = true;
                edNTDescription.IsEnabled = true;
                entNTEnergySaved.IsEnabled = false;
                btnNTFuelSaved.IsEnabled = false;
                entNTCO2Saved.IsEnabled = true;
                entNTEnergyUsed.IsEnabled = false;
                btnNTFuelUsed.IsEnabled = false;
                entNTCO2Used.IsEnabled = true;

                entNTEnergySaved.Text = "0";
                btnNTFuelSaved.Text = "Not Applicable";
                entNTEnergyUsed.Text = "0";
                btnNTFuelUsed.Text = "Not Applicable";
            }
            else if (strNTType == "ACR Only")
            {
                // ACR Only keeps only the description editable among the feature fields. Every
                // energy and CO2 value is zeroed and both fuels are set to Not Applicable.
                lblNTDescription.IsEnabled = true;
                lblNTEnergySaved.IsEnabled = false;
                lblNTFuelSaved.IsEnabled = false;
                lblNTCO2Saved.IsEnabled = false;
                lblNTEnergyUsed.IsEnabled = false;
                lblNTFuelUsed.IsEnabled = false;
                lblNTCO2Used.IsEnabled = false;
                edNTDescription.IsEnabled = true;
                entNTEnergySaved.IsEnabled = false;
                btnNTFuelSaved.IsEnabled = false;
                entNTCO2Saved.IsEnabled = false;
                entNTEnergyUsed.IsEnabled = false;
                btnNTFuelUsed.IsEnabled = false;
                entNTCO2Used.IsEnabled = false;

                entNTEnergySaved.Text = "0";
                btnNTFuelSaved.Text = "Not Applicable";
                entNTCO2Saved.Text = "0";
                entNTEnergyUsed.Text = "0";
                btnNTFuelUsed.Text = "Not Applicable";
                entNTCO2Used.Text = "0";
            }
            else // Unknown
            {
                // With no recognised purpose nothing is editable, and unlike the other branches
                // the description text is also emptied.
                lblNTDescription.IsEnabled = false;
                lblNTEnergySaved.IsEnabled = false;
                lblNTFuelSaved.IsEnabled = false;
                lblNTCO2Saved.IsEnabled = false;
                lblNTEnergyUsed.IsEnabled = false;
                lblNTFuelUsed.IsEnabled = false;
                lblNTCO2Used.IsEnabled = false;
                edNTDescription.IsEnabled = false;
                entNTEnergySaved.IsEnabled = false;
                btnNTFuelSaved.IsEnabled = false;
                entNTCO2Saved.IsEnabled = false;
                entNTEnergyUsed.IsEnabled = false;
                btnNTFuelUsed.IsEnabled = false;
                entNTCO2Used.IsEnabled = false;

                edNTDescription.Text = "";
                entNTEnergySaved.Text = "0";
                btnNTFuelSaved.Text = "Not Applicable";
                entNTCO2Saved.Text = "0";
                entNTEnergyUsed.Text = "0";
                btnNTFuelUsed.Text = "Not Applicable";
                entNTCO2Used.Text = "0";
            }

            // save data
            SetData();

            // setup data
            bool bNTTypeACR;
            // The SetData just above has copied the button into the slot, so once loading is over
            // the stored type read here matches the screen. During GetData that save is skipped,
            // and the stored type is the one just loaded.
            if (intPartNo == 1 && RdSAP_994.IsNTTypeACR(objEntity3.NTType1) == true)
            {
                bNTTypeACR = true;
            }
            else if (intPartNo == 2 && RdSAP_994.IsNTTypeACR(objEntity3.NTType2) == true)
            {
                bNTTypeACR = true;
            }
            else if (intPartNo == 3 && RdSAP_994.IsNTTypeACR(objEntity3.NTType3) == true)
            {
                bNTTypeACR = true;
            }
            else if (intPartNo == 4 && RdSAP_994.IsNTTypeACR(objEntity3.NTType4) == true)
            {
                bNTTypeACR = true;
            }
            else if (intPartNo == 5 && RdSAP_994.IsNTTypeACR(objEntity3.NTType5) == true)
            {
                bNTTypeACR = true;
            }
            else if (intPartNo == 6 && RdSAP_994.IsNTTypeACR(objEntity3.NTType6) == true)
            {
                bNTTypeACR = true;
            }
            else
            {
                bNTTypeACR = false;
            }

            // update display
            if (bNTTypeACR == true)
            {
                // ACR purposes enable the twelve months and the 0.5 button. Their stored values
                // are kept.
                lblNTACR1.IsEnabled = true;
                lblNTACR2.IsEnabled = true;
                lblNTACR3.IsEnabled = true;
                lblNTACR4.IsEnabled = true;
                lblNTACR5.IsEnabled = true;
                lblNTACR6.IsEnabled = true;
                lblNTACR7.IsEnabled = true;
                lblNTACR8.IsEnabled = true;
                lblNTACR9.IsEnabled = true;
                lblNTACR10.IsEnabled = true;
                lblNTACR11.IsEnabled = true;
                lblNTACR12.IsEnabled = true;
                entNTACR1.IsEnabled = true;
                entNTACR2.IsEnabled = true;
                entNTACR3.IsEnabled = true;
                entNTACR4.IsEnabled = true;
                entNTACR5.IsEnabled = true;
                entNTACR6.IsEnabled = true;
                entNTACR7.IsEnabled = true;
                entNTACR8.IsEnabled = true;
                entNTACR9.IsEnabled = true;
                entNTACR10.IsEnabled = true;
                entNTACR11.IsEnabled = true;
                entNTACR12.IsEnabled = true;
                btnNTACR.IsEnabled = true;
            }
            else
            {
                // Any other purpose disables the months and zeroes them. Because the rates are
                // shared by all parts, the zeros replace them for every part index once SetData
                // stores them.
                lblNTACR1.IsEnabled = false;
                lblNTACR2.IsEnabled = false;
                lblNTACR3.IsEnabled = false;
                lblNTACR4.IsEnabled = false;
                lblNTACR5.IsEnabled = false;
                lblNTACR6.IsEnabled = false;
                lblNTACR7.IsEnabled = false;
                lblNTACR8.IsEnabled = false;
                lblNTACR9.IsEnabled = false;
                lblNTACR10.IsEnabled = false;
                lblNTACR11.IsEnabled = false;
                lblNTACR12.IsEnabled = false;
                entNTACR1.IsEnabled = false;
                entNTACR2.IsEnabled = false;
                entNTACR3.IsEnabled = false;
                entNTACR4.IsEnabled = false;
                entNTACR5.IsEnabled = false;
                entNTACR6.IsEnabled = false;
                entNTACR7.IsEnabled = false;
                entNTACR8.IsEnabled = false;
                entNTACR9.IsEnabled = false;
                entNTACR10.IsEnabled = false;
                entNTACR11.IsEnabled = false;
                entNTACR12.IsEnabled = false;

                // These zeros reach the entity through the SetData call after this block, the
                // second save in this method.
                entNTACR1.Text = "0";
                entNTACR2.Text = "0";
                entNTACR3.Text = "0";
                entNTACR4.Text = "0";
                entNTACR5.Text = "0";
                entNTACR6.Text = "0";
                entNTACR7.Text = "0";
                entNTACR8.Text = "0";
                entNTACR9.Text = "0";
                entNTACR10.Text = "0";
                entNTACR11.Text = "0";
                entNTACR12.Text = "0";
                btnNTACR.IsEnabled = false;
            }

            // save data
            SetData();

            // remove error
            if (btnNTType.Text != "(NOT RECORDED)")
            {
                // Remove error
                RemoveError(ref lblNTType);
            }
        }

        /// <summary>
        /// Callback NTDescription Changed
        /// </summary>
        public void Callback_NTDescription()
        {
            //remove error
            SetData();
            // Saves before checking, so an empty description is also stored. The error clears only
            // for non-empty text.
            if (!String.IsNullOrEmpty(edNTDescription.Text))
            {
                RemoveError(ref lblNTDescription);
            }
        }

        /// <summary>
        /// Callback NTEnergySaved Changed
        /// </summary>
        public void Callback_NTEnergySaved()
        {
            // Bounds and validates first, then clears the label's error whatever the value is.
            NTEnergySavedChanged(ref entNTEnergySaved);
            RemoveError(ref lblNTEnergySaved);
        }

        /// <summary>
        /// Callback NTFuelSaved Changed
        /// </summary>
        public void Callback_NTFuelSaved()
        {
            //remove error
            SetData();
            // The fuel error clears for any text other than (NOT RECORDED), including Not
            // Applicable set by Callback_NTType.
            if (btnNTFuelSaved.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblNTFuelSaved);
            }
        }

        /// <summary>
        /// Callback NTCO2Saved Changed
        /// </summary>
        public void Callback_NTCO2Saved()
        {
            // Bounds apply only under CO2 Reduction Only, but the error mark is cleared on every
            // call after load.
            NTCO2SavedChanged(ref entNTCO2Saved);
            RemoveError(ref lblNTCO2Saved);
        }

        /// <summary>
        /// Callback NTEnergyUsed Changed
        /// </summary>
        public void Callback_NTEnergyUsed()
        {
            // The zero lower bound inside NTEnergyUsedChanged lets 0 kWh stand, and the error is
            // then cleared.
            NTEnergyUsedChanged(ref entNTEnergyUsed);
            RemoveError(ref lblNTEnergyUsed);
        }

        /// <summary>
        /// Callback NTFuelUsed Changed
        /// </summary>
        public void Callback_NTFuelUsed()
        {
            //remove error
            SetData();
            if (btnNTFuelUsed.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblNTFuelUsed);
            }
        }

        /// <summary>
        /// Callback NTCO2Used Changed
        /// </summary>
        public void Callback_NTCO2Used()
        {
            // Same pairing as the other numeric callbacks: bound and validate, then clear the
            // label's error.
            NTCO2UsedChanged(ref entNTCO2Used);
            RemoveError(ref lblNTCO2Used);
        }

        /// <summary>
        /// Callback NTACR1 Changed
        /// </summary>
        public void Callback_NTACR1()
        {
            // Each month callback pairs NTACRChanged for its entry with RemoveError for its label.
            // The twelve differ only in which pair they pass.
            NTACRChanged(ref entNTACR1);
            RemoveError(ref lblNTACR1);
        }

        /// <summary>
        /// Callback NTACR2 Changed
        /// </summary>
        public void Callback_NTACR2()
        {
            NTACRChanged(ref entNTACR2);
            RemoveError(ref lblNTACR2);
        }

        /// <summary>
        /// Callback NTACR3 Changed
        /// </summary>
        public void Callback_NTACR3()
        {
            NTACRChanged(ref entNTACR3);
            RemoveError(ref lblNTACR3);
        }

        /// <summary>
        /// Callback NTACR4 Changed
        /// </summary>
        public void Callback_NTACR4()
        {
            NTACRChanged(ref entNTACR4);
            RemoveError(ref lblNTACR4);
        }

        /// <summary>
        /// Callback NTACR5 Changed
        /// </summary>
        public void Callback_NTACR5()
        {
            NTACRChanged(ref entNTACR5);
            RemoveError(ref lblNTACR5);
        }

        /// <summary>
        /// Callback NTACR6 Changed
        /// </summary>
        public void Callback_NTACR6()
        {
            NTACRChanged(ref entNTACR6);
            RemoveError(ref lblNTACR6);
        }

        /// <summary>
        /// Callback NTACR7 Changed
        /// </summary>
        public void Callback_NTACR7()
        {
            NTACRChanged(ref entNTACR7);
            RemoveError(ref lblNTACR7);
        }

        /// <summary>
        /// Callback NTACR8 Changed
        /// </summary>
        public void Callback_NTACR8()
        {
            NTACRChanged(ref entNTACR8);
            RemoveError(ref lblNTACR8);
        }

        /// <summary>
        /// Callback NTACR9 Changed
        /// </summary>
        public void Callback_NTACR9()
        {
            NTACRChanged(ref entNTACR9);
            RemoveError(ref lblNTACR9);
        }

        /// <summary>
        /// Callback NTACR10 Changed
        /// </summary>
        public void Callback_NTACR10()
        {
            NTACRChanged(ref entNTACR10);
            RemoveError(ref lblNTACR10);
        }

        /// <summary>
        /// Callback NTACR11 Changed
        /// </summary>
        public void Callback_NTACR11()
        {
            NTACRChanged(ref entNTACR11);
            RemoveError(ref lblNTACR11);
        }

        /// <summary>
        /// Callback NTACR12 Changed
        /// </summary>
        public void Callback_NTACR12()
        {
            NTACRChanged(ref entNTACR12);
            RemoveError(ref lblNTACR12);
        }
    }
}
