/*
 * Static helpers that build the rows of a popup list of PopupMenuCellData and show or hide grouped
 * rows, plus enums and constants naming popup kinds, calculator kinds, widths, animation styles,
 * easing curves and sizes. Rows are made with CreateGroup and CreateItem. ShowGroups then copies
 * the list into a private static snapshot and turns grouping on. After that,
 * ExpandOrCollapseGroup, ExpandAll and CollapseAll rebuild the visible rows from that snapshot,
 * and they do nothing while grouping is off. A header's GroupCount is the number of rows directly
 * after it, both in the snapshot and in the shown list. FindSelectedItem stores the matched row's
 * position in the static SelectedIndex, and ResetSelectedItem reads it back; because all state is
 * static, a second ShowGroups call replaces the first one's snapshot.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    public class PopupMenu
    {
        /// <summary>
        /// Shared Xamarin.Forms easing curves: CubicInOut speeds up and then slows down, and
        /// BounceOut overshoots before settling at the end. These are plain static fields, so if
        /// any caller reassigns one, the change applies to every later user.
        /// </summary>
        public static Easing objEasingSmooth = Easing.CubicInOut;
        public static Easing objEasingBounce = Easing.BounceOut;

        /// <summary>
        /// Typed uint to match the length argument of Xamarin.Forms view animations, which is
        /// measured in milliseconds. Passed there, 500 lasts half a second and 2000 lasts two
        /// seconds.
        /// </summary>
        public const uint intAnimationLengthShort = 500;
        public const uint intAnimationLengthMediumShort = 750;
        public const uint intAnimationLengthMedium = 1000;
        public const uint intAnimationLengthLong = 2000;

        /// <summary>
        /// These are const, so each value is copied into every caller when that caller is compiled.
        /// No method in this class reads them.
        /// </summary>
        public const double dblHeaderPlusFooterHeight = 170;
        public const double dblCellHeightLarge = 48;
        public const double dblCellHeightSmall = 38;

        /// <summary>
        /// Snapshot of the full row list, taken by ShowGroups and read by the expand and collapse
        /// methods to restore hidden rows. It stays null until ShowGroups or HideGroups first runs,
        /// but its readers only touch it while bShowGroups is true, and only ShowGroups sets that
        /// flag, after filling the snapshot.
        /// </summary>
        private static ObservableCollection<PopupMenuCellData> lstPopupClone;
        /// <summary>
        /// Gate for every expand and collapse method. It is false until ShowGroups runs and false
        /// again after HideGroups, and while it is false those methods return without touching the
        /// list.
        /// </summary>
        private static bool bShowGroups = false;

        /// <summary>
        /// Static, so it holds one value for the whole app at a time.
        /// </summary>
        public static PopupType Type { get; set; }
        /// <summary>
        /// Index of the last row FindSelectedItem matched, or -1 when it matched none. It starts at
        /// 0 before any search. It is not adjusted when rows are inserted or removed, so after an
        /// expand or collapse it may point at a different row.
        /// </summary>
        public static int SelectedIndex { get; set; }

        //PopupType
        public enum PopupType : short
        {
            //Preliminary Assessment
            PA_Filter = 101,
            /// <summary>
            /// Every member has an explicit value, so reordering or adding members changes no
            /// existing value. With a short underlying type, each literal must fit in the range
            /// -32768 to 32767.
            /// </summary>
            PA_Location = 102,
            PA_ComponentExisting = 103,
            PA_ComponentReplacement = 104,
            PA_Condition = 105,
            PA_Priority = 106,
            PA_ActionDate = 107,
            PA_PhotographDescription = 108,

            //Energy Assessment
            Energy_Settings = 2001,
            Energy_Settings_ChangeBackground = 2002,

            Energy_Resources = 2012,
            Energy_Help = 2013,
            OA_Help = 2014,
            Energy_AdditionalFeatures = 2015,
            Energy_BuildingParts = 2016,
            Energy_ImportEnergyAssessment = 2017,

            //2100
            Energy_DataValidationErrors = 2101,
            Energy_AnalysisType = 2102,
            Energy_PreviousEPC_Reason = 2103,

            //2200
            Energy_Competency = 2201,
            Energy_RPD = 2202,

            //2300
            Energy_TransactionType = 2301,
            Energy_TenureType = 2302,
            Energy_DwellingType1 = 2304,
            Energy_DwellingType2 = 2305,
            Energy_DwellingType3 = 2306,
            Energy_NoOfExtensions = 2307,
            Energy_AgeBandMain = 2308,
            Energy_AgeBandExtension = 2309,
            Energy_AgeBandExtension2 = 2310,
            Energy_AgeBandExtension3 = 2311,
            Energy_AgeBandExtension4 = 2312,
            Energy_AgeBandRoof = 2313,
            Energy_AgeBandRoofExtension = 2314,
            Energy_AgeBandRoofExtension2 = 2315,
            Energy_AgeBandRoofExtension3 = 2316,
            Energy_AgeBandRoofExtension4 = 2317,
            Energy_NoOfRooms = 2318,
            Energy_NoOfHeatedRooms = 2319,
            Energy_ConservatoryType = 2320,
            Energy_VentilationType = 2321,
            Energy_TerrainType = 2322,
            Energy_NoOfStoreys = 2323,
            Energy_NoOfStoreysExtension = 2324,
            Energy_NoOfStoreysExtension2 = 2325,
            Energy_NoOfStoreysExtension3 = 2326,
            Energy_NoOfStoreysExtension4 = 2327,
            Energy_NoOfLights = 2328,
            Energy_NoOfLEL = 2329,
            Energy_BlockCorridorType = 2330,
            Energy_BlockFloorLevel = 2331,
            Energy_BlockNoOfStoreys = 2332,
            Energy_WallConstructionMain = 2333,
            Energy_WallInsulationMain = 2334,
            Energy_WallInsulationThicknessMain = 2335,
            Energy_WallInsulationEvidenceMain = 2336,
            Energy_WallUValueEvidenceMain = 2337,
            Energy_PartyWallConstruction = 2338,
            Energy_PartyWallUValueEvidence = 2339,
            Energy_WallConstructionAlt = 2340,
            Energy_WallInsulationAlt = 2341,
            Energy_WallInsulationThicknessAlt = 2342,
            Energy_WallInsulationEvidenceAlt = 2343,
            Energy_WallUValueEvidenceAlt = 2344,
            Energy_DimensionType = 2345,
            Energy_WindowAreaMain = 2346,
            Energy_DoubleGlazingPercentageMain = 2347,
            Energy_DoubleGlazingSourceMain = 2348,
            Energy_DoubleGlazingTypeMain = 2349,
            Energy_DoubleGlazingInstalledMain = 2350,
            Energy_DoubleGlazingAirGapMain = 2351,
            Energy_WindowLocation = 2352,
            Energy_WindowOrientation = 2353,
            Energy_WindowType = 2354,
            Energy_DoubleGlazingSource = 2355,
            Energy_AirGap = 2356,
            /// <summary>
            /// Numbering jumps from 2356 to 2400 here and runs on to 2525, so the range labels in
            /// the comments above do not limit the values that follow them.
            /// </summary>
            Energy_PercentDraughtStripped = 2400,
            Energy_NoOfDoors = 2401,
            Energy_NoOfInsulatedDoors = 2402,
            Energy_DoorsInsulationEvidence = 2403,
            Energy_GroundFloorType = 2404,
            Energy_GroundFloorConstruction = 2405,
            Energy_GroundFloorInsulation = 2406,
            Energy_GroundFloorInsulationThickness = 2407,
            Energy_GroundFloorInsulationEvidence = 2408,
            Energy_GroundFloorUValueEvidence = 2409,
            Energy_ExposedFloorType = 2410,
            Energy_ExposedFloorInsulation = 2411,
            Energy_ExposedFloorInsulationEvidence = 2412,
            Energy_ExposedFloorUValueEvidence = 2413,
            Energy_RoofConstruction = 2414,
            Energy_RoofInsulationType = 2415,
            Energy_RoofInsulationThickness = 2416,
            Energy_RoofInsulationEvidence = 2417,
            Energy_RoofUValueEvidence = 2418,
            Energy_RoomsInRoofInsulationType = 2419,
            Energy_RoomsInRoofInsulationThickness = 2420,
            Energy_RoomsInRoofWallInsulationThickness = 2421,
            Energy_RoomsInRoofInsulationEvidence = 2422,
            Energy_RoomsInRoofUValueEvidence = 2423,
            Energy_ConservatoryHeight = 2424,
            Energy_PrimaryHeatingType1 = 2425,
            Energy_PrimaryHeatingType2 = 2426,
            Energy_BoilerSelect = 2427,
            Energy_BoilerManufacturer = 2428,
            Energy_BoilerModel = 2429,
            Energy_BoilerVersion = 2430,
            Energy_BoilerHeatDistributionType = 2431,
            Energy_SHTypes = 2433,
            Energy_SHQuantity1 = 2434,
            Energy_SHManufacturer1 = 2435,
            Energy_SHModel1 = 2436,
            Energy_SHVersion1 = 2437,
            Energy_SHQuantity2 = 2438,
            Energy_SHManufacturer2 = 2439,
            Energy_SHModel2 = 2440,
            Energy_SHVersion2 = 2441,
            Energy_SHQuantity3 = 2442,
            Energy_SHManufacturer3 = 2443,
            Energy_SHModel3 = 2444,
            Energy_SHVersion3 = 2445,
            Energy_SHQuantity4 = 2446,
            Energy_SHManufacturer4 = 2447,
            Energy_SHModel4 = 2448,
            Energy_SHVersion4 = 2449,
            Energy_PrimaryHeatingType3 = 2450,
            Energy_PrimaryHeatingType4 = 2451,
            Energy_BoilerFraction_2 = 2452,
            Energy_PrimaryHeatingControlType = 2453,
            Energy_TTZCManufacturer = 2454,
            Energy_TTZCModel = 2455,
            Energy_TTZCVersion = 2456,
            Energy_WCManufacturer = 2457,
            Energy_WCModel = 2458,
            Energy_WCVersion = 2459,
            Energy_FlueType = 2460,
            Energy_PrimaryHeatingEmitterType = 2461,
            Energy_PumpAge = 2462,
            Energy_DesignFlowTemperature = 2463,
            Energy_MeterType = 2464,
            Energy_NoOfOpenChimneys = 2465,
            Energy_FGHRSManufacturer = 2466,
            Energy_FGHRSModel = 2467,
            Energy_FGHRSVersion = 2468,
            Energy_FGHRSPVAngle = 2469,
            Energy_FGHRSPVOrientation = 2470,
            Energy_FGHRSPVShading = 2471,
            Energy_CHPFuel = 2472,
            Energy_MainsDistributionType = 2473,
            Energy_CommunityHeatingName = 2474,
            Energy_SecondaryHeatingType1 = 2475,
            Energy_SecondaryHeatingType2 = 2476,
            Energy_WaterHeatingType = 2477,
            Energy_WaterHeatingFuel = 2478,
            Energy_CylinderSize = 2479,
            Energy_CylinderInsulationType = 2480,
            Energy_CylinderInsulationThickness = 2481,
            Energy_DHWOnlySource = 2482,
            Energy_DHWOnlyFuel = 2483,
            Energy_DHWOnlyCharging = 2484,
            Energy_DHWOnlyMainsDistributionType = 2485,
            Energy_DHWOnlyCommunityHeatNetworkName = 2486,
            Energy_DHWOnlyCommunityHeatNetworkCharging = 2487,
            Energy_WWHRSRooms = 2488,
            Energy_WWHRSRooms2 = 2489,
            Energy_WWHRSRooms3 = 2490,
            Energy_WWHRSType = 2491,
            Energy_WWHRSCount = 2492,
            Energy_WWHRSManufacturer1 = 2493,
            Energy_WWHRSModel1 = 2494,
            Energy_WWHRSVersion1 = 2495,
            Energy_WWHRSShowersBath1 = 2496,
            Energy_WWHRSShowersNoBath1 = 2497,
            Energy_WWHRSStorageTotal1 = 2498,
            Energy_WWHRSStorageRecovery1 = 2499,
            Energy_WWHRSManufacturer2 = 2500,
            Energy_WWHRSModel2 = 2501,
            Energy_WWHRSVersion2 = 2502,
            Energy_WWHRSShowersBath2 = 2503,
            Energy_WWHRSShowersNoBath2 = 2504,
            Energy_SolarHeatingEvidence1 = 2505,
            Energy_SolarHeatingCollectorAngle = 2506,
            Energy_SolarHeatingCollectorOrientation = 2507,
            Energy_SolarHeatingShading = 2508,
            Energy_SolarHeatingPumpType = 2509,
            Energy_SolarHeatingShowerType = 2510,
            Energy_SolarHeatingEvidence2 = 2511,
            Energy_SolarHeatingCollectorType = 2512,
            Energy_PVEvidence = 2513,
            Energy_PVPercentage = 2514,
            Energy_PVAngle = 2515,
            Energy_PVOrientation = 2516,
            Energy_PVShading = 2517,
            Energy_PVAngle2 = 2518,
            Energy_PVOrientation2 = 2519,
            Energy_PVShading2 = 2520,
            Energy_PVAngle3 = 2521,
            Energy_PVOrientation3 = 2522,
            Energy_PVShading3 = 2523,
            Energy_WTEvidence = 2524,
            Energy_WTNoOfTurbines = 2525,
            Energy_NTType = 2901,
            Energy_NTFuelSaved = 2902,
            Energy_NTFuelUsed = 2903,

            //2600
            Energy_PhotographPreset = 2601,
            Energy_PhotographSelect = 2602,

            //2700
            Energy_PhotographType = 2701,

            //Defaults
            Energy_AnalysisType_Default = 2800,
            Energy_Competency_Default = 2801,
            Energy_RPD_Default = 2802,
            Energy_TransactionType_Default = 2803,
            Energy_TenureType_Default = 2804,
            Energy_DwellingType1_Default = 2805,
            Energy_DwellingType2_Default = 2806,
            Energy_DwellingType3_Default = 2807,
            Energy_AgeBandMain_Default = 2808,
            Energy_NoOfRooms_Default = 2809,
            Energy_ConservatoryType_Default = 2810,
            Energy_VentilationType_Default = 2811,
            Energy_TerrainType_Default = 2812,
            Energy_NoOfLights_Default = 2813,
            Energy_WallConstructionMain_Default = 2814,
            Energy_WallInsulationMain_Default = 2815,
            Energy_PartyWallConstruction_Default = 2816,
            Energy_WindowAreaMain_Default = 2817,
            Energy_GroundFloorType_Default = 2818,
            Energy_GroundFloorConstruction_Default = 2819,
            Energy_GroundFloorInsulation_Default = 2820,
            Energy_RoofConstruction_Default = 2821,
            Energy_PrimaryHeatingType1_Default = 2822,
            Energy_PrimaryHeatingType2_Default = 2823,
            Energy_BoilerSelect_Default = 2824,
            Energy_FlueType_Default = 2825,
            Energy_PrimaryHeatingEmitterType_Default = 2826,
            Energy_PumpAge_Default = 2827,
            Energy_DesignFlowTemperature_Default = 2828,
            Energy_SecondaryHeatingType1_Default = 2829,

            /// <summary>
            /// The OA defaults continue the 2800 run at 2830, before the OA block that starts at
            /// 2900.
            /// </summary>
            OA_Competency_Default = 2830,
            OA_RPD_Default = 2831,
            OA_ShowerType_Default = 2832,
            OA_CookerType_Default = 2833,

            //OA
            OA_Competency = 2900,
            OA_RPD = 2901,
            OA_NoOfOccupants = 2902,
            OA_ShowerType = 2903,
            OA_NoOfShowersPerDay = 2904,
            OA_NoOfBathsPerDay = 2905,
            OA_PrimaryHeating1Source = 2906,
            OA_PrimaryHeating1Fuel = 2907,
            OA_PrimaryHeating1Type = 2908,
            OA_PrimaryHeating2Source = 2909,
            OA_PrimaryHeating2Fuel = 2910,
            OA_PrimaryHeating2Type = 2911,
            OA_SecondaryHeatingSource = 2912,
            OA_SecondaryHeatingFuel = 2913,
            OA_SecondaryHeatingType = 2914,
            OA_LivingRoomTemperature = 2915,
            OA_RoomType = 2916,
            OA_RoomHeatType = 2917,
            OA_RoomHeatingSystem = 2918,
            OA_RoomHeatingSystem2 = 2919,
            OA_HeatingAltNoOfDays = 2920,
            OA_HeatingNormalOnH = 2921,
            OA_HeatingNormalOnM = 2922,
            OA_HeatingNormalOffH = 2923,
            OA_HeatingNormalOffM = 2924,
            OA_HeatingAltOnH = 2925,
            OA_HeatingAltOnM = 2926,
            OA_HeatingAltOffH = 2927,
            OA_HeatingAltOffM = 2928,
            OA_TumbleDryerPercentage = 2929,
            OA_NoOfFridges = 2930,
            OA_NoOfFreezers = 2931,
            OA_NoOfFridgeFreezers = 2932,
            OA_CookerType = 2933,
            OA_CookerFuel = 2934,
            OA_UnusualEnergyUseFuel = 2935,
            OA_ElectricityStandard_BillType = 2936,
            OA_ElectricityStandard_ChargingType = 2937,
            OA_ElectricityStandard1_StandingChargeBillingPeriod = 2938,
            OA_ElectricityStandard2_BillingPeriod1 = 2939,
            OA_ElectricityOffPeak_BillType = 2940,
            OA_ElectricityOffPeak_ChargingType = 2941,
            OA_ElectricityOffPeak1_StandingChargeBillingPeriod = 2942,
            OA_ElectricityOffPeak2_HighRateBillingPeriod1 = 2943,
            OA_Gas_BillType = 2944,
            OA_Gas_ChargingType = 2945,
            OA_Gas1_StandingChargeBillingPeriod = 2946,
            OA_Gas2_BillingPeriod1 = 2947,
            /// <summary>
            /// No member of this enum takes a value from 2948 to 2989 or from 2991 to 2999.
            /// </summary>
            OA_Community_BillType = 2990,
            OA_OtherFuel_FuelType = 3000,
            OA_OtherFuel_BillType = 3001,
            OA_OtherFuel_CostType = 3002,
        }

        /// <summary>
        /// Short-backed like PopupType. NotSpecified = 0 is also default(CalculatorType), so it is
        /// the value an unassigned field or a new array element of this type holds.
        /// </summary>
        public enum CalculatorType : short
        {
            NotSpecified = 0,

            Energy_BlockWallLength = 2001,

            Energy_WallUValueMain = 2101,
            Energy_WallThicknessMain = 2102,
            Energy_PartyWallUValue = 2103,
            Energy_WallUValueAlt = 2104,
            Energy_WallThicknessAlt = 2105,
            Energy_WallAreaAlt = 2106,
            Energy_GroundFloorArea = 2201,
            Energy_GroundFloorHeight = 2202,
            Energy_GroundFloorPerimeter = 2203,
            Energy_GroundFloorPWLength = 2204,
            Energy_FirstFloorArea = 2205,
            Energy_FirstFloorHeight = 2206,
            Energy_FirstFloorPerimeter = 2207,
            Energy_FirstFloorPWLength = 2208,
            Energy_SecondFloorArea = 2209,
            Energy_SecondFloorHeight = 2210,
            Energy_SecondFloorPerimeter = 2211,
            Energy_SecondFloorPWLength = 2212,
            Energy_ThirdFloorArea = 2213,
            Energy_ThirdFloorHeight = 2214,
            Energy_ThirdFloorPerimeter = 2215,
            Energy_ThirdFloorPWLength = 2216,
            Energy_FourthFloorArea = 2217,
            Energy_FourthFloorHeight = 2218,
            Energy_FourthFloorPerimeter = 2219,
            Energy_FourthFloorPWLength = 2220,
            Energy_FifthFloorArea = 2221,
            Energy_FifthFloorHeight = 2222,
            Energy_FifthFloorPerimeter = 2223,
            Energy_FifthFloorPWLength = 2224,
            Energy_SixthFloorArea = 2225,
            Energy_SixthFloorHeight = 2226,
            Energy_SixthFloorPerimeter = 2227,
            Energy_SixthFloorPWLength = 2228,
            Energy_SeventhFloorArea = 2229,
            Energy_SeventhFloorHeight = 2230,
            Energy_SeventhFloorPerimeter = 2231,
            Energy_SeventhFloorPWLength = 2232,
            Energy_RoofFloorArea = 2233,
            Energy_DoubleGlazingUValueMain = 2301,
            Energy_DoubleGlazingGValueMain = 2302,
            Energy_WindowArea = 2303,
            Energy_DoubleGlazingUValue = 2304,
            Energy_DoubleGlazingGValue = 2305,
            Energy_InsulatedDoorsUValue = 2306,
            Energy_GroundFloorUValue = 2307,
            Energy_ExposedFloorUValue = 2308,
            Energy_RoofUValue = 2309,
            Energy_RoomsInRoofCeilingArea1 = 23010,
            Energy_RoomsInRoofCeilingUValue1 = 2311,
            Energy_RoomsInRoofCeilingArea2 = 2312,
            Energy_RoomsInRoofCeilingUValue2 = 2313,
            Energy_RoomsInRoofSlopeArea1 = 2314,
            Energy_RoomsInRoofSlopeUValue1 = 2315,
            Energy_RoomsInRoofSlopeArea2 = 2316,
            Energy_RoomsInRoofSlopeUValue2 = 2317,
            Energy_RoomsInRoofStudArea1 = 2318,
            Energy_RoomsInRoofStudUValue1 = 2319,
            Energy_RoomsInRoofStudArea2 = 2320,
            Energy_RoomsInRoofStudUValue2 = 2321,
            Energy_RoomsInRoofGableArea1 = 2322,
            Energy_RoomsInRoofGableUValue1 = 2323,
            Energy_RoomsInRoofGableArea2 = 2324,
            Energy_RoomsInRoofGableUValue2 = 2325,
            Energy_ConservatoryArea = 2326,
            Energy_ConservatoryPerimeter = 2327,
            Energy_FGHRSPVPower = 2328,
            Energy_OtherCylinderSize = 2329,
            Energy_SolarHeatingArea = 2330,
            Energy_SolarHeatingZLCEfficiency = 2431,
            Energy_SolarHeatingAreaCollectorHeatLoss = 2432,
            Energy_SolarHeatingAreaCollectorHeatLoss2 = 2433,
            Energy_SolarHeatingStorageVolume = 2434,
            Energy_PVPower = 2435,
            Energy_PVPower2 = 2436,
            Energy_PVPower3 = 2437,
            Energy_WTRotorDiameter = 2438,
            Energy_WTTurbineHeight = 2439,
            Energy_NTEnergySaved = 2441,
            Energy_NTCO2Saved = 2442,
            Energy_NTEnergyUsed = 2443,
            Energy_NTCO2Used = 2444,
            Energy_NTACR1 = 2445,
            Energy_NTACR2 = 2446,
            Energy_NTACR3 = 2447,
            Energy_NTACR4 = 2448,
            Energy_NTACR5 = 2449,
            Energy_NTACR6 = 2450,
            Energy_NTACR7 = 2451,
            Energy_NTACR8 = 2452,
            Energy_NTACR9 = 2453,
            Energy_NTACR10 = 2454,
            Energy_NTACR11 = 2455,
            Energy_NTACR12 = 2456,

            // OccupantAssessment
            OA_NoOfShowersPerDay = 2457,
            OA_NoOfBathsPerDay = 2458,
            OA_ElectricityStandard_EnergyUsed = 2459,
            OA_ElectricityStandard_Period = 2460,
            OA_ElectricityStandard_EnergyGeneratedPV = 2461,
            OA_ElectricityStandard_EnergyGeneratedMC = 2462,
            OA_ElectricityStandard_EnergyGeneratedWT = 2463,
            OA_ElectricityStandard1_StandingChargeCost = 2464,
            OA_ElectricityStandard1_UnitPrice = 2465,
            OA_ElectricityStandard2_NoOfUnits1 = 2466,
            OA_ElectricityStandard2_UnitPrice1 = 2467,
            OA_ElectricityStandard2_UnitPrice2 = 2468,
            OA_ElectricityOffPeak_HighRateEnergyUsed = 2469,
            OA_ElectricityOffPeak_LowRateEnergyUsed = 2470,
            OA_ElectricityOffPeak_Period = 2471,
            OA_ElectricityOffPeak1_StandingChargeCost = 2472,
            OA_ElectricityOffPeak1_HighRateUnitPrice = 2473,
            OA_ElectricityOffPeak1_LowRateUnitPrice = 2474,
            OA_ElectricityOffPeak2_HighRateNoOfUnits1 = 2475,
            OA_ElectricityOffPeak2_HighRateUnitPrice1 = 2476,
            OA_ElectricityOffPeak2_HighRateUnitPrice2 = 2477,
            OA_ElectricityOffPeak2_LowRateUnitPrice = 2478,
            OA_Gas_EnergyUsed = 2480,
            OA_Gas_Period = 2481,
            OA_Gas1_StandingChargeCost = 2482,
            OA_Gas1_UnitPrice = 2483,
            OA_Gas2_NoOfUnits1 = 2484,
            OA_Gas2_UnitPrice1 = 2485,
            OA_Gas2_UnitPrice2 = 2486,
            OA_Community_EnergyUsed = 2990,
            OA_Community_Period = 2991,
            OA_Community_FixedCost = 2992,
            OA_Community_UnitPrice = 2993,
            OA_OtherFuel_FixedCost = 3000,
            OA_OtherFuel_NoOfUnits = 3001,
            OA_OtherFuel_UnitPrice = 3002,
            OA_OtherFuel_TotalCost = 3003,
            OA_OtherFuel_Period = 3004
        }

        /// <summary>
        /// Each member's value is the width itself, so a cast gives it directly:
        /// (int)PopupWidth.Wide is 500.
        /// </summary>
        public enum PopupWidth : int
        {
            Narrow = 320,
            Normal = 400,
            NormalWide = 450,
            Wide = 500,
            ExtraWide = 600,
            UltraWide = 700,
        }

        /// <summary>
        /// Only None has an explicit number, and the rest count up from it: Fade is 1, Scale is 3,
        /// TranslationTop is 4 and CombinedLeft is 11. Each Combined member equals its Translation
        /// member plus 4 (TranslationRight is 5, CombinedRight is 9). Inserting a member in the
        /// middle would shift every later value.
        /// </summary>
        public enum PopupAnimationType : int
        {
            None = 0,
            Fade,
            Rotation,
            Scale,
            TranslationTop,
            TranslationRight,
            TranslationBottom,
            TranslationLeft,
            CombinedTop,
            CombinedRight,
            CombinedBottom,
            CombinedLeft
        }

        /// <summary>
        /// Turns grouping on and fills the snapshot with new row objects that copy each row's name
        /// and its group, highlight, traffic-light, text-size and finalised flags, in list order.
        /// Call it while every group's members are present, because expanding later copies a
        /// header's members from the rows after it in this snapshot, and rows missing now cannot be
        /// restored. The copies are separate objects, so later edits to lstPopup rows do not reach
        /// the snapshot.
        /// </summary>
        public static void ShowGroups(ref ObservableCollection<PopupMenuCellData> lstPopup)
        {
            bShowGroups = true;
            // A new collection is made on every call, so a previous snapshot is replaced, not
            // added to.
            lstPopupClone = new ObservableCollection<PopupMenuCellData>();
            PopupMenuCellData popupMenuCellData;
            foreach (PopupMenuCellData obj in lstPopup)
            {
                popupMenuCellData = new PopupMenuCellData();
                popupMenuCellData.Name = obj.Name;
                popupMenuCellData.GroupHeader = obj.GroupHeader;
                popupMenuCellData.Highlighted = obj.Highlighted;
                popupMenuCellData.GroupCount = obj.GroupCount;
                popupMenuCellData.GroupCollapsed = obj.GroupCollapsed;
                popupMenuCellData.GroupMember = obj.GroupMember;
                popupMenuCellData.TrafficLight = obj.TrafficLight;
                popupMenuCellData.LargeText = obj.LargeText;
                popupMenuCellData.Finalised = obj.Finalised;

                lstPopupClone.Add(popupMenuCellData);
            }
        }

        /// <summary>
        /// Turns grouping off, which makes the expand and collapse methods do nothing, and replaces
        /// the snapshot with an empty collection rather than null. The shown list is left as it is,
        /// so rows of collapsed groups stay hidden.
        /// </summary>
        public static void HideGroups()
        {
            bShowGroups = false;
            lstPopupClone = new ObservableCollection<PopupMenuCellData>();
        }

        /// <summary>
        /// Builds a header row: GroupHeader is true, it starts expanded and unhighlighted, and it
        /// is also flagged as a group member. intGroupCount must equal the number of rows placed
        /// directly after the header, because expanding and collapsing move exactly that many rows.
        /// With the default of 0, toggling changes only the header's own flag and indicator.
        /// </summary>
        public static PopupMenuCellData CreateGroup(string strName, bool bLargeText, int intGroupCount = 0)
        {
            PopupMenuCellData popupMenuCellData = new PopupMenuCellData();
            popupMenuCellData.Name = strName;
            popupMenuCellData.GroupHeader = true;
            popupMenuCellData.Highlighted = false;
            popupMenuCellData.GroupCount = intGroupCount;
            popupMenuCellData.GroupCollapsed = false;
            popupMenuCellData.GroupMember = true;
            popupMenuCellData.TrafficLight = false;
            popupMenuCellData.LargeText = bLargeText;
            popupMenuCellData.Separator = false;
            popupMenuCellData.Finalised = true;

            return popupMenuCellData;
        }

        /// <summary>
        /// Builds an ordinary row that is never a header, with GroupCount 0 and expanded. The
        /// optional flags default to false and the title to an empty string, so CreateItem("Loft",
        /// true) gives a plain large-text row with GroupMember false.
        /// </summary>
        public static PopupMenuCellData CreateItem(string strName, bool bLargeText, bool bGroupMember = false, bool bHighlighted = false, bool bTrafficLight = false, string strTitle = "", bool bSeparator = false)
        {
            PopupMenuCellData popupMenuCellData = new PopupMenuCellData();
            popupMenuCellData.Title = strTitle;
            popupMenuCellData.Name = strName;
            popupMenuCellData.GroupHeader = false;
            popupMenuCellData.Highlighted = bHighlighted;
            popupMenuCellData.GroupCount = 0;
            popupMenuCellData.GroupCollapsed = false;
            popupMenuCellData.GroupMember = bGroupMember;
            popupMenuCellData.TrafficLight = bTrafficLight;
            popupMenuCellData.LargeText = bLargeText;
            popupMenuCellData.Separator = bSeparator;
            popupMenuCellData.Finalised = true;

            return popupMenuCellData;
        }

        /// <summary>
        /// Same as CreateItem with every optional flag false and an empty title, except that
        /// Separator is true.
        /// </summary>
        public static PopupMenuCellData CreateItemWithSeparator(string strName, bool bLargeText)
        {
            return CreateItem(strName, bLargeText, false, false, false, "", true);
        }

        /// <summary>
        /// Scans the whole list, comparing Name with C# string equality (ordinal and
        /// case-sensitive), and does not stop at a match, so with duplicate names the last one
        /// wins. For names [X, Y, X] and "X", it returns the third row and sets SelectedIndex to 2.
        /// With no match or an empty list, it returns null and leaves SelectedIndex at -1.
        /// </summary>
        public static PopupMenuCellData FindSelectedItem(ref ObservableCollection<PopupMenuCellData> lstPopup, string strSelectedItem)
        {
            PopupMenuCellData popupMenuCellData = null;
            // Starts at -1 and is incremented before each comparison, so it always holds the
            // zero-based index of the row being compared.
            int intNo = -1;
            SelectedIndex = intNo;

            foreach (PopupMenuCellData obj in lstPopup)
            {
                intNo++;
                if (obj.Name == strSelectedItem)
                {
                    SelectedIndex = intNo;
                    popupMenuCellData = obj;
                }
            }

            return (popupMenuCellData);
        }
        /// <summary>
        /// Returns the row at the saved SelectedIndex, or null when the last search found nothing.
        /// The index is not checked against the list, so this must be the same list in the same
        /// order. A shorter list throws ArgumentOutOfRangeException, and a reordered one returns
        /// whatever row now sits there.
        /// </summary>
        public static PopupMenuCellData ResetSelectedItem(ref ObservableCollection<PopupMenuCellData> lstPopup)
        {
            PopupMenuCellData popupMenuCellData;
            if (SelectedIndex >= 0)
            {
                popupMenuCellData = lstPopup[SelectedIndex];
            }
            else
            {
                popupMenuCellData = null;
            }

            return (popupMenuCellData);
        }

        /// <summary>
        /// Flips a header's collapsed state and inserts or removes the GroupCount rows beneath it
        /// in place, so a bound list view sees individual inserts and removals. It relies on the
        /// members sitting directly after the header in lstPopup, and directly after the row with
        /// the same name in the snapshot.
        /// </summary>
        public static void ExpandOrCollapseGroup(ref ObservableCollection<PopupMenuCellData> lstPopup, ref PopupMenuCellData objGroupItem)
        {
            if (bShowGroups)
            {
                PopupMenuCellData obj;
                PopupMenuCellData objGroupItemClone;
                string strIndicatorFileName;

                string strGroupName = objGroupItem.Name;
                // bCollapse is the new state after the flip, and bExpand, its opposite, picks the
                // branch below.
                bool bCollapse = !objGroupItem.GroupCollapsed;
                bool bExpand = !bCollapse;
                int intGroupCount = objGroupItem.GroupCount;
                // The header's current position in the shown list; expanded rows are inserted
                // after it and collapsed rows are removed after it.
                int intCellID = lstPopup.IndexOf(objGroupItem);
                int intCellIDClone;
                int intIndex;

                objGroupItem.GroupCollapsed = bCollapse;

                if (objGroupItem.GroupCollapsed)
                {
                    strIndicatorFileName = "CollapsedIndicator";
                }
                else
                {
                    strIndicatorFileName = "ExpandedIndicator";
                }
                objGroupItem.IndicatorFileName = strIndicatorFileName;

                if (bExpand)
                {
                    // Counts up to and including the first snapshot row whose Name equals the
                    // header's, so it ends at that row's index plus one, which is the snapshot
                    // index of its first member. For example, with snapshot [A(header, 2), a1, a2,
                    // B(header, 1), b1], expanding B stops the count at 4, the index of b1.
                    // Matching is by name, so an earlier row with the same name is used instead.
                    // With no match, the count ends at the snapshot's Count, and the first lookup
                    // below throws unless GroupCount is 0.
                    intCellIDClone = 0;
                    foreach (PopupMenuCellData obj1 in lstPopupClone)
                    {
                        intCellIDClone++;
                        if (obj1.Name == strGroupName)
                        {
                            break;
                        }
                    }

                    // Copies the members in snapshot order and inserts member n at the header's
                    // position plus n, which keeps their order: with B at shown index 1, b1 goes
                    // to index 2. The inserted rows are new objects whose flags come from the
                    // snapshot, not from the rows that were hidden.
                    for (var intNo = 1; intNo <= intGroupCount; intNo++)
                    {
                        intIndex = intCellIDClone + intNo - 1;

                        objGroupItemClone = lstPopupClone[intIndex];

                        obj = new PopupMenuCellData();
                        obj.Name = objGroupItemClone.Name;
                        obj.GroupHeader = objGroupItemClone.GroupHeader;
                        obj.Highlighted = objGroupItemClone.Highlighted;
                        obj.GroupCount = objGroupItemClone.GroupCount;
                        obj.GroupCollapsed = objGroupItemClone.GroupCollapsed;
                        obj.GroupMember = objGroupItemClone.GroupMember;
                        obj.TrafficLight = objGroupItemClone.TrafficLight;
                        obj.LargeText = objGroupItemClone.LargeText;
                        obj.Separator = objGroupItemClone.Separator;
                        obj.Finalised = true;

                        lstPopup.Insert(intCellID + intNo, obj);
                    }
                }

                else
                {
                    // Removes the row right after the header GroupCount times. Each removal moves
                    // the next row up into that slot, so for a header at index 0 with GroupCount
                    // 2, both removals hit index 1 and take out its first two followers, whatever
                    // they are.
                    for (var intNo = 1; intNo <= intGroupCount; intNo++)
                    {
                        intIndex = intCellID + 1;

                        lstPopup.RemoveAt(intIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds lstPopup from the snapshot instead of toggling groups one at a time. It clears
        /// the list, then appends copies of either the headers alone (collapse) or every row
        /// (expand), each with GroupCollapsed set to the requested state. The result follows the
        /// snapshot, so rows added to lstPopup after ShowGroups are gone afterwards.
        /// </summary>
        private static void ExpandOrCollapseAll(ref ObservableCollection<PopupMenuCellData> lstPopup, bool bCollapse)
        {
            if (bShowGroups)
            {
                // Clears row by row from the front instead of assigning a new collection, so the
                // caller's list stays the same object and each removal raises its own
                // collection-changed event.
                while (lstPopup.Count > 0)
                {
                    lstPopup.RemoveAt(0);
                }

                PopupMenuCellData popupMenuCellData;
                foreach (PopupMenuCellData obj in lstPopupClone)
                {
                    bool bHeader;

                    // When collapsing, only headers pass, so plain rows outside any group are
                    // dropped too; when expanding, every snapshot row passes.
                    if (bCollapse)
                    {
                        bHeader = (obj.GroupHeader == true);
                    }
                    else
                    {
                        bHeader = true;
                    }

                    if (bHeader)
                    {
                        popupMenuCellData = new PopupMenuCellData();
                        popupMenuCellData.Name = obj.Name;
                        popupMenuCellData.GroupHeader = obj.GroupHeader;
                        popupMenuCellData.Highlighted = obj.Highlighted;
                        popupMenuCellData.GroupCount = obj.GroupCount;
                        // Taken from the requested state rather than the snapshot, so every copy,
                        // header or member, gets the same value: false for expand-all and true for
                        // collapse-all.
                        popupMenuCellData.GroupCollapsed = bCollapse;
                        popupMenuCellData.GroupMember = obj.GroupMember;
                        popupMenuCellData.TrafficLight = obj.TrafficLight;
                        popupMenuCellData.LargeText = obj.LargeText;
                        popupMenuCellData.Separator = obj.Separator;
                        popupMenuCellData.Finalised = true;

                        lstPopup.Add(popupMenuCellData);
                    }
                }
            }
        }

        /// <summary>
        /// Shows every snapshot row, with every copy marked as expanded; does nothing while
        /// grouping is off.
        /// </summary>
        public static void ExpandAll(ref ObservableCollection<PopupMenuCellData> lstPopup)
        {
            ExpandOrCollapseAll(ref lstPopup, false);
        }

        /// <summary>
        /// Leaves only the header rows, each marked as collapsed; does nothing while grouping is
        /// off.
        /// </summary>
        public static void CollapseAll(ref ObservableCollection<PopupMenuCellData> lstPopup)
        {
            ExpandOrCollapseAll(ref lstPopup, true);
        }
    }
}
