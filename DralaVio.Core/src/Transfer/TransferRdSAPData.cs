namespace DralaVio.Core.Transfer
{
	/// <summary>
	/// Energy survey data of version 9.92 for the property identified by UPRN, as three data
	/// blocks.
	/// </summary>
	public class TransferRdSAPData
	{
		public string UPRN { get; set; }
		public TransferRdSAPData_992_1 Data1 { get; set; }
		public TransferRdSAPData_992_2 Data2 { get; set; }
		public TransferRdSAPData_992_3 Data3 { get; set; }
	}
}
