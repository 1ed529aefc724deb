/*
 * A list of FraClassification entries that also carries a category heading.
 */
using System.Collections.Generic;

namespace DralaVio.Core.Modules
{
    public class ClassificationList : List<FraClassification>
    {
        public string CategoryHeading { get; set; }
    }
}
