/*
 * Holds FRA action-plan items as editable objects and writes changes back through
 * LifespanDatabaseAccess. FRAOutstandingActionItem marks its linked work record completed by
 * WorkId. FRAActionItem is built from a stored plan item, its question and a comment; it keeps
 * that entity and copies its editable fields back onto it when Update is called.
 */
using System;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
    public class FRAOutstandingActionItem
    {
        public string ActionText { get; set; }
        public int AttributeID { get; set; }
        public int WorkId { get; set; }
        public string Priority { get; set; }
        public double Quantity { get; set; }
        public double? Cost { get; set; }
        public string RateDescription { get; set; }
        public DateTime? DeadlineDate { get; set; }
        public bool Completed { get; set; }

        /// <summary>
        /// Looks up the work record by WorkId and, if one exists, sets Completed and ModifiedOn and
        /// saves it; the in-memory Completed flag is set even when no record matches.
        /// </summary>
        public void MarkWorkAsCompleted()
        {
            var manager = LifespanDatabaseAccess<EntityWork>.Create();

            var results = manager.Find(f => f.Id == this.WorkId);
            if (results != null && results.Count > 0)
            {
                var item = results.First();
                item.Completed = true;
                item.ModifiedOn = DateTime.Now;

                manager.Update(item);
            }
            this.Completed = true;
        }
    }

    public class FRAActionItem
    {
        /// <summary>
        /// Stored row this item was built from; Update writes edits onto this same instance rather
        /// than loading the row again.
        /// </summary>
        EntityFRAActionPlanItem entity;

        public string QuestionNumber { get; set; }
        public string ActionText { get; set; }

        public int LifespanReference { get; set; }
        public int ActionSequence { get; set; }

        public string Priority { get; set; }
        public double Quantity { get; set; }
        public double? Cost { get; set; }
        public string RateDescription { get; set; }
        public DateTime? DeadlineDate { get; set; }
        public IActionDetailProvider ActionDetail { get; set; }

        /// <summary>
        /// Priority is trimmed on the way in, so item.Priority must not be null; ActionText comes
        /// from the comment, not from the plan item.
        /// </summary>
        internal FRAActionItem(IActionDetailProvider detailProvider, FRAQuestion question, EntityFRAActionPlanItem item, EntityFRAComments comment)
        {
            ActionDetail = detailProvider;
            
            QuestionNumber = question.QuestionId;
            ActionText = comment.Comments;
            LifespanReference = item.LifespanReference;
            ActionSequence = item.ActionSequence;

            Priority = item.Priority.Trim();
            Quantity = item.Quantity;
            Cost = item.Cost;
            RateDescription = item.RateDescription;
            DeadlineDate = item.DeadlineDate;
            this.entity = item;
        }

        /// <summary>
        /// Only Priority, Cost, Quantity, RateDescription and DeadlineDate are copied back;
        /// question number, text, reference and sequence stay as loaded. Priority is trimmed again,
        /// so a value edited with padding is stored without it.
        /// </summary>
        public void Update()
        {
            var manager = LifespanDatabaseAccess<EntityFRAActionPlanItem>.Create();
            entity.Priority = this.Priority.Trim();
            entity.Cost = Cost;
            entity.Quantity = Quantity;
            entity.RateDescription = RateDescription;
            entity.DeadlineDate = DeadlineDate;
            entity.ModifiedOn = DateTime.Now;

            manager.Update(entity);
            
        }
    }
}
