/*
 * Tracks which version and date of one of two external reference datasets is held locally, and
 * replaces those datasets in the database from a transfer object. A caller builds an instance for
 * PCDF or ED and calls Refresh to load the first stored version row into Version and Date. IsValid
 * then checks whatever those two properties hold at that moment. Import writes both the ED and the
 * PCDF tables inside one shared-connection transaction, whatever the Source is, so on an exception
 * every table is rolled back together.
 */
using System;
using System.Collections.Generic;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;

namespace DralaVio.Core.Modules
{
	public class RdSAPExternalDataVersion
	{
		/// <summary>
		/// The chosen source decides which version table Refresh reads; Import ignores it and
		/// writes both.
		/// </summary>
		public enum ExternalSource { PCDF, ED}

		/// -----------------------------------------------------------------------------------------

		public RdSAPExternalDataVersion(ExternalSource source)
		{
			Source = source;

			// Empty strings rather than null, so IsValid is false until Refresh finds a stored row
			// with a usable date.
			Version = string.Empty;
			Date = string.Empty;
		}

		/// -----------------------------------------------------------------------------------------

		public ExternalSource Source 	 { get;private set; }
		/// <summary>
		/// Public setters let callers overwrite the values loaded by Refresh, and IsValid checks
		/// whatever is current.
		/// </summary>
		public string		 Version 	 { get; set; }
		public string		 Date 		 { get; set; }

		/// -----------------------------------------------------------------------------------------

		public static bool IsPCDFDownloaded()
		{
			// Any row in the PCDF version table counts as downloaded; unlike IsValid, the row's
			// version and date are not checked.
			var list = LifespanDatabaseAccess<EntityPCDF_Version>.Create().GetAll();
			return list != null && list.Count > 0;
		}

		/// -----------------------------------------------------------------------------------------

		public bool IsValid 
		{
			get 
			{ 
				// Recomputed on every read from the current Version and Date, with no database
				// access.
				return ValidateVersion (); 
			}
		}

		/// -----------------------------------------------------------------------------------------

		public void Refresh()
		{
			// Any other Source value leaves both properties unchanged.
			if(Source == ExternalSource.PCDF)
			{
				ReadPCDF();
			}
			else if(Source == ExternalSource.ED)
			{
				ReadED ();
			}
		}

		/// -----------------------------------------------------------------------------------------

		private void ReadPCDF()
		{
			// Only the first returned row is used; Import stores a single row with Code 1, so
			// after an import there is one row to read.
			var list = LifespanDatabaseAccess<EntityPCDF_Version>.Create().GetAll();
		
			if(list != null && list.Count > 0)
			{
				Version = list[0].PCDFVersion;

				// DateTime.MinValue is treated as no date, so Date keeps its previous value, which
				// is empty on a fresh instance and then fails validation.
				if(list[0].PCDFDate != DateTime.MinValue)
				{
					// A yyyy-MM-dd string is always ten characters, so any date set here passes
					// the length test in ValidateVersion.
					Date = list[0].PCDFDate.ToString("yyyy-MM-dd");
				}
			}
		}

		/// -----------------------------------------------------------------------------------------

		private void ReadED()
		{
			var list = LifespanDatabaseAccess<EntityED_Version>.Create ().GetAll ();

			if(list != null && list.Count > 0)
			{
				// Same rules as ReadPCDF, applied to the ED version table.
				Version = list [0].EDVersion;

				if(list[0].EDDate != DateTime.MinValue)
				{
					Date = list [0].EDDate.ToString("yyyy-MM-dd");
				}
			}
		}

		/// -----------------------------------------------------------------------------------------

		private bool ValidateVersion()
		{
			// Version needs at least 3 characters and Date at least 9. For example, "1.0" passes
			// and "10" fails. A date written by Refresh always meets its limit.
			return  !string.IsNullOrWhiteSpace (Version) && 
					!string.IsNullOrWhiteSpace (Date)    && 
					Version.Length > 2 					&&
					Date.Length > 8;
		}

		/// -----------------------------------------------------------------------------------------

		public bool Import(TransferRdSAPPCDF data)
		{
			// Stays true unless an exception reaches the catch below.
			bool res = true;

			using (var sharedConnection = LifespanSharedConnection.Create ()) 
			{
				// The transaction begins before any writes, so the deletes and inserts in both
				// apply methods fall inside it.
				sharedConnection.TransactionBegin ();

				try 
				{
					// ED tables are written first, then PCDF tables, all through the same shared
					// connection, so a failure in either rolls back both.
					ApplyExternalDefinitions (data, sharedConnection);
					ApplyProductCharacteristics (data, sharedConnection);

					sharedConnection.TransactionCommit();
				}
				catch(System.Exception) 
				{
					// The exception is swallowed: the caller only sees false, and the rollback
					// undoes the deletes already made.
					sharedConnection.TransactionRollback();
					res = false;
				}
			}

			return res;
		}

		/// -----------------------------------------------------------------------------------------

		private void ApplyExternalDefinitions(TransferRdSAPPCDF data, LifespanSharedConnection sharedConnection)
		{

			//Prepare the database repository classes.

			var repositoryED_Version = LifespanDatabaseAccess<EntityED_Version>.Create(sharedConnection);
			// Every repository is created on the shared connection, so its writes join the
			// transaction that Import began.
			var repositoryED_RPD= LifespanDatabaseAccess<EntityED_RPD>.Create(sharedConnection);
			var repositoryED_ImpMeasures = LifespanDatabaseAccess<EntityED_ImprovementMeasures>.Create(sharedConnection);
			var repositoryED_PrevEpcReason = LifespanDatabaseAccess<EntityED_PreviousEPCReason> .Create(sharedConnection);

			//Store the entites to the repository only one row is needed to be stored, updates can
			//overwrite the table values.

			repositoryED_Version.DeleteAll ();
			// Code is always 1, so the version table holds exactly one row after each import.
			repositoryED_Version.Insert (new EntityED_Version() {Code = 1, EDDate = data.EDDate, EDVersion = data.EDVersion} );

			// Each table is emptied and then refilled, so an import fully replaces the table
			// rather than merging into it.
			SaveEntities (repositoryED_RPD, data.RPD);
			SaveEntities (repositoryED_ImpMeasures, data.ImprovementMeasures);
			SaveEntities (repositoryED_PrevEpcReason, data.PreviousEPCReasons);
		}

		/// -----------------------------------------------------------------------------------------

		private void ApplyProductCharacteristics(TransferRdSAPPCDF data, LifespanSharedConnection sharedConnection)
		{
			//Prepare the database repository classes.

			var repositoryPCDF_Version = LifespanDatabaseAccess<EntityPCDF_Version>.Create(sharedConnection);
			// As in the ED step, every repository here uses the shared connection, so these writes
			// commit or roll back with the ED writes.
			var repositoryPCDF_Amendments = LifespanDatabaseAccess<EntityPCDF_Amendments>.Create(sharedConnection);
			var repositoryPCDF_ECOMeasures = LifespanDatabaseAccess<EntityPCDF_ECOMeasures>.Create(sharedConnection);
			var repositoryPCDF_FGHRS = LifespanDatabaseAccess<EntityPCDF_FGHRS>.Create(sharedConnection);
			var repositoryPCDF_FuelPrices = LifespanDatabaseAccess<EntityPCDF_FuelPrices>.Create(sharedConnection);
			var repositoryPCDF_IndicativeCosts = LifespanDatabaseAccess<EntityPCDF_IndicativeCosts>.Create(sharedConnection);
			var repositoryPCDF_InterestRate = LifespanDatabaseAccess<EntityPCDF_InterestRate>.Create(sharedConnection);
			var repositoryPCDF_Manufacturer1 = LifespanDatabaseAccess<EntityPCDF_Manufacturer1>.Create(sharedConnection);
			var repositoryPCDF_Manufacturer2 = LifespanDatabaseAccess<EntityPCDF_Manufacturer2>.Create(sharedConnection);
			var repositoryPCDF_MHCogen = LifespanDatabaseAccess<EntityPCDF_MH_Cogen>.Create(sharedConnection);
			var repositoryPCDF_MHCommunity = LifespanDatabaseAccess<EntityPCDF_MH_CommunityHeat>.Create(sharedConnection);
			var repositoryPCDF_MHCooker = LifespanDatabaseAccess<EntityPCDF_MH_Cooker>.Create(sharedConnection);
			var repositoryPCDF_MHGasOil = LifespanDatabaseAccess<EntityPCDF_MH_GasOil>.Create(sharedConnection);
			var repositoryPCDF_MHHeatingControls = LifespanDatabaseAccess<EntityPCDF_MH_HeatingControls>.Create(sharedConnection);
			var repositoryPCDF_MHHeatingControlRequirements = LifespanDatabaseAccess<EntityPCDF_MH_HeatingControlsRequirements>.Create(sharedConnection);
			var repositoryPCDF_MHHeatPump = LifespanDatabaseAccess<EntityPCDF_MH_HeatPump>.Create(sharedConnection);
			var repositoryPCDF_MHSolidFuel = LifespanDatabaseAccess<EntityPCDF_MH_SolidFuel>.Create(sharedConnection);
			var repositoryPCDF_MHStorage = LifespanDatabaseAccess<EntityPCDF_MH_StorageHeaters>.Create(sharedConnection);
			var repositoryPCDF_MHWarmAir = LifespanDatabaseAccess<EntityPCDF_MH_WarmAir>.Create(sharedConnection);
			var repositoryPCDF_MVHRDucts = LifespanDatabaseAccess<EntityPCDF_MVHR_Ducts>.Create(sharedConnection);
			var repositoryPCDF_MVCentralised = LifespanDatabaseAccess<EntityPCDF_MV_Centralised>.Create(sharedConnection);
			var repositoryPCDF_MVDecentralised = LifespanDatabaseAccess<EntityPCDF_MV_Decentralised>.Create(sharedConnection);
			var repositoryPCDF_MVFactors = LifespanDatabaseAccess<EntityPCDF_MV_Factors>.Create(sharedConnection);
			var repositoryPCDF_Postcodes = LifespanDatabaseAccess<EntityPCDF_Postcodes>.Create(sharedConnection);
			var repositoryPCDF_WWHRS = LifespanDatabaseAccess<EntityPCDF_WWHRS>.Create(sharedConnection);

			//Store the entites to the repository only one row is needed to be stored, updates can
			//overwrite the table values.

			repositoryPCDF_Version.DeleteAll ();
			// The version row and the data tables are committed together, so a stored PCDF version
			// never sits beside a partly written set of tables.
			repositoryPCDF_Version.Insert (new EntityPCDF_Version (){Code = 1, PCDFDate = data.PCDFDate, PCDFVersion = data.PCDFVersion} );

			SaveEntities (repositoryPCDF_Amendments, data.Amendments);
			SaveEntities (repositoryPCDF_ECOMeasures, data.ECOMeasures);
			SaveEntities (repositoryPCDF_FGHRS, data.FGHRS);
			SaveEntities (repositoryPCDF_FuelPrices, data.FuelPrices);
			SaveEntities (repositoryPCDF_IndicativeCosts, data.IndicativeCosts);
			SaveEntities (repositoryPCDF_InterestRate, data.InterestRates);
			SaveEntities (repositoryPCDF_Manufacturer1, data.Manufacturer1);
			SaveEntities (repositoryPCDF_Manufacturer2, data.Manufacturer2);
			SaveEntities (repositoryPCDF_MHCogen, data.Cogen);
			SaveEntities (repositoryPCDF_MHCommunity, data.CommunityHeat);
			SaveEntities (repositoryPCDF_MHCooker, data.Cooker);
			SaveEntities (repositoryPCDF_MHGasOil, data.GasOil);
			SaveEntities (repositoryPCDF_MHHeatingControls, data.HeatingControls);
			SaveEntities (repositoryPCDF_MHHeatingControlRequirements, data.HeatingControlRequirements);
			SaveEntities (repositoryPCDF_MHHeatPump, data.HeatPump);
			SaveEntities (repositoryPCDF_MHSolidFuel, data.SolidFuel);
			SaveEntities (repositoryPCDF_MHStorage, data.StorageHeaters);
			SaveEntities (repositoryPCDF_MHWarmAir, data.WarmAir);
			SaveEntities (repositoryPCDF_MVHRDucts, data.MVHRDucts);
			SaveEntities (repositoryPCDF_MVCentralised, data.MVCentralised);
			SaveEntities (repositoryPCDF_MVDecentralised, data.MVDecentralised);
			SaveEntities (repositoryPCDF_MVFactors, data.MVFactors);
			SaveEntities (repositoryPCDF_Postcodes, data.Postcodes);
			SaveEntities (repositoryPCDF_WWHRS, data.WWHRS);
		}

		/// -----------------------------------------------------------------------------------------

		private void SaveEntities<T>(LifespanDatabaseAccess<T> repos, IList<T> entities) where T : EntityBase, new()
		{
			// The delete comes first, so an empty list leaves the table empty. A null list throws
			// in the loop after the delete, and Import's rollback then restores the table.
			repos.DeleteAll ();

			foreach (T entity in  entities) 
			{
				// Entities are inserted one at a time in list order, and each one is passed to
				// Insert exactly as supplied.
				repos.Insert(entity);
			}
		}
	}
}
