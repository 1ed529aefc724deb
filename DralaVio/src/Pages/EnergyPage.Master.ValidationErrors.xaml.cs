/*
 * Takes the validation message a user picked from the list of data-validation errors, works out
 * which energy page it belongs to, moves the UI to that page and marks every message on that page
 * that matches a field label. The error list is flat: entries that begin with a number and a dot
 * head each page's group, and a first pass finds the last such header at or before the chosen
 * message. The list field is then emptied, the page filter and navigation are adjusted, and a
 * second pass over a saved copy maps each message text to a label on that page's detail control.
 * The part index and scroll-view index are class fields that the matching code rewrites. For the
 * chosen message they decide which part button is pressed and which scroll view scrolls to its
 * label.
 */
using System;
using System.Collections.Generic;
using DralaVio.Common;
using DralaVio.Pages;
using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class Energy_Master : ContentPage
    {
        /// <summary>
        /// Declared async void so it can await the scroll animation at its end, which means callers
        /// cannot await it and regain control at the first await that does not finish at once.
        /// strSelectedError is compared with the list entries by exact, case-sensitive string
        /// equality, so it should be one of those entries. If it is absent, the first pass runs to
        /// the end of the list and the page of the last header is used.
        /// </summary>
        protected async void ValidateData_Callback(string strSelectedError)
        {
            // Receives a copy of every entry because the field is replaced with an empty list
            // further down, before the filter and navigation calls, while the marking pass still
            // needs all messages including those after the selected one.
            List<string> lstDataValidationErrors2 = new List<string>();
            // Stays null unless the selected message maps to a label and the scroll-view index is
            // between 1 and 5 at that moment. A null value at the end skips the scroll call but
            // still leaves the label marked and selected.
            ScrollView objScrollView = null;
            // Zero means no header has been seen. It survives the first pass only when no entry up
            // to and including the selected message starts with a recognised number and dot, and
            // in that case navigation below is skipped.
            intErrorPageIndex = 0;
            // Zero means no part button is pressed for the selected message. Several page blocks
            // in the second pass assign this field for every message they examine, so on those
            // pages the value read for the selected message is the one worked out while handling
            // that message.
            intErrorPartIndex = 0;
            // One selects objScrollViewContent_Detail. Pages 14, 19, 20 and 44 assign this field
            // directly for every message, and their FGHRS, WWHRS, photovoltaic and wind-turbine
            // branches move it to 2 or 3.
            intErrorScrollViewIndex = 1;

            // First pass: any entry that begins with a recognised number followed by a dot counts
            // as a page header and sets the page index, and the messages in between leave it
            // alone. For the list "6. A", "INVALID [X]", "10. B", "INVALID [Y]" with Y selected,
            // the index goes to 6, then 10, and the loop stops at Y, so page 10 is used. Every
            // entry must be non-null, since StartsWith is called on each one.
            foreach (string strError in lstDataValidationErrors)
            {
                // The prefix is built by concatenation as "1.". An entry such as "10. B" does not
                // match it, because its second character is '0' and not the dot. So testing the
                // smaller numbers first cannot swallow the two-digit headers.
                if (strError.StartsWith("" + 1 + "."))
                {
                    intErrorPageIndex = 1;
                }
                else if (strError.StartsWith("" + 2 + "."))
                {
                    intErrorPageIndex = 2;
                }
                else if (strError.StartsWith("" + 3 + "."))
                {
                    intErrorPageIndex = 3;
                }
                else if (strError.StartsWith("" + 4 + "."))
                {
                    intErrorPageIndex = 4;
                }
                else if (strError.StartsWith("" + 5 + "."))
                {
                    intErrorPageIndex = 5;
                }
                else if (strError.StartsWith("" + 6 + "."))
                {
                    intErrorPageIndex = 6;
                }
                else if (strError.StartsWith("" + 7 + "."))
                {
                    intErrorPageIndex = 7;
                }
                else if (strError.StartsWith("" + 8 + "."))
                {
                    intErrorPageIndex = 8;
                }
                else if (strError.StartsWith("" + 9 + "."))
                {
                    intErrorPageIndex = 9;
                }
                else if (strError.StartsWith("" + 10 + "."))
                {
                    intErrorPageIndex = 10;
                }
                else if (strError.StartsWith("" + 11 + "."))
                {
                    intErrorPageIndex = 11;
                }
                else if (strError.StartsWith("" + 12 + "."))
                {
                    intErrorPageIndex = 12;
                }
                else if (strError.StartsWith("" + 13 + "."))
                {
                    intErrorPageIndex = 13;
                }
                else if (strError.StartsWith("" + 14 + "."))
                {
                    intErrorPageIndex = 14;
                }
                else if (strError.StartsWith("" + 15 + "."))
                {
                    intErrorPageIndex = 15;
                }
                else if (strError.StartsWith("" + 16 + "."))
                {
                    intErrorPageIndex = 16;
                }
                else if (strError.StartsWith("" + 17 + "."))
                {
                    intErrorPageIndex = 17;
                }
                else if (strError.StartsWith("" + 18 + "."))
                {
                    intErrorPageIndex = 18;
                }
                else if (strError.StartsWith("" + 19 + "."))
                {
                    intErrorPageIndex = 19;
                }
                else if (strError.StartsWith("" + 20 + "."))
                {
                    intErrorPageIndex = 20;
                }
                else if (strError.StartsWith("" + 21 + "."))
                {
                    intErrorPageIndex = 21;
                }
                else if (strError.StartsWith("" + 22 + "."))
                {
                    intErrorPageIndex = 22;
                }
                else if (strError.StartsWith("" + 23 + "."))
                {
                    intErrorPageIndex = 23;
                }
                else if (strError.StartsWith("" + 24 + "."))
                {
                    intErrorPageIndex = 24;
                }
                else if (strError.StartsWith("" + 25 + "."))
                {
                    intErrorPageIndex = 25;
                }
                else if (strError.StartsWith("" + 38 + "."))
                {
                    // The recognised numbers jump here from 25 to 38. An entry beginning "26."
                    // through "37." matches no branch, is not treated as a header, and leaves the
                    // page index as it was.
                    intErrorPageIndex = 38;
                }
                else if (strError.StartsWith("" + 39 + "."))
                {
                    intErrorPageIndex = 39;
                }
                else if (strError.StartsWith("" + 40 + "."))
                {
                    intErrorPageIndex = 40;
                }
                else if (strError.StartsWith("" + 41 + "."))
                {
                    intErrorPageIndex = 41;
                }
                else if (strError.StartsWith("" + 42 + "."))
                {
                    intErrorPageIndex = 42;
                }
                else if (strError.StartsWith("" + 43 + "."))
                {
                    intErrorPageIndex = 43;
                }
                else if (strError.StartsWith("" + 44 + "."))
                {
                    // 44 is the highest number this chain recognises. An entry beginning with a
                    // larger number, or with no number at all, leaves the index unchanged.
                    intErrorPageIndex = 44;
                }

                // The prefix tests run before this comparison, so when the user selects a header
                // entry itself, that header's number is taken before the loop stops. Selecting
                // "38. C" gives page 38. The second pass then finds no label for the header text,
                // so nothing is selected or scrolled to, though the page's other messages are
                // still marked.
                if (strError == strSelectedError)
                {
                    // Stopping here keeps any header that follows the selected message from
                    // overriding its page. Entries after the break are never tested for a prefix.
                    break;
                }
            }

            // Copies every entry in the original order, headers included. Header texts never equal
            // any "INVALID [...]" text compared in the second pass, so they fall through without a
            // label.
            foreach (string strError in lstDataValidationErrors)
            {
                lstDataValidationErrors2.Add(strError);
            }
            // The new empty list is in place before the filter callback and the page navigation
            // run. Those calls, and any other reader of the field from this point on, find it
            // empty unless something refills it.
            lstDataValidationErrors = new List<string>();

            // The filter switch is tied to bShowEnergyPagesBP being true. When it is false the
            // current filter is left as it is and only the navigation below applies.
            if (bShowEnergyPagesBP == true)
            {
                // Pages 6, 7, 10, 11 and 12 keep the current filter. Every other index, including
                // 0 when no header was found, gets the filter label set and the filter callback
                // invoked. For example, a message under header "8." triggers the switch, and one
                // under "10." does not.
                if (intErrorPageIndex != 6 && intErrorPageIndex != 7 && intErrorPageIndex != 10 && intErrorPageIndex != 11 && intErrorPageIndex != 12)
                {
                    // The button text is assigned before the callback is invoked, so the callback
                    // starts with this text already on btnFilter_Master.
                    btnFilter_Master.Text = "RdSAP 2012 (9.94) - Full";
                    // Runs synchronously and is not awaited. It runs before
                    // lvEnergyPages_Navigate, so whatever it changes is already in place when
                    // navigation happens.
                    btnFilter_Master_Callback();
                }
            }

            // Navigation is skipped when the selected message belongs to the page already shown
            // (intPageIndex), or when no header was found. In both cases the second pass still
            // looks up labels on the control chosen by intErrorPageIndex.
            if (intErrorPageIndex != intPageIndex && intErrorPageIndex != 0)
            {
                // Energy - General
                if (intErrorPageIndex <= 23)
                {
                    // Indexes 1 to 23 go to lvEnergyPages_Navigate with true as the second
                    // argument, the same call used for the 38 to 46 band.
                    lvEnergyPages_Navigate(intErrorPageIndex, true);
                }
                // Energy - Operational Assessment
                else if (intErrorPageIndex >= 38 && intErrorPageIndex <= 46)
                {
                    // The test admits up to 46, but the first pass can only produce 38 to 44
                    // within this band, so those are the values that reach this call.
                    lvEnergyPages_Navigate(intErrorPageIndex, true);
                }
                else
                {
                    // Of the values the first pass can produce, only 24 and 25 reach this branch.
                    // It calls lvEnergyPages_NavigateAlt with the index alone and no second
                    // argument.
                    lvEnergyPages_NavigateAlt(intErrorPageIndex);
                }
            }

            // Second pass: intErrorPageIndex stays fixed for the whole loop, so every message is
            // compared only with the texts of the selected message's page. Messages from other
            // pages and header entries match nothing there and are not marked. Pages 2 and 38
            // share the Evidence of Competency text, and there the page index alone decides which
            // control's label is used.
            foreach (string strError in lstDataValidationErrors2)
            {
                // Reset for every message, so a label found for one message never carries over to
                // the next. If it is still null when the page block ends, nothing is marked for
                // this message.
                LabelEx objErrorField = null;

                // Pages 1 to 5 use plain if/else chains of exact, case-sensitive comparisons. None
                // of them assigns the part or scroll index, so those keep the values they held
                // when this loop began.
                if (intErrorPageIndex == 1)
                {
                    // Fetched from a UserInterface property once per message. The label fields
                    // read from it are later passed by reference to the marking and selection
                    // helpers.
                    Energy_Detail_AddressDetails objControl = UserInterface.EnergyDetailPage_AddressDetails;

                    // The Country and Region texts both point at lblRegion, so either one marks
                    // the same label. A message matching none of the six texts leaves
                    // objErrorField null.
                    if (strError == "INVALID [UPRN]") objErrorField = objControl.lblUPRN;
                    else if (strError == "INVALID [Address (1)]") objErrorField = objControl.lblAddress1;
                    else if (strError == "INVALID [Postcode]") objErrorField = objControl.lblPostcode;
                    else if (strError == "INVALID [Country]") objErrorField = objControl.lblRegion;
                    else if (strError == "INVALID [Region]") objErrorField = objControl.lblRegion;
                    else if (strError == "INVALID [Reason for Undertaking Another Energy Assessment]") objErrorField = objControl.lblPreviousEPC_Reason;
                }
                else if (intErrorPageIndex == 2)
                {
                    // Survey details on the energy side. The same two texts are matched against a
                    // different control when the page index is 38.
                    Energy_Detail_SurveyDetails objControl = UserInterface.EnergyDetailPage_SurveyDetails;

                    // Both branches leave the part index untouched, so selecting either message
                    // presses no part button unless an earlier step left a nonzero value.
                    if (strError == "INVALID [Evidence of Competency]") objErrorField = objControl.lblCompetency;
                    else if (strError == "INVALID [Related Party Disclosure]") objErrorField = objControl.lblRPD;
                }
                else if (intErrorPageIndex == 3)
                {
                    // Classification messages each have their own label, so no part switching is
                    // needed even for the four extension age bands.
                    Energy_Detail_Classification objControl = UserInterface.EnergyDetailPage_Classification;

                    // The dwelling type, detachment and flat or maisonette position texts map in
                    // that order to the labels numbered 1, 2 and 3. The main property and each of
                    // four extensions have their own age-band label, unlike the walls and floors
                    // pages, which share labels across building parts.
                    if (strError == "INVALID [Transaction Type]") objErrorField = objControl.lblTransactionType;
                    else if (strError == "INVALID [Tenure Type]") objErrorField = objControl.lblTenureType;
                    else if (strError == "INVALID [Dwelling Type]") objErrorField = objControl.lblDwellingType1;
                    else if (strError == "INVALID [Detachment]") objErrorField = objControl.lblDwellingType2;
                    else if (strError == "INVALID [Flat/Maisonette Position]") objErrorField = objControl.lblDwellingType3;
                    else if (strError == "INVALID [Main Property - Age Band]") objErrorField = objControl.lblAgeBandMain;
                    else if (strError == "INVALID [Extension (1) - Age Band]") objErrorField = objControl.lblAgeBandExtension;
                    else if (strError == "INVALID [Extension (2) - Age Band]") objErrorField = objControl.lblAgeBandExtension2;
                    else if (strError == "INVALID [Extension (3) - Age Band]") objErrorField = objControl.lblAgeBandExtension3;
                    else if (strError == "INVALID [Extension (4) - Age Band]") objErrorField = objControl.lblAgeBandExtension4;
                }
                else if (intErrorPageIndex == 4)
                {
                    // General details mixes single-value fields with storey counts per building
                    // part. Every storey count has a dedicated label, so the page needs no part
                    // index.
                    Energy_Detail_GeneralDetails objControl = UserInterface.EnergyDetailPage_GeneralDetails;

                    // The first chain covers conservatory, ventilation and terrain type, and each
                    // maps to one label.
                    if (strError == "INVALID [Conservatory Type]") objErrorField = objControl.lblConservatoryType;
                    else if (strError == "INVALID [Ventilation Type]") objErrorField = objControl.lblVentilationType;
                    else if (strError == "INVALID [Terrain Type]") objErrorField = objControl.lblTerrainType;

                    // This starts a new chain rather than continuing the one above. Its texts do
                    // not overlap the first chain's, so for any message at most one of the two
                    // assigns a label. The main property and extensions 1 to 4 have five separate
                    // storey-count labels.
                    if (strError == "INVALID [Main Property - Number of Floors]") objErrorField = objControl.lblNoOfStoreys;
                    else if (strError == "INVALID [Extension (1) - Number of Floors]") objErrorField = objControl.lblNoOfStoreysExtension;
                    else if (strError == "INVALID [Extension (2) - Number of Floors]") objErrorField = objControl.lblNoOfStoreysExtension2;
                    else if (strError == "INVALID [Extension (3) - Number of Floors]") objErrorField = objControl.lblNoOfStoreysExtension3;
                    else if (strError == "INVALID [Extension (4) - Number of Floors]") objErrorField = objControl.lblNoOfStoreysExtension4;
                }
                else if (intErrorPageIndex == 5)
                {
                    // Flats and maisonettes messages relate to the block as a whole and carry no
                    // building-part number.
                    Energy_Detail_FlatsAndMaisonettes objControl = UserInterface.EnergyDetailPage_FlatsAndMaisonettes;

                    // Three texts map one to one onto the block corridor type, corridor wall
                    // length and block storey-count labels. No index is changed.
                    if (strError == "INVALID [Heat Loss Corridor Type]") objErrorField = objControl.lblBlockCorridorType;
                    else if (strError == "INVALID [Length of Wall Between Flat and Corridor (m)]") objErrorField = objControl.lblBlockWallLength;
                    else if (strError == "INVALID [Number of Floors in Block]") objErrorField = objControl.lblBlockNoOfStoreys;
                }
                else if (intErrorPageIndex == 6)
                {
                    // Walls use one set of labels for the main property and for every extension.
                    // Which building part a message belongs to is carried only by the part
                    // handling in this block.
                    Energy_Detail_Walls objControl = UserInterface.EnergyDetailPage_Walls;
                    // Assigned afresh for every message on this page, so a main-property wall
                    // message always starts from part 1 whatever an earlier message in the list
                    // set.
                    intErrorPartIndex = 1;

                    // Main-property wall texts cover the main wall (seven fields), the party wall
                    // (three) and the alternative wall (seven). Each marks its label with no
                    // further index change, so part 1 applies.
                    if (strError == "INVALID [Main Property - Main Wall - Construction Type]") objErrorField = objControl.lblWallConstructionMain;
                    else if (strError == "INVALID [Main Property - Main Wall - Insulation Type]") objErrorField = objControl.lblWallInsulationMain;
                    else if (strError == "INVALID [Main Property - Main Wall - Insulation Thickness]") objErrorField = objControl.lblWallInsulationThicknessMain;
                    else if (strError == "INVALID [Main Property - Main Wall - Insulation Evidence]") objErrorField = objControl.lblWallInsulationEvidenceMain;
                    else if (strError == "INVALID [Main Property - Main Wall - U-Value (W/m²K)]") objErrorField = objControl.lblWallUValueMain;
                    else if (strError == "INVALID [Main Property - Main Wall - U-Value Evidence]") objErrorField = objControl.lblWallUValueEvidenceMain;
                    else if (strError == "INVALID [Main Property - Main Wall - Wall Thickness (m)]") objErrorField = objControl.lblWallThicknessMain;
                    else if (strError == "INVALID [Main Property - Party Wall - Construction Type]") objErrorField = objControl.lblPartyWallConstruction;
                    else if (strError == "INVALID [Main Property - Party Wall - U-Value (W/m²K)]") objErrorField = objControl.lblPartyWallUValue;
                    else if (strError == "INVALID [Main Property - Party Wall - U-Value Evidence]") objErrorField = objControl.lblPartyWallUValueEvidence;
                    else if (strError == "INVALID [Main Property - Alternative Wall Wall - Construction Type]") objErrorField = objControl.lblWallConstructionAlt;
                    else if (strError == "INVALID [Main Property - Alternative Wall Wall - Insulation Type]") objErrorField = objControl.lblWallInsulationAlt;
                    else if (strError == "INVALID [Main Property - Alternative Wall Wall - Insulation Thickness]") objErrorField = objControl.lblWallInsulationThicknessAlt;
                    else if (strError == "INVALID [Main Property - Alternative Wall Wall - Insulation Evidence]") objErrorField = objControl.lblWallInsulationEvidenceAlt;
                    else if (strError == "INVALID [Main Property - Alternative Wall Wall - U-Value (W/m²K)]") objErrorField = objControl.lblWallUValueAlt;
                    else if (strError == "INVALID [Main Property - Alternative Wall Wall - U-Value Evidence]") objErrorField = objControl.lblWallUValueEvidenceAlt;
                    else if (strError == "INVALID [Main Property - Alternative Wall Wall - Wall Thickness (m)]") objErrorField = objControl.lblWallThicknessAlt;
                    else if (strError == "INVALID [Main Property - Sheltered Wall Area (m²)]")
                    {
                        // Sheltered wall area marks lblWallAreaAlt, the same label each extension
                        // block uses for its own sheltered wall area.
                        objErrorField = objControl.lblWallAreaAlt;
                    }

                    // Extension texts are recognised only while NoOfExtensions on objEntity1 is at
                    // least the extension's number. With NoOfExtensions = 1, an Extension (2) wall
                    // message matches nothing and is not marked, even when it is the selected
                    // message.
                    if (objEntity1.NoOfExtensions >= 1)
                    {
                        // This is a separate if, not an else of the main-property chain, so it is
                        // tested even after the main chain has matched. The texts are disjoint, so
                        // at most one chain assigns.
                        if (strError == "INVALID [Extension (1) - Main Wall - Construction Type]")
                        {
                            // For Extension (1) the first argument is 2, one more than the
                            // extension number. That matches the main property's part value of 1
                            // set above.
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallConstructionMain;
                        }
                        else if (strError == "INVALID [Extension (1) - Main Wall - Insulation Type]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallInsulationMain;
                        }
                        else if (strError == "INVALID [Extension (1) - Main Wall - Insulation Thickness]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallInsulationThicknessMain;
                        }
                        else if (strError == "INVALID [Extension (1) - Main Wall - Insulation Evidence]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallInsulationEvidenceMain;
                        }
                        else if (strError == "INVALID [Extension (1) - Main Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallUValueMain;
                        }
                        else if (strError == "INVALID [Extension (1) - Main Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallUValueEvidenceMain;
                        }
                        else if (strError == "INVALID [Extension (1) - Main Wall - Wall Thickness (m)]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallThicknessMain;
                        }
                        else if (strError == "INVALID [Extension (1) - Party Wall - Construction Type]")
                        {
                            SetErrorIndexes(2, 1);
                            // An extension's party-wall messages reuse the main property's
                            // party-wall labels. Only the arguments to SetErrorIndexes differ from
                            // the main-property case.
                            objErrorField = objControl.lblPartyWallConstruction;
                        }
                        else if (strError == "INVALID [Extension (1) - Party Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblPartyWallUValue;
                        }
                        else if (strError == "INVALID [Extension (1) - Party Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblPartyWallUValueEvidence;
                        }
                        else if (strError == "INVALID [Extension (1) - Alternative Wall Wall - Construction Type]")
                        {
                            SetErrorIndexes(2, 1);
                            // Alternative-wall messages for an extension reuse the Alt-suffixed
                            // labels with the same arguments as the rest of Extension (1).
                            objErrorField = objControl.lblWallConstructionAlt;
                        }
                        else if (strError == "INVALID [Extension (1) - Alternative Wall Wall - Insulation Type]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallInsulationAlt;
                        }
                        else if (strError == "INVALID [Extension (1) - Alternative Wall Wall - Insulation Thickness]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallInsulationThicknessAlt;
                        }
                        else if (strError == "INVALID [Extension (1) - Alternative Wall Wall - Insulation Evidence]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallInsulationEvidenceAlt;
                        }
                        else if (strError == "INVALID [Extension (1) - Alternative Wall Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallUValueAlt;
                        }
                        else if (strError == "INVALID [Extension (1) - Alternative Wall Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallUValueEvidenceAlt;
                        }
                        else if (strError == "INVALID [Extension (1) - Alternative Wall Wall - Wall Thickness (m)]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblWallThicknessAlt;
                        }
                        else if (strError == "INVALID [Extension (1) - Sheltered Wall Area (m²)]")
                        {
                            SetErrorIndexes(2, 1);
                            // All 18 Extension (1) texts, matching the 18 main-property texts, end
                            // on the shared wall labels with the arguments (2, 1).
                            objErrorField = objControl.lblWallAreaAlt;
                        }
                    }

                    // With NoOfExtensions = 3, this block and the next are active, and Extension
                    // (4) texts still match nothing.
                    if (objEntity1.NoOfExtensions >= 2)
                    {
                        if (strError == "INVALID [Extension (2) - Main Wall - Construction Type]")
                        {
                            // For Extension (2) the first argument is 3, again one more than the
                            // extension number, and the second argument stays 1.
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallConstructionMain;
                        }
                        else if (strError == "INVALID [Extension (2) - Main Wall - Insulation Type]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallInsulationMain;
                        }
                        else if (strError == "INVALID [Extension (2) - Main Wall - Insulation Thickness]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallInsulationThicknessMain;
                        }
                        else if (strError == "INVALID [Extension (2) - Main Wall - Insulation Evidence]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallInsulationEvidenceMain;
                        }
                        else if (strError == "INVALID [Extension (2) - Main Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallUValueMain;
                        }
                        else if (strError == "INVALID [Extension (2) - Main Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallUValueEvidenceMain;
                        }
                        else if (strError == "INVALID [Extension (2) - Main Wall - Wall Thickness (m)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallThicknessMain;
                        }
                        else if (strError == "INVALID [Extension (2) - Party Wall - Construction Type]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblPartyWallConstruction;
                        }
                        else if (strError == "INVALID [Extension (2) - Party Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblPartyWallUValue;
                        }
                        else if (strError == "INVALID [Extension (2) - Party Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblPartyWallUValueEvidence;
                        }
                        else if (strError == "INVALID [Extension (2) - Alternative Wall Wall - Construction Type]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallConstructionAlt;
                        }
                        else if (strError == "INVALID [Extension (2) - Alternative Wall Wall - Insulation Type]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallInsulationAlt;
                        }
                        else if (strError == "INVALID [Extension (2) - Alternative Wall Wall - Insulation Thickness]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallInsulationThicknessAlt;
                        }
                        else if (strError == "INVALID [Extension (2) - Alternative Wall Wall - Insulation Evidence]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallInsulationEvidenceAlt;
                        }
                        else if (strError == "INVALID [Extension (2) - Alternative Wall Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallUValueAlt;
                        }
                        else if (strError == "INVALID [Extension (2) - Alternative Wall Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallUValueEvidenceAlt;
                        }
                        else if (strError == "INVALID [Extension (2) - Alternative Wall Wall - Wall Thickness (m)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallThicknessAlt;
                        }
                        else if (strError == "INVALID [Extension (2) - Sheltered Wall Area (m²)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblWallAreaAlt;
                        }
                    }

                    // Reached when NoOfExtensions is 3 or more. It mirrors the Extension (1) and
                    // (2) blocks field for field.
                    if (objEntity1.NoOfExtensions >= 3)
                    {
                        if (strError == "INVALID [Extension (3) - Main Wall - Construction Type]")
                        {
                            // For Extension (3) the first argument is 4.
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallConstructionMain;
                        }
                        else if (strError == "INVALID [Extension (3) - Main Wall - Insulation Type]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallInsulationMain;
                        }
                        else if (strError == "INVALID [Extension (3) - Main Wall - Insulation Thickness]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallInsulationThicknessMain;
                        }
                        else if (strError == "INVALID [Extension (3) - Main Wall - Insulation Evidence]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallInsulationEvidenceMain;
                        }
                        else if (strError == "INVALID [Extension (3) - Main Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallUValueMain;
                        }
                        else if (strError == "INVALID [Extension (3) - Main Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallUValueEvidenceMain;
                        }
                        else if (strError == "INVALID [Extension (3) - Main Wall - Wall Thickness (m)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallThicknessMain;
                        }
                        else if (strError == "INVALID [Extension (3) - Party Wall - Construction Type]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblPartyWallConstruction;
                        }
                        else if (strError == "INVALID [Extension (3) - Party Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblPartyWallUValue;
                        }
                        else if (strError == "INVALID [Extension (3) - Party Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblPartyWallUValueEvidence;
                        }
                        else if (strError == "INVALID [Extension (3) - Alternative Wall Wall - Construction Type]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallConstructionAlt;
                        }
                        else if (strError == "INVALID [Extension (3) - Alternative Wall Wall - Insulation Type]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallInsulationAlt;
                        }
                        else if (strError == "INVALID [Extension (3) - Alternative Wall Wall - Insulation Thickness]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallInsulationThicknessAlt;
                        }
                        else if (strError == "INVALID [Extension (3) - Alternative Wall Wall - Insulation Evidence]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallInsulationEvidenceAlt;
                        }
                        else if (strError == "INVALID [Extension (3) - Alternative Wall Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallUValueAlt;
                        }
                        else if (strError == "INVALID [Extension (3) - Alternative Wall Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallUValueEvidenceAlt;
                        }
                        else if (strError == "INVALID [Extension (3) - Alternative Wall Wall - Wall Thickness (m)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallThicknessAlt;
                        }
                        else if (strError == "INVALID [Extension (3) - Sheltered Wall Area (m²)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblWallAreaAlt;
                        }
                    }

                    // The last extension block on the walls page. No texts for a fifth or later
                    // extension appear here, so a NoOfExtensions above 4 adds nothing.
                    if (objEntity1.NoOfExtensions >= 4)
                    {
                        if (strError == "INVALID [Extension (4) - Main Wall - Construction Type]")
                        {
                            // For Extension (4) the first argument is 5, the largest value passed
                            // on this page.
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallConstructionMain;
                        }
                        else if (strError == "INVALID [Extension (4) - Main Wall - Insulation Type]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallInsulationMain;
                        }
                        else if (strError == "INVALID [Extension (4) - Main Wall - Insulation Thickness]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallInsulationThicknessMain;
                        }
                        else if (strError == "INVALID [Extension (4) - Main Wall - Insulation Evidence]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallInsulationEvidenceMain;
                        }
                        else if (strError == "INVALID [Extension (4) - Main Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallUValueMain;
                        }
                        else if (strError == "INVALID [Extension (4) - Main Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallUValueEvidenceMain;
                        }
                        else if (strError == "INVALID [Extension (4) - Main Wall - Wall Thickness (m)]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallThicknessMain;
                        }
                        else if (strError == "INVALID [Extension (4) - Party Wall - Construction Type]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblPartyWallConstruction;
                        }
                        else if (strError == "INVALID [Extension (4) - Party Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblPartyWallUValue;
                        }
                        else if (strError == "INVALID [Extension (4) - Party Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblPartyWallUValueEvidence;
                        }
                        else if (strError == "INVALID [Extension (4) - Alternative Wall Wall - Construction Type]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallConstructionAlt;
                        }
                        else if (strError == "INVALID [Extension (4) - Alternative Wall Wall - Insulation Type]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallInsulationAlt;
                        }
                        else if (strError == "INVALID [Extension (4) - Alternative Wall Wall - Insulation Thickness]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallInsulationThicknessAlt;
                        }
                        else if (strError == "INVALID [Extension (4) - Alternative Wall Wall - Insulation Evidence]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallInsulationEvidenceAlt;
                        }
                        else if (strError == "INVALID [Extension (4) - Alternative Wall Wall - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallUValueAlt;
                        }
                        else if (strError == "INVALID [Extension (4) - Alternative Wall Wall - U-Value Evidence]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallUValueEvidenceAlt;
                        }
                        else if (strError == "INVALID [Extension (4) - Alternative Wall Wall - Wall Thickness (m)]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblWallThicknessAlt;
                        }
                        else if (strError == "INVALID [Extension (4) - Sheltered Wall Area (m²)]")
                        {
                            SetErrorIndexes(5, 1);
                            // Last wall branch. After the page block a matched label is marked,
                            // and if this is the selected message its part and scroll view are
                            // used.
                            objErrorField = objControl.lblWallAreaAlt;
                        }
                    }
                }
                else if (intErrorPageIndex == 7)
                {
                    // Dimensions have one label per storey row. The main property and all
                    // extensions share those rows, so building parts are told apart only through
                    // the part handling.
                    Energy_Detail_Dimensions objControl = UserInterface.EnergyDetailPage_Dimensions;
                    // Reset to 1 for every message, as on the walls page, so main-property
                    // dimension messages are always treated as part 1.
                    intErrorPartIndex = 1;

                    // Dimension type is a single field for the whole dwelling and has no part or
                    // storey qualifier.
                    if (strError == "INVALID [Dimensions Type]") objErrorField = objControl.lblDimensionType;
                    else if
                    (
                        strError == "INVALID [Main Property - Ground Floor - Floor Area (m²)]" ||
                        strError == "INVALID [Main Property - Ground Floor - Room Height (m)]" ||
                        strError == "INVALID [Main Property - Ground Floor - Exposed Perimeter (m)]" ||
                        strError == "INVALID [Main Property - Ground Floor - Party Wall Length (m)]"
                    ) objErrorField = objControl.lblGroundFloorStoreyLevel;
                    else if
                    (
                        strError == "INVALID [Main Property - First Floor - Floor Area (m²)]" ||
                        strError == "INVALID [Main Property - First Floor - Room Height (m)]" ||
                        strError == "INVALID [Main Property - First Floor - Exposed Perimeter (m)]" ||
                        strError == "INVALID [Main Property - First Floor - Party Wall Length (m)]"
                    ) objErrorField = objControl.lblFirstFloorStoreyLevel;
                    else if
                    (
                        strError == "INVALID [Main Property - Second Floor - Floor Area (m²)]" ||
                        strError == "INVALID [Main Property - Second Floor - Room Height (m)]" ||
                        strError == "INVALID [Main Property - Second Floor - Exposed Perimeter (m)]" ||
                        strError == "INVALID [Main Property - Second Floor - Party Wall Length (m)]"
                    ) objErrorField = objControl.lblSecondFloorStoreyLevel;
                    else if
                    (
                        strError == "INVALID [Main Property - Third Floor - Floor Area (m²)]" ||
                        strError == "INVALID [Main Property - Third Floor - Room Height (m)]" ||
                        strError == "INVALID [Main Property - Third Floor - Exposed Perimeter (m)]" ||
                        strError == "INVALID [Main Property - Third Floor - Party Wall Length (m)]"
                    ) objErrorField = objControl.lblThirdFloorStoreyLevel;
                    else if
                    (
                        strError == "INVALID [Main Property - Fourth Floor - Floor Area (m²)]" ||
                        strError == "INVALID [Main Property - Fourth Floor - Room Height (m)]" ||
                        strError == "INVALID [Main Property - Fourth Floor - Exposed Perimeter (m)]" ||
                        strError == "INVALID [Main Property - Fourth Floor - Party Wall Length (m)]"
                    ) objErrorField = objControl.lblFourthFloorStoreyLevel;
                    else if
                    (
                        strError == "INVALID [Main Property - Fifth Floor - Floor Area (m²)]" ||
                        strError == "INVALID [Main Property - Fifth Floor - Room Height (m)]" ||
                        strError == "INVALID [Main Property - Fifth Floor - Exposed Perimeter (m)]" ||
                        strError == "INVALID [Main Property - Fifth Floor - Party Wall Length (m)]"
                    ) objErrorField = objControl.lblFifthFloorStoreyLevel;
                    else if
                    (
                        strError == "INVALID [Main Property - Sixth Floor - Floor Area (m²)]" ||
                        strError == "INVALID [Main Property - Sixth Floor - Room Height (m)]" ||
                        strError == "INVALID [Main Property - Sixth Floor - Exposed Perimeter (m)]" ||
                        strError == "INVALID [Main Property - Sixth Floor - Party Wall Length (m)]"
                    ) objErrorField = objControl.lblSixthFloorStoreyLevel;
                    else if
                    (
                        strError == "INVALID [Main Property - Seventh Floor - Floor Area (m²)]" ||
                        strError == "INVALID [Main Property - Seventh Floor - Room Height (m)]" ||
                        strError == "INVALID [Main Property - Seventh Floor - Exposed Perimeter (m)]" ||
                        strError == "INVALID [Main Property - Seventh Floor - Party Wall Length (m)]"
                    ) objErrorField = objControl.lblSeventhFloorStoreyLevel;
                    else if (strError == "INVALID [Main Property - Roof Room - Floor Area (m²)]") objErrorField = objControl.lblRoofRoom;

                    // Each extension block here sits under a NoOfExtensions test, as on the walls
                    // page. Within it, each storey row gathers four measurements (floor area, room
                    // height, exposed perimeter, party wall length) onto one label.
                    if (objEntity1.NoOfExtensions >= 1)
                    {
                        // Any of the four ground-floor measurement messages for Extension (1)
                        // marks the same ground-floor label, so one label stands for four possible
                        // messages.
                        if
                        (
                            strError == "INVALID [Extension (1) - Ground Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (1) - Ground Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (1) - Ground Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (1) - Ground Floor - Party Wall Length (m)]"
                        )
                        {
                            // The arguments (2, 1) for Extension (1) match the numbering used on
                            // the walls page, so the same extension gets the same part value on
                            // both pages.
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblGroundFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (1) - First Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (1) - First Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (1) - First Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (1) - First Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(2, 1);
                            // The first-floor row of Extension (1) is handled in the same way,
                            // with four texts onto lblFirstFloorStoreyLevel.
                            objErrorField = objControl.lblFirstFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (1) - Second Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (1) - Second Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (1) - Second Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (1) - Second Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblSecondFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (1) - Third Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (1) - Third Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (1) - Third Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (1) - Third Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblThirdFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (1) - Fourth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (1) - Fourth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (1) - Fourth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (1) - Fourth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblFourthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (1) - Fifth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (1) - Fifth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (1) - Fifth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (1) - Fifth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblFifthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (1) - Sixth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (1) - Sixth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (1) - Sixth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (1) - Sixth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblSixthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (1) - Seventh Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (1) - Seventh Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (1) - Seventh Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (1) - Seventh Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblSeventhFloorStoreyLevel;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Room - Floor Area (m²)]")
                        {
                            SetErrorIndexes(2, 1);
                            // The roof room has a single floor-area message per building part,
                            // while each storey has four.
                            objErrorField = objControl.lblRoofRoom;
                        }
                    }

                    // Active when NoOfExtensions is 2 or more. With exactly 1, Extension (2)
                    // dimension messages are not marked.
                    if (objEntity1.NoOfExtensions >= 2)
                    {
                        if
                        (
                            strError == "INVALID [Extension (2) - Ground Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (2) - Ground Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (2) - Ground Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (2) - Ground Floor - Party Wall Length (m)]"
                        )
                        {
                            // For Extension (2) the first argument is 3, as on the walls page.
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblGroundFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (2) - First Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (2) - First Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (2) - First Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (2) - First Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblFirstFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (2) - Second Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (2) - Second Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (2) - Second Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (2) - Second Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblSecondFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (2) - Third Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (2) - Third Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (2) - Third Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (2) - Third Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblThirdFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (2) - Fourth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (2) - Fourth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (2) - Fourth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (2) - Fourth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblFourthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (2) - Fifth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (2) - Fifth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (2) - Fifth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (2) - Fifth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblFifthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (2) - Sixth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (2) - Sixth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (2) - Sixth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (2) - Sixth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblSixthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (2) - Seventh Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (2) - Seventh Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (2) - Seventh Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (2) - Seventh Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblSeventhFloorStoreyLevel;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Room - Floor Area (m²)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoofRoom;
                        }
                    }

                    // Active when NoOfExtensions is 3 or more.
                    if (objEntity1.NoOfExtensions >= 3)
                    {
                        if
                        (
                            strError == "INVALID [Extension (3) - Ground Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (3) - Ground Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (3) - Ground Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (3) - Ground Floor - Party Wall Length (m)]"
                        )
                        {
                            // For Extension (3) the first argument is 4.
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblGroundFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (3) - First Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (3) - First Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (3) - First Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (3) - First Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblFirstFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (3) - Second Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (3) - Second Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (3) - Second Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (3) - Second Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblSecondFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (3) - Third Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (3) - Third Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (3) - Third Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (3) - Third Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblThirdFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (3) - Fourth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (3) - Fourth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (3) - Fourth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (3) - Fourth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblFourthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (3) - Fifth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (3) - Fifth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (3) - Fifth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (3) - Fifth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblFifthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (3) - Sixth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (3) - Sixth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (3) - Sixth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (3) - Sixth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblSixthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (3) - Seventh Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (3) - Seventh Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (3) - Seventh Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (3) - Seventh Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblSeventhFloorStoreyLevel;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Room - Floor Area (m²)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoofRoom;
                        }
                    }

                    // Active when NoOfExtensions is 4 or more, the highest count with texts on
                    // this page.
                    if (objEntity1.NoOfExtensions >= 4)
                    {
                        if
                        (
                            strError == "INVALID [Extension (4) - Ground Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (4) - Ground Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (4) - Ground Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (4) - Ground Floor - Party Wall Length (m)]"
                        )
                        {
                            // For Extension (4) the first argument is 5.
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblGroundFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (4) - First Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (4) - First Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (4) - First Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (4) - First Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblFirstFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (4) - Second Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (4) - Second Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (4) - Second Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (4) - Second Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblSecondFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (4) - Third Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (4) - Third Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (4) - Third Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (4) - Third Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblThirdFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (4) - Fourth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (4) - Fourth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (4) - Fourth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (4) - Fourth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblFourthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (4) - Fifth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (4) - Fifth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (4) - Fifth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (4) - Fifth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblFifthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (4) - Sixth Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (4) - Sixth Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (4) - Sixth Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (4) - Sixth Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblSixthFloorStoreyLevel;
                        }
                        else if
                        (
                            strError == "INVALID [Extension (4) - Seventh Floor - Floor Area (m²)]" ||
                            strError == "INVALID [Extension (4) - Seventh Floor - Room Height (m)]" ||
                            strError == "INVALID [Extension (4) - Seventh Floor - Exposed Perimeter (m)]" ||
                            strError == "INVALID [Extension (4) - Seventh Floor - Party Wall Length (m)]"
                        )
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblSeventhFloorStoreyLevel;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Room - Floor Area (m²)]")
                        {
                            SetErrorIndexes(5, 1);
                            // Each building part is matched for a ground floor, seven floors above
                            // it and a roof room. No texts exist for storeys above the seventh.
                            objErrorField = objControl.lblRoofRoom;
                        }
                    }
                }
                else if (intErrorPageIndex == 8)
                {
                    // Windows are numbered entries rather than building parts. Here the part index
                    // follows the window number directly and SetErrorIndexes is not called.
                    Energy_Detail_Windows objControl = UserInterface.EnergyDetailPage_Windows;
                    // Set to zero for every message. General window messages keep part 0, so
                    // selecting one presses no part button, while numbered window messages set 1
                    // to 12.
                    intErrorPartIndex = 0;

                    // The seven general texts mark the Main-suffixed labels: window area and the
                    // six multiple-glazing fields.
                    if (strError == "INVALID [Area of Windows]") objErrorField = objControl.lblWindowAreaMain;
                    else if (strError == "INVALID [U-Value (W/m²K)]") objErrorField = objControl.lblDoubleGlazingUValueMain;
                    else if (strError == "INVALID [g-Value (Solar Transmittance)]") objErrorField = objControl.lblDoubleGlazingGValueMain;
                    else if (strError == "INVALID [Multiple Glazing Data Source]") objErrorField = objControl.lblDoubleGlazingSourceMain;
                    else if (strError == "INVALID [Multiple Glazing Type]") objErrorField = objControl.lblDoubleGlazingTypeMain;
                    else if (strError == "INVALID [Multiple Glazing Installed]") objErrorField = objControl.lblDoubleGlazingInstalledMain;
                    else if (strError == "INVALID [Air Gap]") objErrorField = objControl.lblDoubleGlazingAirGapMain;
                    else if (strError == "INVALID [Window Type (1) - Building Part]")
                    {
                        // Window Type (1) gives part 1, which the dispatch at the end turns into a
                        // press of btnPart0. In general window n presses the button numbered n
                        // minus 1.
                        intErrorPartIndex = 1;
                        // Each window type has eight texts (building part, orientation, glazing
                        // type, area, U-value, g-value, data source and air gap). All twelve
                        // windows share this one set of labels.
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (1) - Orientation]")
                    {
                        intErrorPartIndex = 1;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (1) - Glazing Type]")
                    {
                        intErrorPartIndex = 1;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (1) - Area (m²)]")
                    {
                        intErrorPartIndex = 1;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (1) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 1;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (1) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 1;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (1) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 1;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (1) - Air Gap]")
                    {
                        intErrorPartIndex = 1;
                        objErrorField = objControl.lblAirGap;
                    }
                    else if (strError == "INVALID [Window Type (2) - Building Part]")
                    {
                        // Window Type (2) gives part 2, so btnPart1 is pressed if this is the
                        // selected message.
                        intErrorPartIndex = 2;
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (2) - Orientation]")
                    {
                        intErrorPartIndex = 2;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (2) - Glazing Type]")
                    {
                        intErrorPartIndex = 2;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (2) - Area (m²)]")
                    {
                        intErrorPartIndex = 2;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (2) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 2;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (2) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 2;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (2) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 2;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (2) - Air Gap]")
                    {
                        intErrorPartIndex = 2;
                        objErrorField = objControl.lblAirGap;
                    }
                    else if (strError == "INVALID [Window Type (3) - Building Part]")
                    {
                        intErrorPartIndex = 3;
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (3) - Orientation]")
                    {
                        intErrorPartIndex = 3;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (3) - Glazing Type]")
                    {
                        intErrorPartIndex = 3;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (3) - Area (m²)]")
                    {
                        intErrorPartIndex = 3;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (3) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 3;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (3) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 3;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (3) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 3;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (3) - Air Gap]")
                    {
                        intErrorPartIndex = 3;
                        objErrorField = objControl.lblAirGap;
                    }
                    else if (strError == "INVALID [Window Type (4) - Building Part]")
                    {
                        intErrorPartIndex = 4;
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (4) - Orientation]")
                    {
                        intErrorPartIndex = 4;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (4) - Glazing Type]")
                    {
                        intErrorPartIndex = 4;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (4) - Area (m²)]")
                    {
                        intErrorPartIndex = 4;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (4) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 4;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (4) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 4;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (4) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 4;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (4) - Air Gap]")
                    {
                        intErrorPartIndex = 4;
                        objErrorField = objControl.lblAirGap;
                    }
                    else if (strError == "INVALID [Window Type (5) - Building Part]")
                    {
                        intErrorPartIndex = 5;
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (5) - Orientation]")
                    {
                        intErrorPartIndex = 5;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (5) - Glazing Type]")
                    {
                        intErrorPartIndex = 5;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (5) - Area (m²)]")
                    {
                        intErrorPartIndex = 5;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (5) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 5;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (5) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 5;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (5) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 5;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (5) - Air Gap]")
                    {
                        intErrorPartIndex = 5;
                        objErrorField = objControl.lblAirGap;
                    }
                    else if (strError == "INVALID [Window Type (6) - Building Part]")
                    {
                        intErrorPartIndex = 6;
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (6) - Orientation]")
                    {
                        intErrorPartIndex = 6;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (6) - Glazing Type]")
                    {
                        intErrorPartIndex = 6;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (6) - Area (m²)]")
                    {
                        intErrorPartIndex = 6;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (6) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 6;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (6) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 6;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (6) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 6;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (6) - Air Gap]")
                    {
                        intErrorPartIndex = 6;
                        objErrorField = objControl.lblAirGap;
                    }
                    else if (strError == "INVALID [Window Type (7) - Building Part]")
                    {
                        intErrorPartIndex = 7;
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (7) - Orientation]")
                    {
                        intErrorPartIndex = 7;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (7) - Glazing Type]")
                    {
                        intErrorPartIndex = 7;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (7) - Area (m²)]")
                    {
                        intErrorPartIndex = 7;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (7) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 7;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (7) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 7;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (7) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 7;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (7) - Air Gap]")
                    {
                        intErrorPartIndex = 7;
                        objErrorField = objControl.lblAirGap;
                    }
                    else if (strError == "INVALID [Window Type (8) - Building Part]")
                    {
                        intErrorPartIndex = 8;
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (8) - Orientation]")
                    {
                        intErrorPartIndex = 8;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (8) - Glazing Type]")
                    {
                        intErrorPartIndex = 8;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (8) - Area (m²)]")
                    {
                        intErrorPartIndex = 8;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (8) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 8;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (8) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 8;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (8) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 8;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (8) - Air Gap]")
                    {
                        intErrorPartIndex = 8;
                        objErrorField = objControl.lblAirGap;
                    }
                    else if (strError == "INVALID [Window Type (9) - Building Part]")
                    {
                        intErrorPartIndex = 9;
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (9) - Orientation]")
                    {
                        intErrorPartIndex = 9;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (9) - Glazing Type]")
                    {
                        intErrorPartIndex = 9;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (9) - Area (m²)]")
                    {
                        intErrorPartIndex = 9;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (9) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 9;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (9) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 9;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (9) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 9;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (9) - Air Gap]")
                    {
                        intErrorPartIndex = 9;
                        objErrorField = objControl.lblAirGap;
                    }
                    else if (strError == "INVALID [Window Type (10) - Building Part]")
                    {
                        // Window Type (10) gives part 10, which presses btnPart9. The two-digit
                        // number inside the brackets is part of an exact comparison, so it is not
                        // confused with Window Type (1).
                        intErrorPartIndex = 10;
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (10) - Orientation]")
                    {
                        intErrorPartIndex = 10;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (10) - Glazing Type]")
                    {
                        intErrorPartIndex = 10;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (10) - Area (m²)]")
                    {
                        intErrorPartIndex = 10;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (10) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 10;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (10) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 10;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (10) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 10;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (10) - Air Gap]")
                    {
                        intErrorPartIndex = 10;
                        objErrorField = objControl.lblAirGap;
                    }
                    else if (strError == "INVALID [Window Type (11) - Building Part]")
                    {
                        intErrorPartIndex = 11;
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (11) - Orientation]")
                    {
                        intErrorPartIndex = 11;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (11) - Glazing Type]")
                    {
                        intErrorPartIndex = 11;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (11) - Area (m²)]")
                    {
                        intErrorPartIndex = 11;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (11) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 11;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (11) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 11;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (11) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 11;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (11) - Air Gap]")
                    {
                        intErrorPartIndex = 11;
                        objErrorField = objControl.lblAirGap;
                    }
                    else if (strError == "INVALID [Window Type (12) - Building Part]")
                    {
                        // Window Type (12) gives part 12, the highest value the part dispatch
                        // handles, which presses btnPart11.
                        intErrorPartIndex = 12;
                        objErrorField = objControl.lblWindowLocation;
                    }
                    else if (strError == "INVALID [Window Type (12) - Orientation]")
                    {
                        intErrorPartIndex = 12;
                        objErrorField = objControl.lblWindowOrientation;
                    }
                    else if (strError == "INVALID [Window Type (12) - Glazing Type]")
                    {
                        intErrorPartIndex = 12;
                        objErrorField = objControl.lblWindowType;
                    }
                    else if (strError == "INVALID [Window Type (12) - Area (m²)]")
                    {
                        intErrorPartIndex = 12;
                        objErrorField = objControl.lblWindowArea;
                    }
                    else if (strError == "INVALID [Window Type (12) - U-Value (W/m²K)]")
                    {
                        intErrorPartIndex = 12;
                        objErrorField = objControl.lblDoubleGlazingUValue;
                    }
                    else if (strError == "INVALID [Window Type (12) - g-Value (Solar Transmittance)]")
                    {
                        intErrorPartIndex = 12;
                        objErrorField = objControl.lblDoubleGlazingGValue;
                    }
                    else if (strError == "INVALID [Window Type (12) - Multiple Glazing Data Source]")
                    {
                        intErrorPartIndex = 12;
                        objErrorField = objControl.lblDoubleGlazingSource;
                    }
                    else if (strError == "INVALID [Window Type (12) - Air Gap]")
                    {
                        intErrorPartIndex = 12;
                        // No branch on the windows page assigns the scroll-view index, so the
                        // scroll view comes from the value held when this loop began.
                        objErrorField = objControl.lblAirGap;
                    }
                }
                else if (intErrorPageIndex == 9)
                {
                    // The doors page has three single-value fields and no parts or numbered
                    // entries.
                    Energy_Detail_Doors objControl = UserInterface.EnergyDetailPage_Doors;

                    // None of these branches assigns an index, so the part dispatch for a selected
                    // door message uses whatever value the field held before the loop.
                    if (strError == "INVALID [Number of External Doors]") objErrorField = objControl.lblNoOfDoors;
                    else if (strError == "INVALID [External Doors Insulation Evidence]") objErrorField = objControl.lblDoorsInsulationEvidence;
                    else if (strError == "INVALID [Average U-Value of Insulated External Doors]") objErrorField = objControl.lblInsulatedDoorsUValue;
                }
                else if (intErrorPageIndex == 10)
                {
                    // Floors share labels across building parts, like walls and dimensions, and
                    // add a second group of labels for exposed floors.
                    Energy_Detail_Floors objControl = UserInterface.EnergyDetailPage_Floors;
                    // Reset per message so a main-property floor message is treated as part 1
                    // whatever an earlier message set.
                    intErrorPartIndex = 1;

                    // Seven main-property ground-floor texts, from floor type through U-value
                    // evidence, each with its own label.
                    if (strError == "INVALID [Main Property - Ground Floor - Floor Type]") objErrorField = objControl.lblGroundFloorType;
                    else if (strError == "INVALID [Main Property - Ground Floor - Construction Type]") objErrorField = objControl.lblGroundFloorConstruction;
                    else if (strError == "INVALID [Main Property - Ground Floor - Insulation Type]") objErrorField = objControl.lblGroundFloorInsulation;
                    else if (strError == "INVALID [Main Property - Ground Floor - Insulation Thickness]") objErrorField = objControl.lblGroundFloorInsulationThickness;
                    else if (strError == "INVALID [Main Property - Ground Floor - Insulation Evidence]") objErrorField = objControl.lblGroundFloorInsulationEvidence;
                    else if (strError == "INVALID [Main Property - Ground Floor - U-Value (W/m²K)]") objErrorField = objControl.lblGroundFloorUValue;
                    else if (strError == "INVALID [Main Property - Ground Floor - U-Value Evidence]") objErrorField = objControl.lblGroundFloorUValueEvidence;

                    // Main-property exposed-floor texts are recognised only while
                    // ExposedFloorLevel on objEntity2 is above zero. At zero or below those
                    // messages are not marked.
                    if (objEntity2.ExposedFloorLevel > 0)
                    {
                        // Five exposed-floor texts map to the ExposedFloor labels. This chain is
                        // separate from the ground-floor chain above, and the texts are disjoint.
                        if (strError == "INVALID [Main Property - Exposed Floor - Floor Type]") objErrorField = objControl.lblExposedFloorType;
                        else if (strError == "INVALID [Main Property - Exposed Floor - Insulation Type]") objErrorField = objControl.lblExposedFloorInsulation;
                        else if (strError == "INVALID [Main Property - Exposed Floor - Insulation Evidence]") objErrorField = objControl.lblExposedFloorInsulationEvidence;
                        else if (strError == "INVALID [Main Property - Exposed Floor - U-Value (W/m²K)]") objErrorField = objControl.lblExposedFloorUValue;
                        else if (strError == "INVALID [Main Property - Exposed Floor - U-Value Evidence]") objErrorField = objControl.lblExposedFloorUValueEvidence;
                    }

                    // Extension ground-floor texts depend only on the extension count. Their
                    // exposed-floor texts also need that extension's exposed floor level to be
                    // above zero.
                    if (objEntity1.NoOfExtensions >= 1)
                    {
                        if (strError == "INVALID [Extension (1) - Ground Floor - Floor Type]")
                        {
                            // For Extension (1) the arguments are (2, 1), the same as on the walls
                            // and dimensions pages.
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblGroundFloorType;
                        }
                        else if (strError == "INVALID [Extension (1) - Ground Floor - Construction Type]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblGroundFloorConstruction;
                        }
                        else if (strError == "INVALID [Extension (1) - Ground Floor - Insulation Type]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblGroundFloorInsulation;
                        }
                        else if (strError == "INVALID [Extension (1) - Ground Floor - Insulation Thickness]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblGroundFloorInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (1) - Ground Floor - Insulation Evidence]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblGroundFloorInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (1) - Ground Floor - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblGroundFloorUValue;
                        }
                        else if (strError == "INVALID [Extension (1) - Ground Floor - U-Value Evidence]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblGroundFloorUValueEvidence;
                        }

                        // ExposedFloorLevelExtension gates Extension (1). With it at 0, Extension
                        // (1) exposed-floor messages stay unmarked even when NoOfExtensions is 1
                        // or more.
                        if (objEntity2.ExposedFloorLevelExtension > 0)
                        {
                            // Nested inside the Extension (1) block, so both the extension-count
                            // test and the exposed-level test must pass before these texts are
                            // compared.
                            if (strError == "INVALID [Extension (1) - Exposed Floor - Floor Type]")
                            {
                                SetErrorIndexes(2, 1);
                                objErrorField = objControl.lblExposedFloorType;
                            }
                            else if (strError == "INVALID [Extension (1) - Exposed Floor - Insulation Type]")
                            {
                                SetErrorIndexes(2, 1);
                                objErrorField = objControl.lblExposedFloorInsulation;
                            }
                            else if (strError == "INVALID [Extension (1) - Exposed Floor - Insulation Evidence]")
                            {
                                SetErrorIndexes(2, 1);
                                objErrorField = objControl.lblExposedFloorInsulationEvidence;
                            }
                            else if (strError == "INVALID [Extension (1) - Exposed Floor - U-Value (W/m²K)]")
                            {
                                SetErrorIndexes(2, 1);
                                objErrorField = objControl.lblExposedFloorUValue;
                            }
                            else if (strError == "INVALID [Extension (1) - Exposed Floor - U-Value Evidence]")
                            {
                                SetErrorIndexes(2, 1);
                                objErrorField = objControl.lblExposedFloorUValueEvidence;
                            }
                        }
                    }

                    // Active when NoOfExtensions is 2 or more. The texts follow the same
                    // seven-plus-five layout as Extension (1).
                    if (objEntity1.NoOfExtensions >= 2)
                    {
                        if (strError == "INVALID [Extension (2) - Ground Floor - Floor Type]")
                        {
                            // For Extension (2) the first argument is 3.
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblGroundFloorType;
                        }
                        else if (strError == "INVALID [Extension (2) - Ground Floor - Construction Type]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblGroundFloorConstruction;
                        }
                        else if (strError == "INVALID [Extension (2) - Ground Floor - Insulation Type]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblGroundFloorInsulation;
                        }
                        else if (strError == "INVALID [Extension (2) - Ground Floor - Insulation Thickness]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblGroundFloorInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (2) - Ground Floor - Insulation Evidence]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblGroundFloorInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (2) - Ground Floor - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblGroundFloorUValue;
                        }
                        else if (strError == "INVALID [Extension (2) - Ground Floor - U-Value Evidence]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblGroundFloorUValueEvidence;
                        }

                        // ExposedFloorLevelExtension2 gates the Extension (2) exposed-floor texts
                        // in the same way.
                        if (objEntity2.ExposedFloorLevelExtension2 > 0)
                        {
                            if (strError == "INVALID [Extension (2) - Exposed Floor - Floor Type]")
                            {
                                SetErrorIndexes(3, 1);
                                objErrorField = objControl.lblExposedFloorType;
                            }
                            else if (strError == "INVALID [Extension (2) - Exposed Floor - Insulation Type]")
                            {
                                SetErrorIndexes(3, 1);
                                objErrorField = objControl.lblExposedFloorInsulation;
                            }
                            else if (strError == "INVALID [Extension (2) - Exposed Floor - Insulation Evidence]")
                            {
                                SetErrorIndexes(3, 1);
                                objErrorField = objControl.lblExposedFloorInsulationEvidence;
                            }
                            else if (strError == "INVALID [Extension (2) - Exposed Floor - U-Value (W/m²K)]")
                            {
                                SetErrorIndexes(3, 1);
                                objErrorField = objControl.lblExposedFloorUValue;
                            }
                            else if (strError == "INVALID [Extension (2) - Exposed Floor - U-Value Evidence]")
                            {
                                SetErrorIndexes(3, 1);
                                objErrorField = objControl.lblExposedFloorUValueEvidence;
                            }
                        }
                    }

                    // Active when NoOfExtensions is 3 or more. For Extension (3) the arguments are
                    // (4, 1).
                    if (objEntity1.NoOfExtensions >= 3)
                    {
                        if (strError == "INVALID [Extension (3) - Ground Floor - Floor Type]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblGroundFloorType;
                        }
                        else if (strError == "INVALID [Extension (3) - Ground Floor - Construction Type]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblGroundFloorConstruction;
                        }
                        else if (strError == "INVALID [Extension (3) - Ground Floor - Insulation Type]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblGroundFloorInsulation;
                        }
                        else if (strError == "INVALID [Extension (3) - Ground Floor - Insulation Thickness]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblGroundFloorInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (3) - Ground Floor - Insulation Evidence]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblGroundFloorInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (3) - Ground Floor - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblGroundFloorUValue;
                        }
                        else if (strError == "INVALID [Extension (3) - Ground Floor - U-Value Evidence]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblGroundFloorUValueEvidence;
                        }

                        // ExposedFloorLevelExtension3 must be above zero for these Extension (3)
                        // texts to be compared.
                        if (objEntity2.ExposedFloorLevelExtension3 > 0)
                        {
                            if (strError == "INVALID [Extension (3) - Exposed Floor - Floor Type]")
                            {
                                SetErrorIndexes(4, 1);
                                objErrorField = objControl.lblExposedFloorType;
                            }
                            else if (strError == "INVALID [Extension (3) - Exposed Floor - Insulation Type]")
                            {
                                SetErrorIndexes(4, 1);
                                objErrorField = objControl.lblExposedFloorInsulation;
                            }
                            else if (strError == "INVALID [Extension (3) - Exposed Floor - Insulation Evidence]")
                            {
                                SetErrorIndexes(4, 1);
                                objErrorField = objControl.lblExposedFloorInsulationEvidence;
                            }
                            else if (strError == "INVALID [Extension (3) - Exposed Floor - U-Value (W/m²K)]")
                            {
                                SetErrorIndexes(4, 1);
                                objErrorField = objControl.lblExposedFloorUValue;
                            }
                            else if (strError == "INVALID [Extension (3) - Exposed Floor - U-Value Evidence]")
                            {
                                SetErrorIndexes(4, 1);
                                objErrorField = objControl.lblExposedFloorUValueEvidence;
                            }
                        }
                    }

                    // Active when NoOfExtensions is 4 or more. For Extension (4) the arguments are
                    // (5, 1).
                    if (objEntity1.NoOfExtensions >= 4)
                    {
                        if (strError == "INVALID [Extension (4) - Ground Floor - Floor Type]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblGroundFloorType;
                        }
                        else if (strError == "INVALID [Extension (4) - Ground Floor - Construction Type]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblGroundFloorConstruction;
                        }
                        else if (strError == "INVALID [Extension (4) - Ground Floor - Insulation Type]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblGroundFloorInsulation;
                        }
                        else if (strError == "INVALID [Extension (4) - Ground Floor - Insulation Thickness]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblGroundFloorInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (4) - Ground Floor - Insulation Evidence]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblGroundFloorInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (4) - Ground Floor - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblGroundFloorUValue;
                        }
                        else if (strError == "INVALID [Extension (4) - Ground Floor - U-Value Evidence]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblGroundFloorUValueEvidence;
                        }

                        // ExposedFloorLevelExtension4 gates the last group of exposed-floor texts
                        // on this page.
                        if (objEntity2.ExposedFloorLevelExtension4 > 0)
                        {
                            if (strError == "INVALID [Extension (4) - Exposed Floor - Floor Type]")
                            {
                                SetErrorIndexes(5, 1);
                                objErrorField = objControl.lblExposedFloorType;
                            }
                            else if (strError == "INVALID [Extension (4) - Exposed Floor - Insulation Type]")
                            {
                                SetErrorIndexes(5, 1);
                                objErrorField = objControl.lblExposedFloorInsulation;
                            }
                            else if (strError == "INVALID [Extension (4) - Exposed Floor - Insulation Evidence]")
                            {
                                SetErrorIndexes(5, 1);
                                objErrorField = objControl.lblExposedFloorInsulationEvidence;
                            }
                            else if (strError == "INVALID [Extension (4) - Exposed Floor - U-Value (W/m²K)]")
                            {
                                SetErrorIndexes(5, 1);
                                objErrorField = objControl.lblExposedFloorUValue;
                            }
                            else if (strError == "INVALID [Extension (4) - Exposed Floor - U-Value Evidence]")
                            {
                                SetErrorIndexes(5, 1);
                                // Last floors branch. A message for an extension beyond the
                                // fourth, or for an extension whose exposed level is zero, reaches
                                // the end of the block with objErrorField null.
                                objErrorField = objControl.lblExposedFloorUValueEvidence;
                            }
                        }
                    }
                }
                else if (intErrorPageIndex == 11)
                {
                    // Roofs carry six fields per building part on one shared set of labels.
                    Energy_Detail_Roofs objControl = UserInterface.EnergyDetailPage_Roofs;
                    // Reset per message, so main-property roof messages are part 1.
                    intErrorPartIndex = 1;

                    // Six main-property texts: construction, insulation type, thickness, evidence,
                    // U-value and U-value evidence.
                    if (strError == "INVALID [Main Property - Roof Construction Type]") objErrorField = objControl.lblRoofConstruction;
                    else if (strError == "INVALID [Main Property - Roof Insulation Type]") objErrorField = objControl.lblRoofInsulationType;
                    else if (strError == "INVALID [Main Property - Roof Insulation Thickness]") objErrorField = objControl.lblRoofInsulationThickness;
                    else if (strError == "INVALID [Main Property - Roof Insulation Evidence]") objErrorField = objControl.lblRoofInsulationEvidence;
                    else if (strError == "INVALID [Main Property - Roof U-Value (W/m²K)]") objErrorField = objControl.lblRoofUValue;
                    else if (strError == "INVALID [Main Property - Roof U-Value Evidence]") objErrorField = objControl.lblRoofUValueEvidence;

                    // Active when NoOfExtensions is at least 1. This is the same count test used
                    // on the walls and floors pages.
                    if (objEntity1.NoOfExtensions >= 1)
                    {
                        if (strError == "INVALID [Extension (1) - Roof Construction Type]")
                        {
                            // For Extension (1) the arguments are (2, 1).
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoofConstruction;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Insulation Type]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoofInsulationType;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Insulation Thickness]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoofInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Insulation Evidence]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoofInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoofUValue;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof U-Value Evidence]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoofUValueEvidence;
                        }
                    }

                    // Extension (2): arguments (3, 1), active when NoOfExtensions is 2 or more.
                    if (objEntity1.NoOfExtensions >= 2)
                    {
                        if (strError == "INVALID [Extension (2) - Roof Construction Type]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoofConstruction;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Insulation Type]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoofInsulationType;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Insulation Thickness]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoofInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Insulation Evidence]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoofInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoofUValue;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof U-Value Evidence]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoofUValueEvidence;
                        }
                    }

                    // Extension (3): arguments (4, 1), active when NoOfExtensions is 3 or more.
                    if (objEntity1.NoOfExtensions >= 3)
                    {
                        if (strError == "INVALID [Extension (3) - Roof Construction Type]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoofConstruction;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Insulation Type]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoofInsulationType;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Insulation Thickness]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoofInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Insulation Evidence]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoofInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoofUValue;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof U-Value Evidence]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoofUValueEvidence;
                        }
                    }

                    // Extension (4): arguments (5, 1), active when NoOfExtensions is 4 or more.
                    if (objEntity1.NoOfExtensions >= 4)
                    {
                        if (strError == "INVALID [Extension (4) - Roof Construction Type]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoofConstruction;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Insulation Type]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoofInsulationType;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Insulation Thickness]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoofInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Insulation Evidence]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoofInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoofUValue;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof U-Value Evidence]")
                        {
                            SetErrorIndexes(5, 1);
                            // Last roofs branch. No roof texts exist for extensions beyond the
                            // fourth.
                            objErrorField = objControl.lblRoofUValueEvidence;
                        }
                    }
                }
                else if (intErrorPageIndex == 12)
                {
                    // Rooms in roof use one set of labels for all building parts. Each part's
                    // texts are also gated by that part's roof age band.
                    Energy_Detail_RoomsInRoof objControl = UserInterface.EnergyDetailPage_RoomsInRoof;
                    // Reset per message, so main-property roof-room messages are part 1.
                    intErrorPartIndex = 1;

                    // Main-property roof-room texts are compared only when AgeBandRoof is not
                    // exactly "Not Applicable". The comparison is ordinal and case-sensitive, and
                    // a null value also passes this test.
                    if (objEntity1.AgeBandRoof != "Not Applicable")
                    {
                        // The insulation fields map one to one. Flat ceiling, sloping roof, stud
                        // wall and gable wall each combine their area and U-value messages onto a
                        // single label. Only the first of each element, numbered (1), is matched.
                        if (strError == "INVALID [Main Property - Roof Room - Insulation Type]") objErrorField = objControl.lblRoomsInRoofInsulationType;
                        else if (strError == "INVALID [Main Property - Roof Room - Ceiling Insulation Thickness]") objErrorField = objControl.lblRoomsInRoofInsulationThickness;
                        else if (strError == "INVALID [Main Property - Roof Room - Walls and Sloping Part Insulation Thickness]") objErrorField = objControl.lblRoomsInRoofWallInsulationThickness;
                        else if (strError == "INVALID [Main Property - Roof Room - Insulation Evidence]") objErrorField = objControl.lblRoomsInRoofInsulationEvidence;
                        else if (strError == "INVALID [Main Property - Roof Room - U-Value Evidence]") objErrorField = objControl.lblRoomsInRoofUValueEvidence;
                        else if (strError == "INVALID [Main Property - Roof Room - Flat Ceiling (1) - Area (m²)]" || strError == "INVALID [Main Property - Roof Room - Flat Ceiling (1) - U-Value (W/m²K)]")
                            objErrorField = objControl.lblRoomsInRoofCeiling1;
                        else if (strError == "INVALID [Main Property - Roof Room - Sloping Roof (1) - Area (m²)]" || strError == "INVALID [Main Property - Roof Room - Sloping Roof (1) - U-Value (W/m²K)]")
                            objErrorField = objControl.lblRoomsInRoofSlope1;
                        else if (strError == "INVALID [Main Property - Roof Room - Stud Wall (1) - Area (m²)]" || strError == "INVALID [Main Property - Roof Room - Stud Wall (1) - U-Value (W/m²K)]")
                            objErrorField = objControl.lblRoomsInRoofStud1;
                        else if (strError == "INVALID [Main Property - Roof Room - Gable Wall (1) - Area (m²)]" || strError == "INVALID [Main Property - Roof Room - Gable Wall (1) - U-Value (W/m²K)]")
                            objErrorField = objControl.lblRoomsInRoofGable1;
                    }

                    // Both the extension count and that extension's roof age band must allow
                    // matching. With NoOfExtensions = 2 and AgeBandRoofExtension = "Not
                    // Applicable", Extension (1) roof-room messages are not marked, but Extension
                    // (2) ones can be.
                    if (objEntity1.NoOfExtensions >= 1 && objEntity1.AgeBandRoofExtension != "Not Applicable")
                    {
                        if (strError == "INVALID [Extension (1) - Roof Room - Insulation Type]")
                        {
                            // For Extension (1) the arguments are (2, 1), as on the other
                            // building-part pages.
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationType;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Room - Ceiling Insulation Thickness]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Room - Walls and Sloping Part Insulation Thickness]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoomsInRoofWallInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Room - Insulation Evidence]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Room - U-Value Evidence]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoomsInRoofUValueEvidence;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Room - Flat Ceiling (1) - Area (m²)]" || strError == "INVALID [Extension (1) - Roof Room - Flat Ceiling (1) - U-Value (W/m²K)]")
                        {
                            // Area and U-value messages for the Extension (1) flat ceiling land on
                            // one label with the same arguments.
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoomsInRoofCeiling1;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Room - Sloping Roof (1) - Area (m²)]" || strError == "INVALID [Extension (1) - Roof Room - Sloping Roof (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoomsInRoofSlope1;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Room - Stud Wall (1) - Area (m²)]" || strError == "INVALID [Extension (1) - Roof Room - Stud Wall (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoomsInRoofStud1;
                        }
                        else if (strError == "INVALID [Extension (1) - Roof Room - Gable Wall (1) - Area (m²)]" || strError == "INVALID [Extension (1) - Roof Room - Gable Wall (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(2, 1);
                            objErrorField = objControl.lblRoomsInRoofGable1;
                        }
                    }

                    // For Extension (2), AgeBandRoofExtension2 must not be "Not Applicable" and
                    // NoOfExtensions must be at least 2. The arguments are (3, 1).
                    if (objEntity1.NoOfExtensions >= 2 && objEntity1.AgeBandRoofExtension2 != "Not Applicable")
                    {
                        if (strError == "INVALID [Extension (2) - Roof Room - Insulation Type]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationType;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Room - Ceiling Insulation Thickness]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Room - Walls and Sloping Part Insulation Thickness]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoomsInRoofWallInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Room - Insulation Evidence]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Room - U-Value Evidence]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoomsInRoofUValueEvidence;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Room - Flat Ceiling (1) - Area (m²)]" || strError == "INVALID [Extension (2) - Roof Room - Flat Ceiling (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoomsInRoofCeiling1;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Room - Sloping Roof (1) - Area (m²)]" || strError == "INVALID [Extension (2) - Roof Room - Sloping Roof (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoomsInRoofSlope1;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Room - Stud Wall (1) - Area (m²)]" || strError == "INVALID [Extension (2) - Roof Room - Stud Wall (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoomsInRoofStud1;
                        }
                        else if (strError == "INVALID [Extension (2) - Roof Room - Gable Wall (1) - Area (m²)]" || strError == "INVALID [Extension (2) - Roof Room - Gable Wall (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(3, 1);
                            objErrorField = objControl.lblRoomsInRoofGable1;
                        }
                    }

                    // For Extension (3), AgeBandRoofExtension3 is tested together with
                    // NoOfExtensions ≥ 3, and the arguments are (4, 1).
                    if (objEntity1.NoOfExtensions >= 3 && objEntity1.AgeBandRoofExtension3 != "Not Applicable")
                    {
                        if (strError == "INVALID [Extension (3) - Roof Room - Insulation Type]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationType;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Room - Ceiling Insulation Thickness]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Room - Walls and Sloping Part Insulation Thickness]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoomsInRoofWallInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Room - Insulation Evidence]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Room - U-Value Evidence]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoomsInRoofUValueEvidence;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Room - Flat Ceiling (1) - Area (m²)]" || strError == "INVALID [Extension (3) - Roof Room - Flat Ceiling (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoomsInRoofCeiling1;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Room - Sloping Roof (1) - Area (m²)]" || strError == "INVALID [Extension (3) - Roof Room - Sloping Roof (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoomsInRoofSlope1;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Room - Stud Wall (1) - Area (m²)]" || strError == "INVALID [Extension (3) - Roof Room - Stud Wall (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoomsInRoofStud1;
                        }
                        else if (strError == "INVALID [Extension (3) - Roof Room - Gable Wall (1) - Area (m²)]" || strError == "INVALID [Extension (3) - Roof Room - Gable Wall (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(4, 1);
                            objErrorField = objControl.lblRoomsInRoofGable1;
                        }
                    }

                    // For Extension (4), AgeBandRoofExtension4 is tested together with
                    // NoOfExtensions ≥ 4, and the arguments are (5, 1).
                    if (objEntity1.NoOfExtensions >= 4 && objEntity1.AgeBandRoofExtension4 != "Not Applicable")
                    {
                        if (strError == "INVALID [Extension (4) - Roof Room - Insulation Type]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationType;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Room - Ceiling Insulation Thickness]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Room - Walls and Sloping Part Insulation Thickness]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoomsInRoofWallInsulationThickness;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Room - Insulation Evidence]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoomsInRoofInsulationEvidence;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Room - U-Value Evidence]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoomsInRoofUValueEvidence;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Room - Flat Ceiling (1) - Area (m²)]" || strError == "INVALID [Extension (4) - Roof Room - Flat Ceiling (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoomsInRoofCeiling1;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Room - Sloping Roof (1) - Area (m²)]" || strError == "INVALID [Extension (4) - Roof Room - Sloping Roof (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoomsInRoofSlope1;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Room - Stud Wall (1) - Area (m²)]" || strError == "INVALID [Extension (4) - Roof Room - Stud Wall (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(5, 1);
                            objErrorField = objControl.lblRoomsInRoofStud1;
                        }
                        else if (strError == "INVALID [Extension (4) - Roof Room - Gable Wall (1) - Area (m²)]" || strError == "INVALID [Extension (4) - Roof Room - Gable Wall (1) - U-Value (W/m²K)]")
                        {
                            SetErrorIndexes(5, 1);
                            // Last rooms-in-roof branch. Elements numbered (2) or higher have no
                            // texts on this page.
                            objErrorField = objControl.lblRoomsInRoofGable1;
                        }
                    }
                }
                else if (intErrorPageIndex == 13)
                {
                    // No index is assigned on the conservatory page, so the part and scroll values
                    // from before the loop apply.
                    Energy_Detail_Conservatory objControl = UserInterface.EnergyDetailPage_Conservatory;

                    // The three conservatory texts are matched only when ConservatoryType is
                    // exactly "Not Separated". For any other type these messages stay unmarked.
                    if (objEntity1.ConservatoryType == "Not Separated")
                    {
                        if (strError == "INVALID [Conservatory Area (m²)]") objErrorField = objControl.lblConservatoryArea;
                        else if (strError == "INVALID [Conservatory Perimeter (m)]") objErrorField = objControl.lblConservatoryPerimeter;
                        else if (strError == "INVALID [Conservatory Height]") objErrorField = objControl.lblConservatoryHeight;
                    }
                }
                else if (intErrorPageIndex == 14)
                {
                    // Pages 14 and 15 both use the MainHeating control. Page 14 compares only
                    // System (1) texts, so a System (2) message under a "14." header is not
                    // marked.
                    Energy_Detail_MainHeating objControl = UserInterface.EnergyDetailPage_MainHeating;
                    // The part index is reset to 1 for every message, and only the FGHRS texts
                    // move it to 2.
                    intErrorPartIndex = 1;
                    // The scroll view is reset to 1 for every message and moves to 2 together with
                    // the part index for FGHRS messages.
                    intErrorScrollViewIndex = 1;

                    // Heating source and fuel, boiler, heat pump, four storage-heater types, the
                    // two table entries, control type, the TTZC and WLC fields, flue, emitter,
                    // pump age, flow temperature and meter type all stay on part 1 and scroll view
                    // 1.
                    if (strError == "INVALID [Main Heating System (1) - Heating Source]") objErrorField = objControl.lblPrimaryHeatingType1;
                    else if (strError == "INVALID [Main Heating System (1) - Heating Fuel]") objErrorField = objControl.lblPrimaryHeatingType2;
                    else if (strError == "INVALID [Main Heating System (1) - Efficiency Source]") objErrorField = objControl.lblBoilerSelect;
                    else if (strError == "INVALID [Main Heating System (1) - Boiler - Brand Name]") objErrorField = objControl.lblBoilerManufacturer;
                    else if (strError == "INVALID [Main Heating System (1) - Boiler - Model Name]") objErrorField = objControl.lblBoilerModel;
                    else if (strError == "INVALID [Main Heating System (1) - Boiler - Model Qualifier]") objErrorField = objControl.lblBoilerVersion;
                    else if (strError == "INVALID [Main Heating System (1) - Heat Pump - Heat Distribution Type]") objErrorField = objControl.lblBoilerHeatDistributionType;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (1) - Quantity]") objErrorField = objControl.lblSHQuantity1;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (1) - Brand Name]") objErrorField = objControl.lblSHManufacturer1;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (1) - Model Name]") objErrorField = objControl.lblSHModel1;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (1) - Model Qualifier]") objErrorField = objControl.lblSHVersion1;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (2) - Quantity]") objErrorField = objControl.lblSHQuantity2;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (2) - Brand Name]") objErrorField = objControl.lblSHManufacturer2;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (2) - Model Name]") objErrorField = objControl.lblSHModel2;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (2) - Model Qualifier]") objErrorField = objControl.lblSHVersion2;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (3) - Quantity]") objErrorField = objControl.lblSHQuantity3;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (3) - Brand Name]") objErrorField = objControl.lblSHManufacturer3;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (3) - Model Name]") objErrorField = objControl.lblSHModel3;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (3) - Model Qualifier]") objErrorField = objControl.lblSHVersion3;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (4) - Quantity]") objErrorField = objControl.lblSHQuantity4;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (4) - Brand Name]") objErrorField = objControl.lblSHManufacturer4;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (4) - Model Name]") objErrorField = objControl.lblSHModel4;
                    else if (strError == "INVALID [Main Heating System (1) - Storage Heaters Type (4) - Model Qualifier]") objErrorField = objControl.lblSHVersion4;
                    else if (strError == "INVALID [Main Heating System (1) - SAP 2012 Table 4b - Heating Type]") objErrorField = objControl.lblPrimaryHeatingType3;
                    else if (strError == "INVALID [Main Heating System (1) - SAP 2012 Table 4b - Heating Description]") objErrorField = objControl.lblPrimaryHeatingType4;
                    else if (strError == "INVALID [Main Heating System (1) - Control Type]") objErrorField = objControl.lblPrimaryHeatingControlType;
                    else if (strError == "INVALID [Main Heating System (1) - TTZC - Brand Name]") objErrorField = objControl.lblTTZCManufacturer;
                    else if (strError == "INVALID [Main Heating System (1) - TTZC - Model Name]") objErrorField = objControl.lblTTZCModel;
                    else if (strError == "INVALID [Main Heating System (1) - TTZC - Model Qualifier]") objErrorField = objControl.lblTTZCVersion;
                    else if (strError == "INVALID [Main Heating System (1) - WLC - Brand Name]") objErrorField = objControl.lblWCManufacturer;
                    else if (strError == "INVALID [Main Heating System (1) - WLC - Model Name]") objErrorField = objControl.lblWCModel;
                    else if (strError == "INVALID [Main Heating System (1) - WLC - Model Qualifier]") objErrorField = objControl.lblWCVersion;
                    else if (strError == "INVALID [Main Heating System (1) - Flue Type]") objErrorField = objControl.lblFlueType;
                    else if (strError == "INVALID [Main Heating System (1) - Heat Emitter Type]") objErrorField = objControl.lblPrimaryHeatingEmitterType;
                    else if (strError == "INVALID [Main Heating System (1) - Central Heating Pump Age]") objErrorField = objControl.lblPumpAge;
                    else if (strError == "INVALID [Main Heating System (1) - Design Flow Temperature of Heat Generator]") objErrorField = objControl.lblDesignFlowTemperature;
                    else if (strError == "INVALID [Main Heating System (1) - Electricity Meter Type]") objErrorField = objControl.lblMeterType;
                    else if (strError == "INVALID [Main Heating System (1) - FGHRS - Brand Name]")
                    {
                        // FGHRS messages select part 2, which presses btnPart1, and scroll view 2,
                        // objScrollViewContent_Detail2.
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSManufacturer;
                    }
                    else if (strError == "INVALID [Main Heating System (1) - FGHRS - Model Name]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSModel;
                    }
                    else if (strError == "INVALID [Main Heating System (1) - FGHRS - Model Qualifier]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSVersion;
                    }
                    else if (strError == "INVALID [Main Heating System (1) - FGHRS - PV Unit - Power (kWp)]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSPVPower;
                    }
                    else if (strError == "INVALID [Main Heating System (1) - FGHRS - PV Unit - Angle]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSPVAngle;
                    }
                    else if (strError == "INVALID [Main Heating System (1) - FGHRS - PV Unit - Orientation]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSPVOrientation;
                    }
                    else if (strError == "INVALID [Main Heating System (1) - FGHRS - PV Unit - Shading]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        // The seven FGHRS texts (brand, model, qualifier and four PV-unit fields)
                        // all use part 2 and scroll view 2.
                        objErrorField = objControl.lblFGHRSPVShading;
                    }
                }
                else if (intErrorPageIndex == 15)
                {
                    // Same control as page 14. The System (2) texts are matched against the same
                    // labels, so the page index decides which system the user is shown.
                    Energy_Detail_MainHeating objControl = UserInterface.EnergyDetailPage_MainHeating;
                    intErrorPartIndex = 1;
                    intErrorScrollViewIndex = 1;

                    // Mirrors page 14 for System (2). It adds the text for the percentage of floor
                    // area served by the second system (lblBoilerFraction_2) and has no meter-type
                    // text.
                    if (strError == "INVALID [Main Heating System (2) - Heating Source]") objErrorField = objControl.lblPrimaryHeatingType1;
                    else if (strError == "INVALID [Main Heating System (2) - Heating Fuel]") objErrorField = objControl.lblPrimaryHeatingType2;
                    else if (strError == "INVALID [Main Heating System (2) - Efficiency Source]") objErrorField = objControl.lblBoilerSelect;
                    else if (strError == "INVALID [Main Heating System (2) - Boiler - Brand Name]") objErrorField = objControl.lblBoilerManufacturer;
                    else if (strError == "INVALID [Main Heating System (2) - Boiler - Model Name]") objErrorField = objControl.lblBoilerModel;
                    else if (strError == "INVALID [Main Heating System (2) - Boiler - Model Qualifier]") objErrorField = objControl.lblBoilerVersion;
                    else if (strError == "INVALID [Main Heating System (2) - Heat Pump - Heat Distribution Type]") objErrorField = objControl.lblBoilerHeatDistributionType;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (1) - Quantity]") objErrorField = objControl.lblSHQuantity1;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (1) - Brand Name]") objErrorField = objControl.lblSHManufacturer1;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (1) - Model Name]") objErrorField = objControl.lblSHModel1;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (1) - Model Qualifier]") objErrorField = objControl.lblSHVersion1;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (2) - Quantity]") objErrorField = objControl.lblSHQuantity2;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (2) - Brand Name]") objErrorField = objControl.lblSHManufacturer2;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (2) - Model Name]") objErrorField = objControl.lblSHModel2;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (2) - Model Qualifier]") objErrorField = objControl.lblSHVersion2;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (3) - Quantity]") objErrorField = objControl.lblSHQuantity3;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (3) - Brand Name]") objErrorField = objControl.lblSHManufacturer3;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (3) - Model Name]") objErrorField = objControl.lblSHModel3;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (3) - Model Qualifier]") objErrorField = objControl.lblSHVersion3;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (4) - Quantity]") objErrorField = objControl.lblSHQuantity4;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (4) - Brand Name]") objErrorField = objControl.lblSHManufacturer4;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (4) - Model Name]") objErrorField = objControl.lblSHModel4;
                    else if (strError == "INVALID [Main Heating System (2) - Storage Heaters Type (4) - Model Qualifier]") objErrorField = objControl.lblSHVersion4;
                    else if (strError == "INVALID [Main Heating System (2) - SAP 2012 Table 4b - Heating Type]") objErrorField = objControl.lblPrimaryHeatingType3;
                    else if (strError == "INVALID [Main Heating System (2) - SAP 2012 Table 4b - Heating Description]") objErrorField = objControl.lblPrimaryHeatingType4;
                    else if (strError == "INVALID [Main Heating System (2) - Percentage of Heated Floor Area Served by 2nd System]") objErrorField = objControl.lblBoilerFraction_2;
                    else if (strError == "INVALID [Main Heating System (2) - Control Type]") objErrorField = objControl.lblPrimaryHeatingControlType;
                    else if (strError == "INVALID [Main Heating System (2) - TTZC - Brand Name]") objErrorField = objControl.lblTTZCManufacturer;
                    else if (strError == "INVALID [Main Heating System (2) - TTZC - Model Name]") objErrorField = objControl.lblTTZCModel;
                    else if (strError == "INVALID [Main Heating System (2) - TTZC - Model Qualifier]") objErrorField = objControl.lblTTZCVersion;
                    else if (strError == "INVALID [Main Heating System (2) - WLC - Brand Name]") objErrorField = objControl.lblWCManufacturer;
                    else if (strError == "INVALID [Main Heating System (2) - WLC - Model Name]") objErrorField = objControl.lblWCModel;
                    else if (strError == "INVALID [Main Heating System (2) - WLC - Model Qualifier]") objErrorField = objControl.lblWCVersion;
                    else if (strError == "INVALID [Main Heating System (2) - Flue Type]") objErrorField = objControl.lblFlueType;
                    else if (strError == "INVALID [Main Heating System (2) - Heat Emitter Type]") objErrorField = objControl.lblPrimaryHeatingEmitterType;
                    else if (strError == "INVALID [Main Heating System (2) - Central Heating Pump Age]") objErrorField = objControl.lblPumpAge;
                    else if (strError == "INVALID [Main Heating System (2) - Design Flow Temperature of Heat Generator]") objErrorField = objControl.lblDesignFlowTemperature;
                    else if (strError == "INVALID [Main Heating System (2) - FGHRS - Brand Name]")
                    {
                        // FGHRS messages for System (2) also select part 2 and scroll view 2.
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSManufacturer;
                    }
                    else if (strError == "INVALID [Main Heating System (2) - FGHRS - Model Name]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSModel;
                    }
                    else if (strError == "INVALID [Main Heating System (2) - FGHRS - Model Qualifier]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSVersion;
                    }
                    else if (strError == "INVALID [Main Heating System (2) - FGHRS - PV Unit - Power (kWp)]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSPVPower;
                    }
                    else if (strError == "INVALID [Main Heating System (2) - FGHRS - PV Unit - Angle]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSPVAngle;
                    }
                    else if (strError == "INVALID [Main Heating System (2) - FGHRS - PV Unit - Orientation]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSPVOrientation;
                    }
                    else if (strError == "INVALID [Main Heating System (2) - FGHRS - PV Unit - Shading]")
                    {
                        intErrorPartIndex = 2;
                        intErrorScrollViewIndex = 2;
                        objErrorField = objControl.lblFGHRSPVShading;
                    }
                }
                else if (intErrorPageIndex == 16)
                {
                    // Community heating has a single text and assigns no index.
                    Energy_Detail_CommunityHeating objControl = UserInterface.EnergyDetailPage_CommunityHeating;

                    // Only the CHP fuel message is matched, and any other message on this page
                    // stays unmarked.
                    if (strError == "INVALID [Community Heating System - CHP Fuel]") objErrorField = objControl.lblCHPFuel;
                }
                else if (intErrorPageIndex == 17)
                {
                    // The community heat network page likewise matches a single text.
                    Energy_Detail_CommunityHeatNetwork objControl = UserInterface.EnergyDetailPage_CommunityHeatNetwork;

                    // The network name message marks lblCommunityHeatingName, and the indexes are
                    // left unchanged.
                    if (strError == "INVALID [Community Heat Network - Network Name]") objErrorField = objControl.lblCommunityHeatingName;
                }
                else if (intErrorPageIndex == 18)
                {
                    // The secondary heating page has two texts and assigns no index.
                    Energy_Detail_SecondaryHeating objControl = UserInterface.EnergyDetailPage_SecondaryHeating;

                    // Fuel maps to the label numbered 1 and type to the label numbered 2.
                    if (strError == "INVALID [Secondary Heating System - Heating Fuel]") objErrorField = objControl.lblSecondaryHeatingType1;
                    else if (strError == "INVALID [Secondary Heating System - Heating Type]") objErrorField = objControl.lblSecondaryHeatingType2;
                }
                else if (intErrorPageIndex == 19)
                {
                    // Water heating splits into a main part and a waste-water heat recovery part
                    // with its own scroll view.
                    Energy_Detail_WaterHeating objControl = UserInterface.EnergyDetailPage_WaterHeating;
                    // Both indexes are reset to 1 per message, and only WWHRS texts move them to
                    // 2.
                    intErrorPartIndex = 1;
                    intErrorScrollViewIndex = 1;

                    // Six basic water-heating texts are compared for every message, whatever the
                    // heating type.
                    if (strError == "INVALID [Water Heating System - Water Heating Type]") objErrorField = objControl.lblWaterHeatingType;
                    else if (strError == "INVALID [Water Heating System - Water Heating Fuel]") objErrorField = objControl.lblWaterHeatingFuel;
                    else if (strError == "INVALID [Water Heating System - Cylinder Volume]") objErrorField = objControl.lblCylinderSize;
                    else if (strError == "INVALID [Water Heating System - Total Hot Water Storage Volume (including Solar Part)]") objErrorField = objControl.lblOtherCylinderSize;
                    else if (strError == "INVALID [Water Heating System - Cylinder Insulation Type]") objErrorField = objControl.lblCylinderInsulationType;
                    else if (strError == "INVALID [Water Heating System - Cylinder Insulation Thickness]") objErrorField = objControl.lblCylinderInsulationThickness;

                    // The four community-scheme texts are compared only when
                    // IsWH_CommunityHotWaterOnly returns true for WaterHeatingType on objEntity3.
                    if (DralaVio.Core.Modules.RdSAP_994.IsWH_CommunityHotWaterOnly(objEntity3.WaterHeatingType))
                    {
                        // The four community-scheme texts map to the DHWOnly labels. Part and
                        // scroll view stay at 1.
                        if (strError == "INVALID [Water Heating System - Community Scheme - Heat Source]") objErrorField = objControl.lblDHWOnlySource;
                        else if (strError == "INVALID [Water Heating System - Community Scheme - Heating Fuel]") objErrorField = objControl.lblDHWOnlyFuel;
                        else if (strError == "INVALID [Water Heating System - Community Scheme - Charging Method]") objErrorField = objControl.lblDHWOnlyCharging;
                        else if (strError == "INVALID [Water Heating System - Community Scheme - Heat Distribution System]") objErrorField = objControl.lblDHWOnlyMainsDistributionType;
                    }

                    // The two heat-network texts are compared only when
                    // IsWH_CommunityHeatNetworkHotWaterOnly returns true for the same water
                    // heating type.
                    if (DralaVio.Core.Modules.RdSAP_994.IsWH_CommunityHeatNetworkHotWaterOnly(objEntity3.WaterHeatingType))
                    {
                        if (strError == "INVALID [Water Heating System - Community Heat Network - Network Name]") objErrorField = objControl.lblDHWOnlyCommunityHeatNetworkName;
                        else if (strError == "INVALID [Water Heating System - Community Heat Network - Charging Method]") objErrorField = objControl.lblDHWOnlyCommunityHeatNetworkCharging;
                    }

                    // This test sits outside the WWHRS guard, so it runs for every water-heating
                    // message. The message is passed through ParamRemove_Int1 and compared with a
                    // text holding the <int1> placeholder, not compared raw.
                    if (DralaVio.Core.Modules.General.ParamRemove_Int1(strError) == "INVALID [Water Heating System - Number of Rooms with Bath and/or Shower MUST be a Minimum of <int1>]")
                    {
                        // This branch marks the rooms label and leaves the part and scroll indexes
                        // at 1.
                        objErrorField = objControl.lblWWHRSRooms;
                    }

                    // WWHRS texts are compared only when WWHRSType on objEntity3 is not exactly
                    // "None".
                    if (objEntity3.WWHRSType != "None")
                    {
                        // strError2 holds the ParamRemove_Int1 form of the message. Only the one
                        // WWHRS text containing <int1> uses it, and the others compare the raw
                        // message.
                        string strError2 = DralaVio.Core.Modules.General.ParamRemove_Int1(strError);

                        // Every WWHRS branch moves to part 2 and scroll view 2, so selecting any
                        // of them presses btnPart1 and scrolls objScrollViewContent_Detail2.
                        if (strError == "INVALID [Waste Water Heat Recovery Systems - Number of Systems]")
                        {
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSCount;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (1) - Brand Name]")
                        {
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSManufacturer1;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (1) - Model Name]")
                        {
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSModel1;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (1) - Model Qualifier]")
                        {
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSVersion1;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (1) - Number of Mixer Showers with WWHRS in Rooms with Bath]")
                        {
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSShowersBath1;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (1) - Number of Mixer Showers with WWHRS in Rooms without Bath]")
                        {
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSShowersNoBath1;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (1) - Total Number of Showers and Baths MUST be Greater than Zero]")
                        {
                            // Two different system (1) messages, the greater-than-zero rule and
                            // the minimum rule, both mark lblWWHRSStorageTotal1.
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSStorageTotal1;
                        }
                        else if (strError2 == "INVALID [Waste Water Heat Recovery System (1) - Total Number of Showers and Baths MUST be a Minimum of <int1>]")
                        {
                            // The only WWHRS comparison made against strError2 rather than the raw
                            // message.
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSStorageTotal1;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (1) - Number of Showers and Baths Routed through WWHRS MUST be Greater than Zero]")
                        {
                            // The recovery-count rule has its own label, lblWWHRSStorageRecovery1.
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSStorageRecovery1;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (2) - Brand Name]")
                        {
                            // System (2) has five texts: brand, model, qualifier and the two
                            // shower counts. It has no total or recovery rules.
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSManufacturer2;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (2) - Model Name]")
                        {
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSModel2;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (2) - Model Qualifier]")
                        {
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSVersion2;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (2) - Number of Mixer Showers with WWHRS in Rooms with Bath]")
                        {
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSShowersBath2;
                        }
                        else if (strError == "INVALID [Waste Water Heat Recovery System (2) - Number of Mixer Showers with WWHRS in Rooms without Bath]")
                        {
                            intErrorPartIndex = 2;
                            intErrorScrollViewIndex = 2;
                            objErrorField = objControl.lblWWHRSShowersNoBath2;
                        }
                    }
                }
                else if (intErrorPageIndex == 20)
                {
                    // Energy saving spans three scroll views: solar water heating on the first,
                    // photovoltaics on the second and wind turbines on the third.
                    Energy_Detail_EnergySaving objControl = UserInterface.EnergyDetailPage_EnergySaving;
                    intErrorPartIndex = 1;
                    intErrorScrollViewIndex = 1;

                    // Solar water heating texts need both SolarHeatingPresent and
                    // SolarHeatingKnown to be true. If either is false they stay unmarked.
                    if (objEntity3.SolarHeatingPresent == true && objEntity3.SolarHeatingKnown == true)
                    {
                        if (strError == "INVALID [Solar Water Heating - Solar Water Heating Details Evidence]") objErrorField = objControl.lblSolarHeatingEvidence1;
                        else if (strError == "INVALID [Solar Water Heating - Collector Angle]") objErrorField = objControl.lblSolarHeatingCollectorAngle;
                        else if (strError == "INVALID [Solar Water Heating - Collector Orientation]") objErrorField = objControl.lblSolarHeatingCollectorOrientation;
                        else if (strError == "INVALID [Solar Water Heating - Shading]") objErrorField = objControl.lblSolarHeatingShading;
                        else if (strError == "INVALID [Solar Water Heating - Solar Water Pump Type]") objErrorField = objControl.lblSolarHeatingPumpType;
                        else if (strError == "INVALID [Solar Water Heating - Shower Type(s)]") objErrorField = objControl.lblSolarHeatingShowerType;

                        // Collector-detail texts also need SolarHeatingCollectorKnown, on top of
                        // the two flags above.
                        if (objEntity3.SolarHeatingCollectorKnown == true)
                        {
                            if (strError == "INVALID [Solar Water Heating - Solar Collector Details Evidence]") objErrorField = objControl.lblSolarHeatingEvidence2;
                            else if (strError == "INVALID [Solar Water Heating - Collector Type]") objErrorField = objControl.lblSolarHeatingCollectorType;
                            else if (strError == "INVALID [Solar Water Heating - Collector Aperture Area (m²)]") objErrorField = objControl.lblSolarHeatingArea;
                            else if (strError == "INVALID [Solar Water Heating - Collector Zero-Loss Efficiency]") objErrorField = objControl.lblSolarHeatingZLCEfficiency;
                            else if (strError == "INVALID [Solar Water Heating - Collector Linear Heat Loss Coefficient]") objErrorField = objControl.lblSolarHeatingAreaCollectorHeatLoss;
                            else if (strError == "INVALID [Solar Water Heating - Collector 2nd Order Heat Loss Coefficient]") objErrorField = objControl.lblSolarHeatingAreaCollectorHeatLoss2;
                        }

                        // Storage texts also need SolarHeatingStorageKnown.
                        if (objEntity3.SolarHeatingStorageKnown == true)
                        {
                            // Two different storage messages, the volume field and the rule
                            // comparing the dedicated solar volume with the total volume, mark the
                            // same label.
                            if (strError == "INVALID [Solar Water Heating - Dedicated Solar Volume (litres)]") objErrorField = objControl.lblSolarHeatingStorageVolume;
                            else if (strError == "INVALID [(Dedicated Solar Volume) MUST be Less than (Total Hot Water Storage Volume)]") objErrorField = objControl.lblSolarHeatingStorageVolume;
                        }
                    }

                    // Photovoltaic texts need PVpresent. PVKnown then chooses between the detailed
                    // unit texts and the roof-percentage text.
                    if (objEntity3.PVpresent == true)
                    {
                        // With PVKnown true, the evidence text and the texts for units 1 to 3 are
                        // compared. With it false, only the percentage text is compared.
                        if (objEntity3.PVKnown == true)
                        {
                            // Photovoltaic messages select part 2 and scroll view 2. Solar water
                            // heating messages keep the 1 and 1 set at the start of the page
                            // block.
                            if (strError == "INVALID [Photovoltaic Units - PV Unit Evidence]")
                            {
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                                objErrorField = objControl.lblPVEvidence;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (1) - PV Unit Power (kWp)]")
                            {
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                                objErrorField = objControl.lblPVPower;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (1) - PV Angle]")
                            {
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                                objErrorField = objControl.lblPVAngle;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (1) - PV Orientation]")
                            {
                                // Here the label is assigned before the two indexes, unlike the
                                // branches above. The order has no effect because all three are
                                // read only after the page block ends.
                                objErrorField = objControl.lblPVOrientation;
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (1) - PV Shading]")
                            {
                                objErrorField = objControl.lblPVShading;
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (2) - PV Unit Power (kWp)]")
                            {
                                objErrorField = objControl.lblPVPower2;
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (2) - PV Angle]")
                            {
                                objErrorField = objControl.lblPVAngle2;
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (2) - PV Orientation]")
                            {
                                objErrorField = objControl.lblPVOrientation2;
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (2) - PV Shading]")
                            {
                                objErrorField = objControl.lblPVShading2;
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (3) - PV Unit Power (kWp)]")
                            {
                                objErrorField = objControl.lblPVPower3;
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (3) - PV Angle]")
                            {
                                objErrorField = objControl.lblPVAngle3;
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (3) - PV Orientation]")
                            {
                                objErrorField = objControl.lblPVOrientation3;
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                            }
                            else if (strError == "INVALID [Photovoltaic Unit (3) - PV Shading]")
                            {
                                objErrorField = objControl.lblPVShading3;
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                            }
                        }
                        else
                        {
                            // The roof-percentage text is compared only when photovoltaics are
                            // present but not known. It uses the same part 2 and scroll view 2.
                            if (strError == "INVALID [Photovoltaic Units - Percentage of External Roof Area with PVs]")
                            {
                                objErrorField = objControl.lblPVPercentage;
                                intErrorPartIndex = 2;
                                intErrorScrollViewIndex = 2;
                            }
                        }
                    }

                    // Wind turbine texts need both WTPresent and WTKnown to be true.
                    if (objEntity3.WTPresent == true && objEntity3.WTKnown == true)
                    {
                        if (strError == "INVALID [Micro Wind Turbines - Wind Turbine Evidence]")
                        {
                            objErrorField = objControl.lblWTEvidence;
                            // Wind turbine messages select part 3, which presses btnPart2, and
                            // scroll view 3, objScrollViewContent_Detail3.
                            intErrorPartIndex = 3;
                            intErrorScrollViewIndex = 3;
                        }
                        else if (strError == "INVALID [Micro Wind Turbines - Number of Wind Turbines]")
                        {
                            objErrorField = objControl.lblWTNoOfTurbines;
                            intErrorPartIndex = 3;
                            intErrorScrollViewIndex = 3;
                        }
                        else if (strError == "INVALID [Micro Wind Turbines - Rotor Diameter (m)]")
                        {
                            objErrorField = objControl.lblWTRotorDiameter;
                            intErrorPartIndex = 3;
                            intErrorScrollViewIndex = 3;
                        }
                        else if (strError == "INVALID [Micro Wind Turbines - Height of Turbine Hub above Ridge of Roof (m)]")
                        {
                            objErrorField = objControl.lblWTTurbineHeight;
                            intErrorPartIndex = 3;
                            intErrorScrollViewIndex = 3;
                        }
                    }
                }
                else if (intErrorPageIndex == 21)
                {
                    // Special features hold up to six numbered entries on one set of labels, plus
                    // twelve monthly air change rate labels.
                    Energy_Detail_SpecialFeatures objControl = UserInterface.EnergyDetailPage_SpecialFeatures;
                    intErrorPartIndex = 1;

                    // Feature (1) texts stay on part 1, set at the start of the block, and need no
                    // further call.
                    if (strError == "INVALID [Special Feature (1) - Technology Description]") objErrorField = objControl.lblNTDescription;
                    else if (strError == "INVALID [Special Feature (1) - Energy Savings (kWH/year)]") objErrorField = objControl.lblNTEnergySaved;
                    else if (strError == "INVALID [Special Feature (1) - Fuel Type Saved]") objErrorField = objControl.lblNTFuelSaved;
                    else if (strError == "INVALID [Special Feature (1) - CO₂ Reduction (kg/year)]") objErrorField = objControl.lblNTCO2Saved;
                    else if (strError == "INVALID [Special Feature (1) - Energy Used (kWH/year)]") objErrorField = objControl.lblNTEnergyUsed;
                    else if (strError == "INVALID [Special Feature (1) - Fuel Type Used]") objErrorField = objControl.lblNTFuelUsed;
                    else if (strError == "INVALID [Special Feature (1) - CO₂ Emissions (kg/year)]") objErrorField = objControl.lblNTCO2Used;
                    else if (strError == "INVALID [Special Feature (2) - Technology Description]")
                    {
                        // For Feature (2) the arguments are (2, 1). Here the first argument equals
                        // the feature number, unlike the building-part pages where it runs one
                        // ahead.
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblNTDescription;
                    }
                    else if (strError == "INVALID [Special Feature (2) - Energy Savings (kWH/year)]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblNTEnergySaved;
                    }
                    else if (strError == "INVALID [Special Feature (2) - Fuel Type Saved]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblNTFuelSaved;
                    }
                    else if (strError == "INVALID [Special Feature (2) - CO₂ Reduction (kg/year)]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblNTCO2Saved;
                    }
                    else if (strError == "INVALID [Special Feature (2) - Energy Used (kWH/year)]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblNTEnergyUsed;
                    }
                    else if (strError == "INVALID [Special Feature (2) - Fuel Type Used]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblNTFuelUsed;
                    }
                    else if (strError == "INVALID [Special Feature (2) - CO₂ Emissions (kg/year)]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblNTCO2Used;
                    }
                    else if (strError == "INVALID [Special Feature (3) - Technology Description]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblNTDescription;
                    }
                    else if (strError == "INVALID [Special Feature (3) - Energy Savings (kWH/year)]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblNTEnergySaved;
                    }
                    else if (strError == "INVALID [Special Feature (3) - Fuel Type Saved]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblNTFuelSaved;
                    }
                    else if (strError == "INVALID [Special Feature (3) - CO₂ Reduction (kg/year)]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblNTCO2Saved;
                    }
                    else if (strError == "INVALID [Special Feature (3) - Energy Used (kWH/year)]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblNTEnergyUsed;
                    }
                    else if (strError == "INVALID [Special Feature (3) - Fuel Type Used]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblNTFuelUsed;
                    }
                    else if (strError == "INVALID [Special Feature (3) - CO₂ Emissions (kg/year)]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblNTCO2Used;
                    }
                    else if (strError == "INVALID [Special Feature (4) - Technology Description]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblNTDescription;
                    }
                    else if (strError == "INVALID [Special Feature (4) - Energy Savings (kWH/year)]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblNTEnergySaved;
                    }
                    else if (strError == "INVALID [Special Feature (4) - Fuel Type Saved]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblNTFuelSaved;
                    }
                    else if (strError == "INVALID [Special Feature (4) - CO₂ Reduction (kg/year)]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblNTCO2Saved;
                    }
                    else if (strError == "INVALID [Special Feature (4) - Energy Used (kWH/year)]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblNTEnergyUsed;
                    }
                    else if (strError == "INVALID [Special Feature (4) - Fuel Type Used]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblNTFuelUsed;
                    }
                    else if (strError == "INVALID [Special Feature (4) - CO₂ Emissions (kg/year)]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblNTCO2Used;
                    }
                    else if (strError == "INVALID [Special Feature (5) - Technology Description]")
                    {
                        SetErrorIndexes(5, 1);
                        objErrorField = objControl.lblNTDescription;
                    }
                    else if (strError == "INVALID [Special Feature (5) - Energy Savings (kWH/year)]")
                    {
                        SetErrorIndexes(5, 1);
                        objErrorField = objControl.lblNTEnergySaved;
                    }
                    else if (strError == "INVALID [Special Feature (5) - Fuel Type Saved]")
                    {
                        SetErrorIndexes(5, 1);
                        objErrorField = objControl.lblNTFuelSaved;
                    }
                    else if (strError == "INVALID [Special Feature (5) - CO₂ Reduction (kg/year)]")
                    {
                        SetErrorIndexes(5, 1);
                        objErrorField = objControl.lblNTCO2Saved;
                    }
                    else if (strError == "INVALID [Special Feature (5) - Energy Used (kWH/year)]")
                    {
                        SetErrorIndexes(5, 1);
                        objErrorField = objControl.lblNTEnergyUsed;
                    }
                    else if (strError == "INVALID [Special Feature (5) - Fuel Type Used]")
                    {
                        SetErrorIndexes(5, 1);
                        objErrorField = objControl.lblNTFuelUsed;
                    }
                    else if (strError == "INVALID [Special Feature (5) - CO₂ Emissions (kg/year)]")
                    {
                        SetErrorIndexes(5, 1);
                        objErrorField = objControl.lblNTCO2Used;
                    }
                    else if (strError == "INVALID [Special Feature (6) - Technology Description]")
                    {
                        // Feature (6) uses the arguments (6, 1), the last numbered feature on this
                        // page.
                        SetErrorIndexes(6, 1);
                        objErrorField = objControl.lblNTDescription;
                    }
                    else if (strError == "INVALID [Special Feature (6) - Energy Savings (kWH/year)]")
                    {
                        SetErrorIndexes(6, 1);
                        objErrorField = objControl.lblNTEnergySaved;
                    }
                    else if (strError == "INVALID [Special Feature (6) - Fuel Type Saved]")
                    {
                        SetErrorIndexes(6, 1);
                        objErrorField = objControl.lblNTFuelSaved;
                    }
                    else if (strError == "INVALID [Special Feature (6) - CO₂ Reduction (kg/year)]")
                    {
                        SetErrorIndexes(6, 1);
                        objErrorField = objControl.lblNTCO2Saved;
                    }
                    else if (strError == "INVALID [Special Feature (6) - Energy Used (kWH/year)]")
                    {
                        SetErrorIndexes(6, 1);
                        objErrorField = objControl.lblNTEnergyUsed;
                    }
                    else if (strError == "INVALID [Special Feature (6) - Fuel Type Used]")
                    {
                        SetErrorIndexes(6, 1);
                        objErrorField = objControl.lblNTFuelUsed;
                    }
                    else if (strError == "INVALID [Special Feature (6) - CO₂ Emissions (kg/year)]")
                    {
                        SetErrorIndexes(6, 1);
                        objErrorField = objControl.lblNTCO2Used;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (January)]")
                    {
                        // Monthly air change rate messages call SetErrorIndexes_NTACR, which takes
                        // no arguments. January maps to lblNTACR1, and each later month to the
                        // next label in turn.
                        SetErrorIndexes_NTACR();
                        objErrorField = objControl.lblNTACR1;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (February)]")
                    {
                        SetErrorIndexes_NTACR();
                        objErrorField = objControl.lblNTACR2;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (March)]")
                    {
                        SetErrorIndexes_NTACR();
                        objErrorField = objControl.lblNTACR3;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (April)]")
                    {
                        SetErrorIndexes_NTACR();
                        objErrorField = objControl.lblNTACR4;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (May)]")
                    {
                        SetErrorIndexes_NTACR();
                        objErrorField = objControl.lblNTACR5;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (June)]")
                    {
                        SetErrorIndexes_NTACR();
                        objErrorField = objControl.lblNTACR6;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (July)]")
                    {
                        SetErrorIndexes_NTACR();
                        objErrorField = objControl.lblNTACR7;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (August)]")
                    {
                        SetErrorIndexes_NTACR();
                        objErrorField = objControl.lblNTACR8;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (September)]")
                    {
                        SetErrorIndexes_NTACR();
                        objErrorField = objControl.lblNTACR9;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (October)]")
                    {
                        SetErrorIndexes_NTACR();
                        objErrorField = objControl.lblNTACR10;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (November)]")
                    {
                        SetErrorIndexes_NTACR();
                        objErrorField = objControl.lblNTACR11;
                    }
                    else if (strError == "INVALID [Special Features - Monthly Effective Air Change Rate (December)]")
                    {
                        SetErrorIndexes_NTACR();
                        // December maps to lblNTACR12, which ends the monthly set.
                        objErrorField = objControl.lblNTACR12;
                    }
                }
                else if (intErrorPageIndex == 22)
                {
                    // The Addenda control is fetched but no text is compared. objErrorField stays
                    // null for every message, and only the filter and navigation steps above take
                    // effect for page 22.
                    Energy_Detail_Addenda objControl = UserInterface.EnergyDetailPage_Addenda;
                }
                else if (intErrorPageIndex == 23)
                {
                    // The same holds for page 23, the cavity walls control: no text comparison, so
                    // nothing is marked or selected.
                    Energy_Detail_CavityWalls objControl = UserInterface.EnergyDetailPage_CavityWalls;
                }
                else if (intErrorPageIndex == 24)
                {
                    // Page 24 is reached through lvEnergyPages_NavigateAlt above. No text is
                    // compared here, so the notes page gets navigation only.
                    Energy_Detail_Notes objControl = UserInterface.EnergyDetailPage_Notes;
                }
                else if (intErrorPageIndex == 25)
                {
                    // Page 25 is also reached through lvEnergyPages_NavigateAlt. The photographs
                    // control is fetched and no message is matched.
                    Energy_Detail_Photographs objControl = UserInterface.EnergyDetailPage_Photographs;
                }
                else if (intErrorPageIndex == 38)
                {
                    // Operational assessment survey details use the same two texts as page 2 but
                    // resolve to this control's labels.
                    EnergyOA_Detail_SurveyDetails objControl = UserInterface.EnergyOADetailPage_SurveyDetails;

                    // No part index is assigned, so a selected message here presses no part button
                    // unless the field already held a value.
                    if (strError == "INVALID [Evidence of Competency]") objErrorField = objControl.lblCompetency;
                    else if (strError == "INVALID [Related Party Disclosure]") objErrorField = objControl.lblRPD;
                }
                else if (intErrorPageIndex == 39)
                {
                    // The occupants page maps four single-value texts and changes no index.
                    EnergyOA_Detail_Occupants objControl = UserInterface.EnergyOADetailPage_Occupants;

                    // The occupant count, shower type, showers per day and baths per day each have
                    // their own label.
                    if (strError == "INVALID [Number of Occupants]") objErrorField = objControl.lblNoOfOccupants;
                    else if (strError == "INVALID [Shower Type]") objErrorField = objControl.lblShowerType;
                    else if (strError == "INVALID [Number of Showers per Day (per Household)]") objErrorField = objControl.lblNoOfShowersPerDay;
                    else if (strError == "INVALID [Number of Baths per Day (per Household)]") objErrorField = objControl.lblNoOfBathsPerDay;
                }
                else if (intErrorPageIndex == 40)
                {
                    // On the operational assessment heating page each system has its own labels,
                    // unlike pages 14 and 15, which share one set.
                    EnergyOA_Detail_HeatingSystems objControl = UserInterface.EnergyOADetailPage_HeatingSystems;

                    // Nine texts: source, fuel and type for main system 1, main system 2 and the
                    // secondary system. No index changes.
                    if (strError == "INVALID [Main Heating System (1) - Heating Source]") objErrorField = objControl.lblPrimaryHeating1Source;
                    else if (strError == "INVALID [Main Heating System (1) - Heating Fuel]") objErrorField = objControl.lblPrimaryHeating1Fuel;
                    else if (strError == "INVALID [Main Heating System (1) - Heating Type]") objErrorField = objControl.lblPrimaryHeating1Type;
                    else if (strError == "INVALID [Main Heating System (2) - Heating Source]") objErrorField = objControl.lblPrimaryHeating2Source;
                    else if (strError == "INVALID [Main Heating System (2) - Heating Fuel]") objErrorField = objControl.lblPrimaryHeating2Fuel;
                    else if (strError == "INVALID [Main Heating System (2) - Heating Type]") objErrorField = objControl.lblPrimaryHeating2Type;
                    else if (strError == "INVALID [Secondary Heating System - Heating Source]") objErrorField = objControl.lblSecondaryHeatingSource;
                    else if (strError == "INVALID [Secondary Heating System - Heating Fuel]") objErrorField = objControl.lblSecondaryHeatingFuel;
                    else if (strError == "INVALID [Secondary Heating System - Heating Type]") objErrorField = objControl.lblSecondaryHeatingType;
                }
                else if (intErrorPageIndex == 41)
                {
                    // Proportion of heat has the living room as part 1 and up to eleven other
                    // rooms on one shared set of labels.
                    EnergyOA_Detail_ProportionOfHeat objControl = UserInterface.EnergyOADetailPage_ProportionOfHeat;
                    // Reset per message, so living room messages use part 1.
                    intErrorPartIndex = 1;

                    // The three living room texts stay on part 1. The two room-heating-system
                    // labels here are shared with the other rooms.
                    if (strError == "INVALID [Living Room Temperature (°C)]") objErrorField = objControl.lblLivingRoomTemperature;
                    else if (strError == "INVALID [Living Room - Room Heating System (1)]") objErrorField = objControl.lblRoomHeatingSystem;
                    else if (strError == "INVALID [Living Room - Room Heating System (2)]") objErrorField = objControl.lblRoomHeatingSystem2;
                    else if (strError == "INVALID [Other Room (1) - Habitable Room Type]")
                    {
                        // For Other Room (1) the first argument is 2, so room n passes n plus 1,
                        // with the living room taking part 1.
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblRoomType;
                    }
                    else if (strError == "INVALID [Other Room (1) - Room Heat Type]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblRoomHeatType;
                    }
                    else if (strError == "INVALID [Other Room (1) - Room Heating System (1)]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblRoomHeatingSystem;
                    }
                    else if (strError == "INVALID [Other Room (1) - Room Heating System (2)]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblRoomHeatingSystem2;
                    }
                    else if (strError == "INVALID [Other Room (2) - Habitable Room Type]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblRoomType;
                    }
                    else if (strError == "INVALID [Other Room (2) - Room Heat Type]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblRoomHeatType;
                    }
                    else if (strError == "INVALID [Other Room (2) - Room Heating System (1)]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblRoomHeatingSystem;
                    }
                    else if (strError == "INVALID [Other Room (2) - Room Heating System (2)]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblRoomHeatingSystem2;
                    }
                    else if (strError == "INVALID [Other Room (3) - Habitable Room Type]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblRoomType;
                    }
                    else if (strError == "INVALID [Other Room (3) - Room Heat Type]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblRoomHeatType;
                    }
                    else if (strError == "INVALID [Other Room (3) - Room Heating System (1)]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblRoomHeatingSystem;
                    }
                    else if (strError == "INVALID [Other Room (3) - Room Heating System (2)]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblRoomHeatingSystem2;
                    }
                    else if (strError == "INVALID [Other Room (4) - Habitable Room Type]")
                    {
                        SetErrorIndexes(5, 1);
                        objErrorField = objControl.lblRoomType;
                    }
                    else if (strError == "INVALID [Other Room (4) - Room Heat Type]")
                    {
                        SetErrorIndexes(5, 1);
                        objErrorField = objControl.lblRoomHeatType;
                    }
                    else if (strError == "INVALID [Other Room (4) - Room Heating System (1)]")
                    {
                        SetErrorIndexes(5, 1);
                        objErrorField = objControl.lblRoomHeatingSystem;
                    }
                    else if (strError == "INVALID [Other Room (4) - Room Heating System (2)]")
                    {
                        SetErrorIndexes(5, 1);
                        objErrorField = objControl.lblRoomHeatingSystem2;
                    }
                    else if (strError == "INVALID [Other Room (5) - Habitable Room Type]")
                    {
                        SetErrorIndexes(6, 1);
                        objErrorField = objControl.lblRoomType;
                    }
                    else if (strError == "INVALID [Other Room (5) - Room Heat Type]")
                    {
                        SetErrorIndexes(6, 1);
                        objErrorField = objControl.lblRoomHeatType;
                    }
                    else if (strError == "INVALID [Other Room (5) - Room Heating System (1)]")
                    {
                        SetErrorIndexes(6, 1);
                        objErrorField = objControl.lblRoomHeatingSystem;
                    }
                    else if (strError == "INVALID [Other Room (5) - Room Heating System (2)]")
                    {
                        SetErrorIndexes(6, 1);
                        objErrorField = objControl.lblRoomHeatingSystem2;
                    }
                    else if (strError == "INVALID [Other Room (6) - Habitable Room Type]")
                    {
                        SetErrorIndexes(7, 1);
                        objErrorField = objControl.lblRoomType;
                    }
                    else if (strError == "INVALID [Other Room (6) - Room Heat Type]")
                    {
                        SetErrorIndexes(7, 1);
                        objErrorField = objControl.lblRoomHeatType;
                    }
                    else if (strError == "INVALID [Other Room (6) - Room Heating System (1)]")
                    {
                        SetErrorIndexes(7, 1);
                        objErrorField = objControl.lblRoomHeatingSystem;
                    }
                    else if (strError == "INVALID [Other Room (6) - Room Heating System (2)]")
                    {
                        SetErrorIndexes(7, 1);
                        objErrorField = objControl.lblRoomHeatingSystem2;
                    }
                    else if (strError == "INVALID [Other Room (7) - Habitable Room Type]")
                    {
                        SetErrorIndexes(8, 1);
                        objErrorField = objControl.lblRoomType;
                    }
                    else if (strError == "INVALID [Other Room (7) - Room Heat Type]")
                    {
                        SetErrorIndexes(8, 1);
                        objErrorField = objControl.lblRoomHeatType;
                    }
                    else if (strError == "INVALID [Other Room (7) - Room Heating System (1)]")
                    {
                        SetErrorIndexes(8, 1);
                        objErrorField = objControl.lblRoomHeatingSystem;
                    }
                    else if (strError == "INVALID [Other Room (7) - Room Heating System (2)]")
                    {
                        SetErrorIndexes(8, 1);
                        objErrorField = objControl.lblRoomHeatingSystem2;
                    }
                    else if (strError == "INVALID [Other Room (8) - Habitable Room Type]")
                    {
                        SetErrorIndexes(9, 1);
                        objErrorField = objControl.lblRoomType;
                    }
                    else if (strError == "INVALID [Other Room (8) - Room Heat Type]")
                    {
                        SetErrorIndexes(9, 1);
                        objErrorField = objControl.lblRoomHeatType;
                    }
                    else if (strError == "INVALID [Other Room (8) - Room Heating System (1)]")
                    {
                        SetErrorIndexes(9, 1);
                        objErrorField = objControl.lblRoomHeatingSystem;
                    }
                    else if (strError == "INVALID [Other Room (8) - Room Heating System (2)]")
                    {
                        SetErrorIndexes(9, 1);
                        objErrorField = objControl.lblRoomHeatingSystem2;
                    }
                    else if (strError == "INVALID [Other Room (9) - Habitable Room Type]")
                    {
                        SetErrorIndexes(10, 1);
                        objErrorField = objControl.lblRoomType;
                    }
                    else if (strError == "INVALID [Other Room (9) - Room Heat Type]")
                    {
                        SetErrorIndexes(10, 1);
                        objErrorField = objControl.lblRoomHeatType;
                    }
                    else if (strError == "INVALID [Other Room (9) - Room Heating System (1)]")
                    {
                        SetErrorIndexes(10, 1);
                        objErrorField = objControl.lblRoomHeatingSystem;
                    }
                    else if (strError == "INVALID [Other Room (9) - Room Heating System (2)]")
                    {
                        SetErrorIndexes(10, 1);
                        objErrorField = objControl.lblRoomHeatingSystem2;
                    }
                    else if (strError == "INVALID [Other Room (10) - Habitable Room Type]")
                    {
                        SetErrorIndexes(11, 1);
                        objErrorField = objControl.lblRoomType;
                    }
                    else if (strError == "INVALID [Other Room (10) - Room Heat Type]")
                    {
                        SetErrorIndexes(11, 1);
                        objErrorField = objControl.lblRoomHeatType;
                    }
                    else if (strError == "INVALID [Other Room (10) - Room Heating System (1)]")
                    {
                        SetErrorIndexes(11, 1);
                        objErrorField = objControl.lblRoomHeatingSystem;
                    }
                    else if (strError == "INVALID [Other Room (10) - Room Heating System (2)]")
                    {
                        SetErrorIndexes(11, 1);
                        objErrorField = objControl.lblRoomHeatingSystem2;
                    }
                    else if (strError == "INVALID [Other Room (11) - Habitable Room Type]")
                    {
                        // Other Room (11) passes 12, the highest first argument in this block and
                        // equal to the top value the part dispatch handles.
                        SetErrorIndexes(12, 1);
                        objErrorField = objControl.lblRoomType;
                    }
                    else if (strError == "INVALID [Other Room (11) - Room Heat Type]")
                    {
                        SetErrorIndexes(12, 1);
                        objErrorField = objControl.lblRoomHeatType;
                    }
                    else if (strError == "INVALID [Other Room (11) - Room Heating System (1)]")
                    {
                        SetErrorIndexes(12, 1);
                        objErrorField = objControl.lblRoomHeatingSystem;
                    }
                    else if (strError == "INVALID [Other Room (11) - Room Heating System (2)]")
                    {
                        SetErrorIndexes(12, 1);
                        objErrorField = objControl.lblRoomHeatingSystem2;
                    }
                }
                else if (intErrorPageIndex == 42)
                {
                    // Heating patterns hold up to four numbered patterns on one set of labels.
                    EnergyOA_Detail_HeatingPatterns objControl = UserInterface.EnergyOADetailPage_HeatingPatterns;
                    intErrorPartIndex = 1;

                    // The alternative-days count and the pattern (1) texts stay on part 1.
                    if (strError == "INVALID [Number of Days per Week using Alternative Heating Pattern]") objErrorField = objControl.lblHeatingAltNoOfDays;
                    else if (strError == "INVALID [Heating Pattern (1) - Normal Days - Heating On Time]") objErrorField = objControl.lblHeatingNormalOn;
                    else if (strError == "INVALID [Heating Pattern (1) - Normal Days - Heating Off Time]") objErrorField = objControl.lblHeatingNormalOff;
                    else if (strError == "INVALID [Heating Pattern (1) - Alternative Days - Heating On Time]") objErrorField = objControl.lblHeatingAltOn;
                    else if (strError == "INVALID [Heating Pattern (1) - Alternative Days - Heating Off Time]") objErrorField = objControl.lblHeatingAltOff;
                    else if (strError == "INVALID [Heating Pattern (2) - Normal Days - Heating On Time]")
                    {
                        // For pattern (2) the arguments are (2, 1). Here the first argument equals
                        // the pattern number.
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblHeatingNormalOn;
                    }
                    else if (strError == "INVALID [Heating Pattern (2) - Normal Days - Heating Off Time]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblHeatingNormalOff;
                    }
                    else if (strError == "INVALID [Heating Pattern (2) - Alternative Days - Heating On Time]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblHeatingAltOn;
                    }
                    else if (strError == "INVALID [Heating Pattern (2) - Alternative Days - Heating Off Time]")
                    {
                        SetErrorIndexes(2, 1);
                        objErrorField = objControl.lblHeatingAltOff;
                    }
                    else if (strError == "INVALID [Heating Pattern (3) - Normal Days - Heating On Time]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblHeatingNormalOn;
                    }
                    else if (strError == "INVALID [Heating Pattern (3) - Normal Days - Heating Off Time]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblHeatingNormalOff;
                    }
                    else if (strError == "INVALID [Heating Pattern (3) - Alternative Days - Heating On Time]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblHeatingAltOn;
                    }
                    else if (strError == "INVALID [Heating Pattern (3) - Alternative Days - Heating Off Time]")
                    {
                        SetErrorIndexes(3, 1);
                        objErrorField = objControl.lblHeatingAltOff;
                    }
                    else if (strError == "INVALID [Heating Pattern (4) - Normal Days - Heating On Time]")
                    {
                        // Pattern (4) uses the arguments (4, 1), the last pattern on this page.
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblHeatingNormalOn;
                    }
                    else if (strError == "INVALID [Heating Pattern (4) - Normal Days - Heating Off Time]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblHeatingNormalOff;
                    }
                    else if (strError == "INVALID [Heating Pattern (4) - Alternative Days - Heating On Time]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblHeatingAltOn;
                    }
                    else if (strError == "INVALID [Heating Pattern (4) - Alternative Days - Heating Off Time]")
                    {
                        SetErrorIndexes(4, 1);
                        objErrorField = objControl.lblHeatingAltOff;
                    }
                }
                else if (intErrorPageIndex == 43)
                {
                    // The appliances page maps four texts and assigns no index.
                    EnergyOA_Detail_Appliances objControl = UserInterface.EnergyOADetailPage_Appliances;

                    // Cooker type and fuel, plus the description and fuel of an unusual
                    // energy-using item, each mark their own label.
                    if (strError == "INVALID [Cooker Type]") objErrorField = objControl.lblCookerType;
                    else if (strError == "INVALID [Cooker Fuel]") objErrorField = objControl.lblCookerFuel;
                    else if (strError == "INVALID [Unusual Energy Using Item - Description]") objErrorField = objControl.lblUnusualEnergyUseDescription;
                    else if (strError == "INVALID [Unusual Energy Using Item - Fuel Used]") objErrorField = objControl.lblUnusualEnergyUseFuel;
                }
                else if (intErrorPageIndex == 44)
                {
                    // The fuel bill spans five scroll views: standard electricity, off-peak
                    // electricity, gas, community heating and other fuels.
                    EnergyOA_Detail_FuelBill objControl = UserInterface.EnergyOADetailPage_FuelBill;
                    intErrorPartIndex = 1;
                    intErrorScrollViewIndex = 1;

                    // The fourteen standard-tariff electricity texts stay on part 1 and scroll
                    // view 1, set at the start of the page block.
                    if (strError == "INVALID [Electricity (Standard Tariff) - Meter Reading Type]") objErrorField = objControl.lblElectricityStandard_BillType;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Energy Used (kWh)]") objErrorField = objControl.lblElectricityStandard_EnergyUsed;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Period to which Energy Used Relates (months)]") objErrorField = objControl.lblElectricityStandard_Period;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Charging Method]") objErrorField = objControl.lblElectricityStandard_ChargingType;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Photovoltaics (kWh/year)]") objErrorField = objControl.lblElectricityStandard_EnergyGeneratedPV;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Micro-CHP (kWh/year)]") objErrorField = objControl.lblElectricityStandard_EnergyGeneratedMC;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Wind Turbines (kWh/year)]") objErrorField = objControl.lblElectricityStandard_EnergyGeneratedWT;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Standing Charge Type]") objErrorField = objControl.lblElectricityStandard1_StandingChargeBillingPeriod;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Standing Charge Cost]") objErrorField = objControl.lblElectricityStandard1_StandingChargeCost;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Unit Price]") objErrorField = objControl.lblElectricityStandard1_UnitPrice;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Initial Unit Price Type]") objErrorField = objControl.lblElectricityStandard2_BillingPeriod1;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Initial Number of Units]") objErrorField = objControl.lblElectricityStandard2_NoOfUnits1;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Initial Unit Price]") objErrorField = objControl.lblElectricityStandard2_UnitPrice1;
                    else if (strError == "INVALID [Electricity (Standard Tariff) - Follow-on Unit Price]") objErrorField = objControl.lblElectricityStandard2_UnitPrice2;
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Meter Reading Type]")
                    {
                        // Off-peak electricity messages pass (2, 2). This is the only page where
                        // the second argument differs from 1, following the tariff group.
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak_BillType;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - High-Rate Energy Used (kWh)]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak_HighRateEnergyUsed;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Low-Rate Energy Used (kWh)]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak_LowRateEnergyUsed;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Period to which Energy Used Relates (months)]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak_Period;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Charging Method]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak_ChargingType;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Standing Charge Type]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak1_StandingChargeBillingPeriod;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Standing Charge Cost]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak1_StandingChargeCost;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - High-Rate Unit Price]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak1_HighRateUnitPrice;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Low-Rate Unit Price]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak1_LowRateUnitPrice;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Initial High-Rate Unit Price Type]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak2_HighRateBillingPeriod1;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Initial High-Rate Number of Units]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak2_HighRateNoOfUnits1;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Initial High-Rate Unit Price]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak2_HighRateUnitPrice1;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Follow-on High-Rate Unit Price]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak2_HighRateUnitPrice2;
                    }
                    else if (strError == "INVALID [Electricity (Off-Peak Tariff) - Low-Rate Unit Price]")
                    {
                        SetErrorIndexes(2, 2);
                        objErrorField = objControl.lblElectricityOffPeak2_LowRateUnitPrice;
                    }
                    else if (strError == "INVALID [Gas Tariff - Meter Reading Type]")
                    {
                        // Gas tariff messages pass (3, 3).
                        SetErrorIndexes(3, 3);
                        objErrorField = objControl.lblGas_BillType;
                    }
                    else if (strError == "INVALID [Gas Tariff - Energy Used (kWh)]")
                    {
                        SetErrorIndexes(3, 3);
                        objErrorField = objControl.lblGas_EnergyUsed;
                    }
                    else if (strError == "INVALID [Gas Tariff - Period to which Energy Used Relates (months)]")
                    {
                        SetErrorIndexes(3, 3);
                        objErrorField = objControl.lblGas_Period;
                    }
                    else if (strError == "INVALID [Gas Tariff - Charging Method]")
                    {
                        SetErrorIndexes(3, 3);
                        objErrorField = objControl.lblGas_ChargingType;
                    }
                    else if (strError == "INVALID [Gas Tariff - Standing Charge Type]")
                    {
                        SetErrorIndexes(3, 3);
                        objErrorField = objControl.lblGas1_StandingChargeBillingPeriod;
                    }
                    else if (strError == "INVALID [Gas Tariff - Standing Charge Cost]")
                    {
                        SetErrorIndexes(3, 3);
                        objErrorField = objControl.lblGas1_StandingChargeCost;
                    }
                    else if (strError == "INVALID [Gas Tariff - Unit Price]")
                    {
                        SetErrorIndexes(3, 3);
                        objErrorField = objControl.lblGas1_UnitPrice;
                    }
                    else if (strError == "INVALID [Gas Tariff - Initial Unit Price Type]")
                    {
                        SetErrorIndexes(3, 3);
                        objErrorField = objControl.lblGas2_BillingPeriod1;
                    }
                    else if (strError == "INVALID [Gas Tariff - Initial Number of Units]")
                    {
                        SetErrorIndexes(3, 3);
                        objErrorField = objControl.lblGas2_NoOfUnits1;
                    }
                    else if (strError == "INVALID [Gas Tariff - Initial Unit Price]")
                    {
                        SetErrorIndexes(3, 3);
                        objErrorField = objControl.lblGas2_UnitPrice1;
                    }
                    else if (strError == "INVALID [Gas Tariff - Follow-on Unit Price]")
                    {
                        SetErrorIndexes(3, 3);
                        objErrorField = objControl.lblGas2_UnitPrice2;
                    }
                    else if (strError == "INVALID [Community Heating Tariff - Meter Reading Type]")
                    {
                        // Community heating tariff messages pass (4, 4).
                        SetErrorIndexes(4, 4);
                        objErrorField = objControl.lblCommunity_BillType;
                    }
                    else if (strError == "INVALID [Community Heating Tariff - Energy Used (kWh)]")
                    {
                        SetErrorIndexes(4, 4);
                        objErrorField = objControl.lblCommunity_EnergyUsed;
                    }
                    else if (strError == "INVALID [Community Heating Tariff - Period to which Energy Used Relates (months)]")
                    {
                        SetErrorIndexes(4, 4);
                        objErrorField = objControl.lblCommunity_Period;
                    }
                    else if (strError == "INVALID [Community Heating Tariff - Unit Price]")
                    {
                        SetErrorIndexes(4, 4);
                        objErrorField = objControl.lblCommunity_UnitPrice;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (1) - Fuel Type]")
                    {
                        // Other Fuel Tariff (1) passes (5, 5). Later other-fuel entries keep the
                        // second argument at 5 while the first argument rises.
                        SetErrorIndexes(5, 5);
                        objErrorField = objControl.lblOtherFuel_FuelType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (1) - Bill Type]")
                    {
                        SetErrorIndexes(5, 5);
                        objErrorField = objControl.lblOtherFuel_BillType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (1) - Cost Type]")
                    {
                        SetErrorIndexes(5, 5);
                        objErrorField = objControl.lblOtherFuel_CostType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (1) - Number of Units Purchased]")
                    {
                        SetErrorIndexes(5, 5);
                        objErrorField = objControl.lblOtherFuel_NoOfUnits;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (1) - Unit Price]")
                    {
                        SetErrorIndexes(5, 5);
                        objErrorField = objControl.lblOtherFuel_UnitPrice;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (1) - Total Cost (£)]")
                    {
                        SetErrorIndexes(5, 5);
                        objErrorField = objControl.lblOtherFuel_TotalCost;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (1) - Period to which Energy Used Relates (months)]")
                    {
                        SetErrorIndexes(5, 5);
                        objErrorField = objControl.lblOtherFuel_Period;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (2) - Fuel Type]")
                    {
                        // Other Fuel Tariff (2) passes (6, 5). Tariff n passes n plus 4 with 5 as
                        // the second argument.
                        SetErrorIndexes(6, 5);
                        objErrorField = objControl.lblOtherFuel_FuelType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (2) - Bill Type]")
                    {
                        SetErrorIndexes(6, 5);
                        objErrorField = objControl.lblOtherFuel_BillType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (2) - Cost Type]")
                    {
                        SetErrorIndexes(6, 5);
                        objErrorField = objControl.lblOtherFuel_CostType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (2) - Number of Units Purchased]")
                    {
                        SetErrorIndexes(6, 5);
                        objErrorField = objControl.lblOtherFuel_NoOfUnits;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (2) - Unit Price]")
                    {
                        SetErrorIndexes(6, 5);
                        objErrorField = objControl.lblOtherFuel_UnitPrice;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (2) - Total Cost (£)]")
                    {
                        SetErrorIndexes(6, 5);
                        objErrorField = objControl.lblOtherFuel_TotalCost;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (2) - Period to which Energy Used Relates (months)]")
                    {
                        SetErrorIndexes(6, 5);
                        objErrorField = objControl.lblOtherFuel_Period;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (3) - Fuel Type]")
                    {
                        SetErrorIndexes(7, 5);
                        objErrorField = objControl.lblOtherFuel_FuelType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (3) - Bill Type]")
                    {
                        SetErrorIndexes(7, 5);
                        objErrorField = objControl.lblOtherFuel_BillType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (3) - Cost Type]")
                    {
                        SetErrorIndexes(7, 5);
                        objErrorField = objControl.lblOtherFuel_CostType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (3) - Number of Units Purchased]")
                    {
                        SetErrorIndexes(7, 5);
                        objErrorField = objControl.lblOtherFuel_NoOfUnits;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (3) - Unit Price]")
                    {
                        SetErrorIndexes(7, 5);
                        objErrorField = objControl.lblOtherFuel_UnitPrice;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (3) - Total Cost (£)]")
                    {
                        SetErrorIndexes(7, 5);
                        objErrorField = objControl.lblOtherFuel_TotalCost;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (3) - Period to which Energy Used Relates (months)]")
                    {
                        SetErrorIndexes(7, 5);
                        objErrorField = objControl.lblOtherFuel_Period;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (4) - Fuel Type]")
                    {
                        // Other Fuel Tariff (4) passes (8, 5), the last other-fuel entry.
                        SetErrorIndexes(8, 5);
                        objErrorField = objControl.lblOtherFuel_FuelType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (4) - Bill Type]")
                    {
                        SetErrorIndexes(8, 5);
                        objErrorField = objControl.lblOtherFuel_BillType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (4) - Cost Type]")
                    {
                        SetErrorIndexes(8, 5);
                        objErrorField = objControl.lblOtherFuel_CostType;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (4) - Number of Units Purchased]")
                    {
                        SetErrorIndexes(8, 5);
                        objErrorField = objControl.lblOtherFuel_NoOfUnits;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (4) - Unit Price]")
                    {
                        SetErrorIndexes(8, 5);
                        objErrorField = objControl.lblOtherFuel_UnitPrice;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (4) - Total Cost (£)]")
                    {
                        SetErrorIndexes(8, 5);
                        objErrorField = objControl.lblOtherFuel_TotalCost;
                    }
                    else if (strError == "INVALID [Other Fuel Tariff (4) - Period to which Energy Used Relates (months)]")
                    {
                        SetErrorIndexes(8, 5);
                        // Last fuel bill branch. A message matching none of the texts on the
                        // selected page reaches the end with objErrorField null.
                        objErrorField = objControl.lblOtherFuel_Period;
                    }
                }

                // Only messages that found a label go further. Header entries and messages from
                // other pages stop here.
                if (objErrorField != null)
                {
                    // Every matched message on the page is marked, not only the selected one.
                    // objErrorField is passed by reference, so the helper may replace the
                    // variable, and whatever it holds afterwards is what gets selected and
                    // scrolled to.
                    UserInterface.LabelEx_ShowError(ref objErrorField);
                    // Exact equality with the selected text. If the selected message appears more
                    // than once in the list, each copy goes through this block again.
                    if (strError == strSelectedError)
                    {
                        // A part value n from 1 to 12 presses the button numbered n minus 1, with
                        // a new object as sender and a new EventArgs. A value of 0 or above 12
                        // presses nothing. The press runs before the label is selected and
                        // scrolled to.
                        if (intErrorPartIndex == 1) btnPart0_OnButtonClicked(new object(), new EventArgs());
                        else if (intErrorPartIndex == 2) btnPart1_OnButtonClicked(new object(), new EventArgs());
                        else if (intErrorPartIndex == 3) btnPart2_OnButtonClicked(new object(), new EventArgs());
                        else if (intErrorPartIndex == 4) btnPart3_OnButtonClicked(new object(), new EventArgs());
                        else if (intErrorPartIndex == 5) btnPart4_OnButtonClicked(new object(), new EventArgs());
                        else if (intErrorPartIndex == 6) btnPart5_OnButtonClicked(new object(), new EventArgs());
                        else if (intErrorPartIndex == 7) btnPart6_OnButtonClicked(new object(), new EventArgs());
                        else if (intErrorPartIndex == 8) btnPart7_OnButtonClicked(new object(), new EventArgs());
                        else if (intErrorPartIndex == 9) btnPart8_OnButtonClicked(new object(), new EventArgs());
                        else if (intErrorPartIndex == 10) btnPart9_OnButtonClicked(new object(), new EventArgs());
                        else if (intErrorPartIndex == 11) btnPart10_OnButtonClicked(new object(), new EventArgs());
                        else if (intErrorPartIndex == 12) btnPart11_OnButtonClicked(new object(), new EventArgs());

                        // Selection is applied only to the selected message, after it has been
                        // marked like the others.
                        UserInterface.LabelEx_SelectError(ref objErrorField);

                        // Scroll views 1 to 5 map to objScrollViewContent_Detail through
                        // objScrollViewContent_Detail5. Any other value leaves objScrollView as it
                        // was, which is null unless an earlier copy of the selected message set
                        // it.
                        if (intErrorScrollViewIndex == 1) objScrollView = objScrollViewContent_Detail;
                        else if (intErrorScrollViewIndex == 2) objScrollView = objScrollViewContent_Detail2;
                        else if (intErrorScrollViewIndex == 3) objScrollView = objScrollViewContent_Detail3;
                        else if (intErrorScrollViewIndex == 4) objScrollView = objScrollViewContent_Detail4;
                        else if (intErrorScrollViewIndex == 5) objScrollView = objScrollViewContent_Detail5;

                        // A label of the sub-header stands above the scroll views, always in sight.
                        if (objScrollView != null && objErrorField.Parent?.Parent != objStackLayout_Detail)
                        {
                            // ScrollToPosition.Start brings the label to the start of the visible
                            // area, and true animates the move. Awaiting suspends the loop, so
                            // marking of any later messages in the list waits until the scroll
                            // task completes.
                            await objScrollView.ScrollToAsync(objErrorField, ScrollToPosition.Start, true);
                        }
                    }
                }
            }
        }
    }
}
