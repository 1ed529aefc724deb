/*
 * Maps a ComplianceLink row that pairs a section and field name with an UpdateToValue. RateId and
 * AttributeReference are nullable, so either can be absent.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("ComplianceLink")]
	public class EntityComplianceLink : EntityBase
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		public string Section { get; set; }
		public string Fieldname { get; set; }
		public Nullable<int> RateId { get; set; }
		public string UpdateToValue { get; set; }
		public Nullable<int> AttributeReference { get; set; }
	}
}
