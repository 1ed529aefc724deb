/*
 * Loads the action-plan rate descriptions and the action priority names from lookup tables when it
 * is constructed, and works out deadlines from a priority and an assessment date. GetPriorities
 * also caches the full priority rows in actionPriorities. PriorityDeadline reads from that cache,
 * and it reloads the rows only when the cache is null.
 */
using System;
using System.Collections.Generic;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;
using DralaVio.Core.Extensions;

namespace DralaVio.Core.Modules
{
    public class ActionDetailProvider : IActionDetailProvider
    {
        /// <summary>
        /// Cache of every priority row, filled by BuildInternalPriorityList. The option list and
        /// the deadline lookup both read from it.
        /// </summary>
        private IList<EntityLookupFRAActionPriorities> actionPriorities;

        #region Public Properties

        public IList<string> RateOptions { get; set; }
        public IList<string> PriorityOptions { get; set; }
        
        #endregion

        #region Constructor
        public ActionDetailProvider()
        {
            // Only rate rows whose Collection is exactly "FRA Action Plan" are turned into
            // options.
            RateOptions = GetRates();
            // GetPriorities also fills actionPriorities, so PriorityDeadline normally needs no
            // further database read.
            PriorityOptions = GetPriorities();
        }
        #endregion


        #region Helper Methods

        private List<string> GetRates()
        {
            var rateAccess = LifespanDatabaseAccess<EntityLookupRate>.Create();

            var rates = rateAccess.Find(f => f.Collection == "FRA Action Plan");

            List<string> result = new List<string>();
            foreach (var a in rates)
            {
                result.Add(a.Description);
            }
            return result;
        }

        private List<string> GetPriorities()
        {
            BuildInternalPriorityList();

            List<string> result = new List<string>();
            foreach (var item in actionPriorities)
            {
                // Values are trimmed here, so each option string matches the trimmed comparison in
                // PriorityDeadline.
                result.Add(item.PriorityValue.Trim());
            }
            return result;
        }

        private void BuildInternalPriorityList()
        {
            var rateAccess = LifespanDatabaseAccess<EntityLookupFRAActionPriorities>.Create();
            actionPriorities = rateAccess.GetAll();            
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Returns null when assessmentDate has no value or no priority matches. Otherwise the
        /// first matching row decides the result, and the loop stops there.
        /// </summary>
        public DateTime? PriorityDeadline(string priority, DateTime? assessmentDate)
        {
            DateTime? result = null;
            if (assessmentDate.HasValue)
            {
                if (actionPriorities == null)
                {
                    BuildInternalPriorityList();
                }
                foreach (var p in actionPriorities)
                {
                    
                    // Both sides are trimmed, so "High " and "High" match.
                    if (p.PriorityValue.Trim() == priority.Trim())
                    {
                        var timeInDays = p.TimeframeInDays;
                        // A positive day count wins. For example, 28 days from 1 March gives 29
                        // March. A zero or negative day count falls back to months, so 6 months
                        // from 1 March gives 1 September.
                        if (p.TimeframeInDays > 0 && timeInDays != null)
                        {
                            result = assessmentDate.Value.AddDays(p.TimeframeInDays);
                            break;
                        }
                        else
                        {
                            result = assessmentDate.Value.AddMonths(p.TimeframeInMonths);
                            break;
                        }
                    }
                }
            }

            
            return result;
        }


        #endregion
    }
}
