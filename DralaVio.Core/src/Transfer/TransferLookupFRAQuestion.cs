/*
 * Describes one FRA question row. It holds the reference, number text, wording, order, the PAS
 * question it follows, a data type code, a classification, and mandatory and deleted flags.
 */
namespace DralaVio.Core.Transfer
{
    public class TransferLookupFRAQuestion
	{

		public int  QuestionRef { get; set; }
		public string QuestionNumber { get; set; }
		public string QuestionText { get; set; }
		public int QuestionOrder { get; set; }
		public int FollowsPASQuestion { get; set; }
		public int DataType { get; set; }
		public string Classification { get; set; }
		public bool IsMandatory { get; set; }
		public bool IsDeleted { get; set; }
	}
}
