/*
 * Wraps a string array, FileList, which stays null until assigned.
 */
namespace DralaVio.Core.Transfer
	{
		public class TransferGlobalFileList
		{
			public string[] FileList {get;set;}
		}
	}
