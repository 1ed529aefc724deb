/*
 * Pairs an Attribute name with a Value, both as strings.
 */
namespace DralaVio.Core.Transfer
	{
		public class TransferLookupValue
		{
			public string Attribute { get; set; }
			public string Value { get; set; }
		}
	}
