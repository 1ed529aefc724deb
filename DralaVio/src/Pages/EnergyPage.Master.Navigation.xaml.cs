using System;
using System.Collections.Generic;
using System.Globalization;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

using Xamarin.Forms;

using DralaVio.Common;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;

using static DralaVio.ViewModels.PopupMenu;

namespace DralaVio.Pages
{
    public partial class Energy_Master : ContentPage
    {
        #region Declarations

        /// <summary>
        /// Page numbers of the pages that show the part buttons (see PartButtons_Show).
        /// </summary>
        public enum PagesIndex : int
        {
            Energy7 = RdSAP_994.intPageIndex_Walls,
            Energy11 = RdSAP_994.intPageIndex_Dimensions,
            Energy12 = RdSAP_994.intPageIndex_Windows,
            Energy18 = RdSAP_994.intPageIndex_Floors,
            Energy33 = RdSAP_994.intPageIndex_Roofs,
            Energy3 = RdSAP_994.intPageIndex_RoomsInRoof,
            Energy8 = RdSAP_994.intPageIndex_MainHeating1,
            Energy9 = RdSAP_994.intPageIndex_MainHeating2,
            Energy13 = RdSAP_994.intPageIndex_WaterHeating,
            Energy14 = RdSAP_994.intPageIndex_EnergySaving,
            Energy16 = RdSAP_994.intPageIndex_SpecialFeatures,
            Energy2 = RdSAP_994.intPageIndex_DataSummary,
            Energy4 = RdSAP_994.intPageIndex_EPCLodgement,
            Energy6 = RdSAP_994.intPageIndex_FindEPC,
            Energy20 = RdSAP_994.intPageIndex_OA_ProportionOfHeat,
            Energy21 = RdSAP_994.intPageIndex_OA_HeatingPatterns,
            Energy24 = RdSAP_994.intPageIndex_OA_FuelBillInfo
        }

        /// <summary>
        /// These are the titles of pages 31 and 32, which have no row in the page list.
        /// </summary>
        const string strPageTitle_PhotographViewer = "31.  EPC Photo Viewer";
        const string strPageTitle_FindEPC = "32.  Find an Existing EPC";

        /// <summary>
        /// The compass buttons run clockwise from North, in the same order as these names.
        /// </summary>
        static readonly string[] strCompassPoints = { "North", "North-East", "East", "South-East", "South", "South-West", "West", "North-West" };

        /// <summary>
        /// Each validation error constant of RdSAP_994 is named after the input it checks
        /// (strError_WallConstructionMain checks WallConstructionMain). The first pattern that
        /// matches that name gives the page the input is on.
        /// </summary>
        static readonly Tuple<int, string>[] arrErrorPages =
        {
            Tuple.Create(38, "^OA_(Competency|RPD)$"),
            Tuple.Create(39, "^OA_(NoOf|Shower)"),
            Tuple.Create(40, "^OA_(Primary|Secondary)"),
            Tuple.Create(41, "^OA_(Living|OtherRoom)"),
            Tuple.Create(42, "^OA_Heating"),
            Tuple.Create(43, "^OA_(Cooker|Unusual)"),
            Tuple.Create(44, "^OA_"),
            Tuple.Create(1, "^(UPRN|Address1|Postcode|Region|AnalysisType|PreviousEPC)"),
            Tuple.Create(2, "^(Competency|RPD)$"),
            Tuple.Create(3, "^(TransactionType|TenureType|DwellingType|AgeBand)"),
            Tuple.Create(4, "^(ConservatoryType|VentilationType|TerrainType|NoOfStoreys|NoOfLights)"),
            Tuple.Create(5, "^Block"),
            Tuple.Create(7, "^(DimensionType|(Ground|First|Second|Third|Fourth|Fifth|Sixth|Seventh|Roof)Floor(Area|Height|PWLength|Perimeter))"),
            Tuple.Create(10, "^(Ground|Exposed)Floor"),
            Tuple.Create(12, "^RoomsInRoof"),
            Tuple.Create(11, "^Roof"),
            Tuple.Create(13, "^Conservatory"),
            Tuple.Create(6, "^(Wall|PartyWall)"),
            Tuple.Create(8, "^(Window|DoubleGlazing|AirGap)"),
            Tuple.Create(9, "^(NoOfDoors|InsulatedDoors|DoorsInsulation)"),
            Tuple.Create(15, "(_2|^BoilerFraction|^(FGHRS|TTZC|WC)[A-Za-z]+2|^(PumpAge|DesignFlowTemperature)2)$"),
            Tuple.Create(14, "^(Boiler|DesignFlow|FGHRS|Flue|Meter|Primary|Pump|SH|TTZC|WC)"),
            Tuple.Create(16, "^CHP"),
            Tuple.Create(17, "^CommunityHeatNetwork"),
            Tuple.Create(18, "^Secondary"),
            Tuple.Create(19, "^(Cylinder|OtherCylinder|DHWOnly|Water|WWHRS)"),
            Tuple.Create(20, "^(Solar|PV|WT)"),
            Tuple.Create(21, "^NT")
        };

        /// <summary>
        /// Page, input and message of every text input that has a validation error constant.
        /// Built once, on the first validation.
        /// </summary>
        static List<Tuple<int, PropertyInfo, string>> lstErrorFields;

        /// <summary>
        /// The fuels of an individual heating system, named as the SAP heating tables and
        /// GetPrimaryFuelType name them ("Electricity", "Wood pellets"). Bottled LPG, biogas and
        /// the bio-oils find the LPG, gas and oil systems through ChangeFuelToGasOrLPG.
        /// </summary>
        static readonly string[] arrFuelsIndividual = { RdSAP_994.strFuel_Gas, RdSAP_994.strFuel_LPG, RdSAP_994.strFuel_LPGBottled, RdSAP_994.strFuel_LPG18,
            RdSAP_994.strFuel_Biogas, RdSAP_994.strFuel_Oil, RdSAP_994.strFuel_BiodieselFromBiomass, RdSAP_994.strFuel_BiodieselFromVegetableOil,
            RdSAP_994.strFuel_MineralOilOrBiodiesel, RdSAP_994.strFuel_B30K, RdSAP_994.strFuel_BioethanolFromBiomass, "Electricity", RdSAP_994.strFuel_Coal,
            RdSAP_994.strFuel_AnthraciteNuts, RdSAP_994.strFuel_AnthraciteGrains, RdSAP_994.strFuel_SmokelessFuel, RdSAP_994.strFuel_Wood_Logs, "Wood pellets",
            RdSAP_994.strFuel_Wood_Chips, RdSAP_994.strFuel_DualFuelMineralAndWood };

        /// <summary>
        /// The fuels of a community scheme: those GetFuelCodeCommunity gives a fuel code.
        /// </summary>
        static readonly string[] arrFuelsCommunity = new int[] { RdSAP_994.intFuelCode_CommunityScheme_Boilers_Gas, RdSAP_994.intFuelCode_CommunityScheme_Boilers_LPG,
            RdSAP_994.intFuelCode_CommunityScheme_Boilers_Oil, RdSAP_994.intFuelCode_CommunityScheme_Boilers_MineralOilOrBiodiesel,
            RdSAP_994.intFuelCode_CommunityScheme_Boilers_BiodieselFromAnyBiomassSource, RdSAP_994.intFuelCode_CommunityScheme_Boilers_BiodieselFromVegetableOilOnly,
            RdSAP_994.intFuelCode_CommunityScheme_Boilers_B30D, RdSAP_994.intFuelCode_CommunityScheme_Boilers_HouseCoal, RdSAP_994.intFuelCode_CommunityScheme_ElectricHeatPump,
            RdSAP_994.intFuelCode_CommunityScheme_Boilers_WasteCombustion, RdSAP_994.intFuelCode_CommunityScheme_Boilers_Biomass,
            RdSAP_994.intFuelCode_CommunityScheme_Boilers_BiogasLandfillOrSewageGas, RdSAP_994.intFuelCode_CommunityScheme_WasteHeatFromPowerStations,
            RdSAP_994.intFuelCode_CommunityScheme_GeothermalHeatSource }.Select(RdSAP_994.GetFuelTypeCommunity).ToArray();

        /// <summary>
        /// The menus of a main heating system whose choices follow what the system already holds.
        /// </summary>
        static readonly PopupType[] arrMainHeatingMenus = { PopupType.Energy_PrimaryHeatingType2, PopupType.Energy_PrimaryHeatingType3, PopupType.Energy_PrimaryHeatingType4,
            PopupType.Energy_BoilerManufacturer, PopupType.Energy_BoilerModel, PopupType.Energy_BoilerVersion, PopupType.Energy_BoilerHeatDistributionType,
            PopupType.Energy_SHManufacturer1, PopupType.Energy_SHManufacturer2, PopupType.Energy_SHManufacturer3, PopupType.Energy_SHManufacturer4,
            PopupType.Energy_SHModel1, PopupType.Energy_SHModel2, PopupType.Energy_SHModel3, PopupType.Energy_SHModel4,
            PopupType.Energy_SHVersion1, PopupType.Energy_SHVersion2, PopupType.Energy_SHVersion3, PopupType.Energy_SHVersion4,
            PopupType.Energy_PrimaryHeatingControlType, PopupType.Energy_TTZCManufacturer, PopupType.Energy_TTZCModel, PopupType.Energy_TTZCVersion,
            PopupType.Energy_WCManufacturer, PopupType.Energy_WCModel, PopupType.Energy_WCVersion,
            PopupType.Energy_FGHRSManufacturer, PopupType.Energy_FGHRSModel, PopupType.Energy_FGHRSVersion,
            PopupType.Energy_PrimaryHeatingEmitterType, PopupType.Energy_MeterType };

        /// <summary>
        /// The occupancy assessment menus whose list is an enumeration (its StringValue texts).
        /// </summary>
        static readonly Dictionary<PopupType, Type> dicOAMenus = new Dictionary<PopupType, Type>
        {
            { PopupType.OA_Competency, typeof(OA_Competency) }, { PopupType.OA_RPD, typeof(OA_RPD) }, { PopupType.OA_ShowerType, typeof(OA_ShowerType) },
            { PopupType.OA_PrimaryHeating1Source, typeof(OA_HeatingSource) }, { PopupType.OA_PrimaryHeating2Source, typeof(OA_HeatingSource) },
            { PopupType.OA_SecondaryHeatingSource, typeof(OA_HeatingSource) }, { PopupType.OA_RoomType, typeof(OA_RoomType) },
            { PopupType.OA_RoomHeatType, typeof(OA_RoomHeatType) }, { PopupType.OA_RoomHeatingSystem, typeof(OA_RoomHeatingSystem) },
            { PopupType.OA_RoomHeatingSystem2, typeof(OA_RoomHeatingSystem) }, { PopupType.OA_CookerType, typeof(OA_CookerType) },
            { PopupType.OA_CookerFuel, typeof(OA_CookerFuel) }, { PopupType.OA_UnusualEnergyUseFuel, typeof(OA_FuelType) },
            { PopupType.OA_OtherFuel_FuelType, typeof(OA_FuelType) }, { PopupType.OA_OtherFuel_CostType, typeof(OA_CostType) },
            { PopupType.OA_ElectricityStandard_BillType, typeof(OA_BillType) }, { PopupType.OA_ElectricityOffPeak_BillType, typeof(OA_BillType) },
            { PopupType.OA_Gas_BillType, typeof(OA_BillType) }, { PopupType.OA_Community_BillType, typeof(OA_BillType) }, { PopupType.OA_OtherFuel_BillType, typeof(OA_BillType) },
            { PopupType.OA_ElectricityStandard_ChargingType, typeof(OA_ChargingType) }, { PopupType.OA_ElectricityOffPeak_ChargingType, typeof(OA_ChargingType) },
            { PopupType.OA_Gas_ChargingType, typeof(OA_ChargingType) },
            { PopupType.OA_ElectricityStandard1_StandingChargeBillingPeriod, typeof(OA_BillingPeriod) }, { PopupType.OA_ElectricityStandard2_BillingPeriod1, typeof(OA_BillingPeriod) },
            { PopupType.OA_ElectricityOffPeak1_StandingChargeBillingPeriod, typeof(OA_BillingPeriod) }, { PopupType.OA_ElectricityOffPeak2_HighRateBillingPeriod1, typeof(OA_BillingPeriod) },
            { PopupType.OA_Gas1_StandingChargeBillingPeriod, typeof(OA_BillingPeriod) }, { PopupType.OA_Gas2_BillingPeriod1, typeof(OA_BillingPeriod) }
        };

        #endregion

        #region Settings

        /// <summary>
        /// The settings are kept in the application properties as text, like the other modules'
        /// settings, so they survive a restart.
        /// </summary>
        static bool Setting_Get(string strKey, bool bDefault)
        {
            bool bResult = bDefault;

            if (Application.Current.Properties.ContainsKey(strKey))
            {
                // A stored value is the text bool.ToString() gave ("True" or "False"), which
                // Convert.ToBoolean reads back. A missing key gives bDefault.
                bResult = Convert.ToBoolean(Application.Current.Properties[strKey]);
            }

            return bResult;
        }

        static void Setting_Set(string strKey, object objValue)
        {
            // Every value is kept as text, whatever its type.
            Application.Current.Properties[strKey] = objValue.ToString();
            // The save is not awaited, so the setter returns before the properties reach storage.
            Application.Current.SavePropertiesAsync();
        }

        /// <summary>
        /// Each setting's getter reads the stored text again, so a change applies at the next read.
        /// A setting never set takes the default passed to Setting_Get.
        /// </summary>
        public bool LargeText
        {
            get { return Setting_Get("Energy_LargeText", true); }
            set { Setting_Set("Energy_LargeText", value); }
        }

        public bool UseCalculator
        {
            get { return Setting_Get("Energy_UseCalculator", true); }
            set { Setting_Set("Energy_UseCalculator", value); }
        }

        public bool AutoSave
        {
            get { return Setting_Get("Energy_AutoSave", false); }
            set { Setting_Set("Energy_AutoSave", value); }
        }

        public bool UseCompass
        {
            get { return Setting_Get("Energy_UseCompass", true); }
            set { Setting_Set("Energy_UseCompass", value); }
        }

        public bool HighlightInputs
        {
            get { return Setting_Get("Energy_HighlightInputs", false); }
            set { Setting_Set("Energy_HighlightInputs", value); }
        }

        public bool UseAnimations
        {
            get { return Setting_Get("Energy_UseAnimations", false); }
            set { Setting_Set("Energy_UseAnimations", value); }
        }

        public bool ShowPopupMaster
        {
            get { return Setting_Get("Energy_ShowPopupMaster", false); }
            set { Setting_Set("Energy_ShowPopupMaster", value); }
        }

        public double MaskOpacity
        {
            get
            {
                double dblResult = 0.5;

                if (Application.Current.Properties.ContainsKey("Energy_MaskOpacity"))
                {
                    dblResult = Convert.ToDouble(Application.Current.Properties["Energy_MaskOpacity"]);
                }

                return dblResult;
            }
            set { Setting_Set("Energy_MaskOpacity", value); }
        }

        #endregion

        #region Layout

        /// <summary>
        /// The popups sit in the master page only when the user asked for it and the master page
        /// is on screen beside the detail page, which is in landscape.
        /// </summary>
        protected bool PutPopupMaster()
        {
            // This is read at each call. ShowPopup uses it to choose which mask to show, and
            // CreateLayout_Master to decide whether the popups go in the master page.
            return ShowPopupMaster && UserInterface.IsOrientationLandscape();
        }

        protected bool PutPopupDetail()
        {
            return !PutPopupMaster();
        }

        void CreatePopup_Mask_Master()
        {
            // The mask starts hidden and takes MaskOpacity as it is when the mask is built.
            objContentViewMask_Master = new ContentView { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, IsVisible = false, Padding = 0, BackgroundColor = UserInterface.objColorMask, Opacity = MaskOpacity };
        }

        void CreatePopup_Mask_Detail()
        {
            objContentViewMask_Detail = new ContentView { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, IsVisible = false, Padding = 0, BackgroundColor = UserInterface.objColorMask, Opacity = MaskOpacity };
        }

        /// <summary>
        /// Layers the master list, its mask and, when they belong here, the popups, in the same
        /// order as CreateLayout_Detail does for the detail page.
        /// </summary>
        void CreateLayout_Master()
        {
            objAbsoluteLayout_Master = new AbsoluteLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = 0 };
            // Children added later are drawn above earlier ones, so the mask covers the list and
            // the popups cover the mask.
            objAbsoluteLayout_Master.Children.Add(objStackLayout_Master);
            objAbsoluteLayout_Master.Children.Add(objContentViewMask_Master);

            // Proportional bounds (0, 0, 1, 1) with AbsoluteLayoutFlags.All make each child fill
            // the whole layout, whatever its size.
            AbsoluteLayout.SetLayoutBounds(objStackLayout_Master, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(objStackLayout_Master, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(objContentViewMask_Master, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(objContentViewMask_Master, AbsoluteLayoutFlags.All);

            if (PutPopupMaster())
            {
                // Of the popups, the compass is added last and lies on top, then the menu, then
                // the calculator.
                objAbsoluteLayout_Master.Children.Add(objContentViewCalc);
                objAbsoluteLayout_Master.Children.Add(objContentViewPopupMenu);
                objAbsoluteLayout_Master.Children.Add(objContentViewCompass);

                AbsoluteLayout.SetLayoutBounds(objContentViewCalc, new Rectangle(0, 0, 1, 1));
                AbsoluteLayout.SetLayoutFlags(objContentViewCalc, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds(objContentViewPopupMenu, new Rectangle(0, 0, 1, 1));
                AbsoluteLayout.SetLayoutFlags(objContentViewPopupMenu, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds(objContentViewCompass, new Rectangle(0, 0, 1, 1));
                AbsoluteLayout.SetLayoutFlags(objContentViewCompass, AbsoluteLayoutFlags.All);
            }

            Content = objAbsoluteLayout_Master;
        }

        /// <summary>
        /// Applies the text size to the controls the master page keeps in every detail page, then
        /// to the detail page on screen.
        /// </summary>
        protected void LargeText_Clicked_Detail()
        {
            // This size is shared by the master page's own controls; the detail page gets the
            // setting through its own LargeText_Clicked.
            double dblFontSize = LargeText ? UserInterface.FONT_SIZE_LARGE : UserInterface.FONT_SIZE;

            lblTitle_Detail.FontSize = dblFontSize;
            lblPageStatus.FontSize = dblFontSize;
            btnPrev.FontSize = dblFontSize;
            btnNext.FontSize = dblFontSize;
            btnImport.FontSize = dblFontSize;
            btnValidate.FontSize = dblFontSize;
            btnSave.FontSize = dblFontSize;

            foreach (ButtonEx btnPart in new ButtonEx[] { btnPart0, btnPart1, btnPart2, btnPart3, btnPart4, btnPart5, btnPart6, btnPart7, btnPart8, btnPart9, btnPart10, btnPart11 })
            {
                btnPart.FontSize = dblFontSize;
            }

            // The popup labels exist only once the popups are built, so they are sized only after
            // initialization.
            if (bInitialized == true && objContentViewPopupMenu != null)
            {
                lblPopupMenuTitle.FontSize = dblFontSize;
                btnPopupMenuCancel.FontSize = dblFontSize;
                lblCompassTitle.FontSize = dblFontSize;
            }

            if (bInitialized == true)
            {
                // Pages 14 and 15 share one main heating detail page. Indexes with no entry here,
                // 29 and 31 among them, are not resized.
                if (intPageIndex == 1) UserInterface.EnergyDetailPage_AddressDetails?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 2) UserInterface.EnergyDetailPage_SurveyDetails?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 3) UserInterface.EnergyDetailPage_Classification?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 4) UserInterface.EnergyDetailPage_GeneralDetails?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 5) UserInterface.EnergyDetailPage_FlatsAndMaisonettes?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 6) UserInterface.EnergyDetailPage_Walls?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 7) UserInterface.EnergyDetailPage_Dimensions?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 8) UserInterface.EnergyDetailPage_Windows?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 9) UserInterface.EnergyDetailPage_Doors?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 10) UserInterface.EnergyDetailPage_Floors?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 11) UserInterface.EnergyDetailPage_Roofs?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 12) UserInterface.EnergyDetailPage_RoomsInRoof?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 13) UserInterface.EnergyDetailPage_Conservatory?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 14 || intPageIndex == 15) UserInterface.EnergyDetailPage_MainHeating?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 16) UserInterface.EnergyDetailPage_CommunityHeating?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 17) UserInterface.EnergyDetailPage_CommunityHeatNetwork?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 18) UserInterface.EnergyDetailPage_SecondaryHeating?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 19) UserInterface.EnergyDetailPage_WaterHeating?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 20) UserInterface.EnergyDetailPage_EnergySaving?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 21) UserInterface.EnergyDetailPage_SpecialFeatures?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 22) UserInterface.EnergyDetailPage_Addenda?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 23) UserInterface.EnergyDetailPage_CavityWalls?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 24) UserInterface.EnergyDetailPage_Notes?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 25) UserInterface.EnergyDetailPage_Photographs?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 26) UserInterface.EnergyDetailPage_DataSummary?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 27) UserInterface.EnergyDetailPage_PhotographsSummary?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 28) UserInterface.EnergyDetailPage_Lodgement?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 30) UserInterface.EnergyDetailPage_ChangePresets?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 32) UserInterface.EnergyDetailPage_FindEPC?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 38) UserInterface.EnergyOADetailPage_SurveyDetails?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 39) UserInterface.EnergyOADetailPage_Occupants?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 40) UserInterface.EnergyOADetailPage_HeatingSystems?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 41) UserInterface.EnergyOADetailPage_ProportionOfHeat?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 42) UserInterface.EnergyOADetailPage_HeatingPatterns?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 43) UserInterface.EnergyOADetailPage_Appliances?.LargeText_Clicked(LargeText);
                else if (intPageIndex == 44) UserInterface.EnergyOADetailPage_FuelBill?.LargeText_Clicked(LargeText);
            }
        }

        #endregion

        #region Status

        /// <summary>
        /// Shows the completion of the page on screen (its part) in the footer. With highlighting
        /// on, the NEW and RELOCATED keys take the place of the assessment status in the master
        /// page.
        /// </summary>
        public void ChangeStatus()
        {
            EnergyCellData objPage = lvEnergyPages_Find(intPageIndex);
            // A page not in the list has no completion of its own and shows as completed.
            bool bCompleted = objPage == null || objPage.PageCompleted;

            // For example, "PART (2) NOT Completed"; a page without parts shows part 1.
            lblPageStatus.Text = "PART (" + PartIndex_Get() + ") " + (bCompleted ? "Completed" : "NOT Completed");
            lblPageStatus.TextColor = bCompleted ? UserInterface.objColorPass : UserInterface.objColorFail;
            imgPageCompleted.FileName = bCompleted ? "GoIndicator" : "StopIndicator";
            imgPageCompleted.Source = ImageSource.FromFile(imgPageCompleted.FileName);

            fraNewIndicator.IsVisible = HighlightInputs;
            lblNewText.IsVisible = HighlightInputs;
            fraModifiedIndicator.IsVisible = HighlightInputs;
            lblModifiedText.IsVisible = HighlightInputs;
            lblStatus.IsVisible = !HighlightInputs;
            fraCompleted.IsVisible = !HighlightInputs;
        }

        public void ChangeAssessmentCompletionStatus(bool bCompleted)
        {
            lblStatus.Text = bCompleted ? "  Assessment Completed" : "  Assessment NOT Completed";
            lblStatus.TextColor = bCompleted ? UserInterface.objColorPass : UserInterface.objColorFail;
            imgCompleted.FileName = bCompleted ? "GoIndicator" : "StopIndicator";
            imgCompleted.Source = ImageSource.FromFile(imgCompleted.FileName);
        }

        #endregion

        #region Validation

        /// <summary>
        /// Checks every page in the page list, because the status of the assessment depends on all
        /// of them; intPageIndexValidate names the page that asked. An input is invalid while it is
        /// still "(NOT RECORDED)". Each page's errors follow a line with its number and title,
        /// which ValidateData_Callback uses to find the page.
        /// </summary>
        public bool ValidateData(int intPageIndexValidate, bool bShowErrors = false, bool bShowStatus = true)
        {
            bool bValid = true;
            List<string> lstPageErrors;

            // The entities are reloaded first, so the checks read the module's current data rather
            // than copies from an earlier load.
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);
            UserInterface.Module_RdSAP_994.GetDataOA(ref objEntityOA);

            // The list is replaced on every run. The Energy_DataValidationErrors menu lists
            // whatever the last run left here.
            lstDataValidationErrors = new List<string>();

            foreach (EnergyCellData objPage in lstEnergyPages)
            {
                // PageIndex holds the number with a trailing dot, "14." for page 14, which the
                // Replace strips.
                lstPageErrors = ValidateData_Page(Convert.ToInt32(objPage.PageIndex.Replace(".", "")));
                // Completion is recorded for every page, disabled ones too. Only enabled pages
                // make the assessment invalid and add to the error list.
                objPage.PageCompleted = (lstPageErrors.Count == 0);

                if (objPage.IsEnabled && lstPageErrors.Count > 0)
                {
                    bValid = false;
                    lstDataValidationErrors.Add(objPage.PageIndex + " " + objPage.PageTitle);
                    lstDataValidationErrors.AddRange(lstPageErrors);
                }
            }

            // The result goes to the flag of the page set now listed: the occupancy flag while the
            // OA pages are shown, otherwise the energy flag.
            if (bShowOccupancyPages)
                UserInterface.SelectedAddress.DataValidated_OA = bValid ? DataValidated.Valid : DataValidated.Invalid;
            else
                UserInterface.SelectedAddress.DataValidated_Energy = bValid ? DataValidated.Valid : DataValidated.Invalid;

            if (bShowStatus)
            {
                // ChangeStatus reads the PageCompleted values just set.
                ChangeStatus();
                ChangeAssessmentCompletionStatus(bValid);
            }

            if (bShowErrors)
            {
                if (bValid)
                    UserInterface.NotifyShort("Energy Data is Valid.", "#347235");
                else
                    ShowPopup_Menu(PopupType.Energy_DataValidationErrors, ref btnNotUsed, "Data Validation Errors", PopupWidth.UltraWide, false, PopupAnimationType.None);
            }

            return bValid;
        }

        protected List<string> ValidateData_Page(int intPage)
        {
            List<string> lstErrors = new List<string>();
            object objEntity;
            Match objMatch;

            // The list is built on the first call and kept for the life of the process. The
            // constants and property types it reads cannot change while the process runs.
            if (lstErrorFields == null)
                ValidateData_FindFields();

            foreach (Tuple<int, PropertyInfo, string> objField in lstErrorFields.Where(o => o.Item1 == intPage))
            {
                // Each input is read from the entity whose type declares it. Every type other than
                // the three RdSAP entities is taken as the occupancy entity.
                if (objField.Item2.DeclaringType == typeof(EntityRdSAPData_994_1)) objEntity = objEntity1;
                else if (objField.Item2.DeclaringType == typeof(EntityRdSAPData_994_2)) objEntity = objEntity2;
                else if (objField.Item2.DeclaringType == typeof(EntityRdSAPData_994_3)) objEntity = objEntity3;
                else objEntity = objEntityOA;

                // Inputs of an extension the dwelling does not have are not asked for.
                objMatch = Regex.Match(objField.Item3, @"Extension \((\d)\)");
                // Only a single digit is read. With NoOfExtensions 2, the messages for Extension
                // (1) and (2) are checked and Extension (3) is skipped.
                if (objMatch.Success && Convert.ToInt32(objMatch.Groups[1].Value) > objEntity1.NoOfExtensions)
                    continue;

                // Nor rooms past the dwelling's habitable rooms (the living room among them), other
                // fuels not applicable or an unusual energy using item not present.
                objMatch = Regex.Match(objField.Item3, @"Other Room \((\d+)\)|Other Fuel Tariff \((\d)\)");
                // Groups[1] is a room number and Groups[2] a tariff number; at most one of them
                // succeeds. With NoOfRooms 4, Other Room (1) to (3) are checked and Other Room (4)
                // is skipped.
                if (objMatch.Groups[1].Success && Convert.ToInt32(objMatch.Groups[1].Value) > objEntity1.NoOfRooms - 1)
                    continue;
                // The tariff number n reads the bool property OtherFuel{n}_Applicable of
                // EntityOAData_992. Every tariff number that appears in a message therefore needs
                // such a property.
                if (objMatch.Groups[2].Success && !(bool)typeof(EntityOAData_992).GetProperty("OtherFuel" + objMatch.Groups[2].Value + "_Applicable").GetValue(objEntityOA))
                    continue;
                if (objField.Item3.Contains("Unusual Energy Using Item") && !objEntityOA.UnusualEnergyUsePresent)
                    continue;

                // An occupancy input kept as an enumeration is not recorded while it holds NotRecorded (-1).
                object objValue = objEntity != null ? objField.Item2.GetValue(objEntity) : null;
                // An input whose entity is null reads as null and is not reported. A string counts
                // as missing only when it equals strNotRecorded, and an enumeration only at -1.
                if ((objValue as string) == RdSAP_994.strNotRecorded || (objValue is Enum && Convert.ToInt32(objValue) == -1))
                    lstErrors.Add(objField.Item3);
            }

            // The occupancy numbers the pages show as "0" while not recorded.
            if (intPage == RdSAP_994.intPageIndex_OA_OccupantsShowersBaths && objEntityOA != null && objEntityOA.NoOfOccupants == 0)
                lstErrors.Add(RdSAP_994.strError_OA_NoOfOccupants);
            // LivingRoomTemperature is asked for only when LivingRoomTemperatureKnown is set, and
            // 0 then counts as not entered.
            if (intPage == RdSAP_994.intPageIndex_OA_ProportionOfHeat && objEntityOA != null && objEntityOA.LivingRoomTemperatureKnown && objEntityOA.LivingRoomTemperature == 0)
                lstErrors.Add(RdSAP_994.strError_OA_LivingRoomTemperature);

            return lstErrors;
        }

        static void ValidateData_FindFields()
        {
            Type[] arrEntityTypes = { typeof(EntityRdSAPData_994_1), typeof(EntityRdSAPData_994_2), typeof(EntityRdSAPData_994_3) };
            Tuple<int, string> objPage;
            PropertyInfo objProperty;
            string strName;

            lstErrorFields = new List<Tuple<int, PropertyInfo, string>>();

            foreach (FieldInfo objField in typeof(RdSAP_994).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // Only constants are taken, because GetRawConstantValue needs a literal, and of
                // those only the ones named strError_. Static readonly fields and other constants
                // are passed over.
                if (objField.IsLiteral == false || objField.Name.StartsWith("strError_") == false)
                    continue;

                strName = objField.Name.Substring("strError_".Length);
                // The patterns are tried in their order and the first match wins, so each narrow
                // pattern must stand before a wider one that would also take the name. The named
                // OA_ pages come before "^OA_", which sends every other OA_ name to page 44.
                // "^RoomsInRoof" (12) comes before "^Roof" (11), and the page 15 pattern comes
                // before the page 14 one. For example, TTZCModel2 meets the page 15 pattern first
                // and goes to 15, while TTZCModel goes to 14. RoofFloorArea meets the page 7
                // pattern before "^Roof" and goes to 7. A name ending in _2 reaches page 15 only
                // if no earlier pattern takes it. A name no pattern matches gives null and is
                // dropped below.
                objPage = arrErrorPages.FirstOrDefault(o => Regex.IsMatch(strName, o.Item2));

                // An OA_ constant may name its property with or without the prefix.
                // strError_OA_NoOfOccupants looks for OA_NoOfOccupants on EntityOAData_992 and
                // then for NoOfOccupants. Any other name is looked for in the three RdSAP entities
                // in order, and the first type that has the property takes it.
                if (strName.StartsWith("OA_"))
                    objProperty = typeof(EntityOAData_992).GetProperty(strName) ?? typeof(EntityOAData_992).GetProperty(strName.Substring(3));
                else
                    objProperty = arrEntityTypes.Select(o => o.GetProperty(strName)).FirstOrDefault(o => o != null);

                // Only string and enumeration inputs are kept, because ValidateData_Page tests
                // just those for strNotRecorded or -1. A constant with no page, no property or
                // another property type is left out without notice. The occupancy numbers are
                // checked by name at the end of ValidateData_Page instead.
                if (objPage != null && objProperty != null && (objProperty.PropertyType == typeof(string) || objProperty.PropertyType.IsEnum))
                    lstErrorFields.Add(Tuple.Create(objPage.Item1, objProperty, (string)objField.GetRawConstantValue()));
            }
        }

        /// <summary>
        /// Sets the part and the scroll view that hold the error the user picked.
        /// </summary>
        protected void SetErrorIndexes(int intPartIndex, int intScrollViewIndex)
        {
            intErrorPartIndex = intPartIndex;
            intErrorScrollViewIndex = intScrollViewIndex;
        }

        /// <summary>
        /// The monthly air change rates are shown under every special feature, so the part on
        /// screen is kept.
        /// </summary>
        protected void SetErrorIndexes_NTACR()
        {
            SetErrorIndexes(intPartIndex_SpecialFeatures, 1);
        }

        /// <summary>
        /// Only the photograph page checks an attachment before it is saved.
        /// </summary>
        protected bool ValidateDataAttachment()
        {
            bool bValid = true;

            if (intPageIndex == RdSAP_994.intPageIndex_EPCPhotographs && UserInterface.EnergyDetailPage_Photographs != null)
            {
                bValid = UserInterface.EnergyDetailPage_Photographs.ValidateData();
            }

            return bValid;
        }

        #endregion

        #region Data

        /// <summary>
        /// Takes the values on screen into the assessment: the detail page on screen writes its
        /// controls into the entities the module holds.
        /// </summary>
        protected void SetData()
        {
            // Pages 14 and 15 share one detail page. Pages 26, 27, 29 and 31 are not listed and
            // write nothing back.
            if (intPageIndex == 1) UserInterface.EnergyDetailPage_AddressDetails?.SetData();
            else if (intPageIndex == 2) UserInterface.EnergyDetailPage_SurveyDetails?.SetData();
            else if (intPageIndex == 3) UserInterface.EnergyDetailPage_Classification?.SetData();
            else if (intPageIndex == 4) UserInterface.EnergyDetailPage_GeneralDetails?.SetData();
            else if (intPageIndex == 5) UserInterface.EnergyDetailPage_FlatsAndMaisonettes?.SetData();
            else if (intPageIndex == 6) UserInterface.EnergyDetailPage_Walls?.SetData();
            else if (intPageIndex == 7) UserInterface.EnergyDetailPage_Dimensions?.SetData();
            else if (intPageIndex == 8) UserInterface.EnergyDetailPage_Windows?.SetData();
            else if (intPageIndex == 9) UserInterface.EnergyDetailPage_Doors?.SetData();
            else if (intPageIndex == 10) UserInterface.EnergyDetailPage_Floors?.SetData();
            else if (intPageIndex == 11) UserInterface.EnergyDetailPage_Roofs?.SetData();
            else if (intPageIndex == 12) UserInterface.EnergyDetailPage_RoomsInRoof?.SetData();
            else if (intPageIndex == 13) UserInterface.EnergyDetailPage_Conservatory?.SetData();
            else if (intPageIndex == 14 || intPageIndex == 15) UserInterface.EnergyDetailPage_MainHeating?.SetData();
            else if (intPageIndex == 16) UserInterface.EnergyDetailPage_CommunityHeating?.SetData();
            else if (intPageIndex == 17) UserInterface.EnergyDetailPage_CommunityHeatNetwork?.SetData();
            else if (intPageIndex == 18) UserInterface.EnergyDetailPage_SecondaryHeating?.SetData();
            else if (intPageIndex == 19) UserInterface.EnergyDetailPage_WaterHeating?.SetData();
            else if (intPageIndex == 20) UserInterface.EnergyDetailPage_EnergySaving?.SetData();
            else if (intPageIndex == 21) UserInterface.EnergyDetailPage_SpecialFeatures?.SetData();
            else if (intPageIndex == 22) UserInterface.EnergyDetailPage_Addenda?.SetData();
            else if (intPageIndex == 23) UserInterface.EnergyDetailPage_CavityWalls?.SetData();
            else if (intPageIndex == 24) UserInterface.EnergyDetailPage_Notes?.SetData();
            else if (intPageIndex == 25) UserInterface.EnergyDetailPage_Photographs?.SetData();
            else if (intPageIndex == 28) UserInterface.EnergyDetailPage_Lodgement?.SetData();
            else if (intPageIndex == 30) UserInterface.EnergyDetailPage_ChangePresets?.SetData();
            else if (intPageIndex == 32) UserInterface.EnergyDetailPage_FindEPC?.SetData();
            else if (intPageIndex == 38) UserInterface.EnergyOADetailPage_SurveyDetails?.SetData();
            else if (intPageIndex == 39) UserInterface.EnergyOADetailPage_Occupants?.SetData();
            else if (intPageIndex == 40) UserInterface.EnergyOADetailPage_HeatingSystems?.SetData();
            else if (intPageIndex == 41) UserInterface.EnergyOADetailPage_ProportionOfHeat?.SetData();
            else if (intPageIndex == 42) UserInterface.EnergyOADetailPage_HeatingPatterns?.SetData();
            else if (intPageIndex == 43) UserInterface.EnergyOADetailPage_Appliances?.SetData();
            else if (intPageIndex == 44) UserInterface.EnergyOADetailPage_FuelBill?.SetData();
        }

        /// <summary>
        /// Saves the assessment with its improvement measures, and the address with the validation
        /// status ValidateData gave it.
        /// </summary>
        protected bool SaveData()
        {
            bool bSaved = UserInterface.Module_RdSAP_994.SaveData();

            // The measures and the address are saved only when the assessment was. The result
            // reports the assessment save alone.
            if (bSaved)
            {
                // The improvement measures the EPC lodgement retrieved are kept with the assessment.
                UserInterface.Module_RdSAP_994.SaveDataImprovements();
                UserInterface.SelectedAddress.Save();
            }

            return bSaved;
        }

        /// <summary>
        /// The occupancy data is saved on its own, without the address.
        /// </summary>
        protected bool SaveDataOA()
        {
            return UserInterface.Module_RdSAP_994.SaveDataOA();
        }

        /// <summary>
        /// Only the photograph page has an attachment to save; on every other page there is
        /// nothing to save and that counts as saved.
        /// </summary>
        protected bool SaveDataAttachment()
        {
            bool bSaved = true;

            if (intPageIndex == RdSAP_994.intPageIndex_EPCPhotographs && UserInterface.EnergyDetailPage_Photographs != null)
            {
                bSaved = UserInterface.EnergyDetailPage_Photographs.SaveData();
            }

            return bSaved;
        }

        /// <summary>
        /// Copies the measured window on screen into the next window, which the user then edits.
        /// </summary>
        public void CopyMeasuredWindow()
        {
            string[] strFields = { "WindowLocation", "Rooflight", "WindowOrientation", "DoubleGlazingValuesKnown", "WindowType", "WindowArea", "DoubleGlazingUValue", "DoubleGlazingGValue", "DoubleGlazingSource", "FrameTypePVC", "AirGap" };
            Type objType = typeof(EntityRdSAPData_994_2);

            // SetData first writes the window on screen into the module, and GetData2 then reloads
            // objEntity2. The copy therefore starts from what the user sees.
            SetData();
            UserInterface.Module_RdSAP_994.GetData2(ref objEntity2);

            foreach (string strField in strFields)
            {
                // The properties are numbered by window: on window 2, WindowArea2 goes into
                // WindowArea3, and so on for each name. The next window's properties must exist,
                // or GetProperty returns null and the copy throws.
                objType.GetProperty(strField + (intPartIndex_Windows + 1)).SetValue(objEntity2, objType.GetProperty(strField + intPartIndex_Windows).GetValue(objEntity2));
            }
        }

        #endregion

        #region Navigation

        protected EnergyCellData lvEnergyPages_Find(int intIndex)
        {
            // Pages are matched on the list's text form, "14." for 14. A number not in the list
            // gives null.
            return lstEnergyPages.FirstOrDefault(o => o.PageIndex == intIndex + ".");
        }

        protected void lvEnergyPages_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            EnergyCellData objPage = e.Item as EnergyCellData;

            // Taps are ignored while a menu or the compass is open; the calculator does not block
            // them.
            if (objPage.IsEnabled && IsPopupActive() == false)
            {
                // The page being left writes its inputs before the new page is built.
                SetData();
                lvEnergyPages_Navigate(Convert.ToInt32(objPage.PageIndex.Replace(".", "")), false);
            }
            else
            {
                // A page that is not available keeps the page on screen selected.
                lvEnergyPages.SelectedItem = lvEnergyPages_Find(intPageIndex);
            }
        }

        /// <summary>
        /// Rows are recycled as the list scrolls, so each row takes the text size as it appears or
        /// goes.
        /// </summary>
        protected void lvEnergyPages_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            (e.Item as EnergyCellData).LargeText = LargeText;
        }

        protected void lvEnergyPages_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
        {
            (e.Item as EnergyCellData).LargeText = LargeText;
        }

        /// <summary>
        /// Shows page intIndex in the detail page. Pages 24 to 32 are not in the page list: they
        /// keep the page the user came from, which Prev returns to.
        /// </summary>
        public void lvEnergyPages_Navigate(int intIndex, bool bSelectItem)
        {
            EnergyCellData objPage = lvEnergyPages_Find(intIndex);

            // Open popups belong to the page being left, so they close, and the calculator with
            // them.
            HidePopups(true);

            // The previous page is recorded before the switch; lvEnergyPages_NavigateAlt may
            // overwrite it afterwards.
            intPageIndexPrevious = intPageIndex;
            intPageIndex = intIndex;

            if (objPage != null)
            {
                // A tap has already selected its row, so lvEnergyPages_ItemTapped passes false.
                if (bSelectItem)
                    lvEnergyPages.SelectedItem = objPage;

                // An index neither in the list nor among 24 to 32 keeps the title of the page
                // before it.
                lblTitle_Detail.Text = objPage.PageIndex + " " + objPage.PageTitle;
            }
            else if (intIndex == 24) lblTitle_Detail.Text = strAdditionalFeatures_EPCNotes;
            else if (intIndex == 25) lblTitle_Detail.Text = strAdditionalFeatures_EPCPhotographs;
            else if (intIndex == 26) lblTitle_Detail.Text = strAdditionalFeatures_DataSummary;
            else if (intIndex == 27) lblTitle_Detail.Text = strAdditionalFeatures_PhotographsSummary;
            else if (intIndex == 28) lblTitle_Detail.Text = strAdditionalFeatures_EPCLodgement;
            else if (intIndex == 29) lblTitle_Detail.Text = strAdditionalFeatures_PCDF;
            else if (intIndex == 30) lblTitle_Detail.Text = strAdditionalFeatures_ChangePresets;
            else if (intIndex == 31) lblTitle_Detail.Text = strPageTitle_PhotographViewer;
            else if (intIndex == 32) lblTitle_Detail.Text = strPageTitle_FindEPC;

            // Outside the list, Prev stays on so the user can go back, and Next is off. In the
            // list, the two stop at the first and last pages.
            btnPrev.IsEnabled = (objPage == null) || (lstEnergyPages.IndexOf(objPage) > 0);
            btnNext.IsEnabled = (objPage != null) && (lstEnergyPages.IndexOf(objPage) < lstEnergyPages.Count - 1);

            // The entities are reloaded before the part buttons are shown and the new detail page
            // is built, so both work from the module's current data.
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);
            PartButtons_Show();

            // UpdateDetail builds the new detail page, so it must follow the change of
            // intPageIndex. Detail_Appearing and PartButtons_Select follow it so that they act on
            // the new page.
            mMasterEnergy.UpdateDetail(intIndex);
            Detail_Appearing();
            PartButtons_Select();

            // ChangeStatus runs last, once the new page and its part are set.
            ChangeStatus();

            // In portrait the page list covers the detail page, so it is put away.
            if (UserInterface.IsOrientationLandscape() == false)
            {
                UserInterface.EnergyPage.IsPresented = false;
            }
        }

        /// <summary>
        /// Runs the appearing steps of the detail page just built, so it is registered with
        /// UserInterface at once: what follows a change of page (reloading a part, marking a
        /// validation error) reaches the new page, not the one it replaced.
        /// </summary>
        protected void Detail_Appearing()
        {
            // A detail type missing from this switch gets no appearing call here, so each new type
            // of detail page needs a case.
            switch (UserInterface.EnergyPage.Detail)
            {
                case Energy_Detail_AddressDetails objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_SurveyDetails objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Classification objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_GeneralDetails objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_FlatsAndMaisonettes objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Walls objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Dimensions objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Windows objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Doors objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Floors objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Roofs objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_RoomsInRoof objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Conservatory objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_MainHeating objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_CommunityHeating objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_CommunityHeatNetwork objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_SecondaryHeating objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_WaterHeating objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_EnergySaving objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_SpecialFeatures objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Addenda objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_CavityWalls objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Notes objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Photographs objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_DataSummary objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_PhotographsSummary objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_Lodgement objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_ChangePresets objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_PhotographViewer objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_FindEPC objPage: objPage.OnAppearing_Execute(); break;
                case EnergyOA_Detail_SurveyDetails objPage: objPage.OnAppearing_Execute(); break;
                case EnergyOA_Detail_Occupants objPage: objPage.OnAppearing_Execute(); break;
                case EnergyOA_Detail_HeatingSystems objPage: objPage.OnAppearing_Execute(); break;
                case EnergyOA_Detail_ProportionOfHeat objPage: objPage.OnAppearing_Execute(); break;
                case EnergyOA_Detail_HeatingPatterns objPage: objPage.OnAppearing_Execute(); break;
                case EnergyOA_Detail_Appliances objPage: objPage.OnAppearing_Execute(); break;
                case EnergyOA_Detail_FuelBill objPage: objPage.OnAppearing_Execute(); break;
                case Energy_Detail_BLANK objPage: objPage.OnAppearing_Execute(); break;
            }
        }

        /// <summary>
        /// Example: from page 8 the user opens the notes (24), and intPageIndexPrevious becomes 8.
        /// Going from 24 to the photographs (25), it is set back to 8 rather than 24. Going from 25
        /// to the photo viewer (31), it is left at 25.
        /// </summary>
        public void lvEnergyPages_NavigateAlt(int intIndex)
        {
            // Moving between two pages outside the list keeps the list page to return to.
            int intPageIndexReturn = (intPageIndex >= 24 && intPageIndex <= 32) ? intPageIndexPrevious : intPageIndex;

            lvEnergyPages_Navigate(intIndex, false);

            // The photograph viewer keeps as its previous page the page it was opened from, which
            // Navigate has just recorded.
            if (intIndex != 31)
                intPageIndexPrevious = intPageIndexReturn;
        }

        public void lvEnergyPages_Navigate_EPCPhotographs()
        {
            lvEnergyPages_NavigateAlt(RdSAP_994.intPageIndex_EPCPhotographs);
        }

        public void lvEnergyPages_Navigate_PhotographsSummary()
        {
            lvEnergyPages_NavigateAlt(RdSAP_994.intPageIndex_PhotographsSummary);
        }

        public void lvEnergyPages_Navigate_PhotographViewer()
        {
            lvEnergyPages_NavigateAlt(RdSAP_994.intPageIndex_PhotographViewer);
        }

        public void lvEnergyPages_Navigate_FindEPC()
        {
            lvEnergyPages_NavigateAlt(RdSAP_994.intPageIndex_FindEPC);
        }

        /// <summary>
        /// The part on screen of the page on screen; 1 on pages without parts.
        /// </summary>
        protected int PartIndex_Get()
        {
            // Parts count from 1. These pages must match those of PartIndex_Set.
            switch (intPageIndex)
            {
                case 6: return intPartIndex_Walls;
                case 7: return intPartIndex_Dimensions;
                case 8: return intPartIndex_Windows;
                case 10: return intPartIndex_Floors;
                case 11: return intPartIndex_Roofs;
                case 12: return intPartIndex_RoomsInRoof;
                case 14: return intPartIndex_MainHeating1;
                case 15: return intPartIndex_MainHeating2;
                case 19: return intPartIndex_WaterHeating;
                case 20: return intPartIndex_EnergySaving;
                case 21: return intPartIndex_SpecialFeatures;
                case 26: return intPartIndex_DataSummary;
                case 28: return intPartIndex_EPCLodgement;
                case 32: return intPartIndex_FindEPC;
                case 41: return intPartIndex_OA_ProportionOfHeat;
                case 42: return intPartIndex_OA_HeatingPatterns;
                case 44: return intPartIndex_OA_FuelBillInfo;
                default: return 1;
            }
        }

        /// <summary>
        /// A page with no case keeps no part number, and the value passed is dropped.
        /// </summary>
        protected void PartIndex_Set(int intPart)
        {
            switch (intPageIndex)
            {
                case 6: intPartIndex_Walls = intPart; break;
                case 7: intPartIndex_Dimensions = intPart; break;
                case 8: intPartIndex_Windows = intPart; break;
                case 10: intPartIndex_Floors = intPart; break;
                case 11: intPartIndex_Roofs = intPart; break;
                case 12: intPartIndex_RoomsInRoof = intPart; break;
                case 14: intPartIndex_MainHeating1 = intPart; break;
                case 15: intPartIndex_MainHeating2 = intPart; break;
                case 19: intPartIndex_WaterHeating = intPart; break;
                case 20: intPartIndex_EnergySaving = intPart; break;
                case 21: intPartIndex_SpecialFeatures = intPart; break;
                case 26: intPartIndex_DataSummary = intPart; break;
                case 28: intPartIndex_EPCLodgement = intPart; break;
                case 32: intPartIndex_FindEPC = intPart; break;
                case 41: intPartIndex_OA_ProportionOfHeat = intPart; break;
                case 42: intPartIndex_OA_HeatingPatterns = intPart; break;
                case 44: intPartIndex_OA_FuelBillInfo = intPart; break;
            }
        }

        /// <summary>
        /// Marks the button of the part on screen and shows the content section that holds it.
        /// A page with fewer sections than parts shows its parts in its last section.
        /// </summary>
        protected void PartButtons_Select()
        {
            ButtonEx[] arrButtons = { btnPart0, btnPart1, btnPart2, btnPart3, btnPart4, btnPart5, btnPart6, btnPart7, btnPart8, btnPart9, btnPart10, btnPart11 };
            // Sections the detail page did not build are null and are dropped, and the rest keep
            // their order.
            ScrollView[] arrScrollViews = new ScrollView[] { objScrollViewContent_Detail, objScrollViewContent_Detail2, objScrollViewContent_Detail3, objScrollViewContent_Detail4, objScrollViewContent_Detail5 }.Where(o => o != null).ToArray();
            int intPart = PartIndex_Get();

            for (int intNo = 0; intNo < arrButtons.Length; intNo++)
            {
                // Button intNo stands for part intNo + 1, because parts count from 1.
                arrButtons[intNo].TextColor = (intNo == intPart - 1) ? UserInterface.objColorFgSelected : UserInterface.objColorFgButton;
                arrButtons[intNo].BackgroundColor = (intNo == intPart - 1) ? UserInterface.objColorBgSelected : UserInterface.objColorBgStatus;
            }

            for (int intNo = 0; intNo < arrScrollViews.Length; intNo++)
            {
                // A part number past the last section maps to that section. With 3 sections, part
                // 2 shows the second section and parts 3 to 12 all show the third.
                arrScrollViews[intNo].IsVisible = (intNo == Math.Min(intPart, arrScrollViews.Length) - 1);
            }
        }

        /// <summary>
        /// Keeps what the part on screen shows, then shows part intPart of the same page.
        /// </summary>
        protected void GotoPart_Clicked(int intPart, ref ButtonEx btnSelected)
        {
            HidePopups(true);
            // SetData must run before PartIndex_Set, while the old part is still on screen.
            // GetData must run after it, once the new part is set.
            SetData();

            PartIndex_Set(intPart);
            PartButtons_Select();

            GetData();
            ChangeStatus();
        }

        #endregion

        #region Popups

        public bool IsPopupActive()
        {
            // The calculator is not counted, so menus and the compass open over it and page taps
            // still work while it shows.
            return (objContentViewPopupMenu != null && objContentViewPopupMenu.IsVisible) || (objContentViewCompass != null && objContentViewCompass.IsVisible);
        }

        public bool IsCalculatorActive()
        {
            return objContentViewCalc != null && objContentViewCalc.IsVisible;
        }

        /// <summary>
        /// Closes the popup menu and the compass, and with bHideCalculator the calculator too.
        /// </summary>
        public void HidePopups(bool bHideCalculator = true)
        {
            if (objContentViewPopupMenu != null)
            {
                objContentViewPopupMenu.IsVisible = false;
                // The compass is hidden under the menu's null test, so the two must be built
                // together.
                objContentViewCompass.IsVisible = false;
            }

            // The master mask must exist by now; the detail mask may not.
            objContentViewMask_Master.IsVisible = false;
            if (objContentViewMask_Detail != null)
                objContentViewMask_Detail.IsVisible = false;

            // With bHideCalculator false, as the second request in ShowPopup_Menu passes, the
            // calculator stays open.
            if (bHideCalculator && objContentViewCalc != null)
                HidePopup_Calculator();
        }

        /// <summary>
        /// Opens the popup menu for btnPopup. The row the user taps goes into btnPopup's text and
        /// to the callback of intPopupType (lvPopupMenu_ItemTapped). bShowJumpButtons shows the
        /// alphabetic jump buttons, for long lists such as brand names.
        /// </summary>
        public void ShowPopup_Menu(PopupType intPopupType, ref ButtonEx btnPopup, string strTitle, PopupWidth intWidth = PopupWidth.Normal, bool bShowJumpButtons = false, PopupAnimationType intPopupAnimationType = PopupAnimationType.None)
        {
            // The room the list may take is the page height less the header and footer. Before
            // layout, Height is not yet positive, the difference is zero or below, and no limit is
            // applied.
            double dblMaxHeight = Height - dblHeaderPlusFooterHeight;

            // A second request while a menu or the compass is open closes it instead of opening
            // another, and leaves the calculator open.
            if (IsPopupActive())
            {
                HidePopups(false);
                return;
            }

            // PopupMenu.Type tells the shared callback which menu is open.
            PopupMenu.Type = intPopupType;
            // The chosen row is written to this button.
            btnPopupMenuController = btnPopup;
            lblPopupMenuTitle.Text = strTitle;

            lstPopupMenu = new ObservableCollection<PopupMenuCellData>();
            foreach (string strItem in ShowPopup_Menu_Items(intPopupType))
            {
                lstPopupMenu.Add(CreateItem(strItem, LargeText));
            }
            HideGroups();

            lvPopupMenu.ItemsSource = lstPopupMenu;
            // For example, with rows 40 high, 25 rows ask for 1000, and a limit of 600 cuts that
            // to 600.
            _dblLvPopupMenuHeight = lstPopupMenu.Count * (LargeText ? dblCellHeightLarge : dblCellHeightSmall);
            if (dblMaxHeight > 0 && _dblLvPopupMenuHeight > dblMaxHeight)
                _dblLvPopupMenuHeight = dblMaxHeight;
            lvPopupMenu.HeightRequest = _dblLvPopupMenuHeight;
            // Each PopupWidth value is itself the width.
            objContentViewPopupMenu.WidthRequest = (int)intWidth;

            foreach (ButtonEx btnJump in new ButtonEx[] { btnPopupMenuJumpA, btnPopupMenuJumpC, btnPopupMenuJumpE, btnPopupMenuJumpG, btnPopupMenuJumpI, btnPopupMenuJumpK, btnPopupMenuJumpM, btnPopupMenuJumpO, btnPopupMenuJumpQ, btnPopupMenuJumpS, btnPopupMenuJumpU, btnPopupMenuJumpW, btnPopupMenuJumpY })
            {
                btnJump.IsVisible = bShowJumpButtons;
            }
            // The jump buttons take the place of Cancel, so only one of the two shows.
            btnPopupMenuCancel.IsVisible = !bShowJumpButtons;

            // The current choice, found from the button's text, is selected and scrolled into view
            // without animation. If none is found, nothing is selected.
            lvPopupMenu.SelectedItem = FindSelectedItem(ref lstPopupMenu, btnPopup.Text);
            if (lvPopupMenu.SelectedItem != null)
                lvPopupMenu.ScrollTo(lvPopupMenu.SelectedItem, ScrollToPosition.MakeVisible, false);

            _intPopupAnimationType = intPopupAnimationType;
            ShowPopup(objContentViewPopupMenu, intPopupAnimationType);
        }

        /// <summary>
        /// The rows of each popup menu. The master page's own menus are listed here; the RdSAP
        /// lists the module finds come from the module; any other list is the lookup list kept
        /// under the popup's name.
        /// </summary>
        protected List<string> ShowPopup_Menu_Items(PopupType intPopupType)
        {
            List<string> lstItems = new List<string>();
            RdSAP_994 objModule = UserInterface.Module_RdSAP_994;
            PopupType intInputType;

            // A preset's menu offers what the menu of its input offers.
            if (intPopupType.ToString().EndsWith("_Default") && Enum.TryParse(intPopupType.ToString().Replace("_Default", ""), out intInputType))
            {
                // A preset menu named X_Default offers the rows of menu X. Without a matching X,
                // the name falls through to the rest of the chain.
                return ShowPopup_Menu_Items(intInputType);
            }

            if (intPopupType == PopupType.Energy_Settings)
            {
                // Each setting offers the choice that turns it the other way; with the calculator
                // on, the row reads strSettings_UseCalculator_No.
                lstItems.Add(UseCalculator ? strSettings_UseCalculator_No : strSettings_UseCalculator_Yes);
                lstItems.Add(AutoSave ? strSettings_AutoSave_No : strSettings_AutoSave_Yes);
                lstItems.Add(UseCompass ? strSettings_UseCompass_No : strSettings_UseCompass_Yes);
                lstItems.Add(HighlightInputs ? strSettings_HighlightInputs_No : strSettings_HighlightInputs_Yes);
                lstItems.Add(ShowPopupMaster ? strSettings_ShowPopupInDetailPage : strSettings_ShowPopupMaster);
                lstItems.Add(strSettings_ChangeBackground);
                lstItems.Add(UseAnimations ? strSettings_UseAnimations_No : strSettings_UseAnimations_Yes);
                lstItems.Add(LargeText ? strSettings_UseSmallText : strSettings_UseLargeText);
            }
            else if (intPopupType == PopupType.Energy_Settings_ChangeBackground)
            {
                lstItems.AddRange(new string[] { "Transparent", "10%", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "Opaque" });
            }
            else if (intPopupType == PopupType.Energy_Resources)
            {
                lstItems.AddRange(new string[] { strResources_SAP2012, strResources_PCDB, strResources_BFRC,
                    strResources_UValueCalc_BRE, strResources_UValueCalc_KingspanOnline, strResources_UValueCalc_KingspanAndroid, strResources_UValueCalc_KingspanApple,
                    strResources_EnglandEPCRegister_Home, strResources_EnglandEPCRegister_RetrieveEPC_RRN, strResources_EnglandEPCRegister_RetrieveEPC_Address, strResources_EnglandEPCRegister_LodgementStats, strResources_EnglandEPCRegister_FAQ,
                    strResources_ScotlandEPCRegister_Home, strResources_ScotlandEPCRegister_RetrieveEPC_RRN, strResources_ScotlandEPCRegister_RetrieveEPC_Address, strResources_ScotlandEPCRegister_FAQ });
            }
            else if (intPopupType == PopupType.Energy_Help || intPopupType == PopupType.OA_Help)
            {
                lstItems.AddRange(new string[] { strHelp_UserManual, strHelp_SAPDocument, strHelp_RdSAPDocument, strHelp_OADocument, strHelp_About });
            }
            else if (intPopupType == PopupType.Energy_AdditionalFeatures)
            {
                lstItems.AddRange(new string[] { strAdditionalFeatures_EPCNotes, strAdditionalFeatures_EPCPhotographs, strAdditionalFeatures_DataSummary, strAdditionalFeatures_PhotographsSummary,
                    strAdditionalFeatures_EPCLodgement, strAdditionalFeatures_PCDF, strAdditionalFeatures_ChangePresets,
                    strAdditionalFeatures_ChangePA_All, strAdditionalFeatures_ChangePA_Classification, strAdditionalFeatures_ChangePA_General, strAdditionalFeatures_ChangePA_Walls,
                    strAdditionalFeatures_ChangePA_Windows, strAdditionalFeatures_ChangePA_Doors, strAdditionalFeatures_ChangePA_Floors, strAdditionalFeatures_ChangePA_Roofs,
                    strAdditionalFeatures_ChangePA_MainHeating, strAdditionalFeatures_ChangePA_SecondaryHeating, strAdditionalFeatures_ChangePA_WaterHeating, strAdditionalFeatures_ChangePA_EnergySaving,
                    strAdditionalFeatures_ChangeDH, strAdditionalFeatures_ChangeWHQS, strAdditionalFeatures_ChangeSHQS });
            }
            else if (intPopupType == PopupType.Energy_BuildingParts)
            {
                lstItems.Add(RdSAP_994.strFilter_RD_AllParts);
                lstItems.Add(RdSAP_994.strFilter_RD_BuildingParts);
                // The occupancy parts are offered only for an occupancy assessment type.
                if (RdSAP_994.IsAssessmentTypeOA)
                    lstItems.Add(RdSAP_994.strFilter_OA_Parts);
            }
            else if (intPopupType == PopupType.Energy_ImportEnergyAssessment)
            {
                // The property id follows the last colon; btnImport_Callback reads it back.
                foreach (EntityAddress objAddress in LifespanDatabaseAccess<EntityAddress>.Create().GetAll().OrderBy(o => o.Address1))
                {
                    // The address on screen and addresses with no energy data are left out, and
                    // the rest are sorted by first address line.
                    if (objAddress.Id != UserInterface.SelectedAddress.Id && objModule.HasData(objAddress.Id))
                        lstItems.Add(objAddress.Address1 + ", " + objAddress.Postcode + " :" + objAddress.Id);
                }
            }
            else if (intPopupType == PopupType.Energy_DataValidationErrors)
            {
                // These are the rows the last ValidateData built: a line for each page, followed
                // by its errors.
                lstItems.AddRange(lstDataValidationErrors);
            }
            else if (intPopupType == PopupType.Energy_AnalysisType)
            {
                lstItems.AddRange(new string[] { RdSAP_994.strAnalysisType_EPC, RdSAP_994.strAnalysisType_EPCandSCS, RdSAP_994.strAnalysisType_EPCandECO, RdSAP_994.strAnalysisType_EPCandOther,
                    RdSAP_994.strAnalysisType_SCS, RdSAP_994.strAnalysisType_ECO, RdSAP_994.strAnalysisType_Other, RdSAP_994.strAnalysisType_Retrofit });
            }
            else if (intPopupType == PopupType.Energy_RPD)
            {
                // The rows are sorted by code and shown by their English text.
                lstItems.AddRange(LifespanDatabaseAccess<EntityED_RPD>.Create().GetAll().OrderBy(o => o.Code).Select(o => o.EnglishText));
            }
            else if (intPopupType == PopupType.Energy_PreviousEPC_Reason)
            {
                lstItems.AddRange(objModule.FindList_PreviousEPC_Reason());
            }
            else if (intPopupType == PopupType.Energy_PhotographSelect)
            {
                lstItems.AddRange(objModule.GetPhotographsList());
            }
            else if (intPopupType == PopupType.Energy_PhotographPreset)
            {
                lstItems.AddRange(objModule.FindLookupDescription(RdSAP_994.strCategory_Photographs).Select(o => o.Description));
            }
            else if (intPopupType == PopupType.Energy_PhotographType)
            {
                lstItems.AddRange(new string[] { "All Photos", "Mandatory Photos", "Applicable Photos", "Optional Photos", "User Defined Photos" });
            }
            else if (intPopupType == PopupType.Energy_PrimaryHeatingType1)
            {
                lstItems.AddRange(new string[] { RdSAP_994.strHeatingSource_None, RdSAP_994.strHeatingSource_Individual, RdSAP_994.strHeatingSource_CommunityScheme_Boilers,
                    RdSAP_994.strHeatingSource_CommunityScheme_CHP, RdSAP_994.strHeatingSource_CommunityScheme_HeatPump, RdSAP_994.strHeatingSource_CommunityHeatNetwork });
            }
            else if (arrMainHeatingMenus.Contains(intPopupType))
            {
                // The choices follow what is already recorded for the main heating system on
                // screen (page 14 is system 1, page 15 system 2).
                bool bSystem1 = (intPageIndex != RdSAP_994.intPageIndex_MainHeating2);
                // The entities are reloaded so the choices follow the module's current data.
                objModule.GetData(ref objEntity1, ref objEntity2, ref objEntity3);
                // The presets page offers the fuels of the preset heating source.
                string strType1 = intPageIndex == RdSAP_994.intPageIndex_ChangePresets ? RdSAP_994.PrimaryHeatingType1_Default : bSystem1 ? objEntity3.PrimaryHeatingType1 : objEntity3.PrimaryHeatingType1_2;
                // System 2 keeps its values in the _2 or 2 properties.
                string strType2 = bSystem1 ? objEntity3.PrimaryHeatingType2 : objEntity3.PrimaryHeatingType2_2;
                string strType3 = bSystem1 ? objEntity3.PrimaryHeatingType3 : objEntity3.PrimaryHeatingType3_2;
                string strType4 = bSystem1 ? objEntity3.PrimaryHeatingType4 : objEntity3.PrimaryHeatingType4_2;
                string strBoilerSelect = bSystem1 ? objEntity3.BoilerSelect : objEntity3.BoilerSelect_2;
                string strBoilerManufacturer = bSystem1 ? objEntity3.BoilerManufacturer : objEntity3.BoilerManufacturer_2;
                string strBoilerModel = bSystem1 ? objEntity3.BoilerModel : objEntity3.BoilerModel_2;
                string strBoilerVersion = bSystem1 ? objEntity3.BoilerVersion : objEntity3.BoilerVersion_2;
                bool bHighHeatRetention = bSystem1 ? objEntity3.SHHighHeatRetention : objEntity3.SHHighHeatRetention_2;
                // The control lists take the fuel as an RdSAP fuel code, found from the system's
                // primary fuel code.
                int intFuelCodeRDSAP = objModule.FindFuelCodeRDSAP(bSystem1 ? objEntity3.FuelCodePrimary : objEntity3.FuelCodePrimary_2);
                int intCategory = bSystem1 ? objEntity3.PrimaryHeatingCategory : objEntity3.PrimaryHeatingCategory_2;
                int intCapabilities = bSystem1 ? objModule._intControlCapabilities : objModule._intControlCapabilities_2;
                // This decides whether the control lists are those for TTZC or for WC.
                bool bTTZC = intPopupType.ToString().StartsWith("Energy_TTZC");
                string strControlManufacturer = bTTZC ? (bSystem1 ? objEntity3.TTZCManufacturer : objEntity3.TTZCManufacturer2) : (bSystem1 ? objEntity3.WCManufacturer : objEntity3.WCManufacturer2);
                string strControlModel = bTTZC ? (bSystem1 ? objEntity3.TTZCModel : objEntity3.TTZCModel2) : (bSystem1 ? objEntity3.WCModel : objEntity3.WCModel2);
                string strFGHRSManufacturer = bSystem1 ? objEntity3.FGHRSManufacturer1 : objEntity3.FGHRSManufacturer2;
                string strFGHRSModel = bSystem1 ? objEntity3.FGHRSModel1 : objEntity3.FGHRSModel2;
                // Storage heaters: the first type is kept in the boiler's brand and model, the
                // others in SHManufacturerN and SHModelN (with _2 for system 2).
                string strSH = intPopupType.ToString().StartsWith("Energy_SH") ? intPopupType.ToString().Substring(intPopupType.ToString().Length - 1) : "1";
                // For Energy_SHManufacturer3, strSH is "3" and the brand read is SHManufacturer3,
                // or SHManufacturer3_2 for system 2. Type 1, and every menu not named Energy_SH,
                // uses the boiler's brand and model. Only types 2 to 4 are read by reflection, so
                // those properties must exist for both systems.
                string strSHManufacturer = strSH == "1" ? strBoilerManufacturer : (string)typeof(EntityRdSAPData_994_3).GetProperty("SHManufacturer" + strSH + (bSystem1 ? "" : "_2")).GetValue(objEntity3);
                string strSHModel = strSH == "1" ? strBoilerModel : (string)typeof(EntityRdSAPData_994_3).GetProperty("SHModel" + strSH + (bSystem1 ? "" : "_2")).GetValue(objEntity3);

                // Each menu in arrMainHeatingMenus has its branch below, and the last branch takes
                // whatever is left. A menu added to that array without its own branch gets the
                // meter types.
                if (intPopupType == PopupType.Energy_PrimaryHeatingType2)
                {
                    // The fuels follow the heating source. A heat network has its one fuel and a
                    // community scheme the community fuels. None gives no rows, and any other
                    // source gets the individual fuels.
                    if (RdSAP_994.IsCommunityHeatNetwork(strType1)) lstItems.Add(RdSAP_994.strFuel_CommunityHeatNetwork);
                    else if (RdSAP_994.IsCommunityHeating(strType1)) lstItems.AddRange(arrFuelsCommunity);
                    else if (strType1 != RdSAP_994.strHeatingSource_None) lstItems.AddRange(arrFuelsIndividual);
                }
                else if (intPopupType == PopupType.Energy_PrimaryHeatingType3) lstItems.AddRange(objModule.FindList_PrimaryHeatingType3(strType1, strType2));
                else if (intPopupType == PopupType.Energy_PrimaryHeatingType4) lstItems.AddRange(objModule.FindList_PrimaryHeatingType4(strType1, strType2, strType3));
                else if (intPopupType == PopupType.Energy_BoilerManufacturer) lstItems.AddRange(objModule.FindList_BoilerManufacturer(bSystem1, strType2, strBoilerSelect));
                else if (intPopupType == PopupType.Energy_BoilerModel) lstItems.AddRange(objModule.FindList_BoilerModel(bSystem1, strType2, strBoilerSelect, strBoilerManufacturer));
                else if (intPopupType == PopupType.Energy_BoilerVersion) lstItems.AddRange(objModule.FindList_BoilerVersion(bSystem1, strType2, strBoilerSelect, strBoilerManufacturer, strBoilerModel));
                else if (intPopupType == PopupType.Energy_BoilerHeatDistributionType) lstItems.AddRange(objModule.FindList_BoilerHeatDistributionType(bSystem1, strType2, strBoilerSelect, strBoilerManufacturer, strBoilerModel, strBoilerVersion));
                else if (intPopupType.ToString().StartsWith("Energy_SHManufacturer")) lstItems.AddRange(objModule.FindList_SHManufacturer(bHighHeatRetention));
                else if (intPopupType.ToString().StartsWith("Energy_SHModel")) lstItems.AddRange(objModule.FindList_SHModel(bHighHeatRetention, strSHManufacturer));
                else if (intPopupType.ToString().StartsWith("Energy_SHVersion")) lstItems.AddRange(objModule.FindList_SHVersion(bHighHeatRetention, strSHManufacturer, strSHModel));
                else if (intPopupType == PopupType.Energy_PrimaryHeatingControlType) lstItems.AddRange(objModule.FindList_PrimaryHeatingControlType(bSystem1, bSystem1 ? objEntity3.PrimaryHeatingGroup : objEntity3.PrimaryHeatingGroup_2));
                else if (intPopupType == PopupType.Energy_TTZCManufacturer || intPopupType == PopupType.Energy_WCManufacturer) lstItems.AddRange(objModule.FindList_PCDFHeatingControls_Manufacturer(bTTZC, intCategory, intFuelCodeRDSAP, intCapabilities));
                else if (intPopupType == PopupType.Energy_TTZCModel || intPopupType == PopupType.Energy_WCModel) lstItems.AddRange(objModule.FindList_PCDFHeatingControls_Model(bTTZC, intCategory, intFuelCodeRDSAP, intCapabilities, strControlManufacturer));
                else if (intPopupType == PopupType.Energy_TTZCVersion || intPopupType == PopupType.Energy_WCVersion) lstItems.AddRange(objModule.FindList_PCDFHeatingControls_Version(bTTZC, intCategory, intFuelCodeRDSAP, intCapabilities, strControlManufacturer, strControlModel));
                else if (intPopupType == PopupType.Energy_FGHRSManufacturer) lstItems.AddRange(objModule.FindList_FGHRSManufacturer(strType2));
                else if (intPopupType == PopupType.Energy_FGHRSModel) lstItems.AddRange(objModule.FindList_FGHRSModel(strType2, strFGHRSManufacturer));
                else if (intPopupType == PopupType.Energy_FGHRSVersion) lstItems.AddRange(objModule.FindList_FGHRSVersion(strType2, strFGHRSManufacturer, strFGHRSModel));
                else if (intPopupType == PopupType.Energy_PrimaryHeatingEmitterType) lstItems.AddRange(objModule.FindList_PrimaryHeatingEmitterType(bSystem1, strBoilerSelect, intPageIndex == RdSAP_994.intPageIndex_ChangePresets));
                else lstItems.AddRange(objModule.FindList_MeterType(strType1, strType2, strBoilerSelect, strType3, strType4, objEntity1.Region, objEntity1.Region2));
            }
            else if (intPopupType == PopupType.Energy_BoilerSelect)
            {
                // Only an individual system's source is chosen here: the community heat network
                // database and manufacturers' data are the sources a community system is given.
                lstItems.AddRange(new string[] { RdSAP_994.strBoilerSource_List, RdSAP_994.strBoilerSource_DatabaseGas, RdSAP_994.strBoilerSource_DatabaseSolidFuel,
                    RdSAP_994.strBoilerSource_DatabaseCooker, RdSAP_994.strBoilerSource_DatabaseCogen, RdSAP_994.strBoilerSource_DatabaseHeatPump, RdSAP_994.strBoilerSource_DatabaseWarmAir,
                    RdSAP_994.strBoilerSource_DatabaseStorageHeaters });
            }
            else if (intPopupType == PopupType.Energy_CHPFuel || intPopupType == PopupType.Energy_DHWOnlyFuel)
            {
                lstItems.AddRange(arrFuelsCommunity);
            }
            else if (intPopupType == PopupType.Energy_WaterHeatingFuel || (intPageIndex == RdSAP_994.intPageIndex_SpecialFeatures && (intPopupType == PopupType.Energy_NTFuelSaved || intPopupType == PopupType.Energy_NTFuelUsed)))
            {
                // Some PopupType names share a number with an occupancy menu. The NT fuel menus
                // are therefore recognised only on the special features page, and the same value
                // on other pages falls to the occupancy branches below.
                lstItems.AddRange(arrFuelsIndividual);
            }
            else if (intPageIndex == RdSAP_994.intPageIndex_SpecialFeatures && intPopupType == PopupType.Energy_NTType)
            {
                // The NT type menu is tested with the page as well. The occupancy enumeration
                // menus below are taken only on the other pages, for the same reason of shared
                // PopupType numbers.
                lstItems.AddRange(new string[] { RdSAP_994.strNTType_Energy, RdSAP_994.strNTType_EnergyACR, RdSAP_994.strNTType_CO2Emissions, RdSAP_994.strNTType_ACR });
            }
            else if (intPopupType == PopupType.Energy_RoofInsulationType)
            {
                lstItems.AddRange(new string[] { RdSAP_994.strRoofInsulation_None, RdSAP_994.strRoofInsulation_Joists, RdSAP_994.strRoofInsulation_Rafters,
                    RdSAP_994.strRoofInsulation_Flat, RdSAP_994.strRoofInsulation_SlopingCeiling, RdSAP_994.strRoofInsulation_Unknown });
            }
            else if (intPopupType == PopupType.Energy_GroundFloorInsulation || intPopupType == PopupType.Energy_ExposedFloorInsulation)
            {
                lstItems.AddRange(new string[] { RdSAP_994.strFloorInsulation_AsBuilt, RdSAP_994.strFloorInsulation_RetroFitted, RdSAP_994.strFloorInsulation_Unknown });
            }
            else if (intPopupType == PopupType.OA_PrimaryHeating1Fuel || intPopupType == PopupType.OA_PrimaryHeating2Fuel || intPopupType == PopupType.OA_SecondaryHeatingFuel)
            {
                lstItems.AddRange(objModule.FindList_OA_PrimaryHeatingFuel());
            }
            else if (intPopupType == PopupType.OA_PrimaryHeating1Type || intPopupType == PopupType.OA_PrimaryHeating2Type || intPopupType == PopupType.OA_SecondaryHeatingType)
            {
                // The heating types of the fuel recorded for the same system.
                objModule.GetDataOA(ref objEntityOA);
                // Each system's type list follows the fuel recorded for that system, read from the
                // occupancy entity just reloaded.
                lstItems.AddRange(objModule.FindList_OA_PrimaryHeatingType(intPopupType == PopupType.OA_PrimaryHeating1Type ? objEntityOA.PrimaryHeating1Fuel :
                    intPopupType == PopupType.OA_PrimaryHeating2Type ? objEntityOA.PrimaryHeating2Fuel : objEntityOA.SecondaryHeatingFuel));
            }
            else if (intPageIndex != RdSAP_994.intPageIndex_SpecialFeatures && dicOAMenus.ContainsKey(intPopupType))
            {
                // "(NOT RECORDED)" (-1) is what an empty input shows, not a choice.
                lstItems.AddRange(Enum.GetValues(dicOAMenus[intPopupType]).Cast<Enum>().Where(o => Convert.ToInt32(o) != -1).Select(o => o.GetEnumString()));
            }
            else if (intPopupType == PopupType.Energy_SecondaryHeatingType2)
            {
                objModule.GetData3(ref objEntity3);
                // The second list follows the first secondary heating type recorded.
                lstItems.AddRange(objModule.FindList_SecondaryHeatingType2(objEntity3.SecondaryHeatingType1));
            }
            else if (intPopupType == PopupType.Energy_CommunityHeatingName || intPopupType == PopupType.Energy_DHWOnlyCommunityHeatNetworkName)
            {
                lstItems.AddRange(objModule.FindList_CommunityHeatingName(intPopupType == PopupType.Energy_DHWOnlyCommunityHeatNetworkName));
            }
            else if (intPopupType.ToString().StartsWith("Energy_WWHRSManufacturer") || intPopupType.ToString().StartsWith("Energy_WWHRSModel") || intPopupType.ToString().StartsWith("Energy_WWHRSVersion"))
            {
                // The brand and model already recorded for the same system (1 or 2).
                objModule.GetData3(ref objEntity3);
                // A name ending in 1 is system 1 and any other ending is system 2. The WWHRS type
                // is shared by both systems.
                bool bSystem1 = intPopupType.ToString().EndsWith("1");
                string strManufacturer = bSystem1 ? objEntity3.WWHRSManufacturer1 : objEntity3.WWHRSManufacturer2;
                string strModel = bSystem1 ? objEntity3.WWHRSModel1 : objEntity3.WWHRSModel2;

                if (intPopupType.ToString().StartsWith("Energy_WWHRSManufacturer")) lstItems.AddRange(objModule.FindList_WWHRSManufacturer(objEntity3.WWHRSType));
                else if (intPopupType.ToString().StartsWith("Energy_WWHRSModel")) lstItems.AddRange(objModule.FindList_WWHRSModel(objEntity3.WWHRSType, strManufacturer));
                else lstItems.AddRange(objModule.FindList_WWHRSVersion(objEntity3.WWHRSType, strManufacturer, strModel));
            }
            else if (intPopupType == PopupType.Energy_FlueType)
            {
                lstItems.AddRange(objModule.FindList_FlueType(intPageIndex == RdSAP_994.intPageIndex_ChangePresets));
            }
            else if (intPopupType == PopupType.Energy_PumpAge)
            {
                lstItems.AddRange(objModule.FindList_PumpAge(intPageIndex == RdSAP_994.intPageIndex_ChangePresets));
            }
            else if (intPopupType == PopupType.Energy_DesignFlowTemperature)
            {
                lstItems.AddRange(objModule.FindList_DesignFlowTemperature(intPageIndex == RdSAP_994.intPageIndex_ChangePresets));
            }
            else if (intPopupType == PopupType.Energy_WaterHeatingType)
            {
                lstItems.AddRange(objModule.FindList_WaterHeatingType());
            }
            else
            {
                // Special features took their NT fuel above: here 2902 is the occupants' menu, whichever
                // name of the number ToString gives.
                lstItems.AddRange(objModule.FindLookupDescription(intPopupType == PopupType.OA_NoOfOccupants ? nameof(PopupType.OA_NoOfOccupants) : intPopupType.ToString()).Select(o => o.Description));
            }

            return lstItems;
        }

        /// <summary>
        /// Shows the mask and then the popup, animated as intPopupAnimationType says.
        /// </summary>
        protected void ShowPopup(ContentView objContentView, PopupAnimationType intPopupAnimationType)
        {
            double dblDistance = 200;

            // The mask is chosen by where the popups go at this moment.
            if (PutPopupMaster())
                objContentViewMask_Master.IsVisible = true;
            else
                objContentViewMask_Detail.IsVisible = true;

            // Each popup starts from rest, so one last shown with another animation, or stopped
            // part way, opens in place.
            objContentView.Opacity = 1;
            objContentView.Rotation = 0;
            objContentView.Scale = 1;
            objContentView.TranslationX = 0;
            objContentView.TranslationY = 0;
            objContentView.IsVisible = true;

            // Fade goes with every Combined type, which this test takes as all PopupAnimationType
            // values from CombinedTop up. A new type placed after them would fade too.
            if (intPopupAnimationType == PopupAnimationType.Fade || intPopupAnimationType >= PopupAnimationType.CombinedTop)
            {
                objContentView.Opacity = 0;
                // The animations are not awaited, so a Combined type fades and slides at the same
                // time and the method returns at once.
                objContentView.FadeTo(1, intAnimationLength, objEasingSmooth);
            }
            if (intPopupAnimationType == PopupAnimationType.Rotation)
            {
                objContentView.Rotation = -90;
                objContentView.RotateTo(0, intAnimationLength, objEasingSmooth);
            }
            if (intPopupAnimationType == PopupAnimationType.Scale)
            {
                objContentView.Scale = 0;
                objContentView.ScaleTo(1, intAnimationLength, objEasingBounce);
            }
            if (intPopupAnimationType == PopupAnimationType.TranslationTop || intPopupAnimationType == PopupAnimationType.CombinedTop) objContentView.TranslationY = -dblDistance;
            if (intPopupAnimationType == PopupAnimationType.TranslationBottom || intPopupAnimationType == PopupAnimationType.CombinedBottom) objContentView.TranslationY = dblDistance;
            if (intPopupAnimationType == PopupAnimationType.TranslationLeft || intPopupAnimationType == PopupAnimationType.CombinedLeft) objContentView.TranslationX = -dblDistance;
            if (intPopupAnimationType == PopupAnimationType.TranslationRight || intPopupAnimationType == PopupAnimationType.CombinedRight) objContentView.TranslationX = dblDistance;
            // Only a shifted popup slides back. The shift is dblDistance in the named direction;
            // TranslationLeft, for example, starts 200 to the left.
            if (objContentView.TranslationX != 0 || objContentView.TranslationY != 0)
            {
                objContentView.TranslateTo(0, 0, intAnimationLength, objEasingSmooth);
            }
        }

        /// <summary>
        /// Builds the compass once and leaves it hidden: eight buttons round the compass rose, one
        /// per orientation, and a close button.
        /// </summary>
        void CreatePopup_Compass()
        {
            int intSize = 90;

            // The grid has 3 columns and 4 rows. Row 0 holds the title across all columns and the
            // close button at the right. Rows 1 to 3 hold the eight direction buttons round the
            // compass image in the centre cell (column 1, row 2).
            objGridCompass = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(50, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(intSize, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(intSize, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(intSize, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(intSize, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(intSize, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(intSize, GridUnitType.Absolute) }
                },
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0)
            };

            objGridCompass.Children.Add(UserInterface.CreateShading(UserInterface.objColorSeparatorDark), 0, 3, 0, 1);
            lblCompassTitle = UserInterface.CreateLabelSubHeader("COMPASS", true);
            lblCompassTitle.TextColor = UserInterface.objColorBackground;
            lblCompassTitle.HorizontalOptions = LayoutOptions.CenterAndExpand;
            objGridCompass.Children.Add(lblCompassTitle, 0, 3, 0, 1);
            btnCompassClose = UserInterface.CreateButtonPopupClose();
            btnCompassClose.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnCompassClose.HorizontalOptions = LayoutOptions.End;
            // Close uses the menu's Cancel handler.
            btnCompassClose.Clicked += btnPopupMenuCancel_OnButtonClicked;
            objGridCompass.Children.Add(btnCompassClose, 2, 0);

            imgCompass = new ImageEx { Source = ImageSource.FromFile("Compass"), FileName = "Compass", Aspect = Aspect.AspectFit };
            objGridCompass.Children.Add(imgCompass, 1, 2);

            // CreateButtonCompass takes the column, then the row. N sits at the top centre and the
            // buttons go clockwise, in the order of arrButtons in btnCompass_OnButtonClicked.
            btnCompassN = CreateButtonCompass("N", 1, 1);
            btnCompassNE = CreateButtonCompass("NE", 2, 1);
            btnCompassE = CreateButtonCompass("E", 2, 2);
            btnCompassSE = CreateButtonCompass("SE", 2, 3);
            btnCompassS = CreateButtonCompass("S", 1, 3);
            btnCompassSW = CreateButtonCompass("SW", 0, 3);
            btnCompassW = CreateButtonCompass("W", 0, 2);
            btnCompassNW = CreateButtonCompass("NW", 0, 1);

            objStackLayoutCompass = new StackLayout { Children = { objGridCompass }, Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Start, Padding = 10, BackgroundColor = UserInterface.objColorGrid };

            objContentViewCompass = new ContentView { Content = objStackLayoutCompass, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, IsVisible = false, Padding = 5, BackgroundColor = UserInterface.objColorSeparatorDark };
        }

        ButtonEx CreateButtonCompass(string strText, int intCol, int intRow)
        {
            ButtonEx btnCompass = UserInterface.CreateButtonPopup(strText, false, 90);

            btnCompass.FontAttributes = FontAttributes.Bold;
            btnCompass.Clicked += btnCompass_OnButtonClicked;
            objGridCompass.Children.Add(btnCompass, intCol, intRow);

            return btnCompass;
        }

        /// <summary>
        /// Opens the compass for btnPopup; the orientation picked goes through the same callback
        /// as a row of the popup menu of intPopupType.
        /// </summary>
        public void ShowPopup_Compass(PopupType intPopupType, ref ButtonEx btnPopup, string strTitle)
        {
            // Unlike the menu, a request while a popup is open is ignored rather than closing it.
            if (IsPopupActive() == false)
            {
                PopupMenu.Type = intPopupType;
                btnCompassController = btnPopup;
                lblCompassTitle.Text = strTitle;

                ShowPopup(objContentViewCompass, UseAnimations ? PopupAnimationType.Scale : PopupAnimationType.None);
            }
        }

        protected void btnCompass_OnButtonClicked(object sender, EventArgs e)
        {
            // This is the order of strCompassPoints: button i picks name i, so NE gives
            // "North-East". The sender must be one of these eight buttons.
            ButtonEx[] arrButtons = { btnCompassN, btnCompassNE, btnCompassE, btnCompassSE, btnCompassS, btnCompassSW, btnCompassW, btnCompassNW };

            // The menu callback writes to btnPopupMenuController, so it is pointed at the
            // compass's button first.
            btnPopupMenuController = btnCompassController;
            // The picked direction is passed as a menu row, so the compass needs no callback of
            // its own.
            lvPopupMenu_ItemTapped(sender, new ItemTappedEventArgs(null, CreateItem(strCompassPoints[Array.IndexOf(arrButtons, sender)], LargeText)));
        }

        #endregion

        #region Calculator

        protected void btnCalcCancel_OnButtonClicked(object sender, EventArgs e)
        {
            HidePopup_Calculator();
        }

        /// <summary>
        /// The keys work on the field the calculator was opened for, as in the attribute survey's
        /// calculator. Copy keeps the field's value and Paste puts it into another field.
        /// </summary>
        protected void btnCalc_OnButtonClicked(object sender, EventArgs e)
        {
            string strText = (sender as ButtonEx).Text;
            // strCalcValue1, strCalcOperator and strCalcValue2 hold the sum being typed, with one
            // operator at a time. The field's text is what the keys edit.
            string strValue = entCalculatorController.Text;

            if (strText == "Copy")
            {
                strCalcValueCopy = strValue;
                btnCalcPaste.IsEnabled = true;
                // Copy changes neither the field nor the sum.
                return;
            }
            else if (strText == "Paste")
            {
                // Paste starts a new sum with the copied value as its first number.
                strValue = strCalcValueCopy;
                strCalcValue1 = strValue;
                strCalcOperator = "";
                strCalcValue2 = "";
            }
            else if ("0123456789.".Contains(strText) == true)
            {
                // Once an operator is set, digits build the second number and the field shows that
                // number alone.
                if (strCalcValue1 != "" && strCalcOperator != "")
                {
                    strCalcValue2 = strCalcValue2 + strText;
                    strValue = strCalcValue2;
                }
                else
                {
                    if (strCalcValue1.Length == 0)
                    {
                        // The first digit of a new sum replaces what the field showed.
                        strValue = "";
                    }
                    strValue = strValue + strText;
                    strCalcValue1 = strCalcValue1 + strText;
                }
            }
            else if ("+-ᵡ÷".Contains(strText) == true)
            {
                // An operator is taken only after a first number and before any second one. After
                // 2 + 3, pressing ᵡ is ignored until = is pressed.
                if (strCalcValue1 != "" && strCalcOperator == "" && strCalcValue2 == "")
                {
                    strCalcOperator = strText;
                }
            }
            else if (strText == "=")
            {
                double dblValue1 = 0;
                double dblValue2 = 0;
                // Each number is parsed after the local decimal separator is replaced by a point,
                // using the invariant culture, so "1,5" reads 1.5 where the separator is a comma.
                // Without a first number, an operator and a second number, = does nothing.
                if (strCalcValue1 != "" && strCalcOperator != "" && strCalcValue2 != ""
                    && double.TryParse(strCalcValue1.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue1)
                    && double.TryParse(strCalcValue2.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue2))
                {
                    // ᵡ is the multiply key; 12 + 3 = shows 15. The result is written in the
                    // current culture. Division by zero gives infinity, or NaN for 0 ÷ 0, as
                    // double division does.
                    if (strCalcOperator == "+") strValue = (dblValue1 + dblValue2).ToString();
                    else if (strCalcOperator == "-") strValue = (dblValue1 - dblValue2).ToString();
                    else if (strCalcOperator == "ᵡ") strValue = (dblValue1 * dblValue2).ToString();
                    else if (strCalcOperator == "÷") strValue = (dblValue1 / dblValue2).ToString();

                    // The result becomes the first number, so 15 ᵡ 2 = can follow and give 30.
                    strCalcValue1 = strValue;
                    strCalcOperator = "";
                    strCalcValue2 = "";
                }
            }
            else if (strText == "Clear")
            {
                strCalcValue1 = "";
                strCalcOperator = "";
                strCalcValue2 = "";
                // Clear empties the sum and shows 0.
                strValue = "0";
            }
            else if (strText == "←")
            {
                if (strValue.Length > 0)
                {
                    // Backspace edits the number shown and makes it the first number of a new sum,
                    // dropping any operator. After 12 + 34, ← leaves 3 as the first number.
                    strValue = General.Left(strValue, strValue.Length - 1);
                    strCalcValue1 = strValue;
                    strCalcOperator = "";
                    strCalcValue2 = "";
                }
                if (strValue.Length == 0)
                {
                    // An emptied field shows 0. The first number is then empty, so the next digit
                    // replaces the 0.
                    strValue = "0";
                }
            }

            entCalculatorController.Text = strValue;
        }

        #endregion

        #region Master Buttons and Menus

        protected void btnFilter_Master_OnButtonClicked(object sender, EventArgs e)
        {
            if (IsPopupActive() == false)
            {
                ShowPopup_Menu(PopupType.Energy_BuildingParts, ref btnFilter_Master, "Energy Pages", PopupWidth.Normal, false, UseAnimations ? PopupAnimationType.CombinedTop : PopupAnimationType.None);
            }
        }

        /// <summary>
        /// Fills the page list for the set of pages btnFilter_Master names and shows its first
        /// page.
        /// </summary>
        protected void btnFilter_Master_Callback()
        {
            // The menu text picks the page set, and a known text sets exactly one of the three
            // flags.
            bShowEnergyPagesAll = (btnFilter_Master.Text == RdSAP_994.strFilter_RD_AllParts);
            bShowEnergyPagesBP = (btnFilter_Master.Text == RdSAP_994.strFilter_RD_BuildingParts);
            bShowOccupancyPages = (btnFilter_Master.Text == RdSAP_994.strFilter_OA_Parts);

            lvEnergyPages_Fill();
            EnableContent();
            lvEnergyPages_Refresh();
            // Validation runs before the navigation, so the new list shows each page's completion
            // and the status is current.
            ValidateData(0, false, true);

            // The list must hold at least one page.
            lvEnergyPages_Navigate(Convert.ToInt32(lstEnergyPages[0].PageIndex.Replace(".", "")), true);
        }

        protected void btnExtra_Master_OnButtonClicked(object sender, EventArgs e)
        {
            if (IsPopupActive() == false)
            {
                ShowPopup_Menu(PopupType.Energy_AdditionalFeatures, ref btnNotUsed, "Additional Features", PopupWidth.ExtraWide, false, UseAnimations ? PopupAnimationType.CombinedTop : PopupAnimationType.None);
            }
        }

        /// <summary>
        /// An action not named here does nothing beyond SetData.
        /// </summary>
        protected void btnExtra_Master_Callback(string strAction)
        {
            // The values on screen are kept before another page is opened.
            SetData();

            if (strAction == strAdditionalFeatures_EPCNotes) lvEnergyPages_NavigateAlt(RdSAP_994.intPageIndex_EPCNotes);
            else if (strAction == strAdditionalFeatures_EPCPhotographs)
            {
                // Opening the photographs from this menu starts with no attachment description.
                RdSAP_994.AttachmentDescription = "";
                lvEnergyPages_NavigateAlt(RdSAP_994.intPageIndex_EPCPhotographs);
            }
            else if (strAction == strAdditionalFeatures_DataSummary) lvEnergyPages_NavigateAlt(RdSAP_994.intPageIndex_DataSummary);
            else if (strAction == strAdditionalFeatures_PhotographsSummary) lvEnergyPages_NavigateAlt(RdSAP_994.intPageIndex_PhotographsSummary);
            else if (strAction == strAdditionalFeatures_EPCLodgement) lvEnergyPages_NavigateAlt(RdSAP_994.intPageIndex_EPCLodgement);
            else if (strAction == strAdditionalFeatures_PCDF) lvEnergyPages_NavigateAlt(RdSAP_994.intPageIndex_PCDF);
            else if (strAction == strAdditionalFeatures_ChangePresets) lvEnergyPages_NavigateAlt(RdSAP_994.intPageIndex_ChangePresets);
        }

        /// <summary>
        /// Opens the property's other surveys over the energy assessment; leaving the energy page
        /// asks about unsaved changes (OnDisappearing).
        /// </summary>
        protected async void btnExtra_Master_CallbackAsync(string strAction)
        {
            // Every action other than DH, WHQS and SHQS opens the property attribute survey.
            Core.Address objAddress = UserInterface.SelectedAddress;

            if (strAction == strAdditionalFeatures_ChangeDH)
                await UserInterface.EnergyPage.Navigation.PushAsync(new ModuleDecentHomesPage(new DecentHomes(objAddress)));
            else if (strAction == strAdditionalFeatures_ChangeWHQS)
                await UserInterface.EnergyPage.Navigation.PushAsync(new ModuleWHQSPage(new WHQS(objAddress)));
            else if (strAction == strAdditionalFeatures_ChangeSHQS)
                UserInterface.Alert_WorkInProgress();
            else
                await UserInterface.EnergyPage.Navigation.PushAsync(new ModulePropertyAttributePage(new PropertyAttribute(objAddress)));
        }

        protected void Resources_Clicked()
        {
            if (IsPopupActive() == false)
            {
                ShowPopup_Menu(PopupType.Energy_Resources, ref btnNotUsed, "Resources", PopupWidth.ExtraWide, false, UseAnimations ? PopupAnimationType.CombinedTop : PopupAnimationType.None);
            }
        }

        protected void Resources_Callback(string strAction)
        {
            // The result is Success by default, so an action with no link here shows no alert.
            UserInterface.NetworkConnection intResult = UserInterface.NetworkConnection.Success;

            if (strAction == strResources_SAP2012) intResult = UserInterface.OpenURL_BRE_SAP2012();
            else if (strAction == strResources_PCDB) intResult = UserInterface.OpenURL_BuildingEnrgyPerformanceAssessment_Support();
            else if (strAction == strResources_BFRC) intResult = UserInterface.OpenURL_BFRC();
            else if (strAction == strResources_UValueCalc_BRE) intResult = UserInterface.OpenURL_UValueCalc_BRE();
            else if (strAction == strResources_UValueCalc_KingspanOnline) intResult = UserInterface.OpenURL_UValueCalc_KingspanOnline();
            else if (strAction == strResources_UValueCalc_KingspanAndroid) intResult = UserInterface.OpenURL_UValueCalc_KingspanAndroid();
            else if (strAction == strResources_UValueCalc_KingspanApple) intResult = UserInterface.OpenURL_UValueCalc_KingspanApple();
            else if (strAction == strResources_EnglandEPCRegister_Home) intResult = UserInterface.OpenURL_EnglandEPCRegister_Home();
            else if (strAction == strResources_EnglandEPCRegister_RetrieveEPC_RRN) intResult = UserInterface.OpenURL_EnglandEPCRegister_RetrieveEPC_RRN();
            else if (strAction == strResources_EnglandEPCRegister_RetrieveEPC_Address) intResult = UserInterface.OpenURL_EnglandEPCRegister_RetrieveEPC_Address();
            else if (strAction == strResources_EnglandEPCRegister_LodgementStats) intResult = UserInterface.OpenURL_EnglandEPCRegister_LodgementStats();
            else if (strAction == strResources_EnglandEPCRegister_FAQ) intResult = UserInterface.OpenURL_EnglandEPCRegister_FAQ();
            else if (strAction == strResources_ScotlandEPCRegister_Home) intResult = UserInterface.OpenURL_ScotlandEPCRegister_Home();
            else if (strAction == strResources_ScotlandEPCRegister_RetrieveEPC_RRN) intResult = UserInterface.OpenURL_ScotlandEPCRegister_RetrieveEPC_RRN();
            else if (strAction == strResources_ScotlandEPCRegister_RetrieveEPC_Address) intResult = UserInterface.OpenURL_ScotlandEPCRegister_RetrieveEPC_Address();
            else if (strAction == strResources_ScotlandEPCRegister_FAQ) intResult = UserInterface.OpenURL_ScotlandEPCRegister_FAQ();

            if (intResult != UserInterface.NetworkConnection.Success)
            {
                UserInterface.Alert(UserInterface.OpenURL_ErrorMessage(intResult));
            }
        }

        protected void Help_Clicked()
        {
            if (IsPopupActive() == false)
            {
                ShowPopup_Menu(PopupType.Energy_Help, ref btnNotUsed, "Help", PopupWidth.Normal, false, UseAnimations ? PopupAnimationType.CombinedTop : PopupAnimationType.None);
            }
        }

        protected void Help_Callback(string strAction)
        {
            EntityPCDF_Version objPCDF;
            EntityED_Version objED;

            if (strAction == strHelp_UserManual) UserInterface.OpenHelp();
            else if (strAction == strHelp_SAPDocument) UserInterface.OpenSAP();
            else if (strAction == strHelp_RdSAPDocument) UserInterface.OpenRdSAP();
            else if (strAction == strHelp_OADocument) UserInterface.OpenOA();
            else if (strAction == strHelp_About)
            {
                objPCDF = UserInterface.Module_RdSAP_994.Find_PCDFVersion();
                objED = UserInterface.Module_RdSAP_994.Find_EDVersion();
                // A missing version record shows as not recorded.
                UserInterface.Alert_About_Energy(objPCDF == null ? RdSAP_994.strNotRecorded : objPCDF.PCDFVersion, objED == null ? RdSAP_994.strNotRecorded : objED.EDVersion);
            }
        }

        #endregion
    }
}
