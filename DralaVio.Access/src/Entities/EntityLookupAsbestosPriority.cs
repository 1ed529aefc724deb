/*
 * Row of the SQLite table LookupAsbestosPriority: a coded priority with separate order values for
 * its name, sub-name and descriptions, plus a score.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("LookupAsbestosPriority")]
    public class EntityLookupAsbestosPriority 
        : EntityBase
    {

        /// <summary>
        /// There is no AutoIncrement, so inserts must supply Id.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }

        public int Code { get; set; }

        public int NameOrder { get; set; }

        public string Name { get; set; }

        public int SubNameOrder { get; set; }

        public string SubName { get; set; }

        public int DescriptionOrder { get; set; }

        public string ShortDescription { get; set; }

        public string LongDescription { get; set; }

        public int Score { get; set; }
    }
}
