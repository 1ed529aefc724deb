/*
 * Maps a lookup row holding AttributeName together with GroupName1 and GroupName2, under an
 * auto-incremented Id.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("LookupAttributeGroup")]
	public class EntityLookupAttributeGroup : EntityBase
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		public string GroupName1 { get; set; }
		public string GroupName2 { get; set; }
		public string AttributeName { get; set; }
	}
}
