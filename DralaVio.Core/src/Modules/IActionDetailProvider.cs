/*
 * Supplies rate and priority choices, and derives a deadline from a priority and an optional
 * assessment date.
 */
using System;
using System.Collections.Generic;

namespace DralaVio.Core.Modules
{
    public interface IActionDetailProvider
    {
        IList<string> RateOptions { get; }
        IList<string> PriorityOptions { get; }

        DateTime? PriorityDeadline(string priority, DateTime? assessmentDate);
    }
}
