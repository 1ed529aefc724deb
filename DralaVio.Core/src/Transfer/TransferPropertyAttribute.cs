/*
 * Stores one named attribute Value for a UPRN, with Location and SubLocation strings.
 */
namespace DralaVio.Core.Transfer
	{
		public class TransferPropertyAttribute
		{
			public string UPRN { get; set; }
			public string Name {get;set;}
			public string Value {get;set;}
			public string Location {get;set;}
			public string SubLocation {get;set;}
		}
	}
