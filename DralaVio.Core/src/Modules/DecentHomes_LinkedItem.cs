/*
 * Plain data record pairing a work id and rate id with text and a cost.
 */
namespace DralaVio.Core.Modules
{
    public class DecentHomes_LinkedItem
    {
        public int WorkId { get; set; }
        public int RateId { get; set; }
        public string Collection { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Single-precision float, so decimal amounts are held only approximately.
        /// </summary>
        public float Cost { get; set; }
    }
}
