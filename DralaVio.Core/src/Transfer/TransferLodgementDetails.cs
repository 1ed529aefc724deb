/*
 * Base class carrying ProjectID and Version, which TransferLodgeRdSAP inherits and presets.
 */
using System;

namespace DralaVio.Core.Transfer
    {

        public class TransferLodgementDetails
	        {
	            public int ProjectID { get; set; }
	            public string Version { get; set; }
	        }
	}
