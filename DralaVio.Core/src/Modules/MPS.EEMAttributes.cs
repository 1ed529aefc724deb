/*
 * Builds the list of attribute lookup rows to offer for a survey, in two variants: one limited by
 * a chosen number of elevations, the other by a chosen number of rooms. Each method turns a
 * selection string into a count, loads attribute rows filtered by the core and linked-field flags
 * and sorted by ListOrder, then walks them in that order. An attribute is kept only if its survey
 * part is found, the part's name carries no numbered marker above the count, and a
 * selected-attribute row ties it to the given survey type. Both methods read the module's shared
 * lookup stores and keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;

using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
    public partial class MPS : ModuleBase<EntityMPS_DT_Attribute>
    {
        /// <summary>
        /// Returns the elevation-limited attribute list for one survey type, in ListOrder order,
        /// because the loop below appends rows in the order of the sorted query.
        /// </summary>
        public IList<EntityMPS_LUT_Attribute> FindLookupAttributes_EEM_EWI(string strElevations, int intSurveyTypeId, bool bShowNonCore, bool bShowLinkedFieldsOnly = false)
        {
            IList<EntityMPS_LUT_Attribute> lstAttributes = new List<EntityMPS_LUT_Attribute>();

            // Turns the selection text into the highest elevation number allowed; only exact
            // matches of the listed strings count.
            int intSetting = 0;
            if (strElevations == "Elevations = None") {
                intSetting = 0;
            }
            else if (strElevations == "Elevations = 1") {
                intSetting = 1;
            }
            else if (strElevations == "Elevations = 2") {
                intSetting = 2;
            }
            else if (strElevations == "Elevations = 3") {
                intSetting = 3;
            }
            else if (strElevations == "Elevations = 4") {
                intSetting = 4;
            }
            else {
                // Any other text, including null, allows up to elevation 5, so no part is removed
                // by its elevation marker.
                intSetting = 5;
            }

            IList<EntityMPS_LUT_Attribute> objFilteredAttributes;
            // With bShowNonCore false only rows with IsMobile set are loaded;
            // bShowLinkedFieldsOnly further keeps only rows whose LinkedFieldRDSAP is not zero.
            if (bShowNonCore) {
                if (bShowLinkedFieldsOnly) {
                    objFilteredAttributes = objEntityMPS_LUT_Attribute.Find(_x => _x.LinkedFieldRDSAP != 0).OrderBy(_o => _o.ListOrder).ToList();
                }
                else {
                    objFilteredAttributes = objEntityMPS_LUT_Attribute.GetAll().OrderBy(_o => _o.ListOrder).ToList();
                }
            }
            else {
                if (bShowLinkedFieldsOnly) {
                    objFilteredAttributes = objEntityMPS_LUT_Attribute.Find(_x => _x.LinkedFieldRDSAP != 0 && _x.IsMobile == true).OrderBy(_o => _o.ListOrder).ToList();
                }
                else {
                    objFilteredAttributes = objEntityMPS_LUT_Attribute.Find(_x => _x.IsMobile == true).OrderBy(_o => _o.ListOrder).ToList();
                }
            }

            bool bValid;
            foreach (EntityMPS_LUT_Attribute objAttribute in objFilteredAttributes) {
                bValid = true;

                EntityMPS_LUT_SurveyPart objSurveyPart = FindLookupSurveyPart(objAttribute.SurveyPartId);
                // An attribute whose survey part cannot be found is dropped rather than shown
                // without a part.
                if (objSurveyPart == null) {
                    bValid = false;
                }
                else {
                    // Example: with "Elevations = 2" the setting is 2, so parts named with
                    // "(Elevation 3)" to "(Elevation 5)" are dropped while "(Elevation 1)",
                    // "(Elevation 2)" and unmarked parts stay. The chain stops at the first marker
                    // found in the name.
                    if (objSurveyPart.Name.Contains("(Elevation 1)") && intSetting < 1) {
                        bValid = false;
                    }
                    else if (objSurveyPart.Name.Contains("(Elevation 2)") && intSetting < 2) {
                        bValid = false;
                    }
                    else if (objSurveyPart.Name.Contains("(Elevation 3)") && intSetting < 3) {
                        bValid = false;
                    }
                    else if (objSurveyPart.Name.Contains("(Elevation 4)") && intSetting < 4) {
                        bValid = false;
                    }
                    else if (objSurveyPart.Name.Contains("(Elevation 5)") && intSetting < 5) {
                        bValid = false;
                    }
                }

                if (bValid) {
                    // The attribute must also have at least one selected-attribute row for this
                    // survey type; otherwise it is skipped even if its part passed.
                    if (objEntityMPS_LUT_SelectedAttribute.Find(_ => _.SurveyTypeId == intSurveyTypeId && _.AttributeId == objAttribute.AttributeId).Count() > 0) {
                        lstAttributes.Add(objAttribute);
                    }
                }
            }

            return lstAttributes;
        }

        /// <summary>
        /// Room-limited counterpart of the elevation method: same loading, part and survey-type
        /// checks, but with room markers from 1 to 12.
        /// </summary>
        public IList<EntityMPS_LUT_Attribute> FindLookupAttributes_EEM_FTCH(string strRooms, int intSurveyTypeId, bool bShowNonCore, bool bShowLinkedFieldsOnly = false)
        {
            int intSetting = 0;
            // The selection is compared with the module's strRooms fields and one literal in turn,
            // and the first equal value sets the allowed room count.
            if (strRooms == strRooms0) {
                intSetting = 0;
            }
            else if (strRooms == strRooms1) {
                intSetting = 1;
            }
            else if (strRooms == strRooms2) {
                intSetting = 2;
            }
            else if (strRooms == strRooms3) {
                intSetting = 3;
            }
            else if (strRooms == strRooms4) {
                intSetting = 4;
            }
            else if (strRooms == strRooms5) {
                intSetting = 5;
            }
            else if (strRooms == strRooms6) {
                intSetting = 6;
            }
            else if (strRooms == strRooms7) {
                intSetting = 7;
            }
            else if (strRooms == "Rooms = 8") {
                intSetting = 8;
            }
            else if (strRooms == strRooms9) {
                intSetting = 9;
            }
            else if (strRooms == strRooms10) {
                intSetting = 10;
            }
            else if (strRooms == strRooms11) {
                intSetting = 11;
            }
            else {
                // Text that matches none of them allows up to room 12, so no part is dropped for
                // its room marker.
                intSetting = 12;
            }

            // Same four loading modes as the elevation method, chosen by bShowNonCore and
            // bShowLinkedFieldsOnly, always sorted by ListOrder.
            IList<EntityMPS_LUT_Attribute> objFilteredAttributes;
            if (bShowNonCore) {
                if (bShowLinkedFieldsOnly) {
                    objFilteredAttributes = objEntityMPS_LUT_Attribute.Find(_x => _x.LinkedFieldRDSAP != 0).OrderBy(_o => _o.ListOrder).ToList();
                }
                else {
                    objFilteredAttributes = objEntityMPS_LUT_Attribute.GetAll().OrderBy(_o => _o.ListOrder).ToList();
                }
            }
            else {
                if (bShowLinkedFieldsOnly) {
                    objFilteredAttributes = objEntityMPS_LUT_Attribute.Find(_x => _x.LinkedFieldRDSAP != 0 && _x.IsMobile == true).OrderBy(_o => _o.ListOrder).ToList();
                }
                else {
                    objFilteredAttributes = objEntityMPS_LUT_Attribute.Find(_x => _x.IsMobile == true).OrderBy(_o => _o.ListOrder).ToList();
                }
            }

            IList<EntityMPS_LUT_Attribute> lstAttributes = objEntityMPS_LUT_Attribute.Find(_x => _x.AttributeId < -9999).OrderBy(_o => _o.ListOrder).ToList();
            // Cleared at once, so the returned list holds only the attributes the loop adds.
            lstAttributes.Clear();

            bool bValid;
            foreach (EntityMPS_LUT_Attribute objAttribute in objFilteredAttributes) {
                bValid = true;

                EntityMPS_LUT_SurveyPart objSurveyPart = FindLookupSurveyPart(objAttribute.SurveyPartId);
                if (objSurveyPart == null) {
                    bValid = false;
                }
                else {
                    // Example: with a setting of 3, a part named with "(Room 4)" is dropped while
                    // "(Room 2)" is kept. "(Room 1)" needs the closing bracket, so it does not
                    // match a "(Room 10)" name.
                    if (objSurveyPart.Name.Contains("(Room 1)") && intSetting < 1) {
                        bValid = false;
                    } 
                    else  if (objSurveyPart.Name.Contains("(Room 2)") && intSetting < 2) {
                        bValid = false;
                    } 
                    else  if (objSurveyPart.Name.Contains("(Room 3)") && intSetting < 3) {
                        bValid = false;
                    } 
                    else  if (objSurveyPart.Name.Contains("(Room 4)") && intSetting < 4) {
                        bValid = false;
                    } 
                    else  if (objSurveyPart.Name.Contains("(Room 5)") && intSetting < 5) {
                        bValid = false;
                    } 
                    else  if (objSurveyPart.Name.Contains("(Room 6)") && intSetting < 6) {
                        bValid = false;
                    } 
                    else  if (objSurveyPart.Name.Contains("(Room 7)") && intSetting < 7) {
                        bValid = false;
                    } 
                    else  if (objSurveyPart.Name.Contains("(Room 8)") && intSetting < 8) {
                        bValid = false;
                    } 
                    else  if (objSurveyPart.Name.Contains("(Room 9)") && intSetting < 9) {
                        bValid = false;
                    } 
                    else  if (objSurveyPart.Name.Contains("(Room 10)") && intSetting < 10) {
                        bValid = false;
                    } 
                    else  if (objSurveyPart.Name.Contains("(Room 11)") && intSetting < 11) {
                        bValid = false;
                    } 
                    else  if (objSurveyPart.Name.Contains("(Room 12)") && intSetting < 12) {
                        bValid = false;
                    } 
                }

                if (bValid) {
                    // As in the elevation method, an attribute with no selected-attribute row for
                    // this survey type is left out.
                    if (objEntityMPS_LUT_SelectedAttribute.Find(_ => _.SurveyTypeId == intSurveyTypeId && _.AttributeId == objAttribute.AttributeId).Count() > 0) {
                        lstAttributes.Add(objAttribute);
                    }
                }
            }

            // May be empty when nothing passes all three checks; an empty list is returned, never
            // null.
            return lstAttributes;
        }

    }
}
