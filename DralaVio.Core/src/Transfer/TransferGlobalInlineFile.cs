/*
 * Pairs a FileName with an InlineFile string; both are null until set.
 */
namespace DralaVio.Core.Transfer
	{
		public class TransferGlobalInlineFile
		{
			public string FileName { get; set; }
			public string InlineFile { get; set; }
		}
	}
