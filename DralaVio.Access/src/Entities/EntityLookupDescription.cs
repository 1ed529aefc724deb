/*
 * Maps a LookupDescription row, a Description string filed under a Category string, with an
 * auto-incremented DescriptionId.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("LookupDescription")]
	public class EntityLookupDescription : EntityModifiableBase
	{
		[PrimaryKey, AutoIncrement]
		public int DescriptionId { get; set; }
		public string Category { get; set; }
		public string Description { get; set; }
	}
}
