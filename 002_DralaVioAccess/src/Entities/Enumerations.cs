using System;

namespace DralaVio.Access.Entities
{
    public enum OA_ChargingType
    {
        /// <summary>
        /// The StringValue text is what users see; the numeric value is what gets stored, so keep
        /// values fixed when editing labels.
        /// </summary>
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("Not Applicable")]
        NotApplicable = 0,
        [StringValue("Standing Charge and Unit Price")]
        StandingChargeAndUnitPrice = 1,
        [StringValue("Two Unit Prices")]
        TwoUnitPrices = 2,
        [StringValue("Two High-Rate Unit Prices")]
        TwoHighRateUnitPrices = 3
    }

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
        InvoicesOrReceipts = 5
    }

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
    /// Unlike the other lookups this carries no display text and starts at one, so it has no value
    /// for an unset field.
    /// </summary>
    public enum OA_BillingUnit
    {
        kWh = 1,
        Litres = 2,
        KG = 3,
        M3 = 4
    }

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
        WoodLogs_M3 = 4
    }

    /// <summary>
    /// Values are not in numeric order and skip numbers, so each one must be kept exactly as it is
    /// rather than renumbered by position.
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
        /// <summary>
        /// Numbered 9, out of sequence with its neighbours; code that maps by value relies on this
        /// number, not on its place in the list.
        /// </summary>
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
        [StringValue("Wood pellets (main heating)")]
        WoodPelletsMH = 23,
        [StringValue("Wood pellets (secondary heating)")]
        WoodPelletsSH = 22,
        [StringValue("Wood chips")]
        WoodChips = 21,
        [StringValue("Dual fuel (mineral and wood)")]
        DualFuel = 10,
        [StringValue("Electricity")]
        Electricity = 30
    }

    /// <summary>
    /// Uses a different numbering from OA_FuelType for fuels with the same name (Gas is 1 there and
    /// 26 here), so convert by name, never by casting the number.
    /// </summary>
    public enum OA_FuelTypeXML
    {
        None = 0,
        Gas = 26,
        LPG = 27,
        BottledLPG = 3,
        LPG_SpecialCondition18 = 17,
        /// <summary>
        /// Shares the value 0 with None, so converting 0 back to a name cannot tell which of the
        /// two was meant.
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
        ElectricityUndefined = 29,
        ElectricityStandard = 39,
        Electricity7H = 40,
        Electricity7L = 41,
        Electricity10H = 44,
        Electricity10L = 45,
        Electricity24 = 42,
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
    /// Starts at zero with no NotRecorded member, unlike most lookups in this file.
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

    public enum OA_HeatingSource
    {
        [StringValue("(NOT RECORDED)")]
        NotRecorded = -1,
        [StringValue("None")]
        None = 0,
        [StringValue("Same as RdSAP Assessment")]
        RdSAP = 1,
        [StringValue("Room Heater")]
        RoomHeater = 2
    }

    /// <summary>
    /// Apart from the two sentinel members, each numeric value matches the code in its member name,
    /// so the name and the value must be changed together.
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
        HeatingType_694 = 694
    }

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
        InputData = 4
    }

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
        NotHeated = 3
    }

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
        Secondary = 3
    }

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
    /// Here zero means Unknown and None is one, so a zero check does not mean the property has no
    /// shower.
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
    /// Has no zero member, so a default value of this enum matches no defined member.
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

	#region Common

	/// <summary>
	/// The third value equals the sum of the first two (1 + 2 = 3), but the enum is not marked
	/// Flags, so compare the whole value rather than testing bits.
	/// </summary>
	public enum AttributeType
	{
		AttributesOnly = 1,
		ComponentsOnly = 2,
		AttributesAndComponents = 3
	}

	/// <summary>
	/// Starts at one, so a zero default matches no defined state.
	/// </summary>
	public enum DataValidated
	{
		NotActioned = 1,
		Invalid = 2,
		Valid = 3
	}

    public enum FileType
    {
        Image = 1,
		Drawing = 2,
        PDF = 3,
        Word = 4,
        Excel = 5,
        OtherDocument = 6
    }

    /// <summary>
    /// Values start at one, so an unset zero matches no input type; append new types at the end so
    /// existing stored values keep their meaning.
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
