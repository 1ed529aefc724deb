/*
 * Holds a fire risk assessment with the same header and rating layout as TransferFRA2020_2, but
 * with a changed question set. It adds ClientName, the ReportValidatedBy pair and the
 * IsPartial/ModifiedOn/ModifiedBy fields. Comments use TransferFRA2020_2.Comment, so both models
 * hold comment entries of one type. There is no CustomAnswers list. Several same-named question
 * properties differ in type between the two classes: FH_14_2, FP_20_2 and FS_28_3 are each string
 * in one class and byte? in the other. Copying values across by name therefore needs a check of
 * each property.
 */
using System;
using System.Collections.Generic;
using static DralaVio.Core.Modules.Fire;

namespace DralaVio.Core.Transfer
{
    /// <summary>
    /// Transfer model (target for serialisation) for the PAS79 V2 FRA standard.
    /// Keeping FRA separate to the main form makes transits of  the main form much lighter, especially on mobile
    /// networks when there might be an extensive free text comments section.
    /// This model is derived from the fieldnames list in TableNameConstants and does not include any custom fields to a particular organisation.
    /// </summary>
    public class TransferFRA2020_V2 : ITransferFRA
    {
        /// <summary>
        /// Differs from the "PAS79:2" returned by TransferFRA2020_2, which lets an ITransferFRA
        /// consumer tell the models apart.
        /// </summary>
        public string Name { get { return "PAS79:2 V2"; } }

        public TransferFRA2020_V2()
        {            
            // Only Comments is created here. All other reference and nullable properties start
            // null.
            this.Comments = new List<TransferFRA2020_2.Comment>();
        }
        
        /// <summary>
        /// Declared with the nested type of TransferFRA2020_2, so changing that Comment class
        /// changes this model's comments too.
        /// </summary>
        public List<TransferFRA2020_2.Comment> Comments { get; set; }

        public string UPRN { get; set; }

        public bool IsFireAssessmentRequired { get; set; }

        public string ReasonNotRequired { get; set; }

        public short? FRAType { get; set; }

        /// <summary>
        /// Not nullable, so an unset assessment date reads as DateTime.MinValue.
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

        public byte? ActionPlanTargetLevel { get; set; }
        public string ActionPlanAdditionalComments { get; set; }

        /// <summary>
        /// These fields have no counterpart in TransferFRA2020_2.
        /// </summary>
        public string ClientName { get; set; }

        public string ResponsiblePerson { get; set; }

        public string PersonsConsulted { get; set; }

        /// <summary>
        /// Nothing here requires the qualifications to be set when ReportValidatedBy is set.
        /// </summary>
        public string ReportValidatedByQualifications { get; set; }

        public string ReportValidatedBy { get; set; }

        public DateTime? PreviousAssessmentDate { get; set; }

        public DateTime? SuggestedNextReviewDate { get; set; }

        /// <summary>
        /// Non-nullable, so it defaults to 0 when never assigned.
        /// </summary>
        public short ValidationStatus { get; set; }

        /// <summary>
        /// Same nullable Fire enum ratings as the other model. Null means unrated.
        /// </summary>
        public LikelihoodOfFire? LikelihoodOfFire { get; set; }
        public string LikelihoodOfFireAdditionalComments { get; set; }
        public ConsequenceOfFire? ConsequenceOfFire { get; set; }
        public string ConsequenceOfFireAdditionalComments { get; set; }
        public string FireRiskAdditionalComments { get; set; }

        /// <summary>
        /// Same typing pattern as the other model: short? for the early GI answers, byte? for coded
        /// answers from GI_3_1 on, and strings for text.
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

        public byte? GI_3_1 { get; set; }

        public byte? GI_3_2 { get; set; }

        public byte? GI_3_3 { get; set; }

        public byte? GI_4_1 { get; set; }

        public byte? GI_5_1 { get; set; }

        public string GI_6_1 { get; set; }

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

        /// <summary>
        /// Here FH_14_2 is a byte?, while in TransferFRA2020_2 it is a string. In this class the
        /// text is held in FH_14_3.
        /// </summary>
        public byte? FH_14_2 { get; set; }

        public string FH_14_3 { get; set; }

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

        /// <summary>
        /// A fifth FP_18_1 sub-answer with no counterpart in TransferFRA2020_2.
        /// </summary>
        public byte? FP_18_1_E { get; set; }

        public byte? FP_18_2 { get; set; }

        public string FP_18_3 { get; set; }

        public byte? FP_19_1 { get; set; }

        public string FP_19_2 { get; set; }

        public byte? FP_20_1 { get; set; }

        /// <summary>
        /// A byte? here against a string in TransferFRA2020_2. In this class the text is held in
        /// FP_20_3.
        /// </summary>
        public byte? FP_20_2 { get; set; }

        public string FP_20_3 { get; set; }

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

        /// <summary>
        /// Has no counterpart in TransferFRA2020_2, where FP_25_1 is the only FP_25 property.
        /// </summary>
        public byte? FP_25_2 { get; set; }

        public byte? FS_26_1 { get; set; }

        public string FS_26_2 { get; set; }

        public byte? FS_26_3 { get; set; }

        public byte? FS_26_4 { get; set; }

        public byte? FS_26_5 { get; set; }

        public byte? FS_26_6 { get; set; }

        public byte? FS_27_1 { get; set; }

        public byte? FS_27_2 { get; set; }

        public byte? FS_28_1 { get; set; }

        public byte? FS_28_2 { get; set; }

        /// <summary>
        /// A string here, while TransferFRA2020_2 types FS_28_3 as byte?.
        /// </summary>
        public string FS_28_3 { get; set; }

        public byte? FS_29_1 { get; set; }

        /// <summary>
        /// Paired with FS_29_1 only by name. TransferFRA2020_2 puts its observations property on
        /// FS_28_1 instead.
        /// </summary>
        public string FS_29_1_Observations { get; set; }

        public byte? FS_29_2 { get; set; }

        public byte? FS_29_3 { get; set; }

        public byte? FS_29_4 { get; set; }

        public byte? FS_29_5 { get; set; }

        public byte? FS_29_6 { get; set; }

        public string FS_29_7 { get; set; }

        public byte? FS_30_1 { get; set; }

        public byte? FS_30_2 { get; set; }

        public string FS_30_3 { get; set; }

        public byte? FS_31_1_A { get; set; }

        public byte? FS_31_1_B { get; set; }

        public byte? FS_31_1_C { get; set; }

        public string FS_31_2 { get; set; }

        public byte? FS_32_1 { get; set; }

        public byte? FS_32_2 { get; set; }

        public string FS_32_3 { get; set; }

        /// <summary>
        /// TransferFRA2020_2 has no FS_33 properties, and its FS_32 properties are all strings
        /// rather than this byte?/string mix.
        /// </summary>
        public byte? FS_33_1 { get; set; }

        public byte? FS_33_2 { get; set; }

        public string FS_33_3 { get; set; }

        /// <summary>
        /// All three are nullable, so null means not set. By contrast, CustomAnswer's ModifiedOn
        /// and ModifiedBy fall back to DateTime.MinValue and 0.
        /// </summary>
        public bool? IsPartial { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public int? ModifiedBy { get; set; }
    }
}
