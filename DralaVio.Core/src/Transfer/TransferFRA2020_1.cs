/*
 * Holds one FRA record for transfer. The record is a flat set of auto-properties keyed by UPRN,
 * plus a list of comments typed by the Comment class nested in TransferFRA2020_2. Header fields
 * come first: assessor, landlord, dates, validation status and fire ratings. Question answers
 * follow, named with a GI, FH, FP or FS prefix and underscore-separated numbering. No member holds
 * logic beyond the constructor, so values pass through exactly as set. Nullable members stay null
 * until assigned, and non-nullable ones start at their type's default.
 */
using System;
using System.Collections.Generic;
using static DralaVio.Core.Modules.Fire;

namespace DralaVio.Core.Transfer
{
    /// <summary>
    /// Plain data carrier implementing ITransferFRA. Nothing here checks ranges or ties one
    /// property to another, so keeping the values consistent rests with whoever fills them.
    /// </summary>
    public class TransferFRA2020_1:ITransferFRA
    {
		/// <summary>
		/// Returns the same fixed string for every instance and has no setter, so it cannot vary
		/// per record.
		/// </summary>
		public string Name { get { return "PAS79:1"; } }

		/// <summary>
		/// Creates Comments as an empty list so callers can add to it straight away. The public
		/// setter can still replace it, including with null.
		/// </summary>
		public TransferFRA2020_1 ()
		{
			Comments = new List<TransferFRA2020_2.Comment>();
		}

		/// <summary>
		/// The element type is the Comment class nested in TransferFRA2020_2, so this layout reuses
		/// that comment shape.
		/// </summary>
		public List<TransferFRA2020_2.Comment> Comments { get; set; }
        public string UPRN { get; set; }
        /// <summary>
        /// Defaults to false. ReasonNotRequired is a separate string and is not cleared or checked
        /// against this flag here.
        /// </summary>
        public bool IsFireAssessmentRequired { get; set; }
        public string ReasonNotRequired { get; set; }
        /// <summary>
        /// Nullable short code; it is null until a type is set.
        /// </summary>
        public Nullable<short> FRAType { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue rather than null, unlike the
        /// nullable date properties further down.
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
        /// <summary>
        /// A byte, so when set it holds 0 to 255.
        /// </summary>
        public Nullable<byte> ActionPlanTargetLevel { get; set; }
        public string ActionPlanAdditionalComments { get; set; }
        public string ResponsiblePerson { get; set; }
        public string PersonsConsulted { get; set; }
        public string ReportValidatedByQualifications { get; set; }
        public string ReportValidatedBy { get; set; }
        /// <summary>
        /// Both dates are nullable. Nothing here derives the next review date from AssessmentDate;
        /// each holds only what was assigned.
        /// </summary>
        public Nullable<DateTime> PreviousAssessmentDate { get; set; }
        public Nullable<DateTime> SuggestedNextReviewDate { get; set; }
        /// <summary>
        /// Non-nullable short, so it reads 0 until assigned.
        /// </summary>
        public short ValidationStatus { get; set; }
        /// <summary>
        /// The property shares its name with the enum type brought in by the static import of Fire.
        /// It is null when unset, and its free-text companion follows.
        /// </summary>
        public Nullable<LikelihoodOfFire> LikelihoodOfFire { get; set; }
        public string LikelihoodOfFireAdditionalComments { get; set; }
        /// <summary>
        /// Same pattern as LikelihoodOfFire: a nullable enum from Fire with a string for extra
        /// comments below.
        /// </summary>
        public Nullable<ConsequenceOfFire> ConsequenceOfFire { get; set; }
        public string ConsequenceOfFireAdditionalComments { get; set; }
        public string FireRiskAdditionalComments { get; set; }
        /// <summary>
        /// Question answers start here. Their numeric types differ per question: short here, int
        /// for GI_1_3_A to GI_1_3_C, and byte for most of the rest, so a byte answer cannot exceed
        /// 255.
        /// </summary>
        public Nullable<short> GI_1_1_A { get; set; }
        public Nullable<short> GI_1_1_B { get; set; }
        public string GI_1_1_C { get; set; }
        public Nullable<short> GI_1_2 { get; set; }
        /// <summary>
        /// Int rather than short, so these three can hold values beyond 32767.
        /// </summary>
        public Nullable<int> GI_1_3_A { get; set; }
        public Nullable<int> GI_1_3_B { get; set; }
        public Nullable<int> GI_1_3_C { get; set; }
        public string GI_1_4 { get; set; }
        public string GI_1_5 { get; set; }
        public Nullable<short> GI_1_6 { get; set; }
        public Nullable<short> GI_1_7 { get; set; }
        public Nullable<short> GI_2_1 { get; set; }
        public Nullable<short> GI_2_2 { get; set; }
        public Nullable<short> GI_2_3 { get; set; }
        /// <summary>
        /// From here the GI answers are bytes, 0 to 255 when set.
        /// </summary>
        public Nullable<byte> GI_3_1 { get; set; }
        public Nullable<byte> GI_3_2 { get; set; }
        public Nullable<byte> GI_3_3 { get; set; }
        public Nullable<byte> GI_3_4 { get; set; }
        public Nullable<byte> GI_3_5 { get; set; }
        public Nullable<byte> GI_3_6 { get; set; }
        public Nullable<byte> GI_4_1 { get; set; }
        public Nullable<byte> GI_5_1 { get; set; }
        /// <summary>
        /// GI_6_1 to GI_6_4 and GI_6_6 are strings, while GI_6_5 is a byte.
        /// </summary>
        public string GI_6_1 { get; set; }
        public string GI_6_2 { get; set; }
        public string GI_6_3 { get; set; }
        public string GI_6_4 { get; set; }
        public Nullable<byte> GI_6_5 { get; set; }
        public string GI_6_6 { get; set; }
        /// <summary>
        /// FH answers are byte codes with string members interleaved, such as FH_7_3 after the
        /// FH_7_2 parts.
        /// </summary>
        public Nullable<byte> FH_7_1 { get; set; }
        public Nullable<byte> FH_7_2_A { get; set; }
        public Nullable<byte> FH_7_2_B { get; set; }
        public Nullable<byte> FH_7_2_C { get; set; }
        public Nullable<byte> FH_7_2_D { get; set; }
        public string FH_7_3 { get; set; }
        public Nullable<byte> FH_8_1 { get; set; }
        public Nullable<byte> FH_8_2_A { get; set; }
        public Nullable<byte> FH_8_2_B { get; set; }
        public Nullable<byte> FH_8_2_C { get; set; }
        public Nullable<byte> FH_8_2_D { get; set; }
        public Nullable<byte> FH_8_2_E { get; set; }
        public string FH_8_3 { get; set; }
        public Nullable<byte> FH_9_1 { get; set; }
        public Nullable<byte> FH_9_2 { get; set; }
        public string FH_9_3 { get; set; }
        public Nullable<byte> FH_10_1 { get; set; }
        public Nullable<byte> FH_10_2 { get; set; }
        public string FH_10_3 { get; set; }
        public Nullable<byte> FH_11_1 { get; set; }
        public Nullable<byte> FH_11_2 { get; set; }
        public string FH_11_3 { get; set; }
        public Nullable<byte> FH_12_1 { get; set; }
        public string FH_12_2 { get; set; }
        public Nullable<byte> FH_13_1 { get; set; }
        public Nullable<byte> FH_13_2_A { get; set; }
        public Nullable<byte> FH_13_2_B { get; set; }
        public Nullable<byte> FH_13_2_C { get; set; }
        public string FH_13_3 { get; set; }
        public Nullable<byte> FH_14_1 { get; set; }
        /// <summary>
        /// FH_14_1 has both a plain value and A to C sub-parts, so all four can be set
        /// independently.
        /// </summary>
        public Nullable<byte> FH_14_1_A { get; set; }
        public Nullable<byte> FH_14_1_B { get; set; }
        public Nullable<byte> FH_14_1_C { get; set; }
        public string FH_14_2 { get; set; }
        public Nullable<byte> FH_15_1 { get; set; }
        public string FH_15_2 { get; set; }
        public Nullable<byte> FH_16_1 { get; set; }
        public string FH_16_2 { get; set; }
        /// <summary>
        /// In the FP answers, FP_17_2_H is a string closing a run of byte sub-parts. FP_17_3
        /// likewise has both a plain value and lettered parts.
        /// </summary>
        public Nullable<byte> FP_17_1 { get; set; }
        public Nullable<byte> FP_17_2_A { get; set; }
        public Nullable<byte> FP_17_2_B { get; set; }
        public Nullable<byte> FP_17_2_C { get; set; }
        public Nullable<byte> FP_17_2_D { get; set; }
        public Nullable<byte> FP_17_2_E { get; set; }
        public Nullable<byte> FP_17_2_F { get; set; }
        public Nullable<byte> FP_17_2_G { get; set; }
        public string FP_17_2_H { get; set; }
        public Nullable<byte> FP_17_3 { get; set; }
        public Nullable<byte> FP_17_3_A { get; set; }
        public Nullable<byte> FP_17_3_B { get; set; }
        public Nullable<byte> FP_17_3_C { get; set; }
        public Nullable<byte> FP_17_3_D { get; set; }
        public Nullable<byte> FP_17_3_E { get; set; }
        public Nullable<byte> FP_17_3_F { get; set; }
        public string FP_17_4 { get; set; }
        public Nullable<byte> FP_18_1_A { get; set; }
        public Nullable<byte> FP_18_1_B { get; set; }
        public Nullable<byte> FP_18_1_C { get; set; }
        public Nullable<byte> FP_18_1_D { get; set; }
        public Nullable<byte> FP_18_2 { get; set; }
        public string FP_18_3 { get; set; }
        public Nullable<byte> FP_19_1 { get; set; }
        public string FP_19_2 { get; set; }
        public Nullable<byte> FP_20_1 { get; set; }
        public string FP_20_2 { get; set; }
        public Nullable<byte> FP_21_1 { get; set; }
        public Nullable<byte> FP_21_2 { get; set; }
        public Nullable<byte> FP_21_3 { get; set; }
        public string FP_21_4 { get; set; }
        public string FP_21_5 { get; set; }
        public Nullable<byte> FP_22_1 { get; set; }
        /// <summary>
        /// Three short values inside an otherwise byte-coded group.
        /// </summary>
        public Nullable<short> FP_22_2 { get; set; }
        public Nullable<short> FP_22_3 { get; set; }
        public Nullable<short> FP_22_4 { get; set; }
        public Nullable<byte> FP_22_5 { get; set; }
        public string FP_22_6 { get; set; }
        public string FP_23_1 { get; set; }
        public string FP_23_2 { get; set; }
        public string FP_24_1 { get; set; }
        public Nullable<byte> FP_24_2 { get; set; }
        public Nullable<byte> FP_24_3 { get; set; }
        /// <summary>
        /// The FS answers open with two strings before the byte codes.
        /// </summary>
        public string FS_25_1 { get; set; }
        public string FS_25_2 { get; set; }
        public Nullable<byte> FS_25_3 { get; set; }
        public Nullable<byte> FS_25_4 { get; set; }
        public Nullable<byte> FS_25_4_A { get; set; }
        public Nullable<byte> FS_25_4_B { get; set; }
        public Nullable<byte> FS_25_4_C { get; set; }
        public Nullable<byte> FS_25_4_D { get; set; }
        public Nullable<byte> FS_25_4_E { get; set; }
        public Nullable<byte> FS_25_4_F { get; set; }
        public string FS_25_4_G { get; set; }
        public Nullable<byte> FS_25_5 { get; set; }
        public Nullable<byte> FS_25_6 { get; set; }
        public Nullable<byte> FS_25_7 { get; set; }
        public Nullable<byte> FS_25_8 { get; set; }
        public Nullable<byte> FS_25_9 { get; set; }
        public string FS_25_10 { get; set; }
        public Nullable<byte> FS_26_1 { get; set; }
        public Nullable<byte> FS_26_1_A { get; set; }
        public Nullable<byte> FS_26_1_B { get; set; }
        public Nullable<byte> FS_26_1_C { get; set; }
        public Nullable<byte> FS_26_1_D { get; set; }
        public Nullable<byte> FS_26_2 { get; set; }
        public Nullable<byte> FS_26_3 { get; set; }
        public string FS_26_4 { get; set; }
        public Nullable<byte> FS_27_1 { get; set; }
        /// <summary>
        /// A string, unlike the byte FS_27_1 it follows.
        /// </summary>
        public string FS_27_1_A { get; set; }
        public Nullable<byte> FS_27_2 { get; set; }
        public Nullable<byte> FS_27_3 { get; set; }
        public Nullable<byte> FS_27_4 { get; set; }
        public Nullable<byte> FS_27_5 { get; set; }
        public Nullable<byte> FS_27_6 { get; set; }
        public Nullable<byte> FS_27_7 { get; set; }
        public Nullable<byte> FS_27_8 { get; set; }
        public Nullable<byte> FS_27_9 { get; set; }
        public Nullable<byte> FS_27_10 { get; set; }
        public string FS_27_11 { get; set; }
        public string FS_27_12 { get; set; }
        public Nullable<byte> FS_28_1_A { get; set; }
        public Nullable<byte> FS_28_1_B { get; set; }
        public Nullable<byte> FS_28_1_C { get; set; }
        public Nullable<byte> FS_28_1_D { get; set; }
        public Nullable<byte> FS_28_1_E { get; set; }
        public Nullable<byte> FS_28_1_F { get; set; }
        public string FS_28_1_G { get; set; }
        /// <summary>
        /// Nullable bool, so it has three states: true, false and unset.
        /// </summary>
        public Nullable<bool> IsPartial { get; set; }
		/// <summary>
		/// Both modification fields are null until set, and the modifier is held as an int rather
		/// than a name.
		/// </summary>
		public Nullable<DateTime> ModifiedOn { get; set; }
		public Nullable<int> ModifiedBy { get; set; }
    }
}
