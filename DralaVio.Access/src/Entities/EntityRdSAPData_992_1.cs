/*
 * Maps one row of the P_Data_RDSAP_992_1 SQLite table to a plain object through SQLite-net
 * attributes, with one row per property code. The class holds no logic. Results, survey and
 * lodgement details, the dwelling description and per-section wall data are all independent
 * columns that callers fill and read. Wall data repeats one field set for the main part, its
 * alternative wall, up to four extensions and an alternative wall for each, plus party-wall fields
 * per section.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	/// <summary>
	/// The table name is fixed here rather than taken from the class name. SQLite-net maps each
	/// public property with a getter and setter to a column of the same name. Renaming a property
	/// therefore changes the column it reads and writes, and rows stored under the old name are no
	/// longer read into it.
	/// </summary>
	[Table("P_Data_RDSAP_992_1")]
	public class EntityRdSAPData_992_1 : EntityModifiableBase
	{
		/// <summary>
		/// This is the table's only key, so a second Insert with the same PropertyCode fails on the
		/// key constraint, while InsertOrReplace overwrites the existing row. Being a non-nullable
		/// int, an unset value is 0, and 0 is stored as a real key.
		/// </summary>
		[PrimaryKey]
		public int PropertyCode { get; set; }

		/// <summary>
		/// Every other column is nullable. A null property is written as NULL and read back as
		/// null, so "not set" stays distinct from 0, false or an empty string.
		/// </summary>
		public double? TERrating { get; set; }
		public double? TERvalue { get; set; }
		public double? DERrating { get; set; }
		public double? DERvalue { get; set; }
		/// <summary>
		/// Each result is held as up to three columns: a text band, a short rating and a double
		/// value. Nothing here derives one from another, so a caller that changes a value must set
		/// the matching rating and band itself.
		/// </summary>
		public string EIband { get; set; }
		public short? EIrating { get; set; }
		public double? EIvalue { get; set; }
		public string SAPband { get; set; }
		public short? SAPrating { get; set; }
		public double? SAPvalue { get; set; }
		public double? RHISpaceHeating { get; set; }
		public double? RHIWaterHeating { get; set; }
		/// <summary>
		/// Emission, cost, primary energy and energy-use figures come as total and M2 pairs, with
		/// Std variants for cost and energy use. Each column is stored as given, with no
		/// calculation linking them.
		/// </summary>
		public double? CO2emissions { get; set; }
		public double? CO2EmissionsM2 { get; set; }
		public double? CO2EmissionsKG { get; set; }
		public double? EnergyCost { get; set; }
		public double? EnergyCostM2 { get; set; }
		public double? EnergyCostStd { get; set; }
		public double? EnergyCostM2Std { get; set; }
		public double? PrimaryEnergy { get; set; }
		public double? PrimaryEnergyM2 { get; set; }
		public double? GDEnergyUse { get; set; }
		public double? GDEnergyUseM2 { get; set; }
		public double? GDEnergyUseStd { get; set; }
		public double? GDEnergyUseM2Std { get; set; }
		/// <summary>
		/// SQLite-net keeps bool? columns as integers, with null written as NULL.
		/// </summary>
		public bool? Pre992 { get; set; }
		public string NotifyLodgement { get; set; }
		public string SAPsystem { get; set; }
		public string SAPversion { get; set; }
		/// <summary>
		/// Whether this DateTime is written as ticks or as text is set by the SQLite connection
		/// that stores it, not by this class. Rows should be read through a connection with the
		/// same setting they were written with.
		/// </summary>
		public DateTime? SurveyDate { get; set; }
		public string Competency { get; set; }
		public int? RPD { get; set; }
		/// <summary>
		/// The addenda are ten fixed columns rather than a collection, so one row holds at most ten
		/// such values and an eleventh has no column.
		/// </summary>
		public int? Addenda1 { get; set; }
		public int? Addenda2 { get; set; }
		public int? Addenda3 { get; set; }
		public int? Addenda4 { get; set; }
		public int? Addenda5 { get; set; }
		public int? Addenda6 { get; set; }
		public int? Addenda7 { get; set; }
		public int? Addenda8 { get; set; }
		public int? Addenda9 { get; set; }
		public int? Addenda10 { get; set; }
		public string Region { get; set; }
		public string Region2 { get; set; }
		public string TransactionType { get; set; }
		public string TenureType { get; set; }
		public string DwellingType1 { get; set; }
		public string DwellingType2 { get; set; }
		public string DwellingType3 { get; set; }
		/// <summary>
		/// NoOfExtensions and NoOfExtension further down are separate columns. Nothing here copies
		/// one into the other, so a value written to one is not seen when reading the other.
		/// </summary>
		public int? NoOfExtensions { get; set; }
		public bool? WelshEPC { get; set; }
		public bool? ScotlandCR { get; set; }
		public bool? ScotlandER { get; set; }
		public int? NoOfExtension { get; set; }
		/// <summary>
		/// The age bands cover the main part and each of up to four extensions, then the roof with
		/// the same five sections.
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
		/// These counts are short?, so they hold values from -32768 to 32767. Among the room
		/// counts, only NoOfHeatedRooms is int?.
		/// </summary>
		public short? NoOfOpenChimneys { get; set; }
		public short? NoOfRooms { get; set; }
		public int? NoOfHeatedRooms { get; set; }
		public bool? BasementPresent { get; set; }
		public string ConservatoryType { get; set; }
		public string VentilationType { get; set; }
		public string TerrainType { get; set; }
		public short? NoOfStoreys { get; set; }
		public short? NoOfStoreysExtension { get; set; }
		public short? NoOfStoreysExtension2 { get; set; }
		public short? NoOfStoreysExtension3 { get; set; }
		public short? NoOfStoreysExtension4 { get; set; }
		public short? NoOfLights { get; set; }
		public short? NoOfLEL { get; set; }
		/// <summary>
		/// LELpercentage is stored as its own column and is not computed here from NoOfLEL or
		/// NoOfLights.
		/// </summary>
		public short? LELpercentage { get; set; }
		public bool? FixedAirConditioningPresent { get; set; }
		/// <summary>
		/// The main wall group holds construction and insulation, a U-value with its known flag and
		/// evidence, insulation thickness and evidence, a wall thickness with its known flag, and
		/// dry lining. Each section below repeats this set.
		/// </summary>
		public string WallConstructionMain { get; set; }
		public string WallInsulationMain { get; set; }
		/// <summary>
		/// Each known flag and its value are separate columns. Nothing here clears the value when
		/// the flag is false, so a stored number can sit beside a false or null flag.
		/// </summary>
		public bool? WallUValueKnownMain { get; set; }
		public double? WallUValueMain { get; set; }
		public string WallUValueEvidenceMain { get; set; }
		public string WallInsulationThicknessMain { get; set; }
		public string WallInsulationEvidenceMain { get; set; }
		public bool? WallThicknessKnownMain { get; set; }
		public double? WallThicknessMain { get; set; }
		public bool? WallDryLiningPresentMain { get; set; }
		/// <summary>
		/// The Alt groups repeat the main set and add area and sheltered columns, which the main
		/// and extension groups lack.
		/// </summary>
		public string WallConstructionAlt { get; set; }
		public string WallInsulationAlt { get; set; }
		public bool? WallUValueKnownAlt { get; set; }
		public double? WallUValueAlt { get; set; }
		public string WallUValueEvidenceAlt { get; set; }
		public string WallInsulationThicknessAlt { get; set; }
		public string WallInsulationEvidenceAlt { get; set; }
		public bool? WallThicknessKnownAlt { get; set; }
		public double? WallThicknessAlt { get; set; }
		public double? WallAreaAlt { get; set; }
		public bool? WallDryLiningPresentAlt { get; set; }
		public bool? WallShelteredAlt { get; set; }
		/// <summary>
		/// The party-wall fields of each section hold only construction plus a U-value with its
		/// known flag and evidence.
		/// </summary>
		public string PartyWallConstructionMain { get; set; }
		public bool? PartyWallUValueKnownMain { get; set; }
		public double? PartyWallUValueMain { get; set; }
		public string PartyWallUValueEvidenceMain { get; set; }
		/// <summary>
		/// The extension groups reuse the main-wall names with an Extension suffix. Extensions 2 to
		/// 4 put the number before any Alt suffix, as in WallUValueExtension3Alt.
		/// </summary>
		public string WallConstructionExtension { get; set; }
		public string WallInsulationExtension { get; set; }
		public bool? WallUValueKnownExtension { get; set; }
		public double? WallUValueExtension { get; set; }
		public string WallUValueEvidenceExtension { get; set; }
		public string WallInsulationThicknessExtension { get; set; }
		public string WallInsulationEvidenceExtension { get; set; }
		public bool? WallThicknessKnownExtension { get; set; }
		public double? WallThicknessExtension { get; set; }
		public bool? WallDryLiningPresentExtension { get; set; }
		/// <summary>
		/// The alternative wall of the first extension mirrors the Alt group of the main part,
		/// including area and sheltered.
		/// </summary>
		public string WallConstructionExtensionAlt { get; set; }
		public string WallInsulationExtensionAlt { get; set; }
		public bool? WallUValueKnownExtensionAlt { get; set; }
		public double? WallUValueExtensionAlt { get; set; }
		public string WallUValueEvidenceExtensionAlt { get; set; }
		public string WallInsulationThicknessExtensionAlt { get; set; }
		public string WallInsulationEvidenceExtensionAlt { get; set; }
		public bool? WallThicknessKnownExtensionAlt { get; set; }
		public double? WallThicknessExtensionAlt { get; set; }
		public double? WallAreaExtensionAlt { get; set; }
		public bool? WallDryLiningPresentExtensionAlt { get; set; }
		public bool? WallShelteredExtensionAlt { get; set; }
		/// <summary>
		/// These are the first extension's party-wall columns, with the same four fields as the
		/// main party wall.
		/// </summary>
		public string PartyWallConstructionExtension { get; set; }
		public bool? PartyWallUValueKnownExtension { get; set; }
		public double? PartyWallUValueExtension { get; set; }
		public string PartyWallUValueEvidenceExtension { get; set; }
		public string WallConstructionExtension2 { get; set; }
		public string WallInsulationExtension2 { get; set; }
		public bool? WallUValueKnownExtension2 { get; set; }
		public double? WallUValueExtension2 { get; set; }
		public string WallUValueEvidenceExtension2 { get; set; }
		public string WallInsulationThicknessExtension2 { get; set; }
		public string WallInsulationEvidenceExtension2 { get; set; }
		public bool? WallThicknessKnownExtension2 { get; set; }
		public double? WallThicknessExtension2 { get; set; }
		public bool? WallDryLiningPresentExtension2 { get; set; }
		/// <summary>
		/// In the Extension2 groups the sheltered column comes before the Alt construction, and the
		/// Alt area comes after dry lining. Property order only affects column order when the table
		/// is created, since SQLite-net matches columns by name.
		/// </summary>
		public bool? WallShelteredExtension2Alt { get; set; }
		public string WallConstructionExtension2Alt { get; set; }
		public string WallInsulationExtension2Alt { get; set; }
		public bool? WallUValueKnownExtension2Alt { get; set; }
		public double? WallUValueExtension2Alt { get; set; }
		public string WallUValueEvidenceExtension2Alt { get; set; }
		public string WallInsulationThicknessExtension2Alt { get; set; }
		public string WallInsulationEvidenceExtension2Alt { get; set; }
		public bool? WallThicknessKnownExtension2Alt { get; set; }
		public double? WallThicknessExtension2Alt { get; set; }
		public bool? WallDryLiningPresentExtension2Alt { get; set; }
		public double? WallAreaExtension2Alt { get; set; }
		public string PartyWallConstructionExtension2 { get; set; }
		public bool? PartyWallUValueKnownExtension2 { get; set; }
		public double? PartyWallUValueExtension2 { get; set; }
		public string PartyWallUValueEvidenceExtension2 { get; set; }
		/// <summary>
		/// The third extension repeats the extension set, its Alt set and its party-wall fields in
		/// the same order as the first extension.
		/// </summary>
		public string WallConstructionExtension3 { get; set; }
		public string WallInsulationExtension3 { get; set; }
		public bool? WallUValueKnownExtension3 { get; set; }
		public double? WallUValueExtension3 { get; set; }
		public string WallUValueEvidenceExtension3 { get; set; }
		public string WallInsulationThicknessExtension3 { get; set; }
		public string WallInsulationEvidenceExtension3 { get; set; }
		public bool? WallThicknessKnownExtension3 { get; set; }
		public double? WallThicknessExtension3 { get; set; }
		public bool? WallDryLiningPresentExtension3 { get; set; }
		public string WallConstructionExtension3Alt { get; set; }
		public string WallInsulationExtension3Alt { get; set; }
		public bool? WallUValueKnownExtension3Alt { get; set; }
		public double? WallUValueExtension3Alt { get; set; }
		public string WallUValueEvidenceExtension3Alt { get; set; }
		public string WallInsulationThicknessExtension3Alt { get; set; }
		public string WallInsulationEvidenceExtension3Alt { get; set; }
		public bool? WallThicknessKnownExtension3Alt { get; set; }
		public double? WallThicknessExtension3Alt { get; set; }
		public double? WallAreaExtension3Alt { get; set; }
		public bool? WallDryLiningPresentExtension3Alt { get; set; }
		public bool? WallShelteredExtension3Alt { get; set; }
		public string PartyWallConstructionExtension3 { get; set; }
		public bool? PartyWallUValueKnownExtension3 { get; set; }
		public double? PartyWallUValueExtension3 { get; set; }
		public string PartyWallUValueEvidenceExtension3 { get; set; }
		/// <summary>
		/// The fourth extension is the last section with wall columns, so a further extension has
		/// nowhere to be stored in this row.
		/// </summary>
		public string WallConstructionExtension4 { get; set; }
		public string WallInsulationExtension4 { get; set; }
		public bool? WallUValueKnownExtension4 { get; set; }
		public double? WallUValueExtension4 { get; set; }
		public string WallUValueEvidenceExtension4 { get; set; }
		public string WallInsulationThicknessExtension4 { get; set; }
		public string WallInsulationEvidenceExtension4 { get; set; }
		public bool? WallThicknessKnownExtension4 { get; set; }
		public double? WallThicknessExtension4 { get; set; }
		public bool? WallDryLiningPresentExtension4 { get; set; }
		public string WallConstructionExtension4Alt { get; set; }
		public string WallInsulationExtension4Alt { get; set; }
		public bool? WallUValueKnownExtension4Alt { get; set; }
		public double? WallUValueExtension4Alt { get; set; }
		public string WallUValueEvidenceExtension4Alt { get; set; }
		public string WallInsulationThicknessExtension4Alt { get; set; }
		public string WallInsulationEvidenceExtension4Alt { get; set; }
		public bool? WallThicknessKnownExtension4Alt { get; set; }
		public double? WallThicknessExtension4Alt { get; set; }
		public double? WallAreaExtension4Alt { get; set; }
		public bool? WallDryLiningPresentExtension4Alt { get; set; }
		public bool? WallShelteredExtension4Alt { get; set; }
		/// <summary>
		/// These are the last party-wall columns. Like every column here, each is written and read
		/// as given, with no checks or defaults beyond null.
		/// </summary>
		public string PartyWallConstructionExtension4 { get; set; }
		public bool? PartyWallUValueKnownExtension4 { get; set; }
		public double? PartyWallUValueExtension4 { get; set; }
		public string PartyWallUValueEvidenceExtension4 { get; set; }
	}
}
