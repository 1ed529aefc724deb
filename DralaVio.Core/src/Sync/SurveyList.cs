/*
 * Holds a survey's reference, name and number of addresses.
 */
using System;

namespace DralaVio.Core.Sync
{
    public class SurveyList
    {
        public Int32 Reference { get; set; }
        public String Name { get; set; }
        public Int32 AddressCount { get; set; }
    }
}
