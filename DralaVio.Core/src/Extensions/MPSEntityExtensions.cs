/*
 * Compares a survey type's Name with a string by an ordinal comparison that ignores case; a null
 * survey gives false, and a null Name matches only a null type.
 */
using DralaVio.Access.Entities;

namespace DralaVio.Core.Extensions
{
    public static class MPSEntityExtensions
    {
        public static bool IsOfType(this EntityMPS_LUT_SurveyType survey, string type) {
            if (survey == null)
                return false;

            return string.Compare(survey.Name, type, System.StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
