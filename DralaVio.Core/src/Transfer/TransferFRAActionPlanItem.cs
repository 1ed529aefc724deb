/*
 * Holds one action-plan entry. It has a question reference, integer lifespan reference, short
 * sequence, priority text, quantity, optional cost and deadline, rate description and required
 * action.
 */
using System;

	namespace DralaVio.Core.Transfer
	{
	    public class TransferFRAActionPlanItem
	    {
	        public string QuestionReference { get; set; }
	        public int LifespanReference { get; set; }
	        public short ActionSequence { get; set; }
	        public string Priority { get; set; }
	        public double Quantity { get; set; }
	        public Nullable<double> Cost { get; set; }
	        public string RateDescription { get; set; }
	        public Nullable<DateTime> DeadlineDate { get; set; }
	        public string RequiredAction { get; set; }
	    }
	}
