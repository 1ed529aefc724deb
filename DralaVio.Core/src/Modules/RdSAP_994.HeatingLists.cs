/*
 * Builds the option lists and single-record lookups that the RdSAP heating screens draw from SAP
 * and PCDF tables. Most methods follow the same pattern: they build a SQL string, store it in
 * strLastSQL, open the matching data accessor, run Select, close the accessor, and then project
 * one column into a string array or return the first row (or null). The PCDF heating-control and
 * FGHRS methods form cascades: manufacturer, then model, then version, then the full record. Each
 * step repeats the previous filter and adds the value chosen at the step before. A few lists are
 * fixed in code and are controlled by instance flags such as bShowFlue or by
 * intDesignFlowTemperatureOptions. The meter-type list combines tariff lookups with a regional
 * 24-hour check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
    public partial class RdSAP_994 : ModuleBase
    {
        /// <summary>
        /// Returns the distinct control types for one heating-system group, ordered by
        /// ControlOrder, skipping rows marked ExcludeRDSAP. When bSystem1 is true,
        /// strControlType_NotRelevant is left out. This matches FindList_PrimaryHeatingEmitterType,
        /// which offers that value only when bSystem1 is false. An unknown group gives an empty
        /// array, not null.
        /// </summary>
        public string[] FindList_PrimaryHeatingControlType(bool bSystem1, int intPrimaryHeatingGroup)
        {
            string strSQL = "";
            List<string> list = new List<string>();

            strSQL += "SELECT DISTINCT ControlType ";
            strSQL += "FROM SAP_HeatingSystemControls ";
            strSQL += "WHERE (";
            // The group number goes into the SQL as a plain integer, so it needs no quoting.
            strSQL += "[Group] = " + intPrimaryHeatingGroup.ToString() + " AND ";
            if (bSystem1)
            {
                strSQL += "ControlType <> " + General.sqlText(strControlType_NotRelevant) + " AND ";
            }
            strSQL += "ExcludeRDSAP = 0"; //SAP9.94
            strSQL += ") ";
            strSQL += "ORDER BY ControlOrder";
            
            // strLastSQL is shared instance state that holds the text of the most recent query, so
            // it can be read after the call. Each query method overwrites it before running its
            // own query.
            strLastSQL = strSQL;
            // Every open is paired with a close around the single Select. The rows are copied into
            // the local list only after the accessor is closed, so the method reads only the
            // returned list.
            OpenData_SAPHeatingSystemControls();
            IList<EntitySAP_HeatingSystemControls> temp = objAccessSAP_HeatingSystemControls.Select(strSQL);
            CloseData_SAPHeatingSystemControls();
            foreach (EntitySAP_HeatingSystemControls t in temp)
            {
                list.Add(t.ControlType);
            }

            return list.ToArray();

        }

        /// <summary>
        /// Looks up the full control row for a group and control type, normally one picked from
        /// FindList_PrimaryHeatingControlType. The method returns the first matching row, or null
        /// when none matches, so callers must check for null before reading fields.
        /// </summary>
        public EntitySAP_HeatingSystemControls Find_SAPHeatingSystemControls(int intPrimaryHeatingGroup, string strPrimaryHeatingControlType)
        {
            string strSQL = "";
            IList<EntitySAP_HeatingSystemControls> temp;
            EntitySAP_HeatingSystemControls entity = null;

            strSQL = "";
            strSQL += "SELECT * ";
            strSQL += "FROM SAP_HeatingSystemControls ";
            strSQL += "WHERE (";
            strSQL += "[Group] = " + intPrimaryHeatingGroup.ToString() + " AND ";
            strSQL += "ControlType == " + General.sqlText(strPrimaryHeatingControlType) + " AND ";
            strSQL += "ExcludeRDSAP = 0"; //SAP9.94
            strSQL += ")";
            
            strLastSQL = strSQL;
            OpenData_SAPHeatingSystemControls();
            temp = objAccessSAP_HeatingSystemControls.Select(strSQL);
            CloseData_SAPHeatingSystemControls();
            if (temp.Count > 0)
            {
                entity = temp[0];
            }

            return entity;

        }

        /// <summary>
        /// Reports whether at least one current PCDF control record matches the given control
        /// family, heating category, fuel and capabilities. It uses the same WHERE clause as the
        /// manufacturer/model/version cascade below, so a true result means
        /// FindList_PCDFHeatingControls_Manufacturer will return at least one brand.
        /// </summary>
        public bool HasData_PCDFHeatingControls(bool bTTZC, int intPrimaryHeatingCategory, int intFuelCodePrimary, int intControlCapabilities)
        {
            string strSQL = "";
            string strControlType;

            // bTTZC chooses between the two control families the PCDF filter is matched against:
            // strControlType_TTZC when true, strControlType_WC otherwise. The chosen value is then
            // matched with LIKE, not equality.
            if (bTTZC)
            {
                strControlType = strControlType_TTZC;
            }
            else
            {
                strControlType = strControlType_WC;
            }

            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_MH_HeatingControls ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "ControlType LIKE " + General.sqlLikeText(strControlType) + " AND ";
            strSQL += "HeatingCategory = " + intPrimaryHeatingCategory.ToString() + " AND ";
            strSQL += "FuelCode = " + intFuelCodePrimary.ToString() + " AND ";
            // With capabilities above zero, the bitwise test under the usual reading of & keeps
            // rows whose required bits are all present in the capabilities. For example,
            // capabilities 6 (binary 110) pass a requirement of 2 but fail a requirement of 1 or
            // 3. With zero or a negative value, only rows that require nothing
            // (ControlRequirements = 0) pass.
            if (intControlCapabilities > 0)
            {
                strSQL += intControlCapabilities.ToString() + " & ControlRequirements = [ControlRequirements]";
            }
            else
            {
                strSQL += "ControlRequirements = 0";
            }
            strSQL += ")";
            
            strLastSQL = strSQL;
            OpenData_PCDFHeatingControls();
            IList<EntityPCDF_MH_HeatingControls> temp = objAccessPCDF_MH_HeatingControls.Select(strSQL);
            CloseData_PCDFHeatingControls();
            return temp.Count > 0;
        }

        /// <summary>
        /// Maps a fuel code taken from XML to the FuelCodeOLD value of the first matching
        /// PCDF_FuelPrices row. The method returns 0 when no row matches, so 0 doubles as "not
        /// found".
        /// </summary>
        public int FindFuelCodeRDSAP(int intFuelCodeXML)
        {
            string strSQL = "";

            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_FuelPrices ";
            strSQL += "WHERE (FuelCode = " + intFuelCodeXML.ToString() + ")";
            
            strLastSQL = strSQL;
            OpenData_PCDFFuelPrices();
            IList<EntityPCDF_FuelPrices> temp = objAccessPCDF_FuelPrices.Select(strSQL);
            // In this method the accessor is closed after the first row is read, not straight
            // after Select as in the other lookups.
            int intFuelCodeRDSAP = 0;
            if (temp.Count > 0)
            {
                intFuelCodeRDSAP = temp.First().FuelCodeOLD;
            }
            CloseData_PCDFFuelPrices();
            return intFuelCodeRDSAP;
        }

        /// <summary>
        /// First step of the PCDF control cascade: returns the distinct brands, in alphabetical
        /// order, that pass the shared filter of status "Actual", control family, heating category,
        /// fuel and capability mask.
        /// </summary>
        public string[] FindList_PCDFHeatingControls_Manufacturer(bool bTTZC, int intPrimaryHeatingCategory, int intFuelCodePrimary, int intControlCapabilities)
        {
            string strSQL = "";
            string strControlType;
            List<string> list = new List<string>();

            if (bTTZC)
            {
                strControlType = strControlType_TTZC;
            }
            else
            {
                strControlType = strControlType_WC;
            }

            strSQL += "SELECT DISTINCT Brand ";
            strSQL += "FROM PCDF_MH_HeatingControls ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "ControlType LIKE " + General.sqlLikeText(strControlType) + " AND ";
            strSQL += "HeatingCategory = " + intPrimaryHeatingCategory.ToString() + " AND ";
            strSQL += "FuelCode = " + intFuelCodePrimary.ToString() + " AND ";
            // This branch and the one in HasData_PCDFHeatingControls build the same clause. The
            // tail has no trailing AND here because the capability test is the last condition.
            if (intControlCapabilities > 0)
            {
                strSQL += intControlCapabilities.ToString() + " & ControlRequirements = [ControlRequirements]";
            }
            else
            {
                strSQL += "ControlRequirements = 0";
            }
            strSQL += ") ";
            strSQL += "ORDER BY Brand";
            
            strLastSQL = strSQL;
            OpenData_PCDFHeatingControls();
            IList<EntityPCDF_MH_HeatingControls> temp = objAccessPCDF_MH_HeatingControls.Select(strSQL);
            CloseData_PCDFHeatingControls();
            foreach (EntityPCDF_MH_HeatingControls t in temp)
            {
                list.Add(t.Brand);
            }

            return list.ToArray();

        }

        /// <summary>
        /// Second step of the cascade: adds Brand = strManufacturer to the shared filter and
        /// returns distinct models in order. The first four filter arguments must match the ones
        /// used for the manufacturer list, or the chosen brand may not be found.
        /// </summary>
        public string[] FindList_PCDFHeatingControls_Model(bool bTTZC, int intPrimaryHeatingCategory, int intFuelCodePrimary, int intControlCapabilities, string strManufacturer)
        {
            string strSQL = "";
            string strControlType;
            List<string> list = new List<string>();

            if (bTTZC)
            {
                strControlType = strControlType_TTZC;
            }
            else
            {
                strControlType = strControlType_WC;
            }

            strSQL += "SELECT DISTINCT Model ";
            strSQL += "FROM PCDF_MH_HeatingControls ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "ControlType LIKE " + General.sqlLikeText(strControlType) + " AND ";
            strSQL += "HeatingCategory = " + intPrimaryHeatingCategory.ToString() + " AND ";
            strSQL += "FuelCode = " + intFuelCodePrimary.ToString() + " AND ";
            // Both capability branches end in " AND " here, because the brand condition follows.
            if (intControlCapabilities > 0)
            {
                strSQL += intControlCapabilities.ToString() + " & ControlRequirements = [ControlRequirements] AND ";
            }
            else
            {
                strSQL += "ControlRequirements = 0 AND ";
            }
            strSQL += "Brand = " + General.sqlText(strManufacturer);
            strSQL += ") ";
            strSQL += "ORDER BY Model";
            
            strLastSQL = strSQL;
            OpenData_PCDFHeatingControls();
            IList<EntityPCDF_MH_HeatingControls> temp = objAccessPCDF_MH_HeatingControls.Select(strSQL);
            CloseData_PCDFHeatingControls();
            foreach (EntityPCDF_MH_HeatingControls t in temp)
            {
                list.Add(t.Model);
            }

            return list.ToArray();

        }

        /// <summary>
        /// Third step of the cascade: narrows by brand and model and returns distinct versions in
        /// order. As with the model step, all earlier arguments must be the same values used in the
        /// earlier steps.
        /// </summary>
        public string[] FindList_PCDFHeatingControls_Version(bool bTTZC, int intPrimaryHeatingCategory, int intFuelCodePrimary, int intControlCapabilities, string strManufacturer, string strModel)
        {
            string strSQL = "";
            string strControlType;
            List<string> list = new List<string>();

            if (bTTZC)
            {
                strControlType = strControlType_TTZC;
            }
            else
            {
                strControlType = strControlType_WC;
            }

            strSQL += "SELECT DISTINCT Version ";
            strSQL += "FROM PCDF_MH_HeatingControls ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "ControlType LIKE " + General.sqlLikeText(strControlType) + " AND ";
            strSQL += "HeatingCategory = " + intPrimaryHeatingCategory.ToString() + " AND ";
            strSQL += "FuelCode = " + intFuelCodePrimary.ToString() + " AND ";
            if (intControlCapabilities > 0)
            {
                strSQL += intControlCapabilities.ToString() + " & ControlRequirements = [ControlRequirements] AND ";
            }
            else
            {
                strSQL += "ControlRequirements = 0 AND ";
            }
            strSQL += "Brand = " + General.sqlText(strManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strModel);
            strSQL += ") ";
            strSQL += "ORDER BY Version";
            
            strLastSQL = strSQL;
            OpenData_PCDFHeatingControls();
            IList<EntityPCDF_MH_HeatingControls> temp = objAccessPCDF_MH_HeatingControls.Select(strSQL);
            CloseData_PCDFHeatingControls();
            foreach (EntityPCDF_MH_HeatingControls t in temp)
            {
                list.Add(t.Version);
            }

            return list.ToArray();

        }

        /// <summary>
        /// Final step of the cascade: returns the first record matching every filter plus the
        /// chosen brand, model and version, or null when no record matches.
        /// </summary>
        public EntityPCDF_MH_HeatingControls Find_PCDFHeatingControls(bool bTTZC, int intPrimaryHeatingCategory, int intFuelCodePrimary, int intControlCapabilities, string strManufacturer, string strModel, string strVersion)
        {
            string strSQL = "";
            string strControlType;
            IList<EntityPCDF_MH_HeatingControls> temp;
            EntityPCDF_MH_HeatingControls entity = null;

            if (bTTZC)
            {
                strControlType = strControlType_TTZC;
            }
            else
            {
                strControlType = strControlType_WC;
            }

            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_MH_HeatingControls ";
            strSQL += "WHERE (";
            strSQL += "Status = " + General.sqlText("Actual") + " AND ";
            strSQL += "ControlType LIKE " + General.sqlLikeText(strControlType) + " AND ";
            strSQL += "HeatingCategory = " + intPrimaryHeatingCategory.ToString() + " AND ";
            strSQL += "FuelCode = " + intFuelCodePrimary.ToString() + " AND ";
            if (intControlCapabilities > 0)
            {
                strSQL += intControlCapabilities.ToString() + " & ControlRequirements = [ControlRequirements] AND ";
            }
            else
            {
                strSQL += "ControlRequirements = 0 AND ";
            }
            strSQL += "Brand = " + General.sqlText(strManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strModel) + " AND ";
            strSQL += "Version = " + General.sqlText(strVersion);
            strSQL += ")";
            
            strLastSQL = strSQL;
            OpenData_PCDFHeatingControls();
            temp = objAccessPCDF_MH_HeatingControls.Select(strSQL);
            CloseData_PCDFHeatingControls();
            if (temp.Count > 0)
            {
                entity = temp[0];
            }

            return entity;

        }

        /// <summary>
        /// Returns an empty array when the flue choice is hidden, unless bAll asks for the whole list (the presets page).
        /// </summary>
        public string[] FindList_FlueType(bool bAll = false)
        {
            //SAP9.94
            List<string> list = new List<string>();

            // bShowFlue is instance state set elsewhere, so the same call can return two entries
            // or none depending on the screen state at the time of the call.
            if (this.bShowFlue || bAll)
            {
                list.Add("Open");
                list.Add("Room Sealed");
            }

            return list.ToArray();
        }

        /// <summary>
        /// Fan coil units are offered only when the boiler source is a heat pump. The whole list is
        /// empty when the emitter choice is hidden, unless bAll asks for it (the presets page).
        /// </summary>
        public string[] FindList_PrimaryHeatingEmitterType(bool bSystem1, string strBoilerSelect, bool bAll = false)
        {
            //SAP9.94 'Fan coil units' only offered for Heat Pump sources
            List<string> list = new List<string>();

            // Entries are added in a fixed order: radiators, underfloor, then fan coil units when
            // allowed, then the not-relevant value last. For example, a heat-pump source on a
            // second system gives four entries.
            if (this.bShowPrimaryHeatingEmitterType || bAll)
            {
                list.Add("Radiators");
                list.Add("Underfloor");
                // The fan coil option depends only on the boiler source passed in, not on
                // bSystem1.
                if (IsBoilerEfficiencySourceDatabase_HeatPump(strBoilerSelect))
                {
                    list.Add("Fan coil units");
                }
                // Only a second heating system may be marked not relevant. This matches the
                // exclusion of that value in FindList_PrimaryHeatingControlType when bSystem1 is
                // true.
                if (!bSystem1)
                {
                    list.Add(strControlType_NotRelevant);
                }
            }

            return list.ToArray();

        }

        /// <summary>
        /// Returns an empty array when the pump age choice is hidden, unless bAll asks for the whole list (the presets page).
        /// </summary>
        public string[] FindList_PumpAge(bool bAll = false)
        {
            // The list holds three entries when shown, in the order "Pre 2012", "Post 2013",
            // "Unknown"; otherwise it is empty.
            List<string> list = new List<string>();
            //SAP9.94
            if (this.bShowPumpAge || bAll)
            {
                list.Add("Pre 2012");
                list.Add("Post 2013");
                list.Add("Unknown");
            }

            return list.ToArray();

        }

        /// <summary>
        /// Returns the design-flow-temperature choices that match the instance field
        /// intDesignFlowTemperatureOptions. The enum value picks one of four fixed lists. The lists
        /// range from the single not-applicable entry up to all four temperature entries. For
        /// example, Unknown_Over45_Maximum35 yields "Unknown", "Over 45°C", "Maximum 35°C".
        /// </summary>
        public string[] FindList_DesignFlowTemperature(bool bAll = false)
        {
            //SAP9.94
            List<string> list = new List<string>();

            // An option value not handled by any case leaves the list empty. bAll asks for the whole list (the presets page).
            switch (bAll ? DesignFlowTemperatureOptions.Unknown_Over45_Maximum45_Maximum35 : intDesignFlowTemperatureOptions)
            {
                case DesignFlowTemperatureOptions.NotApplicable:
                    list.Add(strNotApplicable);
                    break;
                case DesignFlowTemperatureOptions.Unknown_Over45:
                    list.Add("Unknown");
                    list.Add("Over 45°C");
                    break;
                case DesignFlowTemperatureOptions.Unknown_Over45_Maximum35:
                    list.Add("Unknown");
                    list.Add("Over 45°C");
                    list.Add("Maximum 35°C");
                    break;
                case DesignFlowTemperatureOptions.Unknown_Over45_Maximum45_Maximum35:
                    list.Add("Unknown");
                    list.Add("Over 45°C");
                    list.Add("Maximum 45°C");
                    list.Add("Maximum 35°C");
                    break;
            }

            return list.ToArray();

        }
        

        /// <summary>
        /// Returns the electricity meter types to offer. Only a heating system picked from the list
        /// (strBoilerSelect equals strBoilerSource_List) whose fuel is "Electricity" is checked
        /// against the tariff flags in SAP_HeatingSystems. Every other case gets the same fixed
        /// list: Single, Dual, "24-Hour" only when RDMeterType24Hour is true for the region pair,
        /// and then Unknown. "Unknown" is always the last entry.
        /// </summary>
        public string[] FindList_MeterType(string strPrimaryHeatingType1, string strPrimaryHeatingType2, string strBoilerSelect, string strPrimaryHeatingType3, string strPrimaryHeatingType4, string strRegion, string strRegion2)
        {
            string strSQL = "";
            string strSQLMeterOptions;
            IList<EntitySAP_HeatingSystems> temp;
            List<string> list = new List<string>();
            bool bSingle = false;
            bool bDual = false;
            bool b24Hour = false;
            bool b18Hour = false;
            bool bTariffFound = false;

            if (strBoilerSelect == strBoilerSource_List)
            {
                if (strPrimaryHeatingType2 == "Electricity")
                {
                    // The prefix is left open, ending in "AND ", so each tariff query below can
                    // append its own flag test and the closing parenthesis to the same base
                    // condition.
                    strSQL += "SELECT * ";
                    strSQL += "FROM SAP_HeatingSystems ";
                    strSQL += "WHERE (";
                    strSQL += "PrimaryHeatingType = " + General.sqlText(strPrimaryHeatingType1) + " AND ";
                    strSQL += "PrimaryHeatingFuel = " + General.sqlText(strPrimaryHeatingType2) + " AND ";
                    strSQL += "BoilerType = " + General.sqlText(strPrimaryHeatingType3) + " AND ";
                    strSQL += "BoilerOptions = " + General.sqlText(strPrimaryHeatingType4) + " AND ";
                    strSQL += "ExcludeRDSAP = 0 AND "; //SAP9.94
                    // The accessor stays open across up to five Selects and is closed once after
                    // the last one.
                    OpenData_SAPHeatingSystems();

                    // TariffStandard is checked on its own, so "Single" does not depend on any of
                    // the other tariff results.
                    strSQLMeterOptions = strSQL + "TariffStandard = 1)";
                    temp = objAccessSAP_HeatingSystems.Select(strSQLMeterOptions);
                    if (temp.Count > 0)
                    {
                        bSingle = true;
                    }

                    // The checks run in order: 7, then 10 and 18, then 24. A hit on Tariff7 sets
                    // bTariffFound, so Tariff10, Tariff18 and Tariff24 are never queried. For
                    // example, a system flagged for both Tariff7 and Tariff24 offers Dual but not
                    // 24-Hour, unless the region check adds it.
                    strSQLMeterOptions = strSQL + "Tariff7 = 1)";
                    temp = objAccessSAP_HeatingSystems.Select(strSQLMeterOptions);
                    if (temp.Count > 0)
                    {
                        bDual = true;
                        bTariffFound = true;
                    }

                    // Tariff10 and Tariff18 are both queried when Tariff7 finds nothing, and
                    // either one can add its option. Tariff24 is then reached only when none of 7,
                    // 10 or 18 matched.
                    if (!bTariffFound)
                    {
                        strSQLMeterOptions = strSQL + "Tariff10 = 1)";
                        temp = objAccessSAP_HeatingSystems.Select(strSQLMeterOptions);
                        if (temp.Count > 0)
                        {
                            bDual = true;
                            bTariffFound = true;
                        }

                        strSQLMeterOptions = strSQL + "Tariff18 = 1)";
                        temp = objAccessSAP_HeatingSystems.Select(strSQLMeterOptions);
                        if (temp.Count > 0)
                        {
                            b18Hour = true;
                            bTariffFound = true;
                        }
                    }

                    if (!bTariffFound)
                    {
                        strSQLMeterOptions = strSQL + "Tariff24 = 1)";
                        temp = objAccessSAP_HeatingSystems.Select(strSQLMeterOptions);
                        if (temp.Count > 0)
                        {
                            b24Hour = true;
                            bTariffFound = true;
                        }
                    }

                    // The output order is fixed: Single, Dual, 24-Hour, 18-Hour, Unknown. An
                    // electric system with no tariff flags set still gets "Unknown", plus
                    // "24-Hour" if the region qualifies.
                    CloseData_SAPHeatingSystems();
                    if (bSingle)
                    {
                        list.Add("Single");
                    }
                    if (bDual)
                    {
                        list.Add("Dual");
                    }
                    // The regional check can add "24-Hour" even when no system row has Tariff24
                    // set.
                    if (b24Hour || RDMeterType24Hour(strRegion, strRegion2))
                    {
                        list.Add("24-Hour");
                    }
                    if (b18Hour)
                    {
                        list.Add("18-Hour");
                    }
                    list.Add("Unknown");
                }
                else
                {
                    // For a non-electric fuel, this branch gives the same result as the branches
                    // below. The list depends only on RDMeterType24Hour.
                    if (RDMeterType24Hour(strRegion, strRegion2))
                    {
                        list.Add("Single");
                        list.Add("Dual");
                        list.Add("24-Hour");
                        list.Add("Unknown");
                    }
                    else
                    {
                        list.Add("Single");
                        list.Add("Dual");
                        list.Add("Unknown");
                    }
                }
            }
            else
            {
                if (strPrimaryHeatingType2 == "Electricity")
                {
                    if (RDMeterType24Hour(strRegion, strRegion2))
                    {
                        list.Add("Single");
                        list.Add("Dual");
                        list.Add("24-Hour");
                        list.Add("Unknown");
                    }
                    else
                    {
                        list.Add("Single");
                        list.Add("Dual");
                        list.Add("Unknown");
                    }
                }
                else
                {
                    if (RDMeterType24Hour(strRegion, strRegion2))
                    {
                        list.Add("Single");
                        list.Add("Dual");
                        list.Add("24-Hour");
                        list.Add("Unknown");
                    }
                    else
                    {
                        list.Add("Single");
                        list.Add("Dual");
                        list.Add("Unknown");
                    }
                }
            }

            return list.ToArray();

        }

        /// <summary>
        /// Looks up an FGHRS product by its code with a predicate, not a SQL string, so strLastSQL
        /// is left unchanged. Returns the first match or null.
        /// </summary>
        public EntityPCDF_FGHRS Find_PCDF_FGHRS(int intProductCode)
        {
            IList<EntityPCDF_FGHRS> temp;
            EntityPCDF_FGHRS entity = null;

            OpenData_PCDF_FGHRS();
            temp = objAccessPCDF_FGHRS.Find(f => f.ProductCode == intProductCode);
            CloseData_PCDF_FGHRS();
            if (temp.Count > 0)
            {
                entity = temp.First();
            }

            return entity;
        }

        /// <summary>
        /// First step of the FGHRS cascade: returns distinct brands in order. Only products whose
        /// status is "Actual" or "Under Investigation", that are not integral-only, and whose
        /// applicable fuel matches strPrimaryHeatingType2 are included.
        /// </summary>
        public string[] FindList_FGHRSManufacturer(string strPrimaryHeatingType2)
        {
            string strSQL = "";
            List<string> list = new List<string>();

            ChangeFuelToGasOrLPG(strPrimaryHeatingType2);

            strSQL += "SELECT DISTINCT Brand ";
            strSQL += "FROM PCDF_FGHRS ";
            strSQL += "WHERE (";
            // The OR pair is wrapped in its own parentheses so that it is evaluated before the
            // following AND conditions. Without them, the "Actual" rows would skip the remaining
            // filters.
            strSQL += "(Status = " + General.sqlText("Actual") + "OR " + "Status = " + General.sqlText("Under Investigation") + ") AND ";
            strSQL += "IntegralOnly = " + General.sqlText("No") + " AND ";
            strSQL += "FuelApplicable = " + General.sqlText(strPrimaryHeatingType2);
            strSQL += ") ";
            strSQL += "ORDER BY Brand";
            
            strLastSQL = strSQL;
            OpenData_PCDF_FGHRS();
            IList<EntityPCDF_FGHRS> temp = objAccessPCDF_FGHRS.Select(strSQL);
            CloseData_PCDF_FGHRS();
            foreach (EntityPCDF_FGHRS t in temp)
            {
                list.Add(t.Brand);
            }

            return list.ToArray();

        }

        /// <summary>
        /// Second step of the FGHRS cascade: adds the chosen brand to the same status, integral and
        /// fuel filter, and returns distinct models in order.
        /// </summary>
        public string[] FindList_FGHRSModel(string strPrimaryHeatingType2, string strFGHRSManufacturer)
        {
            string strSQL = "";
            List<string> list = new List<string>();

            ChangeFuelToGasOrLPG(strPrimaryHeatingType2);

            strSQL += "SELECT DISTINCT Model ";
            strSQL += "FROM PCDF_FGHRS ";
            strSQL += "WHERE (";
            strSQL += "(Status = " + General.sqlText("Actual") + "OR " + "Status = " + General.sqlText("Under Investigation") + ") AND ";
            strSQL += "IntegralOnly = " + General.sqlText("No") + " AND ";
            strSQL += "FuelApplicable = " + General.sqlText(strPrimaryHeatingType2) + " AND ";
            strSQL += "Brand = " + General.sqlText(strFGHRSManufacturer);
            strSQL += ") ";
            strSQL += "ORDER BY Model";
            
            strLastSQL = strSQL;
            OpenData_PCDF_FGHRS();
            IList<EntityPCDF_FGHRS> temp = objAccessPCDF_FGHRS.Select(strSQL);
            CloseData_PCDF_FGHRS();
            foreach (EntityPCDF_FGHRS t in temp)
            {
                list.Add(t.Model);
            }

            return list.ToArray();

        }

        /// <summary>
        /// Third step of the FGHRS cascade: narrows by brand and model and returns distinct
        /// versions in order. The fuel argument must be the same one used in the earlier steps.
        /// </summary>
        public string[] FindList_FGHRSVersion(string strPrimaryHeatingType2, string strFGHRSManufacturer, string strFGHRSModel)
        {
            string strSQL = "";
            List<string> list = new List<string>();

            ChangeFuelToGasOrLPG(strPrimaryHeatingType2);

            strSQL += "SELECT DISTINCT Version ";
            strSQL += "FROM PCDF_FGHRS ";
            strSQL += "WHERE (";
            strSQL += "(Status = " + General.sqlText("Actual") + "OR " + "Status = " + General.sqlText("Under Investigation") + ") AND ";
            strSQL += "IntegralOnly = " + General.sqlText("No") + " AND ";
            strSQL += "FuelApplicable = " + General.sqlText(strPrimaryHeatingType2) + " AND ";
            strSQL += "Brand = " + General.sqlText(strFGHRSManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strFGHRSModel);
            strSQL += ") ";
            strSQL += "ORDER BY Version";
            
            strLastSQL = strSQL;
            OpenData_PCDF_FGHRS();
            IList<EntityPCDF_FGHRS> temp = objAccessPCDF_FGHRS.Select(strSQL);
            CloseData_PCDF_FGHRS();
            foreach (EntityPCDF_FGHRS t in temp)
            {
                list.Add(t.Version);
            }

            return list.ToArray();

        }

        /// <summary>
        /// Final step of the FGHRS cascade: returns the first product matching fuel, brand, model
        /// and version under the shared filter, or null. The overload taking a product code finds a
        /// product without the status or fuel filter.
        /// </summary>
        public EntityPCDF_FGHRS Find_PCDF_FGHRS(string strPrimaryHeatingType2, string strFGHRSManufacturer, string strFGHRSModel, string strFGHRSVersion)
        {
            string strSQL = "";
            IList<EntityPCDF_FGHRS> temp;
            EntityPCDF_FGHRS entity = null;

            ChangeFuelToGasOrLPG(strPrimaryHeatingType2);

            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_FGHRS ";
            strSQL += "WHERE (";
            strSQL += "(Status = " + General.sqlText("Actual") + "OR " + "Status = " + General.sqlText("Under Investigation") + ") AND ";
            strSQL += "IntegralOnly = " + General.sqlText("No") + " AND ";
            strSQL += "FuelApplicable = " + General.sqlText(strPrimaryHeatingType2) + " AND ";
            strSQL += "Brand = " + General.sqlText(strFGHRSManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strFGHRSModel) + " AND ";
            strSQL += "Version = " + General.sqlText(strFGHRSVersion);
            strSQL += ")";
            
            strLastSQL = strSQL;

            OpenData_PCDF_FGHRS();
            temp = objAccessPCDF_FGHRS.Select(strSQL);
            CloseData_PCDF_FGHRS();
            if (temp.Count > 0)
            {
                entity = temp.First();
            }

            return entity;

        }

        /// <summary>
        /// Returns the names of community heat networks whose ValidityEndDate is null.
        /// bWaterHeatingOnly decides between networks whose service provision equals
        /// strWaterHeatingOnly (true) and all other networks (false). Names come back ordered
        /// alphabetically.
        /// </summary>
        public string[] FindList_CommunityHeatingName(bool bWaterHeatingOnly)
        {
            string strSQL = "";
            List<string> list = new List<string>();

            strSQL += "SELECT Name ";
            strSQL += "FROM PCDF_MH_CommunityHeat ";
            strSQL += "WHERE (";
            strSQL += "ValidityEndDate IS NULL AND ";
            if (bWaterHeatingOnly)
            {
                strSQL += "ServiceProvision = " + General.sqlText(strWaterHeatingOnly);
            }
            else
            {
                strSQL += "ServiceProvision <> " + General.sqlText(strWaterHeatingOnly);
            }
            strSQL += ") ";
            strSQL += "ORDER BY Name";
            
            strLastSQL = strSQL;
            OpenData_PCDFCommunityHeat();
            IList<EntityPCDF_MH_CommunityHeat> temp = objAccessPCDF_MH_CommunityHeat.Select(strSQL);
            CloseData_PCDFCommunityHeat();
            foreach (EntityPCDF_MH_CommunityHeat t in temp)
            {
                list.Add(t.Name);
            }

            return list.ToArray();

        }

        /// <summary>
        /// Fetches the network row for a name picked from FindList_CommunityHeatingName. The same
        /// bWaterHeatingOnly value must be passed, because the name is matched only within that
        /// service-provision group. Returns the first match or null.
        /// </summary>
        public EntityPCDF_MH_CommunityHeat Find_PCDF_MH_CommunityHeat(string strCommunityHeatingName, bool bWaterHeatingOnly)
        {
            string strSQL = "";
            IList<EntityPCDF_MH_CommunityHeat> temp;
            EntityPCDF_MH_CommunityHeat entity = null;

            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_MH_CommunityHeat ";
            strSQL += "WHERE (";
            strSQL += "ValidityEndDate IS NULL AND ";
            if (bWaterHeatingOnly)
            {
                strSQL += "ServiceProvision = " + General.sqlText(strWaterHeatingOnly) + "AND ";
            }
            else
            {
                strSQL += "ServiceProvision <> " + General.sqlText(strWaterHeatingOnly) + "AND ";
            }
            strSQL += "Name = " + General.sqlText(strCommunityHeatingName);
            strSQL += ")";
            
            strLastSQL = strSQL;
            OpenData_PCDFCommunityHeat();
            temp = objAccessPCDF_MH_CommunityHeat.Select(strSQL);
            CloseData_PCDFCommunityHeat();
            if (temp.Count > 0)
            {
                entity = temp.First();
            }

            return entity;

        }

        /// <summary>
        /// Looks up a current network by its numeric BoilerCode without any service-provision
        /// filter. Returns the first match or null, for example when the code belongs only to rows
        /// with an end date.
        /// </summary>
        public EntityPCDF_MH_CommunityHeat Find_PCDF_MH_CommunityHeat(int intCommunityHeatNetworkCode)
        {
            string strSQL = "";
            IList<EntityPCDF_MH_CommunityHeat> temp;
            EntityPCDF_MH_CommunityHeat entity = null;

            strSQL += "SELECT * ";
            strSQL += "FROM PCDF_MH_CommunityHeat ";
            strSQL += "WHERE (";
            strSQL += "ValidityEndDate IS NULL AND ";
            strSQL += "BoilerCode = " + intCommunityHeatNetworkCode.ToString();
            strSQL += ")";
            
            strLastSQL = strSQL;
            OpenData_PCDFCommunityHeat();
            temp = objAccessPCDF_MH_CommunityHeat.Select(strSQL);
            CloseData_PCDFCommunityHeat();
            if (temp.Count > 0)
            {
                entity = temp.First();
            }

            return entity;

        }

        /// <summary>
        /// Returns the second-level secondary-heating choices for a given first-level type, ordered
        /// by Order2 and skipping rows with ExcludeRDSAP set.
        /// </summary>
        public string[] FindList_SecondaryHeatingType2(string strSecondaryHeatingType1)
        {
            string strSQL = "";
            List<string> list = new List<string>();

            // The first-level type is replaced by the value ChangeFuelToGasOrLPG_Secondary returns
            // before it is used in the WHERE clause.
            strSecondaryHeatingType1 = ChangeFuelToGasOrLPG_Secondary(strSecondaryHeatingType1);

            // Order2 is selected next to HeatingType2 so the DISTINCT result can be sorted by it.
            // A HeatingType2 stored with two different Order2 values gives two rows, and so
            // appears twice in the array.
            strSQL += "SELECT DISTINCT HeatingType2, Order2 ";
            strSQL += "FROM SAP_SecondaryHeating ";
            strSQL += "WHERE (";
            strSQL += "HeatingType1 = " + General.sqlText(strSecondaryHeatingType1) + " AND ";
            strSQL += "ExcludeRDSAP = 0"; //SAP9.94
            strSQL += ") ";
            strSQL += "ORDER BY Order2";
            
            strLastSQL = strSQL;
            OpenData_SAPSecondaryHeating();
            IList<EntitySAP_SecondaryHeating> temp = objAccessSAP_SecondaryHeating.Select(strSQL);
            CloseData_SAPSecondaryHeating();
            foreach (EntitySAP_SecondaryHeating t in temp)
            {
                list.Add(t.HeatingType2);
            }
            return list.ToArray();
        }

    }
}
