/*
 * Holds one FRA question's display state: its text, data type, answer, photo and comment counts,
 * and a status string drawn from the three Status constants. The constructor sets the text fields
 * to empty, the type to TEXT, the status to Status_None, both counts to zero, and comments to
 * allowed but not mandatory; Answer and LifespanReferenceCode keep their defaults.
 */
namespace DralaVio.Core.Modules
{
    public class FraQuestion
    {
        public const string Status_None = "ic_status_empty";
        public const string Status_Ok = "ic_status_ok";
        public const string Status_Warn = "ic_status_warn";


        public FraQuestion()
        {
            QuestionId = string.Empty;
            QuestionText = string.Empty;
            DataType = QuestionDataType.TEXT;
            Status = Status_None;
            PhotoCount = 0;
            CommentCount = 0;
            AllowComments = true;
            CommentsMandatory = false;
            ShowHelpText = string.Empty;
        }


        /// <summary>
        /// Value that contains the unique lifespan code
        /// </summary>
        public int LifespanReferenceCode { get; set; }

        public string QuestionId { get; set; }

        public string QuestionText { get; set; }

        public QuestionDataType DataType { get; set; }

        public int PhotoCount { get; set; }

        public int CommentCount { get; set; }

        public string Status { get; set; }

        public string Answer { get; set; }

        public bool AllowComments { get; set; }

        public bool CommentsMandatory { get; set; }

        public string ShowHelpText { get; set; }


    }
}
