/*
 * Defines the numeric codes used for survey, heating, fuel, billing, room and attribute values.
 * When a value is cast to or from an int, the number identifies the member, not its position in
 * the declaration. Most OA_ enums tag each member with a StringValue text, and many reserve -1 for
 * (NOT RECORDED) and 0 for Not Applicable or None. An enum field that is never set holds 0, so it
 * reads as the 0 member where there is one and as an unnamed value where there is not. Only
 * ApplicableTo is marked Flags and combines bits; every other enum holds a single choice.
 */
using System;

namespace DralaVio.Access.Entities
{
    /// <summary>
    /// Enum.GetValues sorts by unsigned value, so it lists NotApplicable, then the four charging
    /// methods, then NotRecorded last, because -1 is 0xFFFFFFFF unsigned; the same holds for every
    /// enum here with a -1 member.
    /// </summary>
    public enum OA_ChargingType
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("Not Applicable")]
        NotApplicable = 0,
        [StringValue("Standing Charge and Unit Price")]
        StandingChargeAndUnitPrice = 1,
        [StringValue("Two Unit Prices")]
        TwoUnitPrices = 2,
        [StringValue("Two High-Rate Unit Prices")]
        TwoHighRateUnitPrices = 3,
        [StringValue("Annual")]
        Annual = 4
    }

    /// <summary>
    /// Every value from -1 to 7 is named. An int outside that range still casts to OA_BillType
    /// without an exception and gives an unnamed value that Enum.IsDefined rejects, e.g.
    /// (OA_BillType)8.
    /// </summary>
    public enum OA_BillType
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("Not Applicable")]
        NotApplicable = 0,
        [StringValue("Actual")]
        ActualReadings = 1,
        [StringValue("Estimated")]
        EstimatedReadings = 2,
        [StringValue("Invoices")]
        Invoices = 3,
        [StringValue("Receipts")]
        Receipts = 4,
        [StringValue("Invoices or Receipts")]
        InvoicesOrReceipts = 5,
        [StringValue("Billed Customer")]
        BilledCustomer = 6,
        [StringValue("Whole Year Monetary")]
        WholeYear_Monetary = 7
    }

    /// <summary>
    /// Each label names the unit for that period's amount: pounds per year, quarter or month, but
    /// pence per day for Daily (4).
    /// </summary>
    public enum OA_BillingPeriod
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("Not Applicable")]
        NotApplicable = 0,
        [StringValue("£ per Year")]
        Yearly = 1,
        [StringValue("£ per Quarter")]
        Quarterly = 2,
        [StringValue("£ per Month")]
        Monthly = 3,
        [StringValue("Pence per Day")]
        Daily = 4
    }

    /// <summary>
    /// There are no StringValue labels and no 0 member, so default(OA_BillingUnit) is 0, which
    /// matches none of kWh to M3 and prints as the digit 0.
    /// </summary>
    public enum OA_BillingUnit
    {
        kWh = 1,
        Litres = 2,
        KG = 3,
        M3 = 4
    }

    /// <summary>
    /// This is a single choice, even though GasElectric (3) equals Gas | Electric (1 | 2).
    /// HasFlag(Gas) is true for Gas, GasElectric and Solid (5), since 3 and 5 both have the lowest
    /// bit set, so compare with == instead.
    /// </summary>
    public enum OA_CookerFuel
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("None")]
        None = 0,
        [StringValue("Gas")]
        Gas = 1,
        [StringValue("Electric")]
        Electric = 2,
        [StringValue("Gas Hobs and Electric Oven")]
        GasElectric = 3,
        [StringValue("Oil")]
        Oil = 4,
        [StringValue("Solid")]
        Solid = 5
    }

    /// <summary>
    /// Here 0 is None, not Not Applicable, so an unset cooker type reads as None. The two
    /// always-hot range members differ only by season: 3 for all year and 4 for winter only.
    /// </summary>
    public enum OA_CookerType
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("None")]
        None = 0,
        [StringValue("Normal")]
        Normal = 1,
        [StringValue("Large")]
        Large = 2,
        [StringValue("Always-Hot Range (All Year)")]
        AlwaysHotRange_AllYear = 3,
        [StringValue("Always-Hot Range (Winter Only)")]
        AlwaysHotRange_WinterOnly = 4
    }

    /// <summary>
    /// The label gives the unit of the recorded cost: pence per unit or per kg, pounds per cubic
    /// metre, or a total or fixed sum.
    /// </summary>
    public enum OA_CostType
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("Not Applicable")]
        NotApplicable = 0,
        [StringValue("Pence/Unit")]
        UnitPrice = 1,
        [StringValue("Total Cost")]
        TotalCost = 2,
        [StringValue("Pence/kg")]
        WoodLogs_KG = 3,
        [StringValue("£/m³")]
        WoodLogs_M3 = 4,
        [StringValue("Fixed Cost")]
        FixedCost = 5
    }

    /// <summary>
    /// Numbers are sparse and not in declaration order: LPG_SpecialCondition18 (9) follows
    /// BottledLPG (3). The values 5 to 8, 13, 14, 16 to 19, 24 to 29, 31 to 70 and 72 are unnamed,
    /// so (OA_FuelType)5 fails Enum.IsDefined.
    /// </summary>
    public enum OA_FuelType
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("Not Applicable")]
        NotApplicable = 0,
        [StringValue("Gas")]
        Gas = 1,
        [StringValue("LPG")]
        LPG = 2,
        [StringValue("Bottled LPG")]
        BottledLPG = 3,
        [StringValue("LPG (subject to Special Condition 18)")]
        LPG_SpecialCondition18 = 9,
        [StringValue("Oil")]
        Oil = 4,
        [StringValue("Biodiesel from any biomass source")]
        BiodieselBiomass = 71,
        [StringValue("Biodiesel from vegetable oil only")]
        BiodieselVegetableOil = 73,
        [StringValue("Mineral oil or liquid biofuel")]
        MineralOil = 74,
        [StringValue("B30K")]
        B30K = 75,
        [StringValue("Bioethanol from any biomass source")]
        Bioethanol = 76,
        [StringValue("House coal")]
        HouseCoal = 11,
        [StringValue("Smokeless fuel")]
        Smokeless = 12,
        [StringValue("Anthracite nuts")]
        AnthraciteNuts = 15,
        [StringValue("Wood logs")]
        WoodLogs = 20,
        /// <summary>
        /// Main-heating pellets are 23 and secondary-heating pellets are 22, the reverse of their
        /// declaration order; WoodChips, declared last of the three, is 21.
        /// </summary>
        [StringValue("Wood pellets (main heating)")]
        WoodPelletsMH = 23,
        [StringValue("Wood pellets (secondary heating)")]
        WoodPelletsSH = 22,
        [StringValue("Wood chips")]
        WoodChips = 21,
        [StringValue("Dual fuel (mineral and wood)")]
        DualFuel = 10,
        [StringValue("Electricity")]
        Electricity = 30,
        [StringValue("Umvedomleno Gas")]
        UmvedomlenoGas = 77,
        [StringValue("Otton Fuel")]
        OttonFuel = 78,
        [StringValue("Sanjsc")]
        Sanjsc = 79,
        /// <summary>
        /// Biogas is 80, the highest value here; OA_FuelTypeXML spells its counterpart Biogass and
        /// gives it 51, so neither the name nor the number carries over between the two enums.
        /// </summary>
        [StringValue("Biogas")]
        Biogas = 80
    }

    /// <summary>
    /// Holds the same fuels under other numbers, so converting from OA_FuelType by casting the int
    /// lands on the wrong member: OA_FuelType.WoodLogs is 20, and (OA_FuelTypeXML)20 is
    /// Community_Gas. Conversion has to go through names or an explicit mapping, and some names
    /// differ too, such as NotApplicable against None, and Electricity against the several
    /// electricity members below.
    /// </summary>
    public enum OA_FuelTypeXML
    {
        None = 0,
        Gas = 26,
        LPG = 27,
        /// <summary>
        /// BottledLPG is the only fuel with the same name and the same number, 3, in both fuel
        /// enums.
        /// </summary>
        BottledLPG = 3,
        LPG_SpecialCondition18 = 17,
        /// <summary>
        /// LNG shares 0 with None, so the two are equal values: (OA_FuelTypeXML)0 ==
        /// OA_FuelTypeXML.LNG is true, ToString on 0 may print either name, and once stored they
        /// cannot be told apart.
        /// </summary>
        LNG = 0,
        Biogass = 51,
        Oil = 28,
        BiodieselBiomass = 34,
        BiodieselUCOME = 35,
        RapeseedOil = 36,
        MineralOil = 37,
        B30K = 18,
        Bioethanol = 19,
        HouseCoal = 33,
        AnthraciteNuts = 5,
        Smokeless = 15,
        WoodLogs = 6,
        WoodPelletsMH = 7,
        WoodPelletsSH = 16,
        WoodChips = 8,
        DualFuel = 9, 
        /// <summary>
        /// OA_FuelType has one Electricity member (30). Here electricity is split over 29, 39 to
        /// 42, 44 and 45, and 30 is Community_WasteCombustion instead.
        /// </summary>
        ElectricityUndefined = 29,
        ElectricityStandard = 39,
        Electricity7H = 40,
        Electricity7L = 41,
        Electricity10H = 44,
        Electricity10L = 45,
        Electricity24 = 42,
        /// <summary>
        /// The Community_ members take 20 to 25, 30 to 32, 38 and 43 rather than one block, so any
        /// new member's number must be checked against the whole list.
        /// </summary>
        Community_Heating = 38,
        Community_CHP = 43,
        Community_Gas = 20,
        Community_LPG = 21,
        Community_Oil = 22,
        Community_B30D = 23,
        Community_HouseCoal = 24,
        Community_WasteCombustion = 30,
        Community_Biomass = 31,
        Community_Biogas = 32,
        Community_Electricity = 25
    }

    /// <summary>
    /// Unlike most OA_ enums it has no -1 member; 0 means no reason, and 1 to 3 each name one
    /// condition.
    /// </summary>
    public enum OA_DataEnabledReason
    {
        [StringValue("Not Applicable")]
        NotApplicable = 0,
        [StringValue("The RdSAP Calculation has Failed to Complete")]
        CalculationFailed = 1,
        [StringValue("The Calculated Energy Ratings differ from those shown on the EPC")]
        EnergyRatingsDifferent = 2,
        [StringValue("The Imported RdSAP Assessment Data differs from the Original Imput Data")]
        AssessmentDataDifferent = 3
    }

    /// <summary>
    /// 0 is None; 1 is labelled as taking the heating from the RdSAP assessment instead of naming a
    /// source; 2 and 3 each name a source.
    /// </summary>
    public enum OA_HeatingSource
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("None")]
        None = 0,
        [StringValue("Same as RdSAP Assessment")]
        RdSAP = 1,
        [StringValue("Room Heater")]
        RoomHeater = 2,
        [StringValue("None Boiler A")]
        NoneBoilerA = 3
    }

    /// <summary>
    /// The HeatingType_ members carry their code as both suffix and value, e.g. HeatingType_633 =
    /// 633. The codes start at 601 and the unprefixed members below stop at 19, so no two members
    /// share a value.
    /// </summary>
    public enum OA_HeatingType
    {
        [StringValue("(NOT RECORDED)")]
        HeatingType_NotRecorded = -1,
        [StringValue("Not Applicable")]
        HeatingType_NotApplicable = 0,
        [StringValue("Gas fire, open flue, pre-1980 (open fronted)")]
        HeatingType_601 = 601,
        [StringValue("Gas fire, open flue, post-1980 (open fronted)")]
        HeatingType_603 = 603,
        [StringValue("Flush fitting live fuel effect gas fire, (open fronted), sealed to chimney")]
        HeatingType_605 = 605,
        [StringValue("Flush fitting live fuel effect gas fire, (open fronted), fan assisted, sealed to chimney")]
        HeatingType_607 = 607,
        [StringValue("Gas fire/wall heater, balanced flue")]
        HeatingType_609 = 609,
        [StringValue("Gas fire, closed fronted, fan assisted")]
        HeatingType_610 = 610,
        [StringValue("Condensing gas fire")]
        HeatingType_611 = 611,
        [StringValue("Decorative fuel effect gas fire, open to chimney")]
        HeatingType_612 = 612,
        [StringValue("Flueless gas fire, secondary heating only")]
        HeatingType_613 = 613,
        [StringValue("Room heater, pre-2000")]
        HeatingType_621 = 621,
        [StringValue("Room heater, post-2000")]
        HeatingType_623 = 623,
        [StringValue("Bioethanol heater, secondary heating only")]
        HeatingType_625 = 625,
        [StringValue("Open fire in grate")]
        HeatingType_631 = 631,
        [StringValue("Closed room heater")]
        HeatingType_633 = 633,
        [StringValue("Stove (pellet fired)")]
        HeatingType_635 = 635,
        [StringValue("Panel, convector or radiant heaters")]
        HeatingType_691 = 691,
        [StringValue("Portable electric heaters")]
        HeatingType_693 = 693,
        [StringValue("Water or oil filled radiators")]
        HeatingType_694 = 694,
        /// <summary>
        /// The heating types from here on name no heating code, so they are numbered from one.
        /// </summary>
        [StringValue("Radiators")]
        Radiators = 1,
        [StringValue("Regular")]
        Regular = 2,
        [StringValue("Boiler")]
        Boiler = 3,
        [StringValue("Back Boiler")]
        BackBoiler = 4,
        [StringValue("Group Heating")]
        Group_Heating = 5,
        [StringValue("Under Floor Heating")]
        Under_Floor_Heating = 6,
        [StringValue("Room Heaters")]
        Room_Heaters = 7,
        [StringValue("Communal Heating")]
        Communal_Heating = 8,
        [StringValue("Community")]
        Community = 9,
        [StringValue("Community Cooker")]
        Community_Cooker = 10,
        [StringValue("Community Heating CHP")]
        Community_Heating_CHP = 11,
        [StringValue("Immersion Heating Or CPSU")]
        Immersion_Heating_Or_CPSU = 12,
        [StringValue("Electric Room Heaters")]
        Electric_Room_Heaters = 13,
        [StringValue("Boiler And CPSU")]
        Boiler_And_CPSU = 14,
        [StringValue("Solid Fuel Boiler")]
        Solid_Fuel_Boiler = 15,
        [StringValue("Solid Fuel Room Heaters")]
        Solid_Fuel_Room_Heaters = 16,
        [StringValue("Wood Pellet Boiler")]
        Wood_Pellet_Boiler = 17,
        [StringValue("Warm Air Unit")]
        Warm_Air_Unit = 18,
        /// <summary>
        /// Storage_Heaters (19) is the highest of the unprefixed members, so the next free number
        /// in that run is 20.
        /// </summary>
        [StringValue("Storage Heaters")]
        Storage_Heaters = 19
    }

    /// <summary>
    /// There is no -1 member; 0 is None, so a project whose source was never set reads as None.
    /// Values 1 to 5 name where the assessment data comes from, per the labels.
    /// </summary>
    public enum OA_ProjectDataSource
    {
        [StringValue("None")]
        None = 0,
        [StringValue("Import EPC XML File")]
        XML_File = 1,
        [StringValue("EPC XML Retrieval Service")]
        WebService = 2,
        [StringValue("Import Existing RdSAP Assessment")]
        Lifespan = 3,
        [StringValue("Create New RdSAP Assessment")]
        InputData = 4,
        [StringValue("HEASP")]
        HEASP = 5
    }

    /// <summary>
    /// How fully a room is heated (1 to 3) and what heats it (4 to 6) share one single-choice list,
    /// so a room holds only one of the two kinds of answer.
    /// </summary>
    public enum OA_RoomHeatType
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("Not Applicable")]
        NotApplicable = 0,
        [StringValue("Fully Heated")]
        FullyHeated = 1,
        [StringValue("Partially Heated")]
        PartiallyHeated = 2,
        [StringValue("Not Heated")]
        NotHeated = 3,
        [StringValue("Radiators")]
        Radiators = 4,
        [StringValue("Storage Only")]
        StorageOnly = 5,
        [StringValue("Heating Pump")]
        HeatingPump = 6
    }

    /// <summary>
    /// A single choice of the system serving a room. Main1 and Main2 are 1 and 2, the same numbers
    /// as in their labels, followed by Secondary (3), Boiler (4) and Fires (5).
    /// </summary>
    public enum OA_RoomHeatingSystem
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("Not Applicable")]
        NotApplicable = 0,
        [StringValue("Main Heating System (1)")]
        Main1 = 1,
        [StringValue("Main Heating System (2)")]
        Main2 = 2,
        [StringValue("Secondary Heating System")]
        Secondary = 3,
        [StringValue("Boiler")]
        Boiler = 4,
        [StringValue("Fires")]
        Fires = 5
    }

    /// <summary>
    /// Values run consecutively from 1 to 10; per its label, Conservatory (9) is the non-separated
    /// kind.
    /// </summary>
    public enum OA_RoomType
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("Not Applicable")]
        NotApplicable = 0,
        [StringValue("Living Room")]
        LivingRoom = 1,
        [StringValue("Dining Room")]
        DiningRoom = 2,
        [StringValue("Kitchen/Diner")]
        KitchenDiner = 3,
        [StringValue("Bedroom")]
        Bedroom = 4,
        [StringValue("Sitting Room")]
        SittingRoom = 5,
        [StringValue("Study")]
        Study = 6,
        [StringValue("Roof Room")]
        RoofRoom = 7,
        [StringValue("Basement Room")]
        BasementRoom = 8,
        [StringValue("Non-Separated Conservatory")]
        Conservatory = 9,
        [StringValue("Other Habitable Room")]
        OtherRoom = 10
    }
    
    /// <summary>
    /// Here 0 is Unknown and None is 1, unlike the enums where None is 0, so an unset shower type
    /// reads as Unknown rather than None. Combined showers have their own members, 5 and 6.
    /// </summary>
    public enum OA_ShowerType
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("Unknown")]
        Unknown = 0,
        [StringValue("None")]
        None = 1,
        [StringValue("Mixer")]
        Mixer = 2,
        [StringValue("Pumped")]
        Pumped = 3,
        [StringValue("Electric")]
        Electric = 4,
        [StringValue("Mixer and electric")]
        MixerAndElectric = 5,
        [StringValue("Pumped and electric")]
        PumpedAndElectric = 6
    }

    /// <summary>
    /// Values are -1 and 1 to 7 with no 0 member, so default(OA_RPD) is an unnamed 0. Each RPD_n
    /// member has the value n.
    /// </summary>
    public enum OA_RPD
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("No related party")]
        RPD_1 = 1,
        [StringValue("Relative of homeowner or of occupier of the property")]
        RPD_2 = 2,
        [StringValue("Residing at the property")]
        RPD_3 = 3,
        [StringValue("Financial interest in the property")]
        RPD_4 = 4,
        [StringValue("Owner or Director of authorised Green Deal Provider")]
        RPD_5 = 5,
        [StringValue("Employed by an authorised Green Deal Provider")]
        RPD_6 = 6,
        [StringValue("Receives commission on sales of measures")]
        RPD_7 = 7
    }

    /// <summary>
    /// Evidence of competency for the occupancy assessment; the StringValue text is what users see.
    /// </summary>
    public enum OA_Competency
    {
        /// <summary>
        /// Numbering starts at 1 with no 0 or -1 member, so an unset competency is the unnamed
        /// value 0.
        /// </summary>
        [StringValue("PQS Membership")]
        PQS_Membership = 1,
        [StringValue("Member of CIOB with Low Carbon Endorsement")]
        Member_of_CIOB_with_Low_Carbon_Endorsement = 2
    }

	#region Common

	/// <summary>
	/// AttributesAndComponents (3) equals AttributesOnly | ComponentsOnly (1 | 2), though the enum
	/// has no Flags attribute. A test such as HasFlag(AttributesOnly) is true for both 1 and 3,
	/// while == matches only one.
	/// </summary>
	public enum AttributeType
	{
		AttributesOnly = 1,
		ComponentsOnly = 2,
		AttributesAndComponents = 3
	}

	/// <summary>
	/// Numbering starts at 1, so an unset field is 0 and matches none of the three; NotActioned has
	/// to be assigned explicitly.
	/// </summary>
	public enum DataValidated
	{
		NotActioned = 1,
		Invalid = 2,
		Valid = 3
	}

    /// <summary>
    /// Values 1 to 7 are consecutive with no 0 member, so default(FileType) is unnamed.
    /// </summary>
    public enum FileType
    {
        Image = 1,
		Drawing = 2,
        PDF = 3,
        Word = 4,
        Excel = 5,
        OtherDocument = 6,
        Signature = 7
    }

	/// <summary>
	/// Dwelling types a survey attribute applies to, one bit each; All (0) applies everywhere.
	/// The server sends the value as a number.
	/// </summary>
	[Flags]
	public enum ApplicableTo
	{
		/// <summary>
		/// All is the empty set of bits, so x.HasFlag(ApplicableTo.All) is true for every x;
		/// "applies everywhere" has to be tested as x == ApplicableTo.All. Combined values print by
		/// name: MandHouse | MandFlat is 2 + 8 = 10, and ToString gives MandHouse, MandFlat.
		/// </summary>
		All = 0,
		MandHome = 1,
		MandHouse = 2,
		MandBungalow = 4,
		MandFlat = 8,
		MandPark = 16,
		MandDwelling = 32,
		MandMixed = 64,
		MandOutbuilding = 128,
		MandProperty = 256,
		MandBottom = 512,
		MandMid = 1024,
		MandTop = 2048,
		MandWindows = 4096,
		MandDoors = 8192,
		MandRoof = 16384,
		MandWalls = 32768,
		MandChimneys = 65536,
		/// <summary>
		/// MandBlock (131072) is bit 17, the highest, so all eighteen named bits together make
		/// 262143, well inside an int.
		/// </summary>
		MandBlock = 131072
	}

	/// <summary>
	/// RdSAP table a survey attribute is linked to (DataSet from the server, a number); 0 is none.
	/// </summary>
	public enum LinkedTableRDSAP
	{
		/// <summary>
		/// This is the only member, so any other number cast to this type is unnamed: ToString
		/// prints the digits and Enum.IsDefined returns false.
		/// </summary>
		None = 0
	}

	/// <summary>
	/// RdSAP field a survey attribute is linked to (DataField from the server, a number); 0 is none.
	/// </summary>
	public enum LinkedFieldRDSAP
	{
		/// <summary>
		/// None and NONE both equal 0, so each name parses to the same value, and ToString on 0 may
		/// return either name.
		/// </summary>
		None = 0,
		NONE = 0,
		Surveyor_Name = 1,
		Consultant_Name = 2,
		Consultant_Phone = 3,
		Consultant_Email = 4,
		Survey_Date = 5,
		Building_Elevations_Used = 6,
		Dwelling_Water_Hardness = 7,
		TenureType = 8,
		Region = 9,
		BuildingForm = 10,
		Building_Type = 11,
		Premises_Type = 12,
		Building_Age_Band = 13,
		Floor_Levels_in_Building = 14,
		External_Wall_Construction = 15,
		External_Wall_Thickness = 16,
		Cavity_Walls = 17,
		Cavity_Walls_Insulated = 18,
		Ventilation_System_Present = 19,
		Roof_Sloping_Ceiling_Present = 20,
		Dwelling_Form = 21,
		Number_Habitable_Rooms = 22,
		Number_Heated_Habitable_Rooms = 23,
		Age_Band_First_Property_Section = 24,
		Age_Band_Second_Property_Section = 25,
		Age_Band_Third_Property_Section = 26,
		Age_Band_Fourth_Property_Section = 27,
		Conservatory = 28,
		Main_Wall_Insulation = 29,
		Main_Wall_Construction = 30,
		Elevation_External_Wall_Area = 31, // an elevation's wall area: summed by MPS.CalculateExternalWallArea_Elevation and _Total
		/// <summary>
		/// Main_Wall_Insulation_2 is declared between 31 and 32 yet holds 213. Apart from this
		/// member and 214 below, values follow declaration order from 1 to 212, so a new member
		/// takes 215, not the number of its position.
		/// </summary>
		Main_Wall_Insulation_2 = 213,
		Second_Wall_Construction = 32,
		Second_Wall_Insulation = 33,
		Party_Wall_Construction = 34,
		Alternative_Wall_1_Construction = 35,
		Alternative_Wall_Insulation = 36,
		Air_Conditioning_Fixed_to_Building = 37,
		Fixed_Lights = 38,
		Fixed_Low_Energy_Lights = 39,
		Extensions_Details = 40,
		Ventilation_System_Type = 41,
		Ground_Floor_Type_Main = 42,
		Ground_Floor_Type_Second = 43,
		Ground_Floor_Type_Alt = 44,
		Roof_Construction_Main = 45,
		External_Wall_Material = 46, // an external wall material: counted by MPS.CalculateDifferentMaterials_Total
		/// <summary>
		/// 214 is the other out-of-sequence value, placed between 46 and 47.
		/// </summary>
		Roof_Construction_Extension = 214,
		Roof_Construction_Alt = 47,
		Roof_Construction_Alt2 = 48,
		Roof_Construction_Alt3 = 49,
		Window_Type_Main = 50,
		Frame_Type_Main = 51,
		Window_Type_Additional = 52,
		Frame_Type_Additional = 53,
		Roof_Window_Type_Main = 54,
		Roof_Type_Main = 55,
		Roof_Insulation_Location_Main = 56,
		Roof_Insulation_Fitted_Main = 57,
		Roof_Access_Hatch_Main = 58,
		Window_Glazing_Second_Property_Section = 59,
		Roof_Construction_Second_Property_Section = 60,
		Roof_Insulation_Location_Second_Property_Section = 61,
		Roof_Insulation_Fitted_Second_Property_Section = 62,
		Roof_Access_Hatch_Second_Property_Section = 63,
		Window_Glazing_Third_Property_Section = 64,
		Roof_Construction_Third_Property_Section = 65,
		Roof_Insulation_Location_Third_Property_Section = 66,
		Roof_Insulation_Fitted_Third_Property_Section = 67,
		Roof_Insulation_Present_Flat_Main = 68,
		Roof_Insulation_Present_Flat_Second_Property_Section = 69,
		Building_Floor_Level = 70,
		Heat_Source_1 = 71,
		Secondary_Heating_System = 72,
		Main_Heating_Controls = 73,
		Mains_Gas_Connected = 74,
		Electric_Meter_Type = 75,
		Heated_Conservatory = 76,
		/// <summary>
		/// Electricity_Meter_Type (77) is a separate member from Electric_Meter_Type (75), declared
		/// two lines above.
		/// </summary>
		Electricity_Meter_Type = 77,
		Primary_Heating_System = 78,
		Primary_Heating_System_Fuel = 79,
		Primary_Heating_Manufacturer_Database = 80,
		Primary_Heating_Type_1 = 81,
		Primary_Heating_Type_2 = 82,
		Primary_Heating_Manufacturer = 83,
		Primary_Heating_Model = 84,
		Primary_Heating_Version = 85,
		Primary_Heating_Boiler_Type = 86,
		Primary_Heating_Efficiency = 87,
		Primary_Heating_Controls = 88,
		Primary_Heating_Central_Heating_Pump_Age = 89,
		Primary_Heating_Load_Compensator = 90,
		Primary_Heating_Weather_Compensator = 91,
		Primary_Heating_Manual_Fan = 92,
		Secondary_Heating_System___Type = 93,
		Secondary_Heating_System___Fuel = 94,
		Secondary_Heating_Manufacturer_Database = 95,
		Secondary_Heating_Type_1 = 96,
		Secondary_Heating_Type_2 = 97,
		Secondary_Heating_Manufacturer = 98,
		Secondary_Heating_Model = 99,
		Secondary_Heating_Version = 100,
		Secondary_Heating_Boiler_Type = 101,
		Secondary_Heating_Efficiency = 102,
		Secondary_Heating_Controls = 103,
		Secondary_Heating_Type = 104,
		Secondary_Heating_Fuel = 105,
		Water_Heating = 106,
		Hotwater_Cylinder_Size = 107,
		Hotwater_Cylinder_Insulation_Type = 108,
		Hotwater_Cylinder_Insulation_Thickness = 109,
		Hotwater_Cylinder_Thermostat = 110,
		Waste_Water_Heat_Recovery_System = 111,
		Waste_Water_Heat_Recovery_Rooms = 112,
		Waste_Water_Heat_Recovery_Rooms_2 = 113,
		Waste_Water_Heat_Recovery_Rooms_3 = 114,
		Solar_Water_Heating = 115,
		Photovoltaic_Panels = 116,
		Wind_Turbine = 117,
		Flue_Gas_Heat_Recovery = 118,
		Heat_Pump_Underfloor_Heating = 119,
		Heat_Pump_MCS_Installer = 120,
		Flat_Floor_Level = 121,
		Total_number_of_other_habitable_rooms = 122,
		Heating_Provided_To_Whole_Property = 123,
		Heating_Provided_To_Whole_Property_Occupancy = 124,
		Number_of_Occupants = 125,
		Showers = 126,
		Number_of_Showers_per_day = 127,
		Number_of_Baths_per_day = 128,
		Primary_Heating_1_to_be_used = 129,
		Primary_Heating_2_to_be_used = 130,
		Living_Room_Heating_Description = 131,
		/// <summary>
		/// Other_Room_n_Heating_Description has the value 131 + n for n from 1 to 24;
		/// Living_Room_Heating_Description sits at 131.
		/// </summary>
		Other_Room_1_Heating_Description = 132,
		Other_Room_2_Heating_Description = 133,
		Other_Room_3_Heating_Description = 134,
		Other_Room_4_Heating_Description = 135,
		Other_Room_5_Heating_Description = 136,
		Other_Room_6_Heating_Description = 137,
		Other_Room_7_Heating_Description = 138,
		Other_Room_8_Heating_Description = 139,
		Other_Room_9_Heating_Description = 140,
		Other_Room_10_Heating_Description = 141,
		Other_Room_11_Heating_Description = 142,
		Other_Room_12_Heating_Description = 143,
		Other_Room_13_Heating_Description = 144,
		Other_Room_14_Heating_Description = 145,
		Other_Room_15_Heating_Description = 146,
		Other_Room_16_Heating_Description = 147,
		Other_Room_17_Heating_Description = 148,
		Other_Room_18_Heating_Description = 149,
		Other_Room_19_Heating_Description = 150,
		Other_Room_20_Heating_Description = 151,
		Other_Room_21_Heating_Description = 152,
		Other_Room_22_Heating_Description = 153,
		Other_Room_23_Heating_Description = 154,
		Other_Room_24_Heating_Description = 155,
		Normal_Heating_Pattern_for_Heating_System_1 = 156,
		Alternative_Heating_Pattern_for_Heating_System_1 = 157,
		Tumble_Dryer = 158,
		Number_of_Refrigerators_Freezers = 159,
		Cooking_Details = 160,
		Unusual_Energy_Use_Present = 161,
		Standard_Electricity_Tariff_Application = 162,
		OffPeak_Electricity_Tariff_Application = 163,
		Gas_Tariff_Application = 164,
		Community_Heating_Tariff_Application = 165,
		Other_Fuel_1_Tariff_Application = 166,
		Other_Fuel_2_Tariff_Application = 167,
		Other_Fuel_3_Tariff_Application = 168,
		Other_Fuel_4_Tariff_Application = 169,
		/// <summary>
		/// From here to 201 the bill fields come in four blocks of eight, starting at 170, 178, 186
		/// and 194. Each block follows the same order of slots: electric, a second or off-peak
		/// electric, gas, community, then four other fuels.
		/// </summary>
		Actual_Bill_Data_Present_2_electric = 170,
		Night_Storage_Tariff_Meter_Type_2_electric = 171,
		Actual_Bill_Data_Present_2_gas = 172,
		Actual_Bill_Data_Present_2_community = 173,
		Actual_Bill_Data_Present_2_other = 174,
		Actual_Bill_Data_Present_3_other = 175,
		Actual_Bill_Data_Present_4_other = 176,
		Actual_Bill_Data_Present_5_other = 177,
		Bill_Period_electric = 178,
		OffPeak_Bill_Period = 179,
		Bill_Period_gas = 180,
		Bill_Period_community = 181,
		Bill_Period_other_fuel_1 = 182,
		Bill_Period_other_fuel_2 = 183,
		Bill_Period_other_fuel_3 = 184,
		Bill_Period_other_fuel_4 = 185,
		Bill_Charging_Method_electric = 186,
		OffPeak_Bill_Charging_Method = 187,
		Bill_Charging_Method_gas = 188,
		Bill_Charging_Method_community = 189,
		Bill_Charging_Method_other_fuel_1 = 190,
		Bill_Charging_Method_other_fuel_2 = 191,
		Bill_Charging_Method_other_fuel_3 = 192,
		Bill_Charging_Method_other_fuel_4 = 193,
		Total_consumption_of_measured_fuel_electric = 194,
		Total_consumption_of_measured_fuel_2_electric = 195,
		Total_consumption_of_measured_fuel_gas = 196,
		Total_consumption_of_measured_fuel_community = 197,
		Total_consumption_of_measured_fuel_other_fuel_1 = 198,
		Total_consumption_of_measured_fuel_other_fuel_2 = 199,
		Total_consumption_of_measured_fuel_other_fuel_3 = 200,
		Total_consumption_of_measured_fuel_other_fuel_4 = 201,
		/// <summary>
		/// From 202 to 212, the member names describe table-grid, drop-down and boolean entries
		/// rather than single survey fields, within the same numbering.
		/// </summary>
		TableGrid_YearOfDesign = 202,
		TableGrid_YearOfDetailing = 203,
		DropDown_YesNo = 204,
		DropDown_YesNoNA = 205,
		BooleanField = 206,
		TableGrid_CostOfDetailing = 207,
		TableGrid_ExternalWallAreaForElevation = 208,
		TableGrid_ExternalWallArea = 209,
		TableGrid_InsulatedExternalWallPercentage = 210,
		TableGrid_ImportanceOfExternalWallMaterials = 211,
		TableGrid_ExternalWallMaterialDifferentCount = 212
	}

    /// <summary>
    /// Values run from 1 to 10 with no 0 member, so an unset input type is an unnamed 0 rather than
    /// List.
    /// </summary>
    public enum InputType
    {
        List = 1,
        MultipleChoice = 2,
        Text = 3,
        TextAndPreset = 4,
        Comments = 5,
        Number = 6,
        Date = 7,
        Boolean = 8,
        Signature = 9,
        CalculatedField = 10
    }

	#endregion
}
