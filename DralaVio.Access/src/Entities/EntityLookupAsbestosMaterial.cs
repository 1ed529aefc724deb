/*
 * Row of the SQLite table LookupAsbestosMaterial: a coded material with its own order values for
 * its name and its descriptions, a unit of measure, a cost range and a score.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("LookupAsbestosMaterial")]
    public class EntityLookupAsbestosMaterial 
        : EntityBase
    {

        [PrimaryKey]
        public int Id { get; set; }

        public int Code { get; set; }

        public int NameOrder { get; set; }

        public string Name { get; set; }

        public int DescriptionOrder { get; set; }

        public string ShortDescription { get; set; }

        public string LongDescription { get; set; }

        public string UOM { get; set; }

        /// <summary>
        /// The costs are single-precision floats, so they keep only about seven significant digits.
        /// </summary>
        public float MinimumCost { get; set; }

        public float MaximumCost { get; set; }

        public int Score { get; set; }
    }
}
