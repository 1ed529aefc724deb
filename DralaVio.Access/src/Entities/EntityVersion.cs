/*
 * Maps the Version table, keyed by a caller-supplied unsigned Id. The class is internal and,
 * unlike the other entities here, has no base class.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("Version")]
	internal class EntityVersion
	{
		[PrimaryKey]
		public uint Id {get; set;}

		public uint Version { get; set; }

		public string SoftwareVersion { get; set; }

		public DateTime CreatedOn {get; set;}
	}
}
