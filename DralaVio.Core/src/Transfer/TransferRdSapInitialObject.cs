/*
 * Holds two string lists, Create and Data, both null until assigned.
 */
using System.Collections.Generic;

namespace DralaVio.Core.Transfer
{
	public class TransferRdSapInitialObject
	{
		public List<string> Create { get; set; }
		public List<string> Data { get; set; }
	}
}
