/*
 * Bundles three RdSAP 994 data parts with a 992 OA part; each stays null until assigned.
 */
namespace DralaVio.Core.Transfer
{
	public class TransferRdSAP994Data
	{
      public TransferRdSAPData_994_1 Data1 { get; set; }
      public TransferRdSAPData_994_2 Data2 { get; set; }
      public TransferRdSAPData_994_3 Data3 { get; set; }
	  public TransferRdSAPData_992_OA DataOA { get; set; }
	}
}
