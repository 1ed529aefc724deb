/*
 * Row of the SQLite table RateClassification pairing LookupRate_Id with Classification_Id, with
 * download and modification times.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("RateClassification")]
    public class EntityRateClassification
        : EntityModifiableBase
    {
        public int LookupRate_Id { get; set; }

        public int Classification_Id { get; set; }
    }
}
