/*
 * Links an attachment file, with its description and short FileType code, to an InputCode.
 */
namespace DralaVio.Core.Transfer
{
	public class TransferMobileSurveyAttachment
	{
		public int InputCode { get; set; }
		public string FileName { get; set; }
		public string Description { get; set; }
		public short FileType { get; set; }
	}
}
