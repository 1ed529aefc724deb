/*
 * Maps an MPS_DT_Surveys row that pairs a PropertyId with a SurveyTypeId under an auto-incremented
 * PropertySurveyId.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("MPS_DT_Surveys")]
    public class EntityMPS_DT_Surveys : EntityBase
    {
        [PrimaryKey, AutoIncrement]
        public int PropertySurveyId { get;set; }

        public int PropertyId { get;set; }
        public int SurveyTypeId { get;set; }
    }
}
