/*
 * Maps a row of the PCDF_MV_Centralised table through sqlite-net, one property per column by name.
 * After the shared product header come text columns for the unit and its ducting, then a NoOfTests
 * count and a TestFlowRateBasis text, then ten numbered test groups. Each group n is six columns:
 * NoOfWetRooms_n, TestFlowRate_n, FanSpeedSetting_n, ApplicableFlowRate_n, SFP_n and
 * HeatExchangerEfficiency_n. The class only carries the values, so selecting a group means reading
 * the _1 to _10 properties by name.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("PCDF_MV_Centralised")]
    public class EntityPCDF_MV_Centralised : EntityBase
    {
        public int ProductCode { get; set; }
        public int ManufacturerCode { get; set; }
        public string Status { get; set; }
        public DateTime DateUpdated { get; set; }
        public string OriginalManufacturer { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public string Version { get; set; }
        public string FirstYearOfManufacture { get; set; }
        public string LastYearOfManufacture { get; set; }
        /// <summary>
        /// MainType, IntegralOnly, DuctingType, DuctSize and SummerBypass are all text, so they are
        /// matched by string comparison rather than read as flags or numbers.
        /// </summary>
        public string MainType { get; set; }
        public string IntegralOnly { get; set; }
        public string DuctingType { get; set; }
        public string DuctSize { get; set; }
        public string SummerBypass { get; set; }
        /// <summary>
        /// NoOfTests is read as stored and is not checked against the ten groups below; groups past
        /// the count still exist as properties and hold whatever the row holds.
        /// </summary>
        public int NoOfTests { get; set; }
        public string TestFlowRateBasis { get; set; }
        /// <summary>
        /// Group 1 starts here, and each later group repeats the same six columns with its own
        /// suffix, so the SFP of group 4 is SFP_4.
        /// </summary>
        public int NoOfWetRooms_1 { get; set; }
        public double TestFlowRate_1 { get; set; }
        /// <summary>
        /// FanSpeedSetting_n is text, unlike the numeric columns around it, so it is compared as a
        /// string and is not used in arithmetic.
        /// </summary>
        public string FanSpeedSetting_1 { get; set; }
        public double ApplicableFlowRate_1 { get; set; }
        public double SFP_1 { get; set; }
        public double HeatExchangerEfficiency_1 { get; set; }
        public int NoOfWetRooms_2 { get; set; }
        public double TestFlowRate_2 { get; set; }
        public string FanSpeedSetting_2 { get; set; }
        public double ApplicableFlowRate_2 { get; set; }
        public double SFP_2 { get; set; }
        public double HeatExchangerEfficiency_2 { get; set; }
        public int NoOfWetRooms_3 { get; set; }
        public double TestFlowRate_3 { get; set; }
        public string FanSpeedSetting_3 { get; set; }
        public double ApplicableFlowRate_3 { get; set; }
        public double SFP_3 { get; set; }
        public double HeatExchangerEfficiency_3 { get; set; }
        public int NoOfWetRooms_4 { get; set; }
        public double TestFlowRate_4 { get; set; }
        public string FanSpeedSetting_4 { get; set; }
        public double ApplicableFlowRate_4 { get; set; }
        public double SFP_4 { get; set; }
        public double HeatExchangerEfficiency_4 { get; set; }
        public int NoOfWetRooms_5 { get; set; }
        public double TestFlowRate_5 { get; set; }
        public string FanSpeedSetting_5 { get; set; }
        public double ApplicableFlowRate_5 { get; set; }
        public double SFP_5 { get; set; }
        public double HeatExchangerEfficiency_5 { get; set; }
        public int NoOfWetRooms_6 { get; set; }
        public double TestFlowRate_6 { get; set; }
        public string FanSpeedSetting_6 { get; set; }
        public double ApplicableFlowRate_6 { get; set; }
        public double SFP_6 { get; set; }
        public double HeatExchangerEfficiency_6 { get; set; }
        public int NoOfWetRooms_7 { get; set; }
        public double TestFlowRate_7 { get; set; }
        public string FanSpeedSetting_7 { get; set; }
        public double ApplicableFlowRate_7 { get; set; }
        public double SFP_7 { get; set; }
        public double HeatExchangerEfficiency_7 { get; set; }
        public int NoOfWetRooms_8 { get; set; }
        public double TestFlowRate_8 { get; set; }
        public string FanSpeedSetting_8 { get; set; }
        public double ApplicableFlowRate_8 { get; set; }
        public double SFP_8 { get; set; }
        public double HeatExchangerEfficiency_8 { get; set; }
        public int NoOfWetRooms_9 { get; set; }
        public double TestFlowRate_9 { get; set; }
        public string FanSpeedSetting_9 { get; set; }
        public double ApplicableFlowRate_9 { get; set; }
        public double SFP_9 { get; set; }
        public double HeatExchangerEfficiency_9 { get; set; }
        public int NoOfWetRooms_10 { get; set; }
        public double TestFlowRate_10 { get; set; }
        public string FanSpeedSetting_10 { get; set; }
        public double ApplicableFlowRate_10 { get; set; }
        public double SFP_10 { get; set; }
        public double HeatExchangerEfficiency_10 { get; set; }
    }
}
