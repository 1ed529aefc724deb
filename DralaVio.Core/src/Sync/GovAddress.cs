/*
 * Copies an address record onto a Core.Address, overwriting the four address lines and postcode
 * and storing this record's UPRN as the target's GovernmentUPRN.
 */
namespace DralaVio.Core.Sync
{
    public class GovAddress
    {
        public string UPRN { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }        

        public string Address4 { get; set; }

        public string Postcode { get; set; }

        public string GovernmentUPRN { get; set; }

        public void ApplyTo(Core.Address address)
        {
            address.GovernmentUPRN = UPRN;
            address.Address1 = Address1;
            address.Address2 = Address2;
            address.Address3 = Address3;
            address.Address4 = Address4;
            address.Postcode = Postcode;

            // The target's own UPRN is filled from this record only while it is null or empty, so
            // a UPRN already set survives the call.
            if (string.IsNullOrEmpty(address.UPRN))
                address.UPRN = UPRN;
        }
    }
}
