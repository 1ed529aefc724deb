/*
 * Defines a fire risk assessment questionnaire and converts the answers stored for one property to
 * and from a TransferFRA2020_V2 object. Both constructors call GetQuestions, which fills
 * CategoryItems by asking GetClassifications for six named categories and then appending
 * BuildActionClassification; each classification gets its questions from GetFraQuestions, keyed by
 * classification number. ToTransferObject reads answers, comments, photos and attachments and
 * copies each answer into a typed transfer field by its reference code. ImportTransferObject goes
 * the other way: it checks the UPRN, deletes the stored assessment, and writes each transfer field
 * back under the same code through WriteAnswers. The reference codes are the only link between a
 * stored answer, its question definition and its transfer field, so they must stay identical
 * across GetFraQuestions, ToTransferObject and WriteAnswers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;

namespace DralaVio.Core.Modules
{
    public partial class Fire2020_2 : Fire, IFire
    {
        /// <summary>
        /// Holds the whole questionnaire as a list of category groups. Each group is enumerated as
        /// classifications and each classification carries its FRAQuestions;
        /// ToDictionaryByQuestionId depends on that nesting. GetQuestions replaces the list
        /// outright, so any change made to it in place is lost if GetQuestions runs again.
        /// </summary>
        public override List<FRAClassificationGroup> CategoryItems { get; set; }

        #region " Constructors "

        /// <summary>
        /// Passes the address and ModuleEnum.Fire to the base constructor first, then builds the
        /// questionnaire. As a result CategoryItems is populated before the caller ever sees the
        /// object.
        /// </summary>
        public Fire2020_2(Address address) : base(address, ModuleEnum.Fire)
        {
            GetQuestions();
        }

        /// <summary>
        /// Takes only a property id and wraps it in a new Address before the base constructor runs.
        /// The questionnaire is built the same way as in the address overload, so the two
        /// constructors leave the object in the same state.
        /// </summary>
        public Fire2020_2(int propertyId) : base(new Address(propertyId), ModuleEnum.Fire)
        {
            GetQuestions();
        }

        #endregion

        /// <summary>
        /// Returns a fixed module name identical to the class name. It does not depend on the
        /// property or on any answers.
        /// </summary>
        public override string Name { get { return "Fire2020_2"; } }

        /// <summary>
        /// Flattens groups into classifications and classifications into questions, then keys every
        /// question by its QuestionId lower-cased with the current culture. For example "1.1a"
        /// stays "1.1a" and "A.1" becomes "a.1". ToDictionary throws ArgumentException if two
        /// questions share an id after lower-casing, so ids must be unique across all categories,
        /// the Actions group included. Custom questions from classification 999 are not in
        /// CategoryItems and so never appear here.
        /// </summary>
        public override IDictionary<string, FRAQuestion > ToDictionaryByQuestionId()
        {
            return CategoryItems.SelectMany(s => s).SelectMany(s => s.FRAQuestions).ToDictionary(k => k.QuestionId.ToLower(), v => v);
        }

        /// <summary>
        /// Builds a transfer object for this property from stored data. It reads answers, comments
        /// and photos over one shared connection and attachments through a separate helper. It maps
        /// each answer into its typed field by reference code, then attaches comments and photo
        /// file names question by question. The object is returned with ValidationStatus set to
        /// Unchecked.
        /// </summary>
        public override ITransferFRA ToTransferObject()
        {
            // One connection is created here and handed to each of the three Read calls, so
            // answers, comments and photos are all read through the same connection.
            var connection = LifespanSharedConnection.Create();
            // Maps reference code to question definition. It is used only in the comment loop,
            // both to drop comments whose reference is not a known question and to look up the
            // question number printed with each comment.
            var questions = this.ToDictionaryByReference();
            // Answers are keyed by reference code, so each transfer field below needs a single
            // lookup. ToDictionary throws ArgumentException if two stored answers share a
            // reference, so at most one answer may exist per code.
            var answers = ReadAnswers(connection).ToDictionary(k => k.LifespanReference, v => v);
            // Comments stay a plain sequence because one question can carry several comments. They
            // are told apart by Sequence, which the photo lookup in the loop below also uses.
            var comments = ReadComments(connection);
            // Photos are grouped by reference code into lists. For example, photos on reference
            // 9300701 with sequences 1, 1 and 2 form one list of three. The comment loop later
            // keeps only the two photos whose sequence matches the comment.
            var photos = ReadPhotos(connection).GroupBy(g => g.LifespanReference).ToDictionary(k => k.Key, v => v.ToList());
            // Attachments are keyed by AttachmentId. The photo step uses this dictionary to turn a
            // photo's AttachmentId into a stored file name, or into an empty string when the id is
            // absent.
            var attachments = this.ReadAttachmentsIntoDictionary();

            // The FRA type is read as a string and converted by GetFRATypeInt in the initializer.
            // WriteAnswers converts it back with GetFRATypeString, so the stored form stays a
            // string while the transfer form is an int.
            var fraTypeString = FindAnswerString(9300001, answers);

            // Every field is filled by a typed finder chosen to match the question's DataType.
            // Each question defined in GetFraQuestions pairs BOOLEAN with FindAnswerYesNo,
            // NULLABLEBOOLEAN with FindAnswerYesNoNA, NUMERIC with FindAnswerNumeric, DATE with
            // FindAnswerDateTime, and text types with FindAnswerString. AssessmentDate falls back
            // to DateTime.Today when no date is stored, while the previous and next review dates
            // may stay null. IsFireAssessmentRequired, ReasonNotRequired and ValidationStatus are
            // fixed values, not read from answers, and WriteAnswers does not store them. FS_26_4
            // reads code 9302614, the same code question 26.4 uses.
            var tFRA = new TransferFRA2020_V2()
            {
                UPRN = Property.UPRN,
                FRAType = GetFRATypeInt(fraTypeString),
                AssessorName = FindAnswerString(9300002, answers),
                ConsultantName = FindAnswerString(9300003, answers),
                ResponsiblePerson = FindAnswerString(9300004, answers),
                LandlordName = FindAnswerString(9300005, answers),
                ManagingAgentName = FindAnswerString(9300006, answers),
                PersonsConsulted = FindAnswerString(9300007, answers),
                ReportValidatedBy = FindAnswerString(9300008, answers),
                ReportValidatedByQualifications = FindAnswerString(9300009, answers),
                AssessmentDate = FindAnswerDateTime(9300010, answers) ?? DateTime.Today,
                PreviousAssessmentDate = FindAnswerDateTime(9300011, answers),
                SuggestedNextReviewDate = FindAnswerDateTime(9300012, answers),
                AssessorQualifications = FindAnswerString(9300013, answers),
                FlatsInspected = FindAnswerString(9300014, answers),
                InaccessibleAreas = FindAnswerString(9300015, answers),
                CodeOfPractice = FindAnswerString(9300016, answers),
                FRAProcessDescription = FindAnswerString(9300017, answers),
                AlterationsSince = FindAnswerString(9300018, answers),
                ClientName = FindAnswerString(9300022, answers),
                ConsequenceOfFire = FindAnswerConsequenceOfFire(9303105, answers),
                ConsequenceOfFireAdditionalComments = FindAnswerString(9303106, answers),
                LikelihoodOfFire = FindAnswerLikelihoodOfFire(9301603, answers),
                LikelihoodOfFireAdditionalComments = FindAnswerString(9301604, answers),

                FireRiskAdditionalComments = FindAnswerString(9300019, answers),

                IsFireAssessmentRequired = true,
                ReasonNotRequired = "",
                ActionPlanTargetLevel = FindAnswerActionPriority(9300020, answers),
                ActionPlanAdditionalComments = FindAnswerString(9300021, answers),

                GI_1_1_A = FindAnswerNumeric(9300101, answers),
                GI_1_1_B = FindAnswerNumeric(9300102, answers),
                GI_1_1_C = FindAnswerNumeric(9300103, answers),
                GI_1_2 = FindAnswerNumeric(9300104, answers),
                GI_1_3 = FindAnswerString(9300105, answers),
                GI_1_4 = FindAnswerString(9300106, answers),
                GI_1_5 = FindAnswerNumeric(9300107, answers),
                GI_1_6 = FindAnswerNumeric(9300108, answers),
                GI_2_1 = FindAnswerNumeric(9300201, answers),
                GI_2_2 = FindAnswerNumeric(9300202, answers),
                GI_3_1 = FindAnswerYesNo(9300301, answers),
                GI_3_2 = FindAnswerYesNo(9300302, answers),
                GI_3_3 = FindAnswerYesNo(9300303, answers),
                GI_4_1 = FindAnswerYesNo(9300401, answers),
                GI_5_1 = FindAnswerYesNo(9300501, answers),
                GI_6_1 = FindAnswerString(9300601, answers),
                GI_6_2 = FindAnswerString(9300602, answers),
                GI_6_3 = FindAnswerString(9300603, answers),
                GI_6_4 = FindAnswerString(9300604, answers),
                GI_6_5 = FindAnswerYesNo(9300605, answers),
                GI_6_6 = FindAnswerString(9300606, answers),
                FH_7_1 = FindAnswerYesNo(9300701, answers),
                FH_7_2_A = FindAnswerYesNoNA(9300702, answers),
                FH_7_2_B = FindAnswerYesNoNA(9300703, answers),
                FH_7_3 = FindAnswerString(9300704, answers),
                FH_8_1 = FindAnswerYesNo(9300801, answers),
                FH_8_2_A = FindAnswerYesNoNA(9300802, answers),
                FH_8_2_B = FindAnswerYesNoNA(9300803, answers),
                FH_8_2_C = FindAnswerYesNoNA(9300804, answers),
                FH_8_2_D = FindAnswerYesNo(9300805, answers),
                FH_8_3 = FindAnswerString(9300806, answers),
                FH_9_1 = FindAnswerYesNo(9300901, answers),
                FH_9_2 = FindAnswerYesNo(9300902, answers),
                FH_9_3 = FindAnswerString(9300903, answers),
                FH_10_1 = FindAnswerYesNoNA(9301001, answers),
                FH_10_2 = FindAnswerYesNoNA(9301002, answers),
                FH_10_3 = FindAnswerString(9301003, answers),
                FH_11_1 = FindAnswerYesNoNA(9301101, answers),
                FH_11_2 = FindAnswerString(9301102, answers),
                FH_12_1 = FindAnswerYesNo(9301201, answers),
                FH_12_2 = FindAnswerString(9301202, answers),
                FH_13_1 = FindAnswerYesNo(9301301, answers),
                FH_13_2_A = FindAnswerYesNo(9301302, answers),
                FH_13_2_B = FindAnswerYesNo(9301303, answers),
                FH_13_2_C = FindAnswerYesNoNA(9301304, answers),
                FH_13_3 = FindAnswerString(9301305, answers),
                FH_14_1 = FindAnswerYesNoNA(9301401, answers),
                FH_14_2 = FindAnswerYesNoNA(9301402, answers),
                FH_14_3 = FindAnswerString(9301403, answers),
                FH_15_1 = FindAnswerYesNoNA(9301501, answers),
                FH_15_2 = FindAnswerString(9301502, answers),
                FH_16_1 = FindAnswerYesNo(9301601, answers),
                FH_16_2 = FindAnswerString(9301602, answers),
                FP_17_1 = FindAnswerYesNo(9301701, answers),
                FP_17_2_A = FindAnswerYesNoNA(9301702, answers),
                FP_17_2_B = FindAnswerYesNoNA(9301703, answers),
                FP_17_2_C = FindAnswerYesNoNA(9301704, answers),
                FP_17_2_D = FindAnswerYesNoNA(9301705, answers),
                FP_17_2_E = FindAnswerYesNoNA(9301706, answers),
                FP_17_2_F = FindAnswerYesNoNA(9301707, answers),
                FP_17_2_G = FindAnswerYesNoNA(9301708, answers),
                FP_17_2_H = FindAnswerYesNoNA(9301709, answers),
                FP_17_2_I = FindAnswerYesNoNA(9301710, answers),
                FP_17_2_J = FindAnswerYesNoNA(9301711, answers),
                FP_17_2_K = FindAnswerYesNoNA(9301712, answers),
                FP_17_2_L = FindAnswerYesNoNA(9301713, answers),
                FP_17_2_M = FindAnswerYesNoNA(9301714, answers),
                FP_17_2_N = FindAnswerYesNoNA(9301715, answers),
                FP_17_2_O = FindAnswerYesNoNA(9301716, answers),
                FP_17_2_P = FindAnswerYesNoNA(9301717, answers),
                FP_17_3 = FindAnswerString(9301718, answers),
                FP_18_1_A = FindAnswerYesNo(9301801, answers),
                FP_18_1_B = FindAnswerYesNo(9301802, answers),
                FP_18_1_C = FindAnswerYesNo(9301803, answers),
                FP_18_1_D = FindAnswerYesNoNA(9301804, answers),
                FP_18_1_E = FindAnswerYesNoNA(9301805, answers),
                FP_18_2 = FindAnswerYesNoNA(9301806, answers),
                FP_18_3 = FindAnswerString(9301807, answers),
                FP_19_1 = FindAnswerYesNoNA(9301901, answers),
                FP_19_2 = FindAnswerString(9301902, answers),
                FP_20_1 = FindAnswerYesNoNA(9302001, answers),
                FP_20_2 = FindAnswerYesNoNA(9302002, answers),
                FP_20_3 = FindAnswerString(9302003, answers),
                FP_21_1 = FindAnswerYesNoNA(9302101, answers),
                FP_21_2 = FindAnswerYesNoNA(9302102, answers),
                FP_21_3 = FindAnswerYesNoNA(9302103, answers),
                FP_21_4 = FindAnswerYesNoNA(9302104, answers),
                FP_21_5 = FindAnswerString(9302105, answers),
                FP_21_6 = FindAnswerString(9302106, answers),
                FP_22_1 = FindAnswerYesNoNA(9302201, answers),
                FP_22_2 = FindAnswerYesNoNA(9302202, answers),
                FP_22_3 = FindAnswerString(9302203, answers),
                FP_23_1 = FindAnswerString(9302301, answers),
                FP_23_2 = FindAnswerString(9302302, answers),
                FP_24_1 = FindAnswerString(9302401, answers),
                FP_24_2 = FindAnswerYesNoNA(9302402, answers),
                FP_24_3 = FindAnswerString(9302403, answers),
                FP_25_1 = FindAnswerString(9302501, answers),
                FP_25_2 = FindAnswerYesNoNA(9302502, answers),
                FS_26_1 = FindAnswerYesNo(9302601, answers),
                FS_26_2 = FindAnswerString(9302602, answers),
                FS_26_3 = FindAnswerYesNo(9302603, answers),
                FS_26_4 = FindAnswerEvacuationStrategy(9302614, answers),
                FS_26_5 = FindAnswerYesNo(9302605, answers),
                FS_26_6 = FindAnswerYesNoNA(9302606, answers),
                FS_27_1 = FindAnswerYesNoNA(9302701, answers),
                FS_27_2 = FindAnswerYesNoNA(9302702, answers),
                FS_28_1 = FindAnswerYesNoNA(9302801, answers),
                FS_28_2 = FindAnswerYesNoNA(9302802, answers),
                FS_28_3 = FindAnswerString(9302803, answers),
                FS_29_1 = FindAnswerYesNo(9302901, answers),
                FS_29_1_Observations = FindAnswerString(9302902, answers),
                FS_29_2 = FindAnswerYesNoNA(9302903, answers),
                FS_29_3 = FindAnswerYesNoNA(9302904, answers),
                FS_29_4 = FindAnswerYesNoNA(9302905, answers),
                FS_29_5 = FindAnswerYesNoNA(9302906, answers),
                FS_29_6 = FindAnswerYesNoNA(9302907, answers),
                FS_29_7 = FindAnswerString(9302908, answers),
                FS_30_1 = FindAnswerYesNoNA(9303001, answers),
                FS_30_2 = FindAnswerYesNoNA(9303002, answers),
                FS_30_3 = FindAnswerString(9303003, answers),
                FS_31_1_A = FindAnswerYesNoNA(9303101, answers),
                FS_31_1_B = FindAnswerYesNoNA(9303102, answers),
                FS_31_1_C = FindAnswerYesNoNA(9303103, answers),
                FS_31_2 = FindAnswerString(9303104, answers),
                FS_32_1 = FindAnswerYesNoNA(9303201, answers),
                FS_32_2 = FindAnswerYesNoNA(9303202, answers),
                FS_32_3 = FindAnswerString(9303203, answers),
                FS_33_1 = FindAnswerYesNoNA(9303301, answers),
                FS_33_2 = FindAnswerYesNoNA(9303302, answers),
                FS_33_3 = FindAnswerString(9303303, answers),

                ValidationStatus = (int) Fire.FRAValidationStatusEnum.Unchecked
            };


            // Add comments
            foreach (var comment in comments)
            {
                // A comment whose reference is not a question in this questionnaire is skipped
                // entirely. Its text and any photos under that reference therefore do not reach
                // the transfer object. The out variable is not used further; the question number
                // is read again from the dictionary below with the same key.
                if (!questions.TryGetValue(comment.LifespanReference, out FRAQuestion question)) continue;

                // Each comment becomes one transfer comment carrying its text, sequence, action
                // flag and question number. Sequence is narrowed from int to short; in C#'s
                // default unchecked context the cast keeps only the low 16 bits, so sequences must
                // fit in a short to arrive unchanged.
                var transferComment = new TransferFRA2020_2.Comment
                {
                    CommentText = comment.Comments,
                    Sequence = (short) comment.Sequence,
                    RequiresAction = comment.IsAction,
                    QuestionNumber = questions[comment.LifespanReference].QuestionId
                };

                // Photos are attached only when the reference has a photo group. Within that
                // group, only photos whose Sequence equals this comment's Sequence are kept. Each
                // photo maps to the bare file name of its attachment; Path.GetFileName strips the
                // directory, so "photos/door.jpg" becomes "door.jpg". A photo whose AttachmentId
                // has no attachment yields an empty string, so the array length still equals the
                // number of matched photos. When the reference has no photos at all,
                // PhotographFileNames is not assigned here.
                if (photos.ContainsKey(comment.LifespanReference))
                    transferComment.PhotographFileNames = photos[comment.LifespanReference]
                        .Where(w => w.Sequence == comment.Sequence)
                        .Select(s => !attachments.ContainsKey(s.AttachmentId) ? string.Empty : Path.GetFileName(attachments[s.AttachmentId].GetData().FileName))
                        .ToArray();

                // Comments are appended in the order the stored comments were enumerated. No
                // sorting by question or sequence happens in this method.
                tFRA.Comments.Add(transferComment);
            }

            // The returned object holds every mapped answer plus the comments that passed the
            // reference filter.
            return tFRA;
        }


        /// <summary>
        /// Replaces the stored assessment for this property with the contents of the transfer
        /// object. The UPRN check runs first. The data steps then run in a fixed order on the
        /// caller's connection, and any failure is logged and rethrown.
        /// </summary>
        public void ImportTransferObject(LifespanSharedConnection connection, TransferFRA2020_V2 tFRA)
        {
            // Compares UPRNs ordinally and ignoring case, so "ab123" matches "AB123". Two null
            // UPRNs also compare equal. A mismatch throws before DeleteFRA runs, so the stored
            // assessment is left as it was.
            if (string.Compare(tFRA.UPRN, Property.UPRN, StringComparison.OrdinalIgnoreCase) != 0)
            {
                throw new ArgumentException("Cannot import FRA.  FRA was for a different address.");
            }

            // Deleting before writing makes the import a full replacement rather than a merge, so
            // answers or comments absent from the transfer object do not survive. Answers are
            // written before comments and photos.
            try
            {
                DeleteFRA(connection);
                WriteAnswers(connection, tFRA);
                WriteCommentsAndPhotos(connection, tFRA);
            }
            catch (Exception ex)
            {
                // The full exception text is logged at debug level, then rethrown with a bare
                // throw. A bare throw keeps the original stack trace and exception type for the
                // caller.
                Log.Debug(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Writes one answer row per transfer field, using the same reference codes that
        /// ToTransferObject reads. Each To...String converter is the counterpart of a Find...
        /// reader, so an exported and re-imported assessment lands under the same codes in the same
        /// form. The parameter shares its name with its type, so inside this method every
        /// TransferFRA2020_V2 member access refers to the parameter.
        /// </summary>
        private void WriteAnswers(LifespanSharedConnection connection, TransferFRA2020_V2 TransferFRA2020_V2)
        {
            // A single data-access object for answer entities is created on the caller's
            // connection and reused by every CreateAnswer call below.
            var answerDatabase = LifespanDatabaseAccess<EntityFRAAnswer>.Create(connection);

            // FRAType is an int in the transfer object and is turned back into the stored string
            // form by GetFRATypeString, mirroring GetFRATypeInt on export.
            CreateAnswer(answerDatabase, 9300001, GetFRATypeString(TransferFRA2020_V2.FRAType));
            CreateAnswer(answerDatabase, 9300002, TransferFRA2020_V2.AssessorName);
            CreateAnswer(answerDatabase, 9300003, TransferFRA2020_V2.ConsultantName);
            CreateAnswer(answerDatabase, 9300004, TransferFRA2020_V2.ResponsiblePerson);
            CreateAnswer(answerDatabase, 9300005, TransferFRA2020_V2.LandlordName);
            CreateAnswer(answerDatabase, 9300006, TransferFRA2020_V2.ManagingAgentName);
            CreateAnswer(answerDatabase, 9300007, TransferFRA2020_V2.PersonsConsulted);
            CreateAnswer(answerDatabase, 9300008, TransferFRA2020_V2.ReportValidatedBy);
            CreateAnswer(answerDatabase, 9300009, TransferFRA2020_V2.ReportValidatedByQualifications);
            // Dates go through ToDateString. The previous assessment and next review dates may be
            // null in the transfer object, and FindAnswerDateTime must be able to parse whatever
            // form ToDateString produces for the round trip to hold.
            CreateAnswer(answerDatabase, 9300010, ToDateString(TransferFRA2020_V2.AssessmentDate));
            CreateAnswer(answerDatabase, 9300011, ToDateString(TransferFRA2020_V2.PreviousAssessmentDate));
            CreateAnswer(answerDatabase, 9300012, ToDateString(TransferFRA2020_V2.SuggestedNextReviewDate));
            CreateAnswer(answerDatabase, 9300013, TransferFRA2020_V2.AssessorQualifications);
            CreateAnswer(answerDatabase, 9300014, TransferFRA2020_V2.FlatsInspected);
            CreateAnswer(answerDatabase, 9300015, TransferFRA2020_V2.InaccessibleAreas);
            CreateAnswer(answerDatabase, 9300016, TransferFRA2020_V2.CodeOfPractice);
            CreateAnswer(answerDatabase, 9300017, TransferFRA2020_V2.FRAProcessDescription);
            CreateAnswer(answerDatabase, 9300018, TransferFRA2020_V2.AlterationsSince);
            CreateAnswer(answerDatabase, 9300019, TransferFRA2020_V2.FireRiskAdditionalComments);
            // The action plan target level is written under 9300020, which is question A.1 of the
            // Actions group with DataType TARGETPRIORITY. It is read back by
            // FindAnswerActionPriority.
            CreateAnswer(answerDatabase, 9300020, ToActionLevelString(TransferFRA2020_V2.ActionPlanTargetLevel));
            CreateAnswer(answerDatabase, 9300021, TransferFRA2020_V2.ActionPlanAdditionalComments);
            CreateAnswer(answerDatabase, 9300022, TransferFRA2020_V2.ClientName);
            // The consequence and likelihood ratings use codes from classifications 902 and 901.
            // They are written here, out of numeric order, in the same position they hold in the
            // export initializer. ToConsequenceString and ToLikelihoodString are the counterparts
            // of the two rating finders.
            CreateAnswer(answerDatabase, 9303105, ToConsequenceString(TransferFRA2020_V2.ConsequenceOfFire));
            CreateAnswer(answerDatabase, 9303106, TransferFRA2020_V2.ConsequenceOfFireAdditionalComments);
            CreateAnswer(answerDatabase, 9301603, ToLikelihoodString(TransferFRA2020_V2.LikelihoodOfFire));
            CreateAnswer(answerDatabase, 9301604, TransferFRA2020_V2.LikelihoodOfFireAdditionalComments);
            // Numeric fields are written with their own ToString(), so the stored text is whatever
            // that type produces. FindAnswerNumeric must be able to read it back on the next
            // export.
            CreateAnswer(answerDatabase, 9300101, TransferFRA2020_V2.GI_1_1_A.ToString());
            CreateAnswer(answerDatabase, 9300102, TransferFRA2020_V2.GI_1_1_B.ToString());
            CreateAnswer(answerDatabase, 9300103, TransferFRA2020_V2.GI_1_1_C.ToString());
            CreateAnswer(answerDatabase, 9300104, TransferFRA2020_V2.GI_1_2.ToString());
            CreateAnswer(answerDatabase, 9300105, TransferFRA2020_V2.GI_1_3);
            CreateAnswer(answerDatabase, 9300106, TransferFRA2020_V2.GI_1_4);
            CreateAnswer(answerDatabase, 9300107, TransferFRA2020_V2.GI_1_5.ToString());
            CreateAnswer(answerDatabase, 9300108, TransferFRA2020_V2.GI_1_6.ToString());
            CreateAnswer(answerDatabase, 9300201, TransferFRA2020_V2.GI_2_1.ToString());
            CreateAnswer(answerDatabase, 9300202, TransferFRA2020_V2.GI_2_2.ToString());
            // BOOLEAN questions go through ToYesNoString and NULLABLEBOOLEAN questions through
            // ToYesNoNAString, matching FindAnswerYesNo and FindAnswerYesNoNA on export. Using the
            // other converter for a question would store a form its reader does not expect.
            CreateAnswer(answerDatabase, 9300301, ToYesNoString(TransferFRA2020_V2.GI_3_1));
            CreateAnswer(answerDatabase, 9300302, ToYesNoString(TransferFRA2020_V2.GI_3_2));
            CreateAnswer(answerDatabase, 9300303, ToYesNoString(TransferFRA2020_V2.GI_3_3));
            CreateAnswer(answerDatabase, 9300401, ToYesNoString(TransferFRA2020_V2.GI_4_1));
            CreateAnswer(answerDatabase, 9300501, ToYesNoString(TransferFRA2020_V2.GI_5_1));
            CreateAnswer(answerDatabase, 9300601, TransferFRA2020_V2.GI_6_1);
            CreateAnswer(answerDatabase, 9300602, TransferFRA2020_V2.GI_6_2);
            CreateAnswer(answerDatabase, 9300603, TransferFRA2020_V2.GI_6_3);
            CreateAnswer(answerDatabase, 9300604, TransferFRA2020_V2.GI_6_4);
            CreateAnswer(answerDatabase, 9300605, ToYesNoString(TransferFRA2020_V2.GI_6_5));
            CreateAnswer(answerDatabase, 9300606, TransferFRA2020_V2.GI_6_6);
            CreateAnswer(answerDatabase, 9300701, ToYesNoString(TransferFRA2020_V2.FH_7_1));
            // 7.2a and 7.2b are NULLABLEBOOLEAN questions, so a third, not-applicable state is
            // written alongside yes and no.
            CreateAnswer(answerDatabase, 9300702, ToYesNoNAString(TransferFRA2020_V2.FH_7_2_A));
            CreateAnswer(answerDatabase, 9300703, ToYesNoNAString(TransferFRA2020_V2.FH_7_2_B));
            CreateAnswer(answerDatabase, 9300704, TransferFRA2020_V2.FH_7_3);
            CreateAnswer(answerDatabase, 9300801, ToYesNoString(TransferFRA2020_V2.FH_8_1));
            CreateAnswer(answerDatabase, 9300802, ToYesNoNAString(TransferFRA2020_V2.FH_8_2_A));
            CreateAnswer(answerDatabase, 9300803, ToYesNoNAString(TransferFRA2020_V2.FH_8_2_B));
            CreateAnswer(answerDatabase, 9300804, ToYesNoNAString(TransferFRA2020_V2.FH_8_2_C));
            CreateAnswer(answerDatabase, 9300805, ToYesNoString(TransferFRA2020_V2.FH_8_2_D));
            CreateAnswer(answerDatabase, 9300806, TransferFRA2020_V2.FH_8_3);
            CreateAnswer(answerDatabase, 9300901, ToYesNoString(TransferFRA2020_V2.FH_9_1));
            CreateAnswer(answerDatabase, 9300902, ToYesNoString(TransferFRA2020_V2.FH_9_2));
            CreateAnswer(answerDatabase, 9300903, TransferFRA2020_V2.FH_9_3);
            CreateAnswer(answerDatabase, 9301001, ToYesNoNAString(TransferFRA2020_V2.FH_10_1));
            CreateAnswer(answerDatabase, 9301002, ToYesNoNAString(TransferFRA2020_V2.FH_10_2));
            CreateAnswer(answerDatabase, 9301003, TransferFRA2020_V2.FH_10_3);
            CreateAnswer(answerDatabase, 9301101, ToYesNoNAString(TransferFRA2020_V2.FH_11_1));
            CreateAnswer(answerDatabase, 9301102, TransferFRA2020_V2.FH_11_2);
            CreateAnswer(answerDatabase, 9301201, ToYesNoString(TransferFRA2020_V2.FH_12_1));
            CreateAnswer(answerDatabase, 9301202, TransferFRA2020_V2.FH_12_2);
            CreateAnswer(answerDatabase, 9301301, ToYesNoString(TransferFRA2020_V2.FH_13_1));
            CreateAnswer(answerDatabase, 9301302, ToYesNoString(TransferFRA2020_V2.FH_13_2_A));
            CreateAnswer(answerDatabase, 9301303, ToYesNoString(TransferFRA2020_V2.FH_13_2_B));
            CreateAnswer(answerDatabase, 9301304, ToYesNoNAString(TransferFRA2020_V2.FH_13_2_C));
            CreateAnswer(answerDatabase, 9301305, TransferFRA2020_V2.FH_13_3);
            CreateAnswer(answerDatabase, 9301401, ToYesNoNAString(TransferFRA2020_V2.FH_14_1));
            CreateAnswer(answerDatabase, 9301402, ToYesNoNAString(TransferFRA2020_V2.FH_14_2));
            CreateAnswer(answerDatabase, 9301403, TransferFRA2020_V2.FH_14_3);
            CreateAnswer(answerDatabase, 9301501, ToYesNoNAString(TransferFRA2020_V2.FH_15_1));
            CreateAnswer(answerDatabase, 9301502, TransferFRA2020_V2.FH_15_2);
            CreateAnswer(answerDatabase, 9301601, ToYesNoString(TransferFRA2020_V2.FH_16_1));
            CreateAnswer(answerDatabase, 9301602, TransferFRA2020_V2.FH_16_2);
            CreateAnswer(answerDatabase, 9301701, ToYesNoString(TransferFRA2020_V2.FP_17_1));
            CreateAnswer(answerDatabase, 9301702, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_A));
            CreateAnswer(answerDatabase, 9301703, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_B));
            CreateAnswer(answerDatabase, 9301704, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_C));
            CreateAnswer(answerDatabase, 9301705, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_D));
            CreateAnswer(answerDatabase, 9301706, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_E));
            CreateAnswer(answerDatabase, 9301707, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_F));
            CreateAnswer(answerDatabase, 9301708, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_G));
            CreateAnswer(answerDatabase, 9301709, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_H));
            CreateAnswer(answerDatabase, 9301710, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_I));
            CreateAnswer(answerDatabase, 9301711, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_J));
            CreateAnswer(answerDatabase, 9301712, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_K));
            CreateAnswer(answerDatabase, 9301713, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_L));
            CreateAnswer(answerDatabase, 9301714, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_M));
            CreateAnswer(answerDatabase, 9301715, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_N));
            CreateAnswer(answerDatabase, 9301716, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_O));
            CreateAnswer(answerDatabase, 9301717, ToYesNoNAString(TransferFRA2020_V2.FP_17_2_P));
            CreateAnswer(answerDatabase, 9301718, TransferFRA2020_V2.FP_17_3);
            CreateAnswer(answerDatabase, 9301801, ToYesNoString(TransferFRA2020_V2.FP_18_1_A));
            CreateAnswer(answerDatabase, 9301802, ToYesNoString(TransferFRA2020_V2.FP_18_1_B));
            CreateAnswer(answerDatabase, 9301803, ToYesNoString(TransferFRA2020_V2.FP_18_1_C));
            CreateAnswer(answerDatabase, 9301804, ToYesNoNAString(TransferFRA2020_V2.FP_18_1_D));
            CreateAnswer(answerDatabase, 9301805, ToYesNoNAString(TransferFRA2020_V2.FP_18_1_E));
            CreateAnswer(answerDatabase, 9301806, ToYesNoNAString(TransferFRA2020_V2.FP_18_2));
            CreateAnswer(answerDatabase, 9301807, TransferFRA2020_V2.FP_18_3);
            CreateAnswer(answerDatabase, 9301901, ToYesNoNAString(TransferFRA2020_V2.FP_19_1));
            CreateAnswer(answerDatabase, 9301902, TransferFRA2020_V2.FP_19_2);
            CreateAnswer(answerDatabase, 9302001, ToYesNoNAString(TransferFRA2020_V2.FP_20_1));
            CreateAnswer(answerDatabase, 9302002, ToYesNoNAString(TransferFRA2020_V2.FP_20_2));
            CreateAnswer(answerDatabase, 9302003, TransferFRA2020_V2.FP_20_3);
            CreateAnswer(answerDatabase, 9302101, ToYesNoNAString(TransferFRA2020_V2.FP_21_1));
            CreateAnswer(answerDatabase, 9302102, ToYesNoNAString(TransferFRA2020_V2.FP_21_2));
            CreateAnswer(answerDatabase, 9302103, ToYesNoNAString(TransferFRA2020_V2.FP_21_3));
            CreateAnswer(answerDatabase, 9302104, ToYesNoNAString(TransferFRA2020_V2.FP_21_4));
            CreateAnswer(answerDatabase, 9302105, TransferFRA2020_V2.FP_21_5);
            CreateAnswer(answerDatabase, 9302106, TransferFRA2020_V2.FP_21_6);
            CreateAnswer(answerDatabase, 9302201, ToYesNoNAString(TransferFRA2020_V2.FP_22_1));
            CreateAnswer(answerDatabase, 9302202, ToYesNoNAString(TransferFRA2020_V2.FP_22_2));
            CreateAnswer(answerDatabase, 9302203, TransferFRA2020_V2.FP_22_3);
            CreateAnswer(answerDatabase, 9302301, TransferFRA2020_V2.FP_23_1);
            CreateAnswer(answerDatabase, 9302302, TransferFRA2020_V2.FP_23_2);
            CreateAnswer(answerDatabase, 9302401, TransferFRA2020_V2.FP_24_1);
            CreateAnswer(answerDatabase, 9302402, ToYesNoNAString(TransferFRA2020_V2.FP_24_2));
            CreateAnswer(answerDatabase, 9302403, TransferFRA2020_V2.FP_24_3);
            CreateAnswer(answerDatabase, 9302501, TransferFRA2020_V2.FP_25_1);
            CreateAnswer(answerDatabase, 9302502, ToYesNoNAString(TransferFRA2020_V2.FP_25_2));
            // 26.1, 26.3 and 26.5 are BOOLEAN questions and 26.6 is NULLABLEBOOLEAN, so the
            // converters in this block differ from line to line.
            CreateAnswer(answerDatabase, 9302601, ToYesNoString(TransferFRA2020_V2.FS_26_1));
            CreateAnswer(answerDatabase, 9302602, TransferFRA2020_V2.FS_26_2);
            CreateAnswer(answerDatabase, 9302603, ToYesNoString(TransferFRA2020_V2.FS_26_3));
            // The evacuation strategy is stored under 9302614, the code question 26.4 declares in
            // GetFraQuestions, even though its neighbours run 9302601 to 9302606. Codes need not
            // follow question numbers, but all three places must use the same one.
            CreateAnswer(answerDatabase, 9302614, ToEvacuationStrategyString(TransferFRA2020_V2.FS_26_4));
            CreateAnswer(answerDatabase, 9302605, ToYesNoString(TransferFRA2020_V2.FS_26_5));
            CreateAnswer(answerDatabase, 9302606, ToYesNoNAString(TransferFRA2020_V2.FS_26_6));
            // The codes, not the section numbers, tie a field to its question. 9302701 and 9302702
            // are defined under classification 28 with question ids 27.1 and 27.2, while 93028xx
            // sit under classification 27 as questions 28.x.
            CreateAnswer(answerDatabase, 9302701, ToYesNoNAString(TransferFRA2020_V2.FS_27_1));
            CreateAnswer(answerDatabase, 9302702, ToYesNoNAString(TransferFRA2020_V2.FS_27_2));
            CreateAnswer(answerDatabase, 9302801, ToYesNoNAString(TransferFRA2020_V2.FS_28_1));
            CreateAnswer(answerDatabase, 9302802, ToYesNoNAString(TransferFRA2020_V2.FS_28_2));
            CreateAnswer(answerDatabase, 9302803, TransferFRA2020_V2.FS_28_3);
            CreateAnswer(answerDatabase, 9302901, ToYesNoString(TransferFRA2020_V2.FS_29_1));
            // The observations text for 29.1 is stored under 9302902, which GetFraQuestions
            // declares as question "29.1a" with TEXT type.
            CreateAnswer(answerDatabase, 9302902, TransferFRA2020_V2.FS_29_1_Observations);
            CreateAnswer(answerDatabase, 9302903, ToYesNoNAString(TransferFRA2020_V2.FS_29_2));
            CreateAnswer(answerDatabase, 9302904, ToYesNoNAString(TransferFRA2020_V2.FS_29_3));
            CreateAnswer(answerDatabase, 9302905, ToYesNoNAString(TransferFRA2020_V2.FS_29_4));
            CreateAnswer(answerDatabase, 9302906, ToYesNoNAString(TransferFRA2020_V2.FS_29_5));
            CreateAnswer(answerDatabase, 9302907, ToYesNoNAString(TransferFRA2020_V2.FS_29_6));
            CreateAnswer(answerDatabase, 9302908, TransferFRA2020_V2.FS_29_7);
            CreateAnswer(answerDatabase, 9303001, ToYesNoNAString(TransferFRA2020_V2.FS_30_1));
            CreateAnswer(answerDatabase, 9303002, ToYesNoNAString(TransferFRA2020_V2.FS_30_2));
            CreateAnswer(answerDatabase, 9303003, TransferFRA2020_V2.FS_30_3);
            CreateAnswer(answerDatabase, 9303101, ToYesNoNAString(TransferFRA2020_V2.FS_31_1_A));
            CreateAnswer(answerDatabase, 9303102, ToYesNoNAString(TransferFRA2020_V2.FS_31_1_B));
            CreateAnswer(answerDatabase, 9303103, ToYesNoNAString(TransferFRA2020_V2.FS_31_1_C));
            CreateAnswer(answerDatabase, 9303104, TransferFRA2020_V2.FS_31_2);
            CreateAnswer(answerDatabase, 9303201, ToYesNoNAString(TransferFRA2020_V2.FS_32_1));
            CreateAnswer(answerDatabase, 9303202, ToYesNoNAString(TransferFRA2020_V2.FS_32_2));
            CreateAnswer(answerDatabase, 9303203, TransferFRA2020_V2.FS_32_3);
            CreateAnswer(answerDatabase, 9303301, ToYesNoNAString(TransferFRA2020_V2.FS_33_1));
            CreateAnswer(answerDatabase, 9303302, ToYesNoNAString(TransferFRA2020_V2.FS_33_2));
            CreateAnswer(answerDatabase, 9303303, TransferFRA2020_V2.FS_33_3);
        }

        /// <summary>
        /// Looks up the id of a property's attachment from a bare photo file name. It returns -1
        /// when no matching attachment row exists.
        /// </summary>
        private int GetAttachmentId(LifespanSharedConnection connection, string photoFileName)
        {
            // The stored FileName column is matched exactly, so the name is first prefixed with
            // the attachment folder and a forward slash. For example "door.jpg" becomes the
            // attachment path followed by "/door.jpg".
            photoFileName = AttachmentObj.GetAttachmentPath() + "/" + photoFileName;
            var sharedSimpleAccess = LifespanDatabaseAccess<EntityAttachment>.Create(connection);
            // The query filters by the property's Id and the full file name. Single quotes in the
            // name are doubled so they stay inside the SQL string literal; for example
            // "o'neil.jpg" is sent as 'o''neil.jpg'.
            var attachmentIdString = sharedSimpleAccess.ReadValue($@"SELECT AttachmentId FROM Attachment A
	                        WHERE A.PropertyId = {Property.Id} AND A.FileName = '{photoFileName.Replace("'", "''")}'");
            // -1 is returned when ReadValue gives null, an empty string or only whitespace,
            // meaning no attachment matched.
            var attachmentId = -1;
            if (!string.IsNullOrWhiteSpace(attachmentIdString))
            {
                // int.Parse throws FormatException for non-integer text and OverflowException for
                // values outside the int range. Any non-blank result is therefore expected to be a
                // valid AttachmentId.
                attachmentId = int.Parse(attachmentIdString);
            }

            return attachmentId;
        }



        #region " FRA Questions / Classifications "


        /// <summary>
        /// Rebuilds CategoryItems from scratch. Both constructors call it, and everything that
        /// reads questions depends on it having run.
        /// </summary>
        public override void GetQuestions()
        {
            var assessmentsFrAs = GetClassifications("Assessment");
            var generalInformationFRAs = GetClassifications("General Information");
            var fireHazardsFRAs = GetClassifications("Fire Hazards");
            var protectionMeasuresFRAs = GetClassifications("Fire Protection Measures");
            var safetyManagementFRAs = GetClassifications("Management of Fire Safety");
            var assessmentRiskFRAs = GetClassifications("Assessment Of Fire Risk");

            // The six categories are placed in this fixed order. Each heading passed to
            // GetClassifications must match one of its literal strings exactly, or that group
            // comes back with no classifications.
            CategoryItems = new List<FRAClassificationGroup>()
                {
                    assessmentsFrAs,
                    generalInformationFRAs,
                    fireHazardsFRAs,
                    protectionMeasuresFRAs,
                    safetyManagementFRAs,
                    assessmentRiskFRAs
                }
            ;

            // The Actions group, holding questions A.1 and A.2, is appended as the seventh and
            // last group after the six content categories.
            CategoryItems.Add(this.BuildActionClassification());
        }


        /// <summary>
        /// Builds one category group from its heading. Every block uses an independent
        /// string.Equals test, which is ordinal and case-sensitive, so "assessment" matches
        /// nothing. An unknown heading returns a group with only CategoryHeading set. Within a
        /// block, the classification number only selects the question set in GetFraQuestions; the
        /// order of the Add calls decides the order of classifications within the group.
        /// </summary>
        public override FRAClassificationGroup GetClassifications(string category)
        {
            var questions = new FRAClassificationGroup() { CategoryHeading = category };

            // The Assessment category has one classification, number 0, which holds the assessment
            // details questions numbered "1" to "17".
            if (category.Equals("Assessment"))
            {
                var assessmentsFRA2Plus = new FRAClassification
                {
                    Name = "Assessment Details",
                    ClassificationNumber = 0,
                    FRAQuestions = GetFraQuestions(0)
                };
                questions.Add(assessmentsFRA2Plus);
            }

            // General Information holds classifications 1 to 6, created and added in numeric
            // order.
            if (category.Equals("General Information"))
            {
                var sectionGIgeneralInfo = new FRAClassification
                {
                    Name = "The Premises",
                    ClassificationNumber = 1,
                    FRAQuestions = GetFraQuestions(1)
                };
                var sectionGIoccupants = new FRAClassification
                {
                    Name = "The Occupants",
                    ClassificationNumber = 2,
                    FRAQuestions = GetFraQuestions(2)
                };
                var sectionGIriskGroup = new FRAClassification
                {
                    Name = "Occupants Especially At Risk From Fire",
                    ClassificationNumber = 3,
                    FRAQuestions = GetFraQuestions(3)
                };
                var sectionGIfLE = new FRAClassification
                {
                    Name = "Fire Loss Experience",
                    ClassificationNumber = 4,
                    FRAQuestions = GetFraQuestions(4)
                };
                var sectionGIotherInfo = new FRAClassification
                {
                    Name = "Other Relevant Information",
                    ClassificationNumber = 5,
                    FRAQuestions = GetFraQuestions(5)
                };
                var sectionGImanageTeam = new FRAClassification
                {
                    Name = "Relevant Fire Safety Legislation",
                    ClassificationNumber = 6,
                    FRAQuestions = GetFraQuestions(6)
                };

                questions.Add(sectionGIgeneralInfo);
                questions.Add(sectionGIoccupants);
                questions.Add(sectionGIriskGroup);
                questions.Add(sectionGIfLE);
                questions.Add(sectionGIotherInfo);
                questions.Add(sectionGImanageTeam);
            }

            // Fire Hazards holds classifications 7 to 16 and then classification 901, the
            // likelihood rating. The likelihood rating is added last, after the hazards it
            // summarises.
            if (category.Equals("Fire Hazards"))
            {
                var sectionFHelecIgnition = new FRAClassification
                {
                    Name = "Electrical Sources Of Ignition",
                    ClassificationNumber = 7,
                    FRAQuestions = GetFraQuestions(7)
                };
                var sectionFHsmoking = new FRAClassification
                {
                    Name = "Smoking",
                    ClassificationNumber = 8,
                    FRAQuestions = GetFraQuestions(8)
                };
                var sectionFHarson = new FRAClassification
                {
                    Name = "Arson",
                    ClassificationNumber = 9,
                    FRAQuestions = GetFraQuestions(9)
                };
                var sectionFHportableHeaters = new FRAClassification
                {
                    Name = "Portable Heaters And Heating Installations",
                    ClassificationNumber = 10,
                    FRAQuestions = GetFraQuestions(10)
                };
                var sectionFHcooking = new FRAClassification
                {
                    Name = "Cooking",
                    ClassificationNumber = 11,
                    FRAQuestions = GetFraQuestions(11)
                };
                var sectionFHlightning = new FRAClassification
                {
                    Name = "Lightning",
                    ClassificationNumber = 12,
                    FRAQuestions = GetFraQuestions(12)
                };
                var sectionFHhousekeeping = new FRAClassification
                {
                    Name = "Housekeeping",
                    ClassificationNumber = 13,
                    FRAQuestions = GetFraQuestions(13)
                };
                var sectionFHhazardContractors = new FRAClassification
                {
                    Name = "Hazards Introduced By Outside Contractors And Building Works",
                    ClassificationNumber = 14,
                    FRAQuestions = GetFraQuestions(14)
                };
                var sectionFHdangerousSubs = new FRAClassification
                {
                    Name = "Dangerous Substances",
                    ClassificationNumber = 15,
                    FRAQuestions = GetFraQuestions(15)
                };
                var sectionFSLikelihood = new FRAClassification
                {
                    Name = "Other Significant Fire Hazards That Warrant Consideration Including Process Hazards That Impact On General Fire Precautions",
                    ClassificationNumber = 16,
                    FRAQuestions = GetFraQuestions(16)
                };
                // Classification 901 uses a number outside the 1 to 33 range of ordinary sections.
                // GetFraQuestions has a dedicated case for it holding the likelihood rating and
                // its comments, codes 9301603 and 9301604.
                var sectionFSLikelihood2 = new FRAClassification
                {
                    Name = "Assessment Of The Likelihood Of Fire",
                    ClassificationNumber = 901,
                    FRAQuestions = GetFraQuestions(901)
                };

                questions.Add(sectionFHelecIgnition);
                questions.Add(sectionFHsmoking);
                questions.Add(sectionFHarson);
                questions.Add(sectionFHportableHeaters);
                questions.Add(sectionFHcooking);
                questions.Add(sectionFHlightning);
                questions.Add(sectionFHhousekeeping);
                questions.Add(sectionFHhazardContractors);
                questions.Add(sectionFHdangerousSubs);
                questions.Add(sectionFSLikelihood);
                questions.Add(sectionFSLikelihood2);
            }

            // Fire Protection Measures holds classifications 17 to 25, added in numeric order.
            if (category.Equals("Fire Protection Measures"))
            {
                var sectionFPmeansEsc = new FRAClassification
                {
                    Name = "Means Of Escape From Fire",
                    ClassificationNumber = 17,
                    FRAQuestions = GetFraQuestions(17)
                };
                var sectionFPfireSpread = new FRAClassification
                {
                    Name = "Measures To Limit Fire Spread And Development",
                    ClassificationNumber = 18,
                    FRAQuestions = GetFraQuestions(18)
                };
                var sectionFPlighting = new FRAClassification
                {
                    Name = "Emergency Escape Lighting",
                    ClassificationNumber = 19,
                    FRAQuestions = GetFraQuestions(19)
                };
                var sectionFPsignage = new FRAClassification
                {
                    Name = "Fire Safety Signs And Notices",
                    ClassificationNumber = 20,
                    FRAQuestions = GetFraQuestions(20)
                };
                var sectionFPfireWarning = new FRAClassification
                {
                    Name = "Means Of Giving Warning In Case Of Fire",
                    ClassificationNumber = 21,
                    FRAQuestions = GetFraQuestions(21)
                };
                var sectionFPManFireExt = new FRAClassification
                {
                    Name = "Manual Fire Extinguishing Appliances",
                    ClassificationNumber = 22,
                    FRAQuestions = GetFraQuestions(22)
                };
                var sectionFPAutoFireExt = new FRAClassification
                {
                    Name = "Relevant Automatic Fire Extinguishing Systems",
                    ClassificationNumber = 23,
                    FRAQuestions = GetFraQuestions(23)
                };
                var sectionFPequipPower = new FRAClassification
                {
                    Name = "Fixed Systems And Equipment",
                    ClassificationNumber = 24,
                    FRAQuestions = GetFraQuestions(24)
                };
                var sectionFPAccess = new FRAClassification
                {
                    Name = "Access Provisions",
                    ClassificationNumber = 25,
                    FRAQuestions = GetFraQuestions(25)
                };
                questions.Add(sectionFPmeansEsc);
                questions.Add(sectionFPfireSpread);
                questions.Add(sectionFPlighting);
                questions.Add(sectionFPsignage);
                questions.Add(sectionFPfireWarning);
                questions.Add(sectionFPManFireExt);
                questions.Add(sectionFPAutoFireExt);
                questions.Add(sectionFPequipPower);
                questions.Add(sectionFPAccess);

            }

            // Management of Fire Safety holds classifications 26 to 33 and then 902, the
            // consequence rating. Classification 28 is added before 27, so Cooperation And
            // Coordination appears second in the group.
            if (category.Equals("Management of Fire Safety"))
            {
                var sectionFSgeneral = new FRAClassification
                {
                    Name = "Procedures And Arrangements",
                    ClassificationNumber = 26,
                    FRAQuestions = GetFraQuestions(26)
                };
                // Number 28 selects the questions with codes 9302701 and 9302702 in
                // GetFraQuestions. ToTransferObject maps those codes to FS_27_1 and FS_27_2.
                var sectionFScooperation = new FRAClassification
                {
                    Name = "Cooperation And Coordination",
                    ClassificationNumber = 28,
                    FRAQuestions = GetFraQuestions(28)
                };
                // Number 27 selects the questions with codes 9302801 to 9302803, which map to
                // FS_28_1 to FS_28_3.
                var sectionFStraining = new FRAClassification
                {
                    Name = "Training And Drills",
                    ClassificationNumber = 27,
                    FRAQuestions = GetFraQuestions(27)
                };
                var sectionFSpremises = new FRAClassification
                {
                    Name = "Testing And Maintenance",
                    ClassificationNumber = 29,
                    FRAQuestions = GetFraQuestions(29)
                };
                var sectionFSFireFthsInfo = new FRAClassification
                {
                    Name = "Maintenance of Firefighting Facilities",
                    ClassificationNumber = 30,
                    FRAQuestions = GetFraQuestions(30)
                };
                var sectionFSrecords = new FRAClassification
                {
                    Name = "Records",
                    ClassificationNumber = 31,
                    FRAQuestions = GetFraQuestions(31)
                };
                var sectionFSFireInfoBox = new FRAClassification
                {
                    Name = "Premises Information Box",
                    ClassificationNumber = 32,
                    FRAQuestions = GetFraQuestions(32)
                };
                var sectionFSOccEngage = new FRAClassification
                {
                    Name = "Engagement With Residents",
                    ClassificationNumber = 33,
                    FRAQuestions = GetFraQuestions(33)
                };
                // Classification 902 selects the consequence rating and its comments, codes
                // 9303105 and 9303106. It closes the management group.
                var sectionFSLikelihood3 = new FRAClassification
                {
                    Name = "Assessment Of Likely Consequence Of Fire",
                    ClassificationNumber = 902,
                    FRAQuestions = GetFraQuestions(902)
                };

                questions.Add(sectionFSgeneral);
                questions.Add(sectionFScooperation);
                questions.Add(sectionFStraining);
                questions.Add(sectionFSpremises);
                questions.Add(sectionFSFireFthsInfo);
                questions.Add(sectionFSrecords);
                questions.Add(sectionFSFireInfoBox);
                questions.Add(sectionFSOccEngage);
                questions.Add(sectionFSLikelihood3);
            }


            if (category.Equals("Assessment Of Fire Risk"))
            {
                // Classification 2001 holds a single free-text question, code 9300019, which maps
                // to FireRiskAdditionalComments.
                var frameworkRiskLevel = new FRAClassification
                {
                    Name = "Assessment Of Fire Risk",
                    ClassificationNumber = 2001,
                    FRAQuestions = GetFraQuestions(2001)
                };

                questions.Add(frameworkRiskLevel);
            }

            // The group is returned even when no block matched. In that case it has a heading and
            // no classifications, so callers get an empty category rather than null.
            return questions;
        }


        /// <summary>
        /// Builds the Actions group with two classifications. The add order matters because
        /// questions[0] below refers to whichever classification was added first.
        /// </summary>
        public override FRAClassificationGroup BuildActionClassification()
        {
            FRAClassificationGroup questions = new FRAClassificationGroup() { CategoryHeading = "Actions" };


            // Action section
            var actio1 = new FRAClassification("Action Review", 1001);
            // These classifications are made with the name-and-number constructor rather than an
            // initializer. The Add calls below rely on that constructor leaving FRAQuestions as a
            // list that can be added to.
            var actio2 = new FRAClassification("Outstanding Actions", 1002);

            // Action Review is added first, so questions[0] below is Action Review. Outstanding
            // Actions is second and receives no questions in this method.
            questions.Add(actio1);
            questions.Add(actio2);

            //  Action section Question
            questions[0].FRAQuestions.Add(new FRAQuestion
            {
                LifespanReferenceCode = 9300020,
                QuestionId = "A.1",
                QuestionText = "It is considered that the above actions should be implemented in order to reduce fire risk to, or maintain it at, the following level",
                DataType = QuestionDataType.TARGETPRIORITY,
                AllowComments = false
            });

            // A.2 holds free-text comments for the action plan under 9300021, which maps to
            // ActionPlanAdditionalComments. Both Actions questions turn comments off.
            questions[0].FRAQuestions.Add(new FRAQuestion
            {
                LifespanReferenceCode = 9300021,
                QuestionId = "A.2",
                QuestionText = "Additional comments",
                DataType = QuestionDataType.TEXT,
                AllowComments = false
            });

            // Returns the group with A.1 and A.2 under Action Review and an empty Outstanding
            // Actions.
            return questions;
        }



        /// <summary>
        /// Returns a fresh array of question definitions for one classification number. Numbers
        /// with no case, including 1001 and 1002, return an empty array. Each question pairs a
        /// display QuestionId with the LifespanReferenceCode under which its answer and comments
        /// are stored; the code is what the transfer mapping uses.
        /// </summary>
        public override FRAQuestion[] GetFraQuestions(int classificationId)
        {
            var retVal = new List<FRAQuestion>();

            switch (classificationId)
            {
                // Assessment details are all non-commentable and listed in display order. Their
                // codes are not in numeric order: 9300022 is question "4" and the dates 9300010 to
                // 9300012 are questions "9" to "11".
                case 0: // Assessment Details

                    // FRATYPE is read through FindAnswerString and converted with GetFRATypeInt on
                    // export. It is written back with GetFRATypeString.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300001,
                        QuestionId = "1",
                        QuestionText = "FRA type",
                        DataType = QuestionDataType.FRATYPE,
                        AllowComments = false
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300002,
                        QuestionId = "2",
                        QuestionText = "Name of assessor",
                        DataType = QuestionDataType.TEXTSINGLELINE,
                        AllowComments = false
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300003,
                        QuestionId = "3",
                        QuestionText = "Name of consultant",
                        DataType = QuestionDataType.TEXTSINGLELINE,
                        AllowComments = false
                    });
                    // Client name uses 9300022, the highest code in this block, even though it is
                    // the fourth question. It maps to ClientName.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300022,
                        QuestionId = "4",
                        QuestionText = "Name of client",
                        DataType = QuestionDataType.TEXTSINGLELINE,
                        AllowComments = false
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300004,
                        QuestionId = "5",
                        QuestionText = "Responsible person",
                        DataType = QuestionDataType.TEXTSINGLELINE,
                        AllowComments = false
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300005,
                        QuestionId = "6",
                        QuestionText = "Name of landlord",
                        DataType = QuestionDataType.TEXTSINGLELINE,
                        AllowComments = false
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300006,
                        QuestionId = "7",
                        QuestionText = "Name of managing agent",
                        DataType = QuestionDataType.TEXTSINGLELINE,
                        AllowComments = false
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300007,
                        QuestionId = "8",
                        QuestionText = "Person(s) consulted",
                        DataType = QuestionDataType.TEXT,
                        AllowComments = false
                    });
                    // The three DATE questions use codes 9300010 to 9300012. They are read with
                    // FindAnswerDateTime and written with ToDateString; only the assessment date
                    // falls back to today when empty.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300010,
                        QuestionId = "9",
                        QuestionText = "Date of assessment",
                        DataType = QuestionDataType.DATE,
                        AllowComments = false
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300011,
                        QuestionId = "10",
                        QuestionText = "Date of previous assessment",
                        DataType = QuestionDataType.DATE,
                        AllowComments = false
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300012,
                        QuestionId = "11",
                        QuestionText = "Suggested date of review",
                        DataType = QuestionDataType.DATE,
                        AllowComments = false
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300013,
                        QuestionId = "12",
                        QuestionText = "Assessor qualifications",
                        DataType = QuestionDataType.TEXT,
                        AllowComments = false
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300014,
                        QuestionId = "13",
                        QuestionText = "Flats that have been inspected",
                        DataType = QuestionDataType.TEXT,
                        AllowComments = false
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300015,
                        QuestionId = "14",
                        QuestionText = "Areas of building to which access was not available",
                        DataType = QuestionDataType.TEXT,
                        AllowComments = false
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300016,
                        QuestionId = "15",
                        QuestionText = "Code of practice the building was built to",
                        DataType = QuestionDataType.TEXT,
                        AllowComments = false
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300017,
                        QuestionId = "16",
                        QuestionText = "How has FRA been completed, equipment used etc.",
                        DataType = QuestionDataType.TEXT,
                        AllowComments = false
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300018,
                        QuestionId = "17",
                        QuestionText = "Changes or alterations to building since construction or last FRA",
                        DataType = QuestionDataType.TEXT,
                        AllowComments = false
                    });

                    break;
                // The Premises questions are written in compact form and all disable comments.
                // 1.1a to 1.1c, 1.2, 1.5 and 1.6 are NUMERIC and map to FindAnswerNumeric, while
                // 1.3 and 1.4 are TEXT.
                case 1: // GI_1 - The Premises

                    retVal.Add(new FRAQuestion { LifespanReferenceCode = 9300101, QuestionId = "1.1a", QuestionText = "Number of Floors at ground level and above", DataType = QuestionDataType.NUMERIC, AllowComments = false });

                    retVal.Add(new FRAQuestion { LifespanReferenceCode = 9300102, QuestionId = "1.1b", QuestionText = "Number of Floors entirely below ground level", DataType = QuestionDataType.NUMERIC, AllowComments = false });

                    retVal.Add(new FRAQuestion { LifespanReferenceCode = 9300103, QuestionId = "1.1c", QuestionText = "Floors on which car parking is provided", DataType = QuestionDataType.NUMERIC, AllowComments = false });

                    retVal.Add(new FRAQuestion { LifespanReferenceCode = 9300104, QuestionId = "1.2", QuestionText = "Number of flats", DataType = QuestionDataType.NUMERIC, AllowComments = false });

                    retVal.Add(new FRAQuestion { LifespanReferenceCode = 9300105, QuestionId = "1.3", QuestionText = "Details of the Construction", DataType = QuestionDataType.TEXT, AllowComments = false });

                    retVal.Add(new FRAQuestion { LifespanReferenceCode = 9300106, QuestionId = "1.4", QuestionText = "Use of premises", DataType = QuestionDataType.TEXT, AllowComments = false });

                    retVal.Add(new FRAQuestion { LifespanReferenceCode = 9300107, QuestionId = "1.5", QuestionText = "Number of Staircases", DataType = QuestionDataType.NUMERIC, AllowComments = false });

                    retVal.Add(new FRAQuestion { LifespanReferenceCode = 9300108, QuestionId = "1.6", QuestionText = "Number of Lifts", DataType = QuestionDataType.NUMERIC, AllowComments = false });

                    break;

                // From here on most questions do not set AllowComments, so they keep whatever
                // default FRAQuestion gives that property.
                case 2: // GI_2 - The Occupants

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300201,
                        QuestionId = "2.1",
                        QuestionText = "Approximate number of employees at any one time",
                        DataType = QuestionDataType.NUMERIC
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300202,
                        QuestionId = "2.2",
                        QuestionText = "Approximate maximum number of residents and visitors at any one time",
                        DataType = QuestionDataType.NUMERIC
                    });

                    break;

                // These three BOOLEAN questions map to GI_3_1 to GI_3_3 through FindAnswerYesNo on
                // export and ToYesNoString on import.
                case 3: // GI_3 - Occupants especially at risk from fire

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300301,
                        QuestionId = "3.1",
                        QuestionText = "Is there any sleeping accommodation on the premises?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300302,
                        QuestionId = "3.2",
                        QuestionText = "Are there any persons in the building who are in an isolated location or working alone?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300303,
                        QuestionId = "3.3",
                        QuestionText =
                            "Are there any other persons on the premises who are unable to react quickly to an" +
                            " emergency as a result of their physical or mental state?",
                        DataType = QuestionDataType.BOOLEAN
                    });
                    break;
                case 4: // GI_4_1 - Fire loss experience

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300401,
                        QuestionId = "4.1",
                        QuestionText =
                            "Have there been any recorded incidents of fires on the premises in recent years?",
                        DataType = QuestionDataType.BOOLEAN
                    });
                    break;
                case 5: // GI_5_1 - Other relevant info

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300501,
                        QuestionId = "5.1",
                        QuestionText =
                            "Is there any other relevant information that might have a bearing on fire risk in the" +
                            " building or; may affect the validity of this fire risk assessment?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    break;
                // Section 6 mixes four TEXT questions, one BOOLEAN (6.5) and a final TEXT general
                // comments field. These are codes 9300601 to 9300606.
                case 6: // GI_6 - Relevant Current Fire Safety Legislation

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300601,
                        QuestionId = "6.1",
                        QuestionText = "The following fire safety legislation applies to these premises",
                        DataType = QuestionDataType.TEXT
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300602,
                        QuestionId = "6.2",
                        QuestionText = "Name(s) of Enforcing Authority",
                        DataType = QuestionDataType.TEXT
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300603,
                        QuestionId = "6.3",
                        QuestionText = "Other legislation",
                        DataType = QuestionDataType.TEXT
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300604,
                        QuestionId = "6.4",
                        QuestionText = "The legislation to which 6.3 makes reference is enforced by",
                        DataType = QuestionDataType.TEXT
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300605,
                        QuestionId = "6.5",
                        QuestionText = "Are there any outstanding alterations, enforcement or prohibition notices served on the premises?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300606,
                        QuestionId = "6.6",
                        QuestionText = "General Comments",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 7: // FH_7 - Electrical sources of ignition

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300701,
                        QuestionId = "7.1",
                        QuestionText = "Have reasonable measures been taken to prevent fires of electrical origin?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    // NULLABLEBOOLEAN questions allow a third, not-applicable answer and are
                    // mapped through FindAnswerYesNoNA and ToYesNoNAString. 7.2a and 7.2b map to
                    // FH_7_2_A and FH_7_2_B.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300702,
                        QuestionId = "7.2a",
                        QuestionText =
                            "Have fixed installation(s) been periodically inspected and tested?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300703,
                        QuestionId = "7.2b",
                        QuestionText =
                            "Have portable appliances been tested?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300704,
                        QuestionId = "7.3",
                        QuestionText = "Comments and hazards observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 8: // FH_8 - Smoking

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300801,
                        QuestionId = "8.1",
                        QuestionText = "Have reasonable measures been taken to prevent fires as a result of smoking?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300802,
                        QuestionId = "8.2a",
                        QuestionText =
                            "Is smoking prohibited in appropriate areas?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300803,
                        QuestionId = "8.2b",
                        QuestionText =
                            "Are there suitable arrangements for those who wish to smoke?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300804,
                        QuestionId = "8.2c",
                        QuestionText =
                            "Is the 'smoking policy' being observed?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    // 8.2d is BOOLEAN, unlike 8.2a to 8.2c, so FH_8_2_D is read with
                    // FindAnswerYesNo and written with ToYesNoString.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300805,
                        QuestionId = "8.2d",
                        QuestionText =
                            "Are 'No Smoking' signs provided in the common areas?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300806,
                        QuestionId = "8.3",
                        QuestionText = "Comments and hazards observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 9: // FH_9 - Arson

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300901,
                        QuestionId = "9.1",
                        QuestionText = "Does basic security against arson by outsiders appear reasonable?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300902,
                        QuestionId = "9.2",
                        QuestionText =
                            "Is there an absence of unnecessary fire load in close proximity to the premises or available for ignition by outsiders?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9300903,
                        QuestionId = "9.3",
                        QuestionText = "Comments and hazards observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 10: // FH_10 - Portable heaters and heating installations

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301001,
                        QuestionId = "10.1",
                        QuestionText = "Is the use of portable heaters avoided as far as practicable?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301002,
                        QuestionId = "10.2",
                        QuestionText = "Are fixed heating installations subject to regular maintenance?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301003,
                        QuestionId = "10.3",
                        QuestionText = "Comments and hazards observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 11: // FH_11 - Cooking

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301101,
                        QuestionId = "11.1",
                        QuestionText = "Are reasonable measures taken to prevent fires as a result of cooking?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });


                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301102,
                        QuestionId = "11.2",
                        QuestionText = "Comments and hazards observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 12: // FS_H12 - Lightning

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301201,
                        QuestionId = "12.1",
                        QuestionText = "Do the premises have a lightning protection system?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301202,
                        QuestionId = "12.2",
                        QuestionText = "Comments and hazards observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;

                case 13: // FH_13 - Housekeeping

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301301,
                        QuestionId = "13.1",
                        QuestionText = "Is the standard of housekeeping adequate?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301302,
                        QuestionId = "13.2a",
                        QuestionText =
                            "Are combustible materials separated from ignition sources?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301303,
                        QuestionId = "13.2b",
                        QuestionText =
                            "Avoidance of unnecessary accumulation of combustible materials or waste?",
                        DataType = QuestionDataType.BOOLEAN
                    });
                    
                    // 13.2c is NULLABLEBOOLEAN while 13.1, 13.2a and 13.2b are BOOLEAN, so its
                    // transfer field FH_13_2_C uses the YesNoNA pair.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301304,
                        QuestionId = "13.2c",
                        QuestionText =
                            "Are gas and electricity intake/meter cupboards adequately secured and kept clear of combustible materials?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });


                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301305,
                        QuestionId = "13.3",
                        QuestionText = "Comments and hazards observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 14: // FH_14 - Hazards from outside contractors and building works

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301401,
                        QuestionId = "14.1",
                        QuestionText =
                            "Is there satisfactory control over works carried out in the building by outside contractors?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301402,
                        QuestionId = "14.2",
                        QuestionText = "Are any hot works managed appropriately?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301403,
                        QuestionId = "14.3",
                        QuestionText = "Comments and hazards observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 15: // FH_15 - Dangerous substances

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301501,
                        QuestionId = "15.1",
                        QuestionText =
                            "Are the general fire precautions adequate to address the hazards associated with dangerous substances used or stored within the premises?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301502,
                        QuestionId = "15.2",
                        QuestionText = "Comments",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 16: // FH_16 - Other Significant Fire Hazards

                    // CommentsMandatory is set on 16.1, and the same flag is set on 21.1 to 21.4.
                    // What the flag enforces is left to the code that reads it.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301601,
                        QuestionId = "16.1",
                        QuestionText =
                            "Are there any other significant fire hazards that warrant consideration including process hazards that impact on general fire precautions?",
                        DataType = QuestionDataType.BOOLEAN,
                        CommentsMandatory = true
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301602,
                        QuestionId = "16.2",
                        QuestionText = "Comments and deficiencies observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                // Classification 901 holds the likelihood rating for the Fire Hazards group, codes
                // 9301603 and 9301604, shown as questions 16.3 and 16.4.
                case 901:

                    // The guidance is a verbatim string, so its line breaks and leading newline
                    // are kept exactly as written. It is attached to question 16.3 through
                    // ShowHelpText.
                    var helpText901 = @"
GUIDANCE: This will be based on the findings of step 2 (hazard identification) and any relevant information obtained in step 1.

In this context, a definition of the above terms are as follows:

LOW: Unusually low likelihood of fire as a result of negligible potential sources of ignition

MEDIUM: Normal fire hazards (e.g. potential ignition sources) for this type of occupancy, with fire hazards generally subject to appropriate controls

HIGH: Lack of adequate controls applied to one or more significant fire hazards such as to result in significant increase in likelihood of fire
";
                    // LIKELIHOOD_RATING answers are read by FindAnswerLikelihoodOfFire and written
                    // by ToLikelihoodString. Comments are turned off for this question.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301603,
                        QuestionId = "16.3",
                        QuestionText = "Taking into account the fire prevention measures observed at the time of assessment, it is considered that the hazard from fire (likelihood of fire) at the premises is: ",
                        DataType = QuestionDataType.LIKELIHOOD_RATING,
                        AllowComments = false,
                        ShowHelpText = helpText901
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301604,
                        QuestionId = "16.4",
                        QuestionText = "Additional comments ",
                        DataType = QuestionDataType.TEXT,
                        AllowComments = false
                    });
                    break;

                // Means of escape is the largest section. After the BOOLEAN 17.1, sixteen
                // NULLABLEBOOLEAN questions 17.2a to 17.2p use codes 9301702 to 9301717 and map
                // one to one onto FP_17_2_A to FP_17_2_P, followed by the text 17.3 on 9301718.
                case 17: // FP_17 - Means of escape 

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301701,
                        QuestionId = "17.1",
                        QuestionText = "Is the design and maintenance of the means of escape considered adequate?",
                        DataType = QuestionDataType.BOOLEAN
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301702,
                        QuestionId = "17.2a",
                        QuestionText = "Are travel distances considered reasonable where there is single direction escape?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301703,
                        QuestionId = "17.2b",
                        QuestionText =
                            "Are travel distances considered reasonable where there are alternative means of escape?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301704,
                        QuestionId = "17.2c",
                        QuestionText = "Is there an adequate provision of exits?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301705,
                        QuestionId = "17.2d",
                        QuestionText = "Do fire exits open in the direction of escape where necessary?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301706,
                        QuestionId = "17.2e",
                        QuestionText = "Is there a satisfactory means for securing exits?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301707,
                        QuestionId = "17.2f",
                        QuestionText = "Is the fire-resisting construction (including any glazing) protecting escape routes and staircases of a suitable standard and maintained in sound condition?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301708,
                        QuestionId = "17.2g",
                        QuestionText = "Is the fire resistance of doors to staircases and the common areas considered adequate, and are the doors maintained in sound condition?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301709,
                        QuestionId = "17.2h",
                        QuestionText = "Are suitable self-closing devices fitted to doors in the common areas?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });            

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301710,
                        QuestionId = "17.2i",
                        QuestionText = "Is the fire resistance of doors to meter cupboards/store rooms/plant rooms in the common areas considered adequate, and are they adequately secured and/or " +
                                       "fitted with suitable self-closing devices?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301711,
                        QuestionId = "17.2j",
                        QuestionText = "Is the fire resistance of flat entrance doors considered adequate, and are doors maintained in sound condition?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301712,
                        QuestionId = "17.2k",
                        QuestionText = "Are suitable self-closing devices fitted to flat entrance doors and, where fitted, maintained in good working order?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301713,
                        QuestionId = "17.2l",
                        QuestionText = "Are there adequate smoke control provisions to protect the common escape routes, where necessary?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301714,
                        QuestionId = "17.2m",
                        QuestionText = "Are escape routes unobstructed?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301715,
                        QuestionId = "17.2n",
                        QuestionText = "Are exits easily and immediately openable where necessary?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301716,
                        QuestionId = "17.2o",
                        QuestionText = "Is the building provided with reasonable arrangements for means of escape for disabled persons?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301717,
                        QuestionId = "17.2p",
                        QuestionText = "Are escape Routes adequately ventilated where necessary?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301718,
                        QuestionId = "17.3",
                        QuestionText = "Comments and deficiencies observed",
                        DataType = QuestionDataType.TEXT
                    });
                    break;
                case 18: // FP_18 - measures to limit fire spread and development and passive fire protection

                    // 18.1a to 18.1c are BOOLEAN and 18.1d, 18.1e and 18.2 are NULLABLEBOOLEAN.
                    // The transfer mapping follows the same split between the YesNo and YesNoNA
                    // helpers.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301801,
                        QuestionId = "18.1a",
                        QuestionText = "Fire separation and/or compartmentation of a reasonable standard?",
                        DataType = QuestionDataType.BOOLEAN
                    });


                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301802,
                        QuestionId = "18.1b",
                        QuestionText = "Are all walls and ceilings on escape routes lined with suitable material to prevent / restrict fire spread? ",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301803,
                        QuestionId = "18.1c",
                        QuestionText = "From a visual inspection of the building's elevations, does the external envelope warrant further investigation to determine the risk of external fire spread?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301804,
                        QuestionId = "18.1d",
                        QuestionText =
                            "As far as can reasonably be ascertained, reasonable fire separation within any roof space?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301805,
                        QuestionId = "18.1e",
                        QuestionText =
                            "Adequately fire protected service risers and/or ducts in common areas, that will restrict the spread of fire and smoke?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });



                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301806,
                        QuestionId = "18.2",
                        QuestionText =
                            "As far as can reasonably be ascertained, are fire dampers provided as necessary to " +
                            "protect critical means of escape against the passage of fire, smoke and combustion" +
                            " products in the early stages of a fire?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301807,
                        QuestionId = "18.3",
                        QuestionText = "Comments and deficiencies observed",
                        DataType = QuestionDataType.TEXT
                    });


                    break;

                case 19: // FP_19 - Emergency escape lighting

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301901,
                        QuestionId = "19.1",
                        QuestionText = "There is a reasonable standard of emergency escape lighting installed throughout the premises?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9301902,
                        QuestionId = "19.2",
                        QuestionText = "Comments and deficiencies observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 20: // FP_20 - Signs and notices

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302001,
                        QuestionId = "20.1",
                        QuestionText = "There is a reasonable standard of fire safety signs and notices provided throughout the premises?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302002,
                        QuestionId = "20.2",
                        QuestionText = "Is wayfaring signage considered to be adequate?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });


                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302003,
                        QuestionId = "20.3",
                        QuestionText = "Comments and deficiencies observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 21: // Means of giving warning in case of fire

                    // All four yes/no questions in this section set CommentsMandatory, and they
                    // are NULLABLEBOOLEAN. They map to FP_21_1 to FP_21_4, followed by two TEXT
                    // fields.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302101,
                        QuestionId = "21.1",
                        QuestionText = "Is a reasonable fire detection and fire alarm system provided in the common areas, where necessary?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN,
                        CommentsMandatory = true
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302102,
                        QuestionId = "21.2",
                        QuestionText = "If there is a communal fire detection and fire alarm system, does it extend into the dwellings?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN,
                        CommentsMandatory = true
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302103,
                        QuestionId = "21.3",
                        QuestionText = "Where appropriate, has a fire alarm zone plan been provided?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN,
                        CommentsMandatory = true
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302104,
                        QuestionId = "21.4",
                        QuestionText = "Where appropriate, are there adequate arrangements for silencing and " +
                                       "resetting an alarm condition?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN,
                        CommentsMandatory = true
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302105,
                        QuestionId = "21.5",
                        QuestionText = "Comments and deficiencies observed",
                        DataType = QuestionDataType.TEXT
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302106,
                        QuestionId = "21.6",
                        QuestionText = "Relevant information on false alarm experience (if known)",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 22: // Manual fire extinguishing appliances

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302201,
                        QuestionId = "22.1",
                        QuestionText = "Reasonable provision of portable fire extinguishers (type and number)?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302202,
                        QuestionId = "22.2",
                        QuestionText = "Are all fire extinguishers readily accessible?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302203,
                        QuestionId = "22.3",
                        QuestionText = "Comments and deficiencies observed",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 23: // FP_23 - Automatic fire extinguishing systems

                    // Both questions here are TEXT, so FP_23_1 and FP_23_2 are plain strings with
                    // no converter on either side.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302301,
                        QuestionId = "23.1",
                        QuestionText = "Automatic fire extinguishing systems that are relevant to life safety and this risk assessment (as opposed purely to property protection)",
                        DataType = QuestionDataType.TEXT
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302302,
                        QuestionId = "23.2",
                        QuestionText = "Comments",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 24: // FP_24 - Fixed systems and equipment

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302401,
                        QuestionId = "24.1",
                        QuestionText = "Fixed systems and equipment that are relevant to the safety of fire fighters",
                        DataType = QuestionDataType.TEXT
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302402,
                        QuestionId = "24.2",
                        QuestionText = "Are there appropriately sited facilities for electrical isolation of any photovoltaic (PV) cells, with appropriate signage, to assist the fire and rescue service?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302403,
                        QuestionId = "24.3",
                        QuestionText = "Comments",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 25: // FP_25 - Access provisions / firefighting facilities

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302501,
                        QuestionId = "25.1",
                        QuestionText = "What is the access capability of the local fire and rescue service to attend, control and extinguish a fire at the premises?",
                        DataType = QuestionDataType.TEXT
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302502,
                        QuestionId = "25.2",
                        QuestionText = "Where passenger lifts are present, are they fitted with a fire fighter's override?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    break;
                // Procedures and arrangements mixes BOOLEAN (26.1, 26.3, 26.5), TEXT (26.2), one
                // EVACUATIONSTRATEGY (26.4) and one NULLABLEBOOLEAN (26.6). Each type is matched
                // in both directions of the transfer mapping.
                case 26: // FS_26 - Procedures and arrangements

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302601,
                        QuestionId = "26.1",
                        QuestionText = "Are competent person(s) appointed to assist in undertaking the preventative and protective measures (i.e. relevant general fire precautions)?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302602,
                        QuestionId = "26.2",
                        QuestionText = "Fire safety is managed by",
                        DataType = QuestionDataType.TEXT
                    });


                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302603,
                        QuestionId = "26.3",
                        QuestionText = "Is there a suitable record of the fire safety arrangements?",
                        DataType = QuestionDataType.BOOLEAN
                    });

                    // 26.4 uses code 9302614 rather than following the 93026xx sequence by
                    // question number. ToTransferObject and WriteAnswers both use 9302614 for
                    // FS_26_4, through FindAnswerEvacuationStrategy and
                    // ToEvacuationStrategyString.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302614,
                        QuestionId = "26.4",
                        QuestionText = "What is the evacuation strategy?",
                        DataType = QuestionDataType.EVACUATIONSTRATEGY
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302605,
                        QuestionId = "26.5",
                        QuestionText = "Are appropriate fire procedures in place?",
                        DataType = QuestionDataType.BOOLEAN
                    });
 
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302606,
                        QuestionId = "26.6",
                        QuestionText = "Are routine in-house inspections of fire precautions undertaken (e.g. in the course of health and safety inspections)?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });
                    break;



                // Case 28 returns the questions with ids 27.1 and 27.2 and codes 9302701 and
                // 9302702. GetClassifications labels classification 28 Cooperation And
                // Coordination.
                case 28: // FS_28 - Cooperation and coordination

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302701,
                        QuestionId = "27.1",
                        QuestionText =
                            "If there is no direct control over the workplace, has the owner or landlord been notified of any fire safety related issues?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });


                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302702,
                        QuestionId = "27.2",
                        QuestionText =
                            "If the workplace is shared with others, do they know about the risks that have been identified?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    break;
                // Case 27 returns questions 28.1 to 28.3 with codes 9302801 to 9302803. These map
                // to FS_28_1 to FS_28_3.
                case 27: // FS_27 - Training and drills

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302801,
                        QuestionId = "28.1",
                        QuestionText =
                            "Are all staff given adequate fire safety instruction and training on induction?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302802,
                        QuestionId = "28.2",
                        QuestionText =
                            "When the employees of another employer work in the premises, is appropriate information" +
                            " on fire risks and fire safety measures provided?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302803,
                        QuestionId = "28.3",
                        QuestionText =
                            "Observations",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 29: // FS_29 - Measures for fire detection and fire alarms, emergency lighting, fire-fighting and related inspection, testing and maintenance

                    // 29.1 is BOOLEAN while 29.2 to 29.6 are NULLABLEBOOLEAN. The transfer fields
                    // follow the same split.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302901,
                        QuestionId = "29.1",
                        QuestionText =
                            "Is the workplace itself adequately maintained in order to avoid certain fire hazards?",
                        DataType = QuestionDataType.BOOLEAN
                    });
                    // The observations for 29.1 get their own TEXT question with id "29.1a" and
                    // code 9302902. It maps to FS_29_1_Observations rather than to a numbered
                    // field.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302902,
                        QuestionId = "29.1a",
                        QuestionText =
                            "Observations",
                        DataType = QuestionDataType.TEXT
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302903,
                        QuestionId = "29.2",
                        QuestionText =
                            "Is weekly testing and periodic servicing of the fire detection and fire alarm system " +
                            "undertaken?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302904,
                        QuestionId = "29.3",
                        QuestionText =
                            "Are monthly and annual testing routines in place for the emergency escape lighting?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302905,
                        QuestionId = "29.4",
                        QuestionText =
                            "Is annual maintenance of fire extinguishing appliances undertaken?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302906,
                        QuestionId = "29.5",
                        QuestionText =
                            "Under the Fire Safety (England) Regulations 2022, flat entrance doors need to be inspected annually from January 2023. Is this carried out?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302907,
                        QuestionId = "29.6",
                        QuestionText =
                            "Under the Fire Safety (England) Regulations 2022, communal doors need to be inspected every three months from January 2023. Is this carried out?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9302908,
                        QuestionId = "29.7",
                        QuestionText =
                            "Other relevant inspections or tests:",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 30: // FS_30 - Measures for inspection, testing and maintenance of firefighting equipment and facilities (including additional fire protection measures or paragraphs 10 of the Order)

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303001,
                        QuestionId = "30.1",
                        QuestionText =
                            "Are six-monthly inspection and annual testing of rising mains undertaken?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303002,
                        QuestionId = "30.2",
                        QuestionText =
                            "Are weekly and monthly testing, six-monthly inspection, and annual inspection and " +
                            "testing undertaken of lift(s) provided for use by firefighters or evacuation of " +
                            "disabled people (evacuation lifts)?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303003,
                        QuestionId = "30.3",
                        QuestionText =
                            "Other relevant inspections or tests:",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 31: // FS_31 - Measures for recording the conclusions of inspection, testing or maintenance work

                    // 31.1a to 31.1c are NULLABLEBOOLEAN and map to FS_31_1_A to FS_31_1_C,
                    // followed by a TEXT comments field on 9303104.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303101,
                        QuestionId = "31.1a",
                        QuestionText = "Fire alarm tests?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303102,
                        QuestionId = "31.1b",
                        QuestionText = "Emergency escape lighting tests?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303103,
                        QuestionId = "31.1c",
                        QuestionText = "Maintenance and testing of other fire protection systems?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303104,
                        QuestionId = "31.2",
                        QuestionText =
                            "Comments",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 32: // FS_32 - information for firefighters

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303201,
                        QuestionId = "32.1",
                        QuestionText = "Is there a suitably located premises information box for the fire and rescue service?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303202,
                        QuestionId = "32.2",
                        QuestionText =
                            "Are there arrangements to keep the premises information box up to date?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303203,
                        QuestionId = "32.3",
                        QuestionText =
                            "Comments",
                        DataType = QuestionDataType.TEXT
                    });

                    break;
                case 33: // FS_33 - Engagement with residents

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303301,
                        QuestionId = "33.1",
                        QuestionText = "Has information on fire procedures been disseminated to residents?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303302,
                        QuestionId = "33.2",
                        QuestionText =
                            "Is fire safety information disseminated to residents?",
                        DataType = QuestionDataType.NULLABLEBOOLEAN
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303303,
                        QuestionId = "33.3",
                        QuestionText =
                            "Comments",
                        DataType = QuestionDataType.TEXT
                    });
                    break;

                // Classification 902 holds the consequence rating and its comments. These are
                // shown as 34.3 and 34.4 although they sit inside the management group.
                case 902:
                    // The consequence guidance is also a verbatim string, so its layout is shown
                    // exactly as typed. It is attached to 34.3 through ShowHelpText.
                    var helpText902 = @"
GUIDANCE: This assessment is principally based on the fire risk assessor’s findings in step four and five but will take account of information obtained in the first step. 

In this context, a definition of the above terms are as follows:

SLIGHT HARM: Outbreak of fire unlikely to result in serious injury or death of any occupant (other than an occupant sleeping in a room in which a fire occurs.

MODERATE HARM: Outbreak of fire could foreseeably result in injury (including serious injury) of one or more occupants, but is unlikely to involve multiple fatalities.

EXTREME HARM: Significant potential for serious injury or death of one or more occupants.
";

                    // CONSEQUENCE_RATING answers are read by FindAnswerConsequenceOfFire and
                    // written by ToConsequenceString under 9303105. Comments are disabled for this
                    // question.
                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303105,
                        QuestionId = "34.3",
                        QuestionText = "Assessment of likely consequence of fire",
                        DataType = QuestionDataType.CONSEQUENCE_RATING,
                        AllowComments = false,
                        ShowHelpText = helpText902
                    });

                    retVal.Add(new FRAQuestion
                    {
                        LifespanReferenceCode = 9303106,
                        QuestionId = "34.4",
                        QuestionText = "Additional comments",
                        DataType = QuestionDataType.TEXT,
                        AllowComments = false
                    });

                    break;


                // The Assessment Of Fire Risk classification has one TEXT question with id "35."
                // and code 9300019. It maps to FireRiskAdditionalComments.
                case 2001: // Assessment of Fire Risk
                        retVal.Add(new FRAQuestion
                        {
                            LifespanReferenceCode = 9300019,
                            QuestionId = "35.",
                            QuestionText =
                                "Additional comments",
                            DataType = QuestionDataType.TEXT,
                            AllowComments = false
                        });

                    break;
                // Classification 999 is built from lookup data rather than fixed definitions.
                // GetQuestions never requests it, so these questions are not part of CategoryItems
                // or ToDictionaryByQuestionId.
                case 999:  // Get custom questions
                    // Only lookup questions with no Classification are taken. The Where is
                    // evaluated lazily as the foreach runs.
                    var questions = LookupFRAQuestions.Where(q => q.Classification == null);

                    foreach (var question in questions)
                    {
                        // Each lookup row becomes a question with its own reference, number, text
                        // and type. The integer DataType is cast straight to QuestionDataType; C#
                        // accepts any integer in that cast, even one with no named member.
                        retVal.Add(new FRAQuestion
                        {
                            LifespanReferenceCode = question.QuestionRef,
                            QuestionId = question.QuestionNumber,
                            QuestionText = question.QuestionText,
                            DataType = (QuestionDataType)question.DataType
                        }
                        );
                    }
                    break;
            }

            // The list is copied into a new array, so callers cannot change retVal and each call
            // returns independent question objects.
            return retVal.ToArray();
        }


        #endregion
 
    }
}
