/*
 * Adds nullable download and modification times to EntityBase for derived entities.
 */
using System;

namespace DralaVio.Access.Entities
{
    public class EntityModifiableBase
        : EntityBase
    {
        public DateTime? DownloadedOn { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }
}
