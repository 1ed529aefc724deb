/*
 * Builds part of a Xamarin.Forms page for main heating details. Its fields hold the section grids
 * and many label-and-control pairs, and it handles the page's lifecycle and width adjustments.
 * When the page appears, it stores itself in UserInterface.EnergyDetailPage_MainHeating. When it
 * disappears, it calls SetData, clears that static reference and forces a garbage collection. On
 * every size change, Page_SizeChanged picks one of two button widths based on orientation and
 * applies them to a fixed set of controls. Every control field must already hold a created control
 * by the time that handler runs, because the handler dereferences them without null checks.
 */
using System.Collections.Generic;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_MainHeating : ContentPage
    {
        #region Fields

        // For logging and exceptions
        private const string strClassName = "EnergyPage_MainHeating.Detail.xaml.cs";

        // Data is loaded only once
        private Boolean bInitialized = false;

        // Contains the current row count
        private Int32 intRow = -1;

        // Indicates whether SH1 is currently set so or not
        private Boolean bSystem1 = true;

        // Main layout
        private StackLayout objStackLayoutContent1 = null;
        private StackLayout objStackLayoutContent2 = null;

        // Sub-headers
        private Grid objGridSubHeader = null;

        // Content1: Content
        private Grid objGridContent1_HeatingType = null;
        private Grid objGridContent1_SourcePCDF = null;
        private Grid objGridContent1_SH1 = null;
        private Grid objGridContent1_SH2 = null;
        private Grid objGridContent1_SH3 = null;
        private Grid objGridContent1_SH4 = null;
        private Grid objGridContent1_SourceSAP = null;
        private Grid objGridContent1_HeatingSystem2 = null;
        private Grid objGridContent1_Controls = null;
        private Grid objGridContent1_TTZC = null;
        private Grid objGridContent1_WC = null;
        private Grid objGridContent1_OtherDetails = null;
        private Grid objGridContent1_RelatedDetails = null;

        // Content2: FGHRS
        private Grid objGridContent2_FGHRS = null;

        // Content1: Heating Type From PCDF 

        private Label lblSubTitle1_Main = null;

        /// <summary>
        /// Public label fields like this one can be reached from outside the page through the
        /// instance that OnAppearing stores in UserInterface.EnergyDetailPage_MainHeating. The
        /// buttons beside them stay private.
        /// </summary>
        public LabelEx lblPrimaryHeatingType1 = null;
        private ButtonEx btnPrimaryHeatingType1 = null;
        /// <summary>
        /// The Default buttons are never given a width in Page_SizeChanged, so they keep whatever
        /// size they were created with. Only their partner buttons are resized.
        /// </summary>
        private ButtonEx btnPrimaryHeatingType1Default = null;

        public LabelEx lblPrimaryHeatingType2 = null;
        private ButtonEx btnPrimaryHeatingType2 = null;
        private ButtonEx btnPrimaryHeatingType2Default = null;

        public LabelEx lblBoilerSelect = null;
        private ButtonEx btnBoilerSelect = null;
        private ButtonEx btnBoilerSelectDefault = null;

        // Content1: SH1

        private Label lblSubTitle1_Database;

        public LabelEx lblBoilerManufacturer = null;
        private ButtonEx btnBoilerManufacturer = null;

        public LabelEx lblBoilerModel = null;
        private ButtonEx btnBoilerModel = null;

        public LabelEx lblBoilerVersion = null;
        private ButtonEx btnBoilerVersion = null;

        public LabelEx lblBoilerHeatDistributionType = null;
        private ButtonEx btnBoilerHeatDistributionType = null;

        private LabelEx lblBoilerType = null;
        private EditorEx edBoilerType = null;

        private LabelEx lblBoilerEfficiencyDB = null;
        private EntryEx entBoilerEfficiencyDB = null;

        // Content1: SH2

        private Label lblSubTitle1_SH = null;

        private LabelEx lblSHTypes = null;
        private ButtonEx btnSHTypes = null;

        private LabelEx lblSHHighHeatRetention = null;
        private Switch swSHHighHeatRetention = null;

        /// <summary>
        /// The SH1 to SH4 groups share the same shape: quantity, manufacturer, model, version and
        /// efficiency. Page_SizeChanged resizes only the manufacturer, model and version buttons of
        /// each group, not the quantity buttons or efficiency entries.
        /// </summary>
        private LabelEx lblSubTitle1_SH1 = null;

        public LabelEx lblSHQuantity1 = null;
        private ButtonEx btnSHQuantity1 = null;

        public LabelEx lblSHManufacturer1 = null;
        private ButtonEx btnSHManufacturer1 = null;

        public LabelEx lblSHModel1 = null;
        private ButtonEx btnSHModel1 = null;

        public LabelEx lblSHVersion1 = null;
        private ButtonEx btnSHVersion1 = null;

        private LabelEx lblSHEfficiency1 = null;
        private EntryEx entSHEfficiency1 = null;

        private LabelEx lblSubTitle1_SH2 = null;

        public LabelEx lblSHQuantity2 = null;
        private ButtonEx btnSHQuantity2 = null;

        public LabelEx lblSHManufacturer2 = null;
        private ButtonEx btnSHManufacturer2 = null;

        public LabelEx lblSHModel2 = null;
        private ButtonEx btnSHModel2 = null;

        public LabelEx lblSHVersion2 = null;
        private ButtonEx btnSHVersion2 = null;

        private LabelEx lblSHEfficiency2 = null;
        private EntryEx entSHEfficiency2 = null;

        private LabelEx lblSubTitle1_SH3 = null;

        public LabelEx lblSHQuantity3 = null;
        private ButtonEx btnSHQuantity3 = null;

        public LabelEx lblSHManufacturer3 = null;
        private ButtonEx btnSHManufacturer3 = null;

        public LabelEx lblSHModel3 = null;
        private ButtonEx btnSHModel3 = null;

        public LabelEx lblSHVersion3 = null;
        private ButtonEx btnSHVersion3 = null;

        private LabelEx lblSHEfficiency3 = null;
        private EntryEx entSHEfficiency3 = null;

        private LabelEx lblSubTitle1_SH4 = null;

        public LabelEx lblSHQuantity4 = null;
        private ButtonEx btnSHQuantity4 = null;

        public LabelEx lblSHManufacturer4 = null;
        private ButtonEx btnSHManufacturer4 = null;

        public LabelEx lblSHModel4 = null;
        private ButtonEx btnSHModel4 = null;

        public LabelEx lblSHVersion4 = null;
        private ButtonEx btnSHVersion4 = null;

        private LabelEx lblSHEfficiency4 = null;
        private EntryEx entSHEfficiency4 = null;

        // Content1: Heating Type From List

        private Label lblSubTitle1_List = null;

        public LabelEx lblPrimaryHeatingType3 = null;
        private ButtonEx btnPrimaryHeatingType3 = null;

        public LabelEx lblPrimaryHeatingType4 = null;
        private ButtonEx btnPrimaryHeatingType4 = null;

        // Content1: Source SAP

        private LabelEx lblBoilerEfficiencySAP = null;
        private EntryEx entBoilerEfficiencySAP = null;

        // Content1: Heating System 2

        private Label lblSubTitle1_HeatingSystem2 = null;

        private LabelEx lblBoilerDHWOnly_2 = null;
        private Switch swBoilerDHWOnly_2 = null;

        public LabelEx lblBoilerFraction_2 = null;
        private ButtonEx btnBoilerFraction_2 = null;
        /// <summary>
        /// These four fixed-fraction buttons and btnBoilerFraction_2 are not touched by
        /// Page_SizeChanged.
        /// </summary>
        private ButtonEx btnBoilerFraction_2_25 = null;
        private ButtonEx btnBoilerFraction_2_50 = null;
        private ButtonEx btnBoilerFraction_2_75 = null;
        private ButtonEx btnBoilerFraction_2_100 = null;

        private LabelEx lblHeatingSeparate = null;
        private Switch swHeatingSeparate = null;

        // Content1: Controls

        private Label lblSubTitle1_Controls = null;

        public LabelEx lblPrimaryHeatingControlType = null;
        private ButtonEx btnPrimaryHeatingControlType = null;
        private LabelEx lblControlError = null;

        // Content1: Thermostatic Temperature Zone Control

        private Label lblSubTitle1_TTZC = null;

        private LabelEx lblTTZCPresent = null;
        private Switch swTTZCPresent = null;

        public LabelEx lblTTZCManufacturer = null;
        private ButtonEx btnTTZCManufacturer = null;

        public LabelEx lblTTZCModel = null;
        private ButtonEx btnTTZCModel = null;

        public LabelEx lblTTZCVersion = null;
        private ButtonEx btnTTZCVersion = null;

        private LabelEx lblTTZCType = null;
        private EntryEx entTTZCType = null;

        // Content1: Water Charging

        private Label lblSubTitle1_WC = null;

        private LabelEx lblWCPresent = null;
        private Switch swWCPresent = null;

        public LabelEx lblWCManufacturer = null;
        private ButtonEx btnWCManufacturer = null;

        public LabelEx lblWCModel = null;
        private ButtonEx btnWCModel = null;

        public LabelEx lblWCVersion = null;
        private ButtonEx btnWCVersion = null;

        private LabelEx lblWCType = null;
        private EntryEx entWCType = null;

        // Content1: Other Details

        private Label lblSubTitle1_OtherDetails = null;

        public LabelEx lblFlueType = null;
        private ButtonEx btnFlueType = null;
        private ButtonEx btnFlueTypeDefault = null;

        private LabelEx lblFanAssistedPresent = null;
        private Switch swFanAssistedPresent = null;

        public LabelEx lblPrimaryHeatingEmitterType = null;
        private ButtonEx btnPrimaryHeatingEmitterType = null;
        private ButtonEx btnPrimaryHeatingEmitterTypeDefault = null;

        public LabelEx lblPumpAge = null;
        private ButtonEx btnPumpAge = null;
        private ButtonEx btnPumpAgeDefault = null;

        private LabelEx lblMCSCertificatePresent = null;
        private Switch swMCSCertificatePresent = null;

        public LabelEx lblDesignFlowTemperature = null;
        private ButtonEx btnDesignFlowTemperature = null;
        private ButtonEx btnDesignFlowTemperatureDefault = null;

        // Content1: Related Details

        private Label lblSubTitle1_RelatedDetails = null;

        public LabelEx lblMeterType = null;
        private ButtonEx btnMeterType = null;
        private ButtonEx btnMeterTypeDefault = null;

        private LabelEx lblMainsGasAvailable = null;
        private Switch swMainsGasAvailable = null;

        private LabelEx lblNoOfOpenChimneys = null;
        private ButtonEx btnNoOfOpenChimneys = null;
        private ButtonEx btnNoOfOpenChimneysDefault = null;

        // Content2: FGHRS

        private Label lblSubTitle2_Main;
        private Label lblFGHRSStatus;
        private LabelEx lblFGHRSPresent = null;
        private Switch swFGHRSPresent = null;

        public LabelEx lblFGHRSManufacturer = null;
        private ButtonEx btnFGHRSManufacturer = null;

        public LabelEx lblFGHRSModel = null;
        private ButtonEx btnFGHRSModel = null;

        public LabelEx lblFGHRSVersion = null;
        private ButtonEx btnFGHRSVersion = null;

        private LabelEx lblFGHRSCloseCoupledStore;
        private Switch swFGHRSCloseCoupledStore = null;

        // PCDF 993 FGHRS PV

        private Label lblSubTitle2_FGHRSPVTitle;
        /// <summary>
        /// Fields declared without an initializer, like these PV fields, still start as null. They
        /// behave the same as the fields explicitly set to null above.
        /// </summary>
        private LabelEx lblFGHRSPVPresent;
        private Switch swFGHRSPVPresent;

        public LabelEx lblFGHRSPVPower;
        private EntryEx entFGHRSPVPower;

        public LabelEx lblFGHRSPVAngle;
        private ButtonEx btnFGHRSPVAngle;

        public LabelEx lblFGHRSPVOrientation;
        private ButtonEx btnFGHRSPVOrientation;

        public LabelEx lblFGHRSPVShading;
        private ButtonEx btnFGHRSPVShading;

        // Data
        private EntityRdSAPData_994_1 objEntity1;
        private EntityRdSAPData_994_2 objEntity2;
        private EntityRdSAPData_994_3 objEntity3;

        #endregion

        #region Initialize

        // Executed when the page is about to appear
        public void OnAppearing_Execute()
        {
            // OnAppearing is protected, so this public wrapper lets other code run the same
            // registration step without waiting for the platform to raise the event.
            OnAppearing();
        }


        /// <summary>
        /// Each time this runs, the static reference is replaced with this instance, so the most
        /// recently appeared page is the one other code reaches.
        /// </summary>
        protected override void OnAppearing()
        {
            // The base implementation runs first, then the instance is registered.
            base.OnAppearing();

            // A new instance of this page is shown when this event occurs.
            UserInterface.EnergyDetailPage_MainHeating = this;

        } // OnAppearing


        /// <summary>
        /// The order matters here. SetData runs while the page and its controls are still
        /// registered. After that the static reference is cleared, so other code stops reaching a
        /// page that is going away.
        /// </summary>
        protected override void OnDisappearing()
        {
            // The base implementation is called before the page writes its data and unregisters
            // itself.
            base.OnDisappearing();

            // Write the data to the database
            SetData();

            // This instance of this page will soon be destroyed 
            UserInterface.EnergyDetailPage_MainHeating = null;

            // Collect garbage
            System.GC.Collect();
        }

        #endregion

        #region Control Events

        /// <summary>
        /// This handler runs on every size change, including rotation. It assumes every control it
        /// touches has already been created; any one still null at that point stops it with a
        /// NullReferenceException.
        /// </summary>
        private void Page_SizeChanged(Object sender, EventArgs e)
        {
            // Button widths, specifically on mobile, need to be set to fit Landscape or Portrait
            Double dblBtnWidth;
            // The two widths always differ by 175: 470 vs 295 in landscape and 535 vs 360 in
            // portrait. dblBtnWidth goes only to buttons that have a ...Default partner field.
            // dblBtnWidthFGHRS goes to the lookup buttons for boiler, storage heater, TTZC, water
            // charging and FGHRS, despite its name.
            Double dblBtnWidthFGHRS;

            // Both landscape widths are smaller than the portrait ones. For example, rotating to
            // landscape shrinks a lookup button from 535 to 470.
            if ( UserInterface.IsOrientationLandscape() )
            {
                // Landscape
                dblBtnWidthFGHRS = 470.0;
                dblBtnWidth = 295.0;
            }
            else
            {
                // Portrait
                dblBtnWidthFGHRS = 535.0;
                dblBtnWidth = 360.0;
            }

            // These three buttons from the heating type section each have a Default partner, so
            // they take the narrower width.
            btnPrimaryHeatingType1.WidthRequest = dblBtnWidth;
            btnPrimaryHeatingType2.WidthRequest = dblBtnWidth;
            btnBoilerSelect.WidthRequest = dblBtnWidth;

            // The boiler database rows use the wider width. The boiler type editor is sized along
            // with them, so it lines up with the buttons above it.
            btnBoilerManufacturer.WidthRequest = dblBtnWidthFGHRS;
            btnBoilerModel.WidthRequest = dblBtnWidthFGHRS;
            btnBoilerVersion.WidthRequest = dblBtnWidthFGHRS;
            btnBoilerHeatDistributionType.WidthRequest = dblBtnWidthFGHRS;
            edBoilerType.WidthRequest = dblBtnWidthFGHRS;

            // Storage heater group 1. Groups 2 to 4 below follow the same pattern.
            btnSHManufacturer1.WidthRequest = dblBtnWidthFGHRS;
            btnSHModel1.WidthRequest = dblBtnWidthFGHRS;
            btnSHVersion1.WidthRequest = dblBtnWidthFGHRS;

            btnSHManufacturer2.WidthRequest = dblBtnWidthFGHRS;
            btnSHModel2.WidthRequest = dblBtnWidthFGHRS;
            btnSHVersion2.WidthRequest = dblBtnWidthFGHRS;

            btnSHManufacturer3.WidthRequest = dblBtnWidthFGHRS;
            btnSHModel3.WidthRequest = dblBtnWidthFGHRS;
            btnSHVersion3.WidthRequest = dblBtnWidthFGHRS;

            btnSHManufacturer4.WidthRequest = dblBtnWidthFGHRS;
            btnSHModel4.WidthRequest = dblBtnWidthFGHRS;
            btnSHVersion4.WidthRequest = dblBtnWidthFGHRS;

            // These two list-based heating type buttons take the wider width, unlike types 1 and
            // 2, which have Default partners.
            btnPrimaryHeatingType3.WidthRequest = dblBtnWidthFGHRS;
            btnPrimaryHeatingType4.WidthRequest = dblBtnWidthFGHRS;

            // The control type button has no Default partner, so it takes the wider width.
            btnPrimaryHeatingControlType.WidthRequest = dblBtnWidthFGHRS;

            // The TTZC entry is sized with its lookup buttons so the whole block lines up at one
            // width.
            btnTTZCManufacturer.WidthRequest = dblBtnWidthFGHRS;
            btnTTZCModel.WidthRequest = dblBtnWidthFGHRS;
            btnTTZCVersion.WidthRequest = dblBtnWidthFGHRS;
            entTTZCType.WidthRequest = dblBtnWidthFGHRS;

            // The water charging block mirrors the TTZC block, including resizing its type entry.
            btnWCManufacturer.WidthRequest = dblBtnWidthFGHRS;
            btnWCModel.WidthRequest = dblBtnWidthFGHRS;
            btnWCVersion.WidthRequest = dblBtnWidthFGHRS;
            entWCType.WidthRequest = dblBtnWidthFGHRS;

            // Each of these five buttons has a Default partner field, which is why they take the
            // narrower width. btnNoOfOpenChimneys also has a Default partner but is not resized
            // here.
            btnFlueType.WidthRequest = dblBtnWidth;
            btnPrimaryHeatingEmitterType.WidthRequest = dblBtnWidth;
            btnPumpAge.WidthRequest = dblBtnWidth;
            btnDesignFlowTemperature.WidthRequest = dblBtnWidth;
            btnMeterType.WidthRequest = dblBtnWidth;

            // FGHRS lookup buttons in the second content area use the same wider width as the
            // boiler lookups.
            btnFGHRSManufacturer.WidthRequest = dblBtnWidthFGHRS;
            btnFGHRSModel.WidthRequest = dblBtnWidthFGHRS;
            btnFGHRSVersion.WidthRequest = dblBtnWidthFGHRS;

            // The PV angle, orientation and shading buttons are resized, but the PV power entry is
            // not.
            btnFGHRSPVAngle.WidthRequest = dblBtnWidthFGHRS;
            btnFGHRSPVOrientation.WidthRequest = dblBtnWidthFGHRS;
            btnFGHRSPVShading.WidthRequest = dblBtnWidthFGHRS;

        } // Page_SizeChanged

        #endregion

    } // Energy_Detail_MainHeating
}
