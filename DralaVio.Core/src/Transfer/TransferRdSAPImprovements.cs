/*
 * Pairs a nullable UPRN string with an int rating defaulting to zero.
 */
namespace DralaVio.Core.Transfer
{
	public class TransferRdSAPImprovements
	{
		public string UPRN { get; set; }
		public int Saprating { get; set; }
	}
}
