using System;
using System.Reflection;

namespace DralaVio.Access.Entities
{
    /// <summary>
    /// Attached to enum members to give each one a display string.
    /// </summary>
    public class StringValueAttribute : Attribute
    {

        #region Properties

        public string StringValue { get; protected set; }

        #endregion

        #region Constructor

        public StringValueAttribute(string value)
        {
            this.StringValue = value;
        }

        #endregion

    }

    public static class EnumExtender
    {
        /// <summary>
        /// Returns the display string of an enum member, or an empty string when the member has no
        /// StringValue attribute. A value that matches no declared member finds no field, so the
        /// attribute lookup then fails.
        /// </summary>
        public static string GetEnumString(this Enum intValue)
        {
            // Get the type
            Type objType = intValue.GetType();

            // Get the type information for the field matching the value passed in
            FieldInfo objFieldInfo = objType.GetRuntimeField(intValue.ToString());

            // Get the string value attributes
            StringValueAttribute[] objStringValues = objFieldInfo.GetCustomAttributes(
               typeof(StringValueAttribute), false) as StringValueAttribute[];

            // Return the first if there was a match.
            return objStringValues.Length == 0 ? "" : objStringValues[0].StringValue;
        }

        /// <summary>
        /// Reverse lookup by an exact, case-sensitive display string. It returns null when nothing
        /// matches.
        /// </summary>
        public static object GetEnumValue(this string strValue, Type objType)
        {
            // Get the type information for the field matching the value passed in
            object objEnumValue = null;
            // Reset for every field so that a match from an earlier field cannot carry over.
            string strStringValue = null;
            // GetRuntimeFields also returns the enum's internal value__ field; that field has no
            // attribute and so never matches a non-null string.
            foreach (var info in objType.GetRuntimeFields())
            {
                // Get the string value attributes
                StringValueAttribute[] attribs
                    = info.GetCustomAttributes(
                        typeof(StringValueAttribute), false)
                        as StringValueAttribute[];

                // We found a match?
                if (attribs.Length > 0)
                {
                    strStringValue = attribs[0].StringValue;
                }
                else
                {
                    // Clearing this matters when strValue is null: string.Compare treats two nulls
                    // as equal, so any member without the attribute would then match.
                    strStringValue = null;
                }

                // The loop does not stop at the first match, so when two members share a display
                // string, the one declared later wins.
                if (string.Compare(strStringValue, strValue, StringComparison.Ordinal) == 0)
                {
                    objEnumValue = Enum.Parse(objType, info.Name);
                }
            }

            return objEnumValue;
        }
    }
}
