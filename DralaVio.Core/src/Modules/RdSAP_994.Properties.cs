/*
 * Holds the database-access handles, shared static state and stored default values for the
 * RdSAP_994 energy module, which is built on ModuleBase with ModuleEnum.Energy. The Address
 * constructor creates one LifespanDatabaseAccess handle for each entity type. The propertyId
 * constructor creates none. The static properties wrap static fields, so their values are shared
 * by every RdSAP_994 instance instead of being held per assessment. Each *_Default property reads
 * and writes the Xamarin.Forms Application.Current.Properties dictionary under an
 * 'Energy_<name>_Default' key, returns a fixed fallback when no entry is stored, and schedules a
 * save on every set.
 */
using System;

using DralaVio.Access;
using DralaVio.Access.Entities;

using Xamarin.Forms;

namespace DralaVio.Core.Modules
{
    public partial class RdSAP_994 : ModuleBase
    {
        #region MAIN PROPERTIES

        /// <summary>
        /// One access handle per entity type, each with a protected getter and setter so subclasses
        /// can reach it. Only the Address constructor assigns them; until then each is null.
        /// </summary>
        protected LifespanDatabaseAccess<EntityRdSAPData_994_1> objAccessData1 { get; set; }
        protected LifespanDatabaseAccess<EntityRdSAPData_994_2> objAccessData2 { get; set; }
        protected LifespanDatabaseAccess<EntityRdSAPData_994_3> objAccessData3 { get; set; }
        protected LifespanDatabaseAccess<EntityRdSAPImprovements_994_1> objAccessImprovements1 { get; set; }
        protected LifespanDatabaseAccess<EntityRdSAPImprovements_994_2> objAccessImprovements2 { get; set; }
        protected LifespanDatabaseAccess<EntityAttachment> objAccessAttachment { get; set; }
        protected LifespanDatabaseAccess<EntityOAData_992> objAccessOA { get; set; }
        protected LifespanDatabaseAccess<EntitySAP_HeatingSystems> objAccessSAP_HeatingSystems { get; set; }
        protected LifespanDatabaseAccess<EntitySAP_HeatingSystemControls> objAccessSAP_HeatingSystemControls { get; set; }
        protected LifespanDatabaseAccess<EntitySAP_SecondaryHeating> objAccessSAP_SecondaryHeating { get; set; }
        protected LifespanDatabaseAccess<EntitySAP_WaterHeatingSystems> objAccessSAP_WaterHeatingSystems { get; set; }

        /// <summary>
        /// These ED_ and PCDF_ handles have the same handle type and lifetime as the data handles
        /// above, and the same constructor creates them.
        /// </summary>
        protected LifespanDatabaseAccess<EntityED_Version> objAccessED_Version { get; set; }
        protected LifespanDatabaseAccess<EntityED_PreviousEPCReason> objAccessED_PreviousEPCReason { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_FuelPrices> objAccessPCDF_FuelPrices { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_Version> objAccessPCDF_Version { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_Postcodes> objAccessPCDF_Postcodes { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_MH_GasOil> objAccessPCDF_MH_GasOil { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_MH_SolidFuel> objAccessPCDF_MH_SolidFuel { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_MH_Cooker> objAccessPCDF_MH_Cooker { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_MH_Cogen> objAccessPCDF_MH_Cogen { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_MH_HeatPump> objAccessPCDF_MH_HeatPump { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_MH_WarmAir> objAccessPCDF_MH_WarmAir { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_MH_StorageHeaters> objAccessPCDF_MH_StorageHeaters { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_MH_CommunityHeat> objAccessPCDF_MH_CommunityHeat { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_MH_HeatingControls> objAccessPCDF_MH_HeatingControls { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_FGHRS> objAccessPCDF_FGHRS { get; set; }
        protected LifespanDatabaseAccess<EntityPCDF_WWHRS> objAccessPCDF_WWHRS { get; set; }

        /// <summary>
        /// The name breaks the objAccess prefix pattern, but this is the same kind of handle and is
        /// created the same way, as the last line of the Address constructor.
        /// </summary>
        protected LifespanDatabaseAccess<EntityLookupDescription> objEntityLookupDescription { get; set; }

        /// <summary>
        /// Static wrapper over a static field, so a change made through one module instance is seen
        /// by all others and outlives any single instance.
        /// </summary>
        public static bool ShowSaveChanges
        {
            get { return RdSAP_994.bShowSaveChanges; }
            set { RdSAP_994.bShowSaveChanges = value; }
        }

        /// <summary>
        /// Also static, so the value applies to the whole process and not to one assessment.
        /// </summary>
        public static bool EnableContent
        {
            get { return RdSAP_994.bEnableContent; }
            set { RdSAP_994.bEnableContent = value; }
        }

        /// <summary>
        /// The display name is whatever strSubTitle holds when it is read, not a fixed label, so it
        /// follows any later change to that string.
        /// </summary>
        public override string Name { get { return strSubTitle; } }

        /// <summary>
        /// Per instance, unlike AttachmentType and AttachmentDescription below, which are static:
        /// an id set on one module is not seen by another, but the type and description are.
        /// </summary>
        public int AttachmentId
        {
            get { return intAttachmentId; }
            set { intAttachmentId = value; }
        }

        public static string AttachmentType
        {
            get { return RdSAP_994.strAttachmentType; }
            set { RdSAP_994.strAttachmentType = value; }
        }

        public static string AttachmentDescription
        {
            get { return RdSAP_994.strAttachmentDescription; }
            set { RdSAP_994.strAttachmentDescription = value; }
        }

        /// <summary>
        /// Recomputed on each read from the static strAnalysisType, so it tracks later changes. The
        /// == comparison is ordinal and case-sensitive, so a value that differs only in letter case
        /// gives false.
        /// </summary>
        public static bool IsAssessmentTypeOA
        {
            get
            {
                return (strAnalysisType == strAnalysisType_Retrofit);
            }
        }

        /// <summary>
        /// Every *_Default property below uses the same pattern. The getter looks up its key in the
        /// app's persisted property dictionary and returns the stored value passed through
        /// Convert.ToString, or its fallback when the key is absent; a stored null comes back as an
        /// empty string. The setter stores value.ToString(), so a null value throws
        /// NullReferenceException. It then calls SavePropertiesAsync without awaiting, so the
        /// getter sees the new value at once while the write to storage finishes later.
        /// </summary>
        public static string AnalysisType_Default
        {
            get
            {
                // This key literal and the one in the setter must match exactly; if either
                // differs, values written by the setter are never found by the getter, which keeps
                // returning the fallback.
                string strApplicationPropertyKey = "Energy_AnalysisType_Default";

                // The fallback is the class's EPC analysis-type constant instead of a literal, so
                // it changes along with that constant.
                string result = RdSAP_994.strAnalysisType_EPC;

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    // Convert.ToString is used instead of a cast, so a non-string value placed
                    // under this key still yields text through its own ToString.
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                // The value is stored as a string even though the dictionary holds objects, so the
                // getter's Convert.ToString returns it unchanged.
                Application.Current.Properties["Energy_AnalysisType_Default"] = value.ToString();

                // The returned Task is discarded. The setter returns before the dictionary reaches
                // storage, and any failure of the save is not observed here.
                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Example: with no 'Energy_Competency_Default' entry the getter returns 'Qualified DEA'.
        /// After Competency_Default is set to another text, the getter returns that text
        /// immediately, and after the save has completed it returns it again on the next app start.
        /// </summary>
        public static string Competency_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_Competency_Default";

                string result = "Qualified DEA";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_Competency_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Same pattern. The fallback 'No related party' is returned until a value has been stored
        /// under 'Energy_RPD_Default'.
        /// </summary>
        public static string RPD_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_RPD_Default";

                string result = "No related party";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_RPD_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// The stored text is returned as it is, with no check against any list of allowed values,
        /// so an outdated or mistyped value stays in effect until it is overwritten.
        /// </summary>
        public static string TransactionType_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_TransactionType_Default";

                string result = "Stock condition survey";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_TransactionType_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Same pattern, with 'Rented (social)' as the fallback when the
        /// 'Energy_TenureType_Default' key has never been written.
        /// </summary>
        public static string TenureType_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_TenureType_Default";

                string result = "Rented (social)";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_TenureType_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// DwellingType1, 2 and 3 are kept under three separate keys, so each can change without
        /// the others. A fresh install reports 'House', 'Semi-Detached' and 'Mid-Floor' for the
        /// three.
        /// </summary>
        public static string DwellingType1_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_DwellingType1_Default";

                string result = "House";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_DwellingType1_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        public static string DwellingType2_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_DwellingType2_Default";

                string result = "Semi-Detached";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_DwellingType2_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        public static string DwellingType3_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_DwellingType3_Default";

                string result = "Mid-Floor";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_DwellingType3_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// The fallback text includes its band letter and bracket, 'A] Pre 1900'. Any stored
        /// replacement is returned exactly as written, so code that compares it must use the same
        /// form.
        /// </summary>
        public static string AgeBandMain_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_AgeBandMain_Default";

                string result = "A] Pre 1900";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_AgeBandMain_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// The default is descriptive text with the count inside it, not an integer. The fallback
        /// is the string '5 x Habitable Rooms', and a stored value is not parsed or checked.
        /// </summary>
        public static string NoOfRooms_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_NoOfRooms_Default";

                string result = "5 x Habitable Rooms";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_NoOfRooms_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        public static string ConservatoryType_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_ConservatoryType_Default";

                string result = "No Conservatory";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_ConservatoryType_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Same pattern, with 'Natural' as the fallback when 'Energy_VentilationType_Default' is
        /// absent.
        /// </summary>
        public static string VentilationType_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_VentilationType_Default";

                string result = "Natural";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_VentilationType_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        public static string TerrainType_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_TerrainType_Default";

                string result = "Low Rise Urban/Suburban";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_TerrainType_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Like NoOfRooms_Default, this is a text with the count inside it, '9 x Fixed Lighting
        /// Outlets' by default, not a number.
        /// </summary>
        public static string NoOfLights_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_NoOfLights_Default";

                string result = "9 x Fixed Lighting Outlets";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_NoOfLights_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        public static string WallConstructionMain_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_WallConstructionMain_Default";

                string result = "Cavity";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_WallConstructionMain_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// The fallback is RdSAP_994.strFloorInsulation_AsBuilt, the same constant
        /// GroundFloorInsulation_Default uses. Both report the same text until one of them is set
        /// under its own key.
        /// </summary>
        public static string WallInsulationMain_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_WallInsulationMain_Default";

                string result = RdSAP_994.strFloorInsulation_AsBuilt;

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_WallInsulationMain_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Same pattern, with 'Cavity Masonry (Filled)' as the fallback.
        /// </summary>
        public static string PartyWallConstruction_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_PartyWallConstruction_Default";

                string result = "Cavity Masonry (Filled)";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_PartyWallConstruction_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        public static string WindowAreaMain_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_WindowAreaMain_Default";

                string result = "Typical";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_WindowAreaMain_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        public static string GroundFloorType_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_GroundFloorType_Default";

                string result = "Ground Floor";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_GroundFloorType_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        public static string GroundFloorConstruction_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_GroundFloorConstruction_Default";

                string result = "Solid";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_GroundFloorConstruction_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Shares its fallback constant with WallInsulationMain_Default but has its own key, so
        /// setting one does not change the other.
        /// </summary>
        public static string GroundFloorInsulation_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_GroundFloorInsulation_Default";

                string result = RdSAP_994.strFloorInsulation_AsBuilt;

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_GroundFloorInsulation_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        public static string RoofConstruction_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_RoofConstruction_Default";

                string result = "Pitched (Slates or Tiles)";

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_RoofConstruction_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// The fallback comes from a class constant instead of a literal, as it does in the next
        /// two properties for fuel and boiler source.
        /// </summary>
        public static string PrimaryHeatingType1_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_PrimaryHeatingType1_Default";

                string result = RdSAP_994.strHeatingSource_Individual;

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_PrimaryHeatingType1_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Same pattern, with the class's gas fuel constant as the fallback.
        /// </summary>
        public static string PrimaryHeatingType2_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_PrimaryHeatingType2_Default";

                string result = RdSAP_994.strFuel_Gas;

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_PrimaryHeatingType2_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// The last stored default. It falls back to the class's list boiler-source constant when
        /// 'Energy_BoilerSelect_Default' is absent.
        /// </summary>
        public static string BoilerSelect_Default
        {
            get
            {
                string strApplicationPropertyKey = "Energy_BoilerSelect_Default";

                string result = RdSAP_994.strBoilerSource_List;

                if (Application.Current.Properties.ContainsKey(strApplicationPropertyKey))
                {
                    result = Convert.ToString(Application.Current.Properties[strApplicationPropertyKey]);
                }

                return result;
            }
            set
            {
                Application.Current.Properties["Energy_BoilerSelect_Default"] = value.ToString();

                Application.Current.SavePropertiesAsync();
            }
        }

        #endregion

        /// <summary>
        /// Per-instance strings for the first and second systems. Both start as 'Not Applicable',
        /// and as public fields any caller can overwrite them.
        /// </summary>
        public string _strSeparateCirculator = "Not Applicable";
        public string _strSeparateCirculator_2 = "Not Applicable";
        /// <summary>
        /// Public instance string that is empty until something assigns it.
        /// </summary>
        public string strLastSQL = "";

        /// <summary>
        /// Starts at NotApplicable. As an instance field, each module instance keeps its own
        /// setting.
        /// </summary>
        public RdSAP_994.DesignFlowTemperatureOptions intDesignFlowTemperatureOptions = RdSAP_994.DesignFlowTemperatureOptions.NotApplicable;

        /// <summary>
        /// One boiler-type string per system, both empty until assigned, following the same
        /// first/second split as the flag groups below.
        /// </summary>
        public string strBoilerType_1 = "";
        public string strBoilerType_2 = "";

        /// <summary>
        /// Twelve flags for the first system, each starting true on a new instance, so nothing is
        /// cleared until code sets a flag to false.
        /// </summary>
        public bool bExcludeCombi = true;
        public bool bExcludeStorageCombi = true;
        public bool bExcludeCPSU = true;
        public bool bExcludeElectricCPSU = true;
        public bool bExcludeThermalStore = true;
        public bool bExcludeCogen = true;
        public bool bExcludeHeatPump = true;
        public bool bExcludeCommunityScheme = true;
        public bool bExcludeCommunityHeatNetwork = true;
        public bool bExcludeWarmAirCirculator = true;
        public bool bExcludeGasBackBoiler = true;
        public bool bExcludeHeatExchanger = true;

        /// <summary>
        /// The second-system group has thirteen flags: bExcludeSystem2 plus a 2-suffixed
        /// counterpart of each first-system flag. All start true and are set independently of the
        /// first group.
        /// </summary>
        public bool bExcludeSystem2 = true;
        public bool bExcludeCombi2 = true;
        public bool bExcludeStorageCombi2 = true;
        public bool bExcludeCPSU2 = true;
        public bool bExcludeElectricCPSU2 = true;
        public bool bExcludeThermalStore2 = true;
        public bool bExcludeCogen2 = true;
        public bool bExcludeHeatPump2 = true;
        public bool bExcludeCommunityScheme2 = true;
        public bool bExcludeCommunityHeatNetwork2 = true;
        public bool bExcludeWarmAirCirculator2 = true;
        public bool bExcludeGasBackBoiler2 = true;
        public bool bExcludeHeatExchanger2 = true;

        /// <summary>
        /// Two flags for secondary heating, also starting true.
        /// </summary>
        public bool bExcludeSecondary = true;
        public bool bExcludeSecondaryBackBoiler = true;

        /// <summary>
        /// Passes the address to the base with ModuleEnum.Energy, then calls each
        /// LifespanDatabaseAccess type's Create factory once for each of the 28 protected handle
        /// properties. A handle property added later needs its own Create line here, or it stays
        /// null.
        /// </summary>
        public RdSAP_994(Address address) : base(address, ModuleEnum.Energy)
        {
            this.objAccessData1 = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create();
            this.objAccessData2 = LifespanDatabaseAccess<EntityRdSAPData_994_2>.Create();
            this.objAccessData3 = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create();
            this.objAccessImprovements1 = LifespanDatabaseAccess<EntityRdSAPImprovements_994_1>.Create();
            this.objAccessImprovements2 = LifespanDatabaseAccess<EntityRdSAPImprovements_994_2>.Create();
            this.objAccessAttachment = LifespanDatabaseAccess<EntityAttachment>.Create();
            this.objAccessOA = LifespanDatabaseAccess<EntityOAData_992>.Create();
            this.objAccessSAP_HeatingSystems = LifespanDatabaseAccess<EntitySAP_HeatingSystems>.Create();
            this.objAccessSAP_HeatingSystemControls = LifespanDatabaseAccess<EntitySAP_HeatingSystemControls>.Create();
            this.objAccessSAP_SecondaryHeating = LifespanDatabaseAccess<EntitySAP_SecondaryHeating>.Create();
            this.objAccessSAP_WaterHeatingSystems = LifespanDatabaseAccess<EntitySAP_WaterHeatingSystems>.Create();
            this.objAccessED_Version = LifespanDatabaseAccess<EntityED_Version>.Create();
            this.objAccessED_PreviousEPCReason = LifespanDatabaseAccess<EntityED_PreviousEPCReason>.Create();
            this.objAccessPCDF_FuelPrices = LifespanDatabaseAccess<EntityPCDF_FuelPrices>.Create();
            this.objAccessPCDF_Version = LifespanDatabaseAccess<EntityPCDF_Version>.Create();
            this.objAccessPCDF_Postcodes = LifespanDatabaseAccess<EntityPCDF_Postcodes>.Create();
            this.objAccessPCDF_MH_GasOil = LifespanDatabaseAccess<EntityPCDF_MH_GasOil>.Create();
            this.objAccessPCDF_MH_SolidFuel = LifespanDatabaseAccess<EntityPCDF_MH_SolidFuel>.Create();
            this.objAccessPCDF_MH_Cooker = LifespanDatabaseAccess<EntityPCDF_MH_Cooker>.Create();
            this.objAccessPCDF_MH_Cogen = LifespanDatabaseAccess<EntityPCDF_MH_Cogen>.Create();
            this.objAccessPCDF_MH_HeatPump = LifespanDatabaseAccess<EntityPCDF_MH_HeatPump>.Create();
            this.objAccessPCDF_MH_WarmAir = LifespanDatabaseAccess<EntityPCDF_MH_WarmAir>.Create();
            this.objAccessPCDF_MH_StorageHeaters = LifespanDatabaseAccess<EntityPCDF_MH_StorageHeaters>.Create();
            this.objAccessPCDF_MH_CommunityHeat = LifespanDatabaseAccess<EntityPCDF_MH_CommunityHeat>.Create();
            this.objAccessPCDF_MH_HeatingControls = LifespanDatabaseAccess<EntityPCDF_MH_HeatingControls>.Create();
            this.objAccessPCDF_FGHRS = LifespanDatabaseAccess<EntityPCDF_FGHRS>.Create();
            this.objAccessPCDF_WWHRS = LifespanDatabaseAccess<EntityPCDF_WWHRS>.Create();
            this.objEntityLookupDescription = LifespanDatabaseAccess<EntityLookupDescription>.Create();
        }

        /// <summary>
        /// Wraps the property id in a new Address and passes it to the base like the Address
        /// constructor, but the body is empty: no access handle is created, so all 28 handle
        /// properties remain null on an instance built this way.
        /// </summary>
        public RdSAP_994(int propertyId) : base(new Address(propertyId), ModuleEnum.Energy)
        {

        }
    }
}
