/*
 * A list of FRAClassification items that carries a category heading, so the group can be labelled.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;
using DralaVio.Core.Extensions;


namespace DralaVio.Core.Modules
{
    public class FRAClassificationGroup : List<FRAClassification>
    {
        public string CategoryHeading { get; set; }
    }
}
