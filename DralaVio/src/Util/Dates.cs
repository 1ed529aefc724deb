/*
 * Parses a date string against four fixed day-first or year-first patterns using the current UI
 * culture, and returns DateTime.MinValue instead of throwing when no pattern matches.
 */
using System;
using System.Globalization;
using DralaVio.Util;

namespace DralaVio.Util
{
    class Dates
    {
        public static DateTime ParseStringDate(string strDate)
        {
            if (DateTime.TryParseExact(
                strDate,
                new string[] {
                    "dd/MM/yyyy",
                    "yyyy-MM-dd",
                    "yyyy/MM/dd",
                    "dd-MM-yyyy"
                },
                System.Globalization.CultureInfo.CurrentUICulture,
                System.Globalization.DateTimeStyles.None,
                out DateTime dtParsedDate))
            {
                return dtParsedDate;
            }
            // Callers must compare against this sentinel to detect an unparseable or null input.
            return DateTime.MinValue;
        }

        
    }
}
