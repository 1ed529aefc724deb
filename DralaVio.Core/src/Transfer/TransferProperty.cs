/*
 * Carries a UPRN, four address lines, a postcode and GovernmentUPRN as strings; TransferLodgeRdSAP
 * uses it as its Address.
 */
namespace DralaVio.Core.Transfer
{
    public class TransferProperty
    {
        public string UPRN { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string Postcode { get; set; }
		public string GovernmentUPRN { get; set; }
    }
}
