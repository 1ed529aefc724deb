/*
 * Three plain data carriers with only auto-properties and no methods: TransferSurvey and
 * TransferWHQS both key on a UPRN string and both carry SurveyorName and SurveyDate, while
 * TransferWork describes a single work item. TransferWHQS groups its values into categories R1 to
 * R7, each with per-item cost, class, lookup rate reference, comment and work id properties plus
 * category compliance, cost and non-compliant count totals. No property is derived from another,
 * so a producer must fill totals and flags consistently, and anything left unset keeps its
 * language default: 0 for numbers, false for flags, null for strings and nullable values.
 */
using System;

namespace DralaVio.Core.Transfer
{
    /// <summary>
    /// Carries one survey's identifying details; a new instance has every property null, including
    /// SurveyDate, so a reader has to treat a null date as not recorded rather than as a real date.
    /// </summary>
    public class TransferSurvey
    {
        public string UPRN { get; set; }

        public string SurveyorName { get; set; }

        public DateTime? SurveyDate { get; set; }

        public string StateName { get; set; }

        /// <summary>
        /// Plain string with no format check, so if versions are compared as text the order is
        /// lexical, e.g. "10.0" sorts before "9.0" in ordinal order.
        /// </summary>
        public string SoftwareVersion { get; set; }
    }


    /// <summary>
    /// Holds per-category results for one UPRN, with items keyed R&lt;category&gt;_&lt;item&gt; and
    /// an optional letter suffix. The item sets differ between property families, so code that
    /// loops over items must use each family's own key list rather than assume they match.
    /// </summary>
    public class TransferWHQS
    {
        public string UPRN { get; set; }

        public string Comments { get; set; }

        /// <summary>
        /// Overall flag defaulting to false, so a freshly created record reads as not compliant; it
        /// is stored independently of R1Compliant to R7Compliant and of CompliantOverride, and
        /// nothing here combines them.
        /// </summary>
        public bool Compliant { get; set; }

        /// <summary>
        /// CompliantOverride and CompliantOverrideReason are independent: setting the flag does not
        /// require a reason, and a reason can be present while the flag is false.
        /// </summary>
        public bool CompliantOverride { get; set; }
        public string CompliantOverrideReason { get; set; }

        /// <summary>
        /// Overall cost as stored, not computed from R1Cost to R7Cost, so R1Cost 100 and R2Cost 50
        /// give Cost 150 only if the producer writes 150. Being double, a total made by adding item
        /// costs can differ in the last digits from a separately stored figure, as 0.1 + 0.2 yields
        /// 0.30000000000000004.
        /// </summary>
        public double Cost { get; set; }

        /// <summary>
        /// Item cost for R1_1; its matching Class, LookupRateRef, Comments and WorkId properties
        /// sit further down the class under the same prefix, and all of them need changing together
        /// when an item is added or renamed.
        /// </summary>
        public double R1_1Cost { get; set; }

        public double R1_2Cost { get; set; }

        public double R1_3Cost { get; set; }

        public bool R1Compliant { get; set; }

        /// <summary>
        /// Category total for R1; with R1_1Cost 10, R1_2Cost 20 and R1_3Cost 5 a consistent record
        /// holds 35 here, but the class does not enforce that, and the same holds for R2Cost to
        /// R7Cost.
        /// </summary>
        public double R1Cost { get; set; }

        /// <summary>
        /// Count of non-compliant items in R1, defaulting to 0; nothing bounds it by the three R1
        /// cost items or keeps it in step with R1Compliant.
        /// </summary>
        public int R1NonCompliantAttributes { get; set; }

        public double R2_1Cost { get; set; }

        public double R2_2Cost { get; set; }

        public double R2_3Cost { get; set; }

        public double R2_4Cost { get; set; }

        public double R2_5Cost { get; set; }

        public double R2_6Cost { get; set; }

        public double R2_7Cost { get; set; }

        /// <summary>
        /// Items can carry a letter suffix, as R2_7a beside R2_7, so item keys cannot be parsed as
        /// plain numbers.
        /// </summary>
        public double R2_7aCost { get; set; }

        public double R2_8Cost { get; set; }

        public double R2_9Cost { get; set; }

        public double R2_10Cost { get; set; }

        public double R2_11Cost { get; set; }

        public double R2_12Cost { get; set; }

        public double R2_13Cost { get; set; }

        public double R2_14Cost { get; set; }

        public double R2_15Cost { get; set; }

        /// <summary>
        /// R2 costs go from R2_15 to R2_17 with no R2_16Cost, although R2_16WorkId exists.
        /// </summary>
        public double R2_17Cost { get; set; }

        public bool R2Compliant { get; set; }

        public double R2Cost { get; set; }

        public int R2NonCompliantAttributes { get; set; }

        public double R3_1Cost { get; set; }

        public double R3_2Cost { get; set; }

        public double R3_3Cost { get; set; }

        public double R3_4Cost { get; set; }

        public double R3_5Cost { get; set; }

        /// <summary>
        /// R3 cost items are R3_1 to R3_5 then R3_10 and R3_10a; R3_6 to R3_9 exist only as
        /// Comments and WorkId properties.
        /// </summary>
        public double R3_10Cost { get; set; }

        public double R3_10aCost { get; set; }

        /// <summary>
        /// Typed short, unlike the double costs, so it holds whole numbers from -32768 to 32767,
        /// and a double source value needs an explicit cast, which truncates any fraction.
        /// </summary>
        public short R3_SAP { get; set; }

        public bool R3Compliant { get; set; }

        public double R3Cost { get; set; }

        public int R3NonCompliantAttributes { get; set; }

        public double R4_1Cost { get; set; }

        public double R4_2Cost { get; set; }

        public double R4_4Cost { get; set; }

        public double R4_8Cost { get; set; }

        public double R4_9Cost { get; set; }

        public double R4_10Cost { get; set; }

        public bool R4Compliant { get; set; }

        public double R4Cost { get; set; }

        public int R4NonCompliantAttributes { get; set; }

        public double R5_1Cost { get; set; }

        public bool R5Compliant { get; set; }

        public double R5Cost { get; set; }

        public int R5NonCompliantAttributes { get; set; }

        public double R6_1Cost { get; set; }

        public double R6_2Cost { get; set; }

        public double R6_3Cost { get; set; }

        public double R6_4Cost { get; set; }

        public double R6_5Cost { get; set; }

        public double R6_6Cost { get; set; }

        public double R6_7Cost { get; set; }

        public double R6_8Cost { get; set; }

        public bool R6Compliant { get; set; }

        public double R6Cost { get; set; }

        public int R6NonCompliantAttributes { get; set; }

        public double R7_1Cost { get; set; }

        public double R7_4Cost { get; set; }

        public double R7_5Cost { get; set; }

        public double R7_6Cost { get; set; }

        public double R7_8Cost { get; set; }

        public double R7_9Cost { get; set; }

        public bool R7Compliant { get; set; }

        public double R7Cost { get; set; }

        public int R7NonCompliantAttributes { get; set; }

        /// <summary>
        /// Nullable, so a missing survey date stays null instead of DateTime.MinValue; it is
        /// separate from TransferSurvey.SurveyDate and nothing keeps the two equal.
        /// </summary>
        public DateTime? SurveyDate { get; set; }

        /// <summary>
        /// Stored total; a consistent record has the sum of R1NonCompliantAttributes to
        /// R7NonCompliantAttributes, e.g. 2 in R1 and 1 in R4 give 3, but no code here adds them.
        /// </summary>
        public int TotalNonCompliantAttributes { get; set; }

        /// <summary>
        /// The class has seven category flags, R1Compliant to R7Compliant, so a consistent value
        /// lies from 0 to 7; e.g. R2 and R5 false with the rest true gives 2, set by the producer,
        /// not computed here.
        /// </summary>
        public int TotalNonCompliantCategories { get; set; }

        /// <summary>
        /// Defaults to false and is not set by any code in this class, so it only changes when a
        /// caller assigns it.
        /// </summary>
        public bool Updated { get; set; }

        public string SurveyorName { get; set; }

        /// <summary>
        /// Class strings use exactly the same item keys as the cost properties and are null until
        /// assigned.
        /// </summary>
        public string R1_1Class { get; set; }

        public string R1_2Class { get; set; }

        public string R1_3Class { get; set; }

        public string R2_1Class { get; set; }

        public string R2_2Class { get; set; }
        
        public string R2_3Class { get; set; }

        public string R2_4Class { get; set; }

        public string R2_5Class { get; set; }

        public string R2_6Class { get; set; }

        public string R2_7Class { get; set; }

        public string R2_7aClass { get; set; }

        public string R2_8Class { get; set; }

        public string R2_9Class { get; set; }

        public string R2_10Class { get; set; }

        public string R2_11Class { get; set; }

        public string R2_12Class { get; set; }

        public string R2_13Class { get; set; }

        public string R2_14Class { get; set; }

        public string R2_15Class { get; set; }

        public string R2_17Class { get; set; }

        public string R3_1Class { get; set; }

        public string R3_2Class { get; set; }

        public string R3_3Class { get; set; }

        public string R3_4Class { get; set; }

        public string R3_5Class { get; set; }

        public string R3_10Class { get; set; }

        public string R3_10aClass { get; set; }

        public string R4_1Class { get; set; }

        public string R4_2Class { get; set; }

        public string R4_4Class { get; set; }

        public string R4_8Class { get; set; }

        public string R4_9Class { get; set; }

        public string R4_10Class { get; set; }

        public string R5_1Class { get; set; }

        public string R6_1Class { get; set; }

        public string R6_2Class { get; set; }

        public string R6_3Class { get; set; }

        public string R6_4Class { get; set; }

        public string R6_5Class { get; set; }

        public string R6_6Class { get; set; }

        public string R6_7Class { get; set; }

        public string R6_8Class { get; set; }

        public string R7_1Class { get; set; }

        public string R7_4Class { get; set; }

        public string R7_5Class { get; set; }

        public string R7_6Class { get; set; }

        public string R7_8Class { get; set; }

        public string R7_9Class { get; set; }

        /// <summary>
        /// Lookup rate references use the cost item keys plus R7_3 and R7_7, which have no Cost or
        /// Class property.
        /// </summary>
        public string R1_1LookupRateRef { get; set; }

        public string R1_2LookupRateRef { get; set; }

        public string R1_3LookupRateRef { get; set; }

        public string R2_1LookupRateRef { get; set; }

        public string R2_2LookupRateRef { get; set; }

        public string R2_3LookupRateRef { get; set; }

        public string R2_4LookupRateRef { get; set; }

        public string R2_5LookupRateRef { get; set; }

        public string R2_6LookupRateRef { get; set; }

        public string R2_7LookupRateRef { get; set; }

        public string R2_7aLookupRateRef { get; set; }

        public string R2_8LookupRateRef { get; set; }

        public string R2_9LookupRateRef { get; set; }

        public string R2_10LookupRateRef { get; set; }

        public string R2_11LookupRateRef { get; set; }

        public string R2_12LookupRateRef { get; set; }

        public string R2_13LookupRateRef { get; set; }

        public string R2_14LookupRateRef { get; set; }

        public string R2_15LookupRateRef { get; set; }

        public string R2_17LookupRateRef { get; set; }

        public string R3_1LookupRateRef { get; set; }

        public string R3_2LookupRateRef { get; set; }

        public string R3_3LookupRateRef { get; set; }

        public string R3_4LookupRateRef { get; set; }

        public string R3_5LookupRateRef { get; set; }

        public string R3_10LookupRateRef { get; set; }

        public string R3_10aLookupRateRef { get; set; }

        public string R4_1LookupRateRef { get; set; }

        public string R4_2LookupRateRef { get; set; }

        public string R4_4LookupRateRef { get; set; }

        public string R4_8LookupRateRef { get; set; }

        public string R4_9LookupRateRef { get; set; }

        public string R4_10LookupRateRef { get; set; }

        public string R5_1LookupRateRef { get; set; }

        public string R6_1LookupRateRef { get; set; }

        public string R6_2LookupRateRef { get; set; }

        public string R6_3LookupRateRef { get; set; }

        public string R6_4LookupRateRef { get; set; }

        public string R6_5LookupRateRef { get; set; }

        public string R6_6LookupRateRef { get; set; }

        public string R6_7LookupRateRef { get; set; }

        public string R6_8LookupRateRef { get; set; }

        public string R7_1LookupRateRef { get; set; }

        public string R7_3LookupRateRef { get; set; }

        public string R7_4LookupRateRef { get; set; }

        public string R7_5LookupRateRef { get; set; }

        public string R7_6LookupRateRef { get; set; }

        public string R7_7LookupRateRef { get; set; }

        public string R7_8LookupRateRef { get; set; }

        public string R7_9LookupRateRef { get; set; }

        /// <summary>
        /// Per-item comments, separate from the record-level Comments; this family adds R3_6 to
        /// R3_9, R4_3, R4_5 to R4_7, R4_11, R7_2, R7_3 and R7_7 to the cost item keys.
        /// </summary>
        public string R1_1Comments { get; set; }

        public string R1_2Comments { get; set; }

        public string R1_3Comments { get; set; }

        public string R2_1Comments { get; set; }

        public string R2_2Comments { get; set; }

        public string R2_3Comments { get; set; }

        public string R2_4Comments { get; set; }

        public string R2_5Comments { get; set; }

        public string R2_6Comments { get; set; }

        public string R2_7Comments { get; set; }

        public string R2_7aComments { get; set; }

        public string R2_8Comments { get; set; }

        public string R2_9Comments { get; set; }

        public string R2_10Comments { get; set; }

        public string R2_11Comments { get; set; }

        public string R2_12Comments { get; set; }

        public string R2_13Comments { get; set; }

        public string R2_14Comments { get; set; }

        public string R2_15Comments { get; set; }

        public string R2_17Comments { get; set; }

        public string R3_1Comments { get; set; }

        public string R3_2Comments { get; set; }

        public string R3_3Comments { get; set; }

        public string R3_4Comments { get; set; }

        public string R3_5Comments { get; set; }

        public string R3_6Comments { get; set; }

        public string R3_7Comments { get; set; }

        public string R3_8Comments { get; set; }

        public string R3_9Comments { get; set; }

        public string R3_10Comments { get; set; }

        public string R3_10aComments { get; set; }

        public string R4_1Comments { get; set; }

        public string R4_2Comments { get; set; }

        public string R4_3Comments { get; set; }

        public string R4_4Comments { get; set; }

        public string R4_5Comments { get; set; }

        public string R4_6Comments { get; set; }

        public string R4_7Comments { get; set; }

        public string R4_8Comments { get; set; }

        public string R4_9Comments { get; set; }

        public string R4_10Comments { get; set; }

        public string R4_11Comments { get; set; }

        public string R5_1Comments { get; set; }

        public string R6_1Comments { get; set; }

        public string R6_2Comments { get; set; }

        public string R6_3Comments { get; set; }

        public string R6_4Comments { get; set; }

        public string R6_5Comments { get; set; }

        public string R6_6Comments { get; set; }

        public string R6_7Comments { get; set; }

        public string R6_8Comments { get; set; }

        public string R7_1Comments { get; set; }

        public string R7_2Comments { get; set; }

        public string R7_3Comments { get; set; }

        public string R7_4Comments { get; set; }

        public string R7_5Comments { get; set; }

        public string R7_6Comments { get; set; }

        public string R7_7Comments { get; set; }

        public string R7_8Comments { get; set; }

        public string R7_9Comments { get; set; }

        /// <summary>
        /// Nullable work ids, so null means no value was supplied, which is distinct from 0; this
        /// family has the widest key set, adding R1_4 to R1_10 and R2_16 to the keys of the
        /// per-item comments.
        /// </summary>
        public int? R1_1WorkId { get; set; }

        public int? R1_2WorkId { get; set; }

        public int? R1_3WorkId { get; set; }

        public int? R1_4WorkId { get; set; }

        public int? R1_5WorkId { get; set; }

        public int? R1_6WorkId { get; set; }

        public int? R1_7WorkId { get; set; }

        public int? R1_8WorkId { get; set; }

        public int? R1_9WorkId { get; set; }

        public int? R1_10WorkId { get; set; }

        public int? R2_1WorkId { get; set; }

        public int? R2_2WorkId { get; set; }

        public int? R2_3WorkId { get; set; }

        public int? R2_4WorkId { get; set; }

        public int? R2_5WorkId { get; set; }

        public int? R2_6WorkId { get; set; }

        public int? R2_7WorkId { get; set; }

        public int? R2_7aWorkId { get; set; }

        public int? R2_8WorkId { get; set; }

        public int? R2_9WorkId { get; set; }

        public int? R2_10WorkId { get; set; }

        public int? R2_11WorkId { get; set; }

        public int? R2_12WorkId { get; set; }

        public int? R2_13WorkId { get; set; }

        public int? R2_14WorkId { get; set; }

        public int? R2_15WorkId { get; set; }

        public int? R2_16WorkId { get; set; }

        public int? R2_17WorkId { get; set; }

        public int? R3_1WorkId { get; set; }

        public int? R3_2WorkId { get; set; }

        public int? R3_3WorkId { get; set; }

        public int? R3_4WorkId { get; set; }

        public int? R3_5WorkId { get; set; }

        public int? R3_6WorkId { get; set; }

        public int? R3_7WorkId { get; set; }

        public int? R3_8WorkId { get; set; }

        public int? R3_9WorkId { get; set; }

        public int? R3_10WorkId { get; set; }

        public int? R3_10aWorkId { get; set; }

        public int? R4_1WorkId { get; set; }

        public int? R4_2WorkId { get; set; }

        public int? R4_3WorkId { get; set; }

        public int? R4_4WorkId { get; set; }

        public int? R4_5WorkId { get; set; }

        public int? R4_6WorkId { get; set; }

        public int? R4_7WorkId { get; set; }

        public int? R4_8WorkId { get; set; }

        public int? R4_9WorkId { get; set; }

        public int? R4_10WorkId { get; set; }

        public int? R4_11WorkId { get; set; }

        public int? R5_1WorkId { get; set; }

        public int? R6_1WorkId { get; set; }

        public int? R6_2WorkId { get; set; }

        public int? R6_3WorkId { get; set; }

        public int? R6_4WorkId { get; set; }

        public int? R6_5WorkId { get; set; }

        public int? R6_6WorkId { get; set; }

        public int? R6_7WorkId { get; set; }

        public int? R6_8WorkId { get; set; }

        public int? R7_1WorkId { get; set; }

        public int? R7_2WorkId { get; set; }

        public int? R7_3WorkId { get; set; }

        public int? R7_4WorkId { get; set; }

        public int? R7_5WorkId { get; set; }

        public int? R7_6WorkId { get; set; }

        public int? R7_7WorkId { get; set; }

        public int? R7_8WorkId { get; set; }

        public int? R7_9WorkId { get; set; }
    }

    /// <summary>
    /// Describes one work item by its Reference, Attribute, Location and SubLocation strings; every
    /// property is independent, with no constructor or validation.
    /// </summary>
    public class TransferWork
    {
        public string Reference { get; set; }

        public string Attribute { get; set; }

        public string Location { get; set; }

        public string SubLocation { get; set; }

        /// <summary>
        /// Quantity and Cost are separate doubles and Cost is not derived from Quantity, so
        /// Quantity 3 at a rate of 20 yields Cost 60 only if the producer computes and stores it.
        /// </summary>
        public double Quantity { get; set; }

        /// <summary>
        /// Nullable, so an item with no action date keeps null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? ActionDate { get; set; }

        public double Cost { get; set; }

        public string Condition { get; set; }

        public string Priority { get; set; }

        /// <summary>
        /// Completed and LastCompletionDate are not tied together: Completed can be false while a
        /// date is present, or true with the date null.
        /// </summary>
        public bool Completed { get; set; }

        public DateTime? LastCompletionDate { get; set; }
    }
}
