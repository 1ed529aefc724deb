/*
 * Keeps the two improvements records for the current property in a pair of fields, and builds a
 * fully defaulted OA record. LoadDataImprovements runs InitDataImprovements, confirms through
 * HasDataImprovements that both rows exist, then fetches both into the fields. GetDataImprovements
 * and SetDataImprovements copy the fields to or from the caller's variables. SaveDataImprovements
 * stamps both entities with Property.Id and then updates or inserts each one separately. Every
 * database access sits between OpenDataImprovements and CloseDataImprovements, and
 * HasDataImprovements opens and closes by itself, so it must finish before a caller opens again.
 */
using System;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Extensions;

namespace DralaVio.Core.Modules
{
	/// <summary>
	/// Module class for RdSAP.
	/// </summary>
	/// <seealso cref="DralaVio.Core.Modules.ModuleBase" />
	public partial class RdSAP_994 : ModuleBase
	{
		/// <summary>
		/// Checks if RdSAP improvements data exist for this address.
		/// </summary>
		/// <returns>
		/// <c>true</c> if data exist; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataImprovements()
		{
			// Opens the access objects here so the check works alone; callers need not have opened
			// anything first.
			OpenDataImprovements();
			// Both rows must exist for the property. If only the first table has a row, the result
			// is false, so LoadDataImprovements fetches neither row.
			bool boolResult = objAccessImprovements1.Exists(f => f.PropertyId == Property.Id) && objAccessImprovements2.Exists(f => f.PropertyId == Property.Id);
			// The result is stored in a local first, so the close happens after both Exists calls
			// have been evaluated.
			CloseDataImprovements();
			return boolResult;
		}

		/// <summary>
		/// Loads RdSAP improvements data for this address.
		/// </summary>
		/// <returns><c>true</c> if success</returns>
		public bool LoadDataImprovements()
		{
			// Stays false unless both rows are found, which matches the outcome of
			// HasDataImprovements.
			bool boolResult = false;

			// Runs before the existence check, so it runs even when no rows are found and the
			// method returns false.
			InitDataImprovements();
			// HasDataImprovements closes its own connection before returning, so the Open below is
			// a separate, second open for the fetch.
			if (HasDataImprovements())
			{
				boolResult = true;
				OpenDataImprovements();

				// Both fields are overwritten with the rows fetched by Property.Id, replacing
				// whatever Set or Init left there.
				objEntityImprovements1 = objAccessImprovements1.Get(Property.Id);
				objEntityImprovements2 = objAccessImprovements2.Get(Property.Id);

				// Closes only after both gets, so both fetches run inside one open.
				CloseDataImprovements();
			}

			// True means both rows existed and were fetched; false leaves the fields as
			// InitDataImprovements set them.
			return boolResult;
		}

		/// <summary>
		/// Gets RdSAP improvements data.
		/// </summary>
		/// <param name="objEntity1">The first object to fill in.</param>
		/// <param name="objEntity2">The second object to fill in.</param>
		public void GetDataImprovements(ref EntityRdSAPImprovements_994_1 objEntity1, ref EntityRdSAPImprovements_994_2 objEntity2)
		{
			// The ref parameters overwrite the caller's variables with the fields' current values,
			// which come from the last Load or Set call, or from InitDataImprovements.
			objEntity1 = objEntityImprovements1;
			objEntity2 = objEntityImprovements2;
		}

		/// <summary>
		/// Sets RdSAP improvements data.
		/// </summary>
		/// <param name="objEntity1">The first object to get the data from.</param>
		/// <param name="objEntity2">The second object to get the data from.</param>
		public void SetDataImprovements(ref EntityRdSAPImprovements_994_1 objEntity1, ref EntityRdSAPImprovements_994_2 objEntity2)
		{
			// Only reads from the ref parameters and never writes back to them. Nothing reaches
			// the database until SaveDataImprovements is called.
			objEntityImprovements1 = objEntity1;
			objEntityImprovements2 = objEntity2;
		}

		/// <summary>
		/// Saves RdSAP improvements data for this address.
		/// </summary>
		/// <returns><c>true</c> if there was data to save</returns>
		public bool SaveDataImprovements()
		{
			bool boolResult = false;

			// Both entities must be non-null. If either is null, nothing is written, even for the
			// other one, and the method returns false.
			if (objEntityImprovements1 != null && objEntityImprovements2 != null)
			{
				boolResult = true;
				// Stamping Property.Id ties the saved rows to the current property, whatever the
				// entity held before. It is also the key the Exists checks below match on.
				objEntityImprovements1.PropertyId = Property.Id;
				objEntityImprovements2.PropertyId = Property.Id;
				OpenDataImprovements();

				// Each table is upserted on its own. If, for example, only the first table already
				// has a row, that row is updated and the second entity is inserted.
				if (objAccessImprovements1.Exists(f => f.PropertyId == Property.Id))
				{
					objAccessImprovements1.Update(objEntityImprovements1);
				}
				else
				{
					objAccessImprovements1.Insert(objEntityImprovements1);
				}

				if (objAccessImprovements2.Exists(f => f.PropertyId == Property.Id))
				{
					objAccessImprovements2.Update(objEntityImprovements2);
				}
				else
				{
					objAccessImprovements2.Insert(objEntityImprovements2);
				}

				// Closes after both writes, so both tables are handled inside one open.
				CloseDataImprovements();
			}

			// True only means both entities were present and sent to Update or Insert; it does not
			// report whether those writes succeeded.
			return boolResult;
		}

		/// <summary>
		/// Initialises the OA data with its default values.
		/// </summary>
		/// <param name="objData"></param>
		public void InitDataOA(ref EntityOAData_992 objData)
		{
			// Replaces the caller's variable with a new object, so its previous contents are
			// discarded. Every field below is then set explicitly instead of relying on the
			// constructor.
			objData = new EntityOAData_992();
			// The source defaults to HEASP, with empty file name, postcode and address, and zero
			// for the property code.
			objData.ProjectDataSource = OA_ProjectDataSource.HEASP;
			objData.SourceFileName = "";
			objData.SourcePropertyCode = 0;
			objData.SourcePostcode = "";
			objData.SourceAddress1 = "";
			// Data starts enabled, with NotApplicable as the reason.
			objData.DataEnabled = true;
			objData.DataEnabledReason = OA_DataEnabledReason.NotApplicable;
			objData.RoofOrientation = 0;
			objData.DryingClothesSpaceAvailable = false;
			// Both dates take the local time at the moment of the call. They come from two
			// separate DateTime.Now reads, so they can differ by a tick.
			objData.SurveyDate = DateTime.Now;
			objData.CertificateDate = DateTime.Now;
			objData.Competency = OA_Competency.PQS_Membership;
			objData.RPD = OA_RPD.NotRecorded;
			// Occupancy counts start at zero. The shower and bath counts are paired with Known
			// flags set to false, so a zero count is stored together with a not-known flag.
			objData.DwellingUnoc = false;
			objData.NoOfOccupants = 0;
			objData.ShowerType = OA_ShowerType.Unknown;
			objData.NoOfShowersPerDayKnown = false;
			objData.NoOfShowersPerDay = 0f;
			objData.NoOfBathsPerDayKnown = false;
			objData.NoOfBathsPerDay = 0f;
			// Both primary heating slots and the secondary slot default to NoneBoilerA with
			// NotRecorded fuel and Radiators. The extra string-typed type fields take
			// strNotApplicable rather than an empty string.
			objData.PrimaryHeating1Source = OA_HeatingSource.NoneBoilerA;
			objData.PrimaryHeating1Fuel = OA_FuelType.NotRecorded;
			objData.PrimaryHeating1Type = OA_HeatingType.Radiators;
			objData.PrimaryHeating1Type2 = strNotApplicable;
			objData.PrimaryHeating1Type3 = strNotApplicable;
			objData.PrimaryHeating1Type4 = strNotApplicable;
			objData.PrimaryHeating2Source = OA_HeatingSource.NoneBoilerA;
			objData.PrimaryHeating2Fuel = OA_FuelType.NotRecorded;
			objData.PrimaryHeating2Type = OA_HeatingType.Radiators;
			objData.PrimaryHeating2Type2 = strNotApplicable;
			objData.PrimaryHeating2Type3 = strNotApplicable;
			objData.PrimaryHeating2Type4 = strNotApplicable;
			objData.SecondaryHeatingSource = OA_HeatingSource.NoneBoilerA;
			objData.SecondaryHeatingFuel = OA_FuelType.NotRecorded;
			objData.SecondaryHeatingType = OA_HeatingType.Radiators;
			objData.SecondaryHeatingType1 = strNotApplicable;
			objData.SecondaryHeatingType2 = strNotApplicable;
			// The tariff and meter fields are strings and also default to strNotApplicable.
			objData.ElectricityTariff = strNotApplicable;
			objData.MeterType = strNotApplicable;
			// The temperature is zero with its Known flag false, like the occupancy counts above.
			objData.LivingRoomTemperatureKnown = false;
			objData.LivingRoomTemperature = 0;
			// The living room defaults differ from the other rooms: LivingRoom type and
			// HeatingPump heat type, with both heating systems NotRecorded rather than
			// NotApplicable.
			objData.LivingRoomType = OA_RoomType.LivingRoom;
			objData.LivingRoomHeatType = OA_RoomHeatType.HeatingPump;
			objData.LivingRoomHeatingSystem = OA_RoomHeatingSystem.NotRecorded;
			objData.LivingRoomHeatingSystem2 = OA_RoomHeatingSystem.NotRecorded;
			// Other rooms 1 to 11 all get NotRecorded type and heat type, with both heating
			// systems NotApplicable.
			objData.OtherRoom1Type = OA_RoomType.NotRecorded;
			objData.OtherRoom1HeatType = OA_RoomHeatType.NotRecorded;
			objData.OtherRoom1HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom1HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom2Type = OA_RoomType.NotRecorded;
			objData.OtherRoom2HeatType = OA_RoomHeatType.NotRecorded;
			objData.OtherRoom2HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom2HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom3Type = OA_RoomType.NotRecorded;
			objData.OtherRoom3HeatType = OA_RoomHeatType.NotRecorded;
			objData.OtherRoom3HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom3HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom4Type = OA_RoomType.NotRecorded;
			objData.OtherRoom4HeatType = OA_RoomHeatType.NotRecorded;
			objData.OtherRoom4HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom4HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom5Type = OA_RoomType.NotRecorded;
			objData.OtherRoom5HeatType = OA_RoomHeatType.NotRecorded;
			objData.OtherRoom5HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom5HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom6Type = OA_RoomType.NotRecorded;
			objData.OtherRoom6HeatType = OA_RoomHeatType.NotRecorded;
			objData.OtherRoom6HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom6HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom7Type = OA_RoomType.NotRecorded;
			objData.OtherRoom7HeatType = OA_RoomHeatType.NotRecorded;
			objData.OtherRoom7HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom7HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom8Type = OA_RoomType.NotRecorded;
			objData.OtherRoom8HeatType = OA_RoomHeatType.NotRecorded;
			objData.OtherRoom8HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom8HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom9Type = OA_RoomType.NotRecorded;
			objData.OtherRoom9HeatType = OA_RoomHeatType.NotRecorded;
			objData.OtherRoom9HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom9HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom10Type = OA_RoomType.NotRecorded;
			objData.OtherRoom10HeatType = OA_RoomHeatType.NotRecorded;
			objData.OtherRoom10HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom10HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom11Type = OA_RoomType.NotRecorded;
			objData.OtherRoom11HeatType = OA_RoomHeatType.NotRecorded;
			objData.OtherRoom11HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom11HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			// Other rooms 12 to 24 get a different default, OtherRoom type with StorageOnly heat
			// type. Their heating systems stay NotApplicable like the earlier rooms.
			objData.OtherRoom12Type = OA_RoomType.OtherRoom;
			objData.OtherRoom12HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom12HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom12HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom13Type = OA_RoomType.OtherRoom;
			objData.OtherRoom13HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom13HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom13HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom14Type = OA_RoomType.OtherRoom;
			objData.OtherRoom14HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom14HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom14HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom15Type = OA_RoomType.OtherRoom;
			objData.OtherRoom15HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom15HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom15HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom16Type = OA_RoomType.OtherRoom;
			objData.OtherRoom16HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom16HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom16HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom17Type = OA_RoomType.OtherRoom;
			objData.OtherRoom17HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom17HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom17HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom18Type = OA_RoomType.OtherRoom;
			objData.OtherRoom18HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom18HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom18HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom19Type = OA_RoomType.OtherRoom;
			objData.OtherRoom19HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom19HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom19HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom20Type = OA_RoomType.OtherRoom;
			objData.OtherRoom20HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom20HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom20HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom21Type = OA_RoomType.OtherRoom;
			objData.OtherRoom21HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom21HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom21HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom22Type = OA_RoomType.OtherRoom;
			objData.OtherRoom22HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom22HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom22HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom23Type = OA_RoomType.OtherRoom;
			objData.OtherRoom23HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom23HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom23HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom24Type = OA_RoomType.OtherRoom;
			objData.OtherRoom24HeatType = OA_RoomHeatType.StorageOnly;
			objData.OtherRoom24HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
			objData.OtherRoom24HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;

			// The schedule has four normal and four alt periods, each with a selected flag and
			// "HH:mm" on and off strings. By default, normal periods 1 and 2 run 07:00 to 09:00
			// and 16:00 to 23:00, and alt period 1 runs 07:00 to 23:00.
			objData.HeatingAltNoOfDays = 2;
			objData.HeatingNormalSelected1 = true;
			objData.HeatingNormalOn1 = "07:00";
			objData.HeatingNormalOff1 = "09:00";
			objData.HeatingAltSelected1 = true;
			objData.HeatingAltOn1 = "07:00";
			objData.HeatingAltOff1 = "23:00";
			objData.HeatingNormalSelected2 = true;
			objData.HeatingNormalOn2 = "16:00";
			objData.HeatingNormalOff2 = "23:00";
			// Unselected periods hold "00:00" at both ends, so their on and off times are equal.
			objData.HeatingAltSelected2 = false;
			objData.HeatingAltOn2 = "00:00";
			objData.HeatingAltOff2 = "00:00";
			objData.HeatingNormalSelected3 = false;
			objData.HeatingNormalOn3 = "00:00";
			objData.HeatingNormalOff3 = "00:00";
			objData.HeatingAltSelected3 = false;
			objData.HeatingAltOn3 = "00:00";
			objData.HeatingAltOff3 = "00:00";
			objData.HeatingNormalSelected4 = false;
			objData.HeatingNormalOn4 = "00:00";
			objData.HeatingNormalOff4 = "00:00";
			objData.HeatingAltSelected4 = false;
			objData.HeatingAltOn4 = "00:00";
			objData.HeatingAltOff4 = "00:00";
			// Appliance counts start at zero and the tumble dryer percentage at zero. Cooker type
			// and fuel are NotRecorded.
			objData.TumbleDryerPercentage = 0;
			objData.NoOfFridges = 0;
			objData.NoOfFreezers = 0;
			objData.NoOfFridgeFreezers = 0;
			objData.CookerType = OA_CookerType.NotRecorded;
			objData.CookerFuel = OA_CookerFuel.NotRecorded;
			// No unusual energy use by default: empty description and NotRecorded fuel.
			objData.UnusualEnergyUsePresent = false;
			objData.UnusualEnergyUseDescription = "";
			objData.UnusualEnergyUseFuel = OA_FuelType.NotRecorded;
			// Each fuel block below starts with its Applicable flag false, BilledCustomer bill
			// type, Annual charging, Yearly billing periods, zero amounts and VAT not inclusive.
			objData.ElectricityStandard_Applicable = false;
			objData.ElectricityStandard_BillType = OA_BillType.BilledCustomer;
			objData.ElectricityStandard_EnergyUsed = 0f;
			objData.ElectricityStandard_Period = 0f;
			objData.ElectricityStandard_EnergyGenerationPresent = false;
			objData.ElectricityStandard_EnergyGeneratedPV = 0f;
			objData.ElectricityStandard_EnergyGeneratedMC = 0f;
			objData.ElectricityStandard_EnergyGeneratedWT = 0f;
			// Two sets of charge fields are kept side by side. Suffix 1 holds a standing charge
			// and unit price; suffix 2 holds a billing period, unit count and two unit prices.
			// Both sets are zeroed whatever ChargingType says.
			objData.ElectricityStandard_ChargingType = OA_ChargingType.Annual;
			objData.ElectricityStandard1_StandingChargeBillingPeriod = OA_BillingPeriod.Yearly;
			objData.ElectricityStandard1_StandingChargeCost = 0;
			objData.ElectricityStandard1_UnitPrice = 0;
			objData.ElectricityStandard2_BillingPeriod1 = OA_BillingPeriod.Yearly;
			objData.ElectricityStandard2_NoOfUnits1 = 0;
			objData.ElectricityStandard2_UnitPrice1 = 0;
			objData.ElectricityStandard2_UnitPrice2 = 0;
			objData.ElectricityStandard_VATInclusive = false;
			// The off-peak block mirrors the standard one, with separate high-rate and low-rate
			// usage and prices.
			objData.ElectricityOffPeak_Applicable = false;
			objData.ElectricityOffPeak_BillType = OA_BillType.BilledCustomer;
			objData.ElectricityOffPeak_HighRateEnergyUsed = 0;
			objData.ElectricityOffPeak_LowRateEnergyUsed = 0f;
			objData.ElectricityOffPeak_Period = 0f;
			objData.ElectricityOffPeak_ChargingType = OA_ChargingType.Annual;
			objData.ElectricityOffPeak1_StandingChargeBillingPeriod = OA_BillingPeriod.Yearly;
			objData.ElectricityOffPeak1_StandingChargeCost = 0;
			objData.ElectricityOffPeak1_HighRateUnitPrice = 0;
			objData.ElectricityOffPeak1_LowRateUnitPrice = 0;
			objData.ElectricityOffPeak2_HighRateBillingPeriod1 = OA_BillingPeriod.Yearly;
			objData.ElectricityOffPeak2_HighRateNoOfUnits1 = 0;
			objData.ElectricityOffPeak2_HighRateUnitPrice1 = 0;
			objData.ElectricityOffPeak2_HighRateUnitPrice2 = 0;
			objData.ElectricityOffPeak2_LowRateUnitPrice = 0;
			objData.ElectricityOffPeak_VATInclusive = false;
			// The gas block uses the same layout as standard electricity: one energy-used figure
			// and both charge sets.
			objData.Gas_Applicable = false;
			objData.Gas_BillType = OA_BillType.BilledCustomer;
			objData.Gas_EnergyUsed = 0f;
			objData.Gas_Period = 0f;
			objData.Gas_ChargingType = OA_ChargingType.Annual;
			objData.Gas1_StandingChargeBillingPeriod = OA_BillingPeriod.Yearly;
			objData.Gas1_StandingChargeCost = 0;
			objData.Gas1_UnitPrice = 0;
			objData.Gas2_BillingPeriod1 = OA_BillingPeriod.Yearly;
			objData.Gas2_NoOfUnits1 = 0;
			objData.Gas2_UnitPrice1 = 0;
			objData.Gas2_UnitPrice2 = 0;
			objData.Gas_VATInclusive = false;
			// The community block has only a fixed cost and unit price, with no suffixed charge
			// sets.
			objData.Community_Applicable = false;
			objData.Community_BillType = OA_BillType.BilledCustomer;
			objData.Community_EnergyUsed = 0;
			objData.Community_Period = 0;
			objData.Community_FixedCost = 0;
			objData.Community_UnitPrice = 0;
			objData.Community_VATInclusive = false;
			// Four other-fuel slots get identical defaults: NotRecorded fuel type, FixedCost cost
			// type and zero units, prices, totals and period.
			objData.OtherFuel1_Applicable = false;
			objData.OtherFuel1_FuelType = OA_FuelType.NotRecorded;
			objData.OtherFuel1_BillType = OA_BillType.BilledCustomer;
			objData.OtherFuel1_FixedCost = 0;
			objData.OtherFuel1_CostType = OA_CostType.FixedCost;
			objData.OtherFuel1_NoOfUnits = 0;
			objData.OtherFuel1_UnitPrice = 0;
			objData.OtherFuel1_TotalCost = 0;
			objData.OtherFuel1_Period = 0;
			objData.OtherFuel1_VATInclusive = false;
			objData.OtherFuel2_Applicable = false;
			objData.OtherFuel2_FuelType = OA_FuelType.NotRecorded;
			objData.OtherFuel2_BillType = OA_BillType.BilledCustomer;
			objData.OtherFuel2_FixedCost = 0;
			objData.OtherFuel2_CostType = OA_CostType.FixedCost;
			objData.OtherFuel2_NoOfUnits = 0;
			objData.OtherFuel2_UnitPrice = 0;
			objData.OtherFuel2_TotalCost = 0;
			objData.OtherFuel2_Period = 0;
			objData.OtherFuel2_VATInclusive = false;
			objData.OtherFuel3_Applicable = false;
			objData.OtherFuel3_FuelType = OA_FuelType.NotRecorded;
			objData.OtherFuel3_BillType = OA_BillType.BilledCustomer;
			objData.OtherFuel3_FixedCost = 0;
			objData.OtherFuel3_CostType = OA_CostType.FixedCost;
			objData.OtherFuel3_NoOfUnits = 0;
			objData.OtherFuel3_UnitPrice = 0;
			objData.OtherFuel3_TotalCost = 0;
			objData.OtherFuel3_Period = 0;
			objData.OtherFuel3_VATInclusive = false;
			objData.OtherFuel4_Applicable = false;
			objData.OtherFuel4_FuelType = OA_FuelType.NotRecorded;
			objData.OtherFuel4_BillType = OA_BillType.BilledCustomer;
			objData.OtherFuel4_FixedCost = 0;
			objData.OtherFuel4_CostType = OA_CostType.FixedCost;
			objData.OtherFuel4_NoOfUnits = 0;
			objData.OtherFuel4_UnitPrice = 0;
			objData.OtherFuel4_TotalCost = 0;
			objData.OtherFuel4_Period = 0;
			objData.OtherFuel4_VATInclusive = false;
		}
	}
}
