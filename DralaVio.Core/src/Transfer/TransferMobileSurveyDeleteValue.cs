/*
 * Identifies, by InputCode, one survey value listed for deletion.
 */
namespace DralaVio.Core.Transfer
	{
		public class TransferMobileSurveyDeleteValue
		{
			public int InputCode { get;set; }
		}
	}
