/*
 * Maps a row of the SAP_BoilerConversionCoefficients table through sqlite-net: fuel type, boiler
 * type and description text, and three double coefficients K1, K2 and K3.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_BoilerConversionCoefficients")]
    public class EntitySAP_BoilerConversionCoefficients : EntityBase
    {
        public int Code { get; set; }
        public string FuelType { get; set; }
        public string BoilerType { get; set; }
        public string BoilerDescription { get; set; }
        public double K1 { get; set; }
        public double K2 { get; set; }
        public double K3 { get; set; }
    }
}
