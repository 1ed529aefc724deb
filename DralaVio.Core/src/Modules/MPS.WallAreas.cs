/*
 * Filters housing-survey lookup attributes, tells which survey types show an elevation button, and
 * sums stored wall-area values. The attribute search first narrows lookup attributes by the mobile
 * and linked-field flags. It then keeps only those whose survey part resolves and that are
 * selected for the given survey type. The three calculations read data attributes for the current
 * Property.Id, so Property must be set before any of them is called. The insulated-wall percentage
 * builds on the total wall-area sum.
 */
#region Using Directives

using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace DralaVio.Core.Modules
{
    public partial class MPS : ModuleBase<EntityMPS_DT_Attribute>
    {
        #region Methods

        /// <summary>
        /// bShowNonCore widens the search to all attributes instead of only those with IsMobile
        /// set; bShowLinkedFieldsOnly further requires a nonzero LinkedFieldRDSAP. strSurveyType is
        /// not read in the body. The result keeps ListOrder order because the loop walks the sorted
        /// list.
        /// </summary>
        public IList<EntityMPS_LUT_Attribute> FindLookupAttributes_Housing(string strSurveyType, int intSurveyTypeId, bool bShowNonCore, bool bShowLinkedFieldsOnly = false)
        {
            IList<EntityMPS_LUT_Attribute> lstAttributes;

            if (bShowNonCore)
            {
                if (bShowLinkedFieldsOnly)
                {
                    lstAttributes = objEntityMPS_LUT_Attribute.Find(f => f.LinkedFieldRDSAP != 0).OrderBy(o => o.ListOrder).ToList();
                }
                else
                {
                    lstAttributes = objEntityMPS_LUT_Attribute.GetAll().OrderBy(o => o.ListOrder).ToList();
                }
            }
            else
            {
                if (bShowLinkedFieldsOnly)
                {
                    lstAttributes = objEntityMPS_LUT_Attribute.Find(f => f.LinkedFieldRDSAP != 0 && f.IsMobile == true).OrderBy(o => o.ListOrder).ToList();
                }
                else
                {
                    lstAttributes = objEntityMPS_LUT_Attribute.Find(f => f.IsMobile == true).OrderBy(o => o.ListOrder).ToList();
                }
            }
            // Whatever this query returns is cleared on the next line, so the list only serves as
            // the empty container the loop appends kept attributes to.
            IList<EntityMPS_LUT_Attribute> lstAttributesMain = objEntityMPS_LUT_Attribute.Find(f => f.AttributeId < -9999).OrderBy(o => o.ListOrder).ToList();

            lstAttributesMain.Clear();
            foreach (EntityMPS_LUT_Attribute objAttribute in lstAttributes)
            {
                bool mainRegularBool = true;

                // An attribute whose survey part FindLookupSurveyPart cannot resolve is skipped
                // entirely.
                var resultFindLookupSurveyPart = FindLookupSurveyPart(objAttribute.SurveyPartId);

                if (resultFindLookupSurveyPart == null)
                {
                    mainRegularBool = false;
                }

                if (mainRegularBool)
                {
                    // Only the count is checked, so an attribute appears once even if several
                    // selected-attribute rows match it.
                    IList<EntityMPS_LUT_SelectedAttribute> lstSelectedAttributes = objEntityMPS_LUT_SelectedAttribute.Find(f => f.SurveyTypeId == intSurveyTypeId && f.AttributeId == objAttribute.AttributeId);
                    if (lstSelectedAttributes.Count > 0) { lstAttributesMain.Add(objAttribute); }
                }
            }
            return lstAttributesMain;
        }
        public static bool IsSurveyType_EEM(EntityMPS_LUT_SurveyType surveyType) =>
            surveyType.IsOfType(strMPSSurveyType_EEM_External) ||
            surveyType.IsOfType(strMPSSurveyType_EEM_Internal);

        public static bool IsSurveyType_HRB(EntityMPS_LUT_SurveyType surveyType) => surveyType.IsOfType(strMPSSurveyType_HRB_EWM);

        public static bool IsSurveyType_PAS2035(EntityMPS_LUT_SurveyType surveyType) => surveyType.IsOfType(strMPSSurveyType_PAS2035_WHA);

        /// <summary>
        /// True if any one of the three survey-type checks matches.
        /// </summary>
        public static bool IsSurveyType_ShowElevationButton(EntityMPS_LUT_SurveyType surveyType) =>
            IsSurveyType_EEM(surveyType) ||
            IsSurveyType_HRB(surveyType) ||
            IsSurveyType_PAS2035(surveyType);

        public double CalculateExternalWallArea_Elevation(int intSurveyTypeId, int intSurveyPartId, bool bShowNonCore)
        {
            double dblValue = 0.00;
            IList<EntityMPS_LUT_Attribute> lstAttributes;
            EntityMPS_DT_Attribute objDataAttribute;

            if (bShowNonCore)
            {
                lstAttributes = objEntityMPS_LUT_Attribute.Find(f => f.SurveyPartId == intSurveyPartId && f.LinkedFieldRDSAP == (LinkedFieldRDSAP)31).OrderBy(o => o.ListOrder).ToList();
            }
            else
            {
                lstAttributes = objEntityMPS_LUT_Attribute.Find(f => f.SurveyPartId == intSurveyPartId && f.LinkedFieldRDSAP == (LinkedFieldRDSAP)31 && f.IsMobile == true).OrderBy(o => o.ListOrder).ToList();
            }
            foreach (EntityMPS_LUT_Attribute objAttribute in lstAttributes)
            {
                objDataAttribute = FindDataAttribute(Property.Id, intSurveyTypeId, objAttribute.AttributeId);
                if (objDataAttribute != null)
                {
                    dblValue = dblValue + Convert.ToDouble(objDataAttribute.Value);
                }
            }
            return dblValue;
        }
        /// <summary>
        /// Same summation as the elevation version but without the survey-part filter. With the
        /// same flags, it equals the elevation results added up over every survey part.
        /// </summary>
        public double CalculateExternalWallArea_Total(int intSurveyTypeId, bool bShowNonCore)
        {
            double dblValue = 0.00;
            IList<EntityMPS_LUT_Attribute> lstAttributes;
            EntityMPS_DT_Attribute objDataAttribute;

            if (bShowNonCore)
            {
                lstAttributes = objEntityMPS_LUT_Attribute.Find(f => f.LinkedFieldRDSAP == (LinkedFieldRDSAP)31).OrderBy(o => o.ListOrder).ToList();
            }
            else
            {
                lstAttributes = objEntityMPS_LUT_Attribute.Find(f => f.LinkedFieldRDSAP == (LinkedFieldRDSAP)31 && f.IsMobile == true).OrderBy(o => o.ListOrder).ToList();
            }

            foreach (EntityMPS_LUT_Attribute objAttribute in lstAttributes)
            {
                objDataAttribute = FindDataAttribute(Property.Id, intSurveyTypeId, objAttribute.AttributeId);
                if (objDataAttribute != null)
                {
                    dblValue = dblValue + Convert.ToDouble(objDataAttribute.Value);
                }

            }
            return dblValue;
        }
        public double CalculateInsulatedExternalWallPercentage_Total(int intSurveyTypeId, bool bShowNonCore)
        {
            EntityMPS_DT_Attribute objDataAttribute;
            double dblValue = 0.00;
            double dblValueInsulatedWall = 0.00;
            double dblValueExternalWall = 0.00;

            // The value of this fixed attribute id is taken as the insulated-wall figure; if no
            // data row exists, it stays 0.
            objDataAttribute = FindDataAttribute(Property.Id, intSurveyTypeId, 1009214);
            if (objDataAttribute != null)
            {
                dblValueInsulatedWall = Convert.ToDouble(objDataAttribute.Value);
            }

            dblValueExternalWall = CalculateExternalWallArea_Total(intSurveyTypeId, bShowNonCore);
            dblValue = dblValueInsulatedWall + dblValueExternalWall;

            // The external-wall total is measured against the combined figure. For example, an
            // insulated value of 20 and an external total of 60 pass 60 and 80 to
            // General.Percentage.
            return General.Percentage(dblValueExternalWall, dblValue);
        }

        #endregion
    }
}
