/*
 * Builds the water-heating choices and related lookups for one dwelling assessment, as part of the
 * partial class RdSAP_994. FindList_WaterHeatingType reads the first and second main systems and
 * the secondary heater from objEntityData3. It sets a group of bExclude flags on the instance,
 * directly or through ExcludeAll and the ExcludeAllExcept helpers, then turns each true flag into
 * a "<>" condition on SAP_WaterHeatingSystems so only fitting rows are listed. The static IsWH_
 * predicates test a chosen water-heating text by exact match or by substring. Every lookup stores
 * its SQL in strLastSQL and runs its Select between the matching OpenData_ and CloseData_ calls.
 * The three WWHRS lists cascade: type gives brands, type and brand give models, and all three give
 * versions.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DralaVio.Core.Modules
{
    public partial class RdSAP_994 : ModuleBase
    {
        /// <summary>
        /// Returns the first SAP_SecondaryHeating row whose HeatingType1 and HeatingType2 both
        /// equal the given values and whose ExcludeRDSAP is 0, or null when none match. With
        /// several matches, the row returned is whichever the database sends first, since the query
        /// has no ORDER BY.
        /// </summary>
        public EntitySAP_SecondaryHeating Find_SAP_SecondaryHeating(string strSecondaryHeatingType1, string strSecondaryHeatingType2)
        {
            // strSQL starts as null; C# treats a null string as empty in concatenation, so the
            // first += yields just "SELECT * ".
            string strSQL = null;
            IList<EntitySAP_SecondaryHeating> objEntityDataSAP_SecondaryHeatingAll = null;
            EntitySAP_SecondaryHeating objEntityDataSAP_SecondaryHeating = null;

            strSQL += "SELECT * ";
            strSQL += "FROM SAP_SecondaryHeating ";
            strSQL += "WHERE (";
            // Both values pass through General.sqlText before being joined into the text, as every
            // value in this file does; the match is on equality, not a pattern.
            strSQL += "HeatingType1 = " + General.sqlText(strSecondaryHeatingType1) + " AND ";
            strSQL += "HeatingType2 = " + General.sqlText(strSecondaryHeatingType2) + " AND ";
            strSQL += "ExcludeRDSAP = 0";
            strSQL += ")";

            // The finished query is kept in strLastSQL, overwritten by each lookup in this file,
            // so it holds only the most recent query.
            this.strLastSQL = strSQL;

            // The same open, select, close sequence brackets every query here; the rows are read
            // after the close.
            this.OpenData_SAPSecondaryHeating();
            objEntityDataSAP_SecondaryHeatingAll = this.objAccessSAP_SecondaryHeating.Select(strSQL);
            this.CloseData_SAPSecondaryHeating();

            // Count is read without a null check; an empty result skips the branch and the method
            // returns null.
            if (objEntityDataSAP_SecondaryHeatingAll.Count > 0)
            {
                objEntityDataSAP_SecondaryHeating = objEntityDataSAP_SecondaryHeatingAll.First();
            }

            return objEntityDataSAP_SecondaryHeating;
        }

        /// <summary>
        /// Substring tests joined by non-short-circuit |, so every Contains runs and a null
        /// argument throws NullReferenceException. Because Contains matches anywhere, the
        /// "(second)" texts also count, e.g. "From combi boiler (second)" contains "From combi
        /// boiler". The circulator phrase has no year, so both its pre 1998 and post 1998 texts
        /// match.
        /// </summary>
        public static bool IsWH_FromMainHeatingSystem(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From main heating system") | strWaterHeatingType.Contains("From combi boiler") | strWaterHeatingType.Contains("From storage combi boiler") | strWaterHeatingType.Contains("From CPSU") | strWaterHeatingType.Contains("From electric CPSU") | strWaterHeatingType.Contains("From thermal store") | strWaterHeatingType.Contains("From micro-cogeneration") | strWaterHeatingType.Contains("From heat pump") | strWaterHeatingType.Contains("From circulator built into a gas warm air system") | strWaterHeatingType.Contains("From heat exchanger in a gas warm air system, condensing unit")); }
        /// <summary>
        /// Exact comparisons, so only first-system texts pass: "From combi boiler" is true but
        /// "From combi boiler (second)" is false. The circulator appears as its two dated texts.
        /// String == never throws on null; null simply gives false.
        /// </summary>
        public static bool IsWH_From1stHeatingSystem(string strWaterHeatingType) { return (strWaterHeatingType == "From main heating system" | strWaterHeatingType == "From combi boiler" | strWaterHeatingType == "From storage combi boiler" | strWaterHeatingType == "From CPSU" | strWaterHeatingType == "From electric CPSU" | strWaterHeatingType == "From thermal store" | strWaterHeatingType == "From micro-cogeneration" | strWaterHeatingType == "From heat pump" | strWaterHeatingType == "From circulator built into a gas warm air system, pre 1998" | strWaterHeatingType == "From circulator built into a gas warm air system, post 1998" | strWaterHeatingType == "From heat exchanger in a gas warm air system, condensing unit"); }
        /// <summary>
        /// "(secondary)" does not contain "(second)", because the letter after "second" is "a", not
        /// ")"; so "From gas back boiler (secondary)" is false here.
        /// </summary>
        public static bool IsWH_From2ndHeatingSystem(string strWaterHeatingType) { return (strWaterHeatingType.Contains("(second)")); }
        /// <summary>
        /// Substring match, so "From main heating system (second)" is also true.
        /// </summary>
        public static bool IsWH_FromMainHeating(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From main heating system")); }
        public static bool IsWH_FromSecondaryHeating(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From secondary heating system")); }
        public static bool IsWH_FromGasBackBoilerSecondary(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From gas back boiler (secondary)")); }
        public static bool IsWH_FromCommunityScheme(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From community scheme")); }
        public static bool IsWH_FromCommunityHeatNetwork(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From community heat network")); }
        /// <summary>
        /// "From storage combi boiler" does not contain "From combi boiler", so storage combi texts
        /// are false here, while "From combi boiler (second)" is true.
        /// </summary>
        public static bool IsWH_FromCombi(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From combi boiler")); }
        public static bool IsWH_FromStorageCombi(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From storage combi boiler")); }
        /// <summary>
        /// Exact pair for the first system only; the next predicate is the matching pair for the
        /// second system.
        /// </summary>
        public static bool IsWH_FromCombiOrStorageCombi1(string strWaterHeatingType) { return (strWaterHeatingType == "From combi boiler" | strWaterHeatingType == "From storage combi boiler"); }
        public static bool IsWH_FromCombiOrStorageCombi2(string strWaterHeatingType) { return (strWaterHeatingType == "From combi boiler (second)" | strWaterHeatingType == "From storage combi boiler (second)"); }
        /// <summary>
        /// "From electric CPSU" does not contain "From CPSU", so the two CPSU predicates never
        /// overlap; each "(second)" text still matches its own.
        /// </summary>
        public static bool IsWH_FromCPSU(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From CPSU")); }
        public static bool IsWH_FromElectricCPSU(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From electric CPSU")); }
        public static bool IsWH_FromThermalStore(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From thermal store")); }
        public static bool IsWH_FromCogen(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From micro-cogeneration")); }
        public static bool IsWH_FromHeatPump(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From heat pump")); }
        /// <summary>
        /// Covers both dated circulator texts and their second-system forms.
        /// </summary>
        public static bool IsWH_FromCirculator(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From circulator built into a gas warm air system")); }
        public static bool IsWH_FromHeatExchanger(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From heat exchanger in a gas warm air system, condensing unit")); }
        /// <summary>
        /// Also true for "From gas back boiler (secondary)" and "From gas back boiler (second)",
        /// since both begin with this phrase.
        /// </summary>
        public static bool IsWH_FromGasBackBoiler(string strWaterHeatingType) { return (strWaterHeatingType.Contains("From gas back boiler")); }

        /// <summary>
        /// Contains is ordinal and case-sensitive; lower-case "immersion" matches "Electric
        /// immersion", "Electric single immersion" and "Electric dual immersion".
        /// </summary>
        public static bool IsWH_ElectricImmersion(string strWaterHeatingType) { return (strWaterHeatingType.Contains("immersion")); }
        public static bool IsWH_ElectricImmersionSingleOrDual(string strWaterHeatingType) { return (strWaterHeatingType == "Electric single immersion" | strWaterHeatingType == "Electric dual immersion"); }
        /// <summary>
        /// &amp; evaluates both sides; the off-peak flag changes the result only when the text is
        /// an immersion type, and a non-immersion text gives false whatever the flag.
        /// </summary>
        public static bool IsWH_ElectricImmersionOffPeak(string strWaterHeatingType, bool bElectricImmersionOffPeak) { return (strWaterHeatingType.Contains("immersion") & bElectricImmersionOffPeak == true); }
        public static bool IsWH_ElectricInstantaneous(string strWaterHeatingType) { return (strWaterHeatingType == "Electric instantaneous at point of use"); }
        /// <summary>
        /// Case-sensitive, so only texts holding "Gas single point" or "Gas multi point" count; any
        /// other single or multi point text is left to IsWH_Instantaneous.
        /// </summary>
        public static bool IsWH_GasInstantaneous(string strWaterHeatingType) { return (strWaterHeatingType.Contains("Gas single point") | strWaterHeatingType.Contains("Gas multi point")); }
        /// <summary>
        /// The exact electric point-of-use text plus any text containing "single point" or "multi
        /// point", whatever word precedes it.
        /// </summary>
        public static bool IsWH_Instantaneous(string strWaterHeatingType) { return (strWaterHeatingType == "Electric instantaneous at point of use" | strWaterHeatingType.Contains("single point") | strWaterHeatingType.Contains("multi point")); }

        /// <summary>
        /// Lower-case, slash-joined "boiler/circulator" must appear exactly.
        /// </summary>
        public static bool IsWH_BoilerCirculator(string strWaterHeatingType) { return (strWaterHeatingType.Contains("boiler/circulator")); }

        public static bool IsWH_RangeCooker(string strWaterHeatingType) { return (strWaterHeatingType.Contains("Range cooker")); }
        /// <summary>
        /// Gas here includes LPG; solid fuel is tested separately and is not part of this group.
        /// </summary>
        public static bool IsWH_RangeCookerGasOil(string strWaterHeatingType) { return (strWaterHeatingType.Contains("Range cooker, gas") | strWaterHeatingType.Contains("Range cooker, LPG") | strWaterHeatingType.Contains("Range cooker, oil")); }
        public static bool IsWH_RangeCookerGas(string strWaterHeatingType) { return (strWaterHeatingType.Contains("Range cooker, gas") | strWaterHeatingType.Contains("Range cooker, LPG")); }
        public static bool IsWH_RangeCookerOil(string strWaterHeatingType) { return (strWaterHeatingType.Contains("Range cooker, oil")); }
        public static bool IsWH_RangeCookerSolidFuel(string strWaterHeatingType) { return (strWaterHeatingType.Contains("Range cooker, solid fuel")); }

        /// <summary>
        /// Built from other predicates; through IsWH_FromGasBackBoiler it is also true for the
        /// "(secondary)" and "(second)" gas back boiler texts, and it includes the water-only
        /// electric heat pump.
        /// </summary>
        public static bool IsWH_HotWaterOnlyBoiler(string strWaterHeatingType) { return (IsWH_FromGasBackBoiler(strWaterHeatingType) | IsWH_BoilerCirculator(strWaterHeatingType) | IsWH_RangeCookerGasOil(strWaterHeatingType) | IsWH_RangeCookerSolidFuel(strWaterHeatingType) | IsWH_ElectricHeatPump(strWaterHeatingType)); }

        /// <summary>
        /// Exact text, unlike IsWH_FromCommunityScheme, which matches a "From ..." phrase.
        /// </summary>
        public static bool IsWH_CommunityHotWaterOnly(string strWaterHeatingType) { return (strWaterHeatingType == "Community scheme - hot water only"); }
        public static bool IsWH_CommunityHeatNetworkHotWaterOnly(string strWaterHeatingType) { return (strWaterHeatingType == "Community heat network - hot water only"); }

        public static bool IsWH_ElectricHeatPump(string strWaterHeatingType) { return (strWaterHeatingType.Contains("Electric heat pump for water heating only")); }

        /// <summary>
        /// Unlike IsWH_Instantaneous, excludes "Electric instantaneous at point of use", which
        /// contains neither phrase.
        /// </summary>
        public static bool IsWH_NoStorage(string strWaterHeatingType) { return (strWaterHeatingType.Contains("single point") | strWaterHeatingType.Contains("multi point")); }

        /// <summary>
        /// Sets every exclusion flag through ExcludeAll, then clears the field passed by ref, so it
        /// is the only one of these flags left false. Passing this.bExcludeCombi, for example,
        /// leaves "From combi boiler" as the only "From ..." row the final query keeps.
        /// </summary>
        public void ExcludeAllExcept1(ref bool bException1)
        {
            // ExcludeAll must run first; clearing the ref argument before it would be undone at
            // once.
            this.ExcludeAll();

            bException1 = false;
        }

        /// <summary>
        /// Same pattern with two fields; used, for instance, to reopen bExcludeSystem2 together
        /// with one second-system option after ExcludeAll has closed it.
        /// </summary>
        public void ExcludeAllExcept2(ref bool bException1, ref bool bException2)
        {
            this.ExcludeAll();

            bException1 = false;
            bException2 = false;
        }

        public void ExcludeAllExcept3(ref bool bException1, ref bool bException2, ref bool bException3)
        {
            this.ExcludeAll();

            bException1 = false;
            bException2 = false;
            bException3 = false;
        }

        public void ExcludeAllExcept4(ref bool bException1, ref bool bException2, ref bool bException3, ref bool bException4)
        {
            this.ExcludeAll();

            bException1 = false;
            bException2 = false;
            bException3 = false;
            bException4 = false;
        }

        /// <summary>
        /// Five-field form, used for community systems where a heating option, both community
        /// hot-water-only categories, immersion and instantaneous stay open.
        /// </summary>
        public void ExcludeAllExcept5(ref bool bException1, ref bool bException2, ref bool bException3, ref bool bException4, ref bool bException5)
        {
            this.ExcludeAll();

            bException1 = false;
            bException2 = false;
            bException3 = false;
            bException4 = false;
            bException5 = false;
        }

        /// <summary>
        /// Sets every flag true, including bExcludeNone, so after any ExcludeAll the "None" row is
        /// filtered out. With bExcludeSystem2 true the query drops the whole second-system
        /// Category, whatever the per-option second flags say. These are instance fields, so their
        /// values carry into the query built later in FindList_WaterHeatingType.
        /// </summary>
        public void ExcludeAll()
        {
            this.bExcludeNone = true;

            this.bExcludeMain = true;
            this.bExcludeCombi = true;
            this.bExcludeStorageCombi = true;
            this.bExcludeCPSU = true;
            this.bExcludeElectricCPSU = true;
            this.bExcludeThermalStore = true;
            this.bExcludeCogen = true;
            this.bExcludeHeatPump = true;
            this.bExcludeCommunityScheme = true;
            this.bExcludeCommunityHeatNetwork = true;
            this.bExcludeWarmAirCirculator = true;
            this.bExcludeGasBackBoiler = true;
            this.bExcludeHeatExchanger = true;

            this.bExcludeSystem2 = true;
            this.bExcludeMain2 = true;
            this.bExcludeCombi2 = true;
            this.bExcludeStorageCombi2 = true;
            this.bExcludeCPSU2 = true;
            this.bExcludeElectricCPSU2 = true;
            this.bExcludeThermalStore2 = true;
            this.bExcludeCogen2 = true;
            this.bExcludeHeatPump2 = true;
            this.bExcludeCommunityScheme2 = true;
            this.bExcludeCommunityHeatNetwork2 = true;
            this.bExcludeWarmAirCirculator2 = true;
            this.bExcludeGasBackBoiler2 = true;
            this.bExcludeHeatExchanger2 = true;

            this.bExcludeSecondary = true;
            this.bExcludeSecondaryBackBoiler = true;

            this.bExcludeImmersion = true;
            this.bExcludeInstantaneous = true;
            this.bExcludeBoilerCirculator = true;
            this.bExcludeRangeCooker = true;
            this.bExcludeCommunitySchemeDHW = true;
            this.bExcludeCommunityHeatNetworkDHW = true;
            this.bExcludeElectricHeatPump = true;
        }

        /// <summary>
        /// Returns WaterHeatingType names, sorted by the table's [Order] column, that suit the
        /// current dwelling. It works in stages: flags for the first main system, then the second,
        /// then the secondary heater, then one SQL condition per true flag, then the query. It
        /// never resets the flags at the start, so any flag no branch touches keeps its value from
        /// before the call.
        /// </summary>
        public string[] FindList_WaterHeatingType()
        {
            string strSQL = null;
            List<string> objWaterHeatingTypeList = new List<string>();
            bool bIsDatabase = false;
            bool bIsDatabaseWarmAir = false;
            bool bIsDatabaseWarmAir2 = false;

            // First main system fields; the _2 names below are the same fields for the second main
            // system.
            string strSystemType1 = objEntityData3.PrimaryHeatingType1;
            string strSystemType2 = objEntityData3.PrimaryHeatingType2;
            string strBoilerType1 = objEntityData3.BoilerSelect;
            string strSystemType1_3 = objEntityData3.PrimaryHeatingType3;
            string strSystemType1_4 = objEntityData3.PrimaryHeatingType4;
            string strMeterType = objEntityData3.MeterType;

            string strSystemType1_2 = objEntityData3.PrimaryHeatingType1_2;
            string strSystemType2_2 = objEntityData3.PrimaryHeatingType2_2;
            string strBoilerType1_2 = objEntityData3.BoilerSelect_2;
            string strSystemType1_3_2 = objEntityData3.PrimaryHeatingType3_2;
            string strSystemType1_4_2 = objEntityData3.PrimaryHeatingType4_2;

            string strSecondarySystemType1 = objEntityData3.SecondaryHeatingType1;
            string strSecondarySystemType2 = objEntityData3.SecondaryHeatingType2;

            // Only the immersion filter near the end reads this tariff.
            string strElectricityTariff = RDGetElectricityTariff(strMeterType, strBoilerType1, strSystemType1_3, strSystemType1_4, "", "", "", "");

            string strStoreType1 = objEntityData3._StoreType;
            string strMainType1 = objEntityData3._MainType;
            string strHWVesselType1 = objEntityData3._HWVessel;
            string strPackageType1 = objEntityData3._ServiceProvision;
            bool bAutoCombi1 = objEntityData3._AutoCombi;
            bool bCombi1 = objEntityData3._Combi;
            bool bStorageCombi1 = objEntityData3._StorageCombi;
            int iPrimaryHeatingGroup1 = objEntityData3.PrimaryHeatingGroup;

            string strStoreType2 = objEntityData3._StoreType_2;
            string strMainType2 = objEntityData3._MainType_2;
            string strHWVesselType2 = objEntityData3._HWVessel_2;
            string strPackageType2 = objEntityData3._ServiceProvision_2;
            bool bAutoCombi2 = objEntityData3._AutoCombi_2;
            bool bCombi2 = objEntityData3._Combi_2;
            bool bStorageCombi2 = objEntityData3._StorageCombi_2;
            int iPrimaryHeatingGroup2 = objEntityData3.PrimaryHeatingGroup_2;

            // With no first main system, only the generic "From main heating system" row is
            // closed; other flags keep their entry values.
            if (strSystemType1 == "None")
            {
                this.bExcludeMain = true;
            }
            else if (IsBoilerEfficiencySourceDatabase_Gas(strBoilerType1))
            {
                // Gas database boiler: a store type containing "Storage Combination Boiler", a
                // store type equal to "CPSU", or a main type "Combi" each leave exactly that one
                // option, tested in that order. Any other gas database boiler changes no flag.
                if (strStoreType1.Contains("Storage Combination Boiler"))
                {
                    this.ExcludeAllExcept1(ref this.bExcludeStorageCombi);
                }
                else if (strStoreType1 == "CPSU")
                {
                    this.ExcludeAllExcept1(ref this.bExcludeCPSU);
                }
                else if (strMainType1 == "Combi")
                {
                    this.ExcludeAllExcept1(ref this.bExcludeCombi);
                }
            }
            else if (IsBoilerEfficiencySourceDatabase_Community(strBoilerType1))
            {
                // The community database source keeps "From community heat network", not "From
                // community scheme"; the non-database community path below keeps the scheme
                // instead.
                this.ExcludeAllExcept5(ref this.bExcludeCommunityHeatNetwork, ref this.bExcludeCommunitySchemeDHW, ref this.bExcludeCommunityHeatNetworkDHW, ref this.bExcludeImmersion, ref this.bExcludeInstantaneous);
            }
            else if (IsBoilerEfficiencySourcePackage(strBoilerType1))
            {
                // Package source. If the package supplies hot water, an integral vessel with a
                // cogen boiler leaves only micro-cogeneration; any other integral case swaps main
                // for heat pump. A non-integral vessel leaves only heat pump unless the boiler is
                // cogen.
                if (IsPackageHWPresent(strPackageType1))
                {
                    if (strHWVesselType1 == "Integral")
                    {
                        if (IsBoilerEfficiencySourceDatabase_Cogen(strBoilerType1))
                        {
                            this.ExcludeAllExcept1(ref this.bExcludeCogen);
                        }
                        else
                        {
                            // No ExcludeAll here: only main is closed and heat pump opened, and
                            // other flags keep their values until the bIsDatabase block below
                            // closes the boiler-type options.
                            this.bExcludeMain = true;

                            this.bExcludeHeatPump = false;

                            bIsDatabase = true;
                        }
                    }
                    else
                    {
                        if (IsBoilerEfficiencySourceDatabase_Cogen(strBoilerType1))
                        {
                            bIsDatabase = true;
                        }
                        else
                        {
                            this.ExcludeAllExcept1(ref this.bExcludeHeatPump);
                        }
                    }
                }
                else
                {
                    // Package without hot water: a heat pump database boiler swaps main for heat
                    // pump; in every case bIsDatabase is set, so the closing block below runs.
                    if (IsBoilerEfficiencySourceDatabase_HeatPump(strBoilerType1))
                    {
                        this.bExcludeMain = true;

                        this.bExcludeHeatPump = false;
                    }

                    bIsDatabase = true;
                }

                // Closes the secondary, back boiler, boiler/circulator, range cooker, both
                // community hot-water-only and water-only heat pump options for package paths that
                // did not already reset everything through ExcludeAll.
                if (bIsDatabase)
                {
                    this.bExcludeSecondary = true;
                    this.bExcludeSecondaryBackBoiler = true;
                    this.bExcludeBoilerCirculator = true;
                    this.bExcludeRangeCooker = true;
                    this.bExcludeCommunitySchemeDHW = true;
                    this.bExcludeCommunityHeatNetworkDHW = true;
                    this.bExcludeElectricHeatPump = true;
                }
            }
            else if (IsBoilerEfficiencySourceDatabase_WarmAir(strBoilerType1))
            {
                // Warm air database source: only "From main heating system" is closed here.
                this.bExcludeMain = true;

                if (bIsDatabaseWarmAir)
                {
                    this.bExcludeWarmAirCirculator = false;
                    this.bExcludeHeatExchanger = false;
                }
            }
            else if (!IsBoilerEfficiencySourceDatabase(strBoilerType1))
            {
                // Non-database source. The tests run in order: community heating, electric CPSU
                // (read from PrimaryHeatingType4), CPSU (read from PrimaryHeatingType3), auto
                // combi, combi, then heating group. The first match wins, and the group-based
                // closing further down runs afterwards in every case.
                if (IsCommunityHeating(strSystemType1))
                {
                    // Keeps "From community scheme" with both community hot-water-only categories,
                    // immersion and instantaneous.
                    this.ExcludeAllExcept5(ref this.bExcludeCommunityScheme, ref this.bExcludeCommunitySchemeDHW, ref this.bExcludeCommunityHeatNetworkDHW, ref this.bExcludeImmersion, ref this.bExcludeInstantaneous);
                }
                else if (IsMH_ElectricCPSU(strSystemType1_4))
                {
                    this.ExcludeAllExcept1(ref this.bExcludeElectricCPSU);
                }
                else if (IsMH_CPSU(strSystemType1_3))
                {
                    this.ExcludeAllExcept1(ref this.bExcludeCPSU);
                }
                else if (bAutoCombi1)
                {
                    // Auto combi resets everything; a storage combi keeps both combi and storage
                    // combi, so either can be picked.
                    if (bStorageCombi1)
                    {
                        this.ExcludeAllExcept2(ref this.bExcludeCombi, ref this.bExcludeStorageCombi);
                    }
                    else
                    {
                        this.ExcludeAllExcept1(ref this.bExcludeCombi);
                    }
                }
                else if (bCombi1)
                {
                    // A plain combi only opens its options, without ExcludeAll, so main and any
                    // other flags stay as they were on entry.
                    this.bExcludeCombi = false;

                    if (bStorageCombi1)
                    {
                        this.bExcludeStorageCombi = false;
                    }
                }
                else
                {
                    // Groups 4 and 6 open the gas back boiler only when the fuel equals
                    // strFuel_Gas. Group 5 opens the heat exchanger when PrimaryHeatingType4 is
                    // "Condensing" and the circulator otherwise, but not for heat pump dry systems
                    // or oil warm air.
                    if (iPrimaryHeatingGroup1 == 4 | iPrimaryHeatingGroup1 == 6)
                    {
                        if (strSystemType2 == strFuel_Gas)
                        {
                            this.bExcludeGasBackBoiler = false;
                        }
                    }
                    else if (iPrimaryHeatingGroup1 == 5)
                    {
                        if (!IsMH_HeatPumpDrySystem(strSystemType1_3))
                        {
                            if (!IsMH_WarmAirOil(strSystemType1_3))
                            {
                                if (strSystemType1_4 == "Condensing")
                                {
                                    this.bExcludeHeatExchanger = false;
                                }
                                else
                                {
                                    this.bExcludeWarmAirCirculator = false;
                                }
                            }
                        }
                    }
                }

                // Runs for every non-database system after the chain above, so it can close main
                // even where a branch left it open. For example, group 4 with gas fuel opens the
                // gas back boiler above and then loses "From main heating system" here. Group 6
                // keeps main only when PrimaryHeatingType4 is a boiler; group 5 keeps it only for
                // dry heat pumps or oil warm air.
                if (iPrimaryHeatingGroup1 == 3 ||
                    iPrimaryHeatingGroup1 == 4 ||
                    (iPrimaryHeatingGroup1 == 5 &&
                        !IsMH_HeatPumpDrySystem(strSystemType1_3) &&
                        !IsMH_WarmAirOil(strSystemType1_3)) ||
                    (iPrimaryHeatingGroup1 == 6 &&
                        !IsMH_Boiler(strSystemType1_4)) ||
                    iPrimaryHeatingGroup1 == 7)
                {
                    this.bExcludeMain = true;
                }
            }

            // Second system present: open its category and main entry and close its cogen and heat
            // pump entries before refining by boiler source, mirroring the first-system rules.
            if (strSystemType1_2 != "None")
            {
                this.bExcludeSystem2 = false;

                this.bExcludeMain2 = false;

                this.bExcludeCogen2 = true;
                this.bExcludeHeatPump2 = true;

                if (IsBoilerEfficiencySourceDatabase_Gas(strBoilerType1_2))
                {
                    if (strStoreType2.Contains("Storage Combination Boiler"))
                    {
                        // ExcludeAllExcept2 resets every flag again, including first-system
                        // options cleared above, and reopens bExcludeSystem2 since ExcludeAll set
                        // it. Only the named second-system option stays open, plus anything the
                        // first-system reopening at the end of this block restores.
                        this.ExcludeAllExcept2(ref this.bExcludeSystem2, ref this.bExcludeStorageCombi2);
                    }
                    else if (strStoreType2 == "CPSU")
                    {
                        this.ExcludeAllExcept2(ref this.bExcludeSystem2, ref this.bExcludeCPSU2);
                    }
                    else if (strMainType2 == "Combi")
                    {
                        this.ExcludeAllExcept2(ref this.bExcludeSystem2, ref this.bExcludeCombi2);
                    }
                }
                else if (IsBoilerEfficiencySourceDatabase_HeatPump(strBoilerType1_2))
                {
                    bIsDatabase = true;

                    // Heat pump database second system. A water-heating-only package or a
                    // non-integral hot water vessel keeps just the second heat pump. An integral
                    // vessel, or a package without hot water, swaps the second main entry for the
                    // second heat pump without resetting other flags.
                    if (strPackageType2 == strWaterHeatingOnly)
                    {
                        this.ExcludeAllExcept2(ref this.bExcludeSystem2, ref this.bExcludeHeatPump2);
                    }
                    else if (IsPackageHWPresent(strPackageType2))
                    {
                        if (strHWVesselType2 == "Integral")
                        {
                            this.bExcludeMain2 = true;

                            this.bExcludeHeatPump2 = false;
                        }
                        else
                        {
                            this.ExcludeAllExcept2(ref this.bExcludeSystem2, ref this.bExcludeHeatPump2);
                        }
                    }
                    else
                    {
                        this.bExcludeMain2 = true;

                        this.bExcludeHeatPump2 = false;
                    }
                }
                else if (IsBoilerEfficiencySourceDatabase_WarmAir(strBoilerType1_2))
                {
                    this.bExcludeMain2 = true;

                    if (bIsDatabaseWarmAir2)
                    {
                        this.bExcludeWarmAirCirculator2 = false;
                        this.bExcludeHeatExchanger2 = false;
                    }
                }
                else if (!IsBoilerEfficiencySourceDatabase(strBoilerType1_2))
                {
                    // Non-database second system opens options directly rather than through
                    // ExcludeAll, so first-system choices survive; there is no community test on
                    // this side.
                    if (IsMH_ElectricCPSU(strSystemType1_4_2))
                    {
                        this.bExcludeElectricCPSU2 = false;
                    }
                    else if (IsMH_CPSU(strSystemType1_3_2))
                    {
                        this.bExcludeCPSU2 = false;
                    }
                    else if (bAutoCombi2)
                    {
                        // Auto combi closes the second main entry, whereas a plain combi below
                        // keeps it open.
                        this.bExcludeMain2 = true;

                        if (bStorageCombi2)
                        {
                            this.bExcludeCombi2 = false;
                            this.bExcludeStorageCombi2 = false;
                        }
                        else
                        {
                            this.bExcludeCombi2 = false;
                        }
                    }
                    else if (bCombi2)
                    {
                        this.bExcludeMain2 = false;
                        this.bExcludeCombi2 = false;

                        if (bStorageCombi2)
                        {
                            this.bExcludeStorageCombi2 = false;
                        }
                    }
                    else
                    {
                        // Same group rules as the first system, applied to the _2 fields.
                        if (iPrimaryHeatingGroup2 == 4 | iPrimaryHeatingGroup2 == 6)
                        {
                            if (strSystemType2_2 == strFuel_Gas)
                            {
                                this.bExcludeGasBackBoiler2 = false;
                            }
                        }
                        else if (iPrimaryHeatingGroup2 == 5)
                        {
                            if (!IsMH_HeatPumpDrySystem(strSystemType1_3_2))
                            {
                                if (!IsMH_WarmAirOil(strSystemType1_3_2))
                                {
                                    if (strSystemType1_4_2 == "Condensing")
                                    {
                                        this.bExcludeHeatExchanger2 = false;
                                    }
                                    else
                                    {
                                        this.bExcludeWarmAirCirculator2 = false;
                                    }
                                }
                            }
                        }
                    }

                    // Same closing of the main entry by group as for the first system, here for
                    // "From main heating system (second)".
                    if (iPrimaryHeatingGroup2 == 3 ||
                        iPrimaryHeatingGroup2 == 4 ||
                        (iPrimaryHeatingGroup2 == 5 &&
                            !IsMH_HeatPumpDrySystem(strSystemType1_3_2) &&
                            !IsMH_WarmAirOil(strSystemType1_3_2)) ||
                        (iPrimaryHeatingGroup2 == 6 &&
                            !IsMH_Boiler(strSystemType1_4_2)) ||
                        iPrimaryHeatingGroup2 == 7)
                    {
                        this.bExcludeMain2 = true;
                    }
                }

                // Tests the first system's boiler, strBoilerType1: reopens micro-cogeneration or
                // heat pump for it after a second-system ExcludeAll may have closed it. It runs
                // only when a second system exists.
                if (IsBoilerEfficiencySourceDatabase_Cogen(strBoilerType1))
                {
                    this.bExcludeCogen = false;
                }
                else if (IsBoilerEfficiencySourceDatabase_HeatPump(strBoilerType1))
                {
                    this.bExcludeHeatPump = false;
                }
            }

            // The "back boiler" test must come first because that text also contains "boiler". A
            // back boiler opens "From gas back boiler (secondary)", another boiler opens "From
            // secondary heating system", and any other heater leaves both flags as they were.
            if (strSecondarySystemType1 != "None")
            {
                if (strSecondarySystemType2.Contains("back boiler"))
                {
                    this.bExcludeSecondaryBackBoiler = false;
                }
                else if (strSecondarySystemType2.Contains("boiler"))
                {
                    this.bExcludeSecondary = false;
                }
            }

            // strSQL is still null here, so the text starts at "SELECT". ExcludeRDSAP = 0 is
            // always present, so every flag only appends an AND clause.
            strSQL += "SELECT WaterHeatingType ";
            strSQL += "FROM SAP_WaterHeatingSystems ";
            strSQL += "WHERE (";
            strSQL += "ExcludeRDSAP = 0";

            // bExcludeNone is only ever set true in this file, through ExcludeAll, so "None"
            // survives only when no ExcludeAll ran and the flag was false on entry.
            if (this.bExcludeNone == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("None");
            }

            if (this.bExcludeMain == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From main heating system");
            }
            if (this.bExcludeCombi == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From combi boiler");
            }
            if (this.bExcludeStorageCombi == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From storage combi boiler");
            }
            if (this.bExcludeCPSU == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From CPSU");
            }
            if (this.bExcludeElectricCPSU == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From electric CPSU");
            }
            if (this.bExcludeThermalStore == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From thermal store");
            }
            if (this.bExcludeCogen == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From micro-cogeneration");
            }
            if (this.bExcludeHeatPump == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From heat pump");
            }
            if (this.bExcludeCommunityScheme == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From community scheme");
            }
            if (this.bExcludeCommunityHeatNetwork == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From community heat network");
            }
            // Circulator and heat exchanger filter on SubCategory, so one flag removes every row
            // with that SubCategory rather than a single WaterHeatingType.
            if (this.bExcludeWarmAirCirculator == true)
            {
                strSQL += " AND SubCategory <> " + General.sqlText("From circulator");
            }
            if (this.bExcludeGasBackBoiler == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From gas back boiler");
            }
            if (this.bExcludeHeatExchanger == true)
            {
                strSQL += " AND SubCategory <> " + General.sqlText("From heat exchanger");
            }

            // bExcludeSystem2 removes the whole second-system Category and skips the per-option
            // second flags; only when it is false do those flags act one by one.
            if (this.bExcludeSystem2 == true)
            {
                strSQL += " AND Category <> " + General.sqlText("From main heating system (second)");
            }
            else
            {
                if (this.bExcludeMain2 == true)
                {
                    strSQL += " AND WaterHeatingType <> " + General.sqlText("From main heating system (second)");
                }
                if (this.bExcludeCombi2 == true)
                {
                    strSQL += " AND WaterHeatingType <> " + General.sqlText("From combi boiler (second)");
                }
                if (this.bExcludeStorageCombi2 == true)
                {
                    strSQL += " AND WaterHeatingType <> " + General.sqlText("From storage combi boiler (second)");
                }
                if (this.bExcludeCPSU2 == true)
                {
                    strSQL += " AND WaterHeatingType <> " + General.sqlText("From CPSU (second)");
                }
                if (this.bExcludeElectricCPSU2 == true)
                {
                    strSQL += " AND WaterHeatingType <> " + General.sqlText("From electric CPSU (second)");
                }
                if (this.bExcludeThermalStore2 == true)
                {
                    strSQL += " AND WaterHeatingType <> " + General.sqlText("From thermal store (second)");
                }
                if (this.bExcludeCogen2 == true)
                {
                    strSQL += " AND WaterHeatingType <> " + General.sqlText("From micro-cogeneration (second)");
                }
                if (this.bExcludeHeatPump2 == true)
                {
                    strSQL += " AND WaterHeatingType <> " + General.sqlText("From heat pump (second)");
                }
                if (this.bExcludeCommunityScheme2 == true)
                {
                    strSQL += " AND WaterHeatingType <> " + General.sqlText("From community scheme (second)");
                }
                if (this.bExcludeCommunityHeatNetwork2 == true)
                {
                    strSQL += " AND WaterHeatingType <> " + General.sqlText("From community heat network (second)");
                }
                if (this.bExcludeWarmAirCirculator2 == true)
                {
                    strSQL += " AND SubCategory <> " + General.sqlText("From circulator (second)");
                }
                if (this.bExcludeGasBackBoiler2 == true)
                {
                    strSQL += " AND WaterHeatingType <> " + General.sqlText("From gas back boiler (second)");
                }
                if (this.bExcludeHeatExchanger2 == true)
                {
                    strSQL += " AND SubCategory <> " + General.sqlText("From heat exchanger (second)");
                }
            }

            if (this.bExcludeSecondary == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From secondary heating system");
            }
            if (this.bExcludeSecondaryBackBoiler == true)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("From gas back boiler (secondary)");
            }

            // Three outcomes. If immersion is excluded, the whole Category goes. With strTariff_7
            // or strTariff_10, the generic "Electric immersion" row goes and single and dual
            // remain. On any other tariff, single and dual go and the generic row remains.
            if (this.bExcludeImmersion == true)
            {
                strSQL += " AND Category <> " + General.sqlText("Electric immersion");
            }
            else if (strElectricityTariff == strTariff_7 | strElectricityTariff == strTariff_10)
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("Electric immersion");
            }
            else
            {
                strSQL += " AND WaterHeatingType <> " + General.sqlText("Electric single immersion");
                strSQL += " AND WaterHeatingType <> " + General.sqlText("Electric dual immersion");
            }

            // Each remaining flag removes a whole Category rather than one row.
            if (this.bExcludeInstantaneous == true)
            {
                strSQL += " AND Category <> " + General.sqlText("Instantaneous");
            }
            if (this.bExcludeBoilerCirculator == true)
            {
                strSQL += " AND Category <> " + General.sqlText("Boiler/circulator for water heating only");
            }
            if (this.bExcludeRangeCooker == true)
            {
                strSQL += " AND Category <> " + General.sqlText("Range cooker with boiler for water heating only");
            }
            if (this.bExcludeCommunitySchemeDHW == true)
            {
                strSQL += " AND Category <> " + General.sqlText("Community scheme - hot water only");
            }
            if (this.bExcludeCommunityHeatNetworkDHW == true)
            {
                strSQL += " AND Category <> " + General.sqlText("Community heat network - hot water only");
            }
            if (this.bExcludeElectricHeatPump == true)
            {
                strSQL += " AND Category <> " + General.sqlText("Electric heat pump for water heating only");
            }

            strSQL += ") ";
            // Order is bracketed because it is an SQL keyword; the list keeps the table's own
            // sequence instead of sorting by name.
            strSQL += "ORDER BY [Order]";

            this.strLastSQL = strSQL;

            this.OpenData_SAPWaterHeatingSystems();
            var objEntityData_SAP_WaterHeatingSystemsAll = this.objAccessSAP_WaterHeatingSystems.Select(strSQL);
            this.CloseData_SAPWaterHeatingSystems();

            // Only WaterHeatingType was selected, so only that property is read; with no rows the
            // method returns an empty array.
            foreach (EntitySAP_WaterHeatingSystems objEntityData in objEntityData_SAP_WaterHeatingSystemsAll)
            {
                objWaterHeatingTypeList.Add(objEntityData.WaterHeatingType);
            }

            return objWaterHeatingTypeList.ToArray();
        }

        /// <summary>
        /// Finds one row by exact WaterHeatingType with no ExcludeRDSAP filter, so it can also
        /// return rows the list above hides; it returns null when nothing matches.
        /// </summary>
        public EntitySAP_WaterHeatingSystems Find_SAP_WaterHeatingSystems(string strWaterHeatingType)
        {
            string strSQL = null;
            IList<EntitySAP_WaterHeatingSystems> objEntityDataSAP_WaterHeatingSystemsAll = null;
            EntitySAP_WaterHeatingSystems objEntityDataSAP_WaterHeatingSystems = null;

            strSQL += "SELECT * ";
            strSQL += "FROM SAP_WaterHeatingSystems ";
            strSQL += "WHERE (";
            strSQL += "WaterHeatingType = " + General.sqlText(strWaterHeatingType);
            strSQL += ")";

            this.strLastSQL = strSQL;

            this.OpenData_SAPWaterHeatingSystems();
            objEntityDataSAP_WaterHeatingSystemsAll = this.objAccessSAP_WaterHeatingSystems.Select(strSQL);
            this.CloseData_SAPWaterHeatingSystems();

            if (objEntityDataSAP_WaterHeatingSystemsAll.Count > 0)
            {
                objEntityDataSAP_WaterHeatingSystems = objEntityDataSAP_WaterHeatingSystemsAll.First();
            }

            return objEntityDataSAP_WaterHeatingSystems;
        }

        /// <summary>
        /// Distinct brands for one WWHRS type, alphabetically; the first step of the Type, Brand,
        /// Model, Version chain. No match gives an empty array.
        /// </summary>
        public string[] FindList_WWHRSManufacturer(string strType)
        {
            string strSQL = null;
            List<string> objWWHRSManufacturerList = new List<string>();
            IList<EntityPCDF_WWHRS> objEntityDataPCDF_WWHRSAll = null;

            strSQL += "SELECT DISTINCT Brand ";
            strSQL += "FROM PCDF_WWHRS ";
            strSQL += "WHERE (";
            // Type is bracketed as a column name; the match is exact.
            strSQL += "[Type] = " + General.sqlText(strType);
            strSQL += ") ";
            strSQL += "ORDER BY Brand";

            this.strLastSQL = strSQL;

            this.OpenData_PCDF_WWHRS();
            objEntityDataPCDF_WWHRSAll = this.objAccessPCDF_WWHRS.Select(strSQL);
            this.CloseData_PCDF_WWHRS();

            foreach (EntityPCDF_WWHRS objEntityDataPCDF_WWHRS in objEntityDataPCDF_WWHRSAll)
            {
                objWWHRSManufacturerList.Add(objEntityDataPCDF_WWHRS.Brand);
            }

            return objWWHRSManufacturerList.ToArray();
        }

        /// <summary>
        /// Distinct models for a type and brand pair, alphabetically; a brand not listed for that
        /// type gives an empty array.
        /// </summary>
        public string[] FindList_WWHRSModel(string strWWHRSType, string strWWHRSManufacturer)
        {
            string strSQL = null;
            List<string> objWWHRSModelList = new List<string>();
            IList<EntityPCDF_WWHRS> objEntityDataPCDF_WWHRSAll = null;

            strSQL += "SELECT DISTINCT Model ";
            strSQL += "FROM PCDF_WWHRS ";
            strSQL += "WHERE (";
            strSQL += "[Type] = " + General.sqlText(strWWHRSType) + " AND ";
            strSQL += "Brand = " + General.sqlText(strWWHRSManufacturer);
            strSQL += ") ";
            strSQL += "ORDER BY Model";

            this.strLastSQL = strSQL;

            this.OpenData_PCDF_WWHRS();
            objEntityDataPCDF_WWHRSAll = this.objAccessPCDF_WWHRS.Select(strSQL);
            this.CloseData_PCDF_WWHRS();

            foreach (EntityPCDF_WWHRS objEntityDataPCDF_WWHRS in objEntityDataPCDF_WWHRSAll)
            {
                objWWHRSModelList.Add(objEntityDataPCDF_WWHRS.Model);
            }

            return objWWHRSModelList.ToArray();
        }

        /// <summary>
        /// Distinct versions where type, brand and model all match exactly, in Version order; it
        /// closes the cascade started by the manufacturer list.
        /// </summary>
        public string[] FindList_WWHRSVersion(string strWWHRSType, string strWWHRSManufacturer, string strWWHRSModel)
        {
            string strSQL = null;
            List<string> objWWHRSVersionList = new List<string>();
            IList<EntityPCDF_WWHRS> objEntityDataPCDF_WWHRSAll = null;

            strSQL += "SELECT DISTINCT Version ";
            strSQL += "FROM PCDF_WWHRS ";
            strSQL += "WHERE (";
            strSQL += "[Type] = " + General.sqlText(strWWHRSType) + " AND ";
            strSQL += "Brand = " + General.sqlText(strWWHRSManufacturer) + " AND ";
            strSQL += "Model = " + General.sqlText(strWWHRSModel);
            strSQL += ") ";
            strSQL += "ORDER BY Version";

            this.strLastSQL = strSQL;

            this.OpenData_PCDF_WWHRS();
            objEntityDataPCDF_WWHRSAll = this.objAccessPCDF_WWHRS.Select(strSQL);
            this.CloseData_PCDF_WWHRS();

            foreach (EntityPCDF_WWHRS objEntityDataPCDF_WWHRS in objEntityDataPCDF_WWHRSAll)
            {
                objWWHRSVersionList.Add(objEntityDataPCDF_WWHRS.Version);
            }

            return objWWHRSVersionList.ToArray();
        }
    }
}
