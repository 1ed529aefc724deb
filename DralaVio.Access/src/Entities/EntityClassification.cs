/*
 * Maps a named Classification row that carries Group_Id and Parent_Id integers; both are zero when
 * left unset.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("Classification")]
	public class EntityClassification : EntityBase
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		public string Name { get; set; }
		public int Group_Id { get; set; }
		public int Parent_Id { get; set; }
	}
}
