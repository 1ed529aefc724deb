/*
 * Validation and lookup helpers for RdSAP 9.94 assessments, forming part of the RdSAP_994 module
 * class. The instance methods build the photograph checklist for the current Property by merging
 * the fixed category lists from CreatePhotographsList with the property's Energy attachments. They
 * also load and save one attachment at a time through the shared objEntityAttachment and
 * intAttachmentId fields, which LoadDataAttachment or SetDataAttachment set before
 * SaveDataAttachment writes them. FindCountryAndRegion looks a postcode up in postcode data that
 * it opens and closes around its queries. The static methods turn survey answers into codes, fuel
 * names and pass/fail range checks by exact string or substring matching, so their inputs must
 * match the expected wording and case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
	//Holds procedures for RdSAP 9.94
	//===============================
	public partial class RdSAP_994 : ModuleBase
	{
		//VALIDATION CONTROLS
		public List<String> GetPhotographsList(EPCPhotoType intPhotoType = EPCPhotoType.All)
		{
			// Builds the flat list a photograph picker shows. For All it starts with strPhotoNew,
			// then gives each of the four categories as a numbered heading with its count,
			// followed by its entries. For a single category it returns only that category's
			// entries, with no heading. For example, five mandatory entries give the heading "1.
			// MANDATORY PHOTOGRAPHS (5)".
			var Photographs = new List<String>() ;
			string strPhotoDescription;
			int intPhotosCount;
			string strHeading;
			List<string> Photographs_Category;
			List<String> FileList;
			List<String> UserDefinedPhotographsList = new List<String>();

			// Every predefined description across all categories. An attachment whose description
			// equals one of these counts as a predefined photograph, not a user-defined one.
			Photographs = CreatePhotographsList(EPCPhotoType.All);

			if (intPhotoType == EPCPhotoType.All) 
			{
				UserDefinedPhotographsList.Add(strPhotoNew);
				
				// GetPhotographsCount calls back into this method with a single category, which
				// builds no headings and so ends the recursion. The count is that category's
				// number of entries.
				intPhotosCount = GetPhotographsCount(EPCPhotoType.Mandatory);
				strHeading = "1.  MANDATORY PHOTOGRAPHS" + " (" + intPhotosCount.ToString() + ")";
				UserDefinedPhotographsList.Add(strHeading);
			}

			if (intPhotoType == EPCPhotoType.All || intPhotoType == EPCPhotoType.Mandatory)
			{
				// Entries appear in the order CreatePhotographsList returns them.
				Photographs_Category = CreatePhotographsList(EPCPhotoType.Mandatory);
				UserDefinedPhotographsList.AddRange(Photographs_Category);
			}

			if (intPhotoType == EPCPhotoType.All) 
			{
				intPhotosCount = GetPhotographsCount(EPCPhotoType.Applicable);
				strHeading =  "2.  APPLICABLE PHOTOGRAPHS" + " (" + intPhotosCount.ToString() + ")";
				UserDefinedPhotographsList.Add(strHeading);
			}

			if (intPhotoType == EPCPhotoType.All || intPhotoType == EPCPhotoType.Applicable)
			{
				Photographs_Category = CreatePhotographsList(EPCPhotoType.Applicable);
				UserDefinedPhotographsList.AddRange(Photographs_Category);
			}

			if (intPhotoType == EPCPhotoType.All) 
			{
				intPhotosCount = GetPhotographsCount(EPCPhotoType.Optional);
				strHeading =  "3.  OPTIONAL PHOTOGRAPHS" + " (" + intPhotosCount.ToString() + ")";
				UserDefinedPhotographsList.Add(strHeading);
			}

			if (intPhotoType == EPCPhotoType.All || intPhotoType == EPCPhotoType.Optional)
			{
				Photographs_Category = CreatePhotographsList(EPCPhotoType.Optional);
				UserDefinedPhotographsList.AddRange(Photographs_Category);
			}

			if (intPhotoType == EPCPhotoType.All) 
			{
				// For the user-defined heading, the count runs the attachment query and filter
				// below a second time, so the number equals the entries that follow it.
				intPhotosCount = GetPhotographsCount(EPCPhotoType.UserDefined);
				strHeading =  "4.  USER DEFINED PHOTOGRAPHS" + " (" + intPhotosCount.ToString() + ")";
				UserDefinedPhotographsList.Add(strHeading);
			}
			
			if (intPhotoType == EPCPhotoType.All || intPhotoType == EPCPhotoType.UserDefined)
			{
				FileList = new List<String>();
				// Descriptions of the current property's non-deleted Energy attachments, in
				// AttachmentId order.
				FileList = FindDataAttachment().Select(o => o.Description).ToList();
				
				foreach (var strFile in FileList)
				{
					// An attachment is listed only if its description equals none of the
					// predefined entries, compared exactly and case-sensitively. Descriptions are
					// not compared with each other, so two attachments with the same description
					// both appear.
					bool bAlreadyListed = false;
					strPhotoDescription = strFile;

					//Check to see if details already exist in Photographs list
					foreach (var strPhotograph in Photographs)
					{
						if (strPhotograph == strPhotoDescription) { bAlreadyListed = true; }
					}

					if (bAlreadyListed == false) { UserDefinedPhotographsList.Add(strPhotoDescription); }
				}

			}

			return UserDefinedPhotographsList;
		}

		public int GetPhotographsCount(EPCPhotoType intPhotoType = EPCPhotoType.All)
		{
			// Counts the entries GetPhotographsList returns for the same argument. With All, the
			// result also includes strPhotoNew and the four headings, so it is five more than the
			// sum of the four category counts.
			var PhotographsList = GetPhotographsList(intPhotoType);
			return PhotographsList.Count;
		}

		/// <summary>
		/// The EPC photographs of this property are its attachments of type "Energy".
		/// </summary>
		public IList<EntityAttachment> FindDataAttachment()
		{
			// Only the current Property's attachments are returned. Ordering by AttachmentId makes
			// the first match found in LoadDataAttachment the one with the lowest id.
			return objAccessAttachment.Find(f => f.PropertyId == Property.Id && f.AttachmentType == "Energy" && f.IsDeleted == false).OrderBy(o => o.AttachmentId).ToList();
		}

		/// <summary>
		/// Makes the photograph with this description the current one, or a new photograph with
		/// it when there is none yet.
		/// </summary>
		public void LoadDataAttachment(ref EntityAttachment objData, string strDescription)
		{
			// If several attachments share the description, the one with the lowest AttachmentId
			// is picked.
			objData = FindDataAttachment().FirstOrDefault(o => o.Description == strDescription);

			if (objData == null)
			{
				// The new entity is only held in memory here; it reaches the data store when
				// SaveDataAttachment inserts it.
				objData = new EntityAttachment { PropertyId = Property.Id, FileName = "", Description = strDescription, FileType = "Image", AttachmentType = "Energy" };
			}

			objEntityAttachment = objData;
			// SaveDataAttachment chooses between update and insert from this id, so the id and
			// objEntityAttachment are set together here.
			intAttachmentId = objData.AttachmentId;
		}

		public EntityAttachment GetDataAttachment()
		{
			// Returns the shared entity last set by LoadDataAttachment or SetDataAttachment.
			return objEntityAttachment;
		}

		public void SetDataAttachment(EntityAttachment objData)
		{
			// Only the entity is replaced. intAttachmentId keeps the id from the last load or
			// save, and SaveDataAttachment copies that id onto this entity before writing.
			objEntityAttachment = objData;
		}

		/// <summary>
		/// Inserts the current photograph the first time, and updates it after that.
		/// </summary>
		public bool SaveDataAttachment()
		{
			// Stamps the stored id onto the entity first, so an entity passed to SetDataAttachment
			// is written to the record that was loaded, whatever id it carried itself.
			objEntityAttachment.AttachmentId = intAttachmentId;
			// Local time of the save.
			objEntityAttachment.ModifiedOn = DateTime.Now;

			// Updates only when the id is positive and a record with that id still exists. A zero
			// or negative id, or a record no longer found, leads to an insert instead.
			if (intAttachmentId > 0 && objAccessAttachment.Exists(f => f.AttachmentId == intAttachmentId))
			{
				objAccessAttachment.Update(objEntityAttachment);
			}
			else
			{
				objAccessAttachment.Insert(objEntityAttachment);
				// Keeps the id found on the entity after Insert, so that a later save of the same
				// photograph can take the update path.
				intAttachmentId = objEntityAttachment.AttachmentId;
			}

			// The result is true on every path that returns.
			return true;
		}

		public string FindPhotographCategory(string strPhotoDescription)
		{
			// Searches the categories in the order Mandatory, Applicable, Optional, UserDefined
			// and stops at the first whose list holds the exact description. A description in none
			// of them yields the empty string. Each category list is rebuilt from scratch, so the
			// user-defined step queries the attachments again.
			string strPhotoType = "";
			bool bFound = false;

			foreach (String strPhotograph in GetPhotographsList(EPCPhotoType.Mandatory))
			{
				if (strPhotoDescription == strPhotograph) { bFound = true; strPhotoType = strPhotoType_Mandatory;}
			}
			
			if (bFound == false)
			{
				foreach (String strPhotograph in GetPhotographsList(EPCPhotoType.Applicable))
				{
					if (strPhotoDescription == strPhotograph) { bFound = true; strPhotoType = strPhotoType_Applicable; }
				}
			}
			
			if (bFound == false)
			{
				foreach (String strPhotograph in GetPhotographsList(EPCPhotoType.Optional))
				{
					if (strPhotoDescription == strPhotograph) { bFound = true; strPhotoType = strPhotoType_Optional; }
				}
			}
			
			if (bFound == false)
			{
				// User-defined entries are attachment descriptions absent from the predefined
				// lists, so a match here means the description is not predefined.
				foreach (String strPhotograph in GetPhotographsList(EPCPhotoType.UserDefined))
				{
					if (strPhotoDescription == strPhotograph) { bFound = true; strPhotoType = strPhotoType_UserDefined; }
				}
			}

			return strPhotoType;
		}

		//Get 'Related Party Details' From Code Passed In
		//===============================================
		public static string GetRPDText(int intRPD)
		{
			// Codes 1 to 7 map to fixed texts. Any other code, including 0 or a negative value,
			// returns strNotRecorded.
			string strText = strNotRecorded;

			if (intRPD == 1) { strText = "No related party"; }
			else if (intRPD == 2) { strText = "Relative of homeowner or of occupier of the property"; }
			else if (intRPD == 3) { strText = "Residing at the property"; }
			else if (intRPD == 4) { strText = "Financial interest in the property"; }
			else if (intRPD == 5) { strText = "Owner or Director of the organisation dealing with the property transaction"; }
			else if (intRPD == 6) { strText = "Employed by the professional dealing with the property transaction"; }
			else if (intRPD == 7) { strText = "Relative of the professional dealing with the property transaction"; }

			return strText;
		}

		public static int GetRPDCode(string strRPD)
		{
			// Inverse of GetRPDText: the text must equal one of the seven texts exactly, case
			// included, or the result is 0, which also covers null. For example, "Residing at the
			// property" gives 3, and GetRPDText(3) gives that text back.
			int intCode = 0;

			if (strRPD == "No related party") { intCode = 1; }
			else if (strRPD == "Relative of homeowner or of occupier of the property") { intCode = 2; }
			else if (strRPD == "Residing at the property") { intCode = 3; }
			else if (strRPD == "Financial interest in the property") { intCode = 4; }
			else if (strRPD == "Owner or Director of the organisation dealing with the property transaction") { intCode = 5; }
			else if (strRPD == "Employed by the professional dealing with the property transaction") { intCode = 6; }
			else if (strRPD == "Relative of the professional dealing with the property transaction") { intCode = 7; }

			return intCode;
		}

		//Country and Region
		//==================
		public static bool IsCountryEngland()
		{
			// These four checks read the static strRegion field. Inside FindCountryAndRegion, the
			// ref parameter of the same name hides that field, so a lookup there changes the
			// caller's variable and not what these methods see.
			return (strRegion == strCountry_England);
		}

		public static bool IsCountryWales()
		{
			return (strRegion == strCountry_Wales);
		}

		public static bool IsCountryScotland()
		{
			return (strRegion == strCountry_Scotland);
		}

		public static bool IsCountryNI()
		{
			return (strRegion == strCountry_NI);
		}

		//Find Country and Region from Postcode
		//=====================================
		public void FindCountryAndRegion(string strPostcode, ref string strCountry, ref string strRegion)
		{
			EntityPCDF_Postcodes details = null;

			IList<EntityPCDF_Postcodes> lstResultData;
			string[] strLine;
			string strFirstTwoLetters;
			bool bDataFound = false;

			//Clean up postcode
			strLine = strPostcode.Split(' ');
			// Only the text before the first space is used, so "AB1 2CD" becomes "AB1". A postcode
			// with no space is kept whole.
			strPostcode = strLine[0];

			//Country and Region not known by default
			strCountry = "UNKNOWN";
			// Callers get UNKNOWN in both outputs when neither lookup finds a row. The postcode
			// data is opened next and closed at the end of the method.
			strRegion = "UNKNOWN";

			//Access to postcode data
			OpenData_PCDFPostcodes();

			//Try and find data with full postcode
			lstResultData = objAccessPCDF_Postcodes.Find(f => f.Postcode == strPostcode);

			// The first lookup is an exact match on the whole outward part.
			if (lstResultData.Count > 0)
			{
				bDataFound = true;
			}
			else
			{
				//Try and find data with front part of postcode
				strFirstTwoLetters = strPostcode.Length > 1 ? strPostcode.Substring(1, 1) : "";
				
				// Falls back to the area letters, where the second character decides whether the
				// area has one letter or two. "AB1" has 'B' second, so "AB" is tried; "B1" has '1'
				// second, so "B" is tried. A one-character postcode gives an empty string, which
				// Contains reports as found, so it takes the one-letter branch.
				if ("0123456789".Contains(strFirstTwoLetters))
				{
					strPostcode = General.Left(strPostcode, 1);
				}
				else
				{
					strPostcode = General.Left(strPostcode, 2);
				}

				lstResultData = objAccessPCDF_Postcodes.Find(f => f.Postcode == strPostcode);

				bDataFound = lstResultData.Count > 0;
			}


			//Return the country and region
			if (bDataFound == true)
			{
				// Only the first matching row is used; its Country and Region go back through the
				// ref parameters.
				details = lstResultData.First();
				strCountry = details.Country;
				strRegion = details.Region;
			}

			//Close access to postcode data
			CloseData_PCDFPostcodes();
		}

		//Analysis Type
		//=============
		public static bool IsAnalysisType_EPC(string strAnalysisType)
		{
			// True for plain EPC and for each combined EPC type.
			return ((strAnalysisType == strAnalysisType_EPC) || 
					(strAnalysisType == strAnalysisType_EPCandSCS) || 
					(strAnalysisType == strAnalysisType_EPCandECO) ||
					(strAnalysisType == strAnalysisType_EPCandOther));
		}
		public static bool IsAnalysisType_NonEPC(string strAnalysisType)
		{
			// Covers the three non-EPC types. A value in neither list makes both analysis type
			// checks false.
			return ((strAnalysisType == strAnalysisType_SCS) || 
					(strAnalysisType == strAnalysisType_ECO) ||
					(strAnalysisType == strAnalysisType_Other));
		}

		//Dwelling Type
		//=============
		public static bool IsDwellingTypeHouseOrBungalow(string strDwellingType1)
		{
			// Exact, case-sensitive matches against the main dwelling type text; null returns
			// false.
			return (strDwellingType1 == "House" || strDwellingType1 == "Bungalow");
		}

		public static bool IsDwellingTypeFlatOrMaisonette(string strDwellingType1)
		{
			return (strDwellingType1 == "Flat" || strDwellingType1 == "Maisonette");

		}

		public static bool IsDwellingTypeParkHome(string strDwellingType1)
		{
			return (strDwellingType1 == "Park Home");
		}

		public static bool IsPartyWallRequired(string strPartyWallConstruction)
		{
			// IsFloorPWLengthValid checks lengths only when this returns true, which happens when
			// General.EqualsString returns false for strNotRecorded, strNotApplicable and
			// strWallConstruction_Pre992.
			return (!General.EqualsString(strPartyWallConstruction, strNotRecorded, strNotApplicable, strWallConstruction_Pre992));
		}

		//Walls
		//=====
		public static bool IsWindowsNonTypical(string strWindowAreaMain)
		{
			return General.EqualsString(strWindowAreaMain, "Much Less than Typical", "Much Greater than Typical");
		}

		public static bool IsWindowsMeasured(string strWindowAreaMain, bool bDoubleGlazingMultipleMain)
		{
			// Windows count as measured when the main area is one of the two non-typical answers
			// or bDoubleGlazingMultipleMain is set. The single | evaluates both sides but gives
			// the same result as ||.
			return (General.EqualsString(strWindowAreaMain, "Much Less than Typical", "Much Greater than Typical") | bDoubleGlazingMultipleMain);
		}

		public static bool IsDoorsUValueValid(Double dblDoorsUValue)
		{
			// Inclusive range 0.01 to 3.0. NaN fails both comparisons and is rejected, as in the
			// other direct range checks below.
			return (dblDoorsUValue >= 0.01 && dblDoorsUValue <= 3.0);
		}

		//Floor and Room in Roof Dimensions
		//=================================
		public static bool IsFloorAreaValid(Double dblFloorArea)
		{
			// Inclusive range 0.01 to 999, so 0 is rejected.
			return (dblFloorArea >= 0.01 && dblFloorArea <= 999);
		}

		public static bool IsFloorHeightValid(Double dblFloorHeight)
		{
			// Inclusive range 1 to 9: 0.9 fails and 9.0 passes.
			return (dblFloorHeight >= 1 && dblFloorHeight <= 9);
		}

		public static bool IsFloorPerimeterValid(Double dblFloorPerimeter)
		{
			return (dblFloorPerimeter >= 0.01 && dblFloorPerimeter <= 999);
		}

		public static bool IsFloorPWLengthValid(Int16 intNoOfStoreys,
												string strPartyWallConstruction,
												Double dblGroundFloorPWLength,
												Double dblFirstFloorPWLength,
												Double dblSecondFloorPWLength,
												Double dblThirdFloorPWLength,
												Double dblFourthFloorPWLength,
												Double dblFifthFloorPWLength,
												Double dblSixthFloorPWLength,
												Double dblSeventhFloorPWLength)
		{
			// When a party wall is required, the data is valid if at least one of the first N
			// floor lengths lies in 0.01 to 999. N is the storey count clamped to 1..8: zero or
			// negative storeys check the ground floor only, and eight or more check all eight.
			// With 3 storeys, lengths 0, 0 and 5.2 pass, and the third-floor value is ignored.
			bool bValid;

			if (IsPartyWallRequired(strPartyWallConstruction))
			{
				if (intNoOfStoreys <= 1)
				{
					bValid = (dblGroundFloorPWLength >= 0.01 && dblGroundFloorPWLength <= 999);
				}
				else if (intNoOfStoreys == 2) 
				{
					bValid = (dblGroundFloorPWLength >= 0.01 && dblGroundFloorPWLength <= 999) ||
							 (dblFirstFloorPWLength >= 0.01 && dblFirstFloorPWLength <=999);
				}
				else if (intNoOfStoreys == 3) 
				{
					bValid = (dblGroundFloorPWLength >= 0.01 && dblGroundFloorPWLength <= 999) ||
							 (dblFirstFloorPWLength >= 0.01 && dblFirstFloorPWLength <= 999)   ||
							 (dblSecondFloorPWLength >= 0.01 && dblSecondFloorPWLength <= 999);
				}
				else if (intNoOfStoreys == 4)
				{
					bValid = (dblGroundFloorPWLength >= 0.01 && dblGroundFloorPWLength <= 999) ||
							 (dblFirstFloorPWLength >= 0.01 && dblFirstFloorPWLength <= 999)   ||
							 (dblSecondFloorPWLength >= 0.01 && dblSecondFloorPWLength <= 999) ||
							 (dblThirdFloorPWLength >= 0.01 && dblThirdFloorPWLength <= 999);
				}
				else if (intNoOfStoreys == 5) 
				{
					bValid = (dblGroundFloorPWLength >= 0.01 && dblGroundFloorPWLength <= 999) ||
							 (dblFirstFloorPWLength >= 0.01 && dblFirstFloorPWLength <= 999)   ||
							 (dblSecondFloorPWLength >= 0.01 && dblSecondFloorPWLength <= 999) ||
							 (dblThirdFloorPWLength >= 0.01 && dblThirdFloorPWLength <= 999)   ||
							 (dblFourthFloorPWLength >= 0.01 && dblFourthFloorPWLength <= 999);
				}
				else if (intNoOfStoreys == 6) 
				{
					bValid = (dblGroundFloorPWLength >= 0.01 && dblGroundFloorPWLength <= 999) ||
							 (dblFirstFloorPWLength >= 0.01 && dblFirstFloorPWLength <= 999)   ||
							 (dblSecondFloorPWLength >= 0.01 && dblSecondFloorPWLength <= 999) ||
							 (dblThirdFloorPWLength >= 0.01 && dblThirdFloorPWLength <= 999)   ||
							 (dblFourthFloorPWLength >= 0.01 && dblFourthFloorPWLength <= 999) ||
							 (dblFifthFloorPWLength >= 0.01 && dblFifthFloorPWLength <= 999);
				}
				else if (intNoOfStoreys == 7) 
				{
					bValid = (dblGroundFloorPWLength >= 0.01 && dblGroundFloorPWLength <= 999) ||
							 (dblFirstFloorPWLength >= 0.01 && dblFirstFloorPWLength <= 999)   ||
							 (dblSecondFloorPWLength >= 0.01 && dblSecondFloorPWLength <= 999) ||
							 (dblThirdFloorPWLength >= 0.01 && dblThirdFloorPWLength <= 999)   ||
							 (dblFourthFloorPWLength >= 0.01 && dblFourthFloorPWLength <= 999) ||
							 (dblFifthFloorPWLength >= 0.01 && dblFifthFloorPWLength <= 999)   ||
							 (dblSixthFloorPWLength >= 0.01 && dblSixthFloorPWLength <= 999);
				}
				else 
				{
					bValid = (dblGroundFloorPWLength >= 0.01 && dblGroundFloorPWLength <= 999) ||
							 (dblFirstFloorPWLength >= 0.01 && dblFirstFloorPWLength <= 999)   ||
							 (dblSecondFloorPWLength >= 0.01 && dblSecondFloorPWLength <= 999) ||
							 (dblThirdFloorPWLength >= 0.01 && dblThirdFloorPWLength <= 999)   ||
							 (dblFourthFloorPWLength >= 0.01 && dblFourthFloorPWLength <= 999) ||
							 (dblFifthFloorPWLength >= 0.01 && dblFifthFloorPWLength <= 999)   ||
							 (dblSixthFloorPWLength >= 0.01 && dblSixthFloorPWLength <= 999)   ||
							 (dblSeventhFloorPWLength >= 0.01 && dblSeventhFloorPWLength <= 999);
				}
			}
			else 
			{
				// No party wall is needed, so any lengths, including zero, are accepted.
				bValid = true;
			}

			return bValid;
		}

		public static bool IsFloorDimensionsValid(double dblFloorArea,
												  double dblFloorHeight,
												  double dblFloorPerimeter,
												  Int16 intNoOfStoreys,
												  string strPartyWallConstruction,
												  double dblGroundFloorPWLength, 
												  double dblFirstFloorPWLength, 
												  double dblSecondFloorPWLength, 
												  double dblThirdFloorPWLength, 
												  double dblFourthFloorPWLength, 
												  double dblFifthFloorPWLength, 
												  double dblSixthFloorPWLength, 
												  double dblSeventhFloorPWLength)
		{
			// All four checks must pass. Because && stops at the first failure, the party wall
			// check is skipped when area, height or perimeter is out of range.
			return (IsFloorAreaValid(dblFloorArea) && 
					IsFloorHeightValid(dblFloorHeight) &&
					IsFloorPerimeterValid(dblFloorPerimeter) &&
					IsFloorPWLengthValid(intNoOfStoreys, 
										 strPartyWallConstruction, 
										 dblGroundFloorPWLength, 
										 dblFirstFloorPWLength, 
										 dblSecondFloorPWLength, 
										 dblThirdFloorPWLength, 
										 dblFourthFloorPWLength, 
										 dblFifthFloorPWLength, 
										 dblSixthFloorPWLength, 
										 dblSeventhFloorPWLength));
		}

		//Roof
		//====
		public static bool IsRoofPresent(string strRoofConstruction)
		{
			// Only these four exact roof texts count as a roof; anything else, including null,
			// returns false.
			return ((strRoofConstruction == "Pitched (Slates or Tiles)") || 
					(strRoofConstruction == "Pitched (Sloping Ceiling)") || 
					(strRoofConstruction == "Pitched (Thatched)") || 
					(strRoofConstruction == "Flat"));
		}

		//Roof Floor Area
		//===============
		public static bool IsRoofFloorAreaValid(Double dblRoofFloorArea)
		{
			// The lower bound here is 1.0, not the 0.01 used for floor area.
			return (dblRoofFloorArea >= 1.0 && dblRoofFloorArea <= 999);
		}

		//Room in Roof Area
		//=================
		public static bool IsRoomsInRoofAreaAndUValueValid(bool bRoomsInRoofKnown, Double dblArea, Double dblUValue)
		{
			bool bValid;

			// When the rooms-in-roof details are not known, area and U-value are not checked, and
			// any values pass.
			if (bRoomsInRoofKnown == true) 
			{
				// Area must be within 1 to 999 and U-value within 0.05 to 2.3, both checked
				// through General.Between.
				bValid = (General.Between(dblArea, 1.0, 999.0) && General.Between(dblUValue, 0.05, 2.3));
			}
			else 
			{
				bValid = true;
			}

			return bValid;
		}

		//District Heating
		//================
		public static bool IsCommunityHeating(string strType)
		{
			// Five community scheme sources. "Community Heat Network" is not one of them and is
			// tested separately by IsCommunityHeatNetwork.
			return ((strType == strHeatingSource_CommunityScheme_Boilers) || 
				    (strType == strHeatingSource_CommunityScheme_HeatPump) || 
				    (strType == strHeatingSource_CommunityScheme_CHP) ||
				    (strType == "Community scheme - waste heat") ||
				    (strType == "Community scheme - geothermal"));
		}

		public static bool IsCommunityHeating_Boilers(string strType)
		{
			return (strType == strHeatingSource_CommunityScheme_Boilers);
		}

		public static bool IsCommunityHeating_CHP(string strType)
		{
			return (strType == strHeatingSource_CommunityScheme_CHP);
		}

		public static bool IsCommunityHeating_HeatPump(string strType)
		{
			return (strType == strHeatingSource_CommunityScheme_HeatPump);
		}

		public static bool IsCommunityHeatNetwork(string strType)
		{
			return (strType == "Community Heat Network");
		}

		//Main Heating
		//============
		public static bool IsMH_RangeCooker(string strPrimaryHeatingType3)
		{
			// Case-sensitive substring test. A null heating type throws NullReferenceException, as
			// do the other Contains-based checks in this section.
			return (strPrimaryHeatingType3.Contains("range cooker boilers"));
		}

		public static bool IsMH_CPSU(string strPrimaryHeatingType3)
		{
			return (strPrimaryHeatingType3 == "Combined primary storage unit");
		}

		public static bool IsMH_ElectricCPSU(string strPrimaryHeatingType4)
		{
			return (strPrimaryHeatingType4.Contains("Electric CPSU"));
		}

		public static bool IsMH_DirectActingElectricBoiler(string strPrimaryHeatingType4)
		{
			return (strPrimaryHeatingType4 == "Direct-acting electric boiler");
		}

		public static bool IsMH_HeatPump(string strPrimaryHeatingType3)
		{
			// Matches any type containing "Heat pump", so both "Heat pump" and "Heat pump with
			// warm air distribution" pass. The two methods below tell them apart by exact match.
			return (strPrimaryHeatingType3.Contains("Heat pump"));
		}

		public static bool IsMH_HeatPumpWetSystem(string strPrimaryHeatingType3)
		{
			return (strPrimaryHeatingType3 == "Heat pump");
		}

		public static bool IsMH_HeatPumpDrySystem(string strPrimaryHeatingType3)
		{
			return (strPrimaryHeatingType3 == "Heat pump with warm air distribution");
		}

		public static bool IsMH_HeatPump_ElectricGroundSourceOrWaterSource(string strPrimaryHeatingType4)
		{
			// A ground source heat pump passes both this check and the next one; water source
			// passes only this one, and air source only the next.
			return (strPrimaryHeatingType4.Contains("Electric, ground source heat pump") ||
					strPrimaryHeatingType4.Contains("Electric, water source heat pump"));
		}

		public static bool IsMH_HeatPump_ElectricGroundSourceOrAirSource(string strPrimaryHeatingType4)
		{
			return (strPrimaryHeatingType4.Contains("Electric, ground source heat pump") ||
					strPrimaryHeatingType4.Contains("Electric, air source heat pump"));
		}

		public static bool IsMH_WarmAirOil(string strPrimaryHeatingType3)
		{
			return (strPrimaryHeatingType3 == "Oil fired warm air");
		}

		public static bool IsMH_Boiler(string strPrimaryHeatingType4)
		{
			// Lower-case substring, so "Direct-acting electric boiler" also counts as a boiler,
			// while a text containing only "Boiler" with a capital does not.
			return (strPrimaryHeatingType4.Contains("boiler"));
		}

		//Fuel
		//====
		public static string GetPrimaryFuelType(string strPrimaryHeatingFuel)
		{
			// Exact "Wood pellets" becomes the main-heating pellets fuel. Any other fuel
			// containing "Electricity" collapses to strFuel_Electricity_Unspecified, and
			// everything else passes through unchanged.
			string strFuelType = "";

			//Wood pellets
			if (strPrimaryHeatingFuel == "Wood pellets") { strFuelType = strFuel_Wood_PelletsMainHeating; } 
			else
			{
				if (strPrimaryHeatingFuel.Contains("Electricity"))
				{
					strFuelType = strFuel_Electricity_Unspecified;
				}
				else
				{
					strFuelType = strPrimaryHeatingFuel;
				}
			}

			return strFuelType;
		}

		public static string GetSecondaryFuelType(string strSecondaryHeatingType)
		{
			// Unlike the primary mapping, only the exact text "Electricity" is mapped; other
			// wordings that contain it pass through unchanged.
			string strFuelType = "";

			//Electricity (unspecified) 
			if (strSecondaryHeatingType == "Electricity") 
			{ 
				strFuelType = strFuel_Electricity_Unspecified; 
			}
			// Wood pellets
			else if (strSecondaryHeatingType == "Wood pellets") 
			{ 
				strFuelType = strFuel_Wood_PelletsMainHeating;
			} 
			else 
			{
				strFuelType = strSecondaryHeatingType;
			}

			return strFuelType;
		}

		public static string GetWaterFuelType(
	        string strTariff,
	        string strPrimaryFuelType, 
	        string strPrimaryFuelType2, 
	        string strSecondaryFuelType, 
	        string strWaterHeatingType, 
	        bool bOffPeak)
		{
			// Branches are tried top to bottom and the first match decides, so order matters where
			// tests overlap. A heating type matching none of them returns the empty string, as do
			// the community-only and heat-network cases.
			string strFuelType = "";

			//Community hot water only
			if (IsWH_CommunityHotWaterOnly(strWaterHeatingType) || IsWH_CommunityHeatNetworkHotWaterOnly(strWaterHeatingType))
			{
				strFuelType = "";
			}
			//From main heating system
			else if (strWaterHeatingType == "From main heating system")
			{
				// Hot water from the first main system uses its fuel. The "(second)" variants
				// below use strPrimaryFuelType2, and the secondary-heating variants use
				// strSecondaryFuelType.
				strFuelType = strPrimaryFuelType;
			}
			//From micro-cogeneration
			else if (strWaterHeatingType == "From micro-cogeneration")
			{
				strFuelType = strPrimaryFuelType;
			}
			//From heat pump
			else if (strWaterHeatingType == "From heat pump")
			{
				strFuelType = strPrimaryFuelType;
			}
			//From CPSU
			else if (strWaterHeatingType == "From combi boiler")
			{
				strFuelType = strPrimaryFuelType;
			}
			else if (strWaterHeatingType == "From storage combi boiler")
			{
				strFuelType = strPrimaryFuelType;
			}
			else if (strWaterHeatingType == "From CPSU")
			{
				strFuelType = strPrimaryFuelType;
			}
			else if (strWaterHeatingType == "From electric CPSU")
			{
				strFuelType = strPrimaryFuelType;
			}
			else if (strWaterHeatingType == "From thermal store")
			{
				strFuelType = strPrimaryFuelType;
			}
			//From main heating system (second)
			else if (strWaterHeatingType == "From main heating system (second)")
			{
				strFuelType = strPrimaryFuelType2;
			}
			//From micro-cogeneration (second) for space and water
			else if (strWaterHeatingType == "From micro-cogeneration (second)")
			{
				strFuelType = strPrimaryFuelType2;
			}
			//From heat pump (second)
			else if (strWaterHeatingType == "From heat pump (second)")
			{
				strFuelType = strPrimaryFuelType2;
			}
			//From CPSU (second)
			else if (strWaterHeatingType == "From combi boiler (second)")
			{
				strFuelType = strPrimaryFuelType2;
			}
			else if (strWaterHeatingType == "From storage combi boiler (second)")
			{
				strFuelType = strPrimaryFuelType2;
			}
			else if (strWaterHeatingType == "From CPSU (second)")
			{
				strFuelType = strPrimaryFuelType2;
			}
			else if (strWaterHeatingType == "From electric CPSU (second)")
			{
				strFuelType = strPrimaryFuelType2;
			}
			else if (strWaterHeatingType == "From thermal store (second)")
			{
				strFuelType = strPrimaryFuelType2;
			}
			//From secondary heating system
			else if (strWaterHeatingType == "From secondary heating system")
			{
				strFuelType = strSecondaryFuelType;
			}
			//From gas back boiler
			else if (strWaterHeatingType == "From gas back boiler (secondary)")
			{
				// This exact text is settled here, ahead of the general gas back boiler test
				// further down, and takes the secondary system's fuel.
				strFuelType = strSecondaryFuelType;
			}
			//From immersion
			else if (strWaterHeatingType == "Electric immersion")
			{
				// A 24-hour tariff gives the 24-hour electricity fuel; any other tariff gives
				// standard electricity.
				if (strTariff == strTariff_24)
				{
					strFuelType = strFuel_Electricity_24;
				}
				else
				{
					strFuelType = strFuel_Electricity_Standard;
				}
			}
			else if (strWaterHeatingType == "Electric single immersion")
			{
				// Both tariff branches are identical, so for single and dual immersion the result
				// depends only on bOffPeak: off-peak gives 7L, otherwise 7H.
				if (strTariff == strTariff_7)
				{
					if (bOffPeak)
						strFuelType = strFuel_Electricity_7L;
					else
						strFuelType = strFuel_Electricity_7H;
				}
				else
				{
					if (bOffPeak)
						strFuelType = strFuel_Electricity_7L;
					else
						strFuelType = strFuel_Electricity_7H;
				}
			}
			else if (strWaterHeatingType == "Electric dual immersion")
			{
				if (strTariff == strTariff_7)
				{
					if (bOffPeak)
						strFuelType = strFuel_Electricity_7L;
					else
						strFuelType = strFuel_Electricity_7H;
				}
				else
				{
					if (bOffPeak)
						strFuelType = strFuel_Electricity_7L;
					else
						strFuelType = strFuel_Electricity_7H;
				}
			}
			//From Community Scheme
			else if (IsWH_FromCommunityScheme(strWaterHeatingType))
			{
				strFuelType = strPrimaryFuelType;
			}
			//From Community Heat Network
			else if (IsWH_FromCommunityHeatNetwork(strWaterHeatingType))
			{
				strFuelType = "";
			}
			//Electric instantaneous
			else if (IsWH_ElectricInstantaneous(strWaterHeatingType))
			{
				// Tariff 7 gives 7H and tariff 10 gives 10H; neither low-rate fuel is used for
				// instantaneous heating.
				if (strTariff == strTariff_7)
				{
					strFuelType = strFuel_Electricity_7H;
				}
				else if (strTariff == strTariff_10)
				{
					strFuelType = strFuel_Electricity_10H;
				}
				else
				{
					strFuelType = strFuel_Electricity_Standard;
				}
			}
			//Gas instantaneous
			else if (IsWH_GasInstantaneous(strWaterHeatingType))
			{
				strFuelType = strFuel_Gas;
			}
			//From Gas Back Boiler
			else if (IsWH_FromGasBackBoiler(strWaterHeatingType))
			{
				strFuelType = strFuel_Gas;
			}
			//From Boiler/Circulator
			else if (IsWH_FromCirculator(strWaterHeatingType) || IsWH_FromHeatExchanger(strWaterHeatingType))
			{
				// Keeps the main fuel when it is one of the five gas or LPG fuels listed. Any
				// other main fuel, such as oil, falls back to strFuel_Gas.
				if ((strPrimaryFuelType == strFuel_Gas))
				{
					strFuelType = strFuel_Gas;
				}
				else if ((strPrimaryFuelType == strFuel_LPG))
				{
					strFuelType = strFuel_LPG;
				}
				else if ((strPrimaryFuelType == strFuel_LNG))
				{
					strFuelType = strFuel_LNG;
				}
				else if ((strPrimaryFuelType == strFuel_LPGBottled))
				{
					strFuelType = strFuel_LPGBottled;
				}
				else if ((strPrimaryFuelType == strFuel_LPG18))
				{
					strFuelType = strFuel_LPG18;
				}
				else
				{
					strFuelType = strFuel_Gas;
				}
			}
			else if (strWaterHeatingType == "Gas boiler/circulator")
			{
				strFuelType = strFuel_Gas;
			}
			else if (strWaterHeatingType == "LPG boiler/circulator")
			{
				strFuelType = strFuel_LPG;
			}
			else if (strWaterHeatingType == "Bottled LPG boiler/circulator")
			{
				strFuelType = strFuel_LPGBottled;
			}
			else if (strWaterHeatingType == "Oil boiler/circulator")
			{
				strFuelType = strFuel_Oil;
			}
			else if (strWaterHeatingType == "Solid fuel boiler/circulator")
			{
				strFuelType = strFuel_SmokelessFuel;
			}
			//Range cooker (gas only)
			else if (strWaterHeatingType.Contains("Range cooker, gas"))
			{
				// Substring match, so any water heating type containing this text maps to gas.
				strFuelType = strFuel_Gas;
			}
			else if (strWaterHeatingType.Contains("Range cooker, LPG"))
			{
				strFuelType = strFuel_LPG;
			}
			//Range cooker (non gas)
			else if (IsWH_RangeCookerOil(strWaterHeatingType))
			{
				strFuelType = strFuel_Oil;
			}
			else if (IsWH_RangeCookerSolidFuel(strWaterHeatingType))
			{
				strFuelType = strFuel_SmokelessFuel;
			}
			//Heat Pump
			else if (IsWH_ElectricHeatPump(strWaterHeatingType))
			{
				// Tariff 7 picks 7L or 7H by bOffPeak. Every other tariff, including an empty one,
				// picks 10L or 10H.
				if (strTariff == strTariff_7)
				{
					if (bOffPeak)
						strFuelType = strFuel_Electricity_7L;
					else
						strFuelType = strFuel_Electricity_7H;
				}
				else
				{
					if (bOffPeak)
						strFuelType = strFuel_Electricity_10L;
					else
						strFuelType = strFuel_Electricity_10H;
				}
			}
			return strFuelType;
		}

		public static bool IsMH_Fuel_GasOil(string strFuel)
		{
			// Gas and liquid fuels, including the bio and blended fuels. The two DatabaseOnly
			// checks below each pick out a subset of this list.
			return (strFuel == strFuel_Gas || 
					strFuel == strFuel_LPG ||
					strFuel == strFuel_LPGBottled ||
					strFuel == strFuel_LPG18 ||
					strFuel == strFuel_Biogas ||
					strFuel == strFuel_Oil || 
					strFuel == strFuel_BiodieselFromBiomass ||
					strFuel == strFuel_BiodieselFromVegetableOil ||
					strFuel == strFuel_MineralOilOrBiodiesel ||
					strFuel == strFuel_B30K ||
					strFuel == strFuel_BioethanolFromBiomass);
		}

		public static bool IsMH_Fuel_Gas_DatabaseOnly(string strFuel)
		{
			return (strFuel == strFuel_Biogas);
		}

		public static bool IsMH_Fuel_Oil_DatabaseOnly(string strFuel)
		{
			return (strFuel == strFuel_BiodieselFromBiomass ||
					strFuel == strFuel_BiodieselFromVegetableOil ||
					strFuel == strFuel_MineralOilOrBiodiesel);
		}

		public static bool IsMH_Fuel_Solid(string strFuel)
		{
			// Includes the literal text "Wood pellets" rather than a fuel constant, so a pellets
			// value must carry exactly that wording to count as solid.
			return (strFuel == strFuel_AnthraciteGrains ||
					strFuel == strFuel_AnthraciteNuts ||
					strFuel == strFuel_SmokelessFuel || 
					strFuel == strFuel_Coal || 
					strFuel == strFuel_Wood_Logs ||
					strFuel == strFuel_Wood_Chips ||
					strFuel == "Wood pellets" ||
					strFuel == strFuel_DualFuelMineralAndWood);
		}

		//Check to see if electric
		public static bool IsMH_Fuel_Electric(string strFuel)
		{
			// Substring test, so every fuel name containing "Electricity" counts; null throws.
			return (strFuel.Contains("Electricity"));
		}
	}
}
