/*
 * Maps a row of the PCDF_MV_Decentralised table through sqlite-net. After the shared product
 * header come MainType, DuctingType and a NoOfTests count, then ten numbered test groups of four
 * columns each: Configuration_n, TestFlowRate_n, FanSpeedSetting_n and SFP_n. Unlike
 * PCDF_MV_Centralised, a group has no wet-room, applicable flow rate or heat exchanger columns, so
 * code written for the groups of one table cannot read the other's unchanged.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("PCDF_MV_Decentralised")]
    public class EntityPCDF_MV_Decentralised : EntityBase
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
        public string MainType { get; set; }
        public string DuctingType { get; set; }        
        /// <summary>
        /// NoOfTests is read as stored and is not checked against the ten groups below.
        /// </summary>
        public int NoOfTests { get; set; }
        /// <summary>
        /// Configuration_n and FanSpeedSetting_n are text while TestFlowRate_n and SFP_n are
        /// doubles; group 7, for example, is Configuration_7, TestFlowRate_7, FanSpeedSetting_7 and
        /// SFP_7.
        /// </summary>
        public string Configuration_1 { get; set; }
        public double TestFlowRate_1 { get; set; }
        public string FanSpeedSetting_1 { get; set; }
        public double SFP_1 { get; set; }
        public string Configuration_2 { get; set; }
        public double TestFlowRate_2 { get; set; }
        public string FanSpeedSetting_2 { get; set; }
        public double SFP_2 { get; set; }
        public string Configuration_3 { get; set; }
        public double TestFlowRate_3 { get; set; }
        public string FanSpeedSetting_3 { get; set; }
        public double SFP_3 { get; set; }
        public string Configuration_4 { get; set; }
        public double TestFlowRate_4 { get; set; }
        public string FanSpeedSetting_4 { get; set; }
        public double SFP_4 { get; set; }
        public string Configuration_5 { get; set; }
        public double TestFlowRate_5 { get; set; }
        public string FanSpeedSetting_5 { get; set; }
        public double SFP_5 { get; set; }
        public string Configuration_6 { get; set; }
        public double TestFlowRate_6 { get; set; }
        public string FanSpeedSetting_6 { get; set; }
        public double SFP_6 { get; set; }
        public string Configuration_7 { get; set; }
        public double TestFlowRate_7 { get; set; }
        public string FanSpeedSetting_7 { get; set; }
        public double SFP_7 { get; set; }
        public string Configuration_8 { get; set; }
        public double TestFlowRate_8 { get; set; }
        public string FanSpeedSetting_8 { get; set; }
        public double SFP_8 { get; set; }
        public string Configuration_9 { get; set; }
        public double TestFlowRate_9 { get; set; }
        public string FanSpeedSetting_9 { get; set; }
        public double SFP_9 { get; set; }
        public string Configuration_10 { get; set; }
        public double TestFlowRate_10 { get; set; }
        public string FanSpeedSetting_10 { get; set; }
        public double SFP_10 { get; set; }
    }
}
