/*
 * Row of the SQLite table MPS_DT_Attribute holding a recorded attribute value and comments for a
 * property, with deleted and changed flags and the download and modification times from
 * EntityModifiableBase.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("MPS_DT_Attribute")]
    public class EntityMPS_DT_Attribute
        : EntityModifiableBase
    {
        public int AttributeId { get; set; }

        public int ValueId { get; set; }

        public int PropertyId { get; set; }

        /// <summary>
        /// Nullable, so a row may carry no survey type.
        /// </summary>
        public int? SurveyTypeId { get; set; }

        [PrimaryKey, AutoIncrement]
        public int DataAttributeId { get; set; }

        public string Value { get; set; }

        public string Comments { get; set; }

        public bool IsDeleted { get; set; }

        public bool DataChanged { get; set; }
    }
}
