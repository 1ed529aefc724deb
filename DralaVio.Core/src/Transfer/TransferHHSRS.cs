/*
 * Carries data for one UPRN entirely as strings. It has a Comments field and twenty-nine Risk
 * properties in letter groups A to D, so no numeric range or format is enforced on any of them
 * here.
 */
namespace DralaVio.Core.Transfer
{
	public class TransferHHSRS
	{
		public string UPRN { get; set; }

		public string Comments { get; set; }

		public string RiskA_1 { get; set; }
		public string RiskA_2 { get; set; }
		public string RiskA_3 { get; set; }
		public string RiskA_4 { get; set; }
		public string RiskA_5 { get; set; }
		public string RiskA_6 { get; set; }
		public string RiskA_7 { get; set; }
		public string RiskA_8 { get; set; }
		public string RiskA_9 { get; set; }
		public string RiskA_10 { get; set; }
		/// <summary>
		/// Numbering continues from group A instead of restarting, so B runs 11 to 14, C runs 15 to
		/// 18, and D runs 19 to 29.
		/// </summary>
		public string RiskB_11 { get; set; }
		public string RiskB_12 { get; set; }
		public string RiskB_13 { get; set; }
		public string RiskB_14 { get; set; }
		public string RiskC_15 { get; set; }
		public string RiskC_16 { get; set; }
		public string RiskC_17 { get; set; }
		public string RiskC_18 { get; set; }
		public string RiskD_19 { get; set; }
		public string RiskD_20 { get; set; }
		public string RiskD_21 { get; set; }
		public string RiskD_22 { get; set; }
		public string RiskD_23 { get; set; }
		public string RiskD_24 { get; set; }
		public string RiskD_25 { get; set; }
		public string RiskD_26 { get; set; }
		public string RiskD_27 { get; set; }
		public string RiskD_28 { get; set; }
		public string RiskD_29 { get; set; }
	}
}
