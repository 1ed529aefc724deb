/*
 * Saves and loads per-property comments, photo links and action plan items, each filed under a
 * property id and lifespan reference. Save methods build a dotted composite key from those fields
 * and insert when no row has that key, otherwise update. Photo loading joins attachment rows with
 * photo links and groups them by comment sequence. Action items are built by pairing each stored
 * action with an action-flagged comment and with the question taken from the assessment version
 * active for the property. Outstanding actions come from a separate raw SQL query over attribute
 * and work tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;
using System.Collections;

namespace DralaVio.Core.Modules {
	public class FraComments {
		protected LifespanDatabaseAccess<EntityFRAComments> EntityFRAComments { get; set; }
		protected LifespanDatabaseAccess<EntityFRAPhotos> EntityFRAPhotographs { get; set; }
		protected LifespanDatabaseAccess<EntityFRAActionPlanItem> EntityFRAActions { get; set; }

		public int PropertyId { get; set; }
		public int LifespanReference { get; set; }
		public string Comments { get; set; }

		/// <summary>
		/// Each instance gets its own access object per entity type, and the instance methods use
		/// these; the static methods create a fresh one on every call.
		/// </summary>
		public FraComments() {
			EntityFRAComments = LifespanDatabaseAccess<EntityFRAComments>.Create();
			EntityFRAPhotographs = LifespanDatabaseAccess<EntityFRAPhotos>.Create();
			EntityFRAActions = LifespanDatabaseAccess<EntityFRAActionPlanItem>.Create();
		}

		public void SaveCommentsData(EntityFRAComments objData) {
			// For example, property 12, reference 3 and sequence 1 give the key "12.3.1".
			objData.Key = objData.PropertyId + "." + objData.LifespanReference + "." + objData.Sequence;
			// A key lookup decides the branch: no matching row means insert, any match means
			// update.
			if (EntityFRAComments.Find(f => f.Key == objData.Key).Count == 0) {
				EntityFRAComments.Insert(objData);
			} else {
				EntityFRAComments.Update(objData);
			}
		}

		public IList<EntityFRAComments> LoadCommentsData(int propertyId, int lifespanReferenceCode) {

			IList<EntityFRAComments> data = EntityFRAComments.Find(f => f.PropertyId == propertyId && f.LifespanReference == lifespanReferenceCode);

			return data;
		}

		public IDictionary<int, List<Attachment>> LoadCommentPhotos(int propertyId, int lifespanReferenceCode) {

			LifespanSimpleDatabaseAccess access = LifespanSimpleDatabaseAccess.Create();

			Address address = new Address(propertyId);
			// DISTINCT matters here: an attachment linked under several sequences would otherwise
			// come back twice, and the ToDictionary call below throws on a duplicate attachment
			// id.
			IList<EntityAttachment> attachmentData = access.ReadIntoList<EntityAttachment>("SELECT DISTINCT A.* FROM Attachment A\r\n" +
				"	INNER JOIN FRAPhotos P ON P.AttachmentId = A.AttachmentId\r\n" +
				"	WHERE P.PropertyId = " + propertyId + " AND P.LifespanReference = " + lifespanReferenceCode + " AND A.IsDeleted = 0");
			List<Attachment> attachmentList = new List<Attachment>();
			foreach (EntityAttachment s in attachmentData) {
				// Every attachment shares the one Address built for the property.
				Attachment attachment = new Attachment(address);
				attachment.AttachmentId = s.AttachmentId;
				attachment.SetData(s);
				attachmentList.Add(attachment);
			}

			Dictionary<int, Attachment> attachments = attachmentList.ToDictionary(k => k.AttachmentId, v => v);

			// Photo rows are grouped by Sequence, and each row is resolved to its attachment. Rows
			// whose attachment was not returned, such as deleted ones, become null and are
			// filtered out. Example: sequence 1 links attachments 5 and 7, and 7 is deleted, so
			// the result is {1: [attachment 5]}. A sequence whose attachments are all deleted maps
			// to an empty list.
			return EntityFRAPhotographs.Find(f => f.PropertyId == propertyId && f.LifespanReference == lifespanReferenceCode).GroupBy(g => g.Sequence).ToDictionary(k => k.Key, v =>
					v.Select(s => {
						if (!attachments.ContainsKey(s.AttachmentId)) {
							return null;
						}
						return attachments[s.AttachmentId];
					}).Where(w => w != null).ToList()
				);
		}

		public IList<EntityFRAActionPlanItem> LoadCommentActions(int propertyId, int lifespanReferenceCode) {

			IList<EntityFRAActionPlanItem> data = EntityFRAActions.Find(f => f.PropertyId == propertyId && f.LifespanReference == lifespanReferenceCode);

			return data;
		}

		public void SaveCommentPhotograph(EntityFRAPhotos objData) {
			objData.Key = objData.PropertyId + "." + objData.LifespanReference + "." + objData.Sequence + "." + objData.AttachmentId;
			if (EntityFRAPhotographs.Find(f => f.Key == objData.Key).Count == 0) {
				EntityFRAPhotographs.Insert(objData);
			} else {
				EntityFRAPhotographs.Update(objData);
			}
		}

		public void DeleteCommentPhotograph(EntityFRAPhotos objData) {
			objData.Key = objData.PropertyId + "." + objData.LifespanReference + "." + objData.Sequence + "." + objData.AttachmentId;
			// If no row has the key, nothing is deleted and no error is raised.
			if (EntityFRAPhotographs.Find(f => f.Key == objData.Key).Count > 0) {
				EntityFRAPhotographs.Delete(objData);
			}
		}

		public static int GetCommentCount(int propertyId, int lifespanReferenceCode) {
			return LifespanDatabaseAccess<EntityFRAComments>.Create().Find(f => f.PropertyId == propertyId && f.LifespanReference == lifespanReferenceCode).Count;
		}

		public static string GetComment(int propertyId, int lifespanReferenceCode) {

			IList<EntityFRAComments> data = LifespanDatabaseAccess<EntityFRAComments>.Create().Find(f => f.PropertyId == propertyId && f.LifespanReference == lifespanReferenceCode);

			// With several matches, the returned comment is whichever one Find yields first. With
			// no match, the result is an empty string rather than null.
			if (data.Count() > 0) {
				return data.First().Comments;
			}
			else {
				return "";
			}
		}

		public void SaveActionData(EntityFRAActionPlanItem objData) {
			objData.Key = objData.PropertyId + "." + objData.LifespanReference + "." + objData.ActionSequence;

			IList<EntityFRAActionPlanItem> data = EntityFRAActions.Find(f => f.Key == objData.Key);
			if (data.Count == 0) {
				EntityFRAActions.Insert(objData);
			} else {
				// On update, QuestionReference is taken from the stored row, so callers cannot
				// change it through this method.
				objData.QuestionReference = data[0].QuestionReference;
				EntityFRAActions.Update(objData);
			}
		}

		public void DeleteActionData(EntityFRAActionPlanItem objData) {
			// This builds the key in the same format as SaveActionData.
			objData.Key = objData.PropertyId + "." + objData.LifespanReference + "." + objData.ActionSequence;
			EntityFRAActions.Find(f => f.Key == objData.Key);
			EntityFRAActions.Delete(objData);
		}


		/// <summary>
		/// Get all the FRA Action items from the property.
		/// </summary>
		/// <param name="propertyID">Property identifier</param>
		public IList<FRAActionItem> GetActionItems(int propertyID) {
			// This covers every lifespan reference of the property, not just one.
			IList<EntityFRAActionPlanItem> actions = EntityFRAActions.Find(f => f.PropertyId == propertyID);


			var provider = new ActionDetailProvider();
			//get all FRA assessment comments with action flag set to true
			IList<EntityFRAComments> allComments = EntityFRAComments.Find(f => f.PropertyId == propertyID && f.IsAction == true);
			// Actions with no matching flagged comment or question build to null and are dropped.
			// The rest are ordered by reference, then by action sequence.
			return actions.Select(s => BuildFRAActionItem(provider, s, allComments)).Where(w => w != null).OrderBy(o => o.LifespanReference).ThenBy(o => o.ActionSequence).ToList();

		}


		/// <summary>
		/// Retrieves all outstanding FRA actions for the specified property.
		/// </summary>
		/// <param name="propertyID">Property identifier</param>
		/// <returns>Collection of <see cref="FRAOutstandingActionItem"/> objects which represent any outstanding FRA actions</returns>
		public IList<FRAOutstandingActionItem> GetOutstandingActionItems(int propertyID) {
			// The WHERE filter on W.Completed rejects the nulls the LEFT JOIN produces. As a
			// result, only attributes that have a work row with Completed = 0 are returned.
			var query = string.Format("SELECT PA.PropertyId, PA.Id AS [AttributeId], LA.Name, PA.Value AS [Priority], LR.Description AS [RateDescription], W.Id AS [WorkId], W.ActionDate AS [DeadlineDate], W.Cost, W.Quantity, PA.SubLocation AS [ActionText]\r\n" +
				"\tFROM PropertyAttribute PA\r\n" +
				"\tINNER JOIN LookupAttribute LA ON PA.AttributeId = LA.Id\r\n" +
				"\tLEFT JOIN Work W ON W.PropertyAttributeId = PA.Id\r\n" +
				"\tLEFT JOIN LookupRate LR ON LR.RateId = W.RateId\r\n" +
				"\tWHERE PA.PropertyID = {0} \r\n" +
				"\t\tAND LA.Name = '{1}' \r\n" +
				"\t\tAND W.Completed = 0", propertyID, "FRA");

			IList<FRAOutstandingActionItem> rtn = LifespanSimpleDatabaseAccess.Create().ReadIntoList<FRAOutstandingActionItem>(query);

			// This ensures callers always receive a list, which is empty when the read yields
			// null.
			if (rtn == null) {
				rtn = new List<FRAOutstandingActionItem>();
			}

			return rtn;
		}


		/// <summary>
		/// Builds the FRA Action Item object.
		/// </summary>
		/// <param name="provider">Provider object for getting action items</param>
		/// <param name="action">Outstanding FRA Action Plan</param>
		private FRAActionItem BuildFRAActionItem(IActionDetailProvider provider, EntityFRAActionPlanItem action, IEnumerable<EntityFRAComments> comments) {
			// The result stays null when the action is null, when comments are null or empty, or
			// when no comment matches.
			FRAActionItem actioItem = null;

			if (action != null && comments != null && comments.Count() > 0) {
				IFire fire = null;

				// The active assessment version picks the question set. Any unrecognised version
				// falls back to Fire, the same type used for PAS79_2.
				int assessment_version = Fire.GetActiveAssessmentVersion(action.PropertyId);

				switch (assessment_version) {
					case FireConstants.PAS79_1:
						fire = new Fire2020_1(action.PropertyId);
						break;
					case FireConstants.PAS79_2:
						fire = new Fire(action.PropertyId);
						break;
					case FireConstants.PAS79_2_V2:
						fire = new Fire2020_2(action.PropertyId);
						break;
					default:
						fire = new Fire(action.PropertyId);
						break;
				}
				// This runs once per action, because GetActionItems calls this method for each
				// action. The questions are keyed by lifespan reference.
				var questions = fire.ToDictionaryByReference();

				foreach (var c in comments) {
					// A comment matches when its reference equals the action's, its Sequence
					// equals the action's ActionSequence, and the question set contains that
					// reference. The first match wins.
					if (c.LifespanReference == action.LifespanReference && c.Sequence == action.ActionSequence && questions.ContainsKey(c.LifespanReference)) {
						actioItem = new FRAActionItem(provider, questions[action.LifespanReference], action, c);
						break;
					}
				}
			}
			return actioItem;
		}
	}
}
