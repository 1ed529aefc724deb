/*
 * Holds one row of the FRAActionPlanItem table under a caller-built string Key, tied to a
 * property, a question reference and a lifespan reference. The full constructor copies each
 * argument unchanged to its property. sqlite-net uses the empty constructor when it reads rows
 * back.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("FRAActionPlanItem")]
	public class EntityFRAActionPlanItem : EntityModifiableBase
	{
		public EntityFRAActionPlanItem() { }

		public EntityFRAActionPlanItem(string key, int propertyId, string questionRef, int lifespanReference, int actionSequence, string priority, double quantity, double? cost, string rateDescription, DateTime? deadline)
		{
			Key = key;
			PropertyId = propertyId;
			QuestionReference = questionRef;
			LifespanReference = lifespanReference;
			ActionSequence = actionSequence;
			Priority = priority;
			Quantity = quantity;
			Cost = cost;
			RateDescription = rateDescription;
			DeadlineDate = deadline;
		}

		[PrimaryKey]
		public string Key { get; set; }
		public int PropertyId { get; set; }
		public string QuestionReference { get; set; }
		public int LifespanReference { get; set; }
		public int ActionSequence { get; set; }
		public string Priority { get; set; }
		public double Quantity { get; set; }
		/// <summary>
		/// Cost and DeadlineDate are nullable, so an item can be saved with neither, stored as
		/// NULL.
		/// </summary>
		public double? Cost { get; set; }
		public string RateDescription { get; set; }
		public DateTime? DeadlineDate { get; set; }
	}
}
