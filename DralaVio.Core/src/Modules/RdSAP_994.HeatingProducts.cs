/*
 * Builds SQL text for the heating product tables and runs it through one access object per table.
 * It either fills cascading pick lists, where each chosen manufacturer, model and version filters
 * the next list, or fetches a single matching product row. Every method builds a bracketed WHERE
 * clause that requires Status "Actual", records the text in the shared strLastSQL field, then
 * opens the table, selects and closes it before reading the rows. Boiler-style tables filter on
 * fuel, while storage heaters filter on a high heat retention flag instead. Two further lookups
 * convert previous EPC reason codes to text and back.
 */
using System.Collections.Generic;
using System;
using System.Linq;

using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
    public partial class RdSAP_994 : ModuleBase
    {
        /// <summary>
        /// Returns the sorted, distinct model names for one manufacturer from the table picked by
        /// strBoilerSelect, so it is the step after the manufacturer choice. If strBoilerSelect
        /// matches none of the seven sources tested below, no query runs and an empty array comes
        /// back, yet strLastSQL still holds the text that was built.
        /// </summary>
        public string[] FindList_BoilerModel(bool bSystem1, string strPrimaryHeatingType2, string strBoilerSelect, string strBoilerManufacturer)
        {
            string strSQL;
            string strTableName;
            string strAltFuel;

            // One entry is added per returned row; DISTINCT in the query keeps repeated model
            // names out of the list.
            List<string> avList = new List<string>();

            // The table name and the access object chosen further down both depend on
            // strBoilerSelect, so the two must name the same table for the typed results to match.
            strTableName = GetBoilerTableName(strBoilerSelect);

            // Boilers that are dual fuel may be coded as gas or lpg
            strAltFuel = ChangeFuelToGasOrLPG(strPrimaryHeatingType2);

            strSQL = "";
            strSQL += "SELECT DISTINCT Model ";
            strSQL += "FROM " + strTableName + " ";
            // The bracket opened here closes just before ORDER BY, and each condition added in
            // between ends with " AND ", so the optional clause below can sit in front of Status
            // without breaking the chain.
            strSQL += "WHERE (";
            // For system 1, or for any source other than the heat pump database, this clause is
            // left out and only the common filters apply.
            if (strBoilerSelect == strBoilerSource_DatabaseHeatPump && !bSystem1)
            {
                // Secondary Heat Source: Do not allow Heat Pump "Space heating and water heating" models to be selected
                strSQL += "ServiceProvision = " + General.sqlText(strWaterHeatingOnly) + " AND ";
            }
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            // The three fuel tests are wrapped in their own brackets. Without them, "Status =
            // 'Actual' AND Fuel = a OR Fuel = b AND Brand = c" would group as (Status AND a) OR (b
            // AND c) and drop the status check for fuel b.
            strSQL += "(Fuel = " + General.sqlText(strPrimaryHeatingType2) + " OR Fuel = " + General.sqlText(strAltFuel) + " OR Fuel = " + General.sqlText("Unknown") + ") AND ";
            strSQL += "Brand = " + General.sqlText(strBoilerManufacturer);
            strSQL += ") ";
            strSQL += "ORDER BY Model";

            // strLastSQL is a single shared field that every query method in this class
            // overwrites, so it only shows the most recent statement.
            strLastSQL = strSQL;

            // Each branch opens its data source, runs Select, and closes again before the loop, so
            // the loop reads only the list that Select already returned.
            if (strBoilerSelect == strBoilerSource_DatabaseGas)
            {
                OpenData_PCDFGasOil();
                var items = objAccessPCDF_MH_GasOil.Select(strSQL);
                CloseData_PCDFGasOil();

                foreach (var _data in items)
                {
                    avList.Add(_data.Model);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseSolidFuel)
            {
                OpenData_PCDFSolidFuel();
                var items = objAccessPCDF_MH_SolidFuel.Select(strSQL);
                CloseData_PCDFSolidFuel();

                foreach (var _data in items)
                {
                    avList.Add(_data.Model);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseCooker)
            {
                OpenData_PCDFCooker();
                var items = objAccessPCDF_MH_Cooker.Select(strSQL);
                CloseData_PCDFCooker();

                foreach (var _data in items)
                {
                    avList.Add(_data.Model);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseCogen)
            {
                OpenData_PCDFCogen();
                var items = objAccessPCDF_MH_Cogen.Select(strSQL);
                CloseData_PCDFCogen();

                foreach (var _data in items)
                {
                    avList.Add(_data.Model);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseHeatPump)
            {
                OpenData_PCDFHeatPump();
                var items = objAccessPCDF_MH_HeatPump.Select(strSQL);
                CloseData_PCDFHeatPump();

                foreach (var _data in items)
                {
                    avList.Add(_data.Model);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseWarmAir)
            {
                OpenData_PCDFWarmAir();
                var items = objAccessPCDF_MH_WarmAir.Select(strSQL);
                CloseData_PCDFWarmAir();

                foreach (var _data in items)
                {
                    avList.Add(_data.Model);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseStorageHeaters)
            {
                OpenData_PCDFStorageHeaters();
                var items = objAccessPCDF_MH_StorageHeaters.Select(strSQL);
                CloseData_PCDFStorageHeaters();

                foreach (var _data in items)
                {
                    avList.Add(_data.Model);
                }
            }
            // ToArray gives an empty array, not null, when no rows matched or no branch ran.
            return avList.ToArray();
        }

        /// <summary>
        /// Next step of the boiler cascade, with the same filters as FindList_BoilerModel plus the
        /// chosen model, returning sorted distinct versions. A model taken from
        /// FindList_BoilerModel with the same arguments matches at least one row here; any other
        /// text gives an empty array.
        /// </summary>
        public string[] FindList_BoilerVersion(bool bSystem1, string strPrimaryHeatingType2, string strBoilerSelect, string strBoilerManufacturer, string strBoilerModel)
        {
            string strSQL;
            string strTableName;
            String strAltFuel;

            List<string> avList = new List<string>();

            strTableName = GetBoilerTableName(strBoilerSelect);

            // Boilers that are dual fuel may be coded as gas or lpg
            strAltFuel = ChangeFuelToGasOrLPG(strPrimaryHeatingType2);

            strSQL = "";
            strSQL += "SELECT DISTINCT Version ";
            strSQL += "FROM " + strTableName + " ";

            // The heat pump ServiceProvision limit is repeated, so a secondary system is offered
            // only versions of the models it was allowed to pick.
            strSQL += "WHERE (";
            if (strBoilerSelect == strBoilerSource_DatabaseHeatPump && !bSystem1)
            {
                // Secondary Heat Source: Do not allow Heat Pump "Space heating and water heating" models to be selected
                strSQL += "ServiceProvision = " + General.sqlText(strWaterHeatingOnly) + " AND ";
            }
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "(Fuel = " + General.sqlText(strPrimaryHeatingType2) + " OR Fuel = " + General.sqlText(strAltFuel) + " OR Fuel = " + General.sqlText("Unknown") + ") AND ";
            strSQL += "Brand = " + General.sqlText(strBoilerManufacturer) + " AND ";
            // Model is the last condition, so it has no trailing " AND " before the closing
            // bracket.
            strSQL += "Model = " + General.sqlText(strBoilerModel);
            strSQL += ") ";
            strSQL += "ORDER BY Version";

            // Overwrites whatever the previous query stored.
            strLastSQL = strSQL;

            // The branch order and the sources tested match FindList_BoilerModel. Adding a source
            // means adding a branch in both methods, plus a table name from GetBoilerTableName.
            if (strBoilerSelect == strBoilerSource_DatabaseGas)
            {
                OpenData_PCDFGasOil();
                var items = objAccessPCDF_MH_GasOil.Select(strSQL);
                CloseData_PCDFGasOil();

                foreach (var _data in items)
                {
                    avList.Add(_data.Version);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseSolidFuel)
            {
                OpenData_PCDFSolidFuel();
                var items = objAccessPCDF_MH_SolidFuel.Select(strSQL);
                CloseData_PCDFSolidFuel();

                foreach (var _data in items)
                {
                    avList.Add(_data.Version);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseCooker)
            {
                OpenData_PCDFCooker();
                var items = objAccessPCDF_MH_Cooker.Select(strSQL);
                CloseData_PCDFCooker();

                foreach (var _data in items)
                {
                    avList.Add(_data.Version);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseCogen)
            {
                OpenData_PCDFCogen();
                var items = objAccessPCDF_MH_Cogen.Select(strSQL);
                CloseData_PCDFCogen();

                foreach (var _data in items)
                {
                    avList.Add(_data.Version);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseHeatPump)
            {
                OpenData_PCDFHeatPump();
                var items = objAccessPCDF_MH_HeatPump.Select(strSQL);
                CloseData_PCDFHeatPump();

                foreach (var _data in items)
                {
                    avList.Add(_data.Version);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseWarmAir)
            {
                OpenData_PCDFWarmAir();
                var items = objAccessPCDF_MH_WarmAir.Select(strSQL);
                CloseData_PCDFWarmAir();

                foreach (var _data in items)
                {
                    avList.Add(_data.Version);
                }
            }

            else if (strBoilerSelect == strBoilerSource_DatabaseStorageHeaters)
            {
                OpenData_PCDFStorageHeaters();
                var items = objAccessPCDF_MH_StorageHeaters.Select(strSQL);
                CloseData_PCDFStorageHeaters();

                foreach (var _data in items)
                {
                    avList.Add(_data.Version);
                }
            }
            // An unmatched strBoilerSelect again yields an empty array.
            return avList.ToArray();
        }

        /// <summary>
        /// Final step of the heat pump cascade, listing distinct heat distribution types for the
        /// chosen brand, model and version. It always queries PCDF_MH_HeatPump, whatever
        /// strBoilerSelect holds.
        /// </summary>
        public string[] FindList_BoilerHeatDistributionType(bool bSystem1, string strPrimaryHeatingType2, string strBoilerSelect, string strBoilerManufacturer, string strBoilerModel, string strBoilerVersion)
        {
            string strSQL;
            string strAltFuel;

            List<string> avList = new List<string>();

            // Boilers that are dual fuel may be coded as gas or lpg
            strAltFuel = ChangeFuelToGasOrLPG(strPrimaryHeatingType2);

            strSQL = "";
            strSQL += "SELECT DISTINCT HeatDistributionType ";
            // The table is fixed here rather than taken from GetBoilerTableName, and the rows are
            // read as heat pump entities for their HeatDistributionType.
            strSQL += "FROM PCDF_MH_HeatPump ";
            strSQL += "WHERE (";
            // The ServiceProvision condition still depends on strBoilerSelect, so when any other
            // source is passed, only the common filters restrict the heat pump rows.
            if (strBoilerSelect == strBoilerSource_DatabaseHeatPump && !bSystem1)
            {
                // Secondary Heat Source: Do not allow Heat Pump "Space heating and water heating" models to be selected
                strSQL += "ServiceProvision = " + General.sqlText(strWaterHeatingOnly) + " AND ";
            }
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "(Fuel = " + General.sqlText(strPrimaryHeatingType2) + " OR Fuel = " + General.sqlText(strAltFuel) + " OR Fuel = " + General.sqlText("Unknown") + ") AND ";
            strSQL += "Brand = " + General.sqlText(strBoilerManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strBoilerModel) + " AND ";
            // The version must come from FindList_BoilerVersion with the same earlier arguments
            // for this list to be non-empty.
            strSQL += "Version = " + General.sqlText(strBoilerVersion);
            strSQL += ") ";
            strSQL += "ORDER BY HeatDistributionType";

            strLastSQL = strSQL;

            // Opened, queried and closed in that order; the loop below reads the returned list
            // after the close.
            OpenData_PCDFHeatPump();
            var items = objAccessPCDF_MH_HeatPump.Select(strSQL);
            CloseData_PCDFHeatPump();

            foreach (var _data in items)
            {
                avList.Add(_data.HeatDistributionType);
            }
            return avList.ToArray();
        }

        /// <summary>
        /// Starts the storage heater cascade, which continues through FindList_SHModel and
        /// FindList_SHVersion to Find_PCDFStorageHeaters. The filters are Status and
        /// HighHeatRetention only, with no fuel condition, so every brand that has any Actual
        /// heater with that flag value is listed.
        /// </summary>
        public string[] FindList_SHManufacturer(bool bHighHeatRetention)
        {
            string strSQL;
            string strTableName;
            string strHighHeatRetention;
            List<string> avList = new List<string>();

            // The table name is resolved with the storage heater source constant, so it comes from
            // the same mapping the boiler lists use.
            strTableName = GetBoilerTableName(strBoilerSource_DatabaseStorageHeaters);
            // The column is compared as quoted text, so the bool is first turned into the yes/no
            // string that General.BooleanToYesNo returns.
            strHighHeatRetention = General.BooleanToYesNo(bHighHeatRetention);

            strSQL = "";
            strSQL += "SELECT DISTINCT Brand ";
            strSQL += "FROM " + strTableName + " ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            // The last condition carries no trailing " AND " before the closing bracket.
            strSQL += "HighHeatRetention = " + General.sqlText(strHighHeatRetention);
            strSQL += ") ";
            strSQL += "ORDER BY Brand";

            strLastSQL = strSQL;

            OpenData_PCDFStorageHeaters();
            var items = objAccessPCDF_MH_StorageHeaters.Select(strSQL);
            CloseData_PCDFStorageHeaters();

            foreach (var _data in items)
            {
                avList.Add(_data.Brand);
            }
            return avList.ToArray();
        }

        /// <summary>
        /// Lists the sorted distinct models for one storage heater brand with the given retention
        /// flag. Pass the same flag used for FindList_SHManufacturer, or a brand listed under true
        /// may return nothing under false.
        /// </summary>
        public string[] FindList_SHModel(bool bSHHighHeatRetention, string strSHManufacturer)
        {
            string strSQL;
            string strTableName;
            string strHighHeatRetention;
            List<string> avList = new List<string>();

            strTableName = GetBoilerTableName(strBoilerSource_DatabaseStorageHeaters);
            strHighHeatRetention = General.BooleanToYesNo(bSHHighHeatRetention);

            strSQL = "";
            strSQL += "SELECT DISTINCT Model ";
            strSQL += "FROM " + strTableName + " ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "HighHeatRetention = " + General.sqlText(strHighHeatRetention) + " AND ";
            // The brand text is compared with equality, so it has to match the stored Brand value
            // exactly as FindList_SHManufacturer returned it.
            strSQL += "Brand = " + General.sqlText(strSHManufacturer);
            strSQL += ") ";
            strSQL += "ORDER BY Model";

            strLastSQL = strSQL;

            OpenData_PCDFStorageHeaters();
            var items = objAccessPCDF_MH_StorageHeaters.Select(strSQL);
            CloseData_PCDFStorageHeaters();

            foreach (var _data in items)
            {
                avList.Add(_data.Model);
            }
            return avList.ToArray();
        }

        /// <summary>
        /// Lists the sorted distinct versions for the chosen storage heater brand and model, again
        /// under the same retention flag as the earlier steps.
        /// </summary>
        public string[] FindList_SHVersion(bool bSHHighHeatRetention, string strSHManufacturer, string strSHModel)
        {
            string strSQL;
            string strTableName;
            string strHighHeatRetention;
            List<string> avList = new List<string>();

            strTableName = GetBoilerTableName(strBoilerSource_DatabaseStorageHeaters);
            strHighHeatRetention = General.BooleanToYesNo(bSHHighHeatRetention);

            strSQL = "";
            strSQL += "SELECT DISTINCT Version ";
            strSQL += "FROM " + strTableName + " ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "HighHeatRetention = " + General.sqlText(strHighHeatRetention) + " AND ";
            strSQL += "Brand = " + General.sqlText(strSHManufacturer) + " AND ";
            // The model is the last condition, so no " AND " follows it.
            strSQL += "Model = " + General.sqlText(strSHModel);
            strSQL += ") ";
            strSQL += "ORDER BY Version";

            strLastSQL = strSQL;

            OpenData_PCDFStorageHeaters();
            var items = objAccessPCDF_MH_StorageHeaters.Select(strSQL);
            CloseData_PCDFStorageHeaters();

            foreach (var _data in items)
            {
                avList.Add(_data.Version);
            }
            return avList.ToArray();
        }

        /// <summary>
        /// Maps a numeric reason code to its text. It returns strNotApplicable when no row has that
        /// code, and the first returned row when several do.
        /// </summary>
        public string Find_PreviousEPC_Reason_Text(int intReasonCode)
        {
            string strSQL;
            IList<EntityED_PreviousEPCReason> dt;
            string strText = strNotApplicable;

            //-----------------------------------------------------------------
            // ED Previous EPC Reason
            //-----------------------------------------------------------------

            strSQL = "";
            strSQL += "SELECT * ";
            strSQL += "FROM ED_PreviousEPCReason ";
            // The code is an int, so it goes in unquoted through ToString instead of
            // General.sqlText.
            strSQL += "WHERE (ReasonCode = " + intReasonCode.ToString() + ")";

            strLastSQL = strSQL;

            OpenData_EDPreviousEPCReason();
            dt = objAccessED_PreviousEPCReason.Select(strSQL);
            CloseData_EDPreviousEPCReason();


            // The Count check keeps First() from throwing InvalidOperationException on an empty
            // result and leaves the default text in place.
            if (dt.Count > 0)
            {
                strText = dt.First().ReasonText;
            }
            return strText;
        }

        /// <summary>
        /// The reverse of Find_PreviousEPC_Reason_Text: text in, code out, with 0 when nothing
        /// matches. A missing code first comes back as strNotApplicable, and that text turns into 0
        /// here unless it is itself stored as a reason text.
        /// </summary>
        public int Find_PreviousEPC_Reason_Code(string strReasonText)
        {
            string strSQL;
            IList<EntityED_PreviousEPCReason> dt;
            int intCode = 0;

            //-----------------------------------------------------------------
            // ED Previous EPC Reason
            //-----------------------------------------------------------------

            strSQL = "";
            strSQL += "SELECT * ";
            strSQL += "FROM ED_PreviousEPCReason ";
            // Unlike the code lookup, the text is passed through General.sqlText, because
            // ReasonText is compared as a string.
            strSQL += "WHERE (ReasonText = " + General.sqlText(strReasonText) + ")";

            strLastSQL = strSQL;

            OpenData_EDPreviousEPCReason();
            dt = objAccessED_PreviousEPCReason.Select(strSQL);
            CloseData_EDPreviousEPCReason();

            if (dt.Count > 0)
            {
                // With duplicate texts, the code of the first returned row wins.
                intCode = dt.First().ReasonCode;
            }
            return intCode;
        }

        /// <summary>
        /// Fetches the full gas/oil row for the chosen brand, model and version, using the same
        /// three-way fuel filter as the lists. It returns null when no Actual row matches, and the
        /// first row if several do.
        /// </summary>
        public EntityPCDF_MH_GasOil Find_PCDFGasOil(bool bSystem1, string strPrimaryHeatingType2, string strBoilerSelect, string strBoilerManufacturer, string strBoilerModel, string strBoilerVersion)
        {
            string strSQL;
            String strAltFuel;
            IList<EntityPCDF_MH_GasOil> dt;
            EntityPCDF_MH_GasOil dr = null;

            // Boilers that are dual fuel may be coded as gas or lpg
            strAltFuel = ChangeFuelToGasOrLPG(strPrimaryHeatingType2);

            strSQL = "";
            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_MH_GasOil ";
            strSQL += "WHERE (";
            // There is no ServiceProvision condition here; that restriction exists only in the
            // heat pump list queries.
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "(Fuel = " + General.sqlText(strPrimaryHeatingType2) + " OR Fuel = " + General.sqlText(strAltFuel) + " OR Fuel = " + General.sqlText("Unknown") + ") AND ";
            strSQL += "Brand = " + General.sqlText(strBoilerManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strBoilerModel) + " AND ";
            strSQL += "Version = " + General.sqlText(strBoilerVersion);
            // There is no ORDER BY, so when several rows match, the row that First() picks depends
            // on the order the access layer returns.
            strSQL += ")";

            strLastSQL = strSQL;

            OpenData_PCDFGasOil();
            dt = objAccessPCDF_MH_GasOil.Select(strSQL);
            CloseData_PCDFGasOil();

            // Callers get null rather than an exception when the selection has no row, so they
            // need to check the result before reading fields.
            if (dt.Count > 0)
            {
                dr = dt.First();
            }
            return dr;
        }


        /// <summary>
        /// Fetches one solid fuel row for brand, model and version. Unlike the gas/oil lookup, the
        /// fuel condition accepts only the given fuel or "Unknown"; no alternative from
        /// ChangeFuelToGasOrLPG is included.
        /// </summary>
        public EntityPCDF_MH_SolidFuel Find_PCDFSolidFuel(bool bSystem1, string strPrimaryHeatingType2, string strBoilerSelect, string strBoilerManufacturer, string strBoilerModel, string strBoilerVersion)
        {
            string strSQL;
            IList<EntityPCDF_MH_SolidFuel> dt;
            EntityPCDF_MH_SolidFuel dr = null;

            strSQL = "";
            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_MH_SolidFuel ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "(Fuel = " + General.sqlText(strPrimaryHeatingType2) + " OR Fuel = " + General.sqlText("Unknown") + ") AND ";
            strSQL += "Brand = " + General.sqlText(strBoilerManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strBoilerModel) + " AND ";
            strSQL += "Version = " + General.sqlText(strBoilerVersion);
            strSQL += ")";

            strLastSQL = strSQL;

            OpenData_PCDFSolidFuel();
            dt = objAccessPCDF_MH_SolidFuel.Select(strSQL);
            CloseData_PCDFSolidFuel();

            if (dt.Count > 0)
            {
                // First matching row, or null if the list is empty.
                dr = dt.First();
            }
            return dr;
        }

        /// <summary>
        /// Fetches one cooker row for brand, model and version, matching the given fuel, its
        /// alternative, or "Unknown".
        /// </summary>
        public EntityPCDF_MH_Cooker Find_PCDFCooker(bool bSystem1, string strPrimaryHeatingType2, string strBoilerSelect, string strBoilerManufacturer, string strBoilerModel, string strBoilerVersion)
        {
            string strSQL;
            String strAltFuel;
            IList<EntityPCDF_MH_Cooker> dt;
            EntityPCDF_MH_Cooker dr = null;

            // Boilers that are dual fuel may be coded as gas or lpg
            strAltFuel = ChangeFuelToGasOrLPG(strPrimaryHeatingType2);

            strSQL = "";
            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_MH_Cooker ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "(Fuel = " + General.sqlText(strPrimaryHeatingType2) + " OR Fuel = " + General.sqlText(strAltFuel) + " OR Fuel = " + General.sqlText("Unknown") + ") AND ";
            strSQL += "Brand = " + General.sqlText(strBoilerManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strBoilerModel) + " AND ";
            strSQL += "Version = " + General.sqlText(strBoilerVersion);
            strSQL += ")";

            strLastSQL = strSQL;

            OpenData_PCDFCooker();
            dt = objAccessPCDF_MH_Cooker.Select(strSQL);
            CloseData_PCDFCooker();

            if (dt.Count > 0)
            {
                // First matching row, or null if nothing matched.
                dr = dt.First();
            }
            return dr;
        }

        /// <summary>
        /// Fetches one cogeneration row for brand, model and version, with the same three-way fuel
        /// filter as the gas/oil lookup.
        /// </summary>
        public EntityPCDF_MH_Cogen Find_PCDFCogen(bool bSystem1, string strPrimaryHeatingType2, string strBoilerSelect, string strBoilerManufacturer, string strBoilerModel, string strBoilerVersion)
        {
            string strSQL;
            String strAltFuel;
            IList<EntityPCDF_MH_Cogen> dt;
            EntityPCDF_MH_Cogen dr = null;

            // Boilers that are dual fuel may be coded as gas or lpg
            strAltFuel = ChangeFuelToGasOrLPG(strPrimaryHeatingType2);

            strSQL = "";
            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_MH_Cogen ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "(Fuel = " + General.sqlText(strPrimaryHeatingType2) + " OR Fuel = " + General.sqlText(strAltFuel) + " OR Fuel = " + General.sqlText("Unknown") + ") AND ";
            strSQL += "Brand = " + General.sqlText(strBoilerManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strBoilerModel) + " AND ";
            strSQL += "Version = " + General.sqlText(strBoilerVersion);
            strSQL += ")";

            strLastSQL = strSQL;

            OpenData_PCDFCogen();
            dt = objAccessPCDF_MH_Cogen.Select(strSQL);
            CloseData_PCDFCogen();

            if (dt.Count > 0)
            {
                // First matching row, or null.
                dr = dt.First();
            }
            return dr;
        }


        /// <summary>
        /// Fetches one heat pump row, keyed additionally by the heat distribution type chosen from
        /// FindList_BoilerHeatDistributionType. The fuel condition takes only the given fuel or
        /// "Unknown".
        /// </summary>
        public EntityPCDF_MH_HeatPump Find_PCDFHeatPump(bool bSystem1, string strPrimaryHeatingType2, string strBoilerSelect, string strBoilerManufacturer, string strBoilerModel, string strBoilerVersion, string strBoilerHeatDistributionType)
        {
            string strSQL;
            IList<EntityPCDF_MH_HeatPump> dt;
            EntityPCDF_MH_HeatPump dr = null;

            strSQL = "";
            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_MH_HeatPump ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "(Fuel = " + General.sqlText(strPrimaryHeatingType2) + " OR Fuel = " + General.sqlText("Unknown") + ") AND ";
            strSQL += "Brand = " + General.sqlText(strBoilerManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strBoilerModel) + " AND ";
            strSQL += "Version = " + General.sqlText(strBoilerVersion) + " AND ";
            // Heat distribution type is the extra key, so a brand, model and version with several
            // distribution types resolves to the row for the one passed in.
            strSQL += "HeatDistributionType = " + General.sqlText(strBoilerHeatDistributionType);
            strSQL += ")";

            strLastSQL = strSQL;

            OpenData_PCDFHeatPump();
            dt = objAccessPCDF_MH_HeatPump.Select(strSQL);
            CloseData_PCDFHeatPump();

            if (dt.Count > 0)
            {
                // First matching row, or null when the combination is absent.
                dr = dt.First();
            }
            return dr;
        }

        /// <summary>
        /// Fetches one warm air row for brand, model and version, with the same three-way fuel
        /// filter as the gas/oil lookup.
        /// </summary>
        public EntityPCDF_MH_WarmAir Find_PCDFWarmAir(bool bSystem1, string strPrimaryHeatingType2, string strBoilerSelect, string strBoilerManufacturer, string strBoilerModel, string strBoilerVersion)
        {
            string strSQL;
            String strAltFuel;
            IList<EntityPCDF_MH_WarmAir> dt;
            EntityPCDF_MH_WarmAir dr = null;

            // Boilers that are dual fuel may be coded as gas or lpg
            strAltFuel = ChangeFuelToGasOrLPG(strPrimaryHeatingType2);

            strSQL = "";
            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_MH_WarmAir ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "(Fuel = " + General.sqlText(strPrimaryHeatingType2) + " OR Fuel = " + General.sqlText(strAltFuel) + " OR Fuel = " + General.sqlText("Unknown") + ") AND ";
            strSQL += "Brand = " + General.sqlText(strBoilerManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strBoilerModel) + " AND ";
            strSQL += "Version = " + General.sqlText(strBoilerVersion);
            strSQL += ")";

            strLastSQL = strSQL;

            OpenData_PCDFWarmAir();
            dt = objAccessPCDF_MH_WarmAir.Select(strSQL);
            CloseData_PCDFWarmAir();

            if (dt.Count > 0)
            {
                // First matching row, or null.
                dr = dt.First();
            }
            return dr;
        }

        /// <summary>
        /// Ends the storage heater cascade, fetching the row for brand, model and version under the
        /// retention flag, with no fuel condition. It returns null when none match.
        /// </summary>
        public EntityPCDF_MH_StorageHeaters Find_PCDFStorageHeaters(bool bSHHighHeatRetention, string strSHManufacturer, string strSHModel, string strSHVersion)
        {
            string strSQL;
            string strHighHeatRetention;
            IList<EntityPCDF_MH_StorageHeaters> dt;
            EntityPCDF_MH_StorageHeaters dr = null;

            // The flag goes through the same General.BooleanToYesNo conversion as the SH lists, so
            // the same bool finds the rows those lists showed.
            strHighHeatRetention = General.BooleanToYesNo(bSHHighHeatRetention);

            strSQL = "";
            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_MH_StorageHeaters ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "HighHeatRetention = " + General.sqlText(strHighHeatRetention) + " AND ";
            strSQL += "Brand = " + General.sqlText(strSHManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strSHModel) + " AND ";
            strSQL += "Version = " + General.sqlText(strSHVersion);
            strSQL += ")";

            strLastSQL = strSQL;

            OpenData_PCDFStorageHeaters();
            dt = objAccessPCDF_MH_StorageHeaters.Select(strSQL);
            CloseData_PCDFStorageHeaters();

            if (dt.Count > 0)
            {
                // First matching row; without a match, dr stays null.
                dr = dt.First();
            }
            return dr;
        }
    }
}
