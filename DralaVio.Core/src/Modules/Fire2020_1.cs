/*
 * Defines one fire risk assessment module in which the question tree, the answer export and the
 * answer import all depend on the same numeric reference codes. Both constructors build the tree
 * through GetQuestions. GetQuestions asks GetClassifications for six named categories and then
 * appends an actions group, and each classification takes its questions from GetFraQuestions by
 * its number. ToTransferObject reads stored answers, comments, photos and attachments over one
 * shared connection and copies each code's answer into a TransferFRA2020_1 property.
 * ImportTransferObject checks the UPRN, deletes the stored assessment, and writes each property
 * back under the same code, so a code must agree in all three places.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;

namespace DralaVio.Core.Modules
{
	/// <summary>
	/// Fire2020_1 fixes which reference codes exist, how they are grouped for display, and how each
	/// one maps to a transfer field. The reading, finding, creating and deleting helpers it calls
	/// (ReadAnswers, FindAnswerString, CreateAnswer, DeleteFRA and the rest) come from the Fire
	/// base class, so changing this class means keeping its three code lists in step rather than
	/// changing storage.
	/// </summary>
	public class Fire2020_1 : Fire, IFire
	{
		/// <summary>
		/// Holds the question tree as a list of groups, each holding classifications, each holding
		/// questions. GetQuestions replaces the whole list, and ToDictionaryByQuestionId flattens
		/// it, so it has to be filled before any lookup by question id; both constructors fill it.
		/// Because the setter is public, a caller that assigns another list also changes what those
		/// lookups can find.
		/// </summary>
		public override System.Collections.Generic.List<FRAClassificationGroup> CategoryItems
		{
			get;
			set;
		}
				
		/// <summary>
		/// Passes ModuleEnum.Fire to the base together with the given address, then builds the
		/// question tree at once, so a new instance can answer question lookups without a separate
		/// setup call.
		/// </summary>
		public Fire2020_1(Address address)
			: base(address, ModuleEnum.Fire)
		{
			// Runs after the base constructor has finished. GetQuestions assigns a fresh list each
			// time rather than adding to the old one, so calling it again later rebuilds the tree
			// instead of duplicating it.
			GetQuestions();
		}

		/// <summary>
		/// Overload for callers that hold only a property id. It wraps the id in a new Address
		/// before the base constructor runs and is otherwise the same as the Address constructor,
		/// including building the question tree.
		/// </summary>
		public Fire2020_1(int propertyId) 
			: base (new Address(propertyId), ModuleEnum.Fire)
		{
			GetQuestions();
		}
		
		/// <summary>
		/// Returns a fixed string equal to the class name, whatever the instance state.
		/// </summary>
		public override string Name
		{
			get { return "Fire2020_1"; }
		}

		/// <summary>
		/// Builds a lookup from question id to question across the whole tree, walking group, then
		/// classification, then question in tree order. The dictionary is rebuilt on each call, so
		/// later changes to CategoryItems show up on the next call but not in a dictionary already
		/// returned.
		/// </summary>
		public override IDictionary<string, FRAQuestion> ToDictionaryByQuestionId()
		{
			// Keys are lowercased, so a caller must lowercase an id before looking it up: "A.1" is
			// stored as "a.1" and "C." as "c.". ToDictionary throws ArgumentException on a
			// repeated key, so question ids must stay unique across all groups after lowercasing.
			// A null QuestionId would make ToLower throw.
			return CategoryItems.SelectMany(s => s).SelectMany(s => s.FRAQuestions).ToDictionary(k => k.QuestionId.ToLower(), v => v as FRAQuestion);
		}
		
		/// <summary>
		/// Builds the transfer object for this property in two passes. First it fills the scalar
		/// answers from a dictionary keyed by reference code. Then it adds comments, each tied to a
		/// known question and carrying the photo file names that share its reference code and
		/// sequence. It returns the filled object and does not write anything.
		/// </summary>
		public override ITransferFRA ToTransferObject ()
		{
			// One connection is created here and passed to every read below, so the answers,
			// comments and photos are all fetched through the same connection.
			LifespanSharedConnection connection = LifespanSharedConnection.Create ();

			// Maps reference codes to questions. The comment loop uses it twice: to drop comments
			// whose code is not a question in this module, and to take the display id, such as
			// "7.2a", that goes out as QuestionNumber.
			var questions = ToDictionaryByReference ();

			// Answers are keyed by their reference code. ToDictionary throws if two answers
			// returned by ReadAnswers share a code, so the read must yield at most one answer per
			// code.
			var answersdictionary = this.ReadAnswers(connection).ToDictionary(k => k.LifespanReference, v => v);
			// Comments stay a plain list because one question can carry several comments, told
			// apart by Sequence, so keying them by reference code would lose all but one.
			var commentsList = ReadComments(connection);
			// Photos are grouped by reference code because one question can have several photos.
			// Each group keeps the order ReadPhotos returned, and that order carries through to
			// the file-name arrays built below.
			var photosDictionary = ReadPhotos(connection).GroupBy(g => g.LifespanReference).ToDictionary(k => k.Key, v => v.ToList());
			// Attachments are keyed by AttachmentId. A photo refers to its attachment through that
			// id, and the comment loop resolves file names here, using an empty string when the id
			// is absent.
			var attachments = ReadAttachmentsIntoDictionary();

			// The FRA type answer (code 9200001, question "1") is read first and turned into an
			// int by GetFRATypeInt. WriteAnswers reverses this with GetFRATypeString, so the two
			// conversions have to stay inverse for an exported type to survive a re-import.
			var assessmentType = FindAnswerString(9200001, answersdictionary);

			// Each property is looked up by reference code with the FindAnswer helper suited to
			// its kind: text, number, big number, date, yes/no, yes/no/not-applicable, or rating.
			// The codes match LifespanReferenceCode values in GetFraQuestions and
			// BuildActionClassification; for example 9200101 is question 1.1a and 9100020 is A.1.
			// AssessmentDate falls back to today when unanswered, while the other two dates may
			// stay null. IsFireAssessmentRequired, ReasonNotRequired and ValidationStatus are
			// fixed values, not answers.
			TransferFRA2020_1 fra = new TransferFRA2020_1
			{
				UPRN = this.Property.UPRN,
				FRAType = this.GetFRATypeInt(assessmentType),
				AssessorName = FindAnswerString(9200002, answersdictionary),
				ConsultantName = FindAnswerString(9200003, answersdictionary),
				ResponsiblePerson = FindAnswerString(9200004, answersdictionary),
				LandlordName = FindAnswerString(9200005, answersdictionary),
				ManagingAgentName = FindAnswerString(9200006, answersdictionary),
				PersonsConsulted = FindAnswerString(9200007, answersdictionary),
				ReportValidatedBy = FindAnswerString(9100008, answersdictionary),
				ReportValidatedByQualifications = FindAnswerString(9100009, answersdictionary),
				AssessmentDate = FindAnswerDateTime(9200010, answersdictionary) ?? DateTime.Today,
				PreviousAssessmentDate = FindAnswerDateTime(9200011, answersdictionary),
				SuggestedNextReviewDate = FindAnswerDateTime(9200012, answersdictionary),
				AssessorQualifications = FindAnswerString(9200013, answersdictionary),
				FlatsInspected = FindAnswerString(9200014, answersdictionary),
				InaccessibleAreas = FindAnswerString(9200015, answersdictionary),
				CodeOfPractice = FindAnswerString(9200016, answersdictionary),
				FRAProcessDescription = FindAnswerString(9200017, answersdictionary),
				AlterationsSince = FindAnswerString(9200018, answersdictionary),
				ConsequenceOfFire = FindAnswerConsequenceOfFire(9202907, answersdictionary),
				ConsequenceOfFireAdditionalComments = FindAnswerString(9202908, answersdictionary),
				LikelihoodOfFire  = FindAnswerLikelihoodOfFire(9201603, answersdictionary),
				LikelihoodOfFireAdditionalComments  = FindAnswerString(9201604, answersdictionary),
				FireRiskAdditionalComments = FindAnswerString(9100019, answersdictionary),
				IsFireAssessmentRequired = true,	
				ReasonNotRequired = "",
				ActionPlanTargetLevel = FindAnswerActionPriority(9100020, answersdictionary),
				ActionPlanAdditionalComments = FindAnswerString(9100021, answersdictionary),

				GI_1_1_A = FindAnswerNumeric(9200101, answersdictionary),
				GI_1_1_B = FindAnswerNumeric(9200102, answersdictionary),
				GI_1_1_C = FindAnswerString(9200103, answersdictionary),
				GI_1_2 = FindAnswerNumeric(9200104, answersdictionary),
				GI_1_3_A = FindAnswerBigNumeric(9200105, answersdictionary),
				GI_1_3_B = FindAnswerBigNumeric(9200106, answersdictionary),
				GI_1_3_C = FindAnswerBigNumeric(9200107, answersdictionary),
				GI_1_4 = FindAnswerString(9200108, answersdictionary),
				GI_1_5 = FindAnswerString(9200109, answersdictionary),
				GI_1_6 = FindAnswerNumeric(9200110, answersdictionary),
				GI_1_7 = FindAnswerNumeric(9200111, answersdictionary),
				GI_2_1 = FindAnswerNumeric(9200201, answersdictionary),
				GI_2_2 = FindAnswerNumeric(9200202, answersdictionary),
				GI_2_3 = FindAnswerNumeric(9200203, answersdictionary),
				GI_3_1 = FindAnswerYesNo(9200301, answersdictionary),
				GI_3_2 = FindAnswerYesNo(9200302, answersdictionary),
				GI_3_3 = FindAnswerYesNo(9200303, answersdictionary),
				GI_3_4 = FindAnswerYesNo(9200304, answersdictionary),
				GI_3_5 = FindAnswerYesNo(9200305, answersdictionary),
				GI_3_6 = FindAnswerYesNo(9200306, answersdictionary),
				GI_4_1 = FindAnswerYesNo(9200401, answersdictionary),
				GI_5_1 = FindAnswerYesNo(9200501, answersdictionary),
				GI_6_1 = FindAnswerString(9200601, answersdictionary),
				GI_6_2 = FindAnswerString(9200602, answersdictionary),
				GI_6_3 = FindAnswerString(9200603, answersdictionary),
				GI_6_4 = FindAnswerString(9200604, answersdictionary),
				GI_6_5 = FindAnswerYesNo(9200605, answersdictionary),
				GI_6_6 = FindAnswerString(9200606, answersdictionary),
				FH_7_1 = FindAnswerYesNo(9200701, answersdictionary),
				FH_7_2_A = FindAnswerYesNoNA(9200702, answersdictionary),
				FH_7_2_B = FindAnswerYesNoNA(9200703, answersdictionary),
				FH_7_2_C = FindAnswerYesNoNA(9200704, answersdictionary),
				FH_7_2_D = FindAnswerYesNoNA(9200705, answersdictionary),
				FH_7_3 = FindAnswerString(9200706, answersdictionary),
				FH_8_1 = FindAnswerYesNo(9200801, answersdictionary),
				FH_8_2_A = FindAnswerYesNoNA(9200802, answersdictionary),
				FH_8_2_B = FindAnswerYesNoNA(9200803, answersdictionary),
				FH_8_2_C = FindAnswerYesNoNA(9200804, answersdictionary),
				FH_8_2_D = FindAnswerYesNo(9200805, answersdictionary),
				FH_8_2_E = FindAnswerYesNo(9200806, answersdictionary),
				FH_8_3 = FindAnswerString(9200807, answersdictionary),
				FH_9_1 = FindAnswerYesNo(9200901, answersdictionary),
				FH_9_2 = FindAnswerYesNo(9200902, answersdictionary),
				FH_9_3 = FindAnswerString(9200903, answersdictionary),
				FH_10_1 = FindAnswerYesNoNA(9201001, answersdictionary),
				FH_10_2 = FindAnswerYesNoNA(9201002, answersdictionary),
				FH_10_3 = FindAnswerString(9201003, answersdictionary),
				FH_11_1 = FindAnswerYesNoNA(9201101, answersdictionary),
				FH_11_2 = FindAnswerYesNoNA(9201102, answersdictionary),
				FH_11_3 = FindAnswerString(9201103, answersdictionary),
				FH_12_1 = FindAnswerYesNo(9201201, answersdictionary),
				FH_12_2 = FindAnswerString(9201202, answersdictionary),
				FH_13_1 = FindAnswerYesNo(9201301, answersdictionary),
				FH_13_2_A = FindAnswerYesNo(9201302, answersdictionary),
				FH_13_2_B = FindAnswerYesNo(9201303, answersdictionary),
				FH_13_2_C = FindAnswerYesNoNA(9201304, answersdictionary),
				FH_13_3 = FindAnswerString(9201305, answersdictionary),
				FH_14_1 = FindAnswerYesNoNA(9201401, answersdictionary),
				FH_14_1_A = FindAnswerYesNoNA(9201402, answersdictionary),
				FH_14_1_B = FindAnswerYesNoNA(9201403, answersdictionary),
				FH_14_1_C = FindAnswerYesNoNA(9201404, answersdictionary),
				FH_14_2 = FindAnswerString(9201405, answersdictionary),
				FH_15_1 = FindAnswerYesNoNA(9201501, answersdictionary),
				FH_15_2 = FindAnswerString(9201502, answersdictionary),
				FH_16_1 = FindAnswerYesNo(9201601, answersdictionary),
				FH_16_2 = FindAnswerString(9201602, answersdictionary),
				FP_17_1 = FindAnswerYesNo(9201701, answersdictionary),
				FP_17_2_A = FindAnswerYesNoNA(9201702, answersdictionary),
				FP_17_2_B = FindAnswerYesNoNA(9201703, answersdictionary),
				FP_17_2_C = FindAnswerYesNoNA(9201704, answersdictionary),
				FP_17_2_D = FindAnswerYesNoNA(9201705, answersdictionary),
				FP_17_2_E = FindAnswerYesNoNA(9201706, answersdictionary),
				FP_17_2_F = FindAnswerYesNoNA(9201707, answersdictionary),
				FP_17_2_G = FindAnswerYesNoNA(9201708, answersdictionary),
				FP_17_2_H = FindAnswerString(9201709, answersdictionary),
				FP_17_3 = FindAnswerYesNoNA(9201710, answersdictionary),
				FP_17_3_A = FindAnswerYesNoNA(9201711, answersdictionary),
				FP_17_3_B = FindAnswerYesNoNA(9201712, answersdictionary),
				FP_17_3_C = FindAnswerYesNoNA(9201713, answersdictionary),
				FP_17_3_D = FindAnswerYesNoNA(9201714, answersdictionary),
				FP_17_3_E = FindAnswerYesNoNA(9201715, answersdictionary),
				FP_17_3_F = FindAnswerYesNoNA(9201716, answersdictionary),
				FP_17_4 = FindAnswerString(9201717, answersdictionary),
				FP_18_1_A = FindAnswerYesNo(9201801, answersdictionary),
				FP_18_1_B = FindAnswerYesNo(9201802, answersdictionary),
				FP_18_1_C = FindAnswerYesNoNA(9201803, answersdictionary),
				FP_18_1_D = FindAnswerYesNoNA(9201804, answersdictionary),
				FP_18_2 = FindAnswerYesNoNA(9201805, answersdictionary),
				FP_18_3 = FindAnswerString(9201806, answersdictionary),
				FP_19_1 = FindAnswerYesNoNA(9201901, answersdictionary),
				FP_19_2 = FindAnswerString(9201902, answersdictionary),
				FP_20_1 = FindAnswerYesNoNA(9202001, answersdictionary),
				FP_20_2 = FindAnswerString(9202002, answersdictionary),
				FP_21_1 = FindAnswerYesNoNA(9202101, answersdictionary),
				FP_21_2 = FindAnswerYesNoNA(9202102, answersdictionary),
				FP_21_3 = FindAnswerYesNoNA(9202103, answersdictionary),
				FP_21_4 = FindAnswerString(9202104, answersdictionary),
				FP_21_5 = FindAnswerString(9202105, answersdictionary),
				FP_22_1 = FindAnswerYesNoNA(9202201, answersdictionary),
				FP_22_2 = FindAnswerNumeric(9202202, answersdictionary),
				FP_22_3 = FindAnswerNumeric(9202203, answersdictionary),
				FP_22_4 = FindAnswerNumeric(9202204, answersdictionary),
				FP_22_5 = FindAnswerYesNoNA(9202205, answersdictionary),
				FP_22_6 = FindAnswerString(9202206, answersdictionary),
				FP_23_1 = FindAnswerString(9202301, answersdictionary),
				FP_23_2 = FindAnswerString(9202302, answersdictionary),
				FP_24_1 = FindAnswerString(9202401, answersdictionary),
				FP_24_2 = FindAnswerYesNoNA(9202402, answersdictionary),
				FP_24_3 = FindAnswerYesNoNA(9202403, answersdictionary),
				FS_25_1 = FindAnswerString(9202501, answersdictionary),
				FS_25_2 = FindAnswerString(9202502, answersdictionary),
				FS_25_3 = FindAnswerYesNoNA(9202503, answersdictionary),
				FS_25_4 = FindAnswerYesNo(9202504, answersdictionary),
				FS_25_4_A = FindAnswerYesNoNA(9202505, answersdictionary),
				FS_25_4_B = FindAnswerYesNoNA(9202506, answersdictionary),
				FS_25_4_C = FindAnswerYesNoNA(9202507, answersdictionary),
				FS_25_4_D = FindAnswerYesNoNA(9202508, answersdictionary),
				FS_25_4_E = FindAnswerYesNoNA(9202509, answersdictionary),
				FS_25_4_F = FindAnswerYesNoNA(9202510, answersdictionary),
				FS_25_4_G = FindAnswerString(9202511, answersdictionary),
				FS_25_5 = FindAnswerYesNoNA(9202512, answersdictionary),
				FS_25_6 = FindAnswerYesNoNA(9202513, answersdictionary),
				FS_25_7 = FindAnswerYesNoNA(9202514, answersdictionary),
				FS_25_8 = FindAnswerYesNoNA(9202515, answersdictionary),
				FS_25_9 = FindAnswerYesNoNA(9202516, answersdictionary),
				FS_25_10 = FindAnswerString(9202517, answersdictionary),
				FS_26_1 = FindAnswerYesNoNA(9202601, answersdictionary),
				FS_26_1_A = FindAnswerYesNoNA(9202602, answersdictionary),
				FS_26_1_B = FindAnswerYesNoNA(9202603, answersdictionary),
				FS_26_1_C = FindAnswerYesNoNA(9202604, answersdictionary),
				FS_26_1_D = FindAnswerYesNoNA(9202605, answersdictionary),
				FS_26_2 = FindAnswerYesNoNA(9202606, answersdictionary),
				FS_26_3 = FindAnswerYesNoNA(9202607, answersdictionary),
				FS_26_4 = FindAnswerString(9202608, answersdictionary),
				FS_27_1 = FindAnswerYesNo(9202701, answersdictionary),
				FS_27_1_A = FindAnswerString(9202702, answersdictionary),
				FS_27_2 = FindAnswerYesNoNA(9202703, answersdictionary),
				FS_27_3 = FindAnswerYesNoNA(9202704, answersdictionary),
				FS_27_4 = FindAnswerYesNoNA(9202705, answersdictionary),
				FS_27_5 = FindAnswerYesNoNA(9202706, answersdictionary),
				FS_27_6 = FindAnswerYesNoNA(9202707, answersdictionary),
				FS_27_7 = FindAnswerYesNoNA(9202708, answersdictionary),
				FS_27_8 = FindAnswerYesNoNA(9202709, answersdictionary),
				FS_27_9 = FindAnswerYesNoNA(9202710, answersdictionary),
				FS_27_10 = FindAnswerYesNoNA(9202711, answersdictionary),
				FS_27_11 = FindAnswerString(9202712, answersdictionary),
				FS_27_12 = FindAnswerString(9202713, answersdictionary),
				FS_28_1_A = FindAnswerYesNoNA(9202801, answersdictionary),
				FS_28_1_B = FindAnswerYesNoNA(9202802, answersdictionary),
				FS_28_1_C = FindAnswerYesNoNA(9202803, answersdictionary),
				FS_28_1_D = FindAnswerYesNoNA(9202804, answersdictionary),
				FS_28_1_E = FindAnswerYesNoNA(9202805, answersdictionary),
				FS_28_1_F = FindAnswerYesNoNA(9202806, answersdictionary),
				FS_28_1_G = FindAnswerString(9202807, answersdictionary),
				ValidationStatus = 0,
			};
			
			// Comments are visited in the order ReadComments returned them, and that order is kept
			// in fra.Comments. A comment whose reference code is not a question in this module is
			// skipped silently, without raising an error.
			foreach (EntityFRAComments comment in commentsList)
			{
				FRAQuestion question;
				// TryGetValue tests whether the comment's code is one of this module's questions
				// and fetches that question in one step.
				if (questions.TryGetValue(comment.LifespanReference, out question))
				{
					// Sequence is cast to short, so stored sequence numbers have to fit between
					// -32768 and 32767 to carry over unchanged. RequiresAction copies IsAction.
					// QuestionNumber takes the question's display id rather than its numeric
					// reference code, so the receiver sees "8.2a", not 9200802.
					var commentTransfer = new TransferFRA2020_2.Comment
					{ 		
						CommentText = comment.Comments,
						Sequence = (short)comment.Sequence,
						RequiresAction = comment.IsAction,
						QuestionNumber = questions[comment.LifespanReference].QuestionId
					};
					
					// File names are only set when at least one photo shares the comment's
					// reference code. A comment with no such photos keeps whatever
					// PhotographFileNames value a new Comment starts with.
					if (photosDictionary.ContainsKey(comment.LifespanReference))
					{
						// Of the question's photos, only those whose Sequence equals the comment's
						// Sequence belong to this comment. Path.GetFileName keeps just the bare
						// name of each matching attachment, dropping its folder. A photo whose
						// attachment id is missing from attachments still adds an empty-string
						// entry, so the array length equals the count of matching photos. Example:
						// photo sequences 1, 2 and 2 with comment sequence 2 give two entries.
						commentTransfer.PhotographFileNames = photosDictionary[comment.LifespanReference].Where(w => w.Sequence == comment.Sequence).Select(s => attachments.ContainsKey(s.AttachmentId) ? System.IO.Path.GetFileName(attachments[s.AttachmentId].GetData().FileName) : string.Empty ).ToArray();
					}
					
					// Comments are appended one at a time in loop order, so a question with
					// several comments appears as several entries that share a QuestionNumber and
					// differ by Sequence.
					fra.Comments.Add(commentTransfer);
				}
			}
			
			// The returned object holds only copied values; the connection created at the top of
			// the method is not stored in it.
			return fra;
		}
		
		/// <summary>
		/// Replaces the stored assessment for this property with the contents of tFRA, using the
		/// caller's connection for the delete and every write. The caller decides which connection,
		/// and any transaction around it, these steps run on.
		/// </summary>
		public void ImportTransferObject(LifespanSharedConnection connection, TransferFRA2020_1 tFRA) {
			// The UPRN is compared ordinally and without regard to case, so "ab12" matches "AB12".
			// Any other difference, including extra spaces, rejects the import before anything is
			// deleted or written.
			if (string.Compare(tFRA.UPRN, this.Property.UPRN, StringComparison.OrdinalIgnoreCase) != 0) {
				// ArgumentException is thrown outside the try block below, so this rejection is
				// not written to the debug log.
				throw new ArgumentException("Cannot import FRA.  FRA was for a different address.");
			}
			
			// The order matters. The delete runs first so the new answers do not sit beside old
			// ones, then answers are written, then comments and photos. This method itself does
			// not restore deleted data if a later step throws.
			try {
				this.DeleteFRA(connection);
				this.WriteAnswers(connection, tFRA);
				this.WriteCommentsAndPhotos(connection, tFRA);
			} catch (Exception ex) {
				// The full exception text, including its stack trace, goes to the debug log. The
				// bare throw on the next line then rethrows the same exception with its original
				// stack, so callers still see the real failure.
				Log.Debug(ex.ToString());
				throw;
			}
		}
		
		/// <summary>
		/// Writes one answer per transfer property, pairing each reference code with a string. Free
		/// text goes in unchanged, counts and areas through ToString, and dates, ratings, FRA type
		/// and yes/no values through converters that mirror the FindAnswer readers in
		/// ToTransferObject. The codes here follow the initializer in ToTransferObject, so a field
		/// added or renumbered on one side has to change on the other as well.
		/// </summary>
		private void WriteAnswers(LifespanSharedConnection connection, TransferFRA2020_1 transferFRA2020_1)
		{
			// A single data access object built on the caller's connection serves every
			// CreateAnswer call below.
			LifespanDatabaseAccess<EntityFRAAnswer> dataAccess = LifespanDatabaseAccess<EntityFRAAnswer>.Create (connection);

			// The FRA type int goes back to its stored string form through GetFRATypeString, the
			// reverse of GetFRATypeInt in ToTransferObject, under the code of question "1".
			this.CreateAnswer(dataAccess, 9200001, this.GetFRATypeString(transferFRA2020_1.FRAType));
			this.CreateAnswer(dataAccess, 9200002, transferFRA2020_1.AssessorName);
			this.CreateAnswer(dataAccess, 9200003, transferFRA2020_1.ConsultantName);
			this.CreateAnswer(dataAccess, 9200004, transferFRA2020_1.ResponsiblePerson);
			this.CreateAnswer(dataAccess, 9200005, transferFRA2020_1.LandlordName);
			this.CreateAnswer(dataAccess, 9200006, transferFRA2020_1.ManagingAgentName);
			this.CreateAnswer(dataAccess, 9200007, transferFRA2020_1.PersonsConsulted);
			// Header questions 8 and 9 use codes 9100008 and 9100009, not 92000xx like the rest of
			// the header, and they are written under those exact codes.
			this.CreateAnswer(dataAccess, 9100008, transferFRA2020_1.ReportValidatedBy);
			this.CreateAnswer(dataAccess, 9100009, transferFRA2020_1.ReportValidatedByQualifications);
			// The assessment date and the two nullable dates on the next lines all go through
			// ToDateString, so how that helper handles a null date decides what is stored for an
			// unanswered date.
			this.CreateAnswer(dataAccess, 9200010, ToDateString(transferFRA2020_1.AssessmentDate));
			this.CreateAnswer(dataAccess, 9200011, ToDateString(transferFRA2020_1.PreviousAssessmentDate));
			this.CreateAnswer(dataAccess, 9200012, ToDateString(transferFRA2020_1.SuggestedNextReviewDate));
			this.CreateAnswer(dataAccess, 9200013, transferFRA2020_1.AssessorQualifications);
			this.CreateAnswer(dataAccess, 9200014, transferFRA2020_1.FlatsInspected);
			this.CreateAnswer(dataAccess, 9200015, transferFRA2020_1.InaccessibleAreas);
			this.CreateAnswer(dataAccess, 9200016, transferFRA2020_1.CodeOfPractice);
			this.CreateAnswer(dataAccess, 9200017, transferFRA2020_1.FRAProcessDescription);
			this.CreateAnswer(dataAccess, 9200018, transferFRA2020_1.AlterationsSince);
			// 9100019 is question "C.", the only question in classification 2001, and it holds
			// FireRiskAdditionalComments.
			this.CreateAnswer(dataAccess, 9100019, transferFRA2020_1.FireRiskAdditionalComments);
			// 9100020 and 9100021 are A.1 and A.2, built in BuildActionClassification. The target
			// level goes back through ToActionLevelString, which mirrors FindAnswerActionPriority
			// in ToTransferObject.
			this.CreateAnswer(dataAccess, 9100020, ToActionLevelString(transferFRA2020_1.ActionPlanTargetLevel));
			this.CreateAnswer(dataAccess, 9100021, transferFRA2020_1.ActionPlanAdditionalComments);
			// The consequence rating (question 29.3) and likelihood rating (question 16.3) use the
			// converters that mirror FindAnswerConsequenceOfFire and FindAnswerLikelihoodOfFire.
			// Each rating's comment text follows under the next code.
			this.CreateAnswer(dataAccess, 9202907, ToConsequenceString(transferFRA2020_1.ConsequenceOfFire));
			this.CreateAnswer(dataAccess, 9202908, transferFRA2020_1.ConsequenceOfFireAdditionalComments);
			this.CreateAnswer(dataAccess, 9201603, ToLikelihoodString(transferFRA2020_1.LikelihoodOfFire));
			this.CreateAnswer(dataAccess, 9201604, transferFRA2020_1.LikelihoodOfFireAdditionalComments);
			
			
			
			// Section 1 starts here. Numeric answers are stored as the text ToString produces, and
			// ToTransferObject reads these same codes back with FindAnswerNumeric or
			// FindAnswerBigNumeric.
			this.CreateAnswer(dataAccess, 9200101, transferFRA2020_1.GI_1_1_A.ToString());
			this.CreateAnswer(dataAccess, 9200102, transferFRA2020_1.GI_1_1_B.ToString());
			this.CreateAnswer(dataAccess, 9200103, transferFRA2020_1.GI_1_1_C);
			this.CreateAnswer(dataAccess, 9200104, transferFRA2020_1.GI_1_2.ToString());
			// Floor areas 1.3a to 1.3c are the fields ToTransferObject reads with
			// FindAnswerBigNumeric. Here they are written through ToString like the other numbers.
			this.CreateAnswer(dataAccess, 9200105, transferFRA2020_1.GI_1_3_A.ToString());
			this.CreateAnswer(dataAccess, 9200106, transferFRA2020_1.GI_1_3_B.ToString());
			this.CreateAnswer(dataAccess, 9200107, transferFRA2020_1.GI_1_3_C.ToString());
			this.CreateAnswer(dataAccess, 9200108, transferFRA2020_1.GI_1_4);
			this.CreateAnswer(dataAccess, 9200109, transferFRA2020_1.GI_1_5);
			this.CreateAnswer(dataAccess, 9200110, transferFRA2020_1.GI_1_6.ToString());
			this.CreateAnswer(dataAccess, 9200111, transferFRA2020_1.GI_1_7.ToString());
			this.CreateAnswer(dataAccess, 9200201, transferFRA2020_1.GI_2_1.ToString());
			this.CreateAnswer(dataAccess, 9200202, transferFRA2020_1.GI_2_2.ToString());
			this.CreateAnswer(dataAccess, 9200203, transferFRA2020_1.GI_2_3.ToString());
			// Yes/no fields are written with ToYesNoString and yes/no/not-applicable fields with
			// ToYesNoNAString, each mirroring the reader ToTransferObject uses for the same field.
			// Changing a field's kind means changing both directions together.
			this.CreateAnswer(dataAccess, 9200301, ToYesNoString(transferFRA2020_1.GI_3_1));
			this.CreateAnswer(dataAccess, 9200302, ToYesNoString(transferFRA2020_1.GI_3_2));
			this.CreateAnswer(dataAccess, 9200303, ToYesNoString(transferFRA2020_1.GI_3_3));
			this.CreateAnswer(dataAccess, 9200304, ToYesNoString(transferFRA2020_1.GI_3_4));
			this.CreateAnswer(dataAccess, 9200305, ToYesNoString(transferFRA2020_1.GI_3_5));
			this.CreateAnswer(dataAccess, 9200306, ToYesNoString(transferFRA2020_1.GI_3_6));
			this.CreateAnswer(dataAccess, 9200401, ToYesNoString(transferFRA2020_1.GI_4_1));
			this.CreateAnswer(dataAccess, 9200501, ToYesNoString(transferFRA2020_1.GI_5_1));
			// Section 6 answers 6.1 to 6.4 and 6.6 are free text written unchanged; only 6.5
			// passes through a yes/no converter.
			this.CreateAnswer(dataAccess, 9200601, transferFRA2020_1.GI_6_1);
			this.CreateAnswer(dataAccess, 9200602, transferFRA2020_1.GI_6_2);
			this.CreateAnswer(dataAccess, 9200603, transferFRA2020_1.GI_6_3);
			this.CreateAnswer(dataAccess, 9200604, transferFRA2020_1.GI_6_4);
			this.CreateAnswer(dataAccess, 9200605, ToYesNoString(transferFRA2020_1.GI_6_5));
			this.CreateAnswer(dataAccess, 9200606, transferFRA2020_1.GI_6_6);
			// Section 7: the lead question 7.1 is plain yes/no, its sub-questions 7.2a to 7.2d
			// allow not-applicable, and 7.3 is comment text.
			this.CreateAnswer(dataAccess, 9200701, ToYesNoString(transferFRA2020_1.FH_7_1));
			this.CreateAnswer(dataAccess, 9200702, ToYesNoNAString(transferFRA2020_1.FH_7_2_A));
			this.CreateAnswer(dataAccess, 9200703, ToYesNoNAString(transferFRA2020_1.FH_7_2_B));
			this.CreateAnswer(dataAccess, 9200704, ToYesNoNAString(transferFRA2020_1.FH_7_2_C));
			this.CreateAnswer(dataAccess, 9200705, ToYesNoNAString(transferFRA2020_1.FH_7_2_D));
			this.CreateAnswer(dataAccess, 9200706, transferFRA2020_1.FH_7_3);
			this.CreateAnswer(dataAccess, 9200801, ToYesNoString(transferFRA2020_1.FH_8_1));
			this.CreateAnswer(dataAccess, 9200802, ToYesNoNAString(transferFRA2020_1.FH_8_2_A));
			this.CreateAnswer(dataAccess, 9200803, ToYesNoNAString(transferFRA2020_1.FH_8_2_B));
			this.CreateAnswer(dataAccess, 9200804, ToYesNoNAString(transferFRA2020_1.FH_8_2_C));
			// 8.2d and 8.2e are plain yes/no, unlike 8.2a to 8.2c before them, matching their
			// BOOLEAN data type in GetFraQuestions.
			this.CreateAnswer(dataAccess, 9200805, ToYesNoString(transferFRA2020_1.FH_8_2_D));
			this.CreateAnswer(dataAccess, 9200806, ToYesNoString(transferFRA2020_1.FH_8_2_E));
			this.CreateAnswer(dataAccess, 9200807, transferFRA2020_1.FH_8_3);
			this.CreateAnswer(dataAccess, 9200901, ToYesNoString(transferFRA2020_1.FH_9_1));
			this.CreateAnswer(dataAccess, 9200902, ToYesNoString(transferFRA2020_1.FH_9_2));
			this.CreateAnswer(dataAccess, 9200903, transferFRA2020_1.FH_9_3);
			this.CreateAnswer(dataAccess, 9201001, ToYesNoNAString(transferFRA2020_1.FH_10_1));
			this.CreateAnswer(dataAccess, 9201002, ToYesNoNAString(transferFRA2020_1.FH_10_2));
			this.CreateAnswer(dataAccess, 9201003, transferFRA2020_1.FH_10_3);
			this.CreateAnswer(dataAccess, 9201101, ToYesNoNAString(transferFRA2020_1.FH_11_1));
			this.CreateAnswer(dataAccess, 9201102, ToYesNoNAString(transferFRA2020_1.FH_11_2));
			this.CreateAnswer(dataAccess, 9201103, transferFRA2020_1.FH_11_3);
			this.CreateAnswer(dataAccess, 9201201, ToYesNoString(transferFRA2020_1.FH_12_1));
			this.CreateAnswer(dataAccess, 9201202, transferFRA2020_1.FH_12_2);
			// In section 13 the first three answers are plain yes/no and 13.2c allows
			// not-applicable, again following the data types set in GetFraQuestions.
			this.CreateAnswer(dataAccess, 9201301, ToYesNoString(transferFRA2020_1.FH_13_1));
			this.CreateAnswer(dataAccess, 9201302, ToYesNoString(transferFRA2020_1.FH_13_2_A));
			this.CreateAnswer(dataAccess, 9201303, ToYesNoString(transferFRA2020_1.FH_13_2_B));
			this.CreateAnswer(dataAccess, 9201304, ToYesNoNAString(transferFRA2020_1.FH_13_2_C));
			this.CreateAnswer(dataAccess, 9201305, transferFRA2020_1.FH_13_3);
			this.CreateAnswer(dataAccess, 9201401, ToYesNoNAString(transferFRA2020_1.FH_14_1));
			this.CreateAnswer(dataAccess, 9201402, ToYesNoNAString(transferFRA2020_1.FH_14_1_A));
			this.CreateAnswer(dataAccess, 9201403, ToYesNoNAString(transferFRA2020_1.FH_14_1_B));
			this.CreateAnswer(dataAccess, 9201404, ToYesNoNAString(transferFRA2020_1.FH_14_1_C));
			this.CreateAnswer(dataAccess, 9201405, transferFRA2020_1.FH_14_2);
			this.CreateAnswer(dataAccess, 9201501, ToYesNoNAString(transferFRA2020_1.FH_15_1));
			this.CreateAnswer(dataAccess, 9201502, transferFRA2020_1.FH_15_2);
			this.CreateAnswer(dataAccess, 9201601, ToYesNoString(transferFRA2020_1.FH_16_1));
			this.CreateAnswer(dataAccess, 9201602, transferFRA2020_1.FH_16_2);
			// Section 17 is the longest run: lead question 17.1, sub-questions 17.2a to 17.2g,
			// comment text 17.2h, then 17.3 with sub-questions 17.3a to 17.3f, and closing comment
			// text 17.4.
			this.CreateAnswer(dataAccess, 9201701, ToYesNoString(transferFRA2020_1.FP_17_1));
			this.CreateAnswer(dataAccess, 9201702, ToYesNoNAString(transferFRA2020_1.FP_17_2_A));
			this.CreateAnswer(dataAccess, 9201703, ToYesNoNAString(transferFRA2020_1.FP_17_2_B));
			this.CreateAnswer(dataAccess, 9201704, ToYesNoNAString(transferFRA2020_1.FP_17_2_C));
			this.CreateAnswer(dataAccess, 9201705, ToYesNoNAString(transferFRA2020_1.FP_17_2_D));
			this.CreateAnswer(dataAccess, 9201706, ToYesNoNAString(transferFRA2020_1.FP_17_2_E));
			this.CreateAnswer(dataAccess, 9201707, ToYesNoNAString(transferFRA2020_1.FP_17_2_F));
			this.CreateAnswer(dataAccess, 9201708, ToYesNoNAString(transferFRA2020_1.FP_17_2_G));
			// 17.2h is comment text placed between two yes/no groups, so its code 9201709 sits in
			// the middle of the numeric run rather than at the end.
			this.CreateAnswer(dataAccess, 9201709, transferFRA2020_1.FP_17_2_H);
			this.CreateAnswer(dataAccess, 9201710, ToYesNoNAString(transferFRA2020_1.FP_17_3));
			this.CreateAnswer(dataAccess, 9201711, ToYesNoNAString(transferFRA2020_1.FP_17_3_A));
			this.CreateAnswer(dataAccess, 9201712, ToYesNoNAString(transferFRA2020_1.FP_17_3_B));
			this.CreateAnswer(dataAccess, 9201713, ToYesNoNAString(transferFRA2020_1.FP_17_3_C));
			this.CreateAnswer(dataAccess, 9201714, ToYesNoNAString(transferFRA2020_1.FP_17_3_D));
			this.CreateAnswer(dataAccess, 9201715, ToYesNoNAString(transferFRA2020_1.FP_17_3_E));
			this.CreateAnswer(dataAccess, 9201716, ToYesNoNAString(transferFRA2020_1.FP_17_3_F));
			this.CreateAnswer(dataAccess, 9201717, transferFRA2020_1.FP_17_4);
			this.CreateAnswer(dataAccess, 9201801, ToYesNoString(transferFRA2020_1.FP_18_1_A));
			this.CreateAnswer(dataAccess, 9201802, ToYesNoString(transferFRA2020_1.FP_18_1_B));
			this.CreateAnswer(dataAccess, 9201803, ToYesNoNAString(transferFRA2020_1.FP_18_1_C));
			this.CreateAnswer(dataAccess, 9201804, ToYesNoNAString(transferFRA2020_1.FP_18_1_D));
			this.CreateAnswer(dataAccess, 9201805, ToYesNoNAString(transferFRA2020_1.FP_18_2));
			this.CreateAnswer(dataAccess, 9201806, transferFRA2020_1.FP_18_3);
			this.CreateAnswer(dataAccess, 9201901, ToYesNoNAString(transferFRA2020_1.FP_19_1));
			this.CreateAnswer(dataAccess, 9201902, transferFRA2020_1.FP_19_2);
			this.CreateAnswer(dataAccess, 9202001, ToYesNoNAString(transferFRA2020_1.FP_20_1));
			this.CreateAnswer(dataAccess, 9202002, transferFRA2020_1.FP_20_2);
			this.CreateAnswer(dataAccess, 9202101, ToYesNoNAString(transferFRA2020_1.FP_21_1));
			this.CreateAnswer(dataAccess, 9202102, ToYesNoNAString(transferFRA2020_1.FP_21_2));
			this.CreateAnswer(dataAccess, 9202103, ToYesNoNAString(transferFRA2020_1.FP_21_3));
			this.CreateAnswer(dataAccess, 9202104, transferFRA2020_1.FP_21_4);
			this.CreateAnswer(dataAccess, 9202105, transferFRA2020_1.FP_21_5);
			this.CreateAnswer(dataAccess, 9202201, ToYesNoNAString(transferFRA2020_1.FP_22_1));
			// Counts for 22.2 to 22.4 (portable extinguishers, hose reels and fire blankets) are
			// written through ToString like the other numbers.
			this.CreateAnswer(dataAccess, 9202202, transferFRA2020_1.FP_22_2.ToString());
			this.CreateAnswer(dataAccess, 9202203, transferFRA2020_1.FP_22_3.ToString());
			this.CreateAnswer(dataAccess, 9202204, transferFRA2020_1.FP_22_4.ToString());
			this.CreateAnswer(dataAccess, 9202205, ToYesNoNAString(transferFRA2020_1.FP_22_5));
			this.CreateAnswer(dataAccess, 9202206, transferFRA2020_1.FP_22_6);
			this.CreateAnswer(dataAccess, 9202301, transferFRA2020_1.FP_23_1);
			this.CreateAnswer(dataAccess, 9202302, transferFRA2020_1.FP_23_2);
			this.CreateAnswer(dataAccess, 9202401, transferFRA2020_1.FP_24_1);
			this.CreateAnswer(dataAccess, 9202402, ToYesNoNAString(transferFRA2020_1.FP_24_2));
			this.CreateAnswer(dataAccess, 9202403, ToYesNoNAString(transferFRA2020_1.FP_24_3));
			// Section 25 opens with two free-text answers, the appointed competent person and who
			// manages fire safety, before the yes/no/not-applicable run.
			this.CreateAnswer(dataAccess, 9202501, transferFRA2020_1.FS_25_1);
			this.CreateAnswer(dataAccess, 9202502, transferFRA2020_1.FS_25_2);
			this.CreateAnswer(dataAccess, 9202503, ToYesNoNAString(transferFRA2020_1.FS_25_3));
			this.CreateAnswer(dataAccess, 9202504, ToYesNoString(transferFRA2020_1.FS_25_4));
			this.CreateAnswer(dataAccess, 9202505, ToYesNoNAString(transferFRA2020_1.FS_25_4_A));
			this.CreateAnswer(dataAccess, 9202506, ToYesNoNAString(transferFRA2020_1.FS_25_4_B));
			this.CreateAnswer(dataAccess, 9202507, ToYesNoNAString(transferFRA2020_1.FS_25_4_C));
			this.CreateAnswer(dataAccess, 9202508, ToYesNoNAString(transferFRA2020_1.FS_25_4_D));
			this.CreateAnswer(dataAccess, 9202509, ToYesNoNAString(transferFRA2020_1.FS_25_4_E));
			this.CreateAnswer(dataAccess, 9202510, ToYesNoNAString(transferFRA2020_1.FS_25_4_F));
			this.CreateAnswer(dataAccess, 9202511, transferFRA2020_1.FS_25_4_G);
			this.CreateAnswer(dataAccess, 9202512, ToYesNoNAString(transferFRA2020_1.FS_25_5));
			this.CreateAnswer(dataAccess, 9202513, ToYesNoNAString(transferFRA2020_1.FS_25_6));
			this.CreateAnswer(dataAccess, 9202514, ToYesNoNAString(transferFRA2020_1.FS_25_7));
			this.CreateAnswer(dataAccess, 9202515, ToYesNoNAString(transferFRA2020_1.FS_25_8));
			this.CreateAnswer(dataAccess, 9202516, ToYesNoNAString(transferFRA2020_1.FS_25_9));
			this.CreateAnswer(dataAccess, 9202517, transferFRA2020_1.FS_25_10);
			this.CreateAnswer(dataAccess, 9202601, ToYesNoNAString(transferFRA2020_1.FS_26_1));
			this.CreateAnswer(dataAccess, 9202602, ToYesNoNAString(transferFRA2020_1.FS_26_1_A));
			this.CreateAnswer(dataAccess, 9202603, ToYesNoNAString(transferFRA2020_1.FS_26_1_B));
			this.CreateAnswer(dataAccess, 9202604, ToYesNoNAString(transferFRA2020_1.FS_26_1_C));
			this.CreateAnswer(dataAccess, 9202605, ToYesNoNAString(transferFRA2020_1.FS_26_1_D));
			this.CreateAnswer(dataAccess, 9202606, ToYesNoNAString(transferFRA2020_1.FS_26_2));
			this.CreateAnswer(dataAccess, 9202607, ToYesNoNAString(transferFRA2020_1.FS_26_3));
			this.CreateAnswer(dataAccess, 9202608, transferFRA2020_1.FS_26_4);
			// 27.1 is plain yes/no and 27.1a is free text, stored under its own code 9202702.
			this.CreateAnswer(dataAccess, 9202701, ToYesNoString(transferFRA2020_1.FS_27_1));
			this.CreateAnswer(dataAccess, 9202702, transferFRA2020_1.FS_27_1_A);
			this.CreateAnswer(dataAccess, 9202703, ToYesNoNAString(transferFRA2020_1.FS_27_2));
			this.CreateAnswer(dataAccess, 9202704, ToYesNoNAString(transferFRA2020_1.FS_27_3));
			this.CreateAnswer(dataAccess, 9202705, ToYesNoNAString(transferFRA2020_1.FS_27_4));
			this.CreateAnswer(dataAccess, 9202706, ToYesNoNAString(transferFRA2020_1.FS_27_5));
			this.CreateAnswer(dataAccess, 9202707, ToYesNoNAString(transferFRA2020_1.FS_27_6));
			this.CreateAnswer(dataAccess, 9202708, ToYesNoNAString(transferFRA2020_1.FS_27_7));
			this.CreateAnswer(dataAccess, 9202709, ToYesNoNAString(transferFRA2020_1.FS_27_8));
			this.CreateAnswer(dataAccess, 9202710, ToYesNoNAString(transferFRA2020_1.FS_27_9));
			this.CreateAnswer(dataAccess, 9202711, ToYesNoNAString(transferFRA2020_1.FS_27_10));
			this.CreateAnswer(dataAccess, 9202712, transferFRA2020_1.FS_27_11);
			this.CreateAnswer(dataAccess, 9202713, transferFRA2020_1.FS_27_12);
			// Section 28 holds six record-keeping answers, 28.1a to 28.1f, followed by the comment
			// text 28.1g.
			this.CreateAnswer(dataAccess, 9202801, ToYesNoNAString(transferFRA2020_1.FS_28_1_A));
			this.CreateAnswer(dataAccess, 9202802, ToYesNoNAString(transferFRA2020_1.FS_28_1_B));
			this.CreateAnswer(dataAccess, 9202803, ToYesNoNAString(transferFRA2020_1.FS_28_1_C));
			this.CreateAnswer(dataAccess, 9202804, ToYesNoNAString(transferFRA2020_1.FS_28_1_D));
			this.CreateAnswer(dataAccess, 9202805, ToYesNoNAString(transferFRA2020_1.FS_28_1_E));
			this.CreateAnswer(dataAccess, 9202806, ToYesNoNAString(transferFRA2020_1.FS_28_1_F));
			// 28.1g is the last answer written, so a failure in any earlier CreateAnswer call
			// leaves it unwritten.
			this.CreateAnswer(dataAccess, 9202807, transferFRA2020_1.FS_28_1_G);
			
		}
		
		/// <summary>
		/// Looks up the id of a stored attachment for this property from a bare file name, and
		/// returns -1 when no row matches. Stored file names include the attachment folder, so the
		/// name is prefixed with the attachment path and "/" first. For example, "photo.jpg"
		/// becomes the attachment path followed by "/photo.jpg".
		/// </summary>
		private int GetAttachmentId(LifespanSharedConnection connection, string photoFileName)
		{
			photoFileName = AttachmentObj.GetAttachmentPath() + "/" + photoFileName;
			// Property.Id and the prefixed name are formatted into the SQL text. Each single quote
			// in the name is doubled so the name stays one SQL string literal; for example,
			// O'Neil.jpg is sent as O''Neil.jpg. The match is on PropertyId and the full FileName
			// together.
			string id = LifespanDatabaseAccess<EntityAttachment>.Create (connection).ReadValue (string.Format (@"SELECT AttachmentId FROM Attachment A
                        WHERE A.PropertyId = {0} AND A.FileName = '{1}'", Property.Id, photoFileName.Replace("'", "''")));
			// -1 is the not-found marker, so a caller has to check for it before using the result
			// as an attachment id.
			int result = -1;
			if (!string.IsNullOrWhiteSpace (id)) {
				// int.Parse throws if the returned text is not a whole number. Only an empty or
				// whitespace result is treated as not found.
				result = int.Parse (id);
			}

			return result;
		}
		#region Questions

		/** <summary>Sets the classification questions for the FRA.</summary>*/
		public override void GetQuestions ()
		{
			// Each category name must match a literal tested in GetClassifications exactly,
			// including case, because that method compares with Equals. A misspelt name quietly
			// yields a group that has a heading but no classifications.
			var assessments = GetClassifications ("Assessment");
			var generalinformation = GetClassifications ("General Information");
			var firehazards = GetClassifications ("Fire Hazards");
			var protectionmeasures = GetClassifications ("Fire Protection Measures");
			var management = GetClassifications ("Management of Fire Safety");
			var assessmentoffirerisk = GetClassifications ("Assessment Of Fire Risk");

			// The order of this list is the order in which categories appear in CategoryItems, and
			// so the order ToDictionaryByQuestionId walks them. Assigning a new list discards any
			// earlier tree.
			this.CategoryItems = new List<FRAClassificationGroup> { assessments, generalinformation, firehazards, protectionmeasures, management, assessmentoffirerisk };
			// The actions group is added last, after the six categories, giving seven groups in
			// all.
			CategoryItems.Add(this.BuildActionClassification());		
		}

		/** <summary>Provides the FRA classifications for the particular inspection being performed.</summary>
		 *	<returns>The classifications.</returns>*/
		public override FRAClassificationGroup GetClassifications (string category)
		{
			// Create New Group of Classifications
			var classificationGroup = new FRAClassificationGroup {CategoryHeading = category};
			
			//Populate Classifications from Group
			if (category.Equals ("Assessment"))
			{
				// A classification's number is also the key passed to GetFraQuestions, so the two
				// must stay in step. Number 0 selects the assessment header questions "1" to "18".
				var assessmentDetails = new FRAClassification { Name = "Assessment Details", ClassificationNumber = 0, FRAQuestions = this.GetFraQuestions (0)};
				classificationGroup.Add(assessmentDetails);
			}

			// These checks are separate ifs, not else-if. Because the category literals all
			// differ, at most one branch adds classifications for a given call.
			if (category.Equals ("General Information"))
			{
				// The six classifications are added in the order of the Add calls below, and
				// numbers 1 to 6 pick the matching GetFraQuestions cases.
				var premises = new FRAClassification { Name = "The Premises", ClassificationNumber = 1, FRAQuestions = this.GetFraQuestions (1) };
				var occupants = new FRAClassification { Name = "The Occupants", ClassificationNumber = 2, FRAQuestions = this.GetFraQuestions (2) };
				var occupantsAtRisk = new FRAClassification { Name = "Occupants Especially At Risk From Fire", ClassificationNumber = 3, FRAQuestions = this.GetFraQuestions (3) };
				var fireLoss = new FRAClassification { Name = "Fire Loss Experience", ClassificationNumber = 4, FRAQuestions = this.GetFraQuestions (4) };
				var otherInformation = new FRAClassification { Name = "Other Relevant Information", ClassificationNumber = 5, FRAQuestions = this.GetFraQuestions (5) };
				var legislation = new FRAClassification { Name = "Relevant Fire Safety Legislation", ClassificationNumber = 6, FRAQuestions = this.GetFraQuestions (6) };
				classificationGroup.Add(premises);
				classificationGroup.Add(occupants);
				classificationGroup.Add(occupantsAtRisk);
				classificationGroup.Add(fireLoss);
				classificationGroup.Add(otherInformation);
				classificationGroup.Add(legislation);
			}

			if (category.Equals ("Fire Hazards"))
			{
				// Hazard classifications 7 to 16 are numbered in section order, followed by the
				// likelihood rating.
				var electrical = new FRAClassification { Name = "Electrical Sources Of Ignition", ClassificationNumber = 7, FRAQuestions = this.GetFraQuestions (7) };
				var smoking = new FRAClassification { Name = "Smoking", ClassificationNumber = 8, FRAQuestions = this.GetFraQuestions (8) };
				var arson = new FRAClassification { Name = "Arson", ClassificationNumber = 9, FRAQuestions = this.GetFraQuestions (9) };
				var heaters = new FRAClassification { Name = "Portable Heaters And Heating Installations", ClassificationNumber = 10, FRAQuestions = this.GetFraQuestions (10) };
				var cooking = new FRAClassification { Name = "Cooking", ClassificationNumber = 11, FRAQuestions = this.GetFraQuestions (11) };
				var lightning = new FRAClassification { Name = "Lightning", ClassificationNumber = 12, FRAQuestions = this.GetFraQuestions (12) };
				var housekeeping = new FRAClassification { Name = "Housekeeping", ClassificationNumber = 13, FRAQuestions = this.GetFraQuestions (13) };
				var contractors = new FRAClassification { Name = "Hazards Introduced By Outside Contractors And Building Works", ClassificationNumber = 14, FRAQuestions = this.GetFraQuestions (14) };
				var dangerousSubstances = new FRAClassification { Name = "Dangerous Substances", ClassificationNumber = 15, FRAQuestions = this.GetFraQuestions (15) };
				var otherHazards = new FRAClassification { Name = "Other Significant Fire Hazards That Warrant Consideration Including Process Hazards That Impact On General Fire Precautions", ClassificationNumber = 16, FRAQuestions = this.GetFraQuestions (16) };
				// The likelihood rating is filed under Fire Hazards as classification 901, after
				// sections 7 to 16. Its questions carry ids 16.3 and 16.4, so the display
				// numbering continues section 16.
				var likelihood = new FRAClassification { Name = "Assessment Of The Likelihood Of Fire", ClassificationNumber = 901, FRAQuestions = this.GetFraQuestions (901) };
				classificationGroup.Add(electrical);
				classificationGroup.Add(smoking);
				classificationGroup.Add(arson);
				classificationGroup.Add(heaters);
				classificationGroup.Add(cooking);
				classificationGroup.Add(lightning);
				classificationGroup.Add(housekeeping);
				classificationGroup.Add(contractors);
				classificationGroup.Add(dangerousSubstances);
				classificationGroup.Add(otherHazards);
				classificationGroup.Add(likelihood);
			}

			if (category.Equals ("Fire Protection Measures"))
			{
				// Protection classifications 17 to 24 map one-to-one onto GetFraQuestions cases
				// and are added in number order.
				var meansOfEscape = new FRAClassification { Name = "Means Of Escape From Fire", ClassificationNumber = 17, FRAQuestions = this.GetFraQuestions (17) };
				var fireSpread = new FRAClassification { Name = "Measures To Limit Fire Spread And Development", ClassificationNumber = 18, FRAQuestions = this.GetFraQuestions (18) };
				var escapeLighting = new FRAClassification { Name = "Emergency Escape Lighting", ClassificationNumber = 19, FRAQuestions = this.GetFraQuestions (19) };
				var signs = new FRAClassification { Name = "Fire Safety Signs And Notices", ClassificationNumber = 20, FRAQuestions = this.GetFraQuestions (20) };
				var warning = new FRAClassification { Name = "Means Of Giving Warning In Case Of Fire", ClassificationNumber = 21, FRAQuestions = this.GetFraQuestions (21) };
				var extinguishers = new FRAClassification { Name = "Manual Fire Extinguishing Appliances", ClassificationNumber = 22, FRAQuestions = this.GetFraQuestions (22) };
				var automaticSystems = new FRAClassification { Name = "Relevant Automatic Fire Extinguishing Systems", ClassificationNumber = 23, FRAQuestions = this.GetFraQuestions (23) };
				var fixedSystems = new FRAClassification { Name = "Fixed Systems And Equipment", ClassificationNumber = 24, FRAQuestions = this.GetFraQuestions (24) };
				classificationGroup.Add(meansOfEscape);
				classificationGroup.Add(fireSpread);
				classificationGroup.Add(escapeLighting);
				classificationGroup.Add(signs);
				classificationGroup.Add(warning);
				classificationGroup.Add(extinguishers);
				classificationGroup.Add(automaticSystems);
				classificationGroup.Add(fixedSystems);
			}

			if (category.Equals ("Management of Fire Safety"))
			{
				// Management classifications 25 to 28 are followed by the consequence rating,
				// which uses a number outside that range.
				var procedures = new FRAClassification { Name = "Procedures And Arrangements", ClassificationNumber = 25, FRAQuestions = this.GetFraQuestions (25) };
				var training = new FRAClassification { Name = "Training And Drills", ClassificationNumber = 26, FRAQuestions = this.GetFraQuestions (26) };
				var testing = new FRAClassification { Name = "Testing And Maintenance", ClassificationNumber = 27, FRAQuestions = this.GetFraQuestions (27) };
				var records = new FRAClassification { Name = "Records", ClassificationNumber = 28, FRAQuestions = this.GetFraQuestions (28) };
				// The consequence rating uses number 902 and comes last in Management of Fire
				// Safety. Its questions have ids 29.3 and 29.4, although no classification 29
				// exists in this module.
				var consequence = new FRAClassification { Name = "Assessment Of Likely Consequence Of Fire", ClassificationNumber = 902, FRAQuestions = this.GetFraQuestions (902) };
				classificationGroup.Add(procedures);
				classificationGroup.Add(training);
				classificationGroup.Add(testing);
				classificationGroup.Add(records);
				classificationGroup.Add(consequence);
			}

			if (category.Equals ("Assessment Of Fire Risk"))
			{
				// Number 2001 yields a single question, "C." with code 9100019, which holds the
				// additional comments on fire risk.
				var fireRisk = new FRAClassification { Name = "Assessment Of Fire Risk", ClassificationNumber = 2001, FRAQuestions = this.GetFraQuestions (2001) };
				classificationGroup.Add (fireRisk);
			}
			
			// An unrecognised category reaches this point with only its heading set, so an empty
			// group is returned rather than an exception thrown.
			return classificationGroup;
		}
		
		/// <summary>
		/// Builds the Actions group by hand instead of through GetFraQuestions. It creates two
		/// classifications, numbered 1001 and 1002, and adds the target-level and comments
		/// questions to the first. No questions are added to the second here, and GetFraQuestions
		/// has no case for either number.
		/// </summary>
		public override FRAClassificationGroup BuildActionClassification()
		{
			var actions = new FRAClassificationGroup { CategoryHeading = "Actions" };
			// Classifications are added in the order they should appear, and the index used below
			// depends on this order.
			actions.Add(new FRAClassification("Action Review", 1001));
			actions.Add(new FRAClassification("Outstanding Actions", 1002));

			// actions[0] is Action Review, the first classification added above. A.1 uses code
			// 9100020, which ToTransferObject reads through FindAnswerActionPriority and
			// WriteAnswers writes back through ToActionLevelString.
			actions[0].FRAQuestions.Add(new FRAQuestion
			{
				LifespanReferenceCode = 9100020,
				QuestionId = "A.1",
				QuestionText = "It is considered that the above actions should be implemented in order to reduce fire risk to, or maintain it at, the following level",
				DataType = QuestionDataType.TARGETPRIORITY,
				AllowComments = false,
			});

			// A.2 uses code 9100021 and holds ActionPlanAdditionalComments as free text, with
			// comments turned off like A.1.
			actions[0].FRAQuestions.Add(new FRAQuestion
			{
				LifespanReferenceCode = 9100021,
				QuestionId = "A.2",
				QuestionText = "Additional comments",
				DataType = QuestionDataType.TEXT,
				AllowComments = false,
			});
			
			// Returned for GetQuestions to append after the six categories, making this the final
			// group in CategoryItems.
			return actions;
		}

		/** <summary>Sets the questions for the FRA.</summary>*/
		public override FRAQuestion[] GetFraQuestions (int classificationId)
		{
			// A new list and fresh FRAQuestion objects are built on each call, so a caller can
			// change the returned questions without affecting later calls or other
			// classifications.
			List<FRAQuestion> questions = new List<FRAQuestion> ();

			// Cases are classification numbers from GetClassifications. Any number without a case,
			// including 1001 and 1002, reaches default and yields an empty array.
			switch (classificationId) 
			{
				case 0:
					// Assessment header questions get ids "1" to "18" and codes 9200001 to
					// 9200018, except ids 8 and 9, which use 9100008 and 9100009. Each one sets
					// AllowComments to false.
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200001, QuestionId = "1", QuestionText = "FRA type", DataType = QuestionDataType.FRATYPE, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200002, QuestionId = "2", QuestionText = "Name of assessor", DataType = QuestionDataType.TEXTSINGLELINE, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200003, QuestionId = "3", QuestionText = "Name of consultant", DataType = QuestionDataType.TEXTSINGLELINE, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200004, QuestionId = "4", QuestionText = "Responsible person", DataType = QuestionDataType.TEXTSINGLELINE, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200005, QuestionId = "5", QuestionText = "Name of landlord", DataType = QuestionDataType.TEXTSINGLELINE, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200006, QuestionId = "6", QuestionText = "Name of managing agent", DataType = QuestionDataType.TEXTSINGLELINE, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200007, QuestionId = "7", QuestionText = "Person(s) consulted", DataType = QuestionDataType.TEXT, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9100008, QuestionId = "8", QuestionText = "Report Validated By", DataType = QuestionDataType.TEXT, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9100009, QuestionId = "9", QuestionText = "Report Validated By Qualifications", DataType = QuestionDataType.TEXT, AllowComments = false });
					// Questions 10 to 12 are dates, read on export with FindAnswerDateTime. Only
					// the assessment date, question 10, gets a default (today) when unanswered.
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200010, QuestionId = "10", QuestionText = "Date of assessment", DataType = QuestionDataType.DATE, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200011, QuestionId = "11", QuestionText = "Date of previous assessment", DataType = QuestionDataType.DATE, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200012, QuestionId = "12", QuestionText = "Suggested date of review", DataType = QuestionDataType.DATE, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200013, QuestionId = "13", QuestionText = "Assessor qualifications", DataType = QuestionDataType.TEXT, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200014, QuestionId = "14", QuestionText = "Flats that have been inspected", DataType = QuestionDataType.TEXT, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200015, QuestionId = "15", QuestionText = "Areas of building to which access was not available", DataType = QuestionDataType.TEXT, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200016, QuestionId = "16", QuestionText = "Code of practice the building was built to", DataType = QuestionDataType.TEXT, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200017, QuestionId = "17", QuestionText = "How has FRA been completed, equipment used etc.", DataType = QuestionDataType.TEXT, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200018, QuestionId = "18", QuestionText = "Changes or alterations to building since construction or last FRA", DataType = QuestionDataType.TEXT, AllowComments = false });
					break;

				case 1:
					// Section 1 describes the building: floor counts, flat count, floor areas,
					// construction, use, staircases and lifts, mostly as NUMERIC questions with
					// comments off.
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200101, QuestionId = "1.1a", QuestionText = "Number of Floors at ground level and above", DataType = QuestionDataType.NUMERIC, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200102, QuestionId = "1.1b", QuestionText = "Number of Floors entirely below ground level", DataType = QuestionDataType.NUMERIC, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200103, QuestionId = "1.1c", QuestionText = "Floors on which car parking is provided", DataType = QuestionDataType.TEXT, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200104, QuestionId = "1.2", QuestionText = "Number of flats", DataType = QuestionDataType.NUMERIC, AllowComments = false });
					// The floor-area questions 1.3a to 1.3c are NUMERIC here, while
					// ToTransferObject reads them with FindAnswerBigNumeric rather than
					// FindAnswerNumeric.
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200105, QuestionId = "1.3a", QuestionText = "Approximate floor area per floor ", DataType = QuestionDataType.NUMERIC, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200106, QuestionId = "1.3b", QuestionText = "Approximate floor area gross ", DataType = QuestionDataType.NUMERIC, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200107, QuestionId = "1.3c", QuestionText = "Approximate floor area on ground floor", DataType = QuestionDataType.NUMERIC, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200108, QuestionId = "1.4", QuestionText = "Details of the Construction", DataType = QuestionDataType.TEXT, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200109, QuestionId = "1.5", QuestionText = "Use of premises", DataType = QuestionDataType.TEXT, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200110, QuestionId = "1.6", QuestionText = "Number of Staircases", DataType = QuestionDataType.NUMERIC, AllowComments = false });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200111, QuestionId = "1.7", QuestionText = "Number of Lifts", DataType = QuestionDataType.NUMERIC, AllowComments = false });
					break;
				
				case 2:
					// The three occupant counts are the only questions in this method that set
					// AllowComments to true explicitly.
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200201, QuestionId = "2.1", QuestionText ="Approximate maximum number of employees at any one time", DataType = QuestionDataType.NUMERIC, AllowComments = true});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200202, QuestionId = "2.2", QuestionText ="Approximate maximum number of other occupants at any one time", DataType = QuestionDataType.NUMERIC, AllowComments = true});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200203, QuestionId = "2.3", QuestionText ="Approximate total number of people present in the building at any one time", DataType = QuestionDataType.NUMERIC, AllowComments = true});
					break;
				
				case 3:
					// From section 3 on, most questions leave AllowComments and CommentsMandatory
					// unset, so they take FRAQuestion's defaults for those properties.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200301, QuestionId = "3.1", QuestionText = "Sleeping occupants?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200302, QuestionId = "3.2", QuestionText = "Disabled employees?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200303, QuestionId = "3.3", QuestionText = "Other disabled occupants?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200304, QuestionId = "3.4", QuestionText = "Occupants in remote areas and lone workers?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200305, QuestionId = "3.5", QuestionText = "Young persons employed?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200306, QuestionId = "3.6", QuestionText = "Others?", 
						DataType = QuestionDataType.BOOLEAN});
					break;
				
				case 4:
					// Section 4 has a single yes/no question, with code 9200401.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200401, QuestionId = "4.1", QuestionText = "Have there been any recorded incidents of fires on the premises in recent years?", 
						DataType = QuestionDataType.BOOLEAN});
					break;
					
				case 5:
					// Section 5 has a single yes/no question, with code 9200501. The semicolon
					// inside the question text is part of the displayed string.
					questions.Add(new FRAQuestion {
						LifespanReferenceCode = 9200501, QuestionId = "5.1", QuestionText = "Is there any other relevant information that might have a bearing on fire risk in the building or; may affect the validity of this fire risk assessment?",
						DataType = QuestionDataType.BOOLEAN});
					break;

				case 6:
					// Section 6 sets neither AllowComments nor CommentsMandatory, and its
					// free-text answers map to GI_6_1 to GI_6_4 and GI_6_6.
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200601, QuestionId = "6.1", QuestionText = "The following fire safety legislation applies to these premises", DataType = QuestionDataType.TEXT });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200602, QuestionId = "6.2", QuestionText = "Name(s) of Enforcing Authority", DataType = QuestionDataType.TEXT });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200603, QuestionId = "6.3", QuestionText = "Other legislation", DataType = QuestionDataType.TEXT });
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200604, QuestionId = "6.4", QuestionText = "The legislation to which 6.3 makes reference is enforced by", DataType = QuestionDataType.TEXT });
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200605, QuestionId = "6.5", QuestionText = "Are there any outstanding alterations, enforcement or prohibition notices served on the premises?", DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200606, QuestionId = "6.6", QuestionText = "General Comments", DataType = QuestionDataType.TEXT });
					break;

				case 7:
					// Hazard sections usually follow one pattern: a lead question, lettered
					// sub-questions, then a comments text question. Codes follow section and
					// position; for example, 9200702 is 7.2a.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200701, QuestionId = "7.1", QuestionText = "Have reasonable measures been taken to prevent fires of electrical origin?", 
						DataType = QuestionDataType.BOOLEAN});
					// NULLABLEBOOLEAN questions are the ones read and written as
					// yes/no/not-applicable in ToTransferObject and WriteAnswers.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200702, QuestionId = "7.2a", QuestionText = "Have fixed installation(s) been periodically inspected and tested?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200703, QuestionId = "7.2b", QuestionText = "Have portable appliances been tested?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200704, QuestionId = "7.2c", QuestionText = "Is there suitable control over the use of personal electrical appliances?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200705, QuestionId = "7.2d", QuestionText = "Is there suitable limitation of trailing leads and adapters?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200706, QuestionId = "7.3", QuestionText = "Comments and hazards observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 8:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200801, QuestionId = "8.1", QuestionText = "Have reasonable measures been taken to prevent fires as a result of smoking?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200802, QuestionId = "8.2a", QuestionText = "Is smoking prohibited in the building?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200803, QuestionId = "8.2b", QuestionText = "Is smoking prohibited in appropriate areas?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200804, QuestionId = "8.2c", QuestionText = "Are there suitable arrangements for those who wish to smoke?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200805, QuestionId = "8.2d", QuestionText = "Did the smoking policy appear to be observed at time of inspection?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200806, QuestionId = "8.2e", QuestionText = "Are No Smoking signs provided in the appropriate areas?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200807, QuestionId = "8.3", QuestionText = "Comments and hazards observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 9:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200901, QuestionId = "9.1", QuestionText = "Does basic security against arson by outsiders appear reasonable?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9200902, QuestionId = "9.2", QuestionText = "Is there an absence of unnecessary fire load in close proximity to the premises or available for ignition by outsiders?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9200903, QuestionId = "9.3", QuestionText = "Comments and hazards observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 10:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201001, QuestionId = "10.1", QuestionText = "Is the use of portable heaters avoided as far as practicable?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201002, QuestionId = "10.2", QuestionText = "Are fixed heating and ventilation installations subject to regular maintenance?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9201003, QuestionId = "10.3", QuestionText = "Comments and hazards observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 11:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201101, QuestionId = "11.1", QuestionText = "Are reasonable measures taken to prevent fires as a result of cooking?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201102, QuestionId = "11.2", QuestionText = "More specifically, are filters cleaned or changed and ductwork cleaned regularly?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9201103, QuestionId = "11.3", QuestionText = "Comments and hazards observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 12:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201201, QuestionId = "12.1", QuestionText = "Do the premises have a lightning protection system?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9201202, QuestionId = "12.2", QuestionText = "Comments and hazards observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 13:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201301, QuestionId = "13.1", QuestionText = "Is the standard of housekeeping adequate?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201302, QuestionId = "13.2a", QuestionText = "Are combustible materials separated from ignition sources?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201303, QuestionId = "13.2b", QuestionText = "Avoidance of unnecessary accumulation of combustible materials or waste?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201304, QuestionId = "13.2c", QuestionText = "Are gas and electricity intake/meter cupboards adequately secured and kept clear of combustible materials?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9201305, QuestionId = "13.3", QuestionText = "Comments and hazards observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 14:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201401, QuestionId = "14.1", QuestionText = "Is there satisfactory control over works carried out in the building?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201402, QuestionId = "14.1a", QuestionText = "Where appropriate, are fire safety conditions imposed on outside contractors?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201403, QuestionId = "14.1b", QuestionText = "Where appropriate, is a permit to work system used (e.g. for “hot work”)?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201404, QuestionId = "14.1c", QuestionText = "Are suitable precautions taken by in-house maintenance personnel who carry out works?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9201405, QuestionId = "14.2", QuestionText = "Comments and hazards observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 15:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201501, QuestionId = "15.1", QuestionText = "Are the general fire precautions adequate to address the hazards associated with dangerous substances used or stored within the premises?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201502, QuestionId = "15.2", QuestionText = "Comments", 
						DataType = QuestionDataType.TEXT});
					break;
				
				case 16:
					// 16.1 sets CommentsMandatory, as do 21.1 to 21.3; these four are the only
					// questions here that set it.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201601, QuestionId = "16.1", QuestionText = "Are there any other significant fire hazards that warrant consideration including process hazards that impact on general fire precautions?", 
						DataType = QuestionDataType.BOOLEAN, CommentsMandatory = true});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201602, QuestionId = "16.2", QuestionText = "Comments and deficiencies observed", 
						DataType = QuestionDataType.TEXT});
					break;
				
				case 901:
					// A verbatim string that begins with a line break. It is passed to
					// ShowHelpText exactly as written, including blank lines and indentation.
					string likelyFireHelpText9201603 = @"
GUIDANCE: This will be based on the findings of step 2 (hazard identification) and any relevant information obtained in step 1.

In this context, a definition of the above terms are as follows:

LOW: Unusually low likelihood of fire as a result of negligible potential sources of ignition

MEDIUM: Normal fire hazards (e.g. potential ignition sources) for this type of occupancy, with fire hazards generally subject to appropriate controls

HIGH: Lack of adequate controls applied to one or more significant fire hazards such as to result in significant increase in likelihood of fire
"; 
					// Id 16.3 belongs to classification 901, not 16, so section 16 continues in
					// display numbering while the rating stays a separate classification.
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9201603, QuestionId = "16.3",
					 QuestionText = "Taking into account the fire prevention measures observed at the time of assessment, it is considered that the hazard from fire (likelihood of fire) at the premises is: ", 
					DataType = QuestionDataType.LIKELIHOOD_RATING,
					AllowComments = false,
					ShowHelpText = likelyFireHelpText9201603});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9201604, QuestionId = "16.4", QuestionText = "Additional comments ", DataType = QuestionDataType.TEXT, AllowComments = false});
					break;
				
				case 17:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201701, QuestionId = "17.1", QuestionText = "Is the design and maintenance of the means of escape considered adequate?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201702, QuestionId = "17.2a", QuestionText = "Do staircase and exit capacities appear to be adequate for the number of occupants?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201703, QuestionId = "17.2b", QuestionText = "Are travel distances considered reasonable where there is escape in a single direction?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201704, QuestionId = "17.2c", QuestionText = "Are travel distances considered reasonable where there are alternative means of escape?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201705, QuestionId = "17.2d", QuestionText = "Is there an adequate provision of exits?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201706, QuestionId = "17.2e", QuestionText = "Do fire exits open in the direction of escape where necessary?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201707, QuestionId = "17.2f", QuestionText = "Are there satisfactory arrangements for escape where revolving doors or sliding doors are used as exits?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201708, QuestionId = "17.2g", QuestionText = "Are the arrangements provided for securing exits satisfactory?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					// Comment text for the 17.2 group. Code 9201709 is followed by 9201710 for
					// 17.3, so inserting a question here would shift the codes after it.
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9201709, QuestionId = "17.2h", QuestionText = "Comments and deficiencies observed", DataType = QuestionDataType.TEXT});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201710, QuestionId = "17.3", QuestionText = "Are the escape routes available for use and suitably maintained?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201711, QuestionId = "17.3a", QuestionText = "Are fire-resisting doors maintained in sound condition and self-closing, where necessary?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201712, QuestionId = "17.3b", QuestionText = "Is the fire-resisting construction (including any glazing) protecting escape routes and staircases of a suitable standard and maintained in sound condition?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201713, QuestionId = "17.3c", QuestionText = "Are all escape routes clear of obstructions?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201714, QuestionId = "17.3d", QuestionText = "Are all fire exits easily and immediately openable?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201715, QuestionId = "17.3e", QuestionText = "Are there adequate smoke control provisions to protect the common escape routes, where necessary?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201716, QuestionId = "17.3f", QuestionText = "Is the building provided with reasonable arrangements for means of escape for disabled persons?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9201717, QuestionId = "17.4", QuestionText = "Comments and deficiencies observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 18:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201801, QuestionId = "18.1a", QuestionText = "Fire separation and/or compartmentation of a reasonable standard?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201802, QuestionId = "18.1b", QuestionText = "Reasonable limitation of linings that might promote fire spread (internal finishes and external wall systems including insulation)? ", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201803, QuestionId = "18.1c", QuestionText = "As far as can reasonably be ascertained, reasonable fire separation within any roof space?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201804, QuestionId = "18.1d", QuestionText = "Adequately fire protected service risers and/or ducts in common areas, that will restrict the spread of fire and smoke?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201805, QuestionId = "18.2", QuestionText = "As far as can reasonably be ascertained, are fire dampers provided as necessary to protect critical means of escape against the passage of fire, smoke and combustion products in the early stages of a fire?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9201806, QuestionId = "18.3", QuestionText = "Comments and deficiencies observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 19:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9201901, QuestionId = "19.1", QuestionText = "There is a reasonable standard of emergency escape lighting installed throughout the premises?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9201902, QuestionId = "19.2", QuestionText = "Comments and deficiencies observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 20:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202001, QuestionId = "20.1", QuestionText = "There is a reasonable standard of fire safety signs and notices provided throughout the premises?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9202002, QuestionId = "20.2", QuestionText = "Comments and deficiencies observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 21:
					// The three warning-system questions require comments as well as allowing
					// not-applicable answers.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202101, QuestionId = "21.1", QuestionText = "Is a reasonable fire detection and fire alarm system provided in the common areas, where necessary?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN, CommentsMandatory = true});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202102, QuestionId = "21.2", QuestionText = "Is there remote transmission of alarm signals?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN, CommentsMandatory = true});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202103, QuestionId = "21.3", QuestionText = "Where appropriate, has a fire alarm zone plan been provided?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN, CommentsMandatory = true});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9202104, QuestionId = "21.4", QuestionText = "Comments and deficiencies observed", DataType = QuestionDataType.TEXT});
					// 21.5 is a second free-text question after 21.4, stored under its own code
					// 9202105 and exported as FP_21_5.
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9202105, QuestionId = "21.5", QuestionText = "Relevant information on false alarm experience (if known)", DataType = QuestionDataType.TEXT});
					break;
				
				case 22:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202201, QuestionId = "22.1", QuestionText = "Reasonable provision of portable fire extinguishers (type and number)?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					// 22.2 to 22.4 are counts inside an otherwise yes/no section, exported with
					// FindAnswerNumeric.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202202, QuestionId = "22.2", QuestionText = "Portable fire extinguishers?", DataType = QuestionDataType.NUMERIC});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202203, QuestionId = "22.3", QuestionText = "Hose reels?", DataType = QuestionDataType.NUMERIC});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202204, QuestionId = "22.4", QuestionText = "Fire blankets?", DataType = QuestionDataType.NUMERIC});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202205, QuestionId = "22.5", QuestionText = "Are all fire extinguishers readily accessible?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9202206, QuestionId = "22.6", QuestionText = "Comments and deficiencies observed", DataType = QuestionDataType.TEXT});
					break;
				
				case 23:
					// Sections 23 and 24 start with free text describing installed systems rather
					// than a yes/no lead question.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202301, QuestionId = "23.1", 
						QuestionText = "Automatic fire extinguishing systems that are relevant to life safety and this risk assessment (as opposed purely to property protection)", 
						DataType = QuestionDataType.TEXT});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9202302, QuestionId = "23.2", QuestionText = "Comments", DataType = QuestionDataType.TEXT});
					break;
				
				case 24:
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202401, QuestionId = "24.1", 
						QuestionText = "Fixed systems and equipment that are relevant to the safety of fire fighters", 
						DataType = QuestionDataType.TEXT});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202402, QuestionId = "24.2", 
						QuestionText = "Are there appropriately sited facilities for electrical isolation of any photovoltaic (PV) cells, with appropriate signage, to assist the fire and rescue service?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202403, QuestionId = "24.3", 
						QuestionText = "Is there suitable provision of firefighters’ switch(es) for high voltage luminous tube signs, etc.?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					break;
				
				case 25:
					// Section 25 starts with two free-text answers, then a run of
					// yes/no/not-applicable questions with comments at 25.4g and 25.10.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202501, QuestionId = "25.1", 
						QuestionText = "The competent person(s) appointed under Article 18 of the Fire Safety Order to assist the responsible person in undertaking the preventive and protective measures (i.e. relevant general fire precautions) is:", 
						DataType = QuestionDataType.TEXT});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202502, QuestionId = "25.2", QuestionText = "Fire safety is managed by", 
						DataType = QuestionDataType.TEXT});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202503, QuestionId = "25.3", 
						QuestionText = "Is there a suitable record of the fire safety arrangements?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202504, QuestionId = "25.4", 
						QuestionText = "Are procedures in the event of fire appropriate and properly documented, where appropriate?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202505, QuestionId = "25.4a", 
						QuestionText = "Are there adequate procedures for investigating fire alarm signals?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202506, QuestionId = "25.4b", 
						QuestionText = "Are there suitable arrangements for summoning the fire and rescue service?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202507, QuestionId = "25.4c", 
						QuestionText = "Are there suitable arrangements to meet the fire and rescue service on arrival and provide relevant information, including that relating to hazards to firefighters?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202508, QuestionId = "25.4d", 
						QuestionText = "Are there suitable arrangements for ensuring that the premises have been evacuated?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202509, QuestionId = "25.4e", 
						QuestionText = "Is there a suitable fire assembly point(s)?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202510, QuestionId = "25.4f", 
						QuestionText = "Are there adequate procedures for evacuation of any disabled people who are likely to be present?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9202511, QuestionId = "25.4g", QuestionText = "Comments", DataType = QuestionDataType.TEXT});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202512, QuestionId = "25.5", 
						QuestionText = "Are there persons nominated to use fire extinguishing appliances?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202513, QuestionId = "25.6", 
						QuestionText = "If the premises are in multiple occupation, are there adequate arrangements for cooperation between dutyholders to ensure coordination of their fire safety arrangements?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202514, QuestionId = "25.7", 
						QuestionText = "Are there persons nominated to assist with evacuation, including evacuation of disabled people?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202515, QuestionId = "25.8", 
						QuestionText = "Is there appropriate liaison with fire and rescue service (i.e. by fire and rescue service crews visiting for familiarization visits?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202516, QuestionId = "25.9", QuestionText = "Are routine in-house inspections of fire precautions undertaken (e.g. in the course of health and safety inspections)?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9202517, QuestionId = "25.10", QuestionText = "Comments", DataType = QuestionDataType.TEXT});
					break;
				
				case 26:
					// Training questions 26.1 to 26.3 all allow not-applicable, and 26.4 is
					// comment text.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202601, QuestionId = "26.1", QuestionText = "Are all staff given adequate fire safety instruction and training on induction?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202602, QuestionId = "26.1a", QuestionText = "Are they trained on induction?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202603, QuestionId = "26.1b", QuestionText = "Are they given periodic refresher training?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202604, QuestionId = "26.1c", QuestionText = "Are they given additional training to cover any specific roles and responsibilities?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202605, QuestionId = "26.1d", QuestionText = "Is the content of training provided considered adequate?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202606, QuestionId = "26.2", QuestionText = "Are fire drills carried out at appropriate intervals?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202607, QuestionId = "26.3", QuestionText = "When the employees of another employer work in the premises, is appropriate information on fire risks and fire safety measures provided?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9202608, QuestionId = "26.4", QuestionText = "Comments", DataType = QuestionDataType.TEXT});
					break;
				
				case 27:
					// 27.1 is the one plain yes/no question in section 27, followed by its
					// free-text observations under 27.1a.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202701, QuestionId = "27.1", 
						QuestionText = "Is the workplace itself adequately maintained in order to avoid certain fire hazards?", 
						DataType = QuestionDataType.BOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202702, QuestionId = "27.1a", QuestionText = "Observations", 
						DataType = QuestionDataType.TEXT});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202703, QuestionId = "27.2", QuestionText = "Is weekly testing and periodic servicing of the fire detection and fire alarm system undertaken?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202704, QuestionId = "27.3", QuestionText = "Are monthly and annual testing routines in place for the emergency escape lighting?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202705, QuestionId = "27.4", QuestionText = "Is annual maintenance of fire extinguishing appliances undertaken?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202706, QuestionId = "27.5", QuestionText = "Is periodic inspection of external escape staircases and gangways undertaken?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202707, QuestionId = "27.6", QuestionText = "Are six-monthly inspection and annual testing of rising mains undertaken?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202708, QuestionId = "27.7", QuestionText = "Are weekly and monthly testing, six-monthly inspection, and annual inspection and testing undertaken of lift(s) provided for use by firefighters or evacuation of disabled people (evacuation lifts)?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202709, QuestionId = "27.8", QuestionText = "Are weekly testing and periodic inspection of sprinkler installations undertaken?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202710, QuestionId = "27.9", QuestionText = "Are routine checks of final exit doors and/or security fastenings undertaken?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202711, QuestionId = "27.10", QuestionText = "Are annual inspection and testing of the lightning protection system undertaken?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202712, QuestionId = "27.11", QuestionText = "Other relevant inspections or tests:", 
						DataType = QuestionDataType.TEXT});
					questions.Add (new FRAQuestion { LifespanReferenceCode = 9202713, QuestionId = "27.12", QuestionText = "Comments", DataType = QuestionDataType.TEXT});
					break;
				
				case 28:
					// Records questions 28.1a to 28.1f have no separate lead question and allow
					// not-applicable; 28.1g holds comments.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202801, QuestionId = "28.1a", QuestionText = "Fire drills?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202802, QuestionId = "28.1b", QuestionText = "Fire training?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202803, QuestionId = "28.1c", QuestionText = "Fire alarm tests?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202804, QuestionId = "28.1d", QuestionText = "False alarms?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202805, QuestionId = "28.1e", QuestionText = "Emergency escape lighting tests?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202806, QuestionId = "28.1f", QuestionText = "Maintenance and testing of other fire protection systems?", 
						DataType = QuestionDataType.NULLABLEBOOLEAN});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202807, QuestionId = "28.1g", QuestionText = "Comments", DataType = QuestionDataType.TEXT});
					break;
				
				case 902:
					// A verbatim string, like the likelihood help text, shown unchanged through
					// ShowHelpText with its leading line break kept.
					string severityHelpText9202907 = 
@"
GUIDANCE: This assessment is principally based on the fire risk assessor’s findings in step four and five but will take account of information obtained in the first step. 

In this context, a definition of the above terms are as follows:

SLIGHT HARM: Outbreak of fire unlikely to result in serious injury or death of any occupant (other than an occupant sleeping in a room in which a fire occurs.

MODERATE HARM: Outbreak of fire could foreseeably result in injury (including serious injury) of one or more occupants, but is unlikely to involve multiple fatalities.

EXTREME HARM: Significant potential for serious injury or death of one or more occupants.
";					
					
					// Question 29.3, code 9202907, is the consequence rating. It is read by
					// FindAnswerConsequenceOfFire and written by ToConsequenceString, and has
					// comments turned off.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202907,
						QuestionId = "29.3", 
						QuestionText = "Assessment of likely consequence of fire",
						DataType = QuestionDataType.CONSEQUENCE_RATING,
						AllowComments = false,
						ShowHelpText = severityHelpText9202907
					});
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9202908, QuestionId = "29.4", QuestionText = "Additional comments", DataType = QuestionDataType.TEXT, AllowComments = false});
					break;
				
				case 2001:
					// The id "C." includes its trailing dot, which ToDictionaryByQuestionId stores
					// as "c.", so a lookup has to include the dot.
					questions.Add (new FRAQuestion { 
						LifespanReferenceCode = 9100019, QuestionId = "C.", QuestionText = "Additional comments", DataType = QuestionDataType.TEXT, AllowComments = false});						
					break;

				// Unlisted classification numbers fall through to an empty result rather than
				// raising an error.
				default:
					break;
			}

			// ToArray copies the list into an array with a fixed length. An unmatched number
			// returns an empty array, not null, so callers can enumerate the result without a null
			// check.
			return questions.ToArray ();
		}

		#endregion Questions
	}
}
