/*
 * Carries one asbestos record for a property, keyed by UPRN, as plain settable values with no
 * logic. Scores and their totals are separate properties: MAScore1–4 with MATotal, PAScore1–9 with
 * PASubTotal2–4 and PATotal, and RATotal. Nothing here computes the totals or checks them against
 * the scores.
 */
using System;

namespace DralaVio.Core.Transfer
{
    public class TransferAsbestos
    {
        /// <summary>
        /// A string, so leading zeros and separators are kept as given.
        /// </summary>
        public string UPRN { get; set; }
        public string ActionRequired { get; set; }
        public string ActionTaken { get; set; }
        /// <summary>
        /// Flags without ? read as false when not set, unlike the nullable flags further down.
        /// </summary>
        public bool Active { get; set; }
        /// <summary>
        /// Nullable, so a missing date stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? AssessmentDate { get; set; }
        public string Comments { get; set; }
        public string ConsultantName { get; set; }
        public string DrawingFilename { get; set; }
        public string ElementType { get; set; }
        public DateTime? LastReviewDate { get; set; }
        public bool LicencedWork { get; set; }
        public string Location1 { get; set; }
        public string Location2 { get; set; }
        public string MADescription1 { get; set; }
        public string MADescription2 { get; set; }
        public string MADescription3 { get; set; }
        public string MADescription4 { get; set; }
        /// <summary>
        /// Non-nullable, so an unset score reads as 0.
        /// </summary>
        public int MAScore1 { get; set; }
        public int MAScore2 { get; set; }
        public int MAScore3 { get; set; }
        public int MAScore4 { get; set; }
        public int MATotal { get; set; }
        public DateTime? NextReviewDate { get; set; }
        public string PADescription1 { get; set; }
        public string PADescription2 { get; set; }
        public string PADescription3 { get; set; }
        public string PADescription4 { get; set; }
        public string PADescription5 { get; set; }
        public string PADescription6 { get; set; }
        public string PADescription7 { get; set; }
        public string PADescription8 { get; set; }
        public string PADescription9 { get; set; }
        public int PAScore1 { get; set; }
        public int PAScore2 { get; set; }
        public int PAScore3 { get; set; }
        public int PAScore4 { get; set; }
        public int PAScore5 { get; set; }
        public int PAScore6 { get; set; }
        public int PAScore7 { get; set; }
        public int PAScore8 { get; set; }
        public int PAScore9 { get; set; }
        public int PASubTotal2 { get; set; }
        public int PASubTotal3 { get; set; }
        public int PASubTotal4 { get; set; }
        public int PATotal { get; set; }
        public string PhotographFilename { get; set; }
        public int Quantity { get; set; }
        public string RAFactor { get; set; }
        public int RATotal { get; set; }
        public string SampleID { get; set; }
        public string SampleResults { get; set; }
        public string SampleType { get; set; }
        public int SortOrder { get; set; }
        public string SurveyorName { get; set; }
        public string SurveyType { get; set; }
        /// <summary>
        /// Minimum and maximum estimates are held per unit and in total, with no relation between
        /// them enforced here.
        /// </summary>
        public double TotalCostEstimatedMaximum { get; set; }
        public double TotalCostEstimatedMinimum { get; set; }
        public double UnitCostEstimatedMaximum { get; set; }
        public double UnitCostEstimatedMinimum { get; set; }
        public string UOM { get; set; }
        public bool Updated { get; set; }
        /// <summary>
        /// These default to null, and as nullable types they let an unsupplied value be told apart
        /// from false, zero or an empty string.
        /// </summary>
        public string ReportEdition { get; set; } = null;
        public string AreaDescription { get; set; } = null;
        public bool? Accessed { get; set; } = null;
        public string DescriptionComments { get; set; } = null;
        public string SpecificReservations { get; set; } = null;
        public bool? IsAsbestosAssessmentRequired { get; set; } = null;
        public string ReportFileName { get; set; } = null;
        public bool? PhotographPortrait { get; set; } = null;
        public int? SampleNumber { get; set; } = null;
    }
}
