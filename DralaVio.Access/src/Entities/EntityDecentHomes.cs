/*
 * Holds one decent homes survey per property in the DecentHomes table. PropertyId is the primary
 * key and is not auto-incremented, so the caller supplies it and each property has at most one
 * row. After the overall totals the fields fall into DH1 to DH4 blocks. Each block repeats a
 * per-item group of flag, minimum cost, cost, override, work id and rate id, and ends with its own
 * compliant flag, minimum cost, total cost and non-compliant count. The class holds no logic, so
 * the code that writes these fields must keep every total and flag consistent.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("DecentHomes")]
	public class EntityDecentHomes : EntityModifiableBase
	{
		/// <summary>
		/// With no AutoIncrement the key must be set before insert. A plain insert with a
		/// PropertyId that is already stored violates the primary key.
		/// </summary>
		[PrimaryKey]
		public int PropertyId { get;set; }
		public string DwellingType { get;set; }
		/// <summary>
		/// SurveyDate is non-nullable, so a row saved without a date holds DateTime.MinValue.
		/// </summary>
		public DateTime SurveyDate { get;set; }
		public string SurveyorName { get;set; }
		public bool Compliant { get;set; }
		/// <summary>
		/// sqlite-net takes column names from property names, so renaming this or any other
		/// property changes the column it reads and writes.
		/// </summary>
		public float MininumCost { get;set; }
		/// <summary>
		/// Costs are single-precision floats with about seven significant digits. For example,
		/// 123456.78 is stored as 123456.78125.
		/// </summary>
		public float TotalCost { get;set; }
		public bool CompliantOverride { get;set; }
		public string CompliantOverrideReason { get;set; }
		public string Comments { get;set; }
		/// <summary>
		/// These Int16 counts hold at most 32767.
		/// </summary>
		public Int16 TotalNonCompliantAttributes { get;set; }
		public Int16 TotalNonCompliantCategories { get;set; }
		public string Preset { get;set; }
		/// <summary>
		/// DH1 has only a compliant flag and a count, with no cost, work or rate fields, unlike the
		/// later blocks.
		/// </summary>
		public bool DH1Compliant { get;set; }
		public Int16 DH1NonCompliantAttributes { get;set; }
		/// <summary>
		/// DH2Key1 to DH2Key11 each repeat eight fields. In the flag, cost and override names the
		/// digit follows Key, but in the age, poor, work and rate names it comes at the end, so
		/// code that builds names as strings must follow both forms.
		/// </summary>
		public bool DH2Key1 { get;set; }
		public float DH2Key1MinimumCost { get;set; }
		public float DH2Key1Cost { get;set; }
		public bool DH2Key1Override { get;set; }
		/// <summary>
		/// Age is held as a string, so any numeric use needs parsing by the caller.
		/// </summary>
		public string DH2KeyAge1 { get;set; }
		public bool DH2KeyPoor1 { get;set; }
		/// <summary>
		/// Work and rate ids are plain ints, so an unset slot holds zero.
		/// </summary>
		public int DH2KeyWorkId1 { get;set; }
		public int DH2KeyRateId1 { get;set; }
		public bool DH2Key2 { get;set; }
		public float DH2Key2MinimumCost { get;set; }
		public float DH2Key2Cost { get;set; }
		public bool DH2Key2Override { get;set; }
		public string DH2KeyAge2 { get;set; }
		public bool DH2KeyPoor2 { get;set; }
		public int DH2KeyWorkId2 { get;set; }
		public int DH2KeyRateId2 { get;set; }
		public bool DH2Key3 { get;set; }
		public float DH2Key3MinimumCost { get;set; }
		public float DH2Key3Cost { get;set; }
		public bool DH2Key3Override { get;set; }
		public string DH2KeyAge3 { get;set; }
		public bool DH2KeyPoor3 { get;set; }
		public int DH2KeyWorkId3 { get;set; }
		public int DH2KeyRateId3 { get;set; }
		public bool DH2Key4 { get;set; }
		public float DH2Key4MinimumCost { get;set; }
		public float DH2Key4Cost { get;set; }
		public bool DH2Key4Override { get;set; }
		public string DH2KeyAge4 { get;set; }
		public bool DH2KeyPoor4 { get;set; }
		public int DH2KeyWorkId4 { get;set; }
		public int DH2KeyRateId4 { get;set; }
		public bool DH2Key5 { get;set; }
		public float DH2Key5MinimumCost { get;set; }
		public float DH2Key5Cost { get;set; }
		public bool DH2Key5Override { get;set; }
		public string DH2KeyAge5 { get;set; }
		public bool DH2KeyPoor5 { get;set; }
		public int DH2KeyWorkId5 { get;set; }
		public int DH2KeyRateId5 { get;set; }
		public bool DH2Key6 { get;set; }
		public float DH2Key6MinimumCost { get;set; }
		public float DH2Key6Cost { get;set; }
		public bool DH2Key6Override { get;set; }
		public string DH2KeyAge6 { get;set; }
		public bool DH2KeyPoor6 { get;set; }
		public int DH2KeyWorkId6 { get;set; }
		public int DH2KeyRateId6 { get;set; }
		public bool DH2Key7 { get;set; }
		public float DH2Key7MinimumCost { get;set; }
		public float DH2Key7Cost { get;set; }
		public bool DH2Key7Override { get;set; }
		public string DH2KeyAge7 { get;set; }
		public bool DH2KeyPoor7 { get;set; }
		public int DH2KeyWorkId7 { get;set; }
		public int DH2KeyRateId7 { get;set; }
		public bool DH2Key8 { get;set; }
		public float DH2Key8MinimumCost { get;set; }
		public float DH2Key8Cost { get;set; }
		public bool DH2Key8Override { get;set; }
		public string DH2KeyAge8 { get;set; }
		public bool DH2KeyPoor8 { get;set; }
		public int DH2KeyWorkId8 { get;set; }
		public int DH2KeyRateId8 { get;set; }
		public bool DH2Key9 { get;set; }
		public float DH2Key9MinimumCost { get;set; }
		public float DH2Key9Cost { get;set; }
		public bool DH2Key9Override { get;set; }
		public string DH2KeyAge9 { get;set; }
		public bool DH2KeyPoor9 { get;set; }
		public int DH2KeyWorkId9 { get;set; }
		public int DH2KeyRateId9 { get;set; }
		public bool DH2Key10 { get;set; }
		public float DH2Key10MinimumCost { get;set; }
		public float DH2Key10Cost { get;set; }
		public bool DH2Key10Override { get;set; }
		public string DH2KeyAge10 { get;set; }
		public bool DH2KeyPoor10 { get;set; }
		public int DH2KeyWorkId10 { get;set; }
		public int DH2KeyRateId10 { get;set; }
		public bool DH2Key11 { get;set; }
		public float DH2Key11MinimumCost { get;set; }
		public float DH2Key11Cost { get;set; }
		public bool DH2Key11Override { get;set; }
		public string DH2KeyAge11 { get;set; }
		public bool DH2KeyPoor11 { get;set; }
		public int DH2KeyWorkId11 { get;set; }
		public int DH2KeyRateId11 { get;set; }
		/// <summary>
		/// These are the summary fields for the eleven key items. Nothing here sums the item costs
		/// into DH2KeyTotalCost, so a writer that changes an item must update them too.
		/// </summary>
		public bool DH2KeyCompliant { get;set; }
		public float DH2KeyMinimumCost { get;set; }
		public float DH2KeyTotalCost { get;set; }
        public Int16 DH2KeyNonCompliantAttributes { get; set; }
		/// <summary>
		/// DH2Other1 to 3 use the same eight-field layout as the key items, with the same split in
		/// where the digit sits.
		/// </summary>
		public bool DH2Other1 { get;set; }
		public float DH2Other1MinimumCost { get;set; }
		public float DH2Other1Cost { get;set; }
		public bool DH2Other1Override { get;set; }
		public string DH2OtherAge1 { get;set; }
		public bool DH2OtherPoor1 { get;set; }
		public int DH2OtherWorkId1 { get;set; }
		public int DH2OtherRateId1 { get;set; }
		public bool DH2Other2 { get;set; }
		public float DH2Other2MinimumCost { get;set; }
		public float DH2Other2Cost { get;set; }
		public bool DH2Other2Override { get;set; }
		public string DH2OtherAge2 { get;set; }
		public bool DH2OtherPoor2 { get;set; }
		public int DH2OtherWorkId2 { get;set; }
		public int DH2OtherRateId2 { get;set; }
		public bool DH2Other3 { get;set; }
		public float DH2Other3MinimumCost { get;set; }
		public float DH2Other3Cost { get;set; }
		public bool DH2Other3Override { get;set; }
		public string DH2OtherAge3 { get;set; }
		public bool DH2OtherPoor3 { get;set; }
		public int DH2OtherWorkId3 { get;set; }
		public int DH2OtherRateId3 { get;set; }
		public bool DH2OtherCompliant { get;set; }
		public float DH2OtherMinimumCost { get;set; }
		public float DH2OtherTotalCost { get;set; }
        public Int16 DH2OtherNonCompliantAttributes { get; set; }
		/// <summary>
		/// These overall DH2 fields sit above the Key and Other summaries, and the class leaves how
		/// they combine to the writer.
		/// </summary>
		public bool DH2Compliant { get;set; }
		public float DH2MinimumCost { get;set; }
		public float DH2TotalCost { get;set; }
        public Int16 DH2NonCompliantAttributes { get; set; }
		/// <summary>
		/// DH3_1 to DH3_6 drop the age and poor fields, so each item has six fields, and an
		/// underscore comes before the item number.
		/// </summary>
		public bool DH3_1 { get;set; }
		public float DH3_1MinimumCost { get;set; }
		public float DH3_1Cost { get;set; }
		public bool DH3_1Override { get;set; }
		public int DH3_1WorkId { get;set; }
		public int DH3_1RateId { get;set; }
		public bool DH3_2 { get;set; }
		public float DH3_2MinimumCost { get;set; }
		public float DH3_2Cost { get;set; }
		public bool DH3_2Override { get;set; }
		public int DH3_2WorkId { get;set; }
		public int DH3_2RateId { get;set; }
		public bool DH3_3 { get;set; }
		public float DH3_3MinimumCost { get;set; }
		public float DH3_3Cost { get;set; }
		public bool DH3_3Override { get;set; }
		public int DH3_3WorkId { get;set; }
		public int DH3_3RateId { get;set; }
		public bool DH3_4 { get;set; }
		public float DH3_4MinimumCost { get;set; }
		public float DH3_4Cost { get;set; }
		public bool DH3_4Override { get;set; }
		public int DH3_4WorkId { get;set; }
		public int DH3_4RateId { get;set; }
		public bool DH3_5 { get;set; }
		public float DH3_5MinimumCost { get;set; }
		public float DH3_5Cost { get;set; }
		public bool DH3_5Override { get;set; }
		public int DH3_5WorkId { get;set; }
		public int DH3_5RateId { get;set; }
		public bool DH3_6 { get;set; }
		public float DH3_6MinimumCost { get;set; }
		public float DH3_6Cost { get;set; }
		public bool DH3_6Override { get;set; }
		public int DH3_6WorkId { get;set; }
		public int DH3_6RateId { get;set; }
		public bool DH3Compliant { get;set; }
		public float DH3MinimumCost { get;set; }
		public float DH3TotalCost { get;set; }
        public Int16 DH3NonCompliantAttributes { get; set; }
		/// <summary>
		/// Unlike DH3, each DH4 item's base field is a string, with a separate Compliant bool
		/// beside it.
		/// </summary>
		public string DH4_1 { get;set; }
		public bool DH4_1Compliant { get;set; }
		public float DH4_1MinimumCost { get;set; }
		public float DH4_1Cost { get;set; }
		public bool DH4_1Override { get;set; }
		public int DH4_1WorkId { get;set; }
		public int DH4_1RateId { get;set; }
		public string DH4_2 { get;set; }
		public bool DH4_2Compliant { get;set; }
		public float DH4_2MinimumCost { get;set; }
		public float DH4_2Cost { get;set; }
		public bool DH4_2Override { get;set; }
		public int DH4_2WorkId { get;set; }
		public int DH4_2RateId { get;set; }
		public string DH4_3 { get;set; }
		public bool DH4_3Compliant { get;set; }
		public float DH4_3MinimumCost { get;set; }
		public float DH4_3Cost { get;set; }
		public bool DH4_3Override { get;set; }
		public int DH4_3WorkId { get;set; }
		public int DH4_3RateId { get;set; }
		/// <summary>
		/// This is the block summary for the three DH4 items, laid out as for DH3.
		/// </summary>
		public bool DH4Compliant { get;set; }
		public float DH4MinimumCost { get;set; }
		public float DH4TotalCost { get;set; }
        public Int16 DH4NonCompliantAttributes { get; set; }
	}
}
