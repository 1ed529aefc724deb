/*
 * Maps a named ClassificationGroup row whose Id SQLite assigns on insert.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("ClassificationGroup")]
	public class EntityClassificationGroup : EntityBase
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		public string Name { get; set; }
	}
}
