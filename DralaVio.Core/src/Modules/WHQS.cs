/*
 * Keeps one property's housing quality survey record, an EntityWhqs held in the base class's
 * Entity, and moves it between the server transfer object, the local database and the answer
 * rules. Entity is set by LoadData, InitData, SetData or the internal constructor. Calculate then
 * derives each category's non-compliant count, compliance flag and cost from the element answer
 * strings, and reads the current SAP rating from the improvements table. SaveData, SaveNoModify
 * and Save write the record; they differ in whether ModifiedOn is stamped and in which connection
 * they use. ToTransferObject and FromTransferObject map every element field and turn rate ids into
 * LookupRate references and back, while static helpers classify answers and the SQL builders and
 * FindLinked methods look up works and rates tied to an element through ComplianceLink.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules {
    /// <summary>
    /// The module is typed on EntityWhqs, so the inherited Entity is the record that every instance
    /// method reads and writes. Access and Property also come from the base and are bound to the
    /// address given to the constructor. One instance therefore stands for one property's
    /// assessment, and Property.Id is the key that LoadData, SaveData and the SQL builders use.
    /// </summary>
    public class WHQS : ModuleBase<EntityWhqs> {

        #region Constants

        /* ===================================== */

        // Parts
        public enum PartIndex : short {
            /// <summary>
            /// Parts are numbered from Start at 0 to End at 9. Part2b takes value 3 between Part2
            /// and Part3, so from Part3 onwards the numeric value is one more than the digit in the
            /// member name: Part3 is 4 and Part7 is 8.
            /// </summary>
            Start = 0,
            Part1 = 1,
            Part2 = 2,
            Part2b = 3,
            Part3 = 4,
            Part4 = 5,
            Part5 = 6,
            Part6 = 7,
            Part7 = 8,
            End = 9
        }

        // Page title
        public const string strPageTitle = "Welsh Housing Quality Standard Assessment";

        // Answers
        public const string strAnswer_NotSpecified  = "";
        /// <summary>
        /// Full answer strings stored in the element Class fields. Every classifier below compares
        /// with ==, which is an exact, case-sensitive ordinal match, so "pass" or "Pass " fits no
        /// category. The empty NotSpecified value is what InitData writes into every Class field,
        /// so a new record starts with every element unanswered.
        /// </summary>
        public const string strAnswer_Pass          = "Pass";
        public const string strAnswer_NotApplicable = "Not Applicable";
        public const string strAnswer_NoInformation = "No Information";
        /// <summary>
        /// The four acceptable-fail answers all share the strAcceptableFailPrefix text at the
        /// start. IsElementAF recognises them by listing each one, not by checking that prefix.
        /// </summary>
        public const string strAnswer_AFCost        = "AF - Cost";
        public const string strAnswer_AFTiming      = "AF - Timing";
        public const string strAnswer_AFResident    = "AF - Resident";
        public const string strAnswer_AFPhysical    = "AF - Physical";
        /// <summary>
        /// Fail is the only full answer that IsElementSelected accepts but IsElementCompliant
        /// rejects. In Calculate it is also the value forced into R3_1 and R3_2 when the SAP rating
        /// is too low.
        /// </summary>
        public const string strAnswer_Fail          = "Fail";

        /// <summary>
        /// Abbreviated forms of the same answers, in the same order. They are checked only by
        /// IsElementCompliantShort and IsElementAFShort, and no short code exists for NotSpecified
        /// or for an unanswered element.
        /// </summary>
        public const string strAnswerShort_Pass             = "Pass";
        public const string strAnswerShort_NotApplicable    = "NA";
        public const string strAnswerShort_NoInformation    = "NI";
        public const string strAnswerShort_AFCost           = "AF-C";
        public const string strAnswerShort_AFTiming         = "AF-T";
        public const string strAnswerShort_AFResident       = "AF-R";
        public const string strAnswerShort_AFPhysical       = "AF-P";
        public const string strAnswerShort_Fail             = "Fail";

        /// <summary>
        /// Welsh counterparts of the short codes above, listed in the same order. Only the _Welsh
        /// classifier methods compare against them, so a Welsh code never matches the English short
        /// checks and the reverse also holds.
        /// </summary>
        public const string strAnswerShort_Pass_Welsh               = "Pasio";
        public const string strAnswerShort_NotApplicable_Welsh      = "Amh";
        public const string strAnswerShort_NoInformation_Welsh      = "DG";
        public const string strAnswerShort_AFCost_Welsh             = "MD-C";
        public const string strAnswerShort_AFTiming_Welsh           = "MD-A";
        public const string strAnswerShort_AFResident_Welsh         = "MD-P";
        public const string strAnswerShort_AFPhysical_Welsh         = "MD-Ff";
        public const string strAnswerShort_Fail_Welsh               = "Methu";

        // Acceptable Fail and comments prefix/postfix
        public const string strAcceptableFailPrefix = "AF";
        /// <summary>
        /// Placeholder comment text for an acceptable-fail element. IsElementInvalid treats
        /// comments equal to this text exactly as it treats empty comments, so leaving the
        /// placeholder in place does not satisfy the comment requirement.
        /// </summary>
        public const string strAcceptableFailComments = "(IMPORTANT: Acceptable Fail Comments are Required)";
        
        // Editor size
        public const double dblEditorHeight         = 150;
        public const double dblEditorHeightLarge    = 275;
        public const double dblEditorHeightAF       = 100;

        // Default item
        public const string strDefaultItem = "(none)";
        /// <summary>
        /// strDefaultItem is the "nothing selected" value: FindLinkedItem(int,int) returns it when
        /// no work or rate matches, and FindLinkedItem(string,string) skips every query when it is
        /// given. The separator joins Collection and Description into a single selection string
        /// such as "Roofs=Replace". The string overload splits on a literal "=", which is the same
        /// text.
        /// </summary>
        public const string strItemSeparator = "=";

        /// <summary>
        /// Used as the module Name, as the ComplianceLink.Section value in both linked-item
        /// queries, and it equals the module literal that TranslateText filters on.
        /// </summary>
        public const string strSection = "WHQS";

        /// <summary>
        /// Display names of the presets. InitData sets a new record's Preset to strPresetNone, so a
        /// fresh assessment starts with no preset applied.
        /// </summary>
        public const string strPresetNone             = "(No Preset Applied)";
        public const string strPresetCompliantHouse   = "WHQS Compliant - House";
        public const string strPresetCompliantFlat    = "WHQS Compliant - Flat";

        /// <summary>
        /// Integer codes that pair with the preset names above by value: 0 for none, 1 for house, 2
        /// for flat. No method here converts between the code and the name.
        /// </summary>
        public const int intPresetNone = 0;
        public const int intPresetCompliantHouse    =  1;
        public const int intPresetCompliantFlat     =  2;

        /// <summary>
        /// Lowest SAP rating that IsSapRatingCompliant accepts. A rating of 64 fails and 65 passes;
        /// a rating of 0 is also accepted, because 0 is what FindLinkedSAPRating returns when a
        /// property has no rating row.
        /// </summary>
        public const int intSAPRatingCompliant = 65;

        /// <summary>
        /// Numeric form of the full answer strings, in the same order as the constants.
        /// AnswerToNumber and AnswerToString convert between the two, and NotSpecified (0) stands
        /// for the empty answer or any unrecognised text.
        /// </summary>
        public enum AnswerType : short {
            NotSpecified = 0,
            Pass = 1,
            NotApplicable = 2,
            NoInformation = 3,
            AF_Cost = 4,
            AF_Timing = 5,
            AF_Resident = 6,
            AF_Physical = 7,
            Fail = 8
        }

        /* ===================================== */

        #endregion

        #region Declarations

        /* ===================================== */

        // Entities
        protected LifespanDatabaseAccess<EntityRdSAPImprovements992> objEntitySAP { get; set; }
        /// <summary>
        /// These accessors are created only by the public constructor. Modules built through the
        /// internal constructor leave them unset, so TranslateText, FindLinkedSAPRating, Calculate
        /// (which calls it) and the linked-item lookups need a module built from an Address.
        /// </summary>
        protected LifespanDatabaseAccess<EntityTranslation> objEntityTranslation { get; set; }
        protected LifespanDatabaseAccess<EntityWHQS_LinkedItem> objEntityLinkedItem { get; set; }

        /* ===================================== */

        #endregion

        #region Constructors

        /* ===================================== */

        public WHQS(Address address) : base(address, ModuleEnum.WHQS) {

            // Entity is not assigned here. A caller must run LoadData, InitData or SetData before
            // using members that read Entity; ToTransferObject covers a null Entity by calling
            // LoadData itself.
            this.objEntityTranslation   = LifespanDatabaseAccess<EntityTranslation>.Create();
            this.objEntitySAP           = LifespanDatabaseAccess<EntityRdSAPImprovements992>.Create();
            this.objEntityLinkedItem    = LifespanDatabaseAccess<EntityWHQS_LinkedItem>.Create();
        }

        /// <summary>
        /// Builds an Address from the bare property id and adopts an entity that is already filled
        /// in, such as the one FromTransferObject assembles. The three lookup accessors are not
        /// created on this path.
        /// </summary>
        internal WHQS(int propertyId, EntityWhqs entity) : base(new Address(propertyId), ModuleEnum.WHQS) {

            // Set the created entity, LOADED entity
            this.Entity = entity;
        }

        /* ===================================== */

        #endregion

        #region Transfer Objects
        // Translate server objects into mobile entity

        public static WHQS FromTransferObject(int propertyId, Transfer.TransferWHQS fromServer) {

            // Link rate reference to rate id
            Dictionary<string, int> dctLinkRate = LifespanDatabaseAccess<EntityLookupRate>.Create().GetAll().ToDictionary(k => k.Reference, v => v.RateId);

            // The rate dictionary built above maps each LookupRate Reference to its RateId, and
            // ToDictionary throws if two rows share a Reference. The new entity is created with
            // its overall summary fields copied from the server object, and Cost is narrowed to
            // float. The statements that follow fill in the remaining fields one by one.
            WHQS objModule = new WHQS(propertyId, new EntityWhqs() {

                Comments = fromServer.Comments,
                Compliant = fromServer.Compliant,
                CompliantOverride = fromServer.CompliantOverride,
                CompliantOverrideReason = fromServer.CompliantOverrideReason,
                Cost = (float)fromServer.Cost});

            // Retrieve attributes from the scalar object that don't require translation
            objModule.Entity.SurveyDate = fromServer.SurveyDate ?? DateTime.Now;
            // SurveyDate above falls back to the current time when the server sends none, so the
            // entity never carries an empty survey date from this path. The surveyor name is
            // copied as sent, unlike ToTransferObject, which takes it from its caller.
            objModule.Entity.SurveyorName = fromServer.SurveyorName;
            // The server totals are copied unchanged rather than recomputed. The next Calculate
            // overwrites them from the element answers.
            objModule.Entity.TotalNonCompliantAttributes = (short)fromServer.TotalNonCompliantAttributes;
            objModule.Entity.TotalNonCompliantCategories = (short)fromServer.TotalNonCompliantCategories;

            // Stamps the record as just downloaded and unmodified. SaveData later sets ModifiedOn,
            // and ClearModified resets it to null while keeping this DownloadedOn.
            objModule.Entity.DownloadedOn = DateTime.Now;
            objModule.Entity.ModifiedOn = null;
         
            // The entity gets the same property id that the internal constructor used for the
            // Address, so Entity.PropertyId and Property.Id agree for modules built here.
            objModule.Entity.PropertyId = propertyId;
            objModule.Entity.R1Compliant = fromServer.R1Compliant;
            objModule.Entity.R1Cost = (float)fromServer.R1Cost;
            objModule.Entity.R1NonCompliantAttributes = (short)fromServer.R1NonCompliantAttributes;
            objModule.Entity.R1_1Class = fromServer.R1_1Class;
            objModule.Entity.R1_1Comments = fromServer.R1_1Comments;
            objModule.Entity.R1_1Cost = (float)fromServer.R1_1Cost;
            // A null server reference becomes rate id 0, which ToTransferObject maps back to a
            // null reference. A reference that is not in the LookupRate table makes the dictionary
            // indexer throw KeyNotFoundException, which aborts the whole conversion. For example,
            // a reference whose LookupRate row has RateId 42 stores 42.
            objModule.Entity.R1_1RateId = fromServer.R1_1LookupRateRef == null ? 0 : dctLinkRate[fromServer.R1_1LookupRateRef];
            objModule.Entity.R1_2Class = fromServer.R1_2Class;
            objModule.Entity.R1_2Comments = fromServer.R1_2Comments;
            objModule.Entity.R1_2Cost = (float)fromServer.R1_2Cost;
            objModule.Entity.R1_2RateId = fromServer.R1_2LookupRateRef == null ? 0 : dctLinkRate[fromServer.R1_2LookupRateRef];
            objModule.Entity.R1_3Class = fromServer.R1_3Class;
            objModule.Entity.R1_3Comments = fromServer.R1_3Comments;
            objModule.Entity.R1_3Cost = (float)fromServer.R1_3Cost;
            objModule.Entity.R1_3RateId = fromServer.R1_3LookupRateRef == null ? 0 : dctLinkRate[fromServer.R1_3LookupRateRef];
            // Each category follows the same pattern as R1: the summary fields Compliant, Cost and
            // NonCompliantAttributes, then every element's Class, Comments, Cost and rate id. No
            // WorkId field is read from the server object, so element work ids keep whatever value
            // the new EntityWhqs starts with.
            objModule.Entity.R2Compliant = fromServer.R2Compliant;
            objModule.Entity.R2Cost = (float)fromServer.R2Cost;
            objModule.Entity.R2NonCompliantAttributes = (short)fromServer.R2NonCompliantAttributes;
            objModule.Entity.R2_1Class = fromServer.R2_1Class;
            objModule.Entity.R2_1Comments = fromServer.R2_1Comments;
            objModule.Entity.R2_1Cost = (float)fromServer.R2_1Cost;
            objModule.Entity.R2_1RateId = fromServer.R2_1LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_1LookupRateRef];
            objModule.Entity.R2_2Class = fromServer.R2_2Class;
            objModule.Entity.R2_2Comments = fromServer.R2_2Comments;
            objModule.Entity.R2_2Cost = (float)fromServer.R2_2Cost;
            objModule.Entity.R2_2RateId = fromServer.R2_2LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_2LookupRateRef];
            objModule.Entity.R2_3Class = fromServer.R2_3Class;
            objModule.Entity.R2_3Comments = fromServer.R2_3Comments;
            objModule.Entity.R2_3Cost = (float)fromServer.R2_3Cost;
            objModule.Entity.R2_3RateId = fromServer.R2_3LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_3LookupRateRef];
            objModule.Entity.R2_4Class = fromServer.R2_4Class;
            objModule.Entity.R2_4Comments = fromServer.R2_4Comments;
            objModule.Entity.R2_4Cost = (float)fromServer.R2_4Cost;
            objModule.Entity.R2_4RateId = fromServer.R2_4LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_4LookupRateRef];
            objModule.Entity.R2_5Class = fromServer.R2_5Class;
            objModule.Entity.R2_5Comments = fromServer.R2_5Comments;
            objModule.Entity.R2_5Cost = (float)fromServer.R2_5Cost;
            objModule.Entity.R2_5RateId = fromServer.R2_5LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_5LookupRateRef];
            objModule.Entity.R2_6Class = fromServer.R2_6Class;
            objModule.Entity.R2_6Comments = fromServer.R2_6Comments;
            objModule.Entity.R2_6Cost = (float)fromServer.R2_6Cost;
            objModule.Entity.R2_6RateId = fromServer.R2_6LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_6LookupRateRef];
            objModule.Entity.R2_7Class = fromServer.R2_7Class;
            objModule.Entity.R2_7Comments = fromServer.R2_7Comments;
            objModule.Entity.R2_7Cost = (float)fromServer.R2_7Cost;
            objModule.Entity.R2_7RateId = fromServer.R2_7LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_7LookupRateRef];
            objModule.Entity.R2_7aClass = fromServer.R2_7aClass;
            objModule.Entity.R2_7aComments = fromServer.R2_7aComments;
            objModule.Entity.R2_7aCost = (float)fromServer.R2_7aCost;
            objModule.Entity.R2_7aRateId = fromServer.R2_7aLookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_7aLookupRateRef];
            objModule.Entity.R2_8Class = fromServer.R2_8Class;
            objModule.Entity.R2_8Comments = fromServer.R2_8Comments;
            objModule.Entity.R2_8Cost = (float)fromServer.R2_8Cost;
            objModule.Entity.R2_8RateId = fromServer.R2_8LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_8LookupRateRef];
            objModule.Entity.R2_9Class = fromServer.R2_9Class;
            objModule.Entity.R2_9Comments = fromServer.R2_9Comments;
            objModule.Entity.R2_9Cost = (float)fromServer.R2_9Cost;
            objModule.Entity.R2_9RateId = fromServer.R2_9LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_9LookupRateRef];
            objModule.Entity.R2_10Class = fromServer.R2_10Class;
            objModule.Entity.R2_10Comments = fromServer.R2_10Comments;
            objModule.Entity.R2_10Cost = (float)fromServer.R2_10Cost;
            objModule.Entity.R2_10RateId = fromServer.R2_10LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_10LookupRateRef];
            objModule.Entity.R2_11Class = fromServer.R2_11Class;
            objModule.Entity.R2_11Comments = fromServer.R2_11Comments;
            objModule.Entity.R2_11Cost = (float)fromServer.R2_11Cost;
            objModule.Entity.R2_11RateId = fromServer.R2_11LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_11LookupRateRef];
            objModule.Entity.R2_12Class = fromServer.R2_12Class;
            objModule.Entity.R2_12Comments = fromServer.R2_12Comments;
            objModule.Entity.R2_12Cost = (float)fromServer.R2_12Cost;
            objModule.Entity.R2_12RateId = fromServer.R2_12LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_12LookupRateRef];
            objModule.Entity.R2_13Class = fromServer.R2_13Class;
            objModule.Entity.R2_13Comments = fromServer.R2_13Comments;
            objModule.Entity.R2_13Cost = (float)fromServer.R2_13Cost;
            objModule.Entity.R2_13RateId = fromServer.R2_13LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_13LookupRateRef];
            objModule.Entity.R2_14Class = fromServer.R2_14Class;
            objModule.Entity.R2_14Comments = fromServer.R2_14Comments;
            objModule.Entity.R2_14Cost = (float)fromServer.R2_14Cost;
            objModule.Entity.R2_14RateId = fromServer.R2_14LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_14LookupRateRef];
            objModule.Entity.R2_15Class = fromServer.R2_15Class;
            objModule.Entity.R2_15Comments = fromServer.R2_15Comments;
            objModule.Entity.R2_15Cost = (float)fromServer.R2_15Cost;
            objModule.Entity.R2_15RateId = fromServer.R2_15LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_15LookupRateRef];
            objModule.Entity.R2_17Class = fromServer.R2_17Class;
            objModule.Entity.R2_17Comments = fromServer.R2_17Comments;
            objModule.Entity.R2_17Cost = (float)fromServer.R2_17Cost;
            objModule.Entity.R2_17RateId = fromServer.R2_17LookupRateRef == null ? 0 : dctLinkRate[fromServer.R2_17LookupRateRef];
            // The R3 summary is copied like the others. R3_SAP is not sent by the server and is
            // only filled in when Calculate runs.
            objModule.Entity.R3Compliant = fromServer.R3Compliant;
            objModule.Entity.R3Cost = (float)fromServer.R3Cost;
            objModule.Entity.R3NonCompliantAttributes = (short)fromServer.R3NonCompliantAttributes;
            objModule.Entity.R3_1Class = fromServer.R3_1Class;
            objModule.Entity.R3_1Comments = fromServer.R3_1Comments;
            objModule.Entity.R3_1Cost = (float)fromServer.R3_1Cost;
            objModule.Entity.R3_1RateId = fromServer.R3_1LookupRateRef == null ? 0 : dctLinkRate[fromServer.R3_1LookupRateRef];
            objModule.Entity.R3_2Class = fromServer.R3_2Class;
            objModule.Entity.R3_2Comments = fromServer.R3_2Comments;
            objModule.Entity.R3_2Cost = (float)fromServer.R3_2Cost;
            objModule.Entity.R3_2RateId = fromServer.R3_2LookupRateRef == null ? 0 : dctLinkRate[fromServer.R3_2LookupRateRef];
            objModule.Entity.R3_3Class = fromServer.R3_3Class;
            objModule.Entity.R3_3Comments = fromServer.R3_3Comments;
            objModule.Entity.R3_3Cost = (float)fromServer.R3_3Cost;
            objModule.Entity.R3_3RateId = fromServer.R3_3LookupRateRef == null ? 0 : dctLinkRate[fromServer.R3_3LookupRateRef];
            objModule.Entity.R3_4Class = fromServer.R3_4Class;
            objModule.Entity.R3_4Comments = fromServer.R3_4Comments;
            objModule.Entity.R3_4Cost = (float)fromServer.R3_4Cost;
            objModule.Entity.R3_4RateId = fromServer.R3_4LookupRateRef == null ? 0 : dctLinkRate[fromServer.R3_4LookupRateRef];
            objModule.Entity.R3_5Class = fromServer.R3_5Class;
            objModule.Entity.R3_5Comments = fromServer.R3_5Comments;
            objModule.Entity.R3_5Cost = (float)fromServer.R3_5Cost;
            objModule.Entity.R3_5RateId = fromServer.R3_5LookupRateRef == null ? 0 : dctLinkRate[fromServer.R3_5LookupRateRef];
            objModule.Entity.R3_10Class = fromServer.R3_10Class;
            objModule.Entity.R3_10Comments = fromServer.R3_10Comments;
            objModule.Entity.R3_10Cost = (float)fromServer.R3_10Cost;
            objModule.Entity.R3_10RateId = fromServer.R3_10LookupRateRef == null ? 0 : dctLinkRate[fromServer.R3_10LookupRateRef];
            objModule.Entity.R3_10aClass = fromServer.R3_10aClass;
            objModule.Entity.R3_10aComments = fromServer.R3_10aComments;
            objModule.Entity.R3_10aCost = (float)fromServer.R3_10aCost;
            objModule.Entity.R3_10aRateId = fromServer.R3_10aLookupRateRef == null ? 0 : dctLinkRate[fromServer.R3_10aLookupRateRef];
            // Category 4 elements are numbered 1, 2, 4, 8, 9 and 10; every later stage (InitData,
            // ToTransferObject, Calculate) uses this same set of fields.
            objModule.Entity.R4Compliant = fromServer.R4Compliant;
            objModule.Entity.R4Cost = (float)fromServer.R4Cost;
            objModule.Entity.R4NonCompliantAttributes = (short)fromServer.R4NonCompliantAttributes;
            objModule.Entity.R4_1Class = fromServer.R4_1Class;
            objModule.Entity.R4_1Comments = fromServer.R4_1Comments;
            objModule.Entity.R4_1Cost = (float)fromServer.R4_1Cost;
            objModule.Entity.R4_1RateId = fromServer.R4_1LookupRateRef == null ? 0 : dctLinkRate[fromServer.R4_1LookupRateRef];
            objModule.Entity.R4_2Class = fromServer.R4_2Class;
            objModule.Entity.R4_2Comments = fromServer.R4_2Comments;
            objModule.Entity.R4_2Cost = (float)fromServer.R4_2Cost;
            objModule.Entity.R4_2RateId = fromServer.R4_2LookupRateRef == null ? 0 : dctLinkRate[fromServer.R4_2LookupRateRef];
            objModule.Entity.R4_4Class = fromServer.R4_4Class;
            objModule.Entity.R4_4Comments = fromServer.R4_4Comments;
            objModule.Entity.R4_4Cost = (float)fromServer.R4_4Cost;
            objModule.Entity.R4_4RateId = fromServer.R4_4LookupRateRef == null ? 0 : dctLinkRate[fromServer.R4_4LookupRateRef];
            objModule.Entity.R4_8Class = fromServer.R4_8Class;
            objModule.Entity.R4_8Comments = fromServer.R4_8Comments;
            objModule.Entity.R4_8Cost = (float)fromServer.R4_8Cost;
            objModule.Entity.R4_8RateId = fromServer.R4_8LookupRateRef == null ? 0 : dctLinkRate[fromServer.R4_8LookupRateRef];
            objModule.Entity.R4_9Class = fromServer.R4_9Class;
            objModule.Entity.R4_9Comments = fromServer.R4_9Comments;
            objModule.Entity.R4_9Cost = (float)fromServer.R4_9Cost;
            objModule.Entity.R4_9RateId = fromServer.R4_9LookupRateRef == null ? 0 : dctLinkRate[fromServer.R4_9LookupRateRef];
            objModule.Entity.R4_10Class = fromServer.R4_10Class;
            objModule.Entity.R4_10Comments = fromServer.R4_10Comments;
            objModule.Entity.R4_10Cost = (float)fromServer.R4_10Cost;
            objModule.Entity.R4_10RateId = fromServer.R4_10LookupRateRef == null ? 0 : dctLinkRate[fromServer.R4_10LookupRateRef];
            // Category 5 has a single element, so its summary count from the server can only be
            // meaningful as 0 or 1 once Calculate recomputes it.
            objModule.Entity.R5Compliant = fromServer.R5Compliant;
            objModule.Entity.R5Cost = (float)fromServer.R5Cost;
            objModule.Entity.R5NonCompliantAttributes = (short)fromServer.R5NonCompliantAttributes;
            objModule.Entity.R5_1Class = fromServer.R5_1Class;
            objModule.Entity.R5_1Comments = fromServer.R5_1Comments;
            objModule.Entity.R5_1Cost = (float)fromServer.R5_1Cost;
            objModule.Entity.R5_1RateId = fromServer.R5_1LookupRateRef == null ? 0 : dctLinkRate[fromServer.R5_1LookupRateRef];
            // Category 6 has eight elements, each copied with the same four-field pattern and rate
            // reference lookup.
            objModule.Entity.R6Compliant = fromServer.R6Compliant;
            objModule.Entity.R6Cost = (float)fromServer.R6Cost;
            objModule.Entity.R6NonCompliantAttributes = (short)fromServer.R6NonCompliantAttributes;
            objModule.Entity.R6_1Class = fromServer.R6_1Class;
            objModule.Entity.R6_1Comments = fromServer.R6_1Comments;
            objModule.Entity.R6_1Cost = (float)fromServer.R6_1Cost;
            objModule.Entity.R6_1RateId = fromServer.R6_1LookupRateRef == null ? 0 : dctLinkRate[fromServer.R6_1LookupRateRef];
            objModule.Entity.R6_2Class = fromServer.R6_2Class;
            objModule.Entity.R6_2Comments = fromServer.R6_2Comments;
            objModule.Entity.R6_2Cost = (float)fromServer.R6_2Cost;
            objModule.Entity.R6_2RateId = fromServer.R6_2LookupRateRef == null ? 0 : dctLinkRate[fromServer.R6_2LookupRateRef];
            objModule.Entity.R6_3Class = fromServer.R6_3Class;
            objModule.Entity.R6_3Comments = fromServer.R6_3Comments;
            objModule.Entity.R6_3Cost = (float)fromServer.R6_3Cost;
            objModule.Entity.R6_3RateId = fromServer.R6_3LookupRateRef == null ? 0 : dctLinkRate[fromServer.R6_3LookupRateRef];
            objModule.Entity.R6_4Class = fromServer.R6_4Class;
            objModule.Entity.R6_4Comments = fromServer.R6_4Comments;
            objModule.Entity.R6_4Cost = (float)fromServer.R6_4Cost;
            objModule.Entity.R6_4RateId = fromServer.R6_4LookupRateRef == null ? 0 : dctLinkRate[fromServer.R6_4LookupRateRef];
            objModule.Entity.R6_5Class = fromServer.R6_5Class;
            objModule.Entity.R6_5Comments = fromServer.R6_5Comments;
            objModule.Entity.R6_5Cost = (float)fromServer.R6_5Cost;
            objModule.Entity.R6_5RateId = fromServer.R6_5LookupRateRef == null ? 0 : dctLinkRate[fromServer.R6_5LookupRateRef];
            objModule.Entity.R6_6Class = fromServer.R6_6Class;
            objModule.Entity.R6_6Comments = fromServer.R6_6Comments;
            objModule.Entity.R6_6Cost = (float)fromServer.R6_6Cost;
            objModule.Entity.R6_6RateId = fromServer.R6_6LookupRateRef == null ? 0 : dctLinkRate[fromServer.R6_6LookupRateRef];
            objModule.Entity.R6_7Class = fromServer.R6_7Class;
            objModule.Entity.R6_7Comments = fromServer.R6_7Comments;
            objModule.Entity.R6_7Cost = (float)fromServer.R6_7Cost;
            objModule.Entity.R6_7RateId = fromServer.R6_7LookupRateRef == null ? 0 : dctLinkRate[fromServer.R6_7LookupRateRef];
            objModule.Entity.R6_8Class = fromServer.R6_8Class;
            objModule.Entity.R6_8Comments = fromServer.R6_8Comments;
            objModule.Entity.R6_8Cost = (float)fromServer.R6_8Cost;
            objModule.Entity.R6_8RateId = fromServer.R6_8LookupRateRef == null ? 0 : dctLinkRate[fromServer.R6_8LookupRateRef];
            // Category 7 elements are numbered 1, 4, 5, 6, 8 and 9, the same set that Calculate
            // checks and sums for R7.
            objModule.Entity.R7Compliant = fromServer.R7Compliant;
            objModule.Entity.R7Cost = (float)fromServer.R7Cost;
            objModule.Entity.R7NonCompliantAttributes = (short)fromServer.R7NonCompliantAttributes;
            objModule.Entity.R7_1Class = fromServer.R7_1Class;
            objModule.Entity.R7_1Comments = fromServer.R7_1Comments;
            objModule.Entity.R7_1Cost = (float)fromServer.R7_1Cost;
            objModule.Entity.R7_1RateId = fromServer.R7_1LookupRateRef == null ? 0 : dctLinkRate[fromServer.R7_1LookupRateRef];
            objModule.Entity.R7_4Class = fromServer.R7_4Class;
            objModule.Entity.R7_4Comments = fromServer.R7_4Comments;
            objModule.Entity.R7_4Cost = (float)fromServer.R7_4Cost;
            objModule.Entity.R7_4RateId = fromServer.R7_4LookupRateRef == null ? 0 : dctLinkRate[fromServer.R7_4LookupRateRef];
            objModule.Entity.R7_5Class = fromServer.R7_5Class;
            objModule.Entity.R7_5Comments = fromServer.R7_5Comments;
            objModule.Entity.R7_5Cost = (float)fromServer.R7_5Cost;
            objModule.Entity.R7_5RateId = fromServer.R7_5LookupRateRef == null ? 0 : dctLinkRate[fromServer.R7_5LookupRateRef];
            objModule.Entity.R7_6Class = fromServer.R7_6Class;
            objModule.Entity.R7_6Comments = fromServer.R7_6Comments;
            objModule.Entity.R7_6Cost = (float)fromServer.R7_6Cost;
            objModule.Entity.R7_6RateId = fromServer.R7_6LookupRateRef == null ? 0 : dctLinkRate[fromServer.R7_6LookupRateRef];
            objModule.Entity.R7_8Class = fromServer.R7_8Class;
            objModule.Entity.R7_8Comments = fromServer.R7_8Comments;
            objModule.Entity.R7_8Cost = (float)fromServer.R7_8Cost;
            objModule.Entity.R7_8RateId = fromServer.R7_8LookupRateRef == null ? 0 : dctLinkRate[fromServer.R7_8LookupRateRef];
            objModule.Entity.R7_9Class = fromServer.R7_9Class;
            objModule.Entity.R7_9Comments = fromServer.R7_9Comments;
            objModule.Entity.R7_9Cost = (float)fromServer.R7_9Cost;
            objModule.Entity.R7_9RateId = fromServer.R7_9LookupRateRef == null ? 0 : dctLinkRate[fromServer.R7_9LookupRateRef];

            // The module is returned without being written to the database; storing it is left to
            // the caller, for example through Save with a shared connection.
            return objModule;
        }

        /// <summary>
        /// Builds the server representation of Entity. It copies every summary and element field,
        /// including WorkId, and converts each element's rate id back into its LookupRate
        /// Reference. The surveyor name comes from the caller instead of the entity.
        /// </summary>
        public Transfer.TransferWHQS ToTransferObject(string surveyorName) {

            // When no entity is loaded, LoadData assigns Entity, either from the database or from
            // InitData. The local objTemp is only there to satisfy the ref parameter, and its
            // value is not used afterwards.
            if(Entity == null) {
                EntityWhqs objTemp = new EntityWhqs();
                LoadData(ref objTemp);
            }

            // Link rate id to rate reference
            Dictionary<int, string> dctLinkRate = LifespanDatabaseAccess<EntityLookupRate>.Create().GetAll().ToDictionary(k => k.RateId, v => v.Reference);
            // Rate id 0 means no rate selected. Mapping it to null makes unset elements send a
            // null reference, which mirrors FromTransferObject turning a null reference into 0.
            // Any other rate id missing from LookupRate throws KeyNotFoundException in the
            // initializer below.
            if(!dctLinkRate.ContainsKey(0)) dctLinkRate.Add(0, null);

            var strPropertyUPRN = LifespanSimpleDatabaseAccess.Create().ReadValue("SELECT UPRN FROM Address WHERE Id = " + Entity.PropertyId.ToString());

            // UPRN is read through the EntityAddress accessor for Entity.PropertyId. Costs go out
            // as the entity's float values and counts as the entity's short values, with no
            // rounding or recalculation, so callers that need fresh totals must run Calculate
            // first.
            Transfer.TransferWHQS objEntityWhqsServer = new Transfer.TransferWHQS() {
                
                UPRN                        = LifespanDatabaseAccess<EntityAddress>.Create().Get(Entity.PropertyId).UPRN,
                Comments                    = Entity.Comments,
                Compliant                   = Entity.Compliant,
                CompliantOverride           = Entity.CompliantOverride,
                CompliantOverrideReason     = Entity.CompliantOverrideReason,
                Cost                        = Entity.Cost,
                SurveyDate                  = Entity.SurveyDate,
                TotalNonCompliantAttributes = Entity.TotalNonCompliantAttributes,
                TotalNonCompliantCategories = Entity.TotalNonCompliantCategories,

                SurveyorName                = surveyorName, //Set by caller
                R1Compliant                 = Entity.R1Compliant,
                R1Cost                      = Entity.R1Cost,
                R1NonCompliantAttributes    = Entity.R1NonCompliantAttributes,
                R1_1Class                   = Entity.R1_1Class,
                R1_1Comments                = Entity.R1_1Comments,
                R1_1Cost                    = Entity.R1_1Cost,
                R1_1WorkId                  = Entity.R1_1WorkId,
                R1_1LookupRateRef           = dctLinkRate[Entity.R1_1RateId],
                R1_2Class                   = Entity.R1_2Class,
                R1_2Comments                = Entity.R1_2Comments,
                R1_2Cost                    = Entity.R1_2Cost,
                R1_2WorkId                  = Entity.R1_2WorkId,
                R1_2LookupRateRef           = dctLinkRate[Entity.R1_2RateId],
                R1_3Class                   = Entity.R1_3Class,
                R1_3Comments                = Entity.R1_3Comments,
                R1_3Cost                    = Entity.R1_3Cost,
                R1_3WorkId                  = Entity.R1_3WorkId,
                R1_3LookupRateRef           = dctLinkRate[Entity.R1_3RateId],
                R2Compliant                 = Entity.R2Compliant,
                R2Cost                      = Entity.R2Cost,
                R2NonCompliantAttributes    = Entity.R2NonCompliantAttributes,
                R2_1Class                   = Entity.R2_1Class,
                R2_1Comments                = Entity.R2_1Comments,
                R2_1Cost                    = Entity.R2_1Cost,
                R2_1WorkId                  = Entity.R2_1WorkId,
                R2_1LookupRateRef           = dctLinkRate[Entity.R2_1RateId],
                R2_2Class                   = Entity.R2_2Class,
                R2_2Comments                = Entity.R2_2Comments,
                R2_2Cost                    = Entity.R2_2Cost,
                R2_2WorkId                  = Entity.R2_2WorkId,
                R2_2LookupRateRef           = dctLinkRate[Entity.R2_2RateId],
                R2_3Class                   = Entity.R2_3Class,
                R2_3Comments                = Entity.R2_3Comments,
                R2_3Cost                    = Entity.R2_3Cost,
                R2_3WorkId                  = Entity.R2_3WorkId,
                R2_3LookupRateRef           = dctLinkRate[Entity.R2_3RateId],
                R2_4Class                   = Entity.R2_4Class,
                R2_4Comments                = Entity.R2_4Comments,
                R2_4Cost                    = Entity.R2_4Cost,
                R2_4WorkId                  = Entity.R2_4WorkId,
                R2_4LookupRateRef           = dctLinkRate[Entity.R2_4RateId],
                R2_5Class                   = Entity.R2_5Class,
                R2_5Comments                = Entity.R2_5Comments,
                R2_5Cost                    = Entity.R2_5Cost,
                R2_5WorkId                  = Entity.R2_5WorkId,
                R2_5LookupRateRef           = dctLinkRate[Entity.R2_5RateId],
                R2_6Class                   = Entity.R2_6Class,
                R2_6Comments                = Entity.R2_6Comments,
                R2_6Cost                    = Entity.R2_6Cost,
                R2_6WorkId                  = Entity.R2_6WorkId,
                R2_6LookupRateRef           = dctLinkRate[Entity.R2_6RateId],
                R2_7Class                   = Entity.R2_7Class,
                R2_7Comments                = Entity.R2_7Comments,
                R2_7Cost                    = Entity.R2_7Cost,
                R2_7WorkId                  = Entity.R2_7WorkId,
                R2_7LookupRateRef           = dctLinkRate[Entity.R2_7RateId],
                R2_7aClass                  = Entity.R2_7aClass,
                R2_7aComments               = Entity.R2_7aComments,
                R2_7aCost                   = Entity.R2_7aCost,
                R2_7aWorkId                 = Entity.R2_7aWorkId,
                R2_7aLookupRateRef          = dctLinkRate[Entity.R2_7aRateId],
                R2_8Class                   = Entity.R2_8Class,
                R2_8Comments                = Entity.R2_8Comments,
                R2_8Cost                    = Entity.R2_8Cost,
                R2_8WorkId                  = Entity.R2_8WorkId,
                R2_8LookupRateRef           = dctLinkRate[Entity.R2_8RateId],
                R2_9Class                   = Entity.R2_9Class,
                R2_9Comments                = Entity.R2_9Comments,
                R2_9Cost                    = Entity.R2_9Cost,
                R2_9WorkId                  = Entity.R2_9WorkId,
                R2_9LookupRateRef           = dctLinkRate[Entity.R2_9RateId],
                R2_10Class                  = Entity.R2_10Class,
                R2_10Comments               = Entity.R2_10Comments,
                R2_10Cost                   = Entity.R2_10Cost,
                R2_10WorkId                 = Entity.R2_10WorkId,
                R2_10LookupRateRef          = dctLinkRate[Entity.R2_10RateId],
                R2_11Class                  = Entity.R2_11Class,
                R2_11Comments               = Entity.R2_11Comments,
                R2_11Cost                   = Entity.R2_11Cost,
                R2_11WorkId                 = Entity.R2_11WorkId,
                R2_11LookupRateRef          = dctLinkRate[Entity.R2_11RateId],
                R2_12Class                  = Entity.R2_12Class,
                R2_12Comments               = Entity.R2_12Comments,
                R2_12Cost                   = Entity.R2_12Cost,
                R2_12WorkId                 = Entity.R2_12WorkId,
                R2_12LookupRateRef          = dctLinkRate[Entity.R2_12RateId],
                R2_13Class                  = Entity.R2_13Class,
                R2_13Comments               = Entity.R2_13Comments,
                R2_13Cost                   = Entity.R2_13Cost,
                R2_13WorkId                 = Entity.R2_13WorkId,
                R2_13LookupRateRef          = dctLinkRate[Entity.R2_13RateId],
                R2_14Class                  = Entity.R2_14Class,
                R2_14Comments               = Entity.R2_14Comments,
                R2_14Cost                   = Entity.R2_14Cost,
                R2_14WorkId                 = Entity.R2_14WorkId,
                R2_14LookupRateRef          = dctLinkRate[Entity.R2_14RateId],
                R2_15Class                  = Entity.R2_15Class,
                R2_15Comments               = Entity.R2_15Comments,
                R2_15Cost                   = Entity.R2_15Cost,
                R2_15WorkId                 = Entity.R2_15WorkId,
                R2_15LookupRateRef          = dctLinkRate[Entity.R2_15RateId],
                R2_17Class                  = Entity.R2_17Class,
                R2_17Comments               = Entity.R2_17Comments,
                R2_17Cost                   = Entity.R2_17Cost,
                R2_17WorkId                 = Entity.R2_17WorkId,
                R2_17LookupRateRef          = dctLinkRate[Entity.R2_17RateId],
                R3Compliant                 = Entity.R3Compliant,
                R3Cost                      = Entity.R3Cost,
                R3NonCompliantAttributes    = Entity.R3NonCompliantAttributes,
                R3_1Class                   = Entity.R3_1Class,
                R3_1Comments                = Entity.R3_1Comments,
                R3_1Cost                    = Entity.R3_1Cost,
                R3_1WorkId                  = Entity.R3_1WorkId,
                R3_1LookupRateRef           = dctLinkRate[Entity.R3_1RateId],
                R3_2Class                   = Entity.R3_2Class,
                R3_2Comments                = Entity.R3_2Comments,
                R3_2Cost                    = Entity.R3_2Cost,
                R3_2WorkId                  = Entity.R3_2WorkId,
                R3_2LookupRateRef           = dctLinkRate[Entity.R3_2RateId],
                R3_3Class                   = Entity.R3_3Class,
                R3_3Comments                = Entity.R3_3Comments,
                R3_3Cost                    = Entity.R3_3Cost,
                R3_3WorkId                  = Entity.R3_3WorkId,
                R3_3LookupRateRef           = dctLinkRate[Entity.R3_3RateId],
                R3_4Class                   = Entity.R3_4Class,
                R3_4Comments                = Entity.R3_4Comments,
                R3_4Cost                    = Entity.R3_4Cost,
                R3_4WorkId                  = Entity.R3_4WorkId,
                R3_4LookupRateRef           = dctLinkRate[Entity.R3_4RateId],
                R3_5Class                   = Entity.R3_5Class,
                R3_5Comments                = Entity.R3_5Comments,
                R3_5Cost                    = Entity.R3_5Cost,
                R3_5WorkId                  = Entity.R3_5WorkId,
                R3_5LookupRateRef           = dctLinkRate[Entity.R3_5RateId],
                R3_10Class                  = Entity.R3_10Class,
                R3_10Comments               = Entity.R3_10Comments,
                R3_10Cost                   = Entity.R3_10Cost,
                R3_10WorkId                 = Entity.R3_10WorkId,
                R3_10LookupRateRef          = dctLinkRate[Entity.R3_10RateId],
                R3_10aClass                 = Entity.R3_10aClass,
                R3_10aComments              = Entity.R3_10aComments,
                R3_10aCost                  = Entity.R3_10aCost,
                R3_10aWorkId                = Entity.R3_10aWorkId,
                R3_10aLookupRateRef         = dctLinkRate[Entity.R3_10aRateId],
                R4Compliant                 = Entity.R4Compliant,
                R4Cost                      = Entity.R4Cost,
                R4NonCompliantAttributes    = Entity.R4NonCompliantAttributes,
                R4_1Class                   = Entity.R4_1Class,
                R4_1Comments                = Entity.R4_1Comments,
                R4_1Cost                    = Entity.R4_1Cost,
                R4_1WorkId                  = Entity.R4_1WorkId,
                R4_1LookupRateRef           = dctLinkRate[Entity.R4_1RateId],
                R4_2Class                   = Entity.R4_2Class,
                R4_2Comments                = Entity.R4_2Comments,
                R4_2Cost                    = Entity.R4_2Cost,
                R4_2WorkId                  = Entity.R4_2WorkId,
                R4_2LookupRateRef           = dctLinkRate[Entity.R4_2RateId],
                R4_4Class                   = Entity.R4_4Class,
                R4_4Comments                = Entity.R4_4Comments,
                R4_4Cost                    = Entity.R4_4Cost,
                R4_4WorkId                  = Entity.R4_4WorkId,
                R4_4LookupRateRef           = dctLinkRate[Entity.R4_4RateId],
                R4_8Class                   = Entity.R4_8Class,
                R4_8Comments                = Entity.R4_8Comments,
                R4_8Cost                    = Entity.R4_8Cost,
                R4_8WorkId                  = Entity.R4_8WorkId,
                R4_8LookupRateRef           = dctLinkRate[Entity.R4_8RateId],
                R4_9Class                   = Entity.R4_9Class,
                R4_9Comments                = Entity.R4_9Comments,
                R4_9Cost                    = Entity.R4_9Cost,
                R4_9WorkId                  = Entity.R4_9WorkId,
                R4_9LookupRateRef           = dctLinkRate[Entity.R4_9RateId],
                R4_10Class                  = Entity.R4_10Class,
                R4_10Comments               = Entity.R4_10Comments,
                R4_10Cost                   = Entity.R4_10Cost,
                R4_10WorkId                 = Entity.R4_10WorkId,
                R4_10LookupRateRef          = dctLinkRate[Entity.R4_10RateId],
                R5Compliant                 = Entity.R5Compliant,
                R5Cost                      = Entity.R5Cost,
                R5NonCompliantAttributes    = Entity.R5NonCompliantAttributes,
                R5_1Class                   = Entity.R5_1Class,
                R5_1Comments                = Entity.R5_1Comments,
                R5_1Cost                    = Entity.R5_1Cost,
                R5_1WorkId                  = Entity.R5_1WorkId,
                R5_1LookupRateRef           = dctLinkRate[Entity.R5_1RateId],
                R6Compliant                 = Entity.R6Compliant,
                R6Cost                      = Entity.R6Cost,
                R6NonCompliantAttributes    = Entity.R6NonCompliantAttributes,
                R6_1Class                   = Entity.R6_1Class,
                R6_1Comments                = Entity.R6_1Comments,
                R6_1Cost                    = Entity.R6_1Cost,
                R6_1WorkId                  = Entity.R6_1WorkId,
                R6_1LookupRateRef           = dctLinkRate[Entity.R6_1RateId],
                R6_2Class                   = Entity.R6_2Class,
                R6_2Comments                = Entity.R6_2Comments,
                R6_2Cost                    = Entity.R6_2Cost,
                R6_2WorkId                  = Entity.R6_2WorkId,
                R6_2LookupRateRef           = dctLinkRate[Entity.R6_2RateId],
                R6_3Class                   = Entity.R6_3Class,
                R6_3Comments                = Entity.R6_3Comments,
                R6_3Cost                    = Entity.R6_3Cost,
                R6_3WorkId                  = Entity.R6_3WorkId,
                R6_3LookupRateRef           = dctLinkRate[Entity.R6_3RateId],
                R6_4Class                   = Entity.R6_4Class,
                R6_4Comments                = Entity.R6_4Comments,
                R6_4Cost                    = Entity.R6_4Cost,
                R6_4WorkId                  = Entity.R6_4WorkId,
                R6_4LookupRateRef           = dctLinkRate[Entity.R6_4RateId],
                R6_5Class                   = Entity.R6_5Class,
                R6_5Comments                = Entity.R6_5Comments,
                R6_5Cost                    = Entity.R6_5Cost,
                R6_5WorkId                  = Entity.R6_5WorkId,
                R6_5LookupRateRef           = dctLinkRate[Entity.R6_5RateId],
                R6_6Class                   = Entity.R6_6Class,
                R6_6Comments                = Entity.R6_6Comments,
                R6_6Cost                    = Entity.R6_6Cost,
                R6_6WorkId                  = Entity.R6_6WorkId,
                R6_6LookupRateRef           = dctLinkRate[Entity.R6_6RateId],
                R6_7Class                   = Entity.R6_7Class,
                R6_7Comments                = Entity.R6_7Comments,
                R6_7Cost                    = Entity.R6_7Cost,
                R6_7WorkId                  = Entity.R6_7WorkId,
                R6_7LookupRateRef           = dctLinkRate[Entity.R6_7RateId],
                R6_8Class                   = Entity.R6_8Class,
                R6_8Comments                = Entity.R6_8Comments,
                R6_8Cost                    = Entity.R6_8Cost,
                R6_8WorkId                  = Entity.R6_8WorkId,
                R6_8LookupRateRef           = dctLinkRate[Entity.R6_8RateId],
                R7Compliant                 = Entity.R7Compliant,
                R7Cost                      = Entity.R7Cost,
                R7NonCompliantAttributes    = Entity.R7NonCompliantAttributes,
                R7_1Class                   = Entity.R7_1Class,
                R7_1Comments                = Entity.R7_1Comments,
                R7_1Cost                    = Entity.R7_1Cost,
                R7_1WorkId                  = Entity.R7_1WorkId,
                R7_1LookupRateRef           = dctLinkRate[Entity.R7_1RateId],
                R7_4Class                   = Entity.R7_4Class,
                R7_4Comments                = Entity.R7_4Comments,
                R7_4Cost                    = Entity.R7_4Cost,
                R7_4WorkId                  = Entity.R7_4WorkId,
                R7_4LookupRateRef           = dctLinkRate[Entity.R7_4RateId],
                R7_5Class                   = Entity.R7_5Class,
                R7_5Comments                = Entity.R7_5Comments,
                R7_5Cost                    = Entity.R7_5Cost,
                R7_5WorkId                  = Entity.R7_5WorkId,
                R7_5LookupRateRef           = dctLinkRate[Entity.R7_5RateId],
                R7_6Class                   = Entity.R7_6Class,
                R7_6Comments                = Entity.R7_6Comments,
                R7_6Cost                    = Entity.R7_6Cost,
                R7_6WorkId                  = Entity.R7_6WorkId,
                R7_6LookupRateRef           = dctLinkRate[Entity.R7_6RateId],
                R7_8Class                   = Entity.R7_8Class,
                R7_8Comments                = Entity.R7_8Comments,
                R7_8Cost                    = Entity.R7_8Cost,
                R7_8WorkId                  = Entity.R7_8WorkId,
                R7_8LookupRateRef           = dctLinkRate[Entity.R7_8RateId],
                R7_9Class                   = Entity.R7_9Class,
                R7_9Comments                = Entity.R7_9Comments,
                R7_9Cost                    = Entity.R7_9Cost,
                R7_9WorkId                  = Entity.R7_9WorkId,
                R7_9LookupRateRef           = dctLinkRate[Entity.R7_9RateId]
            };

            // The returned object is the only output; the entity and the database are left
            // unchanged apart from any load done at the start.
            return objEntityWhqsServer;
        }

        /* ===================================== */
        
        #endregion
        
        #region Methods

        /* ===================================== */
        
        // Module name

        public override string Name {

            // Returns the fixed section text, so the module name matches the
            // ComplianceLink.Section value used in the linked-item queries.
            get {

                return WHQS.strSection;
            }
        }
        
        // Initialise data structure

        public EntityWhqs InitData() {

            // Builds a blank record, installs it as Entity and returns it; LoadData calls this
            // when the property has no stored row. Nothing is written to the database here, and
            // PropertyId is not set on the new entity.
            var dataWhqs = new EntityWhqs();

            // Summary
            dataWhqs.Preset = WHQS.strPresetNone;
            // A new survey is dated now and marked as having no preset applied.
            dataWhqs.SurveyDate = DateTime.Now;

            // Element class
            dataWhqs.R1_1Class = "";
            // Every element class starts as the empty NotSpecified answer. Calculate therefore
            // counts each one as non-compliant, and IsElementSelected/IsElementInvalid treat each
            // one as unanswered until a surveyor picks an answer.
            dataWhqs.R1_2Class = "";
            dataWhqs.R1_3Class = "";
            dataWhqs.R2_1Class = "";
            dataWhqs.R2_2Class = "";
            dataWhqs.R2_3Class = "";
            dataWhqs.R2_4Class = "";
            dataWhqs.R2_5Class = "";
            dataWhqs.R2_6Class = "";
            dataWhqs.R2_7Class = "";
            dataWhqs.R2_7aClass = "";
            dataWhqs.R2_8Class = "";
            dataWhqs.R2_9Class = "";
            dataWhqs.R2_10Class = "";
            dataWhqs.R2_11Class = "";
            dataWhqs.R2_12Class = "";
            dataWhqs.R2_13Class = "";
            dataWhqs.R2_14Class = "";
            dataWhqs.R2_15Class = "";
            dataWhqs.R2_17Class = "";
            dataWhqs.R3_1Class = "";
            dataWhqs.R3_2Class = "";
            dataWhqs.R3_3Class = "";
            dataWhqs.R3_4Class = "";
            dataWhqs.R3_5Class = "";
            dataWhqs.R3_10Class = "";
            dataWhqs.R3_10aClass = "";
            dataWhqs.R4_1Class = "";
            dataWhqs.R4_2Class = "";
            dataWhqs.R4_4Class = "";
            dataWhqs.R4_8Class = "";
            dataWhqs.R4_9Class = "";
            dataWhqs.R4_10Class = "";
            dataWhqs.R5_1Class = "";
            dataWhqs.R6_1Class = "";
            dataWhqs.R6_2Class = "";
            dataWhqs.R6_3Class = "";
            dataWhqs.R6_4Class = "";
            dataWhqs.R6_5Class = "";
            dataWhqs.R6_6Class = "";
            dataWhqs.R6_7Class = "";
            dataWhqs.R6_8Class = "";
            dataWhqs.R7_1Class = "";
            dataWhqs.R7_4Class = "";
            dataWhqs.R7_5Class = "";
            dataWhqs.R7_6Class = "";
            dataWhqs.R7_8Class = "";
            dataWhqs.R7_9Class = "";

            // Works Id
            dataWhqs.R1_1WorkId = 0;
            // Work id 0 means no linked work; FindLinkedItem(int,int) only queries works for ids
            // above 0.
            dataWhqs.R1_2WorkId = 0;
            dataWhqs.R1_3WorkId = 0;
            dataWhqs.R2_1WorkId = 0;
            dataWhqs.R2_2WorkId = 0;
            dataWhqs.R2_3WorkId = 0;
            dataWhqs.R2_4WorkId = 0;
            dataWhqs.R2_5WorkId = 0;
            dataWhqs.R2_6WorkId = 0;
            dataWhqs.R2_7WorkId = 0;
            dataWhqs.R2_7aWorkId = 0;
            dataWhqs.R2_8WorkId = 0;
            dataWhqs.R2_9WorkId = 0;
            dataWhqs.R2_10WorkId = 0;
            dataWhqs.R2_11WorkId = 0;
            dataWhqs.R2_12WorkId = 0;
            dataWhqs.R2_13WorkId = 0;
            dataWhqs.R2_14WorkId = 0;
            dataWhqs.R2_15WorkId = 0;
            dataWhqs.R2_17WorkId = 0;
            dataWhqs.R3_1WorkId = 0;
            dataWhqs.R3_2WorkId = 0;
            dataWhqs.R3_3WorkId = 0;
            dataWhqs.R3_4WorkId = 0;
            dataWhqs.R3_5WorkId = 0;
            dataWhqs.R3_10WorkId = 0;
            dataWhqs.R3_10aWorkId = 0;
            dataWhqs.R4_1WorkId = 0;
            dataWhqs.R4_2WorkId = 0;
            dataWhqs.R4_4WorkId = 0;
            dataWhqs.R4_8WorkId = 0;
            dataWhqs.R4_9WorkId = 0;
            dataWhqs.R4_10WorkId = 0;
            dataWhqs.R5_1WorkId = 0;
            dataWhqs.R6_1WorkId = 0;
            dataWhqs.R6_2WorkId = 0;
            dataWhqs.R6_3WorkId = 0;
            dataWhqs.R6_4WorkId = 0;
            dataWhqs.R6_5WorkId = 0;
            dataWhqs.R6_6WorkId = 0;
            dataWhqs.R6_7WorkId = 0;
            dataWhqs.R6_8WorkId = 0;
            dataWhqs.R7_1WorkId = 0;
            dataWhqs.R7_4WorkId = 0;
            dataWhqs.R7_5WorkId = 0;
            dataWhqs.R7_6WorkId = 0;
            dataWhqs.R7_8WorkId = 0;
            dataWhqs.R7_9WorkId = 0;
            
            // Rate Id
            dataWhqs.R1_1RateId = 0;
            // Rate id 0 means no linked rate. ToTransferObject maps 0 to a null reference, and
            // FindLinkedItem(int,int) skips rate lookups for ids of 0 or below.
            dataWhqs.R1_2RateId = 0;
            dataWhqs.R1_3RateId = 0;
            dataWhqs.R2_1RateId = 0;
            dataWhqs.R2_2RateId = 0;
            dataWhqs.R2_3RateId = 0;
            dataWhqs.R2_4RateId = 0;
            dataWhqs.R2_5RateId = 0;
            dataWhqs.R2_6RateId = 0;
            dataWhqs.R2_7RateId = 0;
            dataWhqs.R2_7aRateId = 0;
            dataWhqs.R2_8RateId = 0;
            dataWhqs.R2_9RateId = 0;
            dataWhqs.R2_10RateId = 0;
            dataWhqs.R2_11RateId = 0;
            dataWhqs.R2_12RateId = 0;
            dataWhqs.R2_13RateId = 0;
            dataWhqs.R2_14RateId = 0;
            dataWhqs.R2_15RateId = 0;
            dataWhqs.R2_17RateId = 0;
            dataWhqs.R3_1RateId = 0;
            dataWhqs.R3_2RateId = 0;
            dataWhqs.R3_3RateId = 0;
            dataWhqs.R3_4RateId = 0;
            dataWhqs.R3_5RateId = 0;
            dataWhqs.R3_10RateId = 0;
            dataWhqs.R3_10aRateId = 0;
            dataWhqs.R4_1RateId = 0;
            dataWhqs.R4_2RateId = 0;
            dataWhqs.R4_4RateId = 0;
            dataWhqs.R4_8RateId = 0;
            dataWhqs.R4_9RateId = 0;
            dataWhqs.R4_10RateId = 0;
            dataWhqs.R5_1RateId = 0;
            dataWhqs.R6_1RateId = 0;
            dataWhqs.R6_2RateId = 0;
            dataWhqs.R6_3RateId = 0;
            dataWhqs.R6_4RateId = 0;
            dataWhqs.R6_5RateId = 0;
            dataWhqs.R6_6RateId = 0;
            dataWhqs.R6_7RateId = 0;
            dataWhqs.R6_8RateId = 0;
            dataWhqs.R7_1RateId = 0;
            dataWhqs.R7_4RateId = 0;
            dataWhqs.R7_5RateId = 0;
            dataWhqs.R7_6RateId = 0;
            dataWhqs.R7_8RateId = 0;
            dataWhqs.R7_9RateId = 0;
            
            // Element comments
            dataWhqs.R1_1Comments = "";
            // Element comments start empty. For an acceptable-fail answer, IsElementInvalid treats
            // empty comments as missing.
            dataWhqs.R1_2Comments = "";
            dataWhqs.R1_3Comments = "";
            dataWhqs.R2_1Comments = "";
            dataWhqs.R2_2Comments = "";
            dataWhqs.R2_3Comments = "";
            dataWhqs.R2_4Comments = "";
            dataWhqs.R2_5Comments = "";
            dataWhqs.R2_6Comments = "";
            dataWhqs.R2_7Comments = "";
            dataWhqs.R2_7aComments = "";
            dataWhqs.R2_8Comments = "";
            dataWhqs.R2_9Comments = "";
            dataWhqs.R2_10Comments = "";
            dataWhqs.R2_11Comments = "";
            dataWhqs.R2_12Comments = "";
            dataWhqs.R2_13Comments = "";
            dataWhqs.R2_14Comments = "";
            dataWhqs.R2_15Comments = "";
            dataWhqs.R2_17Comments = "";
            dataWhqs.R3_1Comments = "";
            dataWhqs.R3_2Comments = "";
            dataWhqs.R3_3Comments = "";
            dataWhqs.R3_4Comments = "";
            dataWhqs.R3_5Comments = "";
            dataWhqs.R3_10Comments = "";
            dataWhqs.R3_10aComments = "";
            dataWhqs.R4_1Comments = "";
            dataWhqs.R4_2Comments = "";
            dataWhqs.R4_4Comments = "";
            dataWhqs.R4_8Comments = "";
            dataWhqs.R4_9Comments = "";
            dataWhqs.R4_10Comments = "";
            dataWhqs.R5_1Comments = "";
            dataWhqs.R6_1Comments = "";
            dataWhqs.R6_2Comments = "";
            dataWhqs.R6_3Comments = "";
            dataWhqs.R6_4Comments = "";
            dataWhqs.R6_5Comments = "";
            dataWhqs.R6_6Comments = "";
            dataWhqs.R6_7Comments = "";
            dataWhqs.R6_8Comments = "";
            dataWhqs.R7_1Comments = "";
            dataWhqs.R7_4Comments = "";
            dataWhqs.R7_5Comments = "";
            dataWhqs.R7_6Comments = "";
            dataWhqs.R7_8Comments = "";
            dataWhqs.R7_9Comments = "";
            
            // Element costs
            dataWhqs.R1_1Cost = 0;
            // Costs start at zero, so Calculate's category sums are 0 until a surveyor enters
            // element costs.
            dataWhqs.R1_2Cost = 0;
            dataWhqs.R1_3Cost = 0;
            dataWhqs.R2_1Cost = 0;
            dataWhqs.R2_2Cost = 0;
            dataWhqs.R2_3Cost = 0;
            dataWhqs.R2_4Cost = 0;
            dataWhqs.R2_5Cost = 0;
            dataWhqs.R2_6Cost = 0;
            dataWhqs.R2_7Cost = 0;
            dataWhqs.R2_7aCost = 0;
            dataWhqs.R2_8Cost = 0;
            dataWhqs.R2_9Cost = 0;
            dataWhqs.R2_10Cost = 0;
            dataWhqs.R2_11Cost = 0;
            dataWhqs.R2_12Cost = 0;
            dataWhqs.R2_13Cost = 0;
            dataWhqs.R2_14Cost = 0;
            dataWhqs.R2_15Cost = 0;
            dataWhqs.R2_17Cost = 0;
            dataWhqs.R3_1Cost = 0;
            dataWhqs.R3_2Cost = 0;
            dataWhqs.R3_3Cost = 0;
            dataWhqs.R3_4Cost = 0;
            dataWhqs.R3_5Cost = 0;
            dataWhqs.R3_10Cost = 0;
            dataWhqs.R3_10aCost = 0;
            dataWhqs.R4_1Cost = 0;
            dataWhqs.R4_2Cost = 0;
            dataWhqs.R4_4Cost = 0;
            dataWhqs.R4_8Cost = 0;
            dataWhqs.R4_9Cost = 0;
            dataWhqs.R4_10Cost = 0;
            dataWhqs.R5_1Cost = 0;
            dataWhqs.R6_1Cost = 0;
            dataWhqs.R6_2Cost = 0;
            dataWhqs.R6_3Cost = 0;
            dataWhqs.R6_4Cost = 0;
            dataWhqs.R6_5Cost = 0;
            dataWhqs.R6_6Cost = 0;
            dataWhqs.R6_7Cost = 0;
            dataWhqs.R6_8Cost = 0;
            dataWhqs.R7_1Cost = 0;
            dataWhqs.R7_4Cost = 0;
            dataWhqs.R7_5Cost = 0;
            dataWhqs.R7_6Cost = 0;
            dataWhqs.R7_8Cost = 0;
            dataWhqs.R7_9Cost = 0;
            
            // Category summary
            dataWhqs.R1Compliant = false;
            // Category flags stay false until Calculate derives them from the answers.
            dataWhqs.R2Compliant = false;
            dataWhqs.R3Compliant = false;
            dataWhqs.R4Compliant = false;
            dataWhqs.R5Compliant = false;
            dataWhqs.R6Compliant = false;
            dataWhqs.R7Compliant = false;
            dataWhqs.R1Cost = 0;
            dataWhqs.R2Cost = 0;
            dataWhqs.R3Cost = 0;
            dataWhqs.R4Cost = 0;
            dataWhqs.R5Cost = 0;
            dataWhqs.R6Cost = 0;
            dataWhqs.R7Cost = 0;

            // Overall summary
            dataWhqs.Compliant         = false;
            // The overall record starts non-compliant, with no cost, no override and no override
            // reason.
            dataWhqs.Cost                      = 0;
            dataWhqs.CompliantOverride          = false;
            dataWhqs.CompliantOverrideReason  = "";
            dataWhqs.Comments                  = "";

            // Additional variables
            dataWhqs.R3_SAP = 0;
            
            // Null ModifiedOn and DownloadedOn mark a record that has been neither edited nor
            // downloaded. SaveData sets ModifiedOn, and ClearModified fills DownloadedOn only when
            // it is still null.
            dataWhqs.ModifiedOn = null;
            dataWhqs.DownloadedOn = null;

            // Set local entity
            this.Entity = dataWhqs;
            
            // Return new data structure
            return this.Entity;
        }

        /// <summary>
        /// Reads the id of the Address the module was built with, which keys the database lookups
        /// and the SQL filters.
        /// </summary>
        public int GetPropertyId() {

            return this.Property.Id;
        }

        /// <summary>
        /// Reports whether a stored row exists for the property. It replaces Entity as it does so:
        /// with the stored row when one exists, or with a fresh InitData record otherwise, so any
        /// unsaved edits in Entity are discarded.
        /// </summary>
        public bool HasData() {

            EntityWhqs objTemp = Entity;
            return LoadData(ref objTemp);
        }

        // Load data for a property and return existence

        public bool LoadData(ref EntityWhqs objData) {

            // Load data
            bool blnExistsOnFile = this.Access.Get(this.Property.Id) != null;
            // Existence is decided by Access.Get returning null. When the row exists, Get runs a
            // second time to fetch it.
            if(!blnExistsOnFile) {

                // No stored row: InitData sets Entity itself, and its result is also handed back
                // through objData.
                objData = this.InitData();

            } else {

                objData = this.Access.Get(this.Property.Id);
            }
            // Entity and the caller's variable end up holding the same record in both branches.
            // The return value tells the caller whether that record came from storage (true) or is
            // a new blank one (false).
            Entity = objData;

            return blnExistsOnFile;
        }

        // Retrieve data

        public EntityWhqs GetData() {

            // Returns the working record as it stands, which is null when nothing has been loaded,
            // initialised or set.
            return Entity;
        }

        // Store data

        public void SetData(EntityWhqs objData) {

            // Replaces the working record outright; no field is validated or recalculated.
            Entity = objData;
        }

        // Save data structure for a property

        public void SaveData() {

            // Run time stamp
            this.Entity.ModifiedOn = DateTime.Now;

            // Save data
            if(this.Access.Get(this.Property.Id) == null) {

                // Stamps ModifiedOn before writing, so a saved edit is distinguishable from a
                // download. Inserts when the property has no row yet and updates otherwise, using
                // the same null check as LoadData.
                this.Access.Insert(this.Entity);

            } else {

                this.Access.Update(this.Entity);
            }
        }

        // Clear the modified flag

        public void ClearModified() {

            // Marks the record as unmodified. DownloadedOn is set to now only when it is null, so
            // an existing download time is kept.
            this.Entity.ModifiedOn = null;
            this.Entity.DownloadedOn = this.Entity.DownloadedOn ?? DateTime.Now;
        }

        public void Save(LifespanSharedConnection connection) {

            // Writes through the supplied shared connection with InsertOrReplace, so no existence
            // check is needed, and ModifiedOn is left as it is.
            LifespanDatabaseAccess<EntityWhqs>.Create(connection).InsertOrReplace(this.Entity);
        }

        // Save data without updating the modified time stamp

        public void SaveNoModify() {

            // Same insert-or-update choice as SaveData, but without touching ModifiedOn, so the
            // stored record keeps its current modification state.
            if(this.Access.Get(this.Property.Id) == null) {

                this.Access.Insert(this.Entity);

            } else {

                this.Access.Update(this.Entity);
            }
        }

        // Translate text

        public string TranslateText(bool bWelshLanguage, string strItemName) {

            // Retrieve data
            IList<EntityTranslation> lstTranslation;
            // Looks up translation rows whose module is the WHQS section and whose name equals
            // strItemName. It returns the Welsh or English text of the first match, or an empty
            // string when nothing matches.
            EntityTranslation objTranslation = new EntityTranslation();
            string strItemText = "";
            const string c_Section = "WHQS";
            lstTranslation = this.objEntityTranslation.Find(f => f.Module == c_Section && f.Name == strItemName);
            // When several rows share a name, only the first returned by Find is used.
            if(lstTranslation.Count > 0) {

                objTranslation = lstTranslation.First();

                // Get english text or welsh
                if(bWelshLanguage) {
                    strItemText = objTranslation.WelshText;

                } else {
                    strItemText = objTranslation.EnglishText;
                }
            }

            return strItemText;
        }

        // Static initialisation

        public static EntityWHQS_LinkedItem WHQS_LinkedItemInit() {

            // Produces a linked item with zero ids and cost and empty strings.
            // FindLinkedItem(string,string) returns it unchanged when the selection is "(none)" or
            // when no query finds a match.
            EntityWHQS_LinkedItem objItem = new EntityWHQS_LinkedItem();
            objItem.PropertyId = 0;
            objItem.WorkId = 0;
            objItem.RateId = 0;
            objItem.Collection = "";
            objItem.Description = "";
            objItem.Cost = 0;
            objItem.ExtraData1 = "";
            objItem.ExtraData2 = "";
            objItem.ExtraData3 = "";
            objItem.ExtraData4 = "";
            objItem.ExtraData5 = "";
            return objItem;
        }

        // Returns the first finding in table

        public EntityWHQS_LinkedItem TestButton_Select() {

            // Declarations
            IList<EntityWHQS_LinkedItem> lstItems;
            // Runs the rate query for the R4_8 field and returns its first row. When there are no
            // rows it returns a placeholder for the current property with ids of -1 and "(none)"
            // as collection and description.
            EntityWHQS_LinkedItem objItem = new EntityWHQS_LinkedItem();
            string strSQL;

            // Data
            const string strFieldname = "R4_8";
            objItem.PropertyId = this.GetPropertyId();
            // The -1 ids tell this placeholder apart from the zero ids that WHQS_LinkedItemInit
            // uses.
            objItem.WorkId = -1;
            objItem.RateId = -1;
            objItem.Collection = strDefaultItem;
            objItem.Description = strDefaultItem;
            objItem.Cost = 0;

            // SQL
            strSQL = this.GetSQL_LinkedRateItems(strFieldname);

            // Get items
            lstItems = this.objEntityLinkedItem.Select(strSQL);

            // Select first item
            if(lstItems.Count > 0) {

                objItem = lstItems.First();
            }
            // The SQL text is attached to the result in both cases, so the caller can see the
            // query that was run.
            objItem.ExtraData1 = strSQL;
            return objItem;
        }

        public string GetSQL_LinkedWorkItems(string strFieldname) {

            // Empty collection and description leave the optional filter off, so every linked work
            // for the field is returned.
            return this.GetSQL_LinkedWorkItems(strFieldname, "", "");
        }

        public string GetSQL_LinkedWorkItems(string strFieldname, string strCollection, string strDescription) {

            // Selects works on this property whose rate is linked through ComplianceLink to the
            // WHQS section and the given element field name. Work is joined to PropertyAttribute
            // for the property id, to LookupRate for collection and description, and to
            // ComplianceLink for the field. A work whose rate has no ComplianceLink row for the
            // field is therefore excluded.
            string strSQL = "";
            int intPropertyId;
            intPropertyId = this.GetPropertyId();

            // Return all from database
            strSQL = strSQL +
                "SELECT " +
                "PropertyAttribute.PropertyId, " +
                "[Work].Id AS WorkId, " +
                "LookupRate.Collection, " +
                "LookupRate.Description, " +
                "[Work].Cost " +

                "FROM [Work] INNER JOIN PropertyAttribute ON [Work].PropertyAttributeId = PropertyAttribute.Id INNER JOIN " +
                "LookupRate ON [Work].RateId = LookupRate.RateId INNER JOIN ComplianceLink ON LookupRate.RateId = ComplianceLink.RateId " +

                "WHERE " +
                "(PropertyAttribute.PropertyId = " + intPropertyId.ToString() + ") " +
                "AND (ComplianceLink.Section = " + General.sqlText(WHQS.strSection) + ") " +
                "AND (ComplianceLink.Fieldname = " + General.sqlText(strFieldname) + ") ";

            // Add filter if selection is made
            if(strCollection != "" && strDescription != "") {

                // The filter is added only when both values are non-empty. Passing just one of
                // them returns the unfiltered list.
                strSQL = strSQL +
                    "AND (LookupRate.Collection = " + General.sqlText(strCollection) + ") " +
                    "AND (LookupRate.Description = " + General.sqlText(strDescription) + ") ";
            }

            // Works are listed by Condition, highest first, so callers that take the first row get
            // the highest-condition work.
            strSQL = strSQL +
            "ORDER BY [Work].Condition DESC"; // Deliberately set to DESC, to match server

            return strSQL;
        }

        public string GetSQL_LinkedRateItems(string strFieldname) {

            // Empty collection and description give every rate linked to the field, unfiltered.
            return this.GetSQL_LinkedRateItems(strFieldname, "", "");
        }

        public string GetSQL_LinkedRateItems(string strFieldname, string strCollection, string strDescription) {

            // Lists rates linked through ComplianceLink to the WHQS section and field, independent
            // of any property. Its columns are RateId, Collection, Description and Cost; unlike
            // the work query, no WorkId or PropertyId is selected.
            string strSQL = "";
            strSQL = strSQL +

                "SELECT " +
                "LookupRate.RateId, " +
                "LookupRate.Collection, " +
                "LookupRate.Description, " +
                "LookupRate.Cost " +

                "FROM ComplianceLink INNER JOIN LookupRate ON ComplianceLink.RateId = LookupRate.RateId " +

                "WHERE " +
                "(ComplianceLink.Section = " + General.sqlText(WHQS.strSection) + ") " +
                "AND (ComplianceLink.Fieldname = " + General.sqlText(strFieldname) + ") ";

            // Add filter if selection is made
            if(strCollection != "" && strDescription != "") {

                // As in the work query, the collection and description filter needs both values to
                // be non-empty.
                strSQL = strSQL +
                    "AND (LookupRate.Collection = " + General.sqlText(strCollection) + ") " +
                    "AND (LookupRate.Description = " + General.sqlText(strDescription) + ") ";
            }

            // Sorted by collection and then description, so the first row is alphabetical rather
            // than by condition.
            strSQL = strSQL +
                "ORDER BY LookupRate.Collection, LookupRate.Description";

            return strSQL;
        }

        public string GetSQL_LinkedWorkItem(int intWorkId) {

            // Return all from database
            string strSQL = "";

            // Fetches a single work by id together with its rate's collection and description.
            // There is no ComplianceLink join, so the work does not have to be linked to any
            // field.
            strSQL = strSQL +
                "SELECT " +
                "[Work].Id AS WorkId, " +
                "LookupRate.Collection, " +
                "LookupRate.Description, " +
                "[Work].Cost " +

                "FROM [Work] INNER JOIN LookupRate ON [Work].RateId = LookupRate.RateId " +

                "WHERE ([Work].Id = " + intWorkId.ToString() + ")";

            return strSQL;
        }

        public string GetSQL_LinkedRateItem(int intRateId) {

            // Return all from database
            string strSQL = "";

            // Fetches a single rate by id straight from LookupRate, again without checking any
            // ComplianceLink.
            strSQL = strSQL +
                "SELECT " +
                "RateId, " +
                "Collection, " +
                "Description, " +
                "Cost " +

                "FROM LookupRate " +

                "WHERE (RateId = " + intRateId.ToString() + ")";

            return strSQL;
        }

        public IList<EntityWHQS_LinkedItem> FindLinkedItems(string strFieldname) {

            // First check work items with the fieldname
            string strSQL = this.GetSQL_LinkedWorkItems(strFieldname);
            // Works recorded on this property take priority; rate items are consulted only when
            // the property has no linked works for the field.
            IList<EntityWHQS_LinkedItem> lstItems = this.objEntityLinkedItem.Select(strSQL);

            // If nothing found from work items then check rate items with the fieldname
            if(lstItems.Count <= 0) {

                // Rate fallback. If it also finds nothing, the empty list is returned.
                strSQL = this.GetSQL_LinkedRateItems(strFieldname);
                lstItems = this.objEntityLinkedItem.Select(strSQL);
            }

            return lstItems;
        }

        public EntityWHQS_LinkedItem FindLinkedItem(string strFieldname, string strSelectedItem) {

            // Declarations
            IList<EntityWHQS_LinkedItem> lstItems;
            // Starts from the blank item, which is the result when the selection is "(none)" or
            // when neither query matches.
            EntityWHQS_LinkedItem objItemMatch = WHQS_LinkedItemInit();
            string strSQL, strCollection, strDescription;

            // Check for found link item
            bool blnLinkFoundMatch = false;
            // Only a real selection triggers queries. The comparison is exact, so any other text,
            // including an empty string, goes on to the split.
            if(strSelectedItem != strDefaultItem) {

                // Split selected item by '=' symbol, left is collection, right is description
                string[] stSplitItem = strSelectedItem.Split(new string[]{("=")}, StringSplitOptions.None);
                // The selection must contain the "=" separator, otherwise index 1 does not exist.
                // The text before the first "=" is the collection and the text up to the next "="
                // is the description; for example "Roofs=Replace" gives "Roofs" and "Replace".
                strCollection = stSplitItem[0];
                strDescription = stSplitItem[1];

                // First check work items with the collection and description
                strSQL = this.GetSQL_LinkedWorkItems(strFieldname, strCollection, strDescription);
                lstItems = this.objEntityLinkedItem.Select(strSQL);

                // If nothing found from work items then check rate items with the collection and description
                if(lstItems.Count > 0) {

                    // Setting the flag stops the rate fallback below from replacing a matched
                    // work.
                    blnLinkFoundMatch = true;
                    objItemMatch = lstItems.First();
                    // A work match has its RateId zeroed and a rate match has its WorkId zeroed,
                    // so at most one id on the result is non-zero. That matches
                    // FindLinkedItem(int,int), which checks the work id first.
                    objItemMatch.RateId = 0;
                    objItemMatch.ExtraData1 = strSQL;
                }
                if(!blnLinkFoundMatch) {

                    strSQL = this.GetSQL_LinkedRateItems(strFieldname, strCollection, strDescription);
                    lstItems = this.objEntityLinkedItem.Select(strSQL);

                    // Take the first rate item found
                    if(lstItems.Count > 0) {

                        // Only the first matching rate is used, and the SQL that produced it is
                        // recorded in ExtraData1 as for works.
                        objItemMatch = lstItems.First();
                        objItemMatch.WorkId = 0;
                        objItemMatch.ExtraData1 = strSQL;
                    }
                }
            }

            return objItemMatch;
        }

        public string FindLinkedItem(int intWorkId, int intRateId) {

            // Declarations
            IList<EntityWHQS_LinkedItem> lstItems;
            EntityWHQS_LinkedItem objItemMatch;
            // Returns "(none)" unless a query finds a row, so an id that no longer exists shows as
            // no selection.
            string strMatchedItem = strDefaultItem;
            string strSQL = "";

            // Fetch according to what we have
            if(intWorkId > 0) {
                // A positive work id wins; the rate id is only used when the work id is 0 or
                // negative.
                strSQL = this.GetSQL_LinkedWorkItem(intWorkId);

            } else if(intRateId > 0) {
                // Rate lookup, reached only when there is no positive work id.
                strSQL = this.GetSQL_LinkedRateItem(intRateId);
            }

            // SQL
            if(intWorkId > 0 || intRateId > 0) {

                // Runs only when one of the two ids was positive, so strSQL is never empty here.
                lstItems = this.objEntityLinkedItem.Select(strSQL);

                // Match one result
                if(lstItems.Count > 0) {

                    objItemMatch = lstItems.First();
                    // Rebuilds the same "Collection=Description" text that
                    // FindLinkedItem(string,string) splits. For a work with collection "Roofs" and
                    // description "Replace", the result is "Roofs=Replace".
                    strMatchedItem = objItemMatch.Collection + strItemSeparator + objItemMatch.Description;
                }
            }
            return strMatchedItem;
        }

        public int FindLinkedSAPRating() {

            // Locate linked rating for property WHQS SAP value
            EntityRdSAPImprovements992 objImprovementSAP = new EntityRdSAPImprovements992();
            // Looks up the property's SAP improvement rows and returns the Current_SAPRating of
            // the first one, or 0 when there are none. Calculate treats that 0 as compliant.
            var intPropertyId = this.GetPropertyId();
            IList<EntityRdSAPImprovements992> lstSAPImprovement = this.objEntitySAP.Find(f => f.PropertyId == intPropertyId);

            // Match only one
            int intSAPRating_Current = 0;
            if(lstSAPImprovement.Count > 0) {

                // When several rows exist for the property, only the first returned by Find
                // counts.
                intSAPRating_Current = lstSAPImprovement.First().Current_SAPRating;
            }

            return intSAPRating_Current;
        }

        /// <summary>
        /// Recomputes every derived field from the element answers and costs in a fixed order:
        /// category counts and flags, then the overall totals and compliance, then costs. It also
        /// rewrites R3_SAP and may change R3_1 and R3_2, so it is not a read-only check. It needs a
        /// loaded Entity and the SAP accessor from the public constructor.
        /// </summary>
        public void Calculate() {

            // R1 Safe and Secure
            this.Entity.R1NonCompliantAttributes = 0;
            // R1_1 and R1_2 form an either-or pair that adds one non-compliant attribute only when
            // both fail. Example: R1_1 "Fail" and R1_2 "Pass" add nothing, while an unanswered
            // R1_3 adds 1, giving R1NonCompliantAttributes 1 and R1Compliant false.
            if(!IsElementCompliant(this.Entity.R1_1Class) && !IsElementCompliant(this.Entity.R1_2Class)) this.Entity.R1NonCompliantAttributes = (short)(this.Entity.R1NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R1_3Class)) this.Entity.R1NonCompliantAttributes = (short)(this.Entity.R1NonCompliantAttributes + 1);

            // A category is compliant exactly when its count is 0.
            this.Entity.R1Compliant = this.Entity.R1NonCompliantAttributes == 0 ? true : false;

            // R2 Weather Proof
            // ---
            this.Entity.R2NonCompliantAttributes = 0;

            // Each R2 element counts on its own, except the R2_2/R2_3 pair on the next line.
            if(!IsElementCompliant(this.Entity.R2_1Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            // Either of R2_2 or R2_3 being compliant is enough for this attribute.
            if(!IsElementCompliant(this.Entity.R2_2Class) && !IsElementCompliant(this.Entity.R2_3Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_4Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_5Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_6Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_7Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_7aClass)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_8Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_9Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_10Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_11Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_12Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_13Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_14Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_15Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R2_17Class)) this.Entity.R2NonCompliantAttributes = (short)(this.Entity.R2NonCompliantAttributes + 1);
            this.Entity.R2Compliant = this.Entity.R2NonCompliantAttributes == 0 ? true : false;

            // R3 Energy Efficient
            // ---
            this.Entity.R3NonCompliantAttributes = 0;
            // The rating is narrowed to short and stored in R3_SAP, so the record keeps the value
            // used for this calculation.
            short intSAP = (short)this.FindLinkedSAPRating();
            this.Entity.R3_SAP = intSAP;
            // A rating that is non-zero and below 65 forces R3_1 and R3_2 to Fail. Example: a
            // rating of 58 turns an R3_1 answer of "Pass" into "Fail", but an acceptable-fail
            // answer such as "AF - Cost" is kept. A rating of 0 or 65 and above leaves both
            // answers untouched.
            if(!IsSapRatingCompliant(intSAP)) {

                if(!IsElementAF(this.Entity.R3_1Class)) this.Entity.R3_1Class = strAnswer_Fail;
                if(!IsElementAF(this.Entity.R3_2Class)) this.Entity.R3_2Class = strAnswer_Fail;
            }
            // The forced Fail values are checked here, so a low SAP rating makes this pair
            // non-compliant unless one of the two elements holds an acceptable-fail answer.
            if(!IsElementCompliant(this.Entity.R3_1Class) && !IsElementCompliant(this.Entity.R3_2Class)) this.Entity.R3NonCompliantAttributes = (short)(this.Entity.R3NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R3_3Class)) this.Entity.R3NonCompliantAttributes = (short)(this.Entity.R3NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R3_4Class)) this.Entity.R3NonCompliantAttributes = (short)(this.Entity.R3NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R3_5Class)) this.Entity.R3NonCompliantAttributes = (short)(this.Entity.R3NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R3_10Class)) this.Entity.R3NonCompliantAttributes = (short)(this.Entity.R3NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R3_10aClass)) this.Entity.R3NonCompliantAttributes = (short)(this.Entity.R3NonCompliantAttributes + 1);
            this.Entity.R3Compliant = this.Entity.R3NonCompliantAttributes == 0 ? true : false;

            // R4 Well Maintained
            // ---
            this.Entity.R4NonCompliantAttributes = 0;
            // Category 4 has two either-or pairs, R4_1/R4_2 and R4_8/R4_9, each contributing at
            // most one attribute, which gives a maximum count of 4.
            if(!IsElementCompliant(this.Entity.R4_1Class) && !IsElementCompliant(this.Entity.R4_2Class)) this.Entity.R4NonCompliantAttributes = (short)(this.Entity.R4NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R4_4Class)) this.Entity.R4NonCompliantAttributes = (short)(this.Entity.R4NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R4_8Class) && !IsElementCompliant(this.Entity.R4_9Class)) this.Entity.R4NonCompliantAttributes = (short)(this.Entity.R4NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R4_10Class)) this.Entity.R4NonCompliantAttributes = (short)(this.Entity.R4NonCompliantAttributes + 1);
            this.Entity.R4Compliant = this.Entity.R4NonCompliantAttributes == 0 ? true : false;

            // R5 Kitchen
            // ---
            this.Entity.R5NonCompliantAttributes = 0;
            // The only R5 element sets the count to 1 directly, so R5 contributes 0 or 1.
            if(!IsElementCompliant(this.Entity.R5_1Class)) this.Entity.R5NonCompliantAttributes = 1;
            this.Entity.R5Compliant = this.Entity.R5NonCompliantAttributes == 0 ? true : false;

            // R6 Bathroom
            // ---
            this.Entity.R6NonCompliantAttributes = 0;
            // All eight R6 elements count independently, so R6 ranges from 0 to 8.
            if(!IsElementCompliant(this.Entity.R6_1Class)) this.Entity.R6NonCompliantAttributes = (short)(this.Entity.R6NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R6_2Class)) this.Entity.R6NonCompliantAttributes = (short)(this.Entity.R6NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R6_3Class)) this.Entity.R6NonCompliantAttributes = (short)(this.Entity.R6NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R6_4Class)) this.Entity.R6NonCompliantAttributes = (short)(this.Entity.R6NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R6_5Class)) this.Entity.R6NonCompliantAttributes = (short)(this.Entity.R6NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R6_6Class)) this.Entity.R6NonCompliantAttributes = (short)(this.Entity.R6NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R6_7Class)) this.Entity.R6NonCompliantAttributes = (short)(this.Entity.R6NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R6_8Class)) this.Entity.R6NonCompliantAttributes = (short)(this.Entity.R6NonCompliantAttributes + 1);
            this.Entity.R6Compliant = this.Entity.R6NonCompliantAttributes == 0 ? true : false;

            // R7 External
            // ---
            this.Entity.R7NonCompliantAttributes = 0;
            // All six R7 elements count independently, so R7 ranges from 0 to 6.
            if(!IsElementCompliant(this.Entity.R7_1Class)) this.Entity.R7NonCompliantAttributes = (short)(this.Entity.R7NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R7_4Class)) this.Entity.R7NonCompliantAttributes = (short)(this.Entity.R7NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R7_5Class)) this.Entity.R7NonCompliantAttributes = (short)(this.Entity.R7NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R7_6Class)) this.Entity.R7NonCompliantAttributes = (short)(this.Entity.R7NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R7_8Class)) this.Entity.R7NonCompliantAttributes = (short)(this.Entity.R7NonCompliantAttributes + 1);
            if(!IsElementCompliant(this.Entity.R7_9Class)) this.Entity.R7NonCompliantAttributes = (short)(this.Entity.R7NonCompliantAttributes + 1);
            this.Entity.R7Compliant = this.Entity.R7NonCompliantAttributes == 0 ? true : false;

            // Overall
            // ---
            this.Entity.TotalNonCompliantAttributes = (short)(this.Entity.R1NonCompliantAttributes + this.Entity.R2NonCompliantAttributes +
                this.Entity.R3NonCompliantAttributes + this.Entity.R4NonCompliantAttributes +
                this.Entity.R5NonCompliantAttributes + this.Entity.R6NonCompliantAttributes + this.Entity.R7NonCompliantAttributes);

            // Counts the categories with any non-compliant attribute, from 0 to 7. The attribute
            // total above is the sum of the seven category counts.
            this.Entity.TotalNonCompliantCategories = 0;

            if(!this.Entity.R1Compliant) this.Entity.TotalNonCompliantCategories = (short)(this.Entity.TotalNonCompliantCategories + 1);
            if(!this.Entity.R2Compliant) this.Entity.TotalNonCompliantCategories = (short)(this.Entity.TotalNonCompliantCategories + 1);
            if(!this.Entity.R3Compliant) this.Entity.TotalNonCompliantCategories = (short)(this.Entity.TotalNonCompliantCategories + 1);
            if(!this.Entity.R4Compliant) this.Entity.TotalNonCompliantCategories = (short)(this.Entity.TotalNonCompliantCategories + 1);
            if(!this.Entity.R5Compliant) this.Entity.TotalNonCompliantCategories = (short)(this.Entity.TotalNonCompliantCategories + 1);
            if(!this.Entity.R6Compliant) this.Entity.TotalNonCompliantCategories = (short)(this.Entity.TotalNonCompliantCategories + 1);
            if(!this.Entity.R7Compliant) this.Entity.TotalNonCompliantCategories = (short)(this.Entity.TotalNonCompliantCategories + 1);

            // The override forces overall compliance but leaves the category flags and counts as
            // calculated.
            if(this.Entity.CompliantOverride) {

                this.Entity.Compliant = true;

            } else {

                // Without an override, the property is compliant only when all seven categories
                // are.
                this.Entity.Compliant = (this.Entity.R1Compliant && this.Entity.R2Compliant && this.Entity.R3Compliant && this.Entity.R4Compliant && this.Entity.R5Compliant && this.Entity.R6Compliant && this.Entity.R7Compliant) ? true : false;
            }

            // Overall calc
            this.Entity.R1Cost = this.Entity.R1_1Cost + this.Entity.R1_2Cost + this.Entity.R1_3Cost;
            // Category costs are summed whatever the override, so their breakdown stays available
            // even when the overall Cost is zeroed.
            this.Entity.R2Cost = this.Entity.R2_1Cost + this.Entity.R2_2Cost + this.Entity.R2_3Cost + this.Entity.R2_4Cost +
                this.Entity.R2_5Cost + this.Entity.R2_6Cost + this.Entity.R2_7Cost + this.Entity.R2_7aCost + this.Entity.R2_8Cost + this.Entity.R2_9Cost +
                this.Entity.R2_10Cost + this.Entity.R2_11Cost + this.Entity.R2_12Cost + this.Entity.R2_13Cost + this.Entity.R2_14Cost + this.Entity.R2_15Cost + this.Entity.R2_17Cost;
            this.Entity.R3Cost = this.Entity.R3_1Cost + this.Entity.R3_2Cost + this.Entity.R3_3Cost + this.Entity.R3_4Cost +
                this.Entity.R3_5Cost + this.Entity.R3_10Cost + this.Entity.R3_10aCost;
            this.Entity.R4Cost = this.Entity.R4_1Cost + this.Entity.R4_2Cost + this.Entity.R4_4Cost + this.Entity.R4_8Cost +
                this.Entity.R4_9Cost + this.Entity.R4_10Cost;
            this.Entity.R5Cost = this.Entity.R5_1Cost;
            this.Entity.R6Cost = this.Entity.R6_1Cost + this.Entity.R6_2Cost + this.Entity.R6_3Cost + this.Entity.R6_4Cost + this.Entity.R6_5Cost +
                this.Entity.R6_6Cost + this.Entity.R6_7Cost + this.Entity.R6_8Cost;
            this.Entity.R7Cost = this.Entity.R7_1Cost + this.Entity.R7_4Cost + this.Entity.R7_5Cost + this.Entity.R7_6Cost +
                this.Entity.R7_8Cost + this.Entity.R7_9Cost;
            // With an override the overall cost is 0 and the override reason is kept. Without one
            // the reason is cleared and the cost is the sum of the seven category costs.
            if(this.Entity.CompliantOverride) {

                this.Entity.Cost = 0;

            } else {

                // Clear override reason
                this.Entity.CompliantOverrideReason = "";

                // Calculate cost
                this.Entity.Cost = this.Entity.R1Cost + this.Entity.R2Cost + this.Entity.R3Cost + this.Entity.R4Cost +
                    this.Entity.R5Cost + this.Entity.R6Cost + this.Entity.R7Cost;
            }
        }

        // Is the answer a pass or not applicable?

        public static bool IsElementCompliant(string strAnswer) {

            // Compliant means any answer except Fail or an unrecognised value. Acceptable fails,
            // No Information and Not Applicable all count as compliant, while the empty
            // NotSpecified answer and null do not.
            if(strAnswer == strAnswer_Pass || strAnswer == strAnswer_NotApplicable || strAnswer == strAnswer_NoInformation ||
                strAnswer == strAnswer_AFCost || strAnswer == strAnswer_AFTiming ||
                strAnswer == strAnswer_AFResident || strAnswer == strAnswer_AFPhysical) {

                return true;
            }

            return false;
        }

        public static bool IsElementCompliantShort(string strAnswer) {

            // Same rule as IsElementCompliant, applied to the English short codes; full answer
            // strings such as "Not Applicable" do not match here.
            if(strAnswer == strAnswerShort_Pass || strAnswer == strAnswerShort_NotApplicable || strAnswer == strAnswerShort_NoInformation ||
                strAnswer == strAnswerShort_AFCost || strAnswer == strAnswerShort_AFTiming ||
                strAnswer == strAnswerShort_AFResident || strAnswer == strAnswerShort_AFPhysical) {

                return true;
            }

            return false;
        }

        public static bool IsElementCompliantShort_Welsh(string strAnswer) {

            // Same rule again, applied to the Welsh short codes only.
            if(strAnswer == strAnswerShort_Pass_Welsh || strAnswer == strAnswerShort_NotApplicable_Welsh || strAnswer == strAnswerShort_NoInformation_Welsh ||
                strAnswer == strAnswerShort_AFCost_Welsh || strAnswer == strAnswerShort_AFTiming_Welsh ||
                strAnswer == strAnswerShort_AFResident_Welsh || strAnswer == strAnswerShort_AFPhysical_Welsh) {

                return true;
            }

            return false;
        }

        // Is the answer selected?

        public static bool IsElementSelected(string strAnswer) {

            // Selected means one of the eight recognised answers, Fail included; the empty
            // NotSpecified answer, null and any other text are unselected.
            if(strAnswer == strAnswer_Pass || strAnswer == strAnswer_NotApplicable || strAnswer == strAnswer_NoInformation ||
                strAnswer == strAnswer_AFCost || strAnswer == strAnswer_AFTiming ||
                strAnswer == strAnswer_AFResident || strAnswer == strAnswer_AFPhysical ||
                strAnswer == strAnswer_Fail) {

                return true;
            }

            return false;
        }

        // Is the answer an Acceptable Fail?

        public static bool IsElementAF(string strAnswer) {

            // True only for the four acceptable-fail answers. Calculate uses this to keep an
            // acceptable fail when a low SAP rating would otherwise force Fail.
            if(strAnswer == strAnswer_AFCost || strAnswer == strAnswer_AFTiming ||
                strAnswer == strAnswer_AFResident || strAnswer == strAnswer_AFPhysical) {

                return true;
            }

            return false;
        }

        public static bool IsElementAFShort(string strAnswer) {

            // Acceptable-fail test for the English short codes.
            if(strAnswer == strAnswerShort_AFCost || strAnswer == strAnswerShort_AFTiming ||
                strAnswer == strAnswerShort_AFResident || strAnswer == strAnswerShort_AFPhysical) {

                return true;
            }

            return false;
        }

        public static bool IsElementAFShort_Welsh(string strAnswer) {

            // Acceptable-fail test for the Welsh short codes.
            if(strAnswer == strAnswerShort_AFCost_Welsh || strAnswer == strAnswerShort_AFTiming_Welsh ||
                strAnswer == strAnswerShort_AFResident_Welsh || strAnswer == strAnswerShort_AFPhysical_Welsh) {

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the element's entry is incomplete. The checks run in this order: no
        /// recognised answer, then an acceptable fail without real comments, then a Fail with at
        /// least two linked items while the selected index is 0. Anything else, including a Pass
        /// with no comments, is valid.
        /// </summary>
        public static bool IsElementInvalid(string strAnswer, string strComments, int intLinkSelectedIndex, int intLinkItemCount) {

            if(IsElementSelected(strAnswer) == false) {

                // Not specified?
                return true;
            }

            // Specifically check that single fail has not been declared choose by linking
            if(IsElementAF(strAnswer)) {
                // Comments that are empty or still equal the required-comments placeholder both
                // count as missing.
                if(strComments == "" || strComments == strAcceptableFailComments) {

                    // CHECK: Is it an AF and do we have comments?
                    return true;
                }
            }

            // Example: a Fail with 3 linked items and index 0 is invalid, while a Fail with 1
            // linked item and index 0, or with 3 items and index 2, is valid.
            if((strAnswer == strAnswer_Fail) && intLinkItemCount >= 2 && intLinkSelectedIndex == 0) {

                // CHECK: Is it a fail and do we need an acceptable link to be selected?
                return true;
            }

            return false;
        }

        public static bool IsSapRatingCompliant(short intSAPrating) {

            // The comparisons bind before ||, so the result is true for 0 or for any rating of 65
            // and above, and false for negative ratings and for ratings from 1 to 64.
            return intSAPrating >= intSAPRatingCompliant || intSAPrating == 0 ? true : false;
        }

        // Convert answer string to short number available

        public static AnswerType AnswerToNumber(string strAnswer) {

            // Defaults to NotSpecified, so null, the empty answer and any unrecognised or
            // short-code text all map to 0.
            AnswerType intAnswer = AnswerType.NotSpecified;

            // Each full answer string maps to the enum member of the same position; AnswerToString
            // reverses the mapping exactly for these eight values.
            if(strAnswer == strAnswer_Pass) {
                intAnswer = AnswerType.Pass;

            } else if(strAnswer == strAnswer_NotApplicable) {
                intAnswer = AnswerType.NotApplicable;

            } else if(strAnswer == strAnswer_NoInformation) {
                intAnswer = AnswerType.NoInformation;

            } else if(strAnswer == strAnswer_AFCost) {
                intAnswer = AnswerType.AF_Cost;

            } else if(strAnswer == strAnswer_AFTiming) {
                intAnswer = AnswerType.AF_Timing;

            } else if(strAnswer == strAnswer_AFResident) {
                intAnswer = AnswerType.AF_Resident;

            } else if(strAnswer == strAnswer_AFPhysical) {
                intAnswer = AnswerType.AF_Physical;

            } else if(strAnswer == strAnswer_Fail) {
                intAnswer = AnswerType.Fail;
            }

            return intAnswer;
        }

        // Convert answer number to string available

        public static string AnswerToString(AnswerType intAnswer) {

            // NotSpecified, and any value cast outside the defined members, return the empty
            // string.
            string strAnswer = "";

            // Returns the full answer constants, never the short or Welsh codes.
            if(intAnswer == AnswerType.Pass) {
                strAnswer = strAnswer_Pass;

            } else if(intAnswer == AnswerType.NotApplicable) {
                strAnswer = strAnswer_NotApplicable;

            } else if(intAnswer == AnswerType.NoInformation) {
                strAnswer = strAnswer_NoInformation;

            } else if(intAnswer == AnswerType.AF_Cost) {
                strAnswer = strAnswer_AFCost;

            } else if(intAnswer == AnswerType.AF_Timing) {
                strAnswer = strAnswer_AFTiming;

            } else if(intAnswer == AnswerType.AF_Resident) {
                strAnswer = strAnswer_AFResident;

            } else if(intAnswer == AnswerType.AF_Physical) {
                strAnswer = strAnswer_AFPhysical;

            } else if(intAnswer == AnswerType.Fail) {
                strAnswer = strAnswer_Fail;
            }

            return strAnswer;
        }

        /* ===================================== */

        #endregion
    }
}
