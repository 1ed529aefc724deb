using SQLite;

namespace DralaVio.Access.Entities
{
	/// <summary>
	/// The fire risk assessment version row of a property: one row per property, naming which
	/// assessment version is active.
	/// </summary>
	[Table("FRA")]
	public class EntityFra : EntityModifiableBase
	{
		[PrimaryKey]
		public int PropertyId { get; set; }
		public string UPRN { get; set; }
		public byte ActiveFRAVersion { get; set; }
	}
}
