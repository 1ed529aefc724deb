/*
 * Serves the multi-purpose survey module for one property address. The constructors build one
 * database access object per lookup and data table, and InitData starts a blank attribute record
 * for the property without saving it. The find methods answer lookup queries about survey types,
 * survey parts and description categories. A survey type found with FindLookupSurveyType feeds
 * GetDefaultElevations, and that method's string, together with the survey type id, feeds
 * FindLookupSurveyParts_EEM_EWI to pick which survey parts apply. The elevation and room strings
 * declared here are the shared vocabulary between those methods, so they are compared by exact
 * text.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;

using DralaVio.Core;
using DralaVio.Core.Extensions;
using DralaVio.Access;
using DralaVio.Access.Entities;

/// <summary>
/// Multi-purpose survey - Contains the methods / functions responsible for the processing and
/// validation of data associated with the Multi-purpose survey.
/// </summary>

namespace DralaVio.Core.Modules
{
	public partial class MPS: ModuleBase<EntityMPS_DT_Attribute>
	{
		//constants used for Multi-Purpose Assessment - EEM
		public const string strAttachmentType_MPS = "MPS";

		//constants used for Multi-Purpose Assessment - EEM
		public const string strPageTitle = "Multi-Purpose Assessment";
		public const string strPageTitleCopy = "Select Attributes";

		/// <summary>
		/// Survey type names used by GetDefaultElevations. The external EEM name is a prefix of the
		/// internal one, so when no exact match exists, the StartsWith fallback in
		/// FindLookupSurveyType could return either of them.
		/// </summary>
		public const string strMPSSurveyType_EEM_External = "EEM Pre-design survey";
		public const string strMPSSurveyType_EEM_Internal = "EEM Pre-design survey - Internal";
		public const string strMPSSurveyType_Housing = "Asset Survey";
		public const string strMPSSurveyType_HRB_EWM = "External Wall High Rise Building Survey";
        public const string strMPSSurveyType_PAS2035_WHA = "Retrofit Assessment";

        /// <summary>
        /// Elevation choices for the EEM surveys. FindLookupSurveyParts_EEM_EWI compares against
        /// strElevations0 to strElevations4 by exact string equality and treats every other string,
        /// strElevations5 included, as 5.
        /// </summary>
        public const string strElevations0 = "Elevations = None";
		public const string strElevations1 = "Elevations = 1";
		public const string strElevations2 = "Elevations = 2";
		public const string strElevations3 = "Elevations = 3";
		public const string strElevations4 = "Elevations = 4";
		public const string strElevations5 = "Elevations = 5";
		public const string strDefaultElevations = "Elevations = 5";

		/// <summary>
		/// Room choices for the internal survey; strDefaultRooms is what GetDefaultElevations
		/// returns for it. If a rooms string is passed to FindLookupSurveyParts_EEM_EWI, it matches
		/// none of the elevation strings and so counts as 5 elevations.
		/// </summary>
		public const string strRooms0 = "Rooms = None";
		public const string strRooms1 = "Rooms = 1";
		public const string strRooms2 = "Rooms = 2";
		public const string strRooms3 = "Rooms = 3";
		public const string strRooms4 = "Rooms = 4";
		public const string strRooms5 = "Rooms = 5";
        public const string strRooms6 = "Rooms = 6";
        public const string strRooms7 = "Rooms = 7";
        public const string strRooms8 = "Rooms = 8";
        public const string strRooms9 = "Rooms = 9";
		public const string strRooms10 = "Rooms = 10";
		public const string strRooms11 = "Rooms = 11";
		public const string strRooms12 = "Rooms = 12";
        public const string strDefaultRooms = "Rooms = 8";

        /// <summary>
        /// The HRB strings share their text with the EEM set, so HRB values None to 4 map to the
        /// same counts in FindLookupSurveyParts_EEM_EWI, and 5 to 10 all become 5.
        /// </summary>
        public const string strElevationsHRB0 = "Elevations = None";
        public const string strElevationsHRB1 = "Elevations = 1";
        public const string strElevationsHRB2 = "Elevations = 2";
        public const string strElevationsHRB3 = "Elevations = 3";
        public const string strElevationsHRB4 = "Elevations = 4";
        public const string strElevationsHRB5 = "Elevations = 5";
        public const string strElevationsHRB6 = "Elevations = 6";
        public const string strElevationsHRB7 = "Elevations = 7";
        public const string strElevationsHRB8 = "Elevations = 8";
        public const string strElevationsHRB9 = "Elevations = 9";
        public const string strElevationsHRB10 = "Elevations = 10";
        public const string strDefaultElevationsHRB = "Elevations = 10";

        /// <summary>
        /// As with the EEM and HRB sets, the default here equals the highest choice listed, which
        /// is 6; like every value above 4 it counts as 5 in FindLookupSurveyParts_EEM_EWI.
        /// </summary>
        public const string strElevationsPAS0 = "Elevations = None";
        public const string strElevationsPAS1 = "Elevations = 1";
        public const string strElevationsPAS2 = "Elevations = 2";
        public const string strElevationsPAS3 = "Elevations = 3";
        public const string strElevationsPAS4 = "Elevations = 4";
        public const string strElevationsPAS5 = "Elevations = 5";
        public const string strElevationsPAS6 = "Elevations = 6";
        public const string strDefaultElevationsPAS = "Elevations = 6";

        public const int intLifespan = 50;
		public const string strConditionA = "A - Very Good";
		public const string strConditionB = "B - Good";
		public const string strConditionC = "C - Average";
		public const string strConditionD = "D - Poor";
		public const string strConditionE = "E - Very Poor";
		public const string strConditionCyclical = "";
		public const string strPriority0 = "0 - Not Prioritised";
		public const string strPriority1 = "1 - Loss of Amenity";
		public const string strPriority2 = "2 - High Cost";
		public const string strPriority3 = "3 - Serious Risk";
		public const string strPriority4 = "4 - Dangerous";
		public const string strPriorityCyclical = "";
		public const string strReplaceWithSame = "(SAME AS EXISTING BUILDING COMPONENT)";

		/// <summary>
		/// The category FindLookupDescription searches when it is given a null category.
		/// </summary>
		public const string strCategory_Photographs = "PHOTOGRAPHS";

		/// <summary>
		/// Backing fields for the three id properties. They start at 0 and change only through the
		/// property setters, or, for the attribute id, through the second constructor.
		/// </summary>
		private int intDataAttributeId = 0;
		private int intDataComponentId = 0;
		private int intDataAttachmentId = 0;

        /// <summary>
        /// Access objects for the lookup and data tables, each assigned in the constructors before
        /// any find method runs.
        /// </summary>
        protected LifespanDatabaseAccess<EntityLookupDescription> objEntityLookupDescription { get; set; }

		protected LifespanDatabaseAccess<EntityMPS_LUT_SurveyType> objEntityMPS_LUT_SurveyType { get; set; }
		protected LifespanDatabaseAccess<EntityMPS_LUT_SurveyPart> objEntityMPS_LUT_SurveyPart { get; set; }
		protected LifespanDatabaseAccess<EntityMPS_LUT_SelectedSurveyPart> objEntityMPS_LUT_SelectedSurveyPart { get; set; }
		protected LifespanDatabaseAccess<EntityMPS_LUT_SelectedAttribute> objEntityMPS_LUT_SelectedAttribute { get; set; }
		protected LifespanDatabaseAccess<EntityMPS_LUT_Attribute> objEntityMPS_LUT_Attribute { get; set; }
		protected LifespanDatabaseAccess<EntityMPS_LUT_Value> objEntityMPS_LUT_Value { get; set; }
		protected LifespanDatabaseAccess<EntityMPS_LUT_Component> objEntityMPS_LUT_Component { get; set; }

		protected LifespanDatabaseAccess<EntityMPS_DT_Attribute> objEntityMPS_DT_Attribute { get; set; }
		protected LifespanDatabaseAccess<EntityMPS_DT_Component> objEntityMPS_DT_Component { get; set; }
		protected LifespanDatabaseAccess<EntityMPS_DT_Attachment> objEntityMPS_DT_Attachment { get; set; }

		protected LifespanDatabaseAccess<EntityRdSAPData_992_1> objEntityRdSAP_992_1 { get; set; }
		protected LifespanDatabaseAccess<EntityRdSAPData_992_2> objEntityRdSAP_992_2 { get; set; }
		protected LifespanDatabaseAccess<EntityRdSAPData_992_3> objEntityRdSAP_992_3 { get; set; }
        protected LifespanDatabaseAccess<EntityRdSAPData_994_1> objEntityRdSAP_994_1 { get; set; }
		protected LifespanDatabaseAccess<EntityRdSAPData_994_2> objEntityRdSAP_994_2 { get; set; }
		protected LifespanDatabaseAccess<EntityRdSAPData_994_3> objEntityRdSAP_994_3 { get; set; }

        protected LifespanDatabaseAccess<EntityOAData_992> objEntityOA { get; set; }

        /// <summary>
		/// Initializes a new instance of the <see cref="DralaVio.Core.Modules.MPS"/> class.
		/// </summary>
		/// <param name="address">The Address object to acquaint the module to.</param>
		public MPS (Address address) : 
			base (address, ModuleEnum.MPS)
		{
			//lookup entities
            this.objEntityLookupDescription = LifespanDatabaseAccess<EntityLookupDescription>.Create ();
            // One access object is created per table here, because the find methods below use
            // these objects directly with no null checks.
            this.objEntityMPS_LUT_SurveyType = LifespanDatabaseAccess<EntityMPS_LUT_SurveyType>.Create();
			this.objEntityMPS_LUT_SurveyPart = LifespanDatabaseAccess<EntityMPS_LUT_SurveyPart>.Create();
			this.objEntityMPS_LUT_SelectedSurveyPart = LifespanDatabaseAccess<EntityMPS_LUT_SelectedSurveyPart>.Create();
			this.objEntityMPS_LUT_SelectedAttribute = LifespanDatabaseAccess<EntityMPS_LUT_SelectedAttribute>.Create();
			this.objEntityMPS_LUT_Attribute = LifespanDatabaseAccess<EntityMPS_LUT_Attribute>.Create();
			this.objEntityMPS_LUT_Value = LifespanDatabaseAccess<EntityMPS_LUT_Value>.Create();
			this.objEntityMPS_LUT_Component = LifespanDatabaseAccess<EntityMPS_LUT_Component>.Create();

			//data entities
			this.objEntityMPS_DT_Attribute = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create();
			this.objEntityMPS_DT_Component = LifespanDatabaseAccess<EntityMPS_DT_Component>.Create();
			this.objEntityMPS_DT_Attachment = LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create();

			//data entities
            this.objEntityRdSAP_994_1 = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create();
			this.objEntityRdSAP_994_2 = LifespanDatabaseAccess<EntityRdSAPData_994_2>.Create();
			this.objEntityRdSAP_994_3 = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create();

            this.objEntityOA = LifespanDatabaseAccess<EntityOAData_992>.Create();
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DralaVio.Core.Modules.MPS"/> class.
		/// </summary>
		/// <param name="address">The Address object to acquaint the module to.</param>
		public MPS (Address address, int propAttrId) : 
			base (address, ModuleEnum.MPS)
		{
			//lookup entities
			this.objEntityLookupDescription = LifespanDatabaseAccess<EntityLookupDescription>.Create ();
			// Same setup as the single-argument constructor; the only difference is that
			// propAttrId is stored as DataAttributeId at the end.
			this.objEntityMPS_LUT_SurveyType = LifespanDatabaseAccess<EntityMPS_LUT_SurveyType>.Create();
			this.objEntityMPS_LUT_SurveyPart = LifespanDatabaseAccess<EntityMPS_LUT_SurveyPart>.Create();
			this.objEntityMPS_LUT_SelectedSurveyPart = LifespanDatabaseAccess<EntityMPS_LUT_SelectedSurveyPart>.Create();
			this.objEntityMPS_LUT_SelectedAttribute = LifespanDatabaseAccess<EntityMPS_LUT_SelectedAttribute>.Create();
			this.objEntityMPS_LUT_Attribute = LifespanDatabaseAccess<EntityMPS_LUT_Attribute>.Create();
			this.objEntityMPS_LUT_Value = LifespanDatabaseAccess<EntityMPS_LUT_Value>.Create();
			this.objEntityMPS_LUT_Component = LifespanDatabaseAccess<EntityMPS_LUT_Component>.Create();

			//data entities
			this.objEntityMPS_DT_Attribute = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create();
			this.objEntityMPS_DT_Component = LifespanDatabaseAccess<EntityMPS_DT_Component>.Create();
			this.objEntityMPS_DT_Attachment = LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create();

			//data entities
			this.objEntityRdSAP_994_1 = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create();
			this.objEntityRdSAP_994_2 = LifespanDatabaseAccess<EntityRdSAPData_994_2>.Create();
			this.objEntityRdSAP_994_3 = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create();

            this.objEntityOA = LifespanDatabaseAccess<EntityOAData_992>.Create();


            // Goes through the property setter, so the value lands in intDataAttributeId.
            this.DataAttributeId = propAttrId;
		}

		public override string Name
		{
			get
			{
				// A fixed identifier returned by the Name override, separate from the page title
				// constants.
				return "MultiPartAssessment";
			}
		}

		//Setup Init Data without saving the class
		public EntityMPS_DT_Attribute InitData()
		{
			// Set Property.Id as PropertyId
			this.Entity = new EntityMPS_DT_Attribute {
				//PK
				PropertyId = this.Property.Id,
				//non-PK
				AttributeId = 0,
				ValueId = 0,
				DataAttributeId = 0,
				Value = "",
				Comments = ""
			};

			// The new entity is kept in this.Entity and returned, but nothing is written to the
			// database. PropertyId comes from Property.Id, both ids start at 0, and the text
			// fields start empty.
			return this.Entity;
		}


		//get Property ID
		public int GetPropertyId()
		{
			return Property.Id;
		}

		//get / set property DataAttributeId
		public int DataAttributeId
		{
			get { return intDataAttributeId; }
			set { intDataAttributeId = value; }
		}

		//get / set property DataComponentId
		public int DataComponentId
		{
			get { return intDataComponentId; }
			set { intDataComponentId = value; }
		}

		//get / set property DataAttachmentId
		public int DataAttachmentId
		{
			get { return intDataAttachmentId; }
			set { intDataAttachmentId = value; }
		}

        //get defaultElevations
        public string GetDefaultElevations(EntityMPS_LUT_SurveyType surveyType)
        {
			// Each survey type is tested in turn with IsOfType, and the first match sets the
			// result. For example, an internal EEM survey gives "Rooms = 8", a housing survey
			// gives "Not Applicable", and a type matching none falls back to "Elevations = 5".
			string strElevations;

			//check if external
			if (surveyType.IsOfType(strMPSSurveyType_EEM_External))
			{
				strElevations = strDefaultElevations;	//default = All elevations
			}

			//check if internal
			else if (surveyType.IsOfType(strMPSSurveyType_EEM_Internal))
			{
				strElevations = strDefaultRooms;		//default = All rooms
			}

			//check if housing
			else if (surveyType.IsOfType(strMPSSurveyType_Housing))
			{
				// This literal is not one of the elevation constants, so
				// FindLookupSurveyParts_EEM_EWI treats it as 5 elevations.
				strElevations = "Not Applicable";		//default = None
			}

            //check if high rise building
			else if (surveyType.IsOfType(strMPSSurveyType_HRB_EWM))
			{
                strElevations = strDefaultElevationsHRB;            //default = All elevations
			}

            //check if retrofit
            else if (surveyType.IsOfType(strMPSSurveyType_PAS2035_WHA))
            {
                strElevations = strDefaultElevationsPAS;            //default = All elevations
            }
            else
			{
				strElevations = strDefaultElevations;	//default = All elevations
			}

            return strElevations;
        }

		//find multiple lookup entity categories
		public IList<EntityLookupDescription> FindLookupDescription (string strCategory)
		{
			// Only null is replaced by the photographs category; any other value, empty included,
			// is matched exactly against Category.
			if (strCategory == null)
			{
				strCategory = strCategory_Photographs;					// default for photographs
			}

            // Matches are sorted by Description, so lists built from them come out in alphabetical
            // order.
            IList<EntityLookupDescription> lstEntityLookupDescription = objEntityLookupDescription.Find(f => f.Category == strCategory).OrderBy(o=>o.Description).ToList();

			return lstEntityLookupDescription;
		}



		//find the lookup survey type from the database
		public EntityMPS_LUT_SurveyType FindLookupSurveyType (string strSurveyType)
		{
			//find survey type
			EntityMPS_LUT_SurveyType[] lst_EntityMPS_LUT_SurveyType = objEntityMPS_LUT_SurveyType.Find(f => f.Name == strSurveyType).ToArray();

			//intial set to null
			EntityMPS_LUT_SurveyType entityMPS_LUT_SurveyType = null;

			//If the query comes back empty
			if (lst_EntityMPS_LUT_SurveyType.Count() == 0)
			{
				//try a variant: name starts with <strSurveyType>
				lst_EntityMPS_LUT_SurveyType = objEntityMPS_LUT_SurveyType.Find(f => f.Name.StartsWith(strSurveyType)).ToArray();
			}

			//If the query came back non-empty
			if (lst_EntityMPS_LUT_SurveyType.Count() > 0)
			{
				//Get first row. Hopefully only one row!
				entityMPS_LUT_SurveyType = lst_EntityMPS_LUT_SurveyType.First();
			}

			// The exact name match is tried first, and a StartsWith match only when it found
			// nothing; for example, "Asset" finds no exact row but matches "Asset Survey". Of
			// several matches, the first in the order Find returns them is kept, since no sort is
			// applied, and null is returned when neither query matches.
			return entityMPS_LUT_SurveyType;
		}



		//find all lookup survey types
		public IList<EntityMPS_LUT_SurveyType> FindLookupSurveyTypes ()
		{
			//find survey types
			IList<EntityMPS_LUT_SurveyType> lst_EntityMPS_LUT_SurveyType = objEntityMPS_LUT_SurveyType.GetAll();

			//return the list
			return lst_EntityMPS_LUT_SurveyType;
		}

		//find the lookup survey part from the database
		public EntityMPS_LUT_SurveyPart FindLookupSurveyPart (int intLookupSurveyPartId)
		{
			//find survey part
			IList<EntityMPS_LUT_SurveyPart> lst_EntityMPS_LUT_SurveyPart = 
				objEntityMPS_LUT_SurveyPart.Find(f => f.SurveyPartId == intLookupSurveyPartId).OrderBy(o=>o.ListOrder).ToList();

			//intial set to null
			EntityMPS_LUT_SurveyPart entityMPS_LUT_SurveyPart = null;

			//If the query came back non-empty
			if (lst_EntityMPS_LUT_SurveyPart.Count() > 0)
			{
				//Get first row. Hopefully only one row!
				entityMPS_LUT_SurveyPart = lst_EntityMPS_LUT_SurveyPart.First();
			}

			// Rows are matched on SurveyPartId and sorted by ListOrder before the first is taken,
			// so if an id appears on several rows, the one lowest in ListOrder wins. Null means no
			// row has that id.
			return entityMPS_LUT_SurveyPart;
		}

		//find all lookup survey parts, in order
		public IList<EntityMPS_LUT_SurveyPart> FindLookupSurveyParts_EEM_EWI (string strElevations, int intSurveyTypeId)
		{
			//find survey part
			IList<EntityMPS_LUT_SurveyPart> lst_EntityMPS_LUT_SurveyPart = 
				this.objEntityMPS_LUT_SurveyPart.GetAll().OrderBy(o=>o.ListOrder).ToList();

			// Holds the parts that pass both the elevation filter and the selected-part check.
			// They stay in ListOrder because the source list was sorted first.
			IList<EntityMPS_LUT_SurveyPart> lstLookup = new List<EntityMPS_LUT_SurveyPart>();

			// Turns the elevation string into a count from 0 to 5 by exact comparison. Anything
			// unrecognised, null included, becomes 5, so the elevation filter then drops no part.
			int intElevation;
			if(strElevations == strElevations0)
			{
				intElevation = 0;
			}
			else if(strElevations == strElevations1)
			{
				intElevation = 1;
			}
			else if(strElevations == strElevations2)
			{
				intElevation = 2;
			}
			else if(strElevations == strElevations3)
			{
				intElevation = 3;
			}
			else if(strElevations == strElevations4)
			{
				intElevation = 4;
			}
			else
			{
				intElevation = 5;
			}


			//find query result that are selected
			foreach(var objPart in lst_EntityMPS_LUT_SurveyPart)
			{
				// A part whose name carries no "(Elevation n)" marker is always kept at this
				// stage, and one marked n is dropped when the count is below n. With "Elevations =
				// 2" the count is 2, so parts marked Elevation 3, 4 and 5 are dropped while those
				// marked 1 and 2 stay.
				bool bAdd = true;

				if(objPart.Name.Contains("(Elevation 1)") && intElevation <= 0)
				{
					bAdd = false;
				}
				else if(objPart.Name.Contains("(Elevation 2)") && intElevation <= 1)
				{
					bAdd = false;
				}
				else if(objPart.Name.Contains("(Elevation 3)") && intElevation <= 2)
				{
					bAdd = false;
				}
				else if(objPart.Name.Contains("(Elevation 4)") && intElevation <= 3)
				{
					bAdd = false;
				}
				else if(objPart.Name.Contains("(Elevation 5)") && intElevation <= 4)
				{
					bAdd = false;
				}

				if(bAdd)
				{
					// Each part that survives the elevation filter costs one query against the
					// selected-survey-part table. The part is kept only if some row ties it to the
					// given survey type id, so a survey type id with no such rows yields an empty
					// list.
					IList<EntityMPS_LUT_SelectedSurveyPart> lstSelectedPart = 
						this.objEntityMPS_LUT_SelectedSurveyPart.Find(f => 
							f.SurveyTypeId == intSurveyTypeId && 
							f.SurveyPartId == objPart.SurveyPartId);

					if(lstSelectedPart.Count > 0)
					{
						//add to list
						lstLookup.Add(objPart);
					}
				}
			}

			//return result
			return lstLookup;
		}

	}
}
