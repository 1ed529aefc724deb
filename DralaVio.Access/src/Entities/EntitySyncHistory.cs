/*
 * Records one synchronisation run in SyncHistory: its type, time and outcome, keyed by an
 * auto-increment HistoryId.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("SyncHistory")]
	public class EntitySyncHistory : EntityBase
	{
		[PrimaryKey, AutoIncrement]
		public int HistoryId {get; set;}

		public int SyncType {get; set;}

		public DateTime SyncOn {get; set;}

		public bool IsSuccess {get; set;}
	}
}
