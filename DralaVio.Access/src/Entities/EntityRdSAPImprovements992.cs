/*
 * Maps rows of the RdSAPImprovements table to a property id and rating.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("RdSAPImprovements")]
	public class EntityRdSAPImprovements992 : EntityBase
	{
		public int PropertyId { get; set; }

		public int Current_SAPRating { get; set; }		
	}
}
