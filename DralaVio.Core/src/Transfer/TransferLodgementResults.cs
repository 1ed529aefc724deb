/*
 * Holds a lodgement result: an RRN, an optional certificate date, address lines and
 * GovernmentUPRN. Current and potential figures come in matching sets of band string, integer
 * rating and double C02, cost and use values.
 */
using System;

namespace DralaVio.Core.Transfer
{
    public class TransferLodgementResults
    {
        public string RRN { get; set; }
        /// <summary>
        /// Null when unset, whereas the integer and double figures default to 0. An unset rating
        /// therefore cannot be told apart from a real zero.
        /// </summary>
        public Nullable<DateTime> CertificateDate { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Town { get; set; }
        public string County { get; set; }
        public string Postcode { get; set; }
        public string GovernmentUPRN { get; set; }
        public string CurrentSAPBand { get; set; }
        public int CurrentSAPRating { get; set; }
        public string CurrentEIBand { get; set; }
        public int CurrentEIRating { get; set; }
        public double CurrentC02Emissions { get; set; }
        public double CurrentEnergyCost { get; set; }
        public double CurrentEnergyUse { get; set; }
        public string PotentialSAPBand { get; set; }
        public int PotentialSAPRating { get; set; }
        public string PotentialEIBand { get; set; }
        public int PotentialEIRating { get; set; }
        public double PotentialC02Emissions { get; set; }
        public double PotentialEnergyCost { get; set; }
        public double PotentialEnergyUse { get; set; }
    }
}
