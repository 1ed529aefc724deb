/*
 * Builds the water heating detail page in code, arranging the controls in two stacks. The first
 * stack holds five grids, for the water heating system, hot water cylinder, community scheme,
 * community heat network and bath and shower rooms. The second holds three grids for waste water
 * heat recovery. Each grid uses the same layout: a 210-unit label column beside a star-sized
 * control column, filled row by row through the shared intRow counter, and closed by a separator
 * placed in the middle of three spacer rows. Both stacks and a hidden sub-header grid are passed
 * by reference to the master page helper, whose result becomes the page Content. Only after every
 * control exists does GetData run, then bInitialized is set and the size handler attached, with
 * IsBusy held true over the whole build.
 */
using System;
using Xamarin.Forms;

using DralaVio.Common;
using DralaVio.Core;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_WaterHeating : ContentPage
    {
        /// <summary>
        /// The order of steps matters. Two fields are seeded before InitializeComponent, and every
        /// control is built, wired and attached before GetData runs. The initialized flag and the
        /// SizeChanged handler are set only at the very end, so all loading happens against a
        /// complete control tree, before the page reacts to size changes.
        /// </summary>
        public Energy_Detail_WaterHeating()
        {
            // Seeds the fuel text before any control is created, so any read of
            // strWaterHeatingFuel during construction finds this text rather than null.
            strWaterHeatingFuel = "Not Applicable";

            // The sub-header grid starts hidden and empty. It is passed by reference to
            // CreateDetailPage2 together with the two content stacks, so it must exist before that
            // call near the end of the constructor.
            objGridSubHeader = new Grid
            {
                IsVisible = false
            };

            // InitializeComponent runs after the two fields above are assigned and before any of
            // the code-built views exist; none of the controls below are available at this point.
            this.InitializeComponent();
            // IsBusy stays true through the whole build, including the GetData call, and is
            // cleared only as the last statement of the constructor.
            this.IsBusy = true;

            // bInitialized is false while the controls are built and while GetData runs, and
            // becomes true only after GetData returns. Any handler that reads it during loading
            // sees false, which lets loading be told apart from later edits by the user.
            bInitialized = false;

            // Page padding is zeroed. Horizontal space comes instead from the 10-unit left and
            // right Margin that every section grid sets, and from each grid's 5-unit row and
            // column spacing.
            Padding = new Thickness(0, 0, 0, 0);
            // object UI Creation : objStackLayoutContent1
            // object UI Creation : objGridContent1 : Water Heating System Details
            objGridContent1_WaterHeatingSystem = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute)},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(3, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width= new GridLength(210, GridUnitType.Absolute)},
                    new ColumnDefinition{ Width= new GridLength(1, GridUnitType.Star)}
                },

                BackgroundColor = UserInterface.objColorGrid,

                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 0)
            };

            // intRow is one field reused by every grid in this constructor. It is reset to 0 at
            // the start of each grid and always holds the next free row. In this grid, row 0 takes
            // the sub-title, row 1 the type, rows 2 and 3 (the two 44-unit rows) the immersion
            // switches, and row 4 the fuel. Rows 5 to 7 form the closing spacer and separator
            // trio.
            intRow = 0;

            // Sub-titles span both columns. Add(view, 0, 2, row, row + 1) places the view from
            // column 0 up to, but not including, column 2, over a single row.
            lblSubTitle_WaterHeatingSystem = UserInterface.CreateLabelSubHeader("Water Heating System Details");
            // The sub-title is placed on row 0. The increment after it moves intRow to row 1
            // before the first label is added.
            objGridContent1_WaterHeatingSystem.Children.Add(lblSubTitle_WaterHeatingSystem, 0, 2, intRow, intRow + 1);
            intRow++;

            // Add(view, column, row) fills a single cell. The label goes in column 0, and its
            // control goes in column 1 of the same intRow. The counter advances only after both
            // are placed.
            lblWaterHeatingType = UserInterface.CreateLabelEx("Water Heating Type :");
            objGridContent1_WaterHeatingSystem.Children.Add(lblWaterHeatingType, 0, intRow);

            // Action list buttons start with the placeholder text "(NOT RECORDED)". Capitals is
            // given the string "false", not a bool, matching every other button built in this
            // constructor.
            btnWaterHeatingType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWaterHeatingType.Capitals = "false";
            // The click handler is attached before the button joins the grid, so the button is
            // fully wired by the time GetData runs.
            btnWaterHeatingType.Clicked += btnWaterHeatingType_OnButtonClicked;
            objGridContent1_WaterHeatingSystem.Children.Add(btnWaterHeatingType, 1, intRow);
            intRow++;

            // Shading
            BoxView objBoxView1 = UserInterface.CreateShading();
            // The shading box is added to the grid before the label and control of the same row,
            // so as an earlier child it is drawn beneath them. Shading falls on every second data
            // row, here rows 2 and 4, which gives alternating bands behind the rows.
            objGridContent1_WaterHeatingSystem.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblElectricImmersionSeparateCylinder = UserInterface.CreateLabelEx("Electric Immersion has Separate Cylinder :");
            objGridContent1_WaterHeatingSystem.Children.Add(lblElectricImmersionSeparateCylinder, 0, intRow);

            // Switches start off and are centred vertically inside their 44-unit rows. Toggled is
            // raised on every change of IsToggled, including changes made by code, so the handler
            // can run while GetData loads values as well as when the user taps.
            swElectricImmersionSeparateCylinder = UserInterface.CreateSwitch(false);
            swElectricImmersionSeparateCylinder.VerticalOptions = LayoutOptions.Center;
            // The handler is attached before GetData runs, so if loading sets this switch on, the
            // handler runs while bInitialized is still false.
            swElectricImmersionSeparateCylinder.Toggled += swElectricImmersionSeparateCylinder_Toggled;
            objGridContent1_WaterHeatingSystem.Children.Add(swElectricImmersionSeparateCylinder, 1, intRow);
            intRow++;

            // The off-peak switch occupies row 3, the second fixed 44-unit row, and is not shaded,
            // continuing the alternating pattern.
            lblElectricImmersionOffPeak = UserInterface.CreateLabelEx("Electric Immersion Off-Peak :");
            objGridContent1_WaterHeatingSystem.Children.Add(lblElectricImmersionOffPeak, 0, intRow);

            swElectricImmersionOffPeak = UserInterface.CreateSwitch(false);
            swElectricImmersionOffPeak.VerticalOptions = LayoutOptions.Center;
            // As above, this Toggled handler is live before GetData, so loaded values pass through
            // it during construction.
            swElectricImmersionOffPeak.Toggled += swElectricImmersionOffPeak_Toggled;
            objGridContent1_WaterHeatingSystem.Children.Add(swElectricImmersionOffPeak, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            // Row 4 is shaded, following the shaded row 2 and the unshaded row 3.
            objGridContent1_WaterHeatingSystem.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            // The fuel label starts disabled, together with its button below. Nothing in this
            // constructor enables either of them.
            lblWaterHeatingFuel = UserInterface.CreateLabelEx("Water Heating Fuel :");
            lblWaterHeatingFuel.IsEnabled = false;
            objGridContent1_WaterHeatingSystem.Children.Add(lblWaterHeatingFuel, 0, intRow);

            btnWaterHeatingFuel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWaterHeatingFuel.Capitals = "false";
            // The button is disabled, but its click handler is still attached here, so the handler
            // is ready once the button is enabled; while disabled, taps do not reach it.
            btnWaterHeatingFuel.IsEnabled = false;
            btnWaterHeatingFuel.Clicked += btnWaterHeatingFuel_OnButtonClicked;
            objGridContent1_WaterHeatingSystem.Children.Add(btnWaterHeatingFuel, 1, intRow);
            // intRow += 2 skips row 5, the 5-unit spacer, and lands on row 6, the 3-unit row that
            // holds the separator; row 7 is the matching spacer below. Worked: the fuel sits on
            // row 4, so 4 + 2 = 6.
            intRow += 2;

            // Every section ends this way. A 5, 3 and 5 unit trio of rows sets the grid off from
            // the next one, and the separator fills the middle row across both columns.
            BoxView objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent1_WaterHeatingSystem.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            // object UI Creation : objGridContent1_HotWaterCylinder : Hot Water Cylinder
            objGridContent1_HotWaterCylinder = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(44, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(3, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width= new GridLength(210, GridUnitType.Absolute)},
                    new ColumnDefinition{ Width= new GridLength(1, GridUnitType.Star)}
                },

                BackgroundColor = UserInterface.objColorGrid,

                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 0)
            };

            // The counter is reset for the cylinder grid. Row 0 takes the sub-title, row 1 the
            // volume, row 2 the total storage volume, row 3 the insulation type and row 4 the
            // thickness. Row 5, the fixed 44-unit row, holds the thermostat switch, and rows 6 to
            // 8 form the closing trio.
            intRow = 0;

            lblSubTitle_HotWaterCylinder = UserInterface.CreateLabelSubHeader("Hot Water Cylinder Details");
            objGridContent1_HotWaterCylinder.Children.Add(lblSubTitle_HotWaterCylinder, 0, 2, intRow, intRow + 1);
            intRow++;

            lblCylinderSize = UserInterface.CreateLabelEx("Volume :");
            objGridContent1_HotWaterCylinder.Children.Add(lblCylinderSize, 0, intRow);

            // The volume is chosen from an action list, in the same way as the other list buttons,
            // and starts as "(NOT RECORDED)".
            btnCylinderSize = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnCylinderSize.Capitals = "false";
            btnCylinderSize.Clicked += btnCylinderSize_OnButtonClicked;
            objGridContent1_HotWaterCylinder.Children.Add(btnCylinderSize, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            // The shading sits on row 2, under the total storage volume row, which is added next.
            objGridContent1_HotWaterCylinder.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            // The label and entry for the total storage volume both start disabled, so the user
            // cannot type a value until code elsewhere enables them.
            lblOtherCylinderSize = UserInterface.CreateLabelEx("Total Hot Water Storage Volume (including Solar Part) :");
            lblOtherCylinderSize.IsEnabled = false;
            objGridContent1_HotWaterCylinder.Children.Add(lblOtherCylinderSize, 0, intRow);

            entOtherCylinderSize = UserInterface.CreateEntryNumeric();
            entOtherCylinderSize.IsEnabled = false;
            // The Focused handler is attached while the entry is still disabled. It will be in
            // place whenever the entry is later enabled and gains focus.
            entOtherCylinderSize.Focused += entOtherCylinderSize_Focused;
            objGridContent1_HotWaterCylinder.Children.Add(entOtherCylinderSize, 1, intRow);
            intRow++;

            lblCylinderInsulationType = UserInterface.CreateLabelEx("Insulation Type :");
            objGridContent1_HotWaterCylinder.Children.Add(lblCylinderInsulationType, 0, intRow);

            // The insulation type on row 3 is unshaded. The shading for row 4 below follows the
            // alternating pattern.
            btnCylinderInsulationType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnCylinderInsulationType.Capitals = "false";
            btnCylinderInsulationType.Clicked += btnCylinderInsulationType_OnButtonClicked;
            objGridContent1_HotWaterCylinder.Children.Add(btnCylinderInsulationType, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_HotWaterCylinder.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblCylinderInsulationThickness = UserInterface.CreateLabelEx("Insulation Thickness :");
            objGridContent1_HotWaterCylinder.Children.Add(lblCylinderInsulationThickness, 0, intRow);

            btnCylinderInsulationThickness = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnCylinderInsulationThickness.Capitals = "false";
            btnCylinderInsulationThickness.Clicked += btnCylinderInsulationThickness_OnButtonClicked;
            objGridContent1_HotWaterCylinder.Children.Add(btnCylinderInsulationThickness, 1, intRow);
            intRow++;

            lblCylinderStatPresent = UserInterface.CreateLabelEx("Thermostat Present :");
            objGridContent1_HotWaterCylinder.Children.Add(lblCylinderStatPresent, 0, intRow);

            // The thermostat switch starts off and is centred in the 44-unit row 5. Like the other
            // switches, its Toggled handler can fire during GetData.
            swCylinderStatPresent = UserInterface.CreateSwitch(false);
            swCylinderStatPresent.VerticalOptions = LayoutOptions.Center;
            swCylinderStatPresent.Toggled += swCylinderStatPresent_Toggled;
            objGridContent1_HotWaterCylinder.Children.Add(swCylinderStatPresent, 1, intRow);
            // Worked: the switch is on row 5, so 5 + 2 = 7, which is the 3-unit row of the 6 to 8
            // trio where the separator goes.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent1_HotWaterCylinder.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            objGridContent1_CommunityScheme = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(3, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width= new GridLength(210, GridUnitType.Absolute)},
                    new ColumnDefinition{ Width= new GridLength(1, GridUnitType.Star)}
                },

                BackgroundColor = UserInterface.objColorGrid,

                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 0)
            };

            // Reset for the community scheme grid. Row 0 takes the sub-title. Rows 1 to 7 take
            // source, fuel, efficiency, fraction, CHP electrical efficiency, charging and
            // distribution type. Rows 8 to 10 form the closing trio.
            intRow = 0;

            lblSubTitle_CommunityScheme = UserInterface.CreateLabelSubHeader("Community Scheme - Hot Water Only");
            objGridContent1_CommunityScheme.Children.Add(lblSubTitle_CommunityScheme, 0, 2, intRow, intRow + 1);
            intRow++;

            lblDHWOnlySource = UserInterface.CreateLabelEx("Heat Source :");
            objGridContent1_CommunityScheme.Children.Add(lblDHWOnlySource, 0, intRow);

            // The heat source and fuel on rows 1 and 2 are list buttons with click handlers. The
            // three numeric entries that follow have no handlers at all.
            btnDHWOnlySource = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnDHWOnlySource.Capitals = "false";
            btnDHWOnlySource.Clicked += btnDHWOnlySource_OnButtonClicked;
            objGridContent1_CommunityScheme.Children.Add(btnDHWOnlySource, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityScheme.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblDHWOnlyFuel = UserInterface.CreateLabelEx("Heating Fuel :");
            objGridContent1_CommunityScheme.Children.Add(lblDHWOnlyFuel, 0, intRow);

            btnDHWOnlyFuel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnDHWOnlyFuel.Capitals = "false";
            btnDHWOnlyFuel.Clicked += btnDHWOnlyFuel_OnButtonClicked;
            objGridContent1_CommunityScheme.Children.Add(btnDHWOnlyFuel, 1, intRow);
            intRow++;

            // Efficiency, fraction and CHP electrical efficiency, on rows 3 to 5, are numeric
            // entries created disabled with no event handlers. The user cannot edit them until
            // something outside this constructor enables them.
            lblDHWOnlyHeatEfficiency = UserInterface.CreateLabelEx("Efficiency (%) :");
            lblDHWOnlyHeatEfficiency.IsEnabled = false;
            objGridContent1_CommunityScheme.Children.Add(lblDHWOnlyHeatEfficiency, 0, intRow);

            entDHWOnlyHeatEfficiency = UserInterface.CreateEntryNumeric();
            entDHWOnlyHeatEfficiency.IsEnabled = false;
            objGridContent1_CommunityScheme.Children.Add(entDHWOnlyHeatEfficiency, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            // Row 4, the fraction row, is shaded, keeping the alternation begun with the shaded
            // row 2.
            objGridContent1_CommunityScheme.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblDHWOnlyFraction = UserInterface.CreateLabelEx("Fraction of Heat :");
            lblDHWOnlyFraction.IsEnabled = false;
            objGridContent1_CommunityScheme.Children.Add(lblDHWOnlyFraction, 0, intRow);

            entDHWOnlyFraction = UserInterface.CreateEntryNumeric();
            entDHWOnlyFraction.IsEnabled = false;
            objGridContent1_CommunityScheme.Children.Add(entDHWOnlyFraction, 1, intRow);
            intRow++;

            lblDHWOnlyElectricalEfficiency = UserInterface.CreateLabelEx("CHP Electrical Efficiency (%) :");
            lblDHWOnlyElectricalEfficiency.IsEnabled = false;
            objGridContent1_CommunityScheme.Children.Add(lblDHWOnlyElectricalEfficiency, 0, intRow);

            entDHWOnlyElectricalEfficiency = UserInterface.CreateEntryNumeric();
            entDHWOnlyElectricalEfficiency.IsEnabled = false;
            objGridContent1_CommunityScheme.Children.Add(entDHWOnlyElectricalEfficiency, 1, intRow);
            intRow++;

            // The shading for row 6 has no marker comment above it, but it follows the same rule:
            // a shaded band on every second data row.
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityScheme.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblDHWOnlyCharging = UserInterface.CreateLabelEx("Charging Method :");
            objGridContent1_CommunityScheme.Children.Add(lblDHWOnlyCharging, 0, intRow);

            // Charging method and distribution type, on rows 6 and 7, return to list buttons with
            // click handlers.
            btnDHWOnlyCharging = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnDHWOnlyCharging.Capitals = "false";
            btnDHWOnlyCharging.Clicked += btnDHWOnlyCharging_OnButtonClicked;
            objGridContent1_CommunityScheme.Children.Add(btnDHWOnlyCharging, 1, intRow);
            intRow++;

            lblDHWOnlyMainsDistributionType = UserInterface.CreateLabelEx("Heat Distribution System :");
            objGridContent1_CommunityScheme.Children.Add(lblDHWOnlyMainsDistributionType, 0, intRow);

            btnDHWOnlyMainsDistributionType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnDHWOnlyMainsDistributionType.Capitals = "false";
            btnDHWOnlyMainsDistributionType.Clicked += btnDHWOnlyMainsDistributionType_OnButtonClicked;
            objGridContent1_CommunityScheme.Children.Add(btnDHWOnlyMainsDistributionType, 1, intRow);
            // Worked: the distribution type is on row 7, so 7 + 2 = 9, the 3-unit row between the
            // 5-unit spacers at rows 8 and 10.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent1_CommunityScheme.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            objGridContent1_CommunityHeatNetwork = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition{ Height = GridLength.Auto}, //0
                    new RowDefinition{ Height = GridLength.Auto}, //1
                    new RowDefinition{ Height = GridLength.Auto}, //2
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}, //3
                    new RowDefinition{ Height = new GridLength(1, GridUnitType.Absolute)}, //4
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}, //5
                    new RowDefinition{ Height = GridLength.Auto}, //6
                    new RowDefinition{ Height = GridLength.Auto}, //7
                    new RowDefinition{ Height = GridLength.Auto}, //8
                    new RowDefinition{ Height = GridLength.Auto}, //9
                    new RowDefinition{ Height = GridLength.Auto}, //10
                    new RowDefinition{ Height = GridLength.Auto}, //11
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}, //12
                    new RowDefinition{ Height = new GridLength(1, GridUnitType.Absolute)}, //13
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}, //14
                    new RowDefinition{ Height = GridLength.Auto}, //15
                    new RowDefinition{ Height = GridLength.Auto}, //16
                    new RowDefinition{ Height = GridLength.Auto}, //17
                    new RowDefinition{ Height = GridLength.Auto}, //18
                    new RowDefinition{ Height = GridLength.Auto}, //19
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}, //20
                    new RowDefinition{ Height = new GridLength(1, GridUnitType.Absolute)}, //21
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}, //22
                    new RowDefinition{ Height = GridLength.Auto}, //23
                    new RowDefinition{ Height = GridLength.Auto}, //24
                    new RowDefinition{ Height = GridLength.Auto}, //25
                    new RowDefinition{ Height = GridLength.Auto}, //26
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}, //27
                    new RowDefinition{ Height = new GridLength(1, GridUnitType.Absolute)}, //28
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}, //29
                    new RowDefinition{ Height = GridLength.Auto}, //30
                    new RowDefinition{ Height = GridLength.Auto}, //31
                    new RowDefinition{ Height = GridLength.Auto}, //32
                    new RowDefinition{ Height = GridLength.Auto}, //33
                    new RowDefinition{ Height = GridLength.Auto}, //34
                    new RowDefinition{ Height = GridLength.Auto}, //35
                    new RowDefinition{ Height = GridLength.Auto}, //36
                    new RowDefinition{ Height = GridLength.Auto}, //37
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}, //38
                    new RowDefinition{ Height = new GridLength(3, GridUnitType.Absolute)}, //39
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}  //40
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width= new GridLength(210, GridUnitType.Absolute)},
                    new ColumnDefinition{ Width= new GridLength(1, GridUnitType.Star)}
                },

                BackgroundColor = UserInterface.objColorGrid,

                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 0)
            };

            // Reset for the heat network grid, whose rows are numbered in its definition. Rows 1
            // and 2 hold the name and charging method, with a thin separator on row 4. Rows 6 to
            // 11 hold the scheme data, with a separator on 13. Rows 15 to 19 hold the location,
            // with a separator on 21. Rows 23 to 26 hold the dwellings, with a separator on 28.
            // Rows 30 to 37 hold the heat source, and the closing separator sits on row 39.
            intRow = 0;

            lblSubTitle_CommunityHeatNetwork = UserInterface.CreateLabelSubHeader("Community Heat Network - Hot Water Only");
            objGridContent1_CommunityHeatNetwork.Children.Add(lblSubTitle_CommunityHeatNetwork, 0, 2, intRow, intRow + 1);
            intRow++;

            lblDHWOnlyCommunityHeatNetworkName = UserInterface.CreateLabelEx("Network Name :");
            objGridContent1_CommunityHeatNetwork.Children.Add(lblDHWOnlyCommunityHeatNetworkName, 0, intRow);

            // Only the name and charging rows of this grid have buttons with click handlers. Every
            // later field in the grid is a disabled entry.
            btnDHWOnlyCommunityHeatNetworkName = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnDHWOnlyCommunityHeatNetworkName.Capitals = "false";
            btnDHWOnlyCommunityHeatNetworkName.Clicked += btnDHWOnlyCommunityHeatNetworkName_OnButtonClicked;
            objGridContent1_CommunityHeatNetwork.Children.Add(btnDHWOnlyCommunityHeatNetworkName, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblDHWOnlyCommunityHeatNetworkCharging = UserInterface.CreateLabelEx("Charging Method :");
            objGridContent1_CommunityHeatNetwork.Children.Add(lblDHWOnlyCommunityHeatNetworkCharging, 0, intRow);

            btnDHWOnlyCommunityHeatNetworkCharging = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnDHWOnlyCommunityHeatNetworkCharging.Capitals = "false";
            btnDHWOnlyCommunityHeatNetworkCharging.Clicked += btnDHWOnlyCommunityHeatNetworkCharging_OnButtonClicked;
            objGridContent1_CommunityHeatNetwork.Children.Add(btnDHWOnlyCommunityHeatNetworkCharging, 1, intRow);
            // Worked: the charging method sits on row 2, so 2 + 2 = 4, one of the 1-unit rows.
            intRow += 2;

            // Separators inside this grid pass the extra argument 1 and land in the 1-unit rows 4,
            // 13, 21 and 28. The closing separator on row 39 omits it and lands in the 3-unit row,
            // as in the other grids.
            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1);
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            // The second += 2 steps over the 5-unit spacer on row 5 to row 6, where the scheme
            // data begins. Each inner separator in this grid is followed by the same double step.
            intRow += 2;

            // From here to the end of this grid, every label and entry is created disabled and has
            // no event handler, so nothing in this constructor lets the user edit these values.
            lblCHNVersionNumber = UserInterface.CreateLabelEx("Version Number :");
            lblCHNVersionNumber.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNVersionNumber, 0, intRow);

            entCHNVersionNumber = UserInterface.CreateEntryNumeric();
            entCHNVersionNumber.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNVersionNumber, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblCHNServiceProvision = UserInterface.CreateLabelEx("Service Provision :");
            lblCHNServiceProvision.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNServiceProvision, 0, intRow);

            // Text values use CreateEntryText(470, false), and numbers use CreateEntryNumeric.
            // Both kinds are disabled the same way.
            entCHNServiceProvision = UserInterface.CreateEntryText(470, false);
            entCHNServiceProvision.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNServiceProvision, 1, intRow);
            intRow++;

            lblCHNDataType = UserInterface.CreateLabelEx("Estimated or Actual Data :");
            lblCHNDataType.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNDataType, 0, intRow);

            entCHNDataType = UserInterface.CreateEntryText(470, false);
            entCHNDataType.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNDataType, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblCHNMainsDistributionLossFactor = UserInterface.CreateLabelEx("Distribution Loss Factor :");
            lblCHNMainsDistributionLossFactor.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNMainsDistributionLossFactor, 0, intRow);

            entCHNMainsDistributionLossFactor = UserInterface.CreateEntryNumeric();
            entCHNMainsDistributionLossFactor.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNMainsDistributionLossFactor, 1, intRow);
            intRow++;

            lblCHNPumpingElectricalEnergyDwelling = UserInterface.CreateLabelEx("Pumping Electrical Energy (per dwelling) :");
            lblCHNPumpingElectricalEnergyDwelling.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNPumpingElectricalEnergyDwelling, 0, intRow);

            entCHNPumpingElectricalEnergyDwelling = UserInterface.CreateEntryNumeric();
            entCHNPumpingElectricalEnergyDwelling.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNPumpingElectricalEnergyDwelling, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblCHNTotalHeatSources = UserInterface.CreateLabelEx("Total Number of Heat Sources :");
            lblCHNTotalHeatSources.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNTotalHeatSources, 0, intRow);

            entCHNTotalHeatSources = UserInterface.CreateEntryNumeric();
            entCHNTotalHeatSources.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNTotalHeatSources, 1, intRow);
            // Worked: the total heat sources sit on row 11, so 11 + 2 = 13, the next 1-unit
            // separator row.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1);
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            // Location
            intRow += 2;

            // Inner groups use CreateLabelSubHeader2 and span both columns like the top sub-title.
            // The location heading lands on row 15.
            lblSubTitle_CommunityHeatNetwork_Location = UserInterface.CreateLabelSubHeader2("Community Scheme Location");
            objGridContent1_CommunityHeatNetwork.Children.Add(lblSubTitle_CommunityHeatNetwork_Location, 0, 2, intRow, intRow + 1);
            intRow++;

            lblCHNLocality = UserInterface.CreateLabelEx("Locality :");
            lblCHNLocality.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNLocality, 0, intRow);

            entCHNLocality = UserInterface.CreateEntryText(470, false);
            entCHNLocality.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNLocality, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblCHNTown = UserInterface.CreateLabelEx("Town :");
            lblCHNTown.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNTown, 0, intRow);

            entCHNTown = UserInterface.CreateEntryText(470, false);
            entCHNTown.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNTown, 1, intRow);
            intRow++;

            lblCHNArea = UserInterface.CreateLabelEx("Area :");
            lblCHNArea.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNArea, 0, intRow);

            entCHNArea = UserInterface.CreateEntryText(470, false);
            entCHNArea.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNArea, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblCHNPostcode = UserInterface.CreateLabelEx("Postcode :");
            lblCHNPostcode.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNPostcode, 0, intRow);

            // The postcode entry is created with 200 instead of the 470 used for the other text
            // entries.
            entCHNPostcode = UserInterface.CreateEntryText(200, false);
            entCHNPostcode.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNPostcode, 1, intRow);
            // Worked: the postcode is on row 19, so 19 + 2 = 21 for the separator and 21 + 2 = 23
            // for the dwellings heading.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1);
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            // Dwellings
            intRow += 2;

            // The dwellings heading is on row 23, and its three counts fill rows 24 to 26.
            lblSubTitle_CommunityHeatNetwork_NumberOfDwellings = UserInterface.CreateLabelSubHeader2("Number of Dwellings in the Community Scheme");
            objGridContent1_CommunityHeatNetwork.Children.Add(lblSubTitle_CommunityHeatNetwork_NumberOfDwellings, 0, 2, intRow, intRow + 1);
            intRow++;

            lblCHNTotalDwellings = UserInterface.CreateLabelEx("Number of Dwellings (including Not Yet Constructed) :");
            lblCHNTotalDwellings.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNTotalDwellings, 0, intRow);

            entCHNTotalDwellings = UserInterface.CreateEntryNumeric();
            entCHNTotalDwellings.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNTotalDwellings, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblCHNTotalFlats = UserInterface.CreateLabelEx("Number of Flats (including Not Yet Constructed) :");
            lblCHNTotalFlats.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNTotalFlats, 0, intRow);

            entCHNTotalFlats = UserInterface.CreateEntryNumeric();
            entCHNTotalFlats.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNTotalFlats, 1, intRow);
            intRow++;

            lblCHNTotalExistingDwellings = UserInterface.CreateLabelEx("Number of Existing Dwellings :");
            lblCHNTotalExistingDwellings.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNTotalExistingDwellings, 0, intRow);

            entCHNTotalExistingDwellings = UserInterface.CreateEntryNumeric();
            entCHNTotalExistingDwellings.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNTotalExistingDwellings, 1, intRow);
            // Worked: existing dwellings sit on row 26, so 26 + 2 = 28, and the heat source
            // heading below lands on 28 + 2 = 30.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1);
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            // Heat Sources
            intRow += 2;

            lblSubTitle_CommunityHeatNetwork_HeatSource = UserInterface.CreateLabelSubHeader2("Community Scheme Heat Source");
            objGridContent1_CommunityHeatNetwork.Children.Add(lblSubTitle_CommunityHeatNetwork_HeatSource, 0, 2, intRow, intRow + 1);
            intRow++;

            // The heat source block fills rows 31 to 37 with type, fuel, CO₂ factor, primary
            // energy factor, efficiency, fraction and CHP electrical efficiency, with shading on
            // rows 32, 34 and 36.
            lblCHNType1 = UserInterface.CreateLabelEx("Heat Source Type :");
            lblCHNType1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNType1, 0, intRow);

            entCHNType1 = UserInterface.CreateEntryText(470, false);
            entCHNType1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNType1, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblCHNFuel1 = UserInterface.CreateLabelEx("Fuel Type :");
            lblCHNFuel1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNFuel1, 0, intRow);

            entCHNFuel1 = UserInterface.CreateEntryText(470, false);
            entCHNFuel1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNFuel1, 1, intRow);
            intRow++;

            lblCHNCO2EmissionFactor1 = UserInterface.CreateLabelEx("CO₂ Emissions Factor :");
            lblCHNCO2EmissionFactor1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNCO2EmissionFactor1, 0, intRow);

            entCHNCO2EmissionFactor1 = UserInterface.CreateEntryNumeric();
            entCHNCO2EmissionFactor1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNCO2EmissionFactor1, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblCHNPrimaryEnergyFactor1 = UserInterface.CreateLabelEx("Primary Energy Factor :");
            lblCHNPrimaryEnergyFactor1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNPrimaryEnergyFactor1, 0, intRow);

            entCHNPrimaryEnergyFactor1 = UserInterface.CreateEntryNumeric();
            entCHNPrimaryEnergyFactor1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNPrimaryEnergyFactor1, 1, intRow);
            intRow++;

            lblCHNEfficiency1 = UserInterface.CreateLabelEx("Heat Efficiency (%) :");
            lblCHNEfficiency1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNEfficiency1, 0, intRow);

            entCHNEfficiency1 = UserInterface.CreateEntryNumeric();
            entCHNEfficiency1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNEfficiency1, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblCHNFraction1 = UserInterface.CreateLabelEx("Fraction of Heat :");
            lblCHNFraction1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNFraction1, 0, intRow);

            entCHNFraction1 = UserInterface.CreateEntryNumeric();
            entCHNFraction1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNFraction1, 1, intRow);
            intRow++;

            lblCHNCHPElectricalEfficiency1 = UserInterface.CreateLabelEx("CHP Electrical Efficiency (%) :");
            lblCHNCHPElectricalEfficiency1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(lblCHNCHPElectricalEfficiency1, 0, intRow);

            entCHNCHPElectricalEfficiency1 = UserInterface.CreateEntryNumeric();
            entCHNCHPElectricalEfficiency1.IsEnabled = false;
            objGridContent1_CommunityHeatNetwork.Children.Add(entCHNCHPElectricalEfficiency1, 1, intRow);
            // Worked: the CHP electrical efficiency is on row 37, so 37 + 2 = 39, the 3-unit row
            // of the closing trio.
            intRow += 2;

            // Unlike the inner separators above, this closing one omits the extra argument,
            // matching the closing separator of every other grid.
            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent1_CommunityHeatNetwork.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            // object UI Creation : objGridContent1_BathAndShower : Baths and Shower Details
            objGridContent1_BathAndShower = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(3, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width= new GridLength(210, GridUnitType.Absolute)},
                    new ColumnDefinition{ Width= new GridLength(1, GridUnitType.Star)}
                },

                BackgroundColor = UserInterface.objColorGrid,

                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 0)
            };

            // Reset for the bath and shower grid. Row 0 takes the sub-title and rows 1 to 3 the
            // three room counts. Rows 4 to 6 form the closing trio.
            intRow = 0;

            lblSubTitle_BathAndShower = UserInterface.CreateLabelSubHeader("Bath and Shower Details");
            objGridContent1_BathAndShower.Children.Add(lblSubTitle_BathAndShower, 0, 2, intRow, intRow + 1);
            intRow++;

            lblWWHRSRooms = UserInterface.CreateLabelEx("Number of Rooms with Bath and/or Shower :");
            objGridContent1_BathAndShower.Children.Add(lblWWHRSRooms, 0, intRow);

            // Count buttons start at "0" rather than the placeholder, and are created without the
            // 470 argument passed to the list buttons above.
            btnWWHRSRooms = UserInterface.CreateButtonActionList("0", false);
            btnWWHRSRooms.Capitals = "false";
            btnWWHRSRooms.Clicked += btnWWHRSRooms_OnButtonClicked;
            objGridContent1_BathAndShower.Children.Add(btnWWHRSRooms, 1, intRow);

            // The inline "1 x Room" button shares column 1 of the same row with the count button.
            // HorizontalOptions End aligns it to the right edge of that cell.
            btnWWHRSRoomsDefault = UserInterface.CreateButtonInline("1 x Room", true);
            btnWWHRSRoomsDefault.Capitals = "false";
            btnWWHRSRoomsDefault.HorizontalOptions = LayoutOptions.End;
            btnWWHRSRoomsDefault.Clicked += btnWWHRSRoomsDefault_OnButtonClicked;
            objGridContent1_BathAndShower.Children.Add(btnWWHRSRoomsDefault, 1, intRow);

            // intRow advances only after both the count and the default button are placed, because
            // they share one row.
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            // Row 2, mixer shower with no bath, is shaded. Rows 1 and 3 are not.
            objGridContent1_BathAndShower.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblWWHRSRooms2 = UserInterface.CreateLabelEx("Number of Rooms with Mixer Shower and No Bath :");
            objGridContent1_BathAndShower.Children.Add(lblWWHRSRooms2, 0, intRow);

            btnWWHRSRooms2 = UserInterface.CreateButtonActionList("0", false);
            btnWWHRSRooms2.Capitals = "false";
            btnWWHRSRooms2.Clicked += btnWWHRSRooms2_OnButtonClicked;
            objGridContent1_BathAndShower.Children.Add(btnWWHRSRooms2, 1, intRow);

            // Each room type has its own default button with its own handler, so the three
            // defaults can be changed apart from one another.
            btnWWHRSRooms2Default = UserInterface.CreateButtonInline("1 x Room", true);
            btnWWHRSRooms2Default.Capitals = "false";
            btnWWHRSRooms2Default.HorizontalOptions = LayoutOptions.End;
            btnWWHRSRooms2Default.Clicked += btnWWHRSRooms2Default_OnButtonClicked;
            objGridContent1_BathAndShower.Children.Add(btnWWHRSRooms2Default, 1, intRow);
            intRow++;

            lblWWHRSRooms3 = UserInterface.CreateLabelEx("Number of Rooms with Mixer Shower and Bath :");
            objGridContent1_BathAndShower.Children.Add(lblWWHRSRooms3, 0, intRow);

            btnWWHRSRooms3 = UserInterface.CreateButtonActionList("0", false);
            btnWWHRSRooms3.Capitals = "false";
            btnWWHRSRooms3.Clicked += btnWWHRSRooms3_OnButtonClicked;
            objGridContent1_BathAndShower.Children.Add(btnWWHRSRooms3, 1, intRow);

            btnWWHRSRooms3Default = UserInterface.CreateButtonInline("1 x Room", true);
            btnWWHRSRooms3Default.Capitals = "false";
            btnWWHRSRooms3Default.HorizontalOptions = LayoutOptions.End;
            btnWWHRSRooms3Default.Clicked += btnWWHRSRooms3Default_OnButtonClicked;
            objGridContent1_BathAndShower.Children.Add(btnWWHRSRooms3Default, 1, intRow);
            // Worked: the last room count is on row 3, so 3 + 2 = 5, the 3-unit row between the
            // spacers at rows 4 and 6.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent1_BathAndShower.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            // object arrangement : objStackLayoutContent1
            objStackLayoutContent1 = new StackLayout
            {
                Children =
                {
                    objGridContent1_WaterHeatingSystem,
                    objGridContent1_HotWaterCylinder,
                    objGridContent1_CommunityScheme,
                    objGridContent1_CommunityHeatNetwork,
                    objGridContent1_BathAndShower
                },

                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,

                BackgroundColor = UserInterface.objColorGrid
            };

            // The first stack, built just above, shows its five grids top to bottom in the order
            // listed. This grid opens the second stack. It places the sub-title on row 0, the
            // system type on row 1 and the number of systems on row 2.
            objGridContent2_WWHRS = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(1, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(3, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width= new GridLength(210, GridUnitType.Absolute)},
                    new ColumnDefinition{ Width= new GridLength(1, GridUnitType.Star)}
                },

                BackgroundColor = UserInterface.objColorGrid,

                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 0)
            };

            intRow = 0;

            lblSubTitle_WWHRS = UserInterface.CreateLabelSubHeader("Waste Water Heat Recovery Systems");
            objGridContent2_WWHRS.Children.Add(lblSubTitle_WWHRS, 0, 2, intRow, intRow + 1);
            intRow++;

            lblWWHRSType = UserInterface.CreateLabelEx("System Type :");
            objGridContent2_WWHRS.Children.Add(lblWWHRSType, 0, intRow);

            // The system type is chosen from a list button with its own click handler, starting as
            // the placeholder.
            btnWWHRSType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWWHRSType.Capitals = "false";
            btnWWHRSType.Clicked += btnWWHRSType_OnButtonClicked;
            objGridContent2_WWHRS.Children.Add(btnWWHRSType, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent2_WWHRS.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblWWHRSCount = UserInterface.CreateLabelEx("Number of Systems :");
            objGridContent2_WWHRS.Children.Add(lblWWHRSCount, 0, intRow);

            // The number of systems starts at "0" and is changed through its own click handler.
            btnWWHRSCount = UserInterface.CreateButtonActionList("0", false);
            btnWWHRSCount.Capitals = "false";
            btnWWHRSCount.Clicked += btnWWHRSCount_OnButtonClicked;
            objGridContent2_WWHRS.Children.Add(btnWWHRSCount, 1, intRow);
            // Worked: the number of systems is on row 2, so 2 + 2 = 4. In this grid, row 4 has a
            // height of 1 unit.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent2_WWHRS.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            // This grid covers the first recovery system. Rows 0 to 3 hold the sub-title, brand,
            // model and qualifier, with a separator on row 5. Rows 7 to 9 hold the instantaneous
            // group, with a separator on 11. Rows 13 to 15 hold the storage group, and the closing
            // separator is on row 17.
            objGridContent2_WWHRS1 = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(1, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(1, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(3, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width= new GridLength(210, GridUnitType.Absolute)},
                    new ColumnDefinition{ Width= new GridLength(1, GridUnitType.Star)}
                },

                BackgroundColor = UserInterface.objColorGrid,

                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 0)
            };

            intRow = 0;

            lblSubTitle_WWHRS1 = UserInterface.CreateLabelSubHeader("Waste Water Heat Recovery System (1)");
            objGridContent2_WWHRS1.Children.Add(lblSubTitle_WWHRS1, 0, 2, intRow, intRow + 1);
            intRow++;

            lblWWHRSManufacturer1 = UserInterface.CreateLabelEx("Brand Name :");
            objGridContent2_WWHRS1.Children.Add(lblWWHRSManufacturer1, 0, intRow);

            // The brand, model and qualifier each have their own list button and handler, and all
            // start as the placeholder.
            btnWWHRSManufacturer1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWWHRSManufacturer1.Capitals = "false";
            btnWWHRSManufacturer1.Clicked += btnWWHRSManufacturer1_OnButtonClicked;
            objGridContent2_WWHRS1.Children.Add(btnWWHRSManufacturer1, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent2_WWHRS1.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblWWHRSModel1 = UserInterface.CreateLabelEx("Model Name :");
            objGridContent2_WWHRS1.Children.Add(lblWWHRSModel1, 0, intRow);

            btnWWHRSModel1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWWHRSModel1.Capitals = "false";
            btnWWHRSModel1.Clicked += btnWWHRSModel1_OnButtonClicked;
            objGridContent2_WWHRS1.Children.Add(btnWWHRSModel1, 1, intRow);
            intRow++;

            lblWWHRSVersion1 = UserInterface.CreateLabelEx("Model Qualifier :");
            objGridContent2_WWHRS1.Children.Add(lblWWHRSVersion1, 0, intRow);

            btnWWHRSVersion1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWWHRSVersion1.Capitals = "false";
            btnWWHRSVersion1.Clicked += btnWWHRSVersion1_OnButtonClicked;
            objGridContent2_WWHRS1.Children.Add(btnWWHRSVersion1, 1, intRow);
            // Worked: the qualifier is on row 3, so 3 + 2 = 5, the 1-unit separator row, and the
            // += 2 below moves on to row 7.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1);
            objGridContent2_WWHRS1.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);
            intRow += 2;

            // Instantaneous Types
            lblSubTitle_WWHRS1_Instantaneous = UserInterface.CreateLabelExSubHeader2("for Instantaneous Types ONLY");
            // The group heading spans both columns on row 7. The two shower counts follow on rows
            // 8 and 9.
            objGridContent2_WWHRS1.Children.Add(lblSubTitle_WWHRS1_Instantaneous, 0, 2, intRow, intRow + 1);
            intRow++;

            lblWWHRSShowersBath1 = UserInterface.CreateLabelEx("Number of Mixer Showers with WWHRS in Rooms with Bath :");
            objGridContent2_WWHRS1.Children.Add(lblWWHRSShowersBath1, 0, intRow);

            // The shower counts start at "0", in the same way as the room counts in the bath and
            // shower grid.
            btnWWHRSShowersBath1 = UserInterface.CreateButtonActionList("0", false);
            btnWWHRSShowersBath1.Capitals = "false";
            btnWWHRSShowersBath1.Clicked += btnWWHRSShowersBath1_OnButtonClicked;
            objGridContent2_WWHRS1.Children.Add(btnWWHRSShowersBath1, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent2_WWHRS1.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblWWHRSShowersNoBath1 = UserInterface.CreateLabelEx("Number of Mixer Showers with WWHRS in Rooms without Bath :");
            objGridContent2_WWHRS1.Children.Add(lblWWHRSShowersNoBath1, 0, intRow);

            btnWWHRSShowersNoBath1 = UserInterface.CreateButtonActionList("0", false);
            btnWWHRSShowersNoBath1.Capitals = "false";
            btnWWHRSShowersNoBath1.Clicked += btnWWHRSShowersNoBath1_OnButtonClicked;
            objGridContent2_WWHRS1.Children.Add(btnWWHRSShowersNoBath1, 1, intRow);
            // Worked: showers without a bath sit on row 9, so 9 + 2 = 11 for the thin separator
            // and 11 + 2 = 13 for the storage heading.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1);
            objGridContent2_WWHRS1.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);
            intRow += 2;

            // Storage Types
            lblSubTitle_WWHRS1_Storage = UserInterface.CreateLabelExSubHeader2("for Storage Types ONLY");
            // The storage heading is on row 13. The total and routed counts take rows 14 and 15.
            objGridContent2_WWHRS1.Children.Add(lblSubTitle_WWHRS1_Storage, 0, 2, intRow, intRow + 1);
            intRow++;

            lblWWHRSStorageTotal1 = UserInterface.CreateLabelEx("Total Number of Showers and Baths :");
            objGridContent2_WWHRS1.Children.Add(lblWWHRSStorageTotal1, 0, intRow);

            btnWWHRSStorageTotal1 = UserInterface.CreateButtonActionList("0", false);
            btnWWHRSStorageTotal1.Capitals = "false";
            btnWWHRSStorageTotal1.Clicked += btnWWHRSStorageTotal1_OnButtonClicked;
            objGridContent2_WWHRS1.Children.Add(btnWWHRSStorageTotal1, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent2_WWHRS1.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblWWHRSStorageRecovery1 = UserInterface.CreateLabelEx("Number of Showers and Baths Routed through WWHRS :");
            objGridContent2_WWHRS1.Children.Add(lblWWHRSStorageRecovery1, 0, intRow);

            btnWWHRSStorageRecovery1 = UserInterface.CreateButtonActionList("0", false);
            btnWWHRSStorageRecovery1.Capitals = "false";
            btnWWHRSStorageRecovery1.Clicked += btnWWHRSStorageRecovery1_OnButtonClicked;
            objGridContent2_WWHRS1.Children.Add(btnWWHRSStorageRecovery1, 1, intRow);
            // Worked: the routed count is on row 15, so 15 + 2 = 17, the 3-unit row of the 16 to
            // 18 closing trio.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridContent2_WWHRS1.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            // The grid for the second recovery system matches the first up to the instantaneous
            // group but has no storage group. Rows 0 to 3 hold the titles and product fields, row
            // 5 the thin separator, rows 7 to 9 the instantaneous group, and rows 10 to 12 the
            // closing trio.
            objGridContent2_WWHRS2 = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(1, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = GridLength.Auto},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(3, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(5, GridUnitType.Absolute)}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width= new GridLength(210, GridUnitType.Absolute)},
                    new ColumnDefinition{ Width= new GridLength(1, GridUnitType.Star)}
                },

                BackgroundColor = UserInterface.objColorGrid,

                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 0)
            };

            // The counter is reset once more, since this grid numbers its rows from 0 like every
            // grid before it.
            intRow = 0;

            // WWHRS #2
            lblSubTitle_WWHRS2 = UserInterface.CreateLabelSubHeader("Waste Water Heat Recovery System (2)");
            objGridContent2_WWHRS2.Children.Add(lblSubTitle_WWHRS2, 0, 2, intRow, intRow + 1);
            intRow++;

            lblWWHRSManufacturer2 = UserInterface.CreateLabelEx("Brand Name :");
            objGridContent2_WWHRS2.Children.Add(lblWWHRSManufacturer2, 0, intRow);

            // The controls here mirror those of the first system but are separate fields with
            // separate handlers, so the two systems are edited on their own.
            btnWWHRSManufacturer2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWWHRSManufacturer2.Capitals = "false";
            btnWWHRSManufacturer2.Clicked += btnWWHRSManufacturer2_OnButtonClicked;
            objGridContent2_WWHRS2.Children.Add(btnWWHRSManufacturer2, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent2_WWHRS2.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblWWHRSModel2 = UserInterface.CreateLabelEx("Model Name :");
            objGridContent2_WWHRS2.Children.Add(lblWWHRSModel2, 0, intRow);

            btnWWHRSModel2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWWHRSModel2.Capitals = "false";
            btnWWHRSModel2.Clicked += btnWWHRSModel2_OnButtonClicked;
            objGridContent2_WWHRS2.Children.Add(btnWWHRSModel2, 1, intRow);
            intRow++;

            lblWWHRSVersion2 = UserInterface.CreateLabelEx("Model Qualifier :");
            objGridContent2_WWHRS2.Children.Add(lblWWHRSVersion2, 0, intRow);

            btnWWHRSVersion2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWWHRSVersion2.Capitals = "false";
            btnWWHRSVersion2.Clicked += btnWWHRSVersion2_OnButtonClicked;
            objGridContent2_WWHRS2.Children.Add(btnWWHRSVersion2, 1, intRow);
            // Worked: the qualifier is on row 3, so 3 + 2 = 5, the 1-unit row, then 5 + 2 = 7 for
            // the instantaneous heading.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1);
            objGridContent2_WWHRS2.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);
            intRow += 2;

            // Instantaneous Types
            lblSubTitle_WWHRS2_Instantaneous = UserInterface.CreateLabelExSubHeader2("for Instantaneous Types ONLY");
            objGridContent2_WWHRS2.Children.Add(lblSubTitle_WWHRS2_Instantaneous, 0, 2, intRow, intRow + 1);
            intRow++;

            lblWWHRSShowersBath2 = UserInterface.CreateLabelEx("Number of Mixer Showers with WWHRS in Rooms with Bath :");
            objGridContent2_WWHRS2.Children.Add(lblWWHRSShowersBath2, 0, intRow);

            btnWWHRSShowersBath2 = UserInterface.CreateButtonActionList("0", false);
            btnWWHRSShowersBath2.Capitals = "false";
            btnWWHRSShowersBath2.Clicked += btnWWHRSShowersBath2_OnButtonClicked;
            objGridContent2_WWHRS2.Children.Add(btnWWHRSShowersBath2, 1, intRow);
            intRow++;

            // Shading
            objBoxView1 = UserInterface.CreateShading();
            objGridContent2_WWHRS2.Children.Add(objBoxView1, 0, 2, intRow, intRow + 1);

            lblWWHRSShowersNoBath2 = UserInterface.CreateLabelEx("Number of Mixer Showers with WWHRS in Rooms without Bath :");
            objGridContent2_WWHRS2.Children.Add(lblWWHRSShowersNoBath2, 0, intRow);

            btnWWHRSShowersNoBath2 = UserInterface.CreateButtonActionList("0", false);
            btnWWHRSShowersNoBath2.Capitals = "false";
            btnWWHRSShowersNoBath2.Clicked += btnWWHRSShowersNoBath2_OnButtonClicked;
            objGridContent2_WWHRS2.Children.Add(btnWWHRSShowersNoBath2, 1, intRow);
            // Worked: showers without a bath sit on row 9, so 9 + 2 = 11, the 3-unit row between
            // the spacers at 10 and 12.
            intRow += 2;

            objBoxView2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            // After this separator, the three recovery grids are stacked. That stack, the first
            // stack and the sub-header grid are then passed by reference to CreateDetailPage2,
            // whose result becomes the page Content. Because they are passed by ref, that call is
            // able to replace the field values.
            objGridContent2_WWHRS2.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

            // object arrangement : objStackLayoutContent2
            objStackLayoutContent2 = new StackLayout
            {
                Children =
                {
                    objGridContent2_WWHRS,
                    objGridContent2_WWHRS1,
                    objGridContent2_WWHRS2
                },

                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,

                BackgroundColor = UserInterface.objColorGrid
            };
            // object UI Creation : objMasterPage
            Content = UserInterface.EnergyMasterPage.CreateDetailPage2(ref objGridSubHeader, ref objStackLayoutContent1, ref objStackLayoutContent2);

            // GetData runs only after Content is assigned and every control is built and wired, so
            // it can read or set any of them. Handlers it triggers, such as Toggled, run while
            // bInitialized is still false.
            GetData();
            // From this point on, code that checks bInitialized treats changes as made after
            // loading.
            bInitialized = true;

            // Event Handler : objMyPage
            SizeChanged += Page_SizeChanged;

            // Busy is cleared last, after data is loaded and the size handler is attached, so the
            // page reports busy for the whole construction.
            this.IsBusy = false;
        }
    }
}
