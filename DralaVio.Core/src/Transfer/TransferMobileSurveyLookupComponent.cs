/*
 * Lookup row for a component keyed by InputCode. It has a reference, collection, description, rate
 * type, single-precision cost, an integer Life with its LifeUnit, and UOM.
 */
using System;

namespace DralaVio.Core.Transfer
{
	public class TransferMobileSurveyLookupComponent
	{
		public int InputCode { get; set; }
		public string Reference { get; set; }
		public string Collection { get; set; }
		public string Description { get; set; }
		public string RateType { get; set; }
		public Single Cost { get; set; }
		public int Life { get; set; }
		public string UOM { get; set; }
		public string LifeUnit { get; set; }
	}
}
