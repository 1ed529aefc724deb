/*
 * Answer data types for questions, each with an explicit value from 0 to 16, so reordering the
 * members would not change their numbers.
 */
namespace DralaVio.Core.Modules
{
    public enum QuestionDataType
    {
		NUMERIC = 0,
        TEXT = 1,
		BOOLEAN = 2,
        NULLABLEBOOLEAN = 3,
        PARTIALBOOLEAN = 4,
        DATE = 5,
        UNKNOWNBOOLEAN = 6,
        EVACUATIONSTRATEGY = 7,
        BOOLEANBYTE = 8,
        BIGNUMERIC = 9,
        FRATYPE = 10,
        LIKELIHOOD_RATING = 11,
        CONSEQUENCE_RATING = 12,
        PRIORITY = 13,
        RATE = 14,
        TARGETPRIORITY = 15,
        TEXTSINGLELINE = 16
    }
}
