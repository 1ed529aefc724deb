/*
 * Holds one question definition of the LookupFRAQuestions table under the caller-supplied
 * QuestionRef. The table name differs from the class name, so raw SQL must name
 * LookupFRAQuestions. The full constructor copies its nine arguments unchanged to the matching
 * properties. sqlite-net uses the empty constructor to read rows.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("LookupFRAQuestions")]
	public class EntityLookupFRAQuestion : EntityModifiableBase
	{
		public EntityLookupFRAQuestion() { }

		public EntityLookupFRAQuestion(int questionRef, string questionNumber, string questionText, int questionOrder, int followsPASQuestion, int dataType,
																	string classification, bool isMandatory, bool isDeleted)
		{
			QuestionRef = questionRef;
			QuestionNumber = questionNumber;
			QuestionText = questionText;
			QuestionOrder = questionOrder;
			FollowsPASQuestion = followsPASQuestion;
			DataType = dataType;
			Classification = classification;
			IsMandatory = isMandatory;
			IsDeleted = isDeleted;
		}

		[PrimaryKey]
		public int QuestionRef { get; set; }
		public string QuestionNumber { get; set; }
		public string QuestionText { get; set; }
		public int QuestionOrder { get; set; }
		public int FollowsPASQuestion { get; set; }
		public int DataType { get; set; }
		public string Classification { get; set; }
		public bool IsMandatory { get; set; }
		public bool IsDeleted { get; set; }
	}
}
