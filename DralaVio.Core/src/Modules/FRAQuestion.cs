/*
 * Holds one question's settings; the constructor sets defaults so a new question has no null
 * strings and starts as a text question.
 */
namespace DralaVio.Core.Modules
{
    public class FRAQuestion
    {
        public int LifespanReferenceCode { get; set; }
        public string QuestionId { get; set; }
        public string QuestionText { get; set; }
        public QuestionDataType DataType { get; set; }
        public bool AllowComments { get; set; }
        public bool CommentsMandatory { get; set; }
        public string ShowHelpText { get; set; }

        /// <summary>
        /// Comments default to allowed but optional, and LifespanReferenceCode is left at 0 because
        /// the constructor does not set it.
        /// </summary>
        public FRAQuestion()
        {
            QuestionId = string.Empty;
            QuestionText = string.Empty;
            DataType = QuestionDataType.TEXT;
            AllowComments = true;
            CommentsMandatory = false;
            ShowHelpText = string.Empty;
        }
    }
}
