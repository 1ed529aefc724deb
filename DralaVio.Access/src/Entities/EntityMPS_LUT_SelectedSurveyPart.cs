/*
 * Row of the SQLite table MPS_LUT_SelectedSurveyPart, pairing a SurveyTypeId with a SurveyPartId
 * under its own auto-incremented Id.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("MPS_LUT_SelectedSurveyPart")]
    public class EntityMPS_LUT_SelectedSurveyPart 
        : EntityBase
    {
        public int SurveyTypeId { get; set; }

        public int SurveyPartId { get; set; }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
    }
}
