namespace DralaVio.Core.Transfer
{
	/// <summary>
	/// Energy survey data block 2 of version 9.94, mirroring EntityRdSAPData_994_2 field for field: the same fields as
	/// block 2 of version 9.92. Every field is nullable, so null means "not recorded".
	/// </summary>
	public class TransferRdSAPData_994_2 : TransferRdSAPData_992_2
	{
	}
}
