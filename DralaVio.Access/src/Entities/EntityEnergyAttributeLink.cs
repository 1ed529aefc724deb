/*
 * Links an AttributeId to a Section. The Id key is supplied by the caller and is not
 * auto-incremented.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("EnergyAttributeLink")]
	public class EntityEnergyAttributeLink : EntityBase
	{
		[PrimaryKey]
		public int Id { get; set; }
		public int AttributeId { get; set; }
		public string Section { get; set; }
	}
}
