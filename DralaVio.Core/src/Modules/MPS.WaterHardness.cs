/*
 * Counts the distinct material names recorded for a property, maps a postcode's leading letters to
 * a water hardness band, and reads the attribute, value and component lookup tables. The lookup
 * helpers query the class's lookup stores through Find, then either sort the matches or return the
 * first one, or null when nothing matches. The material count pairs lookup attribute rows with the
 * data recorded for the current Property through FindDataAttribute, so Property must be set before
 * it is called. The hardness method reads only its argument and touches no stored data.
 */
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;
using Xamarin.Forms;

namespace DralaVio.Core.Modules
{
    public partial class MPS : ModuleBase<EntityMPS_DT_Attribute>
    {
        /// <summary>
        /// Counts distinct attribute names among the lookup attributes for LinkedFieldRDSAP 46 that
        /// have a data record for this property and survey type. For example, sorted names Brick,
        /// Brick, Stone, Timber, with records for both Bricks and Timber, trace as: Brick differs
        /// from "" so the count is 1, the second Brick matches and is skipped, Stone has no record,
        /// and Timber differs from Brick, giving 2.
        /// </summary>
        public int CalculateDifferentMaterials_Total(int intSurveyTypeId, bool bShowNonCore)
        {
            IList<EntityMPS_LUT_Attribute> lstLookupAttributes;

            // The count holds distinct names seen so far. The string holds the last name counted,
            // so equal names next to each other are counted once.
            var intDifferentMaterialsCount = 0;
            var strDifferentMaterialsGroup = "";

            // When bShowNonCore is true, every attribute linked to field 46 is taken. When it is
            // false, only those flagged IsMobile are taken.
            if (bShowNonCore)
            {
                // The sort by Name puts equal names next to each other. The compare against the
                // last counted name only removes duplicates because of this, so dropping the
                // OrderBy would count a name again each time it recurs.
                lstLookupAttributes =
                    objEntityMPS_LUT_Attribute.Find(f => f.LinkedFieldRDSAP == (LinkedFieldRDSAP)46)
                                              .OrderBy(o => o.Name)
                                              .ToList();
            }
            else
            {
                lstLookupAttributes =
                    objEntityMPS_LUT_Attribute.Find(f => f.LinkedFieldRDSAP == (LinkedFieldRDSAP)46 && f.IsMobile)
                                              .OrderBy(o => o.Name)
                                              .ToList();
            }

            // Inside this loop the name objEntityMPS_LUT_Attribute refers to the current list
            // item, not the class's lookup store of the same name.
            foreach (EntityMPS_LUT_Attribute objEntityMPS_LUT_Attribute in lstLookupAttributes)
            {
                // Looks up the record for the current Property's Id, the given survey type and
                // this attribute. Null means nothing is recorded for it.
                var objEntityMPS_DT_Attribute = FindDataAttribute(Property.Id, intSurveyTypeId, objEntityMPS_LUT_Attribute.AttributeId);

                // Attributes without a record are skipped and leave the last counted name
                // unchanged. A later row with the same name can still be counted if an earlier one
                // had no record.
                if (objEntityMPS_DT_Attribute != null)
                {
                    if (objEntityMPS_LUT_Attribute.Name != strDifferentMaterialsGroup)
                    {
                        strDifferentMaterialsGroup = objEntityMPS_LUT_Attribute.Name;
                        intDifferentMaterialsCount++;
                    }
                }
            }

            // Returns 0 when no matching attribute has a record, or when the lookup list is empty.
            return intDifferentMaterialsCount;
        }

        /// <summary>
        /// Returns a display string for the band whose prefix matches first, or "Unknown" when none
        /// matches. A null postcode throws at the Length check, since it is not guarded.
        /// </summary>
        public string CalculateWaterHardness(string strPostcode)
        {
            // Stays "Unknown" for empty, lower-case, space-prefixed or unlisted postcodes, because
            // each test is an exact, case-sensitive StartsWith with no trimming.
            var strValue = "Unknown";
            // Takes the single character at index 1, for example "1" from "B15". Inputs shorter
            // than two characters get an empty string, which avoids a Substring exception.
            var strSecondLetter = (strPostcode.Length >= 2) ? strPostcode.Substring(1, 1) : "";

            // The first true test in this chain wins. The one-letter areas G, B, L, M, E, N, S and
            // W are accepted only when the second character is a digit, so two-letter prefixes are
            // still reached. For example, "SA1" matches "SA" and is Soft, while "S1" fails every
            // two-letter test, then matches the S-plus-digit test and is Hard.
            if (strPostcode.StartsWith("AB")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("BD")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("BT")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("CA")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("CF")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("DD")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("DG")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("DH")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("DL")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("EH")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("EX")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("FK")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("G") && General.IsDigit(strSecondLetter)) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("HG")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("HS")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("IV")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("KA")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("KW")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("KY")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("LA")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("LL")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("ML")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("NP")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("PA")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("PH")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("PL")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("SA")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("SR")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("TD")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("TQ")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("TR")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("TS")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("YO")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("ZE")) strValue = "Soft (0-100ppm)";
            else if (strPostcode.StartsWith("B") && General.IsDigit(strSecondLetter)) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("BA")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("BB")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("BL")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("CH")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("CV")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("CW")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("DE")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("DY")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("FY")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("HD")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("HR")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("HX")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("IM")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("KT")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("L") && General.IsDigit(strSecondLetter)) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("LD")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("LE")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("LS")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("M") && General.IsDigit(strSecondLetter)) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("NE")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("PR")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("RH")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("SK")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("SY")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("TA")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("WA")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("WF")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("WN")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("WR")) strValue = "Slight (100-200ppm)";
            else if (strPostcode.StartsWith("AL")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("BH")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("BN")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("BR")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("BS")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("CB")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("CM")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("CO")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("CR")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("CT")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("DA")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("DN")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("DT")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("E") && General.IsDigit(strSecondLetter)) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("EC")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("EN")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("GL")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("GU")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("GY")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("HA")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("HP")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("HU")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("IG")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("IP")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("JE")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("LN")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("LU")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("ME")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("MK")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("N") && General.IsDigit(strSecondLetter)) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("NG")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("NN")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("NR")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("NW")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("PE")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("PO")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("RG")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("RM")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("S") && General.IsDigit(strSecondLetter)) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("SE")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("SG")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("SL")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("SM")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("SN")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("SO")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("SP")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("SS")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("ST")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("SW")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("TF")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("TN")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("TW")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("UB")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("W") && General.IsDigit(strSecondLetter)) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("WC")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("WD")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("WS")) strValue = "Hard (over 200ppm)";
            else if (strPostcode.StartsWith("WV")) strValue = "Hard (over 200ppm)";

            // Holds only one of the three band strings or "Unknown", which callers receive
            // verbatim.
            return strValue;
        }

		/// <summary>
		/// Returns the first lookup attribute whose AttributeId matches, or null when there is
		/// none. If several rows share the id, the first one in Find's result order is returned.
		/// </summary>
		public EntityMPS_LUT_Attribute FindLookupAttribute(int intLookupAttributeId)
		{
			var lstEntityMPS_LUT_Attribute = objEntityMPS_LUT_Attribute.Find(f => f.AttributeId == intLookupAttributeId);
			EntityMPS_LUT_Attribute objFoundAttribute = null;

			// The Count check lets an unmatched id return null instead of making First throw on an
			// empty list.
			if (lstEntityMPS_LUT_Attribute.Count > 0)
			{
				objFoundAttribute = lstEntityMPS_LUT_Attribute.First();
			}

			return objFoundAttribute;
		}

        /// <summary>
        /// Returns every lookup value for the attribute, sorted by ListOrder. An unknown id gives
        /// an empty list, not null.
        /// </summary>
        public IList<EntityMPS_LUT_Value> FindLookupValues(int intLookupAttributeId)
        {
            return objEntityMPS_LUT_Value.Find(f => f.AttributeId == intLookupAttributeId).OrderBy(o => o.ListOrder).ToList();
        }

        /// <summary>
        /// Finds the value whose Name equals strValue exactly, with a case-sensitive compare,
        /// within the given attribute. It returns the first match or null.
        /// </summary>
        public EntityMPS_LUT_Value FindLookupValue(int intLookupAttributeId, string strValue)
        {
            var lstEntityMPS_LUT_Value = objEntityMPS_LUT_Value.Find(f => f.AttributeId == intLookupAttributeId && f.Name == strValue);
            EntityMPS_LUT_Value objFoundValue = null;

            if (lstEntityMPS_LUT_Value.Count > 0)
            {
                objFoundValue = lstEntityMPS_LUT_Value.First();
            }

            return objFoundValue;
        }

        /// <summary>
        /// Returns all components for the attribute, sorted by Name. The result is empty when the
        /// id has no components.
        /// </summary>
        public IList<EntityMPS_LUT_Component> FindLookupComponents(int intLookupAttributeId)
        {
            return objEntityMPS_LUT_Component.Find(f => f.AttributeId == intLookupAttributeId).OrderBy(o => o.Name).ToList();
        }

        /// <summary>
        /// This overload also requires the component Name to equal strValue exactly. So the list
        /// holds only rows sharing that one name, and it is empty when nothing matches.
        /// </summary>
        public IList<EntityMPS_LUT_Component> FindLookupComponents(int intLookupAttributeId, string strValue)
        {
            return objEntityMPS_LUT_Component.Find(f => f.AttributeId == intLookupAttributeId && f.Name == strValue).OrderBy(o => o.Name).ToList();
        }
    }
}
