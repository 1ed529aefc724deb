/*
 * Holds one asbestos record per row of the SQLite Asbestos table and links it to a property
 * through PropertyId. It carries survey and sample details, numbered description and score slots,
 * stored totals, cost ranges and file names. Several rows can share a PropertyId because the
 * primary key is a separate auto-incremented Id. The constructor sets only
 * IsAsbestosAssessmentRequired, so every other field starts at its type default.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("Asbestos")]
	public class EntityAsbestos : EntityModifiableBase
	{
		/// <summary>
		/// The flag defaults to true, so a record built in code and saved without setting it is
		/// stored as requiring assessment. When sqlite-net reads a row back, it overwrites the flag
		/// with the column value.
		/// </summary>
		public EntityAsbestos()
		{
			IsAsbestosAssessmentRequired = true;
		}

		/// <summary>
		/// The Id stays zero until insert, when SQLite assigns it.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		public int PropertyId { get; set; }
		public string SurveyType { get; set; }
		public string SampleType { get; set; }
		public string SampleID { get; set; }
		public string SampleResults { get; set; }
		public string Location1 { get; set; }
		public string Location2 { get; set; }
		public string ElementType { get; set; }
		public string ActionRequired { get; set; }
		/// <summary>
		/// AssessmentDate and the review dates are non-nullable DateTime values, so any date left
		/// unset holds DateTime.MinValue.
		/// </summary>
		public DateTime AssessmentDate { get; set; }
		public string ConsultantName { get; set; }
		public string SurveyorName { get; set; }
		public string ActionTaken { get; set; }
		public DateTime LastReviewDate { get; set; }
		public DateTime NextReviewDate { get; set; }
		public string MADescription1 { get; set; }
		public string MADescription2 { get; set; }
		public string MADescription3 { get; set; }
		public string MADescription4 { get; set; }
		/// <summary>
		/// These four scores pair with MADescription1 to 4 by number. The class does not derive
		/// MATotal from them, so whatever writes a score must also set the total.
		/// </summary>
		public int MAScore1 { get; set; }
		public int MAScore2 { get; set; }
		public int MAScore3 { get; set; }
		public int MAScore4 { get; set; }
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
		public bool LicencedWork { get; set; }
		public string UOM { get; set; }
		public int Quantity { get; set; }
		/// <summary>
		/// The class keeps no link between the unit and total cost figures, so nothing here makes a
		/// total equal Quantity times a unit cost.
		/// </summary>
		public float UnitCostEstimatedMinimum { get; set; }
		public float UnitCostEstimatedMaximum { get; set; }
		public float TotalCostEstimatedMinimum { get; set; }
		public float TotalCostEstimatedMaximum { get; set; }
		public string Comments { get; set; }
		public int MATotal { get; set; }
		public int PASubTotal2 { get; set; }
		public int PASubTotal3 { get; set; }
		public int PASubTotal4 { get; set; }
		public int PATotal { get; set; }
		public string RAFactor { get; set; }
		public int RATotal { get; set; }
		public int SampleNumber { get; set; }
		public bool Active { get; set; }
		public int SortOrder { get; set; }
		public string PhotographFilename { get; set; }
		public int LicencedWorkCostFactor { get; set; }
		public string DrawingFilename { get; set; }
		public string ReportFilename { get; set; }
		public string ReportEdition { get; set; }
		public string AreaDescription { get; set; }
		public bool Accessed { get; set; }
		public string DescriptionComments { get; set; }
		public string SpecificReservations { get; set; }

		public bool IsAsbestosAssessmentRequired { get; set; }
	}
}
