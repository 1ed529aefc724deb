/*
 * Row of the SQLite table MPS_LUT_Attribute defining a capturable attribute: its name, input kind
 * and list position; flags for cloning, mobile use, component, mandatory, encryption and enabled;
 * a photo limit; where it applies; linked RDSAP table and field; special instructions; and a float
 * range from MinValue to MaxValue.
 */
using SQLite;
using System;

namespace DralaVio.Access.Entities
{
    [Table("MPS_LUT_Attribute")]
    public class EntityMPS_LUT_Attribute
        : EntityBase
    {
        /// <summary>
        /// SurveyPartId is an ordinary column, while the key is AttributeId.
        /// </summary>
        public int SurveyPartId { get; set; }
        /// <summary>
        /// There is no AutoIncrement, so callers must set AttributeId.
        /// </summary>
        [PrimaryKey]
        public int AttributeId { get; set; }

        public String Name { get; set; }

        public InputType InputType { get; set; }

        public Int16 ListOrder { get; set; }

        public Boolean IsCloneable { get; set; }

        public Boolean IsMobile { get; set; }

        public Boolean IsComponent { get; set; }

        public Boolean IsMandatory { get; set; }

        public Boolean IsEncryptionRequired { get; set; }

        public int MaxPhotosAllowed { get; set; }

        public ApplicableTo ApplicableTo { get; set; }

        public LinkedTableRDSAP LinkedTableRDSAP { get; set; }

        public LinkedFieldRDSAP LinkedFieldRDSAP { get; set; }

        public String SpecialInstructions { get; set; }

        public float MinValue { get; set; }

        public float MaxValue { get; set; }

        public Boolean IsEnabled { get; set; }
    }
}
