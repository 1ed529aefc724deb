/*
 * Holds one flat row tying a property to a work id and a rate id, with a collection name,
 * description, cost and five generic ExtraData strings.
 */
namespace DralaVio.Access.Entities
{
	public class EntityWHQS_LinkedItem : EntityBase
	{
		public int PropertyId { get; set; }

		public int WorkId { get; set; }

		public int RateId { get; set; }

		public string Collection { get; set; }

		public string Description { get; set; }

		public float Cost { get; set; }

		public string ExtraData1 { get; set; }

		public string ExtraData2 { get; set; }

		public string ExtraData3 { get; set; }

		public string ExtraData4 { get; set; }

		public string ExtraData5 { get; set; }
	}
}
