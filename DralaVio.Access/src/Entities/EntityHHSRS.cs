/*
 * Holds one HHSRS result per property in the HHSRS table. PropertyId is the key and is not
 * auto-incremented, so the caller supplies it and each property has at most one row. An overall
 * compliant flag, score and non-compliant count sit above groups A to D, and each group has its
 * own flag, score and count. Numbered risk strings and scores follow, numbered continuously across
 * the groups: A 1 to 10, B 11 to 14, C 15 to 18 and D 19 to 29.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("HHSRS")]
	public class EntityHHSRS : EntityModifiableBase
	{
		[PrimaryKey]
		public int PropertyId { get;set; }
		public bool Compliant { get;set; }
		public int TotalScore { get;set; }
        public Int16 TotalNonCompliantAttributes { get; set; }
		public string Comments { get;set; }
		public bool GroupA_Compliant { get;set; }
		public bool GroupB_Compliant { get;set; }
		public bool GroupC_Compliant { get;set; }
		public bool GroupD_Compliant { get;set; }

		/// <summary>
		/// Group scores and TotalScore are stored rather than computed, so whatever updates a
		/// numbered score must refresh these totals as well.
		/// </summary>
		public int GroupA_Score { get; set; }
		public int GroupB_Score { get; set; }
		public int GroupC_Score { get; set; }
		public int GroupD_Score { get; set; }
		public Int16 GroupA_NonCompliantAttributes { get; set; }
		public Int16 GroupB_NonCompliantAttributes { get; set; }
		public Int16 GroupC_NonCompliantAttributes { get; set; }
		public Int16 GroupD_NonCompliantAttributes { get; set; }
		/// <summary>
		/// Each RiskX_n string pairs with the ScoreX_n of the same letter and number. sqlite-net
		/// matches columns by name, so the batched declaration order does not affect reads.
		/// </summary>
		public string RiskA_1 { get;set; }
		public string RiskA_2 { get;set; }
		public string RiskA_3 { get;set; }
		public int ScoreA_1 { get;set; }
		public int ScoreA_2 { get;set; }
		public int ScoreA_3 { get;set; }
		public string RiskA_4 { get;set; }
		public string RiskA_5 { get;set; }
		public string RiskA_6 { get;set; }
		public string RiskA_7 { get;set; }
		public string RiskA_8 { get;set; }
		public string RiskA_9 { get;set; }
		public string RiskA_10 { get;set; }
		public int ScoreA_4 { get;set; }
		public int ScoreA_5 { get;set; }
		public int ScoreA_6 { get;set; }
		public int ScoreA_7 { get;set; }
		public int ScoreA_8 { get;set; }
		public int ScoreA_9 { get;set; }
		public int ScoreA_10 { get;set; }
		/// <summary>
		/// Group B starts at 11 rather than 1, so an index into these names must use the running
		/// number, not a position within the group.
		/// </summary>
		public string RiskB_11 {get;set; }
		public string RiskB_12 {get;set; }
		public string RiskB_13 {get;set; }
		public string RiskB_14 {get;set; }
		public int ScoreB_11 {get;set; }
		public int ScoreB_12 {get;set; }
		public int ScoreB_13 {get;set; }
		public int ScoreB_14 {get;set; }
		public string RiskC_15 {get;set; }
		public string RiskC_16 {get;set; }
		public string RiskC_17 {get;set; }
		public string RiskC_18 {get;set; }
		public int ScoreC_15 {get;set; }
		public int ScoreC_16 {get;set; }
		public int ScoreC_17 {get;set; }
		public int ScoreC_18 {get;set; }
		public string RiskD_19 {get;set; }
		public string RiskD_20 {get;set; }
		public string RiskD_21 {get;set; }
		public string RiskD_22 {get;set; }
		public int ScoreD_19 {get;set; }
		public int ScoreD_20 {get;set; }
		public int ScoreD_21 {get;set; }
		public int ScoreD_22 {get;set; }
		public string RiskD_23 {get;set; }
		public string RiskD_24 {get;set; }
		public string RiskD_25 {get;set; }
		public int ScoreD_23 {get;set; }
		public int ScoreD_24 {get;set; }
		public int ScoreD_25 {get;set; }
		public string RiskD_26 {get;set; }
		public string RiskD_27 {get;set; }
		public string RiskD_28 {get;set; }
		public string RiskD_29 {get;set; }
		public int ScoreD_26 {get;set; }
		public int ScoreD_27 {get;set; }
		public int ScoreD_28 {get;set; }
		public int ScoreD_29 {get;set; }
	}
}
