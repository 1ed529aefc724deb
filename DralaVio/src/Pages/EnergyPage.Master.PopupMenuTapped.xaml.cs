/*
 * Routes a tap on the popup menu list of the Energy_Master page to the code that handles the
 * chosen entry. A group-header row only expands or collapses its group and resets the list
 * selection. Any other row writes its name onto btnPopupMenuController, calls HidePopups(false)
 * and then picks one handler. The choice rests on two pieces of state set outside this handler:
 * the static ViewModels.PopupMenu.Type, naming which menu was open, and this page's intPageIndex,
 * naming which detail page is showing. Menu-wide types such as settings, help or import are tested
 * first and win on any page; otherwise the page index picks a detail-page instance from
 * UserInterface, Type picks one of its Callback_ methods, and most pages then rerun ValidateData
 * for that page number, with any exception caught and reported.
 */
using System;
using Xamarin.Forms;
using DralaVio.Common;
using DralaVio.ViewModels;

namespace DralaVio.Pages
{
	public partial class Energy_Master : ContentPage
	{
	    /// <summary>
	    /// Handler for the ItemTapped event of lvPopupMenu; Xamarin.Forms raises it with e.Item set
	    /// to the object bound to the tapped row. The whole body sits in one try block, so an
	    /// exception from any callback ends the dispatch at that point, skips whatever refresh or
	    /// ValidateData call would have followed it in the same branch, and goes to the catch at
	    /// the end.
	    /// </summary>
	    protected void lvPopupMenu_ItemTapped(object sender, ItemTappedEventArgs e)
	    {
	        try
	        {
	            // The as cast gives null when the tapped object is not a PopupMenuCellData;
	            // reading item.Name then throws a NullReferenceException, which the catch turns
	            // into an error alert rather than letting it escape the event handler.
	            var item = e.Item as PopupMenuCellData;
	            // The name is read once and used both as the new button caption and as the
	            // argument handed to the menu-wide callbacks; the per-page Callback_ methods
	            // further down are called without it.
	            var strName = item.Name;
	            // A header row stands for a group rather than a choice, so this branch does not
	            // touch the button caption, does not call HidePopups and runs no callback or
	            // ValidateData, leaving the popup open for a further tap.
	            if (item.GroupHeader)
	            {
	                // Both arguments go by ref, so ExpandOrCollapseGroup can replace the
	                // lstPopupMenu field itself, not only change its contents, and can reassign
	                // the local item; the list passed here must therefore be an assignable field
	                // or variable, not a property.
	                ViewModels.PopupMenu.ExpandOrCollapseGroup(ref lstPopupMenu, ref item);
	                // In a Xamarin.Forms ListView a tap normally also selects the row; this
	                // overwrites that selection with whatever ResetSelectedItem works out from the
	                // list as it stands after the expand or collapse.
	                lvPopupMenu.SelectedItem = ViewModels.PopupMenu.ResetSelectedItem(ref lstPopupMenu);
	            }
	            else
	            {
	                // The caption is written before HidePopups and before any callback runs, so
	                // code reached from here that reads btnPopupMenuController.Text sees the
	                // tapped name, and the caption keeps it even when a later callback throws.
	                btnPopupMenuController.Text = strName;

	                // Called with false on every non-header tap, whatever the menu type or page
	                // index, and before the dispatch, so each callback below starts only after it
	                // has returned.
	                HidePopups(false);

	                // Menu-wide types are tested first and in this order, so they take effect on
	                // any page. For example, with Type equal to Energy_Help and intPageIndex equal
	                // to 6, Help_Callback runs and the walls block, with its ValidateData(6,
	                // false, true), is never reached.
	                if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_Settings)
	                {
	                    // The settings, background, resources and help callbacks are handed
	                    // strName; unlike the page callbacks further down, none of these branches
	                    // calls ValidateData afterwards.
	                    Settings_Callback(strName);
	                }
	                else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_Settings_ChangeBackground)
	                {
	                    Settings_ChangeBackground_Callback(strName);
	                }
	                else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_Resources)
	                {
	                    Resources_Callback(strName);
	                }
	                else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_Help)
	                {
	                    Help_Callback(strName);
	                }
	                else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AdditionalFeatures)
	                {
	                    // The name is compared with == against fifteen string fields, which for
	                    // strings is an ordinal, case-sensitive comparison; a caption that differs
	                    // from every field even by case or spacing drops to the else branch. For
	                    // example, a name equal to strAdditionalFeatures_ChangeDH takes the first
	                    // path, while any name not listed takes the second.
	                    if (strName == strAdditionalFeatures_ChangePA_All ||
	                        strName == strAdditionalFeatures_ChangePA_Classification ||
	                        strName == strAdditionalFeatures_ChangePA_General ||
	                        strName == strAdditionalFeatures_ChangePA_Walls ||
	                        strName == strAdditionalFeatures_ChangePA_Windows ||
	                        strName == strAdditionalFeatures_ChangePA_Doors ||
	                        strName == strAdditionalFeatures_ChangePA_Floors ||
	                        strName == strAdditionalFeatures_ChangePA_Roofs ||
	                        strName == strAdditionalFeatures_ChangePA_MainHeating ||
	                        strName == strAdditionalFeatures_ChangePA_SecondaryHeating ||
	                        strName == strAdditionalFeatures_ChangePA_WaterHeating ||
	                        strName == strAdditionalFeatures_ChangePA_EnergySaving ||
	                        strName == strAdditionalFeatures_ChangeDH ||
	                        strName == strAdditionalFeatures_ChangeWHQS ||
	                        strName == strAdditionalFeatures_ChangeSHQS)
	                    {
	                        // All fifteen matching names, the twelve ChangePA entries plus the DH,
	                        // WHQS and SHQS ones, share this one method, which receives the name
	                        // and so is the place that tells them apart.
	                        btnExtra_Master_CallbackAsync(strName);
	                    }
	                    else
	                    {
	                        // Every other entry of the additional-features menu comes here with
	                        // its name; a new entry meant for the async method must have its field
	                        // added to the list of comparisons above, or it lands in this branch.
	                        btnExtra_Master_Callback(strName);
	                    }
	                }
	                else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_BuildingParts)
	                {
	                    // Building parts is the only menu-wide type whose callback is called
	                    // without strName; within this handler the chosen name otherwise survives
	                    // only in the caption of btnPopupMenuController written above.
	                    btnFilter_Master_Callback();
	                }
	                else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_ImportEnergyAssessment)
	                {
	                    // Import is also tested ahead of every page check, so an import tap runs
	                    // btnImport_Callback even while intPageIndex is 28.
	                    btnImport_Callback(strName);
	                }
	                else if (intPageIndex == 28)
	                {
	                    // On page 28 the handler stops here, after the caption change and
	                    // HidePopups. Because this test comes before the
	                    // Energy_DataValidationErrors test, a validation-errors tap on page 28
	                    // never reaches ValidateData_Callback, while the menu-wide types tested
	                    // earlier still run there.
	                    return;
	                }
	                else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DataValidationErrors)
	                {
	                    // Reached only when intPageIndex is not 28; being tested before the
	                    // numbered pages, this type overrides them on every other page, and its
	                    // callback gets the tapped name.
	                    ValidateData_Callback(strName);
	                }
	                else if (intPageIndex == 1)
	                {
	                    // Each numbered page block has the same shape: take the page's instance
	                    // from UserInterface, call the one callback whose type equals the current
	                    // Type, then validate that page. The if/else chain stops at the first
	                    // match, and when no type matches, no callback runs but validation still
	                    // does.
	                    Energy_Detail_AddressDetails page = UserInterface.EnergyDetailPage_AddressDetails;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AnalysisType)
	                    {
	                        page.Callback_AnalysisType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PreviousEPC_Reason)
	                    {
	                        page.Callback_PreviousEPC_Reason();
	                    }

	                    // Runs whether or not a type matched, with the page number as its first
	                    // argument; that number has to agree with the intPageIndex test of the
	                    // block, or a copied block would validate a different page.
	                    ValidateData(1, false, true);
	                }
	                else if (intPageIndex == 2)
	                {
	                    // Index 2 is paired with the survey-details instance; competency and RPD
	                    // are its only two types, so any other Type reaching here only triggers
	                    // ValidateData(2, false, true).
	                    Energy_Detail_SurveyDetails page = UserInterface.EnergyDetailPage_SurveyDetails;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_Competency)
	                    {
	                        page.Callback_Competency();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_RPD)
	                    {
	                        page.Callback_RPD();
	                    }

	                    ValidateData(2, false, true);
	                }
	                else if (intPageIndex == 3)
	                {
	                    // On the classification page each of the sixteen types calls the callback
	                    // with the matching suffix, and seven of them are followed by
	                    // lvEnergyPages_Refresh: dwelling type 1, number of extensions and the
	                    // five roof age bands. Dwelling types 2 and 3, transaction, tenure and the
	                    // five AgeBandMain and AgeBandExtension types call their callback only.
	                    Energy_Detail_Classification page = UserInterface.EnergyDetailPage_Classification;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_TransactionType)
	                    {
	                        page.Callback_TransactionType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_TenureType)
	                    {
	                        page.Callback_TenureType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DwellingType1)
	                    {
	                        page.Callback_DwellingType1();
	                        // The refresh comes after the callback and before ValidateData(3,
	                        // false, true), so it sees whatever the callback has changed but
	                        // nothing that validation does.
	                        lvEnergyPages_Refresh();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DwellingType2)
	                    {
	                        page.Callback_DwellingType2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DwellingType3)
	                    {
	                        page.Callback_DwellingType3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfExtensions)
	                    {
	                        page.Callback_NoOfExtensions();
	                        // For example, a tap in the extensions menu with intPageIndex 3 runs
	                        // Callback_NoOfExtensions, then lvEnergyPages_Refresh, then
	                        // ValidateData(3, false, true), in that order.
	                        lvEnergyPages_Refresh();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AgeBandMain)
	                    {
	                        // AgeBandMain and the four AgeBandExtension types call their callbacks
	                        // without refreshing lvEnergyPages, unlike the roof age bands further
	                        // down.
	                        page.Callback_AgeBandMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AgeBandExtension)
	                    {
	                        page.Callback_AgeBandExtension();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AgeBandExtension2)
	                    {
	                        page.Callback_AgeBandExtension2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AgeBandExtension3)
	                    {
	                        page.Callback_AgeBandExtension3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AgeBandExtension4)
	                    {
	                        page.Callback_AgeBandExtension4();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AgeBandRoof)
	                    {
	                        page.Callback_AgeBandRoof();
	                        // The main roof and roof extensions 1 to 4 each have their own Type
	                        // value and callback, and all five are followed by a refresh in the
	                        // same callback-then-refresh order.
	                        lvEnergyPages_Refresh();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AgeBandRoofExtension)
	                    {
	                        page.Callback_AgeBandRoofExtension();
	                        lvEnergyPages_Refresh();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AgeBandRoofExtension2)
	                    {
	                        page.Callback_AgeBandRoofExtension2();
	                        lvEnergyPages_Refresh();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AgeBandRoofExtension3)
	                    {
	                        page.Callback_AgeBandRoofExtension3();
	                        lvEnergyPages_Refresh();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AgeBandRoofExtension4)
	                    {
	                        page.Callback_AgeBandRoofExtension4();
	                        lvEnergyPages_Refresh();
	                    }

	                    // Validation for page 3 runs once at the end of the block, after any
	                    // refresh, and also when Type matched none of the sixteen types listed.
	                    ValidateData(3, false, true);
	                }
	                else if (intPageIndex == 4)
	                {
	                    // Index 4 is paired with the general-details instance; of its twelve types
	                    // only the conservatory type is followed by lvEnergyPages_Refresh.
	                    Energy_Detail_GeneralDetails page = UserInterface.EnergyDetailPage_GeneralDetails;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfRooms)
	                    {
	                        page.Callback_NoOfRooms();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfHeatedRooms)
	                    {
	                        page.Callback_NoOfHeatedRooms();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_ConservatoryType)
	                    {
	                        page.Callback_ConservatoryType();
	                        // As on the classification page, the refresh sits between the callback
	                        // and the page's ValidateData call.
	                        lvEnergyPages_Refresh();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_VentilationType)
	                    {
	                        page.Callback_VentilationType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_TerrainType)
	                    {
	                        page.Callback_TerrainType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfStoreys)
	                    {
	                        // The storeys types for the main part and for extensions 1 to 4 each
	                        // have a Type value and callback of their own, so one more extension
	                        // would need its own branch here too.
	                        page.Callback_NoOfStoreys();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfStoreysExtension)
	                    {
	                        page.Callback_NoOfStoreysExtension();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfStoreysExtension2)
	                    {
	                        page.Callback_NoOfStoreysExtension2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfStoreysExtension3)
	                    {
	                        page.Callback_NoOfStoreysExtension3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfStoreysExtension4)
	                    {
	                        page.Callback_NoOfStoreysExtension4();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfLights)
	                    {
	                        page.Callback_NoOfLights();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfLEL)
	                    {
	                        page.Callback_NoOfLEL();
	                    }

	                    // Page 4 is validated after any of its twelve types, or after none if Type
	                    // matched none of them.
	                    ValidateData(4, false, true);
	                }
	                else if (intPageIndex == 5)
	                {
	                    // Index 5 is paired with the flats-and-maisonettes instance; the three
	                    // block types, corridor, floor level and storeys, each map to one
	                    // callback, and any other Type only validates page 5.
	                    Energy_Detail_FlatsAndMaisonettes page = UserInterface.EnergyDetailPage_FlatsAndMaisonettes;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_BlockCorridorType)
	                    {
	                        page.Callback_BlockCorridorType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_BlockFloorLevel)
	                    {
	                        page.Callback_BlockFloorLevel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_BlockNoOfStoreys)
	                    {
	                        page.Callback_BlockNoOfStoreys();
	                    }

	                    ValidateData(5, false, true);
	                }
	                else if (intPageIndex == 6)
	                {
	                    // Walls handle a Main and an Alt set of five types each, covering
	                    // construction, insulation, insulation thickness, insulation evidence and
	                    // U-value evidence, plus two party-wall types between the two sets, twelve
	                    // branches in all.
	                    Energy_Detail_Walls page = UserInterface.EnergyDetailPage_Walls;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WallConstructionMain)
	                    {
	                        page.Callback_WallConstructionMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WallInsulationMain)
	                    {
	                        page.Callback_WallInsulationMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WallInsulationThicknessMain)
	                    {
	                        page.Callback_WallInsulationThicknessMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WallInsulationEvidenceMain)
	                    {
	                        page.Callback_WallInsulationEvidenceMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WallUValueEvidenceMain)
	                    {
	                        page.Callback_WallUValueEvidenceMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PartyWallConstruction)
	                    {
	                        page.Callback_PartyWallConstruction();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PartyWallUValueEvidence)
	                    {
	                        page.Callback_PartyWallUValueEvidence();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WallConstructionAlt)
	                    {
	                        // The Alt types mirror the Main ones above one for one, each with a
	                        // callback carrying the same Alt suffix.
	                        page.Callback_WallConstructionAlt();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WallInsulationAlt)
	                    {
	                        page.Callback_WallInsulationAlt();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WallInsulationThicknessAlt)
	                    {
	                        page.Callback_WallInsulationThicknessAlt();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WallInsulationEvidenceAlt)
	                    {
	                        page.Callback_WallInsulationEvidenceAlt();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WallUValueEvidenceAlt)
	                    {
	                        page.Callback_WallUValueEvidenceAlt();
	                    }

	                    // Page 6 is validated once, after whichever wall callback ran, whether
	                    // from the Main set, the Alt set or the party-wall pair.
	                    ValidateData(6, false, true);
	                }
	                else if (intPageIndex == 7)
	                {
	                    // Dimensions has a single popup type; any other Type reaching index 7 goes
	                    // straight to ValidateData(7, false, true).
	                    Energy_Detail_Dimensions page = UserInterface.EnergyDetailPage_Dimensions;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DimensionType)
	                    {
	                        page.Callback_DimensionType();
	                    }

	                    ValidateData(7, false, true);
	                }
	                else if (intPageIndex == 8)
	                {
	                    // Index 8 is paired with the windows instance and its eleven types; the
	                    // callbacks on this page carry a btn prefix, so a new window type must be
	                    // paired with a callback named the same way.
	                    Energy_Detail_Windows page = UserInterface.EnergyDetailPage_Windows;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WindowAreaMain)
	                    {
	                        page.Callback_btnWindowAreaMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DoubleGlazingPercentageMain)
	                    {
	                        page.Callback_btnDoubleGlazingPercentageMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DoubleGlazingSourceMain)
	                    {
	                        page.Callback_btnDoubleGlazingSourceMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DoubleGlazingTypeMain)
	                    {
	                        page.Callback_btnDoubleGlazingTypeMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DoubleGlazingInstalledMain)
	                    {
	                        page.Callback_btnDoubleGlazingInstalledMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DoubleGlazingAirGapMain)
	                    {
	                        page.Callback_btnDoubleGlazingAirGapMain();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WindowLocation)
	                    {
	                        page.Callback_btnWindowLocation();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WindowOrientation)
	                    {
	                        page.Callback_btnWindowOrientation();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WindowType)
	                    {
	                        page.Callback_btnWindowType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DoubleGlazingSource)
	                    {
	                        // Energy_DoubleGlazingSource and Energy_AirGap are Type values apart
	                        // from Energy_DoubleGlazingSourceMain and
	                        // Energy_DoubleGlazingAirGapMain and call different callbacks, so the
	                        // menu that opens must set the exact Type listed here for its callback
	                        // to run.
	                        page.Callback_btnDoubleGlazingSource();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_AirGap)
	                    {
	                        page.Callback_btnAirGap();
	                    }

	                    // Page 8 is validated after any of its eleven window types, or after none
	                    // if nothing matched.
	                    ValidateData(8, false, true);
	                }
	                else if (intPageIndex == 9)
	                {
	                    // Index 9 is paired with the doors instance: draught stripping, number of
	                    // doors, number of insulated doors and insulation evidence, four types in
	                    // all.
	                    Energy_Detail_Doors page = UserInterface.EnergyDetailPage_Doors;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PercentDraughtStripped)
	                    {
	                        page.Callback_PercentDraughtStripped();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfDoors)
	                    {
	                        page.Callback_NoOfDoors();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfInsulatedDoors)
	                    {
	                        page.Callback_NoOfInsulatedDoors();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DoorsInsulationEvidence)
	                    {
	                        page.Callback_DoorsInsulationEvidence();
	                    }

	                    ValidateData(9, false, true);
	                }
	                else if (intPageIndex == 10)
	                {
	                    // Floors have six ground-floor types and four exposed-floor types; the
	                    // exposed set has no insulation-thickness entry, so a thickness Type
	                    // reaching here only matches the ground-floor branch.
	                    Energy_Detail_Floors page = UserInterface.EnergyDetailPage_Floors;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_GroundFloorType)
	                    {
	                        page.Callback_GroundFloorType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_GroundFloorConstruction)
	                    {
	                        page.Callback_GroundFloorConstruction();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_GroundFloorInsulation)
	                    {
	                        page.Callback_GroundFloorInsulation();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_GroundFloorInsulationThickness)
	                    {
	                        page.Callback_GroundFloorInsulationThickness();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_GroundFloorInsulationEvidence)
	                    {
	                        page.Callback_GroundFloorInsulationEvidence();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_GroundFloorUValueEvidence)
	                    {
	                        page.Callback_GroundFloorUValueEvidence();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_ExposedFloorType)
	                    {
	                        page.Callback_ExposedFloorType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_ExposedFloorInsulation)
	                    {
	                        page.Callback_ExposedFloorInsulation();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_ExposedFloorInsulationEvidence)
	                    {
	                        page.Callback_ExposedFloorInsulationEvidence();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_ExposedFloorUValueEvidence)
	                    {
	                        page.Callback_ExposedFloorUValueEvidence();
	                    }

	                    // Page 10 is validated after any ground or exposed floor callback.
	                    ValidateData(10, false, true);
	                }
	                else if (intPageIndex == 11)
	                {
	                    // Index 11 is paired with the roofs instance and five types: construction,
	                    // insulation type, insulation thickness, insulation evidence and U-value
	                    // evidence.
	                    Energy_Detail_Roofs page = UserInterface.EnergyDetailPage_Roofs;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_RoofConstruction)
	                    {
	                        page.Callback_RoofConstruction();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_RoofInsulationType)
	                    {
	                        page.Callback_RoofInsulationType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_RoofInsulationThickness)
	                    {
	                        page.Callback_RoofInsulationThickness();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_RoofInsulationEvidence)
	                    {
	                        page.Callback_RoofInsulationEvidence();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_RoofUValueEvidence)
	                    {
	                        page.Callback_RoofUValueEvidence();
	                    }

	                    ValidateData(11, false, true);
	                }
	                else if (intPageIndex == 12)
	                {
	                    // Index 12 is paired with the rooms-in-roof instance; besides the four
	                    // insulation and U-value types it has a separate wall-insulation-thickness
	                    // type with its own callback.
	                    Energy_Detail_RoomsInRoof page = UserInterface.EnergyDetailPage_RoomsInRoof;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_RoomsInRoofInsulationType)
	                    {
	                        page.Callback_RoomsInRoofInsulationType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_RoomsInRoofInsulationThickness)
	                    {
	                        page.Callback_RoomsInRoofInsulationThickness();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_RoomsInRoofWallInsulationThickness)
	                    {
	                        page.Callback_RoomsInRoofWallInsulationThickness();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_RoomsInRoofInsulationEvidence)
	                    {
	                        page.Callback_RoomsInRoofInsulationEvidence();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_RoomsInRoofUValueEvidence)
	                    {
	                        page.Callback_RoomsInRoofUValueEvidence();
	                    }

	                    ValidateData(12, false, true);
	                }
	                else if (intPageIndex == 13)
	                {
	                    // The conservatory page has only the height type; any other Type reaching
	                    // index 13 just validates that page.
	                    Energy_Detail_Conservatory page = UserInterface.EnergyDetailPage_Conservatory;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_ConservatoryHeight)
	                    {
	                        page.Callback_ConservatoryHeight();
	                    }

	                    ValidateData(13, false, true);
	                }
	                else if (intPageIndex == 14 || intPageIndex == 15)
	                {
	                    // Indexes 14 and 15 share one MainHeating instance and one chain of
	                    // forty-six types, the longest in this handler, so a given Type runs the
	                    // same callback on either page; only the ValidateData number afterwards
	                    // differs.
	                    Energy_Detail_MainHeating page = UserInterface.EnergyDetailPage_MainHeating;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PrimaryHeatingType1)
	                    {
	                        // Primary heating types 1 and 2 are tested here and types 3 and 4 much
	                        // further down; the position in the chain has no bearing on which
	                        // callback runs for a given Type.
	                        page.Callback_PrimaryHeatingType1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PrimaryHeatingType2)
	                    {
	                        page.Callback_PrimaryHeatingType2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_BoilerSelect)
	                    {
	                        page.Callback_BoilerSelect();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_BoilerManufacturer)
	                    {
	                        page.Callback_BoilerManufacturer();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_BoilerModel)
	                    {
	                        page.Callback_BoilerModel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_BoilerVersion)
	                    {
	                        page.Callback_BoilerVersion();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_BoilerHeatDistributionType)
	                    {
	                        page.Callback_BoilerHeatDistributionType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHTypes)
	                    {
	                        // Systems 1 to 4 each have quantity, manufacturer, model and version
	                        // types, sixteen in all after SHTypes, and each calls the callback
	                        // carrying the same number.
	                        page.Callback_SHTypes();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHQuantity1)
	                    {
	                        page.Callback_SHQuantity1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHManufacturer1)
	                    {
	                        page.Callback_SHManufacturer1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHModel1)
	                    {
	                        page.Callback_SHModel1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHVersion1)
	                    {
	                        page.Callback_SHVersion1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHQuantity2)
	                    {
	                        page.Callback_SHQuantity2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHManufacturer2)
	                    {
	                        page.Callback_SHManufacturer2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHModel2)
	                    {
	                        page.Callback_SHModel2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHVersion2)
	                    {
	                        page.Callback_SHVersion2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHQuantity3)
	                    {
	                        page.Callback_SHQuantity3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHManufacturer3)
	                    {
	                        page.Callback_SHManufacturer3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHModel3)
	                    {
	                        page.Callback_SHModel3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHVersion3)
	                    {
	                        page.Callback_SHVersion3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHQuantity4)
	                    {
	                        page.Callback_SHQuantity4();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHManufacturer4)
	                    {
	                        page.Callback_SHManufacturer4();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHModel4)
	                    {
	                        page.Callback_SHModel4();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SHVersion4)
	                    {
	                        page.Callback_SHVersion4();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PrimaryHeatingType3)
	                    {
	                        page.Callback_PrimaryHeatingType3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PrimaryHeatingType4)
	                    {
	                        page.Callback_PrimaryHeatingType4();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_BoilerFraction_2)
	                    {
	                        page.Callback_BoilerFraction_2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PrimaryHeatingControlType)
	                    {
	                        page.Callback_PrimaryHeatingControlType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_TTZCManufacturer)
	                    {
	                        // The TTZC, WC and FGHRS groups each come as a manufacturer, model and
	                        // version triple, each with a callback of the same name.
	                        page.Callback_TTZCManufacturer();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_TTZCModel)
	                    {
	                        page.Callback_TTZCModel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_TTZCVersion)
	                    {
	                        page.Callback_TTZCVersion();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WCManufacturer)
	                    {
	                        page.Callback_WCManufacturer();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WCModel)
	                    {
	                        page.Callback_WCModel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WCVersion)
	                    {
	                        page.Callback_WCVersion();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_FlueType)
	                    {
	                        page.Callback_FlueType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PrimaryHeatingEmitterType)
	                    {
	                        page.Callback_PrimaryHeatingEmitterType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PumpAge)
	                    {
	                        page.Callback_PumpAge();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DesignFlowTemperature)
	                    {
	                        page.Callback_DesignFlowTemperature();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_MeterType)
	                    {
	                        page.Callback_MeterType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfOpenChimneys)
	                    {
	                        page.Callback_NoOfOpenChimneys();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_FGHRSManufacturer)
	                    {
	                        page.Callback_FGHRSManufacturer();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_FGHRSModel)
	                    {
	                        page.Callback_FGHRSModel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_FGHRSVersion)
	                    {
	                        page.Callback_FGHRSVersion();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_FGHRSPVAngle)
	                    {
	                        // The FGHRS PV angle, orientation and shading types close the chain; a
	                        // Type matching none of the forty-six still falls through to
	                        // validation.
	                        page.Callback_FGHRSPVAngle();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_FGHRSPVOrientation)
	                    {
	                        page.Callback_FGHRSPVOrientation();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_FGHRSPVShading)
	                    {
	                        page.Callback_FGHRSPVShading();
	                    }

	                    // The shared block ends by validating whichever of the two page numbers is
	                    // current: intPageIndex 14 gives ValidateData(14, false, true) and 15
	                    // gives ValidateData(15, false, true).
	                    if (intPageIndex == 14)
	                    {
	                        ValidateData(14, false, true);
	                    }
	                    else
	                    {
	                        ValidateData(15, false, true);
	                    }
	                }
	                else if (intPageIndex == 16)
	                {
	                    // Index 16 is paired with the community-heating instance and two types,
	                    // CHP fuel and mains distribution type.
	                    Energy_Detail_CommunityHeating page = UserInterface.EnergyDetailPage_CommunityHeating;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_CHPFuel)
	                    {
	                        page.Callback_CHPFuel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_MainsDistributionType)
	                    {
	                        page.Callback_MainsDistributionType();
	                    }

	                    ValidateData(16, false, true);
	                }
	                else if (intPageIndex == 17)
	                {
	                    // Index 17 is paired with the community heat network instance, whose only
	                    // type is the network name.
	                    Energy_Detail_CommunityHeatNetwork page = UserInterface.EnergyDetailPage_CommunityHeatNetwork;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_CommunityHeatingName)
	                    {
	                        page.Callback_CommunityHeatingName();
	                    }

	                    ValidateData(17, false, true);
	                }
	                else if (intPageIndex == 18)
	                {
	                    // Index 18 is paired with the secondary-heating instance, with one type
	                    // for each of the two secondary heating entries.
	                    Energy_Detail_SecondaryHeating page = UserInterface.EnergyDetailPage_SecondaryHeating;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SecondaryHeatingType1)
	                    {
	                        page.Callback_SecondaryHeatingType1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SecondaryHeatingType2)
	                    {
	                        page.Callback_SecondaryHeatingType2();
	                    }

	                    ValidateData(18, false, true);
	                }
	                else if (intPageIndex == 19)
	                {
	                    // Index 19 is paired with the water-heating instance and twenty-eight
	                    // types: water heating type and fuel, cylinder size and insulation, the
	                    // DHWOnly group, and the WWHRS entries.
	                    Energy_Detail_WaterHeating page = UserInterface.EnergyDetailPage_WaterHeating;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WaterHeatingType)
	                    {
	                        page.Callback_WaterHeatingType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WaterHeatingFuel)
	                    {
	                        page.Callback_WaterHeatingFuel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_CylinderSize)
	                    {
	                        page.Callback_CylinderSize();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_CylinderInsulationType)
	                    {
	                        page.Callback_CylinderInsulationType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_CylinderInsulationThickness)
	                    {
	                        page.Callback_CylinderInsulationThickness();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DHWOnlySource)
	                    {
	                        page.Callback_DHWOnlySource();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DHWOnlyFuel)
	                    {
	                        page.Callback_DHWOnlyFuel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DHWOnlyCharging)
	                    {
	                        page.Callback_DHWOnlyCharging();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DHWOnlyMainsDistributionType)
	                    {
	                        page.Callback_DHWOnlyMainsDistributionType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DHWOnlyCommunityHeatNetworkName)
	                    {
	                        page.Callback_DHWOnlyCommunityHeatNetworkName();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_DHWOnlyCommunityHeatNetworkCharging)
	                    {
	                        page.Callback_DHWOnlyCommunityHeatNetworkCharging();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSRooms)
	                    {
	                        // The three WWHRS room types each call their own callback, as do the
	                        // WWHRS type and count types that follow.
	                        page.Callback_WWHRSRooms();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSRooms2)
	                    {
	                        page.Callback_WWHRSRooms2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSRooms3)
	                    {
	                        page.Callback_WWHRSRooms3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSType)
	                    {
	                        page.Callback_WWHRSType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSCount)
	                    {
	                        page.Callback_WWHRSCount();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSManufacturer1)
	                    {
	                        // WWHRS systems 1 and 2 both have manufacturer, model, version and the
	                        // two showers types, but the storage total and storage recovery types
	                        // exist only for system 1.
	                        page.Callback_WWHRSManufacturer1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSModel1)
	                    {
	                        page.Callback_WWHRSModel1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSVersion1)
	                    {
	                        page.Callback_WWHRSVersion1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSShowersBath1)
	                    {
	                        page.Callback_WWHRSShowersBath1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSShowersNoBath1)
	                    {
	                        page.Callback_WWHRSShowersNoBath1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSStorageTotal1)
	                    {
	                        page.Callback_WWHRSStorageTotal1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSStorageRecovery1)
	                    {
	                        page.Callback_WWHRSStorageRecovery1();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSManufacturer2)
	                    {
	                        page.Callback_WWHRSManufacturer2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSModel2)
	                    {
	                        page.Callback_WWHRSModel2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSVersion2)
	                    {
	                        page.Callback_WWHRSVersion2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSShowersBath2)
	                    {
	                        page.Callback_WWHRSShowersBath2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WWHRSShowersNoBath2)
	                    {
	                        page.Callback_WWHRSShowersNoBath2();
	                    }

	                    // Page 19 is validated after whichever of the twenty-eight water-heating
	                    // callbacks ran.
	                    ValidateData(19, false, true);
	                }
	                else if (intPageIndex == 20)
	                {
	                    // Index 20 is paired with the energy-saving instance and twenty-one types:
	                    // eight solar-heating ones, three sets of PV angle, orientation and
	                    // shading plus PV evidence and percentage, and two wind-turbine ones.
	                    Energy_Detail_EnergySaving page = UserInterface.EnergyDetailPage_EnergySaving;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SolarHeatingEvidence1)
	                    {
	                        page.Callback_SolarHeatingEvidence1();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.Energy_SolarHeatingCollectorAngle)
	                    {
	                        page.Callback_SolarHeatingCollectorAngle();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.Energy_SolarHeatingCollectorOrientation)
	                    {
	                        page.Callback_SolarHeatingCollectorOrientation();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SolarHeatingShading)
	                    {
	                        page.Callback_SolarHeatingShading();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SolarHeatingPumpType)
	                    {
	                        page.Callback_SolarHeatingPumpType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SolarHeatingShowerType)
	                    {
	                        page.Callback_SolarHeatingShowerType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_SolarHeatingEvidence2)
	                    {
	                        page.Callback_SolarHeatingEvidence2();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.Energy_SolarHeatingCollectorType)
	                    {
	                        page.Callback_SolarHeatingCollectorType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PVEvidence)
	                    {
	                        page.Callback_PVEvidence();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PVPercentage)
	                    {
	                        page.Callback_PVPercentage();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PVAngle)
	                    {
	                        // The first PV set of angle, orientation and shading has no number,
	                        // while the second and third sets end in 2 and 3, each mapped to the
	                        // callback with the same ending.
	                        page.Callback_PVAngle();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PVOrientation)
	                    {
	                        page.Callback_PVOrientation();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PVShading)
	                    {
	                        page.Callback_PVShading();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PVAngle2)
	                    {
	                        page.Callback_PVAngle2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PVOrientation2)
	                    {
	                        page.Callback_PVOrientation2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PVShading2)
	                    {
	                        page.Callback_PVShading2();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PVAngle3)
	                    {
	                        page.Callback_PVAngle3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PVOrientation3)
	                    {
	                        page.Callback_PVOrientation3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PVShading3)
	                    {
	                        page.Callback_PVShading3();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WTEvidence)
	                    {
	                        page.Callback_WTEvidence();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_WTNoOfTurbines)
	                    {
	                        page.Callback_WTNoOfTurbines();
	                    }

	                    // Page 20 is validated after any energy-saving callback, or after none if
	                    // nothing matched.
	                    ValidateData(20, false, true);
	                }
	                else if (intPageIndex == 21)
	                {
	                    // Index 21 is paired with the special-features instance: the NT type, fuel
	                    // saved and fuel used, each calling its own callback.
	                    Energy_Detail_SpecialFeatures page = UserInterface.EnergyDetailPage_SpecialFeatures;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NTType)
	                    {
	                        page.Callback_NTType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NTFuelSaved)
	                    {
	                        page.Callback_NTFuelSaved();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NTFuelUsed)
	                    {
	                        page.Callback_NTFuelUsed();
	                    }

	                    ValidateData(21, false, true);
	                }
	                else if (intPageIndex == 22)
	                {
	                    Energy_Detail_Addenda page = UserInterface.EnergyDetailPage_Addenda;
	                }
	                else if (intPageIndex == 23)
	                {
	                    Energy_Detail_CavityWalls page = UserInterface.EnergyDetailPage_CavityWalls;
	                }
	                else if (intPageIndex == 24)
	                {
	                    Energy_Detail_Notes page = UserInterface.EnergyDetailPage_Notes;
	                }
	                else if (intPageIndex == 25)
	                {
	                    // Both the photograph-preset and the photograph-select types call
	                    // Callback_PhotographDescription, so from this handler's side the two
	                    // menus end the same way before page 25 is validated.
	                    Energy_Detail_Photographs page = UserInterface.EnergyDetailPage_Photographs;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PhotographPreset)
	                    {
	                        page.Callback_PhotographDescription();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PhotographSelect)
	                    {
	                        page.Callback_PhotographDescription();
	                    }

	                    ValidateData(25, false, true);
	                }
                    else if (intPageIndex == 26)
                    {
                    }
	                else if (intPageIndex == 27)
	                {
	                    // Page 27 handles only the photograph type, and unlike page 25 it calls no
	                    // ValidateData afterwards.
	                    Energy_Detail_PhotographsSummary page = UserInterface.EnergyDetailPage_PhotographsSummary;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_PhotographType)
	                    {
	                        page.Callback_PhotoType();
	                    }
	                }
	                else if (intPageIndex == 29)
	                {
	                }
	                else if (intPageIndex == 30)
	                {
	                    // Change presets is the only page block with a closing else. For example,
	                    // with intPageIndex 30 and Type Energy_NoOfLights (not the _Default one),
	                    // neither test matches and Callback_SavePresets runs; no ValidateData call
	                    // follows on this page.
	                    Energy_Detail_ChangePresets page = UserInterface.EnergyDetailPage_ChangePresets;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfRooms_Default)
	                    {
	                        // Energy_NoOfRooms_Default is a Type value apart from the
	                        // Energy_NoOfRooms handled on page 4, though both reach a method named
	                        // Callback_NoOfRooms, each on its own page instance.
	                        page.Callback_NoOfRooms();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.Energy_NoOfLights_Default)
	                    {
	                        page.Callback_NoOfLights();
	                    }
	                    else
	                    {
	                        // Any Type reaching here on page 30 that is neither of the two
	                        // _Default types, and was not taken by the menu-wide tests above,
	                        // leads to this callback.
	                        page.Callback_SavePresets();
	                    }
	                }
	                else if (intPageIndex == 31)
	                {
	                }
	                else if (intPageIndex == 38)
	                {
	                    // Indexes 38 to 44 lead to the EnergyOA detail pages, whose types use the
	                    // OA_ prefix; the block shape is the same and ends with ValidateData for
	                    // the index. With intPageIndex between 32 and 37 no page branch matches,
	                    // so a non-header tap there only sets the caption and calls HidePopups,
	                    // unless a menu-wide type ran first.
	                    EnergyOA_Detail_SurveyDetails page = UserInterface.EnergyOADetailPage_SurveyDetails;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_Competency)
	                    {
	                        page.Callback_OA_Competency();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_RPD)
	                    {
	                        page.Callback_OA_RPD();
	                    }

	                    ValidateData(38, false, true);
	                }
	                else if (intPageIndex == 39)
	                {
	                    // Index 39 is paired with the occupants instance: number of occupants and
	                    // shower type.
	                    EnergyOA_Detail_Occupants page = UserInterface.EnergyOADetailPage_Occupants;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_NoOfOccupants)
	                    {
	                        page.Callback_OA_NoOfOccupants();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_ShowerType)
	                    {
	                        page.Callback_OA_ShowerType();
	                    }

	                    ValidateData(39, false, true);
	                }
	                else if (intPageIndex == 40)
	                {
	                    // Index 40 is paired with the OA heating-systems instance: source, fuel
	                    // and type for primary heating 1, primary heating 2 and secondary heating,
	                    // nine types in all.
	                    EnergyOA_Detail_HeatingSystems page = UserInterface.EnergyOADetailPage_HeatingSystems;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_PrimaryHeating1Source)
	                    {
	                        page.Callback_OA_PrimaryHeating1Source();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_PrimaryHeating1Fuel)
	                    {
	                        page.Callback_OA_PrimaryHeating1Fuel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_PrimaryHeating1Type)
	                    {
	                        page.Callback_OA_PrimaryHeating1Type();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_PrimaryHeating2Source)
	                    {
	                        page.Callback_OA_PrimaryHeating2Source();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_PrimaryHeating2Fuel)
	                    {
	                        page.Callback_OA_PrimaryHeating2Fuel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_PrimaryHeating2Type)
	                    {
	                        page.Callback_OA_PrimaryHeating2Type();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_SecondaryHeatingSource)
	                    {
	                        page.Callback_OA_SecondaryHeatingSource();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_SecondaryHeatingFuel)
	                    {
	                        page.Callback_OA_SecondaryHeatingFuel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_SecondaryHeatingType)
	                    {
	                        page.Callback_OA_SecondaryHeatingType();
	                    }

	                    ValidateData(40, false, true);
	                }
	                else if (intPageIndex == 41)
	                {
	                    // Index 41 is paired with the proportion-of-heat instance: living room
	                    // temperature, room type, room heat type and two room heating system
	                    // types.
	                    EnergyOA_Detail_ProportionOfHeat page = UserInterface.EnergyOADetailPage_ProportionOfHeat;
	                    if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_LivingRoomTemperature)
	                    {
	                        page.Callback_OA_LivingRoomTemperature();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_RoomType)
	                    {
	                        page.Callback_OA_RoomType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_RoomHeatType)
	                    {
	                        page.Callback_OA_RoomHeatType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_RoomHeatingSystem)
	                    {
	                        page.Callback_OA_RoomHeatingSystem();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_RoomHeatingSystem2)
	                    {
	                        page.Callback_OA_RoomHeatingSystem2();
	                    }

	                    ValidateData(41, false, true);
	                }
	                else if (intPageIndex == 42)
	                {
	                    // Index 42 is paired with the heating-patterns instance: the alt
	                    // number-of-days type plus the normal and alt on and off times, each split
	                    // into an H and an M type, eight of those in all.
	                    EnergyOA_Detail_HeatingPatterns page = UserInterface.EnergyOADetailPage_HeatingPatterns;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_HeatingAltNoOfDays)
	                    {
	                        page.Callback_OA_HeatingAltNoOfDays();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_HeatingNormalOnH)
	                    {
	                        page.Callback_OA_HeatingNormalOnH();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_HeatingNormalOnM)
	                    {
	                        page.Callback_OA_HeatingNormalOnM();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_HeatingNormalOffH)
	                    {
	                        page.Callback_OA_HeatingNormalOffH();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_HeatingNormalOffM)
	                    {
	                        page.Callback_OA_HeatingNormalOffM();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_HeatingAltOnH)
	                    {
	                        page.Callback_OA_HeatingAltOnH();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_HeatingAltOnM)
	                    {
	                        page.Callback_OA_HeatingAltOnM();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_HeatingAltOffH)
	                    {
	                        page.Callback_OA_HeatingAltOffH();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_HeatingAltOffM)
	                    {
	                        page.Callback_OA_HeatingAltOffM();
	                    }

	                    // Page 42 is validated once, whichever of its nine types was tapped.
	                    ValidateData(42, false, true);
	                }
	                else if (intPageIndex == 43)
	                {
	                    // Index 43 is paired with the appliances instance and seven types: tumble
	                    // dryer percentage, three fridge and freezer counts, cooker type and fuel,
	                    // and unusual energy use fuel.
	                    EnergyOA_Detail_Appliances page = UserInterface.EnergyOADetailPage_Appliances;
	                    if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_TumbleDryerPercentage)
	                    {
	                        page.Callback_OA_TumbleDryerPercentage();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_NoOfFridges)
	                    {
	                        page.Callback_OA_NoOfFridges();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_NoOfFreezers)
	                    {
	                        page.Callback_OA_NoOfFreezers();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_NoOfFridgeFreezers)
	                    {
	                        page.Callback_OA_NoOfFridgeFreezers();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_CookerType)
	                    {
	                        page.Callback_OA_CookerType();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_CookerFuel)
	                    {
	                        page.Callback_OA_CookerFuel();
	                    }
	                    else if (ViewModels.PopupMenu.Type == ViewModels.PopupMenu.PopupType.OA_UnusualEnergyUseFuel)
	                    {
	                        page.Callback_OA_UnusualEnergyUseFuel();
	                    }

	                    ValidateData(43, false, true);
	                }
	                else if (intPageIndex == 44)
	                {
	                    // Index 44 is paired with the fuel-bill instance and sixteen types.
	                    // Electricity standard, electricity off-peak and gas each have a bill
	                    // type, a charging type, a standing-charge billing period and a
	                    // billing-period type; community has only a bill type, and other fuel has
	                    // fuel, bill and cost types.
	                    EnergyOA_Detail_FuelBill page = UserInterface.EnergyOADetailPage_FuelBill;
	                    if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_ElectricityStandard_BillType)
	                    {
	                        page.Callback_OA_ElectricityStandard_BillType();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_ElectricityStandard_ChargingType)
	                    {
	                        page.Callback_OA_ElectricityStandard_ChargingType();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_ElectricityStandard1_StandingChargeBillingPeriod)
	                    {
	                        page.Callback_OA_ElectricityStandard1_StandingChargeBillingPeriod();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_ElectricityStandard2_BillingPeriod1)
	                    {
	                        page.Callback_OA_ElectricityStandard2_BillingPeriod1();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_ElectricityOffPeak_BillType)
	                    {
	                        page.Callback_OA_ElectricityOffPeak_BillType();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_ElectricityOffPeak_ChargingType)
	                    {
	                        page.Callback_OA_ElectricityOffPeak_ChargingType();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_ElectricityOffPeak1_StandingChargeBillingPeriod)
	                    {
	                        page.Callback_OA_ElectricityOffPeak1_StandingChargeBillingPeriod();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_ElectricityOffPeak2_HighRateBillingPeriod1)
	                    {
	                        page.Callback_OA_ElectricityOffPeak2_HighRateBillingPeriod1();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_Gas_BillType)
	                    {
	                        page.Callback_OA_Gas_BillType();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_Gas_ChargingType)
	                    {
	                        page.Callback_OA_Gas_ChargingType();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_Gas1_StandingChargeBillingPeriod)
	                    {
	                        page.Callback_OA_Gas1_StandingChargeBillingPeriod();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_Gas2_BillingPeriod1)
	                    {
	                        page.Callback_OA_Gas2_BillingPeriod1();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_Community_BillType)
	                    {
	                        page.Callback_OA_Community_BillType();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_OtherFuel_FuelType)
	                    {
	                        page.Callback_OA_OtherFuel_FuelType();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_OtherFuel_BillType)
	                    {
	                        page.Callback_OA_OtherFuel_BillType();
	                    }
	                    else if (ViewModels.PopupMenu.Type ==
	                        ViewModels.PopupMenu.PopupType.OA_OtherFuel_CostType)
	                    {
	                        page.Callback_OA_OtherFuel_CostType();
	                    }

	                    // Page 44 is validated after any fuel-bill callback, or after none if
	                    // nothing matched.
	                    ValidateData(44, false, true);
	                }
	                else if (intPageIndex == 45)
	                {
	                }
	            }
	        }
	        catch (Exception ex)
	        {
	            // nameof yields the method's name as a string and stays in step with it if the
	            // method is renamed; it is reported with strClassName, the exception message and
	            // the stack trace. Since the try wraps the whole body, this also catches
	            // exceptions from HidePopups and every callback above.
	            UserInterface.Alert_ErrorMessage(nameof(lvPopupMenu_ItemTapped) + "()", strClassName, ex.Message, ex.StackTrace);
	        }
	    }
    }
}
