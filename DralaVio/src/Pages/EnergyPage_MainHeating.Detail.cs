/*
 * Loads one heating system's main-heating, heating-control, flue, storage-heater and flue-gas heat
 * recovery details from shared entity objects into the page's controls, and writes the controls
 * back into the same objects. GetData and SetData both branch on bSystem1: the first system uses
 * the unsuffixed fields of objEntity3, while the other system uses the suffixed ones, so one set
 * of controls serves both systems. The bInitialized flag gates SetData, ValidateData and
 * RemoveError: GetData clears it while filling the controls, sets it at the end, then calls
 * ValidateData, which saves through SetData and asks EnergyMasterPage to revalidate. When the
 * boiler select is a storage-heater database source, the entity's boiler manufacturer, model,
 * version and efficiency fields hold the first storage heater's details instead of a boiler's.
 */
using System;
using System.Resources;
using System.Linq;
using System.Linq.Expressions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_MainHeating : ContentPage
    {
        // *************************************************
        //
        //  HELPER METHODS
        //
        // ************************************************* 

        /// <summary>
        /// Enable or Disable the controls
        /// </summary>
        /// <param name="bEnabled"></param>
        protected void EnableControls(Boolean bEnabled)
        {
        }

        /// <summary>
        ///  Get the data from the entities into the user interface controls
        /// </summary>
        public void GetData()
        {
            // Clearing the flag first makes SetData, ValidateData and RemoveError return without
            // doing anything while the controls are being filled, so any of them reached from the
            // callbacks and toggle handlers invoked below cannot write a half-filled page back
            // into the entities. The module's GetData then refreshes all three entity references
            // before any field is read from them.
            bInitialized = false;

            //
            // Get the validation data
            //
            Common.UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            // Populate the front panel

            String strPrimaryHeatingType1;
            // These locals stage the values of whichever system is shown, so the code that fills
            // the controls further down is written only once and is the same for both systems.
            String strPrimaryHeatingType2;
            String strBoilerSelect;
            String strBoilerManufacturer;
            String strBoilerModel;
            String strBoilerVersion;
            String strBoilerHeatDistributionType;
            String strBoilerType;
            double fBoilerEfficiencyDB;
            Int32 iSHTypes;
            Boolean bSHHighHeatRetention;
            Int32 iSHQuantity1;
            String strSHManufacturer1;
            String strSHModel1;
            String strSHVersion1;
            double fSHEfficiency1;

            Int32 iSHQuantity2;
            String strSHManufacturer2;
            String strSHModel2;
            String strSHVersion2;
            double fSHEfficiency2;

            Int32 iSHQuantity3;
            String strSHManufacturer3;
            String strSHModel3;
            String strSHVersion3;
            double fSHEfficiency3;

            Int32 iSHQuantity4;
            String strSHManufacturer4;
            String strSHModel4;
            String strSHVersion4;
            double fSHEfficiency4;

            String strPrimaryHeatingType3;
            String strPrimaryHeatingType4;
            double fBoilerEfficiencySAP;
            Boolean bBoilerDHWOnly_2;
            double fBoilerFraction_2;
            Boolean bHeatingSeparate;
            String strPrimaryHeatingControlType;
            Boolean bTTZCPresent;
            String strTTZCManufacturer;
            String strTTZCModel;
            String strTTZCVersion;
            String strTTZCType;
            Boolean bWCPresent;
            String strWCManufacturer;
            String strWCModel;
            String strWCVersion;
            String strWCType;
            String strFlueType;
            Boolean bFanAssistedPresent;
            String strPrimaryHeatingEmitterType;
            String strPumpAge;
            Boolean bMCSCertificatePresent;
            String strDesignFlowTemperature;
            String strMeterType;
            Boolean bMainsGasAvailable;
            Int32 iNoOfOpenChimneys;

            // Both branches must assign every local declared above, because C# definite assignment
            // rejects reading them later otherwise; a field added to one branch needs a value in
            // the other branch as well.
            if (bSystem1)
            {
                strPrimaryHeatingType1 = objEntity3.PrimaryHeatingType1;
                strPrimaryHeatingType2 = objEntity3.PrimaryHeatingType2;


                strBoilerSelect = objEntity3.BoilerSelect;

                // With a storage-heater source, the entity's boiler manufacturer, model and
                // version fields describe storage heater 1, so the boiler pickers show "Not
                // Applicable" and the database efficiency shows 0; the matching storage-heater
                // check below moves those fields into the heater 1 locals instead.
                if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strBoilerSelect))
                {
                    strBoilerManufacturer = "Not Applicable";
                    strBoilerModel = "Not Applicable";
                    strBoilerVersion = "Not Applicable";
                    strBoilerHeatDistributionType = "Not Applicable";

                    // The boiler type is left empty so that the empty-string fallback further down
                    // replaces it with the module's default boiler type text for this system.
                    strBoilerType = "";
                    fBoilerEfficiencyDB = 0.0d;
                }
                else
                {
                    strBoilerManufacturer = objEntity3.BoilerManufacturer;
                    strBoilerModel = objEntity3.BoilerModel;
                    strBoilerVersion = objEntity3.BoilerVersion;
                    strBoilerHeatDistributionType = objEntity3.BoilerHeatDistributionType;
                    strBoilerType = objEntity3.BoilerType;

                    // The stored efficiency goes to exactly one of the two efficiency entries.
                    // With a database source, an efficiency of 89.5 shows as 89.5 in the database
                    // entry and 0 in the SAP entry; with any other non-storage-heater source the
                    // database entry shows 0 and the SAP entry shows 89.5.
                    if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase(strBoilerSelect))
                    {
                        fBoilerEfficiencyDB = objEntity3.BoilerEfficiency;
                    }
                    else
                        fBoilerEfficiencyDB = 0.0d;
                }

                iSHTypes = objEntity3.SHTypes;
                bSHHighHeatRetention = objEntity3.SHHighHeatRetention;
                iSHQuantity1 = objEntity3.SHQuantity1;

                // This is the reverse of the boiler check above: only for a storage-heater source
                // do the boiler fields fill heater 1, and otherwise heater 1 shows "Not
                // Applicable" with an efficiency of 0.
                if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strBoilerSelect))
                {
                    strSHManufacturer1 = objEntity3.BoilerManufacturer;
                    strSHModel1 = objEntity3.BoilerModel;
                    strSHVersion1 = objEntity3.BoilerVersion;
                    fSHEfficiency1 = objEntity3.BoilerEfficiency;
                }
                else
                {
                    strSHManufacturer1 = "Not Applicable";
                    strSHModel1 = "Not Applicable";
                    strSHVersion1 = "Not Applicable";
                    fSHEfficiency1 = 0.0d;
                }

                // Heaters 2 to 4 have their own entity fields and are copied without any
                // dependence on the boiler select.
                iSHQuantity2 = objEntity3.SHQuantity2;
                strSHManufacturer2 = objEntity3.SHManufacturer2;
                strSHModel2 = objEntity3.SHModel2;
                strSHVersion2 = objEntity3.SHVersion2;
                fSHEfficiency2 = objEntity3.SHEfficiency2;

                iSHQuantity3 = objEntity3.SHQuantity3;
                strSHManufacturer3 = objEntity3.SHManufacturer3;
                strSHModel3 = objEntity3.SHModel3;
                strSHVersion3 = objEntity3.SHVersion3;
                fSHEfficiency3 = objEntity3.SHEfficiency3;

                iSHQuantity4 = objEntity3.SHQuantity4;
                strSHManufacturer4 = objEntity3.SHManufacturer4;
                strSHModel4 = objEntity3.SHModel4;
                strSHVersion4 = objEntity3.SHVersion4;
                fSHEfficiency4 = objEntity3.SHEfficiency4;

                strPrimaryHeatingType3 = objEntity3.PrimaryHeatingType3;
                strPrimaryHeatingType4 = objEntity3.PrimaryHeatingType4;

                // For a storage-heater source the database efficiency is already 0, and the SAP
                // entry then depends only on whether IsBoilerEfficiencySourceDatabase also accepts
                // that select: if it does not, the heater 1 efficiency appears here as well.
                if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase(strBoilerSelect))
                {
                    fBoilerEfficiencySAP = 0.0d;
                }
                else
                    fBoilerEfficiencySAP = objEntity3.BoilerEfficiency;

                // The first system also reads the boiler DHW-only flag, the boiler fraction and
                // the separate-heating flag from their "_2" fields, but their controls are filled
                // only when the second system is shown.
                bBoilerDHWOnly_2 = objEntity3.BoilerDHWOnly_2;
                fBoilerFraction_2 = objEntity3.BoilerFraction_2;
                bHeatingSeparate = objEntity3.HeatingSeparate;
                strPrimaryHeatingControlType = objEntity3.PrimaryHeatingControlType;
                bTTZCPresent = objEntity3.TTZCPresent;
                strTTZCManufacturer = objEntity3.TTZCManufacturer;
                strTTZCModel = objEntity3.TTZCModel;
                strTTZCVersion = objEntity3.TTZCVersion;
                strTTZCType = objEntity3.TTZCType;
                bWCPresent = objEntity3.WCPresent;
                strWCManufacturer = objEntity3.WCManufacturer;
                strWCModel = objEntity3.WCModel;
                strWCVersion = objEntity3.WCVersion;
                strWCType = objEntity3.WCType;
                strFlueType = objEntity3.FlueType;
                bFanAssistedPresent = objEntity3.FanAssistedPresent;
                strPrimaryHeatingEmitterType = objEntity3.PrimaryHeatingEmitterType;
                strPumpAge = objEntity3.PumpAge;
                bMCSCertificatePresent = objEntity3.MCSCertificatePresent;
                strDesignFlowTemperature = objEntity3.DesignFlowTemperature;
                strMeterType = objEntity3.MeterType;
                bMainsGasAvailable = objEntity3.MainsGasAvailable;

                // The open chimney count lives on objEntity1 rather than objEntity3 and is shared
                // by both systems.
                iNoOfOpenChimneys = objEntity1.NoOfOpenChimneys;

            }
            else
            {
                // The second system's fields use both a "_2" and a plain "2" suffix (for example
                // PrimaryHeatingType1_2 next to TTZCPresent2), so each field must be matched to
                // its exact name here and in SetData.
                strPrimaryHeatingType1 = objEntity3.PrimaryHeatingType1_2;
                strPrimaryHeatingType2 = objEntity3.PrimaryHeatingType2_2;

                strBoilerSelect = objEntity3.BoilerSelect_2;

                if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strBoilerSelect))
                {
                    strBoilerManufacturer = "Not Applicable";
                    strBoilerModel = "Not Applicable";
                    strBoilerVersion = "Not Applicable";
                    strBoilerHeatDistributionType = "Not Applicable";

                    strBoilerType = "";
                    fBoilerEfficiencyDB = 0.0d;
                }
                else
                {
                    strBoilerManufacturer = objEntity3.BoilerManufacturer_2;
                    strBoilerModel = objEntity3.BoilerModel_2;
                    strBoilerVersion = objEntity3.BoilerVersion_2;
                    strBoilerHeatDistributionType = objEntity3.BoilerHeatDistributionType_2;
                    strBoilerType = objEntity3.BoilerType_2;

                    if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase(strBoilerSelect))
                    {
                        fBoilerEfficiencyDB = objEntity3.BoilerEfficiency_2;
                    }
                    else
                        fBoilerEfficiencyDB = 0.0d;
                }

                iSHTypes = objEntity3.SHTypes_2;
                bSHHighHeatRetention = objEntity3.SHHighHeatRetention_2;
                iSHQuantity1 = objEntity3.SHQuantity1_2;

                if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strBoilerSelect))
                {
                    strSHManufacturer1 = objEntity3.BoilerManufacturer_2;
                    strSHModel1 = objEntity3.BoilerModel_2;
                    strSHVersion1 = objEntity3.BoilerVersion_2;
                    fSHEfficiency1 = objEntity3.BoilerEfficiency_2;
                }
                else
                {
                    strSHManufacturer1 = "Not Applicable";
                    strSHModel1 = "Not Applicable";
                    strSHVersion1 = "Not Applicable";
                    fSHEfficiency1 = 0.0d;
                }

                iSHQuantity2 = objEntity3.SHQuantity2_2;
                strSHManufacturer2 = objEntity3.SHManufacturer2_2;
                strSHModel2 = objEntity3.SHModel2_2;
                strSHVersion2 = objEntity3.SHVersion2_2;
                fSHEfficiency2 = objEntity3.SHEfficiency2_2;

                iSHQuantity3 = objEntity3.SHQuantity3_2;
                strSHManufacturer3 = objEntity3.SHManufacturer3_2;
                strSHModel3 = objEntity3.SHModel3_2;
                strSHVersion3 = objEntity3.SHVersion3_2;
                fSHEfficiency3 = objEntity3.SHEfficiency3_2;

                iSHQuantity4 = objEntity3.SHQuantity4_2;
                strSHManufacturer4 = objEntity3.SHManufacturer4_2;
                strSHModel4 = objEntity3.SHModel4_2;
                strSHVersion4 = objEntity3.SHVersion4_2;
                fSHEfficiency4 = objEntity3.SHEfficiency4_2;

                strPrimaryHeatingType3 = objEntity3.PrimaryHeatingType3_2;
                strPrimaryHeatingType4 = objEntity3.PrimaryHeatingType4_2;

                if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase(strBoilerSelect))
                {
                    fBoilerEfficiencySAP = 0.0d;
                }
                else
                    fBoilerEfficiencySAP = objEntity3.BoilerEfficiency_2;

                // These three flags and the fraction read the same fields as in the first-system
                // branch; only this system shows and saves them.
                bBoilerDHWOnly_2 = objEntity3.BoilerDHWOnly_2;
                fBoilerFraction_2 = objEntity3.BoilerFraction_2;
                bHeatingSeparate = objEntity3.HeatingSeparate;
                strPrimaryHeatingControlType = objEntity3.PrimaryHeatingControlType_2;
                bTTZCPresent = objEntity3.TTZCPresent2;
                strTTZCManufacturer = objEntity3.TTZCManufacturer2;
                strTTZCModel = objEntity3.TTZCModel2;
                strTTZCVersion = objEntity3.TTZCVersion2;
                strTTZCType = objEntity3.TTZCType2;
                bWCPresent = objEntity3.WCPresent2;
                strWCManufacturer = objEntity3.WCManufacturer2;
                strWCModel = objEntity3.WCModel2;
                strWCVersion = objEntity3.WCVersion2;
                strWCType = objEntity3.WCType2;
                strFlueType = objEntity3.FlueType_2;
                bFanAssistedPresent = objEntity3.FanAssistedPresent_2;
                strPrimaryHeatingEmitterType = objEntity3.PrimaryHeatingEmitterType_2;
                strPumpAge = objEntity3.PumpAge2;
                bMCSCertificatePresent = objEntity3.MCSCertificatePresent2;
                strDesignFlowTemperature = objEntity3.DesignFlowTemperature2;
                // The meter type, mains gas flag and chimney count are shared with the first
                // system, and the controls for them are filled and saved only when the first
                // system is shown.
                strMeterType = objEntity3.MeterType;
                bMainsGasAvailable = objEntity3.MainsGasAvailable;

                iNoOfOpenChimneys = objEntity1.NoOfOpenChimneys;
            }


            // Populate the FGHRS GUI

            Boolean bFGHRSPresent;
            String strFGHRSManufacturer;
            String strFGHRSModel;
            String strFGHRSVersion;
            Boolean bFGHRSCloseCoupledStore;
            Boolean bFGHRSPVPresent;
            double fFGHRSPVPower;
            String strFGHRSPVAngle;
            String strFGHRSPVOrientation;
            String strFGHRSPVShading;

            // The flue-gas heat recovery fields are suffixed 1 and 2 for the two systems, unlike
            // the "_2" naming used above.
            if (bSystem1)
            {
                bFGHRSPresent = objEntity3.FGHRSPresent1;
                strFGHRSManufacturer = objEntity3.FGHRSManufacturer1;
                strFGHRSModel = objEntity3.FGHRSModel1;
                strFGHRSVersion = objEntity3.FGHRSVersion1;
                bFGHRSCloseCoupledStore = objEntity3.FGHRSCloseCoupledStore1;
                bFGHRSPVPresent = objEntity3.FGHRSPVPresent1;
                fFGHRSPVPower = objEntity3.FGHRSPVPower1;
                strFGHRSPVAngle = objEntity3.FGHRSPVAngle1;
                strFGHRSPVOrientation = objEntity3.FGHRSPVOrientation1;
                strFGHRSPVShading = objEntity3.FGHRSPVShading1;
            }
            else
            {
                bFGHRSPresent = objEntity3.FGHRSPresent2;
                strFGHRSManufacturer = objEntity3.FGHRSManufacturer2;
                strFGHRSModel = objEntity3.FGHRSModel2;
                strFGHRSVersion = objEntity3.FGHRSVersion2;
                bFGHRSCloseCoupledStore = objEntity3.FGHRSCloseCoupledStore2;
                bFGHRSPVPresent = objEntity3.FGHRSPVPresent2;
                fFGHRSPVPower = objEntity3.FGHRSPVPower2;
                strFGHRSPVAngle = objEntity3.FGHRSPVAngle2;
                strFGHRSPVOrientation = objEntity3.FGHRSPVOrientation2;
                strFGHRSPVShading = objEntity3.FGHRSPVShading2;
            }

            // Populate the front panel
            btnPrimaryHeatingType1.Text = strPrimaryHeatingType1;
            // Each picker value is written to its button and then its callback is called directly,
            // so the callback runs with the loaded value in place; a new text assignment must stay
            // before its callback for the same reason.
            Callback_PrimaryHeatingType1();

            btnPrimaryHeatingType2.Text = strPrimaryHeatingType2;
            Callback_PrimaryHeatingType2();

            btnBoilerSelect.Text = strBoilerSelect;
            Callback_BoilerSelect();

            btnBoilerManufacturer.Text = strBoilerManufacturer;
            Callback_BoilerManufacturer();

            btnBoilerModel.Text = strBoilerModel;
            Callback_BoilerModel();

            btnBoilerVersion.Text = strBoilerVersion;
            Callback_BoilerVersion();

            btnBoilerHeatDistributionType.Text = strBoilerHeatDistributionType;
            Callback_BoilerHeatDistributionType();

            // A null or empty boiler type, which also covers the storage-heater case that sets it
            // to "", is replaced by the module's per-system default text before it is shown.
            if (String.IsNullOrEmpty(strBoilerType))
            {
                if (bSystem1)
                    strBoilerType = Common.UserInterface.Module_RdSAP_994.strBoilerType_1;
                else
                    strBoilerType = Common.UserInterface.Module_RdSAP_994.strBoilerType_2;
            }
            edBoilerType.Text = strBoilerType;

            entBoilerEfficiencyDB.Text = fBoilerEfficiencyDB.ToString();


            btnSHTypes.Text = iSHTypes.ToString();
            Callback_SHTypes();

            swSHHighHeatRetention.IsToggled = bSHHighHeatRetention;
            // The handler is called directly because Switch raises Toggled only when IsToggled
            // actually changes, so loading false onto a switch that is already off would otherwise
            // skip it; when the value does change, the handler runs twice.
            swSHHighHeatRetention_Toggled(new Object(), new ToggledEventArgs(bSHHighHeatRetention));

            btnSHQuantity1.Text = iSHQuantity1.ToString();
            Callback_SHQuantity1();

            btnSHManufacturer1.Text = strSHManufacturer1;
            Callback_SHManufacturer1();

            btnSHModel1.Text = strSHModel1;
            Callback_SHModel1();

            btnSHVersion1.Text = strSHVersion1;
            Callback_SHVersion1();

            // The efficiency entries are plain text fields with no callback, so only their text is
            // set.
            entSHEfficiency1.Text = fSHEfficiency1.ToString();

            btnSHQuantity2.Text = iSHQuantity2.ToString();
            Callback_SHQuantity2();

            btnSHManufacturer2.Text = strSHManufacturer2;
            Callback_SHManufacturer2();

            btnSHModel2.Text = strSHModel2;
            Callback_SHModel2();

            btnSHVersion2.Text = strSHVersion2;
            Callback_SHVersion2();

            entSHEfficiency2.Text = fSHEfficiency2.ToString();

            btnSHQuantity3.Text = iSHQuantity3.ToString();
            Callback_SHQuantity3();

            btnSHManufacturer3.Text = strSHManufacturer3;
            Callback_SHManufacturer3();

            btnSHModel3.Text = strSHModel3;
            Callback_SHModel3();

            btnSHVersion3.Text = strSHVersion3;
            Callback_SHVersion3();

            entSHEfficiency3.Text = fSHEfficiency3.ToString();

            btnSHQuantity4.Text = iSHQuantity4.ToString();
            Callback_SHQuantity4();

            btnSHManufacturer4.Text = strSHManufacturer4;
            Callback_SHManufacturer4();

            btnSHModel4.Text = strSHModel4;
            Callback_SHModel4();

            btnSHVersion4.Text = strSHVersion4;
            Callback_SHVersion4();

            entSHEfficiency4.Text = fSHEfficiency4.ToString();

            btnPrimaryHeatingType3.Text = strPrimaryHeatingType3;
            Callback_PrimaryHeatingType3();

            btnPrimaryHeatingType4.Text = strPrimaryHeatingType4;
            Callback_PrimaryHeatingType4();

            entBoilerEfficiencySAP.Text = fBoilerEfficiencySAP.ToString();

            // The DHW-only, fraction and separate-heating controls are loaded only for the second
            // system; on the first system they keep whatever state they had, and SetData does not
            // read them there.
            if (!bSystem1)
            {               
                //
                // Handle hide and show boiler 2
                // 
                swBoilerDHWOnly_2.IsToggled = bBoilerDHWOnly_2;
                swBoilerDHWOnly_2_Toggled(new Object(), new ToggledEventArgs(bBoilerDHWOnly_2));

                btnBoilerFraction_2.Text = fBoilerFraction_2.ToString();
                Callback_BoilerFraction_2();

                swHeatingSeparate.IsToggled = bHeatingSeparate;
                swHeatingSeparate_Toggled(new Object(), new ToggledEventArgs(bHeatingSeparate));
            }


            btnPrimaryHeatingControlType.Text = strPrimaryHeatingControlType;
            Callback_PrimaryHeatingControlType();

            swTTZCPresent.IsToggled = bTTZCPresent;
            swTTZCPresent_Toggled(new Object(), new ToggledEventArgs(bTTZCPresent));

            btnTTZCManufacturer.Text = strTTZCManufacturer;
            Callback_TTZCManufacturer();

            btnTTZCModel.Text = strTTZCModel;
            Callback_TTZCModel();

            btnTTZCVersion.Text = strTTZCVersion;
            Callback_TTZCVersion();

            entTTZCType.Text = strTTZCType;

            swWCPresent.IsToggled = bWCPresent;
            swWCPresent_Toggled(new Object(), new ToggledEventArgs(bWCPresent));

            btnWCManufacturer.Text = strWCManufacturer;
            Callback_WCManufacturer();

            btnWCModel.Text = strWCModel;
            Callback_WCModel();

            btnWCVersion.Text = strWCVersion;
            Callback_WCVersion();

            entWCType.Text = strWCType;

            btnFlueType.Text = strFlueType;
            Callback_FlueType();

            swFanAssistedPresent.IsToggled = bFanAssistedPresent;
            swFanAssistedPresent_Toggled(new Object(), new ToggledEventArgs(bFanAssistedPresent));

            btnPrimaryHeatingEmitterType.Text = strPrimaryHeatingEmitterType;
            Callback_PrimaryHeatingEmitterType();

            btnPumpAge.Text = strPumpAge;
            Callback_PumpAge();

            swMCSCertificatePresent.IsToggled = bMCSCertificatePresent;
            swMCSCertificatePresent_Toggled(new Object(), new ToggledEventArgs(bMCSCertificatePresent));

            btnDesignFlowTemperature.Text = strDesignFlowTemperature;
            Callback_DesignFlowTemperature();

            // The meter, mains gas and chimney controls are loaded only for the first system,
            // which matches SetData saving them only on the first-system path.
            if (bSystem1)
            {
                btnMeterType.Text = strMeterType;
                Callback_MeterType();
                swMainsGasAvailable.IsToggled = bMainsGasAvailable;
                swMainsGasAvailable_Toggled(new Object(), new ToggledEventArgs(bMainsGasAvailable));

                btnNoOfOpenChimneys.Text = iNoOfOpenChimneys.ToString();
                Callback_NoOfOpenChimneys();
            }

            swFGHRSPresent.IsToggled = bFGHRSPresent;
            swFGHRSPresent_Toggled(new Object(), new ToggledEventArgs(bFGHRSPresent));

            btnFGHRSManufacturer.Text = strFGHRSManufacturer;
            Callback_FGHRSManufacturer();

            btnFGHRSModel.Text = strFGHRSModel;
            Callback_FGHRSModel();

            btnFGHRSVersion.Text = strFGHRSVersion;
            Callback_FGHRSVersion();

            swFGHRSCloseCoupledStore.IsToggled = bFGHRSCloseCoupledStore;
            swFGHRSCloseCoupledStore_Toggled(new Object(), new ToggledEventArgs(bFGHRSCloseCoupledStore));

            swFGHRSPVPresent.IsToggled = bFGHRSPVPresent;
            swFGHRSPVPresent_Toggled(new Object(), new ToggledEventArgs(bFGHRSPVPresent));

            entFGHRSPVPower.Text = fFGHRSPVPower.ToString();

            btnFGHRSPVAngle.Text = strFGHRSPVAngle;
            Callback_FGHRSPVAngle();

            btnFGHRSPVOrientation.Text = strFGHRSPVOrientation;
            Callback_FGHRSPVOrientation();

            btnFGHRSPVShading.Text = strFGHRSPVShading;
            Callback_FGHRSPVShading();

            if (bSystem1)
            {
                // For a park home the chimney controls are disabled and the count is forced to "0"
                // after its callback has already run with the stored value. Because bInitialized
                // is still false, the ValidateData call at the end then saves this value: SetData
                // parses "0" and stores 0 in NoOfOpenChimneys.
                if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
                {
                    // no chimneys - allow default, but just in case, set the quantity to 0
                    lblNoOfOpenChimneys.IsEnabled = false;
                    btnNoOfOpenChimneys.IsEnabled = false;
                    btnNoOfOpenChimneys.Text = "0";
                    btnNoOfOpenChimneysDefault.IsEnabled = false;
                }
            }

            // The flag is raised only after every control holds its loaded value, so the following
            // ValidateData and any later user edits can save.
            bInitialized = true;

            // ValidateData calls SetData before validating, so loading the page also writes the
            // loaded values straight back, including the "Not Applicable" defaults and the
            // park-home chimney count.
            ValidateData();
        }

        /// <summary>
        /// Set the GUI values into the entities.
        /// </summary>
        public void SetData()
        {
            // Nothing is written before GetData has finished; a call made while GetData is
            // running, or before it has ever run, leaves the entities untouched.
            if (bInitialized)
            {
                // The first system writes the unsuffixed fields and the shared chimney, meter and
                // mains gas fields; the other branch writes the suffixed fields and the boiler-2
                // controls.
                if (bSystem1)
                {
                    objEntity3.PrimaryHeatingType1 = btnPrimaryHeatingType1.Text;
                    objEntity3.PrimaryHeatingType2 = btnPrimaryHeatingType2.Text;

                    objEntity3.BoilerSelect = btnBoilerSelect.Text;

                    // With a storage-heater source the boiler pickers hold "Not Applicable", so
                    // they are not saved, and the boiler type keeps its stored value; the boiler
                    // fields are instead filled from heater 1 further down.
                    if (!Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(objEntity3.BoilerSelect))
                    {
                        objEntity3.BoilerManufacturer = btnBoilerManufacturer.Text;
                        objEntity3.BoilerModel = btnBoilerModel.Text;
                        objEntity3.BoilerVersion = btnBoilerVersion.Text;
                        objEntity3.BoilerHeatDistributionType = btnBoilerHeatDistributionType.Text;

                        // The database efficiency entry is saved only for a database source, which
                        // mirrors how GetData chose which efficiency entry to fill.
                        if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase(objEntity3.BoilerSelect))
                        {
                            objEntity3.BoilerEfficiency = Convert.ToDouble(entBoilerEfficiencyDB.Text);
                        }
                        objEntity3.BoilerType = edBoilerType.Text;
                    }


                    // Convert.ToInt32 returns 0 for null text but throws FormatException for text
                    // such as "" or "2.5", so these buttons must always hold a whole number when
                    // this runs.
                    objEntity3.SHTypes = Convert.ToInt32(btnSHTypes.Text);
                    objEntity3.SHHighHeatRetention = swSHHighHeatRetention.IsToggled;
                    objEntity3.SHQuantity1 = Convert.ToInt32(btnSHQuantity1.Text);

                    // Heater 1 has no fields of its own: for a storage-heater source its controls
                    // are written into the boiler manufacturer, model, version and efficiency
                    // fields, which is where GetData reads them from.
                    if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(objEntity3.BoilerSelect))
                    {
                        objEntity3.BoilerManufacturer = btnSHManufacturer1.Text;
                        objEntity3.BoilerModel = btnSHModel1.Text;
                        objEntity3.BoilerVersion = btnSHVersion1.Text;
                        objEntity3.BoilerEfficiency = Convert.ToDouble(entSHEfficiency1.Text);
                    }

                    objEntity3.SHQuantity2 = Convert.ToInt32(btnSHQuantity2.Text);
                    objEntity3.SHManufacturer2 = btnSHManufacturer2.Text;
                    objEntity3.SHModel2= btnSHModel2.Text;
                    objEntity3.SHVersion2= btnSHVersion2.Text;
                    objEntity3.SHEfficiency2 = Convert.ToDouble(entSHEfficiency2.Text);

                    objEntity3.SHQuantity3 = Convert.ToInt32(btnSHQuantity3.Text);
                    objEntity3.SHManufacturer3 = btnSHManufacturer3.Text;
                    objEntity3.SHModel3 = btnSHModel3.Text;
                    objEntity3.SHVersion3 = btnSHVersion3.Text;
                    objEntity3.SHEfficiency3= Convert.ToDouble(entSHEfficiency3.Text);

                    objEntity3.SHQuantity4 = Convert.ToInt32(btnSHQuantity4.Text);
                    objEntity3.SHManufacturer4 = btnSHManufacturer4.Text;
                    objEntity3.SHModel4 = btnSHModel4.Text;
                    objEntity3.SHVersion4 = btnSHVersion4.Text;
                    objEntity3.SHEfficiency4= Convert.ToDouble(entSHEfficiency4.Text);

                    objEntity3.PrimaryHeatingType3 = btnPrimaryHeatingType3.Text;
                    objEntity3.PrimaryHeatingType4 = btnPrimaryHeatingType4.Text;

                    // BoilerEfficiency can be assigned up to three times in this branch and the
                    // last write wins. For a storage-heater source that
                    // IsBoilerEfficiencySourceDatabase does not accept, the heater 1 efficiency
                    // written above is replaced here by the SAP entry's value.
                    if (!Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase(objEntity3.BoilerSelect))
                    {
                        objEntity3.BoilerEfficiency = Convert.ToDouble(entBoilerEfficiencySAP.Text);
                    }

                    objEntity3.PrimaryHeatingControlType = btnPrimaryHeatingControlType.Text;
                    objEntity3.TTZCPresent = swTTZCPresent.IsToggled;
                    objEntity3.TTZCManufacturer = btnTTZCManufacturer.Text;
                    objEntity3.TTZCModel = btnTTZCModel.Text;
                    objEntity3.TTZCVersion = btnTTZCVersion.Text;
                    objEntity3.TTZCType = entTTZCType.Text;
                    objEntity3.WCPresent = swWCPresent.IsToggled;
                    objEntity3.WCManufacturer = btnWCManufacturer.Text;
                    objEntity3.WCModel = btnWCModel.Text;
                    objEntity3.WCVersion = btnWCVersion.Text;
                    objEntity3.WCType = entWCType.Text;
                    objEntity3.FlueType = btnFlueType.Text;
                    objEntity3.FanAssistedPresent = swFanAssistedPresent.IsToggled;
                    objEntity3.PrimaryHeatingEmitterType = btnPrimaryHeatingEmitterType.Text;
                    objEntity3.PumpAge = btnPumpAge.Text;
                    objEntity3.MCSCertificatePresent = swMCSCertificatePresent.IsToggled;
                    objEntity3.DesignFlowTemperature = btnDesignFlowTemperature.Text;
                    objEntity3.MeterType = btnMeterType.Text;
                    objEntity3.MainsGasAvailable = swMainsGasAvailable.IsToggled;

                    // The parsed count is cast to Int16, which in the default unchecked context
                    // keeps only the low 16 bits, so 70000 would be stored as 4464.
                    objEntity1.NoOfOpenChimneys = (Int16)Convert.ToInt32(btnNoOfOpenChimneys.Text);
                }
                else
                {
                    // This branch does not write the meter type, mains gas flag or chimney count,
                    // so those fields keep the values saved from the first system.
                    objEntity3.PrimaryHeatingType1_2 = btnPrimaryHeatingType1.Text;
                    objEntity3.PrimaryHeatingType2_2 = btnPrimaryHeatingType2.Text;

                    objEntity3.BoilerSelect_2 = btnBoilerSelect.Text;

                    if (!Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(objEntity3.BoilerSelect_2))
                    {
                        objEntity3.BoilerManufacturer_2 = btnBoilerManufacturer.Text;
                        objEntity3.BoilerModel_2 = btnBoilerModel.Text;
                        objEntity3.BoilerVersion_2 = btnBoilerVersion.Text;
                        objEntity3.BoilerHeatDistributionType_2 = btnBoilerHeatDistributionType.Text;

                        if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase(objEntity3.BoilerSelect_2))
                        {
                            objEntity3.BoilerEfficiency_2 = Convert.ToDouble(entBoilerEfficiencyDB.Text);
                        }
                        objEntity3.BoilerType_2 = edBoilerType.Text;
                    }

                    objEntity3.SHTypes_2 = Convert.ToInt32(btnSHTypes.Text);
                    objEntity3.SHHighHeatRetention_2 = swSHHighHeatRetention.IsToggled;
                    objEntity3.SHQuantity1_2 = Convert.ToInt32(btnSHQuantity1.Text);

                    if (Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(objEntity3.BoilerSelect_2))
                    {
                        objEntity3.BoilerManufacturer_2 = btnSHManufacturer1.Text;
                        objEntity3.BoilerModel_2 = btnSHModel1.Text;
                        objEntity3.BoilerVersion_2 = btnSHVersion1.Text;
                        objEntity3.BoilerEfficiency_2 = Convert.ToDouble(entSHEfficiency1.Text);
                    }

                    objEntity3.SHQuantity2_2 = Convert.ToInt32(btnSHQuantity2.Text);
                    objEntity3.SHManufacturer2_2 = btnSHManufacturer2.Text;
                    objEntity3.SHModel2_2 = btnSHModel2.Text;
                    objEntity3.SHVersion2_2 = btnSHVersion2.Text;
                    objEntity3.SHEfficiency2_2 = Convert.ToDouble(entSHEfficiency2.Text);

                    objEntity3.SHQuantity3_2 = Convert.ToInt32(btnSHQuantity3.Text);
                    objEntity3.SHManufacturer3_2 = btnSHManufacturer3.Text;
                    objEntity3.SHModel3_2 = btnSHModel3.Text;
                    objEntity3.SHVersion3_2 = btnSHVersion3.Text;
                    objEntity3.SHEfficiency3_2 = Convert.ToDouble(entSHEfficiency3.Text);

                    objEntity3.SHQuantity4_2 = Convert.ToInt32(btnSHQuantity4.Text);
                    objEntity3.SHManufacturer4_2 = btnSHManufacturer4.Text;
                    objEntity3.SHModel4_2 = btnSHModel4.Text;
                    objEntity3.SHVersion4_2 = btnSHVersion4.Text;
                    objEntity3.SHEfficiency4_2 = Convert.ToDouble(entSHEfficiency4.Text);

                    objEntity3.PrimaryHeatingType3_2 = btnPrimaryHeatingType3.Text;
                    objEntity3.PrimaryHeatingType4_2 = btnPrimaryHeatingType4.Text;

                    if (!Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase(objEntity3.BoilerSelect_2))
                    {
                        objEntity3.BoilerEfficiency_2 = Convert.ToDouble(entBoilerEfficiencySAP.Text);
                    }
                    // The DHW-only flag, boiler fraction and separate-heating flag are saved only
                    // from the second system; the first-system branch only reads them.
                    objEntity3.BoilerDHWOnly_2 = swBoilerDHWOnly_2.IsToggled;
                    objEntity3.BoilerFraction_2 = Convert.ToDouble(btnBoilerFraction_2.Text);
                    objEntity3.HeatingSeparate = swHeatingSeparate.IsToggled;
                    objEntity3.PrimaryHeatingControlType_2 = btnPrimaryHeatingControlType.Text;
                    objEntity3.TTZCPresent2 = swTTZCPresent.IsToggled;
                    objEntity3.TTZCManufacturer2 = btnTTZCManufacturer.Text;
                    objEntity3.TTZCModel2 = btnTTZCModel.Text;
                    objEntity3.TTZCVersion2 = btnTTZCVersion.Text;
                    objEntity3.TTZCType2 = entTTZCType.Text;
                    objEntity3.WCPresent2 = swWCPresent.IsToggled;
                    objEntity3.WCManufacturer2 = btnWCManufacturer.Text;
                    objEntity3.WCModel2 = btnWCModel.Text;
                    objEntity3.WCVersion2 = btnWCVersion.Text;
                    objEntity3.WCType2 = entWCType.Text;
                    objEntity3.FlueType_2 = btnFlueType.Text;
                    objEntity3.FanAssistedPresent_2 = swFanAssistedPresent.IsToggled;
                    objEntity3.PrimaryHeatingEmitterType_2 = btnPrimaryHeatingEmitterType.Text;
                    objEntity3.PumpAge2 = btnPumpAge.Text;
                    objEntity3.MCSCertificatePresent2 = swMCSCertificatePresent.IsToggled;
                    objEntity3.DesignFlowTemperature2 = btnDesignFlowTemperature.Text;

                }

                // The heat recovery block is saved for either system after the main fields, and it
                // uses the 1 and 2 suffixes.
                if (bSystem1)
                {
                    objEntity3.FGHRSPresent1 = swFGHRSPresent.IsToggled;
                    objEntity3.FGHRSManufacturer1 = btnFGHRSManufacturer.Text;
                    objEntity3.FGHRSModel1 = btnFGHRSModel.Text;
                    objEntity3.FGHRSVersion1 = btnFGHRSVersion.Text;
                    objEntity3.FGHRSCloseCoupledStore1 = swFGHRSCloseCoupledStore.IsToggled;
                    objEntity3.FGHRSPVPresent1 = swFGHRSPVPresent.IsToggled;
                    objEntity3.FGHRSPVPower1 = Convert.ToDouble(entFGHRSPVPower.Text);
                    objEntity3.FGHRSPVAngle1 = btnFGHRSPVAngle.Text;
                    objEntity3.FGHRSPVOrientation1 = btnFGHRSPVOrientation.Text;
                    objEntity3.FGHRSPVShading1 = btnFGHRSPVShading.Text;
                }
                else
                {
                    objEntity3.FGHRSPresent2 = swFGHRSPresent.IsToggled;
                    objEntity3.FGHRSManufacturer2 = btnFGHRSManufacturer.Text;
                    objEntity3.FGHRSModel2 = btnFGHRSModel.Text;
                    objEntity3.FGHRSVersion2 = btnFGHRSVersion.Text;
                    objEntity3.FGHRSCloseCoupledStore2 = swFGHRSCloseCoupledStore.IsToggled;
                    objEntity3.FGHRSPVPresent2 = swFGHRSPVPresent.IsToggled;
                    objEntity3.FGHRSPVPower2 = Convert.ToDouble(entFGHRSPVPower.Text);
                    objEntity3.FGHRSPVAngle2 = btnFGHRSPVAngle.Text;
                    objEntity3.FGHRSPVOrientation2 = btnFGHRSPVOrientation.Text;
                    objEntity3.FGHRSPVShading2 = btnFGHRSPVShading.Text;
                }


                // Save the validation data
                Common.UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }

        }

        /// <summary>
        /// Handle the user input calling back and asking for validation for each field as they modify it
        /// This allows us to do checks on not just alphanumerics but also calculated fields (such as
        /// age band range checks)
        /// </summary>
        protected void ValidateData()
        {
            // Validation only runs once GetData has finished, so the callbacks that fire during
            // loading cannot trigger a save or a master page validation.
            if (bInitialized)
            {
                // The page is saved into the entities first so the master page validates the
                // values now on screen rather than stale entity values.
                SetData();

                // The first system passes 14 and the other system passes 15 as the first argument,
                // with the same two flags in both cases.
                if (bSystem1)
                    Common.UserInterface.EnergyMasterPage.ValidateData(14, false, true);
                else
                    Common.UserInterface.EnergyMasterPage.ValidateData(15, false, true);
            }

        }

        /// <summary>
        /// Handle the user input calling back and asking for validation for each field as they modify it
        /// This allows us to do checks on not just alphanumerics but also calculated fields (such as
        /// age band range checks)
        /// </summary>
        protected void ValidateData_CommunityHeating()
        {
            // This is guarded like ValidateData but does not call SetData first, so it validates
            // whatever the entities already hold.
            if (bInitialized)
            {
                // Only the first system also revalidates 15 with the last argument true; both
                // systems then revalidate 16 and 17 with the last argument false.
                if (bSystem1)
                    Common.UserInterface.EnergyMasterPage.ValidateData(15, false, true);

                // Since this can effect the other forms, we can't get away with not revalidating!
                Common.UserInterface.EnergyMasterPage.ValidateData(16, false, false);
                Common.UserInterface.EnergyMasterPage.ValidateData(17, false, false);
            }

        }


        /// <summary>
        /// Controller method to handle sending the LabelEx Remove Error message
        /// </summary>
        /// <param name="lbl"></param>
        protected void RemoveError(ref Common.LabelEx lbl)
        {
            // Before GetData has finished the label keeps its error state, so errors raised during
            // loading are not cleared by the callbacks that run then.
            if (bInitialized)
            {
                Common.UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }



    }
}
