/*
 * Stores and reads FRA answers keyed by property and lifespan reference. Each instance works
 * through one LifespanDatabaseAccess, either created by default or passed in, and the insert, save
 * and load methods build the same composite key, "propertyId.lifespanReference". The static
 * GetPreviewAnswer opens its own access and matches on the two fields rather than on the key,
 * returning shortened text for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
    public class FRAAnswer
    {
        /// <summary>
        /// Answers longer than this are cut to this many characters plus "...", so a 30-character
        /// answer previews as 27 characters.
        /// </summary>
        const int MaxPreviewLength = 24;

        protected LifespanDatabaseAccess<EntityFRAAnswer> AccessFRAAnswer { get; set; }

        public int PropertyId { get; set; }
        public int LifespanReference { get; set; }
        public string Answer { get; set; }

        protected EntityFRAAnswer Entity { get; set; }

        public FRAAnswer()
        {
            this.AccessFRAAnswer = LifespanDatabaseAccess<EntityFRAAnswer>.Create();
        }

        public FRAAnswer(LifespanDatabaseAccess<EntityFRAAnswer> access)
        {
            this.AccessFRAAnswer = access;
        }

        public void InsertAnswerData(EntityFRAAnswer objData)
        {
            // Overwrites any Key already on the input; property 12 with reference 305 gives
            // "12.305".
            objData.Key = objData.PropertyId.ToString() + "." + objData.LifespanReference.ToString();

            this.AccessFRAAnswer.Insert(objData);
        }

        public void SaveAnswerData(EntityFRAAnswer objData)
        {
            objData.Key = objData.PropertyId.ToString() + "." + objData.LifespanReference.ToString();
            objData.ModifiedOn = DateTime.Now;
            // Inserts when no row has this key and otherwise updates, so callers need not know
            // whether the answer exists yet; ModifiedOn is stamped in both cases.
            if (this.AccessFRAAnswer.Find(f => f.Key == objData.Key).Count == 0)
            {
                this.AccessFRAAnswer.Insert(objData);
            }
            else
            {
                this.AccessFRAAnswer.Update(objData);
            }
        }

        /// <summary>
        /// Returns null when no answer matches the key, and the first match if several do.
        /// </summary>
        public EntityFRAAnswer LoadAnswerData(int propertyId, int lifespanReferenceCode)
        {
            var key = propertyId.ToString() + "." + lifespanReferenceCode.ToString();
            var results = this.AccessFRAAnswer.Find(f => f.Key == key);

            EntityFRAAnswer result = null;
            if (results.Count > 0)
            {
                result = results.First();
            }

            return result;
        }

        public IList<EntityFRAAnswer> GetAnswers(int propertyId)
        {
            return this.AccessFRAAnswer.Find(f => f.PropertyId == propertyId);
        }

        public static string GetPreviewAnswer(int propertyId, int lifespanReferenceCode)
        {
            string result = "";

            var access = LifespanDatabaseAccess<EntityFRAAnswer>.Create();

            // Filters on PropertyId and LifespanReference directly, so it finds rows even if their
            // Key was never built.
            var results = access.Find(f => f.PropertyId == propertyId && f.LifespanReference == lifespanReferenceCode);

            EntityFRAAnswer entity = null;
            if (results.Count > 0)
            {
                entity = results.First();
            }
            else
            {
                return "";
            }

            // Null, empty or whitespace-only answers give an empty preview, the same as a missing
            // row.
            if (!String.IsNullOrWhiteSpace(entity.Answer))
            {
                if (entity.Answer.Length > MaxPreviewLength)
                    result = entity.Answer.Substring(0, MaxPreviewLength) + "...";
                else
                    result = entity.Answer;
            }
            

            return result;
        }
    }
}
