/*
 * A mutable record holding one lodged certificate's address details and its current and potential
 * rating figures. The internal constructor fills it from a TransferLodgementResults, so only code
 * in this assembly can build one. The four read-only string properties each join a band value with
 * its numeric rating for display.
 */
using System;
using DralaVio.Core.Transfer;

namespace DralaVio.Core.Modules
{	
    public class LodgementRecords
    {
        /// <summary>
        /// Copies each value across one-to-one with no conversion or validation; a null results
        /// throws NullReferenceException on the first read.
        /// </summary>
        internal LodgementRecords(TransferLodgementResults results)
        {
            RRN = results.RRN;
            CertificateDate = results.CertificateDate;
            GovernmentUPRN = results.GovernmentUPRN;
            Address1 = results.Address1;
            Address2 = results.Address2;
            Town = results.Town;
            County = results.County;
            Postcode = results.Postcode;
            CurrentSAPRating = results.CurrentSAPRating;
            CurrentSAPBand = results.CurrentSAPBand;
            CurrentEnergyUse = results.CurrentEnergyUse;
            CurrentEnergyCost = results.CurrentEnergyCost;
            CurrentEIBand = results.CurrentEIBand;
            CurrentEIRating = results.CurrentEIRating;
            CurrentC02Emissions = results.CurrentC02Emissions;
            PotentialSAPRating = results.PotentialSAPRating;
            PotentialSAPBand = results.PotentialSAPBand;
            PotentialEnergyUse = results.PotentialEnergyUse;
            PotentialEnergyCost = results.PotentialEnergyCost;
            PotentialEIBand = results.PotentialEIBand;
            PotentialEIRating = results.PotentialEIRating;
            PotentialC02Emissions = results.PotentialC02Emissions;
        }

        public string RRN { get; set; }
        /// <summary>
        /// Nullable, so a record can carry no certificate date at all.
        /// </summary>
        public DateTime? CertificateDate { get; set; }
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

        /// <summary>
        /// Plain string concatenation: a band of "C" and a rating of 72 give "C72". A null band
        /// adds nothing, giving "72". The int always appears, so a rating of 0 gives "C0".
        /// </summary>
        public string CurrentSAP => CurrentSAPBand + CurrentSAPRating;

        public string CurrentEI => CurrentEIBand + CurrentEIRating;

        public string PotentialSAP => PotentialSAPBand + PotentialSAPRating;

        public string PotentialEI => PotentialEIBand + PotentialEIRating;
    }
}
