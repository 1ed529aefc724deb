/*
 * Reads and writes a property's survey data: attribute values, their components and attachments,
 * lookup descriptions, and the per-property energy and OA records. Most queries are keyed on the
 * current Property.Id or on an attribute id passed in. The save and delete methods act on ids the
 * module already holds in DataAttributeId, DataComponentId and DataAttachmentId, so those must be
 * set before calling them. Attribute values are soft-deleted by flagging IsDeleted, and the
 * attribute finders skip flagged rows; components, attachments and lookup descriptions are removed
 * outright.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using DralaVio.Access.Entities;


namespace DralaVio.Core.Modules
{
    public partial class MPS : ModuleBase<EntityMPS_DT_Attribute>
    {
        /// <summary>
        /// Returns all components stored under one attribute value, sorted by DataComponentId, or
        /// an empty list when none match. Deleting the attribute value does not hide them, because
        /// DeleteDataAttribute only flags the attribute row and this query filters on
        /// DataAttributeId alone.
        /// </summary>
        public IList<EntityMPS_DT_Component> FindDataComponents(int intDataAttributeId)
        {
            return (from f in objEntityMPS_DT_Component.Find(f =>
                f.DataAttributeId == intDataAttributeId)
                    orderby f.DataComponentId
                    select f).ToList();
        }

        /// <summary>
        /// The property's undeleted values of one attribute in one survey type, ordered by
        /// DataAttributeId; an empty list when none match.
        /// </summary>
        public IList<EntityMPS_DT_Attribute> FindDataAttributes(int intPropertyId, int intSurveyTypeId, int intAttributeId)
        {
            // Rows flagged by DeleteDataAttribute are left out here.
            return objEntityMPS_DT_Attribute.Find(f => f.PropertyId == intPropertyId && f.SurveyTypeId == intSurveyTypeId && f.AttributeId == intAttributeId && !f.IsDeleted).OrderBy(o => o.DataAttributeId).ToList();
        }

        /// <summary>
        /// The first of FindDataAttributes, or null when there is none.
        /// </summary>
        public EntityMPS_DT_Attribute FindDataAttribute(int intPropertyId, int intSurveyTypeId, int intAttributeId)
        {
            return FindDataAttributes(intPropertyId, intSurveyTypeId, intAttributeId).FirstOrDefault();
        }

        /// <summary>
        /// The dwelling type and its floor (for example "Flat" and "Mid-Floor") from the property's
        /// energy data; false when there is none.
        /// </summary>
        public bool FindDwellingTypeRDSAP(ref string strDwellingType, ref string strUnit)
        {
            // The record is looked up for the current Property, not for a parameter, so Property
            // must be set first.
            EntityRdSAPData_994_1 objEntity = FindDataRdSAP_993_1(Property.Id);

            // A record with a blank first dwelling type counts as missing. On false, both ref
            // arguments keep the values the caller passed in.
            if (objEntity == null || string.IsNullOrEmpty(objEntity.DwellingType1)) {
                return false;
            }

            strDwellingType = objEntity.DwellingType1;
            // The floor may still be null or empty on a true result, since only the type is
            // checked.
            strUnit = objEntity.DwellingType3;

            return true;
        }

        /// <summary>
        /// The dwelling type from the property's recorded building form, the text before " - " (for
        /// example "House - Detached" gives "House"). A building form naming a block is handed back
        /// in strBlock instead, and then, as when nothing is recorded, the result is false.
        /// </summary>
        public bool FindPropertyType(ref string strDwellingType, ref bool bUnit, ref string strBlock)
        {
            // Each lookup attribute linked to the building form field is tried in turn. The first
            // one with a non-empty value for this property decides the result, and later ones are
            // ignored. Unlike FindDataAttributes, survey type is not part of the match.
            foreach (EntityMPS_LUT_Attribute objAttribute in objEntityMPS_LUT_Attribute.Find(f => f.LinkedFieldRDSAP == LinkedFieldRDSAP.BuildingForm)) {
                EntityMPS_DT_Attribute objData = objEntityMPS_DT_Attribute.Find(f => f.PropertyId == Property.Id && f.AttributeId == objAttribute.AttributeId && !f.IsDeleted).FirstOrDefault();

                if (objData != null && !string.IsNullOrEmpty(objData.Value)) {
                    // The block check runs before the split, so a block value never reaches
                    // strDwellingType or bUnit, which keep their incoming values.
                    if (objData.Value.StartsWith("Block -")) {
                        strBlock = objData.Value;
                        return false;
                    }

                    // With no " - " in the value the whole text is taken, so "Bungalow" stays
                    // "Bungalow", while "Flat - Top-Floor" gives "Flat".
                    strDwellingType = objData.Value.Split(new[] { " - " }, StringSplitOptions.None)[0];
                    // bUnit is set by comparing the type against "Flat" and "Maisonette"; it is
                    // assigned only on this path.
                    bUnit = General.EqualsString(strDwellingType, "Flat", "Maisonette");
                    return true;
                }
            }

            // Reached when no linked attribute exists or none of them has a value for this
            // property.
            return false;
        }

        /// <summary>
        /// Looks up one energy record part for a property, matched on PropertyCode. It returns the
        /// first row in store order when several match, or null when none do. The finders below
        /// follow the same first-or-null pattern over their own tables.
        /// </summary>
        public EntityRdSAPData_992_1 FindDataRdSAP_992_1(int intPropertyId)
        {
            IList <EntityRdSAPData_992_1> objCollection;
            EntityRdSAPData_992_1 objEntity;

            objCollection = objEntityRdSAP_992_1.Find(f =>
                f.PropertyCode == intPropertyId);

            objEntity = null;

            if (objCollection.Count > 0) {
                objEntity = objCollection.First();
            }

            return objEntity;
        }

        public EntityRdSAPData_992_2 FindDataRdSAP_992_2(int intPropertyId)
        {
            IList <EntityRdSAPData_992_2> objCollection;
            EntityRdSAPData_992_2 objEntity;

            objCollection = objEntityRdSAP_992_2.Find(f =>
                f.PropertyCode == intPropertyId);

            objEntity = null;

            if (objCollection.Count > 0) {
                objEntity = objCollection.First();
            }

            return objEntity;
        }
        
        public EntityRdSAPData_992_3 FindDataRdSAP_992_3(int intPropertyId)
        {
            IList <EntityRdSAPData_992_3> objCollection;
            EntityRdSAPData_992_3 objEntity;

            objCollection = objEntityRdSAP_992_3.Find(f =>
                f.PropertyCode == intPropertyId);

            objEntity = null;

            if (objCollection.Count > 0) {
                objEntity = objCollection.First();
            }

            return objEntity;
        }

        /// <summary>
        /// FindDwellingTypeRDSAP reads its dwelling fields through this finder.
        /// </summary>
        public EntityRdSAPData_994_1 FindDataRdSAP_993_1(int intPropertyId)
        {
            IList <EntityRdSAPData_994_1> objCollection;
            EntityRdSAPData_994_1 objEntity;

            objCollection = objEntityRdSAP_994_1.Find(f =>
                f.PropertyCode == intPropertyId);

            objEntity = null;

            if (objCollection.Count > 0) {
                objEntity = objCollection.First();
            }

            return objEntity;
        }

        public EntityRdSAPData_994_2 FindDataRdSAP_993_2(int intPropertyId)
        {
            IList <EntityRdSAPData_994_2> objCollection;
            EntityRdSAPData_994_2 objEntity;

            objCollection = objEntityRdSAP_994_2.Find(f =>
                f.PropertyCode == intPropertyId);

            objEntity = null;

            if (objCollection.Count > 0) {
                objEntity = objCollection.First();
            }

            return objEntity;
        }
        
        public EntityRdSAPData_994_3 FindDataRdSAP_993_3(int intPropertyId)
        {
            IList <EntityRdSAPData_994_3> objCollection;
            EntityRdSAPData_994_3 objEntity;

            objCollection = objEntityRdSAP_994_3.Find(f =>
                f.PropertyCode == intPropertyId);

            objEntity = null;

            if (objCollection.Count > 0) {
                objEntity = objCollection.First();
            }

            return objEntity;
        }


        /// <summary>
        /// Does the same first-or-null lookup over the OA table, again matching the id against
        /// PropertyCode.
        /// </summary>
        public EntityOAData_992 FindDataOA(int intPropertyId)
        {
            IList <EntityOAData_992> objCollection;
            EntityOAData_992 objEntity;

            objCollection = objEntityOA.Find(f =>
                f.PropertyCode == intPropertyId);

            objEntity = null;

            if (objCollection.Count > 0) {
                objEntity = objCollection.First();
            }

            return objEntity;
        }

        /// <summary>
        /// Adds a lookup description only when no row with the same Category and Description
        /// exists, and returns true when it inserted one. A null Description is first replaced with
        /// strCategory_Photographs on the caller's object, so the caller sees that default
        /// afterwards.
        /// </summary>
        public bool SaveLookupDescription(ref EntityLookupDescription objLookupDescription)
        {
            string strTable;
            string strWhere;

            bool blnInserted = false;


            if (objLookupDescription.Description == null) {
                objLookupDescription.Description = strCategory_Photographs;
            }

            // Proceed if there are mandatory fields.

            if (objLookupDescription.Category != null && objLookupDescription.Description != null) {
                strTable = "LookupDescription";
                strWhere = "Category = " + General.sqlText(objLookupDescription.Category) + 
                        " AND Description = " + General.sqlText(objLookupDescription.Description);

                // Existence is tested with WHERE text built from the two fields. Calling twice
                // with the same pair therefore inserts on the first call and returns false on the
                // second.
                blnInserted = !objEntityLookupDescription.HasRecords(strTable, strWhere);


                if (blnInserted) {
                    objEntityLookupDescription.Insert(objLookupDescription);
                }
            }

            return blnInserted;
        }

        /// <summary>
        /// Inserts or updates the attribute value under the module's current DataAttributeId. It
        /// overwrites the caller's PropertyId, DataAttributeId and ModifiedOn with the current
        /// Property, that id and the present time.
        /// </summary>
        public void SaveDataAttribute(EntityMPS_DT_Attribute objDataAttribute)
        {
            EntityMPS_DT_Attribute objEntity;


            objDataAttribute.PropertyId      = Property.Id;
            objDataAttribute.DataAttributeId = this.DataAttributeId;
            objDataAttribute.ModifiedOn      = DateTime.Now;

            // Whether a row already exists decides between insert and update.
            objEntity = objEntityMPS_DT_Attribute.Get(this.DataAttributeId);

            if (objEntity == null) {
                objEntityMPS_DT_Attribute.Insert(objDataAttribute);
            } else {
                // The stored DownloadedOn is copied over so the update keeps it, rather than
                // writing whatever the caller's object carries.
                objDataAttribute.DownloadedOn = objEntity.DownloadedOn;

                objEntityMPS_DT_Attribute.Update(objDataAttribute);
            }
        }

        public void SaveDataComponent(EntityMPS_DT_Component objDataComponent)
        {
            // Upsert keyed on the module's DataComponentId, which replaces the caller's id. Unlike
            // SaveDataAttribute, no other field is stamped.
            objDataComponent.DataComponentId = this.DataComponentId;

            if (objEntityMPS_DT_Component.Get(this.DataComponentId) == null) {
                objEntityMPS_DT_Component.Insert(objDataComponent);
            } else {
                objEntityMPS_DT_Component.Update(objDataComponent);
            }
        }

        /// <summary>
        /// Updates the attachment when DataAttachmentId is positive and a row with that id exists,
        /// and otherwise inserts it. Returns true for an update and false for an insert.
        /// </summary>
        public bool SaveDataAttachment(ref EntityMPS_DT_Attachment objDataAttachment)
        {
            string strTable;
            string strWhere;

            bool blnUpdate;


            strTable = "MPS_DT_Attachment";
            strWhere = "AttachmentId = " + DataAttachmentId;
            
            // The existence query is skipped for ids of zero or below. For example,
            // DataAttachmentId 0 goes straight to insert without querying the store.
            blnUpdate = this.DataAttachmentId > 0 ? 
                objEntityMPS_DT_Attachment.HasRecords(strTable, strWhere) : false;

            // The id is assigned on both branches, so an insert carries the module's current
            // DataAttachmentId, including 0.
            objDataAttachment.AttachmentId = this.DataAttachmentId;

            if (blnUpdate) {
                objEntityMPS_DT_Attachment.Update(objDataAttachment);
            } else {
                objEntityMPS_DT_Attachment.Insert(objDataAttachment);
            }

            return blnUpdate;
        }

        /// <summary>
        /// Mirrors SaveLookupDescription: it defaults Description the same way, then deletes the
        /// rows matching Category and Description. Returns true only when at least one such row
        /// existed.
        /// </summary>
        public bool DeleteLookupDescription(ref EntityLookupDescription objLookupDescription)
        {
            string strTable;
            string strWhere;

            bool blnDeleted = false;


            if (objLookupDescription.Description == null) {
                objLookupDescription.Description = strCategory_Photographs;
            }

            // Proceed if there are mandatory fields.

            if (objLookupDescription.Category != null && objLookupDescription.Description != null) {
                strTable = "LookupDescription";
                strWhere = "Category = " + General.sqlText(objLookupDescription.Category) + 
                        " AND Description = " + General.sqlText(objLookupDescription.Description);

                blnDeleted = objEntityLookupDescription.HasRecords(strTable, strWhere);


                if (blnDeleted) {
                    objEntityLookupDescription.Delete(strTable, strWhere);
                }
            }

            return blnDeleted;
        }

        /// <summary>
        /// Soft delete: the row stays but is flagged IsDeleted with a fresh ModifiedOn, which drops
        /// it from FindDataAttributes, FindDataAttribute and FindPropertyType. Ids of zero or
        /// below, and ids with no row, do nothing.
        /// </summary>
        public void DeleteDataAttribute()
        {
            EntityMPS_DT_Attribute objEntity;

            
            if (this.DataAttributeId > 0) {
                objEntity = objEntityMPS_DT_Attribute.Get(this.DataAttributeId);

                if (objEntity != null) {
                    objEntity.ModifiedOn = DateTime.Now;
                    objEntity.IsDeleted  = true;

                    this.Access.Update(objEntity);
                }
            }
        }

        /// <summary>
        /// Hard-deletes every component whose DT_AttributeId equals the module's DataAttributeId.
        /// The existence check only avoids issuing a delete when there is nothing to remove.
        /// </summary>
        public void DeleteDataComponent()
        {
            string strTable;
            string strWhere;

            
            strTable = "MPS_DT_Component";
            strWhere = "DT_AttributeId = " + this.DataAttributeId;
            
            if (objEntityMPS_DT_Component.HasRecords(strTable, strWhere)) {
                objEntityMPS_DT_Component.Delete(strTable, strWhere);
            }
        }

        /// <summary>
        /// Hard-deletes the attachment with the module's DataAttachmentId; ids of zero or below are
        /// ignored.
        /// </summary>
        public void DeleteDataAttachment()
        {
            string strTable;
            string strWhere;

            
            if (this.DataAttachmentId > 0) {
                strTable = "MPS_DT_Attachment";
                strWhere = "AttachmentId = " + this.DataAttachmentId;
            
                if (objEntityMPS_DT_Attachment.HasRecords(strTable, strWhere)) {
                    objEntityMPS_DT_Attachment.Delete(strTable, strWhere);
                }
            }
        }

        #region Attachment

        /// <summary>
        /// Returns all attachments of the current property, sorted by AttachmentId, or an empty
        /// list when there are none.
        /// </summary>
        public IList<EntityMPS_DT_Attachment> FindAttachments()
        {
            return (from f in objEntityMPS_DT_Attachment.Find(f =>
                f.PropertyId == this.Property.Id)
                    orderby f.AttachmentId
                    select f).ToList();
        }

        /// <summary>
        /// Returns the attachments of one attribute value, matched on DataAttributeId only and
        /// sorted by AttachmentId.
        /// </summary>
        public IList<EntityMPS_DT_Attachment> FindAttachments(int intDataAttributeId)
        {
            return (from f in objEntityMPS_DT_Attachment.Find(f =>
                f.DataAttributeId == intDataAttributeId)
                    orderby f.AttachmentId
                    select f).ToList();
        }

        /// <summary>
        /// Returns the first attachment of an attribute value in store order, or null when there is
        /// none. Unlike FindAttachments, the result is not sorted.
        /// </summary>
        public EntityMPS_DT_Attachment FindAttachment(int intDataAttributeId)
        {
            IList<EntityMPS_DT_Attachment> objCollection;
            EntityMPS_DT_Attachment objEntity;

            objCollection = objEntityMPS_DT_Attachment.Find(f =>
                 f.DataAttributeId == intDataAttributeId);

            if (objCollection.Count > 0) {
                objEntity = objCollection.First();
            } else {
                objEntity = null;
            }

            return objEntity;
        }

        /// <summary>
        /// Counts by loading the matching rows for the current property and taking the list size.
        /// </summary>
        public int CountAttachments()
        {
            return objEntityMPS_DT_Attachment.Find(f =>
                f.PropertyId == this.Property.Id).Count;
        }

        /// <summary>
        /// Same count, restricted to one attribute value.
        /// </summary>
        public int CountAttachments(int intDataAttributeId)
        {
            return objEntityMPS_DT_Attachment.Find(f =>
                f.DataAttributeId == intDataAttributeId).Count;
        }

        #endregion
    }
}
