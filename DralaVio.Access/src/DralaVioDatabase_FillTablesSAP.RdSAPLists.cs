/*
 * Fills LookupDescription with the option lists of the assessment menus, which are kept here as
 * compact pipe-delimited rows. Each list is written under every category that arrRdSAPSharedLists
 * assigns to it, or under its own name when it has no assignment, and "#a-b" entries are expanded
 * into zero-padded numbers. After the fixed lists, the method copies the distinct secondary
 * heating types and mains distribution types out of SAP_SecondaryHeating and
 * SAP_DistributionLossFactors. CreateTables fills those two tables earlier in the same
 * transaction, because it calls this method last.
 */
using System.Linq;
using DralaVio.Access.Entities;
using SQLite;

namespace DralaVio.Access
{
	public partial class DralaVioDatabase_FillTablesSAP
	{
		#region RdSAP option lists (RdSAP 2012, version 9.94)
		/// <summary>
		/// The options of the RdSAP and occupancy assessment inputs, one row per menu: the menu's
		/// popup name (the category the energy pages look the list up by), then its options. "#a-b"
		/// stands for the whole numbers from a to b, written with as many digits as a ("#00-23"
		/// gives "00" to "23").
		/// </summary>
		static readonly string[] arrRdSAPLists =
		{
			"Energy_Competency|Qualified DEA|Qualified Green Deal Advisor",
			"Energy_TransactionType|Marketed sale|Non-marketed sale|Rental (social)|Rental (private)|Not sale or rental|Assessment for Green Deal|Following Green Deal|FiT application|RHI application|ECO assessment|Stock condition survey|None of the above",
			"Energy_TenureType|Owner-occupied|Rented (social)|Rented (private)|Unknown",
			"Energy_DwellingType1|House|Bungalow|Flat|Maisonette|Park Home",
			"Energy_DwellingType2|Detached|Semi-Detached|End-Terrace|Mid-Terrace|Enclosed End-Terrace|Enclosed Mid-Terrace",
			"Energy_DwellingType3|Basement|Ground-Floor|Mid-Floor|Top-Floor",
			"Energy_NoOfExtensions|#0-4",
			"AgeBand|A] Pre 1900|B] 1900-1929|C] 1930-1949|D] 1950-1966|E] 1967-1975|F] 1976-1982|G] 1983-1990|H] 1991-1995|I] 1996-2002|J] 2003-2006|K] 2007-2011|L] 2012 Onwards",
			"Energy_NoOfRooms|#1-30",
			"Energy_NoOfHeatedRooms|#0-30",
			"Energy_ConservatoryType|No Conservatory|Separated|Not Separated",
			"Energy_VentilationType|Natural|Mechanical|Mechanical with Heat Recovery|Positive Input from Loft|Positive Input from Outside",
			"Energy_TerrainType|Dense Urban|Low Rise Urban/Suburban|Rural",
			"NoOfStoreys|#1-6",
			"Energy_NoOfLights|#0-60",
			"Energy_NoOfLEL|#0-60",
			"Energy_BlockCorridorType|No Corridor|Heated Corridor|Unheated Corridor",
			"Energy_BlockFloorLevel|#0-30",
			"Energy_BlockNoOfStoreys|#1-30",
			"WallConstruction|Cavity|Solid Brick|Stone (Granite or Whinstone)|Stone (Sandstone or Limestone)|Cob|Timber Frame|System Build|Park Home Wall|Unable to Determine",
			"WallInsulation|As Built|Filled Cavity|External|Internal|Filled Cavity plus External|Filled Cavity plus Internal|Unknown",
			"WallInsulationThickness|50mm|100mm|150mm|200mm|Unknown",
			"InsulationEvidence|Observed|Photographic Evidence|Documentary Evidence|Assumed",
			"UValueEvidence|Calculated (Documentary Evidence)|Measured (Documentary Evidence)|Manufacturer's Data",
			"Energy_PartyWallConstruction|Solid Masonry, Timber Frame or System Built|Cavity Masonry (Unfilled)|Cavity Masonry (Filled)|Unable to Determine",
			"Energy_DimensionType|Internal|External",
			"Energy_WindowAreaMain|Typical|Greater than Typical|Less than Typical|Much Greater than Typical|Much Less than Typical",
			"Percentage|0|25|50|75|100",
			"GlazingSource|Manufacturer|BFRC",
			"Energy_DoubleGlazingTypeMain|Double|Triple|Secondary",
			"Energy_DoubleGlazingInstalledMain|A] Pre 2002|B] 2002 or Later|C] Unknown Date",
			"AirGap|6mm|12mm|16mm or More",
			"Energy_WindowLocation|Main Property|Extension (1)|Extension (2)|Extension (3)|Extension (4)",
			"Energy_WindowType|A] Double, Pre 2002|B] Double, 2002 or Later|C] Double, Unknown Date|D] Single|E] Secondary|F] Triple",
			"Energy_NoOfDoors|#0-6",
			"Energy_NoOfInsulatedDoors|#0-6",
			"Energy_DoorsInsulationEvidence|Observed|Manufacturer's Literature|Documentary Evidence",
			"Energy_GroundFloorType|Ground Floor|Basement|Another Dwelling Below|Same Dwelling Below|Above Unheated Space|Above Partially Heated Space|Fully Exposed",
			"Energy_GroundFloorConstruction|Solid|Suspended Timber|Suspended Not Timber",
			"FloorInsulationThickness|50mm|100mm|150mm|Unknown",
			"Energy_ExposedFloorType|Above Unheated Space|Above Partially Heated Space|Fully Exposed",
			"Energy_RoofConstruction|Pitched (Slates or Tiles)|Pitched (Sloping Ceiling)|Pitched (Thatched)|Flat|Another Dwelling Above|Same Dwelling Above|Below Partially Heated Space",
			"RoofInsulationThickness|12mm|25mm|50mm|75mm|100mm|150mm|200mm|250mm|270mm|300mm|350mm|400mm or More|As Built|Unknown",
			"Energy_RoomsInRoofInsulationType|As Built|Flat Ceiling Only|All Elements|Unknown",
			"Energy_ConservatoryHeight|1 storey|1.5 storeys|2 storeys|2.5 storeys|3 storeys",
			"Energy_SHTypes|#1-4",
			"SHQuantity|#1-20",
			"Energy_BoilerFraction_2|#5-95",
			"Energy_NoOfOpenChimneys|#0-6",
			"Energy_CylinderSize|None|No Access|Normal (90-130 litres)|Medium (131-170 litres)|Large (Greater than 170 litres)|Other",
			"Energy_CylinderInsulationType|None|No Access|Foam|Loose Jacket",
			"Energy_CylinderInsulationThickness|12mm|25mm|38mm|50mm|80mm|120mm|160mm",
			"WWHRSRooms|#0-6",
			"Orientation|North|North-East|East|South-East|South|South-West|West|North-West",
			"Energy_DHWOnlySource|Boilers|CHP|Heat pump",
			"Charging|Flat rate charging|Charging system linked to use of community heating",
			"Energy_WWHRSType|None|Instantaneous|Storage",
			"Energy_WWHRSCount|#1-2",
			"Evidence|SAP default value|Declared value",
			"Angle|Horizontal|30 degrees|45 degrees|60 degrees|Vertical",
			"Shading|None or Very Little|Modest|Significant|Heavy",
			"Energy_SolarHeatingPumpType|Electrically powered|Solar powered",
			"Energy_SolarHeatingShowerType|Electric showers only|Non-electric showers only|Both electric and non-electric",
			"Energy_SolarHeatingCollectorType|Flat plate|Evacuated tube",
			"Energy_PVPercentage|#0-100",
			"Energy_WTNoOfTurbines|#0-3",
			"OA_NoOfOccupants|#1-20",
			"OA_LivingRoomTemperature|#10-30",
			"OA_HeatingAltNoOfDays|#0-7",
			"Hours|#00-23",
			"Minutes|#00-59",
			"OA_TumbleDryerPercentage|#0-100",
			"NoOfAppliances|#0-6",
		};

		/// <summary>
		/// The menus that share one of the lists above.
		/// </summary>
		static readonly string[] arrRdSAPSharedLists =
		{
			"AgeBand|Energy_AgeBandMain|Energy_AgeBandExtension|Energy_AgeBandExtension2|Energy_AgeBandExtension3|Energy_AgeBandExtension4|Energy_AgeBandRoof|Energy_AgeBandRoofExtension|Energy_AgeBandRoofExtension2|Energy_AgeBandRoofExtension3|Energy_AgeBandRoofExtension4",
			"NoOfStoreys|Energy_NoOfStoreys|Energy_NoOfStoreysExtension|Energy_NoOfStoreysExtension2|Energy_NoOfStoreysExtension3|Energy_NoOfStoreysExtension4",
			"WallConstruction|Energy_WallConstructionMain|Energy_WallConstructionAlt",
			"WallInsulation|Energy_WallInsulationMain|Energy_WallInsulationAlt",
			"WallInsulationThickness|Energy_WallInsulationThicknessMain|Energy_WallInsulationThicknessAlt",
			"InsulationEvidence|Energy_WallInsulationEvidenceMain|Energy_WallInsulationEvidenceAlt|Energy_GroundFloorInsulationEvidence|Energy_ExposedFloorInsulationEvidence|Energy_RoofInsulationEvidence|Energy_RoomsInRoofInsulationEvidence",
			"UValueEvidence|Energy_WallUValueEvidenceMain|Energy_PartyWallUValueEvidence|Energy_WallUValueEvidenceAlt|Energy_GroundFloorUValueEvidence|Energy_ExposedFloorUValueEvidence|Energy_RoofUValueEvidence|Energy_RoomsInRoofUValueEvidence",
			"Percentage|Energy_DoubleGlazingPercentageMain|Energy_PercentDraughtStripped",
			"GlazingSource|Energy_DoubleGlazingSourceMain|Energy_DoubleGlazingSource",
			"AirGap|Energy_DoubleGlazingAirGapMain|Energy_AirGap",
			"FloorInsulationThickness|Energy_GroundFloorInsulationThickness",
			"RoofInsulationThickness|Energy_RoofInsulationThickness|Energy_RoomsInRoofInsulationThickness|Energy_RoomsInRoofWallInsulationThickness",
			"SHQuantity|Energy_SHQuantity1|Energy_SHQuantity2|Energy_SHQuantity3|Energy_SHQuantity4",
			"WWHRSRooms|Energy_WWHRSRooms|Energy_WWHRSRooms2|Energy_WWHRSRooms3|Energy_WWHRSShowersBath1|Energy_WWHRSShowersNoBath1|Energy_WWHRSStorageTotal1|Energy_WWHRSStorageRecovery1|Energy_WWHRSShowersBath2|Energy_WWHRSShowersNoBath2",
			"Orientation|Energy_WindowOrientation|Energy_SolarHeatingCollectorOrientation|Energy_PVOrientation|Energy_PVOrientation2|Energy_PVOrientation3|Energy_FGHRSPVOrientation",
			"Charging|Energy_DHWOnlyCharging|Energy_DHWOnlyCommunityHeatNetworkCharging",
			"Evidence|Energy_SolarHeatingEvidence1|Energy_SolarHeatingEvidence2|Energy_PVEvidence|Energy_WTEvidence",
			"Angle|Energy_SolarHeatingCollectorAngle|Energy_PVAngle|Energy_PVAngle2|Energy_PVAngle3|Energy_FGHRSPVAngle",
			"Shading|Energy_SolarHeatingShading|Energy_PVShading|Energy_PVShading2|Energy_PVShading3|Energy_FGHRSPVShading",
			"Hours|OA_HeatingNormalOnH|OA_HeatingNormalOffH|OA_HeatingAltOnH|OA_HeatingAltOffH",
			"Minutes|OA_HeatingNormalOnM|OA_HeatingNormalOffM|OA_HeatingAltOnM|OA_HeatingAltOffM",
			"NoOfAppliances|OA_NoOfFridges|OA_NoOfFreezers|OA_NoOfFridgeFreezers",
		};

		/// <summary>
		/// Fill the RdSAP option lists into LookupDescription, one row per menu and option. The
		/// secondary heating fuels are those of SAP_SecondaryHeating and the community heat
		/// distribution systems those of SAP_DistributionLossFactors, so those tables are filled
		/// first.
		/// </summary>
		public static void FillLookupDescription_RdSAP(ref SQLiteConnection db)
		{
			// Lists are inserted in array order, and the options of each list in their listed
			// order.
			foreach (string strRow in arrRdSAPLists)
			{
				string[] arrField = strRow.Split('|');
				// Looks for the shared-list row whose first field matches this list's name, and
				// takes its remaining fields as the categories. That first field is the list name
				// itself, and Skip(1) below drops it, so a shared list is never stored under its
				// own name. When no shared row matches, the fallback array starts with an empty
				// entry, so Skip(1) yields only the list name. AgeBand therefore goes under ten
				// categories, while Energy_TenureType goes under just one.
				string[] arrCategories = arrRdSAPSharedLists.Select(o => o.Split('|')).FirstOrDefault(o => o[0] == arrField[0]) ?? new[] { "", arrField[0] };

				foreach (string strCategory in arrCategories.Skip(1))
				{
					// Every option is written once per category: the 12 AgeBand options across its
					// 10 categories give 120 rows.
					foreach (string strOption in arrField.Skip(1))
					{
						// Only entries that start with "#" are ranges. Options such as "B]
						// 1900-1929" contain a hyphen but no leading "#", so they are stored as
						// written.
						if (strOption.StartsWith("#"))
						{
							// "#00-23" becomes the pair "00" and "23". The lower bound is kept as
							// text because its length sets the padding.
							string[] arrRange = strOption.Substring(1).Split('-');
							// Both bounds are inclusive, so "#0-4" gives five options and "#1-30"
							// gives thirty. A lower bound above the upper one would write nothing.
							for (int i = int.Parse(arrRange[0]); i <= int.Parse(arrRange[1]); i++)
							{
								// The format has as many zeros as the lower bound has digits.
								// "#00-59" formats 5 as "05". "#10-30" also uses "00", which pads
								// nothing because every value already has two digits. "#0-100"
								// uses "0" and still prints 100 in full, since zero placeholders
								// set a minimum width, not a maximum.
								db.Insert(new EntityLookupDescription { Category = strCategory, Description = i.ToString(new string('0', arrRange[0].Length)) });
							}
						}
						else
						{
							// Plain options are stored exactly as written, including numbers
							// listed one by one, such as the Percentage list's 0 to 100 in steps
							// of 25.
							db.Insert(new EntityLookupDescription { Category = strCategory, Description = strOption });
						}
					}
				}
			}

			// ToList reads every secondary heating row before the projection, so Distinct runs in
			// memory and each HeatingType1 value is written once however many rows share it. If
			// SAP_SecondaryHeating were still empty, no rows would be added here.
			foreach (string strFuel in db.Table<EntitySAP_SecondaryHeating>().ToList().Select(o => o.HeatingType1).Distinct())
			{
				db.Insert(new EntityLookupDescription { Category = "Energy_SecondaryHeatingType1", Description = strFuel });
			}
			// Distribution types come from the already-filled loss factor table in the same way,
			// one row per distinct MainsDistributionType.
			foreach (string strType in db.Table<EntitySAP_DistributionLossFactors>().ToList().Select(o => o.MainsDistributionType).Distinct())
			{
				// Each distinct distribution type goes under two categories, one for the main
				// heating menu and one for the hot-water-only menu, so both menus offer the same
				// list.
				db.Insert(new EntityLookupDescription { Category = "Energy_MainsDistributionType", Description = strType });
				db.Insert(new EntityLookupDescription { Category = "Energy_DHWOnlyMainsDistributionType", Description = strType });
			}
		}
		#endregion
	}
}
