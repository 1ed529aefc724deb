/*
 * Records one surveyed component against an InputCode. It has a reference, single-precision
 * quantity and cost, priority, condition, a non-nullable action date and a completed flag.
 */
using System;

namespace DralaVio.Core.Transfer
{
	public class TransferMobileSurveyComponent
	{
		public int InputCode {get;set;}
		public string Reference {get;set;}
		public Single Quantity {get;set;}
		public Single Cost {get;set;}
		public string Priority {get;set;}
		public string Condition {get;set;}
		public DateTime ActionDate {get;set;}
		public bool Completed{get;set;}
	}
}
