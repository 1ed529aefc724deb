/*
 * Holds one compliance link: section, field, rate reference and update value.
 */
namespace DralaVio.Core.Transfer
{
    public class TransferComplianceLink
    {
        public string Section { get; set; }
        public string Fieldname { get; set; }
        public string RateReference { get; set; }
        public string UpdateToValue { get; set; }
        /// <summary>
        /// Nullable, so a link may carry no attribute reference.
        /// </summary>
        public int? AttributeReference { get; set; }
    }
}
