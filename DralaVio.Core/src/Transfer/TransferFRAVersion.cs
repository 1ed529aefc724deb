/*
 * Pairs a UPRN with a byte for its active FRA version.
 */
namespace DralaVio.Core.Transfer
    {
        public class TransferFRAVersion
        {
            public string UPRN { get; set; }
            public byte ActiveFRAVersion { get; set; }
        }
    }
