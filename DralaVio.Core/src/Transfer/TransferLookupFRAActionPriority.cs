/*
 * Maps a byte PriorityCode to its text and to timeframes in months and in days.
 */
namespace DralaVio.Core.Transfer
{
    public class TransferLookupFRAActionPriority
	{
		public byte PriorityCode { get; set; }
		public string PriorityValue { get; set; }
		public byte TimeframeInMonths { get; set; }
		public short TimeframeInDays { get; set; }
	}
}
