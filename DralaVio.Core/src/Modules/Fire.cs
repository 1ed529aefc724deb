using System;
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;
using System.Diagnostics;
using System.IO;
using System.Globalization;

namespace DralaVio.Core.Modules
{
	/// <summary>
	/// The inherited Access works on EntityFra rows, which hold the active assessment version and
	/// are found by PropertyId, while answers, comments, photos and attachments each get their own
	/// LifespanDatabaseAccess or simple access created inside the methods below.
	/// </summary>
	public class Fire : ModuleBase<EntityFra>, IFire
	{
		/// <summary>
		/// Static so it can be called without building the question catalogue. It opens its own
		/// connection and returns the ActiveFRAVersion byte of the first FRA row for the property,
		/// returning 0 both when no row exists and when the query throws, so callers cannot tell
		/// those two cases apart.
		/// </summary>
		public static int GetActiveAssessmentVersion(int propertyId)
		{
			EntityFra fraVersion = new EntityFra();
			try
			{
				// The using block disposes the connection even when the early return inside it is
				// taken.
				using (LifespanSharedConnection connection = LifespanSharedConnection.Create())
				{
					// Filters on PropertyId only; if several version rows exist, the first one
					// Find returns decides the result.
					var entities = LifespanDatabaseAccess<EntityFra>.Create(connection).Find(e => e.PropertyId == propertyId);
					if (entities != null && entities.Count > 0)
					{
						return entities.First().ActiveFRAVersion;
					}
				}
			}
			catch (Exception ex) {
				// The error is logged and swallowed; ReadAssessmentDate relies on the resulting 0
				// falling through to its default reference code.
				Log.Error("Could not get Active Assessment Version.", ex);
				return 0;
			}
			return 0;
		}
		
		///<Summary> Deletes FRA Answers, Pics, and Comments from the Database </Summary>
		public void DeleteFRA(LifespanSharedConnection connection)
		{
			// All four repositories share the caller's connection, so they take part in whatever
			// transaction the caller has begun on it, as ImportTransferObject does by passing its
			// own connection through.
			var fraAnswerAccess = LifespanDatabaseAccess<EntityFRAAnswer>.Create(connection);
			var fraPhotosAccess = LifespanDatabaseAccess<EntityFRAPhotos>.Create(connection);
			var fraCommentsAccess = LifespanDatabaseAccess<EntityFRAComments>.Create(connection);
			var fraActionPlanAccess = LifespanDatabaseAccess<EntityFRAActionPlanItem>.Create(connection);
			// Rows are removed by PropertyId alone, whatever their modified state, and the
			// EntityFra version row is not touched, so the property's active version survives an
			// import.
			fraPhotosAccess.Delete("FRAPhotos", "PropertyId = " + this.Property.Id.ToString());
			fraCommentsAccess.Delete("FRAComments", "PropertyId = " + this.Property.Id.ToString());
			fraAnswerAccess.Delete("FRAAnswer", "PropertyId = " + this.Property.Id.ToString());
			// Action plan items are removed as well; the import path in this class writes back
			// only answers, comments and photos.
			fraActionPlanAccess.Delete("FRAActionPlanItem", "PropertyId = " + this.Property.Id.ToString());
		}
		
		/// <summary>
		/// Only the Property.Id of the passed module is used; the write itself goes through this
		/// instance's repository and UpdatePASVersion.
		/// </summary>
		public void TogglePASVersion(IFire fire, int version)
		{
			this.UpdatePASVersion(fire.Property.Id, version);
		}
		
		///<Summary> Updates the Active Fire Risk Assessment Versions </Summary>
		public void UpdatePASVersion(int propertyId, int version){
			// Looks up every version row for the property; the branch below decides between
			// updating the first match and inserting a new row.
			var fraVersionsByProperty = this.Access.Find(f => f.PropertyId == propertyId);
			EntityFra fraVersion;
			if (fraVersionsByProperty.Count > 0)	//updates the Entity record if it already exists
			{
				// When several rows match, only the first returned by Find is changed.
				fraVersion = fraVersionsByProperty.First();
				// Convert.ToByte throws OverflowException for values outside 0 to 255, such as 256
				// or -1, before anything is written.
				fraVersion.ActiveFRAVersion = Convert.ToByte(version);
				// Setting ModifiedOn and clearing DownloadedOn marks the row as changed, so
				// IsFRAModified reports true for the property until ClearModified resets it.
				fraVersion.ModifiedOn = DateTime.Now;
				fraVersion.DownloadedOn = null;
				Access.Update(fraVersion);
			}
			else //inserts the Entity record
			{	
                // A newly inserted row gets the same changed markers as an update, so a first
                // version choice is also picked up by IsFRAModified; its UPRN is taken from this
                // module's Property while PropertyId comes from the argument.
                fraVersion = new EntityFra
                {
                    UPRN = Property.UPRN,
                    PropertyId = propertyId,
                    ActiveFRAVersion = Convert.ToByte(version),
                    ModifiedOn = DateTime.Now,
                    DownloadedOn = null
                };
				Access.Insert(fraVersion);
			}
		}

		///<Summary> Creates a Fire Risk Assessment Object </Summary>
		public Fire(Address address) : base(address, ModuleEnum.Fire) { GetQuestions(); }
		/// <summary>
		/// Wraps the id in a new Address and, like the Address overload, builds the question
		/// catalogue at once; the first such construction in a process also fills the shared
		/// LookupFRAQuestions cache through GetPASClassifications.
		/// </summary>
		public Fire(int propertyId) : base(new Address(propertyId), ModuleEnum.Fire) { GetQuestions(); }
		/// <summary>
		/// Does not call GetQuestions, so a caller using this overload must call it before
		/// ToDictionaryByReference, ToDictionaryByQuestionId or ToTransferObject, all of which
		/// enumerate CategoryItems.
		/// </summary>
		public Fire(Address address, ModuleEnum module) : base(address, module) { }

		/// <summary>
		/// Fixed module name, independent of the property and of the FRA type.
		/// </summary>
		public override string Name { get { return "Fire";} }

		///<Summary>The list of Categories with the nested classifications and questions objects</Summary>
		public virtual List<FRAClassificationGroup> CategoryItems { get; set; }
		/// <summary>
		/// Static cache of the non-deleted PAS+ lookup questions, shared by every Fire instance;
		/// GetPASClassifications fills it only while it is null or empty, so rows added to the
		/// table later are not seen once it has been loaded in a running process.
		/// </summary>
		public static List<EntityLookupFRAQuestion> LookupFRAQuestions;
		/// <summary>
		/// Static, so the value set by WriteCommentsAndPhotos during one import is visible to every
		/// other instance; it holds the text form, such as "Type 2", produced by GetFRATypeString.
		/// </summary>
		public static string FRAType { get; set; }

		
        ///<Summary> Gets the Current active version for FRA  </Summary>
		public int ActiveAssessmentVersion
		{
			// Instance counterpart of GetActiveAssessmentVersion: it goes through the inherited
			// Access instead of a fresh connection and has no catch, so database errors reach the
			// caller; it returns 0 when the property has no version row.
			get
			{
				EntityFra fraVersion = new EntityFra();
				var entities = Access.Find(f => f.PropertyId == Property.Id);
				if (entities != null && entities.Count > 0)
				{
					return entities.First().ActiveFRAVersion;
				}
				return 0;
			}
		}

		///<Summary> All questions keyed by their reference code </Summary>
		public IDictionary<int, FRAQuestion> ToDictionaryByReference()
		{
			// Flattens every group's classifications into one question sequence. ToDictionary
			// throws ArgumentException if two questions share a LifespanReferenceCode, so a PAS+
			// lookup row must not reuse a hard-coded code such as 9100001 or an action code such
			// as 9100018.
			return CategoryItems.SelectMany(s => s).SelectMany(s => s.FRAQuestions).ToDictionary(k => k.LifespanReferenceCode, v => v);
		}

		///<Summary> All questions keyed by their lower case question id </Summary>
		public virtual IDictionary<string, FRAQuestion> ToDictionaryByQuestionId()
		{
			// Keys are lower-cased so that comment question numbers can be matched regardless of
			// case in WriteCommentsAndPhotos; two ids differing only in case, such as "1.1a" and
			// "1.1A", would collide and make ToDictionary throw.
			return CategoryItems.SelectMany(s => s).SelectMany(s => s.FRAQuestions).ToDictionary(k => k.QuestionId.ToLower(), v => v);
		}

		///<Summary> Checks if Address has an FRA stored in DB </Summary>
		public bool HasFRA()
		{
			// Only saved answer rows are counted, so a property with comments or photos but no
			// answers reports false.
			return ReadAnswers(LifespanSharedConnection.Create()).Count > 0;
		}


		public bool IsFRAModified()
		{
			// Each LEFT JOIN keeps only rows still counted as changed, meaning ModifiedOn is set
			// or DownloadedOn is empty, and COUNT ignores the nulls from unmatched joins. Because
			// the joins multiply, two changed answers and three changed comments give 6 + 6 = 12
			// rather than 5, but only whether the total is above zero is used.
			var queryForAll = "SELECT COUNT(A.PropertyId) + COUNT(C.PropertyId) + COUNT(P.PropertyId) + COUNT(F.PropertyId)\r\n\t\t\tFROM Address\r\n\t\t\tLEFT JOIN FRAAnswer A ON A.PropertyId = Address.Id AND (A.ModifiedOn IS NOT NULL OR A.DownloadedOn IS NULL)\r\n\t\t\tLEFT JOIN FRAComments C ON C.PropertyId = Address.Id AND (C.ModifiedOn IS NOT NULL OR C.DownloadedOn IS NULL)\r\n\t\t\tLEFT JOIN FRAPhotos P ON P.PropertyId = Address.Id AND (P.ModifiedOn IS NOT NULL OR P.DownloadedOn IS NULL)\r\n            LEFT JOIN FRA F ON F.PropertyId = Address.Id AND (F.ModifiedOn IS NOT NULL OR F.DownloadedOn IS NULL)\r\n            WHERE Address.Id = " + Property.Id.ToString();
			// Any single changed row among answers, comments, photos or the version row makes this
			// true; action plan items are not part of the query.
			return Access.ReadValue<int>(queryForAll) > 0;
		}

		///<Summary> Clear ModifiedStatus - use for undo Export/Upload, Import fails to Export/Upload, flag to identify already Exported/Uploaded</Summary>
		public bool ClearModified()
		{
			// Any exception is logged and turned into a false result, so callers must check the
			// return value rather than wait for an exception.
			try
			{
				using (var connection = LifespanSharedConnection.Create())
				{
					// All four repositories share this connection and the transaction begun on it;
					// the commit is reached only after every table has been updated.
					connection.TransactionBegin();

					var answerAccess = LifespanDatabaseAccess<EntityFRAAnswer>.Create(connection);
					var commentAccess = LifespanDatabaseAccess<EntityFRAComments>.Create(connection);
					var photoAccess = LifespanDatabaseAccess<EntityFRAPhotos>.Create(connection);
					var fraVersionAccess = LifespanDatabaseAccess<EntityFra>.Create(connection);

					// Update photos
					foreach (var photo in photoAccess.Find(f => f.PropertyId == this.Property.Id && (f.ModifiedOn != null)))
					{
						// Clearing ModifiedOn and stamping DownloadedOn puts the row in the same
						// state as an imported one, which IsFRAModified no longer counts; rows
						// without a ModifiedOn are not selected by the Find above, so their
						// DownloadedOn is left as it is.
						photo.ModifiedOn = null;
						photo.DownloadedOn = DateTime.Now;
						photoAccess.Update(photo);
					}

					// Update comments
					foreach (var comment in commentAccess.Find(f => f.PropertyId == this.Property.Id && (f.ModifiedOn != null)))
					{
						// Comments get the same reset as photos, each row being written back with
						// its own Update call.
						comment.ModifiedOn = null;
						comment.DownloadedOn = DateTime.Now;
						commentAccess.Update(comment);
					}

					// Update answers
					foreach (var answer in answerAccess.Find(f => f.PropertyId == this.Property.Id && (f.ModifiedOn != null)))
					{
						// Answers get the same reset; with many answers this issues one update per
						// row inside the open transaction.
						answer.ModifiedOn = null;
						answer.DownloadedOn = DateTime.Now;
						answerAccess.Update(answer);
					}

					// Update FraVersion
					foreach (var fraVersion in fraVersionAccess.Find(f => f.PropertyId == this.Property.Id && (f.ModifiedOn != null)))
					{
						// The version row is reset too, so a version changed by UpdatePASVersion
						// stops counting as modified.
						fraVersion.ModifiedOn = null;
						fraVersion.DownloadedOn = DateTime.Now;
						fraVersionAccess.Update(fraVersion);
					}

					connection.TransactionCommit();

					// True comes only after the commit; a property with nothing modified runs no
					// updates and also returns true.
					return true;
				}
			}
			catch (Exception ex)
			{
				Log.Error("Could not clear modified status on FRA.", ex);
				return false;
			}
		}

		///<Summary> Get Modified Photos Per FRA</Summary>
		public AttachmentObj[] GetModifiedAttachments()
		{
			// Selects attachments of this property that are linked to photo rows still counted as
			// changed; GROUP BY AttachmentId returns each attachment once, even when several photo
			// rows for different comments or sequences point at it.
			var query = "SELECT A.* \r\n\tFROM Attachment A\r\n\tINNER JOIN FRAPhotos P ON P.AttachmentId = A.AttachmentId\r\n\tWHERE A.PropertyId = " + Property.Id.ToString() + " AND (P.ModifiedOn IS NOT NULL OR P.DownloadedOn IS NULL) GROUP BY A.AttachmentId";
			// Uses its own simple database access instead of a shared connection, so this read is
			// not part of any caller's transaction.
			var databaseAccess = LifespanSimpleDatabaseAccess.Create();
			var entities = databaseAccess.ReadIntoList<EntityAttachment>(query);
			var attachmentsObject = new List<AttachmentObj>();
			// When nothing matches, the result is an empty array, never null.
			if (entities != null && entities.Count > 0)
			{
				foreach (var attachment in entities)
				{
					var attachmentsObjectItem = new AttachmentObj(attachment);
					attachmentsObject.Add(attachmentsObjectItem);
				}
			}
			return attachmentsObject.ToArray();
		}

        
        /// <summary>
        /// Export path: reads the property's answers, comments, photos and their attachments, turns
        /// each answer's stored text into its typed transfer field through a FindAnswer helper
        /// keyed by reference code, then adds the custom PAS+ answers and every comment that
        /// matches a question in the current catalogue.
        /// </summary>
        public virtual ITransferFRA ToTransferObject()
		{
			// One connection serves the answer, comment and photo reads below.
			var connection = LifespanSharedConnection.Create();
			// Needs CategoryItems to be built; the dictionary is used only to decide which
			// comments are exported and which question number each one carries.
			var fraQuestionsListByRef = ToDictionaryByReference();

			var fraAnswers = ReadAnswers(connection);
			// Keyed by reference code; two saved answers with the same LifespanReference would
			// make ToDictionary throw, so the table is expected to hold at most one answer per
			// question per property.
			var fraAnswersLookup = fraAnswers.ToDictionary(k => k.LifespanReference, v => v);

			var comments = ReadComments(connection);

			var fraPhotos = ReadPhotos(connection);
			// Photos are grouped by reference code so that a comment can first pick the photos of
			// its question and then narrow them by sequence.
			var fraPhotosLookup = fraPhotos.GroupBy(g => g.LifespanReference).ToDictionary(k => k.Key, v => v.ToList());

			// Attachments are keyed by AttachmentId and limited to those referenced by this
			// property's photo rows.
			var attachments = ReadAttachmentsIntoDictionary();

			// The stored type text, such as "Type 3", is turned into a number by GetFRATypeInt in
			// the initializer; a missing or unrecognised value becomes 1.
			var typeString = FindAnswerString(9100001, fraAnswersLookup); // #define ANSWER_FRA_TYPE 9100001

			// Each field is read by its reference code, and the converter chosen must match how
			// WriteAnswers stores that code: FindAnswerYesNoNA reads the "Yes", "No" and "N/A"
			// text written by ToYesNoNAString, and FindAnswerDateTime reads the yyyy-MM-dd text of
			// ToDateString. AssessmentDate falls back to today when missing or unparsable,
			// IsFireAssessmentRequired is always true with an empty reason, and ValidationStatus 0
			// equals FRAValidationStatusEnum.Unchecked.
			var transferObject = new TransferFRA2020_2
			{
				UPRN = this.Property.UPRN,
				ResponsiblePerson = FindAnswerString(9100004, fraAnswersLookup), // #define ANSWER_FRA_RESPONSIBLE 9100004
                PersonsConsulted = FindAnswerString(9100007, fraAnswersLookup), // #define ANSWER_FRA_CONSULTED 9100007
				AssessorName = FindAnswerString(9100002, fraAnswersLookup), // #define ANSWER_ASSESSOR_NAME 9100002
				AssessmentDate = FindAnswerDateTime(9100008, fraAnswersLookup) ?? DateTime.Today, // #define ANSWER_FRA_DATE 9100008
                PreviousAssessmentDate = FindAnswerDateTime(9100009, fraAnswersLookup), // #define ANSWER_FRA_PREVIOUS_DATE 9100009
                SuggestedNextReviewDate = FindAnswerDateTime(9100010, fraAnswersLookup), // #define ANSWER_FRA_NEXT_CHECK 9100010
                LandlordName = FindAnswerString(9100005, fraAnswersLookup), // #define ANSWER_FRA_LANDLORD_NAME 9100005
                ConsultantName = FindAnswerString(9100003, fraAnswersLookup), //#define ANSWER_ASSESSOR_CONSULTANT_NAME 9100003
                ManagingAgentName = FindAnswerString(9100006, fraAnswersLookup), // #define ANSWER_FRA_HOUSING_AGENCY 9100006
                FRAType = this.GetFRATypeInt(typeString),

                ConsequenceOfFire = this.FindAnswerConsequenceOfFire(9102907, fraAnswersLookup),
                ConsequenceOfFireAdditionalComments = FindAnswerString(9102908, fraAnswersLookup),
                LikelihoodOfFire = this.FindAnswerLikelihoodOfFire(9101603, fraAnswersLookup),
                LikelihoodOfFireAdditionalComments = FindAnswerString(9101604, fraAnswersLookup),
            FireRiskAdditionalComments = FindAnswerString(9100017, fraAnswersLookup),

				IsFireAssessmentRequired = true,
				ReasonNotRequired = "",

				AssessorQualifications = FindAnswerString(9100011, fraAnswersLookup), //#define ANSWER_ASSESSOR_QUALIFICATIONS 9100011

				FlatsInspected = FindAnswerString(9100012, fraAnswersLookup), // #define ANSWER_FLATS_INSPECTED 9100012
				InaccessibleAreas = FindAnswerString(9100013, fraAnswersLookup), // #define ANSWER_INACCESSIBLE 9100013
				CodeOfPractice = FindAnswerString(9100014, fraAnswersLookup), // #define ANSWER_CODE_OF_PRACTICE 9100014
				FRAProcessDescription = FindAnswerString(9100015, fraAnswersLookup), // #define ANSWER_FRA_PROCESS 9100015
				AlterationsSince = FindAnswerString(9100016, fraAnswersLookup), // #define ANSWER_ALTERATIONS 9100016

                ActionPlanTargetLevel = FindAnswerActionPriority(9100018, fraAnswersLookup), //#define ANSWER_FIRECOVER_ACTION 9100018
                ActionPlanAdditionalComments = FindAnswerString(9100019, fraAnswersLookup),
                
                GI_1_1_A = FindAnswerNumeric(9100107, fraAnswersLookup), //#define ANSWER_GENERAL_INFO_FLOORS_AT_AND_ABOVE 9100107
                GI_1_1_B = FindAnswerNumeric(9100108, fraAnswersLookup),
                GI_1_1_C = FindAnswerNumeric(9100109, fraAnswersLookup),
                GI_1_2 = FindAnswerNumeric(9100110, fraAnswersLookup),
                GI_1_3 = FindAnswerString(9100103, fraAnswersLookup), // #define ANSWER_GENERAL_INFO_PREMISES_CONSTRUCTION 9100103
                GI_1_4 = FindAnswerString(9100104, fraAnswersLookup),
                GI_1_5 = FindAnswerNumeric(9100111, fraAnswersLookup),
                GI_1_6 = FindAnswerNumeric(9100112, fraAnswersLookup),
				
                GI_2_1 = FindAnswerNumeric(9100202, fraAnswersLookup), //#define ANSWER_GENERAL_INFO_NO_OF_EMPLOYEES 9100202
                GI_2_2 = FindAnswerNumeric(9100203, fraAnswersLookup),

                GI_3_1 = FindAnswerYesNo(9100301, fraAnswersLookup), //#define ANSWER_GENERAL_INFO_SLEEPING_ACCOMMODATION 9100301
                GI_3_2 = FindAnswerYesNo(9100303, fraAnswersLookup),
                GI_3_3 = FindAnswerYesNo(9100305, fraAnswersLookup),
			
                GI_4_1 = FindAnswerYesNo(9100401, fraAnswersLookup), //#define ANSWER_GENERAL_INFO_FIRE_INCIDENTS 9100401

                GI_5_1 = FindAnswerYesNo(9100501, fraAnswersLookup), //#define ANSWER_GENERAL_INFO_OTHER_INFORMATION 9100501

                GI_6_1 = FindAnswerString(9100601, fraAnswersLookup), //#define ANSWER_GENERAL_INFO_LEGISLATION_LIST 9100601
                GI_6_2 = FindAnswerString(9100602, fraAnswersLookup),
                GI_6_3 = FindAnswerString(9100603, fraAnswersLookup),
                GI_6_4 = FindAnswerString(9100606, fraAnswersLookup),
                GI_6_5 = FindAnswerYesNo(9100604, fraAnswersLookup),
                GI_6_6 = FindAnswerString(9100605, fraAnswersLookup),

                FH_7_1 = FindAnswerYesNo(9100701, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_ELECTRICAL_SOURCES_MEASURES 9100701
                FH_7_2_A = FindAnswerYesNoNA(9100702, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_ELECTRICAL_SOURCES_SUITABLE 9100702
                FH_7_2_B = FindAnswerYesNoNA(9100703, fraAnswersLookup),
                FH_7_3 = FindAnswerString(9100706, fraAnswersLookup),

                FH_8_1 = FindAnswerYesNo(9100801, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_SMOKING_MEASURES 9100801
                FH_8_2_A = FindAnswerYesNoNA(9100803, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_SMOKING_PROHIBITED 9100803
                FH_8_2_B = FindAnswerYesNoNA(9100804, fraAnswersLookup),
                FH_8_2_C = FindAnswerYesNoNA(9100805, fraAnswersLookup),
                FH_8_2_D = FindAnswerYesNo(9100807, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_SMOKING_NO_SMOKING_COMMON 9100807
                FH_8_3 = FindAnswerString(9100806, fraAnswersLookup),

                FH_9_1 = FindAnswerYesNo(9100901, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_ARSON_MEASURES 9100901
                FH_9_2 = FindAnswerYesNo(9100902, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_ARSON_FIRE_LOAD 9100902
                FH_9_3 = FindAnswerString(9100903, fraAnswersLookup),

                FH_10_1 = FindAnswerYesNoNA(9101001, fraAnswersLookup),
                FH_10_2 = FindAnswerYesNoNA(9101004, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_PORTABLE_MAINTENANCE 9101004
                FH_10_3 = FindAnswerString(9101005, fraAnswersLookup),

                FH_11_1 = FindAnswerYesNoNA(9101101, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_COOKING_MEASURES 9101101
                FH_11_2 = FindAnswerString(9101104, fraAnswersLookup),

                FH_12_1 = FindAnswerYesNo(9101201, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_LIGHTNING_PROTECTION 9101201
                FH_12_2 = FindAnswerString(9101202, fraAnswersLookup),

                FH_13_1 = FindAnswerYesNo(9101301, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_HOUSEKEEPING_STANDARD 9101301
                FH_13_2_A = FindAnswerYesNo(9101302, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_HOUSEKEEPING_SEPARATED 9101302
                FH_13_2_B = FindAnswerYesNo(9101303, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_HOUSEKEEPING_AVOIDANCE 9101303
                FH_13_2_C = FindAnswerYesNoNA(9101307, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_HOUSEKEEPING_CUPBOARDS 9101307
                FH_13_3 = FindAnswerString(9101304, fraAnswersLookup),

                FH_14_1 = FindAnswerYesNoNA(9101402, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_OUTSIDE_CONTRACTORS_CONTROL 9101402
                FH_14_2 = FindAnswerString(9101404, fraAnswersLookup),

                FH_15_1 = FindAnswerYesNoNA(9101503, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_DANGEROUS_PRECAUTIONS 9101503
                FH_15_2 = FindAnswerString(9101502, fraAnswersLookup),

                FH_16_1 = FindAnswerYesNo(9101601, fraAnswersLookup), //#define ANSWER_FIRE_HAZARDS_OTHER_WARRANT 9101601
                FH_16_2 = FindAnswerString(9101602, fraAnswersLookup),
                
                FP_17_1 = FindAnswerYesNo(9101701, fraAnswersLookup), //#define ANSWER_MEANS_DESIGN_ADEQUATE 9101701
                FP_17_2_A = FindAnswerYesNoNA(9101708, fraAnswersLookup), //#define ANSWER_MEANS_SINGLE_DIRECTION_TRAVEL 9101708
                FP_17_2_B = FindAnswerYesNoNA(9101709, fraAnswersLookup),
                FP_17_2_C = FindAnswerYesNoNA(9101703, fraAnswersLookup), //#define ANSWER_MEANS_ADEQUATE_EXITS 9101703
                FP_17_2_D = FindAnswerYesNoNA(9101705, fraAnswersLookup), //#define ANSWER_MEANS_OPEN_DIRECTION 9101705
                FP_17_2_E = FindAnswerYesNoNA(9101707, fraAnswersLookup), //#define ANSWER_MEANS_SECURING_EXIT 9101707
                FP_17_2_F = FindAnswerYesNoNA(9101716, fraAnswersLookup), //#define ANSWER_MEANS_GLAZING_SOUND 9101716
                FP_17_2_G = FindAnswerYesNoNA(9101717, fraAnswersLookup), //#define ANSWER_MEANS_DOORS_STAIRCASES_FIRE_CONTROL 9101717
                FP_17_2_H = FindAnswerYesNoNA(9101718, fraAnswersLookup), //#define ANSWER_MEANS_DOORS_CLOSING_DEVICES 9101718
                FP_17_2_I = FindAnswerYesNoNA(9101719, fraAnswersLookup), //#define ANSWER_MEANS_METERS_FIRE_CONTROL 9101719
                FP_17_2_J = FindAnswerYesNoNA(9101720, fraAnswersLookup), //#define ANSWER_MEANS_DOORS_FLAT_FIRE_CONTROL 9101720
                FP_17_2_K = FindAnswerYesNoNA(9101721, fraAnswersLookup), //#define ANSWER_MEANS_DOORS_FLAT_CLOSING_DEVICES 9101721
                FP_17_2_L = FindAnswerYesNoNA(9101710, fraAnswersLookup), //#define ANSWER_MEANS_ESCAPE_ROUTE_SMOKE 9101710
                FP_17_2_M = FindAnswerYesNoNA(9101712, fraAnswersLookup), //#define ANSWER_MEANS_ESCAPE_ROUTE_OBSTRUCTION 9101712
                FP_17_2_N = FindAnswerYesNoNA(9101722, fraAnswersLookup), //#define ANSWER_MEANS_ESCAPE_EXITS_EASY 9101722
                FP_17_2_O = FindAnswerYesNoNA(9101714, fraAnswersLookup), //#define ANSWER_MEANS_MEANS_DISABLED 9101714
                FP_17_2_P = FindAnswerYesNoNA(9101713, fraAnswersLookup), //#define ANSWER_MEANS_ESCAPE_ROUTE_VENTILATED 9101713
                FP_17_3 = FindAnswerString(9101715, fraAnswersLookup),

                FP_18_1_A = FindAnswerYesNo(9101801, fraAnswersLookup), //#define ANSWER_LIMIT_FIRE_SPREAD_SEPARATION_COMPARTMENTATION 9101801
                FP_18_1_B = FindAnswerYesNo(9101802, fraAnswersLookup), //#define ANSWER_LIMIT_FIRE_SPREAD_LINING_RESTRICTION 9101802
                FP_18_1_C = FindAnswerYesNoNA(9101805, fraAnswersLookup), //#define ANSWER_LIMIT_FIRE_SPREAD_LINING_ROOF_SPACE_SEPARATION 9101805
                FP_18_1_D = FindAnswerYesNoNA(9101806, fraAnswersLookup), //#define ANSWER_LIMIT_FIRE_SPREAD_LIMITATION_RESTRICTION 9101806
                FP_18_2 = FindAnswerYesNoNA(9101803, fraAnswersLookup), //#define ANSWER_LIMIT_FIRE_SPREAD_DAMPERS 9101803
                FP_18_3 = FindAnswerString(9101804, fraAnswersLookup),

                FP_19_1 = FindAnswerYesNoNA(9101901, fraAnswersLookup), //#define ANSWER_LIGHTING_ESCAPE_ROUTES 9101901
                FP_19_2 = FindAnswerString(9101902, fraAnswersLookup),

                FP_20_1 = FindAnswerYesNoNA(9102001, fraAnswersLookup), //#define ANSWER_SIGNS_NOTICES_STANDARD_SAFETY 9102001
                FP_20_2 = FindAnswerString(9102002, fraAnswersLookup),

                FP_21_1 = FindAnswerYesNoNA(9102106, fraAnswersLookup),
                FP_21_2 = FindAnswerYesNoNA(9102107, fraAnswersLookup),
                FP_21_3 = FindAnswerYesNoNA(9102108, fraAnswersLookup),
                FP_21_4 = FindAnswerYesNoNA(9102109, fraAnswersLookup),
                FP_21_5 = FindAnswerString(9102105, fraAnswersLookup),
                FP_21_6 = FindAnswerString(9102110, fraAnswersLookup),

                FP_22_1 = FindAnswerYesNoNA(9102201, fraAnswersLookup),
                FP_22_2 = FindAnswerYesNoNA(9102202, fraAnswersLookup),
                FP_22_3 = FindAnswerString(9102204, fraAnswersLookup),

                FP_23_1 = FindAnswerString(9102301, fraAnswersLookup),
                FP_23_2 = FindAnswerString(9102302, fraAnswersLookup),

                FP_24_1 = FindAnswerString(9102401, fraAnswersLookup),
                FP_24_2 = FindAnswerYesNoNA(9102403, fraAnswersLookup),
                FP_24_3 = FindAnswerString(9102402, fraAnswersLookup),

                FP_25_1 = FindAnswerString(9102501, fraAnswersLookup),

                FS_26_1 = FindAnswerYesNo(9102602, fraAnswersLookup),
                FS_26_2 = FindAnswerString(9102601, fraAnswersLookup),
                FS_26_3 = FindAnswerYesNo(9102603, fraAnswersLookup),
                FS_26_4 = FindAnswerEvacuationStrategy(9102616, fraAnswersLookup),
                FS_26_5 = FindAnswerYesNo(9102604, fraAnswersLookup),
                FS_26_6 = FindAnswerYesNoNA(9102615, fraAnswersLookup),

                FS_27_1 = FindAnswerYesNoNA(9102701, fraAnswersLookup),
                FS_27_2 = FindAnswerYesNoNA(9102720, fraAnswersLookup),
                FS_27_3 = FindAnswerString(9102712, fraAnswersLookup),

                FS_28_1 = FindAnswerYesNo(9102801, fraAnswersLookup),
                FS_28_1_Observations = FindAnswerString(9102802, fraAnswersLookup),
                FS_28_2 = FindAnswerYesNoNA(9102804, fraAnswersLookup),
                FS_28_3 = FindAnswerYesNoNA(9102805, fraAnswersLookup),
                FS_28_4 = FindAnswerYesNoNA(9102806, fraAnswersLookup),
                FS_28_5 = FindAnswerYesNoNA(9102808, fraAnswersLookup),
                FS_28_6 = FindAnswerYesNoNA(9102809, fraAnswersLookup),
                FS_28_7 = FindAnswerString(9102814, fraAnswersLookup),

                FS_29_1_A = FindAnswerYesNoNA(9102903, fraAnswersLookup),
                FS_29_1_B = FindAnswerYesNoNA(9102904, fraAnswersLookup),
                FS_29_1_C = FindAnswerYesNoNA(9102905, fraAnswersLookup),
                FS_29_2 = FindAnswerString(9102906, fraAnswersLookup),

                FS_30_1 = FindAnswerYesNoNA(9103001, fraAnswersLookup),
                FS_30_2 = FindAnswerYesNoNA(9103002, fraAnswersLookup),
                FS_30_3 = FindAnswerString(9103003, fraAnswersLookup),


                FS_31_1 = FindAnswerYesNoNA(9103101, fraAnswersLookup),
                FS_31_2 = FindAnswerYesNoNA(9103102, fraAnswersLookup),
                FS_31_3 = FindAnswerString(9103103, fraAnswersLookup),


                FS_32_1 = FindAnswerString(9103201, fraAnswersLookup),
                FS_32_2 = FindAnswerString(9103202, fraAnswersLookup),
                FS_32_3 = FindAnswerString(9103203, fraAnswersLookup),
                FS_32_4 = FindAnswerString(9103204, fraAnswersLookup),
                FS_32_5 = FindAnswerString(9103205, fraAnswersLookup),
                FS_32_6 = FindAnswerString(9103206, fraAnswersLookup),
                FS_32_7 = FindAnswerString(9103207, fraAnswersLookup),
                FS_32_8 = FindAnswerString(9103208, fraAnswersLookup),
                FS_32_9 = FindAnswerString(9103209, fraAnswersLookup),
                FS_32_10 = FindAnswerString(9103210, fraAnswersLookup),

                ValidationStatus = 0
			};
            // Custom answers are gathered after the fixed fields; GetCustomAnswers also makes sure
            // the lookup list is loaded before reading it.
            transferObject.CustomAnswers = GetCustomAnswers(fraAnswersLookup);
			// Comments are taken in the order Find returned them, and the transfer list keeps that
			// order.
			foreach (var comment in comments)
			{
				// A comment is exported only if its reference code belongs to a question in the
				// current catalogue; a comment stored under any other code is logged at info level
				// and left out, together with its photos.
				if (fraQuestionsListByRef.ContainsKey(comment.LifespanReference))
				{
					// Sequence is narrowed to short, and the question number sent is the catalogue
					// QuestionId, which WriteCommentsAndPhotos maps back to a reference code
					// through ToDictionaryByQuestionId on import.
					var transferComment = new TransferFRA2020_2.Comment
					{
						CommentText = comment.Comments,
						Sequence = (short)comment.Sequence,
						RequiresAction = comment.IsAction,
						QuestionNumber = fraQuestionsListByRef[comment.LifespanReference].QuestionId
					};

					// Photos must match both the comment's reference code and its sequence. Each
					// is sent as a bare file name from Path.GetFileName, and a photo whose
					// attachment is not in the dictionary becomes an empty string instead of being
					// dropped, so the array length equals the number of matching photo rows.
					if (fraPhotosLookup.ContainsKey(comment.LifespanReference))
						transferComment.PhotographFileNames = fraPhotosLookup[comment.LifespanReference].Where(w => w.Sequence == comment.Sequence)
							.Select(s => attachments.ContainsKey(s.AttachmentId) ? Path.GetFileName(attachments[s.AttachmentId].GetData().FileName) : string.Empty).ToArray();

					transferObject.Comments.Add(transferComment);
				}
				else
                    Log.Info($"FRA Comment with reference {comment.LifespanReference} for property {comment.PropertyId} is not valid (does not match a question).  It will not be included in uploaded.");
			}

			return transferObject;
		}

		///<Summary> Writes the FRA2020 TransferObject to the Database</Summary>
		public void ImportTransferObject(LifespanSharedConnection connection, TransferFRA2020_2 tFRA)
		{
			// UPRNs are compared ordinally ignoring case; on a mismatch the ArgumentException is
			// thrown before any row has been deleted.
			if (string.Compare(tFRA.UPRN, this.Property.UPRN, StringComparison.OrdinalIgnoreCase) != 0)
				throw new ArgumentException("Cannot import FRA.  FRA was for a different address.");

            // Deleting first makes the import a replacement rather than a merge: any answer,
            // comment or photo of the property that is not in the transfer object is gone
            // afterwards. All three steps use the caller's connection.
            try
            {
                DeleteFRA(connection);
				WriteAnswers(connection, tFRA);
				WriteCommentsAndPhotos(connection, tFRA);
            }
            catch (Exception ex)
			{
				// The full exception text is logged at debug level, and throw without an argument
				// keeps the original stack trace for the caller.
				Log.Debug(ex.ToString());
				throw;
			}
		}

		///<Summary> Import an FRA from FRA 2020 </Summary>
		private void WriteAnswers(LifespanSharedConnection connection, TransferFRA2020_2 transferFRA)
		{
			var fraAnswerAccess = LifespanDatabaseAccess<EntityFRAAnswer>.Create(connection); // a repository used to read and write the Entity

			// The FRA type number is written back as text through GetFRATypeString, so a null or
			// unknown number is stored as "Type 1".
			CreateAnswer(fraAnswerAccess, 9100001, GetFRATypeString(transferFRA.FRAType));
			// Plain strings pass through unchanged; CreateAnswer skips nulls, so a null field in
			// the transfer object creates no row, while an empty string does create one.
			CreateAnswer(fraAnswerAccess, 9100002, transferFRA.AssessorName);
			CreateAnswer(fraAnswerAccess, 9100003, transferFRA.ConsultantName);
			CreateAnswer(fraAnswerAccess, 9100004, transferFRA.ResponsiblePerson);
			CreateAnswer(fraAnswerAccess, 9100005, transferFRA.LandlordName);
			CreateAnswer(fraAnswerAccess, 9100006, transferFRA.ManagingAgentName);
			CreateAnswer(fraAnswerAccess, 9100007, transferFRA.PersonsConsulted);
			// Dates are stored as yyyy-MM-dd, one of the two formats FindAnswerDateTime accepts; a
			// null date becomes an empty string, which is still stored because CreateAnswer skips
			// only null.
			CreateAnswer(fraAnswerAccess, 9100008, ToDateString(transferFRA.AssessmentDate));
			CreateAnswer(fraAnswerAccess, 9100009, ToDateString(transferFRA.PreviousAssessmentDate));
			CreateAnswer(fraAnswerAccess, 9100010, ToDateString(transferFRA.SuggestedNextReviewDate));
			CreateAnswer(fraAnswerAccess, 9100011, transferFRA.AssessorQualifications);
			CreateAnswer(fraAnswerAccess, 9100012, transferFRA.FlatsInspected);
			CreateAnswer(fraAnswerAccess, 9100013, transferFRA.InaccessibleAreas);
			CreateAnswer(fraAnswerAccess, 9100014, transferFRA.CodeOfPractice);
			CreateAnswer(fraAnswerAccess, 9100015, transferFRA.FRAProcessDescription);
			CreateAnswer(fraAnswerAccess, 9100016, transferFRA.AlterationsSince);
			CreateAnswer(fraAnswerAccess, 9100017, transferFRA.FireRiskAdditionalComments);
			// The action level byte 1 or 2 becomes "TRIVIAL" or "TOLERABLE"; any other value, null
			// included, is stored as an empty string, which FindAnswerActionPriority reads back as
			// null.
			CreateAnswer(fraAnswerAccess, 9100018, ToActionLevelString(transferFRA.ActionPlanTargetLevel));
			CreateAnswer(fraAnswerAccess, 9100019, transferFRA.ActionPlanAdditionalComments);
            // Consequence is stored as one of the upper-case harm phrases that
            // FindAnswerConsequenceOfFire matches exactly; null or an unlisted value is stored as
            // an empty string.
            CreateAnswer(fraAnswerAccess, 9102907, ToConsequenceString(transferFRA.ConsequenceOfFire));
            CreateAnswer(fraAnswerAccess, 9102908, transferFRA.ConsequenceOfFireAdditionalComments);
            // Likelihood Low, Medium and High become "LOW", "MEDIUM" and "HIGH"; the reading
            // switch is case-sensitive, so these spellings must be kept on both sides.
            CreateAnswer(fraAnswerAccess, 9101603, ToLikelihoodString(transferFRA.LikelihoodOfFire));
            CreateAnswer(fraAnswerAccess, 9101604, transferFRA.LikelihoodOfFireAdditionalComments);
            // These fields receive the nullable short from FindAnswerNumeric on export, so they
            // are nullable; ToString on a missing value gives an empty string, which is stored as
            // a row, and a present value is stored as its digits, for example 12 as "12".
            CreateAnswer(fraAnswerAccess, 9100107, transferFRA.GI_1_1_A.ToString());
			CreateAnswer(fraAnswerAccess, 9100108, transferFRA.GI_1_1_B.ToString());
			CreateAnswer(fraAnswerAccess, 9100109, transferFRA.GI_1_1_C.ToString());
			CreateAnswer(fraAnswerAccess, 9100110, transferFRA.GI_1_2.ToString());
			CreateAnswer(fraAnswerAccess, 9100103, transferFRA.GI_1_3);
			CreateAnswer(fraAnswerAccess, 9100104, transferFRA.GI_1_4);
			CreateAnswer(fraAnswerAccess, 9100111, transferFRA.GI_1_5.ToString());
			CreateAnswer(fraAnswerAccess, 9100112, transferFRA.GI_1_6.ToString());
			CreateAnswer(fraAnswerAccess, 9100202, transferFRA.GI_2_1.ToString());
			CreateAnswer(fraAnswerAccess, 9100203, transferFRA.GI_2_2.ToString());
			// Yes/no fields hold the byte produced by FindAnswerYesNo, so the byte? overload runs:
			// 1 becomes "Yes", any other number "No", and null an empty string that is still
			// stored.
			CreateAnswer(fraAnswerAccess, 9100301, ToYesNoString(transferFRA.GI_3_1));
			CreateAnswer(fraAnswerAccess, 9100303, ToYesNoString(transferFRA.GI_3_2));
			CreateAnswer(fraAnswerAccess, 9100305, ToYesNoString(transferFRA.GI_3_3));
			CreateAnswer(fraAnswerAccess, 9100401, ToYesNoString(transferFRA.GI_4_1));
			CreateAnswer(fraAnswerAccess, 9100501, ToYesNoString(transferFRA.GI_5_1));
			CreateAnswer(fraAnswerAccess, 9100601, transferFRA.GI_6_1);
			CreateAnswer(fraAnswerAccess, 9100602, transferFRA.GI_6_2);
			CreateAnswer(fraAnswerAccess, 9100603, transferFRA.GI_6_3);
			// Question 6.4 uses code 9100606 and question 6.5 uses 9100604, so the codes are not
			// in question order; this pairing must stay identical in GetFraQuestions and in the
			// export mapping.
			CreateAnswer(fraAnswerAccess, 9100606, transferFRA.GI_6_4);
			CreateAnswer(fraAnswerAccess, 9100604, ToYesNoString(transferFRA.GI_6_5));
			CreateAnswer(fraAnswerAccess, 9100605, transferFRA.GI_6_6);
			CreateAnswer(fraAnswerAccess, 9100701, ToYesNoString(transferFRA.FH_7_1));
			// Yes/no/N/A fields hold the byte produced by FindAnswerYesNoNA, so the byte? overload
			// casts it to AnswerYesNoNA: 2, 1 and 0 become "Yes", "No" and "N/A", and null becomes
			// an empty string.
			CreateAnswer(fraAnswerAccess, 9100702, ToYesNoNAString(transferFRA.FH_7_2_A));
			CreateAnswer(fraAnswerAccess, 9100703, ToYesNoNAString(transferFRA.FH_7_2_B));
			CreateAnswer(fraAnswerAccess, 9100706, transferFRA.FH_7_3);
			CreateAnswer(fraAnswerAccess, 9100801, ToYesNoString(transferFRA.FH_8_1));
			CreateAnswer(fraAnswerAccess, 9100803, ToYesNoNAString(transferFRA.FH_8_2_A));
			CreateAnswer(fraAnswerAccess, 9100804, ToYesNoNAString(transferFRA.FH_8_2_B));
			CreateAnswer(fraAnswerAccess, 9100805, ToYesNoNAString(transferFRA.FH_8_2_C));
			// Questions 8.2a to 8.2c are yes/no/N/A while 8.2d at code 9100807 is plain yes/no,
			// matching the NULLABLEBOOLEAN and BOOLEAN types in the smoking classification.
			CreateAnswer(fraAnswerAccess, 9100807, ToYesNoString(transferFRA.FH_8_2_D));
			CreateAnswer(fraAnswerAccess, 9100806, transferFRA.FH_8_3);
			CreateAnswer(fraAnswerAccess, 9100901, ToYesNoString(transferFRA.FH_9_1));
			CreateAnswer(fraAnswerAccess, 9100902, ToYesNoString(transferFRA.FH_9_2));
			CreateAnswer(fraAnswerAccess, 9100903, transferFRA.FH_9_3);
			CreateAnswer(fraAnswerAccess, 9101001, ToYesNoNAString(transferFRA.FH_10_1));
			CreateAnswer(fraAnswerAccess, 9101004, ToYesNoNAString(transferFRA.FH_10_2));
			CreateAnswer(fraAnswerAccess, 9101005, transferFRA.FH_10_3);
			CreateAnswer(fraAnswerAccess, 9101101, ToYesNoNAString(transferFRA.FH_11_1));
			CreateAnswer(fraAnswerAccess, 9101104, transferFRA.FH_11_2);
			CreateAnswer(fraAnswerAccess, 9101201, ToYesNoString(transferFRA.FH_12_1));
			CreateAnswer(fraAnswerAccess, 9101202, transferFRA.FH_12_2);
			CreateAnswer(fraAnswerAccess, 9101301, ToYesNoString(transferFRA.FH_13_1));
			CreateAnswer(fraAnswerAccess, 9101302, ToYesNoString(transferFRA.FH_13_2_A));
			CreateAnswer(fraAnswerAccess, 9101303, ToYesNoString(transferFRA.FH_13_2_B));
			// Question 13.2c is the only N/A-capable one in the housekeeping group, so it is
			// written with ToYesNoNAString while 13.1 to 13.2b use ToYesNoString.
			CreateAnswer(fraAnswerAccess, 9101307, ToYesNoNAString(transferFRA.FH_13_2_C));
			CreateAnswer(fraAnswerAccess, 9101304, transferFRA.FH_13_3);
			CreateAnswer(fraAnswerAccess, 9101402, ToYesNoNAString(transferFRA.FH_14_1));
			CreateAnswer(fraAnswerAccess, 9101404, transferFRA.FH_14_2);
			CreateAnswer(fraAnswerAccess, 9101503, ToYesNoNAString(transferFRA.FH_15_1));
			CreateAnswer(fraAnswerAccess, 9101502, transferFRA.FH_15_2);
			CreateAnswer(fraAnswerAccess, 9101601, ToYesNoString(transferFRA.FH_16_1));
			CreateAnswer(fraAnswerAccess, 9101602, transferFRA.FH_16_2);
			CreateAnswer(fraAnswerAccess, 9101701, ToYesNoString(transferFRA.FP_17_1));
			// The 17.2 codes are not sequential: 17.2a and 17.2b use 9101708 and 9101709 while
			// 17.2c uses 9101703, so each line must be checked against the means-of-escape
			// question list rather than inferred from its letter.
			CreateAnswer(fraAnswerAccess, 9101708, ToYesNoNAString(transferFRA.FP_17_2_A));
			CreateAnswer(fraAnswerAccess, 9101709, ToYesNoNAString(transferFRA.FP_17_2_B));
			CreateAnswer(fraAnswerAccess, 9101703, ToYesNoNAString(transferFRA.FP_17_2_C));
			CreateAnswer(fraAnswerAccess, 9101705, ToYesNoNAString(transferFRA.FP_17_2_D));
			CreateAnswer(fraAnswerAccess, 9101707, ToYesNoNAString(transferFRA.FP_17_2_E));
			CreateAnswer(fraAnswerAccess, 9101716, ToYesNoNAString(transferFRA.FP_17_2_F));
			CreateAnswer(fraAnswerAccess, 9101717, ToYesNoNAString(transferFRA.FP_17_2_G));
			CreateAnswer(fraAnswerAccess, 9101718, ToYesNoNAString(transferFRA.FP_17_2_H));
			CreateAnswer(fraAnswerAccess, 9101719, ToYesNoNAString(transferFRA.FP_17_2_I));
			CreateAnswer(fraAnswerAccess, 9101720, ToYesNoNAString(transferFRA.FP_17_2_J));
			CreateAnswer(fraAnswerAccess, 9101721, ToYesNoNAString(transferFRA.FP_17_2_K));
			CreateAnswer(fraAnswerAccess, 9101710, ToYesNoNAString(transferFRA.FP_17_2_L));
			CreateAnswer(fraAnswerAccess, 9101712, ToYesNoNAString(transferFRA.FP_17_2_M));
			CreateAnswer(fraAnswerAccess, 9101722, ToYesNoNAString(transferFRA.FP_17_2_N));
			CreateAnswer(fraAnswerAccess, 9101714, ToYesNoNAString(transferFRA.FP_17_2_O));
			CreateAnswer(fraAnswerAccess, 9101713, ToYesNoNAString(transferFRA.FP_17_2_P));
			CreateAnswer(fraAnswerAccess, 9101715, transferFRA.FP_17_3);
			CreateAnswer(fraAnswerAccess, 9101801, ToYesNoString(transferFRA.FP_18_1_A));
			CreateAnswer(fraAnswerAccess, 9101802, ToYesNoString(transferFRA.FP_18_1_B));
			CreateAnswer(fraAnswerAccess, 9101805, ToYesNoNAString(transferFRA.FP_18_1_C));
			CreateAnswer(fraAnswerAccess, 9101806, ToYesNoNAString(transferFRA.FP_18_1_D));
			CreateAnswer(fraAnswerAccess, 9101803, ToYesNoNAString(transferFRA.FP_18_2));
			CreateAnswer(fraAnswerAccess, 9101804, transferFRA.FP_18_3);
			CreateAnswer(fraAnswerAccess, 9101901, ToYesNoNAString(transferFRA.FP_19_1));
			CreateAnswer(fraAnswerAccess, 9101902, transferFRA.FP_19_2);
			CreateAnswer(fraAnswerAccess, 9102001, ToYesNoNAString(transferFRA.FP_20_1));
			CreateAnswer(fraAnswerAccess, 9102002, transferFRA.FP_20_2);
			// Questions 21.1 to 21.4 use codes 9102106 to 9102109, while the comment fields 21.5
			// and 21.6 use 9102105 and 9102110 on either side of them.
			CreateAnswer(fraAnswerAccess, 9102106, ToYesNoNAString(transferFRA.FP_21_1));
			CreateAnswer(fraAnswerAccess, 9102107, ToYesNoNAString(transferFRA.FP_21_2));
			CreateAnswer(fraAnswerAccess, 9102108, ToYesNoNAString(transferFRA.FP_21_3));
			CreateAnswer(fraAnswerAccess, 9102109, ToYesNoNAString(transferFRA.FP_21_4));
			CreateAnswer(fraAnswerAccess, 9102105, transferFRA.FP_21_5);
			CreateAnswer(fraAnswerAccess, 9102110, transferFRA.FP_21_6);
			CreateAnswer(fraAnswerAccess, 9102201, ToYesNoNAString(transferFRA.FP_22_1));
			CreateAnswer(fraAnswerAccess, 9102202, ToYesNoNAString(transferFRA.FP_22_2));
			CreateAnswer(fraAnswerAccess, 9102204, transferFRA.FP_22_3);
			CreateAnswer(fraAnswerAccess, 9102301, transferFRA.FP_23_1);
			CreateAnswer(fraAnswerAccess, 9102302, transferFRA.FP_23_2);
			CreateAnswer(fraAnswerAccess, 9102401, transferFRA.FP_24_1);
			CreateAnswer(fraAnswerAccess, 9102403, ToYesNoNAString(transferFRA.FP_24_2));
			CreateAnswer(fraAnswerAccess, 9102402, transferFRA.FP_24_3);
			CreateAnswer(fraAnswerAccess, 9102501, transferFRA.FP_25_1);
			// Question 26.1 is code 9102602 and the text 26.2 is 9102601, so code order and
			// question order are reversed here.
			CreateAnswer(fraAnswerAccess, 9102602, ToYesNoString(transferFRA.FS_26_1));
			CreateAnswer(fraAnswerAccess, 9102601, transferFRA.FS_26_2);
			CreateAnswer(fraAnswerAccess, 9102603, ToYesNoString(transferFRA.FS_26_3));
			// The evacuation strategy byte 0, 1 or 2 becomes the text FindAnswerEvacuationStrategy
			// matches; other values or null store an empty string.
			CreateAnswer(fraAnswerAccess, 9102616, ToEvacuationStrategyString(transferFRA.FS_26_4));
			CreateAnswer(fraAnswerAccess, 9102604, ToYesNoString(transferFRA.FS_26_5));
			CreateAnswer(fraAnswerAccess, 9102615, ToYesNoNAString(transferFRA.FS_26_6));
			CreateAnswer(fraAnswerAccess, 9102701, ToYesNoNAString(transferFRA.FS_27_1));
			CreateAnswer(fraAnswerAccess, 9102720, ToYesNoNAString(transferFRA.FS_27_2));
			CreateAnswer(fraAnswerAccess, 9102712, transferFRA.FS_27_3);
			CreateAnswer(fraAnswerAccess, 9102801, ToYesNoString(transferFRA.FS_28_1));
			// The observations text for 28.1 has its own code 9102802, which the catalogue lists
			// as question 28.1a.
			CreateAnswer(fraAnswerAccess, 9102802, transferFRA.FS_28_1_Observations);
			CreateAnswer(fraAnswerAccess, 9102804, ToYesNoNAString(transferFRA.FS_28_2));
			CreateAnswer(fraAnswerAccess, 9102805, ToYesNoNAString(transferFRA.FS_28_3));
			CreateAnswer(fraAnswerAccess, 9102806, ToYesNoNAString(transferFRA.FS_28_4));
			CreateAnswer(fraAnswerAccess, 9102808, ToYesNoNAString(transferFRA.FS_28_5));
			CreateAnswer(fraAnswerAccess, 9102809, ToYesNoNAString(transferFRA.FS_28_6));
			CreateAnswer(fraAnswerAccess, 9102814, transferFRA.FS_28_7);
			CreateAnswer(fraAnswerAccess, 9102903, ToYesNoNAString(transferFRA.FS_29_1_A));
			CreateAnswer(fraAnswerAccess, 9102904, ToYesNoNAString(transferFRA.FS_29_1_B));
			CreateAnswer(fraAnswerAccess, 9102905, ToYesNoNAString(transferFRA.FS_29_1_C));
			CreateAnswer(fraAnswerAccess, 9102906, transferFRA.FS_29_2);
			CreateAnswer(fraAnswerAccess, 9103001, ToYesNoNAString(transferFRA.FS_30_1));
			CreateAnswer(fraAnswerAccess, 9103002, ToYesNoNAString(transferFRA.FS_30_2));
			CreateAnswer(fraAnswerAccess, 9103003, transferFRA.FS_30_3);
			CreateAnswer(fraAnswerAccess, 9103101, ToYesNoNAString(transferFRA.FS_31_1));
			CreateAnswer(fraAnswerAccess, 9103102, ToYesNoNAString(transferFRA.FS_31_2));
			CreateAnswer(fraAnswerAccess, 9103103, transferFRA.FS_31_3);
			CreateAnswer(fraAnswerAccess, 9103201, transferFRA.FS_32_1);
			CreateAnswer(fraAnswerAccess, 9103202, transferFRA.FS_32_2);
			CreateAnswer(fraAnswerAccess, 9103203, transferFRA.FS_32_3);
			CreateAnswer(fraAnswerAccess, 9103204, transferFRA.FS_32_4);
			CreateAnswer(fraAnswerAccess, 9103205, transferFRA.FS_32_5);
			CreateAnswer(fraAnswerAccess, 9103206, transferFRA.FS_32_6);
			CreateAnswer(fraAnswerAccess, 9103207, transferFRA.FS_32_7);
			CreateAnswer(fraAnswerAccess, 9103208, transferFRA.FS_32_8);
			CreateAnswer(fraAnswerAccess, 9103209, transferFRA.FS_32_9);
			CreateAnswer(fraAnswerAccess, 9103210, transferFRA.FS_32_10);
			
            // Custom answers are written after the fixed ones through the same CreateAnswer, so
            // null answers are skipped; their QuestionRef values come from the PAS+ lookup table
            // on the exporting side. The list must not be null, or the foreach throws
            // NullReferenceException.
            foreach (var customAnswer in transferFRA.CustomAnswers)
            {
                CreateAnswer(fraAnswerAccess, customAnswer.QuestionRef, customAnswer.Answer);
            }
        }
		/// <summary>
		/// Rebuilds the question catalogue before matching, then resolves each comment's question
		/// number to a reference code and writes the comment and its photos with the caller's
		/// connection.
		/// </summary>
		protected void WriteCommentsAndPhotos(LifespanSharedConnection connection, ITransferFRA transferFRA)
		{
			var fraCommentAccess = LifespanDatabaseAccess<EntityFRAComments>.Create(connection);

			// This enforces the correct GetQuestion mapping!!
			FRAType = GetFRATypeString(transferFRA.FRAType);				// this MUST be set correctly before calling
			// GetQuestions in this class does not read FRAType itself; the call rebuilds
			// CategoryItems, and because GetQuestions is virtual an override may build it
			// according to FRAType.
			GetQuestions();													// this resets the mappings of the operators -- it picks up the FRAType field above
			// The dictionary is taken after the rebuild; building it earlier would match against
			// the previous CategoryItems.
			var qListbyQuestionId = ToDictionaryByQuestionId();

			// Comments whose question number is not found in the rebuilt catalogue are skipped
			// without logging, and their photos are skipped with them.
			foreach (var comment in transferFRA.Comments)
			{
                // Kludge to fix observation questionId to distinguish them from questions (PAS Observations need fixing as they are wrong in txfra)
                if(comment.QuestionNumber.Contains("OBSERVATIONS"))
                {
                    // Only an upper-case " OBSERVATIONS" preceded by a space is replaced, so "26.2
                    // OBSERVATIONS" becomes "26.2obs". The change is made on the transfer object's
                    // own comment, so the caller sees the rewritten number afterwards.
                    comment.QuestionNumber = comment.QuestionNumber.Replace(" OBSERVATIONS", "obs");
                }
                FRAQuestion q;
                // Lower-casing matches the lower-cased keys, so an incoming "17.2A" finds question
                // 17.2a.
                if (qListbyQuestionId.TryGetValue(comment.QuestionNumber.ToLower(), out q))
                {
                    // The comment is stored under the catalogue's reference code rather than the
                    // incoming question number, and its photos use the same code and sequence so
                    // that ToTransferObject can pair them again on export.
                    CreateComments(fraCommentAccess, q.LifespanReferenceCode, comment.CommentText, comment.Sequence, comment.RequiresAction);
                    WritePhotos(connection, q.LifespanReferenceCode, comment.Sequence, comment.PhotographFileNames);
                }
			}
		}

		/// <summary>
		/// Links already existing attachment records to a comment; it creates photo rows only and
		/// never creates attachment records itself.
		/// </summary>
		protected void WritePhotos(LifespanSharedConnection connection, int lifespanReference, int commentSequence, string[] photographFileNames)
		{
			var photoAccess = LifespanDatabaseAccess<EntityFRAPhotos>.Create(connection);

			// The array must not be null, because Distinct throws ArgumentNullException on a null
			// source; an empty array writes nothing. Duplicate names are collapsed, so a picture
			// listed twice yields one photo row and its generated id is inserted only once.
			foreach (var photoFile in photographFileNames.AsEnumerable().Distinct())
			{
				// The attachment must already exist for this property with a matching stored path;
				// see GetAttachmentId.
				var attachmentId = GetAttachmentId(connection, photoFile);
				// GetAttachmentId returns -1 when no row is found, so any id above zero counts as
				// found.
				if (attachmentId > 0)
					CreatePhoto(photoAccess, lifespanReference, attachmentId, commentSequence);
				else
					Log.Info($"Cannot create FRA attachment record for filename '{photoFile}' because no attachment record exists.");
			}
		}
		///<Summary>Sets up the FRA answers to be uploaded</Summary>
		protected void CreateAnswer(LifespanDatabaseAccess<EntityFRAAnswer> access, int lifespanReference, string value)
		{
			// Null means the transfer object had no value, so no row is created; an empty string
			// is not null and is stored.
			if (value == null)
				return;

			// The insert is delegated to FRAAnswer with the same repository, so it runs on the
			// caller's connection.
			var fraAnswer = new FRAAnswer(access);
			// ModifiedOn null with DownloadedOn set marks the answer as unchanged, so an import
			// alone does not make IsFRAModified return true.
			var answerEntity = new EntityFRAAnswer
			{
				PropertyId = this.Property.Id,
				LifespanReference = lifespanReference,
				Answer = value,
				ModifiedOn = null,
				DownloadedOn = DateTime.Now
			};
			fraAnswer.InsertAnswerData(answerEntity);
		}

		///<Summary>Sets up the comments to be uploaded</Summary>
		protected void CreateComments(LifespanDatabaseAccess<EntityFRAComments> access, int lifespanReference, string value, int sequence, bool isAction)
		{
			// For property 12, reference 9101701 and sequence 2 the id is "12.9101701.2", so two
			// comments on the same question need different sequences to get different ids.
			var commentEntity = new EntityFRAComments
				(
					(this.Property.Id) + "." + (lifespanReference) + "." + (sequence), // UUID commentId PropertyId.LifespanReference.CommentSequence
					this.Property.Id,
					lifespanReference,
					value,
					sequence,
					isAction
				);
			// Imported comments get the same unchanged marking as imported answers.
			commentEntity.ModifiedOn = null;
			commentEntity.DownloadedOn = DateTime.Now;
			access.Insert(commentEntity);
		}

		///<Summary> Checks if the comments have photos and if yes Sets up the comments photo objects to be uploaded </Summary>
		private void CreatePhoto(LifespanDatabaseAccess<EntityFRAPhotos> access, int lifespanReference, int attachmentId, int sequence)
		{
			// With attachment 45, the same example gives the photo id "12.9101701.2.45"; the third
			// part is the comment sequence passed in, so photos of one comment differ only by
			// attachment id.
			var fraPhoto = new EntityFRAPhotos
				(
					(this.Property.Id) + "." + (lifespanReference) + "." + (sequence) + "." + (attachmentId), // UUID photoId PropertyId.LifespanReference.PhotoSequence.AttachmentId
					this.Property.Id,
					attachmentId,
					lifespanReference,
					sequence
				);
			// Imported photos get the same unchanged marking as answers and comments.
			fraPhoto.ModifiedOn = null;
			fraPhoto.DownloadedOn = DateTime.Now;
			access.Insert(fraPhoto);
		}
		/// <summary>
		/// Turns an exported bare file name back into an AttachmentId for this property, returning
		/// -1 when no attachment row has that path.
		/// </summary>
		private int GetAttachmentId(LifespanSharedConnection connection, string photoFileName)
		{
			// Rebuilds the stored path from the bare name that ToTransferObject exported with
			// Path.GetFileName, using a forward slash as separator; the lookup matches only if the
			// attachment row was stored with exactly this path.
			photoFileName = AttachmentObj.GetAttachmentPath() + "/" + photoFileName;
			var access = LifespanDatabaseAccess<EntityAttachment>.Create(connection);
			// The file name sits inside a SQL string literal with single quotes doubled, so a name
			// such as it's.jpg is compared as written; the property id limits the match to this
			// property's attachments.
			var read = access.ReadValue(String.Format(@"SELECT AttachmentId FROM Attachment A
	                            WHERE A.PropertyId = {0}
	                            AND A.FileName = '{1}'", this.Property.Id, photoFileName.Replace("'", "''")));
			// A blank or whitespace result from ReadValue leaves -1; any other text must parse as
			// an integer, or Int32.Parse throws FormatException.
			var attachmentId = -1;
			if (!string.IsNullOrWhiteSpace(read))
				attachmentId = Int32.Parse(read);
			return attachmentId;
		}
		///<summary>read saved answers (PAS+)</summary>
		protected List<EntityFRAAnswer> ReadAnswers(LifespanSharedConnection connection)
		{
            // Returns an empty list rather than null when Find returns null, so callers can count
            // or enumerate without checks.
            var answers = new List<EntityFRAAnswer>();
            var repository = LifespanDatabaseAccess<EntityFRAAnswer>.Create(connection);
            // could be "N" answers here not in the questions if a condition has changed the questionnaire, but not resolved the answer
            var results = repository.Find(f => f.PropertyId == this.Property.Id);
            if (results != null)
                answers.AddRange(results);
            return answers;
		}
		/// <summary>
		/// Same pattern as ReadAnswers for comment rows: all of this property's comments, or an
		/// empty list.
		/// </summary>
		protected List<EntityFRAComments> ReadComments(LifespanSharedConnection connection)
		{
			var answers = new List<EntityFRAComments>();
			var repository = LifespanDatabaseAccess<EntityFRAComments>.Create(connection);
			var results = repository.Find(f => f.PropertyId == this.Property.Id);
			if (results != null)
				answers.AddRange(results);
			return answers;
		}

		/// <summary>
		/// Photo rows for the property, or an empty list; ToTransferObject groups them by reference
		/// code.
		/// </summary>
		protected List<EntityFRAPhotos> ReadPhotos(LifespanSharedConnection connection)
		{
			var answers = new List<EntityFRAPhotos>();
			var repository = LifespanDatabaseAccess<EntityFRAPhotos>.Create(connection);
			var results = repository.Find(f => f.PropertyId == this.Property.Id);
			if (results != null)
				answers.AddRange(results);
			return answers;
		}

		/// <summary>
		/// Wraps each attachment entity in an Attachment bound to this property; ToTransferObject
		/// reads the file name of each through GetData.
		/// </summary>
		protected IDictionary<int, Attachment> ReadAttachmentsIntoDictionary()
		{
			var access = LifespanSimpleDatabaseAccess.Create();
			// Only attachments linked from this property's FRA photo rows are read, whatever their
			// modified state, and GROUP BY keeps one row per AttachmentId so the ToDictionary
			// below gets unique keys.
			var query = @"SELECT A.* FROM Attachment A
	INNER JOIN FRAPhotos P ON P.AttachmentId = A.AttachmentId
	WHERE P.PropertyId = " + this.Property.Id.ToString() + " GROUP BY A.AttachmentId ";
			var entities = access.ReadIntoList<EntityAttachment>(query);
			var attachments = new List<Attachment>();
			foreach (var entity in entities)
			{
				var attachment = new Attachment(this.Property);
				attachment.AttachmentId = entity.AttachmentId;
				attachment.SetData(entity);
				attachments.Add(attachment);
			}

			return attachments.ToDictionary(k => k.AttachmentId, v => v);
		}
		
		///<summary>converts answer bool to yes/no string</summary>
		public static string ToYesNoString(bool value)
		{
			// Non-nullable overload; the bool? overload delegates here after its null check.
			return value ? "Yes" : "No";
		}
		///<summary>converts nullable answer bool to yes/no string</summary>
		public static string ToYesNoString(bool? value)
		{
			// Null stays null, so CreateAnswer writes no row for a missing bool.
			if (value == null)
				return null;

			return ToYesNoString(value.Value);
		}
		///<summary>converts nullable answer byte to yes/no string</summary>
		public static string ToYesNoString(byte? value)
		{
			// Unlike the bool? overload, null gives an empty string, which CreateAnswer still
			// stores; 1 gives "Yes", and every other number, 0 and 2 alike, gives "No".
			var ans = string.Empty;
			if (value != null)
				ans = value == 1 ? "Yes" : "No";
			return ans;
		}
		///<summary> converts Partial Yes /No value </summary>
		public static string ToPartialYesNoString(AnswerYesPartial? value)
		{
			// Enum.GetName gives the member name, so 0 becomes "YesPartial", 1 "Yes" and 2 "No"; a
			// number with no member gives null.
			return value == null ? null : Enum.GetName(typeof(AnswerYesPartial), value);
		}
		///<summary>converts answer to yes/no/N/A string</summary>
        public static string ToYesNoNAString(AnswerYesNoNA value)
		{
			// N/A is handled separately because the member name NA lacks the slash; the other
			// members print their names "Yes" and "No", and an undefined value such as 7 prints as
			// "7".
			if (value == AnswerYesNoNA.NA)
				return "N/A";
			else
				return value.ToString();
		}
		public static string ToYesNoNAString(byte? value)
		{
			var ans = string.Empty;
			// The byte is cast straight to AnswerYesNoNA, so 0, 1 and 2 give "N/A", "No" and
			// "Yes"; null gives an empty string, unlike the nullable enum overload below, which
			// returns null.
			if (value != null)
				return ToYesNoNAString((AnswerYesNoNA)value);

			return ans;
		}
		public static string ToYesNoNAString(Fire.AnswerYesNoNA? value)
		{
			// Null stays null here, so CreateAnswer skips it.
			if (value == null)
				return null;
			return ToYesNoNAString(value.Value);
		}
		///<summary> converts date to string </summary>
		public static string ToDateString(DateTime? date)
		{
			string dateString = string.Empty;
			// yyyy-MM-dd is the storage format and the first format that FindAnswerDateTime and
			// ReadAssessmentDate accept.
			if (date != null)
				dateString = date.Value.ToString("yyyy-MM-dd");

			return dateString;
		}
		public static string ToDateDisplayString(DateTime? date)
		{
			string dateString = string.Empty;
			// dd/MM/yyyy is a display form; a value stored this way, without a time part, would
			// not match either format FindAnswerDateTime accepts.
			if (date != null)
				dateString = date.Value.ToString("dd/MM/yyyy");

			return dateString;
		}
		public static string ToLikelihoodString(LikelihoodOfFire? value)
		{
			// Null and any unlisted value reach the discard arm and give an empty string; the
			// words must match FindAnswerLikelihoodOfFire exactly, letter case included.
			return value switch
			{
				LikelihoodOfFire.Low => "LOW",
				LikelihoodOfFire.Medium => "MEDIUM",
				LikelihoodOfFire.High => "HIGH",
				_ => "",
			};
		}
		public static string ToConsequenceString(ConsequenceOfFire? value)
		{
			// The harm phrases are the ones FindAnswerConsequenceOfFire matches; null gives an
			// empty string.
			return value switch
			{
				ConsequenceOfFire.Slight => "SLIGHT HARM",
				ConsequenceOfFire.Moderate => "MODERATE HARM",
				ConsequenceOfFire.Extreme => "EXTREME HARM",
				_ => "",
			};
		}
		public static string ToActionLevelString(byte? value)
		{
			// Inverse of FindAnswerActionPriority: 1 is "TRIVIAL", 2 is "TOLERABLE", and
			// everything else, null included, is an empty string.
			return value switch
			{
				1 => "TRIVIAL",
				2 => "TOLERABLE",
				_ => "",
			};
		}
		public static string ToEvacuationStrategyString(byte? value)
		{
			// Starts empty, so null and numbers other than 0, 1 and 2 give an empty string; the
			// three texts must match FindAnswerEvacuationStrategy character for character.
			var strategy = string.Empty;
			if(value != null)
			{
				switch (value)
				{
					case 0:
						strategy = "Stay put";
						break;
					case 1:
						strategy = "Simultaneous evacuation";
						break;
					case 2:
						strategy = "Other (please specify)";
						break;
				}
			}
			return strategy;
		}

		///<summary> Read answer value from Answer Object as string </summary>
		protected string FindAnswerString(int lifespanReference, IDictionary<int, EntityFRAAnswer> answers)
		{
			// Null is returned both for a missing reference and for a null entity, so string
			// transfer fields stay null when no answer was saved.
			string value = null;
			if (answers.ContainsKey(lifespanReference))
			{
				var answer = answers[lifespanReference];
				if (answer != null)
					value = answer.Answer;
			}

			return value;
		}
		///<summary> Read answer value from Answer Object as short </summary>
		protected short? FindAnswerNumeric(int lifespanReference, IDictionary<int, EntityFRAAnswer> answers)
		{
			// short.TryParse leaves the result null for empty, non-numeric or out-of-range text:
			// "12" gives 12, while "abc" and "40000" give null because short stops at 32767.
			short? value = null;
			if (answers.ContainsKey(lifespanReference))
			{
				var answer = answers[lifespanReference];
				short numeric;
				if (answer != null && short.TryParse(answer.Answer, out numeric))
					value = numeric;
			}
			return value;
		}
		protected int? FindAnswerBigNumeric(int lifespanReference, IDictionary<int, EntityFRAAnswer> answers)
		{
			// Same as FindAnswerNumeric but parses into int, so "40000" gives 40000.
			int? value = null;
			if (answers.ContainsKey(lifespanReference))
			{
				var answer = answers[lifespanReference];
				int numeric;
				if (answer != null && int.TryParse(answer.Answer, out numeric))
					value = numeric;
			}
			return value;
		}
		protected DateTime? FindAnswerDateTime(int lifespanReference, IDictionary<int, EntityFRAAnswer> answers)
		{
			// Blank answers give null without logging; ToTransferObject substitutes today only for
			// AssessmentDate, so the other date fields stay null.
			DateTime? value = null;
			if (answers.ContainsKey(lifespanReference))
			{
				var answer = answers[lifespanReference];
				if (answer != null && !string.IsNullOrWhiteSpace(answer.Answer))
				{
					DateTime date;

                    // Accepts yyyy-MM-dd as written by ToDateString and dd/MM/yyyy HH:mm:ss with a
                    // time part. In custom formats, / and : stand for the culture's date and time
                    // separators, so under a current UI culture that separates dates with dots the
                    // second format expects dots.
                    if (DateTime.TryParseExact(answer.Answer, 
                        new[] { "yyyy-MM-dd", "dd/MM/yyyy HH:mm:ss"}, 
                        CultureInfo.CurrentUICulture, 
                        DateTimeStyles.None, 
                        out date))
					{
						value = date;
                    }
                    else
                    {
                        Log.Debug($"Failed to parse {answer.Answer} as a date in formats yyyy-MM-dd or dd/MM/yyyy HH:mm:ss");
                    }
				}
			}
			return value;
		}
		protected byte? FindAnswerYesNo(int lifespanReference, IDictionary<int, EntityFRAAnswer> answers)
		{
			// Any non-blank text that is not "Yes" in some letter case becomes 0, so "No", "N/A"
			// and "yes please" all give 0; a missing or blank answer gives null.
			byte? value = null;
			if (answers.ContainsKey(lifespanReference))
			{
				var yesNoVar = answers[lifespanReference].Answer;
				if (!string.IsNullOrWhiteSpace(yesNoVar))
					value = (byte)((string.Compare(yesNoVar, "Yes", StringComparison.OrdinalIgnoreCase) == 0) ? 1 : 0);
			}
			return value;
		}
		protected byte? FindAnswerYesNoNA(int lifespanReference, IDictionary<int, EntityFRAAnswer> answers)
		{
			// Matching is exact and case-sensitive: "Yes", "No" and "N/A" give 2, 1 and 0, while
			// "yes" or any other text gives null, just like a missing answer.
			byte? value = null;
			if (answers.ContainsKey(lifespanReference))
			{
				var answerVar = answers[lifespanReference].Answer;
				if (!string.IsNullOrWhiteSpace(answerVar))
					switch (answerVar)
					{
						case "Yes":
                            value = (byte)AnswerYesNoNA.Yes; // 2
							break;
						case "No":
                            value = (byte)AnswerYesNoNA.No; // 1
							break;
						case "N/A":
                            value = (byte)AnswerYesNoNA.NA; // 0
							break;
					}
			}
			return value;
		}
		protected LikelihoodOfFire? FindAnswerLikelihoodOfFire(int lifespanReference, IDictionary<int, EntityFRAAnswer> answers)
		{
			// Only the upper-case words LOW, MEDIUM and HIGH are recognised; "Low" or any other
			// text yields null.
			LikelihoodOfFire? value = null;
			if (answers.ContainsKey(lifespanReference))
			{
				var yesNoVar = answers[lifespanReference].Answer;
				if (!string.IsNullOrWhiteSpace(yesNoVar))
					switch (yesNoVar)
					{
						case "LOW":
							value = LikelihoodOfFire.Low;
							break;
						case "MEDIUM":
                            value = LikelihoodOfFire.Medium;
							break;
						case "HIGH":
							value = LikelihoodOfFire.High;
							break;
					}
			}
			return value;
		}
		protected byte? FindAnswerEvacuationStrategy(int lifespanReference, IDictionary<int, EntityFRAAnswer> answers)
		{
			// Maps the three texts written by ToEvacuationStrategyString back to 0, 1 and 2;
			// anything else gives null.
			byte? value = null;
			if (answers.ContainsKey(lifespanReference))
			{
				var yesNoVar = answers[lifespanReference].Answer;
				if (!string.IsNullOrWhiteSpace(yesNoVar))
					switch (yesNoVar)
					{
						case "Stay put":	// may have a minor problem where you could have a value here rejected by the eCAFR which requires 1-10.
							value = 0;
							break;
						case "Simultaneous evacuation":
							value = 1;
							break;
						case "Other (please specify)":
							value = 2;
							break;
					}
			}
			return value;
		}
		protected ConsequenceOfFire? FindAnswerConsequenceOfFire(int lifespanReference, IDictionary<int, EntityFRAAnswer> answers)
		{
			// Reads the harm phrase into ConsequenceOfFire values 1 to 3; unmatched text gives
			// null.
			ConsequenceOfFire? value = null;
			if (answers.ContainsKey(lifespanReference))
			{
				var yesNoVar = answers[lifespanReference].Answer;
				if (!string.IsNullOrWhiteSpace(yesNoVar))
					switch (yesNoVar)
					{
						case "SLIGHT HARM":
							value = ConsequenceOfFire.Slight;
							break;
						case "MODERATE HARM":
							value = ConsequenceOfFire.Moderate;
							break;
						case "EXTREME HARM":
							value = ConsequenceOfFire.Extreme;
							break;
					}
			}
			return value;
		}
		protected byte? FindAnswerActionPriority(int lifespanReference, IDictionary<int, EntityFRAAnswer> answers)
		{
			// Only TRIVIAL, read as 1, and TOLERABLE, read as 2, are recognised; any other text
			// gives null.
			byte? value = null;
			if (answers.ContainsKey(lifespanReference))
			{
				var yesNoVar = answers[lifespanReference].Answer;
				if (!string.IsNullOrWhiteSpace(yesNoVar))
					switch (yesNoVar)
					{
						case "TOLERABLE":
							value = 2;
							break;
						case "TRIVIAL":
							value = 1;
							break;
					}
			}
			return value;
		}

		/// <summary>
		/// Rebuilds CategoryItems from scratch in a fixed order: six hard-coded groups, then the
		/// PAS+ group, then the Actions group. Calling it again replaces the whole list, which
		/// WriteCommentsAndPhotos relies on before matching comments.
		/// </summary>
		public virtual void GetQuestions()
		{
			// The names passed here must equal the strings tested in GetClassifications exactly,
			// letter case included; a misspelt name yields a group with a heading but no
			// classifications.
			FRAClassificationGroup assessmentDetailsCategory = GetClassifications("Assessment");
			FRAClassificationGroup generalInformationCategory = GetClassifications("General Information");
			FRAClassificationGroup fireHazardsCategory = GetClassifications("Fire Hazards");
			FRAClassificationGroup fireProtectionCategory = GetClassifications("Fire Protection Measures");
			FRAClassificationGroup managementOfFireSafetyCategory = GetClassifications("Management of Fire Safety");
			FRAClassificationGroup assessmentOfFireRiskCategory = GetClassifications("Assessment Of Fire Risk");
			// The dictionary builders enumerate the groups in this order, so questions appear
			// category by category.
			this.CategoryItems = new List<FRAClassificationGroup> 
			{ 
				assessmentDetailsCategory, 
				generalInformationCategory, 
				fireHazardsCategory, 
				fireProtectionCategory, 
				managementOfFireSafetyCategory, 
				assessmentOfFireRiskCategory 
			};

			// Building the PAS+ group loads the shared lookup list on first use.
			var pasClassificationCategory = GetClassifications("PAS+");
			CategoryItems.Add(pasClassificationCategory);

			//needs to be added to the category items for initial setup
			CategoryItems.Add(BuildActionClassification());

		}

		///<Summary> Gets the FRA Classifications </Summary>
		///<param name="category">The name of the category (e.g Assesment, General Information, Fire Hazards etc.)</param>
		public virtual FRAClassificationGroup GetClassifications(string category)
		{
			// Each branch below is a separate if with a case-sensitive Equals, so only the branch
			// matching the category adds classifications, and an unknown name returns just the
			// heading.
			FRAClassificationGroup categoryItem = new FRAClassificationGroup 
			{ 
				CategoryHeading = category, 
			};

            //The order that these are added is important and must be directly in 1-1 mapping with the PAS+ json file.
            //You cannot add in additional classifications to this, or Question Mappings will be misaligned
            if (category.Equals("Assessment"))
			{
				// Each ClassificationNumber is also the argument passed to GetFraQuestions, so the
				// two must stay the same for a classification to get its questions.
				FRAClassification assessmentDetailsClassificationItem = new FRAClassification
				{
					Name = "Assessment Details",
					ClassificationNumber = 0,
					FRAQuestions = GetFraQuestions(0)
				};

				categoryItem.Add(assessmentDetailsClassificationItem);
			}

			if (category.Equals("General Information"))
			{
				FRAClassification premisesClassificationItem = new FRAClassification
				{
					Name = "The Premises",
					ClassificationNumber = 1,
					FRAQuestions = this.GetFraQuestions(1)
				};

				FRAClassification occupantsClassificationItem = new FRAClassification
				{
					Name = "The Occupants",
					ClassificationNumber = 2,
					FRAQuestions = this.GetFraQuestions(2)
				};

				FRAClassification occupantsAtRiskClassificationItem = new FRAClassification
				{
					Name = "Occupants Especially At Risk From Fire",
					ClassificationNumber = 3,
					FRAQuestions = this.GetFraQuestions(3)
				};

				FRAClassification fireLossClassificationItem = new FRAClassification
				{
					Name = "Fire Loss Experience",
					ClassificationNumber = 4,
					FRAQuestions = this.GetFraQuestions(4)
				};

				FRAClassification otherInformationClassificationItem = new FRAClassification
				{
					Name = "Other Relevant Information",
					ClassificationNumber = 5,
					FRAQuestions = this.GetFraQuestions(5)
				};

				FRAClassification fireLegislationClassificationItem = new FRAClassification
				{
					Name = "Relevant Fire Safety Legislation",
					ClassificationNumber = 6,
					FRAQuestions = GetFraQuestions(6)
				};

				// Classifications are added in numeric order 1 to 6, which is the order SelectMany
				// later enumerates them.
				categoryItem.Add(premisesClassificationItem);
				categoryItem.Add(occupantsClassificationItem);
				categoryItem.Add(occupantsAtRiskClassificationItem);
				categoryItem.Add(fireLossClassificationItem);
				categoryItem.Add(otherInformationClassificationItem);
				categoryItem.Add(fireLegislationClassificationItem);
			}

			// This group ends with classification 901, the likelihood rating, whose questions
			// carry ids 16.3 and 16.4 and so follow group 16 in numbering.
			if (category.Equals("Fire Hazards"))
			{
				/// <summary> Classification: Electrical Sources Of Ignition </summary>
				FRAClassification electricalSourcesClassificationItem = new FRAClassification
				{
					Name = "Electrical Sources Of Ignition",
					ClassificationNumber = 7,
					FRAQuestions = this.GetFraQuestions(7)
				};

				///<summary> Classification: Smoking </summary>
				FRAClassification smokingClassificationItem = new FRAClassification
				{
					Name = "Smoking",
					ClassificationNumber = 8,
					FRAQuestions = this.GetFraQuestions(8)
				};

				///<summary> Classification: Arson </summary>
				FRAClassification arsonClassificationItem = new FRAClassification
				{
					Name = "Arson",
					ClassificationNumber = 9,
					FRAQuestions = this.GetFraQuestions(9)
				};

				///<summary> Classification: Portable Heaters And Heating Installations</summary>
				FRAClassification heatingClassificationItem = new FRAClassification
				{
					Name = "Portable Heaters And Heating Installations",
					ClassificationNumber = 10,
					FRAQuestions = this.GetFraQuestions(10)
				};

				///<summary> Classification: Cooking</summary>
				FRAClassification cookingClassificationItem = new FRAClassification
				{
					Name = "Cooking",
					ClassificationNumber = 11,
					FRAQuestions = this.GetFraQuestions(11)
				};

				///<summary> Classification: Lightning</summary>
				FRAClassification lightningClassificationItem = new FRAClassification
				{
					Name = "Lightning",
					ClassificationNumber = 12,
					FRAQuestions = this.GetFraQuestions(12)
				};

				///<summary> Classification: Housekeeping</summary>
				FRAClassification housekeepingClassificationItem = new FRAClassification
				{
					Name = "Housekeeping",
					ClassificationNumber = 13,
					FRAQuestions = this.GetFraQuestions(13)
				};

				///<summary> Classification: Hazards Introduced By Outside Contractors And Building Works</summary>
				FRAClassification contractorsClassificationItem = new FRAClassification
				{
					Name = "Hazards Introduced By Outside Contractors And Building Works",
					ClassificationNumber = 14,
					FRAQuestions = this.GetFraQuestions(14)
				};

				///<summary> Classification: Dangerous Substances</summary>
				FRAClassification dangerousSubstancesClassificationItem = new FRAClassification
				{
					Name = "Dangerous Substances",
					ClassificationNumber = 15,
					FRAQuestions = this.GetFraQuestions(15)
				};

				///<summary> Classification: Other Significant Fire Hazards That Warrant Consideration Including Process Hazards That Impact On General Fire Precautions</summary>
				FRAClassification significantClassificationItem = new FRAClassification
				{
					Name = "Other Significant Fire Hazards That Warrant Consideration Including Process Hazards That Impact On General Fire Precautions",
					ClassificationNumber = 16,
					FRAQuestions = this.GetFraQuestions(16)
				};

				///<summary> Classification: Assessment Of The Likelihood Of Fire</summary>
				FRAClassification likelihoodOfFireClassificationItem = new FRAClassification
				{
					Name = "Assessment Of The Likelihood Of Fire",
					ClassificationNumber = 901,
					FRAQuestions = this.GetFraQuestions(901)
				};

				// The order of these calls sets the enumeration order; 901 is placed last.
				categoryItem.Add(electricalSourcesClassificationItem);
				categoryItem.Add(smokingClassificationItem);
				categoryItem.Add(arsonClassificationItem);
				categoryItem.Add(heatingClassificationItem);
				categoryItem.Add(cookingClassificationItem);
				categoryItem.Add(lightningClassificationItem);
				categoryItem.Add(housekeepingClassificationItem);
				categoryItem.Add(contractorsClassificationItem);
				categoryItem.Add(dangerousSubstancesClassificationItem);
				categoryItem.Add(significantClassificationItem);
				categoryItem.Add(likelihoodOfFireClassificationItem);
			}

			// Covers classifications 17 to 25, all hard-coded.
			if (category.Equals("Fire Protection Measures"))
			{
				///<summary> Classification: Means Of Escape From Fire</summary>
				FRAClassification meansOfEscapeFireClassificationItem = new FRAClassification
				{
					Name = "Means Of Escape From Fire",
					ClassificationNumber = 17,
					FRAQuestions = this.GetFraQuestions(17)
				};

				///<summary> Classification: Measures To Limit Fire Spread And Development</summary>
				FRAClassification fireSpreadClassificationItem = new FRAClassification
				{
					Name = "Measures To Limit Fire Spread And Development",
					ClassificationNumber = 18,
					FRAQuestions = this.GetFraQuestions(18)
				};

				///<summary> Classification: Emergency Escape Lighting</summary>
				FRAClassification lightingClassificationItem = new FRAClassification
				{
					Name = "Emergency Escape Lighting",
					ClassificationNumber = 19,
					FRAQuestions = this.GetFraQuestions(19)
				};

				///<summary> Classification: Fire Safety Signs And Notices</summary>
				FRAClassification safetySignsClassificationItem = new FRAClassification
				{
					Name = "Fire Safety Signs And Notices",
					ClassificationNumber = 20,
					FRAQuestions = this.GetFraQuestions(20)
				};

				///<summary> Classification: Means Of Giving Warning In Case Of Fire</summary>
				FRAClassification warningClassificationItem = new FRAClassification
				{
					Name = "Means Of Giving Warning In Case Of Fire",
					ClassificationNumber = 21,
					FRAQuestions = this.GetFraQuestions(21)
				};

				///<summary> Classification: Manual Fire Extinguishing Appliances </summary>
				FRAClassification manualFireClassificationItem = new FRAClassification
				{
					Name = "Manual Fire Extinguishing Appliances",
					ClassificationNumber = 22,
					FRAQuestions = this.GetFraQuestions(22)
				};

				///<summary> Classification: Relevant Automatic Fire Extinguishing Systems</summary>
				FRAClassification automaticFireSystemsClassificationItem = new FRAClassification
				{
					Name = "Relevant Automatic Fire Extinguishing Systems",
					ClassificationNumber = 23,
					FRAQuestions = this.GetFraQuestions(23)
				};

				///<summary> Classification: Fixed Systems And Equipment</summary>
				FRAClassification fixedSystemsClassificationItem = new FRAClassification
				{
					Name = "Fixed Systems And Equipment",
					ClassificationNumber = 24,
					FRAQuestions = this.GetFraQuestions(24)
				};

				///<summary> Classification: Access Provisions</summary>
				FRAClassification accessClassificationItem = new FRAClassification
				{
					Name = "Access Provisions",
					ClassificationNumber = 25,
					FRAQuestions = this.GetFraQuestions(25)
				};

				categoryItem.Add(meansOfEscapeFireClassificationItem);
				categoryItem.Add(fireSpreadClassificationItem);
				categoryItem.Add(lightingClassificationItem);
				categoryItem.Add(safetySignsClassificationItem);
				categoryItem.Add(warningClassificationItem);
				categoryItem.Add(manualFireClassificationItem);
				categoryItem.Add(automaticFireSystemsClassificationItem);
				categoryItem.Add(fixedSystemsClassificationItem);
				categoryItem.Add(accessClassificationItem);
			}

			// Covers classifications 26 to 32 plus 902, the consequence rating, whose questions
			// are numbered 29.3 and 29.4 although they come last in this group.
			if (category.Equals("Management of Fire Safety"))
			{
				///<summary> Classification: Procedures And Arrangements</summary>
				FRAClassification proceduresClassificationItem = new FRAClassification
				{
					Name = "Procedures And Arrangements",
					ClassificationNumber = 26,
					FRAQuestions = this.GetFraQuestions(26)
				};

				///<summary> Classification: Training And Drills</summary>
				FRAClassification trainingClassificationItem = new FRAClassification
				{
					Name = "Training And Drills",
					ClassificationNumber = 27,
					FRAQuestions = this.GetFraQuestions(27)
				};

				///<summary> Classification: Testing And Maintenance</summary>
				FRAClassification testingClassificationItem = new FRAClassification
				{
					Name = "Testing And Maintenance",
					ClassificationNumber = 28,
					FRAQuestions = this.GetFraQuestions(28)
				};

				///<summary> Classification: Records</summary>
				FRAClassification recordsClassificationItem = new FRAClassification
				{
					Name = "Records",
					ClassificationNumber = 29,
					FRAQuestions = this.GetFraQuestions(29)
				};

				///<summary> Classification: Premises Information Box</summary>
				FRAClassification premisesInfoClassificationItem = new FRAClassification
				{
					Name = "Premises Information Box",
					ClassificationNumber = 30,
					FRAQuestions = this.GetFraQuestions(30)
				};

				///<summary> Classification: Engagement With Residents</summary>
				FRAClassification engagementClassificationItem = new FRAClassification
				{
					Name = "Engagement With Residents",
					ClassificationNumber = 31,
					FRAQuestions = this.GetFraQuestions(31)
				};

				///<summary> Classification: Further Information</summary>
				FRAClassification furtherInfoClassificationItem = new FRAClassification
				{
					Name = "Further Information",
					ClassificationNumber = 32,
					FRAQuestions = this.GetFraQuestions(32)
				};

				///<summary> Classification: Assessment Of Likely Consequence Of Fire</summary>
				FRAClassification consequenceOfFireClassificationItem = new FRAClassification
				{
					Name = "Assessment Of Likely Consequence Of Fire",
					ClassificationNumber = 902,
					FRAQuestions = this.GetFraQuestions(902)
				};

				categoryItem.Add(proceduresClassificationItem);
				categoryItem.Add(trainingClassificationItem);
				categoryItem.Add(testingClassificationItem);
				categoryItem.Add(recordsClassificationItem);
				categoryItem.Add(premisesInfoClassificationItem);
				categoryItem.Add(engagementClassificationItem);
				categoryItem.Add(furtherInfoClassificationItem);
				categoryItem.Add(consequenceOfFireClassificationItem);
			}

			// Holds the single classification 2001, whose only question is the free-text fire risk
			// comment under code 9100017.
			if (category.Equals("Assessment Of Fire Risk"))
			{
				///<summary> Classification: Assessment Of Fire Risk</summary>
				FRAClassification assessmentOfFireRiskClassificationItem = new FRAClassification
				{
					Name = "Assessment Of Fire Risk",
					ClassificationNumber = 2001,
					FRAQuestions = this.GetFraQuestions(2001)
				};

				categoryItem.Add(assessmentOfFireRiskClassificationItem);
			}

			// The PAS+ group receives one general classification and then one per named lookup
			// classification, in the order GetPASClassifications returns them.
			if (category.Equals("PAS+"))
			{
				foreach (FRAClassification classificationItem in GetPASClassifications())
				{
					categoryItem.Add(classificationItem);
				}
			}

			return categoryItem;
		}
		/// <summary>
		/// Builds the PAS+ classifications from the shared lookup list: one "General PAS+" item for
		/// questions without a classification, then one item per distinct classification name.
		/// </summary>
		private List<FRAClassification> GetPASClassifications()
		{
			var categoryItemsList = new List<FRAClassification> { };
			var questionsFromDatabase = new List<EntityLookupFRAQuestion>();
			// The cache is filled only while null or empty, and only rows with IsDeleted = 0 are
			// read; this must happen before GetFraQuestions(999) below, which reads the list
			// directly.
			if (LookupFRAQuestions == null || LookupFRAQuestions.Count == 0)
			{
				var databaseAccess = LifespanSimpleDatabaseAccess.Create();
				LookupFRAQuestions = databaseAccess.ReadIntoList<EntityLookupFRAQuestion>("SELECT * FROM LookupFRAQuestions WHERE IsDeleted = 0 ").ToList();
			}
			// GroupBy keeps the order in which each classification name first appears in the
			// lookup list, so the numbering below follows the table's row order.
			var distinctClassifications = LookupFRAQuestions.GroupBy(q => q.Classification).Distinct();
            // Classification 999 routes to the case in GetFraQuestions that collects lookup
            // questions with a null classification.
            FRAClassification generalClassificationItem = new FRAClassification
            {
                Name = "General PAS+",
                ClassificationNumber = 999,
                FRAQuestions = this.GetFraQuestions(999)
            };
            categoryItemsList.Add(generalClassificationItem);

            // The postfix increment hands out the current value first, so the first named group
            // gets 999 and the next 1000.
            short classificationCounter = 999;
			foreach (var classification in distinctClassifications)
			{
				// The group of questions with a null classification is skipped here because the
				// general item above already holds them.
				if (classification.FirstOrDefault().Classification != null)
				{
					var classificationItem = new FRAClassification
					{
						Name = classification.FirstOrDefault().Classification,
						ClassificationNumber = classificationCounter++,
						FRAQuestions = GetPASFraQuestions(classification.FirstOrDefault().Classification)
					};
					categoryItemsList.Add(classificationItem);
				}
			}

			return categoryItemsList;
		}

		///<Summary> This builds the actions </Summary>
		public virtual FRAClassificationGroup BuildActionClassification()
		{
			// Actions group with classifications 1001 and 1002, built in code rather than through
			// GetFraQuestions.
			FRAClassificationGroup categoryItem = new FRAClassificationGroup { CategoryHeading = "Actions" };
			categoryItem.Add(new FRAClassification("Action Review", 1001));
			categoryItem.Add(new FRAClassification("Outstanding Actions", 1002));
			// categoryItem[0] is Action Review, the first one added, so both questions go there
			// and Outstanding Actions gets none; codes 9100018 and 9100019 are the ones
			// ToTransferObject reads into ActionPlanTargetLevel and ActionPlanAdditionalComments.
			categoryItem[0].FRAQuestions.Add(new FRAQuestion { LifespanReferenceCode = 9100018, QuestionId = "A.1", QuestionText = "It is considered that the above actions should be implemented in order to reduce fire risk to, or maintain it at, the following level", DataType = QuestionDataType.TARGETPRIORITY, AllowComments = false });
			categoryItem[0].FRAQuestions.Add(new FRAQuestion { LifespanReferenceCode = 9100019, QuestionId = "A.2", QuestionText = "Additional comments", DataType = QuestionDataType.TEXT, AllowComments = false });
			return categoryItem;
		}

		/// <summary>
		/// Returns the hard-coded questions for a classification number, or an empty array for a
		/// number without a case, while 999 reads the shared lookup list instead. Each
		/// LifespanReferenceCode is the key under which the answer row is stored by WriteAnswers
		/// and read back by ToTransferObject.
		/// </summary>
		public virtual FRAQuestion[] GetFraQuestions(int classificationId)
		{
			List<FRAQuestion> fraQuestionItemsList = new List<FRAQuestion> { };
			switch (classificationId)
			{
				case 0:	///<summary> Classification: Assessment Details</summary>
					
			        // The FRA type answer is stored as "Type 1" to "Type 4"; ToTransferObject
			        // turns it into a number with GetFRATypeInt and WriteAnswers turns it back
			        // with GetFRATypeString.
			        fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100001,
						QuestionId = "1",
						QuestionText = "FRA type",
						DataType = QuestionDataType.FRATYPE,
						AllowComments = false
					});

					// Questions 2 to 7, codes 9100002 to 9100007, are plain text read and written
					// without conversion as AssessorName, ConsultantName, ResponsiblePerson,
					// LandlordName, ManagingAgentName and PersonsConsulted.
					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100002,
						QuestionId = "2",
						QuestionText = "Name of assessor",
						DataType = QuestionDataType.TEXTSINGLELINE,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100003,
						QuestionId = "3",
						QuestionText = "Name of consultant",
						DataType = QuestionDataType.TEXTSINGLELINE,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100004,
						QuestionId = "4",
						QuestionText = "Responsible person",
						DataType = QuestionDataType.TEXTSINGLELINE,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100005,
						QuestionId = "5",
						QuestionText = "Name of landlord",
						DataType = QuestionDataType.TEXTSINGLELINE,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100006,
						QuestionId = "6",
						QuestionText = "Name of managing agent",
						DataType = QuestionDataType.TEXTSINGLELINE,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100007,
						QuestionId = "7",
						QuestionText = "Person(s) consulted",
						DataType = QuestionDataType.TEXT,
						AllowComments = false
					});

					// The three DATE questions, codes 9100008 to 9100010, are stored as yyyy-MM-dd
					// text; the assessment date under 9100008 is also the one ReadAssessmentDate
					// uses for version 3 or when no version is found.
					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100008,
						QuestionId = "8",
						QuestionText = "Date of assessment",
						DataType = QuestionDataType.DATE,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100009,
						QuestionId = "9",
						QuestionText = "Date of previous assessment",
						DataType = QuestionDataType.DATE,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100010,
						QuestionId = "10",
						QuestionText = "Suggested date of review",
						DataType = QuestionDataType.DATE,
						AllowComments = false
					});

					// Questions 11 to 16 are free text mapped to AssessorQualifications through
					// AlterationsSince in the transfer object.
					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100011,
						QuestionId = "11",
						QuestionText = "Assessor qualifications",
						DataType = QuestionDataType.TEXT,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100012,
						QuestionId = "12",
						QuestionText = "Flats that have been inspected",
						DataType = QuestionDataType.TEXT,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100013,
						QuestionId = "13",
						QuestionText = "Areas of building to which access was not available",
						DataType = QuestionDataType.TEXT,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100014,
						QuestionId = "14",
						QuestionText = "Code of practice the building was built to",
						DataType = QuestionDataType.TEXT,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100015,
						QuestionId = "15",
						QuestionText = "How has FRA been completed, equipment used etc.",
						DataType = QuestionDataType.TEXT,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100016,
						QuestionId = "16",
						QuestionText = "Changes or alterations to building since construction or last FRA",
						DataType = QuestionDataType.TEXT,
						AllowComments = false
					});

					break;

				case 1:	///<summary> General Information: The Premises </summary>
					
                    // NUMERIC questions here are read with FindAnswerNumeric, so an answer must
                    // fit in a short to be exported.
                    fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100107,
						QuestionId = "1.1a",
						QuestionText = "Number of Floors at ground level and above",
						DataType = QuestionDataType.NUMERIC,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100108,
						QuestionId = "1.1b",
						QuestionText = "Number of Floors entirely below ground level",
						DataType = QuestionDataType.NUMERIC,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100109,
						QuestionId = "1.1c",
						QuestionText = "Floors on which car parking is provided",
						DataType = QuestionDataType.NUMERIC,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100110,
						QuestionId = "1.2",
						QuestionText = "Number of flats",
						DataType = QuestionDataType.NUMERIC,
						AllowComments = false
					});

					// Questions 1.3 and 1.4 are text, so they skip numeric parsing although their
					// codes 9100103 and 9100104 sit next to numeric ones.
					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100103,
						QuestionId = "1.3",
						QuestionText = "Details of the Construction",
						DataType = QuestionDataType.TEXT,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100104,
						QuestionId = "1.4",
						QuestionText = "Use of premises",
						DataType = QuestionDataType.TEXT,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100111,
						QuestionId = "1.5",
						QuestionText = "Number of Staircases",
						DataType = QuestionDataType.NUMERIC,
						AllowComments = false
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100112,
						QuestionId = "1.6",
						QuestionText = "Number of Lifts",
						DataType = QuestionDataType.NUMERIC,
						AllowComments = false
					});

					break;

				case 2: ///<summary> General Information: The Occupants</summary>

					// Occupant counts are NUMERIC and go through FindAnswerNumeric, so a count
					// above 32767 would export as null.
					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100202,
						QuestionId = "2.1",
						QuestionText = "Approximate number of employees at any one time",
						DataType = QuestionDataType.NUMERIC
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100203,
						QuestionId = "2.2",
						QuestionText = "Approximate maximum number of residents and visitors at any one time",
						DataType = QuestionDataType.NUMERIC
					});

					break;

				case 3:	///<summary> General Information: Occupants Especially At Risk From Fire </summary>
					
                    // These BOOLEAN questions are read with FindAnswerYesNo and written with
                    // ToYesNoString; their codes are 9100301, 9100303 and 9100305.
                    fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100301,
						QuestionId = "3.1",
						QuestionText = "Is there any sleeping accommodation on the premises?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100303,
						QuestionId = "3.2",
						QuestionText = "Are there any persons in the building who are in an isolated location or working alone?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100305,
						QuestionId = "3.3",
						QuestionText = "Are there any other persons on the premises who are unable to react quickly to an emergency as a result of their physical or mental state?",
						DataType = QuestionDataType.BOOLEAN
					});
					break;

				case 4:	///<summary> General Information: Fire Loss Experience</summary>
					
                    // A single yes/no question, exported as GI_4_1.
                    fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100401,
						QuestionId = "4.1",
						QuestionText = "Have there been any recorded incidents of fires on the premises in recent years?",
						DataType = QuestionDataType.BOOLEAN
					});
					break;

				case 5:	///<summary> General Information: Other Relevant Information</summary> 
					
                    // A single yes/no question, exported as GI_5_1.
                    fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100501,
						QuestionId = "5.1",
						QuestionText = "Is there any other relevant information that might have a bearing on fire risk in the building or; may affect the validity of this fire risk assessment?",
						DataType = QuestionDataType.BOOLEAN
					});
					break;

				case 6:	///<summary> General Information: Fire Safety Legislation</summary>
					
                    // The legislation entries are text, except 6.5, the only yes/no question in
                    // this classification.
                    fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100601,
						QuestionId = "6.1",
						QuestionText = "The following fire safety legislation applies to these premises",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100602,
						QuestionId = "6.2",
						QuestionText = "Name(s) of Enforcing Authority",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100603,
						QuestionId = "6.3",
						QuestionText = "Other legislation",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100606,
						QuestionId = "6.4",
						QuestionText = "The legislation to which 6.3 makes reference is enforced by",
						DataType = QuestionDataType.TEXT
					});

					// Question 6.5 uses code 9100604 although it follows 6.4 at 9100606; the
					// export and import mappings use the same pairing.
					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100604,
						QuestionId = "6.5",
						QuestionText = "Are there any outstanding alterations, enforcement or prohibition notices served on the premises?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100605,
						QuestionId = "6.6",
						QuestionText = "General Comments",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 7:	///<summary> Fire Hazards: Electrical Sources Of Ignition</summary>

					// Question 7.1 is BOOLEAN and exported as 1 or 0, while 7.2a and 7.2b are
					// NULLABLEBOOLEAN and carry the N/A value through AnswerYesNoNA.
					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100701,
						QuestionId = "7.1",
						QuestionText = "Have reasonable measures been taken to prevent fires of electrical origin?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100702,
						QuestionId = "7.2a",
						QuestionText = "Have fixed installation(s) been periodically inspected and tested?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100703,
						QuestionId = "7.2b",
						QuestionText = "Have portable appliances been tested?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					// The comment field uses code 9100706, not the next number after 9100703.
					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9100706,
						QuestionId = "7.3",
						QuestionText = "Comments and hazards observed",
						DataType = QuestionDataType.TEXT
					});
					break;


				case 8: //<summary>Group 8 Smoking </summary>

					// Question 8.1 is plain yes/no, while 8.2a to 8.2c below allow N/A.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9100801,
						QuestionId = "8.1",
						QuestionText = "Have reasonable measures been taken to prevent fires as a result of smoking?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9100803,
						QuestionId = "8.2a",
						QuestionText = "Is smoking prohibited in appropriate areas?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9100804,
						QuestionId = "8.2b",
						QuestionText = "Are there suitable arrangements for those who wish to smoke?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9100805,
						QuestionId = "8.2c",
						QuestionText = "Is the 'smoking policy' being observed?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					// Question 8.2d is BOOLEAN, unlike the three before it, and its code 9100807
					// is higher than that of the comment field 8.3 at 9100806.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9100807,
						QuestionId = "8.2d",
						QuestionText = "Are 'No Smoking' signs provided in the common areas?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9100806,
						QuestionId = "8.3",
						QuestionText = "Comments and hazards observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 9: //<summary>Group 9 Arson </summary>

					// Both arson questions are plain yes/no, exported through FindAnswerYesNo.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9100901,
						QuestionId = "9.1",
						QuestionText = "Does basic security against arson by outsiders appear reasonable?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9100902,
						QuestionId = "9.2",
						QuestionText = "Is there an absence of unnecessary fire load in close proximity to the premises or available for ignition by outsiders?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9100903,
						QuestionId = "9.3",
						QuestionText = "Comments and hazards observed",
						DataType = QuestionDataType.TEXT
					});
					break;


				case 10: //<summary>Group 10 Portable Heaters And Heating Installations </summary>

					// Codes 9101001 and 9101004 are not consecutive; FH_10_1 and FH_10_2 use these
					// exact values.
					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9101001,
						QuestionId = "10.1",
						QuestionText = "Is the use of portable heaters avoided as far as practicable?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9101004,
						QuestionId = "10.2",
						QuestionText = "Are fixed heating installations subject to regular maintenance?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion
					{
						LifespanReferenceCode = 9101005,
						QuestionId = "10.3",
						QuestionText = "Comments and hazards observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 11: //<summary>Group 11 Cooking </summary>

					// Cooking has one N/A-capable question and one comment field.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101101,
						QuestionId = "11.1",
						QuestionText = "Are reasonable measures taken to prevent fires as a result of cooking?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101104,
						QuestionId = "11.2",
						QuestionText = "Comments and hazards observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 12: //<summary>Group 12 Lightning </summary>

					// Lightning protection is plain yes/no, so an answer of N/A would be exported
					// as 0.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101201,
						QuestionId = "12.1",
						QuestionText = "Do the premises have a lightning protection system?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101202,
						QuestionId = "12.2",
						QuestionText = "Comments and hazards observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 13: //<summary>Group 13 Housekeeping </summary>

					// Three plain yes/no questions are followed by one N/A-capable question, 13.2c
					// at 9101307.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101301,
						QuestionId = "13.1",
						QuestionText = "Is the standard of housekeeping adequate?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101302,
						QuestionId = "13.2a",
						QuestionText = "Are combustible materials separated from ignition sources?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101303,
						QuestionId = "13.2b",
						QuestionText = "Avoidance of unnecessary accumulation of combustible materials or waste?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101307,
						QuestionId = "13.2c",
						QuestionText = "Are gas and electricity intake/meter cupboards adequately secured and kept clear of combustible materials?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101304,
						QuestionId = "13.3",
						QuestionText = "Comments and hazards observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 14: //<summary>Group 14 Hazards Introduced By Outside Contractors And Building Works </summary>

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101402,
						QuestionId = "14.1",
						QuestionText = "Is there satisfactory control over works carried out in the building by outside contractors (including \"hot work\" permits)?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101404,
						QuestionId = "14.2",
						QuestionText = "Comments and hazards observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 15: //<summary>Group 15 Dangerous Substances </summary>

					// Question 15.1 is code 9101503, while its comment field 15.2 is 9101502,
					// lower than the question's own code.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101503,
						QuestionId = "15.1",
						QuestionText = "Are the general fire precautions adequate to address the hazards associated with dangerous substances used or stored within the premises?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101502,
						QuestionId = "15.2",
						QuestionText = "Comments",
						DataType = QuestionDataType.TEXT
					});

					break;

				case 16: //<summary>Group 16 Other Significant Fire Hazards That Warrant Consideration Including Process Hazards That Impact On General Fire Precautions </summary>

					// Question 16.1 is BOOLEAN and also carries CommentsMandatory.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101601,
						QuestionId = "16.1",
						QuestionText = "Are there any other significant fire hazards that warrant consideration including process hazards that impact on general fire precautions?",
						DataType = QuestionDataType.BOOLEAN,
						CommentsMandatory = true
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101602,
						QuestionId = "16.2",
						QuestionText = "Comments and deficiencies observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 901: //<summary>Assessment Of The Likelihood Of Fire</summary>

					// LIKELIHOOD_RATING answers are the words LOW, MEDIUM and HIGH listed in the
					// help text and parsed by FindAnswerLikelihoodOfFire; comments are switched
					// off for this question.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101603,
						QuestionId = "16.3",
						QuestionText = "Taking into account the fire prevention measures observed at the time of assessment, it is considered that the hazard from fire (likelihood of fire) at the premises is: ",
						DataType = QuestionDataType.LIKELIHOOD_RATING,
						AllowComments = false,
						ShowHelpText = @"
GUIDANCE: This will be based on the findings of step 2 (hazard identification) and any relevant information obtained in step 1.

In this context, a definition of the above terms are as follows:

LOW: Unusually low likelihood of fire as a result of negligible potential sources of ignition

MEDIUM: Normal fire hazards (e.g. potential ignition sources) for this type of occupancy, with fire hazards generally subject to appropriate controls

HIGH: Lack of adequate controls applied to one or more significant fire hazards such as to result in significant increase in likelihood of fire
"
					});

					// Free text exported as LikelihoodOfFireAdditionalComments.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101604,
						QuestionId = "16.4",
						QuestionText = "Additional comments ",
						DataType = QuestionDataType.TEXT,
						AllowComments = false,
					});

					break;

				case 17: //<summary>Group 17 Means Of Escape From Fire </summary>

					// Group 17 has one BOOLEAN question, sixteen NULLABLEBOOLEAN ones lettered a
					// to p, and one text field; the letters do not follow code order, so codes
					// must be matched one by one against the FP_17_2 fields.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101701,
						QuestionId = "17.1",
						QuestionText = "Is the design and maintenance of the means of escape considered adequate?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101708,
						QuestionId = "17.2a",
						QuestionText = "Are travel distances considered reasonable where there is single direction escape?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101709,
						QuestionId = "17.2b",
						QuestionText = "Are travel distances considered reasonable where there are alternative means of escape?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101703,
						QuestionId = "17.2c",
						QuestionText = "Is there an adequate provision of exits?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101705,
						QuestionId = "17.2d",
						QuestionText = "Do fire exits open in the direction of escape where necessary?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101707,
						QuestionId = "17.2e",
						QuestionText = "Is there a satisfactory means for securing exits?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101716,
						QuestionId = "17.2f",
						QuestionText = "Is the fire-resisting construction (including any glazing) protecting escape routes and staircases of a suitable standard and maintained in sound condition?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101717,
						QuestionId = "17.2g",
						QuestionText = "Is the fire resistance of doors to staircases and the common areas considered adequate, and are the doors maintained in sound condition?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101718,
						QuestionId = "17.2h",
						QuestionText = "Are suitable self-closing devices fitted to doors in the common areas?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101719,
						QuestionId = "17.2i",
						QuestionText = "Is the fire resistance of doors to meter cupboards/store rooms/plant rooms in the common areas considered adequate, and are they adequately secured and/or fitted with suitable self-closing devices?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101720,
						QuestionId = "17.2j",
						QuestionText = "Is the fire resistance of flat entrance doors considered adequate, and are doors maintained in sound condition?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});


					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101721,
						QuestionId = "17.2k",
						QuestionText = "Are suitable self-closing devices fitted to flat entrance doors and, where fitted, maintained in good working order?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101710,
						QuestionId = "17.2l",
						QuestionText = "Are there adequate smoke control provisions to protect the common escape routes, where necessary?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101712,
						QuestionId = "17.2m",
						QuestionText = "Are escape routes unobstructed?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101722,
						QuestionId = "17.2n",
						QuestionText = "Are exits easily and immediately openable where necessary?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101714,
						QuestionId = "17.2o",
						QuestionText = "Is the building provided with reasonable arrangements for means of escape for disabled persons?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101713,
						QuestionId = "17.2p",
						QuestionText = "Are escape Routes adequately ventilated where necessary?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101715,
						QuestionId = "17.3",
						QuestionText = "Comments and deficiencies observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 18: //<summary>Group 18 Measures To Limit Fire Spread And Development </summary>

					// Questions 18.1a and 18.1b are plain yes/no, while 18.1c, 18.1d and 18.2
					// allow N/A, matching FindAnswerYesNo and FindAnswerYesNoNA in the export.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101801,
						QuestionId = "18.1a",
						QuestionText = "Fire separation and/or compartmentation of a reasonable standard?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101802,
						QuestionId = "18.1b",
						QuestionText = "Reasonable limitation of linings that might promote fire spread (internal finishes and external wall systems including insulation)? ",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101805,
						QuestionId = "18.1c",
						QuestionText = "As far as can reasonably be ascertained, reasonable fire separation within any roof space?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101806,
						QuestionId = "18.1d",
						QuestionText = "Adequately fire protected service risers and/or ducts in common areas, that will restrict the spread of fire and smoke?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101803,
						QuestionId = "18.2",
						QuestionText = "As far as can reasonably be ascertained, are fire dampers provided as necessary to protect critical means of escape against the passage of fire, smoke and combustion products in the early stages of a fire?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101804,
						QuestionId = "18.3",
						QuestionText = "Comments and deficiencies observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 19: //<summary>Group 19 Emergency Escape Lighting </summary>

					// A single N/A-capable question plus a comment field, exported as FP_19_1 and
					// FP_19_2.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101901,
						QuestionId = "19.1",
						QuestionText = "There is a reasonable standard of emergency escape lighting installed throughout the premises?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9101902,
						QuestionId = "19.2",
						QuestionText = "Comments and deficiencies observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 20: //<summary>Group 20 Fire Safety Signs And Notices </summary>

					// The same pattern as emergency lighting, exported as FP_20_1 and FP_20_2.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102001,
						QuestionId = "20.1",
						QuestionText = "There is a reasonable standard of fire safety signs and notices provided throughout the premises?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102002,
						QuestionId = "20.2",
						QuestionText = "Comments and deficiencies observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 21: //<summary>Group 21 Means Of Giving Warning In Case Of Fire </summary>

					// All four warning questions allow N/A and are marked CommentsMandatory.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102106,
						QuestionId = "21.1",
						QuestionText = "Is a reasonable fire detection and fire alarm system provided in the common areas, where necessary?",
						DataType = QuestionDataType.NULLABLEBOOLEAN,
						CommentsMandatory = true
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102107,
						QuestionId = "21.2",
						QuestionText = "If there is a communal fire detection and fire alarm system, does it extend into the dwellings?",
						DataType = QuestionDataType.NULLABLEBOOLEAN,
						CommentsMandatory = true
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102108,
						QuestionId = "21.3",
						QuestionText = "Where appropriate, has a fire alarm zone plan been provided?",
						DataType = QuestionDataType.NULLABLEBOOLEAN,
						CommentsMandatory = true
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102109,
						QuestionId = "21.4",
						QuestionText = "Where appropriate, are there adequate arrangements for silencing and resetting an alarm condition?",
						DataType = QuestionDataType.NULLABLEBOOLEAN,
						CommentsMandatory = true
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102105,
						QuestionId = "21.5",
						QuestionText = "Comments and deficiencies observed",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102110,
						QuestionId = "21.6",
						QuestionText = "Relevant information on false alarm experience (if known)",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 22: //<summary>Group 22 Manual Fire Extinguishing Appliances </summary>

					// Both extinguisher questions allow N/A.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102201,
						QuestionId = "22.1",
						QuestionText = "Reasonable provision of portable fire extinguishers (type and number)?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102202,
						QuestionId = "22.2",
						QuestionText = "Are all fire extinguishers readily accessible?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102204,
						QuestionId = "22.3",
						QuestionText = "Comments and deficiencies observed",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 23: //<summary>Group 23 Relevant Automatic Fire Extinguishing Systems </summary>

					// Group 23 has only text questions, so its answers pass through unconverted.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102301,
						QuestionId = "23.1",
						QuestionText = "Automatic fire extinguishing systems that are relevant to life safety and this risk assessment (as opposed purely to property protection)",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102302,
						QuestionId = "23.2",
						QuestionText = "Comments",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 24: //<summary>Group 24 Fixed Systems And Equipment </summary>

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102401,
						QuestionId = "24.1",
						QuestionText = "Fixed systems and equipment that are relevant to the safety of fire fighters",
						DataType = QuestionDataType.TEXT
					});

					// Question 24.2 at 9102403 sits between the text fields 9102401 and 9102402 in
					// question order.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102403,
						QuestionId = "24.2",
						QuestionText = "Are there appropriately sited facilities for electrical isolation of any photovoltaic (PV) cells, with appropriate signage, to assist the fire and rescue service?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102402,
						QuestionId = "24.3",
						QuestionText = "Comments",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 25: //<summary>Group 25 Access Provisions </summary>

					// A single free-text question, exported as FP_25_1.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102501,
						QuestionId = "25.1",
						QuestionText = "What is the access capability of the local fire and rescue service to attend, control and extinguish a fire at the premises?",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 26: //<summary>Group 26 Procedures And Arrangements </summary>

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102602,
						QuestionId = "26.1",
						QuestionText = "Are competent person(s) appointed to assist in undertaking the preventative and protective measures (i.e. relevant general fire precautions)?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102601,
						QuestionId = "26.2",
						QuestionText = "Fire safety is managed by",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102603,
						QuestionId = "26.3",
						QuestionText = "Is there a suitable record of the fire safety arrangements?",
						DataType = QuestionDataType.BOOLEAN
					});

					// EVACUATIONSTRATEGY answers are one of the three texts handled by
					// FindAnswerEvacuationStrategy and ToEvacuationStrategyString.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102616,
						QuestionId = "26.4",
						QuestionText = "What is the evacuation strategy?",
						DataType = QuestionDataType.EVACUATIONSTRATEGY
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102604,
						QuestionId = "26.5",
						QuestionText = "Are appropriate fire procedures in place?",
						DataType = QuestionDataType.BOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102615,
						QuestionId = "26.6",
						QuestionText = "Are routine in-house inspections of fire precautions undertaken (e.g. in the course of health and safety inspections)?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});
					break;

				case 27: //<summary>Group 27 Training And Drills </summary>

					// Both training questions allow N/A; the observations text uses code 9102712.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102701,
						QuestionId = "27.1",
						QuestionText = "Are all staff given adequate fire safety instruction and training on induction?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102720,
						QuestionId = "27.2",
						QuestionText = "When the employees of another employer work in the premises, is appropriate information on fire risks and fire safety measures provided?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102712,
						QuestionId = "27.3",
						QuestionText = "Observations",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 28: //<summary>Group 28 Testing And Maintenance </summary>

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102801,
						QuestionId = "28.1",
						QuestionText = "Is the workplace itself adequately maintained in order to avoid certain fire hazards?",
						DataType = QuestionDataType.BOOLEAN
					});

					// Question 28.1a is a TEXT question exported as FS_28_1_Observations, not a
					// yes/no part of 28.1.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102802,
						QuestionId = "28.1a",
						QuestionText = "Observations",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102804,
						QuestionId = "28.2",
						QuestionText = "Is weekly testing and periodic servicing of the fire detection and fire alarm system undertaken?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102805,
						QuestionId = "28.3",
						QuestionText = "Are monthly and annual testing routines in place for the emergency escape lighting?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102806,
						QuestionId = "28.4",
						QuestionText = "Is annual maintenance of fire extinguishing appliances undertaken?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102808,
						QuestionId = "28.5",
						QuestionText = "Are six-monthly inspection and annual testing of rising mains undertaken?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102809,
						QuestionId = "28.6",
						QuestionText = "Are weekly and monthly testing, six-monthly inspection, and annual inspection and testing undertaken of lift(s) provided for use by firefighters or evacuation of disabled people (evacuation lifts)?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102814,
						QuestionId = "28.7",
						QuestionText = "Other relevant inspections or tests:",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 29: //<summary>Group 29 Records </summary>

					// The records questions 29.1a to 29.1c allow N/A; their codes 9102903 to
					// 9102905 sit next to 9102907 and 9102908, which the consequence rating in
					// classification 902 uses.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102903,
						QuestionId = "29.1a",
						QuestionText = "Fire alarm tests?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102904,
						QuestionId = "29.1b",
						QuestionText = "Emergency escape lighting tests?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102905,
						QuestionId = "29.1c",
						QuestionText = "Maintenance and testing of other fire protection systems?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102906,
						QuestionId = "29.2",
						QuestionText = "Comments",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 30: //<summary>Group 30 Premises Information Box </summary>

					// Both premises information box questions allow N/A.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103001,
						QuestionId = "30.1",
						QuestionText = "Is there a suitably located premises information box for the fire and rescue service?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103002,
						QuestionId = "30.2",
						QuestionText = "Are there arrangements to keep the premises information box up to date?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103003,
						QuestionId = "30.3",
						QuestionText = "Comments",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 31: //<summary>Group 31 Engagement With Residents </summary>

					// Both engagement questions allow N/A.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103101,
						QuestionId = "31.1",
						QuestionText = "Has information on fire procedures been disseminated to residents?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103102,
						QuestionId = "31.2",
						QuestionText = "Is fire safety information disseminated to residents?",
						DataType = QuestionDataType.NULLABLEBOOLEAN
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103103,
						QuestionId = "31.3",
						QuestionText = "Comments",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 32: //<summary>Group 32 Further Information </summary>

					// All ten further-information entries are TEXT even where they are worded as
					// yes/no questions, so they are exported as raw strings.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103201,
						QuestionId = "32.1",
						QuestionText = "Recommended Interim Measures",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103202,
						QuestionId = "32.2",
						QuestionText = "Is there a fire lift available?",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103203,
						QuestionId = "32.3",
						QuestionText = "Is there a passenger lift with a fire fighter’s override?",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103204,
						QuestionId = "32.4",
						QuestionText = "Is there a fireman’s key entry into the building?",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103205,
						QuestionId = "32.5",
						QuestionText = "Are you confident that paint finishes to stairways are fire resistant?",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103206,
						QuestionId = "32.6",
						QuestionText = "Is access to bin rooms managed effectively?",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103207,
						QuestionId = "32.7",
						QuestionText = "Has consideration been given to empty properties?",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103208,
						QuestionId = "32.8",
						QuestionText = "Is there evidence of inappropriate alterations by residents?",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103209,
						QuestionId = "32.9",
						QuestionText = "Do all escape routes lead to a place of safety?",
						DataType = QuestionDataType.TEXT
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9103210,
						QuestionId = "32.10",
						QuestionText = "Are floor indicators present and legible, including in stairwells?",
						DataType = QuestionDataType.TEXT
					});
					break;

				case 902: //<summary>Assessment Of Likely Consequence Of Fire</summary>

					// The consequence rating uses question ids 29.3 and 29.4 although it lives in
					// classification 902; CONSEQUENCE_RATING answers are the three harm phrases
					// parsed by FindAnswerConsequenceOfFire.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102907,
						QuestionId = "29.3",
						QuestionText = "Assessment of likely consequence of fire",
						DataType = QuestionDataType.CONSEQUENCE_RATING,
						AllowComments = false,
						ShowHelpText = @"
GUIDANCE: This assessment is principally based on the fire risk assessor’s findings in step four and five but will take account of information obtained in the first step. 

In this context, a definition of the above terms are as follows:

SLIGHT HARM: Outbreak of fire unlikely to result in serious injury or death of any occupant (other than an occupant sleeping in a room in which a fire occurs.

MODERATE HARM: Outbreak of fire could foreseeably result in injury (including serious injury) of one or more occupants, but is unlikely to involve multiple fatalities.

EXTREME HARM: Significant potential for serious injury or death of one or more occupants.
"
					});

					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9102908,
						QuestionId = "29.4",
						QuestionText = "Additional comments",
						DataType = QuestionDataType.TEXT,
						AllowComments = false
					});
					break;

				case 2001:

					// The free-text risk comment has id "C." and code 9100017, exported as
					// FireRiskAdditionalComments.
					fraQuestionItemsList.Add(new FRAQuestion()
					{
						LifespanReferenceCode = 9100017,
						QuestionId = "C.",
						QuestionText = "Additional comments",
						DataType = QuestionDataType.TEXT,
						AllowComments = false
					});
					break;

				case 999: ///<summary> Classification: General</summary>

					// LookupFRAQuestions must already be filled, as GetPASClassifications does
					// before calling this. Each lookup DataType number is cast straight to
					// QuestionDataType, and unlike GetPASFraQuestions this case leaves
					// AllowComments unset.
					foreach (var question in LookupFRAQuestions.Where(q => q.Classification == null))
					{
						fraQuestionItemsList.Add(new FRAQuestion
						{
							LifespanReferenceCode = question.QuestionRef,
							QuestionId = question.QuestionNumber,
							QuestionText = question.QuestionText,
							DataType = (QuestionDataType)question.DataType
						});
					}
					break;

			}
			// Each call builds new FRAQuestion objects, so a rebuilt catalogue never shares
			// question instances with an earlier one.
			return fraQuestionItemsList.ToArray();
		}

		/// <summary>
		/// Static because it reads only the shared lookup list; it returns the questions for one
		/// classification name in list order, all with comments allowed.
		/// </summary>
		private static FRAQuestion[] GetPASFraQuestions(string classification)
		{
			List<FRAQuestion> fraQuestionItemsList = new List<FRAQuestion> { };
			foreach (var question in LookupFRAQuestions.Where(q => q.Classification == classification))
			{
				fraQuestionItemsList.Add(new FRAQuestion()
				{
					LifespanReferenceCode = question.QuestionRef,
					QuestionId = question.QuestionNumber,
					QuestionText = question.QuestionText,
					DataType = (QuestionDataType)question.DataType,
					AllowComments = true
				});
			}
			return fraQuestionItemsList.ToArray();
		}

		private List<TransferFRA2020_2.CustomAnswer> GetCustomAnswers(Dictionary<int, EntityFRAAnswer> fraAnswersLookup)
		{
			// Called for its side effect of loading LookupFRAQuestions when needed; the
			// classifications it builds are discarded.
			GetPASClassifications();
			List<TransferFRA2020_2.CustomAnswer> results = new List<TransferFRA2020_2.CustomAnswer>();
			// Every lookup question is checked, general and named alike, so each saved PAS+ answer
			// is sent once; questions with no saved answer are left out.
			foreach (var question in LookupFRAQuestions)
			{
				TransferFRA2020_2.CustomAnswer tempAnswer = new TransferFRA2020_2.CustomAnswer();
				tempAnswer.PropertyId = this.Property.Id;
				EntityFRAAnswer entityAnswer;
				// TryGetValue leaves entityAnswer null when the reference is missing, which the
				// check below treats as no answer.
				fraAnswersLookup.TryGetValue(question.QuestionRef, out entityAnswer);
				if (entityAnswer != null)
				{
					tempAnswer.Answer = entityAnswer.Answer;
					tempAnswer.QuestionRef = question.QuestionRef;
					results.Add(tempAnswer);
				}
			}
			return results;
		}
		internal static EntityFra ToFRAVersionEntityFromTransferObject(TransferFRAVersion fraVersionFromServer, int id)
		{
			// Builds a version row from a server transfer object; the local property id is passed
			// in separately, while UPRN and version come from the server object.
			var fraVersionItem = new EntityFra
			{
				PropertyId = id,
				UPRN = fraVersionFromServer.UPRN,
				ActiveFRAVersion = fraVersionFromServer.ActiveFRAVersion,
				DownloadedOn = DateTime.UtcNow // on subsequent downloads of this property, compare the latest update date of the fraVersion that we have downloaded with "UpdatedOn" (the date of the latest update) to see if we need to update 
			};

			return fraVersionItem;
		}

		protected short GetFRATypeInt(string FRATypeString)
		{
			// Exact, case-sensitive match on "Type 1" to "Type 4"; null, "type 2" or any other
			// text gives 1, so an unset type exports as type 1.
			switch (FRATypeString)
			{
				case "Type 1":
					return 1;
				case "Type 2":
					return 2;
				case "Type 3":
					return 3;
				case "Type 4":
					return 4;
				default:
					return 1;
			}
		}
		protected string GetFRATypeString(int? FRATypeInt)
		{
			// Inverse of GetFRATypeInt; null or a number outside 1 to 4, such as 0 or 5, gives
			// "Type 1".
			switch (FRATypeInt)
			{
				case 1:
					return "Type 1";
				case 2:
					return "Type 2";
				case 3:
					return "Type 3";
				case 4:
					return "Type 4";
				default:
					return "Type 1";
			}
		}

		/// <summary>
		/// Picks the answer code for the property's active version, loads that one answer through
		/// FRAAnswer, and parses it in the same two formats FindAnswerDateTime accepts.
		/// </summary>
		public static DateTime ReadAssessmentDate(int propertyID)
		{
			// A version of 0, which GetActiveAssessmentVersion returns for no row or a failed
			// query, falls to the default branch.
			var version = GetActiveAssessmentVersion(propertyID);
			int referenceCode = 0;
			switch (version)
			{
				case 4:
					referenceCode = 9200010; // PAS Assessment Date DateTime
					break;
				case 3:
					referenceCode = 9100008; // FRA Assessment Date DateTime (Strange name but deprecated)
					break;
                case 5:
                    referenceCode = 9300010; // The Way Forward Date DateTime
                    break;
				default: // return the PAS+ value if no version or no match
					referenceCode = 9100008; // FRA Assessment Date DateTime (Strange name but deprecated)
					break;
			};
			// Unlike CreateAnswer, FRAAnswer is created without a repository here; LoadAnswerData
			// fetches a single answer by property and code.
			var answers = new FRAAnswer(); 
			var entity = answers.LoadAnswerData(propertyID, referenceCode);
			if (entity != null && !string.IsNullOrWhiteSpace(entity.Answer))
			{
				DateTime date;
				// CurrentUICulture decides what / and : stand for in these formats, just as in
				// FindAnswerDateTime.
				if (DateTime.TryParseExact(entity.Answer, new[] { "yyyy-MM-dd", "dd/MM/yyyy HH:mm:ss" }, CultureInfo.CurrentUICulture, DateTimeStyles.None, out date))
					return date;
			}
			// Today is returned when the answer is missing, blank or in neither format, so callers
			// always get a date and cannot tell a stored one from the fallback.
			return DateTime.Today;
		}
        /// <summary>
        /// The validation state an assessment is uploaded with.
        /// </summary>
        public enum FRAValidationStatusEnum : short
        {
            /// <summary>
            /// Zero is the value ToTransferObject puts in ValidationStatus.
            /// </summary>
            Unchecked = 0
        }
        /// <summary>
        /// Numbered 1 to 3, so the default value 0 names no rating; conversion to and from text
        /// goes through ToLikelihoodString and FindAnswerLikelihoodOfFire.
        /// </summary>
        public enum LikelihoodOfFire : byte
        {
            Low = 1,
            Medium = 2, 
            High = 3
        }
        /// <summary>
        /// Stored in the answer table as the harm phrases, not as these numbers; see
        /// ToConsequenceString.
        /// </summary>
        public enum ConsequenceOfFire : int
        {
            Slight = 1,
            Moderate = 2,
            Extreme = 3
        }

        /// <summary>
        /// Zero means N/A here, so a default byte does not mean No; ToYesNoNAString(byte?) casts
        /// straight into this enum.
        /// </summary>
        public enum AnswerYesNoNA : byte
        {
            NA = 0,
            No = 1,
            Yes = 2
        }
        /// <summary>
        /// The byte values differ from AnswerYesNoNA: here 1 is Yes and 2 is No, so a byte cannot
        /// be carried from one enum to the other without remapping.
        /// </summary>
        public enum AnswerYesPartial : byte
        {
            YesPartial = 0, 
			Yes = 1,
			No = 2
        }
    }
}
