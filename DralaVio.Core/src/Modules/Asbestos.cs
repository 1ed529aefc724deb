/*
 * Manages asbestos risk-assessment records for one property: it builds default records, reads the
 * lookup tables that supply scores and costs, derives sample IDs, active flags, sort order and
 * risk scores, and saves, deletes and converts records for transfer. The module keeps one current
 * EntityAsbestos in Entity and a data-access object per table, all made in the constructor. The
 * integer keys in AsbestosId and AttachmentId decide which row the save and delete methods act on,
 * so callers set them first. When deriving fields, GetActive must run before GetSortOrder and
 * CalculateAsbestosScores, because both read the Active flag it writes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;

namespace DralaVio.Core.Modules
{
    /// <summary>
    /// Each record is scored from four material factors and nine priority factors, each looked up
    /// by the text chosen for it, and the scores combine into a risk total and a Low to V High
    /// band.
    /// </summary>
    public class Asbestos : ModuleBase<DralaVio.Access.Entities.EntityAsbestos>
    {
        /// <summary>
        /// Short-backed indexes from None (-1) through Part1 (0) to Photo (4); each member after
        /// Part1 takes the previous value plus one.
        /// </summary>
        public enum PartIndex : short { None = -1, Part1 = 0, Part2, Part3, Part4, Photo }

        #region Constants

        public const string strPageTitle = "Asbestos Risk Assessments";
        /// <summary>
        /// Placeholder text that InitData puts in description, type and result fields. It does not
        /// match any of the sample type or result constants, so a record left at this value gets no
        /// sample ID prefix and sort order 0.
        /// </summary>
        public const string strNotRecorded = "(NOT RECORDED)";
        /// <summary>
        /// The material names are the Name keys used to query the material lookup table and the
        /// keys CalculateMAScore uses to pick a score slot. Changing this text changes which stored
        /// lookup rows match.
        /// </summary>
        public const string strMaterialName1 = "Product Type (or debris from product)";
        public const string strMaterialName2 = "Extent of damage/deterioration";
        public const string strMaterialName3 = "Surface treatment";
        public const string strMaterialName4 = "Asbestos type";
        /// <summary>
        /// Four condition labels, ordered from no damage to high damage.
        /// </summary>
        public const string strCondition0 = "Good condition";
        public const string strCondition1 = "Low damage";
        public const string strCondition2 = "Medium damage";
        public const string strCondition3 = "High damage";
        /// <summary>
        /// Priority names and sub-names are passed together to the priority lookup. Name 1 owns
        /// sub-name 1, name 2 owns sub-names 2 to 4, name 3 owns 5 to 7 and name 4 owns 8 and 9.
        /// CalculatePAScore relies on exactly this pairing to fill PAScore1 to PAScore9.
        /// </summary>
        public const string strPriorityName1 = "Normal occupant activity";
        public const string strPriorityName2 = "Likelihood of disturbance";
        public const string strPriorityName3 = "Human exposure potential";
        public const string strPriorityName4 = "Maintenance activity";
        public const string strPrioritySubName1 = "Main type of activity in area";
        public const string strPrioritySubName2 = "Location";
        public const string strPrioritySubName3 = "Accessibility";
        public const string strPrioritySubName4 = "Extent/amount";
        public const string strPrioritySubName5 = "Number of occupants";
        public const string strPrioritySubName6 = "Frequency of use of area";
        public const string strPrioritySubName7 = "Average time area is in use";
        public const string strPrioritySubName8 = "Type of maintenance activity";
        public const string strPrioritySubName9 = "Frequency of maintenance activity";
        /// <summary>
        /// Survey type labels as stored in a record's SurveyType.
        /// </summary>
        public const string strSurveyType_Management = "Management";
        public const string strSurveyType_Demolition = "Demolition and Refurbishment";
        public const string strSurveyType_Resinpection = "Re-Inspection";
        /// <summary>
        /// Sample type labels. GetSampleID maps each one to a prefix, and GetActive treats
        /// Discounted, Presumed No Access and No Suspect Material as never active.
        /// </summary>
        public const string strSampleType_Sampled = "Sampled";
        public const string strSampleType_Presumed = "Presumed";
        public const string strSampleType_Discounted = "Discounted";
        public const string strSampleType_NoAccess = "Presumed No Access";
        public const string strSampleType_None = "No Suspect Material";
        /// <summary>
        /// Sample result labels. GetSortOrder ranks by them, and a Negative result makes a record
        /// inactive and stops CalculateAsbestosScores from building totals.
        /// </summary>
        public const string strSampleResults_Pending = "Pending";
        public const string strSampleResults_Positive = "Positive";
        public const string strSampleResults_Negative = "Negative";
        public const string strSampleResults_Presumed = "Presumed";
        public const string strSampleResults_Discounted = "Discounted";

        #endregion

        #region Private Variables

        /// <summary>
        /// Key of the asbestos row that SaveDataAsbestos and DeleteAsbestos act on.
        /// SaveDataAsbestos copies it over the entity's own Id, so it must be set before saving.
        /// </summary>
        private int intAsbestosId;
        /// <summary>
        /// Key of the attachment row used by SaveDataAttachment and DeleteDataAttachment. A value
        /// of zero or less means no stored attachment, so a save always inserts.
        /// </summary>
        private int intAttachmentId;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates one data-access object per table: the six lookup tables, the asbestos table and
        /// the attachment table. Every find, save and delete method below goes through these.
        /// </summary>
        public Asbestos(Address address) : base(address, ModuleEnum.Asbestos)
        {
            objEntityLookupAsbestosLocation1 = LifespanDatabaseAccess<EntityLookupAsbestosLocation1>.Create();
            objEntityLookupAsbestosLocation2 = LifespanDatabaseAccess<EntityLookupAsbestosLocation2>.Create();
            objEntityLookupAsbestosElement = LifespanDatabaseAccess<EntityLookupAsbestosElement>.Create();
            objEntityLookupAsbestosAction = LifespanDatabaseAccess<EntityLookupAsbestosAction>.Create();
            objEntityLookupAsbestosMaterial = LifespanDatabaseAccess<EntityLookupAsbestosMaterial>.Create();
            objEntityLookupAsbestosPriority = LifespanDatabaseAccess<EntityLookupAsbestosPriority>.Create();
            objEntityAsbestos = LifespanDatabaseAccess<EntityAsbestos>.Create();
            objEntityAttachment = LifespanDatabaseAccess<EntityAttachment>.Create();
        }

        /// <summary>
        /// Wraps an existing record; the chained constructor runs first, so the data-access objects
        /// exist before Entity is assigned.
        /// </summary>
        public Asbestos(Address address, EntityAsbestos e) : this(address) 
        {
            this.Entity = e;
        }

        #endregion

        #region Public Override Proprties

        /// <summary>
        /// Fixed module name, independent of the record held.
        /// </summary>
        public override string Name
        {
            get { return "Asbestos"; }
        }


        #endregion

        #region Protected Variables

        /// <summary>
        /// Access objects for the lookup tables that supply picklists, action flags, material
        /// scores and costs, and priority scores.
        /// </summary>
        protected LifespanDatabaseAccess<DralaVio.Access.Entities.EntityLookupAsbestosLocation1> objEntityLookupAsbestosLocation1 { get; set; }
        protected LifespanDatabaseAccess<DralaVio.Access.Entities.EntityLookupAsbestosLocation2> objEntityLookupAsbestosLocation2 { get; set; }
        protected LifespanDatabaseAccess<DralaVio.Access.Entities.EntityLookupAsbestosElement> objEntityLookupAsbestosElement { get; set; }
        protected LifespanDatabaseAccess<DralaVio.Access.Entities.EntityLookupAsbestosAction> objEntityLookupAsbestosAction { get; set; }
        protected LifespanDatabaseAccess<DralaVio.Access.Entities.EntityLookupAsbestosMaterial> objEntityLookupAsbestosMaterial { get; set; }
        protected LifespanDatabaseAccess<DralaVio.Access.Entities.EntityLookupAsbestosPriority> objEntityLookupAsbestosPriority { get; set; }
        /// <summary>
        /// Access object for the asbestos table itself, used by the find, save and sample ID
        /// methods.
        /// </summary>
        protected LifespanDatabaseAccess<DralaVio.Access.Entities.EntityAsbestos> objEntityAsbestos { get; set; }
        /// <summary>
        /// Access object for attachment rows; the asbestos ones are told apart by AttachmentType
        /// "Asbestos" and ReferenceId.
        /// </summary>
        protected LifespanDatabaseAccess<DralaVio.Access.Entities.EntityAttachment> objEntityAttachment { get; set; }

        #endregion

        #region Public Methods

        // ---------------------------------------------------------------------
        public DralaVio.Access.Entities.EntityAsbestos InitData()
        // ---------------------------------------------------------------------
        {
            // Builds a fresh unsaved record for the current property, stores it as Entity and
            // returns it. Id is 0, so Save(connection) later inserts it.
            DralaVio.Access.Entities.EntityAsbestos objDataAsbestos = new DralaVio.Access.Entities.EntityAsbestos ();

            objDataAsbestos.PropertyId = this.Property.Id;
            objDataAsbestos.Id = 0;
            // Picklist-backed fields start as the not-recorded placeholder and free-text fields
            // start empty, so a new record matches no sample type or result until the user picks
            // one.
            objDataAsbestos.SurveyType = Asbestos.strNotRecorded;
            objDataAsbestos.SampleType = Asbestos.strNotRecorded;
            objDataAsbestos.SampleID = "";
            objDataAsbestos.SampleResults = Asbestos.strNotRecorded;
            objDataAsbestos.Location1 = "";
            objDataAsbestos.Location2 = "";
            objDataAsbestos.ElementType = "";
            objDataAsbestos.ActionRequired = "";
            // The assessment date defaults to now. The review dates use DateTime.MinValue to mean
            // "not set".
            objDataAsbestos.AssessmentDate = System.DateTime.Now;
            objDataAsbestos.ConsultantName = "";
            objDataAsbestos.SurveyorName = "";
            objDataAsbestos.ActionTaken = "";
            objDataAsbestos.LastReviewDate = DateTime.MinValue;
            objDataAsbestos.NextReviewDate = DateTime.MinValue;
            // Material Assesment
            objDataAsbestos.MADescription1 = Asbestos.strNotRecorded;
            objDataAsbestos.MADescription2 = Asbestos.strNotRecorded;
            objDataAsbestos.MADescription3 = Asbestos.strNotRecorded;
            objDataAsbestos.MADescription4 = Asbestos.strNotRecorded;
            // Scores and totals start at zero; CalculateAsbestosScores fills them once
            // descriptions are chosen.
            objDataAsbestos.MAScore1 = 0;
            objDataAsbestos.MAScore2 = 0;
            objDataAsbestos.MAScore3 = 0;
            objDataAsbestos.MAScore4 = 0;
            objDataAsbestos.MATotal = 0;
            // Priority Assesment
            objDataAsbestos.PADescription1 = Asbestos.strNotRecorded;
            objDataAsbestos.PADescription2 = Asbestos.strNotRecorded;
            objDataAsbestos.PADescription3 = Asbestos.strNotRecorded;
            objDataAsbestos.PADescription4 = Asbestos.strNotRecorded;
            objDataAsbestos.PADescription5 = Asbestos.strNotRecorded;
            objDataAsbestos.PADescription6 = Asbestos.strNotRecorded;
            objDataAsbestos.PADescription7 = Asbestos.strNotRecorded;
            objDataAsbestos.PADescription8 = Asbestos.strNotRecorded;
            objDataAsbestos.PADescription9 = Asbestos.strNotRecorded;
            objDataAsbestos.PAScore1 = 0;
            objDataAsbestos.PAScore2 = 0;
            objDataAsbestos.PAScore3 = 0;
            objDataAsbestos.PAScore4 = 0;
            objDataAsbestos.PAScore5 = 0;
            objDataAsbestos.PAScore6 = 0;
            objDataAsbestos.PAScore7 = 0;
            objDataAsbestos.PAScore8 = 0;
            objDataAsbestos.PAScore9 = 0;
            objDataAsbestos.PASubTotal2 = 0;
            objDataAsbestos.PASubTotal3 = 0;
            objDataAsbestos.PASubTotal4 = 0;
            objDataAsbestos.PATotal = 0;

            objDataAsbestos.LicencedWork = false;
            // Unit of measure and costs start empty. CalculateMAScore replaces them from the
            // material lookup for the product type.
            objDataAsbestos.UOM = Asbestos.strNotRecorded;
            objDataAsbestos.Quantity = 0;
            objDataAsbestos.UnitCostEstimatedMinimum = 0;
            objDataAsbestos.UnitCostEstimatedMaximum = 0;
            objDataAsbestos.TotalCostEstimatedMinimum = 0;
            objDataAsbestos.TotalCostEstimatedMaximum = 0;
            objDataAsbestos.Comments = "";
            objDataAsbestos.RATotal = 0;
            objDataAsbestos.RAFactor = "";
            objDataAsbestos.SampleNumber = 0;
            // A new record starts inactive and with sort order 0, until GetActive and GetSortOrder
            // run.
            objDataAsbestos.Active = false;
            objDataAsbestos.SortOrder = 0;
            objDataAsbestos.PhotographFilename = "";
            objDataAsbestos.LicencedWorkCostFactor = 0;
            objDataAsbestos.DrawingFilename = "";
            objDataAsbestos.ReportFilename = "";
            objDataAsbestos.ReportEdition = "";
            objDataAsbestos.AreaDescription = "";
            objDataAsbestos.Accessed = false;
            objDataAsbestos.DescriptionComments = "";
            objDataAsbestos.SpecificReservations = "";
            objDataAsbestos.IsAsbestosAssessmentRequired = false;

            // Replaces any record the module held before.
            Entity = objDataAsbestos;

            return Entity;
        }

        // ---------------------------------------------------------------------
        public DralaVio.Access.Entities.EntityAttachment InitDataAttachment()
        // ---------------------------------------------------------------------
        {
            // Builds a new asbestos image attachment for the current property. ReferenceId and
            // AttachmentId are 0, so the caller must set the owning record's id before saving.
            // Unlike InitData, the result is not stored on the module.
            DralaVio.Access.Entities.EntityAttachment objDataAttachment = new DralaVio.Access.Entities.EntityAttachment() { PropertyId = Property.Id, AttachmentId = 0, FileName = "", Description = "", Show = false, ReferenceId = 0, FileType = "Image", IsDeleted = false, AttachmentType = "Asbestos", DataChanged = false };

            return objDataAttachment;
        }

        // ---------------------------------------------------------------------
        public int GetPropertyId()
        // ---------------------------------------------------------------------
        {
            // Id of the property whose records this module handles; InitData, SaveDataAsbestos and
            // GetSampleID read the same value.
            return this.Property.Id;
        }

        // ---------------------------------------------------------------------
        public int AsbestosId
        // ---------------------------------------------------------------------
        {
            // Plain accessor for the key used by SaveDataAsbestos and DeleteAsbestos.
            get { return intAsbestosId; }
            set { intAsbestosId = value; }
        }

        // ---------------------------------------------------------------------
        public int AttachmentId
        // ---------------------------------------------------------------------
        {
            // Plain accessor for the key used by SaveDataAttachment and DeleteDataAttachment.
            get { return intAttachmentId; }
            set { intAttachmentId = value; }
        }

        #endregion

        #region LookupAsbestosLocation1 Table

        // ---------------------------------------------------------------------
        public IList<DralaVio.Access.Entities.EntityLookupAsbestosLocation1> FindLookupAsbestosLocation1List()
        // ---------------------------------------------------------------------
        {
            // Returns all rows with a positive Id, alphabetised by Description, for a picklist.
            // Rows with Id 0 or below are left out.
            return objEntityLookupAsbestosLocation1.Find(o => o.Id > 0).OrderBy(o => o.Description).ToList();
        }

        #endregion

        #region LookupAsbestosLocation2 Table

        // ---------------------------------------------------------------------
        public IList<DralaVio.Access.Entities.EntityLookupAsbestosLocation2> FindLookupAsbestosLocation2List()
        // ---------------------------------------------------------------------
        {
            // Same rule as the first location list: positive Ids only, ordered by Description.
            return objEntityLookupAsbestosLocation2.Find(o => o.Id > 0).OrderBy(o => o.Description).ToList();
        }

        #endregion

        #region LookupAsbestosElement Table

        // ---------------------------------------------------------------------
        public IList<DralaVio.Access.Entities.EntityLookupAsbestosElement> FindLookupAsbestosElementList()
        // ---------------------------------------------------------------------
        {
            // Element picklist with positive Ids only, ordered by Description.
            return objEntityLookupAsbestosElement.Find(o => o.Id > 0).OrderBy(o => o.Description).ToList();
        }

        #endregion

        #region LookupAsbestosAction Table

        // ---------------------------------------------------------------------
        public IList<DralaVio.Access.Entities.EntityLookupAsbestosAction> FindLookupAsbestosActionList()
        // ---------------------------------------------------------------------
        {
            // Action picklist, ordered by the table's OrderList column instead of alphabetically,
            // so the stored order decides the display order.
            return objEntityLookupAsbestosAction.Find(o => o.Id > 0).OrderBy(o => o.OrderList).ToList();
        }

        // ---------------------------------------------------------------------
        public DralaVio.Access.Entities.EntityLookupAsbestosAction FindLookupAsbestosAction(string strDescription)
        // ---------------------------------------------------------------------
        {
            // Matches on exact Description text. When several rows share it, the first row Find
            // returns is used; when none match, the result is null, which GetActive treats as
            // inactive.
            IList<DralaVio.Access.Entities.EntityLookupAsbestosAction> objDataMaterials = objEntityLookupAsbestosAction.Find(f => f.Description == strDescription);
            DralaVio.Access.Entities.EntityLookupAsbestosAction objData = null;
            if (objDataMaterials.Count > 0)
            {
                objData = objDataMaterials.First();
            }
            return objData;
        }

        #endregion

        #region LookupAsbestosMaterial Table

        // ---------------------------------------------------------------------
        public IList<DralaVio.Access.Entities.EntityLookupAsbestosMaterial> FindLookupAsbestosMaterialList(string strName, bool bOrderByDescription = false)
        // ---------------------------------------------------------------------
        {
            if (bOrderByDescription)
            {
                return objEntityLookupAsbestosMaterial.Find(f => f.Name == strName).OrderBy(o => o.ShortDescription).ToList();
            }
            else
            {
                return objEntityLookupAsbestosMaterial.Find(f => f.Name == strName).OrderBy(o => o.DescriptionOrder).OrderBy(o => o.Score).ToList();
            }
        }

        // ---------------------------------------------------------------------
        public DralaVio.Access.Entities.EntityLookupAsbestosMaterial FindLookupAsbestosMaterial(string strName, string strShortDescription)
        // ---------------------------------------------------------------------
        {
            // The name and short description together pick one material row. CalculateMAScore
            // passes the record's stored description as strShortDescription, so text that matches
            // no row gives null and a zero score.
            IList<DralaVio.Access.Entities.EntityLookupAsbestosMaterial> objDataMaterials = objEntityLookupAsbestosMaterial.Find(f => f.Name == strName && f.ShortDescription == strShortDescription);
            DralaVio.Access.Entities.EntityLookupAsbestosMaterial objData = null;
            if (objDataMaterials.Count > 0)
            {
                objData = objDataMaterials.First();
            }
            return objData;
        }

        #endregion

        #region LookupAsbestosPriority Table

        // ---------------------------------------------------------------------
        public IList<DralaVio.Access.Entities.EntityLookupAsbestosPriority> FindLookupAsbestosPriorityList(string strName, string strSubName)
        // ---------------------------------------------------------------------
        {
            // Options for one priority factor, identified by both name and sub-name and ordered by
            // Score from low to high.
            return objEntityLookupAsbestosPriority.Find(f => f.Name == strName && f.SubName == strSubName).OrderBy(o => o.Score).ToList();
        }

        // ---------------------------------------------------------------------
        public DralaVio.Access.Entities.EntityLookupAsbestosPriority FindLookupAsbestosPriority(string strName, string strSubName, string strShortDescription)
        // ---------------------------------------------------------------------
        {
            // Needs all three keys to match; null when there is no such row, which
            // CalculatePAScore turns into a zero score.
            IList<DralaVio.Access.Entities.EntityLookupAsbestosPriority> objDataPriorities = objEntityLookupAsbestosPriority.Find(f => f.Name == strName && f.SubName == strSubName && f.ShortDescription == strShortDescription);
            DralaVio.Access.Entities.EntityLookupAsbestosPriority objData = null;
            if (objDataPriorities.Count > 0)
            {
                objData = objDataPriorities.First();
            }
            return objData;
        }

        #endregion

        #region Asbestos Table

        // ---------------------------------------------------------------------
        public IList<DralaVio.Access.Entities.EntityAsbestos> FindAsbestosList(int intPropertyId)
        // ---------------------------------------------------------------------
        {
            // Records for one property, ordered by SortOrder. The stable second OrderBy keeps
            // records with equal SortOrder in Id order, so, for example, two records with sort
            // order 1 and Ids 7 and 3 come out as 3 then 7.
            return objEntityAsbestos.Find(f => f.PropertyId == intPropertyId).OrderBy(o => o.Id).OrderBy(o => o.SortOrder).ToList();
        }

        // ---------------------------------------------------------------------
        public DralaVio.Access.Entities.EntityAsbestos FindDataAsbestos(int intAsbestosId)
        // ---------------------------------------------------------------------
        {
            // Looks up by primary key and returns null when the id is not stored.
            IList<DralaVio.Access.Entities.EntityAsbestos> objDataAsbestos = objEntityAsbestos.Find(f => f.Id == intAsbestosId);
            DralaVio.Access.Entities.EntityAsbestos objData = null;
            if (objDataAsbestos.Count > 0)
            {
                objData = objDataAsbestos.First();
            }
            return objData;
        }

        // ---------------------------------------------------------------------
        public void SaveDataAsbestos(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos)
        // ---------------------------------------------------------------------
        {
            // Property, Id and modified time are forced onto the record before writing. The Id
            // comes from AsbestosId, not from the record passed in, so AsbestosId must be set
            // first. The record is inserted when no row has that key and updated otherwise.
            objDataAsbestos.PropertyId = Property.Id;
            objDataAsbestos.Id = intAsbestosId;
            objDataAsbestos.ModifiedOn = DateTime.Now;
            if (objEntityAsbestos.Get(intAsbestosId) == null)
            {
                objEntityAsbestos.Insert(objDataAsbestos);
            }
            else
            {
                objEntityAsbestos.Update(objDataAsbestos);
            }
        }

        #endregion

        #region Attachment Table

        // ---------------------------------------------------------------------
        public bool SaveDataAttachment(ref DralaVio.Access.Entities.EntityAttachment objDataAttachment)
        // ---------------------------------------------------------------------
        {
            // Returns true when an existing row was updated and false when a new one was inserted.
            // The lookup is skipped when AttachmentId is zero or less, so such attachments are
            // always inserted.
            string strTableName = "Attachment";
            string strWhere = "AttachmentId = " + intAttachmentId.ToString();
            bool bExists = intAttachmentId > 0 ? objEntityAttachment.HasRecords(strTableName, strWhere) : false;

            // Update record
            objDataAttachment.AttachmentId = intAttachmentId;
            objDataAttachment.ModifiedOn = DateTime.Now;
            if (bExists)
            {
                objEntityAttachment.Update(objDataAttachment);
            }
            else
            {
                objEntityAttachment.Insert(objDataAttachment);
            }

            return bExists;
        }

        #endregion

        /// <summary>
        /// Writes Entity through the given shared connection, choosing insert for Id 0 and update
        /// otherwise, and always returns true. The Debug.Assert only checks for a missing Entity in
        /// debug builds.
        /// </summary>
        public bool Save(LifespanSharedConnection connection)
        {
            Debug.Assert(Entity != null);

            // A new access object is built around the caller's connection, unlike the ones the
            // constructor creates.
            var database = LifespanDatabaseAccess<EntityAsbestos>.Create(connection);

            // Check where Id == 0
            if (this.Entity.Id == 0)
            {
                database.Insert(this.Entity);
            }
            else
            {
                database.Update(this.Entity);
            }

            return true;
        }

        #region Asbestos Table

        // ---------------------------------------------------------------------
        public void DeleteAsbestos()
        // ---------------------------------------------------------------------
        {
            // Deletes the row keyed by AsbestosId through the base module's Access object, only
            // after checking that a matching row exists. Attachments that reference the record are
            // left in place.
            string strTableName = "Asbestos";
            string strWhere = "Id = " + intAsbestosId.ToString();
            if (this.Access.HasRecords(strTableName, strWhere))
            {
                this.Access.Delete(strTableName, strWhere);
            }
        }

        #endregion

        #region Attachment Table

        // ---------------------------------------------------------------------
        public void DeleteDataAttachment()
        // ---------------------------------------------------------------------
        {
            // Does nothing when AttachmentId is zero or less, or when no row matches.
            if (intAttachmentId > 0)
            {
                string strTableName = "Attachment";
                string strWhere = "AttachmentId = " + intAttachmentId.ToString();
                if (objEntityAttachment.HasRecords(strTableName, strWhere))
                {
                    objEntityAttachment.Delete(strTableName, strWhere);
                }
            }
        }

        // ---------------------------------------------------------------------
        public IList<DralaVio.Access.Entities.EntityAttachment> FindAttachmentList(int intAsbestosId)
        // ---------------------------------------------------------------------
        {
            // Attachments belong to an asbestos record through AttachmentType "Asbestos" plus
            // ReferenceId, and are returned oldest key first.
            return objEntityAttachment.Find(f => f.AttachmentType == "Asbestos" && f.ReferenceId == intAsbestosId).OrderBy(o => o.AttachmentId).ToList();
        }

        // ---------------------------------------------------------------------
        public DralaVio.Access.Entities.EntityAttachment FindAttachment(int intAsbestosId)
        // ---------------------------------------------------------------------
        {
            // Picks the attachment with the lowest AttachmentId for the record, or null when it
            // has none.
            IList<DralaVio.Access.Entities.EntityAttachment> objList = objEntityAttachment.Find(f => f.AttachmentType == "Asbestos" && f.ReferenceId == intAsbestosId).OrderBy(o => o.AttachmentId).ToList();
            return (objList.Count > 0) ? objList.First() : null;
        }

        // ---------------------------------------------------------------------
        public int CountAttachments(int intAsbestosId)
        // ---------------------------------------------------------------------
        {
            // Counts by loading the whole matching list, and applies the same filter as
            // FindAttachmentList.
            IList<DralaVio.Access.Entities.EntityAttachment> objList = objEntityAttachment.Find(f => f.AttachmentType == "Asbestos" && f.ReferenceId == intAsbestosId).OrderBy(o => o.AttachmentId).ToList();
            return objList.Count;
        }

        #endregion

        #region CalculateScores

        // ---------------------------------------------------------------------
        public void GetSampleID(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos, bool bAppend)
        // ---------------------------------------------------------------------
        {
            // Derives a sample ID of the form UPRN + type prefix + number and stores it and the
            // number on the record. When bAppend is false, the record is left unchanged.
            if (bAppend)
            {
                int intPropertyId = this.Property.Id;
                string strUPRN = this.Property.UPRN;
                int intNumber = 1;
                string strChar = "";
                bool bExists;

                // The prefix follows the sample type. Any other type, including the not-recorded
                // placeholder, gives no prefix, so the number follows the UPRN directly.
                if (objDataAsbestos.SampleType == Asbestos.strSampleType_Sampled)
                    strChar = "-S-";
                else if (objDataAsbestos.SampleType == Asbestos.strSampleType_Presumed)
                    strChar = "-P-";
                else if (objDataAsbestos.SampleType == Asbestos.strSampleType_Discounted)
                    strChar = "-D-";
                else if (objDataAsbestos.SampleType == Asbestos.strSampleType_NoAccess)
                    strChar = "-NAP-";
                else if (objDataAsbestos.SampleType == Asbestos.strSampleType_None)
                    strChar = "-NSM-";
                else
                    strChar = "";

                // Tries numbers upward from 1 and stops at the first one not already used as a
                // SampleID for this property. For example, if the "-S-1" and "-S-2" IDs exist, the
                // loop stops at 3; if only 1 and 3 exist, it takes 2, filling the gap.
                do
                {
                    string strSampleID = strUPRN + strChar + intNumber.ToString();
                    // Each attempt queries the table again, so a property with n existing IDs of
                    // that prefix costs up to n + 1 queries.
                    string strWhere = "PropertyId == " + intPropertyId.ToString() + " AND SampleID = " + General.sqlText(strSampleID);
                    if (objEntityAsbestos.HasRecords("Asbestos", strWhere))
                    {
                        intNumber++;
                        bExists = true;
                    }
                    else
                    {
                        bExists = false;
                    }
                } while (bExists);

                // SampleNumber keeps only the number, and SampleID repeats the exact string that
                // the last loop pass found free.
                objDataAsbestos.SampleNumber = intNumber;
                objDataAsbestos.SampleID = strUPRN + strChar + intNumber.ToString();
            }
        }

        // ---------------------------------------------------------------------
        public void GetActive(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos)
        // ---------------------------------------------------------------------
        {
            // Sets Active from the action taken, the sample type and the result. The checks run in
            // order, so the first matching rule wins.
            bool bActive;

            // With no action recorded, a record is never active, whatever its result.
            if (string.IsNullOrWhiteSpace(objDataAsbestos.ActionTaken))
            {
                bActive = false;
            }
            else if (objDataAsbestos.SampleType == Asbestos.strSampleType_Discounted || objDataAsbestos.SampleType == Asbestos.strSampleType_NoAccess || objDataAsbestos.SampleType == Asbestos.strSampleType_None || objDataAsbestos.SampleResults == Asbestos.strSampleResults_Negative)
            {
                // Discounted, no-access and no-suspect-material types, and any Negative result,
                // are inactive even when an action is recorded.
                bActive = false;
            }
            else
            {
                DralaVio.Access.Entities.EntityLookupAsbestosAction objDataAction = FindLookupAsbestosAction(objDataAsbestos.ActionTaken);

                // The action text "None" makes the record active without consulting the lookup's
                // flag. Any other action takes the lookup row's Active value, and an action
                // missing from the lookup counts as inactive.
                if (objDataAsbestos.ActionTaken == "None")
                {
                    bActive = true;
                }
                else if (objDataAction != null)
                {
                    bActive = objDataAction.Active;
                }
                else
                {
                    bActive = false;
                }
            }
            objDataAsbestos.Active = bActive;
        }

        // ---------------------------------------------------------------------
        public void GetSortOrder(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos)
        // ---------------------------------------------------------------------
        {
            // Ranks a record for listing. Active Positive is 1, active Presumed 2, active Pending
            // 3, and any inactive one of these three is 4. Negative is 5 and Discounted 6. Any
            // other result, such as the not-recorded placeholder, gets 0 and so lists first in
            // FindAsbestosList. The rank reads Active, so GetActive must run first.
            int intOrder;
            if (objDataAsbestos.SampleResults == Asbestos.strSampleResults_Positive)
            {
                intOrder = objDataAsbestos.Active ? 1 : 4;
            }
            else if (objDataAsbestos.SampleResults == Asbestos.strSampleResults_Presumed)
            {
                intOrder = objDataAsbestos.Active ? 2 : 4;
            }
            else if (objDataAsbestos.SampleResults == Asbestos.strSampleResults_Pending)
            {
                intOrder = objDataAsbestos.Active ? 3 : 4;
            }
            else if (objDataAsbestos.SampleResults == Asbestos.strSampleResults_Negative)
            {
                intOrder = 5;
            }
            else if (objDataAsbestos.SampleResults == Asbestos.strSampleResults_Discounted)
            {
                intOrder = 6;
            }
            else
            {
                intOrder = 0;
            }
            objDataAsbestos.SortOrder = intOrder;
        }

        // ---------------------------------------------------------------------
        private void CalculateMAScore(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos, string strName, string strShortDescription)
        // ---------------------------------------------------------------------
        {
            // Finds the lookup row for one material factor and writes its score into the slot for
            // that factor. The lookup runs before the name is checked, so an unrecognised name
            // still queries the table but changes nothing.
            DralaVio.Access.Entities.EntityLookupAsbestosMaterial objDataMaterial = FindLookupAsbestosMaterial(strName, strShortDescription);

            if (strName == Asbestos.strMaterialName1)
            {
                if (objDataMaterial != null)
                {
                    // The product-type factor also brings the unit of measure and unit costs, and
                    // the totals are quantity times unit cost. For example, Quantity 10 with unit
                    // costs 5 and 8 gives totals 50 and 80. Quantity must be set before this runs
                    // for the totals to reflect it.
                    objDataAsbestos.MAScore1 = objDataMaterial.Score;
                    objDataAsbestos.UOM = objDataMaterial.UOM;
                    objDataAsbestos.UnitCostEstimatedMinimum = objDataMaterial.MinimumCost;
                    objDataAsbestos.UnitCostEstimatedMaximum = objDataMaterial.MaximumCost;
                    objDataAsbestos.TotalCostEstimatedMinimum = objDataAsbestos.Quantity * objDataAsbestos.UnitCostEstimatedMinimum;
                    objDataAsbestos.TotalCostEstimatedMaximum = objDataAsbestos.Quantity * objDataAsbestos.UnitCostEstimatedMaximum;
                }
                else
                {
                    // With no matching product row, the score, unit and all costs are cleared, not
                    // left at older values.
                    objDataAsbestos.MAScore1 = 0;
                    objDataAsbestos.UOM = "";
                    objDataAsbestos.UnitCostEstimatedMinimum = 0;
                    objDataAsbestos.UnitCostEstimatedMaximum = 0;
                    objDataAsbestos.TotalCostEstimatedMinimum = 0;
                    objDataAsbestos.TotalCostEstimatedMaximum = 0;
                }
            }
            else if (strName == Asbestos.strMaterialName2)
            {
                if (objDataMaterial != null)
                {
                    objDataAsbestos.MAScore2 = objDataMaterial.Score;
                }
                else
                {
                    objDataAsbestos.MAScore2 = 0;
                }
            }
            else if (strName == Asbestos.strMaterialName3)
            {
                if (objDataMaterial != null)
                {
                    objDataAsbestos.MAScore3 = objDataMaterial.Score;
                }
                else
                {
                    objDataAsbestos.MAScore3 = 0;
                }
            }
            else if (strName == Asbestos.strMaterialName4)
            {
                if (objDataMaterial != null)
                {
                    objDataAsbestos.MAScore4 = objDataMaterial.Score;
                }
                else
                {
                    objDataAsbestos.MAScore4 = 0;
                }
            }
        }

        // ---------------------------------------------------------------------
        private void CalculateMATotal(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos)
        // ---------------------------------------------------------------------
        {
            // Plain sum of the four material scores, so it is correct only after CalculateMAScore
            // has run for each factor.
            objDataAsbestos.MATotal = objDataAsbestos.MAScore1 + objDataAsbestos.MAScore2 + objDataAsbestos.MAScore3 + objDataAsbestos.MAScore4;
        }

        // ---------------------------------------------------------------------
        private void CalculatePAScore(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos, string strName, string strSubName, string strShortDescription)
        // ---------------------------------------------------------------------
        {
            // Fills one of the nine priority slots from the name and sub-name pair. Pairs other
            // than the nine listed below leave every slot unchanged.
            DralaVio.Access.Entities.EntityLookupAsbestosPriority objDataPriority = FindLookupAsbestosPriority(strName, strSubName, strShortDescription);

            if (strName == Asbestos.strPriorityName1 && strSubName == Asbestos.strPrioritySubName1)
            {
                if (objDataPriority != null)
                {
                    // Slot 1 is used directly in PATotal, while slots 2 to 9 only reach PATotal
                    // through the averaged subtotals.
                    objDataAsbestos.PAScore1 = objDataPriority.Score;
                }
                else
                {
                    objDataAsbestos.PAScore1 = 0;
                }
            }
            else if (strName == Asbestos.strPriorityName2 && strSubName == Asbestos.strPrioritySubName2)
            {
                if (objDataPriority != null)
                {
                    objDataAsbestos.PAScore2 = objDataPriority.Score;
                }
                else
                {
                    objDataAsbestos.PAScore2 = 0;
                }
            }
            else if (strName == Asbestos.strPriorityName2 && strSubName == Asbestos.strPrioritySubName3)
            {
                if (objDataPriority != null)
                {
                    objDataAsbestos.PAScore3 = objDataPriority.Score;
                }
                else
                {
                    objDataAsbestos.PAScore3 = 0;
                }
            }
            else if (strName == Asbestos.strPriorityName2 && strSubName == Asbestos.strPrioritySubName4)
            {
                if (objDataPriority != null)
                {
                    objDataAsbestos.PAScore4 = objDataPriority.Score;
                }
                else
                {
                    objDataAsbestos.PAScore4 = 0;
                }
            }
            else if (strName == Asbestos.strPriorityName3 && strSubName == Asbestos.strPrioritySubName5)
            {
                if (objDataPriority != null)
                {
                    objDataAsbestos.PAScore5 = objDataPriority.Score;
                }
                else
                {
                    objDataAsbestos.PAScore5 = 0;
                }
            }
            else if (strName == Asbestos.strPriorityName3 && strSubName == Asbestos.strPrioritySubName6)
            {
                if (objDataPriority != null)
                {
                    objDataAsbestos.PAScore6 = objDataPriority.Score;
                }
                else
                {
                    objDataAsbestos.PAScore6 = 0;
                }
            }
            else if (strName == Asbestos.strPriorityName3 && strSubName == Asbestos.strPrioritySubName7)
            {
                if (objDataPriority != null)
                {
                    objDataAsbestos.PAScore7 = objDataPriority.Score;
                }
                else
                {
                    objDataAsbestos.PAScore7 = 0;
                }
            }
            else if (strName == Asbestos.strPriorityName4 && strSubName == Asbestos.strPrioritySubName8)
            {
                if (objDataPriority != null)
                {
                    objDataAsbestos.PAScore8 = objDataPriority.Score;
                }
                else
                {
                    objDataAsbestos.PAScore8 = 0;
                }
            }
            else if (strName == Asbestos.strPriorityName4 && strSubName == Asbestos.strPrioritySubName9)
            {
                if (objDataPriority != null)
                {
                    objDataAsbestos.PAScore9 = objDataPriority.Score;
                }
                else
                {
                    objDataAsbestos.PAScore9 = 0;
                }
            }
        }

        // ---------------------------------------------------------------------
        private void CalculatePASubTotal2(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos)
        // ---------------------------------------------------------------------
        {
            // Averages PAScore2 to PAScore4 and rounds up. For example, a sum of 4 gives
            // floor(4/3) = 1 plus 1 for the remainder, so 2; a sum of 6 gives exactly 2. A sum of
            // zero or less leaves the subtotal at 0.
            int intTotal = 0;
            double wTotal = objDataAsbestos.PAScore2 + objDataAsbestos.PAScore3 + objDataAsbestos.PAScore4;
            if (wTotal > 0)
            {
                // General.IIf is given both values up front and chooses 1 when the remainder is
                // non-zero, the same rule the other subtotals write with the conditional operator.
                int intExtra = General.IIf<int>(((wTotal % 3) > 0), 1, 0);
                intTotal = (int)Math.Floor(wTotal / 3) + intExtra;
            }
            objDataAsbestos.PASubTotal2 = intTotal;
        }

        // ---------------------------------------------------------------------
        private void CalculatePASubTotal3(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos)
        // ---------------------------------------------------------------------
        {
            int intTotal = 0;
            // Same rounded-up average of three, taken over PAScore5 to PAScore7. For example, a
            // sum of 7 gives 2 + 1 = 3.
            double wTotal = objDataAsbestos.PAScore5 + objDataAsbestos.PAScore6 + objDataAsbestos.PAScore7;
            if (wTotal > 0)
            {
                int intExtra = ((wTotal % 3) > 0) ? 1 : 0;
                intTotal = (int)Math.Floor(wTotal / 3) + intExtra;
            }
            objDataAsbestos.PASubTotal3 = intTotal;
        }

        // ---------------------------------------------------------------------
        private void CalculatePASubTotal4(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos)
        // ---------------------------------------------------------------------
        {
            int intTotal = 0;
            // Rounded-up average of the two maintenance scores. For example, a sum of 3 gives 1 +
            // 1 = 2, and a sum of 4 gives 2.
            double wTotal = objDataAsbestos.PAScore8 + objDataAsbestos.PAScore9;
            if (wTotal > 0)
            {
                int intExtra = ((wTotal % 2) > 0) ? 1 : 0;
                intTotal = (int)Math.Floor(wTotal / 2) + intExtra;
            }
            objDataAsbestos.PASubTotal4 = intTotal;
        }

        // ---------------------------------------------------------------------
        private void CalculatePATotal(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos)
        // ---------------------------------------------------------------------
        {
            // Recomputes the three subtotals itself, so PATotal is consistent even when called
            // alone. It gives the same result when they were already computed.
            CalculatePASubTotal2(ref objDataAsbestos);
            CalculatePASubTotal3(ref objDataAsbestos);
            CalculatePASubTotal4(ref objDataAsbestos);

            // For example, PAScore1 2 with subtotals 2, 3 and 2 gives PATotal 9.
            objDataAsbestos.PATotal = objDataAsbestos.PAScore1 + objDataAsbestos.PASubTotal2 + objDataAsbestos.PASubTotal3 + objDataAsbestos.PASubTotal4;
        }

        // ---------------------------------------------------------------------
        private void CalculateRATotal(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos)
        // ---------------------------------------------------------------------
        {
            // The overall risk total adds the material and priority totals, so both must be
            // current first.
            objDataAsbestos.RATotal = objDataAsbestos.MATotal + objDataAsbestos.PATotal;
        }

        // ---------------------------------------------------------------------
        private void CalculateRAFactor(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos)
        // ---------------------------------------------------------------------
        {
            int intTotal = objDataAsbestos.RATotal;
            string strFactor;

            // Bands: below 8 is Low, 8 to 13 Medium, 14 to 19 High, and 20 or more V High. For
            // example, MATotal 7 plus PATotal 6 gives 13, which is Medium. A total of 0 from an
            // unscored record also reads Low.
            if (intTotal < 8)
            {
                strFactor = "Low";
            }
            else if (intTotal >= 8 && intTotal < 14)
            {
                strFactor = "Medium";
            }
            else if (intTotal >= 14 && intTotal < 20)
            {
                strFactor = "High";
            }
            else
            {
                strFactor = "V High";
            }

            objDataAsbestos.RAFactor = strFactor;
        }

        #endregion

        #region PresentationLogic

        // ---------------------------------------------------------------------
        public void CalculateAsbestosScores(ref DralaVio.Access.Entities.EntityAsbestos objDataAsbestos)
        // ---------------------------------------------------------------------
        {
            // Check Active Flag
            if (!objDataAsbestos.Active)
            {
                // An inactive record has every score, subtotal and total zeroed and its factor
                // cleared, so it never shows a risk band. Descriptions, unit of measure and costs
                // are left as they were.
                objDataAsbestos.MAScore1 = objDataAsbestos.MAScore2 = objDataAsbestos.MAScore3 = objDataAsbestos.MAScore4 = 0;
                objDataAsbestos.PAScore1 = objDataAsbestos.PAScore2 = objDataAsbestos.PAScore3 = objDataAsbestos.PAScore4 = 0;
                objDataAsbestos.PAScore5 = objDataAsbestos.PAScore6 = objDataAsbestos.PAScore7 = objDataAsbestos.PAScore8 = objDataAsbestos.PAScore9 = 0;
                objDataAsbestos.MATotal = 0;
                objDataAsbestos.PASubTotal2 = 0;
                objDataAsbestos.PASubTotal3 = 0;
                objDataAsbestos.PASubTotal4 = 0;
                objDataAsbestos.PATotal = 0;
                objDataAsbestos.RATotal = 0;
                objDataAsbestos.RAFactor = "";
                return;
            }

            // Material Assessment
            CalculateMAScore(ref objDataAsbestos, Asbestos.strMaterialName1, objDataAsbestos.MADescription1);
            CalculateMAScore(ref objDataAsbestos, Asbestos.strMaterialName2, objDataAsbestos.MADescription2);
            CalculateMAScore(ref objDataAsbestos, Asbestos.strMaterialName3, objDataAsbestos.MADescription3);
            CalculateMAScore(ref objDataAsbestos, Asbestos.strMaterialName4, objDataAsbestos.MADescription4);
            // Priority Assessment
            CalculatePAScore(ref objDataAsbestos, Asbestos.strPriorityName1, Asbestos.strPrioritySubName1, objDataAsbestos.PADescription1);
            CalculatePAScore(ref objDataAsbestos, Asbestos.strPriorityName2, Asbestos.strPrioritySubName2, objDataAsbestos.PADescription2);
            CalculatePAScore(ref objDataAsbestos, Asbestos.strPriorityName2, Asbestos.strPrioritySubName3, objDataAsbestos.PADescription3);
            CalculatePAScore(ref objDataAsbestos, Asbestos.strPriorityName2, Asbestos.strPrioritySubName4, objDataAsbestos.PADescription4);
            CalculatePAScore(ref objDataAsbestos, Asbestos.strPriorityName3, Asbestos.strPrioritySubName5, objDataAsbestos.PADescription5);
            CalculatePAScore(ref objDataAsbestos, Asbestos.strPriorityName3, Asbestos.strPrioritySubName6, objDataAsbestos.PADescription6);
            CalculatePAScore(ref objDataAsbestos, Asbestos.strPriorityName3, Asbestos.strPrioritySubName7, objDataAsbestos.PADescription7);
            CalculatePAScore(ref objDataAsbestos, Asbestos.strPriorityName4, Asbestos.strPrioritySubName8, objDataAsbestos.PADescription8);
            CalculatePAScore(ref objDataAsbestos, Asbestos.strPriorityName4, Asbestos.strPrioritySubName9, objDataAsbestos.PADescription9);

            // Check Negatives
            if (objDataAsbestos.SampleResults == Asbestos.strSampleResults_Negative)
            {
                objDataAsbestos.MATotal = 0;
                objDataAsbestos.PASubTotal2 = 0;
                objDataAsbestos.PASubTotal3 = 0;
                objDataAsbestos.PASubTotal4 = 0;
                objDataAsbestos.PATotal = 0;
                objDataAsbestos.RATotal = 0;
                objDataAsbestos.RAFactor = "";
                return;
            }

            // Calculate Material Assesment
            CalculateMATotal(ref objDataAsbestos);
            // Calculate Priority Assessment
            CalculatePASubTotal2(ref objDataAsbestos);
            CalculatePASubTotal3(ref objDataAsbestos);
            CalculatePASubTotal4(ref objDataAsbestos);
            CalculatePATotal(ref objDataAsbestos);
            // Calculate Total  
            CalculateRATotal(ref objDataAsbestos);
            // Calculate Factor  
            CalculateRAFactor(ref objDataAsbestos);

        }

        #endregion

        /// <summary>
        /// Builds a module around a record made from a transfer object. Missing optional values
        /// default as follows: Accessed false, dates DateTime.MinValue, assessment-required true
        /// and sample number 0. The id defaults to 0, which makes Save(connection) insert.
        /// </summary>
        public static Asbestos FromTransferObject(EntityAddress address, TransferAsbestos ta, int id = 0)
        {
            // The record's PropertyId comes from the address's Id, not from a value in the
            // transfer object.
            var asbestos = new Asbestos(new Address(address))
            {
                Entity = new EntityAsbestos
                {
                    Id = id,
                    PropertyId = address.Id,
                    Accessed = ta.Accessed ?? false,
                    ActionRequired = ta.ActionRequired,
                    ActionTaken = ta.ActionTaken,
                    Active = ta.Active,
                    AreaDescription = ta.AreaDescription,
                    AssessmentDate = ta.AssessmentDate ?? DateTime.MinValue,
                    Comments = ta.Comments,
                    ConsultantName = ta.ConsultantName,
                    DescriptionComments = ta.DescriptionComments,
                    DrawingFilename = ta.DrawingFilename,
                    ElementType = ta.ElementType,
                    IsAsbestosAssessmentRequired = ta.IsAsbestosAssessmentRequired ?? true,
                    LastReviewDate = ta.LastReviewDate ?? DateTime.MinValue,
                    LicencedWork = ta.LicencedWork,
                    Location1 = ta.Location1,
                    Location2 = ta.Location2,
                    MADescription1 = ta.MADescription1,
                    MADescription2 = ta.MADescription2,
                    MADescription3 = ta.MADescription3,
                    MADescription4 = ta.MADescription4,
                    MAScore1 = ta.MAScore1,
                    MAScore2 = ta.MAScore2,
                    MAScore3 = ta.MAScore3,
                    MAScore4 = ta.MAScore4,
                    MATotal = ta.MATotal,
                    NextReviewDate = ta.NextReviewDate ?? DateTime.MinValue,
                    PADescription1 = ta.PADescription1,
                    PADescription2 = ta.PADescription2,
                    PADescription3 = ta.PADescription3,
                    PADescription4 = ta.PADescription4,
                    PADescription5 = ta.PADescription5,
                    PADescription6 = ta.PADescription6,
                    PADescription7 = ta.PADescription7,
                    PADescription8 = ta.PADescription8,
                    PADescription9 = ta.PADescription9,
                    PAScore1 = ta.PAScore1,
                    PAScore2 = ta.PAScore2,
                    PAScore3 = ta.PAScore3,
                    PAScore4 = ta.PAScore4,
                    PAScore5 = ta.PAScore5,
                    PAScore6 = ta.PAScore6,
                    PAScore7 = ta.PAScore7,
                    PAScore8 = ta.PAScore8,
                    PAScore9 = ta.PAScore9,
                    PASubTotal2 = ta.PASubTotal2,
                    PASubTotal3 = ta.PASubTotal3,
                    PASubTotal4 = ta.PASubTotal4,
                    PATotal = ta.PATotal,
                    PhotographFilename = ta.PhotographFilename,
                    Quantity = ta.Quantity,
                    RAFactor = ta.RAFactor,
                    RATotal = ta.RATotal,
                    ReportEdition = ta.ReportEdition,
                    ReportFilename = ta.ReportFileName,
                    SampleID = ta.SampleID,
                    SampleNumber = ta.SampleNumber ?? 0,
                    SampleResults = ta.SampleResults,
                    SampleType = ta.SampleType,
                    SortOrder = ta.SortOrder,
                    SpecificReservations = ta.SpecificReservations,
                    SurveyorName = ta.SurveyorName,
                    SurveyType = ta.SurveyType,
                    TotalCostEstimatedMaximum = (float)ta.TotalCostEstimatedMaximum,
                    TotalCostEstimatedMinimum = (float)ta.TotalCostEstimatedMinimum,
                    UnitCostEstimatedMaximum = (float)ta.UnitCostEstimatedMaximum,
                    UnitCostEstimatedMinimum = (float)ta.UnitCostEstimatedMinimum,
                    UOM = ta.UOM,
                    DownloadedOn = DateTime.Now,
                    ModifiedOn = null
                }
            };

            return asbestos;
        }

        /// <summary>
        /// Converts the held record for sending, keyed by the property's UPRN rather than by any
        /// database id. Updated is always set to true.
        /// </summary>
        public TransferAsbestos ToTransferObject()
        {
            var transfer = new TransferAsbestos()
            {
                Updated = true,
                UPRN = this.Property.UPRN,
                Accessed = this.Entity.Accessed,
                ActionRequired = this.Entity.ActionRequired,
                ActionTaken = this.Entity.ActionTaken,
                Active = this.Entity.Active,
                AreaDescription = this.Entity.AreaDescription,
                AssessmentDate = this.Entity.AssessmentDate,
                Comments = this.Entity.Comments,
                ConsultantName = this.Entity.ConsultantName,
                DescriptionComments = this.Entity.DescriptionComments,
                DrawingFilename = this.Entity.DrawingFilename,
                ElementType = this.Entity.ElementType,
                IsAsbestosAssessmentRequired = true,
                LastReviewDate = this.Entity.LastReviewDate,
                LicencedWork = this.Entity.LicencedWork,
                Location1 = this.Entity.Location1,
                Location2 = this.Entity.Location2,
                MADescription1 = this.Entity.MADescription1,
                MADescription2 = this.Entity.MADescription2,
                MADescription3 = this.Entity.MADescription3,
                MADescription4 = this.Entity.MADescription4,
                MAScore1 = this.Entity.MAScore1,
                MAScore2 = this.Entity.MAScore2,
                MAScore3 = this.Entity.MAScore3,
                MAScore4 = this.Entity.MAScore4,
                MATotal = this.Entity.MATotal,
                NextReviewDate = this.Entity.NextReviewDate,
                PADescription1 = this.Entity.PADescription1,
                PADescription2 = this.Entity.PADescription2,
                PADescription3 = this.Entity.PADescription3,
                PADescription4 = this.Entity.PADescription4,
                PADescription5 = this.Entity.PADescription5,
                PADescription6 = this.Entity.PADescription6,
                PADescription7 = this.Entity.PADescription7,
                PADescription8 = this.Entity.PADescription8,
                PADescription9 = this.Entity.PADescription9,
                PAScore1 = this.Entity.PAScore1,
                PAScore2 = this.Entity.PAScore2,
                PAScore3 = this.Entity.PAScore3,
                PAScore4 = this.Entity.PAScore4,
                PAScore5 = this.Entity.PAScore5,
                PAScore6 = this.Entity.PAScore6,
                PAScore7 = this.Entity.PAScore7,
                PAScore8 = this.Entity.PAScore8,
                PAScore9 = this.Entity.PAScore9,
                PASubTotal2 = this.Entity.PASubTotal2,
                PASubTotal3 = this.Entity.PASubTotal3,
                PASubTotal4 = this.Entity.PASubTotal4,
                PATotal = this.Entity.PATotal,
                Quantity = this.Entity.Quantity,
                RAFactor = this.Entity.RAFactor,
                RATotal = this.Entity.RATotal,
                ReportEdition = this.Entity.ReportEdition,
                SampleID = this.Entity.SampleID,
                SampleNumber = this.Entity.SampleNumber,
                SampleResults = this.Entity.SampleResults,
                SampleType = this.Entity.SampleType,
                SortOrder = this.Entity.SortOrder,
                SpecificReservations = this.Entity.SpecificReservations,
                SurveyorName = this.Entity.SurveyorName,
                SurveyType = this.Entity.SurveyType,
                TotalCostEstimatedMaximum = this.Entity.TotalCostEstimatedMaximum,
                TotalCostEstimatedMinimum = this.Entity.TotalCostEstimatedMinimum,
                UnitCostEstimatedMaximum = this.Entity.UnitCostEstimatedMaximum,
                UnitCostEstimatedMinimum = this.Entity.UnitCostEstimatedMinimum,
                UOM = this.Entity.UOM,
            };

            // Only the file name of the photograph is sent.
            if (!string.IsNullOrWhiteSpace(this.Entity.PhotographFilename))
            {
                // Strips the folder part, so a stored path such as "photos\a.jpg" is sent as
                // "a.jpg". A blank filename leaves the transfer field at its default.
                transfer.PhotographFilename = Path.GetFileName(this.Entity.PhotographFilename);
            }

            return transfer;
        }

        // ---------------------------------------------------------------------
        public void ClearModified()
        // ---------------------------------------------------------------------
        {
            // Marks the held record as unchanged by clearing ModifiedOn. DownloadedOn is filled
            // with the current time only when it was empty, so an existing download time is kept.
            // Nothing happens without a record.
            if (Entity != null)
            {
                Entity.ModifiedOn = null;
                Entity.DownloadedOn = Entity.DownloadedOn ?? DateTime.Now;
            }
        }

		/// <summary>
		/// Writes Entity through a new default access object with InsertOrReplace, so the row with
		/// the same key is replaced or a new one added, without the Id-based insert-or-update
		/// choice of Save(connection).
		/// </summary>
		public void Save()
		{
			LifespanDatabaseAccess<EntityAsbestos>.Create().InsertOrReplace(Entity);
		}
    }
}
