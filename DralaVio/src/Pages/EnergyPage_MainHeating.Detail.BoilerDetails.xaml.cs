/*
 * Fills in one main-heating record and this detail page's controls from a product chosen in a
 * heating-product database. LoadBoilerDetails reads the current selections from the page buttons.
 * Only when they describe an individual heating system with a database efficiency source and a
 * recorded fuel, manufacturer, model and version does it look up one of six product kinds through
 * Module_RdSAP_994. The found record is copied into the first or the second set of main-heating
 * fields on objEntity3, chosen by bSystem1, or those fields are reset when nothing matches. It
 * then builds a text description, decides FGHRS availability and water heating, sets the heating
 * category and group, and enables, locks or preloads the remaining controls, raising the
 * Module_RdSAP_994 show flags it cleared at the start.
 */
using System;
using System.Linq;
using Xamarin.Forms;

using Rg.Plugins.Popup.Extensions;

using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;
using static DralaVio.Common.UserInterface;

using DralaVio.Core;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_MainHeating : ContentPage
    {
        /// <summary>
        /// Rebuilds boiler-derived data for the system being edited. Later steps read values set by
        /// earlier ones (the local copies of condensing and fan state, the PCDF type strings, and
        /// the enabled state of controls), so the order of the blocks below must be kept. If the
        /// opening guard fails, the method returns without touching any field or control.
        /// </summary>
        protected void LoadBoilerDetails()
        {
            // Every choice is read from the buttons' displayed Text, so the tests below compare
            // against exact strings, including the sentinels "(NOT RECORDED)" and "Not
            // Applicable".
            var strPrimaryHeatingType1 = this.btnPrimaryHeatingType1.Text;
            var strPrimaryHeatingType2 = this.btnPrimaryHeatingType2.Text;
            var strBoilerSelect = this.btnBoilerSelect.Text;
            var strBoilerManufacturer = this.btnBoilerManufacturer.Text;
            var strBoilerModel = this.btnBoilerModel.Text;
            var strBoilerVersion = this.btnBoilerVersion.Text;
            // The heat distribution type is not part of the guard below; it only matters for heat
            // pumps, where it is passed to the lookup and drives the emitter, flow temperature and
            // category choices.
            var strBoilerHeatDistributionType = this.btnBoilerHeatDistributionType.Text;

            // Both stay 0 until the heating category step, where every path inside the main branch
            // assigns them before they are written to objEntity3.
            var intHeatingCategory = 0;
            var intHeatingGroup = 0;

            // Only used to stamp the database version and date onto objEntity3; a null result is
            // handled with fallback values.
            EntityPCDF_Version objPCDFVersion;

            // At most one of these six becomes non-null, because the kind tests on strBoilerSelect
            // form an else-if chain and only the matching Find call runs.
            EntityPCDF_MH_GasOil objPCDFGasOil = null;
            EntityPCDF_MH_SolidFuel objPCDFSolidFuel = null;
            EntityPCDF_MH_Cooker objPCDFCooker = null;
            EntityPCDF_MH_Cogen objPCDFCogen = null;
            EntityPCDF_MH_HeatPump objPCDFHeatPump = null;
            EntityPCDF_MH_WarmAir objPCDFWarmAir = null;

            // Description fragments gathered from the found record and joined into edBoilerType
            // later. The same variable can hold different fields per kind: strDescriptionT3 is the
            // mounting position for gas and warm air but a heating-duration phrase for cogen and
            // heat pump. strDescriptionFD is burner control for gas, cooker and warm air but fuel
            // feed for solid fuel. Starting as "" lets the optional parts be skipped by the != ""
            // tests.
            var strDescriptionC = "";
            var strDescriptionH = "";
            var strDescriptionT3 = "";
            var strDescriptionFD = "";
            var strDescriptionVolume = "";
            var strDescriptionI = "";
            var strDescriptionKHF = "";
            var strDescriptionKHFTimer = "";
            var strDescriptionS = "";
            var strDescriptionSource = "";
            var strDescriptionVessel = "";
            var strDescriptionHE = "";

            // Raw type strings from the record. They drive the gas description wording, the
            // water-heating choice and the flue preload. When no record is found they stay "",
            // which sends the flue preload to its editable default.
            var strPCDFMainType = "";
            var strPCDFStoreType = "";
            var strPCDFFlueType = "";

            // Local copy of the condensing flag for whichever system is edited. It feeds FGHRS
            // enabling and the design flow temperature choice. The heat pump branch never assigns
            // it, so it stays false there.
            var bBoilerCondensing = false;

            // Shown in the locked fan-assisted switch. The cogen and heat pump branches do not
            // assign it, so the switch shows off for them.
            var bFanAssistedPresent = false;
            // Starts disabled and is only raised for gas with a condensing boiler on a gas/oil
            // fuel, for a condensing cooker, or when an FGHRS preset is found.
            var intFGHRSEnable = RdSAP_994.EnableFGHRS.Disable;
            // Only the gas branch fills these. A table of 313 with a positive index triggers the
            // FGHRS preset lookup further down.
            var intSubTypeTable = 0;
            var intSubTypeIndex = 0;

            // Set only when a Find call returns a record. It stays false when the lookup misses or
            // when strBoilerSelect matches none of the six kinds, and that sends control to the
            // reset block.
            bool bPCDFLoaded = false;

            // All ten conditions must hold: the heating type is individual, the fuel is recorded,
            // the efficiency source is a database source that
            // IsBoilerEfficiencySourceDatabase_WithExclusions accepts, and manufacturer, model and
            // version are neither sentinel. For example, a model still showing "(NOT RECORDED)"
            // skips the whole method.
            if ((strPrimaryHeatingType1 == "Individual heating system") && (strPrimaryHeatingType2 != "(NOT RECORDED)") && (strPrimaryHeatingType2 != "Not Applicable") && (RdSAP_994.IsBoilerEfficiencySourceDatabase_WithExclusions(strBoilerSelect)) && (strBoilerManufacturer != "(NOT RECORDED)") && (strBoilerManufacturer != "Not Applicable") && (strBoilerModel != "(NOT RECORDED)") && (strBoilerModel != "Not Applicable") && (strBoilerVersion != "(NOT RECORDED)") && (strBoilerVersion != "Not Applicable"))
            {
                // Module_RdSAP_994
                Module_RdSAP_994.bShowFlue = false;
                // Cleared here and raised again only for wet heat-pump distribution and for the
                // non-heat-pump, non-warm-air, non-storage-heater case further down.
                Module_RdSAP_994.bShowPrimaryHeatingEmitterType = false;
                // Raised again only when the source is the gas or cooker database.
                Module_RdSAP_994.bShowPumpAge = false;
                // This is the starting option only. Heat pumps on 55°C wet systems raise it to
                // Unknown_Over45_Maximum45_Maximum35, and condensing gas boilers raise it to
                // Unknown_Over45_Maximum35.
                Module_RdSAP_994.intDesignFlowTemperatureOptions = RdSAP_994.DesignFlowTemperatureOptions.NotApplicable;

                // Find Boiler in PCDF
                objPCDFVersion = Module_RdSAP_994.Find_PCDFVersion();
                // The version and date of the product database are copied onto the record so the
                // data source can be identified with the result.
                if (objPCDFVersion != null)
                {
                    objEntity3.BoilerDatabaseVersion = objPCDFVersion.PCDFVersion;
                    objEntity3.BoilerDatabaseDate = objPCDFVersion.PCDFDate;
                }
                else
                {
                    // With no version record, a literal "UNKNOWN" and the current local time are
                    // stored instead of leaving the previous values.
                    objEntity3.BoilerDatabaseVersion = "UNKNOWN";
                    objEntity3.BoilerDatabaseDate = DateTime.Now;
                }

                // Main Heating 1
                // Main Heating 2
                if (this.bSystem1)
                {
                    // The combi flags of the system being edited are cleared before the lookup.
                    // Nothing in this method sets them back to true.
                    objEntity3._AutoCombi = false;
                    objEntity3._Combi = false;
                    objEntity3._StorageCombi = false;
                }
                else
                {
                    objEntity3._AutoCombi_2 = false;
                    objEntity3._Combi_2 = false;
                    objEntity3._StorageCombi_2 = false;
                }

                // Gas and oil boiler products. This is the only branch that copies control
                // capabilities and the FGHRS subtype fields, and the only one that sets store
                // fields from the record's store type.
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Gas(strBoilerSelect))
                {
                    // The lookup receives the system flag and the five selection strings. A null
                    // result leaves bPCDFLoaded false, so the reset block clears the fields
                    // instead.
                    objPCDFGasOil = Module_RdSAP_994.Find_PCDFGasOil(this.bSystem1, strPrimaryHeatingType2, strBoilerSelect, strBoilerManufacturer, strBoilerModel, strBoilerVersion);
                    if (objPCDFGasOil != null)
                    {
                        bPCDFLoaded = true;

                        // Unsuffixed fields belong to main heating 1 and _2 fields to main heating
                        // 2. Every kind branch has this mirrored pair, so a change on one side
                        // must be repeated on the other.
                        if (bSystem1)
                        {
                            // Main Heating 1
                            objEntity3.BoilerCode = objPCDFGasOil.BoilerCode;
                            // HeatingCodePrimary is zeroed in every branch, the reset included, so
                            // a database product always leaves this code at 0.
                            objEntity3.HeatingCodePrimary = 0;
                            // The winter efficiency becomes the stored efficiency and is later
                            // shown in entBoilerEfficiencyDB, unless the source is a package.
                            objEntity3.BoilerEfficiency = objPCDFGasOil.EfficiencyWinter;
                            objEntity3._MainType = objPCDFGasOil.MainType;
                            objEntity3._StoreType = objPCDFGasOil.StoreType;
                            objEntity3._StoreVolume = objPCDFGasOil.StoreVolume;
                            objEntity3._StoreInsulationType = objPCDFGasOil.StoreInsulationType;
                            // The record's insulation thickness is cast to short to fit the entity
                            // field.
                            objEntity3._StoreInsulationThickness = (short)objPCDFGasOil.StoreInsulationThickness;
                            objEntity3._LastYearOfManufacture = objPCDFGasOil.LastYearOfManufacture;
                            // Only the exact text "Condensing" gives true. Any other value,
                            // including an empty one, is treated as non-condensing.
                            if (objPCDFGasOil.Condensing == "Condensing") objEntity3.CondensingBoiler = true;
                            else objEntity3.CondensingBoiler = false;
                            // Only the exact text "Yes" marks the product as fan assisted. This
                            // flag is separate from _FanAssisted below.
                            if (objPCDFGasOil.FanAssistance == "Yes") objEntity3.AutoFanAssisted = true;
                            else objEntity3.AutoFanAssisted = false;
                            // Case and water losses are zero for gas. The cooker branch is the
                            // only one that fills them from the record.
                            objEntity3._BoilerECase = 0.0;
                            objEntity3._BoilerEWater = 0.0;
                            objEntity3._ServiceProvision = "Not Applicable";
                            objEntity3._HWVessel = "Not Applicable";
                            // _FanAssisted is set true in every branch that finds a record,
                            // whatever the product's FanAssistance value. Only the reset block
                            // sets it false.
                            objEntity3._FanAssisted = true;
                            // The flue type copied here is also kept in strPCDFFlueType, which
                            // decides below whether the flue control is locked.
                            objEntity3._FlueType = objPCDFGasOil.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator = "Not Applicable";
                            // Supplementary Heating
                            Module_RdSAP_994._intControlCapabilities = objPCDFGasOil.ControlCapabilities;
                            // Warm Air System
                            objEntity3.NoOfWarmAir = 0;
      
                            // Taken from the entity after assignment so the later steps read one
                            // value whichever system is edited.
                            bBoilerCondensing = objEntity3.CondensingBoiler;
                            bFanAssistedPresent = objEntity3.AutoFanAssisted;
                        }
                        else
                        {
                            // Main Heating 2
                            objEntity3.BoilerCode_2 = objPCDFGasOil.BoilerCode;
                            // Mirror of the main heating 1 block, writing the _2 fields and the _2
                            // module members.
                            objEntity3.HeatingCodePrimary_2 = 0;
                            objEntity3.BoilerEfficiency_2 = objPCDFGasOil.EfficiencyWinter;
                            objEntity3._MainType_2 = objPCDFGasOil.MainType;
                            objEntity3._StoreType_2 = objPCDFGasOil.StoreType;
                            objEntity3._StoreVolume_2 = objPCDFGasOil.StoreVolume;
                            objEntity3._StoreInsulationType_2 = objPCDFGasOil.StoreInsulationType;
                            // Same narrowing to short as for the first system.
                            objEntity3._StoreInsulationThickness_2 = (short)objPCDFGasOil.StoreInsulationThickness;
                            objEntity3._LastYearOfManufacture_2 = objPCDFGasOil.LastYearOfManufacture;
                            if (objPCDFGasOil.Condensing == "Condensing") objEntity3.CondensingBoiler_2 = true;
                            else objEntity3.CondensingBoiler_2 = false;
                            if (objPCDFGasOil.FanAssistance == "Yes") objEntity3.AutoFanAssisted_2 = true;
                            else objEntity3.AutoFanAssisted_2 = false;
                            objEntity3._BoilerECase_2 = 0.0;
                            objEntity3._BoilerEWater_2 = 0.0;
                            objEntity3._ServiceProvision_2 = "Not Applicable";
                            objEntity3._HWVessel_2 = "Not Applicable";
                            objEntity3._FanAssisted_2 = true;
                            objEntity3._FlueType_2 = objPCDFGasOil.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator_2 = "Not Applicable";
                            // Supplementary Heating
                            Module_RdSAP_994._intControlCapabilities_2 = objPCDFGasOil.ControlCapabilities;
                            // Warm Air System
                            objEntity3.NoOfWarmAir_2 = 0;

                            // Same local copies, taken from the _2 fields.
                            bBoilerCondensing = objEntity3.CondensingBoiler_2;
                            bFanAssistedPresent = objEntity3.AutoFanAssisted_2;
                        }

                        // These fragments feed the condensing, ignition, mounting, burner-control
                        // and keep-hot parts of the description.
                        strDescriptionC = objPCDFGasOil.Condensing;
                        strDescriptionH = objPCDFGasOil.Ignition;
                        strDescriptionT3 = objPCDFGasOil.MountingPosition;
                        strDescriptionFD = objPCDFGasOil.BurnerControl;
                        strDescriptionKHF = objPCDFGasOil.KeepHotFacility;
                        strDescriptionKHFTimer = objPCDFGasOil.KeepHotTimer;

                        // FGHRS
                        intSubTypeTable = objPCDFGasOil.SubTypeTable;
                        // Both are used only by the FGHRS preset step, which requires table 313
                        // and an index above 0.
                        intSubTypeIndex = objPCDFGasOil.SubTypeIndex;

                        // Other
                        strPCDFMainType = objPCDFGasOil.MainType;
                        // Store type decides between the storage combi, CPSU and plain combi
                        // wording and water-heating choices.
                        strPCDFStoreType = objPCDFGasOil.StoreType;
                        strPCDFFlueType = objPCDFGasOil.FlueType;
                    }
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_SolidFuel(strBoilerSelect))
                {
                    // Solid fuel products have no store data in this code and are never marked
                    // condensing.
                    objPCDFSolidFuel = Module_RdSAP_994.Find_PCDFSolidFuel(this.bSystem1, strPrimaryHeatingType2, strBoilerSelect, strBoilerManufacturer, strBoilerModel, strBoilerVersion);
                    if (objPCDFSolidFuel != null)
                    {
                        bPCDFLoaded = true;

                        if (bSystem1)
                        {
                            // Main Heating 1
                            objEntity3.BoilerCode = objPCDFSolidFuel.BoilerCode;
                            objEntity3.HeatingCodePrimary = 0;
                            // Solid fuel records supply Efficiency rather than a winter
                            // efficiency.
                            objEntity3.BoilerEfficiency = objPCDFSolidFuel.Efficiency;
                            objEntity3._MainType = objPCDFSolidFuel.MainType;
                            // Store fields are fixed to "Not Applicable" and zero, not read from
                            // the record.
                            objEntity3._StoreType = "Not Applicable";
                            objEntity3._StoreVolume = 0.0;
                            objEntity3._StoreInsulationType = "Not Applicable";
                            objEntity3._StoreInsulationThickness = 0;
                            objEntity3._LastYearOfManufacture = objPCDFSolidFuel.LastYearOfManufacture;
                            // Condensing is always false for solid fuel, so FGHRS stays disabled
                            // and the flow temperature stays locked.
                            objEntity3.CondensingBoiler = false;
                            if (objPCDFSolidFuel.FanAssistance == "Yes") objEntity3.AutoFanAssisted = true;
                            else objEntity3.AutoFanAssisted = false;
                            objEntity3._BoilerECase = 0.0;
                            objEntity3._BoilerEWater = 0.0;
                            objEntity3._ServiceProvision = "Not Applicable";
                            objEntity3._HWVessel = "Not Applicable";
                            objEntity3._FanAssisted = true;
                            objEntity3._FlueType = objPCDFSolidFuel.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator = "Not Applicable";
                            // Supplementary Heating
                            Module_RdSAP_994._intControlCapabilities = 0;
                            // Warm Air System
                            objEntity3.NoOfWarmAir = 0;

                            bBoilerCondensing = objEntity3.CondensingBoiler;
                            bFanAssistedPresent = objEntity3.AutoFanAssisted;
                        }
                        else
                        {
                            // Main Heating 2
                            objEntity3.BoilerCode_2 = objPCDFSolidFuel.BoilerCode;
                            // Mirror of the main heating 1 block for the _2 fields.
                            objEntity3.HeatingCodePrimary_2 = 0;
                            objEntity3.BoilerEfficiency_2 = objPCDFSolidFuel.Efficiency;
                            objEntity3._MainType_2 = objPCDFSolidFuel.MainType;
                            objEntity3._StoreType_2 = "Not Applicable";
                            objEntity3._StoreVolume_2 = 0.0;
                            objEntity3._StoreInsulationType_2 = "Not Applicable";
                            objEntity3._StoreInsulationThickness_2 = 0;
                            objEntity3._LastYearOfManufacture_2 = objPCDFSolidFuel.LastYearOfManufacture;
                            // Solid fuel is never marked condensing for the second system either.
                            objEntity3.CondensingBoiler_2 = false;
                            if (objPCDFSolidFuel.FanAssistance == "Yes") objEntity3.AutoFanAssisted_2 = true;
                            else objEntity3.AutoFanAssisted_2 = false;
                            objEntity3._BoilerECase_2 = 0.0;
                            objEntity3._BoilerEWater_2 = 0.0;
                            objEntity3._ServiceProvision_2 = "Not Applicable";
                            objEntity3._HWVessel_2 = "Not Applicable";
                            objEntity3._FanAssisted_2 = true;
                            objEntity3._FlueType_2 = objPCDFSolidFuel.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator_2 = "Not Applicable";
                            // Supplementary Heating 2
                            Module_RdSAP_994._intControlCapabilities_2 = 0;
                            // Warm Air System
                            objEntity3.NoOfWarmAir_2 = 0;

                            bBoilerCondensing = objEntity3.CondensingBoiler_2;
                            bFanAssistedPresent = objEntity3.AutoFanAssisted_2;
                        }

                        // Unlike gas, FD holds the fuel feed and H holds burner control. The
                        // description later reads "MainType (with FD)" and then ", H Burner
                        // Control".
                        strDescriptionFD = objPCDFSolidFuel.FuelFeed;
                        strDescriptionH = objPCDFSolidFuel.BurnerControl;

                        // Other
                        strPCDFMainType = objPCDFSolidFuel.MainType;
                        // An empty store type keeps the storage-combi and CPSU water-heating tests
                        // from matching.
                        strPCDFStoreType = "";
                        strPCDFFlueType = objPCDFSolidFuel.FlueType;
                    }
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Cooker(strBoilerSelect))
                {
                    // Range cooker products. This is the only kind that stores case loss and
                    // output power.
                    objPCDFCooker = Module_RdSAP_994.Find_PCDFCooker(this.bSystem1, strPrimaryHeatingType2, strBoilerSelect, strBoilerManufacturer, strBoilerModel, strBoilerVersion);
                    if (objPCDFCooker != null)
                    {
                        bPCDFLoaded = true;
                        if (bSystem1)
                        {
                            // Main Heating 1
                            objEntity3.BoilerCode = objPCDFCooker.BoilerCode;
                            objEntity3.HeatingCodePrimary = 0;
                            // Cookers supply a winter efficiency, as gas does.
                            objEntity3.BoilerEfficiency = objPCDFCooker.EfficiencyWinter;
                            objEntity3._MainType = objPCDFCooker.MainType;
                            objEntity3._StoreType = "Not Applicable";
                            objEntity3._StoreVolume = 0.0;
                            objEntity3._StoreInsulationType = "Not Applicable";
                            objEntity3._StoreInsulationThickness = 0;
                            objEntity3._LastYearOfManufacture = objPCDFCooker.LastYearOfManufacture;
                            if (objPCDFCooker.Condensing == "Condensing") objEntity3.CondensingBoiler = true;
                            else objEntity3.CondensingBoiler = false;
                            if (objPCDFCooker.FanAssistance == "Yes") objEntity3.AutoFanAssisted = true;
                            else objEntity3.AutoFanAssisted = false;
                            // CaseLoss goes into _BoilerECase and OutputPower into _BoilerEWater.
                            // Every other branch zeroes both.
                            objEntity3._BoilerECase = objPCDFCooker.CaseLoss;
                            objEntity3._BoilerEWater = objPCDFCooker.OutputPower;
                            objEntity3._ServiceProvision = "Not Applicable";
                            objEntity3._HWVessel = "Not Applicable";
                            objEntity3._FanAssisted = true;
                            objEntity3._FlueType = objPCDFCooker.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator = "Not Applicable";
                            // Supplementary Heating
                            Module_RdSAP_994._intControlCapabilities = 0;
                            // Warm Air System
                            objEntity3.NoOfWarmAir = 0;

                            // The condensing value kept here later enables FGHRS for cookers
                            // without a fuel check.
                            bBoilerCondensing = objEntity3.CondensingBoiler;
                            bFanAssistedPresent = objEntity3.AutoFanAssisted;
                        }
                        else
                        {
                            // Main Heating 2
                            objEntity3.BoilerCode_2 = objPCDFCooker.BoilerCode;
                            // Mirror of the main heating 1 block for the _2 fields.
                            objEntity3.HeatingCodePrimary_2 = 0;
                            objEntity3.BoilerEfficiency_2 = objPCDFCooker.EfficiencyWinter;
                            objEntity3._MainType_2 = objPCDFCooker.MainType;
                            objEntity3._StoreType_2 = "Not Applicable";
                            objEntity3._StoreVolume_2 = 0.0;
                            objEntity3._StoreInsulationType_2 = "Not Applicable";
                            objEntity3._StoreInsulationThickness_2 = 0;
                            objEntity3._LastYearOfManufacture_2 = objPCDFCooker.LastYearOfManufacture;
                            if (objPCDFCooker.Condensing == "Condensing") objEntity3.CondensingBoiler_2 = true;
                            else objEntity3.CondensingBoiler_2 = false;
                            if (objPCDFCooker.FanAssistance == "Yes") objEntity3.AutoFanAssisted_2 = true;
                            else objEntity3.AutoFanAssisted_2 = false;
                            // The same loss and output values are copied for the second system.
                            objEntity3._BoilerECase_2 = objPCDFCooker.CaseLoss;
                            objEntity3._BoilerEWater_2 = objPCDFCooker.OutputPower;
                            objEntity3._ServiceProvision_2 = "Not Applicable";
                            objEntity3._HWVessel_2 = "Not Applicable";
                            objEntity3._FanAssisted_2 = true;
                            objEntity3._FlueType_2 = objPCDFCooker.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator_2 = "Not Applicable";
                            // Supplementary Heating 2
                            Module_RdSAP_994._intControlCapabilities_2 = 0;
                            // Warm Air System
                            objEntity3.NoOfWarmAir_2 = 0;

                            bBoilerCondensing = objEntity3.CondensingBoiler_2;
                            bFanAssistedPresent = objEntity3.AutoFanAssisted_2;
                        }

                        // The cooker record has no mounting position, so strDescriptionT3 stays
                        // "". The cooker description does not use the mounting part anyway.
                        strDescriptionC = objPCDFCooker.Condensing;
                        strDescriptionH = objPCDFCooker.Ignition;
                        strDescriptionFD = objPCDFCooker.BurnerControl;

                        // Other
                        strPCDFMainType = objPCDFCooker.MainType;
                        strPCDFStoreType = "";
                        strPCDFFlueType = objPCDFCooker.FlueType;
                    }
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Cogen(strBoilerSelect))
                {
                    // Micro-cogeneration products. Efficiency is stored as 0 and the main type is
                    // a fixed literal rather than a record value.
                    objPCDFCogen = Module_RdSAP_994.Find_PCDFCogen(this.bSystem1, strPrimaryHeatingType2, strBoilerSelect, strBoilerManufacturer, strBoilerModel, strBoilerVersion);
                    if (objPCDFCogen != null)
                    {
                        bPCDFLoaded = true;
                        if (bSystem1)
                        {
                            // Main Heating 1
                            objEntity3.BoilerCode = objPCDFCogen.BoilerCode;
                            objEntity3.HeatingCodePrimary = 0;
                            objEntity3.BoilerEfficiency = 0.0;
                            objEntity3._MainType = "Micro-Cogeneration";
                            objEntity3._StoreType = "Not Applicable";
                            objEntity3._StoreVolume = 0.0;
                            objEntity3._StoreInsulationType = "Not Applicable";
                            objEntity3._StoreInsulationThickness = 0;
                            objEntity3._LastYearOfManufacture = objPCDFCogen.LastYearOfManufacture;
                            if (objPCDFCogen.Condensing == "Condensing") objEntity3.CondensingBoiler = true;
                            else objEntity3.CondensingBoiler = false;
                            // Fan assistance is fixed false, and this branch does not update
                            // bFanAssistedPresent.
                            objEntity3.AutoFanAssisted = false;
                            objEntity3._BoilerECase = 0.0;
                            objEntity3._BoilerEWater = 0.0;
                            // Service provision, vessel and separate circulator come from the
                            // record. The vessel value later decides whether water heating is
                            // "From micro-cogeneration".
                            objEntity3._ServiceProvision = objPCDFCogen.ServiceProvision;
                            objEntity3._HWVessel = objPCDFCogen.HWVessel;
                            objEntity3._FanAssisted = true;
                            objEntity3._FlueType = objPCDFCogen.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator = objPCDFCogen.SeparateCirculator;
                            // Supplementary Heating 2
                            Module_RdSAP_994._intControlCapabilities = 0;
                            // Warm Air System
                            objEntity3.NoOfWarmAir = 0;

                            // Only the condensing state is copied locally for cogen; fan state
                            // keeps its initial false.
                            bBoilerCondensing = objEntity3.CondensingBoiler;
                        }
                        else
                        {
                            // Main Heating 2
                            objEntity3.BoilerCode_2 = objPCDFCogen.BoilerCode;
                            // Mirror of the main heating 1 block for the _2 fields.
                            objEntity3.HeatingCodePrimary_2 = 0;
                            objEntity3.BoilerEfficiency_2 = 0.0;
                            objEntity3._MainType_2 = "Micro-Cogeneration";
                            objEntity3._StoreType_2 = "Not Applicable";
                            objEntity3._StoreVolume_2 = 0.0;
                            objEntity3._StoreInsulationType_2 = "Not Applicable";
                            objEntity3._StoreInsulationThickness_2 = 0;
                            objEntity3._LastYearOfManufacture_2 = objPCDFCogen.LastYearOfManufacture;
                            if (objPCDFCogen.Condensing == "Condensing") objEntity3.CondensingBoiler_2 = true;
                            else objEntity3.CondensingBoiler_2 = false;
                            objEntity3.AutoFanAssisted_2 = false;
                            objEntity3._BoilerECase_2 = 0.0;
                            objEntity3._BoilerEWater_2 = 0.0;
                            objEntity3._ServiceProvision_2 = objPCDFCogen.ServiceProvision;
                            objEntity3._HWVessel_2 = objPCDFCogen.HWVessel;
                            objEntity3._FanAssisted_2 = true;
                            objEntity3._FlueType_2 = objPCDFCogen.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator_2 = objPCDFCogen.SeparateCirculator;
                            // Supplementary Heating 2
                            Module_RdSAP_994._intControlCapabilities_2 = 0;
                            // Warm Air System
                            objEntity3.NoOfWarmAir_2 = 0;

                            // Second-system condensing state copied locally, as for system 1.
                            bBoilerCondensing = objEntity3.CondensingBoiler_2;
                        }

                        // The service provision text is used both in the description and by
                        // IsPackageHWPresent for the water-heating decision.
                        strDescriptionS = objPCDFCogen.ServiceProvision;
                        strDescriptionC = objPCDFCogen.Condensing;
                        // Only "24", "16", "11" and "V" map to a phrase. Any other value leaves
                        // strDescriptionT3 empty, and the description then omits the duration
                        // part.
                        if (objPCDFCogen.HeatingDuration == "24") strDescriptionT3 = "Continuous 24 hours per day heating duration";
                        else if (objPCDFCogen.HeatingDuration == "16") strDescriptionT3 = "16 hours per day heating duration";
                        else if (objPCDFCogen.HeatingDuration == "11") strDescriptionT3 = "11 hours per day heating duration";
                        else if (objPCDFCogen.HeatingDuration == "V") strDescriptionT3 = "Variable heating duration";
                        // Only "Integral" and "Separate Cylinder" produce vessel text; other
                        // values leave it empty and omitted.
                        if (objPCDFCogen.HWVessel == "Integral") strDescriptionVessel = "Integral Hot Water Storage Vessel";
                        else if (objPCDFCogen.HWVessel == "Separate Cylinder") strDescriptionVessel = "Separate Hot Water Storage Vessel";
                        // "Separate" and "Within" map to circulator text. Anything else is omitted
                        // from the description.
                        if (objPCDFCogen.SeparateCirculator == "Separate") strDescriptionHE = "Separate Circulator";
                        else if (objPCDFCogen.SeparateCirculator == "Within") strDescriptionHE = "Integral Circulator";

                        // Other
                        strPCDFMainType = "Micro-Cogeneration";
                        // Store type is left "" for cogen, so only the fixed main type and the
                        // flue type reach the later steps.
                        strPCDFFlueType = objPCDFCogen.FlueType;
                    }
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strBoilerSelect))
                {
                    // Heat pumps are the only kind whose lookup also receives the heat
                    // distribution type.
                    objPCDFHeatPump = Module_RdSAP_994.Find_PCDFHeatPump(this.bSystem1, strPrimaryHeatingType2, strBoilerSelect, strBoilerManufacturer, strBoilerModel, strBoilerVersion, strBoilerHeatDistributionType);
                    if (objPCDFHeatPump != null)
                    {
                        bPCDFLoaded = true;
                        if (bSystem1)
                        {
                            // Main Heating 1
                            objEntity3.BoilerCode = objPCDFHeatPump.BoilerCode;
                            objEntity3.HeatingCodePrimary = 0;
                            objEntity3.BoilerEfficiency = 0.0;
                            objEntity3._MainType = "Heat Pump";
                            objEntity3._StoreType = "Not Applicable";
                            objEntity3._StoreVolume = 0.0;
                            objEntity3._StoreInsulationType = "Not Applicable";
                            objEntity3._StoreInsulationThickness = 0;
                            objEntity3._LastYearOfManufacture = objPCDFHeatPump.LastYearOfManufacture;
                            // Heat pumps are stored as non-condensing. This branch does not update
                            // bBoilerCondensing or bFanAssistedPresent, so both stay false.
                            objEntity3.CondensingBoiler = false;
                            objEntity3.AutoFanAssisted = false;
                            objEntity3._BoilerECase = 0.0;
                            objEntity3._BoilerEWater = 0.0;
                            objEntity3._ServiceProvision = objPCDFHeatPump.ServiceProvision;
                            objEntity3._HWVessel = objPCDFHeatPump.HWVessel;
                            objEntity3._FanAssisted = true;
                            objEntity3._FlueType = objPCDFHeatPump.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator = objPCDFHeatPump.SeparateCirculator;
                            // Supplementary Heating 2
                            Module_RdSAP_994._intControlCapabilities = 0;
                            // Warm Air System
                            objEntity3.NoOfWarmAir = 0;
                        }
                        else
                        {
                            // Main Heating 2
                            objEntity3.BoilerCode_2 = objPCDFHeatPump.BoilerCode;
                            // Mirror of the main heating 1 block for the _2 fields.
                            objEntity3.HeatingCodePrimary_2 = 0;
                            objEntity3.BoilerEfficiency_2 = 0.0;
                            objEntity3._MainType_2 = "Heat Pump";
                            objEntity3._StoreType_2 = "Not Applicable";
                            objEntity3._StoreVolume_2 = 0.0;
                            objEntity3._StoreInsulationType_2 = "Not Applicable";
                            objEntity3._StoreInsulationThickness_2 = 0;
                            objEntity3._LastYearOfManufacture_2 = objPCDFHeatPump.LastYearOfManufacture;
                            objEntity3.CondensingBoiler_2 = false;
                            objEntity3.AutoFanAssisted_2 = false;
                            objEntity3._BoilerECase_2 = 0.0;
                            objEntity3._BoilerEWater_2 = 0.0;
                            objEntity3._ServiceProvision_2 = objPCDFHeatPump.ServiceProvision;
                            objEntity3._HWVessel_2 = objPCDFHeatPump.HWVessel;
                            objEntity3._FanAssisted_2 = true;
                            objEntity3._FlueType_2 = objPCDFHeatPump.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator_2 = objPCDFHeatPump.SeparateCirculator;
                            // Supplementary Heating 2
                            Module_RdSAP_994._intControlCapabilities_2 = 0;
                            // Warm Air System
                            objEntity3.NoOfWarmAir_2 = 0;
                        }

                        // The heat source name is placed inside the description's parentheses, for
                        // example "Heat Pump (X Source), ".
                        strDescriptionSource = objPCDFHeatPump.HeatSource;
                        strDescriptionS = objPCDFHeatPump.ServiceProvision;
                        // Same duration mapping as for cogen; unknown codes leave the part out.
                        if (objPCDFHeatPump.HeatingDuration == "24") strDescriptionT3 = "Continuous 24 hours per day heating duration";
                        else if (objPCDFHeatPump.HeatingDuration == "16") strDescriptionT3 = "16 hours per day heating duration";
                        else if (objPCDFHeatPump.HeatingDuration == "11") strDescriptionT3 = "11 hours per day heating duration";
                        else if (objPCDFHeatPump.HeatingDuration == "V") strDescriptionT3 = "Variable heating duration";
                        // Same vessel mapping as for cogen.
                        if (objPCDFHeatPump.HWVessel == "Integral") strDescriptionVessel = "Integral Hot Water Storage Vessel";
                        else if (objPCDFHeatPump.HWVessel == "Separate Cylinder") strDescriptionVessel = "Separate Hot Water Storage Vessel";
                        // Same circulator mapping as for cogen.
                        if (objPCDFHeatPump.SeparateCirculator == "Separate") strDescriptionHE = "Separate Circulator";
                        else if (objPCDFHeatPump.SeparateCirculator == "Within") strDescriptionHE = "Integral Circulator";

                        // Other
                        strPCDFMainType = "Heat Pump";
                        strPCDFFlueType = objPCDFHeatPump.FlueType;
                    }
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WarmAir(strBoilerSelect))
                {
                    // Warm air products. This is the only branch that can set a non-zero warm air
                    // count.
                    objPCDFWarmAir = Module_RdSAP_994.Find_PCDFWarmAir(this.bSystem1, strPrimaryHeatingType2, strBoilerSelect, strBoilerManufacturer, strBoilerModel, strBoilerVersion);
                    if (objPCDFWarmAir != null)
                    {
                        bPCDFLoaded = true;
                        if (bSystem1)
                        {
                            // Main Heating 1
                            objEntity3.BoilerCode = objPCDFWarmAir.BoilerCode;
                            objEntity3.HeatingCodePrimary = 0;
                            objEntity3.BoilerEfficiency = objPCDFWarmAir.Efficiency;
                            objEntity3._MainType = "Warm Air System";
                            objEntity3._StoreType = "Not Applicable";
                            // Store volume and thickness come from the record, while store type
                            // and insulation type stay "Not Applicable".
                            objEntity3._StoreVolume = objPCDFWarmAir.StoreVolume;
                            objEntity3._StoreInsulationType = "Not Applicable";
                            objEntity3._StoreInsulationThickness = (short)objPCDFWarmAir.StoreInsulationThickness;
                            objEntity3._LastYearOfManufacture = objPCDFWarmAir.LastYearOfManufacture;
                            if (objPCDFWarmAir.Condensing == "Condensing") objEntity3.CondensingBoiler = true;
                            else objEntity3.CondensingBoiler = false;
                            if (objPCDFWarmAir.FanAssistance == "Yes") objEntity3.AutoFanAssisted = true;
                            else objEntity3.AutoFanAssisted = false;
                            objEntity3._BoilerECase = 0.0;
                            objEntity3._BoilerEWater = 0.0;
                            objEntity3._ServiceProvision = "Not Applicable";
                            objEntity3._HWVessel = "Not Applicable";
                            objEntity3._FanAssisted = true;
                            // After the flue type, the warm air count is set to 1 only when the
                            // record's WarmAirFan is exactly "Yes", otherwise 0.
                            objEntity3._FlueType = objPCDFWarmAir.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator = "Not Applicable";
                            // Supplementary Heating 2
                            Module_RdSAP_994._intControlCapabilities = 0;
                            // Warm Air System
                            if (objPCDFWarmAir.WarmAirFan == "Yes") objEntity3.NoOfWarmAir = 1;
                            else objEntity3.NoOfWarmAir = 0;

                            // Local copies for the later FGHRS, flow temperature and fan switch
                            // steps.
                            bBoilerCondensing = objEntity3.CondensingBoiler;
                            bFanAssistedPresent = objEntity3.AutoFanAssisted;
                        }
                        else
                        {
                            // Main Heating 2
                            objEntity3.BoilerCode_2 = objPCDFWarmAir.BoilerCode;
                            // Mirror of the main heating 1 block for the _2 fields.
                            objEntity3.HeatingCodePrimary_2 = 0;
                            objEntity3.BoilerEfficiency_2 = objPCDFWarmAir.Efficiency;
                            objEntity3._MainType_2 = "Warm Air System";
                            objEntity3._StoreType_2 = "Not Applicable";
                            objEntity3._StoreVolume_2 = objPCDFWarmAir.StoreVolume;
                            objEntity3._StoreInsulationType_2 = "Not Applicable";
                            objEntity3._StoreInsulationThickness_2 = (short)objPCDFWarmAir.StoreInsulationThickness;
                            objEntity3._LastYearOfManufacture_2 = objPCDFWarmAir.LastYearOfManufacture;
                            if (objPCDFWarmAir.Condensing == "Condensing") objEntity3.CondensingBoiler_2 = true;
                            else objEntity3.CondensingBoiler_2 = false;
                            if (objPCDFWarmAir.FanAssistance == "Yes") objEntity3.AutoFanAssisted_2 = true;
                            else objEntity3.AutoFanAssisted_2 = false;
                            objEntity3._BoilerECase_2 = 0.0;
                            objEntity3._BoilerEWater_2 = 0.0;
                            objEntity3._ServiceProvision_2 = "Not Applicable";
                            objEntity3._HWVessel_2 = "Not Applicable";
                            objEntity3._FanAssisted_2 = true;
                            objEntity3._FlueType_2 = objPCDFWarmAir.FlueType;
                            // Main Heating 2
                            Module_RdSAP_994._strSeparateCirculator_2 = "Not Applicable";
                            // Supplementary Heating 2
                            Module_RdSAP_994._intControlCapabilities_2 = 0;
                            // Warm Air System
                            if (objPCDFWarmAir.WarmAirFan == "Yes") objEntity3.NoOfWarmAir_2 = 1;
                            else objEntity3.NoOfWarmAir_2 = 0;

                            // Second-system local copies, as for system 1.
                            bBoilerCondensing = objEntity3.CondensingBoiler_2;
                            bFanAssistedPresent = objEntity3.AutoFanAssisted_2;
                        }

                        // HWS of exactly "Yes" gives "Space and Water Heating"; anything else
                        // gives "Space Heating Only".
                        strDescriptionI = objPCDFWarmAir.HeatExchanger;
                        if (objPCDFWarmAir.HWS == "Yes")  strDescriptionS = "Space and Water Heating";
                        else strDescriptionS = "Space Heating Only";
                        strDescriptionC = objPCDFWarmAir.Condensing;
                        strDescriptionH = objPCDFWarmAir.Ignition;
                        strDescriptionT3 = objPCDFWarmAir.MountingPosition;
                        strDescriptionFD = objPCDFWarmAir.BurnerControl;

                        // Other
                        strPCDFMainType = "Warm Air System";
                        strPCDFFlueType = objPCDFWarmAir.FlueType;
                    }
                }

                // Runs when the lookup found nothing or strBoilerSelect matched none of the six
                // kinds. It clears every product-derived field of the edited system so stale data
                // from an earlier selection does not remain.
                if (!bPCDFLoaded)
                {
                    if (bSystem1)
                    {
                        // Main Heating 1
                        objEntity3.BoilerCode = 0;
                        objEntity3.HeatingCodePrimary = 0;
                        objEntity3.BoilerEfficiency = 0.0;
                        objEntity3._MainType = "Not Applicable";
                        objEntity3._StoreType = "Not Applicable";
                        objEntity3._StoreVolume = 0.0;
                        objEntity3._StoreInsulationType = "Not Applicable";
                        objEntity3._StoreInsulationThickness = 0;
                        // LastYearOfManufacture holds text, so the reset uses the "Not Applicable"
                        // sentinel rather than a number.
                        objEntity3._LastYearOfManufacture = "Not Applicable";
                        objEntity3.CondensingBoiler = false;
                        objEntity3.AutoFanAssisted = false;
                        objEntity3._BoilerECase = 0.0;
                        objEntity3._BoilerEWater = 0.0;
                        objEntity3._ServiceProvision = "Not Applicable";
                        objEntity3._HWVessel = "Not Applicable";
                        // This is the only place _FanAssisted is set false.
                        objEntity3._FanAssisted = false;
                        objEntity3._FlueType = "Not Applicable";
                        // Main Heating 2
                        Module_RdSAP_994._strSeparateCirculator = "Not Applicable";
                        // Supplementary Heating 2
                        Module_RdSAP_994._intControlCapabilities = 0;
                        // Warm Air System
                        objEntity3.NoOfWarmAir = 0;
                    }
                    else
                    {
                        // Main Heating 2
                        objEntity3.BoilerCode_2 = 0;
                        // Same reset for the _2 fields and module members.
                        objEntity3.HeatingCodePrimary_2 = 0;
                        objEntity3.BoilerEfficiency_2 = 0.0;
                        objEntity3._MainType_2 = "Not Applicable";
                        objEntity3._StoreType_2 = "Not Applicable";
                        objEntity3._StoreVolume_2 = 0.0;
                        objEntity3._StoreInsulationType_2 = "Not Applicable";
                        objEntity3._StoreInsulationThickness_2 = 0;
                        objEntity3._LastYearOfManufacture_2 = "Not Applicable";
                        objEntity3.CondensingBoiler_2 = false;
                        objEntity3.AutoFanAssisted_2 = false;
                        objEntity3._BoilerECase_2 = 0.0;
                        objEntity3._BoilerEWater_2 = 0.0;
                        objEntity3._ServiceProvision_2 = "Not Applicable";
                        objEntity3._HWVessel_2 = "Not Applicable";
                        objEntity3._FanAssisted_2 = false;
                        objEntity3._FlueType_2 = "Not Applicable";
                        // Main Heating 2
                        Module_RdSAP_994._strSeparateCirculator_2 = "Not Applicable";
                        // Supplementary Heating 2
                        Module_RdSAP_994._intControlCapabilities_2 = 0;
                        // Warm Air System
                        objEntity3.NoOfWarmAir_2 = 0;
                    }
                }

                // Main Heating 1
                // Main Heating 2
                this.entBoilerEfficiencySAP.Text = "0";
                // The SAP efficiency box is always reset to "0". The database box shows the stored
                // efficiency, or "0" for a package source. For example, a gas record with winter
                // efficiency 89.5 shows "89.5"; cogen and heat pumps store 0 and show "0".
                if (bSystem1)
                {
                    if (RdSAP_994.IsBoilerEfficiencySourcePackage(strBoilerSelect)) this.entBoilerEfficiencyDB.Text = "0";
                    else this.entBoilerEfficiencyDB.Text = objEntity3.BoilerEfficiency.ToString();
                }
                else
                {
                    if (RdSAP_994.IsBoilerEfficiencySourcePackage(strBoilerSelect)) this.entBoilerEfficiencyDB.Text = "0";
                    else this.entBoilerEfficiencyDB.Text = objEntity3.BoilerEfficiency_2.ToString();
                }

                // Gas description by type. Main type "Combi" with store type "Storage Combination
                // Boiler (Primary)" and Condensing "Condensing" gives "Combi Boiler (with Primary
                // Store), Condensing". A main type other than "Regular" or "Combi" gives "CPSU,
                // …".
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Gas(strBoilerSelect))
                {
                    if (strPCDFMainType == "Regular") strDescriptionVolume = "Regular Boiler, " + strDescriptionC;
                    else if (strPCDFMainType == "Combi")
                    {
                        if (strPCDFStoreType == "Storage Combination Boiler (Primary)") strDescriptionVolume = "Combi Boiler (with Primary Store), " + strDescriptionC;
                        else if (strPCDFStoreType == "Storage Combination Boiler (Secondary)") strDescriptionVolume = "Combi Boiler (with Secondary Store), " + strDescriptionC;
                        else strDescriptionVolume = "Combi Boiler (No Store), " + strDescriptionC;
                    }
                    else strDescriptionVolume = "CPSU, " + strDescriptionC;
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_SolidFuel(strBoilerSelect))
                {
                    // With main type M and fuel feed F this gives "M (with F)". Burner control is
                    // appended below.
                    strDescriptionVolume = strPCDFMainType + " (with " + strDescriptionFD + ")";
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Cooker(strBoilerSelect))
                {
                    // Cookers always get the fixed twin-burner wording followed by the condensing
                    // text.
                    strDescriptionVolume = "Range Cooker Boiler (with Twin Burner), " + strDescriptionC;
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Cogen(strBoilerSelect))
                {
                    // Fixed prefix, then "Provides S, ", then the optional duration, vessel and
                    // circulator parts, each followed by ", ", and finally the condensing text.
                    strDescriptionVolume = "Micro-Cogeneration Unit, ";
                    strDescriptionVolume = strDescriptionVolume + "Provides " + strDescriptionS + ", ";
                    if (strDescriptionT3 != "") strDescriptionVolume = strDescriptionVolume + strDescriptionT3 + ", ";
                    if (strDescriptionVessel != "") strDescriptionVolume = strDescriptionVolume + strDescriptionVessel + ", ";
                    if (strDescriptionHE != "") strDescriptionVolume = strDescriptionVolume + strDescriptionHE + ", ";
                    strDescriptionVolume += strDescriptionC;
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strBoilerSelect))
                {
                    // Same pattern as cogen without a condensing part. No later step appends
                    // anything for heat pumps.
                    strDescriptionVolume = "Heat Pump (" + strDescriptionSource + " Source), ";
                    strDescriptionVolume = strDescriptionVolume + "Provides " + strDescriptionS + ", ";
                    if (strDescriptionT3 != "") strDescriptionVolume = strDescriptionVolume + strDescriptionT3 + ", ";
                    if (strDescriptionVessel != "") strDescriptionVolume = strDescriptionVolume + strDescriptionVessel + ", ";
                    if (strDescriptionHE != "") strDescriptionVolume = strDescriptionVolume + strDescriptionHE + ", ";
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WarmAir(strBoilerSelect))
                {
                    // With heat exchanger I, service text S and condensing C this gives "Warm Air
                    // System, I Heat Exchanger, Provides S, C". Ignition, mounting and burner
                    // parts follow.
                    strDescriptionVolume = "Warm Air System, " + strDescriptionI + " Heat Exchanger, ";
                    strDescriptionVolume = strDescriptionVolume + "Provides " + strDescriptionS + ", ";
                    strDescriptionVolume += strDescriptionC;
                }

                // Ignition applies to gas, cooker and warm air. Only "Yes" means a permanent
                // pilot; any other value, including "", is written as automatic ignition.
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Gas(strBoilerSelect) || RdSAP_994.IsBoilerEfficiencySourceDatabase_Cooker(strBoilerSelect) || RdSAP_994.IsBoilerEfficiencySourceDatabase_WarmAir(strBoilerSelect))
                {
                    if (strDescriptionH == "Yes") strDescriptionVolume += ", Permanent Pilot Light";
                    else strDescriptionVolume += ", Automatic Ignition";
                }
                // Only "Floor", "Wall" and "Floor or Wall" are written as "X Mounted". Every other
                // mounting value for gas or warm air is described as a back boiler.
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Gas(strBoilerSelect) || RdSAP_994.IsBoilerEfficiencySourceDatabase_WarmAir(strBoilerSelect))
                {
                    if ((strDescriptionT3 == "Floor") || (strDescriptionT3 == "Wall") || (strDescriptionT3 == "Floor or Wall")) strDescriptionVolume = strDescriptionVolume + ", " + strDescriptionT3 + " Mounted";
                    else strDescriptionVolume += ", Back Boiler";
                }
                // Burner control is appended unless it is "Unknown". For example, "Modulating"
                // adds ", Modulating Burner Control".
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Gas(strBoilerSelect) || RdSAP_994.IsBoilerEfficiencySourceDatabase_Cooker(strBoilerSelect) || RdSAP_994.IsBoilerEfficiencySourceDatabase_WarmAir(strBoilerSelect))
                {
                    if (strDescriptionFD != "Unknown") strDescriptionVolume = strDescriptionVolume + ", " + strDescriptionFD + " Burner Control";
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_SolidFuel(strBoilerSelect))
                {
                    // For solid fuel, strDescriptionH holds the record's burner control and is
                    // appended without an "Unknown" check.
                    strDescriptionVolume = strDescriptionVolume + ", " + strDescriptionH + " Burner Control";
                }
                // Only gas has a keep-hot facility. A facility X with timer "Yes" adds ", X
                // Keep-Hot Facility (Timed)". Any other timer value adds "(Untimed)".
                if ((RdSAP_994.IsBoilerEfficiencySourceDatabase_Gas(strBoilerSelect)) && (strDescriptionKHF != "None") && (strDescriptionKHF != "Unknown"))
                {
                    strDescriptionVolume = strDescriptionVolume + ", " + strDescriptionKHF + " Keep-Hot Facility";
                    if (strDescriptionKHFTimer == "Yes") strDescriptionVolume += " (Timed)";
                    else strDescriptionVolume += " (Untimed)";
                }

                // The finished description is the only output of the steps above. A full gas
                // example: Regular, Condensing, ignition "No", mounting "Wall", burner
                // "Modulating", keep-hot "None" gives "Regular Boiler, Condensing, Automatic
                // Ignition, Wall Mounted, Modulating Burner Control".
                this.edBoilerType.Text = strDescriptionVolume;

                // For gas, FGHRS is enabled only when the fuel passes IsMH_Fuel_GasOil and the
                // boiler is condensing. A non-condensing boiler keeps it disabled.
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Gas(strBoilerSelect))
                {
                    if ((RdSAP_994.IsMH_Fuel_GasOil(strPrimaryHeatingType2) == true) && (bBoilerCondensing == true)) intFGHRSEnable = RdSAP_994.EnableFGHRS.Enable;
                    else intFGHRSEnable = RdSAP_994.EnableFGHRS.Disable;

                    // Every branch of this chain passes WWHRS as disabled. Only the FGHRS setting
                    // varies by kind.
                    EnergyMasterPage.PartButtons_Show(intFGHRSEnable, RdSAP_994.EnableWWHRS.Disable);

                    // Set Water Heating
                    if ((strPCDFStoreType.Contains("Storage Combination Boiler")) && (objEntity3.PrimaryHeatingType1_2 == "None"))
                    {
                        // Checked in order: storage-combi store type, then CPSU store type, then
                        // combi main type. The first three apply only when no second heating
                        // system is set ("None"). Otherwise an unrecorded water heating type
                        // becomes "From main heating system", and any recorded value is kept.
                        objEntity3.WaterHeatingType = "From storage combi boiler";
                    }
                    else if ((strPCDFStoreType == "CPSU") && (objEntity3.PrimaryHeatingType1_2 == "None"))
                    {
                        // A store type of exactly "CPSU" selects this when no second system is
                        // present.
                        objEntity3.WaterHeatingType = "From CPSU";
                    }
                    else if ((strPCDFMainType == "Combi") && (objEntity3.PrimaryHeatingType1_2 == "None"))
                    {
                        // Reached only for combis whose store type did not match the two tests
                        // above.
                        objEntity3.WaterHeatingType = "From combi boiler";
                    }
                    else if (objEntity3.WaterHeatingType == "(NOT RECORDED)")
                    {
                        // Replaces only the sentinel, so a water heating type the user already
                        // chose is not overwritten.
                        objEntity3.WaterHeatingType = "From main heating system";
                    }

                    // Preset FGHRS
                    if (((intSubTypeTable.ToString() == "313") && (intSubTypeIndex > 0)))
                    {
                        // Find FGHRS in PCDF
                        int intPCDFFGHRS_No = intSubTypeIndex;
                        // The subtype index is used directly as the FGHRS product number. A null
                        // result leaves all FGHRS fields and controls untouched.
                        EntityPCDF_FGHRS objPCDFFGHRS = Module_RdSAP_994.Find_PCDF_FGHRS(intPCDFFGHRS_No);
                        if (objPCDFFGHRS != null)
                        {
                            // Marks FGHRS as enabled in the local value once a matching FGHRS
                            // record exists.
                            intFGHRSEnable = RdSAP_994.EnableFGHRS.Enable;

                            // The status only controls the visibility of the status label below.
                            var PCDFFGHRS_Status = objPCDFFGHRS.Status;

                            // FGHRS
                            if (bSystem1)
                            {
                                // The FGHRS fields of system 1 are filled from the record. The
                                // close-coupled flag is true only for the exact heat store text
                                // "Close-coupled external store", and the integral flag is set
                                // true.
                                objEntity3.FGHRSPresent1 = true;
                                objEntity3.FGHRSCode1 = objPCDFFGHRS.ProductCode;
                                objEntity3.FGHRSManufacturer1 = objPCDFFGHRS.Brand;
                                objEntity3.FGHRSModel1 = objPCDFFGHRS.Model;
                                objEntity3.FGHRSVersion1 = objPCDFFGHRS.Version;
                                if (objPCDFFGHRS.HeatStore == "Close-coupled external store") objEntity3.FGHRSCloseCoupledStore1 = true;
                                else objEntity3.FGHRSCloseCoupledStore1 = false;
                                objEntity3.IntegralPFGHRD1 = true;
                            }
                            else
                            {
                                // Same preset for the second system's FGHRS fields.
                                objEntity3.FGHRSPresent2 = true;
                                objEntity3.FGHRSCode2 = objPCDFFGHRS.ProductCode;
                                objEntity3.FGHRSManufacturer2 = objPCDFFGHRS.Brand;
                                objEntity3.FGHRSModel2 = objPCDFFGHRS.Model;
                                objEntity3.FGHRSVersion2 = objPCDFFGHRS.Version;
                                if (objPCDFFGHRS.HeatStore == "Close-coupled external store") objEntity3.FGHRSCloseCoupledStore2 = true;
                                else objEntity3.FGHRSCloseCoupledStore2 = false;
                                objEntity3.IntegralPFGHRD2 = true;
                            }

                            // The status label shows only when the status is exactly "Under
                            // Investigation".
                            this.lblFGHRSStatus.IsVisible = (PCDFFGHRS_Status == "Under Investigation");

                            // The FGHRS controls are filled with the preset values and disabled so
                            // they match the stored fields.
                            this.swFGHRSPresent.IsEnabled = false;
                            this.swFGHRSPresent.IsToggled = true;
                            this.btnFGHRSManufacturer.IsEnabled = false;
                            this.btnFGHRSManufacturer.Text = objPCDFFGHRS.Brand;
                            this.btnFGHRSModel.IsEnabled = false;
                            this.btnFGHRSModel.Text = objPCDFFGHRS.Model;
                            this.btnFGHRSVersion.IsEnabled = false;
                            this.btnFGHRSVersion.Text = objPCDFFGHRS.Version;
                            this.swFGHRSCloseCoupledStore.IsEnabled = false;
                            this.swFGHRSCloseCoupledStore.IsToggled = (objPCDFFGHRS.HeatStore == "Close-coupled external store");
                        }
                    }
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_SolidFuel(strBoilerSelect))
                {
                    // Solid fuel never enables FGHRS.
                    intFGHRSEnable = RdSAP_994.EnableFGHRS.Disable;

                    EnergyMasterPage.PartButtons_Show(intFGHRSEnable, RdSAP_994.EnableWWHRS.Disable);
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Cooker(strBoilerSelect))
                {
                    // Cookers enable FGHRS on the condensing flag alone, without the gas/oil fuel
                    // check used for gas.
                    if (bBoilerCondensing == true) intFGHRSEnable = RdSAP_994.EnableFGHRS.Enable;
                    else intFGHRSEnable = RdSAP_994.EnableFGHRS.Disable;

                    EnergyMasterPage.PartButtons_Show(intFGHRSEnable, RdSAP_994.EnableWWHRS.Disable);
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_Cogen(strBoilerSelect))
                {
                    // Cogen never enables FGHRS.
                    intFGHRSEnable = RdSAP_994.EnableFGHRS.Disable;

                    EnergyMasterPage.PartButtons_Show(intFGHRSEnable, RdSAP_994.EnableWWHRS.Disable);

                    // Water heating becomes "From micro-cogeneration" only when IsPackageHWPresent
                    // accepts the service provision and the edited system's vessel is exactly
                    // "Integral". Otherwise the existing value stays.
                    if ((RdSAP_994.IsPackageHWPresent(strDescriptionS)) && ((bSystem1 && (objEntity3._HWVessel == "Integral")) || (!bSystem1 && (objEntity3._HWVessel_2 == "Integral")))) objEntity3.WaterHeatingType = "From micro-cogeneration";
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strBoilerSelect))
                {
                    // Heat pumps never enable FGHRS.
                    intFGHRSEnable = RdSAP_994.EnableFGHRS.Disable;

                    EnergyMasterPage.PartButtons_Show(intFGHRSEnable, RdSAP_994.EnableWWHRS.Disable);
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WarmAir(strBoilerSelect))
                {
                    // Warm air never enables FGHRS.
                    intFGHRSEnable = RdSAP_994.EnableFGHRS.Disable;

                    EnergyMasterPage.PartButtons_Show(intFGHRSEnable, RdSAP_994.EnableWWHRS.Disable);
                }

                // Set Heating Category
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strBoilerSelect))
                {
                    // A heat pump with warm air distribution gets category 5 and group 5. Every
                    // other heat pump distribution, including wet systems, gets category 4 and
                    // group 2.
                    if (strBoilerHeatDistributionType == "Warm air system")
                    {
                        intHeatingCategory = 5; // Heat Pump(warm air system)
                        intHeatingGroup = 5;
                    }
                    else
                    {
                        intHeatingCategory = 4; // Heat Pump(Wet)
                        intHeatingGroup = 2;
                    }
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WarmAir(strBoilerSelect))
                {
                    // Warm air systems share group 5 with warm-air heat pumps.
                    intHeatingCategory = 9; // Warm Air system
                    intHeatingGroup = 5;
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strBoilerSelect))
                {
                    // Storage heaters only reach this step when they pass the opening guard. No
                    // Find call runs for them, so their fields come from the reset block.
                    intHeatingCategory = 7; // Storage heaters
                    intHeatingGroup = 4;
                }
                else
                {
                    // Gas, solid fuel, cooker and cogen sources all land here.
                    intHeatingCategory = 2; // Standard format boilers
                    intHeatingGroup = 1;
                }
                if (bSystem1)
                {
                    // Category and group are written to the edited system's fields only.
                    objEntity3.PrimaryHeatingCategory = intHeatingCategory;
                    objEntity3.PrimaryHeatingGroup = intHeatingGroup;
                }
                else
                {
                    objEntity3.PrimaryHeatingCategory_2 = intHeatingCategory;
                    objEntity3.PrimaryHeatingGroup_2 = intHeatingGroup;
                }

                // Fraction
                if (!bSystem1)
                {
                    // For the second system the DHW-only switch is made editable again, and the
                    // fraction controls follow its stored value. The heat-pump DHW-only step
                    // further down can override this.
                    this.lblBoilerDHWOnly_2.IsEnabled = true;
                    this.swBoilerDHWOnly_2.IsEnabled = true;

                    // Disable Fraction if ticked
                    if (objEntity3.BoilerDHWOnly_2 == true)
                    {
                        // With the DHW-only flag set, the fraction label and all five fraction
                        // buttons are hidden.
                        this.lblBoilerFraction_2.IsVisible = false;
                        this.btnBoilerFraction_2.IsVisible = false;
                        this.btnBoilerFraction_2_25.IsVisible = false;
                        this.btnBoilerFraction_2_50.IsVisible = false;
                        this.btnBoilerFraction_2_75.IsVisible = false;
                        this.btnBoilerFraction_2_100.IsVisible = false;
                    }
                    else
                    {
                        // Without the flag, all fraction controls are shown again.
                        this.lblBoilerFraction_2.IsVisible = true;
                        this.btnBoilerFraction_2.IsVisible = true;
                        this.btnBoilerFraction_2_25.IsVisible = true;
                        this.btnBoilerFraction_2_50.IsVisible = true;
                        this.btnBoilerFraction_2_75.IsVisible = true;
                        this.btnBoilerFraction_2_100.IsVisible = true;
                    }
                }

                // Preload Flue Type
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strBoilerSelect))
                {
                    // Storage heaters have no flue, so the control is locked to "Not Applicable".
                    this.lblFlueType.IsEnabled = false;
                    this.btnFlueType.IsEnabled = false;
                    this.btnFlueType.Text = "Not Applicable";
                    this.btnFlueTypeDefault.IsEnabled = false;
                }
                else if (strPCDFFlueType == "Open")
                {
                    // Fixed flue types from the record (Open, Room Sealed, None) are written in
                    // and locked.
                    this.lblFlueType.IsEnabled = false;
                    this.btnFlueType.IsEnabled = false;
                    this.btnFlueType.Text = "Open";
                    this.btnFlueTypeDefault.IsEnabled = false;
                }
                else if (strPCDFFlueType == "Room Sealed")
                {
                    // Room sealed from the record is locked in the same way.
                    this.lblFlueType.IsEnabled = false;
                    this.btnFlueType.IsEnabled = false;
                    this.btnFlueType.Text = "Room Sealed";
                    this.btnFlueTypeDefault.IsEnabled = false;
                }
                else if (strPCDFFlueType == "None")
                {
                    // A record flue type of "None" is locked in the same way.
                    this.lblFlueType.IsEnabled = false;
                    this.btnFlueType.IsEnabled = false;
                    this.btnFlueType.Text = "None";
                    this.btnFlueTypeDefault.IsEnabled = false;
                }
                else // Open(Fan assisted) or Flued
                {
                    // Any other flue type, including "" after a failed lookup, leaves the flue for
                    // the user to choose. bShowFlue is raised only here.
                    Module_RdSAP_994.bShowFlue = true;

                    this.lblFlueType.IsEnabled = true;
                    this.btnFlueType.IsEnabled = true;
                    // A previously locked "Not Applicable" becomes the unrecorded prompt, while a
                    // real earlier choice is kept.
                    if (this.btnFlueType.Text == "Not Applicable") btnFlueType.Text = "(NOT RECORDED)";
                    this.btnFlueTypeDefault.IsEnabled = true;
                }

                // The fan-assisted switch is always locked and only mirrors the product's fan
                // assistance through bFanAssistedPresent.
                this.lblFanAssistedPresent.IsEnabled = false;
                this.swFanAssistedPresent.IsEnabled = false;
                this.swFanAssistedPresent.IsToggled = bFanAssistedPresent;

                // Heat pumps take their emitter and flow temperature settings from the
                // distribution type instead of the boiler rules in the final else.
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strBoilerSelect))
                {
                    // Sets Main heating 2
                    if ((!bSystem1) && (RdSAP_994.IsPackageHWOnly(strDescriptionS)))
                    {
                        // A second-system heat pump that supplies hot water only is forced to
                        // DHW-only. The fraction is set to "0" and hidden, overriding the fraction
                        // block above.
                        this.lblBoilerDHWOnly_2.IsEnabled = false;
                        this.swBoilerDHWOnly_2.IsEnabled = false;
                        this.swBoilerDHWOnly_2.IsToggled = true;
                        this.lblBoilerFraction_2.IsVisible = false;
                        this.btnBoilerFraction_2.IsVisible = false;
                        this.btnBoilerFraction_2.Text = "0";
                        this.btnBoilerFraction_2_25.IsVisible = false;
                        this.btnBoilerFraction_2_50.IsVisible = false;
                        this.btnBoilerFraction_2_75.IsVisible = false;
                        this.btnBoilerFraction_2_100.IsVisible = false;
                    }

                    // Preload Primary Heating Emitter Type
                    if (strBoilerHeatDistributionType == "Not Applicable")
                    {
                        // With no distribution there is no emitter, so the control is locked.
                        this.lblPrimaryHeatingEmitterType.IsEnabled = false;
                        this.btnPrimaryHeatingEmitterType.IsEnabled = false;
                        this.btnPrimaryHeatingEmitterType.Text = "Not Applicable";
                        this.btnPrimaryHeatingEmitterTypeDefault.IsEnabled = false;
                    }
                    else if (strBoilerHeatDistributionType == "Warm air system")
                    {
                        // Warm air distribution is written in as the emitter and locked.
                        this.lblPrimaryHeatingEmitterType.IsEnabled = false;
                        this.btnPrimaryHeatingEmitterType.IsEnabled = false;
                        this.btnPrimaryHeatingEmitterType.Text = strBoilerHeatDistributionType;
                        this.btnPrimaryHeatingEmitterTypeDefault.IsEnabled = false;
                    }
                    else // Wet distribution
                    {
                        // Any wet distribution lets the user pick the emitter and raises
                        // bShowPrimaryHeatingEmitterType.
                        Module_RdSAP_994.bShowPrimaryHeatingEmitterType = true;

                        this.lblPrimaryHeatingEmitterType.IsEnabled = true;
                        this.btnPrimaryHeatingEmitterType.IsEnabled = true;
                        // The prompt replaces only "Not Applicable", so an earlier emitter choice
                        // is kept.
                        if (this.btnPrimaryHeatingEmitterType.Text == "Not Applicable") btnPrimaryHeatingEmitterType.Text = "(NOT RECORDED)";
                        this.btnPrimaryHeatingEmitterTypeDefault.IsEnabled = true;
                    }
                    // Preload Design Flow Temperature
                    if (strBoilerHeatDistributionType == "Wet system, flow temperature 55°C")
                    {
                        // Only the 55°C wet system leaves the flow temperature open, with the
                        // wider option set. The 45°C and 35°C systems are fixed below.
                        Module_RdSAP_994.intDesignFlowTemperatureOptions = RdSAP_994.DesignFlowTemperatureOptions.Unknown_Over45_Maximum45_Maximum35;

                        this.lblDesignFlowTemperature.IsEnabled = true;
                        this.btnDesignFlowTemperature.IsEnabled = true;
                        // The prompt replaces only "Not Applicable", so an earlier choice is kept.
                        if (this.btnDesignFlowTemperature.Text == "Not Applicable") btnDesignFlowTemperature.Text = "(NOT RECORDED)";
                        this.btnDesignFlowTemperatureDefault.IsEnabled = true;
                    }
                    else if (strBoilerHeatDistributionType == "Wet system, flow temperature 45°C")
                    {
                        // A 45°C wet system fixes the design flow temperature to "Maximum 45°C".
                        this.lblDesignFlowTemperature.IsEnabled = false;
                        this.btnDesignFlowTemperature.IsEnabled = false;
                        this.btnDesignFlowTemperature.Text = "Maximum 45°C";
                        this.btnDesignFlowTemperatureDefault.IsEnabled = false;
                    }
                    else if (strBoilerHeatDistributionType == "Wet system, flow temperature 35°C")
                    {
                        // A 35°C wet system fixes it to "Maximum 35°C".
                        this.lblDesignFlowTemperature.IsEnabled = false;
                        this.btnDesignFlowTemperature.IsEnabled = false;
                        this.btnDesignFlowTemperature.Text = "Maximum 35°C";
                        this.btnDesignFlowTemperatureDefault.IsEnabled = false;
                    }
                    else
                    {
                        // Warm air or no distribution has no design flow temperature.
                        this.lblDesignFlowTemperature.IsEnabled = false;
                        this.btnDesignFlowTemperature.IsEnabled = false;
                        this.btnDesignFlowTemperature.Text = "Not Applicable";
                        this.btnDesignFlowTemperatureDefault.IsEnabled = false;
                    }
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WarmAir(strBoilerSelect))
                {
                    // Preload Primary Heating Emitter Type
                    this.lblPrimaryHeatingEmitterType.IsEnabled = false;
                    // Warm air systems have no wet emitters, so the emitter control is locked to
                    // "Not Applicable".
                    this.btnPrimaryHeatingEmitterType.IsEnabled = false;
                    this.btnPrimaryHeatingEmitterType.Text = "Not Applicable";
                    this.btnPrimaryHeatingEmitterTypeDefault.IsEnabled = false;

                    //  Preload Design Flow Temperature
                    this.lblDesignFlowTemperature.IsEnabled = false;
                    // Warm air systems also have no design flow temperature.
                    this.btnDesignFlowTemperature.IsEnabled = false;
                    this.btnDesignFlowTemperature.Text = "Not Applicable";
                    this.btnDesignFlowTemperatureDefault.IsEnabled = false;
                }
                else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strBoilerSelect))
                {
                    // Preload Primary Heating Emitter Type
                    this.lblPrimaryHeatingEmitterType.IsEnabled = false;
                    // Storage heaters lock both the emitter and the flow temperature controls.
                    this.btnPrimaryHeatingEmitterType.IsEnabled = false;
                    this.btnPrimaryHeatingEmitterType.Text = "Not Applicable";
                    this.btnPrimaryHeatingEmitterTypeDefault.IsEnabled = false;

                    //  Preload Design Flow Temperature
                    this.lblDesignFlowTemperature.IsEnabled = false;
                    this.btnDesignFlowTemperature.IsEnabled = false;
                    this.btnDesignFlowTemperature.Text = "Not Applicable";
                    this.btnDesignFlowTemperatureDefault.IsEnabled = false;
                }
                else
                {
                    // Gas, solid fuel, cooker and cogen sources all take this path, so the emitter
                    // becomes editable for them.
                    Module_RdSAP_994.bShowPrimaryHeatingEmitterType = true;

                    // Preload Primary Heating Emitter Type
                    this.lblPrimaryHeatingEmitterType.IsEnabled = true;
                    this.btnPrimaryHeatingEmitterType.IsEnabled = true;
                    if (this.btnPrimaryHeatingEmitterType.Text == "Not Applicable") btnPrimaryHeatingEmitterType.Text = "(NOT RECORDED)";
                    this.btnPrimaryHeatingEmitterTypeDefault.IsEnabled = true;

                    //  Preload Design Flow Temperature
                    if ((bBoilerCondensing == true) && (RdSAP_994.IsBoilerEfficiencySourceDatabase_Gas(strBoilerSelect)))
                    {
                        // Only condensing gas boilers open the flow temperature, with the narrower
                        // option set. Condensing cookers and other kinds fall to the locked
                        // branch.
                        Module_RdSAP_994.intDesignFlowTemperatureOptions = RdSAP_994.DesignFlowTemperatureOptions.Unknown_Over45_Maximum35;

                        this.lblDesignFlowTemperature.IsEnabled = true;
                        this.btnDesignFlowTemperature.IsEnabled = true;
                        if (this.btnDesignFlowTemperature.Text == "Not Applicable") btnDesignFlowTemperature.Text = "(NOT RECORDED)";
                        this.btnDesignFlowTemperatureDefault.IsEnabled = true;
                    }
                    else
                    {
                        // Non-condensing or non-gas sources have no design flow temperature
                        // choice.
                        this.lblDesignFlowTemperature.IsEnabled = false;
                        this.btnDesignFlowTemperature.IsEnabled = false;
                        this.btnDesignFlowTemperature.Text = "Not Applicable";
                        this.btnDesignFlowTemperatureDefault.IsEnabled = false;
                    }
                }

                // Enable Pump Age
                if ((RdSAP_994.IsBoilerEfficiencySourceDatabase_Gas(strBoilerSelect)) || (RdSAP_994.IsBoilerEfficiencySourceDatabase_Cooker(strBoilerSelect)))
                {
                    // Pump age applies only to gas and cooker sources, the only ones that raise
                    // bShowPumpAge.
                    Module_RdSAP_994.bShowPumpAge = true;
                    this.lblPumpAge.IsEnabled = true;
                    this.btnPumpAge.IsEnabled = true;
                    // The prompt replaces only "Not Applicable", so an earlier pump age is kept.
                    if (this.btnPumpAge.Text == "Not Applicable") btnPumpAge.Text = "(NOT RECORDED)";
                    this.btnPumpAgeDefault.IsEnabled = true;
                }
                else
                {
                    // All other sources lock pump age to "Not Applicable", overwriting any earlier
                    // value.
                    this.lblPumpAge.IsEnabled = false;
                    this.btnPumpAge.IsEnabled = false;
                    this.btnPumpAge.Text = "Not Applicable";
                    this.btnPumpAgeDefault.IsEnabled = false;
                }

                // Sets MCS Certificate
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strBoilerSelect))
                {
                    // The MCS certificate switch is editable only for heat pumps. Its current
                    // state is kept.
                    this.lblMCSCertificatePresent.IsEnabled = true;
                    this.swMCSCertificatePresent.IsEnabled = true;
                }
                else
                {
                    // For every other source the switch is locked and turned off.
                    this.lblMCSCertificatePresent.IsEnabled = false;
                    this.swMCSCertificatePresent.IsEnabled = false;
                    this.swMCSCertificatePresent.IsToggled = false;
                }

                // Other Details
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WarmAir(strBoilerSelect))
                {
                    // Warm air always shows the other-details grid.
                    objGridContent1_OtherDetails.IsVisible = true;
                }
                else
                {
                    // For other sources the grid is hidden when all six controls are disabled. The
                    // fan-assisted switch was disabled above, so it never counts here. This test
                    // must run after every enable step above, because it reads their results.
                    if ((!this.btnFlueType.IsEnabled) && (!this.swFanAssistedPresent.IsEnabled) && (!this.btnPrimaryHeatingEmitterType.IsEnabled) && (!this.btnPumpAge.IsEnabled) && (!this.swMCSCertificatePresent.IsEnabled) && (!this.btnDesignFlowTemperature.IsEnabled))
                    {
                        objGridContent1_OtherDetails.IsVisible = false;
                    }
                    else
                    {
                        objGridContent1_OtherDetails.IsVisible = true;
                    }
                }

                // _PrimaryHeatingControltype
                if ((!bSystem1) && (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strBoilerSelect)) && (RdSAP_994.IsPackageHWOnly(strDescriptionS)))
                {
                    // A second-system heat pump that supplies DHW only gets fixed control-type
                    // text and a locked control.
                    this.lblPrimaryHeatingControlType.IsEnabled = false;
                    this.btnPrimaryHeatingControlType.IsEnabled = false;
                    this.btnPrimaryHeatingControlType.Text = "Not relevant (supplies DHW only)";
                }
                else
                {
                    // In every other case the control type is reset to the unrecorded prompt each
                    // time this method runs, so an earlier choice is replaced.
                    this.lblPrimaryHeatingControlType.IsEnabled = true;
                    this.btnPrimaryHeatingControlType.IsEnabled = true;
                    this.btnPrimaryHeatingControlType.Text = "(NOT RECORDED)";
                }
            }
        }
    }
}
