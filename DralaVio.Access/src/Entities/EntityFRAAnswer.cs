/*
 * Stores one FRA answer as text under a caller-supplied string Key, with its PropertyId and
 * LifespanReference.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("FRAAnswer")]
	public class EntityFRAAnswer : EntityModifiableBase
	{
		public EntityFRAAnswer() { }

		[PrimaryKey]
		public string Key { get; set; }
		public int PropertyId { get; set; }
		public int LifespanReference { get; set; }
		public string Answer { get; set; }
	}
}
