/*
 * Reads and writes the survey data recorded against one property. The lookup side reads attribute
 * definitions, pick-list values, rates, classifications, energy section links and photo
 * descriptions. The record side saves, soft-deletes or hard-deletes the property's attribute rows,
 * the work rows under them and their attachments. Each instance keeps three ids:
 * PropertyAttributeId, WorkId and AttachmentId. The save and delete methods act on the rows those
 * ids name, so set the ids before calling them. The static helpers open their own database access
 * to read the survey date and surveyor name for an address without building a module.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;
using Xamarin.Forms;

namespace DralaVio.Core.Modules
{
	public class PropertyAttribute : ModuleBase<EntityPropertyAttribute>
	{
		#region Data Constants

		public const string strPageTitle = "Attribute Survey";
		public const string strPageTitleCopy = "Select Property Attributes";

		public const int intLifespan = 50;

		/// <summary>
		/// How an attribute's value is edited on screen; the numeric values are fixed explicitly,
		/// so keep them stable if they are stored or compared as numbers.
		/// </summary>
		public enum InputType : short
		{
			Unknown = 0,
			Button = 1,
			Entry = 2,
			Editor = 3,
			DatePicker = 4
		}
		/// <summary>
		/// Names of the survey header attributes, compared against attribute names; the five
		/// checked by IsAttributeMandatory are among these.
		/// </summary>
		public const string strSurveyDate = "Survey Date";
		public const string strSurveyType = "Survey Type";
		public const string strConsultantName = "Consultant Name";
		public const string strSurveyorName = "Surveyor Name";
		public const string strSurveyorNotes = "Surveyor Notes";
		public const string strClonedFrom = "Cloned From";
		public const string strSurveyType_Cloned = "Cloned";

		/// <summary>
		/// DataType values that an attribute definition row can carry, as returned by the attribute
		/// list queries.
		/// </summary>
		public const string strDataType_TextSingleLine = "FreeText";
		public const string strDataType_Date = "Date";
		public const string strDataType_TextMultiLine = "FreeTextMultiline";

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

		/// <summary>
		/// Section headings matched against energy attribute sections, as returned by
		/// FindEnergySection.
		/// </summary>
		public const string strReplaceWithSame = "(SAME AS EXISTING BUILDING COMPONENT)";

		public const string strShowEnergy_All = "ENERGY - ALL";
		public const string strShowEnergy_Classification = "ENERGY - CLASSIFICATION";
		public const string strShowEnergy_General = "ENERGY - GENERAL";
		public const string strShowEnergy_Walls = "ENERGY - WALLS";
		public const string strShowEnergy_Windows = "ENERGY - WINDOWS";
		public const string strShowEnergy_Doors = "ENERGY - DOORS";
		public const string strShowEnergy_Floors = "ENERGY - FLOORS";
		public const string strShowEnergy_Roofs = "ENERGY - ROOFS";
		public const string strShowEnergy_MainHeating = "ENERGY - MAIN HEATING";
		public const string strShowEnergy_SecondaryHeating = "ENERGY - SECONDARY HEATING";
		public const string strShowEnergy_WaterHeating = "ENERGY - WATER HEATING";
		public const string strShowEnergy_EnergySaving = "ENERGY - ENERGY SAVING";

		/// <summary>
		/// Default description category; FindLookupDescription uses it for a null category, and the
		/// save and delete methods for descriptions use it when Description is null.
		/// </summary>
		public const string strCategory_Photographs = "PHOTOGRAPHS";

		#endregion

		#region Data Members

		/// <summary>
		/// Row ids that the save and delete methods act on; all are zero until set through their
		/// properties or the second constructor.
		/// </summary>
		private int intPropertyAttributeId;
		private int intWorkId;
		private int intAttachmentId;

		#endregion

		#region Database Communication

		/// <summary>
		/// One data accessor per table or query shape, all created in the constructors; the two
		/// attribute list accessors take raw SQL through Select.
		/// </summary>
		protected LifespanDatabaseAccess<EntityClassificationGroup> objEntityClassificationGroup { get; set; }
		protected LifespanDatabaseAccess<EntityClassification> objEntityClassification { get; set; }
		protected LifespanDatabaseAccess<EntityRateClassification> objEntityRateClassification { get; set; }
		protected LifespanDatabaseAccess<EntityLookupAttributeGroup> objEntityAttributeGroup { get; set; }
		protected LifespanDatabaseAccess<EntityLookupAttribute> objEntityLookupAttribute { get; set; }
		protected LifespanDatabaseAccess<EntityLookupValue> objEntityLookupValue { get; set; }
		protected LifespanDatabaseAccess<EntityLookupRate> objEntityLookupRate { get; set; }
		protected LifespanDatabaseAccess<EntityEnergyAttributeLink> objEntityEnergyAttributeLink { get; set; }
		protected LifespanDatabaseAccess<EntityLookupDescription> objEntityLookupDescription { get; set; }
		protected LifespanDatabaseAccess<EntityPropertyAttribute> objEntityPA { get; set; }
		protected LifespanDatabaseAccess<EntityWork> objEntityWork { get; set; }
		protected LifespanDatabaseAccess<EntityAttachment> objEntityAttachment { get; set; }
		protected LifespanDatabaseAccess<EntityAttributeList_Attribute> objEntityAttributeList_Attribute { get; set; }
		protected LifespanDatabaseAccess<EntityAttributeList_Component> objEntityAttributeList_Component { get; set; }


		#endregion

		#region Constructor Methods

		/// <summary>
		/// Builds every accessor but leaves PropertyAttributeId at zero, so it suits creating a new
		/// attribute row.
		/// </summary>
		public PropertyAttribute(Address address)
			: base(address, ModuleEnum.PropertyAttribute)
		{
			objEntityClassificationGroup = LifespanDatabaseAccess<EntityClassificationGroup>.Create();
			objEntityClassification = LifespanDatabaseAccess<EntityClassification>.Create();
			objEntityRateClassification = LifespanDatabaseAccess<EntityRateClassification>.Create();
			objEntityAttributeGroup = LifespanDatabaseAccess<EntityLookupAttributeGroup>.Create();
			objEntityLookupAttribute = LifespanDatabaseAccess<EntityLookupAttribute>.Create();
            objEntityLookupValue = LifespanDatabaseAccess<EntityLookupValue>.Create();
			objEntityLookupRate = LifespanDatabaseAccess<EntityLookupRate>.Create();
			objEntityEnergyAttributeLink = LifespanDatabaseAccess<EntityEnergyAttributeLink>.Create();
			objEntityLookupDescription = LifespanDatabaseAccess<EntityLookupDescription>.Create();
			objEntityPA = LifespanDatabaseAccess<EntityPropertyAttribute>.Create();
            objEntityWork = LifespanDatabaseAccess<EntityWork>.Create();
			objEntityAttachment = LifespanDatabaseAccess<EntityAttachment>.Create();
			objEntityAttributeList_Attribute = LifespanDatabaseAccess<EntityAttributeList_Attribute>.Create();
			objEntityAttributeList_Component = LifespanDatabaseAccess<EntityAttributeList_Component>.Create();
		}

		/// <summary>
		/// Same accessor set as the other constructor, plus the id of an existing attribute row
		/// that the later save and delete calls act on.
		/// </summary>
		public PropertyAttribute(Address address, int propAttrId)
			: base(address, ModuleEnum.PropertyAttribute)
		{
			objEntityClassificationGroup = LifespanDatabaseAccess<EntityClassificationGroup>.Create();
			objEntityClassification = LifespanDatabaseAccess<EntityClassification>.Create();
			objEntityRateClassification = LifespanDatabaseAccess<EntityRateClassification>.Create();
			objEntityAttributeGroup = LifespanDatabaseAccess<EntityLookupAttributeGroup>.Create();
			objEntityLookupAttribute = LifespanDatabaseAccess<EntityLookupAttribute>.Create();
			objEntityLookupValue = LifespanDatabaseAccess<EntityLookupValue>.Create();
			objEntityLookupRate = LifespanDatabaseAccess<EntityLookupRate>.Create();
			objEntityEnergyAttributeLink = LifespanDatabaseAccess<EntityEnergyAttributeLink>.Create();
			objEntityLookupDescription = LifespanDatabaseAccess<EntityLookupDescription>.Create();
			objEntityPA = LifespanDatabaseAccess<EntityPropertyAttribute>.Create();
            objEntityWork = LifespanDatabaseAccess<EntityWork>.Create();
			objEntityAttachment = LifespanDatabaseAccess<EntityAttachment>.Create();
			PropertyAttributeId = propAttrId;
			objEntityAttributeList_Attribute = LifespanDatabaseAccess<EntityAttributeList_Attribute>.Create();
			objEntityAttributeList_Component = LifespanDatabaseAccess<EntityAttributeList_Component>.Create();
		}

		#endregion

		#region Common Methods

		public override String Name { get { return "PropertyAttribute"; } }

		/// <summary>
		/// Makes a blank attribute row for the current property, with zero ids and empty texts, and
		/// keeps it as the module's Entity before returning it.
		/// </summary>
		public EntityPropertyAttribute InitData()
		{
			EntityPropertyAttribute objDataPA = new EntityPropertyAttribute();
			objDataPA.PropertyId = this.Property.Id;
			objDataPA.Id = 0;
			objDataPA.AttributeId = 0;
			objDataPA.Location = "";
			objDataPA.SubLocation = "";
			objDataPA.Value = "";
			objDataPA.ValueId = 0;
			this.Entity = objDataPA;
			return this.Entity;
		}

		public int GetPropertyId()
		{
			return this.Property.Id;
		}

		#endregion

		#region Specific Methods

		public int PropertyAttributeId
		{
			get
			{
				return intPropertyAttributeId;
			}
			set
			{
				intPropertyAttributeId = value;
			}
		}

		public int WorkId
		{
			get
			{
				return intWorkId;
			}
			set
			{
				intWorkId = value;
			}
		}

		public int AttachmentId
		{
			get
			{
				return intAttachmentId;
			}
			set
			{
				intAttachmentId = value;
			}
		}

		/// <summary>
		/// Checks whether any attribute group row pairs this first-level group with this attribute
		/// name; both texts pass through General.sqlText before being put into the filter.
		/// </summary>
		public bool HasDataLookupAttributeGroup1(string strGroup1, string strAttribute)
		{
			string strWhere = "GroupName1 = " + General.sqlText(strGroup1) + " AND AttributeName = " + General.sqlText(strAttribute);
			return (this.objEntityAttributeGroup.HasRecords("LookupAttributeGroup", strWhere));
		}

		/// <summary>
		/// Same check as HasDataLookupAttributeGroup1, but against the second-level group name.
		/// </summary>
		public bool HasDataLookupAttributeGroup2(string strGroup2, string strAttribute)
		{
			string strWhere = "GroupName2 = " + General.sqlText(strGroup2) + " AND AttributeName = " + General.sqlText(strAttribute); 
			return (this.objEntityAttributeGroup.HasRecords("LookupAttributeGroup", strWhere));
		}

		/// <summary>
		/// Returns the first-level group of the first group row with this attribute name, or "(NOT
		/// RECORDED)" when there is no such row; when several rows match, the first one returned
		/// decides.
		/// </summary>
		public string FindLookupAttributeGroup1(string strAttribute)
		{
			IList<EntityLookupAttributeGroup> foundItems = this.objEntityAttributeGroup.Find(f => f.AttributeName == strAttribute);            
			string strGroup1 = "(NOT RECORDED)";
			if (foundItems.Count > 0)
			{
				strGroup1 = foundItems.First().GroupName1;
			}
			return strGroup1;

		}

		/// <summary>
		/// Second-level counterpart of FindLookupAttributeGroup1, with the same "(NOT RECORDED)"
		/// fallback and first-match rule.
		/// </summary>
		public string FindLookupAttributeGroup2(string strAttribute)
		{
			IList<EntityLookupAttributeGroup> foundItems = this.objEntityAttributeGroup.Find(f => f.AttributeName == strAttribute);
			string strGroup2 = "(NOT RECORDED)";
			if (foundItems.Count > 0)
			{
				strGroup2 = foundItems.First().GroupName2;
			}
			return strGroup2;
		}

		public IList<EntityClassificationGroup> FindClassificationGroup()
		{
			return this.objEntityClassificationGroup.GetAll().OrderBy(o => o.Name).ToList();
		}

		public IList<EntityClassification> FindClassification()
		{
			return this.objEntityClassification.GetAll().OrderBy(o => o.Parent_Id).OrderBy(o => o.Name).ToList();
		}

		public IList<EntityClassification> FindClassification(int intClassificationId)
		{
			return this.objEntityClassification.Find(f => f.Id == intClassificationId).OrderBy(o => o.Name).ToList();
		}

		/// <summary>
		/// Returns the classification links for one rate id; since every result shares that id, the
		/// sort key does not change the order between them.
		/// </summary>
		public IList<EntityRateClassification> FindRateClassification(int intLookupRateId)
		{
			return this.objEntityRateClassification.Find(f => f.LookupRate_Id == intLookupRateId).OrderBy(o => o.LookupRate_Id).ToList();
		}

		public IList<EntityRateClassification> FindRateClassification_ClassificationId(int intClassificationId)
		{
			return this.objEntityRateClassification.Find(f => f.Classification_Id == intClassificationId).OrderBy(o => o.LookupRate_Id).ToList();
		}

		/// <summary>
		/// Lists plain attributes: the right outer join keeps every attribute, and "LookupRate.Id
		/// IS NULL" keeps only those with no rate whose Collection equals the attribute's name. The
		/// base query already has a WHERE, so the core filter is appended with AND.
		/// </summary>
		public IList<EntityAttributeList_Attribute> FindAttributeList_Attributes(bool bSortOrderAlpha, bool bShowNonCore)
		{
			string strSql = "";
			strSql += "SELECT ";
			strSql += "LookupAttribute.Id AS AttributeId, ";
			strSql += "LookupAttribute.ListOrder, ";
			strSql += "LookupAttribute.Name AS AttributeName, ";
			strSql += "LookupAttribute.DataType, ";
			strSql += "LookupAttribute.IsPickList, ";
			strSql += "LookupAttribute.IsCloneable, ";
			strSql += "LookupAttribute.IsMobile ";
			strSql += "FROM LookupRate RIGHT OUTER JOIN LookupAttribute ON LookupRate.Collection = LookupAttribute.Name ";
			strSql += "WHERE (LookupRate.Id IS NULL) ";
			if (!bShowNonCore)
			{
				// When non-core attributes are hidden, only attributes flagged IsMobile are
				// listed.
				strSql += "AND (LookupAttribute.IsMobile = 1) ";
			}
			if (bSortOrderAlpha)
			{
				strSql += "ORDER BY AttributeName";
			}
			else
			{
				strSql += "ORDER BY ListOrder";
			}
			// The SQL is built from constants and the two flags alone, with no caller text in it.
			return this.objEntityAttributeList_Attribute.Select(strSql);
		}

		/// <summary>
		/// Lists component attributes: the inner joins keep only attributes reached through a
		/// classification link and a rate whose Collection equals the attribute name. An attribute
		/// appears once per classification and rate pair.
		/// </summary>
		public IList<EntityAttributeList_Component> FindAttributeList_Components(bool bSortOrderAlpha, bool bShowNonCore)
		{
			string strSql = "";
			strSql += "SELECT ";
			strSql += "Classification.Name AS ClassificationName, ";
			strSql += "LookupAttribute.ListOrder, ";
			strSql += "LookupAttribute.Id AS AttributeId, ";
			strSql += "LookupAttribute.Name AS AttributeName, ";
			strSql += "LookupAttribute.DataType, ";
			strSql += "LookupAttribute.IsPickList, ";
			strSql += "LookupAttribute.IsCloneable, ";
			strSql += "LookupAttribute.IsMobile, ";
			strSql += "LookupRate.RateId, ";
			strSql += "LookupRate.Description AS RateDescription ";
			strSql += "FROM RateClassification INNER JOIN ";
			strSql += "Classification ON RateClassification.Classification_id = Classification.Id INNER JOIN ";
			strSql += "LookupRate ON RateClassification.LookupRate_id = LookupRate.RateId INNER JOIN ";
			strSql += "LookupAttribute ON LookupRate.Collection = LookupAttribute.Name ";
			// The base query has no WHERE clause, so here the core filter opens one instead of
			// adding AND.
			if (!bShowNonCore)
			{
				strSql += "WHERE (LookupAttribute.IsMobile = 1) ";
			}
			// Rows are always grouped by classification name first; the flag only chooses whether
			// attributes then sort by name or by ListOrder.
			if (bSortOrderAlpha)
			{
				strSql += "ORDER BY ClassificationName, AttributeName, RateDescription";
			}
			else
			{
				strSql += "ORDER BY ClassificationName, ListOrder, RateDescription";
			}
			return this.objEntityAttributeList_Component.Select(strSql);
		}

		/// <summary>
		/// Gives the energy section of the first link row for this attribute, or an empty string
		/// when the attribute has no energy link.
		/// </summary>
		public string FindEnergySection(int intLookupAttributeId)
		{
			IList<EntityEnergyAttributeLink> foundItems = this.objEntityEnergyAttributeLink.Find(f => f.AttributeId == intLookupAttributeId);
			string strSection = "";
			if (foundItems.Count > 0)
			{
				strSection = foundItems.First().Section;
			}
			return strSection;

		}

		/// <summary>
		/// Same choices as FindAttributeList_Attributes but read through the accessor, so
		/// attributes with rates are included. The sort flag picks Name or ListOrder, and the core
		/// flag decides whether only IsMobile rows are kept.
		/// </summary>
		public IList<EntityLookupAttribute> FindLookupAttributes(bool bSortOrderAlpha, bool bShowNonCore)
		{
			if (bSortOrderAlpha)
			{
				if (bShowNonCore)
				{
                    return this.objEntityLookupAttribute.GetAll().OrderBy(o => o.Name).ToList();
				}
                return this.objEntityLookupAttribute.Find(f => f.IsMobile == true).OrderBy(o => o.Name).ToList();
			}
			else
			{
				if (bShowNonCore)
				{
	                return this.objEntityLookupAttribute.GetAll().OrderBy(o => o.ListOrder).ToList();
				}
                return this.objEntityLookupAttribute.Find(f => f.IsMobile == true).OrderBy(o => o.ListOrder).ToList();
			}
		}

		/// <summary>
		/// Finds attribute definitions by exact name; without bShowNonCore a non-mobile attribute
		/// gives an empty list even when it exists.
		/// </summary>
		public IList<EntityLookupAttribute> FindLookupAttributes(bool bShowNonCore, string strAttribute)
		{
			if (bShowNonCore)
			{
				return this.objEntityLookupAttribute.Find(f => f.Name == strAttribute).OrderBy(o => o.Name).ToList();
			}
			return this.objEntityLookupAttribute.Find(f => f.IsMobile == true && f.Name == strAttribute).OrderBy(o => o.Name).ToList();
		}

		/// <summary>
		/// Pick-list entries for one attribute, sorted by name.
		/// </summary>
		public IList<EntityLookupValue> FindLookupValues(int intLookupAttributeId)
		{
			return this.objEntityLookupValue.Find(f => f.AttributeId == intLookupAttributeId).OrderBy(o => o.Name).ToList();
		}

		public IList<EntityLookupRate> FindLookupRates(int intRateId)
		{
			return this.objEntityLookupRate.Find(f => f.RateId == intRateId).OrderBy(o => o.Description).ToList();
		}

        /// <summary>
        /// Rates whose Collection equals the attribute name, the same link the SQL queries above
        /// join on.
        /// </summary>
        public IList<EntityLookupRate> FindLookupRates(string strAttribute)
		{
            return this.objEntityLookupRate.Find(f => f.Collection == strAttribute).OrderBy(o => o.Description).ToList();
		}

        /// <summary>
        /// Narrows the previous lookup to the rate whose description matches the chosen value; the
        /// list is empty when the value is not a rate.
        /// </summary>
        public IList<EntityLookupRate> FindLookupRates(string strAttribute, string strValue)
		{
            return this.objEntityLookupRate.Find(f => f.Collection == strAttribute && f.Description == strValue).OrderBy(o => o.Description).ToList();
		}

		/// <summary>
		/// A null category falls back to the photograph category, so FindLookupDescription(null)
		/// lists photo descriptions.
		/// </summary>
		public IList<EntityLookupDescription> FindLookupDescription(string strCategory)
		{
			if (strCategory == null)
			{
				strCategory = strCategory_Photographs;
			}
			return this.objEntityLookupDescription.Find(f => f.Category == strCategory).OrderBy(o => o.Description).ToList();
		}

		/// <summary>
		/// These three overloads return only rows not flagged IsDeleted, so rows removed by
		/// DeleteDataPropertyAttribute no longer appear.
		/// </summary>
		public IList<EntityPropertyAttribute> FindPropertyAttributes(int intPropertyId, int intLookupAttributeId)
		{
			return this.objEntityPA.Find(f => f.PropertyId == intPropertyId && f.AttributeId == intLookupAttributeId && f.IsDeleted == false).OrderBy(o => o.AttributeId).ToList();
		}

		public IList<EntityPropertyAttribute> FindPropertyAttributes(int intPropertyId, int intLookupAttributeId, string strLocation)
        {
			return this.objEntityPA.Find(f => f.PropertyId == intPropertyId && f.AttributeId == intLookupAttributeId && f.Location == strLocation && f.IsDeleted == false).OrderBy(o => o.AttributeId).ToList();
        }

		public IList<EntityPropertyAttribute> FindPropertyAttributes(int intPropertyId, int intLookupAttributeId, string strLocation, string strSubLocation)
		{
			return this.objEntityPA.Find(f => f.PropertyId == intPropertyId && 
			                             f.AttributeId == intLookupAttributeId && 
				                         f.Location == strLocation && 
				                         f.SubLocation == strSubLocation &&
			                             f.IsDeleted == false).OrderBy(o => o.AttributeId).ToList();
		}

		/// <summary>
		/// Returns every work row hanging off one attribute row, in Id order.
		/// </summary>
		public IList<EntityWork> FindWorks(int intPropertyAttributeId)
		{
            return this.objEntityWork.Find(f => f.PropertyAttributeId == intPropertyAttributeId).OrderBy(o => o.Id).ToList();
		}

		/// <summary>
		/// Fills PropertyId, Id and ModifiedOn from the module itself, so whatever the caller put
		/// in those fields is replaced. When no stored row has PropertyAttributeId, the row is
		/// inserted.
		/// </summary>
		public void SaveDataPropertyAttribute(EntityPropertyAttribute objDataPA)
		{
			objDataPA.PropertyId = this.Property.Id;
			objDataPA.Id = this.PropertyAttributeId;
			objDataPA.ModifiedOn = DateTime.Now;
			EntityPropertyAttribute objExistingDataPA = this.objEntityPA.Get(PropertyAttributeId);
			if (objExistingDataPA == null)
			{
				this.objEntityPA.Insert(objDataPA);
			}
			else
			{
				// On update, DownloadedOn and SubLocation are copied from the stored row, so
				// changes made to either field through this method are discarded.
				objDataPA.DownloadedOn = objExistingDataPA.DownloadedOn;
				objDataPA.SubLocation = objExistingDataPA.SubLocation;
				this.objEntityPA.Update(objDataPA);
			}
		}

		/// <summary>
		/// Inserts or updates by WorkId: the entity's Id is forced to WorkId, and the stored row
		/// with that id, if any, decides between Update and Insert.
		/// </summary>
		public void SaveDataWork(EntityWork objDataWork)
        {
			objDataWork.Id = this.WorkId;
			EntityWork objExistingDataWork = this.objEntityWork.Get(intWorkId);
			if (objExistingDataWork == null)
			{
				this.objEntityWork.Insert(objDataWork);
			}
			else
			{
				this.objEntityWork.Update(objDataWork);
			}
        }

		/// <summary>
		/// Decides insert versus update by AttachmentId. With an id of zero or less, no lookup is
		/// made and the row is inserted. The return value is true only when an existing attachment
		/// was updated.
		/// </summary>
		public bool SaveDataAttachment(ref EntityAttachment objDataAttachment)
        {
			string strTableName = "Attachment";
			string strWhere = "AttachmentId = " + AttachmentId.ToString();
			bool bAttachmentExists = false;
			if (AttachmentId > 0)
			{
				bAttachmentExists = this.objEntityAttachment.HasRecords(strTableName, strWhere); 
			}
			objDataAttachment.AttachmentId = AttachmentId;
            if (bAttachmentExists)
			{
				this.objEntityAttachment.Update(objDataAttachment);
			}
			else
			{
				this.objEntityAttachment.Insert(objDataAttachment);
			}
			return bAttachmentExists;
		}

		/// <summary>
		/// A null Description is replaced with the photograph category, on the caller's object as
		/// well through ref. A null Category saves nothing and returns false.
		/// </summary>
		public bool SaveLookupDescription(ref EntityLookupDescription objLookupDescription)
		{
			// returns false if description exists ...
			bool bSaved = false;
			if (objLookupDescription.Description == null)
			{
				objLookupDescription.Description = strCategory_Photographs;
			}
			if (objLookupDescription.Category != null && objLookupDescription.Description != null)
			{
				string strTableName = "LookupDescription";
				string strWhere = "Category = " + General.sqlText(objLookupDescription.Category) + " AND Description = " + General.sqlText(objLookupDescription.Description);
				// True only when no row already has this Category and Description pair; inserting
				// only then keeps each pair unique.
				bSaved = !(this.objEntityLookupDescription.HasRecords(strTableName, strWhere));
				if (bSaved)
				{
					this.objEntityLookupDescription.Insert(objLookupDescription);
				}
			}
			return bSaved;
		}

		/// <summary>
		/// Soft delete: the row stays stored with IsDeleted set and ModifiedOn refreshed, and the
		/// FindPropertyAttributes overloads then skip it. With an id of zero or less, or when no
		/// row has the id, nothing happens.
		/// </summary>
		public void DeleteDataPropertyAttribute()
		{
			if (PropertyAttributeId > 0)
			{
				EntityPropertyAttribute objDataPA = this.objEntityPA.Get(PropertyAttributeId);
				if (objDataPA != null)
				{
					objDataPA.ModifiedOn = DateTime.Now;
					objDataPA.IsDeleted = true;
					this.Access.Update(objDataPA);
				}
			}
		}

		/// <summary>
		/// Hard-deletes every work row under the current PropertyAttributeId, not just the one
		/// named by WorkId. Run it while PropertyAttributeId still names the attribute being
		/// removed.
		/// </summary>
		public void DeleteDataWork()
		{
			string strTableName = "Work";
			string strWhere = "PropertyAttributeId = " + PropertyAttributeId.ToString();
			if (this.objEntityWork.HasRecords(strTableName, strWhere))
			{
				this.objEntityWork.Delete(strTableName, strWhere);
			}
		}

		/// <summary>
		/// Hard-deletes the attachment named by AttachmentId; an id of zero or less, or a missing
		/// row, leaves the table untouched.
		/// </summary>
		public void DeleteDataAttachment()
        {
			if (AttachmentId > 0)
			{
				string strTableName = "Attachment";
				string strWhere = "AttachmentId = " + AttachmentId.ToString();
				if (this.objEntityAttachment.HasRecords(strTableName, strWhere))
				{
					this.objEntityAttachment.Delete(strTableName, strWhere); 
				}
			}
		}

		/// <summary>
		/// Mirror of SaveLookupDescription: the same null Description default and key pair,
		/// returning true only when a matching row existed and was deleted.
		/// </summary>
		public bool DeleteLookupDescription(ref EntityLookupDescription objLookupDescription)
		{
			// returns false if record does not exist ...
			bool bDeleted = false;
			if (objLookupDescription.Description == null)
			{
				objLookupDescription.Description = strCategory_Photographs;
			}
			if (objLookupDescription.Category != null && objLookupDescription.Description != null)
			{
				string strTableName = "LookupDescription";
				string strWhere = "Category = " + General.sqlText(objLookupDescription.Category) + " AND Description = " + General.sqlText(objLookupDescription.Description);
				bDeleted = (this.objEntityLookupDescription.HasRecords(strTableName, strWhere));
				if (bDeleted)
				{
					this.objEntityLookupDescription.Delete(strTableName, strWhere);
				}
			}
			return bDeleted;
		}

		/// <summary>
		/// Attachments belong to an attribute row through the type "Property Attribute" and
		/// ReferenceId; FindAttachments, FindAttachment and CountAttachments all use this same
		/// pair.
		/// </summary>
		public IList<EntityAttachment> FindAttachments(int intPropertyAttributeId)
		{
			return this.objEntityAttachment.Find(f => f.AttachmentType == "Property Attribute" && f.ReferenceId == intPropertyAttributeId).OrderBy(o => o.AttachmentId).ToList();
		}

		/// <summary>
		/// Returns the first matching attachment or null; callers must handle null when the
		/// attribute row has no attachment.
		/// </summary>
		public EntityAttachment FindAttachment(int intPropertyAttributeId)
		{
			IList<EntityAttachment> foundItems = this.objEntityAttachment.Find(f => f.AttachmentType == "Property Attribute" && f.ReferenceId == intPropertyAttributeId);            
			EntityAttachment objEntityAttachment;
			if (foundItems.Count > 0)
			{
				objEntityAttachment = foundItems.First(); 
			}
			else
			{
				objEntityAttachment = null;
			}
			return objEntityAttachment;
		}

		public int CountAttachments(int intPropertyAttributeId)
		{
			return this.objEntityAttachment.Find(f => f.AttachmentType == "Property Attribute" && f.ReferenceId == intPropertyAttributeId).Count();
		}


		#endregion Specific Methods

		#region Static Methods

		/// <summary>
		/// Checks the name against five fixed header names; Survey Type is not one of them, so it
		/// returns false for that name and for any other attribute name.
		/// </summary>
		public static bool IsAttributeMandatory(string strAttributeName)
		{
			return strAttributeName == strSurveyDate || strAttributeName == strConsultantName || 
				   strAttributeName == strSurveyorName || strAttributeName == strSurveyorNotes || strAttributeName == strClonedFrom;
		}

        /// <summary>
        /// Reads the property's "Survey Date" attribute straight from the database. Only the first
        /// matching row counts, even one flagged IsDeleted, since the query does not filter on it.
        /// </summary>
        public static DateTime? GetSurveyDate(Address address)
        {
            DateTime? surveyDate = null;

            LifespanSimpleDatabaseAccess databaseAccess = LifespanSimpleDatabaseAccess.Create();

            IList<EntityPropertyAttribute> propertyAttributes = databaseAccess.ReadIntoList<EntityPropertyAttribute>(@"SELECT * FROM PropertyAttribute PA
	INNER JOIN LookupAttribute LA ON LA.Id = PA.AttributeId
	WHERE LA.Name = 'Survey Date' AND PA.PropertyId = " + address.Id);

            DateTime value;
            // The stored value must be a two-digit day, a two-digit month and a four-digit year
            // separated by slashes. An empty value, any other layout or an impossible date returns
            // null rather than throwing.
            if (propertyAttributes.Count > 0 && DateTime.TryParseExact(propertyAttributes.First().Value, "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out value))
            {
                surveyDate = (DateTime?)value;
            }

            return surveyDate;
        }

		/// <summary>
		/// Returns null when the property has no "Surveyor Name" row, and an empty string when a
		/// row exists but its Value is null, so callers can tell the two cases apart.
		/// </summary>
		public static string GetSurveyorName(Address address)
		{
			string name = null;

			LifespanSimpleDatabaseAccess databaseAccess = LifespanSimpleDatabaseAccess.Create();

			IList<EntityPropertyAttribute> propertyAttributes = databaseAccess.ReadIntoList<EntityPropertyAttribute>(@"SELECT * FROM PropertyAttribute PA
	INNER JOIN LookupAttribute LA ON LA.Id = PA.AttributeId
	WHERE LA.Name = 'Surveyor Name' AND PA.PropertyId = " + address.Id);

			if (propertyAttributes.Count > 0)
			{
				name = propertyAttributes.First().Value ?? string.Empty;
			}

			return name;
		}

#endregion
       


	}

}
