/*
 * Holds one entry of an attribute list: its attribute id, position in the list, name, data type
 * and three flags.
 */
namespace DralaVio.Access.Entities
{
    public class EntityAttributeList_Attribute : EntityBase
    {
        public int AttributeId { get; set; }

	    public short ListOrder { get; set; }

	    public string AttributeName { get; set; }

	    public string DataType { get; set; }

	    public bool IsPickList { get; set; }

	    public bool IsCloneable { get; set; }

	    public bool IsMobile { get; set; }
    }
}
