/*
 * Carries one fire risk assessment as plain settable properties with no logic: header details, the
 * likelihood, consequence and action-plan ratings, then one property per question. Questions are
 * typed short?, byte? or string, and null means no value. The constructor starts Comments and
 * CustomAnswers as empty lists, so callers can add items at once. The public setters can still
 * replace either list or set it to null. The nested Comment type is also used for the Comments
 * list of TransferFRA2020_V2, while CustomAnswer is used only here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static DralaVio.Core.Modules.Fire;

namespace DralaVio.Core.Transfer
{
    /// <summary>
    /// Transfer model (target for serialisation) for the PAS79 V2 FRA standard.
    /// Keeping FRA separate to the main form makes transits of  the main form much lighter, especially on mobile
    /// networks when there might be an extensive free text comments section.
    /// This model is derived from the fieldnames list in TableNameConstants and does not include any custom fields to a particular organisation.
    /// </summary>
    public class TransferFRA2020_2 : ITransferFRA
    {
        /// <summary>
        /// A fixed string that differs from the "PAS79:2 V2" returned by TransferFRA2020_V2, so
        /// code holding only an ITransferFRA can tell the two models apart by it.
        /// </summary>
        public string Name { get { return "PAS79:2"; } }

        /// <summary>
        /// Only the two lists need setting up. Every other property starts at its type's default:
        /// null for strings and nullable types, false for IsFireAssessmentRequired, 0 for
        /// ValidationStatus and DateTime.MinValue for AssessmentDate.
        /// </summary>
        public TransferFRA2020_2()
        {
            this.CustomAnswers = new List<CustomAnswer>();
            this.Comments = new List<Comment>();
        }

        /// <summary>
        /// TransferFRA2020_V2 has no such list, so custom answers held here have no place in that
        /// model.
        /// </summary>
        public List<CustomAnswer> CustomAnswers { get; set; }
        public List<Comment> Comments { get; set; }

        public string UPRN { get; set; }

        /// <summary>
        /// Nothing here ties ReasonNotRequired to this flag. Both can be set or left empty in any
        /// combination.
        /// </summary>
        public bool IsFireAssessmentRequired { get; set; }

        public string ReasonNotRequired { get; set; }

        public short? FRAType { get; set; }

        /// <summary>
        /// Not nullable, unlike PreviousAssessmentDate and SuggestedNextReviewDate. An unset value
        /// reads as DateTime.MinValue (0001-01-01), not null, so a check for "no date" must compare
        /// against that value.
        /// </summary>
        public DateTime AssessmentDate { get; set; }

        public string AssessorName { get; set; }

        public string LandlordName { get; set; }

        public string ConsultantName { get; set; }

        public string AssessorQualifications { get; set; }

        public string ManagingAgentName { get; set; }

        public string FlatsInspected { get; set; }

        public string FRAProcessDescription { get; set; }

        public string InaccessibleAreas { get; set; }

        public string CodeOfPractice { get; set; }

        public string AlterationsSince { get; set; }

        public string ResponsiblePerson { get; set; }

        public string PersonsConsulted { get; set; }

        public DateTime? PreviousAssessmentDate { get; set; }

        public DateTime? SuggestedNextReviewDate { get; set; }

        /// <summary>
        /// Non-nullable, so an unset status cannot be told apart from an explicit 0.
        /// </summary>
        public short ValidationStatus { get; set; }

        /// <summary>
        /// The enum types come from DralaVio.Core.Modules.Fire through the using static import. A
        /// null value means no rating has been given.
        /// </summary>
        public LikelihoodOfFire? LikelihoodOfFire { get; set; }        
        public string LikelihoodOfFireAdditionalComments { get; set; }        
        public ConsequenceOfFire? ConsequenceOfFire { get; set; }        
        public string ConsequenceOfFireAdditionalComments { get; set; }        
        public string FireRiskAdditionalComments { get; set; }        
        /// <summary>
        /// Being a byte?, a set value must lie between 0 and 255.
        /// </summary>
        public byte? ActionPlanTargetLevel { get; set; }
        public string ActionPlanAdditionalComments { get; set; }

        /// <summary>
        /// The first GI answers are short?, and from GI_3_1 the coded answers switch to byte?. Text
        /// answers are plain strings. Nothing restricts a coded value beyond its type's range.
        /// </summary>
        public short? GI_1_1_A { get; set; }

        public short? GI_1_1_B { get; set; }

        public short? GI_1_1_C { get; set; }

        public short? GI_1_2 { get; set; }

        public string GI_1_3 { get; set; }

        public string GI_1_4 { get; set; }

        public short? GI_1_5 { get; set; }

        public short? GI_1_6 { get; set; }

        public short? GI_2_1 { get; set; }

        public short? GI_2_2 { get; set; }

        /// <summary>
        /// From here, coded answers above 255 cannot be stored.
        /// </summary>
        public byte? GI_3_1 { get; set; }

        public byte? GI_3_2 { get; set; }

        public byte? GI_3_3 { get; set; }

        public byte? GI_4_1 { get; set; }

        public byte? GI_5_1 { get; set; }

        public string GI_6_1 { get;  set; }

        public string GI_6_2 { get; set; }

        public string GI_6_3 { get; set; }

        public string GI_6_4 { get; set; }

        public byte? GI_6_5 { get; set; }

        public string GI_6_6 { get; set; }

        public byte? FH_7_1 { get; set; }

        public byte? FH_7_2_A { get; set; }

        public byte? FH_7_2_B { get; set; }

        public string FH_7_3 { get; set; }

        public byte? FH_8_1 { get; set; }

        public byte? FH_8_2_A { get; set; }

        public byte? FH_8_2_B { get; set; }

        public byte? FH_8_2_C { get; set; }

        public byte? FH_8_2_D { get; set; }

        public string FH_8_3 { get; set; }

        public byte? FH_9_1 { get; set; }

        public byte? FH_9_2 { get; set; }

        public string FH_9_3 { get; set; }

        public byte? FH_10_1 { get; set; }

        public byte? FH_10_2 { get; set; }

        public string FH_10_3 { get; set; }

        public byte? FH_11_1 { get; set; }

        public string FH_11_2 { get; set; }


        public byte? FH_12_1 { get; set; }

        public string FH_12_2 { get; set; }

        public byte? FH_13_1 { get; set; }

        public byte? FH_13_2_A { get; set; }

        public byte? FH_13_2_B { get; set; }

        public byte? FH_13_2_C { get; set; }

        public string FH_13_3 { get; set; }

        public byte? FH_14_1 { get; set; }

        public string FH_14_2 { get; set; }

        public byte? FH_15_1 { get; set; }

        public string FH_15_2 { get; set; }

        public byte? FH_16_1 { get; set; }

        public string FH_16_2 { get; set; }

        public byte? FP_17_1 { get; set; }

        public byte? FP_17_2_A { get; set; }

        public byte? FP_17_2_B { get; set; }

        public byte? FP_17_2_C { get; set; }

        public byte? FP_17_2_D { get; set; }

        public byte? FP_17_2_E { get; set; }

        public byte? FP_17_2_F { get; set; }

        public byte? FP_17_2_G { get; set; }

        public byte? FP_17_2_H { get; set; }

        public byte? FP_17_2_I { get; set; }

        public byte? FP_17_2_J { get; set; }

        public byte? FP_17_2_K { get; set; }

        public byte? FP_17_2_L { get; set; }

        public byte? FP_17_2_M { get; set; }

        public byte? FP_17_2_N { get; set; }

        public byte? FP_17_2_O { get; set; }

        public byte? FP_17_2_P { get; set; }

        public string FP_17_3 { get; set; }

        public byte? FP_18_1_A { get; set; }

        public byte? FP_18_1_B { get; set; }

        public byte? FP_18_1_C { get; set; }

        public byte? FP_18_1_D { get; set; }

        public byte? FP_18_2 { get; set; }

        public string FP_18_3 { get; set; }

        public byte? FP_19_1 { get; set; }

        public string FP_19_2 { get; set; }

        public byte? FP_20_1 { get; set; }

        public string FP_20_2 { get; set; }

        public byte? FP_21_1 { get; set; }

        public byte? FP_21_2 { get; set; }

        public byte? FP_21_3 { get; set; }

        public byte? FP_21_4 { get; set; }

        public string FP_21_5 { get; set; }

        public string FP_21_6 { get; set; }

        public byte? FP_22_1 { get; set; }

        public byte? FP_22_2 { get; set; }

        public string FP_22_3 { get; set; }

        public string FP_23_1 { get; set; }

        public string FP_23_2 { get; set; }

        public string FP_24_1 { get; set; }

        public byte? FP_24_2 { get; set; }

        public string FP_24_3 { get; set; }

        public string FP_25_1 { get; set; }

        public byte? FS_26_1 { get; set; }

        public string FS_26_2 { get; set; }

        public byte? FS_26_3 { get; set; }

        public byte? FS_26_4 { get; set; }

        public byte? FS_26_5 { get; set; }

        public byte? FS_26_6 { get; set; }

        public byte? FS_27_1 { get; set; }

        public byte? FS_27_2 { get; set; }

        public string FS_27_3 { get; set; }

        public byte? FS_28_1 { get; set; }

        /// <summary>
        /// Linked to FS_28_1 only by its name. Either property can be set without the other.
        /// </summary>
        public string FS_28_1_Observations { get; set; }

        public byte? FS_28_2 { get; set; }

        public byte? FS_28_3 { get; set; }

        public byte? FS_28_4 { get; set; }

        public byte? FS_28_5 { get; set; }

        public byte? FS_28_6 { get; set; }

        public string FS_28_7 { get; set; }

        public byte? FS_29_1_A { get; set; }

        public byte? FS_29_1_B { get; set; }

        public byte? FS_29_1_C { get; set; }

        public string FS_29_2 { get; set; }

        public byte? FS_30_1 { get; set; }

        public byte? FS_30_2 { get; set; }

        public string FS_30_3 { get; set; }

        public byte? FS_31_1 { get; set; }

        public byte? FS_31_2 { get; set; }

        public string FS_31_3 { get; set; }

        /// <summary>
        /// All ten FS_32 properties are free-text strings, with no coded answer alongside them.
        /// </summary>
        public string FS_32_1 { get; set; }

        public string FS_32_2 { get; set; }

        public string FS_32_3 { get; set; }

        public string FS_32_4 { get; set; }

        public string FS_32_5 { get; set; }

        public string FS_32_6 { get; set; }

        public string FS_32_7 { get; set; }

        public string FS_32_8 { get; set; }

        public string FS_32_9 { get; set; }

        public string FS_32_10 { get; set; }

        /// <summary>
        /// An inner class to hold comments for questions (each of which has a QuestionNumber)
        /// </summary>
        public class Comment
        {
            /// <summary>
            /// A plain string. Nothing here checks that it matches any of the question properties
            /// above.
            /// </summary>
            public string QuestionNumber { get; set; }
            /// <summary>
            /// Nothing stops two comments from sharing the same QuestionNumber and Sequence.
            /// </summary>
            public short Sequence { get; set; }
            public string CommentText { get; set; }
            /// <summary>
            /// Defaults to false when not set.
            /// </summary>
            public bool RequiresAction { get; set; }
            /// <summary>
            /// The constructor leaves this array null, so readers must allow for null as well as
            /// for an empty array.
            /// </summary>
            public string[] PhotographFileNames { get; set; }

            public Comment()
            {
            }
        }

        /// <summary>
        /// An inner class to hold any custom questions added to the PAS79 FRA template, which
        /// have been done as class extensions.
        /// If the class extends the PAS79 Model, because it cannot be the sister class, then this information wouldn't be
        /// picked up and so wouldn't make it onto the webservice.
        /// </summary>
        public class CustomAnswer
        {
            /// <summary>
            /// Both identifiers are plain ints that default to 0. Nothing here checks them against
            /// any property or question.
            /// </summary>
            public Int32 PropertyId { get; set; }
            public Int32 QuestionRef { get; set; }
            public string Answer { get; set; }

            /// <summary>
            /// Unlike the nullable ModifiedBy and ModifiedOn of TransferFRA2020_V2, these default
            /// to 0 and DateTime.MinValue when not set.
            /// </summary>
            public int ModifiedBy { get; set; }
            public DateTime ModifiedOn { get; set; }

            public CustomAnswer()
            {
            }
        }

    }
}
