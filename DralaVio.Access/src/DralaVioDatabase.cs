using System;
using System.Linq;
using System.Reflection;
using DralaVio.Access.Entities;
using SQLite;

namespace DralaVio.Access
{
	/// <summary>
	/// Creates the local database: one table per entity, and the SAP and PCDF reference tables
	/// filled through DralaVioDatabase_FillTablesSAP while they are still empty. An error is kept
	/// for GetErrorMessage and GetStackTrace instead of being thrown.
	/// </summary>
	public class DralaVioDatabase : IDisposable
	{
		public const string DatabaseName = "dralavio.db";

		private LifespanSharedConnection mDatabase;
		private string mErrorMessage;
		private string mStackTrace;

		public DralaVioDatabase(bool bFillTables)
		{
			try
			{
				mDatabase = LifespanSharedConnection.Create();
				CreateTables(mDatabase.Connection, bFillTables);
			}
			catch (Exception ex)
			{
				mErrorMessage = ex.Message;
				mStackTrace = ex.StackTrace;
			}
		}

		/// <summary>
		/// The message of the error met while creating the database, or null.
		/// </summary>
		public string GetErrorMessage()
		{
			return mErrorMessage;
		}

		/// <summary>
		/// The stack trace of the error met while creating the database, or null.
		/// </summary>
		public string GetStackTrace()
		{
			return mStackTrace;
		}

		public void Dispose()
		{
			mDatabase?.Dispose();
		}

		/// <summary>
		/// Creates the missing tables and columns; with bFillTables, fills the reference tables in
		/// one transaction when they are empty.
		/// </summary>
		internal static void CreateTables(SQLiteConnection db, bool bFillTables)
		{
			var entities = typeof(EntityBase).GetTypeInfo().Assembly.GetTypes()
				.Where(t => typeof(EntityBase).IsAssignableFrom(t) && !t.GetTypeInfo().IsAbstract && t != typeof(EntityModifiableBase));
			foreach (Type entity in entities)
			{
				db.CreateTable(entity);
			}
			db.CreateTable<EntityVersion>();

			if (bFillTables && db.Table<EntitySAP_SecondaryHeating>().Count() == 0)
			{
				db.RunInTransaction(() =>
				{
					DralaVioDatabase_FillTablesSAP.FillSAP_SecondaryHeating(ref db);
					DralaVioDatabase_FillTablesSAP.FillSAP_WaterHeatingSystems(ref db);
					DralaVioDatabase_FillTablesSAP.FillSAP_KeepHotLosses(ref db);
					DralaVioDatabase_FillTablesSAP.FillSAP_WSCF(ref db);
					DralaVioDatabase_FillTablesSAP.FillSAP_SecondaryFraction(ref db);
					DralaVioDatabase_FillTablesSAP.FillSAP_VariableHeatingDuration(ref db);
					DralaVioDatabase_FillTablesSAP.FillSAP_DistributionLossFactors(ref db);
					DralaVioDatabase_FillTablesSAP.FillSAP_BoilerConversionCoefficients(ref db);
					DralaVioDatabase_FillTablesSAP.FillSAP_MonthlyValuesUK(ref db);
					DralaVioDatabase_FillTablesSAP.FillED_Version(ref db);
					DralaVioDatabase_FillTablesSAP.FillED_PreviousEPCReason(ref db);
					DralaVioDatabase_FillTablesSAP.FillED_RPD(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_Version(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_Amendments(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_FuelPrices(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_ECOMeasures(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_IndicativeCosts(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_InterestRate(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_Manufacturer1(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_Manufacturer2(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_MH_WarmAir(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_MH_StorageHeaters(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_MH_CommunityHeat(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_MV_Decentralised(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_MV_Factors(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_MVHR_Ducts(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_FGHRS(ref db);
					DralaVioDatabase_FillTablesSAP.FillPCDF_WWHRS(ref db);
					DralaVioDatabase_FillTablesSAP.FillSAP_HeatingSystems(ref db);
					DralaVioDatabase_FillTablesSAP.FillSAP_HeatingSystemControls(ref db);
					DralaVioDatabase_FillTablesSAP.FillLookupDescription_RdSAP(ref db);
				});
			}
		}
	}
}
