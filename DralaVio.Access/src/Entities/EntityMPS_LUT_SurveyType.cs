/*
 * Row of the SQLite table MPS_LUT_SurveyType: a named, described and ordered survey type with a
 * mobile flag and an AttributeType setting.
 */
using SQLite;
using System;

namespace DralaVio.Access.Entities
{
    [Table("MPS_LUT_SurveyType")]
    public class EntityMPS_LUT_SurveyType 
        : EntityBase
    {
        /// <summary>
        /// Starts every new instance at AttributesOnly, so a row saved without setting
        /// AttributeType stores that value.
        /// </summary>
        public EntityMPS_LUT_SurveyType()
        {
            AttributeType = AttributeType.AttributesOnly;
        }

        [PrimaryKey, AutoIncrement]
        public int SurveyTypeId { get; set; }

        public String Name { get; set; }

        public String Description { get; set; }

        public Int16 ListOrder { get; set; }

        public Boolean IsMobile { get; set; }

        public AttributeType AttributeType { get; set; }
    }
}
