/*
 * Stores and reads free-text answers through a LifespanDatabaseAccess store, keyed by a string
 * built from property id and lifespan reference, such as "42.7" for property 42 and reference 7.
 * Insert and save both set that key on the entity before writing, and load looks the entity up by
 * the same key, so all three must build it the same way. The static preview helper opens its own
 * store and matches on the two numeric fields instead of the key.
 */
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;
using System.Linq.Expressions;


namespace DralaVio.Core.Modules
{
    public class FraAnswer
    {
        /// <summary>
        /// Store used by the instance methods; the static preview does not use it.
        /// </summary>
        protected LifespanDatabaseAccess<EntityFRAAnswer> EntityFRAAnswer { get; set; }

        /// <summary>
        /// Value containing a Property Id.
        /// </summary>
        public int PropertyId { get; set; }

        /// <summary>
        /// Value containing a Lifespan Reference number.
        /// </summary>
        public int LifespanReference { get; set; }

        /// <summary>
        /// Value containing the Answer.
        /// </summary>
        public string Answer { get; set; }

        /// <summary>
        /// Create an instance
        /// </summary>
        public FraAnswer()
        {
            EntityFRAAnswer = LifespanDatabaseAccess<EntityFRAAnswer>.Create();
        }

        /// <summary>
        /// Create an instance using lifespandatabaseaccess
        /// </summary>
        /// <param name="access"></param>
        public FraAnswer(LifespanDatabaseAccess<EntityFRAAnswer> access)
        {
            EntityFRAAnswer = access;
        }

        /// <summary>
        /// Insert FRA answer data
        /// </summary>
        /// <param name="objData"></param>
        public void InsertAnswerData(EntityFRAAnswer objData)
        {
            // Overwrites any key the caller set; insert writes without checking for an existing
            // row, unlike SaveAnswerData.
            objData.Key = objData.PropertyId.ToString() + "." + objData.LifespanReference.ToString();
            EntityFRAAnswer.Insert(objData);
        }

        /// <summary>
        /// Save FRA Answer Data
        /// </summary>
        /// <param name="objData"></param>
        public void SaveAnswerData(EntityFRAAnswer objData)
        {
            objData.Key = objData.PropertyId.ToString() + "." + objData.LifespanReference.ToString();
     
            // Zero matches means no row exists yet for this property and reference, so insert;
            // otherwise update the existing one.
            if (EntityFRAAnswer.Find(f => f.Key == objData.Key).Count == 0)            {
               EntityFRAAnswer.Insert(objData);
            }
            else {
               EntityFRAAnswer.Update(objData);
            }

        }

        /// <summary>
        /// Returns the first entity whose key matches, or null when none is stored.
        /// </summary>
        public EntityFRAAnswer LoadAnswerData(int propertyId, int lifespanReferenceCode)
        {
            string key = propertyId.ToString() + "." + lifespanReferenceCode.ToString();
            
            IList<EntityFRAAnswer> references = EntityFRAAnswer.Find(f => f.Key == key);
            EntityFRAAnswer item = null;
            if (references.Count > 0)
            {
                item = references.First<EntityFRAAnswer>();
            }

            return item;
        }

        /// <summary>
        /// Builds a short display text: empty when there is no answer row or the answer is blank,
        /// otherwise at most ten characters, with "..." appended when longer, e.g. a 15-character
        /// answer gives its first 10 characters plus "...".
        /// </summary>
        public static string GetPreviewAnswer(int propertyId, int lifespanReferenceCode)
        {
            string answer = "";
            LifespanDatabaseAccess<EntityFRAAnswer> entityFRAAnswer = LifespanDatabaseAccess<EntityFRAAnswer>.Create();

            IList<EntityFRAAnswer> references = entityFRAAnswer.Find(f => f.PropertyId == propertyId && f.LifespanReference == lifespanReferenceCode);
            EntityFRAAnswer item = null;
            if (references.Count > 0)
            {
                item = references.First<EntityFRAAnswer>();
            }
            else
            {
                return "";
            }
         
            if (!string.IsNullOrWhiteSpace(item.Answer) ) {
                if (item.Answer.Length > 10)
                {
                    answer = item.Answer.Substring(0, 10) + "...";
                }
                else
                {
                    answer = item.Answer;
                }
            }
            return answer;
        }
    }
}
