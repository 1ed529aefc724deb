/*
 * Maps rows of the MPS_DT_Component SQLite table. SQLite assigns the auto-increment
 * DataComponentId on insert, while ComponentId and DataAttributeId are plain integer columns.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("MPS_DT_Component")]
	public class EntityMPS_DT_Component : EntityModifiableBase
		{
			public int ComponentId {get; set;}
			public int DataAttributeId {get; set;}
			[PrimaryKey, AutoIncrement]
			public int DataComponentId {get; set;}
			public float Quantity {get; set;}		
			public DateTime ActionDate {get; set;}		
			public float Cost {get; set;}		
			public bool Completed {get; set;}		
			public string Condition { get; set; }	
			public string Priority { get; set; }
		}
}
