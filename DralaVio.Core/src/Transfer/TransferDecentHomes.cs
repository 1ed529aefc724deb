/*
 * Holds one dwelling's Decent Homes survey record as a flat set of settable properties, and builds
 * such a record from an EntityDecentHomes for upload. Items are grouped by the prefixes DH1 to
 * DH4. Most items carry a nullable answer, a cost, a minimum cost, an override flag and a
 * completed flag, with category and overall totals beside them. UpdateForUpload is the only logic:
 * it copies the DH2, DH3, DH4 and summary values from the entity and takes the UPRN from its
 * caller. It then sets every DH1 item, every completed flag, and the archive, modification,
 * reschedule, code and updated fields to empty values. No property validates or recomputes
 * anything, so totals and item values agree only if whoever fills them keeps them in step.
 */
using System;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Transfer
{
	/// <summary>
	/// All members are public auto-properties with no checks, so any combination of values can be
	/// set, such as a compliant flag alongside non-zero non-compliant counts; nothing in this class
	/// derives one property from another.
	/// </summary>
	public class TransferDecentHomes
	{
		#region constructors
		/// <summary>
		/// Leaves every property at its type default: strings and nullable values null, Boolean
		/// false, Double 0 and Int16 0. These defaults matter to callers that create an instance
		/// directly and fill only some properties.
		/// </summary>
		public TransferDecentHomes ()
		{
		}
		#endregion

		#region - properties

		/// <summary>
		/// UpdateForUpload fills this from its uprn argument, not from the entity, so whatever the
		/// caller passes, including null, is what the record carries.
		/// </summary>
		public string UPRN { get; set; }

		public String Comments { get; set; }

		/// <summary>
		/// Compliant and CompliantOverride are independent flags here; setting one never changes
		/// the other or CompliantOverrideReason.
		/// </summary>
		public Boolean Compliant { get; set; }

		public Boolean CompliantOverride { get; set; }

		public String CompliantOverrideReason { get; set; }

		/// <summary>
		/// Nullable so an item can hold three states: true, false, or null for no value; a plain
		/// Boolean would collapse null into false. The same shape repeats for each DH1_n, DH2Keyn,
		/// DH2Othern and DH3_n item, followed by its Cost, MinimumCost and Override, with its
		/// Completed flag declared further down.
		/// </summary>
		public Boolean? DH1_1 { get; set; }

		/// <summary>
		/// Costs are Double, so sums built from them can show binary rounding; for example 0.1 +
		/// 0.2 yields 0.30000000000000004, so round before displaying or comparing amounts for
		/// equality.
		/// </summary>
		public Double DH1_1Cost { get; set; }

		public Double DH1_1MinimumCost { get; set; }

		/// <summary>
		/// Override is a plain Boolean beside the nullable answer, so an item can be overridden
		/// whether its answer is true, false or null.
		/// </summary>
		public Boolean DH1_1Override { get; set; }

		public Boolean? DH1_2 { get; set; }

		public Double DH1_2Cost { get; set; }

		public Double DH1_2MinimumCost { get; set; }

		public Boolean DH1_2Override { get; set; }

		public Boolean? DH1_3 { get; set; }

		public Double DH1_3Cost { get; set; }

		public Double DH1_3MinimumCost { get; set; }

		public Boolean DH1_3Override { get; set; }

		public Boolean? DH1_4 { get; set; }

		public Double DH1_4Cost { get; set; }

		public Double DH1_4MinimumCost { get; set; }

		public Boolean DH1_4Override { get; set; }

		public Boolean? DH1_5 { get; set; }

		public Double DH1_5Cost { get; set; }

		public Double DH1_5MinimumCost { get; set; }

		public Boolean DH1_5Override { get; set; }

		public Boolean? DH1_6 { get; set; }

		public Double DH1_6Cost { get; set; }

		public Double DH1_6MinimumCost { get; set; }

		public Boolean DH1_6Override { get; set; }

		public Boolean? DH1_7 { get; set; }

		public Double DH1_7Cost { get; set; }

		public Double DH1_7MinimumCost { get; set; }

		public Boolean DH1_7Override { get; set; }

		public Boolean? DH1_8 { get; set; }

		public Double DH1_8Cost { get; set; }

		public Double DH1_8MinimumCost { get; set; }

		public Boolean DH1_8Override { get; set; }

		public Boolean? DH1_9 { get; set; }

		public Double DH1_9Cost { get; set; }

		public Double DH1_9MinimumCost { get; set; }

		public Boolean DH1_9Override { get; set; }

		/// <summary>
		/// UpdateForUpload copies DH1Compliant and DH1NonCompliantAttributes from the entity but
		/// zeroes DH1MinimumCost and DH1TotalCost and blanks every DH1 item. An uploaded record can
		/// therefore report DH1 as non-compliant with, say, 2 attributes while every DH1 item is
		/// null and every DH1 cost is 0.
		/// </summary>
		public Boolean DH1Compliant { get; set; }

		public Double DH1MinimumCost { get; set; }

		/// <summary>
		/// Int16 holds -32768 to 32767; the entity's value is assigned directly, with no range
		/// check in this class.
		/// </summary>
		public Int16 DH1NonCompliantAttributes { get; set; }

		public Double DH1TotalCost { get; set; }

		/// <summary>
		/// DH2 is split into a Key group and an Other group, each with its own Compliant,
		/// MinimumCost and TotalCost, next to the DH2-wide Compliant, MinimumCost, TotalCost and
		/// NonCompliantAttributes; all are stored as given.
		/// </summary>
		public Boolean DH2Compliant { get; set; }

		/// <summary>
		/// Key items run 1 to 11 and are declared out of numeric order (1, 10, 11, 2, ...).
		/// UpdateForUpload matches each one by name, so declaration order has no effect on what is
		/// copied.
		/// </summary>
		public Boolean? DH2Key1 { get; set; }

		public Boolean? DH2Key10 { get; set; }

		public Double DH2Key10Cost { get; set; }

		public Double DH2Key10MinimumCost { get; set; }

		public Boolean DH2Key10Override { get; set; }

		public Boolean? DH2Key11 { get; set; }

		public Double DH2Key11Cost { get; set; }

		public Double DH2Key11MinimumCost { get; set; }

		public Boolean DH2Key11Override { get; set; }

		public Double DH2Key1Cost { get; set; }

		public Double DH2Key1MinimumCost { get; set; }

		public Boolean DH2Key1Override { get; set; }

		public Boolean? DH2Key2 { get; set; }

		public Double DH2Key2Cost { get; set; }

		public Double DH2Key2MinimumCost { get; set; }

		public Boolean DH2Key2Override { get; set; }

		public Boolean? DH2Key3 { get; set; }

		public Double DH2Key3Cost { get; set; }

		public Double DH2Key3MinimumCost { get; set; }

		public Boolean DH2Key3Override { get; set; }

		public Boolean? DH2Key4 { get; set; }

		public Double DH2Key4Cost { get; set; }

		public Double DH2Key4MinimumCost { get; set; }

		public Boolean DH2Key4Override { get; set; }

		public Boolean? DH2Key5 { get; set; }

		public Double DH2Key5Cost { get; set; }

		public Double DH2Key5MinimumCost { get; set; }

		public Boolean DH2Key5Override { get; set; }

		public Boolean? DH2Key6 { get; set; }

		public Double DH2Key6Cost { get; set; }

		public Double DH2Key6MinimumCost { get; set; }

		public Boolean DH2Key6Override { get; set; }

		public Boolean? DH2Key7 { get; set; }

		public Double DH2Key7Cost { get; set; }

		public Double DH2Key7MinimumCost { get; set; }

		public Boolean DH2Key7Override { get; set; }

		public Boolean? DH2Key8 { get; set; }

		public Double DH2Key8Cost { get; set; }

		public Double DH2Key8MinimumCost { get; set; }

		public Boolean DH2Key8Override { get; set; }

		public Boolean? DH2Key9 { get; set; }

		public Double DH2Key9Cost { get; set; }

		public Double DH2Key9MinimumCost { get; set; }

		public Boolean DH2Key9Override { get; set; }

		/// <summary>
		/// Age values are strings, not numbers or dates, and nothing here parses or checks them;
		/// they are copied from the entity as they are.
		/// </summary>
		public String DH2KeyAge1 { get; set; }

		public String DH2KeyAge10 { get; set; }

		public String DH2KeyAge11 { get; set; }

		public String DH2KeyAge2 { get; set; }

		public String DH2KeyAge3 { get; set; }

		public String DH2KeyAge4 { get; set; }

		public String DH2KeyAge5 { get; set; }

		public String DH2KeyAge6 { get; set; }

		public String DH2KeyAge7 { get; set; }

		public String DH2KeyAge8 { get; set; }

		public String DH2KeyAge9 { get; set; }

		public Boolean DH2KeyCompliant { get; set; }

		public Double DH2KeyMinimumCost { get; set; }

		/// <summary>
		/// Each Poor flag is a nullable Boolean kept apart from the item answer of the same number,
		/// so a key item can be marked poor or not regardless of its own answer.
		/// </summary>
		public Boolean? DH2KeyPoor1 { get; set; }

		public Boolean? DH2KeyPoor10 { get; set; }

		public Boolean? DH2KeyPoor11 { get; set; }

		public Boolean? DH2KeyPoor2 { get; set; }

		public Boolean? DH2KeyPoor3 { get; set; }

		public Boolean? DH2KeyPoor4 { get; set; }

		public Boolean? DH2KeyPoor5 { get; set; }

		public Boolean? DH2KeyPoor6 { get; set; }

		public Boolean? DH2KeyPoor7 { get; set; }

		public Boolean? DH2KeyPoor8 { get; set; }

		public Boolean? DH2KeyPoor9 { get; set; }

		public Double DH2KeyTotalCost { get; set; }

		public Double DH2MinimumCost { get; set; }

		public Int16 DH2NonCompliantAttributes { get; set; }

		/// <summary>
		/// The three Other items follow the same shape as the key items, each with its own Age
		/// string and Poor flag further down.
		/// </summary>
		public Boolean? DH2Other1 { get; set; }

		public Double DH2Other1Cost { get; set; }

		public Double DH2Other1MinimumCost { get; set; }

		public Boolean DH2Other1Override { get; set; }

		public Boolean? DH2Other2 { get; set; }

		public Double DH2Other2Cost { get; set; }

		public Double DH2Other2MinimumCost { get; set; }

		public Boolean DH2Other2Override { get; set; }

		public Boolean? DH2Other3 { get; set; }

		public Double DH2Other3Cost { get; set; }

		public Double DH2Other3MinimumCost { get; set; }

		public Boolean DH2Other3Override { get; set; }

		public String DH2OtherAge1 { get; set; }

		public String DH2OtherAge2 { get; set; }

		public String DH2OtherAge3 { get; set; }

		public Boolean DH2OtherCompliant { get; set; }

		public Double DH2OtherMinimumCost { get; set; }

		public Boolean? DH2OtherPoor1 { get; set; }

		public Boolean? DH2OtherPoor2 { get; set; }

		public Boolean? DH2OtherPoor3 { get; set; }

		public Double DH2OtherTotalCost { get; set; }

		public Double DH2TotalCost { get; set; }

		/// <summary>
		/// DH3 items mirror the DH1 shape, but unlike DH1 their answers, costs and overrides are
		/// copied from the entity on upload.
		/// </summary>
		public Boolean? DH3_1 { get; set; }

		public Double DH3_1Cost { get; set; }

		public Double DH3_1MinimumCost { get; set; }

		public Boolean DH3_1Override { get; set; }

		public Boolean? DH3_2 { get; set; }

		public Double DH3_2Cost { get; set; }

		public Double DH3_2MinimumCost { get; set; }

		public Boolean DH3_2Override { get; set; }

		public Boolean? DH3_3 { get; set; }

		public Double DH3_3Cost { get; set; }

		public Double DH3_3MinimumCost { get; set; }

		public Boolean DH3_3Override { get; set; }

		public Boolean? DH3_4 { get; set; }

		public Double DH3_4Cost { get; set; }

		public Double DH3_4MinimumCost { get; set; }

		public Boolean DH3_4Override { get; set; }

		public Boolean? DH3_5 { get; set; }

		public Double DH3_5Cost { get; set; }

		public Double DH3_5MinimumCost { get; set; }

		public Boolean DH3_5Override { get; set; }

		public Boolean? DH3_6 { get; set; }

		public Double DH3_6Cost { get; set; }

		public Double DH3_6MinimumCost { get; set; }

		public Boolean DH3_6Override { get; set; }

		public Boolean DH3Compliant { get; set; }

		public Double DH3MinimumCost { get; set; }

		public Int16 DH3NonCompliantAttributes { get; set; }

		public Double DH3TotalCost { get; set; }

		/// <summary>
		/// Each DH4 item keeps its recorded value as a String and its pass or fail result as the
		/// separate nullable DH4_nCompliant, so the two can be set independently of each other.
		/// </summary>
		public String DH4_1 { get; set; }

		public Boolean? DH4_1Compliant { get; set; }

		public Double DH4_1Cost { get; set; }

		public Double DH4_1MinimumCost { get; set; }

		public Boolean DH4_1Override { get; set; }

		public String DH4_2 { get; set; }

		public Boolean? DH4_2Compliant { get; set; }

		public Double DH4_2Cost { get; set; }

		public Double DH4_2MinimumCost { get; set; }

		public Boolean DH4_2Override { get; set; }

		public String DH4_3 { get; set; }

		public Boolean? DH4_3Compliant { get; set; }

		public Double DH4_3Cost { get; set; }

		public Double DH4_3MinimumCost { get; set; }

		public Boolean DH4_3Override { get; set; }

		/// <summary>
		/// DH4 category totals, copied from the entity by UpdateForUpload just like those of DH2
		/// and DH3.
		/// </summary>
		public Boolean DH4Compliant { get; set; }

		public Double DH4MinimumCost { get; set; }

		public Int16 DH4NonCompliantAttributes { get; set; }

		public Double DH4TotalCost { get; set; }

		/// <summary>
		/// Nullable, so no code is a distinct state; UpdateForUpload always leaves it null.
		/// </summary>
		public Int32? DHCode { get; set; }

		public String DwellingType { get; set; }

		/// <summary>
		/// UpdateForUpload fills this from the entity's MininumCost property; TotalCost below comes
		/// from the entity's TotalCost.
		/// </summary>
		public Double MinimumCost { get; set; }

		public Double TotalCost { get; set; }

		public Int16 TotalNonCompliantAttributes { get; set; }

		/// <summary>
		/// Categories and attributes are separate counts; nothing here checks that the category
		/// count fits the four DH groups or matches the per-category attribute counts.
		/// </summary>
		public Int16 TotalNonCompliantCategories { get; set; }

		/// <summary>
		/// UpdateForUpload always sets this to false, whatever state the entity holds.
		/// </summary>
		public Boolean Updated { get; set; }

		/// <summary>
		/// SurveyDate is copied from the entity on upload, while RescheduleDate below is always
		/// reset to null.
		/// </summary>
		public DateTime? SurveyDate { get; set; }

		public DateTime? RescheduleDate { get; set; }

		/// <summary>
		/// Completed flags are plain Booleans with no null state. UpdateForUpload sets every one of
		/// them, in all four categories, to false rather than reading the entity.
		/// </summary>
		public Boolean DH1_1Completed { get; set; }

		public Boolean DH1_2Completed { get; set; }

		public Boolean DH1_3Completed { get; set; }

		public Boolean DH1_4Completed { get; set; }

		public Boolean DH1_5Completed { get; set; }

		public Boolean DH1_6Completed { get; set; }

		public Boolean DH1_7Completed { get; set; }

		public Boolean DH1_8Completed { get; set; }

		public Boolean DH1_9Completed { get; set; }

		public Boolean DH2Key1Completed { get; set; }

		public Boolean DH2Key2Completed { get; set; }

		public Boolean DH2Key3Completed { get; set; }

		public Boolean DH2Key4Completed { get; set; }

		public Boolean DH2Key5Completed { get; set; }

		public Boolean DH2Key6Completed { get; set; }

		public Boolean DH2Key7Completed { get; set; }

		public Boolean DH2Key8Completed { get; set; }

		public Boolean DH2Key9Completed { get; set; }

		public Boolean DH2Key10Completed { get; set; }

		public Boolean DH2Key11Completed { get; set; }

		public Boolean DH2Other1Completed { get; set; }

		public Boolean DH2Other2Completed { get; set; }

		public Boolean DH2Other3Completed { get; set; }

		public Boolean DH3_1Completed { get; set; }

		public Boolean DH3_2Completed { get; set; }

		public Boolean DH3_3Completed { get; set; }

		public Boolean DH3_4Completed { get; set; }

		public Boolean DH3_5Completed { get; set; }

		public Boolean DH3_6Completed { get; set; }

		public Boolean DH4_1Completed { get; set; }

		public Boolean DH4_2Completed { get; set; }

		public Boolean DH4_3Completed { get; set; }

		/// <summary>
		/// ArchiveDate and DateModified are reset to null on upload; SurveyorName between them is
		/// copied from the entity.
		/// </summary>
		public DateTime? ArchiveDate { get; set; }

		public String SurveyorName { get; set; }

		public DateTime? DateModified { get; set; }
		#endregion

		/// <summary>
		/// Builds a new instance and never assigns to dh, so the entity's properties keep their
		/// values. A null dh throws NullReferenceException on the first member read. Values fall
		/// into two groups: those read from dh, then those forced to empty regardless of dh. Being
		/// internal, it is callable only from the same assembly.
		/// </summary>
		internal static TransferDecentHomes UpdateForUpload(EntityDecentHomes dh, string uprn)
		{
			// The forced assignments (0, false and default(...)) give the same values the empty
			// constructor already leaves, so deleting them would not change the output. To send a
			// DH1 value, a completed flag or a date that is now reset, replace its assignment with
			// a copy from dh.
			TransferDecentHomes tr = new TransferDecentHomes
			{
				Comments = dh.Comments,
				Compliant = dh.Compliant,
				CompliantOverride = dh.CompliantOverride,
				CompliantOverrideReason = dh.CompliantOverrideReason,
				DH1Compliant = dh.DH1Compliant,
				DH1NonCompliantAttributes = dh.DH1NonCompliantAttributes,
				DH2Compliant = dh.DH2Compliant,
				DH2Key1 = dh.DH2Key1,
				DH2Key10 = dh.DH2Key10,
				DH2Key10Cost = dh.DH2Key10Cost,
				DH2Key10MinimumCost = dh.DH2Key10MinimumCost,
				DH2Key10Override = dh.DH2Key10Override,
				DH2Key11 = dh.DH2Key11,
				DH2Key11Cost = dh.DH2Key11Cost,
				DH2Key11MinimumCost = dh.DH2Key11MinimumCost,
				DH2Key11Override = dh.DH2Key11Override,
				DH2Key1Cost = dh.DH2Key1Cost,
				DH2Key1MinimumCost = dh.DH2Key1MinimumCost,
				DH2Key1Override = dh.DH2Key1Override,
				DH2Key2 = dh.DH2Key2,
				DH2Key2Cost = dh.DH2Key2Cost,
				DH2Key2MinimumCost = dh.DH2Key2MinimumCost,
				DH2Key2Override = dh.DH2Key2Override,
				DH2Key3 = dh.DH2Key3,
				DH2Key3Cost = dh.DH2Key3Cost,
				DH2Key3MinimumCost = dh.DH2Key3MinimumCost,
				DH2Key3Override = dh.DH2Key3Override,
				DH2Key4 = dh.DH2Key4,
				DH2Key4Cost = dh.DH2Key4Cost,
				DH2Key4MinimumCost = dh.DH2Key4MinimumCost,
				DH2Key4Override = dh.DH2Key4Override,
				DH2Key5 = dh.DH2Key5,
				DH2Key5Cost = dh.DH2Key5Cost,
				DH2Key5MinimumCost = dh.DH2Key5MinimumCost,
				DH2Key5Override = dh.DH2Key5Override,
				DH2Key6 = dh.DH2Key6,
				DH2Key6Cost = dh.DH2Key6Cost,
				DH2Key6MinimumCost = dh.DH2Key6MinimumCost,
				DH2Key6Override = dh.DH2Key6Override,
				DH2Key7 = dh.DH2Key7,
				DH2Key7Cost = dh.DH2Key7Cost,
				DH2Key7MinimumCost = dh.DH2Key7MinimumCost,
				DH2Key7Override = dh.DH2Key7Override,
				DH2Key8 = dh.DH2Key8,
				DH2Key8Cost = dh.DH2Key8Cost,
				DH2Key8MinimumCost = dh.DH2Key8MinimumCost,
				DH2Key8Override = dh.DH2Key8Override,
				DH2Key9 = dh.DH2Key9,
				DH2Key9Cost = dh.DH2Key9Cost,
				DH2Key9MinimumCost = dh.DH2Key9MinimumCost,
				DH2Key9Override = dh.DH2Key9Override,
				DH2KeyAge1 = dh.DH2KeyAge1,
				DH2KeyAge10 = dh.DH2KeyAge10,
				DH2KeyAge11 = dh.DH2KeyAge11,
				DH2KeyAge2 = dh.DH2KeyAge2,
				DH2KeyAge3 = dh.DH2KeyAge3,
				DH2KeyAge4 = dh.DH2KeyAge4,
				DH2KeyAge5 = dh.DH2KeyAge5,
				DH2KeyAge6 = dh.DH2KeyAge6,
				DH2KeyAge7 = dh.DH2KeyAge7,
				DH2KeyAge8 = dh.DH2KeyAge8,
				DH2KeyAge9 = dh.DH2KeyAge9,
				DH2KeyCompliant = dh.DH2KeyCompliant,
				DH2KeyMinimumCost = dh.DH2KeyMinimumCost,
				DH2KeyPoor1 = dh.DH2KeyPoor1,
				DH2KeyPoor10 = dh.DH2KeyPoor10,
				DH2KeyPoor11 = dh.DH2KeyPoor11,
				DH2KeyPoor2 = dh.DH2KeyPoor2,
				DH2KeyPoor3 = dh.DH2KeyPoor3,
				DH2KeyPoor4 = dh.DH2KeyPoor4,
				DH2KeyPoor5 = dh.DH2KeyPoor5,
				DH2KeyPoor6 = dh.DH2KeyPoor6,
				DH2KeyPoor7 = dh.DH2KeyPoor7,
				DH2KeyPoor8 = dh.DH2KeyPoor8,
				DH2KeyPoor9 = dh.DH2KeyPoor9,
				DH2KeyTotalCost = dh.DH2KeyTotalCost,
				DH2MinimumCost = dh.DH2MinimumCost,
				DH2NonCompliantAttributes = dh.DH2NonCompliantAttributes,
				DH2Other1 = dh.DH2Other1,
				DH2Other1Cost = dh.DH2Other1Cost,
				DH2Other1MinimumCost = dh.DH2Other1MinimumCost,
				DH2Other1Override = dh.DH2Other1Override,
				DH2Other2 = dh.DH2Other2,
				DH2Other2Cost = dh.DH2Other2Cost,
				DH2Other2MinimumCost = dh.DH2Other2MinimumCost,
				DH2Other2Override = dh.DH2Other2Override,
				DH2Other3 = dh.DH2Other3,
				DH2Other3Cost = dh.DH2Other3Cost,
				DH2Other3MinimumCost = dh.DH2Other3MinimumCost,
				DH2Other3Override = dh.DH2Other3Override,
				DH2OtherAge1 = dh.DH2OtherAge1,
				DH2OtherAge2 = dh.DH2OtherAge2,
				DH2OtherAge3 = dh.DH2OtherAge3,
				DH2OtherCompliant = dh.DH2OtherCompliant,
				DH2OtherMinimumCost = dh.DH2OtherMinimumCost,
				DH2OtherPoor1 = dh.DH2OtherPoor1,
				DH2OtherPoor2 = dh.DH2OtherPoor2,
				DH2OtherPoor3 = dh.DH2OtherPoor3,
				DH2OtherTotalCost = dh.DH2OtherTotalCost,
				DH2TotalCost = dh.DH2TotalCost,
				DH3Compliant = dh.DH3Compliant,
				DH3MinimumCost = dh.DH3MinimumCost,
				DH3NonCompliantAttributes = dh.DH3NonCompliantAttributes,
				DH3TotalCost = dh.DH3TotalCost,
				DH3_1 = dh.DH3_1,
				DH3_1Cost = dh.DH3_1Cost,
				DH3_1MinimumCost = dh.DH3_1MinimumCost,
				DH3_1Override = dh.DH3_1Override,
				DH3_2 = dh.DH3_2,
				DH3_2Cost = dh.DH3_2Cost,
				DH3_2MinimumCost = dh.DH3_2MinimumCost,
				DH3_2Override = dh.DH3_2Override,
				DH3_3 = dh.DH3_3,
				DH3_3Cost = dh.DH3_3Cost,
				DH3_3MinimumCost = dh.DH3_3MinimumCost,
				DH3_3Override = dh.DH3_3Override,
				DH3_4 = dh.DH3_4,
				DH3_4Cost = dh.DH3_4Cost,
				DH3_4MinimumCost = dh.DH3_4MinimumCost,
				DH3_4Override = dh.DH3_4Override,
				DH3_5 = dh.DH3_5,
				DH3_5Cost = dh.DH3_5Cost,
				DH3_5MinimumCost = dh.DH3_5MinimumCost,
				DH3_5Override = dh.DH3_5Override,
				DH3_6 = dh.DH3_6,
				DH3_6Cost = dh.DH3_6Cost,
				DH3_6MinimumCost = dh.DH3_6MinimumCost,
				DH3_6Override = dh.DH3_6Override,
				DH4Compliant = dh.DH4Compliant,
				DH4MinimumCost = dh.DH4MinimumCost,
				DH4NonCompliantAttributes = dh.DH4NonCompliantAttributes,
				DH4TotalCost = dh.DH4TotalCost,
				DH4_1 = dh.DH4_1,
				DH4_1Compliant = dh.DH4_1Compliant,
				DH4_1Cost = dh.DH4_1Cost,
				DH4_1MinimumCost = dh.DH4_1MinimumCost,
				DH4_1Override = dh.DH4_1Override,
				DH4_2 = dh.DH4_2,
				DH4_2Compliant = dh.DH4_2Compliant,
				DH4_2Cost = dh.DH4_2Cost,
				DH4_2MinimumCost = dh.DH4_2MinimumCost,
				DH4_2Override = dh.DH4_2Override,
				DH4_3 = dh.DH4_3,
				DH4_3Compliant = dh.DH4_3Compliant,
				DH4_3Cost = dh.DH4_3Cost,
				DH4_3MinimumCost = dh.DH4_3MinimumCost,
				DH4_3Override = dh.DH4_3Override,
				DwellingType = dh.DwellingType,
				MinimumCost = dh.MininumCost,
				SurveyDate = dh.SurveyDate,
				SurveyorName = dh.SurveyorName,
				TotalCost = dh.TotalCost,
				TotalNonCompliantAttributes = dh.TotalNonCompliantAttributes,
				TotalNonCompliantCategories = dh.TotalNonCompliantCategories,
				UPRN = uprn,
				ArchiveDate = default(DateTime?),
				DateModified = default(DateTime?),
				DH1MinimumCost = 0,
				DH1TotalCost = 0,
				DH1_1 = default(bool?),
				DH1_1Completed = false,
				DH1_1Cost = 0,
				DH1_1MinimumCost = 0,
				DH1_1Override = false,
				DH1_2 = default(bool?),
				DH1_2Completed = false,
				DH1_2Cost = 0,
				DH1_2MinimumCost = 0,
				DH1_2Override = false,
				DH1_3 = default(bool?),
				DH1_3Completed = false,
				DH1_3Cost = 0,
				DH1_3MinimumCost = 0,
				DH1_3Override = false,
				DH1_4 = default(bool?),
				DH1_4Completed = false,
				DH1_4Cost = 0,
				DH1_4MinimumCost = 0,
				DH1_4Override = false,
				DH1_5 = default(bool?),
				DH1_5Completed = false,
				DH1_5Cost = 0,
				DH1_5MinimumCost = 0,
				DH1_5Override = false,
				DH1_6 = default(bool?),
				DH1_6Completed = false,
				DH1_6Cost = 0,
				DH1_6MinimumCost = 0,
				DH1_6Override = false,
				DH1_7 = default(bool?),
				DH1_7Completed = false,
				DH1_7Cost = 0,
				DH1_7MinimumCost = 0,
				DH1_7Override = false,
				DH1_8 = default(bool?),
				DH1_8Completed = false,
				DH1_8Cost = 0,
				DH1_8MinimumCost = 0,
				DH1_8Override = false,
				DH1_9 = default(bool?),
				DH1_9Completed = false,
				DH1_9Cost = 0,
				DH1_9MinimumCost = 0,
				DH1_9Override = false,
				DH2Key2Completed = false,
				DH2Key10Completed = false,
				DH2Key11Completed = false,
				DH2Key1Completed = false,
				DH2Key3Completed = false,
				DH2Key4Completed = false,
				DH2Key5Completed = false,
				DH2Key6Completed = false,
				DH2Key7Completed = false,
				DH2Key8Completed = false,
				DH2Key9Completed = false,
				DH2Other1Completed = false,
				DH2Other2Completed = false,
				DH2Other3Completed = false,
				DH3_1Completed = false,
				DH3_2Completed = false,
				DH3_3Completed = false,
				DH3_4Completed = false,
				DH3_5Completed = false,
				DH3_6Completed = false,
				DH4_1Completed = false,
				DH4_2Completed = false,
				DH4_3Completed = false,
				DHCode = default(int?),
				RescheduleDate = default(DateTime?),
				Updated = false
			};
			// The caller gets a fresh object whose UPRN equals the uprn argument, and whose
			// Updated, DHCode, ArchiveDate, DateModified and RescheduleDate are false or null on
			// every call.
			return tr;
		}
	}
}
