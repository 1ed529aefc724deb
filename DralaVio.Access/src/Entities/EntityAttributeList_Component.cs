/*
 * Carries the same attribute fields as EntityAttributeList_Attribute, adds a classification name
 * and a rate id and description, and puts them all in one flat row.
 */
namespace DralaVio.Access.Entities
{
    public class EntityAttributeList_Component : EntityBase
    {
        public string ClassificationName { get; set; }

	    public short ListOrder { get; set; }

	    public int AttributeId { get; set; }

	    public string AttributeName { get; set; }

	    public string DataType { get; set; }

	    public bool IsPickList { get; set; }

        public bool IsCloneable { get; set; }

	    public bool IsMobile { get; set; }

        public int RateId { get; set; }

        public string RateDescription { get; set; }    
	}
}
