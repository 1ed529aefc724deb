/*
 * Row of the SQLite table MPS_LUT_SelectedAttribute, pairing a SurveyTypeId with an AttributeId
 * under its own auto-incremented Id.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("MPS_LUT_SelectedAttribute")]
    public class EntityMPS_LUT_SelectedAttribute 
        : EntityBase
    {
        public int SurveyTypeId { get; set; }

        public int AttributeId { get; set; }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
    }
}
