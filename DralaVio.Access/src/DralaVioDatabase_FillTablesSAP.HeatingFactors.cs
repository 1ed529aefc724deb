/*
 * Seeds four fixed lookup tables of the SAP group into a SQLite database through sqlite-net's
 * Insert, one row object per call. Each public static method fills one table and stands alone:
 * none reads the database, shares state or depends on another having run, so they can be called in
 * any order. Each call inserts its full set of rows every time it runs. Every row's Code is set
 * explicitly as a consecutive integer starting at 1. The connection is passed by ref, yet no
 * method reassigns it, so the caller's variable is unchanged afterwards.
 */
using SQLite;
using DralaVio.Access.Entities;

namespace DralaVio.Access
{
    public partial class DralaVioDatabase_FillTablesSAP
    {
        /// <summary>
        /// Inserts 23 rows keyed by PSR, which rises in steps of 0.05 from 0.20 to 1.30. Code is
        /// the step index plus one, so PSR 0.50 gives (0.50 − 0.20) / 0.05 + 1 = 7. As PSR rises,
        /// Days24_16 and Days24_9 never increase from one row to the next, while Days16_9 rises and
        /// falls with no steady trend.
        /// </summary>
        public static void FillSAP_VariableHeatingDuration(ref SQLiteConnection db)
        {
            // Each Insert runs as its own statement, so unless the caller wraps this method in a
            // transaction, an exception partway through leaves the rows already inserted in place.
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 1, PSR = 0.20, Days24_16 = 57, Days24_9 = 143, Days16_9 = 8 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 2, PSR = 0.25, Days24_16 = 54, Days24_9 = 135, Days16_9 = 2 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 3, PSR = 0.30, Days24_16 = 51, Days24_9 = 127, Days16_9 = 10 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 4, PSR = 0.35, Days24_16 = 40, Days24_9 = 99, Days16_9 = 20 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 5, PSR = 0.40, Days24_16 = 35, Days24_9 = 88, Days16_9 = 29 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 6, PSR = 0.45, Days24_16 = 31, Days24_9 = 77, Days16_9 = 40 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 7, PSR = 0.50, Days24_16 = 26, Days24_9 = 65, Days16_9 = 31 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 8, PSR = 0.55, Days24_16 = 21, Days24_9 = 54, Days16_9 = 41 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 9, PSR = 0.60, Days24_16 = 17, Days24_9 = 43, Days16_9 = 30 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 10, PSR = 0.65, Days24_16 = 8, Days24_9 = 20, Days16_9 = 51 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 11, PSR = 0.70, Days24_16 = 6, Days24_9 = 15, Days16_9 = 36 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 12, PSR = 0.75, Days24_16 = 4, Days24_9 = 10, Days16_9 = 40 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 13, PSR = 0.80, Days24_16 = 3, Days24_9 = 6, Days16_9 = 24 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 14, PSR = 0.85, Days24_16 = 2, Days24_9 = 4, Days16_9 = 27 });
            // From Code 15 onward Days24_16 is 0, and from Code 16 onward Days24_9 is 0 as well.
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 15, PSR = 0.90, Days24_16 = 0, Days24_9 = 1, Days16_9 = 15 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 16, PSR = 0.95, Days24_16 = 0, Days24_9 = 0, Days16_9 = 15 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 17, PSR = 1.00, Days24_16 = 0, Days24_9 = 0, Days16_9 = 14 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 18, PSR = 1.05, Days24_16 = 0, Days24_9 = 0, Days16_9 = 7 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 19, PSR = 1.10, Days24_16 = 0, Days24_9 = 0, Days16_9 = 6 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 20, PSR = 1.15, Days24_16 = 0, Days24_9 = 0, Days16_9 = 3 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 21, PSR = 1.20, Days24_16 = 0, Days24_9 = 0, Days16_9 = 2 });
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 22, PSR = 1.25, Days24_16 = 0, Days24_9 = 0, Days16_9 = 1 });
            // The last row, PSR 1.30, has zero in all three day columns.
            db.Insert(new EntitySAP_VariableHeatingDuration() { Code = 23, PSR = 1.30, Days24_16 = 0, Days24_9 = 0, Days16_9 = 0 });
        }

        /// <summary>
        /// Inserts four rows, and in each of them Order equals Code. Factor takes the values 1.2,
        /// 1.1, 1.1 and 1.05, so Codes 2 and 3 share a factor and only their MainsDistributionType
        /// text separates them.
        /// </summary>
        public static void FillSAP_DistributionLossFactors(ref SQLiteConnection db)
        {
            // MainsDistributionType holds the full descriptive text rather than a short key, so
            // any lookup that compares against it has to match this wording exactly.
            db.Insert(new EntitySAP_DistributionLossFactors() { Code = 1, Order = 1, Factor = 1.2, MainsDistributionType = "Mains piping system installed in 1990 or earlier, not pre-insulated medium or high temperature distribution (120-140C), full flow system" });
            db.Insert(new EntitySAP_DistributionLossFactors() { Code = 2, Order = 2, Factor = 1.1, MainsDistributionType = "Pre-insulated mains piping system installed in 1990 or earlier, low temperature distribution (100C or below), full flow system" });
            db.Insert(new EntitySAP_DistributionLossFactors() { Code = 3, Order = 3, Factor = 1.1, MainsDistributionType = "Modern higher temperature system (up to 120C), using pre-insulated mains installed in 1991 or later, variable flow system" });
            db.Insert(new EntitySAP_DistributionLossFactors() { Code = 4, Order = 4, Factor = 1.05, MainsDistributionType = "Modern pre-insulated piping system operating at 100C or below, full control system installed in 1991 or later, variable flow system" });
        }

        /// <summary>
        /// Inserts 20 rows: Codes 1–14 are Gas and Codes 15–20 are Oil. BoilerType follows the form
        /// D7.&lt;number&gt; plus a suffix letter. Every n suffix sits on a row whose description
        /// ends in (non-condensing), and every c suffix sits on one ending in (condensing), with
        /// each n/c pair on consecutive Codes.
        /// </summary>
        public static void FillSAP_BoilerConversionCoefficients(ref SQLiteConnection db)
        {
            // K1 equals K3 on all 14 Gas rows, but among the Oil rows this holds only for Codes
            // 17–20, so code that reads the coefficients cannot treat K3 as a copy of K1.
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 1, FuelType = "Gas", BoilerType = "D7.1n", BoilerDescription = "On/off regular (non-condensing)", K1 = -6.5, K2 = 3.8, K3 = -6.5 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 2, FuelType = "Gas", BoilerType = "D7.1c", BoilerDescription = "On/off regular (condensing)", K1 = -2.5, K2 = 1.45, K3 = -2.5 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 3, FuelType = "Gas", BoilerType = "D7.2n", BoilerDescription = "Modulating regular (non-condensing)", K1 = -2.0, K2 = 3.15, K3 = -2.0 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 4, FuelType = "Gas", BoilerType = "D7.2c", BoilerDescription = "Modulating regular (condensing)", K1 = -2.0, K2 = -0.95, K3 = -2.0 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 5, FuelType = "Gas", BoilerType = "D7.3n", BoilerDescription = "On/off instantaneous combination (non-condensing)", K1 = -6.8, K2 = 3.7, K3 = -6.8 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 6, FuelType = "Gas", BoilerType = "D7.3c", BoilerDescription = "On/off instantaneous combination (condensing)", K1 = -2.8, K2 = -5.0, K3 = -2.8 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 7, FuelType = "Gas", BoilerType = "D7.4n", BoilerDescription = "Modulating instantaneous combination (non-condensing)", K1 = -6.1, K2 = 4.15, K3 = -6.1 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 8, FuelType = "Gas", BoilerType = "D7.4c", BoilerDescription = "Modulating instantaneous combination (condensing)", K1 = -2.1, K2 = -0.7, K3 = -2.1 });
            // Codes 9 and 10 carry identical K1, K2 and K3, so only BoilerType and
            // BoilerDescription tell this pair apart.
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 9, FuelType = "Gas", BoilerType = "D7.5n", BoilerDescription = "On/off storage combination (non-condensing)", K1 = -6.59, K2 = -0.5, K3 = -6.59 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 10, FuelType = "Gas", BoilerType = "D7.5c", BoilerDescription = "On/off storage combination (condensing)", K1 = -6.59, K2 = -0.5, K3 = -6.59 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 11, FuelType = "Gas", BoilerType = "D7.6n", BoilerDescription = "Modulating storage combination (non-condensing)", K1 = -1.7, K2 = 3.0, K3 = -1.7 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 12, FuelType = "Gas", BoilerType = "D7.6c", BoilerDescription = "Modulating storage combination (condensing)", K1 = -1.7, K2 = -1.0, K3 = -1.7 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 13, FuelType = "Gas", BoilerType = "D7.7n", BoilerDescription = "On/off or modulating combined primary storage unit (non-condensing)", K1 = -0.64, K2 = -1.25, K3 = -0.64 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 14, FuelType = "Gas", BoilerType = "D7.7c", BoilerDescription = "On/off or modulating combined primary storage unit (condensing)", K1 = -0.28, K2 = -3.15, K3 = -0.28 });
            // Codes 15 and 16 both have K1 = 0, and their K3 values, 1.1 and −1.1, differ only in
            // sign.
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 15, FuelType = "Oil", BoilerType = "D7.8n", BoilerDescription = "Regular (non-condensing)", K1 = 0.0, K2 = -5.2, K3 = 1.1 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 16, FuelType = "Oil", BoilerType = "D7.8c", BoilerDescription = "Regular (condensing)", K1 = 0.0, K2 = 1.1, K3 = -1.1 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 17, FuelType = "Oil", BoilerType = "D7.9n", BoilerDescription = "Instantaneous combination (non-condensing)", K1 = -2.8, K2 = 1.45, K3 = -2.8 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 18, FuelType = "Oil", BoilerType = "D7.9c", BoilerDescription = "Instantaneous combination (condensing)", K1 = -2.8, K2 = -0.25, K3 = -2.8 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 19, FuelType = "Oil", BoilerType = "D7.10n", BoilerDescription = "Storage combination (non-condensing)", K1 = -2.8, K2 = -2.8, K3 = -2.8 });
            db.Insert(new EntitySAP_BoilerConversionCoefficients() { Code = 20, FuelType = "Oil", BoilerType = "D7.10c", BoilerDescription = "Storage combination (condensing)", K1 = -2.8, K2 = -0.95, K3 = -2.8 });
        }

        /// <summary>
        /// Inserts one row per calendar month, with Code and Month both running from 1 to 12 and
        /// Name holding the three-letter abbreviation. NoOfDays sums to 365 across the rows, with
        /// February at 28. In every row WeekEndDays + WeekDays equals NoOfDays; January, for
        /// example, gives 9 + 22 = 31. Over the year this totals 104 weekend days and 261 weekdays.
        /// </summary>
        public static void FillSAP_MonthlyValuesUK(ref SQLiteConnection db)
        {
            // HotWaterUse mirrors itself around June and July: it starts at 1.10 in January, falls
            // by 0.04 each month to 0.90 in June, holds at 0.90 in July, then climbs back by 0.04
            // a month to 1.10 in December.
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 1, Month = 1, Name = "Jan", NoOfDays = 31, HotWaterUse = 1.10, TemperatureRise = 41.2, SolarRadiation = 26, SolarDeclination = -20.7, WindSpeed = 5.1, ExternalTemperature = 4.3, WWHRS_G2 = 11.1, Solar_H4 = 1.0, WeekEndDays = 9, WeekDays = 22 });
            // SolarDeclination is negative from October through March and positive from April
            // through September. Solar_H4 is 1.0 in January, February, November and December and
            // drops to 0.44 in June and July.
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 2, Month = 2, Name = "Feb", NoOfDays = 28, HotWaterUse = 1.06, TemperatureRise = 41.4, SolarRadiation = 54, SolarDeclination = -12.8, WindSpeed = 5.0, ExternalTemperature = 4.9, WWHRS_G2 = 10.8, Solar_H4 = 1.0, WeekEndDays = 8, WeekDays = 20 });
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 3, Month = 3, Name = "Mar", NoOfDays = 31, HotWaterUse = 1.02, TemperatureRise = 40.1, SolarRadiation = 96, SolarDeclination = -1.8, WindSpeed = 4.9, ExternalTemperature = 6.5, WWHRS_G2 = 11.8, Solar_H4 = 0.94, WeekEndDays = 9, WeekDays = 22 });
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 4, Month = 4, Name = "Apr", NoOfDays = 30, HotWaterUse = 0.98, TemperatureRise = 37.6, SolarRadiation = 150, SolarDeclination = 9.8, WindSpeed = 4.4, ExternalTemperature = 8.9, WWHRS_G2 = 14.7, Solar_H4 = 0.70, WeekEndDays = 8, WeekDays = 22 });
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 5, Month = 5, Name = "May", NoOfDays = 31, HotWaterUse = 0.94, TemperatureRise = 36.4, SolarRadiation = 192, SolarDeclination = 18.8, WindSpeed = 4.3, ExternalTemperature = 11.7, WWHRS_G2 = 16.1, Solar_H4 = 0.45, WeekEndDays = 9, WeekDays = 22 });
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 6, Month = 6, Name = "Jun", NoOfDays = 30, HotWaterUse = 0.90, TemperatureRise = 33.9, SolarRadiation = 200, SolarDeclination = 23.1, WindSpeed = 3.8, ExternalTemperature = 14.6, WWHRS_G2 = 18.2, Solar_H4 = 0.44, WeekEndDays = 9, WeekDays = 21 });
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 7, Month = 7, Name = "Jul", NoOfDays = 31, HotWaterUse = 0.90, TemperatureRise = 30.4, SolarRadiation = 189, SolarDeclination = 21.2, WindSpeed = 3.8, ExternalTemperature = 16.6, WWHRS_G2 = 21.3, Solar_H4 = 0.44, WeekEndDays = 9, WeekDays = 22 });
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 8, Month = 8, Name = "Aug", NoOfDays = 31, HotWaterUse = 0.94, TemperatureRise = 33.4, SolarRadiation = 157, SolarDeclination = 13.7, WindSpeed = 3.7, ExternalTemperature = 16.4, WWHRS_G2 = 19.2, Solar_H4 = 0.48, WeekEndDays = 9, WeekDays = 22 });
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 9, Month = 9, Name = "Sep", NoOfDays = 30, HotWaterUse = 0.98, TemperatureRise = 33.5, SolarRadiation = 115, SolarDeclination = 2.9, WindSpeed = 4.0, ExternalTemperature = 14.1, WWHRS_G2 = 18.8, Solar_H4 = 0.76, WeekEndDays = 8, WeekDays = 22 });
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 10, Month = 10, Name = "Oct", NoOfDays = 31, HotWaterUse = 1.02, TemperatureRise = 36.3, SolarRadiation = 66, SolarDeclination = -8.7, WindSpeed = 4.3, ExternalTemperature = 10.6, WWHRS_G2 = 16.3, Solar_H4 = 0.94, WeekEndDays = 9, WeekDays = 22 });
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 11, Month = 11, Name = "Nov", NoOfDays = 30, HotWaterUse = 1.06, TemperatureRise = 39.4, SolarRadiation = 33, SolarDeclination = -18.4, WindSpeed = 4.5, ExternalTemperature = 7.1, WWHRS_G2 = 13.3, Solar_H4 = 1.0, WeekEndDays = 8, WeekDays = 22 });
            // December has the lowest ExternalTemperature, 4.2, just below January's 4.3, and the
            // lowest SolarRadiation, 21. June has the highest SolarRadiation at 200, and July the
            // highest ExternalTemperature at 16.6.
            db.Insert(new EntitySAP_MonthlyValuesUK() { Code = 12, Month = 12, Name = "Dec", NoOfDays = 31, HotWaterUse = 1.10, TemperatureRise = 39.9, SolarRadiation = 21, SolarDeclination = -23.0, WindSpeed = 4.7, ExternalTemperature = 4.2, WWHRS_G2 = 11.8, Solar_H4 = 1.0, WeekEndDays = 9, WeekDays = 22 });
        }
    }
}
