/*
 * Maps one row of the PCDF_FGHRS table to an object through sqlite-net, one public property per
 * column, matched by name. Each row carries the shared product header (codes, status, update date,
 * maker, model and year fields) and the product's heat store, recovery and power figures. After
 * those come up to six numbered equation groups, each a SpaceHeating value followed by A, B and C
 * coefficients in a Combi set and in an Other set. The class only carries data, so code that picks
 * a group by number has to address the _1 to _6 properties by name.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    /// <summary>
    /// The table name is fixed here rather than taken from the class name, so the class can be
    /// renamed without touching the database, while renaming a property changes the column it binds
    /// to.
    /// </summary>
    [TableAttribute("PCDF_FGHRS")]
    public class EntityPCDF_FGHRS : EntityBase
    {
        /// <summary>
        /// The ten properties from ProductCode to LastYearOfManufacture recur with the same names
        /// and types in every other PCDF table in this folder except PCDF_MV_Factors, so code
        /// reading that header can only treat those tables alike by matching these names.
        /// </summary>
        public int ProductCode { get; set; }
        public int ManufacturerCode { get; set; }
        public string Status { get; set; }
        public DateTime DateUpdated { get; set; }
        public string OriginalManufacturer { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// Years are held as text, so arithmetic needs a parse first; a plain string comparison
        /// orders four-digit years correctly, e.g. "1999" before "2004".
        /// </summary>
        public string FirstYearOfManufacture { get; set; }
        public string LastYearOfManufacture { get; set; }
        public string FuelApplicable { get; set; }
        public string FuelTest { get; set; }
        public string BoilerTypes { get; set; }
        /// <summary>
        /// IntegralOnly, HeatStore and Photovoltaic are text columns rather than bools, so any test
        /// on them compares strings.
        /// </summary>
        public string IntegralOnly { get; set; }
        public string HeatStore { get; set; }
        public double HeatStoreTotalVolume { get; set; }
        public double HeatStoreRecapturedVolume { get; set; }
        public double HeatStoreLossRate { get; set; }
        public double HeatRecoveredTotal { get; set; }
        public double HeatRecoveredUseful { get; set; }
        public double Power { get; set; }
        public string Photovoltaic { get; set; }
        public double CableLoss { get; set; }
        /// <summary>
        /// TotalEquations is read as stored and is not checked against the six groups below; a loop
        /// driven by it has only _1 to _6 to read.
        /// </summary>
        public int TotalEquations { get; set; }
        /// <summary>
        /// Each group is seven columns: SpaceHeating_n, then CoefficientACombi_n,
        /// CoefficientBCombi_n and CoefficientCCombi_n, then the three CoefficientOther_n values;
        /// group 3, for example, runs from SpaceHeating_3 to CoefficientCOther_3.
        /// </summary>
        public double SpaceHeating_1 { get; set; }
        public double CoefficientACombi_1 { get; set; }
        public double CoefficientBCombi_1 { get; set; }
        public double CoefficientCCombi_1 { get; set; }
        public double CoefficientAOther_1 { get; set; }
        public double CoefficientBOther_1 { get; set; }
        public double CoefficientCOther_1 { get; set; }
        public double SpaceHeating_2 { get; set; }
        public double CoefficientACombi_2 { get; set; }
        public double CoefficientBCombi_2 { get; set; }
        public double CoefficientCCombi_2 { get; set; }
        public double CoefficientAOther_2 { get; set; }
        public double CoefficientBOther_2 { get; set; }
        public double CoefficientCOther_2 { get; set; }
        public double SpaceHeating_3 { get; set; }
        public double CoefficientACombi_3 { get; set; }
        public double CoefficientBCombi_3 { get; set; }
        public double CoefficientCCombi_3 { get; set; }
        public double CoefficientAOther_3 { get; set; }
        public double CoefficientBOther_3 { get; set; }
        public double CoefficientCOther_3 { get; set; }
        public double SpaceHeating_4 { get; set; }
        public double CoefficientACombi_4 { get; set; }
        public double CoefficientBCombi_4 { get; set; }
        public double CoefficientCCombi_4 { get; set; }
        public double CoefficientAOther_4 { get; set; }
        public double CoefficientBOther_4 { get; set; }
        public double CoefficientCOther_4 { get; set; }
        public double SpaceHeating_5 { get; set; }
        public double CoefficientACombi_5 { get; set; }
        public double CoefficientBCombi_5 { get; set; }
        public double CoefficientCCombi_5 { get; set; }
        public double CoefficientAOther_5 { get; set; }
        public double CoefficientBOther_5 { get; set; }
        public double CoefficientCOther_5 { get; set; }
        public double SpaceHeating_6 { get; set; }
        public double CoefficientACombi_6 { get; set; }
        public double CoefficientBCombi_6 { get; set; }
        public double CoefficientCCombi_6 { get; set; }
        public double CoefficientAOther_6 { get; set; }
        public double CoefficientBOther_6 { get; set; }
        public double CoefficientCOther_6 { get; set; }
    }
}
