/*
 * Maps one WHQS assessment per property onto a single wide row of the WHQS SQLite table, keyed by
 * a PropertyId the caller supplies. A survey header and an overall result come first, then seven
 * groups, R1 to R7. Each item in a group takes six columns (work id, rate id, comments, class,
 * cost and an override flag), and each group closes with its own compliant flag, cost and
 * non-compliant count. Items exist only as separately named properties, not as a collection, so
 * code that touches an item must name each of its columns. Two Total counts and a Preset string
 * close the row.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	/// <summary>
	/// No Column attributes are used, so sqlite-net takes each column name from its property name.
	/// Renaming any property therefore changes the column it reads and writes, and data stored
	/// under the old name is no longer mapped.
	/// </summary>
	[Table("WHQS")]
	public class EntityWhqs : EntityModifiableBase
	{
		/// <summary>
		/// There is no AutoIncrement, so PropertyId must be set before insert; left unset it is 0.
		/// A second row with the same PropertyId violates the primary key, so the table holds at
		/// most one row per property.
		/// </summary>
		[PrimaryKey]
		public int PropertyId {get; set;}
		/// <summary>
		/// Every string here starts as null and stays null unless set. EntityPropertyAttribute.Safe
		/// swaps blank location strings for empty ones, but nothing in this class does the same.
		/// </summary>
		public string Comments {get; set;}
		/// <summary>
		/// Compliant and CompliantOverride are independent booleans, both false by default. Nothing
		/// in this class ties either one to the other or to the group flags further down.
		/// </summary>
		public bool Compliant {get; set;}
		public bool CompliantOverride {get; set;}
		/// <summary>
		/// The reason is a separate nullable string, so CompliantOverride can be true while this
		/// stays null.
		/// </summary>
		public string CompliantOverrideReason {get; set;}
		/// <summary>
		/// DateTime is not nullable, so a row whose survey date was never set carries
		/// DateTime.MinValue rather than an empty value.
		/// </summary>
		public DateTime SurveyDate {get; set;}
		public string SurveyorName {get; set;}
		/// <summary>
		/// A float keeps about seven significant digits. Not all whole numbers above 16,777,216 can
		/// be held, so a cost of 16,777,217 is stored as 16,777,216, and a value like 0.1 is only
		/// approximate.
		/// </summary>
		public float Cost {get; set;}
		/// <summary>
		/// R1 holds items 1 to 10. Each item is six adjacent properties named R{group}_{item}
		/// followed by WorkId, RateId, Comments, Class, Cost and Override; item 3 of R1, for
		/// example, spans R1_3WorkId to R1_3Override.
		/// </summary>
		public int R1_1WorkId {get; set;}
		/// <summary>
		/// RateId, like WorkId, is a plain int with no key attribute, and it reads 0 when never
		/// set.
		/// </summary>
		public int R1_1RateId {get; set;}
		public string R1_1Comments {get; set;}
		/// <summary>
		/// Class is a free string; this class enforces no set of allowed values for it.
		/// </summary>
		public string R1_1Class {get; set;}
		/// <summary>
		/// Each item cost is a float with the same precision limit as the overall Cost. This class
		/// computes nothing, so any group or overall cost must be set by whatever fills the row.
		/// </summary>
		public float R1_1Cost {get; set;}
		/// <summary>
		/// Override is a plain bool per item, false unless set, and separate from the row-level
		/// CompliantOverride.
		/// </summary>
		public bool R1_1Override {get; set;}
		public int R1_2WorkId {get; set;}
		public int R1_2RateId {get; set;}
		public string R1_2Comments {get; set;}
		public string R1_2Class {get; set;}
		public float R1_2Cost {get; set;}
		public bool R1_2Override {get; set;}
		public int R1_3WorkId {get; set;}
		public int R1_3RateId {get; set;}
		public string R1_3Comments {get; set;}
		public string R1_3Class {get; set;}
		public float R1_3Cost {get; set;}
		public bool R1_3Override {get; set;}
		public int R1_4WorkId {get; set;}
		public int R1_4RateId {get; set;}
		public string R1_4Comments {get; set;}
		public string R1_4Class {get; set;}
		public float R1_4Cost {get; set;}
		public bool R1_4Override {get; set;}
		public int R1_5WorkId {get; set;}
		public int R1_5RateId {get; set;}
		public string R1_5Comments {get; set;}
		public string R1_5Class {get; set;}
		public float R1_5Cost {get; set;}
		public bool R1_5Override {get; set;}
		public int R1_6WorkId {get; set;}
		public int R1_6RateId {get; set;}
		public string R1_6Comments {get; set;}
		public string R1_6Class {get; set;}
		public float R1_6Cost {get; set;}
		public bool R1_6Override {get; set;}
		public int R1_7WorkId {get; set;}
		public int R1_7RateId {get; set;}
		public string R1_7Comments {get; set;}
		public string R1_7Class {get; set;}
		public float R1_7Cost {get; set;}
		public bool R1_7Override {get; set;}
		public int R1_8WorkId {get; set;}
		public int R1_8RateId {get; set;}
		public string R1_8Comments {get; set;}
		public string R1_8Class {get; set;}
		public float R1_8Cost {get; set;}
		public bool R1_8Override {get; set;}
		public int R1_9WorkId {get; set;}
		public int R1_9RateId {get; set;}
		public string R1_9Comments {get; set;}
		public string R1_9Class {get; set;}
		public float R1_9Cost {get; set;}
		public bool R1_9Override {get; set;}
		/// <summary>
		/// Compared as strings, R1_10 sorts between R1_1 and R1_2, so sorting these property or
		/// column names alphabetically does not give item order.
		/// </summary>
		public int R1_10WorkId {get; set;}
		public int R1_10RateId {get; set;}
		public string R1_10Comments {get; set;}
		public string R1_10Class {get; set;}
		public float R1_10Cost {get; set;}
		public bool R1_10Override {get; set;}
		/// <summary>
		/// R1 closes with three summary columns: a compliant flag, a float cost and a short count.
		/// A short holds up to 32,767, far above the group's 10 items.
		/// </summary>
		public bool R1Compliant {get; set;}
		public float R1Cost {get; set;}
		public short R1NonCompliantAttributes {get; set;}
		/// <summary>
		/// R2 is the largest group, with 18 items numbered 1 to 17 plus 7a, all in the same
		/// six-column layout.
		/// </summary>
		public int R2_1WorkId {get; set;}
		public int R2_1RateId {get; set;}
		public string R2_1Comments {get; set;}
		public string R2_1Class {get; set;}
		public float R2_1Cost {get; set;}
		public bool R2_1Override {get; set;}
		public int R2_2WorkId {get; set;}
		public int R2_2RateId {get; set;}
		public string R2_2Comments {get; set;}
		public string R2_2Class {get; set;}
		public float R2_2Cost {get; set;}
		public bool R2_2Override {get; set;}
		public int R2_3WorkId {get; set;}
		public int R2_3RateId {get; set;}
		public string R2_3Comments {get; set;}
		public string R2_3Class {get; set;}
		public float R2_3Cost {get; set;}
		public bool R2_3Override {get; set;}
		public int R2_4WorkId {get; set;}
		public int R2_4RateId {get; set;}
		public string R2_4Comments {get; set;}
		public string R2_4Class {get; set;}
		public float R2_4Cost {get; set;}
		public bool R2_4Override {get; set;}
		public int R2_5WorkId {get; set;}
		public int R2_5RateId {get; set;}
		public string R2_5Comments {get; set;}
		public string R2_5Class {get; set;}
		public float R2_5Cost {get; set;}
		public bool R2_5Override {get; set;}
		public int R2_6WorkId {get; set;}
		public int R2_6RateId {get; set;}
		public string R2_6Comments {get; set;}
		public string R2_6Class {get; set;}
		public float R2_6Cost {get; set;}
		public bool R2_6Override {get; set;}
		public int R2_7WorkId {get; set;}
		public int R2_7RateId {get; set;}
		public string R2_7Comments {get; set;}
		public string R2_7Class {get; set;}
		public float R2_7Cost {get; set;}
		public bool R2_7Override {get; set;}
		/// <summary>
		/// Item 7a sits between 7 and 8 and has no integer number of its own, so its six names
		/// can't be built from an item index, and a loop over 1 to 17 would skip it.
		/// </summary>
		public int R2_7aWorkId {get; set;}
		public int R2_7aRateId {get; set;}
		public string R2_7aComments {get; set;}
		public string R2_7aClass {get; set;}
		public float R2_7aCost {get; set;}
		public bool R2_7aOverride {get; set;}
		public int R2_8WorkId {get; set;}
		public int R2_8RateId {get; set;}
		public string R2_8Comments {get; set;}
		public string R2_8Class {get; set;}
		public float R2_8Cost {get; set;}
		public bool R2_8Override {get; set;}
		public int R2_9WorkId {get; set;}
		public int R2_9RateId {get; set;}
		public string R2_9Comments {get; set;}
		public string R2_9Class {get; set;}
		public float R2_9Cost {get; set;}
		public bool R2_9Override {get; set;}
		public int R2_10WorkId {get; set;}
		public int R2_10RateId {get; set;}
		public string R2_10Comments {get; set;}
		public string R2_10Class {get; set;}
		public float R2_10Cost {get; set;}
		public bool R2_10Override {get; set;}
		public int R2_11WorkId {get; set;}
		public int R2_11RateId {get; set;}
		public string R2_11Comments {get; set;}
		public string R2_11Class {get; set;}
		public float R2_11Cost {get; set;}
		public bool R2_11Override {get; set;}
		public int R2_12WorkId {get; set;}
		public int R2_12RateId {get; set;}
		public string R2_12Comments {get; set;}
		public string R2_12Class {get; set;}
		public float R2_12Cost {get; set;}
		public bool R2_12Override {get; set;}
		public int R2_13WorkId {get; set;}
		public int R2_13RateId {get; set;}
		public string R2_13Comments {get; set;}
		public string R2_13Class {get; set;}
		public float R2_13Cost {get; set;}
		public bool R2_13Override {get; set;}
		public int R2_14WorkId {get; set;}
		public int R2_14RateId {get; set;}
		public string R2_14Comments {get; set;}
		public string R2_14Class {get; set;}
		public float R2_14Cost {get; set;}
		public bool R2_14Override {get; set;}
		public int R2_15WorkId {get; set;}
		public int R2_15RateId {get; set;}
		public string R2_15Comments {get; set;}
		public string R2_15Class {get; set;}
		public float R2_15Cost {get; set;}
		public bool R2_15Override {get; set;}
		public int R2_16WorkId {get; set;}
		public int R2_16RateId {get; set;}
		public string R2_16Comments {get; set;}
		public string R2_16Class {get; set;}
		public float R2_16Cost {get; set;}
		public bool R2_16Override {get; set;}
		public int R2_17WorkId {get; set;}
		public int R2_17RateId {get; set;}
		public string R2_17Comments {get; set;}
		public string R2_17Class {get; set;}
		public float R2_17Cost {get; set;}
		public bool R2_17Override {get; set;}
		/// <summary>
		/// R2's summary columns follow the same three-column pattern as R1's.
		/// </summary>
		public bool R2Compliant {get; set;}
		public float R2Cost {get; set;}
		public short R2NonCompliantAttributes {get; set;}
		/// <summary>
		/// R3 holds 11 items: 1 to 10, then 10a.
		/// </summary>
		public int R3_1WorkId {get; set;}
		public int R3_1RateId {get; set;}
		public string R3_1Comments {get; set;}
		public string R3_1Class {get; set;}
		public float R3_1Cost {get; set;}
		public bool R3_1Override {get; set;}
		public int R3_2WorkId {get; set;}
		public int R3_2RateId {get; set;}
		public string R3_2Comments {get; set;}
		public string R3_2Class {get; set;}
		public float R3_2Cost {get; set;}
		public bool R3_2Override {get; set;}
		public int R3_3WorkId {get; set;}
		public int R3_3RateId {get; set;}
		public string R3_3Comments {get; set;}
		public string R3_3Class {get; set;}
		public float R3_3Cost {get; set;}
		public bool R3_3Override {get; set;}
		public int R3_4WorkId {get; set;}
		public int R3_4RateId {get; set;}
		public string R3_4Comments {get; set;}
		public string R3_4Class {get; set;}
		public float R3_4Cost {get; set;}
		public bool R3_4Override {get; set;}
		public int R3_5WorkId {get; set;}
		public int R3_5RateId {get; set;}
		public string R3_5Comments {get; set;}
		public string R3_5Class {get; set;}
		public float R3_5Cost {get; set;}
		public bool R3_5Override {get; set;}
		public int R3_6WorkId {get; set;}
		public int R3_6RateId {get; set;}
		public string R3_6Comments {get; set;}
		public string R3_6Class {get; set;}
		public float R3_6Cost {get; set;}
		public bool R3_6Override {get; set;}
		public int R3_7WorkId {get; set;}
		public int R3_7RateId {get; set;}
		public string R3_7Comments {get; set;}
		public string R3_7Class {get; set;}
		public float R3_7Cost {get; set;}
		public bool R3_7Override {get; set;}
		public int R3_8WorkId {get; set;}
		public int R3_8RateId {get; set;}
		public string R3_8Comments {get; set;}
		public string R3_8Class {get; set;}
		public float R3_8Cost {get; set;}
		public bool R3_8Override {get; set;}
		public int R3_9WorkId {get; set;}
		public int R3_9RateId {get; set;}
		public string R3_9Comments {get; set;}
		public string R3_9Class {get; set;}
		public float R3_9Cost {get; set;}
		public bool R3_9Override {get; set;}
		/// <summary>
		/// R3_10 is followed by R3_10a, whose names share the R3_10 prefix, so a lookup that
		/// matches names by prefix alone catches both items.
		/// </summary>
		public int R3_10WorkId {get; set;}
		public int R3_10RateId {get; set;}
		public string R3_10Comments {get; set;}
		public string R3_10Class {get; set;}
		public float R3_10Cost {get; set;}
		public bool R3_10Override {get; set;}
		/// <summary>
		/// Like 7a in R2, 10a has a letter in its item key, so any code that walks R3's items by
		/// number has to name it explicitly.
		/// </summary>
		public int R3_10aWorkId {get; set;}
		public int R3_10aRateId {get; set;}
		public string R3_10aComments {get; set;}
		public string R3_10aClass {get; set;}
		public float R3_10aCost {get; set;}
		public bool R3_10aOverride {get; set;}
		/// <summary>
		/// R3_SAP is the only group column outside the item and summary patterns. It is a short, so
		/// it holds -32,768 to 32,767, and it reads 0 when unset.
		/// </summary>
		public short R3_SAP {get; set;}
		/// <summary>
		/// R3's summary columns come after R3_SAP rather than directly after the last item.
		/// </summary>
		public bool R3Compliant {get; set;}
		public float R3Cost {get; set;}
		public short R3NonCompliantAttributes {get; set;}
		/// <summary>
		/// R4 holds items 1 to 11 with no lettered item, so the numbers 1 to 11 cover all of them.
		/// </summary>
		public int R4_1WorkId {get; set;}
		public int R4_1RateId {get; set;}
		public string R4_1Comments {get; set;}
		public string R4_1Class {get; set;}
		public float R4_1Cost {get; set;}
		public bool R4_1Override {get; set;}
		public int R4_2WorkId {get; set;}
		public int R4_2RateId {get; set;}
		public string R4_2Comments {get; set;}
		public string R4_2Class {get; set;}
		public float R4_2Cost {get; set;}
		public bool R4_2Override {get; set;}
		public int R4_3WorkId {get; set;}
		public int R4_3RateId {get; set;}
		public string R4_3Comments {get; set;}
		public string R4_3Class {get; set;}
		public float R4_3Cost {get; set;}
		public bool R4_3Override {get; set;}
		public int R4_4WorkId {get; set;}
		public int R4_4RateId {get; set;}
		public string R4_4Comments {get; set;}
		public string R4_4Class {get; set;}
		public float R4_4Cost {get; set;}
		public bool R4_4Override {get; set;}
		public int R4_5WorkId {get; set;}
		public int R4_5RateId {get; set;}
		public string R4_5Comments {get; set;}
		public string R4_5Class {get; set;}
		public float R4_5Cost {get; set;}
		public bool R4_5Override {get; set;}
		public int R4_6WorkId {get; set;}
		public int R4_6RateId {get; set;}
		public string R4_6Comments {get; set;}
		public string R4_6Class {get; set;}
		public float R4_6Cost {get; set;}
		public bool R4_6Override {get; set;}
		public int R4_7WorkId {get; set;}
		public int R4_7RateId {get; set;}
		public string R4_7Comments {get; set;}
		public string R4_7Class {get; set;}
		public float R4_7Cost {get; set;}
		public bool R4_7Override {get; set;}
		public int R4_8WorkId {get; set;}
		public int R4_8RateId {get; set;}
		public string R4_8Comments {get; set;}
		public string R4_8Class {get; set;}
		public float R4_8Cost {get; set;}
		public bool R4_8Override {get; set;}
		public int R4_9WorkId {get; set;}
		public int R4_9RateId {get; set;}
		public string R4_9Comments {get; set;}
		public string R4_9Class {get; set;}
		public float R4_9Cost {get; set;}
		public bool R4_9Override {get; set;}
		public int R4_10WorkId {get; set;}
		public int R4_10RateId {get; set;}
		public string R4_10Comments {get; set;}
		public string R4_10Class {get; set;}
		public float R4_10Cost {get; set;}
		public bool R4_10Override {get; set;}
		public int R4_11WorkId {get; set;}
		public int R4_11RateId {get; set;}
		public string R4_11Comments {get; set;}
		public string R4_11Class {get; set;}
		public float R4_11Cost {get; set;}
		public bool R4_11Override {get; set;}
		/// <summary>
		/// R4's summary is a compliant flag, a float cost and a short count, as in the other
		/// groups.
		/// </summary>
		public bool R4Compliant {get; set;}
		public float R4Cost {get; set;}
		public short R4NonCompliantAttributes {get; set;}
		/// <summary>
		/// R5 has a single item, so the whole group is these six columns plus its three summary
		/// columns.
		/// </summary>
		public int R5_1WorkId {get; set;}
		public int R5_1RateId {get; set;}
		public string R5_1Comments {get; set;}
		public string R5_1Class {get; set;}
		public float R5_1Cost {get; set;}
		public bool R5_1Override {get; set;}
		/// <summary>
		/// R5's summary columns have the same types as those of the other groups.
		/// </summary>
		public bool R5Compliant {get; set;}
		public float R5Cost {get; set;}
		public short R5NonCompliantAttributes {get; set;}
		/// <summary>
		/// R6 holds items 1 to 8 in the usual six-column layout.
		/// </summary>
		public int R6_1WorkId {get; set;}
		public int R6_1RateId {get; set;}
		public string R6_1Comments {get; set;}
		public string R6_1Class {get; set;}
		public float R6_1Cost {get; set;}
		public bool R6_1Override {get; set;}
		public int R6_2WorkId {get; set;}
		public int R6_2RateId {get; set;}
		public string R6_2Comments {get; set;}
		public string R6_2Class {get; set;}
		public float R6_2Cost {get; set;}
		public bool R6_2Override {get; set;}
		public int R6_3WorkId {get; set;}
		public int R6_3RateId {get; set;}
		public string R6_3Comments {get; set;}
		public string R6_3Class {get; set;}
		public float R6_3Cost {get; set;}
		public bool R6_3Override {get; set;}
		public int R6_4WorkId {get; set;}
		public int R6_4RateId {get; set;}
		public string R6_4Comments {get; set;}
		public string R6_4Class {get; set;}
		public float R6_4Cost {get; set;}
		public bool R6_4Override {get; set;}
		public int R6_5WorkId {get; set;}
		public int R6_5RateId {get; set;}
		public string R6_5Comments {get; set;}
		public string R6_5Class {get; set;}
		public float R6_5Cost {get; set;}
		public bool R6_5Override {get; set;}
		public int R6_6WorkId {get; set;}
		public int R6_6RateId {get; set;}
		public string R6_6Comments {get; set;}
		public string R6_6Class {get; set;}
		public float R6_6Cost {get; set;}
		public bool R6_6Override {get; set;}
		public int R6_7WorkId {get; set;}
		public int R6_7RateId {get; set;}
		public string R6_7Comments {get; set;}
		public string R6_7Class {get; set;}
		public float R6_7Cost {get; set;}
		public bool R6_7Override {get; set;}
		public int R6_8WorkId {get; set;}
		public int R6_8RateId {get; set;}
		public string R6_8Comments {get; set;}
		public string R6_8Class {get; set;}
		public float R6_8Cost {get; set;}
		public bool R6_8Override {get; set;}
		/// <summary>
		/// R6 has the same three summary columns as every other group.
		/// </summary>
		public bool R6Compliant {get; set;}
		public float R6Cost {get; set;}
		public short R6NonCompliantAttributes {get; set;}
		/// <summary>
		/// R7, the last group, holds items 1 to 9.
		/// </summary>
		public int R7_1WorkId {get; set;}
		public int R7_1RateId {get; set;}
		public string R7_1Comments {get; set;}
		public string R7_1Class {get; set;}
		public float R7_1Cost {get; set;}
		public bool R7_1Override {get; set;}
		public int R7_2WorkId {get; set;}
		public int R7_2RateId {get; set;}
		public string R7_2Comments {get; set;}
		public string R7_2Class {get; set;}
		public float R7_2Cost {get; set;}
		public bool R7_2Override {get; set;}
		public int R7_3WorkId {get; set;}
		public int R7_3RateId {get; set;}
		public string R7_3Comments {get; set;}
		public string R7_3Class {get; set;}
		public float R7_3Cost {get; set;}
		public bool R7_3Override {get; set;}
		public int R7_4WorkId {get; set;}
		public int R7_4RateId {get; set;}
		public string R7_4Comments {get; set;}
		public string R7_4Class {get; set;}
		public float R7_4Cost {get; set;}
		public bool R7_4Override {get; set;}
		public int R7_5WorkId {get; set;}
		public int R7_5RateId {get; set;}
		public string R7_5Comments {get; set;}
		public string R7_5Class {get; set;}
		public float R7_5Cost {get; set;}
		public bool R7_5Override {get; set;}
		public int R7_6WorkId {get; set;}
		public int R7_6RateId {get; set;}
		public string R7_6Comments {get; set;}
		public string R7_6Class {get; set;}
		public float R7_6Cost {get; set;}
		public bool R7_6Override {get; set;}
		public int R7_7WorkId {get; set;}
		public int R7_7RateId {get; set;}
		public string R7_7Comments {get; set;}
		public string R7_7Class {get; set;}
		public float R7_7Cost {get; set;}
		public bool R7_7Override {get; set;}
		public int R7_8WorkId {get; set;}
		public int R7_8RateId {get; set;}
		public string R7_8Comments {get; set;}
		public string R7_8Class {get; set;}
		public float R7_8Cost {get; set;}
		public bool R7_8Override {get; set;}
		public int R7_9WorkId {get; set;}
		public int R7_9RateId {get; set;}
		public string R7_9Comments {get; set;}
		public string R7_9Class {get; set;}
		public float R7_9Cost {get; set;}
		public bool R7_9Override {get; set;}
		/// <summary>
		/// R7's summary columns end the group data; no item columns follow.
		/// </summary>
		public bool R7Compliant {get; set;}
		public float R7Cost {get; set;}
		public short R7NonCompliantAttributes {get; set;}
		/// <summary>
		/// The two Total counts follow all seven groups. The groups hold 68 items in all (10 + 18 +
		/// 11 + 11 + 1 + 8 + 9), far within a short's 32,767 limit. This class sets neither count
		/// itself.
		/// </summary>
		public short TotalNonCompliantAttributes {get; set;}
		public short TotalNonCompliantCategories {get; set;}
		/// <summary>
		/// Preset is the last column, a string outside any group, null unless set.
		/// </summary>
		public string Preset {get; set;}
	}
}
