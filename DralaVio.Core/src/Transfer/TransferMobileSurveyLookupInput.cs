/*
 * Defines one survey input keyed by InputCode. It records the survey part, name, type and list
 * order, plus flags for cloning, mobile, component, mandatory and encryption. It also holds a byte
 * photo limit, an applicability code, the module, data set and field, three classifications,
 * instructions, and a float value range.
 */
namespace DralaVio.Core.Transfer
{
	public class TransferMobileSurveyLookupInput
	{
		public int InputCode { get; set; }
		public int SurveyPartId { get; set; }
		public string Name { get; set; }
		public short InputType { get; set; }
		public short ListOrder { get; set; }
		public bool IsCloneable { get; set; }
		public bool IsMobile { get; set; }
		public bool IsComponent { get; set; }
		public bool IsMandatory { get; set; }
		public bool IsEncryptionRequired { get; set; }
		public byte MaxPhotosAllowed { get; set; }
		public short ApplicableTo { get; set; }
		public string Module { get; set; }
		public string DataSet { get; set; }
		public string DataField { get; set; }
		public string Classification1 { get; set; }
		public string Classification2 { get; set; }
		public string Classification3 { get; set; }
		public string SpecialInstructions { get; set; }
		/// <summary>
		/// Both bounds default to 0 when unset, and nothing here checks that MinValue does not
		/// exceed MaxValue.
		/// </summary>
		public float MinValue { get; set; }
		public float MaxValue { get; set; }
	}
}
