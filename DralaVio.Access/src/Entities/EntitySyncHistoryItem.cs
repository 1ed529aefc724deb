/*
 * Records one item's type, description and outcome in SyncHistoryItem. ItemId is assigned
 * automatically, and HistoryId is a plain integer column with no key attribute.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("SyncHistoryItem")]
	public class EntitySyncHistoryItem : EntityBase
	{
		[PrimaryKey, AutoIncrement]
		public int ItemId { get; set;}

		public int HistoryId {get; set;}

		public int ItemType {get; set;}

		public string Description {get; set;}

		public bool IsSuccess {get; set;}
	}
}
