/*
 * Builds the list of lookup attributes that a survey type uses, and hides attributes that belong
 * to elevations beyond the requested count. Each method turns an elevation label into a number. It
 * then loads attribute rows ordered by ListOrder: every row, or only mobile rows, optionally
 * limited to rows with a nonzero LinkedFieldRDSAP. Next it looks up each row's survey part and
 * drops parts marked for a higher elevation. Finally it keeps only attributes that have a
 * selected-attribute row for the survey type. The HRB_EWM variant recognises up to ten elevations
 * and looks up the part for every attribute, while the PAS2035_WHA variant caps at six and reuses
 * the previous part while consecutive attributes share a part id.
 */
using DralaVio.Access.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DralaVio.Core.Modules
{
    public partial class MPS : ModuleBase<EntityMPS_DT_Attribute>
    {
        /// <summary>
        /// Finds the attributes for the type of survey
        /// </summary>
        /// <param name="strElevations">Number of elevations</param>
        /// <param name="intSurveyTypeId">Type of the survey</param>
        /// <param name="bShowNonCore">Should we show optional or needed attributes</param>
        /// <returns>List of attributes</returns>
        public IList<EntityMPS_LUT_Attribute> FindLookupAttributes_HRB_EWM(
            string strElevations, int intSurveyTypeId, bool bShowNonCore, bool bShowLinkedFieldsOnly = false)
        {
            IList<EntityMPS_LUT_SelectedAttribute> colSelectedAttributes;
            int intElevationValue;
            // The elevation count comes from exact, case-sensitive comparison of the label text,
            // so "Elevations = 2" gives 2, and any label not matched below, including null, falls
            // through to the final else.
            if (strElevations == "Elevations = None")
            {
                intElevationValue = 0;
            }
            else if (strElevations == "Elevations = 1")
            {
                intElevationValue = 1;
            }
            else if (strElevations == "Elevations = 2")
            {
                intElevationValue = 2;
            }
            else if (strElevations == "Elevations = 3")
            {
                intElevationValue = 3;
            }
            else if (strElevations == "Elevations = 4")
            {
                intElevationValue = 4;
            }
            else if (strElevations == "Elevations = 5")
            {
                intElevationValue = 5;
            }
            else if (strElevations == "Elevations = 6")
            {
                intElevationValue = 6;
            }
            else if (strElevations == strElevationsHRB7)
            {
                // Labels for seven to nine elevations are compared against class fields rather
                // than literals.
                intElevationValue = 7;
            }
            else if (strElevations == strElevationsHRB8)
            {
                intElevationValue = 8;
            }
            else if (strElevations == strElevationsHRB9)
            {
                intElevationValue = 9;
            }
            else
            {
                // Any unrecognised label counts as ten elevations, so no elevation-marked part is
                // hidden.
                intElevationValue = 10;
            }

            IList<EntityMPS_LUT_Attribute> list;
            // bShowNonCore takes attributes regardless of IsMobile, otherwise only rows with
            // IsMobile true are used, and bShowLinkedFieldsOnly further keeps only rows whose
            // LinkedFieldRDSAP is nonzero. Every branch sorts by ListOrder, which fixes the order
            // of the returned list.
            if (bShowNonCore)
            {
                if (bShowLinkedFieldsOnly)
                {
                    list = objEntityMPS_LUT_Attribute.Find(f => f.LinkedFieldRDSAP != 0).OrderBy(o => o.ListOrder).ToList();
                }
                else
                {
                    list = objEntityMPS_LUT_Attribute.GetAll().OrderBy(o => o.ListOrder).ToList();
                }
            }
            else
            {
                if (bShowLinkedFieldsOnly)
                {
                    list = objEntityMPS_LUT_Attribute.Find(f => f.LinkedFieldRDSAP != 0 && f.IsMobile == true).OrderBy(o => o.ListOrder).ToList();
                }
                else
                {
                    list = objEntityMPS_LUT_Attribute.Find(f => f.IsMobile == true).OrderBy(o => o.ListOrder).ToList();
                }
            }

            IList<EntityMPS_LUT_Attribute> colNewMultipleAttributes = objEntityMPS_LUT_Attribute.Find(f => f.AttributeId < -9999).OrderBy(o => o.ListOrder).ToList();
            // Emptied straight after it is built, so the result holds only the attributes added in
            // the loop below.
            colNewMultipleAttributes.Clear();

            foreach (EntityMPS_LUT_Attribute objAttribute in list)
            {
                bool bShow = true;
                // The survey part is looked up again for each attribute, and a missing part hides
                // the attribute.
                EntityMPS_LUT_SurveyPart objSurveyPart = FindLookupSurveyPart(objAttribute.SurveyPartId);
                // A part whose name contains "(Elevation N)" is hidden when fewer than N
                // elevations were requested. With "Elevations = 2", a part named "Walls (Elevation
                // 3)" is dropped and "Walls (Elevation 2)" is kept, and names without a marker
                // always pass. The closing parenthesis stops "(Elevation 1)" from matching
                // "(Elevation 10)".
                if (objSurveyPart == null)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 1)") && intElevationValue < 1)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 2)") && intElevationValue < 2)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 3)") && intElevationValue < 3)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 4)") && intElevationValue < 4)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 5)") && intElevationValue < 5)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 6)") && intElevationValue < 6)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 7)") && intElevationValue < 7)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 8)") && intElevationValue < 8)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 9)") && intElevationValue < 9)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 10)") && intElevationValue < 10)
                {
                    bShow = false;
                }

                if (bShow)
                {
                    // The attribute is kept when at least one selected-attribute row links it to
                    // this survey type, and several matching rows still add it only once.
                    colSelectedAttributes = objEntityMPS_LUT_SelectedAttribute
                        .Find(f => (f.SurveyTypeId == intSurveyTypeId && f.AttributeId == objAttribute.AttributeId));
                    if (colSelectedAttributes.Count > 0)
                    {
                        colNewMultipleAttributes.Add(objAttribute);
                    }
                }
            }
            // Returned in ListOrder order, and empty when nothing matches.
            return colNewMultipleAttributes;
        }



        /// <summary>
        /// Finds the attributes for the type of survey. PAS2035 and WHA use this function so, we have both types of 
        /// Attribute Id in one column
        /// </summary>
        /// <param name="strElevations">Number of elevations</param>
        /// <param name="intSurveyTypeId">Type of the survey</param>
        /// <param name="bShowNonCore">Should we show optional or needed attributes</param>
        /// <returns>List of attributes</returns>
        public IList<EntityMPS_LUT_Attribute> FindLookupAttributes_PAS2035_WHA(
            string strElevations, int intSurveyTypeId, bool bShowNonCore, bool bShowLinkedFieldsOnly = false)
        {
            IList<EntityMPS_LUT_SelectedAttribute> colSelectedAttributes;
            EntityMPS_LUT_SurveyPart objSurveyPart = null;

            int intElevationValue;
            int intSurveyPartId;
            // Part id of the last lookup, used as a one-entry cache for objSurveyPart across loop
            // iterations.
            int intSurveyPartIdTemp = 0;

            IList<EntityMPS_LUT_Attribute> list;

            IList<EntityMPS_LUT_Attribute> colNewAttribute = new List<EntityMPS_LUT_Attribute>();
            int intAttributeId;

            intAttributeId = 0;

            // Only six elevations are recognised here, and any other label, including null, counts
            // as six.
            if (strElevations == "Elevations = None")
            {
                intElevationValue = 0;
            }
            else if (strElevations == "Elevations = 1")
            {
                intElevationValue = 1;
            }
            else if (strElevations == "Elevations = 2")
            {
                intElevationValue = 2;
            }
            else if (strElevations == "Elevations = 3")
            {
                intElevationValue = 3;
            }
            else if (strElevations == "Elevations = 4")
            {
                intElevationValue = 4;
            }
            else if (strElevations == "Elevations = 5")
            {
                intElevationValue = 5;
            }
            else
            {
                intElevationValue = 6;
            }


            // Source selection matches FindLookupAttributes_HRB_EWM: non-core includes non-mobile
            // rows, and linked-only requires a nonzero LinkedFieldRDSAP, sorted by ListOrder.
            if (bShowNonCore)
            {
                if (bShowLinkedFieldsOnly)
                {
                    list = objEntityMPS_LUT_Attribute.Find(f => f.LinkedFieldRDSAP != 0).OrderBy(o => o.ListOrder).ToList();
                }
                else
                {
                    list = objEntityMPS_LUT_Attribute.GetAll().OrderBy(o => o.ListOrder).ToList();
                }
            }
            else
            {
                if (bShowLinkedFieldsOnly)
                {
                    list = objEntityMPS_LUT_Attribute.Find(f => f.LinkedFieldRDSAP != 0 && f.IsMobile == true).OrderBy(o => o.ListOrder).ToList();
                }
                else
                {
                    list = objEntityMPS_LUT_Attribute.Find(f => f.IsMobile == true).OrderBy(o => o.ListOrder).ToList();
                }
            }

            foreach (EntityMPS_LUT_Attribute objAttribute in list)
            {
                intSurveyPartId = objAttribute.SurveyPartId;
                intAttributeId = objAttribute.AttributeId;
                // The lookup is skipped while consecutive attributes share a SurveyPartId, and
                // objSurveyPart from the previous iteration is reused. Because the list is ordered
                // by ListOrder and not by part, a part id that reappears later is looked up again,
                // so ids 5, 5, 7, 5 cause three lookups.
                if (intSurveyPartId != intSurveyPartIdTemp)
                {
                    intSurveyPartIdTemp = intSurveyPartId;
                    objSurveyPart = FindLookupSurveyPart(intSurveyPartId);
                }
                bool bShow = true;
                // Only markers up to "(Elevation 6)" are checked, so a part marked "(Elevation 7)"
                // or higher is never hidden by the elevation count.
                if (objSurveyPart == null)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 1)") && intElevationValue < 1)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 2)") && intElevationValue < 2)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 3)") && intElevationValue < 3)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 4)") && intElevationValue < 4)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 5)") && intElevationValue < 5)
                {
                    bShow = false;
                }
                else if (objSurveyPart.Name.Contains("(Elevation 6)") && intElevationValue < 6)
                {
                    bShow = false;
                }

                if (bShow)
                {
                    // intAttributeId holds the current attribute's id for the query, and the
                    // attribute is kept when any selected-attribute row matches it and the survey
                    // type.
                    colSelectedAttributes = objEntityMPS_LUT_SelectedAttribute
                          .Find(f => (f.SurveyTypeId == intSurveyTypeId
                          && f.AttributeId == intAttributeId));
                    if (colSelectedAttributes.Count > 0)
                    {
                        colNewAttribute.Add(objAttribute);
                    }
                }
            }
            // Attributes appear in ListOrder order, and the list is empty when no attribute passes
            // both filters.
            return colNewAttribute;
        }


    }
}
