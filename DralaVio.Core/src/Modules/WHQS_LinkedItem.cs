/*
 * A plain data holder for a work id, a rate id, a collection name, a description and a float cost.
 * It contains no logic.
 */
using System.Linq.Expressions;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;
using DralaVio.Core.Extensions;

namespace DralaVio.Core.Modules
{
    public class WHQS_LinkedItem
    {
        public int WorkId { get; set; }
        public int RateId { get; set; }
        public string Collection { get; set; }
        public string Description { get; set; }

        public float Cost { get; set; }

      
    }
}
