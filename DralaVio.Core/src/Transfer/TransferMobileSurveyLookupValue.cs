/*
 * One list option for an InputCode, ordered by ListOrder.
 */
namespace DralaVio.Core.Transfer
{
	public class TransferMobileSurveyLookupValue
	{
		public int InputCode { get; set; }
		public string Value { get; set; }
		public short ListOrder { get; set; }
	}
}
