/*
 * Dispatches a calculator popup callback to one detail page and then revalidates that page's data.
 * The single method reads two fields of this partial class: intPageIndex picks which detail page
 * object to fetch from UserInterface, and intCalculatorType picks which Callback method to invoke
 * on it. After the callback, ValidateData is run for the same page index with the flags false and
 * true. Nothing here sets or resets either field, so both must hold the current popup's values
 * before this method is called. A page index with no branch makes the whole call a no-op.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Common;
using static DralaVio.ViewModels.PopupMenu;

namespace DralaVio.Pages
{
    public partial class Energy_Master : ContentPage
    {
        #region CalculatorViewModel External

        /// <summary>
        /// Walks an if/else-if chain on intPageIndex, so at most one page branch runs per call, and
        /// inside that branch a second chain on intCalculatorType fires at most one callback. For
        /// example, with intPageIndex 7 and intCalculatorType Energy_ThirdFloorHeight, the
        /// dimensions page runs Callback_entThirdFloorHeight and then ValidateData(7, false, true)
        /// is called. Indexes without a branch here, such as 16, 17, 18 or 22, return without
        /// calling any callback or ValidateData.
        /// </summary>
        protected void ValidatePopup_CalculatorController()
        {
            // Page index 5 maps to the flats and maisonettes detail page, which has only one
            // calculator field handled here.
            if (intPageIndex == 5)
            {
                // Each branch fetches its page through a UserInterface property at call time
                // instead of holding its own reference, so it acts on whatever instance
                // UserInterface exposes at that moment.
                Energy_Detail_FlatsAndMaisonettes energyDetailPage = UserInterface.EnergyDetailPage_FlatsAndMaisonettes;

                // For any calculator type other than the block wall length, no callback runs, but
                // the validation below still does.
                if (intCalculatorType == CalculatorType.Energy_BlockWallLength) { energyDetailPage.Callback_entBlockWallLength(); }

                // In every branch ValidateData comes after the callback, so anything the callback
                // changes is already in place when validation runs.
                ValidateData(5, false, true);
            }
            else if (intPageIndex == 6)
            {
                // Page index 6 is the walls page, whose six calculator types cover main and
                // alternative wall U-values and thicknesses, the party wall U-value and the
                // alternative wall area.
                Energy_Detail_Walls energyDetailPage = UserInterface.EnergyDetailPage_Walls;

                // Only the first matching type fires, and a type that belongs to another page
                // falls through the whole chain without a callback.
                if (intCalculatorType == CalculatorType.Energy_WallUValueMain) { energyDetailPage.Callback_entWallUValueMain(); }
                else if (intCalculatorType == CalculatorType.Energy_WallThicknessMain) { energyDetailPage.Callback_entWallThicknessMain(); }
                else if (intCalculatorType == CalculatorType.Energy_PartyWallUValue) { energyDetailPage.Callback_entPartyWallUValue(); }
                else if (intCalculatorType == CalculatorType.Energy_WallUValueAlt) { energyDetailPage.Callback_entWallUValueAlt(); }
                else if (intCalculatorType == CalculatorType.Energy_WallThicknessAlt) { energyDetailPage.Callback_entWallThicknessAlt(); }
                else if (intCalculatorType == CalculatorType.Energy_WallAreaAlt) { energyDetailPage.Callback_entWallAreaAlt(); }

                // Runs even when no wall callback matched, because it sits outside the type chain.
                ValidateData(6, false, true);
            }
            else if (intPageIndex == 7)
            {
                // Page index 7 is the dimensions page, with area, height, perimeter and PW length
                // callbacks for each floor from ground to seventh, plus the roof floor area.
                Energy_Detail_Dimensions energyDetailPage = UserInterface.EnergyDetailPage_Dimensions;

                // Each floor repeats the same four checks, so adding a floor means adding four
                // type tests here along with the matching Callback methods on the dimensions page.
                if (intCalculatorType == CalculatorType.Energy_GroundFloorArea) { energyDetailPage.Callback_entGroundFloorArea(); }
                else if (intCalculatorType == CalculatorType.Energy_GroundFloorHeight) { energyDetailPage.Callback_entGroundFloorHeight(); }
                else if (intCalculatorType == CalculatorType.Energy_GroundFloorPerimeter) { energyDetailPage.Callback_entGroundFloorPerimeter(); }
                else if (intCalculatorType == CalculatorType.Energy_GroundFloorPWLength) { energyDetailPage.Callback_entGroundFloorPWLength(); }
                else if (intCalculatorType == CalculatorType.Energy_FirstFloorArea) { energyDetailPage.Callback_entFirstFloorArea(); }
                else if (intCalculatorType == CalculatorType.Energy_FirstFloorHeight) { energyDetailPage.Callback_entFirstFloorHeight(); }
                else if (intCalculatorType == CalculatorType.Energy_FirstFloorPerimeter) { energyDetailPage.Callback_entFirstFloorPerimeter(); }
                else if (intCalculatorType == CalculatorType.Energy_FirstFloorPWLength) { energyDetailPage.Callback_entFirstFloorPWLength(); }
                else if (intCalculatorType == CalculatorType.Energy_SecondFloorArea) { energyDetailPage.Callback_entSecondFloorArea(); }
                else if (intCalculatorType == CalculatorType.Energy_SecondFloorHeight) { energyDetailPage.Callback_entSecondFloorHeight(); }
                else if (intCalculatorType == CalculatorType.Energy_SecondFloorPerimeter) { energyDetailPage.Callback_entSecondFloorPerimeter(); }
                else if (intCalculatorType == CalculatorType.Energy_SecondFloorPWLength) { energyDetailPage.Callback_entSecondFloorPWLength(); }
                else if (intCalculatorType == CalculatorType.Energy_ThirdFloorArea) { energyDetailPage.Callback_entThirdFloorArea(); }
                else if (intCalculatorType == CalculatorType.Energy_ThirdFloorHeight) { energyDetailPage.Callback_entThirdFloorHeight(); }
                else if (intCalculatorType == CalculatorType.Energy_ThirdFloorPerimeter) { energyDetailPage.Callback_entThirdFloorPerimeter(); }
                else if (intCalculatorType == CalculatorType.Energy_ThirdFloorPWLength) { energyDetailPage.Callback_entThirdFloorPWLength(); }
                else if (intCalculatorType == CalculatorType.Energy_FourthFloorArea) { energyDetailPage.Callback_entFourthFloorArea(); }
                else if (intCalculatorType == CalculatorType.Energy_FourthFloorHeight) { energyDetailPage.Callback_entFourthFloorHeight(); }
                else if (intCalculatorType == CalculatorType.Energy_FourthFloorPerimeter) { energyDetailPage.Callback_entFourthFloorPerimeter(); }
                else if (intCalculatorType == CalculatorType.Energy_FourthFloorPWLength) { energyDetailPage.Callback_entFourthFloorPWLength(); }
                else if (intCalculatorType == CalculatorType.Energy_FifthFloorArea) { energyDetailPage.Callback_entFifthFloorArea(); }
                else if (intCalculatorType == CalculatorType.Energy_FifthFloorHeight) { energyDetailPage.Callback_entFifthFloorHeight(); }
                else if (intCalculatorType == CalculatorType.Energy_FifthFloorPerimeter) { energyDetailPage.Callback_entFifthFloorPerimeter(); }
                else if (intCalculatorType == CalculatorType.Energy_FifthFloorPWLength) { energyDetailPage.Callback_entFifthFloorPWLength(); }
                else if (intCalculatorType == CalculatorType.Energy_SixthFloorArea) { energyDetailPage.Callback_entSixthFloorArea(); }
                else if (intCalculatorType == CalculatorType.Energy_SixthFloorHeight) { energyDetailPage.Callback_entSixthFloorHeight(); }
                else if (intCalculatorType == CalculatorType.Energy_SixthFloorPerimeter) { energyDetailPage.Callback_entSixthFloorPerimeter(); }
                else if (intCalculatorType == CalculatorType.Energy_SixthFloorPWLength) { energyDetailPage.Callback_entSixthFloorPWLength(); }
                else if (intCalculatorType == CalculatorType.Energy_SeventhFloorArea) { energyDetailPage.Callback_entSeventhFloorArea(); }
                else if (intCalculatorType == CalculatorType.Energy_SeventhFloorHeight) { energyDetailPage.Callback_entSeventhFloorHeight(); }
                else if (intCalculatorType == CalculatorType.Energy_SeventhFloorPerimeter) { energyDetailPage.Callback_entSeventhFloorPerimeter(); }
                else if (intCalculatorType == CalculatorType.Energy_SeventhFloorPWLength) { energyDetailPage.Callback_entSeventhFloorPWLength(); }
                else if (intCalculatorType == CalculatorType.Energy_RoofFloorArea) { energyDetailPage.Callback_entRoofFloorArea(); }

                // For example, Energy_RoofFloorArea reaches the last test of the chain, runs
                // Callback_entRoofFloorArea, and then this call validates page 7.
                ValidateData(7, false, true);
            }
            else if (intPageIndex == 8)
            {
                // Page index 8 is the windows page.
                Energy_Detail_Windows energyDetailPage = UserInterface.EnergyDetailPage_Windows;

                // Main and non-main glazing U-values and G-values are distinct calculator types,
                // and each has its own callback.
                if (intCalculatorType == CalculatorType.Energy_DoubleGlazingUValueMain) { energyDetailPage.Callback_entDoubleGlazingUValueMain(); }
                else if (intCalculatorType == CalculatorType.Energy_DoubleGlazingGValueMain) { energyDetailPage.Callback_entDoubleGlazingGValueMain(); }
                else if (intCalculatorType == CalculatorType.Energy_WindowArea) { energyDetailPage.Callback_entWindowArea(); }
                else if (intCalculatorType == CalculatorType.Energy_DoubleGlazingUValue) { energyDetailPage.Callback_entDoubleGlazingUValue(); }
                else if (intCalculatorType == CalculatorType.Energy_DoubleGlazingGValue) { energyDetailPage.Callback_entDoubleGlazingGValue(); }

                // Validates page 8 after any windows callback, or on its own when none matched.
                ValidateData(8, false, true);
            }
            else if (intPageIndex == 9)
            {
                // Page index 9 is the doors page, with a single calculator field for the insulated
                // doors U-value.
                Energy_Detail_Doors energyDetailPage = UserInterface.EnergyDetailPage_Doors;

                // Any other calculator type skips the callback and leaves only the validation
                // step.
                if (intCalculatorType == CalculatorType.Energy_InsulatedDoorsUValue) { energyDetailPage.Callback_entInsulatedDoorsUValue(); }

                // Follows the same validation pattern as the other pages, here with index 9.
                ValidateData(9, false, true);
            }
            else if (intPageIndex == 10)
            {
                // Page index 10 is the floors page, covering the ground floor and exposed floor
                // U-values.
                Energy_Detail_Floors energyDetailPage = UserInterface.EnergyDetailPage_Floors;

                // The callbacks on this page and the pages after it have no ent prefix, so a new
                // entry must use the exact method name that the target page declares.
                if (intCalculatorType == CalculatorType.Energy_GroundFloorUValue) { energyDetailPage.Callback_GroundFloorUValue(); }
                else if (intCalculatorType == CalculatorType.Energy_ExposedFloorUValue) { energyDetailPage.Callback_ExposedFloorUValue(); }

                // Revalidates page 10.
                ValidateData(10, false, true);
            }
            else if (intPageIndex == 11)
            {
                // Page index 11 is the roofs page, with only the roof U-value calculator.
                Energy_Detail_Roofs energyDetailPage = UserInterface.EnergyDetailPage_Roofs;

                // The roof U-value callback runs only for that exact calculator type.
                if (intCalculatorType == CalculatorType.Energy_RoofUValue) { energyDetailPage.Callback_RoofUValue(); }

                // Revalidates page 11 even when no roof callback matched.
                ValidateData(11, false, true);
            }
            else if (intPageIndex == 12)
            {
                // Page index 12 is the rooms-in-roof page, whose sixteen calculator types cover
                // ceiling, slope, stud and gable, each with an area and a U-value for entries 1
                // and 2.
                Energy_Detail_RoomsInRoof energyDetailPage = UserInterface.EnergyDetailPage_RoomsInRoof;

                // The areas for all four surfaces come first and the U-values follow, each with
                // variants 1 and 2. For example, Energy_RoomsInRoofGableUValue2 is the final test
                // and runs Callback_RoomsInRoofGableUValue2.
                if (intCalculatorType == CalculatorType.Energy_RoomsInRoofCeilingArea1) { energyDetailPage.Callback_RoomsInRoofCeilingArea1(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofCeilingArea2) { energyDetailPage.Callback_RoomsInRoofCeilingArea2(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofSlopeArea1) { energyDetailPage.Callback_RoomsInRoofSlopeArea1(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofSlopeArea2) { energyDetailPage.Callback_RoomsInRoofSlopeArea2(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofStudArea1) { energyDetailPage.Callback_RoomsInRoofStudArea1(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofStudArea2) { energyDetailPage.Callback_RoomsInRoofStudArea2(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofGableArea1) { energyDetailPage.Callback_RoomsInRoofGableArea1(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofGableArea2) { energyDetailPage.Callback_RoomsInRoofGableArea2(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofCeilingUValue1) { energyDetailPage.Callback_RoomsInRoofCeilingUValue1(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofCeilingUValue2) { energyDetailPage.Callback_RoomsInRoofCeilingUValue2(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofSlopeUValue1) { energyDetailPage.Callback_RoomsInRoofSlopeUValue1(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofSlopeUValue2) { energyDetailPage.Callback_RoomsInRoofSlopeUValue2(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofStudUValue1) { energyDetailPage.Callback_RoomsInRoofStudUValue1(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofStudUValue2) { energyDetailPage.Callback_RoomsInRoofStudUValue2(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofGableUValue1) { energyDetailPage.Callback_RoomsInRoofGableUValue1(); }
                else if (intCalculatorType == CalculatorType.Energy_RoomsInRoofGableUValue2) { energyDetailPage.Callback_RoomsInRoofGableUValue2(); }

                // Revalidates page 12 after any rooms-in-roof callback.
                ValidateData(12, false, true);
            }
            else if (intPageIndex == 13)
            {
                // Page index 13 is the conservatory page, with area and perimeter calculators.
                Energy_Detail_Conservatory energyDetailPage = UserInterface.EnergyDetailPage_Conservatory;

                // Area and perimeter have separate callbacks, and any other type reaches neither
                // of them.
                if (intCalculatorType == CalculatorType.Energy_ConservatoryArea) { energyDetailPage.Callback_ConservatoryArea(); }
                else if (intCalculatorType == CalculatorType.Energy_ConservatoryPerimeter) { energyDetailPage.Callback_ConservatoryPerimeter(); }

                // Revalidates page 13.
                ValidateData(13, false, true);
            }
            else if (intPageIndex == 14 || intPageIndex == 15)
            {
                // Page indexes 14 and 15 share one branch because both use the same main heating
                // detail page from UserInterface.
                Energy_Detail_MainHeating energyDetailPage = UserInterface.EnergyDetailPage_MainHeating;

                // The FGHRS PV power callback is the only calculator handled for either index, so
                // it runs the same way for 14 and for 15.
                if (intCalculatorType == CalculatorType.Energy_FGHRSPVPower) { energyDetailPage.Callback_FGHRSPVPower(); }

                // Validation must target the index that is actually current, so the shared branch
                // chooses 14 or 15 here. For example, index 15 with Energy_FGHRSPVPower runs the
                // callback and then ValidateData(15, false, true).
                if (intPageIndex == 14) { ValidateData(14, false, true); }
                else { ValidateData(15, false, true); }
            }
            else if (intPageIndex == 19)
            {
                // Page index 19 is the water heating page. Indexes 16 to 18 have no branch, so a
                // calculator callback on those pages does nothing at all.
                Energy_Detail_WaterHeating energyDetailPage = UserInterface.EnergyDetailPage_WaterHeating;

                // Only the other cylinder size calculator is handled on this page.
                if (intCalculatorType == CalculatorType.Energy_OtherCylinderSize) { energyDetailPage.Callback_OtherCylinderSize(); }

                // Revalidates page 19.
                ValidateData(19, false, true);
            }
            else if (intPageIndex == 20)
            {
                // Page index 20 is the energy saving page, covering solar heating, PV power and WT
                // fields.
                Energy_Detail_EnergySaving energyDetailPage = UserInterface.EnergyDetailPage_EnergySaving;

                // Numbered variants such as Energy_PVPower, Energy_PVPower2 and Energy_PVPower3
                // are separate types with separate callbacks, so each one has to be listed on its
                // own.
                if (intCalculatorType == CalculatorType.Energy_SolarHeatingArea) { energyDetailPage.Callback_SolarHeatingArea(); }
                else if (intCalculatorType == CalculatorType.Energy_SolarHeatingZLCEfficiency) { energyDetailPage.Callback_SolarHeatingZLCEfficiency(); }
                else if (intCalculatorType == CalculatorType.Energy_SolarHeatingAreaCollectorHeatLoss) { energyDetailPage.Callback_SolarHeatingAreaCollectorHeatLoss(); }
                else if (intCalculatorType == CalculatorType.Energy_SolarHeatingAreaCollectorHeatLoss2) { energyDetailPage.Callback_SolarHeatingAreaCollectorHeatLoss2(); }
                else if (intCalculatorType == CalculatorType.Energy_SolarHeatingStorageVolume) { energyDetailPage.Callback_SolarHeatingStorageVolume(); }
                else if (intCalculatorType == CalculatorType.Energy_PVPower) { energyDetailPage.Callback_PVPower(); }
                else if (intCalculatorType == CalculatorType.Energy_PVPower2) { energyDetailPage.Callback_PVPower2(); }
                else if (intCalculatorType == CalculatorType.Energy_PVPower3) { energyDetailPage.Callback_PVPower3(); }
                else if (intCalculatorType == CalculatorType.Energy_WTRotorDiameter) { energyDetailPage.Callback_WTRotorDiameter(); }
                else if (intCalculatorType == CalculatorType.Energy_WTTurbineHeight) { energyDetailPage.Callback_WTTurbineHeight(); }

                // Revalidates page 20.
                ValidateData(20, false, true);
            }
            else if (intPageIndex == 21)
            {
                // Page index 21 is the special features page.
                Energy_Detail_SpecialFeatures energyDetailPage = UserInterface.EnergyDetailPage_SpecialFeatures;

                // Besides the energy and CO2 saved and used, the twelve NTACR types run from 1 to
                // 12, and each maps to the callback with the same number.
                if (intCalculatorType == CalculatorType.Energy_NTEnergySaved) { energyDetailPage.Callback_NTEnergySaved(); }
                else if (intCalculatorType == CalculatorType.Energy_NTCO2Saved) { energyDetailPage.Callback_NTCO2Saved(); }
                else if (intCalculatorType == CalculatorType.Energy_NTEnergyUsed) { energyDetailPage.Callback_NTEnergyUsed(); }
                else if (intCalculatorType == CalculatorType.Energy_NTCO2Used) { energyDetailPage.Callback_NTCO2Used(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR1) { energyDetailPage.Callback_NTACR1(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR2) { energyDetailPage.Callback_NTACR2(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR3) { energyDetailPage.Callback_NTACR3(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR4) { energyDetailPage.Callback_NTACR4(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR5) { energyDetailPage.Callback_NTACR5(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR6) { energyDetailPage.Callback_NTACR6(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR7) { energyDetailPage.Callback_NTACR7(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR8) { energyDetailPage.Callback_NTACR8(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR9) { energyDetailPage.Callback_NTACR9(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR10) { energyDetailPage.Callback_NTACR10(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR11) { energyDetailPage.Callback_NTACR11(); }
                else if (intCalculatorType == CalculatorType.Energy_NTACR12) { energyDetailPage.Callback_NTACR12(); }

                // Revalidates page 21. Indexes 22 to 38 have no branch.
                ValidateData(21, false, true);
            }
            else if (intPageIndex == 39)
            {
                // Page index 39 moves to the OA pages and fetches the occupants page from a
                // separate EnergyOADetailPage property on UserInterface.
                EnergyOA_Detail_Occupants energyOADetailPage = UserInterface.EnergyOADetailPage_Occupants;

                // Showers per day and baths per day each have their own callback.
                if (intCalculatorType == CalculatorType.OA_NoOfShowersPerDay) { energyOADetailPage.Callback_OA_NoOfShowersPerDay(); }
                else if (intCalculatorType == CalculatorType.OA_NoOfBathsPerDay) { energyOADetailPage.Callback_OA_NoOfBathsPerDay(); }

                // Revalidates page 39. Indexes 40 to 43 have no branch.
                ValidateData(39, false, true);
            }
            else if (intPageIndex == 44)
            {
                // Page index 44 is the OA fuel bill page, the last branch in the chain.
                EnergyOA_Detail_FuelBill energyOADetailPage = UserInterface.EnergyOADetailPage_FuelBill;

                // The tests are grouped by fuel: standard electricity, off-peak electricity, gas,
                // community and other fuel. Numbered groups such as Gas1 and Gas2 are distinct
                // types with their own callbacks. For example, OA_Gas2_UnitPrice1 runs
                // Callback_OA_Gas2_UnitPrice1, and then page 44 is validated.
                if (intCalculatorType == CalculatorType.OA_ElectricityStandard_EnergyUsed) { energyOADetailPage.Callback_OA_ElectricityStandard_EnergyUsed(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityStandard_Period) { energyOADetailPage.Callback_OA_ElectricityStandard_Period(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityStandard_EnergyGeneratedPV) { energyOADetailPage.Callback_OA_ElectricityStandard_EnergyGeneratedPV(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityStandard_EnergyGeneratedMC) { energyOADetailPage.Callback_OA_ElectricityStandard_EnergyGeneratedMC(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityStandard_EnergyGeneratedWT) { energyOADetailPage.Callback_OA_ElectricityStandard_EnergyGeneratedWT(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityStandard1_StandingChargeCost) { energyOADetailPage.Callback_OA_ElectricityStandard1_StandingChargeCost(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityStandard1_UnitPrice) { energyOADetailPage.Callback_OA_ElectricityStandard1_UnitPrice(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityStandard2_NoOfUnits1) { energyOADetailPage.Callback_OA_ElectricityStandard2_NoOfUnits1(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityStandard2_UnitPrice1) { energyOADetailPage.Callback_OA_ElectricityStandard2_UnitPrice1(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityStandard2_UnitPrice2) { energyOADetailPage.Callback_OA_ElectricityStandard2_UnitPrice2(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityOffPeak_HighRateEnergyUsed) { energyOADetailPage.Callback_OA_ElectricityOffPeak_HighRateEnergyUsed(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityOffPeak_LowRateEnergyUsed) { energyOADetailPage.Callback_OA_ElectricityOffPeak_LowRateEnergyUsed(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityOffPeak_Period) { energyOADetailPage.Callback_OA_ElectricityOffPeak_Period(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityOffPeak1_StandingChargeCost) { energyOADetailPage.Callback_OA_ElectricityOffPeak1_StandingChargeCost(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityOffPeak1_HighRateUnitPrice) { energyOADetailPage.Callback_OA_ElectricityOffPeak1_HighRateUnitPrice(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityOffPeak1_LowRateUnitPrice) { energyOADetailPage.Callback_OA_ElectricityOffPeak1_LowRateUnitPrice(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityOffPeak2_HighRateNoOfUnits1) { energyOADetailPage.Callback_OA_ElectricityOffPeak2_HighRateNoOfUnits1(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityOffPeak2_HighRateUnitPrice1) { energyOADetailPage.Callback_OA_ElectricityOffPeak2_HighRateUnitPrice1(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityOffPeak2_HighRateUnitPrice2) { energyOADetailPage.Callback_OA_ElectricityOffPeak2_HighRateUnitPrice2(); }
                else if (intCalculatorType == CalculatorType.OA_ElectricityOffPeak2_LowRateUnitPrice) { energyOADetailPage.Callback_OA_ElectricityOffPeak2_LowRateUnitPrice(); }
                else if (intCalculatorType == CalculatorType.OA_Gas_EnergyUsed) { energyOADetailPage.Callback_OA_Gas_EnergyUsed(); }
                else if (intCalculatorType == CalculatorType.OA_Gas_Period) { energyOADetailPage.Callback_OA_Gas_Period(); }
                else if (intCalculatorType == CalculatorType.OA_Gas1_StandingChargeCost) { energyOADetailPage.Callback_OA_Gas1_StandingChargeCost(); }
                else if (intCalculatorType == CalculatorType.OA_Gas1_UnitPrice) { energyOADetailPage.Callback_OA_Gas1_UnitPrice(); }
                else if (intCalculatorType == CalculatorType.OA_Gas2_NoOfUnits1) { energyOADetailPage.Callback_OA_Gas2_NoOfUnits1(); }
                else if (intCalculatorType == CalculatorType.OA_Gas2_UnitPrice1) { energyOADetailPage.Callback_OA_Gas2_UnitPrice1(); }
                else if (intCalculatorType == CalculatorType.OA_Gas2_UnitPrice2) { energyOADetailPage.Callback_OA_Gas2_UnitPrice2(); }
                else if (intCalculatorType == CalculatorType.OA_Community_EnergyUsed) { energyOADetailPage.Callback_OA_Community_EnergyUsed(); }
                else if (intCalculatorType == CalculatorType.OA_Community_Period) { energyOADetailPage.Callback_OA_Community_Period(); }
                else if (intCalculatorType == CalculatorType.OA_Community_FixedCost) { energyOADetailPage.Callback_OA_Community_FixedCost(); }
                else if (intCalculatorType == CalculatorType.OA_Community_UnitPrice) { energyOADetailPage.Callback_OA_Community_UnitPrice(); }
                else if (intCalculatorType == CalculatorType.OA_OtherFuel_FixedCost) { energyOADetailPage.Callback_OA_OtherFuel_FixedCost(); }
                else if (intCalculatorType == CalculatorType.OA_OtherFuel_NoOfUnits) { energyOADetailPage.Callback_OA_OtherFuel_NoOfUnits(); }
                else if (intCalculatorType == CalculatorType.OA_OtherFuel_UnitPrice) { energyOADetailPage.Callback_OA_OtherFuel_UnitPrice(); }
                else if (intCalculatorType == CalculatorType.OA_OtherFuel_TotalCost) { energyOADetailPage.Callback_OA_OtherFuel_TotalCost(); }
                else if (intCalculatorType == CalculatorType.OA_OtherFuel_Period) { energyOADetailPage.Callback_OA_OtherFuel_Period(); }

                // Runs for page 44 whatever the calculator type, following the same pattern as
                // every branch above.
                ValidateData(44, false, true);
            }
        }

        #endregion
    }
}
