/*
 * Keeps the main-heating detail page consistent after the user picks a heating system, a fuel or
 * an efficiency source. Each callback rewrites the dependent controls and the shared objEntity3
 * record, then hands control to the next step. A change of system type runs
 * Callback_PrimaryHeatingType1, which calls Callback_PrimaryHeatingType2 for the fuel code. That
 * calls Callback_BoilerSelect, which runs ShowContentGrids and then the callback for the chosen
 * source. bSystem1 decides whether values go to the first system's fields or to the _2 fields of
 * objEntity3, and bInitialized gates the resets that would replace values already on screen.
 */
using DralaVio.Access.Entities;
using DralaVio.Core.Modules;
using static DralaVio.Common.UserInterface;
using static DralaVio.Core.Modules.RdSAP_994;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_MainHeating : ContentPage
    {
        /// <summary>
        /// Decides which content grids are visible from the current texts of the system and source
        /// buttons, and normalises placeholder texts along the way. Every flag starts false, so any
        /// grid the matched branch does not choose is hidden. The branches are tested in order, so
        /// a community system wins over whatever source is selected. A system of "(NOT RECORDED)"
        /// with an unmatched source leaves every grid hidden.
        /// </summary>
        public void ShowContentGrids()
        {
            EnableFGHRS enableFGHRS;
            bool showContentSourcePCDF = false;
            bool showContentSH1 = false;
            bool showContentSH2 = false;
            bool showContentSH3 = false;
            bool showContentSH4 = false;
            bool showContentSourceSAP = false;
            bool showContentHeatingSystem2 = false;
            bool showContentControls = false;
            bool showContentTTZC = false;
            bool showContentWC = false;
            bool showContentOtherDetails = false;
            bool showContentRelatedDetails = false;
            string strHeatingSystem1 = btnPrimaryHeatingType1.Text;
            string strHeatingSystem2 = btnPrimaryHeatingType2.Text;
            string strSource = btnBoilerSelect.Text;
            // Convert.ToInt32 turns a null text into 0 but throws FormatException for text that is
            // not a whole number, so btnSHTypes must hold digits whenever this runs. The count is
            // read once here, before the storage-heater branch may bump the text to "1".
            int iSHQuantity = System.Convert.ToInt32(btnSHTypes.Text);
            bool isCommunityHeating = RdSAP_994.IsCommunityHeating(strHeatingSystem1);
            bool isCommunityHeatNetwork = RdSAP_994.IsCommunityHeatNetwork(strHeatingSystem1);
            // "None" shows only the related-details grid, and only for the first system; for the
            // second system every grid stays hidden.
            if (strHeatingSystem1 == "None")
            {
                if (bSystem1)
                {
                    showContentRelatedDetails = true;
                }
            }
            else if (isCommunityHeating)
            {
                // Community schemes show the SAP-source, controls and related-details grids
                // whatever source is selected; heat networks in the next branch show controls and
                // related details but not the SAP-source grid.
                showContentSourceSAP = true;
                showContentControls = true;
                showContentRelatedDetails = true;
            }
            else if (isCommunityHeatNetwork)
            {
                showContentControls = true;
                showContentRelatedDetails = true;
            }
            else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strSource))
            {
                // A storage-heater source has no boiler, so the boiler database fields become "Not
                // Applicable" and the database efficiency "0". The SAP-list types 3 and 4 and the
                // SAP efficiency are reset the same way below.
                btnBoilerManufacturer.Text = "Not Applicable";
                btnBoilerModel.Text = "Not Applicable";
                btnBoilerVersion.Text = "Not Applicable";
                btnBoilerHeatDistributionType.Text = "Not Applicable";
                edBoilerType.Text = "Not Applicable";
                entBoilerEfficiencyDB.Text = "0";
                // A zero count is raised to "1" so the storage-heater section is never empty, but
                // iSHQuantity keeps its old value. With 0 only SH1 is shown; with 3 the grids SH1,
                // SH2 and SH3 are shown.
                if (iSHQuantity == 0)
                {
                    btnSHTypes.Text = "1";
                }
                btnPrimaryHeatingType3.Text = "Not Applicable";
                btnPrimaryHeatingType4.Text = "Not Applicable";
                entBoilerEfficiencySAP.Text = "0";
                showContentSH1 = true;
                showContentSH2 = iSHQuantity >= 2;
                showContentSH3 = iSHQuantity >= 3;
                showContentSH4 = iSHQuantity >= 4;
                showContentControls = true;
                showContentRelatedDetails = true;
                // For the second system the second-system grid takes the place of the
                // related-details grid; the same swap happens in the two source branches below.
                if (!bSystem1)
                {
                    showContentHeatingSystem2 = true;
                    showContentRelatedDetails = false;
                }
            }
            else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WithExclusions(strSource))
            {
                // Database sources show the source name as the subtitle and turn "Not Applicable"
                // leftovers from a list or storage-heater source into "(NOT RECORDED)". Values the
                // user already picked are kept.
                lblSubTitle1_Database.Text = strSource;
                if (btnBoilerManufacturer.Text == "Not Applicable")
                {
                    btnBoilerManufacturer.Text = "(NOT RECORDED)";
                }
                if (btnBoilerModel.Text == "Not Applicable")
                {
                    btnBoilerModel.Text = "(NOT RECORDED)";
                }
                if (btnBoilerVersion.Text == "Not Applicable")
                {
                    btnBoilerVersion.Text = "(NOT RECORDED)";
                }
                // Only heat-pump database sources use the heat distribution type; for other
                // database sources it is hidden and reset so a stale value is not kept.
                if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strSource))
                {
                    lblBoilerHeatDistributionType.IsVisible = true;
                    btnBoilerHeatDistributionType.IsVisible = true;
                    if (btnBoilerHeatDistributionType.Text == "Not Applicable")
                    {
                        btnBoilerHeatDistributionType.Text = "(NOT RECORDED)";
                    }
                }
                else
                {
                    lblBoilerHeatDistributionType.IsVisible = false;
                    btnBoilerHeatDistributionType.IsVisible = false;
                    btnBoilerHeatDistributionType.Text = "Not Applicable";
                }
                // The SAP-list fields are reset because this path takes the efficiency from the
                // database instead.
                btnPrimaryHeatingType3.Text = "Not Applicable";
                btnPrimaryHeatingType4.Text = "Not Applicable";
                entBoilerEfficiencySAP.Text = "0";
                showContentSourcePCDF = true;
                showContentControls = true;
                showContentOtherDetails = true;
                showContentRelatedDetails = true;
                if (!bSystem1)
                {
                    showContentHeatingSystem2 = true;
                    showContentRelatedDetails = false;
                }
            }
            else if (RdSAP_994.IsBoilerEfficiencySourceList(strSource))
            {
                // SAP-list sources mirror the database branch: the database fields become "Not
                // Applicable", and types 3 and 4 change from "Not Applicable" to "(NOT RECORDED)"
                // so the user must choose them.
                btnBoilerManufacturer.Text = "Not Applicable";
                btnBoilerModel.Text = "Not Applicable";
                btnBoilerVersion.Text = "Not Applicable";
                btnBoilerHeatDistributionType.Text = "Not Applicable";
                edBoilerType.Text = "Not Applicable";
                entBoilerEfficiencyDB.Text = "0";
                if (btnPrimaryHeatingType3.Text == "Not Applicable")
                {
                    btnPrimaryHeatingType3.Text = "(NOT RECORDED)";
                }
                if (btnPrimaryHeatingType4.Text == "Not Applicable")
                {
                    btnPrimaryHeatingType4.Text = "(NOT RECORDED)";
                }
                showContentSourceSAP = true;
                showContentControls = true;
                showContentOtherDetails = true;
                showContentRelatedDetails = true;
                if (!bSystem1)
                {
                    showContentHeatingSystem2 = true;
                    showContentRelatedDetails = false;
                }
            }
            // The FGHRS and WWHRS part buttons are shown disabled whichever branch ran.
            enableFGHRS = EnableFGHRS.Disable;
            EnergyMasterPage.PartButtons_Show(enableFGHRS, EnableWWHRS.Disable);
            // Every grid's visibility is written on each call, so a grid shown for an earlier
            // selection is hidden again when the new selection does not choose it. The TTZC and WC
            // grids stay hidden on every path here.
            objGridContent1_SourcePCDF.IsVisible = showContentSourcePCDF;
            objGridContent1_SH1.IsVisible = showContentSH1;
            objGridContent1_SH2.IsVisible = showContentSH2;
            objGridContent1_SH3.IsVisible = showContentSH3;
            objGridContent1_SH4.IsVisible = showContentSH4;
            objGridContent1_SourceSAP.IsVisible = showContentSourceSAP;
            objGridContent1_HeatingSystem2.IsVisible = showContentHeatingSystem2;
            objGridContent1_Controls.IsVisible = showContentControls;
            objGridContent1_TTZC.IsVisible = showContentTTZC;
            objGridContent1_WC.IsVisible = showContentWC;
            objGridContent1_OtherDetails.IsVisible = showContentOtherDetails;
            objGridContent1_RelatedDetails.IsVisible = showContentRelatedDetails;
            // The heat distribution rule is applied again for every source, not only database
            // ones. Moving from a heat-pump source to a list or storage-heater source therefore
            // hides and resets the field.
            if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strSource))
            {
                lblBoilerHeatDistributionType.IsVisible = true;
                btnBoilerHeatDistributionType.IsVisible = true;
                if (btnBoilerHeatDistributionType.Text == "Not Applicable")
                {
                    btnBoilerHeatDistributionType.Text = "(NOT RECORDED)";
                }
            }
            else
            {
                lblBoilerHeatDistributionType.IsVisible = false;
                btnBoilerHeatDistributionType.IsVisible = false;
                btnBoilerHeatDistributionType.Text = "Not Applicable";
            }
            // Types 3 and 4 are locked for community systems because Callback_PrimaryHeatingType1
            // sets their values for those systems. Both operands are plain bools already computed,
            // so the non-short-circuit | gives the same result as ||.
            if (isCommunityHeating | isCommunityHeatNetwork)
            {
                lblPrimaryHeatingType3.IsEnabled = false;
                lblPrimaryHeatingType4.IsEnabled = false;
                btnPrimaryHeatingType3.IsEnabled = false;
                btnPrimaryHeatingType4.IsEnabled = false;
            }
            else
            {
                lblPrimaryHeatingType3.IsEnabled = true;
                lblPrimaryHeatingType4.IsEnabled = true;
                btnPrimaryHeatingType3.IsEnabled = true;
                btnPrimaryHeatingType4.IsEnabled = true;
            }
            // When the second-system grid is shown, the heating-separate switch is forced on and
            // locked; this method does not unlock it in the other case.
            if (showContentHeatingSystem2)
            {
                lblHeatingSeparate.IsEnabled = false;
                swHeatingSeparate.IsEnabled = false;
                swHeatingSeparate.IsToggled = true;
            }
        }
        /// <summary>
        /// Reacts to a new main system type. It stamps the product database version on objEntity3,
        /// then resets or fills dependent controls and entity fields for one of three cases: no
        /// system, a community system, or an individual system. Finally it saves and runs the fuel
        /// callback so the fuel code and source follow the new type.
        /// </summary>
        public void Callback_PrimaryHeatingType1()
        {
            string strHeatingSystem1 = btnPrimaryHeatingType1.Text;
            string strSource = btnBoilerSelect.Text;
            bool isCommunityHeating = RdSAP_994.IsCommunityHeating(strHeatingSystem1);
            bool isCommunityHeatNetwork = RdSAP_994.IsCommunityHeatNetwork(strHeatingSystem1);
            int iPrimaryHeatingCategory = 0;
            int iPrimaryHeatingGroup = 0;
            int iHeatingCodePrimary = 0;
            int iFuelCodePrimary = 0;
            int iHeatingCodeControls = 0;
            int iHeatingCodeTTZC = 0;
            int iHeatingCodeWC = 0;
            EnableFGHRS enableFGHRS;
            EntityPCDF_Version objEntityPCDF_Version;

            // This runs on every change. With no version record, "UNKNOWN" and the current time
            // are stored so the fields are never left empty.
            objEntityPCDF_Version = Module_RdSAP_994.Find_PCDFVersion();
            if (objEntityPCDF_Version != null)
            {
                objEntity3.BoilerDatabaseVersion = objEntityPCDF_Version.PCDFVersion;
                objEntity3.BoilerDatabaseDate = objEntityPCDF_Version.PCDFDate;
            }
            else
            {
                objEntity3.BoilerDatabaseVersion = "UNKNOWN";
                objEntity3.BoilerDatabaseDate = DateTime.Now;
            }
            // No system, or an unrecorded one, clears every dependent input back to its empty form
            // and writes fixed codes, so nothing from an earlier system survives in the record.
            if (strHeatingSystem1 == "(NOT RECORDED)" || strHeatingSystem1 == "None")
            {
                enableFGHRS = EnableFGHRS.Disable;
                EnergyMasterPage.PartButtons_Show(enableFGHRS, EnableWWHRS.Disable);

                // Fuel and source are locked to "Not Applicable", and their default buttons are
                // disabled so they cannot put a value back.
                lblPrimaryHeatingType2.IsEnabled = false;
                btnPrimaryHeatingType2.IsEnabled = false;
                btnPrimaryHeatingType2.Text = "Not Applicable";
                btnPrimaryHeatingType2Default.IsEnabled = false;

                // Callback_BoilerSelect and ShowContentGrids read this "Not Applicable" source
                // text later in the same chain.
                lblBoilerSelect.IsEnabled = false;
                btnBoilerSelect.IsEnabled = false;
                btnBoilerSelect.Text = "Not Applicable";
                btnBoilerSelectDefault.IsEnabled = false;

                btnBoilerManufacturer.Text = "Not Applicable";
                btnBoilerModel.Text = "Not Applicable";
                btnBoilerVersion.Text = "Not Applicable";
                btnBoilerHeatDistributionType.Text = "Not Applicable";
                edBoilerType.Text = "";
                entBoilerEfficiencyDB.Text = "0";
                // btnSHTypes goes to "0" rather than a placeholder because ShowContentGrids parses
                // it as a number.
                btnSHTypes.Text = "0";
                swSHHighHeatRetention.IsToggled = false;
                btnSHQuantity1.Text = "0";
                btnSHManufacturer1.Text = "Not Applicable";
                btnSHModel1.Text = "Not Applicable";
                btnSHVersion1.Text = "Not Applicable";
                entSHEfficiency1.Text = "0";
                btnSHQuantity2.Text = "0";
                btnSHManufacturer2.Text = "Not Applicable";
                btnSHModel2.Text = "Not Applicable";
                btnSHVersion2.Text = "Not Applicable";
                entSHEfficiency2.Text = "0";
                btnSHQuantity3.Text = "0";
                btnSHManufacturer3.Text = "Not Applicable";
                btnSHModel3.Text = "Not Applicable";
                btnSHVersion3.Text = "Not Applicable";
                entSHEfficiency3.Text = "0";
                btnSHQuantity4.Text = "0";
                btnSHManufacturer4.Text = "Not Applicable";
                btnSHModel4.Text = "Not Applicable";
                btnSHVersion4.Text = "Not Applicable";
                entSHEfficiency4.Text = "0";
                btnPrimaryHeatingType3.Text = "Not Applicable";
                btnPrimaryHeatingType4.Text = "Not Applicable";
                entBoilerEfficiencySAP.Text = "0";
                // These three second-system-only controls are reset only when the second system is
                // being edited.
                if (!bSystem1)
                {
                    swBoilerDHWOnly_2.IsToggled = false;
                    btnBoilerFraction_2.Text = "0";
                    swHeatingSeparate.IsToggled = false;
                }

                btnPrimaryHeatingControlType.Text = "Not Applicable";

                swTTZCPresent.IsToggled = false;
                btnTTZCManufacturer.Text = "Not Applicable";
                btnTTZCModel.Text = "Not Applicable";
                btnTTZCVersion.Text = "Not Applicable";
                entTTZCType.Text = "";

                swWCPresent.IsToggled = false;
                btnWCManufacturer.Text = "Not Applicable";
                btnWCModel.Text = "Not Applicable";
                btnWCVersion.Text = "Not Applicable";
                entWCType.Text = "";

                btnFlueType.Text = "Not Applicable";
                swFanAssistedPresent.IsToggled = false;
                btnPrimaryHeatingEmitterType.Text = "Not Applicable";
                btnPumpAge.Text = "Not Applicable";
                swMCSCertificatePresent.IsToggled = false;
                btnDesignFlowTemperature.Text = "Not Applicable";
                // A meter type already recorded is kept. Only the "Not Applicable" placeholder
                // becomes "(NOT RECORDED)", so the field still needs an answer.
                if (btnMeterType.Text == "Not Applicable")
                {
                    btnMeterType.Text = "(NOT RECORDED)";
                }
                swMainsGasAvailable.IsToggled = false;
                btnNoOfOpenChimneys.Text = "0";
                // The FGHRS inputs are cleared as well, in line with the disabled FGHRS part
                // button shown above.
                swFGHRSPresent.IsToggled = false;
                btnFGHRSManufacturer.Text = "Not Applicable";
                btnFGHRSModel.Text = "Not Applicable";
                btnFGHRSVersion.Text = "Not Applicable";
                swFGHRSCloseCoupledStore.IsToggled = false;
                swFGHRSPVPresent.IsToggled = false;
                entFGHRSPVPower.Text = "0";
                btnFGHRSPVAngle.Text = "Not Applicable";
                btnFGHRSPVOrientation.Text = "Not Applicable";
                btnFGHRSPVShading.Text = "Not Applicable";

                // These are fixed codes for the no-system case, copied into the first or second
                // system's fields below. The FuelCodePrimary written here is overwritten by
                // Callback_PrimaryHeatingType2: "None" gives 999 again, while "(NOT RECORDED)"
                // gives 0.
                iPrimaryHeatingCategory = 1;
                iPrimaryHeatingGroup = 6;
                iHeatingCodePrimary = 999;
                iFuelCodePrimary = 999;
                iHeatingCodeControls = 2699;
                iHeatingCodeTTZC = 0;
                iHeatingCodeWC = 0;

                // The CHP and mains distribution settings have no _2 variant, so they are cleared
                // whichever system is being edited.
                objEntity3.CHPFuel = "Not Applicable";
                objEntity3.CHPFraction = 0d;
                objEntity3.CHPElectricalEfficiency = 0d;
                objEntity3.CHPHeatEfficiency = 0d;
                objEntity3.MainsDistributionType = "Not Applicable";

                // bSystem1 selects the first system's field set; the else branch writes the same
                // values into the _2 fields, so a field added to one list needs its counterpart in
                // the other.
                if (bSystem1)
                {
                    objEntity3.BoilerCode = 0;
                    objEntity3.PrimaryHeatingCategory = iPrimaryHeatingCategory;
                    objEntity3.PrimaryHeatingGroup = iPrimaryHeatingGroup;
                    objEntity3.HeatingCodePrimary = iHeatingCodePrimary;
                    objEntity3.FuelCodePrimary = iFuelCodePrimary;
                    objEntity3.HeatingCodeControls = iHeatingCodeControls;
                    objEntity3.HeatingCodeTTZC = iHeatingCodeTTZC;
                    objEntity3.HeatingCodeWC = iHeatingCodeWC;
                    objEntity3.FGHRSCode1 = 0;
                    objEntity3._StoreType = "Not Applicable";
                    objEntity3._StoreVolume = 0d;
                    objEntity3._StoreInsulationType = "Not Applicable";
                    objEntity3._StoreInsulationThickness = 0;
                    objEntity3._LastYearOfManufacture = "Not Applicable";
                    objEntity3.CondensingBoiler = false;
                    objEntity3._MainType = "Not Applicable";
                    objEntity3.AutoFanAssisted = false;
                    objEntity3._BoilerECase = 0d;
                    objEntity3._BoilerEWater = 0d;
                    objEntity3._ServiceProvision = "Not Applicable";
                    objEntity3._HWVessel = "Not Applicable";
                    objEntity3._FlueType = "Not Applicable";
                    objEntity3.NoOfWarmAir = 0;
                    objEntity3._FanAssisted = false;
                    objEntity3._AutoCombi = false;
                    objEntity3._Combi = false;
                    objEntity3._StorageCombi = false;
                }
                else
                {
                    objEntity3.BoilerCode_2 = 0;
                    objEntity3.PrimaryHeatingCategory_2 = iPrimaryHeatingCategory;
                    objEntity3.PrimaryHeatingGroup_2 = iPrimaryHeatingGroup;
                    objEntity3.HeatingCodePrimary_2 = iHeatingCodePrimary;
                    objEntity3.FuelCodePrimary_2 = iFuelCodePrimary;
                    objEntity3.HeatingCodeControls_2 = iHeatingCodeControls;
                    objEntity3.HeatingCodeTTZC2 = iHeatingCodeTTZC;
                    // HeatingCodeWC2 is the second system's counterpart, named like
                    // HeatingCodeTTZC2.
                    objEntity3.HeatingCodeWC2 = iHeatingCodeWC;
                    objEntity3.FGHRSCode2 = 0;
                    objEntity3._StoreType_2 = "Not Applicable";
                    objEntity3._StoreVolume_2 = 0d;
                    objEntity3._StoreInsulationType_2 = "Not Applicable";
                    objEntity3._StoreInsulationThickness_2 = 0;
                    objEntity3._LastYearOfManufacture_2 = "Not Applicable";
                    objEntity3.CondensingBoiler_2 = false;
                    objEntity3._MainType_2 = "Not Applicable";
                    objEntity3.AutoFanAssisted_2 = false;
                    objEntity3._BoilerECase_2 = 0d;
                    objEntity3._BoilerEWater_2 = 0d;
                    objEntity3._ServiceProvision_2 = "Not Applicable";
                    objEntity3._HWVessel_2 = "Not Applicable";
                    objEntity3._FlueType_2 = "Not Applicable";
                    objEntity3.NoOfWarmAir_2 = 0;
                    objEntity3._FanAssisted_2 = false;
                    objEntity3._AutoCombi_2 = false;
                    objEntity3._Combi_2 = false;
                    objEntity3._StorageCombi_2 = false;
                }
            }
            else if (isCommunityHeating | isCommunityHeatNetwork)
            {
                // Community heat networks lock the fuel to "Not Applicable" and a community heat
                // pump locks it to "Electricity"; other schemes let the user choose.
                if (isCommunityHeatNetwork)
                {
                    lblPrimaryHeatingType2.IsEnabled = false;
                    btnPrimaryHeatingType2.IsEnabled = false;
                    btnPrimaryHeatingType2.Text = "Not Applicable";
                    btnPrimaryHeatingType2Default.IsEnabled = false;
                }
                else if (strHeatingSystem1 == "Community scheme - heat pump")
                {
                    lblPrimaryHeatingType2.IsEnabled = false;
                    btnPrimaryHeatingType2.IsEnabled = false;
                    btnPrimaryHeatingType2.Text = "Electricity";
                    btnPrimaryHeatingType2Default.IsEnabled = false;
                }
                else
                {
                    lblPrimaryHeatingType2.IsEnabled = true;
                    btnPrimaryHeatingType2.IsEnabled = true;
                    // "Electricity" is cleared as well as "Not Applicable", so switching from a
                    // community heat pump to another scheme does not keep the forced fuel.
                    if (btnPrimaryHeatingType2.Text == "Not Applicable" || btnPrimaryHeatingType2.Text=="Electricity")
                    {
                        btnPrimaryHeatingType2.Text = "(NOT RECORDED)";
                    }
                    btnPrimaryHeatingType2Default.IsEnabled = true;
                }

                // The source is locked to a fixed text for each community kind.
                // Callback_BoilerSelect reads this text next, so the fixed value decides which
                // source path runs.
                lblBoilerSelect.IsEnabled = false;
                btnBoilerSelect.IsEnabled = false;
                if (isCommunityHeatNetwork)
                {
                    btnBoilerSelect.Text = "Product Database (Community Heat Networks)";
                }
                else
                {
                    btnBoilerSelect.Text = "Manufacturers Data - SEDBUK 2012";
                }
                btnBoilerSelectDefault.IsEnabled = false;

                btnBoilerManufacturer.Text = "Not Applicable";
                btnBoilerModel.Text = "Not Applicable";
                btnBoilerVersion.Text = "Not Applicable";
                btnBoilerHeatDistributionType.Text = "Not Applicable";
                edBoilerType.Text = "";
                entBoilerEfficiencyDB.Text = "0";

                // For community schemes, types 3 and 4 are locked: type 3 repeats the system name
                // and type 4 gets a fixed text. Heat networks mark both "Not Applicable".
                if (isCommunityHeatNetwork)
                {
                    lblPrimaryHeatingType3.IsEnabled = false;
                    btnPrimaryHeatingType3.IsEnabled = false;
                    btnPrimaryHeatingType3.Text = "Not Applicable";
                }
                else
                {
                    lblPrimaryHeatingType3.IsEnabled = false;
                    btnPrimaryHeatingType3.IsEnabled = false;
                    btnPrimaryHeatingType3.Text = btnPrimaryHeatingType1.Text;
                }

                if (isCommunityHeatNetwork)
                {
                    lblPrimaryHeatingType4.IsEnabled = false;
                    btnPrimaryHeatingType4.IsEnabled = false;
                    btnPrimaryHeatingType4.Text = "Not Applicable";
                }
                else
                {
                    lblPrimaryHeatingType4.IsEnabled = false;
                    btnPrimaryHeatingType4.IsEnabled = false;
                    btnPrimaryHeatingType4.Text = "Community heating boilers";
                }

                // The default SAP efficiency depends on the kind: 0 for a heat network, 300 for a
                // community heat pump, 80 for any other scheme.
                if (isCommunityHeatNetwork)
                {
                    entBoilerEfficiencySAP.Text = "0";
                }
                else if (strHeatingSystem1 == "Community scheme - heat pump")
                {
                    entBoilerEfficiencySAP.Text = "300"; //three hundred percent
                }
                else
                {
                    entBoilerEfficiencySAP.Text = "80";
                }

                // Controls must be chosen again for any community system, whereas the individual
                // branch applies this reset only when bInitialized is true.
                btnPrimaryHeatingControlType.Text = "(NOT RECORDED)";

                btnFlueType.Text = "Not Applicable";
                swFanAssistedPresent.IsToggled = false;
                btnPrimaryHeatingEmitterType.Text = "Not Applicable";
                btnPumpAge.Text = "Not Applicable";
                swMCSCertificatePresent.IsToggled = false;
                btnDesignFlowTemperature.Text = "Not Applicable";

                // Category 6 and group 3 cover every community kind; only the heating code below
                // tells the kinds apart.
                if (bSystem1)
                {
                    objEntity3.PrimaryHeatingCategory = 6;
                    objEntity3.PrimaryHeatingGroup = 3;
                }
                else
                {
                    objEntity3.PrimaryHeatingCategory_2 = 6;
                    objEntity3.PrimaryHeatingGroup_2 = 3;
                }

                // Heat networks get 310. The scheme names map to 301, 302 or 304, and any other
                // community scheme name falls back to 301, the same as boilers.
                if (isCommunityHeatNetwork)
                {
                    iHeatingCodePrimary = 310;
                }
                else
                {
                    if (strHeatingSystem1 == "Community scheme - boilers")
                    {
                        iHeatingCodePrimary = 301;
                    }
                    else if (strHeatingSystem1 == "Community scheme - CHP")
                    {
                        iHeatingCodePrimary = 302;
                    }
                    else if (strHeatingSystem1 == "Community scheme - heat pump")
                    {
                        iHeatingCodePrimary = 304;
                    }
                    else
                    {
                        iHeatingCodePrimary = 301;
                    }
                }
                iHeatingCodeTTZC = 0;
                iHeatingCodeWC = 0;

                // Unlike the no-system branch, the controls code is not written here.
                // FuelCodePrimary is left to Callback_PrimaryHeatingType2, which runs at the end
                // of this method.
                if (bSystem1)
                {
                    objEntity3.BoilerCode = 0;
                    objEntity3.HeatingCodePrimary = iHeatingCodePrimary;
                    objEntity3.HeatingCodeTTZC = iHeatingCodeTTZC;
                    objEntity3.HeatingCodeWC = iHeatingCodeWC;
                    objEntity3.FGHRSCode1 = 0;
                    objEntity3._StoreType = "Not Applicable";
                    objEntity3._StoreVolume = 0d;
                    objEntity3._StoreInsulationType = "Not Applicable";
                    objEntity3._StoreInsulationThickness = 0;
                    objEntity3._LastYearOfManufacture = "Not Applicable";
                    objEntity3.CondensingBoiler = false;
                    objEntity3._MainType = "Not Applicable";
                    objEntity3.AutoFanAssisted = false;
                    objEntity3._BoilerECase = 0d;
                    objEntity3._BoilerEWater = 0d;
                    objEntity3._ServiceProvision = "Not Applicable";
                    objEntity3._HWVessel = "Not Applicable";
                    objEntity3._FlueType = "Not Applicable";
                    objEntity3.NoOfWarmAir = 0;
                    objEntity3._FanAssisted = false;
                    objEntity3._AutoCombi = false;
                    objEntity3._Combi = false;
                    objEntity3._StorageCombi = false;
                }
                else
                {
                    objEntity3.BoilerCode_2 = 0;
                    objEntity3.HeatingCodePrimary_2 = iHeatingCodePrimary;
                    objEntity3.HeatingCodeTTZC2 = iHeatingCodeTTZC;
                    objEntity3.HeatingCodeWC2 = iHeatingCodeWC;
                    objEntity3.FGHRSCode2 = 0;
                    objEntity3._StoreType_2 = "Not Applicable";
                    objEntity3._StoreVolume_2 = 0d;
                    objEntity3._StoreInsulationType_2 = "Not Applicable";
                    objEntity3._StoreInsulationThickness_2 = 0;
                    objEntity3._LastYearOfManufacture_2 = "Not Applicable";
                    objEntity3.CondensingBoiler_2 = false;
                    objEntity3._MainType_2 = "Not Applicable";
                    objEntity3.AutoFanAssisted_2 = false;
                    objEntity3._BoilerECase_2 = 0d;
                    objEntity3._BoilerEWater_2 = 0d;
                    objEntity3._ServiceProvision_2 = "Not Applicable";
                    objEntity3._HWVessel_2 = "Not Applicable";
                    objEntity3._FlueType_2 = "Not Applicable";
                    objEntity3.NoOfWarmAir_2 = 0;
                    objEntity3._FanAssisted_2 = false;
                    objEntity3._AutoCombi_2 = false;
                    objEntity3._Combi_2 = false;
                    objEntity3._StorageCombi_2 = false;
                }

                // CHP schemes keep a CHP fuel already recorded, but the fraction and both
                // efficiencies are always overwritten with 0.35, 25 and 50. Any other community
                // kind clears all four.
                if (strHeatingSystem1 == "Community scheme - CHP")
                {
                    if (objEntity3.CHPFuel == "Not Applicable")
                    {
                        objEntity3.CHPFuel = "(NOT RECORDED)";
                    }
                    objEntity3.CHPFraction = 0.35d;
                    objEntity3.CHPElectricalEfficiency = 25d;
                    objEntity3.CHPHeatEfficiency = 50d;
                }
                else
                {
                    objEntity3.CHPFuel = "Not Applicable";
                    objEntity3.CHPFraction = 0d;
                    objEntity3.CHPElectricalEfficiency = 0d;
                    objEntity3.CHPHeatEfficiency = 0d;
                }

                // Community schemes get a fixed default distribution description; heat networks
                // get "Not Applicable".
                if (isCommunityHeatNetwork)
                {
                    objEntity3.MainsDistributionType = "Not Applicable";
                }
                else
                {
                    objEntity3.MainsDistributionType = "Pre-insulated mains piping system installed in 1990 or earlier, low temperature distribution (100C or below), full flow system";
                }
            }

            else
            {
                // Individual systems unlock fuel and source; only the "Not Applicable" placeholder
                // is replaced in the fuel, so a fuel already picked stays.
                lblPrimaryHeatingType2.IsEnabled = true;
                btnPrimaryHeatingType2.IsEnabled = true;
                if (btnPrimaryHeatingType2.Text == "Not Applicable")
                {
                    btnPrimaryHeatingType2.Text = "(NOT RECORDED)";
                }
                btnPrimaryHeatingType2Default.IsEnabled = true;

                lblBoilerSelect.IsEnabled = true;
                btnBoilerSelect.IsEnabled = true;
                // Source texts that are "Not Applicable" or pass the manufacturer or community
                // database tests are replaced with "(NOT RECORDED)". Any other source the user
                // picked stays.
                if (strSource == "Not Applicable" || RdSAP_994.IsBoilerEfficiencySourceManufacturer(strSource) || RdSAP_994.IsBoilerEfficiencySourceDatabase_Community(strSource))
                {
                    btnBoilerSelect.Text = "(NOT RECORDED)";
                }
                btnBoilerSelectDefault.IsEnabled = true;

                // While bInitialized is false, the controls type already on screen is kept; once
                // it is true, any change of individual system asks for the controls again.
                if (bInitialized)
                {
                    btnPrimaryHeatingControlType.Text = "(NOT RECORDED)";
                }
                // CHP and mains distribution are filled only in the community branch, so they are
                // cleared for individual systems.
                objEntity3.CHPFuel = "Not Applicable";
                objEntity3.CHPFraction = 0d;
                objEntity3.CHPElectricalEfficiency = 0d;
                objEntity3.CHPHeatEfficiency = 0d;
                objEntity3.MainsDistributionType = "Not Applicable";
            }
            // Order matters here. The record is saved and the community data validated before the
            // page list is refreshed, and Callback_PrimaryHeatingType2 runs last so it sees the
            // fuel and source texts set above.
            SetData();
            ValidateData_CommunityHeating();
            RemoveError(ref lblPrimaryHeatingType1);
            EnergyMasterPage.lvEnergyPages_Refresh();
            Callback_PrimaryHeatingType2();
        }
        /// <summary>
        /// Works out the primary fuel code from the system type and the fuel text, stores it for
        /// the current system, then passes on to Callback_BoilerSelect.
        /// </summary>
        public void Callback_PrimaryHeatingType2()
        {
            string strHeatingSystem1 = btnPrimaryHeatingType1.Text;
            string strHeatingSystem2 = btnPrimaryHeatingType2.Text;
            string strPrimaryFuelType = "";
            EntityPCDF_FuelPrices objEntityPCDF_FuelPrices;
            int iFuelCodePrimary = 0;

            // "None" gives 999 whatever the fuel reads, and an unrecorded system or fuel gives 0.
            // Both checks come before any lookup, so placeholders never reach the fuel mapping.
            if (strHeatingSystem1 == "None")
            {
                iFuelCodePrimary = 999;
            }
            else if (strHeatingSystem1 == "(NOT RECORDED)" || strHeatingSystem2 == "(NOT RECORDED)")
            {
                iFuelCodePrimary = 0;
            }
            else
            {
                // Heat networks use 99 whatever the fuel text, and community schemes map the fuel
                // text through GetFuelCodeCommunity. For example, with "Community scheme - heat
                // pump", Callback_PrimaryHeatingType1 has set the fuel to "Electricity", so the
                // code is GetFuelCodeCommunity("Electricity").
                if (RdSAP_994.IsCommunityHeatNetwork(strHeatingSystem1))
                {
                    iFuelCodePrimary = 99;
                }
                else if (RdSAP_994.IsCommunityHeating(strHeatingSystem1))
                {
                    iFuelCodePrimary = RdSAP_994.GetFuelCodeCommunity(strHeatingSystem2);
                }
                else
                {
                    strPrimaryFuelType = RdSAP_994.GetPrimaryFuelType(strHeatingSystem2);
                    // Individual systems map the fuel text to a fuel type and take FuelCode from
                    // the matching fuel-price record; a missing record leaves the code at 0.
                    objEntityPCDF_FuelPrices = Module_RdSAP_994.Find_PCDFFuelPrices(strPrimaryFuelType);
                    if (objEntityPCDF_FuelPrices != null)
                    {
                        iFuelCodePrimary = objEntityPCDF_FuelPrices.FuelCode;
                    }
                    else
                    {
                        iFuelCodePrimary = 0;
                    }
                }
                // Gas fuel forces the mains-gas switch on and locks it; any other fuel unlocks the
                // switch but leaves its position unchanged. For "None" or unrecorded input the
                // switch is not touched here.
                if (strHeatingSystem2 == "Gas")
                {
                    lblMainsGasAvailable.IsEnabled = false;
                    swMainsGasAvailable.IsEnabled = false;
                    swMainsGasAvailable.IsToggled = true;
                }
                else
                {
                    lblMainsGasAvailable.IsEnabled = true;
                    swMainsGasAvailable.IsEnabled = true;
                }
            }
            // Only the current system's fuel field is written; the other system's code keeps its
            // value.
            if (bSystem1)
            {
                objEntity3.FuelCodePrimary = iFuelCodePrimary;
            }
            else
            {
                objEntity3.FuelCodePrimary_2 = iFuelCodePrimary;
            }
            SetData();
            // The error mark on the fuel label is cleared only once a fuel is recorded; "(NOT
            // RECORDED)" leaves it as it is.
            if (strHeatingSystem2 != "(NOT RECORDED)")
            {
                RemoveError(ref lblPrimaryHeatingType2);
            }
            Callback_BoilerSelect();
        }
        /// <summary>
        /// Applies a source change. When bInitialized is true it resets the fields that belong to
        /// the chosen source; it then saves, refreshes the grids and runs the callback for that
        /// source's detail fields.
        /// </summary>
        public void Callback_BoilerSelect()
        {
            string strSource = btnBoilerSelect.Text;

            // While bInitialized is false, values already on screen are kept. Once it is true,
            // choosing a database source asks again for manufacturer, model and version, plus the
            // heat distribution type for a heat-pump database.
            if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WithExclusions(strSource))
            {
                if (bInitialized)
                {
                    btnBoilerManufacturer.Text = "(NOT RECORDED)";
                    btnBoilerModel.Text = "(NOT RECORDED)";
                    btnBoilerVersion.Text = "(NOT RECORDED)";
                    if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strSource))
                    {
                        btnBoilerHeatDistributionType.Text = "(NOT RECORDED)";
                    }
                }
            }
            else if (RdSAP_994.IsBoilerEfficiencySourceList(strSource))
            {
                // Likewise, once bInitialized is true, choosing a SAP-list source asks again for
                // types 3 and 4.
                if (bInitialized)
                {
                    btnPrimaryHeatingType3.Text = "(NOT RECORDED)";
                    btnPrimaryHeatingType4.Text = "(NOT RECORDED)";
                }
            }
            SetData();
            // As for the fuel, the error mark on the source label is cleared only for a recorded
            // source.
            if (strSource != "(NOT RECORDED)")
            {
                RemoveError(ref lblBoilerSelect);
            }
            // ShowContentGrids runs before the follow-up callback so the grids match the new
            // source. It also turns leftover "Not Applicable" texts into "(NOT RECORDED)" for
            // database and list sources.
            ShowContentGrids();
            // At most one follow-up callback runs, chosen by the same source tests; a source that
            // passes none of them ends the chain here.
            if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WithExclusions(strSource))
            {
                Callback_BoilerManufacturer();
            }
            else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strSource))
            {
                Callback_SHTypes();
            }
            else if (RdSAP_994.IsBoilerEfficiencySourceList(strSource))
            {
                Callback_PrimaryHeatingType3();
            }
        }
    }
}
