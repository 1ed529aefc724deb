/*
 * Lets the user fill in the main heating details of the energy page. Most buttons open a popup
 * menu through EnergyMasterPage.ShowPopup_Menu, passing the button by reference with a title and a
 * popup type. Each "Default" button copies its own text into its paired button, then runs that
 * field's Callback_ method and then ValidateData, so the callback sees the new value before
 * validation. Some popups open only when earlier heating-type buttons hold a real choice. Switch
 * toggles and the quick percentage buttons call ValidateData again. LargeText_Clicked sets font
 * sizes and row heights for the whole section in one pass.
 */
#region Using Directives

using static DralaVio.Common.UserInterface;
using static DralaVio.ViewModels.PopupMenu;
using Xamarin.Forms;

#endregion

namespace DralaVio.Pages
    {
    public partial class Energy_Detail_MainHeating : ContentPage
        {
        /// <summary>
        /// Applies one of two fixed size sets to every label, button and entry in this section.
        /// True gives font size 18 and height 46; false gives 14 and 38. Label, entry and button
        /// sizes sit in separate variables, but each branch gives all three the same value. Fonts
        /// are set first and heights after, and the two groups of assignments don't depend on each
        /// other.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
            {
            // These zeros are overwritten in both branches. nButtonHeight needs no initial value
            // because C# sees that both branches assign it before any use.
            double dLabel = 0;
            double dEntry = 0;
            double dButton = 0;
            int nButtonHeight;

            // Example: bLargeText true gives a button with FontSize 18 and HeightRequest 46; false
            // gives FontSize 14 and HeightRequest 38.
            if (bLargeText == true)
                {
                dLabel = 18;
                dEntry = 18;
                dButton = 18;
                nButtonHeight = 46;
                }
            else
                {
                dLabel = 14;
                dButton = 14;
                dEntry = 14;
                nButtonHeight = 38;
                }

            // Labels take dLabel and buttons take dButton. Only font size changes here; labels
            // never get a HeightRequest, so their height follows the font.
            lblSubTitle1_Main.FontSize = dLabel;
            lblPrimaryHeatingType1.FontSize = dLabel;
            btnPrimaryHeatingType1.FontSize = dButton;
            btnPrimaryHeatingType1Default.FontSize = dButton;
            lblPrimaryHeatingType2.FontSize = dLabel;
            btnPrimaryHeatingType2.FontSize = dButton;
            btnPrimaryHeatingType2Default.FontSize = dButton;

            lblBoilerSelect.FontSize = dLabel;
            btnBoilerSelect.FontSize = dButton;

            lblSubTitle1_Database.FontSize = dLabel;
            lblBoilerManufacturer.FontSize = dLabel;
            btnBoilerManufacturer.FontSize = dButton;
            lblBoilerModel.FontSize = dLabel;
            btnBoilerModel.FontSize = dButton;
            lblBoilerVersion.FontSize = dLabel;
            btnBoilerVersion.FontSize = dButton;
            lblBoilerHeatDistributionType.FontSize = dLabel;
            btnBoilerHeatDistributionType.FontSize = dButton;

            lblBoilerType.FontSize = dLabel;
            // edBoilerType is the only control that reads dEntry. The ent... fields below take
            // dButton, which holds the same value in both branches.
            edBoilerType.FontSize = dEntry;
            lblBoilerEfficiencyDB.FontSize = dLabel;
            // This entry is sized like a button, both here and in the height block below.
            entBoilerEfficiencyDB.FontSize = dButton;

            lblSubTitle1_SH.FontSize = dLabel;
            lblSHTypes.FontSize = dLabel;
            btnSHTypes.FontSize = dButton;
            // Only the label of this row is resized; the high heat retention switch itself is not
            // touched by this method.
            lblSHHighHeatRetention.FontSize = dLabel;
                        
            // The four storage-heater groups (1 to 4) get the same set of assignments and differ
            // only by their index suffix.
            lblSubTitle1_SH1.FontSize = dLabel;
            lblSHQuantity1.FontSize = dLabel;
            btnSHQuantity1.FontSize = dButton;
            lblSHManufacturer1.FontSize = dLabel;
            btnSHManufacturer1.FontSize = dButton;
            lblSHModel1.FontSize = dLabel;
            btnSHModel1.FontSize = dButton;
            lblSHVersion1.FontSize = dLabel;
            btnSHVersion1.FontSize = dButton;
            lblSHEfficiency1.FontSize = dLabel;
            entSHEfficiency1.FontSize = dButton;

            lblSubTitle1_SH2.FontSize = dLabel;
            lblSHQuantity2.FontSize = dLabel;
            btnSHQuantity2.FontSize = dButton;
            lblSHManufacturer2.FontSize = dLabel;
            btnSHManufacturer2.FontSize = dButton;
            lblSHModel2.FontSize = dLabel;
            btnSHModel2.FontSize = dButton;
            lblSHVersion2.FontSize = dLabel;
            btnSHVersion2.FontSize = dButton;
            lblSHEfficiency2.FontSize = dLabel;
            entSHEfficiency2.FontSize = dButton;

            lblSubTitle1_SH3.FontSize = dLabel;
            lblSHQuantity3.FontSize = dLabel;
            btnSHQuantity3.FontSize = dButton;
            lblSHManufacturer3.FontSize = dLabel;
            btnSHManufacturer3.FontSize = dButton;
            lblSHModel3.FontSize = dLabel;
            btnSHModel3.FontSize = dButton;
            lblSHVersion3.FontSize = dLabel;
            btnSHVersion3.FontSize = dButton;
            lblSHEfficiency3.FontSize = dLabel;
            entSHEfficiency3.FontSize = dButton;

            lblSubTitle1_SH4.FontSize = dLabel;
            lblSHQuantity4.FontSize = dLabel;
            btnSHQuantity4.FontSize = dButton;
            lblSHManufacturer4.FontSize = dLabel;
            btnSHManufacturer4.FontSize = dButton;
            lblSHModel4.FontSize = dLabel;
            btnSHModel4.FontSize = dButton;
            lblSHVersion4.FontSize = dLabel;
            btnSHVersion4.FontSize = dButton;
            lblSHEfficiency4.FontSize = dLabel;
            entSHEfficiency4.FontSize = dButton;

            lblSubTitle1_List.FontSize = dLabel;
            lblPrimaryHeatingType3.FontSize = dLabel;
            btnPrimaryHeatingType3.FontSize = dButton;
            
            lblPrimaryHeatingType4.FontSize = dLabel;
            btnPrimaryHeatingType4.FontSize = dButton;
            lblBoilerEfficiencySAP.FontSize = dLabel;
            entBoilerEfficiencySAP.FontSize = dButton;

            lblSubTitle1_HeatingSystem2.FontSize = dLabel;
            lblBoilerDHWOnly_2.FontSize = dLabel;
            lblBoilerFraction_2.FontSize = dLabel;
            btnBoilerFraction_2.FontSize = dButton;
            // The 25, 50, 75 and 100 quick-pick buttons take the same font as the fraction button
            // they fill in.
            btnBoilerFraction_2_25.FontSize = dButton;
            btnBoilerFraction_2_50.FontSize = dButton;
            btnBoilerFraction_2_75.FontSize = dButton;
            btnBoilerFraction_2_100.FontSize = dButton;
            // Only the label is resized; the switch handled by swHeatingSeparate_Toggled is not.
            lblHeatingSeparate.FontSize = dLabel;

            lblSubTitle1_Controls.FontSize = dLabel;
            lblPrimaryHeatingControlType.FontSize = dLabel;
            btnPrimaryHeatingControlType.FontSize = dButton;

            lblSubTitle1_TTZC.FontSize = dLabel;
            lblTTZCPresent.FontSize = dLabel;
            lblTTZCManufacturer.FontSize = dLabel;
            btnTTZCManufacturer.FontSize = dButton;
            lblTTZCModel.FontSize = dLabel;
            btnTTZCModel.FontSize = dButton;
            lblTTZCVersion.FontSize = dLabel;
            btnTTZCVersion.FontSize = dButton;
            lblTTZCType.FontSize = dLabel;
            entTTZCType.FontSize = dButton;

            lblSubTitle1_WC.FontSize = dLabel;
            lblWCPresent.FontSize = dLabel;
            lblWCManufacturer.FontSize = dLabel;
            btnWCManufacturer.FontSize = dButton;
            lblWCModel.FontSize = dLabel;
            btnWCModel.FontSize = dButton;
            lblWCVersion.FontSize = dLabel;
            btnWCVersion.FontSize = dButton;
            lblWCType.FontSize = dLabel;
            entWCType.FontSize = dButton;

            lblSubTitle1_OtherDetails.FontSize = dLabel;
            lblFlueType.FontSize = dLabel;
            btnFlueType.FontSize = dButton;
            // Default buttons take the same font as the button whose text they replace, so each
            // pair of buttons matches.
            btnFlueTypeDefault.FontSize = dButton;
            lblFanAssistedPresent.FontSize = dLabel;
            lblPrimaryHeatingEmitterType.FontSize = dLabel;
            btnPrimaryHeatingEmitterType.FontSize = dButton;
            btnPrimaryHeatingEmitterTypeDefault.FontSize = dButton;

            lblPumpAge.FontSize = dLabel;
            btnPumpAge.FontSize = dButton;
            btnPumpAgeDefault.FontSize = dButton;

            lblMCSCertificatePresent.FontSize = dLabel;

            lblDesignFlowTemperature.FontSize = dLabel;
            btnDesignFlowTemperature.FontSize = dButton;
            btnDesignFlowTemperatureDefault.FontSize = dButton;

            lblSubTitle1_RelatedDetails.FontSize = dLabel;
            lblMeterType.FontSize = dLabel;
            btnMeterType.FontSize = dButton;
            btnMeterTypeDefault.FontSize = dButton;
            lblMainsGasAvailable.FontSize = dLabel;
            lblNoOfOpenChimneys.FontSize = dLabel;
            btnNoOfOpenChimneys.FontSize = dButton;

            // The second section title uses the label size like the first section's titles.
            lblSubTitle2_Main.FontSize = dLabel;

            lblFGHRSPresent.FontSize = dLabel;
            lblFGHRSManufacturer.FontSize = dLabel;
            btnFGHRSManufacturer.FontSize = dButton;
            lblFGHRSModel.FontSize = dLabel;
            btnFGHRSModel.FontSize = dButton;
            lblFGHRSVersion.FontSize = dLabel;
            btnFGHRSVersion.FontSize = dButton;
            lblFGHRSCloseCoupledStore.FontSize = dLabel;
            lblFGHRSStatus.FontSize = dLabel;

            lblSubTitle2_FGHRSPVTitle.FontSize = dLabel;
            lblFGHRSPVPresent.FontSize = dLabel;
            lblFGHRSPVPower.FontSize = dLabel;
            entFGHRSPVPower.FontSize = dButton;
            lblFGHRSPVAngle.FontSize = dLabel;
            btnFGHRSPVAngle.FontSize = dButton;
            lblFGHRSPVOrientation.FontSize = dLabel;
            btnFGHRSPVOrientation.FontSize = dButton;
            lblFGHRSPVShading.FontSize = dLabel;
            btnFGHRSPVShading.FontSize = dButton;

            // Heights start here. Buttons and ent... entries get nButtonHeight, so a row built
            // from a button and an entry keeps one height. Labels and edBoilerType get no height.
            btnPrimaryHeatingType1.HeightRequest = nButtonHeight;
            btnPrimaryHeatingType1Default.HeightRequest = nButtonHeight;
            btnPrimaryHeatingType2.HeightRequest = nButtonHeight;
            btnPrimaryHeatingType2Default.HeightRequest = nButtonHeight;

            btnBoilerSelect.HeightRequest = nButtonHeight;

            btnBoilerManufacturer.HeightRequest = nButtonHeight;
            btnBoilerModel.HeightRequest = nButtonHeight;
            btnBoilerVersion.HeightRequest = nButtonHeight;
            btnBoilerHeatDistributionType.HeightRequest = nButtonHeight;

            // The efficiency entry gets the button height, like the other ent... fields below.
            entBoilerEfficiencyDB.HeightRequest = nButtonHeight;

            btnSHTypes.HeightRequest = nButtonHeight;

            // The height block follows the same group-by-group order as the font block above.
            btnSHQuantity1.HeightRequest = nButtonHeight;
            btnSHManufacturer1.HeightRequest = nButtonHeight;
            btnSHModel1.HeightRequest = nButtonHeight;
            btnSHVersion1.HeightRequest = nButtonHeight;
            entSHEfficiency1.HeightRequest = nButtonHeight;

            btnSHQuantity2.HeightRequest = nButtonHeight;
            btnSHManufacturer2.HeightRequest = nButtonHeight;
            btnSHModel2.HeightRequest = nButtonHeight;
            btnSHVersion2.HeightRequest = nButtonHeight;
            entSHEfficiency2.HeightRequest = nButtonHeight;

            btnSHQuantity3.HeightRequest = nButtonHeight;
            btnSHManufacturer3.HeightRequest = nButtonHeight;
            btnSHModel3.HeightRequest = nButtonHeight;
            btnSHVersion3.HeightRequest = nButtonHeight;
            entSHEfficiency3.HeightRequest = nButtonHeight;

            btnSHQuantity4.HeightRequest = nButtonHeight;
            btnSHManufacturer4.HeightRequest = nButtonHeight;
            btnSHModel4.HeightRequest = nButtonHeight;
            btnSHVersion4.HeightRequest = nButtonHeight;
            entSHEfficiency4.HeightRequest = nButtonHeight;

            btnPrimaryHeatingType3.HeightRequest = nButtonHeight;

            btnPrimaryHeatingType4.HeightRequest = nButtonHeight;
            entBoilerEfficiencySAP.HeightRequest = nButtonHeight;

            // The fraction button and its four quick-pick buttons get the same height.
            btnBoilerFraction_2.HeightRequest = nButtonHeight;
            btnBoilerFraction_2_25.HeightRequest = nButtonHeight;
            btnBoilerFraction_2_50.HeightRequest = nButtonHeight;
            btnBoilerFraction_2_75.HeightRequest = nButtonHeight;
            btnBoilerFraction_2_100.HeightRequest = nButtonHeight;

            // Controls

            btnPrimaryHeatingControlType.HeightRequest = nButtonHeight;

            // The TTZC and WC groups each end with an entry that is sized like the buttons.
            btnTTZCManufacturer.HeightRequest = nButtonHeight;
            btnTTZCModel.HeightRequest = nButtonHeight;
            btnTTZCVersion.HeightRequest = nButtonHeight;
            entTTZCType.HeightRequest = nButtonHeight;

            btnWCManufacturer.HeightRequest = nButtonHeight;
            btnWCModel.HeightRequest = nButtonHeight;
            btnWCVersion.HeightRequest = nButtonHeight;
            entWCType.HeightRequest = nButtonHeight;

            btnFlueType.HeightRequest = nButtonHeight;
            btnPrimaryHeatingEmitterType.HeightRequest = nButtonHeight;

            btnPumpAge.HeightRequest = nButtonHeight;

            btnDesignFlowTemperature.HeightRequest = nButtonHeight;

            // Related Details

            btnPrimaryHeatingEmitterTypeDefault.HeightRequest = nButtonHeight;

            // Default buttons for pump age, design flow temperature and flue type get the same
            // height as the buttons they fill in.
            btnPumpAgeDefault.HeightRequest = nButtonHeight;

            btnDesignFlowTemperatureDefault.HeightRequest = nButtonHeight;

            btnFlueTypeDefault.HeightRequest = nButtonHeight;

            // The meter type button, its default and the open-chimney count button share one
            // height.
            btnMeterType.HeightRequest = nButtonHeight;
            btnNoOfOpenChimneys.HeightRequest = nButtonHeight;
            btnMeterTypeDefault.HeightRequest = nButtonHeight;

            // FGHRS Views

            btnFGHRSManufacturer.HeightRequest = nButtonHeight;
            // The FGHRS and FGHRS PV controls are the last group; the PV power entry is sized like
            // the buttons around it.
            btnFGHRSModel.HeightRequest = nButtonHeight;
            btnFGHRSVersion.HeightRequest = nButtonHeight;
            entFGHRSPVPower.HeightRequest = nButtonHeight;
            btnFGHRSPVAngle.HeightRequest = nButtonHeight;
            btnFGHRSPVOrientation.HeightRequest = nButtonHeight;
            btnFGHRSPVShading.HeightRequest = nButtonHeight;
            }

        // Energy Heating Types

        protected void btnPrimaryHeatingType1_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Opens the heating source menu. It passes PopupWidth.Normal and false, which differ
            // from the width and flag used by the boiler manufacturer and model handlers.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PrimaryHeatingType1, ref btnPrimaryHeatingType1, "Heating Source", PopupWidth.Normal, false);
            }

        protected void btnPrimaryHeatingType1Default_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Copies the default text into the real field. The field's callback runs next, and
            // ValidateData runs only after that, so validation sees state the callback has already
            // updated.
            btnPrimaryHeatingType1.Text = btnPrimaryHeatingType1Default.Text;
            Callback_PrimaryHeatingType1();
            ValidateData();
            }

        protected void btnPrimaryHeatingType2_OnButtonClicked(object sender, System.EventArgs e)
            {
            // The fuel menu depends on the heating source, so it reads the current text of the
            // first heating-type button.
            string strPrimaryHeatingType1 = btnPrimaryHeatingType1.Text;

            // The fuel menu opens only when the heating source is a real choice. Example: if the
            // text is "None", "Not Applicable" or "(NOT RECORDED)", the click does nothing and
            // nothing is shown to the user.
            if ((strPrimaryHeatingType1 != "(NOT RECORDED)") && (strPrimaryHeatingType1 != "Not Applicable") && (strPrimaryHeatingType1 != "None"))
                {
                EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PrimaryHeatingType2, ref btnPrimaryHeatingType2, "Heating Fuel", PopupWidth.Normal, false);
                }
            }

        protected void btnPrimaryHeatingType2Default_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Same order as the first default handler: set the text, run the fuel callback, then
            // validate.
            btnPrimaryHeatingType2.Text = btnPrimaryHeatingType2Default.Text;
            Callback_PrimaryHeatingType2();
            ValidateData();
            }

        // Energy Ratings Database

        protected void btnBoilerSelect_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Both heating-type values are read so the efficiency source menu can be gated on
            // them.
            string strPrimaryHeatingType1 = btnPrimaryHeatingType1.Text;
            string strPrimaryHeatingType2 = btnPrimaryHeatingType2.Text;

            // Opens only when both heating types hold a real choice. The second value is checked
            // for "(NOT RECORDED)" and "Not Applicable" but not for "None". Example: source "Gas"
            // with fuel "None" still opens the menu.
            if ((strPrimaryHeatingType1 != "(NOT RECORDED)") && (strPrimaryHeatingType1 != "Not Applicable") && (strPrimaryHeatingType1 != "None") && (strPrimaryHeatingType2 != "(NOT RECORDED)") && (strPrimaryHeatingType2 != "Not Applicable"))
                {
                EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_BoilerSelect, ref btnBoilerSelect, "Efficiency Source", PopupWidth.Normal, false);
                }
            }

        protected void btnBoilerSelectDefault_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Resets the efficiency source from its default button, runs its callback, then
            // validates, in the same order as the other default handlers.
            btnBoilerSelect.Text = btnBoilerSelectDefault.Text;
            Callback_BoilerSelect();
            ValidateData();
            }

        protected void btnBoilerManufacturer_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Device.OnPlatform picks its first argument on iOS and its second on Android, so the
            // popup is wide on iOS and normal width on Android.
            PopupWidth popupWidth = Device.OnPlatform(PopupWidth.Wide, PopupWidth.Normal, PopupWidth.Normal);
            // The true passed here, also passed by the model handler, differs from the false used
            // by the heating-type menus.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_BoilerManufacturer, ref btnBoilerManufacturer, "Brand Name", popupWidth, true);
            }

        protected void btnBoilerModel_OnButtonClicked(object sender, System.EventArgs e)
            {
            PopupWidth popupWidth = Device.OnPlatform(PopupWidth.Wide, PopupWidth.Normal, PopupWidth.Normal);
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_BoilerModel, ref btnBoilerModel, "Model Name", popupWidth, true);
            }

        protected void btnBoilerVersion_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Uses the shorter ShowPopup_Menu call with no width or flag, so those values come
            // from the method's own defaults. The same holds for all the storage-heater and
            // heating-list menus below.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_BoilerVersion, ref btnBoilerVersion, "Model Qualifer");
            }

        protected void btnBoilerHeatDistributionType_OnButtonClicked(object sender, System.EventArgs e)
            {
            // The title marks this choice as the heat distribution type for a heat pump.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_BoilerHeatDistributionType, ref btnBoilerHeatDistributionType, "Heat Pump - Heat Distribution Type");
            }

        // Storage Heaters

        protected void btnSHTypes_OnButtonClicked(object sender, System.EventArgs e)
            {
            // The text of this button is the count of storage heater types that
            // swSHHighHeatRetention_Toggled reads later.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHTypes, ref btnSHTypes, "Number of Different Storage Heater Types");
            }
        /// <summary>
        /// Reruns validation and the storage-heater quantity callbacks when the high heat retention
        /// switch changes, but only while the efficiency source is the storage heater database.
        /// </summary>
        protected void swSHHighHeatRetention_Toggled(object sender, ToggledEventArgs e)
            {
            string strBoilerSelect = btnBoilerSelect.Text;
            // The count is parsed before the database check, so a non-numeric text throws a
            // FormatException even when the check would have failed. Convert.ToInt32 returns 0 for
            // a null string.
            int nSHTypes = System.Convert.ToInt32(btnSHTypes.Text);

            if (DralaVio.Core.Modules.RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(strBoilerSelect))
                {
                // Here ValidateData runs before the callbacks, which is the reverse of the order
                // used by the default handlers.
                ValidateData();

                // Group 1 is always refreshed once the database check passes, whatever the count.
                Callback_SHQuantity1();

                // The thresholds add up. Example: nSHTypes 3 calls the callbacks for groups 1, 2
                // and 3 but not 4; a count of 0 or 1 refreshes only group 1.
                if (nSHTypes >= 2)
                    {
                    Callback_SHQuantity2();
                    }

                if (nSHTypes >= 3)
                    {
                    Callback_SHQuantity3();
                    }

                if (nSHTypes >= 4)
                    {
                    Callback_SHQuantity4();
                    }

                }
            }

        protected void btnSHQuantity1_OnButtonClicked(object sender, System.EventArgs e)
            {
            // The quantity, brand, model and qualifier menus for each storage heater group differ
            // only in their popup type and target button. Group n uses PopupType ..._n and button
            // ..._n.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHQuantity1, ref btnSHQuantity1, "Quantity");
            }

        protected void btnSHManufacturer1_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHManufacturer1, ref btnSHManufacturer1, "Brand Name");
            }

        protected void btnSHModel1_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHModel1, ref btnSHModel1, "Model Name");
            }

        protected void btnSHVersion1_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHVersion1, ref btnSHVersion1, "Model Qualifer");
            }
   
        protected void btnSHQuantity2_OnButtonClicked(object sender, System.EventArgs e)
            {
            // This is the second storage heater group; it follows the same pattern as group 1.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHQuantity2, ref btnSHQuantity2, "Quantity");
            }

        protected void btnSHManufacturer2_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHManufacturer2, ref btnSHManufacturer2, "Brand Name");
            }

        protected void btnSHModel2_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHModel2, ref btnSHModel2, "Model Name");
            }

        protected void btnSHVersion2_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHVersion2, ref btnSHVersion2, "Model Qualifer");
            }
 
        protected void btnSHQuantity3_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Third storage heater group, same pattern.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHQuantity3, ref btnSHQuantity3, "Quantity");
            }

        protected void btnSHManufacturer3_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHManufacturer3, ref btnSHManufacturer3, "Brand Name");
            }

        protected void btnSHModel3_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHModel3, ref btnSHModel3, "Model Name");
            }

        protected void btnSHVersion3_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHVersion3, ref btnSHVersion3, "Model Qualifer");
            }
    
        protected void btnSHQuantity4_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Fourth storage heater group. The index here matches the highest count checked in
            // swSHHighHeatRetention_Toggled.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHQuantity4, ref btnSHQuantity4, "Quantity");
            }

        protected void btnSHManufacturer4_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHManufacturer4, ref btnSHManufacturer4, "Brand Name");
            }

        protected void btnSHModel4_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHModel4, ref btnSHModel4, "Model Name");
            }

        protected void btnSHVersion4_OnButtonClicked(object sender, System.EventArgs e)
            {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SHVersion4, ref btnSHVersion4, "Model Qualifer");
            }

        // Energy Heating List

        protected void btnPrimaryHeatingType3_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Opens the heating type menu of the heating list, with no gate on the earlier
            // heating-type choices.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PrimaryHeatingType3, ref btnPrimaryHeatingType3, "Heating Type");
            }

        protected void btnPrimaryHeatingType4_OnButtonClicked(object sender, System.EventArgs e)
            {
            // The heating description menu is not gated on the heating type picked above.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PrimaryHeatingType4, ref btnPrimaryHeatingType4, "Heating Description");
            }

        // Additional Heating

        protected void swBoilerDHWOnly_2_Toggled(object sender, ToggledEventArgs e)
            {
            // Changing the "DHW only" switch of the second system only revalidates the page; no
            // callback runs.
            ValidateData();
            }

        protected void btnBoilerFraction_2_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Opens the full menu for the share of floor area served by the second system. The
            // four buttons below set fixed values instead.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_BoilerFraction_2, ref btnBoilerFraction_2, "Percentage of Heated Floor Area Served by 2nd System");
            }

        protected void btnBoilerFraction_2_25_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Writes the percentage directly as text. Unlike the default buttons, no callback runs
            // here, only ValidateData.
            btnBoilerFraction_2.Text = "25";
            ValidateData();
            }

        protected void btnBoilerFraction_2_50_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Same as the 25 button, with 50.
            btnBoilerFraction_2.Text = "50";
            ValidateData();
            }

        protected void btnBoilerFraction_2_75_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Same as the 25 button, with 75.
            btnBoilerFraction_2.Text = "75";
            ValidateData();
            }

        protected void btnBoilerFraction_2_100_OnButtonClicked(object sender, System.EventArgs e)
            {
            // Same as the 25 button, with 100, meaning the whole heated floor area.
            btnBoilerFraction_2.Text = "100";
            ValidateData();
            }

        protected void swHeatingSeparate_Toggled(object sender, ToggledEventArgs e)
            {
            // Changing the "heating separate" switch only revalidates the page.
            ValidateData();
            }
        }
    }
