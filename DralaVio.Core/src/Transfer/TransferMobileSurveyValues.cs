/*
 * Holds the entered Value and Comments for one InputCode.
 */
namespace DralaVio.Core.Transfer
{
	public class TransferMobileSurveyValues
	{
		public int InputCode { get; set; }
		public string Value { get;set; }
		public string Comments { get; set; }
	}
}
