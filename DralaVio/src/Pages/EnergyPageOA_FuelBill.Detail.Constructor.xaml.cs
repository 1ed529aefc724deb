/*
 * Builds the whole fuel-bill detail form in code. Five two-column grids are filled row by row with
 * a label on the left and a switch, action-list button or numeric entry on the right:
 * standard-tariff electricity, off-peak electricity, gas, community heating and one other fuel.
 * The intRow field is a cursor that each grid resets to zero and then advances past fields, spacer
 * rows and separators, so every grid's RowDefinitions must match its cursor steps exactly. Each
 * grid is wrapped in a StackLayout, and the five layouts plus the hidden sub-header grid go by ref
 * to CreateDetailPage5. Only after that does GetData load stored values into the finished
 * controls.
 */
using System;
using Xamarin.Forms;
using DralaVio.Access.Entities;
using DralaVio.Common;

namespace DralaVio.Pages
{
    public partial class EnergyOA_Detail_FuelBill : ContentPage
    {
        /// <summary>
        /// The whole page is created, placed and wired inside this one constructor, in a fixed
        /// order: the five grids, then their wrapping layouts, then the page content, then the
        /// stored values, then the size handler. Every handler is attached as its control is made,
        /// not in a later pass. So the switch, button and entry handlers are already subscribed
        /// when GetData writes values into the controls, and any of them that a programmatic change
        /// can raise will run during that load.
        /// </summary>
        public EnergyOA_Detail_FuelBill()
        {
            // The sub-header grid is created hidden before InitializeComponent and before any
            // content, then passed by ref to CreateDetailPage5 at the end of the build. A by-ref
            // argument lets that call store a different grid in objGridSubHeader. Code that uses
            // the field should therefore read it after that call has returned rather than keep a
            // reference taken earlier.
            objGridSubHeader = new Grid() { IsVisible = false };

            // InitializeComponent loads the XAML half of this partial class. Any Content that the
            // markup sets is replaced near the end of this constructor, where the page built by
            // CreateDetailPage5 is assigned to Content.
            InitializeComponent();

            // IsBusy is raised here and cleared only by the last statement of the constructor. The
            // page therefore reports itself busy across the grid build, the CreateDetailPage5
            // call, the GetData load and the size-handler wiring.
            IsBusy = true;

            // The page adds no inset of its own. The visible side gaps come from each content
            // grid's Margin: 10 units on the left, right and bottom, and 0 on top.
            this.Padding = new Thickness(0, 0, 0, 0);

            //****************************************************************************
            //CONTENT ELECTRICITY (STANDARD TARIFF)
            //****************************************************************************
            objGridContent_Electricity_Standard = new Grid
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
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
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
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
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
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                },
                BackgroundColor = UserInterface.objColorGrid,
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 10),
            };

            // The 37 rows defined above are used in this order: header 0 and fields 1 to 5, a
            // spacer, line and spacer band at 6 to 8, renewable header 9 with fields 10 to 13,
            // band 14 to 16, standing-charge header 17 with fields 18 to 20, band 21 to 23,
            // two-price header 24 with fields 25 to 28, band 29 to 31, VAT header 32 with field
            // 33, and a closing band 34 to 36. A field added without a matching Auto row pushes
            // everything below it onto rows of the wrong height.
            intRow = 0;

            //Label
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Electricity (Standard Tariff)");
            // Children.Add(view, left, right, top, bottom) treats right and bottom as exclusive
            // bounds. The call 0, 2, intRow, intRow + 1 therefore spans both the fixed 210-unit
            // label column and the star column, which takes all remaining width, for exactly one
            // row. Headings, shading bands and separators all use this form.
            objGridContent_Electricity_Standard.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
            // Each field row ends with intRow++, except the last field of a section, where the
            // separator steps advance the cursor instead. Keeping that rule is what lands each
            // separator on a 3-unit row and each heading on an Auto row.
            intRow++;

            //Switches
            lblElectricityStandard_Applicable = UserInterface.CreateLabelEx("Fuel Bill Information Available :");
            // The three-argument Add takes column then row. Labels always sit in column 0, which
            // is fixed at 210 units wide whatever the screen width, while the inputs get the star
            // column.
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard_Applicable, 0, intRow);
            swElectricityStandard_Applicable = UserInterface.CreateSwitch(false);
            // Centring keeps the switch level with its label when the label's text makes the Auto
            // row taller than the switch needs.
            swElectricityStandard_Applicable.VerticalOptions = LayoutOptions.Center;
            // The Toggled handler is attached as soon as the switch exists. Xamarin.Forms raises
            // Toggled whenever IsToggled changes, whether the user or code changes it. A value
            // written to this switch by GetData later in the constructor therefore also reaches
            // swElectricityStandard_Applicable_Toggled.
            swElectricityStandard_Applicable.Toggled += new EventHandler<ToggledEventArgs>(swElectricityStandard_Applicable_Toggled);
            objGridContent_Electricity_Standard.Children.Add(swElectricityStandard_Applicable, 1, intRow);
            intRow++;

            // The shading box is added to row 2 before that row's label and button. Children added
            // earlier are drawn underneath, so the tint sits behind both controls across both
            // columns. Within each section the bands alternate, starting unshaded on the first
            // field after the heading: here rows 2 and 4 are tinted, and rows 1, 3 and 5 are not.
            BoxView objShading = UserInterface.CreateShading();//shading
            objGridContent_Electricity_Standard.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityStandard_BillType = UserInterface.CreateLabelEx("Meter Reading Type :");
            lblElectricityStandard_BillType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard_BillType, 0, intRow);
            // Every action-list button in this file starts with the text "(NOT RECORDED)" and the
            // same second argument, false. The meter reading type for this tariff is picked
            // through this button's Clicked handler.
            btnElectricityStandard_BillType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            // Capitals is set to the string "false", not to a bool. The same assignment is made on
            // every action-list and inline button in the file.
            btnElectricityStandard_BillType.Capitals = "false";
            btnElectricityStandard_BillType.Clicked += new EventHandler(btnElectricityStandard_BillType_OnButtonClicked);
            objGridContent_Electricity_Standard.Children.Add(btnElectricityStandard_BillType, 1, intRow);
            // The inline default button is labelled with the string form of
            // OA_BillType.ActualReadings. It is placed in the same cell as the list button, column
            // 1 of row 2, and aligned to the end. Because it is added after the list button, it is
            // drawn over that button's right-hand end rather than getting a cell of its own.
            btnElectricityStandard_BillTypeDefault = UserInterface.CreateButtonInline(OA_BillType.ActualReadings.GetEnumString());
            btnElectricityStandard_BillTypeDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnElectricityStandard_BillTypeDefault.Capitals = "false";
            btnElectricityStandard_BillTypeDefault.HorizontalOptions = LayoutOptions.End;
            // The default button has its own Clicked handler, separate from the list button's. The
            // two paths, picking from the list and taking the one-tap default, are therefore
            // handled by different methods.
            btnElectricityStandard_BillTypeDefault.Clicked += new EventHandler(btnElectricityStandard_BillTypeDefault_OnButtonClicked);
            objGridContent_Electricity_Standard.Children.Add(btnElectricityStandard_BillTypeDefault, 1, intRow);
            intRow++;

            lblElectricityStandard_EnergyUsed = UserInterface.CreateLabelEx("Energy Used (kWh) :");
            lblElectricityStandard_EnergyUsed.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard_EnergyUsed, 0, intRow);
            // Each numeric entry in this file is created with IsEnabled false, and nothing in this
            // constructor turns one back on. An entry accepts input only after other code enables
            // it. While disabled, the user cannot focus it, so its Focused handler cannot run from
            // a tap.
            entElectricityStandard_EnergyUsed = UserInterface.CreateEntryNumeric();
            entElectricityStandard_EnergyUsed.IsEnabled = false;
            // Focused is the only entry event hooked in this constructor. No TextChanged or
            // Completed handler is attached to any entry here.
            entElectricityStandard_EnergyUsed.Focused += new EventHandler<FocusEventArgs>(entElectricityStandard_EnergyUsed_Focused);
            // Energy used sits on row 3, an unshaded row between the shaded meter-type row and the
            // shaded period row.
            objGridContent_Electricity_Standard.Children.Add(entElectricityStandard_EnergyUsed, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Electricity_Standard.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityStandard_Period = UserInterface.CreateLabelEx("Period to which Energy Used Relates (months) :");
            lblElectricityStandard_Period.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard_Period, 0, intRow);
            entElectricityStandard_Period = UserInterface.CreateEntryNumeric();
            entElectricityStandard_Period.IsEnabled = false;
            // The period entry on row 4 gets the same disabled start and focus hook as the energy
            // entry above it.
            entElectricityStandard_Period.Focused += new EventHandler<FocusEventArgs>(entElectricityStandard_Period_Focused);
            objGridContent_Electricity_Standard.Children.Add(entElectricityStandard_Period, 1, intRow);
            // The period default button shares column 1 of row 4 with the entry and is end-aligned
            // over it. Its text is the literal "12 Months", while the other default buttons take
            // their text from an enum's GetEnumString.
            btnElectricityStandard_PeriodDefault = UserInterface.CreateButtonInline("12 Months");
            btnElectricityStandard_PeriodDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnElectricityStandard_PeriodDefault.Capitals = "false";
            btnElectricityStandard_PeriodDefault.HorizontalOptions = LayoutOptions.End;
            btnElectricityStandard_PeriodDefault.Clicked += new EventHandler(btnElectricityStandard_PeriodDefault_OnButtonClicked);
            objGridContent_Electricity_Standard.Children.Add(btnElectricityStandard_PeriodDefault, 1, intRow);
            intRow++;

            // Charging Method on row 5 is the last field of this section, so no intRow++ follows
            // it. The separator steps below start from 5.
            lblElectricityStandard_ChargingType = UserInterface.CreateLabelEx("Charging Method :");
            lblElectricityStandard_ChargingType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard_ChargingType, 0, intRow);
            btnElectricityStandard_ChargingType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnElectricityStandard_ChargingType.Capitals = "false";
            btnElectricityStandard_ChargingType.Clicked += new EventHandler(btnElectricityStandard_ChargingType_OnButtonClicked);
            objGridContent_Electricity_Standard.Children.Add(btnElectricityStandard_ChargingType, 1, intRow);
            // This default button is labelled with the string form of
            // OA_ChargingType.StandingChargeAndUnitPrice. Like the other defaults, it overlays the
            // right end of the list button in the same cell.
            btnElectricityStandard_ChargingTypeDefault = UserInterface.CreateButtonInline(OA_ChargingType.StandingChargeAndUnitPrice.GetEnumString());
            btnElectricityStandard_ChargingTypeDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnElectricityStandard_ChargingTypeDefault.Capitals = "false";
            btnElectricityStandard_ChargingTypeDefault.HorizontalOptions = LayoutOptions.End;
            btnElectricityStandard_ChargingTypeDefault.Clicked += new EventHandler(btnElectricityStandard_ChargingTypeDefault_OnButtonClicked);
            objGridContent_Electricity_Standard.Children.Add(btnElectricityStandard_ChargingTypeDefault, 1, intRow);

            //Separator
            intRow = intRow + 2;
            // intRow has gone from 5 to 7. The +2 skipped the 5-unit spacer on row 6 and landed on
            // the 3-unit row 7, where this line spans both columns. With RowSpacing 5, the gap
            // above the line is 15 units: 5 of spacing, the 5-unit spacer, then 5 more spacing.
            BoxView objSeparator_Electricity_Standard1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent_Electricity_Standard.Children.Add(objSeparator_Electricity_Standard1, 0, 2, intRow, intRow + 1);
            // This second +2 skips the spacer on row 8 and lands on row 9 for the next heading.
            // Every separator in the file is reached the same way, sitting in the middle of a
            // spacer, line and spacer band.
            intRow = intRow + 2;
            // Sub-section headings use CreateLabelExSubHeader2. The grid's own title on row 0 used
            // CreateLabelSubHeader. Both span the two columns.
            lblSubTitle1a = UserInterface.CreateLabelExSubHeader2("Renewable Electricity Generation");
            objGridContent_Electricity_Standard.Children.Add(lblSubTitle1a, 0, 2, intRow, intRow + 1);
            intRow++;

            //Switches
            lblElectricityStandard_EnergyGenerationPresent = UserInterface.CreateLabelEx("Renewable Electricity Generation Present :");
            // The renewable-generation switch opens this section on row 10 and, as the first field
            // after a heading, is unshaded. Only the standard electricity grid has this section;
            // the off-peak, gas, community and other grids go straight to their charge sections.
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard_EnergyGenerationPresent, 0, intRow);
            swElectricityStandard_EnergyGenerationPresent = UserInterface.CreateSwitch(false);
            swElectricityStandard_EnergyGenerationPresent.VerticalOptions = LayoutOptions.Center;
            // This switch has its own Toggled handler, so its state is handled apart from the
            // fuel-bill switch on row 1.
            swElectricityStandard_EnergyGenerationPresent.Toggled += new EventHandler<ToggledEventArgs>(swElectricityStandard_EnergyGenerationPresent_Toggled);
            objGridContent_Electricity_Standard.Children.Add(swElectricityStandard_EnergyGenerationPresent, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            // Row 11 is tinted, continuing the alternation from the unshaded switch row above.
            objGridContent_Electricity_Standard.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityStandard_EnergyGeneratedPV = UserInterface.CreateLabelEx("Photovoltaics (kWh/year) :");
            lblElectricityStandard_EnergyGeneratedPV.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard_EnergyGeneratedPV, 0, intRow);
            // The photovoltaic entry's label gives its unit as kWh per year, while the energy-used
            // entry above is paired with a period in months.
            entElectricityStandard_EnergyGeneratedPV = UserInterface.CreateEntryNumeric();
            entElectricityStandard_EnergyGeneratedPV.IsEnabled = false;
            entElectricityStandard_EnergyGeneratedPV.Focused += new EventHandler<FocusEventArgs>(entElectricityStandard_EnergyGeneratedPV_Focused);
            objGridContent_Electricity_Standard.Children.Add(entElectricityStandard_EnergyGeneratedPV, 1, intRow);
            intRow++;

            lblElectricityStandard_EnergyGeneratedMC = UserInterface.CreateLabelEx("Micro-CHP (kWh/year) :");
            lblElectricityStandard_EnergyGeneratedMC.HorizontalOptions = LayoutOptions.FillAndExpand;
            // The micro-CHP entry sits on row 12, unshaded between the two tinted generation rows.
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard_EnergyGeneratedMC, 0, intRow);
            entElectricityStandard_EnergyGeneratedMC = UserInterface.CreateEntryNumeric();
            entElectricityStandard_EnergyGeneratedMC.IsEnabled = false;
            entElectricityStandard_EnergyGeneratedMC.Focused += new EventHandler<FocusEventArgs>(entElectricityStandard_EnergyGeneratedMC_Focused);
            objGridContent_Electricity_Standard.Children.Add(entElectricityStandard_EnergyGeneratedMC, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Electricity_Standard.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityStandard_EnergyGeneratedWT = UserInterface.CreateLabelEx("Wind Turbines (kWh/year) :");
            lblElectricityStandard_EnergyGeneratedWT.HorizontalOptions = LayoutOptions.FillAndExpand;
            // The wind-turbine entry on row 13 is the last generation field, so the cursor stays
            // at 13 for the separator steps.
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard_EnergyGeneratedWT, 0, intRow);
            entElectricityStandard_EnergyGeneratedWT = UserInterface.CreateEntryNumeric();
            entElectricityStandard_EnergyGeneratedWT.IsEnabled = false;
            entElectricityStandard_EnergyGeneratedWT.Focused += new EventHandler<FocusEventArgs>(entElectricityStandard_EnergyGeneratedWT_Focused);
            objGridContent_Electricity_Standard.Children.Add(entElectricityStandard_EnergyGeneratedWT, 1, intRow);

            //Separator
            intRow = intRow + 2;
            // The cursor moved from 13 to 15, past the spacer on row 14, so this line sits on the
            // 3-unit row 15.
            BoxView objSeparator_Electricity_Standard2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent_Electricity_Standard.Children.Add(objSeparator_Electricity_Standard2, 0, 2, intRow, intRow + 1);
            // This step skips the spacer on row 16 and lands on 17 for the standing-charge
            // heading.
            intRow = intRow + 2;
            lblSubTitle1b = UserInterface.CreateLabelExSubHeader2("Standing Charge and Unit Price");
            objGridContent_Electricity_Standard.Children.Add(lblSubTitle1b, 0, 2, intRow, intRow + 1);
            // The cursor moves to row 18, the first field of the standing-charge section, which is
            // left unshaded.
            intRow++;

            //Unit Prices 1
            lblElectricityStandard1_StandingChargeBillingPeriod = UserInterface.CreateLabelEx("Standing Charge Type :");
            // The standing charge type on row 18 is chosen from the list button, with a default
            // button labelled from OA_BillingPeriod.Yearly overlaid at its right end.
            lblElectricityStandard1_StandingChargeBillingPeriod.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard1_StandingChargeBillingPeriod, 0, intRow);
            btnElectricityStandard1_StandingChargeBillingPeriod = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnElectricityStandard1_StandingChargeBillingPeriod.Capitals = "false";
            btnElectricityStandard1_StandingChargeBillingPeriod.Clicked += new EventHandler(btnElectricityStandard1_StandingChargeBillingPeriod_OnButtonClicked);
            objGridContent_Electricity_Standard.Children.Add(btnElectricityStandard1_StandingChargeBillingPeriod, 1, intRow);
            // The same OA_BillingPeriod.Yearly default also appears on the initial unit price type
            // rows of the two-price sections. Each copy has a Clicked handler of its own.
            btnElectricityStandard1_StandingChargeBillingPeriodDefault = UserInterface.CreateButtonInline(OA_BillingPeriod.Yearly.GetEnumString());
            btnElectricityStandard1_StandingChargeBillingPeriodDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnElectricityStandard1_StandingChargeBillingPeriodDefault.Capitals = "false";
            btnElectricityStandard1_StandingChargeBillingPeriodDefault.HorizontalOptions = LayoutOptions.End;
            btnElectricityStandard1_StandingChargeBillingPeriodDefault.Clicked += new EventHandler(btnElectricityStandard1_StandingChargeBillingPeriodDefault_OnButtonClicked);
            objGridContent_Electricity_Standard.Children.Add(btnElectricityStandard1_StandingChargeBillingPeriodDefault, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            // Row 19 is tinted and holds the standing charge amount; its label states the unit as
            // pounds per year.
            objGridContent_Electricity_Standard.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityStandard1_StandingChargeCost = UserInterface.CreateLabelEx("Standing Charge (£/year) :");
            lblElectricityStandard1_StandingChargeCost.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard1_StandingChargeCost, 0, intRow);
            entElectricityStandard1_StandingChargeCost = UserInterface.CreateEntryNumeric();
            entElectricityStandard1_StandingChargeCost.IsEnabled = false;
            entElectricityStandard1_StandingChargeCost.Focused += new EventHandler<FocusEventArgs>(entElectricityStandard1_StandingChargeCost_Focused);
            objGridContent_Electricity_Standard.Children.Add(entElectricityStandard1_StandingChargeCost, 1, intRow);
            intRow++;

            // The unit price on row 20 ends the section unshaded, and the cursor is left at 20 for
            // the separator steps.
            lblElectricityStandard1_UnitPrice = UserInterface.CreateLabelEx("Unit Price (pence/kWh) :");
            lblElectricityStandard1_UnitPrice.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard1_UnitPrice, 0, intRow);
            entElectricityStandard1_UnitPrice = UserInterface.CreateEntryNumeric();
            entElectricityStandard1_UnitPrice.IsEnabled = false;
            entElectricityStandard1_UnitPrice.Focused += new EventHandler<FocusEventArgs>(entElectricityStandard1_UnitPrice_Focused);
            objGridContent_Electricity_Standard.Children.Add(entElectricityStandard1_UnitPrice, 1, intRow);

            //Separator
            intRow = intRow + 2;
            // The cursor went from 20 to 22, skipping the spacer on row 21, so this line lands on
            // the 3-unit row 22.
            BoxView objSeparator_Electricity_Standard3 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent_Electricity_Standard.Children.Add(objSeparator_Electricity_Standard3, 0, 2, intRow, intRow + 1);
            // This step skips the spacer on row 23 and lands on 24 for the two-price heading. That
            // section fills rows 25 to 28 with four fields.
            intRow = intRow + 2;
            lblSubTitle1c = UserInterface.CreateLabelExSubHeader2("Two Unit Prices");
            objGridContent_Electricity_Standard.Children.Add(lblSubTitle1c, 0, 2, intRow, intRow + 1);
            intRow++;

            //Unit Prices 2
            lblElectricityStandard2_BillingPeriod1 = UserInterface.CreateLabelEx("Initial Unit Price Type :");
            // Initial unit price type on row 25 is the first, unshaded field of the two-price
            // section.
            lblElectricityStandard2_BillingPeriod1.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard2_BillingPeriod1, 0, intRow);
            btnElectricityStandard2_BillingPeriod1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnElectricityStandard2_BillingPeriod1.Capitals = "false";
            btnElectricityStandard2_BillingPeriod1.Clicked += new EventHandler(btnElectricityStandard2_BillingPeriod1_OnButtonClicked);
            objGridContent_Electricity_Standard.Children.Add(btnElectricityStandard2_BillingPeriod1, 1, intRow);
            // Its default button is labelled with the same Yearly string as the standing-charge
            // default, but it is wired to
            // btnElectricityStandard2_BillingPeriod1Default_OnButtonClicked.
            btnElectricityStandard2_BillingPeriod1Default = UserInterface.CreateButtonInline(OA_BillingPeriod.Yearly.GetEnumString());
            btnElectricityStandard2_BillingPeriod1Default.BackgroundColor = UserInterface.objColorDralaVio;
            btnElectricityStandard2_BillingPeriod1Default.Capitals = "false";
            btnElectricityStandard2_BillingPeriod1Default.HorizontalOptions = LayoutOptions.End;
            btnElectricityStandard2_BillingPeriod1Default.Clicked += new EventHandler(btnElectricityStandard2_BillingPeriod1Default_OnButtonClicked);
            objGridContent_Electricity_Standard.Children.Add(btnElectricityStandard2_BillingPeriod1Default, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            // Row 26 is tinted and holds the number of units charged at the initial price.
            objGridContent_Electricity_Standard.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityStandard2_NoOfUnits1 = UserInterface.CreateLabelEx("Initial Number of Units :");
            lblElectricityStandard2_NoOfUnits1.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard2_NoOfUnits1, 0, intRow);
            entElectricityStandard2_NoOfUnits1 = UserInterface.CreateEntryNumeric();
            entElectricityStandard2_NoOfUnits1.IsEnabled = false;
            entElectricityStandard2_NoOfUnits1.Focused += new EventHandler<FocusEventArgs>(entElectricityStandard2_NoOfUnits1_Focused);
            objGridContent_Electricity_Standard.Children.Add(entElectricityStandard2_NoOfUnits1, 1, intRow);
            intRow++;

            lblElectricityStandard2_UnitPrice1 = UserInterface.CreateLabelEx("Initial Unit Price (pence/kWh) :");
            lblElectricityStandard2_UnitPrice1.HorizontalOptions = LayoutOptions.FillAndExpand;
            // The initial unit price sits on row 27, unshaded.
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard2_UnitPrice1, 0, intRow);
            entElectricityStandard2_UnitPrice1 = UserInterface.CreateEntryNumeric();
            entElectricityStandard2_UnitPrice1.IsEnabled = false;
            entElectricityStandard2_UnitPrice1.Focused += new EventHandler<FocusEventArgs>(entElectricityStandard2_UnitPrice1_Focused);
            objGridContent_Electricity_Standard.Children.Add(entElectricityStandard2_UnitPrice1, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            // Row 28 is tinted and holds the follow-on unit price, the last field of this section,
            // so no increment follows.
            objGridContent_Electricity_Standard.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityStandard2_UnitPrice2 = UserInterface.CreateLabelEx("Follow-on Unit Price (pence/kWh) :");
            lblElectricityStandard2_UnitPrice2.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard2_UnitPrice2, 0, intRow);
            entElectricityStandard2_UnitPrice2 = UserInterface.CreateEntryNumeric();
            entElectricityStandard2_UnitPrice2.IsEnabled = false;
            entElectricityStandard2_UnitPrice2.Focused += new EventHandler<FocusEventArgs>(entElectricityStandard2_UnitPrice2_Focused);
            objGridContent_Electricity_Standard.Children.Add(entElectricityStandard2_UnitPrice2, 1, intRow);

            //Separator
            intRow = intRow + 2;
            BoxView objSeparator_Electricity_Standard4 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            // The cursor went from 28 to 30, past the spacer on row 29, placing this line on the
            // 3-unit row 30.
            objGridContent_Electricity_Standard.Children.Add(objSeparator_Electricity_Standard4, 0, 2, intRow, intRow + 1);
            intRow = intRow + 2;
            lblSubTitle1d = UserInterface.CreateLabelExSubHeader2("VAT");
            // After the step to 32, past the spacer on row 31, the VAT heading takes row 32.
            objGridContent_Electricity_Standard.Children.Add(lblSubTitle1d, 0, 2, intRow, intRow + 1);
            intRow++;

            //Switches
            lblElectricityStandard_VATInclusive = UserInterface.CreateLabelEx("VAT Inclusive :");
            // The VAT switch on row 33 is the only field of its section and gets no shading band.
            objGridContent_Electricity_Standard.Children.Add(lblElectricityStandard_VATInclusive, 0, intRow);
            swElectricityStandard_VATInclusive = UserInterface.CreateSwitch(false);
            swElectricityStandard_VATInclusive.VerticalOptions = LayoutOptions.Center;
            // Like the other switches, it is subscribed before GetData runs, so a stored VAT flag
            // written during the load also raises swElectricityStandard_VATInclusive_Toggled.
            swElectricityStandard_VATInclusive.Toggled += new EventHandler<ToggledEventArgs>(swElectricityStandard_VATInclusive_Toggled);
            objGridContent_Electricity_Standard.Children.Add(swElectricityStandard_VATInclusive, 1, intRow);

            //Separator
            intRow = intRow + 2;
            BoxView objSeparator_Electricity_Standard5 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            // The closing line lands on row 35, and the last 5-unit row, 36, is left empty as
            // padding beneath it inside the grid.
            objGridContent_Electricity_Standard.Children.Add(objSeparator_Electricity_Standard5, 0, 2, intRow, intRow + 1);

            //****************************************************************************
            //CONTENT ELECTRICITY (OFF-PEAK TARIFF)
            //****************************************************************************
            objGridContent_Electricity_OffPeak = new Grid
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
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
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
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                },
                BackgroundColor = UserInterface.objColorGrid,
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 10),
            };

            // The cursor is reset because intRow is shared by all five grids. The off-peak grid's
            // 32 rows are used as header 0 and fields 1 to 6, band 7 to 9, standing-charge header
            // 10 with fields 11 to 14, band 15 to 17, two high-rate prices header 18 with fields
            // 19 to 23, band 24 to 26, VAT header 27 with field 28, and a closing band 29 to 31.
            intRow = 0;

            //Label
            lblSubTitle2 = UserInterface.CreateLabelSubHeader("Electricity (Off-Peak Tariff)");
            // The title spans both columns of row 0. The same column layout as the standard grid,
            // 210 fixed units plus a star column, keeps labels aligned across the tariffs.
            objGridContent_Electricity_OffPeak.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
            intRow++;

            //Switches
            lblElectricityOffPeak_Applicable = UserInterface.CreateLabelEx("Fuel Bill Information Available :");
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak_Applicable, 0, intRow);
            swElectricityOffPeak_Applicable = UserInterface.CreateSwitch(false);
            swElectricityOffPeak_Applicable.VerticalOptions = LayoutOptions.Center;
            // The off-peak fuel-bill switch has its own Toggled handler, distinct from the
            // standard tariff's, so each tariff's availability is handled separately.
            swElectricityOffPeak_Applicable.Toggled += new EventHandler<ToggledEventArgs>(swElectricityOffPeak_Applicable_Toggled);
            objGridContent_Electricity_OffPeak.Children.Add(swElectricityOffPeak_Applicable, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            // Row 2 is tinted under the meter reading type, matching the alternation used in every
            // grid.
            objGridContent_Electricity_OffPeak.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityOffPeak_BillType = UserInterface.CreateLabelEx("Meter Reading Type :");
            lblElectricityOffPeak_BillType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak_BillType, 0, intRow);
            btnElectricityOffPeak_BillType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnElectricityOffPeak_BillType.Capitals = "false";
            btnElectricityOffPeak_BillType.Clicked += new EventHandler(btnElectricityOffPeak_BillType_OnButtonClicked);
            objGridContent_Electricity_OffPeak.Children.Add(btnElectricityOffPeak_BillType, 1, intRow);
            // The off-peak meter type default is also the string form of
            // OA_BillType.ActualReadings, with its own click handler.
            btnElectricityOffPeak_BillTypeDefault = UserInterface.CreateButtonInline(OA_BillType.ActualReadings.GetEnumString());
            btnElectricityOffPeak_BillTypeDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnElectricityOffPeak_BillTypeDefault.Capitals = "false";
            btnElectricityOffPeak_BillTypeDefault.HorizontalOptions = LayoutOptions.End;
            btnElectricityOffPeak_BillTypeDefault.Clicked += new EventHandler(btnElectricityOffPeak_BillTypeDefault_OnButtonClicked);
            objGridContent_Electricity_OffPeak.Children.Add(btnElectricityOffPeak_BillTypeDefault, 1, intRow);
            intRow++;

            lblElectricityOffPeak_HighRateEnergyUsed = UserInterface.CreateLabelEx("High-Rate Energy Used (kWh) :");
            lblElectricityOffPeak_HighRateEnergyUsed.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak_HighRateEnergyUsed, 0, intRow);
            // Off-peak usage is entered in two figures. High-rate energy goes on unshaded row 3
            // and low-rate energy on tinted row 4.
            entElectricityOffPeak_HighRateEnergyUsed = UserInterface.CreateEntryNumeric();
            entElectricityOffPeak_HighRateEnergyUsed.IsEnabled = false;
            entElectricityOffPeak_HighRateEnergyUsed.Focused += new EventHandler<FocusEventArgs>(entElectricityOffPeak_HighRateEnergyUsed_Focused);
            objGridContent_Electricity_OffPeak.Children.Add(entElectricityOffPeak_HighRateEnergyUsed, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Electricity_OffPeak.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityOffPeak_LowRateEnergyUsed = UserInterface.CreateLabelEx("Low-Rate Energy Used (kWh) :");
            lblElectricityOffPeak_LowRateEnergyUsed.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak_LowRateEnergyUsed, 0, intRow);
            // The low-rate energy entry has a separate Focused handler from the high-rate one.
            entElectricityOffPeak_LowRateEnergyUsed = UserInterface.CreateEntryNumeric();
            entElectricityOffPeak_LowRateEnergyUsed.IsEnabled = false;
            entElectricityOffPeak_LowRateEnergyUsed.Focused += new EventHandler<FocusEventArgs>(entElectricityOffPeak_LowRateEnergyUsed_Focused);
            objGridContent_Electricity_OffPeak.Children.Add(entElectricityOffPeak_LowRateEnergyUsed, 1, intRow);
            intRow++;

            // Because of the extra energy row, the period falls on row 5 and is unshaded here,
            // while in the standard grid the period row is tinted.
            lblElectricityOffPeak_Period = UserInterface.CreateLabelEx("Period to which Energy Used Relates (months) :");
            lblElectricityOffPeak_Period.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak_Period, 0, intRow);
            entElectricityOffPeak_Period = UserInterface.CreateEntryNumeric();
            entElectricityOffPeak_Period.IsEnabled = false;
            entElectricityOffPeak_Period.Focused += new EventHandler<FocusEventArgs>(entElectricityOffPeak_Period_Focused);
            objGridContent_Electricity_OffPeak.Children.Add(entElectricityOffPeak_Period, 1, intRow);
            // The off-peak period default carries the same literal "12 Months" text and its own
            // handler.
            btnElectricityOffPeak_PeriodDefault = UserInterface.CreateButtonInline("12 Months");
            btnElectricityOffPeak_PeriodDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnElectricityOffPeak_PeriodDefault.Capitals = "false";
            btnElectricityOffPeak_PeriodDefault.HorizontalOptions = LayoutOptions.End;
            btnElectricityOffPeak_PeriodDefault.Clicked += new EventHandler(btnElectricityOffPeak_PeriodDefault_OnButtonClicked);
            objGridContent_Electricity_OffPeak.Children.Add(btnElectricityOffPeak_PeriodDefault, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            // The charging method moves to tinted row 6 and is the last field of the first
            // section.
            objGridContent_Electricity_OffPeak.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityOffPeak_ChargingType = UserInterface.CreateLabelEx("Charging Method :");
            lblElectricityOffPeak_ChargingType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak_ChargingType, 0, intRow);
            btnElectricityOffPeak_ChargingType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnElectricityOffPeak_ChargingType.Capitals = "false";
            btnElectricityOffPeak_ChargingType.Clicked += new EventHandler(btnElectricityOffPeak_ChargingType_OnButtonClicked);
            objGridContent_Electricity_OffPeak.Children.Add(btnElectricityOffPeak_ChargingType, 1, intRow);
            btnElectricityOffPeak_ChargingTypeDefault = UserInterface.CreateButtonInline(OA_ChargingType.StandingChargeAndUnitPrice.GetEnumString());
            btnElectricityOffPeak_ChargingTypeDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnElectricityOffPeak_ChargingTypeDefault.Capitals = "false";
            btnElectricityOffPeak_ChargingTypeDefault.HorizontalOptions = LayoutOptions.End;
            btnElectricityOffPeak_ChargingTypeDefault.Clicked += new EventHandler(btnElectricityOffPeak_ChargingTypeDefault_OnButtonClicked);
            objGridContent_Electricity_OffPeak.Children.Add(btnElectricityOffPeak_ChargingTypeDefault, 1, intRow);

            //Separator
            intRow = intRow + 2;
            // The cursor went from 6 to 8, past the spacer on row 7, so this line takes the 3-unit
            // row 8.
            BoxView objSeparator_Electricity_OffPeak1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent_Electricity_OffPeak.Children.Add(objSeparator_Electricity_OffPeak1, 0, 2, intRow, intRow + 1);
            // This step skips the spacer on row 9 so the standing-charge heading lands on row 10.
            intRow = intRow + 2;

            lblSubTitle2a = UserInterface.CreateLabelExSubHeader2("Standing Charge and Unit Price");
            objGridContent_Electricity_OffPeak.Children.Add(lblSubTitle2a, 0, 2, intRow, intRow + 1);
            intRow++;

            // The off-peak charge section has four fields on rows 11 to 14: standing charge type,
            // standing charge, high-rate price and low-rate price.
            lblElectricityOffPeak1_StandingChargeBillingPeriod = UserInterface.CreateLabelEx("Standing Charge Type :");
            lblElectricityOffPeak1_StandingChargeBillingPeriod.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak1_StandingChargeBillingPeriod, 0, intRow);
            btnElectricityOffPeak1_StandingChargeBillingPeriod = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnElectricityOffPeak1_StandingChargeBillingPeriod.Capitals = "false";
            btnElectricityOffPeak1_StandingChargeBillingPeriod.Clicked += new EventHandler(btnElectricityOffPeak1_StandingChargeBillingPeriod_OnButtonClicked);
            objGridContent_Electricity_OffPeak.Children.Add(btnElectricityOffPeak1_StandingChargeBillingPeriod, 1, intRow);
            // The off-peak standing charge default is labelled from OA_BillingPeriod.Yearly and
            // overlaid on the list button in column 1.
            btnElectricityOffPeak1_StandingChargeBillingPeriodDefault = UserInterface.CreateButtonInline(OA_BillingPeriod.Yearly.GetEnumString());
            btnElectricityOffPeak1_StandingChargeBillingPeriodDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnElectricityOffPeak1_StandingChargeBillingPeriodDefault.Capitals = "false";
            btnElectricityOffPeak1_StandingChargeBillingPeriodDefault.HorizontalOptions = LayoutOptions.End;
            btnElectricityOffPeak1_StandingChargeBillingPeriodDefault.Clicked += new EventHandler(btnElectricityOffPeak1_StandingChargeBillingPeriodDefault_OnButtonClicked);
            objGridContent_Electricity_OffPeak.Children.Add(btnElectricityOffPeak1_StandingChargeBillingPeriodDefault, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Electricity_OffPeak.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityOffPeak1_StandingChargeCost = UserInterface.CreateLabelEx("Standing Charge (£/year) :");
            lblElectricityOffPeak1_StandingChargeCost.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak1_StandingChargeCost, 0, intRow);
            // The standing charge entry is on tinted row 12, with its label giving pounds per
            // year.
            entElectricityOffPeak1_StandingChargeCost = UserInterface.CreateEntryNumeric();
            entElectricityOffPeak1_StandingChargeCost.IsEnabled = false;
            entElectricityOffPeak1_StandingChargeCost.Focused += new EventHandler<FocusEventArgs>(entElectricityOffPeak1_StandingChargeCost_Focused);
            objGridContent_Electricity_OffPeak.Children.Add(entElectricityOffPeak1_StandingChargeCost, 1, intRow);
            intRow++;

            lblElectricityOffPeak1_HighRateUnitPrice = UserInterface.CreateLabelEx("High-Rate Unit Price (pence/kWh) :");
            lblElectricityOffPeak1_HighRateUnitPrice.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak1_HighRateUnitPrice, 0, intRow);
            // The high-rate unit price sits on unshaded row 13.
            entElectricityOffPeak1_HighRateUnitPrice = UserInterface.CreateEntryNumeric();
            entElectricityOffPeak1_HighRateUnitPrice.IsEnabled = false;
            entElectricityOffPeak1_HighRateUnitPrice.Focused += new EventHandler<FocusEventArgs>(entElectricityOffPeak1_HighRateUnitPrice_Focused);
            objGridContent_Electricity_OffPeak.Children.Add(entElectricityOffPeak1_HighRateUnitPrice, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Electricity_OffPeak.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityOffPeak1_LowRateUnitPrice = UserInterface.CreateLabelEx("Low-Rate Unit Price (pence/kWh) :");
            lblElectricityOffPeak1_LowRateUnitPrice.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak1_LowRateUnitPrice, 0, intRow);
            // The low-rate unit price on tinted row 14 ends the section, so the cursor stays at
            // 14.
            entElectricityOffPeak1_LowRateUnitPrice = UserInterface.CreateEntryNumeric();
            entElectricityOffPeak1_LowRateUnitPrice.IsEnabled = false;
            entElectricityOffPeak1_LowRateUnitPrice.Focused += new EventHandler<FocusEventArgs>(entElectricityOffPeak1_LowRateUnitPrice_Focused);
            objGridContent_Electricity_OffPeak.Children.Add(entElectricityOffPeak1_LowRateUnitPrice, 1, intRow);

            //Separator
            intRow = intRow + 2;
            // The cursor went from 14 to 16, past the spacer on row 15, so this line takes row 16.
            BoxView objSeparator_Electricity_OffPeak2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent_Electricity_OffPeak.Children.Add(objSeparator_Electricity_OffPeak2, 0, 2, intRow, intRow + 1);
            // This step skips spacer row 17 so the two-high-rate heading lands on row 18, followed
            // by five fields on rows 19 to 23.
            intRow = intRow + 2;

            lblSubTitle2b = UserInterface.CreateLabelExSubHeader2("Two High-Rate Unit Prices");
            objGridContent_Electricity_OffPeak.Children.Add(lblSubTitle2b, 0, 2, intRow, intRow + 1);
            intRow++;

            lblElectricityOffPeak2_HighRateBillingPeriod1 = UserInterface.CreateLabelEx("Initial High-Rate Unit Price Type :");
            lblElectricityOffPeak2_HighRateBillingPeriod1.HorizontalOptions = LayoutOptions.FillAndExpand;
            // Only the high rate is split into initial and follow-on prices in this section; the
            // low rate gets a single price on row 23.
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak2_HighRateBillingPeriod1, 0, intRow);
            btnElectricityOffPeak2_HighRateBillingPeriod1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnElectricityOffPeak2_HighRateBillingPeriod1.Capitals = "false";
            btnElectricityOffPeak2_HighRateBillingPeriod1.Clicked += new EventHandler(btnElectricityOffPeak2_HighRateBillingPeriod1_OnButtonClicked);
            objGridContent_Electricity_OffPeak.Children.Add(btnElectricityOffPeak2_HighRateBillingPeriod1, 1, intRow);
            // This default is again the Yearly string, wired to the off-peak two-price handler
            // rather than the standing-charge one.
            btnElectricityOffPeak2_HighRateBillingPeriod1Default = UserInterface.CreateButtonInline(OA_BillingPeriod.Yearly.GetEnumString());
            btnElectricityOffPeak2_HighRateBillingPeriod1Default.BackgroundColor = UserInterface.objColorDralaVio;
            btnElectricityOffPeak2_HighRateBillingPeriod1Default.Capitals = "false";
            btnElectricityOffPeak2_HighRateBillingPeriod1Default.HorizontalOptions = LayoutOptions.End;
            btnElectricityOffPeak2_HighRateBillingPeriod1Default.Clicked += new EventHandler(btnElectricityOffPeak2_HighRateBillingPeriod1Default_OnButtonClicked);
            objGridContent_Electricity_OffPeak.Children.Add(btnElectricityOffPeak2_HighRateBillingPeriod1Default, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Electricity_OffPeak.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityOffPeak2_HighRateNoOfUnits1 = UserInterface.CreateLabelEx("Initial High-Rate Number of Units :");
            lblElectricityOffPeak2_HighRateNoOfUnits1.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak2_HighRateNoOfUnits1, 0, intRow);
            // The initial high-rate number of units sits on tinted row 20.
            entElectricityOffPeak2_HighRateNoOfUnits1 = UserInterface.CreateEntryNumeric();
            entElectricityOffPeak2_HighRateNoOfUnits1.IsEnabled = false;
            entElectricityOffPeak2_HighRateNoOfUnits1.Focused += new EventHandler<FocusEventArgs>(entElectricityOffPeak2_HighRateNoOfUnits1_Focused);
            objGridContent_Electricity_OffPeak.Children.Add(entElectricityOffPeak2_HighRateNoOfUnits1, 1, intRow);
            intRow++;

            lblElectricityOffPeak2_HighRateUnitPrice1 = UserInterface.CreateLabelEx("Initial High-Rate Unit Price (pence/kWh) :");
            lblElectricityOffPeak2_HighRateUnitPrice1.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak2_HighRateUnitPrice1, 0, intRow);
            // The initial high-rate unit price is on unshaded row 21.
            entElectricityOffPeak2_HighRateUnitPrice1 = UserInterface.CreateEntryNumeric();
            entElectricityOffPeak2_HighRateUnitPrice1.IsEnabled = false;
            entElectricityOffPeak2_HighRateUnitPrice1.Focused += new EventHandler<FocusEventArgs>(entElectricityOffPeak2_HighRateUnitPrice1_Focused);
            objGridContent_Electricity_OffPeak.Children.Add(entElectricityOffPeak2_HighRateUnitPrice1, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Electricity_OffPeak.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblElectricityOffPeak2_HighRateUnitPrice2 = UserInterface.CreateLabelEx("Follow-on High-Rate Unit Price (pence/kWh) :");
            lblElectricityOffPeak2_HighRateUnitPrice2.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak2_HighRateUnitPrice2, 0, intRow);
            // The follow-on high-rate unit price sits on tinted row 22.
            entElectricityOffPeak2_HighRateUnitPrice2 = UserInterface.CreateEntryNumeric();
            entElectricityOffPeak2_HighRateUnitPrice2.IsEnabled = false;
            entElectricityOffPeak2_HighRateUnitPrice2.Focused += new EventHandler<FocusEventArgs>(entElectricityOffPeak2_HighRateUnitPrice2_Focused);
            objGridContent_Electricity_OffPeak.Children.Add(entElectricityOffPeak2_HighRateUnitPrice2, 1, intRow);
            intRow++;

            lblElectricityOffPeak2_LowRateUnitPrice = UserInterface.CreateLabelEx("Low-Rate Unit Price (pence/kWh) :");
            lblElectricityOffPeak2_LowRateUnitPrice.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak2_LowRateUnitPrice, 0, intRow);
            // The low-rate unit price on unshaded row 23 ends this section.
            entElectricityOffPeak2_LowRateUnitPrice = UserInterface.CreateEntryNumeric();
            entElectricityOffPeak2_LowRateUnitPrice.IsEnabled = false;
            entElectricityOffPeak2_LowRateUnitPrice.Focused += new EventHandler<FocusEventArgs>(entElectricityOffPeak2_LowRateUnitPrice_Focused);
            objGridContent_Electricity_OffPeak.Children.Add(entElectricityOffPeak2_LowRateUnitPrice, 1, intRow);

            //Separator
            intRow = intRow + 2;
            // The cursor went from 23 to 25, past spacer row 24, so this line takes 3-unit row 25.
            BoxView objSeparator_Electricity_OffPeak3 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent_Electricity_OffPeak.Children.Add(objSeparator_Electricity_OffPeak3, 0, 2, intRow, intRow + 1);
            intRow = intRow + 2;

            lblSubTitle2c = UserInterface.CreateLabelExSubHeader2("VAT");
            // After the step to 27, past spacer row 26, the VAT heading sits on row 27.
            objGridContent_Electricity_OffPeak.Children.Add(lblSubTitle2c, 0, 2, intRow, intRow + 1);
            intRow++;

            lblElectricityOffPeak_VATInclusive = UserInterface.CreateLabelEx("VAT Inclusive :");
            // The off-peak VAT switch sits on row 28 with no shading band, the only field of its
            // section.
            objGridContent_Electricity_OffPeak.Children.Add(lblElectricityOffPeak_VATInclusive, 0, intRow);
            swElectricityOffPeak_VATInclusive = UserInterface.CreateSwitch(false);
            swElectricityOffPeak_VATInclusive.VerticalOptions = LayoutOptions.Center;
            swElectricityOffPeak_VATInclusive.Toggled += new EventHandler<ToggledEventArgs>(swElectricityOffPeak_VATInclusive_Toggled);
            objGridContent_Electricity_OffPeak.Children.Add(swElectricityOffPeak_VATInclusive, 1, intRow);

            //Separator
            intRow = intRow + 2;
            BoxView objSeparator_Electricity_OffPeak4 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            // The closing line lands on row 30, leaving the final 5-unit row 31 as padding below
            // it.
            objGridContent_Electricity_OffPeak.Children.Add(objSeparator_Electricity_OffPeak4, 0, 2, intRow, intRow + 1);

            //****************************************************************************
            //CONTENT GAS (STANDARD TARIFF)
            //****************************************************************************
            objGridContent_Gas = new Grid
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
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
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
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                },
                BackgroundColor = UserInterface.objColorGrid,
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 10),
            };

            // The cursor restarts at zero for the gas grid. Its 29 rows follow the standard
            // electricity layout without the renewable section: header 0 and fields 1 to 5, band 6
            // to 8, standing-charge header 9 with fields 10 to 12, band 13 to 15, two-price header
            // 16 with fields 17 to 20, band 21 to 23, VAT header 24 with field 25, and a closing
            // band 26 to 28.
            intRow = 0;

            //Label
            lblSubTitle3 = UserInterface.CreateLabelSubHeader("Gas Tariff");
            objGridContent_Gas.Children.Add(lblSubTitle3, 0, 2, intRow, intRow + 1);
            intRow++;

            //Switches
            lblGas_Applicable = UserInterface.CreateLabelEx("Fuel Bill Information Available :");
            objGridContent_Gas.Children.Add(lblGas_Applicable, 0, intRow);
            swGas_Applicable = UserInterface.CreateSwitch(false);
            swGas_Applicable.VerticalOptions = LayoutOptions.Center;
            swGas_Applicable.Toggled += new EventHandler<ToggledEventArgs>(swGas_Applicable_Toggled);
            // The gas fuel-bill switch has its own Toggled handler and, like the others, is live
            // before GetData runs.
            objGridContent_Gas.Children.Add(swGas_Applicable, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Gas.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblGas_BillType = UserInterface.CreateLabelEx("Meter Reading Type :");
            lblGas_BillType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Gas.Children.Add(lblGas_BillType, 0, intRow);
            btnGas_BillType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnGas_BillType.Capitals = "false";
            btnGas_BillType.Clicked += new EventHandler(btnGas_BillType_OnButtonClicked);
            objGridContent_Gas.Children.Add(btnGas_BillType, 1, intRow);
            // The gas meter type default also uses the ActualReadings string, overlaid at the end
            // of the list button on tinted row 2.
            btnGas_BillTypeDefault = UserInterface.CreateButtonInline(OA_BillType.ActualReadings.GetEnumString());
            btnGas_BillTypeDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnGas_BillTypeDefault.Capitals = "false";
            btnGas_BillTypeDefault.HorizontalOptions = LayoutOptions.End;
            btnGas_BillTypeDefault.Clicked += new EventHandler(btnGas_BillTypeDefault_OnButtonClicked);
            objGridContent_Gas.Children.Add(btnGas_BillTypeDefault, 1, intRow);
            intRow++;

            lblGas_EnergyUsed = UserInterface.CreateLabelEx("Energy Used (kWh) :");
            lblGas_EnergyUsed.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Gas.Children.Add(lblGas_EnergyUsed, 0, intRow);
            // Gas energy used sits on unshaded row 3 and starts disabled like every entry.
            entGas_EnergyUsed = UserInterface.CreateEntryNumeric();
            entGas_EnergyUsed.IsEnabled = false;
            entGas_EnergyUsed.Focused += new EventHandler<FocusEventArgs>(entGas_EnergyUsed_Focused);
            objGridContent_Gas.Children.Add(entGas_EnergyUsed, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Gas.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblGas_Period = UserInterface.CreateLabelEx("Period to which Energy Used Relates (months) :");
            lblGas_Period.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Gas.Children.Add(lblGas_Period, 0, intRow);
            entGas_Period = UserInterface.CreateEntryNumeric();
            entGas_Period.IsEnabled = false;
            entGas_Period.Focused += new EventHandler<FocusEventArgs>(entGas_Period_Focused);
            objGridContent_Gas.Children.Add(entGas_Period, 1, intRow);
            // The period default on tinted row 4 is the same literal "12 Months" button pattern
            // used by every grid except the off-peak one's, which shares the pattern but sits on
            // an unshaded row.
            btnGas_PeriodDefault = UserInterface.CreateButtonInline("12 Months");
            btnGas_PeriodDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnGas_PeriodDefault.Capitals = "false";
            btnGas_PeriodDefault.HorizontalOptions = LayoutOptions.End;
            btnGas_PeriodDefault.Clicked += new EventHandler(btnGas_PeriodDefault_OnButtonClicked);
            objGridContent_Gas.Children.Add(btnGas_PeriodDefault, 1, intRow);
            intRow++;

            lblGas_ChargingType = UserInterface.CreateLabelEx("Charging Method :");
            lblGas_ChargingType.HorizontalOptions = LayoutOptions.FillAndExpand;
            // Charging Method on row 5 closes the first gas section, so there is no increment.
            objGridContent_Gas.Children.Add(lblGas_ChargingType, 0, intRow);
            btnGas_ChargingType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnGas_ChargingType.Capitals = "false";
            btnGas_ChargingType.Clicked += new EventHandler(btnGas_ChargingType_OnButtonClicked);
            objGridContent_Gas.Children.Add(btnGas_ChargingType, 1, intRow);
            // The gas charging default is labelled from
            // OA_ChargingType.StandingChargeAndUnitPrice, the same default as both electricity
            // tariffs.
            btnGas_ChargingTypeDefault = UserInterface.CreateButtonInline(OA_ChargingType.StandingChargeAndUnitPrice.GetEnumString());
            btnGas_ChargingTypeDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnGas_ChargingTypeDefault.Capitals = "false";
            btnGas_ChargingTypeDefault.HorizontalOptions = LayoutOptions.End;
            btnGas_ChargingTypeDefault.Clicked += new EventHandler(btnGas_ChargingTypeDefault_OnButtonClicked);
            objGridContent_Gas.Children.Add(btnGas_ChargingTypeDefault, 1, intRow);

            //Separator
            intRow = intRow + 2;
            // The cursor went from 5 to 7, past spacer row 6, so the line lands on 3-unit row 7.
            BoxView objSeparator_Gas1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent_Gas.Children.Add(objSeparator_Gas1, 0, 2, intRow, intRow + 1);
            intRow = intRow + 2;
            lblSubTitle3a = UserInterface.CreateLabelExSubHeader2("Standing Charge and Unit Price");
            // After the step past spacer row 8, the standing-charge heading takes row 9.
            objGridContent_Gas.Children.Add(lblSubTitle3a, 0, 2, intRow, intRow + 1);
            intRow++;

            //Unit Prices 1
            lblGas1_StandingChargeBillingPeriod = UserInterface.CreateLabelEx("Standing Charge Type :");
            lblGas1_StandingChargeBillingPeriod.HorizontalOptions = LayoutOptions.FillAndExpand;
            // The gas standing-charge section has three fields on rows 10 to 12, the same as the
            // standard electricity grid.
            objGridContent_Gas.Children.Add(lblGas1_StandingChargeBillingPeriod, 0, intRow);
            btnGas1_StandingChargeBillingPeriod = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnGas1_StandingChargeBillingPeriod.Capitals = "false";
            btnGas1_StandingChargeBillingPeriod.Clicked += new EventHandler(btnGas1_StandingChargeBillingPeriod_OnButtonClicked);
            objGridContent_Gas.Children.Add(btnGas1_StandingChargeBillingPeriod, 1, intRow);
            btnGas1_StandingChargeBillingPeriodDefault = UserInterface.CreateButtonInline(OA_BillingPeriod.Yearly.GetEnumString());
            btnGas1_StandingChargeBillingPeriodDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnGas1_StandingChargeBillingPeriodDefault.Capitals = "false";
            btnGas1_StandingChargeBillingPeriodDefault.HorizontalOptions = LayoutOptions.End;
            btnGas1_StandingChargeBillingPeriodDefault.Clicked += new EventHandler(btnGas1_StandingChargeBillingPeriodDefault_OnButtonClicked);
            objGridContent_Gas.Children.Add(btnGas1_StandingChargeBillingPeriodDefault, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            // Tinted row 11 holds the gas standing charge, with pounds per year in its label.
            objGridContent_Gas.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblGas1_StandingChargeCost = UserInterface.CreateLabelEx("Standing Charge (£/year) :");
            lblGas1_StandingChargeCost.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Gas.Children.Add(lblGas1_StandingChargeCost, 0, intRow);
            entGas1_StandingChargeCost = UserInterface.CreateEntryNumeric();
            entGas1_StandingChargeCost.IsEnabled = false;
            entGas1_StandingChargeCost.Focused += new EventHandler<FocusEventArgs>(entGas1_StandingChargeCost_Focused);
            objGridContent_Gas.Children.Add(entGas1_StandingChargeCost, 1, intRow);
            intRow++;

            lblGas1_UnitPrice = UserInterface.CreateLabelEx("Unit Price (pence/kWh) :");
            lblGas1_UnitPrice.HorizontalOptions = LayoutOptions.FillAndExpand;
            // The gas unit price on row 12 ends the section.
            objGridContent_Gas.Children.Add(lblGas1_UnitPrice, 0, intRow);
            entGas1_UnitPrice = UserInterface.CreateEntryNumeric();
            entGas1_UnitPrice.IsEnabled = false;
            entGas1_UnitPrice.Focused += new EventHandler<FocusEventArgs>(entGas1_UnitPrice_Focused);
            objGridContent_Gas.Children.Add(entGas1_UnitPrice, 1, intRow);

            //Separator
            intRow = intRow + 2;
            // The cursor went from 12 to 14, past spacer row 13, so the line takes row 14.
            BoxView objSeparator_Gas2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent_Gas.Children.Add(objSeparator_Gas2, 0, 2, intRow, intRow + 1);
            intRow = intRow + 2;
            lblSubTitle3b = UserInterface.CreateLabelExSubHeader2("Two Unit Prices");
            // After the step past spacer row 15, the two-price heading takes row 16, with four
            // fields on rows 17 to 20.
            objGridContent_Gas.Children.Add(lblSubTitle3b, 0, 2, intRow, intRow + 1);
            intRow++;

            //Unit Prices 2
            lblGas2_BillingPeriod1 = UserInterface.CreateLabelEx("Initial Unit Price Type :");
            lblGas2_BillingPeriod1.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Gas.Children.Add(lblGas2_BillingPeriod1, 0, intRow);
            btnGas2_BillingPeriod1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnGas2_BillingPeriod1.Capitals = "false";
            btnGas2_BillingPeriod1.Clicked += new EventHandler(btnGas2_BillingPeriod1_OnButtonClicked);
            objGridContent_Gas.Children.Add(btnGas2_BillingPeriod1, 1, intRow);
            // The gas initial unit price type default is the Yearly string with its own handler.
            btnGas2_BillingPeriod1Default = UserInterface.CreateButtonInline(OA_BillingPeriod.Yearly.GetEnumString());
            btnGas2_BillingPeriod1Default.BackgroundColor = UserInterface.objColorDralaVio;
            btnGas2_BillingPeriod1Default.Capitals = "false";
            btnGas2_BillingPeriod1Default.HorizontalOptions = LayoutOptions.End;
            btnGas2_BillingPeriod1Default.Clicked += new EventHandler(btnGas2_BillingPeriod1Default_OnButtonClicked);
            objGridContent_Gas.Children.Add(btnGas2_BillingPeriod1Default, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            // Tinted row 18 holds the initial number of units for gas.
            objGridContent_Gas.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblGas2_NoOfUnits1 = UserInterface.CreateLabelEx("Initial Number of Units :");
            lblGas2_NoOfUnits1.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Gas.Children.Add(lblGas2_NoOfUnits1, 0, intRow);
            entGas2_NoOfUnits1 = UserInterface.CreateEntryNumeric();
            entGas2_NoOfUnits1.IsEnabled = false;
            entGas2_NoOfUnits1.Focused += new EventHandler<FocusEventArgs>(entGas2_NoOfUnits1_Focused);
            objGridContent_Gas.Children.Add(entGas2_NoOfUnits1, 1, intRow);
            intRow++;

            lblGas2_UnitPrice1 = UserInterface.CreateLabelEx("Initial Unit Price (pence/kWh) :");
            lblGas2_UnitPrice1.HorizontalOptions = LayoutOptions.FillAndExpand;
            // The initial gas unit price sits on unshaded row 19.
            objGridContent_Gas.Children.Add(lblGas2_UnitPrice1, 0, intRow);
            entGas2_UnitPrice1 = UserInterface.CreateEntryNumeric();
            entGas2_UnitPrice1.IsEnabled = false;
            entGas2_UnitPrice1.Focused += new EventHandler<FocusEventArgs>(entGas2_UnitPrice1_Focused);
            objGridContent_Gas.Children.Add(entGas2_UnitPrice1, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            // Tinted row 20 holds the follow-on gas price and ends the section.
            objGridContent_Gas.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblGas2_UnitPrice2 = UserInterface.CreateLabelEx("Follow-on Unit Price (pence/kWh) :");
            lblGas2_UnitPrice2.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Gas.Children.Add(lblGas2_UnitPrice2, 0, intRow);
            entGas2_UnitPrice2 = UserInterface.CreateEntryNumeric();
            entGas2_UnitPrice2.IsEnabled = false;
            entGas2_UnitPrice2.Focused += new EventHandler<FocusEventArgs>(entGas2_UnitPrice2_Focused);
            objGridContent_Gas.Children.Add(entGas2_UnitPrice2, 1, intRow);

            //Separator
            intRow = intRow + 2;
            // The cursor went from 20 to 22, past spacer row 21, so the line takes 3-unit row 22.
            BoxView objSeparator_Gas3 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent_Gas.Children.Add(objSeparator_Gas3, 0, 2, intRow, intRow + 1);
            intRow = intRow + 2;
            lblSubTitle3c = UserInterface.CreateLabelExSubHeader2("VAT");
            // After the step past spacer row 23, the VAT heading takes row 24.
            objGridContent_Gas.Children.Add(lblSubTitle3c, 0, 2, intRow, intRow + 1);
            intRow++;

            //Switches
            lblGas_VATInclusive = UserInterface.CreateLabelEx("VAT Inclusive :");
            // The gas VAT switch sits on unshaded row 25.
            objGridContent_Gas.Children.Add(lblGas_VATInclusive, 0, intRow);
            swGas_VATInclusive = UserInterface.CreateSwitch(false);
            swGas_VATInclusive.VerticalOptions = LayoutOptions.Center;
            swGas_VATInclusive.Toggled += new EventHandler<ToggledEventArgs>(swGas_VATInclusive_Toggled);
            objGridContent_Gas.Children.Add(swGas_VATInclusive, 1, intRow);

            //Separator
            intRow = intRow + 2;
            BoxView objSeparator_Gas4 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            // The closing line lands on row 27, leaving the 5-unit row 28 as bottom padding.
            objGridContent_Gas.Children.Add(objSeparator_Gas4, 0, 2, intRow, intRow + 1);

            //****************************************************************************
            //CONTENT COMMUNITY HEATING
            //****************************************************************************
            objGridContent_Community = new Grid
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
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                },
                BackgroundColor = UserInterface.objColorGrid,
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 10),
            };

            // The community grid is the shortest of the five: 11 rows, used as header 0, seven
            // fields on rows 1 to 7 with no sub-sections, and one closing band on rows 8 to 10.
            intRow = 0;

            //Label
            lblSubTitle4 = UserInterface.CreateLabelSubHeader("Community Heating Tariff");
            objGridContent_Community.Children.Add(lblSubTitle4, 0, 2, intRow, intRow + 1);
            intRow++;

            //Switches
            lblCommunity_Applicable = UserInterface.CreateLabelEx("Fuel Bill Information Available :");
            objGridContent_Community.Children.Add(lblCommunity_Applicable, 0, intRow);
            swCommunity_Applicable = UserInterface.CreateSwitch(false);
            swCommunity_Applicable.VerticalOptions = LayoutOptions.Center;
            swCommunity_Applicable.Toggled += new EventHandler<ToggledEventArgs>(swCommunity_Applicable_Toggled);
            // The community fuel-bill switch has its own Toggled handler.
            objGridContent_Community.Children.Add(swCommunity_Applicable, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Community.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblCommunity_BillType = UserInterface.CreateLabelEx("Bill Type :");
            lblCommunity_BillType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Community.Children.Add(lblCommunity_BillType, 0, intRow);
            // The community Bill Type button on tinted row 2 has no inline default button beside
            // it, unlike the meter reading type rows of the three tariffs above.
            btnCommunity_BillType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnCommunity_BillType.Capitals = "false";
            btnCommunity_BillType.Clicked += new EventHandler(btnCommunity_BillType_OnButtonClicked);
            objGridContent_Community.Children.Add(btnCommunity_BillType, 1, intRow);
            intRow++;

            lblCommunity_EnergyUsed = UserInterface.CreateLabelEx("Energy Used (kWh) :");
            lblCommunity_EnergyUsed.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Community.Children.Add(lblCommunity_EnergyUsed, 0, intRow);
            // Energy used is on unshaded row 3.
            entCommunity_EnergyUsed = UserInterface.CreateEntryNumeric();
            entCommunity_EnergyUsed.IsEnabled = false;
            entCommunity_EnergyUsed.Focused += new EventHandler<FocusEventArgs>(entCommunity_EnergyUsed_Focused);
            objGridContent_Community.Children.Add(entCommunity_EnergyUsed, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Community.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblCommunity_Period = UserInterface.CreateLabelEx("Period to which Energy Used Relates (months) :");
            lblCommunity_Period.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Community.Children.Add(lblCommunity_Period, 0, intRow);
            entCommunity_Period = UserInterface.CreateEntryNumeric();
            entCommunity_Period.IsEnabled = false;
            entCommunity_Period.Focused += new EventHandler<FocusEventArgs>(entCommunity_Period_Focused);
            // The period entry on tinted row 4 again gets a "12 Months" inline default in the same
            // cell.
            objGridContent_Community.Children.Add(entCommunity_Period, 1, intRow);
            btnCommunity_PeriodDefault = UserInterface.CreateButtonInline("12 Months");
            btnCommunity_PeriodDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnCommunity_PeriodDefault.Capitals = "false";
            btnCommunity_PeriodDefault.HorizontalOptions = LayoutOptions.End;
            btnCommunity_PeriodDefault.Clicked += new EventHandler(btnCommunity_PeriodDefault_OnButtonClicked);
            objGridContent_Community.Children.Add(btnCommunity_PeriodDefault, 1, intRow);
            // This line is the same step as intRow++, moving the cursor to row 5.
            intRow = intRow + 1;

            //Text Input F1
            lblCommunity_FixedCost = UserInterface.CreateLabelEx("Any Fixed Cost (£) :");
            lblCommunity_FixedCost.HorizontalOptions = LayoutOptions.FillAndExpand;
            // Community heating has no charging-method choice. A fixed cost on unshaded row 5 and
            // a unit price on tinted row 6 are entered directly.
            objGridContent_Community.Children.Add(lblCommunity_FixedCost, 0, intRow);
            entCommunity_FixedCost = UserInterface.CreateEntryNumeric();
            entCommunity_FixedCost.IsEnabled = false;
            entCommunity_FixedCost.Focused += new EventHandler<FocusEventArgs>(entCommunity_FixedCost_Focused);
            objGridContent_Community.Children.Add(entCommunity_FixedCost, 1, intRow);
            intRow++;

            //Text Input F2
            objShading = UserInterface.CreateShading();//shading
            // Row 6 is tinted for the unit price.
            objGridContent_Community.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblCommunity_UnitPrice = UserInterface.CreateLabelEx("Unit Price (pence/kWh) :");
            lblCommunity_UnitPrice.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Community.Children.Add(lblCommunity_UnitPrice, 0, intRow);
            entCommunity_UnitPrice = UserInterface.CreateEntryNumeric();
            entCommunity_UnitPrice.IsEnabled = false;
            entCommunity_UnitPrice.Focused += new EventHandler<FocusEventArgs>(entCommunity_UnitPrice_Focused);
            objGridContent_Community.Children.Add(entCommunity_UnitPrice, 1, intRow);
            intRow++;

            //Switch S1
            lblCommunity_VATInclusive = UserInterface.CreateLabelEx("VAT Inclusive :");
            // The community VAT switch on row 7 is the last field and gets no shading band.
            objGridContent_Community.Children.Add(lblCommunity_VATInclusive, 0, intRow);
            swCommunity_VATInclusive = UserInterface.CreateSwitch(false);
            swCommunity_VATInclusive.VerticalOptions = LayoutOptions.Center;
            swCommunity_VATInclusive.Toggled += new EventHandler<ToggledEventArgs>(swCommunity_VATInclusive_Toggled);
            objGridContent_Community.Children.Add(swCommunity_VATInclusive, 1, intRow);

            //Separator
            intRow = intRow + 2;
            BoxView objSeparator_Community1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            // The cursor went from 7 to 9, past spacer row 8, so the line takes 3-unit row 9, and
            // row 10 is left as bottom padding.
            objGridContent_Community.Children.Add(objSeparator_Community1, 0, 2, intRow, intRow + 1);

            //****************************************************************************
            //CONTENT OTHER
            //****************************************************************************
            objGridContent_Other = new Grid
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
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                },
                BackgroundColor = UserInterface.objColorGrid,
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 10),
            };

            // The other-fuel grid's 14 rows are used as header 0, ten fields on rows 1 to 10 with
            // no sub-sections, and a closing band on rows 11 to 13.
            intRow = 0;

            //Label
            lblSubTitle5 = UserInterface.CreateLabelSubHeader("Other Fuel Tariff (1)");
            objGridContent_Other.Children.Add(lblSubTitle5 , 0, 2, intRow, intRow + 1);
            intRow++;

            //Switches
            lblOtherFuel_Applicable = UserInterface.CreateLabelEx("Fuel Bill Information Available :");
            objGridContent_Other.Children.Add(lblOtherFuel_Applicable, 0, intRow);
            swOtherFuel_Applicable = UserInterface.CreateSwitch(false);
            swOtherFuel_Applicable.VerticalOptions = LayoutOptions.Center;
            swOtherFuel_Applicable.Toggled += new EventHandler<ToggledEventArgs>(swOtherFuel_Applicable_Toggled);
            // The other-fuel switch has its own Toggled handler.
            objGridContent_Other.Children.Add(swOtherFuel_Applicable, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Other.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblOtherFuel_FuelType = UserInterface.CreateLabelEx("Fuel Type :");
            lblOtherFuel_FuelType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Other.Children.Add(lblOtherFuel_FuelType, 0, intRow);
            // Fuel type is chosen from a list button on tinted row 2 with no default button, and
            // the unit price label further down is per unit rather than per kWh.
            btnOtherFuel_FuelType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnOtherFuel_FuelType.Capitals = "false";
            btnOtherFuel_FuelType.Clicked += new EventHandler(btnOtherFuel_FuelType_OnButtonClicked);
            objGridContent_Other.Children.Add(btnOtherFuel_FuelType, 1, intRow);
            intRow++;

            lblOtherFuel_BillType = UserInterface.CreateLabelEx("Bill Type :");
            lblOtherFuel_BillType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Other.Children.Add(lblOtherFuel_BillType, 0, intRow);
            // The bill type list on row 3 also has no default.
            btnOtherFuel_BillType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnOtherFuel_BillType.Capitals = "false";
            btnOtherFuel_BillType.Clicked += new EventHandler(btnOtherFuel_BillType_OnButtonClicked);
            objGridContent_Other.Children.Add(btnOtherFuel_BillType, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Other.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblOtherFuel_FixedCost = UserInterface.CreateLabelEx("Any Fixed Cost (£) :");
            lblOtherFuel_FixedCost.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Other.Children.Add(lblOtherFuel_FixedCost, 0, intRow);
            // The fixed cost entry sits on tinted row 4.
            entOtherFuel_FixedCost = UserInterface.CreateEntryNumeric();
            entOtherFuel_FixedCost.IsEnabled = false;
            entOtherFuel_FixedCost.Focused += new EventHandler<FocusEventArgs>(entOtherFuel_FixedCost_Focused);
            objGridContent_Other.Children.Add(entOtherFuel_FixedCost, 1, intRow);
            intRow++;

            lblOtherFuel_CostType = UserInterface.CreateLabelEx("Cost Type :");
            lblOtherFuel_CostType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Other.Children.Add(lblOtherFuel_CostType, 0, intRow);
            // The cost type list button sits on unshaded row 5, with no default.
            btnOtherFuel_CostType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false);
            btnOtherFuel_CostType.Capitals = "false";
            btnOtherFuel_CostType.Clicked += new EventHandler(btnOtherFuel_CostType_OnButtonClicked);
            objGridContent_Other.Children.Add(btnOtherFuel_CostType, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Other.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblOtherFuel_NoOfUnits = UserInterface.CreateLabelEx("Number of Units Purchased :");
            lblOtherFuel_NoOfUnits.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Other.Children.Add(lblOtherFuel_NoOfUnits, 0, intRow);
            // The number of units purchased is on tinted row 6.
            entOtherFuel_NoOfUnits = UserInterface.CreateEntryNumeric();
            entOtherFuel_NoOfUnits.IsEnabled = false;
            entOtherFuel_NoOfUnits.Focused += new EventHandler<FocusEventArgs>(entOtherFuel_NoOfUnits_Focused);
            objGridContent_Other.Children.Add(entOtherFuel_NoOfUnits, 1, intRow);
            intRow++;

            lblOtherFuel_UnitPrice = UserInterface.CreateLabelEx("Unit Price (pence/unit) :");
            lblOtherFuel_UnitPrice.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Other.Children.Add(lblOtherFuel_UnitPrice, 0, intRow);
            // The unit price is on unshaded row 7, in pence per unit as the label states.
            entOtherFuel_UnitPrice = UserInterface.CreateEntryNumeric();
            entOtherFuel_UnitPrice.IsEnabled = false;
            entOtherFuel_UnitPrice.Focused += new EventHandler<FocusEventArgs>(entOtherFuel_UnitPrice_Focused);
            objGridContent_Other.Children.Add(entOtherFuel_UnitPrice, 1, intRow);
            intRow++;

            objShading = UserInterface.CreateShading();//shading
            objGridContent_Other.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblOtherFuel_TotalCost = UserInterface.CreateLabelEx("Total Cost (£) :");
            lblOtherFuel_TotalCost.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Other.Children.Add(lblOtherFuel_TotalCost, 0, intRow);
            // The total cost is on tinted row 8. It is a separate entry with its own Focused
            // handler, and no calculation links it to units and price in this constructor.
            entOtherFuel_TotalCost = UserInterface.CreateEntryNumeric();
            entOtherFuel_TotalCost.IsEnabled = false;
            entOtherFuel_TotalCost.Focused += new EventHandler<FocusEventArgs>(entOtherFuel_TotalCost_Focused);
            objGridContent_Other.Children.Add(entOtherFuel_TotalCost, 1, intRow);
            intRow++;

            lblOtherFuel_Period = UserInterface.CreateLabelEx("Period to which Energy Used Relates (months) :");
            lblOtherFuel_Period.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent_Other.Children.Add(lblOtherFuel_Period, 0, intRow);
            entOtherFuel_Period = UserInterface.CreateEntryNumeric();
            entOtherFuel_Period.IsEnabled = false;
            entOtherFuel_Period.Focused += new EventHandler<FocusEventArgs>(entOtherFuel_Period_Focused);
            // The period sits on unshaded row 9 with a "12 Months" default overlaid at the right
            // end of its cell.
            objGridContent_Other.Children.Add(entOtherFuel_Period, 1, intRow);
            btnOtherFuel_PeriodDefault = UserInterface.CreateButtonInline("12 Months");
            btnOtherFuel_PeriodDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnOtherFuel_PeriodDefault.Capitals = "false";
            btnOtherFuel_PeriodDefault.HorizontalOptions = LayoutOptions.End;
            btnOtherFuel_PeriodDefault.Clicked += new EventHandler(btnOtherFuel_PeriodDefault_OnButtonClicked);
            objGridContent_Other.Children.Add(btnOtherFuel_PeriodDefault, 1, intRow);

            // Here the increment follows the period block after a blank line rather than ending
            // it, moving the cursor to row 10 for VAT.
            intRow++;
            objShading = UserInterface.CreateShading();//shading
            // This grid's VAT row is tinted, because it is the tenth field and the alternation
            // starts unshaded on row 1. In the other four grids the VAT row has no shading band.
            objGridContent_Other.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblOtherFuel_VATInclusive = UserInterface.CreateLabelEx("VAT Inclusive :");
            objGridContent_Other.Children.Add(lblOtherFuel_VATInclusive, 0, intRow);
            swOtherFuel_VATInclusive = UserInterface.CreateSwitch(false);
            swOtherFuel_VATInclusive.VerticalOptions = LayoutOptions.Center;
            swOtherFuel_VATInclusive.Toggled += new EventHandler<ToggledEventArgs>(swOtherFuel_VATInclusive_Toggled);
            objGridContent_Other.Children.Add(swOtherFuel_VATInclusive, 1, intRow);

            //Separator
            intRow = intRow + 2;
            BoxView objSeparator_Other1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            // The cursor went from 10 to 12, past spacer row 11, so the line takes row 12, and row
            // 13 is left as padding.
            objGridContent_Other.Children.Add(objSeparator_Other1, 0, 2, intRow, intRow + 1);



            // Each of the five grids is wrapped alone in a vertical StackLayout with the same
            // objColorGrid background as the grid. The grid's 10-unit side and bottom margins
            // therefore show the same colour rather than a border. The five layouts then go by ref
            // to CreateDetailPage5 together with objGridSubHeader, and its result becomes Content.
            // Because every argument is by ref, that call may replace any of the six fields.
            objStackLayoutContent_Electricity_Standard = new StackLayout 
            {
                Children = { objGridContent_Electricity_Standard },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
            };

            //CREATE CONTENT (ELECTRICITY OFF-PEAK TARIFF)
            objStackLayoutContent_Electricity_OffPeak = new StackLayout 
            {
                Children = { objGridContent_Electricity_OffPeak },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
            };

            //CREATE CONTENT (GAS TARIFF)
            objStackLayoutContent_Gas = new StackLayout 
            {
                Children = { objGridContent_Gas },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
            };

            //CREATE CONTENT (COMMUNITY HEATING TARIFF)
            objStackLayoutContent_Community = new StackLayout 
            {
                Children = { objGridContent_Community },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
            };

            //CREATE CONTENT (OTHER FUEL TARIFF)
            objStackLayoutContent_Other = new StackLayout 
            {
                Children = { objGridContent_Other },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
            };

            //CREATE PAGE
            Content = UserInterface.EnergyMasterPage.CreateDetailPage5(ref objGridSubHeader, 
                ref objStackLayoutContent_Electricity_Standard,
                ref objStackLayoutContent_Electricity_OffPeak,
                ref objStackLayoutContent_Gas,
                ref objStackLayoutContent_Community,
                ref objStackLayoutContent_Other);

            // The flag is cleared explicitly just before the load. For the whole time GetData runs
            // it reads false, which separates values written during the load from later changes.
            bInitialized = false;

            // GetData runs after every control exists and after Content has been set. All handlers
            // are already subscribed, so any switch value it changes raises that switch's Toggled
            // handler while bInitialized is still false.
            GetData();

            // The flag is set to true only after GetData returns, so a handler raised later sees
            // true.
            bInitialized = true;

            // The size handler is subscribed only now. No SizeChanged raised before this point
            // reaches Page_SizeChanged, so it never runs before the data has been loaded.
            this.SizeChanged +=new EventHandler(Page_SizeChanged);

            // Clearing IsBusy is the last step, after the content, the data load and the size
            // handler are all in place.
            IsBusy = false;


        }
    }
}
