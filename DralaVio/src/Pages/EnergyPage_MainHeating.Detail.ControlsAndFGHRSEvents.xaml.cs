/*
 * Event handlers for the main heating detail page: control type, time and temperature zone control
 * (TTZC), weather/load compensation (WC), flue, emitter, pump age, design flow temperature, meter,
 * mains gas, open chimneys and flue gas heat recovery (FGHRS) with its PV fields. Value buttons
 * open a popup on UserInterface.EnergyMasterPage and pass the button by reference with a title.
 * Each "Default" button puts a default value in its field, then runs that field's Callback_ method
 * and ValidateData. Switch handlers enable or disable groups of dependent labels and inputs. "Not
 * Applicable" marks a disabled field and "(NOT RECORDED)" an enabled field with no value yet; the
 * TTZC and WC handlers read and write objEntity3 for heating system 1 or 2 as bSystem1 selects.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Access;
using DralaVio.Common;
using DralaVio.ViewModels;
using DralaVio.Access.Entities;


namespace DralaVio.Pages
{
    public partial class Energy_Detail_MainHeating : ContentPage
    {
        //Main Heating System - Primary Heating:

        protected void btnPrimaryHeatingControlType_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the control type menu with this button passed by reference, in the same way as
            // the other value buttons in this file.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_PrimaryHeatingControlType, ref this.btnPrimaryHeatingControlType, "Control Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }


        //Main Heating System - Time and Temperature Zone Control (TTZC):

        protected void swTTZCPresent_Toggled(object sender, ToggledEventArgs e)
        {
            // Filled from whichever heating system is being edited, so the compatibility lookup
            // below works on one system's data.
            int intPrimaryHeatingCategory;
            int intFuelCodePrimary;
            int intFuelCodePrimaryRDSAP;
            int intControlCapabilities;

            // bSystem1 picks the first system's entity fields and module capabilities; otherwise
            // the "_2" counterparts are used, so category, fuel and capabilities always come from
            // the same system.
            if (bSystem1)
            {
                intPrimaryHeatingCategory = this.objEntity3.PrimaryHeatingCategory;
                intFuelCodePrimary = this.objEntity3.FuelCodePrimary;
                intControlCapabilities = UserInterface.Module_RdSAP_994._intControlCapabilities;
            }
            else
            {
                intPrimaryHeatingCategory = this.objEntity3.PrimaryHeatingCategory_2;
                intFuelCodePrimary = this.objEntity3.FuelCodePrimary_2;
                intControlCapabilities = UserInterface.Module_RdSAP_994._intControlCapabilities_2;
            }

            // The entity's fuel code is converted with FindFuelCodeRDSAP, and the converted code
            // is what the heating controls lookup receives.
            intFuelCodePrimaryRDSAP = UserInterface.Module_RdSAP_994.FindFuelCodeRDSAP(intFuelCodePrimary);

            if (this.swTTZCPresent.IsToggled == true)
            {
                // The first argument is true here and false in the WC handler for the same lookup.
                // A failed lookup only shows an alert; the fields below are still enabled.
                if (UserInterface.Module_RdSAP_994.HasData_PCDFHeatingControls(true, intPrimaryHeatingCategory, intFuelCodePrimaryRDSAP, intControlCapabilities) == false)
                {
                    UserInterface.Alert("WARNING : There are NO Time and Temperature Zone Controls Compatible with this Main Heating System.  Therefore, you MUST select another Main Heating System Control Type.", true);
                }

                // A field left at "Not Applicable" by an earlier switch-off becomes "(NOT
                // RECORDED)", so it reads as awaiting input. Any other text, such as an earlier
                // selection, is kept.
                this.lblTTZCManufacturer.IsEnabled = true;
                this.btnTTZCManufacturer.IsEnabled = true;
                if (this.btnTTZCManufacturer.Text == "Not Applicable") { this.btnTTZCManufacturer.Text = "(NOT RECORDED)"; }

                this.lblTTZCModel.IsEnabled = true;
                this.btnTTZCModel.IsEnabled = true;
                if (this.btnTTZCModel.Text == "Not Applicable") { this.btnTTZCModel.Text = "(NOT RECORDED)"; }

                this.lblTTZCVersion.IsEnabled = true;
                this.btnTTZCVersion.IsEnabled = true;
                if (this.btnTTZCVersion.Text == "Not Applicable") { this.btnTTZCVersion.Text = "(NOT RECORDED)"; }

                // The TTZC type label and entry stay disabled whether the switch is on or off, so
                // the user never types that value here.
                this.lblTTZCType.IsEnabled = false;
                this.entTTZCType.IsEnabled = false;
                if (this.btnTTZCVersion.Text == "Not Applicable") { this.btnTTZCVersion.Text = "(NOT RECORDED)"; }

                // Validation runs on the re-enabled fields first. Then the manufacturer callback
                // runs on the manufacturer button's current text, which may be "(NOT RECORDED)".
                this.ValidateData();

                this.Callback_TTZCManufacturer();
            }
            else
            {
                // Switching TTZC off sets the active system's stored TTZC heating code to 0 and
                // sets every TTZC field to "Not Applicable", the type entry included.
                if (bSystem1)
                {
                    this.objEntity3.HeatingCodeTTZC = 0;
                }
                else
                {
                    this.objEntity3.HeatingCodeTTZC2 = 0;
                }
                
                this.lblTTZCManufacturer.IsEnabled = false;
                this.btnTTZCManufacturer.IsEnabled = false;
                this.btnTTZCManufacturer.Text = "Not Applicable";

                this.lblTTZCModel.IsEnabled = false;
                this.btnTTZCModel.IsEnabled = false;
                this.btnTTZCModel.Text = "Not Applicable";

                this.lblTTZCVersion.IsEnabled = false;
                this.btnTTZCVersion.IsEnabled = false;
                this.btnTTZCVersion.Text = "Not Applicable";

                this.lblTTZCType.IsEnabled = false;
                this.entTTZCType.IsEnabled = false;
                this.entTTZCType.Text = "Not Applicable";
            }
        }

        /// <summary>
        /// Brand, model and qualifier each open their own popup type and pass only their own
        /// button, so each choice affects one field.
        /// </summary>
        protected void btnTTZCManufacturer_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_TTZCManufacturer, ref this.btnTTZCManufacturer, "Brand Name", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnTTZCModel_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_TTZCModel, ref this.btnTTZCModel, "Model Name", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnTTZCVersion_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_TTZCVersion, ref this.btnTTZCVersion, "Model Qualifier", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }


        //Main Heating System - Weather/Load Compensation Control (WC):

        protected void swWCPresent_Toggled(object sender, ToggledEventArgs e)
        {
            // Same system selection and fuel code conversion as the TTZC handler, because the WC
            // compatibility lookup takes the same inputs.
            int intPrimaryHeatingCategory;
            int intFuelCodePrimary;
            int intFuelCodePrimaryRDSAP;
            int intControlCapabilities;

            if (bSystem1)
            {
                intPrimaryHeatingCategory = this.objEntity3.PrimaryHeatingCategory;
                intFuelCodePrimary = this.objEntity3.FuelCodePrimary;
                intControlCapabilities = UserInterface.Module_RdSAP_994._intControlCapabilities;
            }
            else
            {
                intPrimaryHeatingCategory = this.objEntity3.PrimaryHeatingCategory_2;
                intFuelCodePrimary = this.objEntity3.FuelCodePrimary_2;
                intControlCapabilities = UserInterface.Module_RdSAP_994._intControlCapabilities_2;
            }

            intFuelCodePrimaryRDSAP = UserInterface.Module_RdSAP_994.FindFuelCodeRDSAP(intFuelCodePrimary);

            if (this.swWCPresent.IsToggled == true)
            {
                // A combined device is found when TTZC is on and its type text contains the
                // combined phrase, a case-sensitive substring match. For example, a type of
                // "Weather/Load Compensation and Time and Temperature Zone Control" takes this
                // branch; "Time and Temperature Zone Control" alone does not.
                if (this.swTTZCPresent.IsToggled == true && this.entTTZCType.Text.Contains("Weather/Load Compensation and Time and Temperature Zone Control") == true)
                {
                    // The WC heating code is copied from the TTZC code of the same system when the
                    // switch is turned on. This handler does not pick up later changes to the TTZC
                    // code.
                    if (bSystem1)
                    {
                        this.objEntity3.HeatingCodeWC = this.objEntity3.HeatingCodeTTZC;
                    }
                    else
                    {
                        this.objEntity3.HeatingCodeWC2 = this.objEntity3.HeatingCodeTTZC2;
                    }
                    


                    // All four WC fields are disabled and read "Same as TTZC", because the WC
                    // device is the TTZC device and the user chooses nothing separately.
                    this.lblWCManufacturer.IsEnabled = false;
                    this.btnWCManufacturer.IsEnabled = false;
                    this.btnWCManufacturer.Text = "Same as TTZC";

                    this.lblWCModel.IsEnabled = false;
                    this.btnWCModel.IsEnabled = false;
                    this.btnWCModel.Text = "Same as TTZC";

                    this.lblWCVersion.IsEnabled = false;
                    this.btnWCVersion.IsEnabled = false;
                    this.btnWCVersion.Text = "Same as TTZC";

                    this.lblWCType.IsEnabled = false;
                    this.entWCType.IsEnabled = false;
                    this.entWCType.Text = "Same as TTZC";

                    // No WC manufacturer callback runs in the combined case, since no separate WC
                    // manufacturer is chosen.
                    this.ValidateData();
                }
                else
                {
                    // Same lookup as the TTZC handler but with false as the first argument. A
                    // failure only warns; the WC fields are still enabled.
                    if (UserInterface.Module_RdSAP_994.HasData_PCDFHeatingControls(false, intPrimaryHeatingCategory, intFuelCodePrimaryRDSAP, intControlCapabilities) == false)
                    {
                        UserInterface.Alert("WARNING : There are currently NO Weather/Load Compensation Controls compatible with this Main Heating System.  Therefore, you MUST select another Main Heating System Control Type.", true);
                    }

                    // A "Not Applicable" value becomes "(NOT RECORDED)" and a real selection is
                    // kept, the same rule the TTZC fields follow.
                    this.lblWCManufacturer.IsEnabled = true;
                    this.btnWCManufacturer.IsEnabled = true;
                    if (this.btnWCManufacturer.Text == "Not Applicable") { this.btnWCManufacturer.Text = "(NOT RECORDED)"; }

                    this.lblWCModel.IsEnabled = true;
                    this.btnWCModel.IsEnabled = true;
                    if (this.btnWCModel.Text == "Not Applicable") { this.btnWCModel.Text = "(NOT RECORDED)"; }

                    this.lblWCVersion.IsEnabled = true;
                    this.btnWCVersion.IsEnabled = true;
                    if (this.btnWCVersion.Text == "Not Applicable") { this.btnWCVersion.Text = "(NOT RECORDED)"; }

                    this.lblWCType.IsEnabled = false;
                    this.entWCType.IsEnabled = false;
                    if (this.btnWCVersion.Text == "Not Applicable") { this.btnWCVersion.Text = "(NOT RECORDED)"; }

                    // Validation runs before the manufacturer callback, the same order as in the
                    // TTZC handler.
                    this.ValidateData();

                    this.Callback_WCManufacturer();
                }
            }
            else
            {
                // Switching WC off sets the active system's WC heating code to 0, whether it was
                // copied from TTZC or chosen separately.
                if (bSystem1)
                {
                    this.objEntity3.HeatingCodeWC = 0;
                }
                else
                {
                    this.objEntity3.HeatingCodeWC2 = 0;
                }
                

                // Every WC field returns to "Not Applicable", which also replaces a "Same as TTZC"
                // value from the combined case.
                this.lblWCManufacturer.IsEnabled = false;
                this.btnWCManufacturer.IsEnabled = false;
                this.btnWCManufacturer.Text = "Not Applicable";

                this.lblWCModel.IsEnabled = false;
                this.btnWCModel.IsEnabled = false;
                this.btnWCModel.Text = "Not Applicable";

                this.lblWCVersion.IsEnabled = false;
                this.btnWCVersion.IsEnabled = false;
                this.btnWCVersion.Text = "Not Applicable";

                this.lblWCType.IsEnabled = false;
                this.entWCType.IsEnabled = false;
                this.entWCType.Text = "Not Applicable";

                // Revalidates after the reset, so any check that depended on the WC fields sees
                // their switched-off state.
                this.ValidateData();
            }
        }

        protected void btnWCManufacturer_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_WCManufacturer, ref this.btnWCManufacturer, "Brand Name", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnWCModel_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_WCModel, ref this.btnWCModel, "Model Name", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnWCVersion_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_WCVersion, ref this.btnWCVersion, "Model Qualifier", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }



        //Main Heating System - Flue Type:

        protected void btnFlueType_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the flue type menu for this button; the default button below offers a one-tap
            // choice instead.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_FlueType, ref this.btnFlueType, "Flue Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// Copies the default button's text into the value button, then runs the flue type
        /// callback, and only then validates. Validation therefore runs after the callback has
        /// handled the new text.
        /// </summary>
        protected void btnFlueTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            this.btnFlueType.Text = this.btnFlueTypeDefault.Text;

            this.Callback_FlueType();

            this.ValidateData();
        }

        /// <summary>
        /// Only revalidates; this switch does not enable or disable any other field.
        /// </summary>
        protected void swFanAssistedPresent_Toggled(object sender, ToggledEventArgs e)
        {
            this.ValidateData();
        }


        //Main Heating System - Main Heat Emitter Type:

        protected void btnPrimaryHeatingEmitterType_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the heat emitter type menu with this button passed by reference.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_PrimaryHeatingEmitterType, ref this.btnPrimaryHeatingEmitterType, "Heat Emitter Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// Same default pattern as flue type: copy the default text, run the emitter type callback,
        /// then validate.
        /// </summary>
        protected void btnPrimaryHeatingEmitterTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            this.btnPrimaryHeatingEmitterType.Text = this.btnPrimaryHeatingEmitterTypeDefault.Text;

            this.Callback_PrimaryHeatingEmitterType();

            this.ValidateData();
        }


        //Main Heating System - Central Heating Pump Age:

        protected void btnPumpAge_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the pump age menu with this button passed by reference.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_PumpAge, ref this.btnPumpAge, "Central Heating Pump Age", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// Same default pattern: the pump age default text is copied, then the callback and
        /// validation run in that order.
        /// </summary>
        protected void btnPumpAgeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            this.btnPumpAge.Text = this.btnPumpAgeDefault.Text;

            this.Callback_PumpAge();

            this.ValidateData();
        }


        //Main Heating System - MCS Certificate Present:

        protected void swMCSCertificatePresent_Toggled(object sender, ToggledEventArgs e)
        {
            // Only revalidates; the MCS certificate switch has no dependent fields in this file.
            this.ValidateData();
        }


        //Main Heating System - Design Flow Temperature of Heat Generator
        protected void btnDesignFlowTemperature_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the design flow temperature menu with this button passed by reference.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_DesignFlowTemperature, ref this.btnDesignFlowTemperature, "Design Flow Temperature of Heat Generator", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// Same default pattern: the default button's text is copied, then the design flow
        /// temperature callback and validation run.
        /// </summary>
        protected void btnDesignFlowTemperatureDefault_OnButtonClicked(object sender, EventArgs e)
        {
            this.btnDesignFlowTemperature.Text = this.btnDesignFlowTemperatureDefault.Text;

            this.Callback_DesignFlowTemperature();

            this.ValidateData();
        }


        //Main Heating System - Meter Type:

        protected void btnMeterType_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the electricity meter type menu with this button passed by reference.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_MeterType, ref this.btnMeterType, "Electricity Meter Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// Same default pattern: the default meter type text is copied, then the callback and
        /// validation run.
        /// </summary>
        protected void btnMeterTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            this.btnMeterType.Text = this.btnMeterTypeDefault.Text;

            this.Callback_MeterType();

            this.ValidateData();
        }


        //Main Heating System - Mains Gas Available:

        protected void swMainsGasAvailable_Toggled(object sender, ToggledEventArgs e)
        {
            // Only revalidates; the mains gas switch has no dependent fields here.
            this.ValidateData();
        }


        //Main Heating System - Number of Open Chimneys/Open Flues:

        protected void btnNoOfOpenChimneys_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the menu for the number of open chimneys or flues, with this button passed by
            // reference.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NoOfOpenChimneys, ref this.btnNoOfOpenChimneys, "Number of Open Fireplaces", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// The default here is always the literal "1", not text copied from a default button as in
        /// the other default handlers. The callback and validation then run in the usual order.
        /// </summary>
        protected void btnNoOfOpenChimneysDefault_OnButtonClicked(object sender, EventArgs e)
        {
            this.btnNoOfOpenChimneys.Text = "1";

            this.Callback_NoOfOpenChimneys();

            this.ValidateData();
        }


        //Main Heating System - FGHRS Heat Network - FGHRSPresent:

        protected void swFGHRSPresent_Toggled(object sender, ToggledEventArgs e)
        {
            // Switching FGHRS on enables only the manufacturer, model and version fields. The
            // close-coupled store and PV controls are not changed by this branch.
            if (this.swFGHRSPresent.IsToggled == true)
            {
                this.lblFGHRSManufacturer.IsEnabled = true;
                this.btnFGHRSManufacturer.IsEnabled = true;
                if (this.btnFGHRSManufacturer.Text == "Not Applicable") { this.btnFGHRSManufacturer.Text = "(NOT RECORDED)"; }
                
                this.lblFGHRSModel.IsEnabled = true;
                this.btnFGHRSModel.IsEnabled = true;
                if (this.btnFGHRSModel.Text == "Not Applicable") { this.btnFGHRSModel.Text = "(NOT RECORDED)"; }

                this.lblFGHRSVersion.IsEnabled = true;
                this.btnFGHRSVersion.IsEnabled = true;
                if (this.btnFGHRSVersion.Text == "Not Applicable") { this.btnFGHRSVersion.Text = "(NOT RECORDED)"; }

                // Validation runs first, then the manufacturer callback, matching the TTZC and WC
                // handlers.
                this.ValidateData();

                this.Callback_FGHRSManufacturer();
            }
            else
            {
                // Switching FGHRS off resets the whole FGHRS group, including the close-coupled
                // store switch and all PV fields.
                this.lblFGHRSManufacturer.IsEnabled = false;
                this.btnFGHRSManufacturer.IsEnabled = false;
                this.btnFGHRSManufacturer.Text = "Not Applicable";

                this.lblFGHRSModel.IsEnabled = false;
                this.btnFGHRSModel.IsEnabled = false;
                this.btnFGHRSModel.Text = "Not Applicable";

                this.lblFGHRSVersion.IsEnabled = false;
                this.btnFGHRSVersion.IsEnabled = false;
                this.btnFGHRSVersion.Text = "Not Applicable";

                this.lblFGHRSCloseCoupledStore.IsEnabled = false;
                this.swFGHRSCloseCoupledStore.IsEnabled = false;
                // Setting IsToggled changes the switch state, and Xamarin.Forms raises Toggled
                // when that state changes. If the switch was on, its own handler runs too.
                this.swFGHRSCloseCoupledStore.IsToggled = false;

                this.lblFGHRSPVPresent.IsEnabled = false;
                this.swFGHRSPVPresent.IsEnabled = false;
                // If PV was on, turning this switch off raises Toggled and runs
                // swFGHRSPVPresent_Toggled. That handler's second branch repeats the PV resets
                // that follow.
                this.swFGHRSPVPresent.IsToggled = false;

                this.lblFGHRSPVPower.IsEnabled = false;
                this.entFGHRSPVPower.IsEnabled = false;
                // PV power is a numeric entry, so its disabled value is "0" and not "Not
                // Applicable".
                this.entFGHRSPVPower.Text = "0";

                this.lblFGHRSPVAngle.IsEnabled = false;
                this.btnFGHRSPVAngle.IsEnabled = false;
                this.btnFGHRSPVAngle.Text = "Not Applicable";

                this.lblFGHRSPVOrientation.IsEnabled = false;
                this.btnFGHRSPVOrientation.IsEnabled = false;
                this.btnFGHRSPVOrientation.Text = "Not Applicable";

                this.lblFGHRSPVShading.IsEnabled = false;
                this.btnFGHRSPVShading.IsEnabled = false;
                this.btnFGHRSPVShading.Text = "Not Applicable";
            }
        }

        /// <summary>
        /// FGHRS brand, model and qualifier each open their own popup type and pass only their own
        /// button.
        /// </summary>
        protected void btnFGHRSManufacturer_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_FGHRSManufacturer, ref this.btnFGHRSManufacturer, "Brand Name", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnFGHRSModel_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_FGHRSModel, ref this.btnFGHRSModel, "Model Name", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnFGHRSVersion_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_FGHRSVersion, ref this.btnFGHRSVersion, "Model Qualifier", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }


        //Main Heating System - FGHRS Heat Network - FGHRSCloseCoupledStore:

        protected void swFGHRSCloseCoupledStore_Toggled(object sender, ToggledEventArgs e)
        {
            // Only revalidates; the close-coupled store switch has no dependent fields.
            this.ValidateData();
        }


        //Main Heating System - FGHRS Heat Network - FGHRSPVPresent:

        protected void swFGHRSPVPresent_Toggled(object sender, ToggledEventArgs e)
        {
            // PV fields are enabled only when FGHRS and PV are both on. Checking swFGHRSPresent as
            // well keeps the PV fields disabled if the PV switch changes while FGHRS is off.
            if (this.swFGHRSPresent.IsToggled == true && this.swFGHRSPVPresent.IsToggled == true)
            {
                // The power entry is enabled but keeps its current text, so after a reset it
                // starts at "0".
                this.lblFGHRSPVPower.IsEnabled = true;
                this.entFGHRSPVPower.IsEnabled = true;

                this.lblFGHRSPVAngle.IsEnabled = true;
                this.btnFGHRSPVAngle.IsEnabled = true;
                if (this.btnFGHRSPVAngle.Text == "Not Applicable") { this.btnFGHRSPVAngle.Text = "(NOT RECORDED)"; }

                this.lblFGHRSPVOrientation.IsEnabled = true;
                this.btnFGHRSPVOrientation.IsEnabled = true;
                if (this.btnFGHRSPVOrientation.Text == "Not Applicable") { this.btnFGHRSPVOrientation.Text = "(NOT RECORDED)"; }

                this.lblFGHRSPVShading.IsEnabled = true;
                this.btnFGHRSPVShading.IsEnabled = true;
                if (this.btnFGHRSPVShading.Text == "Not Applicable") { this.btnFGHRSPVShading.Text = "(NOT RECORDED)"; }

                // Validation runs first, then the PV angle callback.
                this.ValidateData();

                this.Callback_FGHRSPVAngle();
            }
            else
            {
                // PV power goes back to "0" and the angle, orientation and shading fields to "Not
                // Applicable". The FGHRS off branch reaches the same state through this branch.
                this.lblFGHRSPVPower.IsEnabled = false;
                this.entFGHRSPVPower.IsEnabled = false;
                this.entFGHRSPVPower.Text = "0";

                this.lblFGHRSPVAngle.IsEnabled = false;
                this.btnFGHRSPVAngle.IsEnabled = false;
                this.btnFGHRSPVAngle.Text = "Not Applicable";

                this.lblFGHRSPVOrientation.IsEnabled = false;
                this.btnFGHRSPVOrientation.IsEnabled = false;
                this.btnFGHRSPVOrientation.Text = "Not Applicable";

                this.lblFGHRSPVShading.IsEnabled = false;
                this.btnFGHRSPVShading.IsEnabled = false;
                this.btnFGHRSPVShading.Text = "Not Applicable";
            }
        }

        /// <summary>
        /// Focusing the PV power entry opens a calculator popup with the entry passed by reference,
        /// instead of direct typing.
        /// </summary>
        protected void entFGHRSPVPower_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref this.entFGHRSPVPower, PopupMenu.CalculatorType.Energy_FGHRSPVPower, false);
        }

        protected void btnFGHRSPVAngle_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_FGHRSPVAngle, ref this.btnFGHRSPVAngle, "PV Angle", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnFGHRSPVOrientation_OnButtonClicked(object sender, EventArgs e)
        {
            // UseCompass chooses a compass popup or the ordinary menu. Both use the same popup
            // type, button and title, so either way the PV orientation button is the field passed.
            if (UserInterface.EnergyMasterPage.UseCompass == true)
            {
                UserInterface.EnergyMasterPage.ShowPopup_Compass(PopupMenu.PopupType.Energy_FGHRSPVOrientation, ref this.btnFGHRSPVOrientation, "PV Orientation");
            }
            else
            {
                UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_FGHRSPVOrientation, ref this.btnFGHRSPVOrientation, "PV Orientation", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
            }
        }

        protected void btnFGHRSPVShading_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the PV shading menu with this button passed by reference.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_FGHRSPVShading, ref this.btnFGHRSPVShading, "PV Shading", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }
    }
}
