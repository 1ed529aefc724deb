using SQLite;

namespace DralaVio.Access.Entities
{
    /// <summary>
    /// A fire risk action plan priority: its label and the timeframe an action of that priority
    /// must be done in, given in months and in days.
    /// </summary>
    [Table("LookupFRAActionPriorities")]
    public class EntityLookupFRAActionPriorities
        : EntityBase
    {
        [PrimaryKey]
        public byte PriorityCode { get; set; }

        public string PriorityValue { get; set; }

        public byte TimeframeInMonths { get; set; }

        public short TimeframeInDays { get; set; }
    }
}
