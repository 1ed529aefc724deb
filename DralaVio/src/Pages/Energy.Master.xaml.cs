/*
 * Keeps the energy page list and toolbar enabled or disabled to match the RdSAP module's
 * EnableContent flag and the loaded dwelling data, and carries out the actions chosen in the
 * settings popup. EnableContent first flips the toolbar controls when the flag changes. It then
 * sets list entries by fixed index for the current mode (bShowEnergyPagesAll, bShowEnergyPagesBP,
 * or neither), and when enabling it ends with lvEnergyPages_Refresh to apply the data-dependent
 * rules. Settings_Callback toggles settings or opens the background submenu,
 * Settings_ChangeBackground_Callback turns a percentage label into a mask opacity, and
 * LargeText_Clicked_Master applies font sizes. Every page is addressed by position, so the indices
 * depend on the order in which lstEnergyPages is filled for each mode.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Core;
using DralaVio.Access;
using static DralaVio.Common.UserInterface;
using DralaVio.ViewModels;
using DralaVio.Pages;

using SkiaSharp.Views.Forms;
using SkiaSharp;
using System.Timers;

namespace DralaVio.Pages
{
    public partial class Energy_Master : ContentPage
    {
        #region Methods

        #region Updates

        /// <summary>
        /// Reads the current whole-dwelling, main-heating and OA entities, then enables the pages
        /// whose relevance depends on the entered data. Every flag is ANDed with the module's
        /// EnableContent, so while content is disabled each of these pages resolves to disabled.
        /// </summary>
        public void lvEnergyPages_Refresh()
        {
            Access.Entities.EntityRdSAPData_994_1 objEnergy_WholeDwelling = null;
            Access.Entities.EntityRdSAPData_994_2 objEnergy_LivingRoom = null;
            Access.Entities.EntityRdSAPData_994_3 objEnergy_MainHeating = null;
            Access.Entities.EntityOAData_992 objEnergy_MainHeatingOA = null;
            // The locals start as null and are filled through the ref parameters; the members are
            // read below without a null check, so GetData must have assigned each entity.
            Module_RdSAP_994.GetData(ref objEnergy_WholeDwelling, ref objEnergy_LivingRoom, ref objEnergy_MainHeating);
            Module_RdSAP_994.GetDataOA(ref objEnergy_MainHeatingOA);

            bool bEnable = Core.Modules.RdSAP_994.EnableContent;
            // The age-band page only applies to dwelling types that the module classes as a flat
            // or maisonette.
            bool bEnableAgeBand = Core.Modules.RdSAP_994.IsDwellingTypeFlatOrMaisonette(objEnergy_WholeDwelling.DwellingType1) && bEnable;
            // Stays enabled unless both the main roof and the roof extension are "Not Applicable";
            // for example "Not Applicable" with any other extension value still enables it.
            bool bEnableAgeBandRoof = !(objEnergy_WholeDwelling.AgeBandRoof == "Not Applicable" && objEnergy_WholeDwelling.AgeBandRoofExtension == "Not Applicable") && bEnable;
            // Only a conservatory recorded as exactly "Not Separated" enables the conservatory
            // page.
            bool bEnableConservatory = objEnergy_WholeDwelling.ConservatoryType == "Not Separated" && bEnable;
            bool bEnableCommunityHeating = Core.Modules.RdSAP_994.IsCommunityHeating(objEnergy_MainHeating.PrimaryHeatingType1) && bEnable;
            bool bEnableCommunityHeatNetwork = Core.Modules.RdSAP_994.IsCommunityHeatNetwork(objEnergy_MainHeating.PrimaryHeatingType1) && bEnable;
            // Regular heating is the fallback when the primary heating type is neither community
            // heating nor a community heat network; with bEnable false it is false as well,
            // because of the trailing AND.
            bool bEnableRegular = !(bEnableCommunityHeating || bEnableCommunityHeatNetwork) && bEnable;
            // The main-heating OA page has no data condition and follows the global flag alone.
            bool bEnableMainHeatingOA = bEnable;
            // These two flags are fixed at false, so in the third mode this method always leaves
            // pages 7 and 8 disabled.
            bool bEnableMainHeatingGSHPCircuit = false;
            bool bEnableMainHeatingPermeableArea = false;

            // In the full list the pages set here (4, 11, 12, 14, 15, 16, 22) are exactly the ones
            // EnableContent leaves out of its fixed all-mode enabling, so together the two methods
            // cover every index from 0 to 22.
            if (bShowEnergyPagesAll == true)
            {
                // Each property is compared before it is assigned, so only pages whose state
                // actually changes are written.
                if (lstEnergyPages[4].IsEnabled != bEnableAgeBand)
                    lstEnergyPages[4].IsEnabled = bEnableAgeBand;

                if (lstEnergyPages[11].IsEnabled != bEnableAgeBandRoof)
                    lstEnergyPages[11].IsEnabled = bEnableAgeBandRoof;

                if (lstEnergyPages[12].IsEnabled != bEnableConservatory)
                    lstEnergyPages[12].IsEnabled = bEnableConservatory;

                if (lstEnergyPages[14].IsEnabled != bEnableRegular)
                    lstEnergyPages[14].IsEnabled = bEnableRegular;

                if (lstEnergyPages[15].IsEnabled != bEnableCommunityHeating)
                    lstEnergyPages[15].IsEnabled = bEnableCommunityHeating;

                if (lstEnergyPages[16].IsEnabled != bEnableCommunityHeatNetwork)
                    lstEnergyPages[16].IsEnabled = bEnableCommunityHeatNetwork;

                if (lstEnergyPages[22].IsEnabled != bEnableMainHeatingOA)
                    lstEnergyPages[22].IsEnabled = bEnableMainHeatingOA;
            }
            else if (bShowEnergyPagesBP == true)
            {
                // In BP mode, index 4 holds the roof age-band page, so it uses the roof rule and
                // not the flat/maisonette rule.
                if (lstEnergyPages[4].IsEnabled != bEnableAgeBandRoof)
                    lstEnergyPages[4].IsEnabled = bEnableAgeBandRoof;
            }
            else
            {
                // These are assigned without a comparison and override the true that EnableContent
                // has just given 7 and 8 in this mode.
                lstEnergyPages[7].IsEnabled = bEnableMainHeatingGSHPCircuit;
                lstEnergyPages[8].IsEnabled = bEnableMainHeatingPermeableArea;
            }
        }

        /// <summary>
        /// Applies the module's EnableContent flag to the toolbar and the page list; the list
        /// entries are processed on every call, while the toolbar changes only when the flag has
        /// changed.
        /// </summary>
        public void EnableContent()
        {
            // The filter button's current state stands for the last applied flag, so the two
            // toolbar blocks below run only when the flag flips.
            bool bEnableCurrent = btnFilter_Master.IsEnabled;
            bool bEnableNew = Core.Modules.RdSAP_994.EnableContent;

            // Filter/Extra
            if (bEnableNew != bEnableCurrent)
            {
                btnFilter_Master.IsEnabled = bEnableNew;
                btnExtra_Master.IsEnabled = bEnableNew;
                lvEnergyPages.IsEnabled = bEnableNew;
            }

            // Navigation/Actions
            if (bEnableNew != bEnableCurrent)
            {
                btnPgDn.IsEnabled = bEnableNew;
                btnPgUp.IsEnabled = bEnableNew;
                // Prev is set to disabled on every change, even when content is being enabled.
                btnPrev.IsEnabled = false;
                btnNext.IsEnabled = bEnableNew;
                btnImport.IsEnabled = bEnableNew;
                btnValidate.IsEnabled = bEnableNew;
                btnSave.IsEnabled = bEnableNew;
            }

            // When enabling, only the pages that are always relevant in the current mode are
            // switched on here; the data-dependent ones are left to lvEnergyPages_Refresh.
            if (bEnableNew == true)
            {
                // Full list: this block skips 4, 11, 12, 14, 15, 16 and 22, which the refresh
                // decides.
                if (bShowEnergyPagesAll == true)
                {
                    if (lstEnergyPages[0].IsEnabled == false)
                        lstEnergyPages[0].IsEnabled = true;

                    if (lstEnergyPages[1].IsEnabled == false)
                        lstEnergyPages[1].IsEnabled = true;

                    if (lstEnergyPages[2].IsEnabled == false)
                        lstEnergyPages[2].IsEnabled = true;

                    if (lstEnergyPages[3].IsEnabled == false)
                        lstEnergyPages[3].IsEnabled = true;

                    if (lstEnergyPages[5].IsEnabled == false)
                        lstEnergyPages[5].IsEnabled = true;

                    if (lstEnergyPages[6].IsEnabled == false)
                        lstEnergyPages[6].IsEnabled = true;

                    if (lstEnergyPages[7].IsEnabled == false)
                        lstEnergyPages[7].IsEnabled = true;

                    if (lstEnergyPages[8].IsEnabled == false)
                        lstEnergyPages[8].IsEnabled = true;

                    if (lstEnergyPages[9].IsEnabled == false)
                        lstEnergyPages[9].IsEnabled = true;

                    if (lstEnergyPages[10].IsEnabled == false)
                        lstEnergyPages[10].IsEnabled = true;

                    if (lstEnergyPages[13].IsEnabled == false)
                        lstEnergyPages[13].IsEnabled = true;

                    if (lstEnergyPages[17].IsEnabled == false)
                        lstEnergyPages[17].IsEnabled = true;

                    if (lstEnergyPages[18].IsEnabled == false)
                        lstEnergyPages[18].IsEnabled = true;

                    if (lstEnergyPages[19].IsEnabled == false)
                        lstEnergyPages[19].IsEnabled = true;

                    if (lstEnergyPages[20].IsEnabled == false)
                        lstEnergyPages[20].IsEnabled = true;

                    if (lstEnergyPages[21].IsEnabled == false)
                        lstEnergyPages[21].IsEnabled = true;
                }
                else if (bShowEnergyPagesBP == true)
                {
                    // BP mode enables indices 0–3 here, and the refresh handles index 4.
                    if (lstEnergyPages[0].IsEnabled == false)
                        lstEnergyPages[0].IsEnabled = true;

                    if (lstEnergyPages[1].IsEnabled == false)
                        lstEnergyPages[1].IsEnabled = true;

                    if (lstEnergyPages[2].IsEnabled == false)
                        lstEnergyPages[2].IsEnabled = true;

                    if (lstEnergyPages[3].IsEnabled == false)
                        lstEnergyPages[3].IsEnabled = true;
                }
                else
                {
                    // The third mode enables 0–8 here, but the refresh that follows sets 7 and 8
                    // back to false.
                    if (lstEnergyPages[0].IsEnabled == false)
                        lstEnergyPages[0].IsEnabled = true;

                    if (lstEnergyPages[1].IsEnabled == false)
                        lstEnergyPages[1].IsEnabled = true;

                    if (lstEnergyPages[2].IsEnabled == false)
                        lstEnergyPages[2].IsEnabled = true;

                    if (lstEnergyPages[3].IsEnabled == false)
                        lstEnergyPages[3].IsEnabled = true;

                    if (lstEnergyPages[4].IsEnabled == false)
                        lstEnergyPages[4].IsEnabled = true;

                    if (lstEnergyPages[5].IsEnabled == false)
                        lstEnergyPages[5].IsEnabled = true;

                    if (lstEnergyPages[2].IsEnabled == false)
                        lstEnergyPages[2].IsEnabled = true;

                    if (lstEnergyPages[6].IsEnabled == false)
                        lstEnergyPages[6].IsEnabled = true;

                    if (lstEnergyPages[7].IsEnabled == false)
                        lstEnergyPages[7].IsEnabled = true;

                    if (lstEnergyPages[8].IsEnabled == false)
                        lstEnergyPages[8].IsEnabled = true;
                }

                // This must run after the fixed enabling above, because its assignments to the
                // data-dependent pages, and to 7 and 8 in the third mode, are meant to have the
                // last word.
                lvEnergyPages_Refresh();
            }
            else
            {
                // When disabling, every index from 0 to 22 is cleared whatever mode is shown, and
                // no refresh follows, since every data flag would be false anyway.
                if (lstEnergyPages[0].IsEnabled == true)
                    lstEnergyPages[0].IsEnabled = false;

                if (lstEnergyPages[1].IsEnabled == true)
                    lstEnergyPages[1].IsEnabled = false;

                if (lstEnergyPages[2].IsEnabled == true)
                    lstEnergyPages[2].IsEnabled = false;

                if (lstEnergyPages[3].IsEnabled == true)
                    lstEnergyPages[3].IsEnabled = false;

                if (lstEnergyPages[4].IsEnabled == true)
                    lstEnergyPages[4].IsEnabled = false;

                if (lstEnergyPages[5].IsEnabled == true)
                    lstEnergyPages[5].IsEnabled = false;

                if (lstEnergyPages[6].IsEnabled == true)
                    lstEnergyPages[6].IsEnabled = false;

                if (lstEnergyPages[7].IsEnabled == true)
                    lstEnergyPages[7].IsEnabled = false;

                if (lstEnergyPages[8].IsEnabled == true)
                    lstEnergyPages[8].IsEnabled = false;

                if (lstEnergyPages[9].IsEnabled == true)
                    lstEnergyPages[9].IsEnabled = false;

                if (lstEnergyPages[10].IsEnabled == true)
                    lstEnergyPages[10].IsEnabled = false;

                if (lstEnergyPages[11].IsEnabled == true)
                    lstEnergyPages[11].IsEnabled = false;

                if (lstEnergyPages[12].IsEnabled == true)
                    lstEnergyPages[12].IsEnabled = false;

                if (lstEnergyPages[13].IsEnabled == true)
                    lstEnergyPages[13].IsEnabled = false;

                if (lstEnergyPages[14].IsEnabled == true)
                    lstEnergyPages[14].IsEnabled = false;

                if (lstEnergyPages[15].IsEnabled == true)
                    lstEnergyPages[15].IsEnabled = false;

                if (lstEnergyPages[16].IsEnabled == true)
                    lstEnergyPages[16].IsEnabled = false;

                if (lstEnergyPages[17].IsEnabled == true)
                    lstEnergyPages[17].IsEnabled = false;

                if (lstEnergyPages[18].IsEnabled == true)
                    lstEnergyPages[18].IsEnabled = false;

                if (lstEnergyPages[19].IsEnabled == true)
                    lstEnergyPages[19].IsEnabled = false;

                if (lstEnergyPages[20].IsEnabled == true)
                    lstEnergyPages[20].IsEnabled = false;

                if (lstEnergyPages[21].IsEnabled == true)
                    lstEnergyPages[21].IsEnabled = false;

                if (lstEnergyPages[22].IsEnabled == true)
                    lstEnergyPages[22].IsEnabled = false;
            }
        }

        #endregion Updates

        #region Clicked Methods

        protected void ShowMaster_Clicked() { }

        /// <summary>
        /// Opens the settings menu only when no popup is already showing and content is enabled;
        /// otherwise the click does nothing.
        /// </summary>
        protected void Settings_Clicked()
        {
            if (IsPopupActive() == false)
            {
                if (Core.Modules.RdSAP_994.EnableContent == true)
                {
                    if (UseAnimations == true)
                    {
                        // The animated variant also takes the animation style, here CombinedTop;
                        // the plain call below opens the same Energy_Settings menu.
                        ShowPopup_Menu_Animated(ViewModels.PopupMenu.PopupType.Energy_Settings, ref btnNotUsed, "Settings", ViewModels.PopupMenu.PopupAnimationType.CombinedTop);
                    }
                    else
                    {
                        ShowPopup_Menu(PopupMenu.PopupType.Energy_Settings, ref btnNotUsed, "Settings");
                    }
                }
            }
        }

        /// <summary>
        /// Handles the action string returned by the settings menu. For each setting the Yes and No
        /// strings both flip the current value, so the result depends on the setting's present
        /// state and not on which of the two strings arrives.
        /// </summary>
        protected void Settings_Callback(string strAction)
        {
            if ((strAction == strSettings_AutoSave_Yes) || (strAction == strSettings_AutoSave_No))
            {
                AutoSave = !AutoSave;
            }
            else if ((strAction == strSettings_UseCalculator_Yes) || (strAction == strSettings_UseCalculator_No))
            {
                UseCalculator = !UseCalculator;
            }
            else if ((strAction == strSettings_UseCompass_Yes) || (strAction == strSettings_UseCompass_No))
            {
                UseCompass = !UseCompass;
            }
            else if ((strAction == strSettings_HighlightInputs_Yes) || (strAction == strSettings_HighlightInputs_No))
            {
                HighlightInputs = !HighlightInputs;
                // Called after the toggle so that it runs with the new HighlightInputs value.
                ChangeStatus();
            }
            else if ((strAction == strSettings_ShowPopupMaster) || (strAction == strSettings_ShowPopupInDetailPage))
            { 
                // Both popup placement actions go to the same toggle.
                ShowPopupMaster_Clicked();
            }
            else if (strAction == strSettings_ChangeBackground)
            {
                // Turns the current mask opacity into the label that the background submenu shows.
                // The comparisons are exact on doubles, so only 0.0 and the steps 0.1 to 0.9 get
                // their own label; any other value, such as 1.0 or 0.25, shows as "Opaque".
                double dOpacity = MaskOpacity;
                string strOpacity = "";

                if (dOpacity == 0.0)
                    strOpacity = "Transparent";
                else if (dOpacity == 0.1)
                    strOpacity = "10%";
                else if (dOpacity == 0.2)
                    strOpacity = "20%";
                else if (dOpacity == 0.3)
                    strOpacity = "30%";
                else if (dOpacity == 0.4)
                    strOpacity = "40%";
                else if (dOpacity == 0.5)
                    strOpacity = "50%";
                else if (dOpacity == 0.6)
                    strOpacity = "60%";
                else if (dOpacity == 0.7)
                    strOpacity = "70%";
                else if (dOpacity == 0.8)
                    strOpacity = "80%";
                else if (dOpacity == 0.9)
                    strOpacity = "90%";
                else
                    strOpacity = "Opaque";

                // The label travels to the submenu through btnNotUsed's Text, which is passed by
                // ref in the next call.
                btnNotUsed.Text = strOpacity;

                // This submenu is always opened without animation, whatever UseAnimations holds.
                ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_Settings_ChangeBackground, ref btnNotUsed, strSettings_ChangeBackground);
            }
            else if ((strAction == strSettings_UseAnimations_Yes) || (strAction == strSettings_UseAnimations_No))
            {
                UseAnimations = !UseAnimations;
            }
            else if ((strAction == strSettings_UseSmallText) || (strAction == strSettings_UseLargeText))
            {
                // Both the master and the detail side toggle and restyle for one text-size action.
                LargeText_Clicked_Master();
                LargeText_Clicked_Detail();
            }
        }

        /// <summary>
        /// Inverse of the label mapping in Settings_Callback: "Transparent" and "0%" both give 0.0,
        /// "30%" gives 0.3, and any string that is not recognised gives 1.0 (opaque). The literals
        /// match those compared in Settings_Callback, so a chosen value comes back with the same
        /// label.
        /// </summary>
        protected void Settings_ChangeBackground_Callback(string strAction)
        {
            double dOpacity = 0.0;

            if ((strAction == "Transparent") || (strAction == "0%"))
                dOpacity = 0.0;
            else if (strAction == "10%")
                dOpacity = 0.1;
            else if (strAction == "20%")
                dOpacity = 0.2;
            else if (strAction == "30%")
                dOpacity = 0.3;
            else if (strAction == "40%")
                dOpacity = 0.4;
            else if (strAction == "50%")
                dOpacity = 0.5;
            else if (strAction == "60%")
                dOpacity = 0.6;
            else if (strAction == "70%")
                dOpacity = 0.7;
            else if (strAction == "80%")
                dOpacity = 0.8;
            else if (strAction == "90%")
                dOpacity = 0.9;
            else
                dOpacity = 1.0;

            // The stored value is applied straight to both the master and the detail mask views,
            // so the two always share one opacity.
            MaskOpacity = dOpacity;
            objContentViewMask_Master.Opacity = MaskOpacity;
            objContentViewMask_Detail.Opacity = MaskOpacity;
        }

        /// <summary>
        /// The value flips only after initialization; the layout is recalculated in every case
        /// through Page_SizeChanged, called with a fresh object and empty event args in place of a
        /// real size event.
        /// </summary>
        protected void ShowPopupMaster_Clicked()
        {
            if (bInitialized == true)
                ShowPopupMaster = !ShowPopupMaster;

            Page_SizeChanged(new System.Object(), new System.EventArgs());
        }

        /// <summary>
        /// Flips LargeText only once initialized; before that it just applies the sizes for the
        /// current value, which lets the same method do the first styling.
        /// </summary>
        protected void LargeText_Clicked_Master()
        {
            if (bInitialized == true)
                LargeText = !LargeText;

            double dStdFontSize;
            double dTitleFontSize;
            double dSmallFontSize;
            double dLargeFontSize;

            // Large text uses 18/18/14/24 for standard/title/small/large and normal text uses
            // 14/14/14/20, so the small size stays at 14 in both.
            if (LargeText == true)
            {
                dStdFontSize = 18.0;
                dTitleFontSize = 18.0;
                dSmallFontSize = 14.0;
                dLargeFontSize = 24.0;
            }
            else
            {
                dStdFontSize = 14.0;
                dTitleFontSize = 14.0;
                dSmallFontSize = 14.0;
                dLargeFontSize = 20.0;
            }

            btnFilter_Master.FontSize = dTitleFontSize;
            btnExtra_Master.FontSize = dLargeFontSize;

            lblNewText.FontSize = dStdFontSize;
            lblNewIndicator.FontSize = dStdFontSize;
            lblModifiedText.FontSize = dStdFontSize;
            lblModifiedIndicator.FontSize = dStdFontSize;
            lblStatus.FontSize = dStdFontSize;

            // Each list entry gets the flag itself rather than a size, so it works out its own
            // font size.
            foreach (EnergyCellData objPage in lstEnergyPages)
            {
                objPage.LargeText = LargeText;
            }

            // The popup menu controls are touched only after initialization.
            if (bInitialized == true)
            {
                lblPopupMenuTitle.FontSize = dStdFontSize;
                btnPopupMenuCancel.FontSize = dTitleFontSize;
            }

            if (bInitialized == true)
            {
                // Every jump button gets the small size, which is the same in both modes.
                btnPopupMenuJumpA.FontSize = dSmallFontSize;
                btnPopupMenuJumpC.FontSize = dSmallFontSize;
                btnPopupMenuJumpE.FontSize = dSmallFontSize;
                btnPopupMenuJumpG.FontSize = dSmallFontSize;
                btnPopupMenuJumpI.FontSize = dSmallFontSize;
                btnPopupMenuJumpK.FontSize = dSmallFontSize;
                btnPopupMenuJumpM.FontSize = dSmallFontSize;
                btnPopupMenuJumpO.FontSize = dSmallFontSize;
                btnPopupMenuJumpQ.FontSize = dSmallFontSize;
                btnPopupMenuJumpS.FontSize = dSmallFontSize;
                btnPopupMenuJumpU.FontSize = dSmallFontSize;
                btnPopupMenuJumpW.FontSize = dSmallFontSize;
                btnPopupMenuJumpY.FontSize = dSmallFontSize;
            }
        }

        #endregion Clicked Methods

        #endregion Methods
    }
}
