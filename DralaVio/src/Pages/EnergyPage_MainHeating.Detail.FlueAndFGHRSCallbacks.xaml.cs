/*
 * Runs the follow-up work after a field on the main-heating detail page changes: flue type,
 * emitter type, pump age, flow temperature, meter type, chimney count, and the flue gas heat
 * recovery unit and its PV panel. Most callbacks capture the control's text, call SetData and then
 * clear the label's error marker unless the captured text was "(NOT RECORDED)". The FGHRS
 * callbacks chain in order: manufacturer to model to version, and PV angle to orientation to
 * shading. Each step reruns SetData for its own field. All of them do nothing unless
 * swFGHRSPresent is on, and the PV steps also need swFGHRSPVPresent.
 */
using System;

using Xamarin.Forms;

using DralaVio.Common;
using static DralaVio.Common.UserInterface;
using DralaVio.Core.Modules;
using DralaVio.Access.Entities;

using static DralaVio.Core.Modules.RdSAP_994;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_MainHeating : ContentPage
    {
        /// <summary>
        /// Outside park homes, an "Open" flue with a chimney count of "0" has its count raised to
        /// "1" before SetData runs, so the two values are never applied together in that state.
        /// </summary>
        public void Callback_FlueType()
        {
            // The text is read before anything changes, so the error is cleared only when the user
            // moved away from an unrecorded flue type.
            String strOldFlueType = btnFlueType.Text;

            if ((!IsDwellingTypeParkHome(objEntity1.DwellingType1)) && (btnFlueType.Text == "Open") && (btnNoOfOpenChimneys.Text == "0"))
            {
                btnNoOfOpenChimneys.Text = "1";
            }

            SetData();

            if (strOldFlueType != "(NOT RECORDED)")
            {
                RemoveError(ref lblFlueType);
            }
        }

        /// <summary>
        /// Decides whether pump age applies. For a boiler whose efficiency comes from a package,
        /// "Radiators" or "Underfloor" enables it only when the circulator is "Separate". For any
        /// other boiler, either emitter type enables it. All other emitter types disable it.
        /// </summary>
        public void Callback_PrimaryHeatingEmitterType()
        {
            String strBoiler = btnBoilerSelect.Text;
            String strPrimaryHeatingEmitterType = btnPrimaryHeatingEmitterType.Text;
            String strSeparateCirculator;
            Boolean bState = false;

            // bSystem1 picks which of the two module-level circulator values is tested.
            if (bSystem1)
            {
                strSeparateCirculator = Module_RdSAP_994._strSeparateCirculator;
            }
            else
            {
                strSeparateCirculator = Module_RdSAP_994._strSeparateCirculator_2;
            }

            if (IsBoilerEfficiencySourcePackage(strBoiler))
            {
                if ((strPrimaryHeatingEmitterType == "Radiators") || (strPrimaryHeatingEmitterType == "Underfloor"))
                {
                    if (strSeparateCirculator == "Separate")
                    {
                        bState = true;
                    }
                    else
                    {
                        bState = false;
                    }
                }
            }
            else
            {
                if ((strPrimaryHeatingEmitterType == "Radiators") || (strPrimaryHeatingEmitterType == "Underfloor"))
                {
                    bState = true;
                }
            }

            // The result is stored on the module as well as applied to the controls below.
            Module_RdSAP_994.bShowPumpAge = bState;

            if (bState)
            {
                lblPumpAge.IsEnabled = true;
                btnPumpAge.IsEnabled = true;

                // If the field is re-enabled while it shows "Not Applicable", it is reset to the
                // unrecorded placeholder, so a real age has to be chosen again.
                if (btnPumpAge.Text == "Not Applicable")
                {
                    btnPumpAge.Text = "(NOT RECORDED)";
                }

                btnPumpAgeDefault.IsEnabled = true;
            }
            else
            {
                // Disabling also overwrites any earlier age with "Not Applicable", so the old
                // value is not left on a hidden input.
                lblPumpAge.IsEnabled = false;
                btnPumpAge.IsEnabled = false;
                btnPumpAge.Text = "Not Applicable";
                btnPumpAgeDefault.IsEnabled = false;
            }

            // SetData runs after the pump-age controls are adjusted, so it sees their final state.
            SetData();

            if (strPrimaryHeatingEmitterType != "(NOT RECORDED)")
            {
                RemoveError(ref lblPrimaryHeatingEmitterType);
            }
        }

        /// <summary>
        /// Pump age, design flow temperature and meter type all follow the same capture, SetData,
        /// clear-error pattern.
        /// </summary>
        public void Callback_PumpAge()
        {
            String strOldPumpAge;

            strOldPumpAge = btnPumpAge.Text;

            SetData();

            if (strOldPumpAge != "(NOT RECORDED)")
            {
                RemoveError(ref lblPumpAge);
            }
        }

        public void Callback_DesignFlowTemperature()
        {
            String strOldDesignFlowTemperature;

            strOldDesignFlowTemperature = btnDesignFlowTemperature.Text;

            SetData();

            if (strOldDesignFlowTemperature != "(NOT RECORDED)")
            {
                RemoveError(ref lblDesignFlowTemperature);
            }
        }

        public void Callback_MeterType()
        {
            String strOldMeterType;

            strOldMeterType = btnMeterType.Text;

            SetData();

            if (strOldMeterType != "(NOT RECORDED)")
            {
                RemoveError(ref lblMeterType);
            }
        }

        /// <summary>
        /// The chimney count has no error label, so only SetData is needed.
        /// </summary>
        public void Callback_NoOfOpenChimneys()
        {
            SetData();
        }

        /// <summary>
        /// A new manufacturer invalidates the model and version. They are reset only once
        /// bInitialized is set, so values that are already shown survive while it is false.
        /// </summary>
        public void Callback_FGHRSManufacturer()
        {
            String strOldManufacturer;

            strOldManufacturer = btnFGHRSManufacturer.Text;

            if (swFGHRSPresent.IsToggled)
            {
                if (bInitialized)
                {
                    btnFGHRSModel.Text = "(NOT RECORDED)";
                    btnFGHRSVersion.Text = "(NOT RECORDED)";
                }

                SetData();

                if (strOldManufacturer != "(NOT RECORDED)")
                {
                    RemoveError(ref lblFGHRSManufacturer);
                }

                // This continues the chain, so the model and version steps rerun against the reset
                // values.
                Callback_FGHRSModel();
            }
        }

        public void Callback_FGHRSModel()
        {
            // The model step clears only the version, then hands on to the version lookup.
            String strOldModel;

            strOldModel = btnFGHRSModel.Text;

            if (swFGHRSPresent.IsToggled)
            {
                if (bInitialized)
                {
                    btnFGHRSVersion.Text = "(NOT RECORDED)";
                }

                SetData();

                if (strOldModel != "(NOT RECORDED)")
                {
                    RemoveError(ref lblFGHRSModel);
                }

                Callback_FGHRSVersion();
            }
        }

        /// <summary>
        /// The record is looked up only when manufacturer, model and version all hold real values.
        /// The defaults of false, "" and false mean that an incomplete selection or a failed lookup
        /// turns off the close-coupled store, hides the status label and switches PV off.
        /// </summary>
        public void Callback_FGHRSVersion()
        {
            String strPrimaryHeatingType;
            String strManufacturer;
            String strModel;
            String strVersion;
            EntityPCDF_FGHRS objFGHRS;
            Boolean bCloseCoupledStore = false;
            String strFGHRSStatus = "";
            Boolean bPV = false;
            String strOldVersion;

            strPrimaryHeatingType = btnPrimaryHeatingType2.Text;
            strManufacturer = btnFGHRSManufacturer.Text;
            strModel = btnFGHRSModel.Text;
            strVersion = btnFGHRSVersion.Text;
            strOldVersion = strVersion;

            if (swFGHRSPresent.IsToggled)
            {
                if ((strManufacturer != "(NOT RECORDED)") && (strManufacturer != "Not Applicable") &&
                    (strModel != "(NOT RECORDED)") && (strModel != "Not Applicable") && 
                    (strVersion != "(NOT RECORDED)") && (strVersion != "Not Applicable"))
                {
                    // btnPrimaryHeatingType2 supplies the heating type as part of the lookup key.
                    objFGHRS = Module_RdSAP_994.Find_PCDF_FGHRS(strPrimaryHeatingType, strManufacturer, strModel, strVersion);

                    if (objFGHRS != null)
                    {
                        // Each flag comes from an exact string match on the record, so any other
                        // wording counts as false.
                        bCloseCoupledStore = (objFGHRS.HeatStore == "Close-coupled external store");
                        strFGHRSStatus = objFGHRS.Status;
                        bPV = (objFGHRS.Photovoltaic == "Yes");
                    }
                }

                swFGHRSCloseCoupledStore.IsToggled = bCloseCoupledStore;

                // The status label is shown only for a record whose status is exactly "Under
                // Investigation".
                lblFGHRSStatus.IsVisible = (strFGHRSStatus == "Under Investigation");

                lblSubTitle2_FGHRSPVTitle.IsEnabled = bPV;
                // Setting the toggle in code may not raise its Toggled handler, which is why the
                // handler is invoked by hand once SetData has run.
                swFGHRSPVPresent.IsToggled = bPV;

                SetData();

                if (strOldVersion != "(NOT RECORDED)")
                {
                    RemoveError(ref lblFGHRSVersion);
                }
            
                // Mimic swFGHRSPVPresent_Toggled event
                swFGHRSPVPresent_Toggled(new Object(), new ToggledEventArgs(swFGHRSPVPresent.IsToggled));
            }
        }

        /// <summary>
        /// PV power is clamped to the range 0.2 to 15. Text that cannot be parsed counts as 0 and
        /// becomes "0.2", "20" becomes "15", and "3.5" is left as it is. Nothing happens while the
        /// calculator is active.
        /// </summary>
        public void Callback_FGHRSPVPower()
        {
            Double dPower;

            if (swFGHRSPresent.IsToggled)
            {
                if (swFGHRSPVPresent.IsToggled)
                {
                    if (EnergyMasterPage.IsCalculatorActive() == false)
                    {
                        if (!Double.TryParse(entFGHRSPVPower.Text, out dPower))
                        {
                            dPower = 0;
                        }

                        if (dPower < 0.2)
                        {
                            // ToString uses the current culture, so the decimal separator follows
                            // the device settings.
                            entFGHRSPVPower.Text = 0.2.ToString();
                        }
                        else if (dPower > 15)
                        {
                            entFGHRSPVPower.Text = 15.ToString();
                        }

                        SetData();

                        // The error is cleared without checking the old value, because the text
                        // now always holds a parsable value.
                        RemoveError(ref lblFGHRSPVPower);
                    }
                }
            }
        }

        /// <summary>
        /// A "Horizontal" angle disables orientation and sets it to "Not Applicable". Any other
        /// angle re-enables it and swaps "Not Applicable" for the unrecorded placeholder, so a
        /// direction must be chosen.
        /// </summary>
        public void Callback_FGHRSPVAngle()
        {
            String strOldAngle;

            strOldAngle = btnFGHRSPVAngle.Text;

            if (swFGHRSPresent.IsToggled)
            {
                if (swFGHRSPVPresent.IsToggled)
                {
                    if (btnFGHRSPVAngle.Text == "Horizontal")
                    {
                        lblFGHRSPVOrientation.IsEnabled = false;
                        btnFGHRSPVOrientation.IsEnabled = false;
                        btnFGHRSPVOrientation.Text = "Not Applicable";
                    }
                    else
                    {
                        lblFGHRSPVOrientation.IsEnabled = true;
                        btnFGHRSPVOrientation.IsEnabled = true;
                        if (btnFGHRSPVOrientation.Text == "Not Applicable")
                        {
                            btnFGHRSPVOrientation.Text = "(NOT RECORDED)";
                        }
                    }

                    SetData();

                    if (strOldAngle != "(NOT RECORDED)")
                    {
                        RemoveError(ref lblFGHRSPVAngle);
                    }

                    // Chaining into orientation, and from there into shading, reruns SetData and
                    // the error check for both dependent fields after the angle changes.
                    Callback_FGHRSPVOrientation();
                }
            }
        }

        /// <summary>
        /// Orientation has no dependent controls of its own, so after saving it passes control on
        /// to shading.
        /// </summary>
        public void Callback_FGHRSPVOrientation()
        {
            String strOldOrientation;

            strOldOrientation = btnFGHRSPVOrientation.Text;

            if (swFGHRSPresent.IsToggled)
            {
                if (swFGHRSPVPresent.IsToggled)
                {
                    SetData();

                    if (strOldOrientation != "(NOT RECORDED)")
                    {
                        RemoveError(ref lblFGHRSPVOrientation);
                    }

                    Callback_FGHRSPVShading();
                }
            }
        }

        /// <summary>
        /// Shading is the last link in the PV chain and calls nothing further.
        /// </summary>
        public void Callback_FGHRSPVShading()
        {
            String strOldShading;

            strOldShading = btnFGHRSPVShading.Text;

            if (swFGHRSPresent.IsToggled)
            {
                if (swFGHRSPVPresent.IsToggled)
                {
                    SetData();

                    if (strOldShading != "(NOT RECORDED)")
                    {
                        RemoveError(ref lblFGHRSPVShading);
                    }
                }
            }
        }
    }
}
