/*
 * Extends TransferLodgementDetails with an address, a survey date and three RdSAP data parts. The
 * constructor presets ProjectID to -1 and Version to "994".
 */
using System;

namespace DralaVio.Core.Transfer
{

    public class TransferLodgeRdSAP:TransferLodgementDetails
    {
		public TransferLodgeRdSAP()
	        {
				ProjectID = -1;
				Version = "994";
			}
        public TransferProperty Address { get; set; }
        public DateTime SurveyDate { get; set; }
        public TransferRdSAPData_994_1 Data1 { get; set; }
        public TransferRdSAPData_994_2 Data2 { get; set; }
        public TransferRdSAPData_994_3 Data3 { get; set; }
    }
}
