/*
 * Maps a named Location row with a Group_Id and an IsMobile flag; SQLite assigns the Id on insert.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("Location")]
	public class EntityLocation : EntityBase
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get;set; }
		public string Name { get;set; }
		public int Group_Id { get;set; }
		public bool IsMobile { get;set; }
	}
}
