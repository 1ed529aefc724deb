/*
 * Fills empty, visible attributes of the current property's survey with values taken from its
 * stored RdSAP energy records, optionally its occupancy-assessment (OA) record, and app-wide
 * settings, saving each as a new data attribute. After the user confirms, the three energy records
 * and, if requested, the OA record are loaded by property id; if a required record is missing,
 * nothing is saved and an alert lists what was absent. Otherwise each attribute with no stored
 * data that passes the display filter is routed by its linked-field tag to a branch that builds a
 * text value. That value is resolved against the attribute's lookup list and inserted. The list
 * and screen are then rebuilt and the insert count is reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Core.Extensions;
using DralaVio.Access.Entities;

namespace DralaVio.Pages
{
	public partial class ModuleMPSPage : ContentPage
	{
        /// <summary>
        /// Runs the whole insert-linked-values action for the property held by objModule. bUseOA
        /// decides whether the OA record is also required and read. When it is false, only the
        /// energy records and the general settings supply values, and attributes linked to OA
        /// fields stay empty. The method is async void, so its caller cannot await it or observe
        /// its completion. All feedback to the user, both the reasons for failure and the success
        /// count, comes from the alerts this method shows itself.
        /// </summary>
        protected async void InsertLinkedValues_EEMPreDesign(bool bUseOA = false)
		{
            // Every read in this method is keyed by this id: the three energy records, the OA
            // record and the existing data attributes. It is also written into each inserted row,
            // so all reads and writes stay on the one property loaded in the module.
            int intPropertyId = objModule.GetPropertyId();

            // intCountMissing is incremented for every attribute that has no stored data and
            // passes the filter, whether or not a value can then be derived for it.
            int intCountMissing = 0;
            // intCountSaved is incremented only when a row is actually inserted, and it is the
            // figure given in the closing success alert. It can therefore be lower than
            // intCountMissing, or zero, when the records hold nothing usable.
            int intCountSaved = 0;

            // strValue has two roles. Before the loop it holds the elevation text passed to
            // FindLookupAttributes. Inside the loop it holds the value derived for the current
            // attribute. Each attribute resets it to null before its branch runs.
            string strValue;
            // The attribute's LinkedFieldRDSAP tag alone decides which branch runs. A tag that
            // matches none of the comparisons in the chains below gets no value, and its attribute
            // is left unsaved.
            LinkedFieldRDSAP enmLinkedField;
            // bFound is set only where a branch has produced a non-empty value and filled
            // objDataAttribute. It is the sole condition for inserting a row.
            bool bFound;
            // A new entity is created for every candidate attribute, so key fields set for one
            // attribute can never leak into the row saved for the next.
            EntityMPS_DT_Attribute objDataAttribute;
            // objValue is the entry FindLookupValue returns for the derived text. When it exists,
            // its ValueId is stored alongside the text.
            EntityMPS_LUT_Value objValue;

            // The _992 entities are created empty here and are not reassigned anywhere in this
            // method. A member of one of them is passed as the first argument of GetValueRdSAP
            // calls, paired with the same member of the loaded record as the second argument.
            EntityRdSAPData_992_1 objRdSAP_992_1 = new EntityRdSAPData_992_1();
            EntityRdSAPData_992_2 objRdSAP_992_2 = new EntityRdSAPData_992_2();
            EntityRdSAPData_992_3 objRdSAP_992_3 = new EntityRdSAPData_992_3();
            // These _993 variables are declared with the EntityRdSAPData_994_* types, and they
            // receive the records loaded for the property. The instances created here survive only
            // for a record whose search is never reached in the chain below.
            EntityRdSAPData_994_1 objRdSAP_993_1 = new EntityRdSAPData_994_1();
            EntityRdSAPData_994_2 objRdSAP_993_2 = new EntityRdSAPData_994_2();
            EntityRdSAPData_994_3 objRdSAP_993_3 = new EntityRdSAPData_994_3();
            // objOAData_992 is overwritten below, either with the loaded OA record when bUseOA is
            // true or with null otherwise. The instance created here is not used in either case.
            EntityOAData_992 objOAData_992 = new EntityOAData_992();
            // bEnergyDataFound becomes true only when all three energy records exist. bOADataFound
            // becomes true only when OA was requested and its record exists. Together they decide
            // between the fill loop and the failure alert.
            bool bEnergyDataFound = false;
            bool bOADataFound = false;

            // bAbort is set only on the missing-data path. After the main block it chooses between
            // the failure alert and the success alert.
            bool bAbort = false;
            // strMessage collects the name of every attribute that receives a value, each followed
            // by a newline. One name is appended at each point where bFound is set.
            string strMessage = "";

            // Confirm that this action is required
            if (await UserInterface.Alert_Confirm("You have chosen to Insert Linked Values into this " + CurrentSurveyType.Description + ".\n\nDo you wish to continue?", true))
            {
                // Search for the survey data
                objRdSAP_993_1 = objModule.FindDataRdSAP_993_1(intPropertyId);
                // The energy records are searched in order, and each later search runs only if the
                // one before succeeded. If the first record is absent, the second and third are
                // never looked up, and bEnergyDataFound keeps its initial false.
                if (objRdSAP_993_1 != null)
                {
                    // The second record is only searched once the first is known to exist. Its
                    // absence also ends the chain and leaves bEnergyDataFound false.
                    objRdSAP_993_2 = objModule.FindDataRdSAP_993_2(intPropertyId);
                    if (objRdSAP_993_2 != null)
                    {
                        objRdSAP_993_3 = objModule.FindDataRdSAP_993_3(intPropertyId);
                        // Reaching this point means records 1 and 2 exist, so the third record's
                        // presence alone decides whether energy data counts as found.
                        bEnergyDataFound = (objRdSAP_993_3 != null);
                    }
                }

                // Search for the OA data (if applicable)
                if (bUseOA)
                {
                    // The OA record is looked up only when the caller asked for OA. bOADataFound
                    // then simply reflects whether a record exists for this property.
                    objOAData_992 = objModule.FindDataOA(intPropertyId);
                    bOADataFound = (objOAData_992 != null);
                }
                else
                {
                    // Without OA the record is cleared and the flag is false. This makes the OA
                    // block inside the loop skip, and the abort test below ignores OA.
                    objOAData_992 = null;
                    bOADataFound = false;
                }

                // Check the Survey Data is present

                if (!bEnergyDataFound || (bUseOA && !bOADataFound))
                {
                    // Nothing is read or saved on this path. The failure alert further down writes
                    // one reason line for each missing source. For example, with bUseOA true and
                    // neither source found, both the energy and the OA lines are shown.
                    bAbort = true;
                }
                else
                {
                    // Set the STATIC values from the RdSAP Survey Data
                    GetValueRdSAP<string>(objRdSAP_992_1.Region, objRdSAP_993_1.Region);
                    // The number of extensions is read once from the first energy record and
                    // shared by several branches. Extensions_Details uses it, and so do the
                    // second- and third-section window, roof and access fields, which need at
                    // least one or two extensions respectively.
                    int intExtensions = GetValueRdSAP<int?>(objRdSAP_992_1.NoOfExtensions, objRdSAP_993_1.NoOfExtensions).Value;

                    // If we've not yet selected the Elevation count, assume 5+
                    if (string.IsNullOrEmpty(btnElevations.Text))
                    {
                        // With no elevation choice made yet, a default for the current survey type
                        // is taken from the module. That text becomes the third argument of
                        // FindLookupAttributes below.
                        strValue = objModule.GetDefaultElevations(CurrentSurveyType);
                    }
                    else
                    {
                        // Otherwise the button's current caption is passed on as it stands. The
                        // Building_Elevations_Used branch later reads the same caption again from
                        // the button itself.
                        strValue = btnElevations.Text;
                    }

                    // Go through all the fields we are displaying,
                    foreach (var objAttribute2 in objModule.FindLookupAttributes(CurrentSurveyType.Name, CurrentSurveyType.SurveyTypeId, strValue, ShowNonCore, true))
                    {
                        // If we don't have any Data,
                        if (objModule.FindDataAttributes(intPropertyId, CurrentSurveyType.SurveyTypeId, objAttribute2.AttributeId).Count == 0)
                        {
                            // AND it is visible,
                            if (ApplyFilter(btnPropertyType.Text, strShowInvalid, "", objAttribute2.ApplicableTo, "", objAttribute2.IsMandatory, objAttribute2.IsComponent, false, objAttribute2.IsMobile))
                            {
                                // We are missing data on a Visible Attribute
                                intCountMissing++;

                                // None found
                                bFound = false;
                                // Every candidate starts with no value and no match. A branch that
                                // assigns nothing, or assigns an empty string, therefore leaves
                                // the attribute unsaved, without any error.
                                strValue = null;

                                // The tag comes from the lookup attribute's definition. The
                                // comparisons test general-settings links first, then the
                                // elevation and water-hardness links. Only after those do the
                                // energy-record links and then the OA links run, in that order.
                                enmLinkedField = objAttribute2.LinkedFieldRDSAP;

                                // Only the branch that matches fills AttributeId, ValueId and
                                // Value. Property, survey type, ids and flags are set just before
                                // saving, so every branch only has to supply those three.
                                objDataAttribute = new EntityMPS_DT_Attribute();

                                // Check if there is a Match from Surveyor
                                if (enmLinkedField == LinkedFieldRDSAP.Surveyor_Name)
                                {
                                    // The surveyor name is taken from the app-wide General
                                    // settings, not from any survey record. An empty or null
                                    // setting leaves this attribute unfilled.
                                    strValue = DralaVio.Core.Modules.General.SurveyorName;
                                    if (!string.IsNullOrEmpty(strValue)) 
                                    { 
                                        // ValueId 0 is stored here because these settings-based
                                        // values are not checked against the attribute's lookup
                                        // list. They are written as plain text in Value.
                                        bFound = true;
                                        // Each filled attribute adds its display name and a
                                        // newline, so two matches give two lines such as the
                                        // surveyor and consultant names.
                                        strMessage += objAttribute2.Name + "\n";

                                        objDataAttribute.AttributeId = objAttribute2.AttributeId;
                                        objDataAttribute.ValueId = 0;
                                        objDataAttribute.Value = strValue;
                                    }
                                }
                                else if (enmLinkedField == LinkedFieldRDSAP.Consultant_Name)
                                {
                                    // The consultant name follows the surveyor pattern: the
                                    // setting is copied as text only when it is non-empty.
                                    strValue = DralaVio.Core.Modules.General.ConsultantName;
                                    if (!string.IsNullOrEmpty(strValue)) 
                                    { 
                                        bFound = true;
                                        strMessage += objAttribute2.Name + "\n";

                                        objDataAttribute.AttributeId = objAttribute2.AttributeId;
                                        // As with the surveyor, no lookup search is made. The row
                                        // carries ValueId 0 and the setting's text.
                                        objDataAttribute.ValueId = 0;
                                        objDataAttribute.Value = strValue;
                                    }
                                }
                                else if (enmLinkedField == LinkedFieldRDSAP.Consultant_Phone)
                                {
                                    // The consultant telephone setting is copied exactly as
                                    // stored. This branch applies no formatting or validation to
                                    // it.
                                    strValue = DralaVio.Core.Modules.General.ConsultantTelephone;
                                    if (!string.IsNullOrEmpty(strValue)) 
                                    { 
                                        bFound = true;
                                        strMessage += objAttribute2.Name + "\n";

                                        objDataAttribute.AttributeId = objAttribute2.AttributeId;
                                        objDataAttribute.ValueId = 0;
                                        objDataAttribute.Value = strValue;
                                    }
                                }
                                else if (enmLinkedField == LinkedFieldRDSAP.Consultant_Email)
                                {
                                    // The consultant email setting is likewise copied verbatim
                                    // when it is non-empty.
                                    strValue = DralaVio.Core.Modules.General.ConsultantEmail;
                                    if (!string.IsNullOrEmpty(strValue)) 
                                    { 
                                        bFound = true;
                                        strMessage += objAttribute2.Name + "\n";

                                        objDataAttribute.AttributeId = objAttribute2.AttributeId;
                                        objDataAttribute.ValueId = 0;
                                        objDataAttribute.Value = strValue;
                                    }
                                }
                                else if (enmLinkedField == LinkedFieldRDSAP.Survey_Date)
                                {
                                    // The survey date is taken from another attribute already
                                    // recorded for the property, fetched with the name Survey
                                    // Date. If that attribute has no value yet, this one stays
                                    // empty, so the date should be entered before running the
                                    // insert.
                                    strValue = FindPropertyAttribute_Value("Survey Date");
                                    if (!string.IsNullOrEmpty(strValue)) 
                                    { 
                                        bFound = true;
                                        strMessage += objAttribute2.Name + "\n";

                                        // The date text is stored as it was recorded on the other
                                        // attribute, with ValueId 0.
                                        objDataAttribute.AttributeId = objAttribute2.AttributeId;
                                        objDataAttribute.ValueId = 0;
                                        objDataAttribute.Value = strValue;
                                    }
                                }
                                else if (enmLinkedField == LinkedFieldRDSAP.Building_Elevations_Used)
                                {
                                    // Get Value
                                    strValue = btnElevations.Text;

                                    // Look for Lookup Value
                                    if (CurrentSurveyType.IsOfType("EEM Pre-design survey"))
                                    {
                                        // For the external pre-design survey the caption becomes a
                                        // count. Elevations = None gives 0, captions 1 to 4 give
                                        // their own number, and any other caption gives 5,
                                        // including an empty one or one for five or more. For
                                        // example, Elevations = 3 becomes 3.
                                        if (strValue == "Elevations = None") { strValue = "0"; }
                                        else if (strValue == "Elevations = 1") { strValue = "1"; }
                                        else if (strValue == "Elevations = 2") { strValue = "2"; }
                                        else if (strValue == "Elevations = 3") { strValue = "3"; }
                                        else if (strValue == "Elevations = 4") { strValue = "4"; }
                                        else { strValue = "5"; } // 5+ Pre-Design
                                    }
                                    else if (CurrentSurveyType.IsOfType("EEM Pre-design survey - Internal"))
                                    {
                                        // For the internal pre-design survey the caption counts
                                        // rooms. Rooms = None gives 0, Rooms = 1 through Rooms =
                                        // 11 give their number, and every other caption gives 12.
                                        // So Rooms = 11 gives 11, while a caption for twelve or
                                        // more rooms gives 12.
                                        if (strValue == "Rooms = None") { strValue = "0"; }
                                        else if (strValue == "Rooms = 1") { strValue = "1"; }
                                        else if (strValue == "Rooms = 2") { strValue = "2"; }
                                        else if (strValue == "Rooms = 3") { strValue = "3"; }
                                        else if (strValue == "Rooms = 4") { strValue = "4"; }
                                        else if (strValue == "Rooms = 5") { strValue = "5"; }
                                        else if (strValue == "Rooms = 6") { strValue = "6"; }
                                        else if (strValue == "Rooms = 7") { strValue = "7"; }
                                        else if (strValue == "Rooms = 8") { strValue = "8"; }
                                        else if (strValue == "Rooms = 9") { strValue = "9"; }
                                        else if (strValue == "Rooms = 10") { strValue = "10"; }
                                        else if (strValue == "Rooms = 11") { strValue = "11"; }
                                        else { strValue = "12"; } // 12+ Rooms Assessment
                                    }
                                    else if (CurrentSurveyType.IsOfType("External Wall High Rise Building Survey"))
                                    {
                                        // High-rise surveys accept named captions from None up to
                                        // nine elevations. Elevations = 9 gives 9, and any other
                                        // caption gives 10, including an elevation caption beyond
                                        // nine.
                                        if (strValue == "Elevations = None") { strValue = "0"; }
                                        else if (strValue == "Elevations = 1") { strValue = "1"; }
                                        else if (strValue == "Elevations = 2") { strValue = "2"; }
                                        else if (strValue == "Elevations = 3") { strValue = "3"; }
                                        else if (strValue == "Elevations = 4") { strValue = "4"; }
                                        else if (strValue == "Elevations = 5") { strValue = "5"; }
                                        else if (strValue == "Elevations = 6") { strValue = "6"; }
                                        else if (strValue == "Elevations = 7") { strValue = "7"; }
                                        else if (strValue == "Elevations = 8") { strValue = "8"; }
                                        else if (strValue == "Elevations = 9") { strValue = "9"; }
                                        else { strValue = "10"; } // 10+ High Rise Building Surveys
                                    }
                                    else if (CurrentSurveyType.IsOfType("Retrofit Assessment"))
                                    {
                                        // Retrofit assessments map None and 1 to 5 directly. Every
                                        // other caption gives 6, so Elevations = 5 gives 5 and an
                                        // unrecognised caption gives 6.
                                        if (strValue == "Elevations = None") { strValue = "0"; }
                                        else if (strValue == "Elevations = 1") { strValue = "1"; }
                                        else if (strValue == "Elevations = 2") { strValue = "2"; }
                                        else if (strValue == "Elevations = 3") { strValue = "3"; }
                                        else if (strValue == "Elevations = 4") { strValue = "4"; }
                                        else if (strValue == "Elevations = 5") { strValue = "5"; }
                                        else { strValue = "6"; } // 6+ Retrofit Assessment
                                    }
                                    else
                                    {
                                        // A survey type that matches none of the four names gets
                                        // 5, whatever the caption says.
                                        strValue = "5"; // Worst-case Scenario
                                    }

                                    // Unlike the settings branches, this count is saved only if it
                                    // exists in the attribute's lookup list. If FindLookupValue
                                    // returns null, bFound stays false and the attribute is
                                    // skipped rather than being saved as free text.
                                    objValue = objModule.FindLookupValue(objAttribute2.AttributeId, strValue);
                                    if (objValue != null)
                                    {
                                        bFound = true;
                                        strMessage += objAttribute2.Name + "\n";

                                        objDataAttribute.AttributeId = objAttribute2.AttributeId;
                                        // Both the lookup entry's ValueId and the numeric text are
                                        // stored, so a count of 3 saves ValueId of the entry for 3
                                        // and Value 3.
                                        objDataAttribute.ValueId = objValue.ValueId;
                                        objDataAttribute.Value = strValue;
                                    }
                                }
                                else if (enmLinkedField == LinkedFieldRDSAP.Dwelling_Water_Hardness)
                                {
                                    // Get Value
                                    strValue = objModule.CalculateWaterHardness(objModule.Property.Postcode);

                                    // The module derives the water hardness from the property's
                                    // postcode. An empty result, for instance for a postcode it
                                    // cannot place, leaves the attribute unsaved.
                                    if (!string.IsNullOrEmpty(strValue)) 
                                    { 
                                        bFound = true;
                                        strMessage += objAttribute2.Name + "\n";

                                        objDataAttribute.AttributeId = objAttribute2.AttributeId;
                                        objDataAttribute.ValueId = 0;
                                        objDataAttribute.Value = strValue;
                                    }
                                }
                                else
                                {
                                    // Check Survey Data is Available
                                    if (bEnergyDataFound)
                                    {
                                        // The energy-record links follow. Each branch reads
                                        // members through GetValueRdSAP and leaves a text value
                                        // for the shared resolve step after the chain. Several
                                        // branches set null for input they do not recognise, which
                                        // causes the attribute to be skipped.
                                        if (enmLinkedField == LinkedFieldRDSAP.TenureType)
                                        {
                                            // Tenure type is copied without translation. Whether
                                            // it matches a lookup entry or is kept as free text is
                                            // decided by the resolve step after the chain.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.TenureType, objRdSAP_993_1.TenureType);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Region)
                                        {
                                            // The Region link reads Region2, not the Region member
                                            // read before the loop. Only Region2 ends up in a
                                            // saved value.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.Region2, objRdSAP_993_1.Region2);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.BuildingForm) // RdSAP 1.04
                                        {
                                            // When the first dwelling type equals the park-home
                                            // caption held in strShowParkHome, the form is fixed
                                            // to Single Park Home - Detached, whatever the second
                                            // dwelling type holds.
                                            if (GetValueRdSAP<string>(objRdSAP_992_1.DwellingType1, objRdSAP_993_1.DwellingType1) == strShowParkHome)
                                            {
                                                strValue = "Single Park Home - Detached";
                                            }
                                            else
                                            {
                                                // Other dwellings get their type and sub-type joined
                                                // by a spaced hyphen. For example, House and
                                                // Mid-Terrace give House - Mid-Terrace. The joining
                                                // is done separately for each source before both
                                                // strings are passed to GetValueRdSAP.
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_1.DwellingType1 + " - " + objRdSAP_992_1.DwellingType2, objRdSAP_993_1.DwellingType1 + " - " + objRdSAP_993_1.DwellingType2);
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Building_Type) // RdSAP 1.04
                                        {
                                            // Building type is the first dwelling type alone, with
                                            // the same park-home substitution used for the
                                            // building form.
                                            if (GetValueRdSAP<string>(objRdSAP_992_1.DwellingType1, objRdSAP_993_1.DwellingType1) == strShowParkHome)
                                            {
                                                strValue = "Single Park Home - Detached";
                                            }
                                            else
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_1.DwellingType1, objRdSAP_993_1.DwellingType1);
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Premises_Type) // RdSAP 1.04
                                        {
                                            // Enclosed terrace positions are folded into their
                                            // ordinary names, so Enclosed Mid-Terrace becomes
                                            // Mid-Terrace and Enclosed End-Terrace becomes
                                            // End-Terrace.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.DwellingType2, objRdSAP_993_1.DwellingType2);
                                            if (strValue == "Enclosed Mid-Terrace")
                                            {
                                                strValue = "Mid-Terrace";
                                            }
                                            else if (strValue == "Enclosed End-Terrace")
                                            {
                                                strValue = "End-Terrace";
                                            }
                                            else
                                            {
                                                // Any other sub-type is read again through
                                                // GetValueRdSAP and kept as it is. Semi-Detached,
                                                // for example, passes through unchanged.
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_1.DwellingType2, objRdSAP_993_1.DwellingType2);
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Building_Age_Band)
                                        {
                                            // The main age band passes through unchanged.
                                            // Age_Band_First_Property_Section further down reads
                                            // the same member, so both links get the same text.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.AgeBandMain, objRdSAP_993_1.AgeBandMain);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Floor_Levels_in_Building)
                                        {
                                            // The storey count is converted to text before the
                                            // call. A property recorded with 2 storeys therefore
                                            // saves the text 2, which then resolves against the
                                            // attribute's lookup list.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.NoOfStoreys.ToString(), objRdSAP_993_1.NoOfStoreys.ToString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.External_Wall_Construction)
                                        {
                                            // Main wall construction names are rewritten to the
                                            // attribute's own spelling. Solid Brick becomes Solid
                                            // brick, any Stone variant or Cob becomes Solid wall,
                                            // and Timber Frame becomes Timber frame.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionMain, objRdSAP_993_1.WallConstructionMain);
                                            if (strValue == "Cavity")
                                            {
                                                // Cavity keeps its text. It is listed so that it
                                                // does not fall through to the null result at the
                                                // end.
                                                strValue = "Cavity";
                                            }
                                            else if (strValue == "Solid Brick")
                                            {
                                                strValue = "Solid brick";
                                            }
                                            else if (strValue.StartsWith("Stone") || strValue == "Cob")
                                            {
                                                // StartsWith catches every construction whose text
                                                // begins with Stone. Different stone variants
                                                // therefore all end up as Solid wall, together with
                                                // Cob.
                                                strValue = "Solid wall";
                                            }
                                            else if (strValue == "Timber Frame")
                                            {
                                                strValue = "Timber frame";
                                            }
                                            else if (strValue == "System Build")
                                            {
                                                strValue = "System build";
                                            }
                                            else if (strValue == "Park Home Wall")
                                            {
                                                strValue = "Park home wall";
                                            }
                                            else
                                            {
                                                // An unlisted construction yields null, so the
                                                // attribute is left empty rather than saved with a
                                                // value that has no matching spelling.
                                                strValue = null;
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.External_Wall_Thickness)
                                        {
                                            // The stored thickness is multiplied by 1000 and
                                            // written with the default double formatting. A stored
                                            // 0.25 therefore becomes 250.
                                            double dblValue = (double)GetValueRdSAP<double?>(objRdSAP_992_1.WallThicknessMain, objRdSAP_993_1.WallThicknessMain).Value * 1000;
                                            strValue = dblValue.ToString();
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Cavity_Walls)
                                        {
                                            // Cavity_Walls reads five section constructions: the
                                            // main wall, the first extension and three further
                                            // members paired as the code shows.
                                            string strMain = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionMain, objRdSAP_993_1.WallConstructionMain);
                                            string strExtension = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionExtension, objRdSAP_993_1.WallConstructionExtension);
                                            string strAlt = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionExtension, objRdSAP_993_1.WallConstructionExtension2);
                                            string strAlt2 = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionExtension, objRdSAP_993_1.WallConstructionExtension3);
                                            string strAlt3 = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionExtension, objRdSAP_993_1.WallConstructionExtension4);

                                            // The tests stop at the first section equal to Cavity.
                                            // The comparison is exact and case-sensitive, so only
                                            // the precise text Cavity counts.
                                            if (strMain == "Cavity")
                                            {
                                                strValue = "Yes";
                                            }
                                            else if (strExtension == "Cavity")
                                            {
                                                strValue = "Yes";
                                            }
                                            else if (strAlt == "Cavity")
                                            {
                                                strValue = "Yes";
                                            }
                                            else if (strAlt2 == "Cavity")
                                            {
                                                strValue = "Yes";
                                            }
                                            else if (strAlt3 == "Cavity")
                                            {
                                                strValue = "Yes";
                                            }
                                            else
                                            {
                                                // No is given only when none of the five section
                                                // values equals Cavity. A property with solid main
                                                // walls and a cavity extension therefore gives Yes.
                                                strValue = "No";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Cavity_Walls_Insulated)
                                        {
                                            // Cavity_Walls_Insulated needs both conditions on the
                                            // same section: its construction is Cavity, and its
                                            // insulation qualifies. A cavity main wall with no
                                            // insulation together with an insulated solid
                                            // extension still gives No.
                                            string strMain = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionMain, objRdSAP_993_1.WallConstructionMain);
                                            string strExtension = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionExtension, objRdSAP_993_1.WallConstructionExtension);
                                            string strAlt = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionExtension, objRdSAP_993_1.WallConstructionExtension2);
                                            string strAlt2 = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionExtension, objRdSAP_993_1.WallConstructionExtension3);
                                            string strAlt3 = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionExtension, objRdSAP_993_1.WallConstructionExtension4);

                                            // The five insulation values are read in the same
                                            // section order as the constructions, so each test
                                            // below pairs a section's construction with that same
                                            // section's insulation.
                                            string strMainInsulation = GetValueRdSAP<string>(objRdSAP_992_1.WallInsulationMain, objRdSAP_993_1.WallInsulationMain);
                                            string strExtensionInsulation = GetValueRdSAP<string>(objRdSAP_992_1.WallInsulationExtension, objRdSAP_993_1.WallInsulationExtension);
                                            string strAltInsulation = GetValueRdSAP<string>(objRdSAP_992_1.WallInsulationExtension2, objRdSAP_993_1.WallInsulationExtension2);
                                            string strAltInsulation2 = GetValueRdSAP<string>(objRdSAP_992_1.WallInsulationExtension3, objRdSAP_993_1.WallInsulationExtension3);
                                            string strAltInsulation3 = GetValueRdSAP<string>(objRdSAP_992_1.WallInsulationExtension4, objRdSAP_993_1.WallInsulationExtension4);

                                            // An insulation qualifies when its text begins with
                                            // Filled Cavity, whatever follows, or when it is
                                            // exactly Internal or External.
                                            if (strMain == "Cavity" && (strMainInsulation.StartsWith("Filled Cavity") || strMainInsulation == "Internal" || strMainInsulation == "External"))
                                            {
                                                strValue = "Yes";
                                            }
                                            else if (strExtension == "Cavity" && (strExtensionInsulation.StartsWith("Filled Cavity") || strExtensionInsulation == "Internal" || strExtensionInsulation == "External"))
                                            {
                                                strValue = "Yes";
                                            }
                                            else if (strAlt == "Cavity" && (strAltInsulation.StartsWith("Filled Cavity") || strAltInsulation == "Internal" || strAltInsulation == "External"))
                                            {
                                                strValue = "Yes";
                                            }
                                            else if (strAlt2 == "Cavity" && (strAltInsulation2.StartsWith("Filled Cavity") || strAltInsulation2 == "Internal" || strAltInsulation2 == "External"))
                                            {
                                                strValue = "Yes";
                                            }
                                            else if (strAlt3 == "Cavity" && (strAltInsulation3.StartsWith("Filled Cavity") || strAltInsulation3 == "Internal" || strAltInsulation3 == "External"))
                                            {
                                                strValue = "Yes";
                                            }
                                            else
                                            {
                                                // No covers both cases: a property with no cavity
                                                // section, and one where no cavity section has a
                                                // qualifying insulation.
                                                strValue = "No";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Ventilation_System_Present)
                                        {
                                            // Any ventilation type whose text begins with
                                            // Mechanical counts as a system being present, with or
                                            // without heat recovery. Every other type gives No.
                                            if (GetValueRdSAP<string>(objRdSAP_992_1.VentilationType, objRdSAP_993_1.VentilationType).StartsWith("Mechanical"))
                                            {
                                                strValue = "Yes";
                                            }
                                            else
                                            {
                                                strValue = "No";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Sloping_Ceiling_Present)
                                        {
                                            // A sloping ceiling is reported when any of the five
                                            // roof age bands holds anything other than Not
                                            // Applicable. The bands are checked in order, and
                                            // evaluation stops at the first that qualifies.
                                            if (GetValueRdSAP<string>(objRdSAP_992_1.AgeBandRoof, objRdSAP_993_1.AgeBandRoof) != "Not Applicable" ||
                                                GetValueRdSAP<string>(objRdSAP_992_1.AgeBandRoofExtension, objRdSAP_993_1.AgeBandRoofExtension) != "Not Applicable" ||
                                                GetValueRdSAP<string>(objRdSAP_992_1.AgeBandRoofExtension2, objRdSAP_993_1.AgeBandRoofExtension2) != "Not Applicable" ||
                                                GetValueRdSAP<string>(objRdSAP_992_1.AgeBandRoofExtension3, objRdSAP_993_1.AgeBandRoofExtension3) != "Not Applicable" ||
                                                GetValueRdSAP<string>(objRdSAP_992_1.AgeBandRoofExtension4, objRdSAP_993_1.AgeBandRoofExtension4) != "Not Applicable")
                                            {
                                                strValue = "Yes";
                                            }
                                            else
                                            {
                                                // No is given only when all five roof age bands read
                                                // exactly Not Applicable.
                                                strValue = "No";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Dwelling_Form) // RdSAP 1.04
                                        {
                                            // Dwelling_Form is derived exactly as BuildingForm is,
                                            // so both links receive the same text for one
                                            // property, for example House - Mid-Terrace.
                                            if (GetValueRdSAP<string>(objRdSAP_992_1.DwellingType1, objRdSAP_993_1.DwellingType1) == strShowParkHome)
                                            {
                                                strValue = "Single Park Home - Detached";
                                            }
                                            else
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_1.DwellingType1 + " - " + objRdSAP_992_1.DwellingType2, objRdSAP_993_1.DwellingType1 + " - " + objRdSAP_993_1.DwellingType2);
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Number_Habitable_Rooms) // RdSAP 1.04
                                        {
                                            // Room counts are converted to text before the call,
                                            // so 5 habitable rooms save the text 5.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.NoOfRooms.ToString(), objRdSAP_993_1.NoOfRooms.ToString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Number_Heated_Habitable_Rooms) // RdSAP 1.04
                                        {
                                            // The heated-room count is handled the same way. Four
                                            // heated rooms give the text 4.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.NoOfHeatedRooms.ToString(), objRdSAP_993_1.NoOfHeatedRooms.ToString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Age_Band_First_Property_Section) // RdSAP 1.04
                                        {
                                            // Section numbering is one ahead of the member names.
                                            // The first section reads AgeBandMain, the second
                                            // AgeBandExtension, the third AgeBandExtension2 and
                                            // the fourth AgeBandExtension3.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.AgeBandMain, objRdSAP_993_1.AgeBandMain);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Age_Band_Second_Property_Section) // RdSAP 1.04
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.AgeBandExtension, objRdSAP_993_1.AgeBandExtension);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Age_Band_Third_Property_Section) // RdSAP 1.04
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.AgeBandExtension2, objRdSAP_993_1.AgeBandExtension2);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Age_Band_Fourth_Property_Section) // RdSAP 1.04
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.AgeBandExtension3, objRdSAP_993_1.AgeBandExtension3);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Conservatory) // RdSAP 1.04
                                        {
                                            // The conservatory type is copied verbatim, including
                                            // the No Conservatory text when none was recorded.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.ConservatoryType, objRdSAP_993_1.ConservatoryType);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Main_Wall_Insulation) // RdSAP 1.04
                                        {
                                            // Main wall insulation is copied raw. The construction
                                            // links, by contrast, translate their text through a
                                            // spelling table.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.WallInsulationMain, objRdSAP_993_1.WallInsulationMain);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Main_Wall_Construction) // RdSAP 1.04
                                        {
                                            // This link translates WallConstructionExtension with
                                            // the same table as External_Wall_Construction. The
                                            // difference is that unlisted values become Not
                                            // Applicable instead of null, so this attribute is
                                            // still saved.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionExtension, objRdSAP_993_1.WallConstructionExtension);
                                            if (strValue == "Cavity")
                                            {
                                                strValue = "Cavity";
                                            }
                                            else if (strValue == "Solid Brick")
                                            {
                                                strValue = "Solid brick";
                                            }
                                            else if (strValue.StartsWith("Stone") || strValue == "Cob")
                                            {
                                                // Any Stone-prefixed construction or Cob reads as
                                                // Solid wall here too. For example, a granite stone
                                                // wall becomes Solid wall.
                                                strValue = "Solid wall";
                                            }
                                            else if (strValue == "Timber Frame")
                                            {
                                                strValue = "Timber frame";
                                            }
                                            else if (strValue == "System Build")
                                            {
                                                strValue = "System build";
                                            }
                                            else if (strValue == "Park Home Wall")
                                            {
                                                strValue = "Park home wall";
                                            }
                                            else
                                            {
                                                // Not Applicable keeps the attribute saved when the
                                                // construction is blank or unrecognised. The resolve
                                                // step can then match it to a lookup entry if one
                                                // exists.
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Main_Wall_Insulation_2) // RdSAP 1.04
                                        {
                                            // Main_Wall_Insulation_2 reads the first extension's
                                            // insulation, matching the member used by
                                            // Main_Wall_Construction.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.WallInsulationExtension, objRdSAP_993_1.WallInsulationExtension);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Second_Wall_Construction) // RdSAP 1.04
                                        {
                                            // Second_Wall_Construction uses the second extension's
                                            // construction and the same translation. For example,
                                            // Timber Frame becomes Timber frame and a blank
                                            // becomes Not Applicable.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionExtension2, objRdSAP_993_1.WallConstructionExtension2);
                                            if (strValue == "Cavity")
                                            {
                                                strValue = "Cavity";
                                            }
                                            else if (strValue == "Solid Brick")
                                            {
                                                strValue = "Solid brick";
                                            }
                                            else if (strValue.StartsWith("Stone") || strValue == "Cob")
                                            {
                                                strValue = "Solid wall";
                                            }
                                            else if (strValue == "Timber Frame")
                                            {
                                                strValue = "Timber frame";
                                            }
                                            else if (strValue == "System Build")
                                            {
                                                strValue = "System build";
                                            }
                                            else if (strValue == "Park Home Wall")
                                            {
                                                strValue = "Park home wall";
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Second_Wall_Insulation) // RdSAP 1.04
                                        {
                                            // The second extension's insulation is copied
                                            // unchanged, without the spelling table.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.WallInsulationExtension2, objRdSAP_993_1.WallInsulationExtension2);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Party_Wall_Construction) // RdSAP 1.04
                                        {
                                            // The main party wall construction is copied verbatim.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.PartyWallConstructionMain, objRdSAP_993_1.PartyWallConstructionMain);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Alternative_Wall_1_Construction) // RdSAP 1.04
                                        {
                                            // The alternative wall's construction and insulation
                                            // are copied without translation, unlike the main and
                                            // second wall constructions.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.WallConstructionAlt, objRdSAP_993_1.WallConstructionAlt);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Alternative_Wall_Insulation) // RdSAP 1.04
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.WallInsulationAlt, objRdSAP_993_1.WallInsulationAlt);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Air_Conditioning_Fixed_to_Building) // RdSAP 1.04
                                        {
                                            // The fixed air-conditioning flag is a nullable
                                            // boolean. General.BooleanToYesNo turns it into the
                                            // text that is saved.
                                            strValue = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_1.FixedAirConditioningPresent, objRdSAP_993_1.FixedAirConditioningPresent));
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Fixed_Lights)
                                        {
                                            // Light counts are converted to text before the call,
                                            // so 12 fixed lights give the text 12.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.NoOfLights.ToString(), objRdSAP_993_1.NoOfLights.ToString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Fixed_Low_Energy_Lights)
                                        {
                                            // The low-energy light count uses the same conversion.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.NoOfLEL.ToString(), objRdSAP_993_1.NoOfLEL.ToString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Extensions_Details)
                                        {
                                            // Extensions_Details combines intExtensions with the
                                            // conservatory type. Extensions plus any conservatory
                                            // other than No Conservatory give Extension and
                                            // Conservatory. Extensions alone give Extension Only,
                                            // and a conservatory alone gives Conservatory Only.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.ConservatoryType, objRdSAP_993_1.ConservatoryType);
                                            if (intExtensions > 0 && strValue != "No Conservatory")
                                            {
                                                strValue = "Extension and Conservatory";
                                            }
                                            else if (intExtensions > 0 && strValue == "No Conservatory")
                                            {
                                                // With intExtensions 2 and No Conservatory, the
                                                // first test fails on the conservatory and this one
                                                // matches, giving Extension Only.
                                                strValue = "Extension Only";
                                            }
                                            else if (intExtensions == 0 && (strValue != "No Conservatory"))
                                            {
                                                // Zero extensions with any recorded conservatory
                                                // type, for example Not Separated, give Conservatory
                                                // Only.
                                                strValue = "Conservatory Only";
                                            }
                                            else
                                            {
                                                // This is reached with zero extensions and No
                                                // Conservatory, and also for a negative extension
                                                // count, since the earlier tests need either more
                                                // than zero or exactly zero.
                                                strValue = "No";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Ventilation_System_Type)
                                        {
                                            // Only two ventilation texts are translated.
                                            // Mechanical gives centralised ventilation, and
                                            // Mechanical with Heat Recovery gives the
                                            // supply-and-extract text.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.VentilationType, objRdSAP_993_1.VentilationType);
                                            if (strValue == "Mechanical")
                                            {
                                                strValue = "Centralised mechanical ventilation";
                                            }
                                            else if (strValue == "Mechanical with Heat Recovery")
                                            {
                                                strValue = "Supply and extract with heat recovery";
                                            }
                                            else
                                            {
                                                // Every other ventilation type becomes Not
                                                // Applicable, so this link always yields a value to
                                                // save while energy data is present.
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Ground_Floor_Type_Main)
                                        {
                                            // The ground floor construction is consulted only when
                                            // the floor type is Ground Floor, Above Unheated Space
                                            // or Fully Exposed. Any other floor type gives Not
                                            // Applicable.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.GroundFloorType, objRdSAP_993_2.GroundFloorType);
                                            if (strValue == "Ground Floor" || strValue == "Above Unheated Space" || strValue == "Fully Exposed")
                                            {
                                                // Suspended Not Timber is renamed Suspended
                                                // Concrete. Solid and Suspended Timber keep their
                                                // names.
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_2.GroundFloorConstruction, objRdSAP_993_2.GroundFloorConstruction);
                                                if (strValue == "Solid")
                                                {
                                                    strValue = "Solid";
                                                }
                                                else if (strValue == "Suspended Timber")
                                                {
                                                    strValue = "Suspended Timber";
                                                }
                                                else if (strValue == "Suspended Not Timber")
                                                {
                                                    strValue = "Suspended Concrete";
                                                }
                                                else
                                                {
                                                    // Any other construction text, including an empty
                                                    // one, falls back to Solid. A floor that qualifies
                                                    // by type therefore always gets one of three
                                                    // constructions.
                                                    strValue = "Solid";
                                                }
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Ground_Floor_Type_Second)
                                        {
                                            // The second section repeats the main floor rules
                                            // using the first extension's floor type and
                                            // construction members.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.GroundFloorTypeExtension, objRdSAP_993_2.GroundFloorTypeExtension);
                                            if (strValue == "Ground Floor" || strValue == "Above Unheated Space" || strValue == "Fully Exposed")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_2.GroundFloorConstructionExtension, objRdSAP_993_2.GroundFloorConstructionExtension);
                                                if (strValue == "Solid")
                                                {
                                                    strValue = "Solid";
                                                }
                                                else if (strValue == "Suspended Timber")
                                                {
                                                    strValue = "Suspended Timber";
                                                }
                                                else if (strValue == "Suspended Not Timber")
                                                {
                                                    // For example, an extension floor over an unheated
                                                    // space with Suspended Not Timber construction gives
                                                    // Suspended Concrete.
                                                    strValue = "Suspended Concrete";
                                                }
                                                else
                                                {
                                                    strValue = "Solid";
                                                }
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Ground_Floor_Type_Alt)
                                        {
                                            // Ground_Floor_Type_Alt reads the second extension's
                                            // floor members under the same rules.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.GroundFloorTypeExtension2, objRdSAP_993_2.GroundFloorTypeExtension2);
                                            if (strValue == "Ground Floor" || strValue == "Above Unheated Space" || strValue == "Fully Exposed")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_2.GroundFloorConstructionExtension2, objRdSAP_993_2.GroundFloorConstructionExtension2);
                                                if (strValue == "Solid")
                                                {
                                                    strValue = "Solid";
                                                }
                                                else if (strValue == "Suspended Timber")
                                                {
                                                    strValue = "Suspended Timber";
                                                }
                                                else if (strValue == "Suspended Not Timber")
                                                {
                                                    strValue = "Suspended Concrete";
                                                }
                                                else
                                                {
                                                    strValue = "Solid";
                                                }
                                            }
                                            else
                                            {
                                                // Floor types outside the three listed, such as
                                                // another dwelling below, give Not Applicable for
                                                // this section.
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Construction_Main)
                                        {
                                            // Roof constructions beginning with Pitched collapse
                                            // to Pitched, so any wording after Pitched is dropped.
                                            // Flat stays Flat.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionMain, objRdSAP_993_2.RoofConstructionMain);
                                            if (strValue.StartsWith("Pitched"))
                                            {
                                                strValue = "Pitched";
                                            }
                                            else if (strValue == "Flat")
                                            {
                                                strValue = "Flat";
                                            }
                                            else
                                            {
                                                // Any other roof gives null, and the attribute stays
                                                // empty. Roof_Type_Main, by contrast, substitutes
                                                // Not Applicable.
                                                strValue = null;
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Construction_Extension)
                                        {
                                            // The same Pitched or Flat reduction is applied to the
                                            // first extension's roof.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionExtension, objRdSAP_993_2.RoofConstructionExtension);
                                            if (strValue.StartsWith("Pitched"))
                                            {
                                                strValue = "Pitched";
                                            }
                                            else if (strValue == "Flat")
                                            {
                                                strValue = "Flat";
                                            }
                                            else
                                            {
                                                strValue = null;
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Construction_Alt)
                                        {
                                            // Roof_Construction_Alt reads
                                            // RoofConstructionExtension2, Alt2 reads Extension3,
                                            // and Alt3 reads Extension4.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionExtension2, objRdSAP_993_2.RoofConstructionExtension2);
                                            if (strValue.StartsWith("Pitched"))
                                            {
                                                strValue = "Pitched";
                                            }
                                            else if (strValue == "Flat")
                                            {
                                                strValue = "Flat";
                                            }
                                            else
                                            {
                                                // Unlisted roof types again yield null and leave the
                                                // attribute unsaved.
                                                strValue = null;
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Construction_Alt2)
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionExtension3, objRdSAP_993_2.RoofConstructionExtension3);
                                            if (strValue.StartsWith("Pitched"))
                                            {
                                                strValue = "Pitched";
                                            }
                                            else if (strValue == "Flat")
                                            {
                                                strValue = "Flat";
                                            }
                                            else
                                            {
                                                strValue = null;
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Construction_Alt3)
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionExtension4, objRdSAP_993_2.RoofConstructionExtension4);
                                            if (strValue.StartsWith("Pitched"))
                                            {
                                                strValue = "Pitched";
                                            }
                                            else if (strValue == "Flat")
                                            {
                                                strValue = "Flat";
                                            }
                                            else
                                            {
                                                strValue = null;
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Window_Type_Main)
                                        {
                                            // The window type source depends on how glazing was
                                            // recorded. If the area is much less or much greater
                                            // than typical, or multiple glazing was recorded, the
                                            // first window entry's type is used. Otherwise the
                                            // glazing percentage and summary type are used.
                                            string strArea = GetValueRdSAP<string>(objRdSAP_992_2.WindowAreaMain, objRdSAP_993_2.WindowAreaMain);
                                            bool bMultiple = GetValueRdSAP<bool?>(objRdSAP_992_2.DoubleGlazingMultipleMain, objRdSAP_993_2.DoubleGlazingMultipleMain).Value;

                                            if (strArea == "Much Less than Typical" || strArea == "Much Greater than Typical" || bMultiple)
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_2.WindowType1, objRdSAP_993_2.WindowType1);
                                                // Contains is tested in the order Single, Double,
                                                // Triple, Secondary. A type text mentioning two of
                                                // these words takes the one checked first.
                                                if (strValue.Contains("Single"))
                                                {
                                                    strValue = "Single";
                                                }
                                                else if (strValue.Contains("Double"))
                                                {
                                                    strValue = "Double";
                                                }
                                                else if (strValue.Contains("Triple"))
                                                {
                                                    strValue = "Triple";
                                                }
                                                else if (strValue.Contains("Secondary"))
                                                {
                                                    strValue = "Secondary";
                                                }
                                                else
                                                {
                                                    // A window type containing none of the four words
                                                    // gives null, so the attribute is skipped.
                                                    strValue = null;
                                                }
                                            }
                                            else
                                            {
                                                // A percentage of 0 gives Single. A null percentage
                                                // is not equal to 0 under the lifted comparison, so
                                                // it falls through to the glazing-type test instead.
                                                int? intGlazingProportion = GetValueRdSAP<short?>(objRdSAP_992_2.DoubleGlazingPercentageMain, objRdSAP_993_2.DoubleGlazingPercentageMain);
                                                if (intGlazingProportion == 0)
                                                {
                                                    strValue = "Single";
                                                }
                                                else
                                                {
                                                    // In the summary case only the exact texts Double,
                                                    // Triple and Secondary are recognised. Any other
                                                    // glazing type gives null.
                                                    strValue = GetValueRdSAP<string>(objRdSAP_992_2.DoubleGlazingTypeMain, objRdSAP_993_2.DoubleGlazingTypeMain);
                                                    if (strValue == "Double")
                                                    {
                                                        strValue = "Double";
                                                    }
                                                    else if (strValue == "Triple")
                                                    {
                                                        strValue = "Triple";
                                                    }
                                                    else if (strValue == "Secondary")
                                                    {
                                                        strValue = "Secondary";
                                                    }
                                                    else
                                                    {
                                                        strValue = null;
                                                    }
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Frame_Type_Main)
                                        {
                                            // Frame type uses the same choice of source as
                                            // Window_Type_Main: the first window entry's PVC flag
                                            // in the detailed case, or the main glazing summary's
                                            // PVC flag otherwise.
                                            string strArea = GetValueRdSAP<string>(objRdSAP_992_2.WindowAreaMain, objRdSAP_993_2.WindowAreaMain);
                                            bool bMultiple = GetValueRdSAP<bool?>(objRdSAP_992_2.DoubleGlazingMultipleMain, objRdSAP_993_2.DoubleGlazingMultipleMain).Value;

                                            bool isPVC;
                                            if (strArea == "Much Less than Typical" || strArea == "Much Greater than Typical" || bMultiple)
                                            {
                                                isPVC = GetValueRdSAP<bool?>(objRdSAP_992_2.FrameTypePVC1, objRdSAP_993_2.FrameTypePVC1).Value;
                                            }
                                            else
                                            {
                                                isPVC = GetValueRdSAP<bool?>(objRdSAP_992_2.DoubleGlazingFrameTypePVCMain, objRdSAP_993_2.DoubleGlazingFrameTypePVCMain).Value;
                                            }
                                            // Only a PVC frame produces a value. A non-PVC frame
                                            // leaves strValue null, so the attribute is left
                                            // unfilled rather than set to another frame type.
                                            if (isPVC)
                                            {
                                                strValue = "UPVC";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Window_Type_Additional)
                                        {
                                            // The additional window type reads the second window
                                            // entry in the detailed case, with the same word tests
                                            // as the main type.
                                            string strArea = GetValueRdSAP<string>(objRdSAP_992_2.WindowAreaMain, objRdSAP_993_2.WindowAreaMain);
                                            bool bMultiple = GetValueRdSAP<bool?>(objRdSAP_992_2.DoubleGlazingMultipleMain, objRdSAP_993_2.DoubleGlazingMultipleMain).Value;

                                            if (strArea == "Much Less than Typical" || strArea == "Much Greater than Typical" || bMultiple)
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_2.WindowType2, objRdSAP_993_2.WindowType2);
                                                if (strValue.Contains("Single"))
                                                {
                                                    strValue = "Single";
                                                }
                                                else if (strValue.Contains("Double"))
                                                {
                                                    strValue = "Double";
                                                }
                                                else if (strValue.Contains("Triple"))
                                                {
                                                    strValue = "Triple";
                                                }
                                                else if (strValue.Contains("Secondary"))
                                                {
                                                    strValue = "Secondary";
                                                }
                                                else
                                                {
                                                    strValue = null;
                                                }
                                            }
                                            else
                                            {
                                                // In the summary case only a 0 percentage gives a
                                                // value, Single. Any other percentage leaves
                                                // strValue null, and the attribute is skipped.
                                                int? intGlazingProportion = GetValueRdSAP<short?>(objRdSAP_992_2.DoubleGlazingPercentageMain, objRdSAP_993_2.DoubleGlazingPercentageMain);
                                                if (intGlazingProportion == 0)
                                                {
                                                    strValue = "Single";
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Frame_Type_Additional)
                                        {
                                            // The source choice still uses the main window's area
                                            // and multiple-glazing flag, even for the additional
                                            // frame.
                                            string strArea = GetValueRdSAP<string>(objRdSAP_992_2.WindowAreaMain, objRdSAP_993_2.WindowAreaMain);
                                            bool bMultiple = GetValueRdSAP<bool?>(objRdSAP_992_2.DoubleGlazingMultipleMain, objRdSAP_993_2.DoubleGlazingMultipleMain).Value;
                                            
                                            bool isPVC;
                                            if (strArea == "Much Less than Typical" || strArea == "Much Greater than Typical" || bMultiple)
                                            {
                                                isPVC = GetValueRdSAP<bool?>(objRdSAP_992_2.FrameTypePVC2, objRdSAP_993_2.FrameTypePVC2).Value;
                                            }
                                            else
                                            {
                                                // The summary case holds no second frame flag, so
                                                // isPVC is false and nothing is saved. Only a
                                                // detailed second window entry marked PVC yields
                                                // UPVC.
                                                isPVC = false;
                                            }
                                            if (isPVC)
                                            {
                                                strValue = "UPVC";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Window_Type_Main) // RdSAP 1.04
                                        {
                                            // This link receives the constant Main building
                                            // whenever it appears on a missing attribute; no
                                            // record is read.
                                            strValue = "Main building";
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Type_Main) // RdSAP 1.04
                                        {
                                            // Roof_Type_Main uses the same Pitched and Flat
                                            // reduction as Roof_Construction_Main. Other roofs get
                                            // Not Applicable, so the attribute is saved either
                                            // way.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionMain, objRdSAP_993_2.RoofConstructionMain);
                                            if (strValue.StartsWith("Pitched"))
                                            {
                                                strValue = "Pitched";
                                            }
                                            else if (strValue == "Flat")
                                            {
                                                strValue = "Flat";
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Insulation_Location_Main) // RdSAP 1.04
                                        {
                                            // Insulation location applies only to pitched or flat
                                            // main roofs, and for those the recorded insulation
                                            // type is copied unchanged.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionMain, objRdSAP_993_2.RoofConstructionMain);
                                            if (strValue.StartsWith("Pitched") || strValue == "Flat")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofInsulationTypeMain, objRdSAP_993_2.RoofInsulationTypeMain);
                                            }
                                            else
                                            {
                                                // Other roof kinds give null and leave the attribute
                                                // empty.
                                                strValue = null;
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Insulation_Fitted_Main) // RdSAP 1.04
                                        {
                                            // The thickness is classified only when the roof is
                                            // pitched or flat and the insulation type is neither
                                            // None nor Unknown. Otherwise strValue stays null and
                                            // nothing is saved.
                                            string strRoofConstruction = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionMain, objRdSAP_993_2.RoofConstructionMain);
                                            if (strRoofConstruction.StartsWith("Pitched") || strRoofConstruction == "Flat")
                                            {
                                                string strRoofInsulation = GetValueRdSAP<string>(objRdSAP_992_2.RoofInsulationTypeMain, objRdSAP_993_2.RoofInsulationTypeMain);
                                                if (strRoofInsulation != "None" && strRoofInsulation != "Unknown")
                                                {
                                                    string strRoofInsulationThickness = GetValueRdSAP<string>(objRdSAP_992_2.RoofInsulationThicknessMain, objRdSAP_993_2.RoofInsulationThicknessMain);
                                                    // As Built and Unknown thickness texts are kept
                                                    // verbatim.
                                                    if (strRoofInsulationThickness == "As Built" || strRoofInsulationThickness == "Unknown")
                                                    {
                                                        strValue = strRoofInsulationThickness;
                                                    }
                                                    else if (strRoofInsulationThickness == "12mm" || strRoofInsulationThickness == "25mm")
                                                    {
                                                        // 12mm and 25mm become Less than 50mm. Every value
                                                        // from 50mm to 200mm in the listed steps becomes
                                                        // 50mm-200mm.
                                                        strValue = "Less than 50mm";
                                                    }
                                                    else if (strRoofInsulationThickness == "50mm" ||
                                                            strRoofInsulationThickness == "75mm" ||
                                                            strRoofInsulationThickness == "100mm" ||
                                                             strRoofInsulationThickness == "150mm" ||
                                                             strRoofInsulationThickness == "200mm")
                                                    {
                                                        strValue = "50mm-200mm";
                                                    }
                                                    else
                                                    {
                                                        // The final else catches any text not listed, not
                                                        // only larger thicknesses. 250mm becomes Greater
                                                        // than 200mm, and so does any other unlisted text.
                                                        strValue = "Greater than 200mm";
                                                    }
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Access_Hatch_Main) // RdSAP 1.04
                                        {
                                            // Convert.ToBoolean on a boxed null returns false, so
                                            // a missing roof access flag is reported as No.
                                            bool bValue = Convert.ToBoolean(GetValueRdSAP<bool?>(objRdSAP_992_2.RoofAccessMain, objRdSAP_993_2.RoofAccessMain));
                                            if (bValue)
                                            {
                                                strValue = "Yes";
                                            }
                                            else
                                            {
                                                strValue = "No";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Window_Glazing_Second_Property_Section) // RdSAP 1.04
                                        {
                                            // The second section's window glazing is the fixed
                                            // label Extension, set only with one or more
                                            // extensions. Otherwise the attribute stays empty.
                                            if (intExtensions >= 1)
                                            {
                                                strValue = "Extension";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Construction_Second_Property_Section) // RdSAP 1.04
                                        {
                                            // The second section's roof construction is derived
                                            // only with at least one extension, from the first
                                            // extension's roof. Roofs that are neither pitched nor
                                            // flat fall back to Not Applicable.
                                            if (intExtensions >= 1)
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionExtension, objRdSAP_993_2.RoofConstructionExtension);
                                                if (strValue.StartsWith("Pitched"))
                                                {
                                                    strValue = "Pitched";
                                                }
                                                else if (strValue == "Flat")
                                                {
                                                    strValue = "Flat";
                                                }
                                                else
                                                {
                                                    strValue = "Not Applicable";
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Insulation_Location_Second_Property_Section) // RdSAP 1.04
                                        {
                                            // Unlike the construction and access links for this
                                            // section, the insulation location is not gated on
                                            // intExtensions. It depends only on the first
                                            // extension's roof being pitched or flat.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionExtension, objRdSAP_993_2.RoofConstructionExtension);
                                            if (strValue.StartsWith("Pitched") || strValue == "Flat")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofInsulationTypeExtension, objRdSAP_993_2.RoofInsulationTypeExtension);
                                            }
                                            else
                                            {
                                                // A first extension roof of any other kind gives
                                                // null here.
                                                strValue = null;
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Insulation_Fitted_Second_Property_Section) // RdSAP 1.04
                                        {
                                            // The thickness buckets for the first extension match
                                            // those of the main roof. For example, 100mm becomes
                                            // 50mm-200mm and 25mm becomes Less than 50mm.
                                            string strRoofConstruction = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionExtension, objRdSAP_993_2.RoofConstructionExtension);
                                            if (strRoofConstruction.StartsWith("Pitched") || strRoofConstruction == "Flat")
                                            {
                                                string strRoofInsulation = GetValueRdSAP<string>(objRdSAP_992_2.RoofInsulationTypeExtension, objRdSAP_993_2.RoofInsulationTypeExtension);
                                                if (strRoofInsulation != "None" && strRoofInsulation != "Unknown")
                                                {
                                                    string strRoofInsulationThickness = GetValueRdSAP<string>(objRdSAP_992_2.RoofInsulationThicknessExtension, objRdSAP_993_2.RoofInsulationThicknessExtension);
                                                    if (strRoofInsulationThickness == "As Built" || strRoofInsulationThickness == "Unknown")
                                                    {
                                                        strValue = strRoofInsulationThickness;
                                                    }
                                                    else if (strRoofInsulationThickness == "12mm" || strRoofInsulationThickness == "25mm")
                                                    {
                                                        strValue = "Less than 50mm";
                                                    }
                                                    else if (strRoofInsulationThickness == "50mm" ||
                                                             strRoofInsulationThickness == "75mm" ||
                                                             strRoofInsulationThickness == "100mm" ||
                                                             strRoofInsulationThickness == "150mm" ||
                                                             strRoofInsulationThickness == "200mm")
                                                    {
                                                        strValue = "50mm-200mm";
                                                    }
                                                    else
                                                    {
                                                        // Any unlisted thickness text for the extension also
                                                        // lands in Greater than 200mm.
                                                        strValue = "Greater than 200mm";
                                                    }
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Access_Hatch_Second_Property_Section) // RdSAP 1.04
                                        {
                                            if (intExtensions >= 1)
                                            {
                                                // Access for the second section is read only with at
                                                // least one extension. As for the main roof, a null
                                                // flag counts as No.
                                                bool bValue = Convert.ToBoolean(GetValueRdSAP<bool?>(objRdSAP_992_2.RoofAccessExtension, objRdSAP_993_2.RoofAccessExtension));
                                                if (bValue)
                                                {
                                                    strValue = "Yes";
                                                }
                                                else
                                                {
                                                    strValue = "No";
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Window_Glazing_Third_Property_Section) // RdSAP 1.04
                                        {
                                            // The third section needs two or more extensions
                                            // before its Extension label is set. One extension
                                            // leaves it empty.
                                            if (intExtensions >= 2)
                                            {
                                                strValue = "Extension";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Construction_Third_Property_Section) // RdSAP 1.04
                                        {
                                            // The third section's roof construction reads the
                                            // second extension's roof and requires intExtensions
                                            // of at least 2.
                                            if (intExtensions >= 2)
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionExtension2, objRdSAP_993_2.RoofConstructionExtension2);
                                                if (strValue.StartsWith("Pitched"))
                                                {
                                                    strValue = "Pitched";
                                                }
                                                else if (strValue == "Flat")
                                                {
                                                    strValue = "Flat";
                                                }
                                                else
                                                {
                                                    strValue = "Not Applicable";
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Insulation_Location_Third_Property_Section) // RdSAP 1.04
                                        {
                                            // The third section's insulation location reads the
                                            // second extension's roof and insulation type. Like
                                            // the second-section version, it does not check
                                            // intExtensions.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionExtension2, objRdSAP_993_2.RoofConstructionExtension2);
                                            if (strValue.StartsWith("Pitched") || strValue == "Flat")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_2.RoofInsulationTypeExtension2, objRdSAP_993_2.RoofInsulationTypeExtension2);
                                            }
                                            else
                                            {
                                                strValue = null;
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Insulation_Fitted_Third_Property_Section) // RdSAP 1.04
                                        {
                                            // The third section's thickness buckets use the second
                                            // extension's roof, insulation type and thickness. For
                                            // example, 12mm becomes Less than 50mm.
                                            string strRoofConstruction = GetValueRdSAP<string>(objRdSAP_992_2.RoofConstructionExtension2, objRdSAP_993_2.RoofConstructionExtension2);
                                            if (strRoofConstruction.StartsWith("Pitched") || strRoofConstruction == "Flat")
                                            {
                                                string strRoofInsulation = GetValueRdSAP<string>(objRdSAP_992_2.RoofInsulationTypeExtension2, objRdSAP_993_2.RoofInsulationTypeExtension2);
                                                if (strRoofInsulation != "None" && strRoofInsulation != "Unknown")
                                                {
                                                    string strRoofInsulationThickness = GetValueRdSAP<string>(objRdSAP_992_2.RoofInsulationThicknessExtension2, objRdSAP_993_2.RoofInsulationThicknessExtension2);
                                                    if (strRoofInsulationThickness == "As Built" || strRoofInsulationThickness == "Unknown")
                                                    {
                                                        strValue = strRoofInsulationThickness;
                                                    }
                                                    else if (strRoofInsulationThickness == "12mm" || strRoofInsulationThickness == "25mm")
                                                    {
                                                        strValue = "Less than 50mm";
                                                    }
                                                    else if (strRoofInsulationThickness == "50mm" ||
                                                            strRoofInsulationThickness == "75mm" ||
                                                            strRoofInsulationThickness == "100mm" ||
                                                            strRoofInsulationThickness == "150mm" ||
                                                            strRoofInsulationThickness == "200mm")
                                                    {
                                                        strValue = "50mm-200mm";
                                                    }
                                                    else
                                                    {
                                                        strValue = "Greater than 200mm";
                                                    }
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Insulation_Present_Flat_Main) // RdSAP 1.04
                                        {
                                            // Insulation is reported as present for the five
                                            // listed types, Unknown included. Every other type,
                                            // such as None, gives No.
                                            string strRoofInsulation = GetValueRdSAP<string>(objRdSAP_992_2.RoofInsulationTypeMain, objRdSAP_993_2.RoofInsulationTypeMain);
                                            if (strRoofInsulation == "Between Joists" || strRoofInsulation == "Between Rafters" || strRoofInsulation == "Sloping Ceiling Insulation" || strRoofInsulation == "Flat Roof Insulation" || strRoofInsulation == "Unknown")
                                            {
                                                strValue = "Yes";
                                            }
                                            else
                                            {
                                                strValue = "No";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Roof_Insulation_Present_Flat_Second_Property_Section) // RdSAP 1.04
                                        {
                                            // With zero extensions strValue stays null, so the
                                            // attribute is skipped rather than saved as No.
                                            if (intExtensions >= 1)
                                            {
                                                // Filled only with one or more extensions, using the
                                                // same insulation types as the main section.
                                                string strRoofInsulation = GetValueRdSAP<string>(objRdSAP_992_2.RoofInsulationTypeExtension, objRdSAP_993_2.RoofInsulationTypeExtension);
                                                if (strRoofInsulation == "Between Joists" || strRoofInsulation == "Between Rafters" || strRoofInsulation == "Sloping Ceiling Insulation" || strRoofInsulation == "Flat Roof Insulation" || strRoofInsulation == "Unknown")
                                                {
                                                    strValue = "Yes";
                                                }
                                                else
                                                {
                                                    strValue = "No";
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Building_Floor_Level) // RdSAP 1.04
                                        {
                                            // The block floor level is passed as text, so a
                                            // third-floor flat recorded as 3 saves the text 3.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.BlockFloorLevel.ToString(), objRdSAP_993_3.BlockFloorLevel.ToString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Heat_Source_1) // RdSAP 1.04
                                        {
                                            // Heat_Source_1 reduces the main heating to a short
                                            // list of labels using four heating-type levels, the
                                            // efficiency source selection and _MainType.
                                            string strEnergyPrimaryHeating_Type1 = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType1, objRdSAP_993_3.PrimaryHeatingType1);
                                            string strEnergyPrimaryHeating_Type2 = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType2, objRdSAP_993_3.PrimaryHeatingType2);
                                            string strEnergyPrimaryHeating_Select = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect, objRdSAP_993_3.BoilerSelect);
                                            string strEnergyPrimaryHeating_Type3 = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType3, objRdSAP_993_3.PrimaryHeatingType3);
                                            string strEnergyPrimaryHeating_Type4 = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType4, objRdSAP_993_3.PrimaryHeatingType4);
                                            // This variable holds _MainType. Only the
                                            // product-database path reads it, comparing it with
                                            // CPSU.
                                            string strEnergyPrimaryHeating_BoilerManufacturer = GetValueRdSAP<string>(objRdSAP_992_3._MainType, objRdSAP_993_3._MainType);

                                            // Other is assigned first, so every combination that
                                            // no branch below handles ends as Other.
                                            strValue = "Other";
                                            // Any first-level type containing Community ends as
                                            // Other without the lower levels being examined.
                                            if (strEnergyPrimaryHeating_Type1.Contains("Community"))
                                            {
                                                strValue = "Other";
                                            }
                                            else if (strEnergyPrimaryHeating_Type1 == "Individual heating system")
                                            {
                                                // For individual systems the efficiency source
                                                // selects the path. The Table 4b path inspects fuel
                                                // and system type, while the product-database paths
                                                // map by database name.
                                                if (strEnergyPrimaryHeating_Select == "SAP 2012 Table 4b")
                                                {
                                                    // Gas and the three LPG fuel texts are handled
                                                    // together. The fuel matters again only when
                                                    // separating Gas boiler from LPG boiler.
                                                    if (strEnergyPrimaryHeating_Type2 == "Gas" || strEnergyPrimaryHeating_Type2 == "LPG" || strEnergyPrimaryHeating_Type2 == "Bottled LPG" || strEnergyPrimaryHeating_Type2 == "LPG (subject to Special Condition 18)")
                                                    {
                                                        if (strEnergyPrimaryHeating_Type3.Contains("Gas boilers"))
                                                        {
                                                            if (strEnergyPrimaryHeating_Type2 == "LPG" || strEnergyPrimaryHeating_Type2 == "Bottled LPG" || strEnergyPrimaryHeating_Type2 == "LPG (subject to Special Condition 18)")
                                                            {
                                                                // For example, Bottled LPG with a system type
                                                                // containing Gas boilers gives LPG boiler, while
                                                                // plain Gas gives Gas boiler.
                                                                strValue = "LPG boiler";
                                                            }
                                                            else
                                                            {
                                                                strValue = "Gas boiler";
                                                            }
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3 == "Gas fired room heaters")
                                                        {
                                                            // Gas fired room heaters are split by the fourth
                                                            // level. The exact text Back boiler to radiators is
                                                            // tested first, then any text containing lower-case
                                                            // back boiler, then all remaining room heaters.
                                                            if (strEnergyPrimaryHeating_Type4 == "Back boiler to radiators")
                                                            {
                                                                strValue = "Gas back boiler to radiators";
                                                            }
                                                            else if (strEnergyPrimaryHeating_Type4.Contains("back boiler"))
                                                            {
                                                                strValue = "Gas fire with back boiler";
                                                            }
                                                            else
                                                            {
                                                                strValue = "Gas room heaters";
                                                            }
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3 == "Combined primary storage unit")
                                                        {
                                                            // Range cookers, combined storage units, warm air
                                                            // and heat pumps are listed separately but all map
                                                            // to Other, the same result as the final else.
                                                            strValue = "Other";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3 == "Gas range cooker boilers")
                                                        {
                                                            strValue = "Other";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3.Contains("Gas fired warm air"))
                                                        {
                                                            strValue = "Other";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3 == "Heat pump")
                                                        {
                                                            strValue = "Other";
                                                        }
                                                        else
                                                        {
                                                            strValue = "Other";
                                                        }
                                                    }
                                                    else if (strEnergyPrimaryHeating_Type2 == "Oil" || strEnergyPrimaryHeating_Type2 == "B30K" || strEnergyPrimaryHeating_Type2 == "Bioethanol from any biomass source")
                                                    {
                                                        // For the oil-family fuels, Oil, B30K and the
                                                        // bioethanol entry, only Oil boilers map to a
                                                        // specific label. Every other oil system gives
                                                        // Other.
                                                        if (strEnergyPrimaryHeating_Type3 == "Oil boilers")
                                                        {
                                                            strValue = "Oil boiler";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3 == "Oil fired warm air")
                                                        {
                                                            strValue = "Other";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3 == "Oil range cooker boilers")
                                                        {
                                                            strValue = "Other";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3 == "Oil room heaters")
                                                        {
                                                            strValue = "Other";
                                                        }
                                                        else
                                                        {
                                                            strValue = "Other";
                                                        }
                                                    }
                                                    else if (strEnergyPrimaryHeating_Type2 == "House coal" || strEnergyPrimaryHeating_Type2 == "Smokeless fuel" ||
                                                             strEnergyPrimaryHeating_Type2 == "Anthracite nuts" || strEnergyPrimaryHeating_Type2 == "Anthracite grains" ||
                                                             strEnergyPrimaryHeating_Type2 == "Wood logs" || strEnergyPrimaryHeating_Type2 == "Wood pellets" ||
                                                             strEnergyPrimaryHeating_Type2 == "Wood chips" || strEnergyPrimaryHeating_Type2 == "Dual fuel (mineral and wood)")
                                                    {
                                                        // All eight solid fuels share one split: Solid fuel
                                                        // boilers give Solid fuel boiler, and every other
                                                        // solid-fuel system is reported as room heaters.
                                                        if (strEnergyPrimaryHeating_Type3 == "Solid fuel boilers")
                                                        {
                                                            strValue = "Solid fuel boiler";
                                                        }
                                                        else
                                                        {
                                                            strValue = "Solid fuel room heaters";
                                                        }
                                                    }
                                                    else if (strEnergyPrimaryHeating_Type2 == "Electricity")
                                                    {
                                                        // Electric boilers, room heaters and anything
                                                        // containing Storage heaters get specific labels.
                                                        // Underfloor, warm air, heat pumps and other systems
                                                        // give Other. A fuel outside all four groups enters
                                                        // none of these branches and keeps the initial
                                                        // Other.
                                                        if (strEnergyPrimaryHeating_Type3 == "Electric boilers")
                                                        {
                                                            strValue = "Electric boiler";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3 == "Electric room heaters")
                                                        {
                                                            strValue = "Electric room heaters";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3.Contains("Storage heaters"))
                                                        {
                                                            strValue = "Electric storage heaters";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3.Contains("Electric underfloor heating"))
                                                        {
                                                            strValue = "Other";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3 == "Electric warm air system")
                                                        {
                                                            strValue = "Other";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3.Contains("Heat pump"))
                                                        {
                                                            strValue = "Other";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type3 == "Other space heating systems")
                                                        {
                                                            strValue = "Other";
                                                        }
                                                        else
                                                        {
                                                            strValue = "Other";
                                                        }
                                                    }
                                                }
                                                else if (strEnergyPrimaryHeating_Select == "Product Database (Gas and Oil Boilers)")
                                                {
                                                    // On the gas and oil boiler database path, a CPSU
                                                    // main type gives Other before the fuel is checked.
                                                    // After that only the exact fuels Gas, LPG and Oil
                                                    // give boiler labels, so Bottled LPG here gives
                                                    // Other.
                                                    if (strEnergyPrimaryHeating_BoilerManufacturer == "CPSU")
                                                    {
                                                        strValue = "Other";
                                                    }
                                                    else if (strEnergyPrimaryHeating_Type2 == "Gas")
                                                    {
                                                        strValue = "Gas boiler";
                                                    }
                                                    else if (strEnergyPrimaryHeating_Type2 == "LPG")
                                                    {
                                                        strValue = "LPG boiler";
                                                    }
                                                    else if (strEnergyPrimaryHeating_Type2 == "Oil")
                                                    {
                                                        strValue = "Oil boiler";
                                                    }
                                                    else
                                                    {
                                                        strValue = "Other";
                                                    }
                                                }
                                                else if (strEnergyPrimaryHeating_Select == "Product Database (Gas and Oil Range Cooker Boilers)")
                                                {
                                                    // The remaining database selections map to fixed
                                                    // labels. A selection not listed at all keeps the
                                                    // Other assigned at the start.
                                                    strValue = "Other";
                                                }
                                                else if (strEnergyPrimaryHeating_Select == "Product Database (Gas and Oil Warm Air Systems)")
                                                {
                                                    strValue = "Other";
                                                }
                                                else if (strEnergyPrimaryHeating_Select == "Product Database (Micro-Cogeneration)")
                                                {
                                                    strValue = "Other";
                                                }
                                                else if (strEnergyPrimaryHeating_Select == "Product Database (Solid Fuel Boilers)")
                                                {
                                                    // Solid-fuel boiler and storage-heater database
                                                    // selections map directly to their labels without
                                                    // reading the fuel.
                                                    strValue = "Solid fuel boiler";
                                                }
                                                else if (strEnergyPrimaryHeating_Select == "Product Database (Electric Storage Heaters)")
                                                {
                                                    strValue = "Electric storage heaters";
                                                }
                                                else if (strEnergyPrimaryHeating_Select == "Product Database (Electric Heat Pumps)")
                                                {
                                                    strValue = "Other";
                                                }
                                            }
                                            else
                                            {
                                                // A first-level type that contains no Community text
                                                // and is not Individual heating system gives Other.
                                                strValue = "Other";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_System)
                                        {
                                            // This link reads the same main-heating levels as
                                            // Heat_Source_1, but it only distinguishes electric
                                            // storage and room-heater kinds.
                                            string strEnergyPrimaryHeating_Type1 = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType1, objRdSAP_993_3.PrimaryHeatingType1);
                                            string strEnergyPrimaryHeating_Type2 = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType2, objRdSAP_993_3.PrimaryHeatingType2);
                                            string strEnergyPrimaryHeating_Select = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect, objRdSAP_993_3.BoilerSelect);
                                            string strEnergyPrimaryHeating_Type3 = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType3, objRdSAP_993_3.PrimaryHeatingType3);
                                            string strEnergyPrimaryHeating_Type4 = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType4, objRdSAP_993_3.PrimaryHeatingType4);

                                            // It starts at Other, so any non-electric fuel or
                                            // unlisted system stays Other.
                                            strValue = "Other";
                                            if (strEnergyPrimaryHeating_Type1.Contains("Community"))
                                            {
                                                strValue = "Other";
                                            }
                                            else if (strEnergyPrimaryHeating_Type1 == "Individual heating system")
                                            {
                                                if (strEnergyPrimaryHeating_Select == "SAP 2012 Table 4b")
                                                {
                                                    if (strEnergyPrimaryHeating_Type2 == "Electricity")
                                                    {
                                                        // Under Table 4b with electricity, the fourth level
                                                        // picks the label. Both the Slimline and Modern
                                                        // (slimline) spellings map to the same slimline
                                                        // text.
                                                        if (strEnergyPrimaryHeating_Type4 == "Fan storage heaters")
                                                        {
                                                            strValue = "Electric storage heaters - fan storage heaters";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type4 == "High heat retention storage heaters")
                                                        {
                                                            strValue = "Electric storage heaters - high heat retention storage heaters";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type4 == "Integrated storage plus direct acting heater")
                                                        {
                                                            strValue = "Electric storage heaters - integrated storage plus direct acting heater";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type4 == "Old (large volume) storage heaters")
                                                        {
                                                            strValue = "Electric storage heaters - old (large volume) storage heaters";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type4 == "Slimline storage heaters" || strEnergyPrimaryHeating_Type4 == "Modern (slimline) storage heaters")
                                                        {
                                                            strValue = "Electric storage heaters - slimline storage heaters";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type4 == "Panel, convector or radiant heaters")
                                                        {
                                                            strValue = "Electric room heaters - panel, convector or radiant heaters";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type4 == "Portable electric heaters")
                                                        {
                                                            strValue = "Electric room heaters - portable electric heaters";
                                                        }
                                                        else if (strEnergyPrimaryHeating_Type4 == "Water or oil filled radiators")
                                                        {
                                                            strValue = "Electric room heaters - water or oil filled radiators";
                                                        }
                                                        else
                                                        {
                                                            // An electric fourth level outside the eight listed
                                                            // texts gives Other.
                                                            strValue = "Other";
                                                        }
                                                    }
                                                }
                                                else if (strEnergyPrimaryHeating_Select == "Product Database (Electric Storage Heaters)")
                                                {
                                                    // A storage heater chosen from the product database
                                                    // is always reported as the high heat retention
                                                    // kind, whatever model was picked.
                                                    strValue = "Electric storage heaters - high heat retention storage heaters";
                                                }
                                            }
                                            else
                                            {
                                                strValue = "Other";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Main_Heating_Controls) // RdSAP 1.04
                                        {
                                            // Each control text is mapped to a label prefixed with
                                            // the heater family it belongs to. Automatic charge
                                            // control, for example, becomes Electric storage
                                            // heaters - automatic charge control.
                                            string strEnergyPrimaryHeating_Control = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingControlType, objRdSAP_993_3.PrimaryHeatingControlType);

                                            if (strEnergyPrimaryHeating_Control == "Automatic charge control")
                                            {
                                                strValue = "Electric storage heaters - automatic charge control";
                                            }
                                            else if (strEnergyPrimaryHeating_Control == "Manual charge control")
                                            {
                                                strValue = "Electric storage heaters - manual charge control";
                                            }
                                            else if (strEnergyPrimaryHeating_Control == "Controls for high heat retention storage heaters")
                                            {
                                                strValue = "Electric storage heaters - controls for high heat retention storage heaters";
                                            }
                                            else if (strEnergyPrimaryHeating_Control == "Appliance thermostats")
                                            {
                                                strValue = "Electric room heaters - appliance thermostats";
                                            }
                                            else if (strEnergyPrimaryHeating_Control == "Programmer and appliance thermostats")
                                            {
                                                strValue = "Electric room heaters - programmer and appliance thermostats";
                                            }
                                            else if (strEnergyPrimaryHeating_Control == "Programmer and room thermostat")
                                            {
                                                strValue = "Electric room heaters - programmer and room thermostat";
                                            }
                                            else if (strEnergyPrimaryHeating_Control == "Room thermostat only")
                                            {
                                                strValue = "Electric room heaters - room thermostat only";
                                            }
                                            else if (strEnergyPrimaryHeating_Control == "No thermostatic control of room temperature")
                                            {
                                                strValue = "Electric room heaters - no thermostatic control of room temperature";
                                            }
                                            else if (strEnergyPrimaryHeating_Control == "Not Applicable")
                                            {
                                                // Not Applicable passes through unchanged, and any
                                                // other control text becomes Other.
                                                strValue = "Not Applicable";
                                            }
                                            else
                                            {
                                                strValue = "Other";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Mains_Gas_Connected) // RdSAP 1.04
                                        {
                                            // Mains gas availability is a nullable flag turned
                                            // into text by General.BooleanToYesNo.
                                            strValue = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_3.MainsGasAvailable, objRdSAP_993_3.MainsGasAvailable));
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Electric_Meter_Type) // RdSAP 1.04
                                        {
                                            // Both Electric_Meter_Type and Electricity_Meter_Type
                                            // copy MeterType unchanged, so a property gets the
                                            // same meter text on both links.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.MeterType, objRdSAP_993_3.MeterType);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Heated_Conservatory) // RdSAP 1.04
                                        {
                                            // A heated conservatory is reported by its type. No
                                            // Conservatory gives Not Applicable.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_1.ConservatoryType, objRdSAP_993_1.ConservatoryType);
                                            if (strValue  == "No Conservatory")
                                            {
                                                strValue = "Not Applicable";
                                            }
                                            else if (strValue == "Not Separated")
                                            {
                                                // A Not Separated conservatory is described by its
                                                // glazing flag. Any result other than Yes leads to
                                                // Single Glazed.
                                                strValue = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_3.ConservatoryDoubleGlazed, objRdSAP_993_3.ConservatoryDoubleGlazed));
                                                if (strValue == "Yes")
                                                {
                                                    strValue = "Double Glazed";
                                                }
                                                else
                                                {
                                                    strValue = "Single Glazed";
                                                }
                                            }
                                            else
                                            {
                                                // Every other conservatory type gives Unknown,
                                                // whatever its glazing.
                                                strValue = "Unknown";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Electricity_Meter_Type) // RdSAP 1.02
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.MeterType, objRdSAP_993_3.MeterType);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_System) // RdSAP 1.02
                                        {
                                            // These links copy heating levels verbatim: the system
                                            // is the first level, the fuel the second, the
                                            // database the selection, and types 1 and 2 the third
                                            // and fourth levels.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType1, objRdSAP_993_3.PrimaryHeatingType1);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_System_Fuel) // RdSAP 1.02
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType2, objRdSAP_993_3.PrimaryHeatingType2);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Manufacturer_Database) // RdSAP 1.02
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect, objRdSAP_993_3.BoilerSelect);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Type_1) // RdSAP 1.02
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType3, objRdSAP_993_3.PrimaryHeatingType3);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Type_2) // RdSAP 1.02
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType4, objRdSAP_993_3.PrimaryHeatingType4);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Manufacturer) // RdSAP 1.02
                                        {
                                            // Manufacturer, model and version are copied only when
                                            // RdSAP_994.IsBoilerEfficiencySourceDatabase accepts
                                            // the selection. Otherwise Not Applicable is saved.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect, objRdSAP_993_3.BoilerSelect);
                                            if (RdSAP_994.IsBoilerEfficiencySourceDatabase(strValue))
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerManufacturer, objRdSAP_993_3.BoilerManufacturer);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Model) // RdSAP 1.02
                                        {
                                            // Model uses the same database gate as the
                                            // manufacturer.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect, objRdSAP_993_3.BoilerSelect);
                                            if (RdSAP_994.IsBoilerEfficiencySourceDatabase(strValue))
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerModel, objRdSAP_993_3.BoilerModel);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Version) // RdSAP 1.02
                                        {
                                            // Version is gated in the same way, so all three links
                                            // agree on whether a database product is present.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect, objRdSAP_993_3.BoilerSelect);
                                            if (RdSAP_994.IsBoilerEfficiencySourceDatabase(strValue))
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerVersion, objRdSAP_993_3.BoilerVersion);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Boiler_Type) // RdSAP 1.02
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect, objRdSAP_993_3.BoilerSelect);
                                            if (RdSAP_994.IsBoilerEfficiencySourceDatabase(strValue))
                                            {
                                                // Boiler type is read with null as the first
                                                // argument and only the loaded record's BoilerType
                                                // as the second.
                                                strValue = GetValueRdSAP<string>(null, objRdSAP_993_3.BoilerType);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Efficiency)
                                        {
                                            // The boiler efficiency is converted to text, so an
                                            // efficiency of 89.5 saves the text 89.5.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerEfficiency.ToString(), objRdSAP_993_3.BoilerEfficiency.ToString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Controls) // RdSAP 1.02
                                        {
                                            // The main heating control type is copied verbatim for
                                            // this link. Main_Heating_Controls translates it
                                            // instead.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingControlType, objRdSAP_993_3.PrimaryHeatingControlType);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Central_Heating_Pump_Age) // RdSAP 1.02
                                        {
                                            // This link is filled from FGHRSPresent1 converted to
                                            // Yes or No.
                                            strValue = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_3.FGHRSPresent1, objRdSAP_993_3.FGHRSPresent1));
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Load_Compensator) // RdSAP 1.02
                                        {
                                            // This link and the next two are gated on
                                            // FGHRSPresent1 converting to Yes. They copy the first
                                            // FGHRS manufacturer, model and version respectively,
                                            // and give Not Applicable otherwise.
                                            string strBuildingPrimaryLoadCompensatorPresent = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_3.FGHRSPresent1, objRdSAP_993_3.FGHRSPresent1));
                                            if (strBuildingPrimaryLoadCompensatorPresent == "Yes")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.FGHRSManufacturer1, objRdSAP_993_3.FGHRSManufacturer1);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Weather_Compensator) // RdSAP 1.02
                                        {
                                            // Same gate as the previous link, copying FGHRSModel1
                                            // when it passes.
                                            string strBuildingPrimaryLoadCompensatorPresent = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_3.FGHRSPresent1, objRdSAP_993_3.FGHRSPresent1));
                                            if (strBuildingPrimaryLoadCompensatorPresent == "Yes")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.FGHRSModel1, objRdSAP_993_3.FGHRSModel1);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_Manual_Fan) // RdSAP 1.02
                                        {
                                            // Same gate again, copying FGHRSVersion1.
                                            string strBuildingPrimaryLoadCompensatorPresent = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_3.FGHRSPresent1, objRdSAP_993_3.FGHRSPresent1));
                                            if (strBuildingPrimaryLoadCompensatorPresent == "Yes")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.FGHRSVersion1, objRdSAP_993_3.FGHRSVersion1);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_System___Type) // RdSAP 1.02
                                        {
                                            // The second heating system is held in the _2 members.
                                            // Its type is copied verbatim.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType1_2, objRdSAP_993_3.PrimaryHeatingType1_2);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_System___Fuel) // RdSAP 1.02
                                        {
                                            // Every second-system link except the type itself
                                            // gives Not Applicable when that type is None.
                                            string strBuildingSecondaryHeatingChoice = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType1_2, objRdSAP_993_3.PrimaryHeatingType1_2);
                                            if (strBuildingSecondaryHeatingChoice != "None")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType2_2, objRdSAP_993_3.PrimaryHeatingType2_2);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_Manufacturer_Database) // RdSAP 1.02
                                        {
                                            // The second system's efficiency source selection is
                                            // copied only when its type is not None.
                                            string strBuildingSecondaryHeatingChoice = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType1_2, objRdSAP_993_3.PrimaryHeatingType1_2);
                                            if (strBuildingSecondaryHeatingChoice != "None")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect_2, objRdSAP_993_3.BoilerSelect_2);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_Type_1) // RdSAP 1.02
                                        {
                                            // The second system's third and fourth heating levels
                                            // follow the same None gate.
                                            string strBuildingSecondaryHeatingChoice = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType1_2, objRdSAP_993_3.PrimaryHeatingType1_2);
                                            if (strBuildingSecondaryHeatingChoice != "None")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType3_2, objRdSAP_993_3.PrimaryHeatingType3_2);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_Type_2) // RdSAP 1.02
                                        {
                                            string strBuildingSecondaryHeatingChoice = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType1_2, objRdSAP_993_3.PrimaryHeatingType1_2);
                                            if (strBuildingSecondaryHeatingChoice != "None")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType4_2, objRdSAP_993_3.PrimaryHeatingType4_2);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_Manufacturer) // RdSAP 1.02
                                        {
                                            // Secondary manufacturer, model and version are gated
                                            // only on the second selection passing
                                            // IsBoilerEfficiencySourceDatabase, not on the type
                                            // being None.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect_2, objRdSAP_993_3.BoilerSelect_2);
                                            if (RdSAP_994.IsBoilerEfficiencySourceDatabase(strValue))
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerManufacturer_2, objRdSAP_993_3.BoilerManufacturer_2);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_Model) // RdSAP 1.02
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect_2, objRdSAP_993_3.BoilerSelect_2);
                                            if (RdSAP_994.IsBoilerEfficiencySourceDatabase(strValue))
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerModel_2, objRdSAP_993_3.BoilerModel_2);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_Version) // RdSAP 1.02
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect_2, objRdSAP_993_3.BoilerSelect_2);
                                            if (RdSAP_994.IsBoilerEfficiencySourceDatabase(strValue))
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerVersion_2, objRdSAP_993_3.BoilerVersion_2);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_Boiler_Type) // RdSAP 1.02
                                        {
                                            // Boiler type for the second system needs both gates:
                                            // a type other than None and a database selection.
                                            // Failing either gives Not Applicable.
                                            string strBuildingSecondaryHeatingChoice = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType1_2, objRdSAP_993_3.PrimaryHeatingType1_2);
                                            if (strBuildingSecondaryHeatingChoice != "None")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect_2, objRdSAP_993_3.BoilerSelect_2);
                                                if (RdSAP_994.IsBoilerEfficiencySourceDatabase(strValue))
                                                {
                                                    strValue = GetValueRdSAP<string>(null, objRdSAP_993_3.BoilerType_2);
                                                }
                                                else
                                                {
                                                    strValue = "Not Applicable";
                                                }
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_Efficiency) // RdSAP 1.02
                                        {
                                            // The second efficiency is converted to text only when
                                            // a second system exists.
                                            string strBuildingSecondaryHeatingChoice = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType1_2, objRdSAP_993_3.PrimaryHeatingType1_2);
                                            if (strBuildingSecondaryHeatingChoice != "None")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.BoilerEfficiency_2.ToString(), objRdSAP_993_3.BoilerEfficiency_2.ToString());
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_Controls) // RdSAP 1.02
                                        {
                                            // The second system's controls are copied only when
                                            // its type is not None.
                                            string strBuildingSecondaryHeatingChoice = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType1_2, objRdSAP_993_3.PrimaryHeatingType1_2);
                                            if (strBuildingSecondaryHeatingChoice != "None")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingControlType_2, objRdSAP_993_3.PrimaryHeatingControlType_2);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_Type) // RdSAP 1.02
                                        {
                                            // These two links read the separate
                                            // SecondaryHeatingType members. The type is copied
                                            // verbatim.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.SecondaryHeatingType1, objRdSAP_993_3.SecondaryHeatingType1);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Secondary_Heating_Fuel) // RdSAP 1.02
                                        {
                                            // The fuel is copied only when the secondary type is
                                            // not None; a None type gives Not Applicable.
                                            string strSecondaryHeatingChoice = GetValueRdSAP<string>(objRdSAP_992_3.SecondaryHeatingType1, objRdSAP_993_3.SecondaryHeatingType1);
                                            if (strSecondaryHeatingChoice != "None")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.SecondaryHeatingType2, objRdSAP_993_3.SecondaryHeatingType2);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Water_Heating) // RdSAP 1.02
                                        {
                                            // The water heating type is copied verbatim.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.WaterHeatingType, objRdSAP_993_3.WaterHeatingType);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Hotwater_Cylinder_Size) // RdSAP 1.02
                                        {
                                            // Cylinder size: Not Applicable passes through, and
                                            // any other named size is copied.
                                            string strBuildingWaterCylinderSizeChoice = GetValueRdSAP<string>(objRdSAP_992_3.CylinderSize, objRdSAP_993_3.CylinderSize);
                                            if (strBuildingWaterCylinderSizeChoice != "Not Applicable")
                                            {
                                                if (strBuildingWaterCylinderSizeChoice == "Other")
                                                {
                                                    // Other is expanded with the recorded litres, so an
                                                    // other size of 180 saves Other (180 litres).
                                                    strValue = "Other (" + GetValueRdSAP<string>(objRdSAP_992_3.OtherCylinderSize.ToString(), objRdSAP_993_3.OtherCylinderSize.ToString()) + " litres)";
                                                }
                                                else
                                                {
                                                    strValue = strBuildingWaterCylinderSizeChoice;
                                                }
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Hotwater_Cylinder_Insulation_Type) // RdSAP 1.02
                                        {
                                            // Insulation type, insulation thickness and thermostat
                                            // are read only when a cylinder size other than Not
                                            // Applicable is recorded.
                                            string strBuildingWaterCylinderSizeChoice = GetValueRdSAP<string>(objRdSAP_992_3.CylinderSize, objRdSAP_993_3.CylinderSize);
                                            if (strBuildingWaterCylinderSizeChoice != "Not Applicable")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.CylinderInsulationType, objRdSAP_993_3.CylinderInsulationType);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Hotwater_Cylinder_Insulation_Thickness) // RdSAP 1.02
                                        {
                                            string strBuildingWaterCylinderSizeChoice = GetValueRdSAP<string>(objRdSAP_992_3.CylinderSize, objRdSAP_993_3.CylinderSize);
                                            if (strBuildingWaterCylinderSizeChoice != "Not Applicable")
                                            {
                                                strValue = GetValueRdSAP<string>(objRdSAP_992_3.CylinderInsulationThickness, objRdSAP_993_3.CylinderInsulationThickness);
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Hotwater_Cylinder_Thermostat) // RdSAP 1.02
                                        {
                                            string strBuildingWaterCylinderSizeChoice = GetValueRdSAP<string>(objRdSAP_992_3.CylinderSize, objRdSAP_993_3.CylinderSize);
                                            if (strBuildingWaterCylinderSizeChoice != "Not Applicable")
                                            {
                                                // The thermostat flag is converted to Yes or No once
                                                // a cylinder exists.
                                                strValue = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_3.CylinderStatPresent, objRdSAP_993_3.CylinderStatPresent));
                                            }
                                            else
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Waste_Water_Heat_Recovery_System) // RdSAP 1.02
                                        {
                                            // The waste water heat recovery type is copied
                                            // verbatim.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.WWHRSType, objRdSAP_993_3.WWHRSType);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Waste_Water_Heat_Recovery_Rooms) // RdSAP 1.02
                                        {
                                            // Room counts for each WWHRS entry are passed as text,
                                            // so 2 rooms save the text 2.
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.WWHRSRooms.ToString(), objRdSAP_993_3.WWHRSRooms.ToString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Waste_Water_Heat_Recovery_Rooms_2) // RdSAP 1.02
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.WWHRSRooms2.ToString(), objRdSAP_993_3.WWHRSRooms2.ToString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Waste_Water_Heat_Recovery_Rooms_3) // RdSAP 1.02
                                        {
                                            strValue = GetValueRdSAP<string>(objRdSAP_992_3.WWHRSRooms3.ToString(), objRdSAP_993_3.WWHRSRooms3.ToString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Solar_Water_Heating) // RdSAP 1.02
                                        {
                                            // The solar, PV and wind turbine flags are each
                                            // converted to Yes or No by BooleanToYesNo.
                                            strValue = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_3.SolarHeatingPresent, objRdSAP_993_3.SolarHeatingPresent));
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Photovoltaic_Panels) // RdSAP 1.02
                                        {
                                            strValue = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_3.PVpresent, objRdSAP_993_3.PVpresent));
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Wind_Turbine) // RdSAP 1.02
                                        {
                                            strValue = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_3.WTPresent, objRdSAP_993_3.WTPresent));
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Flue_Gas_Heat_Recovery) // RdSAP 1.02
                                        {
                                            // This link starts at No and becomes Yes only for a
                                            // ground or air source heat pump feeding radiators.
                                            // Two routes identify the pump, depending on how the
                                            // main heating was selected.
                                            strValue = "No";

                                            string strBuildingPrimaryHeatingChoice = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect, objRdSAP_993_3.BoilerSelect);
                                            if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strBuildingPrimaryHeatingChoice))
                                            {
                                                // On the heat-pump database route the pump kind is
                                                // recognised by BoilerType containing Heat Pump
                                                // (Ground Source) or Heat Pump (Air Source). An
                                                // empty string is the first argument.
                                                string strBuildingPrimaryHeatingBoilerChoice = GetValueRdSAP<string>("", objRdSAP_993_3.BoilerType);
                                                string strBuildingPrimaryEmitterType = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingEmitterType, objRdSAP_993_3.PrimaryHeatingEmitterType);
                                                if ((strBuildingPrimaryHeatingBoilerChoice.Contains("Heat Pump (Ground Source)") || strBuildingPrimaryHeatingBoilerChoice.Contains("Heat Pump (Air Source)")) && strBuildingPrimaryEmitterType == "Radiators")
                                                {
                                                    strValue = "Yes";
                                                }
                                            }
                                            else if (RdSAP_994.IsBoilerEfficiencySourceList(strBuildingPrimaryHeatingChoice))
                                            {
                                                // RdSAP 1.04
                                                string strEnergyPrimaryHeating_Type3 = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType3, objRdSAP_993_3.PrimaryHeatingType3);
                                                string strBuildingPrimaryEmitterType = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingEmitterType, objRdSAP_993_3.PrimaryHeatingEmitterType);
                                                // On the list route,
                                                // RdSAP_994.IsMH_HeatPump_ElectricGroundSourceOrAirSource
                                                // tests the third heating level instead.
                                                if (RdSAP_994.IsMH_HeatPump_ElectricGroundSourceOrAirSource(strEnergyPrimaryHeating_Type3) && strBuildingPrimaryEmitterType == "Radiators")
                                                {
                                                    strValue = "Yes";
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Heat_Pump_Underfloor_Heating) // RdSAP 1.02
                                        {
                                            // Heat_Pump_Underfloor_Heating mirrors the flue
                                            // branch, with Underfloor instead of Radiators as the
                                            // required emitter. For one heat pump, at most one of
                                            // the two links can therefore be Yes.
                                            strValue = "No";

                                            string strBuildingPrimaryHeatingChoice = GetValueRdSAP<string>(objRdSAP_992_3.BoilerSelect, objRdSAP_993_3.BoilerSelect);
                                            if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(strBuildingPrimaryHeatingChoice))
                                            {
                                                string strBuildingPrimaryHeatingBoilerChoice = GetValueRdSAP<string>("", objRdSAP_993_3.BoilerType);
                                                string strBuildingPrimaryEmitterType = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingEmitterType, objRdSAP_993_3.PrimaryHeatingEmitterType);
                                                if ((strBuildingPrimaryHeatingBoilerChoice.Contains("Heat Pump (Ground Source)") || strBuildingPrimaryHeatingBoilerChoice.Contains("Heat Pump (Air Source)")) && strBuildingPrimaryEmitterType == "Underfloor")
                                                {
                                                    strValue = "Yes";
                                                }
                                            }
                                            else if (RdSAP_994.IsBoilerEfficiencySourceList(strBuildingPrimaryHeatingChoice))
                                            {
                                                // RdSAP 1.04
                                                string strEnergyPrimaryHeating_Type3 = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingType3, objRdSAP_993_3.PrimaryHeatingType3);
                                                string strBuildingPrimaryEmitterType = GetValueRdSAP<string>(objRdSAP_992_3.PrimaryHeatingEmitterType, objRdSAP_993_3.PrimaryHeatingEmitterType);
                                                if (RdSAP_994.IsMH_HeatPump_ElectricGroundSourceOrAirSource(strEnergyPrimaryHeating_Type3) && strBuildingPrimaryEmitterType == "Underfloor")
                                                {
                                                    strValue = "Yes";
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Heat_Pump_MCS_Installer) // RdSAP 1.02
                                        {
                                            // The MCS certificate flag is converted to Yes or No.
                                            strValue = General.BooleanToYesNo(GetValueRdSAP<bool?>(objRdSAP_992_3.MCSCertificatePresent, objRdSAP_993_3.MCSCertificatePresent));
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Flat_Floor_Level) // RdSAP 1.04
                                        {
                                            // The floor level defaults to Ground, so houses and
                                            // other non-flat dwelling types are saved as Ground.
                                            strValue = "Ground";

                                            string strBuildingType = GetValueRdSAP<string>(objRdSAP_992_1.DwellingType1, objRdSAP_993_1.DwellingType1);
                                            if (strBuildingType == "Flat" || strBuildingType == "Maisonette")
                                            {
                                                // Check Block Floor Level
                                                int? intInterflatFloorAttribute = GetValueRdSAP<short?>(objRdSAP_992_3.BlockFloorLevel, objRdSAP_993_3.BlockFloorLevel);
                                                // Any block floor level other than 0 gives Upper.
                                                // Because a null int? compares unequal to 0, a
                                                // missing level also gives Upper.
                                                if (intInterflatFloorAttribute != 0)
                                                {
                                                    strValue = "Upper";
                                                }
                                            }
                                        }

                                        // This is the shared resolve step for every energy branch.
                                        // A non-empty value counts as a match, and its text is
                                        // looked up among the attribute's values.
                                        if (!string.IsNullOrEmpty(strValue))
                                        {
                                            bFound = true;
                                            strMessage += objAttribute2.Name + "\n";

                                            // A lookup hit stores its ValueId. A miss stores
                                            // ValueId 0 with the text alone, so the value is kept
                                            // as free text rather than dropped.
                                            objValue = objModule.FindLookupValue(objAttribute2.AttributeId, strValue);
                                            objDataAttribute.AttributeId = objAttribute2.AttributeId;
                                            if (objValue != null)
                                            {
                                                objDataAttribute.ValueId = objValue.ValueId;
                                            }
                                            else
                                            {
                                                objDataAttribute.ValueId = 0;
                                            }
                                            // Value always holds the derived text, whether or not
                                            // a lookup entry was found.
                                            objDataAttribute.Value = strValue;
                                        }
                                    }

                                    // Check OA Data is Available
                                    if (bOADataFound)
                                    {
                                        // Counts the 24 other-room slots whose type is OtherRoom.
                                        // With slots 1, 4 and 9 of that type the result is 3. The
                                        // living room is not part of this count.
                                        if (enmLinkedField == LinkedFieldRDSAP.Total_number_of_other_habitable_rooms) // RdSAP 1.04
                                        {
                                            int intNoOfRooms = 0;

                                            if (objOAData_992.OtherRoom1Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom2Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom3Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom4Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom5Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom6Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom7Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom8Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom9Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom10Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom11Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom12Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom13Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom14Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom15Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom16Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom17Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom18Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom19Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom20Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom21Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom22Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom23Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }
                                            if (objOAData_992.OtherRoom24Type == OA_RoomType.OtherRoom) { intNoOfRooms++; }

                                            strValue = intNoOfRooms.ToString();
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Heating_Provided_To_Whole_Property) // RdSAP 1.04
                                        {
                                            // The property counts as wholly heated only if the
                                            // living room and all 24 other rooms pass
                                            // IsRoomFullyHeatedByMainHeatingSystem1. Each later
                                            // call runs only while bValid is still true, so the
                                            // first failing room ends the checks.
                                            bool bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.LivingRoomHeatType, objOAData_992.LivingRoomHeatingSystem, objOAData_992.LivingRoomHeatingSystem2);
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom1HeatType, objOAData_992.OtherRoom1HeatingSystem, objOAData_992.OtherRoom1HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom2HeatType, objOAData_992.OtherRoom2HeatingSystem, objOAData_992.OtherRoom2HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom3HeatType, objOAData_992.OtherRoom3HeatingSystem, objOAData_992.OtherRoom3HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom4HeatType, objOAData_992.OtherRoom4HeatingSystem, objOAData_992.OtherRoom4HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom5HeatType, objOAData_992.OtherRoom5HeatingSystem, objOAData_992.OtherRoom5HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom6HeatType, objOAData_992.OtherRoom6HeatingSystem, objOAData_992.OtherRoom6HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom7HeatType, objOAData_992.OtherRoom7HeatingSystem, objOAData_992.OtherRoom7HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom8HeatType, objOAData_992.OtherRoom8HeatingSystem, objOAData_992.OtherRoom8HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom9HeatType, objOAData_992.OtherRoom9HeatingSystem, objOAData_992.OtherRoom9HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom10HeatType, objOAData_992.OtherRoom10HeatingSystem, objOAData_992.OtherRoom10HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom11HeatType, objOAData_992.OtherRoom11HeatingSystem, objOAData_992.OtherRoom11HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom12HeatType, objOAData_992.OtherRoom12HeatingSystem, objOAData_992.OtherRoom12HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom13HeatType, objOAData_992.OtherRoom13HeatingSystem, objOAData_992.OtherRoom13HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom14HeatType, objOAData_992.OtherRoom14HeatingSystem, objOAData_992.OtherRoom14HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom15HeatType, objOAData_992.OtherRoom15HeatingSystem, objOAData_992.OtherRoom15HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom16HeatType, objOAData_992.OtherRoom16HeatingSystem, objOAData_992.OtherRoom16HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom17HeatType, objOAData_992.OtherRoom17HeatingSystem, objOAData_992.OtherRoom17HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom18HeatType, objOAData_992.OtherRoom18HeatingSystem, objOAData_992.OtherRoom18HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom19HeatType, objOAData_992.OtherRoom19HeatingSystem, objOAData_992.OtherRoom19HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom20HeatType, objOAData_992.OtherRoom20HeatingSystem, objOAData_992.OtherRoom20HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom21HeatType, objOAData_992.OtherRoom21HeatingSystem, objOAData_992.OtherRoom21HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom22HeatType, objOAData_992.OtherRoom22HeatingSystem, objOAData_992.OtherRoom22HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom23HeatType, objOAData_992.OtherRoom23HeatingSystem, objOAData_992.OtherRoom23HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem1(objOAData_992.OtherRoom24HeatType, objOAData_992.OtherRoom24HeatingSystem, objOAData_992.OtherRoom24HeatingSystem2); }

                                            // General.IIf receives bValid and the two labels,
                                            // Whole Property and Partial Property.
                                            strValue = General.IIf(bValid, "Whole Property", "Partial Property");
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Heating_Provided_To_Whole_Property_Occupancy) // RdSAP 1.04
                                        {
                                            // The occupancy variant repeats the room chain with
                                            // IsRoomFullyHeatedByMainHeatingSystem2, so the two
                                            // links can differ for the same property.
                                            bool bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.LivingRoomHeatType, objOAData_992.LivingRoomHeatingSystem, objOAData_992.LivingRoomHeatingSystem2);
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom1HeatType, objOAData_992.OtherRoom1HeatingSystem, objOAData_992.OtherRoom1HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom2HeatType, objOAData_992.OtherRoom2HeatingSystem, objOAData_992.OtherRoom2HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom3HeatType, objOAData_992.OtherRoom3HeatingSystem, objOAData_992.OtherRoom3HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom4HeatType, objOAData_992.OtherRoom4HeatingSystem, objOAData_992.OtherRoom4HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom5HeatType, objOAData_992.OtherRoom5HeatingSystem, objOAData_992.OtherRoom5HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom6HeatType, objOAData_992.OtherRoom6HeatingSystem, objOAData_992.OtherRoom6HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom7HeatType, objOAData_992.OtherRoom7HeatingSystem, objOAData_992.OtherRoom7HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom8HeatType, objOAData_992.OtherRoom8HeatingSystem, objOAData_992.OtherRoom8HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom9HeatType, objOAData_992.OtherRoom9HeatingSystem, objOAData_992.OtherRoom9HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom10HeatType, objOAData_992.OtherRoom10HeatingSystem, objOAData_992.OtherRoom10HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom11HeatType, objOAData_992.OtherRoom11HeatingSystem, objOAData_992.OtherRoom11HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom12HeatType, objOAData_992.OtherRoom12HeatingSystem, objOAData_992.OtherRoom12HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom13HeatType, objOAData_992.OtherRoom13HeatingSystem, objOAData_992.OtherRoom13HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom14HeatType, objOAData_992.OtherRoom14HeatingSystem, objOAData_992.OtherRoom14HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom15HeatType, objOAData_992.OtherRoom15HeatingSystem, objOAData_992.OtherRoom15HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom16HeatType, objOAData_992.OtherRoom16HeatingSystem, objOAData_992.OtherRoom16HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom17HeatType, objOAData_992.OtherRoom17HeatingSystem, objOAData_992.OtherRoom17HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom18HeatType, objOAData_992.OtherRoom18HeatingSystem, objOAData_992.OtherRoom18HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom19HeatType, objOAData_992.OtherRoom19HeatingSystem, objOAData_992.OtherRoom19HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom20HeatType, objOAData_992.OtherRoom20HeatingSystem, objOAData_992.OtherRoom20HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom21HeatType, objOAData_992.OtherRoom21HeatingSystem, objOAData_992.OtherRoom21HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom22HeatType, objOAData_992.OtherRoom22HeatingSystem, objOAData_992.OtherRoom22HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom23HeatType, objOAData_992.OtherRoom23HeatingSystem, objOAData_992.OtherRoom23HeatingSystem2); }
                                            if (bValid) { bValid = IsRoomFullyHeatedByMainHeatingSystem2(objOAData_992.OtherRoom24HeatType, objOAData_992.OtherRoom24HeatingSystem, objOAData_992.OtherRoom24HeatingSystem2); }

                                            strValue = General.IIf(bValid, "Whole Property", "Partial Property");
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Number_of_Occupants) // RdSAP 1.04
                                        {
                                            // The occupant count is converted to text, so 3
                                            // occupants save the text 3.
                                            strValue = objOAData_992.NoOfOccupants.ToString();
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Showers) // RdSAP 1.04
                                        {
                                            // GetEnumString turns the shower type enum into the
                                            // saved text. The same call is used for every
                                            // enum-valued OA field below.
                                            strValue = objOAData_992.ShowerType.GetEnumString();
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Number_of_Showers_per_day) // RdSAP 1.04
                                        {
                                            // Showers and baths per day are saved as their numeric
                                            // text.
                                            strValue = objOAData_992.NoOfShowersPerDay.ToString();
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Number_of_Baths_per_day) // RdSAP 1.04
                                        {
                                            strValue = objOAData_992.NoOfBathsPerDay.ToString();
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_1_to_be_used) // RdSAP 1.04
                                        {
                                            // The first and second heating sources to be used are
                                            // enum values, each turned into text.
                                            strValue = objOAData_992.PrimaryHeating1Source.GetEnumString();
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Primary_Heating_2_to_be_used) // RdSAP 1.04
                                        {
                                            strValue = objOAData_992.PrimaryHeating2Source.GetEnumString();
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Living_Room_Heating_Description) // RdSAP 1.04
                                        {
                                            // Each room description is built by
                                            // FormatRoomHeatingDescription from the room type,
                                            // heat type and two heating systems, all as enum
                                            // strings. The numbered other rooms 1 to 24 follow
                                            // with their own members.
                                            strValue = FormatRoomHeatingDescription(objOAData_992.LivingRoomType.GetEnumString(), objOAData_992.LivingRoomHeatType.GetEnumString(), objOAData_992.LivingRoomHeatingSystem.GetEnumString(), objOAData_992.LivingRoomHeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_1_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom1Type.GetEnumString(), objOAData_992.OtherRoom1HeatType.GetEnumString(), objOAData_992.OtherRoom1HeatingSystem.GetEnumString(), objOAData_992.OtherRoom1HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_2_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom2Type.GetEnumString(), objOAData_992.OtherRoom2HeatType.GetEnumString(), objOAData_992.OtherRoom2HeatingSystem.GetEnumString(), objOAData_992.OtherRoom2HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_3_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom3Type.GetEnumString(), objOAData_992.OtherRoom3HeatType.GetEnumString(), objOAData_992.OtherRoom3HeatingSystem.GetEnumString(), objOAData_992.OtherRoom3HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_4_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom4Type.GetEnumString(), objOAData_992.OtherRoom4HeatType.GetEnumString(), objOAData_992.OtherRoom4HeatingSystem.GetEnumString(), objOAData_992.OtherRoom4HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_5_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom5Type.GetEnumString(), objOAData_992.OtherRoom5HeatType.GetEnumString(), objOAData_992.OtherRoom5HeatingSystem.GetEnumString(), objOAData_992.OtherRoom5HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_6_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom6Type.GetEnumString(), objOAData_992.OtherRoom6HeatType.GetEnumString(), objOAData_992.OtherRoom6HeatingSystem.GetEnumString(), objOAData_992.OtherRoom6HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_7_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom7Type.GetEnumString(), objOAData_992.OtherRoom7HeatType.GetEnumString(), objOAData_992.OtherRoom7HeatingSystem.GetEnumString(), objOAData_992.OtherRoom7HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_8_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom8Type.GetEnumString(), objOAData_992.OtherRoom8HeatType.GetEnumString(), objOAData_992.OtherRoom8HeatingSystem.GetEnumString(), objOAData_992.OtherRoom8HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_9_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom9Type.GetEnumString(), objOAData_992.OtherRoom9HeatType.GetEnumString(), objOAData_992.OtherRoom9HeatingSystem.GetEnumString(), objOAData_992.OtherRoom9HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_10_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom10Type.GetEnumString(), objOAData_992.OtherRoom10HeatType.GetEnumString(), objOAData_992.OtherRoom10HeatingSystem.GetEnumString(), objOAData_992.OtherRoom10HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_11_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom11Type.GetEnumString(), objOAData_992.OtherRoom11HeatType.GetEnumString(), objOAData_992.OtherRoom11HeatingSystem.GetEnumString(), objOAData_992.OtherRoom11HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_12_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom12Type.GetEnumString(), objOAData_992.OtherRoom12HeatType.GetEnumString(), objOAData_992.OtherRoom12HeatingSystem.GetEnumString(), objOAData_992.OtherRoom12HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_13_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom13Type.GetEnumString(), objOAData_992.OtherRoom13HeatType.GetEnumString(), objOAData_992.OtherRoom13HeatingSystem.GetEnumString(), objOAData_992.OtherRoom13HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_14_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom14Type.GetEnumString(), objOAData_992.OtherRoom14HeatType.GetEnumString(), objOAData_992.OtherRoom14HeatingSystem.GetEnumString(), objOAData_992.OtherRoom14HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_15_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom15Type.GetEnumString(), objOAData_992.OtherRoom15HeatType.GetEnumString(), objOAData_992.OtherRoom15HeatingSystem.GetEnumString(), objOAData_992.OtherRoom15HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_16_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom16Type.GetEnumString(), objOAData_992.OtherRoom16HeatType.GetEnumString(), objOAData_992.OtherRoom16HeatingSystem.GetEnumString(), objOAData_992.OtherRoom16HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_17_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom17Type.GetEnumString(), objOAData_992.OtherRoom17HeatType.GetEnumString(), objOAData_992.OtherRoom17HeatingSystem.GetEnumString(), objOAData_992.OtherRoom17HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_18_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom18Type.GetEnumString(), objOAData_992.OtherRoom18HeatType.GetEnumString(), objOAData_992.OtherRoom18HeatingSystem.GetEnumString(), objOAData_992.OtherRoom18HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_19_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom19Type.GetEnumString(), objOAData_992.OtherRoom19HeatType.GetEnumString(), objOAData_992.OtherRoom19HeatingSystem.GetEnumString(), objOAData_992.OtherRoom19HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_20_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom20Type.GetEnumString(), objOAData_992.OtherRoom20HeatType.GetEnumString(), objOAData_992.OtherRoom20HeatingSystem.GetEnumString(), objOAData_992.OtherRoom20HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_21_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom21Type.GetEnumString(), objOAData_992.OtherRoom21HeatType.GetEnumString(), objOAData_992.OtherRoom21HeatingSystem.GetEnumString(), objOAData_992.OtherRoom21HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_22_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom22Type.GetEnumString(), objOAData_992.OtherRoom22HeatType.GetEnumString(), objOAData_992.OtherRoom22HeatingSystem.GetEnumString(), objOAData_992.OtherRoom22HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_23_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom23Type.GetEnumString(), objOAData_992.OtherRoom23HeatType.GetEnumString(), objOAData_992.OtherRoom23HeatingSystem.GetEnumString(), objOAData_992.OtherRoom23HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Room_24_Heating_Description) // RdSAP 1.04
                                        {
                                            strValue = FormatRoomHeatingDescription(objOAData_992.OtherRoom24Type.GetEnumString(), objOAData_992.OtherRoom24HeatType.GetEnumString(), objOAData_992.OtherRoom24HeatingSystem.GetEnumString(), objOAData_992.OtherRoom24HeatingSystem2.GetEnumString());
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Normal_Heating_Pattern_for_Heating_System_1) // RdSAP 1.02
                                        {
                                            // The normal heating pattern always starts with period
                                            // HP1. HP2 to HP4 are appended only where their
                                            // selected flag is set, so with periods 1 and 3
                                            // selected the text holds HP1 and HP3 separated by a
                                            // comma and space.
                                            strValue = "HP1:" + objOAData_992.HeatingNormalOn1 + "-" + objOAData_992.HeatingNormalOff1;
                                            if (objOAData_992.HeatingNormalSelected2)
                                            {
                                                strValue += ", HP2:" + objOAData_992.HeatingNormalOn2 + "-" + objOAData_992.HeatingNormalOff2;
                                            }
                                            if (objOAData_992.HeatingNormalSelected3)
                                            {
                                                strValue += ", HP3:" + objOAData_992.HeatingNormalOn3 + "-" + objOAData_992.HeatingNormalOff3;
                                            }
                                            if (objOAData_992.HeatingNormalSelected4)
                                            {
                                                strValue += ", HP4:" + objOAData_992.HeatingNormalOn4 + "-" + objOAData_992.HeatingNormalOff4;
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Alternative_Heating_Pattern_for_Heating_System_1) // RdSAP 1.02
                                        {
                                            // The alternative pattern is produced only when the
                                            // alternative schedule covers at least one day.
                                            // Otherwise strValue stays null and the attribute is
                                            // skipped.
                                            if (objOAData_992.HeatingAltNoOfDays > 0)
                                            {
                                                strValue = "HP1:" + objOAData_992.HeatingAltOn1 + "-" + objOAData_992.HeatingAltOff1;
                                                if (objOAData_992.HeatingAltSelected2)
                                                {
                                                    strValue += ", HP2:" + objOAData_992.HeatingAltOn2 + "-" + objOAData_992.HeatingAltOff2;
                                                }
                                                if (objOAData_992.HeatingAltSelected3)
                                                {
                                                    strValue += ", HP3:" + objOAData_992.HeatingAltOn3 + "-" + objOAData_992.HeatingAltOff3;
                                                }
                                                if (objOAData_992.HeatingAltSelected4)
                                                {
                                                    strValue += ", HP4:" + objOAData_992.HeatingAltOn4 + "-" + objOAData_992.HeatingAltOff4;
                                                }
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Tumble_Dryer) // RdSAP 1.04
                                        {
                                            // The tumble dryer percentage is saved as its text, so
                                            // 50 gives 50.
                                            strValue = objOAData_992.TumbleDryerPercentage.ToString();
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Number_of_Refrigerators_Freezers) // RdSAP 1.04
                                        {
                                            // Fridges, freezers and fridge-freezers are summed
                                            // into one count. For example, 1 fridge, 1 freezer and
                                            // 0 combined units give 2.
                                            int intCount = objOAData_992.NoOfFridges + objOAData_992.NoOfFreezers + objOAData_992.NoOfFridgeFreezers;
                                            strValue = intCount.ToString();
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Cooking_Details) // RdSAP 1.04
                                        {
                                            // Cooker type and fuel are joined with a comma and a
                                            // space.
                                            strValue = objOAData_992.CookerType.GetEnumString() + ", " + objOAData_992.CookerFuel.GetEnumString();
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Unusual_Energy_Use_Present) // RdSAP 1.04
                                        {
                                            // The unusual-energy flag is converted to Yes or No.
                                            strValue = General.BooleanToYesNo(objOAData_992.UnusualEnergyUsePresent);
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Standard_Electricity_Tariff_Application) // RdSAP 1.04
                                        {
                                            // Each tariff link gets a fixed fuel name only when
                                            // that tariff is marked applicable. An inapplicable
                                            // tariff leaves its attribute empty.
                                            if (objOAData_992.ElectricityStandard_Applicable)
                                            {
                                                strValue = "Electricity (Standard)";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.OffPeak_Electricity_Tariff_Application) // RdSAP 1.04
                                        {
                                            if (objOAData_992.ElectricityOffPeak_Applicable)
                                            {
                                                strValue = "Electricity (Off-Peak)";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Gas_Tariff_Application) // RdSAP 1.04
                                        {
                                            if (objOAData_992.Gas_Applicable)
                                            {
                                                strValue = "Gas";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Community_Heating_Tariff_Application) // RdSAP 1.04
                                        {
                                            if (objOAData_992.Community_Applicable)
                                            {
                                                strValue = "Community Heating";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Fuel_1_Tariff_Application) // RdSAP 1.04
                                        {
                                            // Other fuels 1 to 4 report the text of the chosen
                                            // fuel type when they are applicable.
                                            if (objOAData_992.OtherFuel1_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel1_FuelType.GetEnumString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Fuel_2_Tariff_Application) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel2_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel2_FuelType.GetEnumString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Fuel_3_Tariff_Application) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel3_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel3_FuelType.GetEnumString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Other_Fuel_4_Tariff_Application) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel4_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel4_FuelType.GetEnumString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Actual_Bill_Data_Present_2_electric) // RdSAP 1.04
                                        {
                                            // The bill-data links answer Yes only when the bill
                                            // type is ActualReadings, and they are filled only for
                                            // applicable tariffs.
                                            if (objOAData_992.ElectricityStandard_Applicable)
                                            {
                                                strValue = General.IIf(objOAData_992.ElectricityStandard_BillType == OA_BillType.ActualReadings, "Yes", "No");
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Night_Storage_Tariff_Meter_Type_2_electric) // RdSAP 1.04
                                        {
                                            if (objOAData_992.ElectricityOffPeak_Applicable)
                                            {
                                                strValue = General.IIf(objOAData_992.ElectricityOffPeak_BillType == OA_BillType.ActualReadings, "Yes", "No");
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Actual_Bill_Data_Present_2_gas) // RdSAP 1.04
                                        {
                                            if (objOAData_992.Gas_Applicable)
                                            {
                                                strValue = General.IIf(objOAData_992.Gas_BillType == OA_BillType.ActualReadings, "Yes", "No");
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Actual_Bill_Data_Present_2_community) // RdSAP 1.04
                                        {
                                            // Bill data is never derived for community heating or
                                            // the other fuels. An applicable one gets Not
                                            // Applicable, and an inapplicable one gets nothing.
                                            if (objOAData_992.Community_Applicable)
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Actual_Bill_Data_Present_2_other) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel1_Applicable)
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Actual_Bill_Data_Present_3_other) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel2_Applicable)
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Actual_Bill_Data_Present_4_other) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel3_Applicable)
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Actual_Bill_Data_Present_5_other) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel4_Applicable)
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Period_electric) // RdSAP 1.04
                                        {
                                            // Bill periods are copied as text, and only for
                                            // applicable tariffs.
                                            if (objOAData_992.ElectricityStandard_Applicable)
                                            {
                                                strValue = objOAData_992.ElectricityStandard_Period.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.OffPeak_Bill_Period) // RdSAP 1.04
                                        {
                                            if (objOAData_992.ElectricityOffPeak_Applicable)
                                            {
                                                strValue = objOAData_992.ElectricityOffPeak_Period.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Period_gas) // RdSAP 1.04
                                        {
                                            if (objOAData_992.Gas_Applicable)
                                            {
                                                strValue = objOAData_992.Gas_Period.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Period_community) // RdSAP 1.04
                                        {
                                            if (objOAData_992.Community_Applicable)
                                            {
                                                strValue = objOAData_992.Community_Period.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Period_other_fuel_1) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel1_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel1_Period.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Period_other_fuel_2) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel2_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel2_Period.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Period_other_fuel_3) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel3_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel3_Period.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Period_other_fuel_4) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel4_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel4_Period.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Charging_Method_electric) // RdSAP 1.04
                                        {
                                            if (objOAData_992.ElectricityStandard_Applicable)
                                            {
                                                // The charging methods for standard, off-peak and
                                                // gas tariffs are enum values turned into text.
                                                strValue = objOAData_992.ElectricityStandard_ChargingType.GetEnumString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.OffPeak_Bill_Charging_Method) // RdSAP 1.04
                                        {
                                            if (objOAData_992.ElectricityOffPeak_Applicable)
                                            {
                                                strValue = objOAData_992.ElectricityOffPeak_ChargingType.GetEnumString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Charging_Method_gas) // RdSAP 1.04
                                        {
                                            if (objOAData_992.Gas_Applicable)
                                            {
                                                strValue = objOAData_992.Gas_ChargingType.GetEnumString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Charging_Method_community) // RdSAP 1.04
                                        {
                                            // Community heating has no charging method here. When
                                            // applicable it is saved as Not Applicable.
                                            if (objOAData_992.Community_Applicable)
                                            {
                                                strValue = "Not Applicable";
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Charging_Method_other_fuel_1) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel1_Applicable)
                                            {
                                                // The other fuels use their cost type as the
                                                // charging method.
                                                strValue = objOAData_992.OtherFuel1_CostType.GetEnumString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Charging_Method_other_fuel_2) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel2_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel2_CostType.GetEnumString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Charging_Method_other_fuel_3) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel3_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel3_CostType.GetEnumString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Bill_Charging_Method_other_fuel_4) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel4_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel4_CostType.GetEnumString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Total_consumption_of_measured_fuel_electric) // RdSAP 1.04
                                        {
                                            if (objOAData_992.ElectricityStandard_Applicable)
                                            {
                                                // The consumption of each applicable tariff is saved
                                                // as its numeric text.
                                                strValue = objOAData_992.ElectricityStandard_EnergyUsed.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Total_consumption_of_measured_fuel_2_electric) // RdSAP 1.04
                                        {
                                            if (objOAData_992.ElectricityOffPeak_Applicable)
                                            {
                                                // Off-peak consumption is the sum of the high-rate
                                                // and low-rate amounts. For example, 1200.5 and 800
                                                // give 2000.5.
                                                double dblValue = objOAData_992.ElectricityOffPeak_HighRateEnergyUsed + objOAData_992.ElectricityOffPeak_LowRateEnergyUsed;
                                                strValue = dblValue.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Total_consumption_of_measured_fuel_gas) // RdSAP 1.04
                                        {
                                            if (objOAData_992.Gas_Applicable)
                                            {
                                                strValue = objOAData_992.Gas_EnergyUsed.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Total_consumption_of_measured_fuel_community) // RdSAP 1.04
                                        {
                                            if (objOAData_992.Community_Applicable)
                                            {
                                                strValue = objOAData_992.Community_EnergyUsed.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Total_consumption_of_measured_fuel_other_fuel_1) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel1_Applicable)
                                            {
                                                // The other fuels report their number of units
                                                // rather than an energy figure.
                                                strValue = objOAData_992.OtherFuel1_NoOfUnits.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Total_consumption_of_measured_fuel_other_fuel_2) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel2_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel2_NoOfUnits.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Total_consumption_of_measured_fuel_other_fuel_3) // RdSAP 1.04
                                        {
                                            if (objOAData_992.OtherFuel3_Applicable)
                                            {
                                                strValue = objOAData_992.OtherFuel3_NoOfUnits.ToString();
                                            }
                                        }
                                        else if (enmLinkedField == LinkedFieldRDSAP.Total_consumption_of_measured_fuel_other_fuel_4) // RdSAP 1.04
                                        {
                                             if (objOAData_992.OtherFuel4_Applicable)
                                             {
                                                strValue = objOAData_992.OtherFuel4_NoOfUnits.ToString();
                                             }
                                        }

                                        // The OA resolve step repeats the energy one. A lookup hit
                                        // stores its ValueId; otherwise ValueId 0 is stored with
                                        // the text kept in Value.
                                        if (!string.IsNullOrEmpty(strValue))
                                        {
                                            bFound = true;
                                            strMessage += objAttribute2.Name + "\n";

                                            objValue = objModule.FindLookupValue(objAttribute2.AttributeId, strValue);
                                            objDataAttribute.AttributeId = objAttribute2.AttributeId;
                                            if (objValue != null)
                                            {
                                                objDataAttribute.ValueId = objValue.ValueId;
                                            }
                                            else
                                            {
                                                objDataAttribute.ValueId = 0;
                                            }
                                            objDataAttribute.Value = strValue;
                                        }
                                    }
                                }

                                // Save if we have a match
                                if (bFound)
                                {
                                    // Insert Data
                                    intCountSaved++;

                                    // The columns the branches leave unset are filled here.
                                    // Property and survey type tie the row to the current survey,
                                    // and a zero DataAttributeId is set on the row for the insert.
                                    objDataAttribute.PropertyId = intPropertyId;
                                    objDataAttribute.DataAttributeId = 0;
                                    objDataAttribute.SurveyTypeId = CurrentSurveyType.SurveyTypeId;
                                    // New rows start with empty comments, not deleted, and with
                                    // DataChanged set to true.
                                    objDataAttribute.Comments = "";
                                    objDataAttribute.IsDeleted = false;
                                    objDataAttribute.DataChanged = true;

                                    // Ensure Save As New IS Applied
                                    objModule.DataAttributeId = 0;

                                    // Insert to Database
                                    objModule.SaveDataAttribute(objDataAttribute);
                                }
                            }
                        }
                    }

                    // Now Refill the List Box
                    await lvAttributes_Fill(null);

                    // Force reload of the Screen with New Values Applied
                    bInitialized = false;
                    // bInitialized is false only while ClearScreen runs, so code that checks the
                    // flag during the clear sees an uninitialised page. It is set back before the
                    // address list refresh.
                    ClearScreen();
                    bInitialized = true;

                    // Refresh Address List
                    AddressListRefresh_SelectedItem();
                }
                // bAbort is set only in the missing-data branch, so this chooses between the
                // failure reasons and the success count.
                if (bAbort)
                {
                    string strPart1 = "The Linked Values could NOT be Inserted for the following reasons:-";
                    string strPart2 = "";
                    // Each missing source adds its own bullet line, and the OA line appears only
                    // when OA was requested.
                    if (!bEnergyDataFound) { strPart2 += "●   Energy Data NOT Found.\n"; }
                    if (bUseOA && !bOADataFound) { strPart2 += "●   Occupancy Assessment Data NOT Found."; }

                    UserInterface.Alert(strPart1, strPart2, true);
                }
                else
                {
                    // Display Confirmation
                    string strPart1 = intCountSaved.ToString() + " Linked Values have been Successfully Inserted into this " + CurrentSurveyType.Description + ".\n";

                    // The success alert reports intCountSaved, the rows actually inserted.
                    // Attributes that were missing but got no value are not counted, so a report
                    // of zero is possible.
                    UserInterface.Alert(strPart1, true);
                }
            } 
        }
    }
}
