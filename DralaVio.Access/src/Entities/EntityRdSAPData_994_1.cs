/*
 * Maps one row of the SQLite table P_Data_RDSAP_994_1 to a plain property bag keyed by
 * PropertyCode, using sqlite-net attributes. The class holds no logic: callers set results, survey
 * details and per-part wall data, and the ORM reads and writes each public property as the column
 * of the same name. Wall data repeats one group of columns for the main part, an alternative wall,
 * and extensions 1 to 4, each with its own alternative.
 */
using System;

using SQLite;

namespace DralaVio.Access.Entities {
	/// <summary>
	/// The table name comes from this string, not from the class name, so renaming the class keeps
	/// the same table while editing the string points every query at a different one.
	/// </summary>
	[Table("P_Data_RDSAP_994_1")]
	public class EntityRdSAPData_994_1 : EntityModifiableBase {
		/// <summary>
		/// No AutoIncrement is set, so the caller must assign PropertyCode; an unset value is 0,
		/// and inserting a second row with an existing code breaks the key's uniqueness, while
		/// InsertOrReplace overwrites the old row.
		/// </summary>
		[PrimaryKey]
		public Int32 PropertyCode { get; set; }

		/// <summary>
		/// Result columns are stored exactly as set; nothing here derives one from another, and any
		/// result left unset is saved as 0.
		/// </summary>
		public double TERRating { get; set; }
		public double TERValue { get; set; }
		public double DERRating { get; set; }
		public double DERValue { get; set; }
		/// <summary>
		/// Band, rating and value are three independent columns with no check that they agree.
		/// </summary>
		public string EIBand { get; set; }
		public short EIRating { get; set; }
		public double EIValue { get; set; }
		public string SAPBand { get; set; }
		public short SAPRating { get; set; }
		public double SAPValue { get; set; }
		public double RHISpaceHeating { get; set; }
		public double RHIWaterHeating { get; set; }
		/// <summary>
		/// The per-square-metre and kilogram figures are stored, not computed, so changing
		/// CO2Emissions leaves CO2EmissionsM2 untouched.
		/// </summary>
		public double CO2Emissions { get; set; }
		public double CO2EmissionsM2 { get; set; }
		public double CO2EmissionsKG { get; set; }
		public double EnergyCost { get; set; }
		public double EnergyCostM2 { get; set; }
		/// <summary>
		/// The Std variants are separate columns alongside the plain energy cost ones and are not
		/// derived from them.
		/// </summary>
		public double EnergyCostStd { get; set; }
		public double EnergyCostM2Std { get; set; }
		public double PrimaryEnergy { get; set; }
		public double PrimaryEnergyM2 { get; set; }
		public double GDEnergyUse { get; set; }
		public double GDEnergyUseM2 { get; set; }
		public double GDEnergyUseStd { get; set; }
		public double GDEnergyUseM2Std { get; set; }
		/// <summary>
		/// Booleans are stored as integer 0 or 1 columns.
		/// </summary>
		public bool Pre992 { get; set; }
		public bool NotifyLodgement { get; set; }
		public string SAPsystem { get; set; }
		public string SAPversion { get; set; }
		/// <summary>
		/// Being non-nullable, an unset date is saved as DateTime.MinValue; whether it is kept as
		/// ticks or text depends on the connection's settings.
		/// </summary>
		public DateTime SurveyDate { get; set; }
		public string Competency { get; set; }
		public Int32 RPD { get; set; }
		/// <summary>
		/// Ten fixed columns rather than a list, so supporting an eleventh entry needs a new
		/// property and a new column.
		/// </summary>
		public Int32 Addenda1 { get; set; }
		public Int32 Addenda2 { get; set; }
		public Int32 Addenda3 { get; set; }
		public Int32 Addenda4 { get; set; }
		public Int32 Addenda5 { get; set; }
		public Int32 Addenda6 { get; set; }
		public Int32 Addenda7 { get; set; }
		public Int32 Addenda8 { get; set; }
		public Int32 Addenda9 { get; set; }
		public Int32 Addenda10 { get; set; }
		public string Region { get; set; }
		public string Region2 { get; set; }
		public string TransactionType { get; set; }
		public string TenureType { get; set; }
		public string DwellingType1 { get; set; }
		public string DwellingType2 { get; set; }
		public string DwellingType3 { get; set; }
		/// <summary>
		/// The class has slots for four extensions (age bands, storeys and wall groups), but
		/// nothing ties this count to them or clamps it, so a value of 6 is stored as given.
		/// </summary>
		public Int32 NoOfExtensions { get; set; }
		public bool WelshEPC { get; set; }
		public bool ScotlandCR { get; set; }
		public bool ScotlandER { get; set; }
		/// <summary>
		/// Main plus four extension age bands; the roof bands below follow the same five-slot
		/// layout.
		/// </summary>
		public string AgeBandMain { get; set; }
		public string AgeBandExtension { get; set; }
		public string AgeBandExtension2 { get; set; }
		public string AgeBandExtension3 { get; set; }
		public string AgeBandExtension4 { get; set; }
		public string AgeBandRoof { get; set; }
		public string AgeBandRoofExtension { get; set; }
		public string AgeBandRoofExtension2 { get; set; }
		public string AgeBandRoofExtension3 { get; set; }
		public string AgeBandRoofExtension4 { get; set; }
		/// <summary>
		/// Counts typed short hold values up to 32767.
		/// </summary>
		public short NoOfOpenChimneys { get; set; }
		public short NoOfRooms { get; set; }
		public Int32 NoOfHeatedRooms { get; set; }
		public bool BasementPresent { get; set; }
		public string ConservatoryType { get; set; }
		public string VentilationType { get; set; }
		public string TerrainType { get; set; }
		public short NoOfStoreys { get; set; }
		public short NoOfStoreysExtension { get; set; }
		public short NoOfStoreysExtension2 { get; set; }
		public short NoOfStoreysExtension3 { get; set; }
		public short NoOfStoreysExtension4 { get; set; }
		public short NoOfLights { get; set; }
		public short NoOfLEL { get; set; }
		/// <summary>
		/// Stored, not computed: 6 of 10 lights gives 60 here only if the caller writes 60.
		/// </summary>
		public short LELPercentage { get; set; }
		public bool FixedAirConditioningPresent { get; set; }
		/// <summary>
		/// The main wall group: construction, insulation, a known flag with its U-value, evidence,
		/// insulation thickness, a known flag with wall thickness, and dry lining; each extension
		/// group below repeats this set.
		/// </summary>
		public string WallConstructionMain { get; set; }
		public string WallInsulationMain { get; set; }
		/// <summary>
		/// The flag and the value are saved independently, so when the flag is false the U-value is
		/// left at 0, which reads the same as a real 0.
		/// </summary>
		public bool WallUValueKnownMain { get; set; }
		public double WallUValueMain { get; set; }
		public string WallUValueEvidenceMain { get; set; }
		public string WallInsulationThicknessMain { get; set; }
		public string WallInsulationEvidenceMain { get; set; }
		public bool WallThicknessKnownMain { get; set; }
		public double WallThicknessMain { get; set; }
		public bool WallDryLiningPresentMain { get; set; }
		/// <summary>
		/// Alternative wall groups add area and sheltered columns that the main group lacks.
		/// </summary>
		public string WallConstructionAlt { get; set; }
		public string WallInsulationAlt { get; set; }
		public bool WallUValueKnownAlt { get; set; }
		public double WallUValueAlt { get; set; }
		public string WallUValueEvidenceAlt { get; set; }
		public string WallInsulationThicknessAlt { get; set; }
		public string WallInsulationEvidenceAlt { get; set; }
		public bool WallThicknessKnownAlt { get; set; }
		public double WallThicknessAlt { get; set; }
		public double WallAreaAlt { get; set; }
		public bool WallDryLiningPresentAlt { get; set; }
		public bool WallShelteredAlt { get; set; }
		/// <summary>
		/// Party wall columns exist for the main part and each extension, but no alternative
		/// variant.
		/// </summary>
		public string PartyWallConstructionMain { get; set; }
		public bool PartyWallUValueKnownMain { get; set; }
		public double PartyWallUValueMain { get; set; }
		public string PartyWallUValueEvidenceMain { get; set; }
		/// <summary>
		/// Extension 1 mirrors the main group, with its alternative group following.
		/// </summary>
		public string WallConstructionExtension { get; set; }
		public string WallInsulationExtension { get; set; }
		public bool WallUValueKnownExtension { get; set; }
		public double WallUValueExtension { get; set; }
		public string WallUValueEvidenceExtension { get; set; }
		public string WallInsulationThicknessExtension { get; set; }
		public string WallInsulationEvidenceExtension { get; set; }
		public bool WallThicknessKnownExtension { get; set; }
		public double WallThicknessExtension { get; set; }
		public bool WallDryLiningPresentExtension { get; set; }
		public string WallConstructionExtensionAlt { get; set; }
		public string WallInsulationExtensionAlt { get; set; }
		public bool WallUValueKnownExtensionAlt { get; set; }
		public double WallUValueExtensionAlt { get; set; }
		public string WallUValueEvidenceExtensionAlt { get; set; }
		public string WallInsulationThicknessExtensionAlt { get; set; }
		public string WallInsulationEvidenceExtensionAlt { get; set; }
		public bool WallThicknessKnownExtensionAlt { get; set; }
		public double WallThicknessExtensionAlt { get; set; }
		public double WallAreaExtensionAlt { get; set; }
		public bool WallDryLiningPresentExtensionAlt { get; set; }
		public bool WallShelteredExtensionAlt { get; set; }
		public string PartyWallConstructionExtension { get; set; }
		public bool PartyWallUValueKnownExtension { get; set; }
		public double PartyWallUValueExtension { get; set; }
		public string PartyWallUValueEvidenceExtension { get; set; }
		/// <summary>
		/// Extension 2 follows the same layout as extension 1.
		/// </summary>
		public string WallConstructionExtension2 { get; set; }
		public string WallInsulationExtension2 { get; set; }
		public bool WallUValueKnownExtension2 { get; set; }
		public double WallUValueExtension2 { get; set; }
		public string WallUValueEvidenceExtension2 { get; set; }
		public string WallInsulationThicknessExtension2 { get; set; }
		public string WallInsulationEvidenceExtension2 { get; set; }
		public bool WallThicknessKnownExtension2 { get; set; }
		public double WallThicknessExtension2 { get; set; }
		public bool WallDryLiningPresentExtension2 { get; set; }
		/// <summary>
		/// Its position ahead of the alternative block does not affect mapping, since columns are
		/// matched by name; it only sets the column order in a newly created table.
		/// </summary>
		public bool WallShelteredExtension2Alt { get; set; }
		public string WallConstructionExtension2Alt { get; set; }
		public string WallInsulationExtension2Alt { get; set; }
		public bool WallUValueKnownExtension2Alt { get; set; }
		public double WallUValueExtension2Alt { get; set; }
		public string WallUValueEvidenceExtension2Alt { get; set; }
		public string WallInsulationThicknessExtension2Alt { get; set; }
		public string WallInsulationEvidenceExtension2Alt { get; set; }
		public bool WallThicknessKnownExtension2Alt { get; set; }
		public double WallThicknessExtension2Alt { get; set; }
		public bool WallDryLiningPresentExtension2Alt { get; set; }
		/// <summary>
		/// Area placed after dry lining here is likewise only a column-order difference from the
		/// other alternative groups.
		/// </summary>
		public double WallAreaExtension2Alt { get; set; }
		public string PartyWallConstructionExtension2 { get; set; }
		public bool PartyWallUValueKnownExtension2 { get; set; }
		public double PartyWallUValueExtension2 { get; set; }
		public string PartyWallUValueEvidenceExtension2 { get; set; }
		/// <summary>
		/// Extension 3 repeats the extension layout.
		/// </summary>
		public string WallConstructionExtension3 { get; set; }
		public string WallInsulationExtension3 { get; set; }
		public bool WallUValueKnownExtension3 { get; set; }
		public double WallUValueExtension3 { get; set; }
		public string WallUValueEvidenceExtension3 { get; set; }
		public string WallInsulationThicknessExtension3 { get; set; }
		public string WallInsulationEvidenceExtension3 { get; set; }
		public bool WallThicknessKnownExtension3 { get; set; }
		public double WallThicknessExtension3 { get; set; }
		public bool WallDryLiningPresentExtension3 { get; set; }
		public string WallConstructionExtension3Alt { get; set; }
		public string WallInsulationExtension3Alt { get; set; }
		public bool WallUValueKnownExtension3Alt { get; set; }
		public double WallUValueExtension3Alt { get; set; }
		public string WallUValueEvidenceExtension3Alt { get; set; }
		public string WallInsulationThicknessExtension3Alt { get; set; }
		public string WallInsulationEvidenceExtension3Alt { get; set; }
		public bool WallThicknessKnownExtension3Alt { get; set; }
		public double WallThicknessExtension3Alt { get; set; }
		public double WallAreaExtension3Alt { get; set; }
		public bool WallDryLiningPresentExtension3Alt { get; set; }
		public bool WallShelteredExtension3Alt { get; set; }
		public string PartyWallConstructionExtension3 { get; set; }
		public bool PartyWallUValueKnownExtension3 { get; set; }
		public double PartyWallUValueExtension3 { get; set; }
		public string PartyWallUValueEvidenceExtension3 { get; set; }
		/// <summary>
		/// Extension 4 is the last wall group the table can hold.
		/// </summary>
		public string WallConstructionExtension4 { get; set; }
		public string WallInsulationExtension4 { get; set; }
		public bool WallUValueKnownExtension4 { get; set; }
		public double WallUValueExtension4 { get; set; }
		public string WallUValueEvidenceExtension4 { get; set; }
		public string WallInsulationThicknessExtension4 { get; set; }
		public string WallInsulationEvidenceExtension4 { get; set; }
		public bool WallThicknessKnownExtension4 { get; set; }
		public double WallThicknessExtension4 { get; set; }
		public bool WallDryLiningPresentExtension4 { get; set; }
		public string WallConstructionExtension4Alt { get; set; }
		public string WallInsulationExtension4Alt { get; set; }
		public bool WallUValueKnownExtension4Alt { get; set; }
		public double WallUValueExtension4Alt { get; set; }
		public string WallUValueEvidenceExtension4Alt { get; set; }
		public string WallInsulationThicknessExtension4Alt { get; set; }
		public string WallInsulationEvidenceExtension4Alt { get; set; }
		public bool WallThicknessKnownExtension4Alt { get; set; }
		public double WallThicknessExtension4Alt { get; set; }
		public double WallAreaExtension4Alt { get; set; }
		public bool WallDryLiningPresentExtension4Alt { get; set; }
		public bool WallShelteredExtension4Alt { get; set; }
		public string PartyWallConstructionExtension4 { get; set; }
		public bool PartyWallUValueKnownExtension4 { get; set; }
		public double PartyWallUValueExtension4 { get; set; }
		public string PartyWallUValueEvidenceExtension4 { get; set; }
		public string AnalysisType { get; set; }
		/// <summary>
		/// Checked and Exists are separate flags, so a row can record a check that found nothing.
		/// </summary>
		public bool PreviousEPC_Checked { get; set; }
		public bool PreviousEPC_Exists { get; set; }
		/// <summary>
		/// Stored as a plain integer; the class places no limit on which reason codes are valid.
		/// </summary>
		public Int32 PreviousEPC_Reason { get; set; }
	}
}
