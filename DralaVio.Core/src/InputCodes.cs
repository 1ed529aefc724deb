/*
 * Integer question codes shared as constants; an instance holds nothing beyond these constants.
 */
namespace DralaVio.Core
{
    /// <summary>
    /// Question Codes.
    /// </summary>
    public sealed class InputCodes
    {
        public const int SurveyorName = 1001002;
        public const int SurveyDate = 1001003;
        public const int Archetype = 1002003;

        public InputCodes() { }
    }
}
