    /*
     * Seeds the fuel price table by inserting 48 fixed EntityPCDF_FuelPrices rows through a
     * SQLite-net connection, one db.Insert call per row. The rows are inserted in the order their
     * Order values run, from 1 to 48. Each row pairs previous figures (AdditionalPrice, UnitPrice)
     * with latest figures (AdditionalPriceLatest, UnitPriceLatest) and carries emission and energy
     * factors. Its DateUpdated text goes through ParseSeedDate. The static method shares no state
     * with the rest of the partial class and needs only the connection, whose table for this
     * entity must already exist. Nothing here reads or clears stored rows, so a repeated call
     * tries to insert every row again.
     */
    using System;
using System.Linq;
using SQLite;
using DralaVio.Access.Entities;

namespace DralaVio.Access
{
    public partial class DralaVioDatabase_FillTablesSAP
    {
         #region PCDF_FuelPrices
        /// <summary>
        /// Uses the connection only for Insert, which maps each entity object to its table and runs
        /// one INSERT per call. Unless the caller wraps this in a transaction, an exception on row
        /// n leaves rows 1 to n−1 stored. Code is not in step with Order: Code 45 sits at Order 5,
        /// and Codes 2 and 8 never appear. Lookups must therefore use the column they need rather
        /// than position. The first row, Gas, is the reference that the Special Condition 18 and
        /// community gas rows copy values from.
        /// </summary>
        public static void FillPCDF_FuelPrices(ref SQLiteConnection db)
        {
            // Every DateUpdated string is written day first and read day first whatever the
            // current culture, so "05/12/2013" is 5 December.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 1,
                FuelCode = 26,
                FuelCodeOLD = 1,
                Order = 1,
                FuelCategory = "Gas",
                FuelType = "Gas",
                AdditionalPrice = 120,
                UnitPrice = 3.48,
                CO2Emissions = 0.216,
                CO2EmissionsTER = 0.216,
                PrimaryEnergyFactor = 1.22,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 3.84,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // LPG's standing charge stays at 70 in both columns, while its unit price moves from
            // 7.60 to 8.27, a rise of 0.67. Its factor set of 0.241, 1.09, 1.06 and 1.047 recurs
            // on every LPG-based row below, including community LPG at Order 33.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 3,
                FuelCode = 27,
                FuelCodeOLD = 2,
                Order = 2,
                FuelCategory = "Gas",
                FuelType = "LPG",
                AdditionalPrice = 70,
                UnitPrice = 7.60,
                CO2Emissions = 0.241,
                CO2EmissionsTER = 0.241,
                PrimaryEnergyFactor = 1.09,
                FuelFactor = 1.06,
                EFA = 1.047,
                AdditionalPriceLatest = 70,
                UnitPriceLatest = 8.27,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Bottled LPG keeps the LPG factors but has no standing charge, with 0 in both
            // columns. It has the highest gas unit price, 10.30 rising to 10.89. FuelCode and
            // FuelCodeOLD are both 3 here, one of four rows where the two codes match; the others
            // are Codes 48, 49 and 50.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 4,
                FuelCode = 3,
                FuelCodeOLD = 3,
                Order = 3,
                FuelCategory = "Gas",
                FuelType = "Bottled LPG",
                AdditionalPrice = 0,
                UnitPrice = 10.30,
                CO2Emissions = 0.241,
                CO2EmissionsTER = 0.241,
                PrimaryEnergyFactor = 1.09,
                FuelFactor = 1.06,
                EFA = 1.047,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 10.89,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // This row takes all four price values from the Gas row: 120 and 3.48 before, 116 and
            // 3.84 latest. Its emission and energy factors come from the LPG rows, so its cost
            // figures match mains gas while its CO2 and primary energy figures match LPG.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 5,
                FuelCode = 17,
                FuelCodeOLD = 9,
                Order = 4,
                FuelCategory = "Gas",
                FuelType = "LPG (subject to Special Condition 18)",
                AdditionalPrice = 120,
                UnitPrice = 3.48,
                CO2Emissions = 0.241,
                CO2EmissionsTER = 0.241,
                PrimaryEnergyFactor = 1.09,
                FuelFactor = 1.06,
                EFA = 1.047,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 3.84,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Its Order is 5 while its Code is 45; Order, not Code, follows the insertion
            // sequence. The prices copy the LPG row (70, 7.6, 70, 8.27) and the EFA is LPG's
            // 1.047. CO2 0.098, primary energy 1.1 and fuel factor 1 are its own.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 45,
                FuelCode = 51,
                FuelCodeOLD = 7,
                Order = 5,
                FuelCategory = "Gas",
                FuelType = "Biogas (including anaerobic digestion)",
                AdditionalPrice = 70,
                UnitPrice = 7.6,
                CO2Emissions = 0.098,
                CO2EmissionsTER = 0.098,
                PrimaryEnergyFactor = 1.1,
                FuelFactor = 1,
                EFA = 1.047,
                AdditionalPriceLatest = 70,
                UnitPriceLatest = 8.27,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Oil opens the Oil group at Order 6. The Mineral oil or biodiesel row at Order 9
            // repeats its values exactly: prices 0, 5.44, 0 and 5.95, CO2 0.298, primary energy
            // 1.1, fuel factor 1.17 and EFA 1.034. An edit to one of those rows does not carry to
            // the other.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 6,
                FuelCode = 28,
                FuelCodeOLD = 4,
                Order = 6,
                FuelCategory = "Oil",
                FuelType = "Oil",
                AdditionalPrice = 0,
                UnitPrice = 5.44,
                CO2Emissions = 0.298,
                CO2EmissionsTER = 0.298,
                PrimaryEnergyFactor = 1.1,
                FuelFactor = 1.17,
                EFA = 1.034,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 5.95,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // The two biodiesel rows share the prices 7.64 and 8.35 and the EFA 1.0206. They
            // differ only in CO2 (0.123 here, 0.083 for vegetable oil only) and primary energy
            // (1.06 against 1.01). FuelCodeOLD jumps to 71 here, away from the low values the
            // earlier rows use.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 7,
                FuelCode = 34,
                FuelCodeOLD = 71,
                Order = 7,
                FuelCategory = "Oil",
                FuelType = "Biodiesel from any biomass source",
                AdditionalPrice = 0,
                UnitPrice = 7.64,
                CO2Emissions = 0.123,
                CO2EmissionsTER = 0.123,
                PrimaryEnergyFactor = 1.06,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 8.35,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Code 8 is never inserted, so Codes go from 7 to 9 here. FuelCodeOLD 73 continues the
            // block from 71 to 76, which skips 72.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 9,
                FuelCode = 36,
                FuelCodeOLD = 73,
                Order = 8,
                FuelCategory = "Oil",
                FuelType = "Biodiesel from vegetable oil only",
                AdditionalPrice = 0,
                UnitPrice = 7.64,
                CO2Emissions = 0.083,
                CO2EmissionsTER = 0.083,
                PrimaryEnergyFactor = 1.01,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 8.35,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Every number matches the Oil row at Order 6. Only Code, FuelCode (37 against 28),
            // FuelCodeOLD and the name differ. The community counterpart at Order 35 uses CO2
            // 0.331 rather than 0.298, so each row keeps its own factors.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 10,
                FuelCode = 37,
                FuelCodeOLD = 74,
                Order = 9,
                FuelCategory = "Oil",
                FuelType = "Mineral oil or biodiesel",
                AdditionalPrice = 0,
                UnitPrice = 5.44,
                CO2Emissions = 0.298,
                CO2EmissionsTER = 0.298,
                PrimaryEnergyFactor = 1.1,
                FuelFactor = 1.17,
                EFA = 1.034,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 5.95,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // B30K's CO2 of 0.245 lies between biodiesel's 0.123 and mineral oil's 0.298. It takes
            // fuel factor 1 and EFA 1.0206 rather than oil's 1.17 and 1.034. Its unit price rises
            // from 6.1 to 6.67, an increase of 0.57 or about 9 percent.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 11,
                FuelCode = 18,
                FuelCodeOLD = 75,
                Order = 10,
                FuelCategory = "Oil",
                FuelType = "B30K",
                AdditionalPrice = 0,
                UnitPrice = 6.1,
                CO2Emissions = 0.245,
                CO2EmissionsTER = 0.245,
                PrimaryEnergyFactor = 1.09,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 6.67,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // This is the only row dated 21/06/2013, and its unit price of 47 is the same in both
            // the previous and latest columns.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 12,
                FuelCode = 19,
                FuelCodeOLD = 76,
                Order = 11,
                FuelCategory = "Oil",
                FuelType = "Bioethanol from any biomass source",
                AdditionalPrice = 0,
                UnitPrice = 47,
                CO2Emissions = 0.14,
                CO2EmissionsTER = 0.14,
                PrimaryEnergyFactor = 1.08,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 47,
                DateUpdated = ParseSeedDate("21/06/2013 14:36:00")
            });
            // Solid fuels start at Order 12. House coal and the two anthracite rows share CO2
            // 0.394, primary energy 1 and fuel factor 1.35. House coal's EFA is 1.0344, against
            // 1.0032 for anthracite.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 13,
                FuelCode = 33,
                FuelCodeOLD = 11,
                Order = 12,
                FuelCategory = "Solid Fuel",
                FuelType = "House coal",
                AdditionalPrice = 0,
                UnitPrice = 3.67,
                CO2Emissions = 0.394,
                CO2EmissionsTER = 0.394,
                PrimaryEnergyFactor = 1,
                FuelFactor = 1.35,
                EFA = 1.0344,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 3.78,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // FuelCode 5 and FuelCodeOLD 15 are shared with the anthracite grains row that
            // follows. A query on FuelCode = 5 therefore matches both nuts and grains, and only
            // Code 14 or 15 tells them apart.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 14,
                FuelCode = 5,
                FuelCodeOLD = 15,
                Order = 13,
                FuelCategory = "Solid Fuel",
                FuelType = "Anthracite nuts",
                AdditionalPrice = 0,
                UnitPrice = 3.64,
                CO2Emissions = 0.394,
                CO2EmissionsTER = 0.394,
                PrimaryEnergyFactor = 1,
                FuelFactor = 1.35,
                EFA = 1.0032,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 3.85,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Every numeric column here equals the nuts row; only Code, Order and FuelType differ.
            // An edit to one row's prices or factors leaves the other unchanged.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 15,
                FuelCode = 5,
                FuelCodeOLD = 15,
                Order = 14,
                FuelCategory = "Solid Fuel",
                FuelType = "Anthracite grains",
                AdditionalPrice = 0,
                UnitPrice = 3.64,
                CO2Emissions = 0.394,
                CO2EmissionsTER = 0.394,
                PrimaryEnergyFactor = 1,
                FuelFactor = 1.35,
                EFA = 1.0032,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 3.85,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Smokeless fuel has the highest solid-fuel CO2, 0.433. Its EFA of 0.8852 is the only
            // nonzero EFA below 1 in the table; every other row lies between 1.0032 and 1.2251 or
            // is 0.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 16,
                FuelCode = 15,
                FuelCodeOLD = 12,
                Order = 15,
                FuelCategory = "Solid Fuel",
                FuelType = "Smokeless fuel",
                AdditionalPrice = 0,
                UnitPrice = 4.61,
                CO2Emissions = 0.433,
                CO2EmissionsTER = 0.433,
                PrimaryEnergyFactor = 1.21,
                FuelFactor = 1.35,
                EFA = 0.8852,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 4.78,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Wood logs carry the DateUpdated stamp 10/12/2013 16:52, used by no other row; most
            // rows share 05/12/2013 12:44. Its CO2 of 0.019 is far below the 0.394 of the mineral
            // solid fuels.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 17,
                FuelCode = 6,
                FuelCodeOLD = 20,
                Order = 16,
                FuelCategory = "Solid Fuel",
                FuelType = "Wood logs",
                AdditionalPrice = 0,
                UnitPrice = 4.23,
                CO2Emissions = 0.019,
                CO2EmissionsTER = 0.019,
                PrimaryEnergyFactor = 1.04,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 4.65,
                DateUpdated = ParseSeedDate("10/12/2013 16:52:00")
            });
            // The two wood pellet rows share CO2 0.039 and primary energy 1.26 but not prices.
            // Secondary heating costs 5.81 rising to 6.02, and main heating 5.26 rising to 5.45.
            // The secondary row is dearer by 0.55 before and 0.57 latest.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 18,
                FuelCode = 16,
                FuelCodeOLD = 22,
                Order = 17,
                FuelCategory = "Solid Fuel",
                FuelType = "Wood pellets (secondary heating)",
                AdditionalPrice = 0,
                UnitPrice = 5.81,
                CO2Emissions = 0.039,
                CO2EmissionsTER = 0.039,
                PrimaryEnergyFactor = 1.26,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 6.02,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // FuelCode 7 and FuelCodeOLD 23 separate this row from the secondary pellet row at
            // Order 17, which uses 16 and 22. The two pellet uses are distinct in both code
            // columns.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 19,
                FuelCode = 7,
                FuelCodeOLD = 23,
                Order = 18,
                FuelCategory = "Solid Fuel",
                FuelType = "Wood pellets (main heating)",
                AdditionalPrice = 0,
                UnitPrice = 5.26,
                CO2Emissions = 0.039,
                CO2EmissionsTER = 0.039,
                PrimaryEnergyFactor = 1.26,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 5.45,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Wood chips have the lowest solid-fuel unit price, 3.07 rising to 3.17. Their CO2 of
            // 0.016 is the lowest nonzero CO2 in the table.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 20,
                FuelCode = 8,
                FuelCodeOLD = 21,
                Order = 19,
                FuelCategory = "Solid Fuel",
                FuelType = "Wood chips",
                AdditionalPrice = 0,
                UnitPrice = 3.07,
                CO2Emissions = 0.016,
                CO2EmissionsTER = 0.016,
                PrimaryEnergyFactor = 1.12,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 3.17,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Dual fuel's CO2 of 0.226 sits between house coal's 0.394 and wood logs' 0.019. Its
            // unit price goes from 3.99 to 4.12.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 21,
                FuelCode = 9,
                FuelCodeOLD = 10,
                Order = 20,
                FuelCategory = "Solid Fuel",
                FuelType = "Dual fuel (mineral and wood)",
                AdditionalPrice = 0,
                UnitPrice = 3.99,
                CO2Emissions = 0.226,
                CO2EmissionsTER = 0.226,
                PrimaryEnergyFactor = 1.02,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 4.12,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // All 11 Electricity rows, Orders 21 to 31, share FuelCode 29, so FuelCode cannot tell
            // tariffs apart. FuelCodeOLD, unique within the block and running from 30 to 40, does,
            // as does Code. The standing charge here rises from 54 to 57, one of three rises in
            // the table along with the 18-hour on-peak and 24-hour tariffs.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 22,
                FuelCode = 29,
                FuelCodeOLD = 30,
                Order = 21,
                FuelCategory = "Electricity",
                FuelType = "Electricity (standard tariff)",
                AdditionalPrice = 54,
                UnitPrice = 13.19,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 1.55,
                EFA = 1.2251,
                AdditionalPriceLatest = 57,
                UnitPriceLatest = 14.02,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Each time-of-use tariff is split into an on-peak row holding the standing charge and
            // an off-peak row with 0 in both standing charge columns. Here the standing charge
            // falls from 24 to 20 while the unit price rises from 15.29 to 16.46.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 23,
                FuelCode = 29,
                FuelCodeOLD = 32,
                Order = 22,
                FuelCategory = "Electricity",
                FuelType = "Electricity (7-hour on-peak)",
                AdditionalPrice = 24,
                UnitPrice = 15.29,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 1.55,
                EFA = 1.2251,
                AdditionalPriceLatest = 20,
                UnitPriceLatest = 16.46,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Off-peak energy costs 5.50 rising to 6.00, against 15.29 and 16.46 on-peak. The
            // on-peak rate is a little under three times the off-peak one: 16.46 / 6.00 ≈ 2.74.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 24,
                FuelCode = 29,
                FuelCodeOLD = 31,
                Order = 23,
                FuelCategory = "Electricity",
                FuelType = "Electricity (7-hour off-peak)",
                AdditionalPrice = 0,
                UnitPrice = 5.50,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 1.55,
                EFA = 1.2251,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 6.00,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // The 10-hour pair follows the same layout, with a standing charge of 23 falling to 19
            // and a unit price of 14.68 rising to 15.81. Its FuelCodeOLD of 34 precedes the
            // off-peak row's 33 in insertion order, so old codes do not rise with Order.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 25,
                FuelCode = 29,
                FuelCodeOLD = 34,
                Order = 24,
                FuelCategory = "Electricity",
                FuelType = "Electricity (10-hour on-peak)",
                AdditionalPrice = 23,
                UnitPrice = 14.68,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 1.55,
                EFA = 1.2251,
                AdditionalPriceLatest = 19,
                UnitPriceLatest = 15.81,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // The unit price here is 7.50 rising to 8.18. The gap to the on-peak rate, 7.18 before
            // and 7.63 latest, is narrower than the 7-hour tariff's gaps of 9.79 and 10.46.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 26,
                FuelCode = 29,
                FuelCodeOLD = 33,
                Order = 25,
                FuelCategory = "Electricity",
                FuelType = "Electricity (10-hour off-peak)",
                AdditionalPrice = 0,
                UnitPrice = 7.50,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 1.55,
                EFA = 1.2251,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 8.18,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Codes 46 and 47 sit in the middle of the electricity block at Orders 26 and 27. The
            // standing charge rises sharply, from 40 to 53, while the unit price barely moves,
            // from 13.67 to 13.73. The 7-hour and 10-hour on-peak standing charges fall instead.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 46,
                FuelCode = 29,
                FuelCodeOLD = 38,
                Order = 26,
                FuelCategory = "Electricity",
                FuelType = "Electricity (18-hour on-peak)",
                AdditionalPrice = 40,
                UnitPrice = 13.67,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 1.55,
                EFA = 1.2251,
                AdditionalPriceLatest = 53,
                UnitPriceLatest = 13.73,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // The unit price is 7.41 rising to 7.94. The factor set of 0.519 CO2, 3.07 primary
            // energy, 1.55 fuel factor and 1.2251 EFA is the same on every Electricity row from
            // Order 21 to 28. It appears again on the displaced-from-grid row at Order 30.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 47,
                FuelCode = 29,
                FuelCodeOLD = 40,
                Order = 27,
                FuelCategory = "Electricity",
                FuelType = "Electricity (18-hour off-peak)",
                AdditionalPrice = 0,
                UnitPrice = 7.41,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 1.55,
                EFA = 1.2251,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 7.94,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // The 24-hour heating tariff has a single row carrying both a standing charge (70
            // rising to 74) and a low unit rate (6.61 rising to 7.05). The time-of-use tariffs
            // above are split into on-peak and off-peak rows instead.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 27,
                FuelCode = 29,
                FuelCodeOLD = 35,
                Order = 28,
                FuelCategory = "Electricity",
                FuelType = "Electricity (24 hour heating tariff)",
                AdditionalPrice = 70,
                UnitPrice = 6.61,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 1.55,
                EFA = 1.2251,
                AdditionalPriceLatest = 74,
                UnitPriceLatest = 7.05,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // This row repeats the standard tariff's unit prices, 13.19 and 14.02, and keeps CO2
            // 0.519 and primary energy 3.07. FuelFactor and EFA are 0, so any value multiplied by
            // either factor comes out 0 for this row.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 28,
                FuelCode = 29,
                FuelCodeOLD = 36,
                Order = 29,
                FuelCategory = "Electricity",
                FuelType = "Electricity (sold to grid)",
                AdditionalPrice = 0,
                UnitPrice = 13.19,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 0,
                EFA = 0,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 14.02,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // All four price columns are 0 here, but the full electricity factors are kept, the
            // reverse of the sold-to-grid row above. This is one of three rows stamped 17/05/2010
            // 00:00; the other two are the CHP electricity rows at the end.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 29,
                FuelCode = 29,
                FuelCodeOLD = 37,
                Order = 30,
                FuelCategory = "Electricity",
                FuelType = "Electricity (displaced from grid)",
                AdditionalPrice = 0,
                UnitPrice = 0,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 1.55,
                EFA = 1.2251,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 0,
                DateUpdated = ParseSeedDate("17/05/2010 00:00:00")
            });
            // Every numeric value after Order is 0. DateUpdated is assigned null rather than a
            // parsed string, the only row without a date, so the property must accept null and
            // anything reading it must allow for that.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 30,
                FuelCode = 29,
                FuelCodeOLD = 39,
                Order = 31,
                FuelCategory = "Electricity",
                FuelType = "Electricity (unspecified tariff)",
                AdditionalPrice = 0,
                UnitPrice = 0,
                CO2Emissions = 0,
                CO2EmissionsTER = 0,
                PrimaryEnergyFactor = 0,
                FuelFactor = 0,
                EFA = 0,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 0,
                DateUpdated = null
            });
            // Community rows from Order 32 to 48 carry a standing charge of 120 falling to 116,
            // except the two CHP electricity rows at the end, which have 0. Boiler rows share the
            // unit price 4.24 rising to 4.68 whatever the fuel, while the factors follow the fuel.
            // This row's 0.216, 1.22, 1 and 1.0206 match the individual Gas row.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 31,
                FuelCode = 20,
                FuelCodeOLD = 51,
                Order = 32,
                FuelCategory = "Community",
                FuelType = "Community scheme - boilers (Gas)",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.216,
                CO2EmissionsTER = 0.216,
                PrimaryEnergyFactor = 1.22,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // The LPG factors from Orders 2 to 4 carry over here. The price is the community 4.24
            // and 4.68, not LPG's 7.60 and 8.27.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 32,
                FuelCode = 21,
                FuelCodeOLD = 52,
                Order = 33,
                FuelCategory = "Community",
                FuelType = "Community scheme - boilers (LPG)",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.241,
                CO2EmissionsTER = 0.241,
                PrimaryEnergyFactor = 1.09,
                FuelFactor = 1.06,
                EFA = 1.047,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Community oil uses CO2 0.331 where the individual Oil row uses 0.298. Primary energy
            // 1.1, fuel factor 1.17 and EFA 1.034 are the same as that row.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 33,
                FuelCode = 22,
                FuelCodeOLD = 53,
                Order = 34,
                FuelCategory = "Community",
                FuelType = "Community scheme - boilers (Oil)",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.331,
                CO2EmissionsTER = 0.331,
                PrimaryEnergyFactor = 1.1,
                FuelFactor = 1.17,
                EFA = 1.034,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Codes 48, 49 and 50 sit at Orders 35 to 37, between Codes 33 and 34, and their
            // FuelCode equals their FuelCodeOLD (56, 57, 58). Every number in this row is
            // identical to the community oil row above.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 48,
                FuelCode = 56,
                FuelCodeOLD = 56,
                Order = 35,
                FuelCategory = "Community",
                FuelType = "Community scheme - boilers (mineral oil or biodiesel)",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.331,
                CO2EmissionsTER = 0.331,
                PrimaryEnergyFactor = 1.1,
                FuelFactor = 1.17,
                EFA = 1.034,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // The community biodiesel rows keep the CO2 and primary energy of their individual
            // counterparts, 0.123 and 1.06 here. They use EFA 1.034 where the individual biodiesel
            // rows use 1.0206.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 49,
                FuelCode = 57,
                FuelCodeOLD = 57,
                Order = 36,
                FuelCategory = "Community",
                FuelType = "Community scheme - boilers (biodiesel from any biomass source)",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.123,
                CO2EmissionsTER = 0.123,
                PrimaryEnergyFactor = 1.06,
                FuelFactor = 1,
                EFA = 1.034,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // This row has the same layout as the one above, with the vegetable-oil figures 0.083
            // and 1.01. The two rows differ only in those values, their codes and FuelType.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 50,
                FuelCode = 58,
                FuelCodeOLD = 58,
                Order = 37,
                FuelCategory = "Community",
                FuelType = "Community scheme - boilers (biodiesel from vegetable oil only)",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.083,
                CO2EmissionsTER = 0.083,
                PrimaryEnergyFactor = 1.01,
                FuelFactor = 1,
                EFA = 1.034,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // B30D appears only among the community rows. Its CO2 is 0.269, against 0.245 for the
            // individual B30K row at Order 10. Its other factors, 1.09, 1 and 1.0206, match that
            // row.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 34,
                FuelCode = 23,
                FuelCodeOLD = 55,
                Order = 38,
                FuelCategory = "Community",
                FuelType = "Community scheme - boilers (B30D)",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.269,
                CO2EmissionsTER = 0.269,
                PrimaryEnergyFactor = 1.09,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Community coal uses CO2 0.38, slightly below house coal's 0.394. Primary energy 1,
            // fuel factor 1.35 and EFA 1.0344 are house coal's.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 35,
                FuelCode = 24,
                FuelCodeOLD = 54,
                Order = 39,
                FuelCategory = "Community",
                FuelType = "Community scheme - boilers (Coal)",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.38,
                CO2EmissionsTER = 0.38,
                PrimaryEnergyFactor = 1,
                FuelFactor = 1.35,
                EFA = 1.0344,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // The community heat pump takes the full electricity factor set: 0.519, 3.07, 1.55 and
            // 1.2251. It uses the community price of 4.24 and 4.68 with the 120/116 standing
            // charge. Its FuelCode 25 is shared with the two CHP electricity rows at Orders 47 and
            // 48.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 36,
                FuelCode = 25,
                FuelCodeOLD = 41,
                Order = 40,
                FuelCategory = "Community",
                FuelType = "Community scheme - electric heat pump",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 1.55,
                EFA = 1.2251,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Waste combustion has CO2 0.047 and a primary energy factor of 1.23, the highest
            // among the community boiler rows.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 37,
                FuelCode = 30,
                FuelCodeOLD = 42,
                Order = 41,
                FuelCategory = "Community",
                FuelType = "Community scheme - boilers (waste combustion)",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.047,
                CO2EmissionsTER = 0.047,
                PrimaryEnergyFactor = 1.23,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Community biomass takes CO2 0.031 and primary energy 1.01. Unlike the individual
            // wood rows, it is priced at the shared community rate rather than per fuel.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 38,
                FuelCode = 31,
                FuelCodeOLD = 43,
                Order = 42,
                FuelCategory = "Community",
                FuelType = "Community scheme - boilers (Biomass)",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.031,
                CO2EmissionsTER = 0.031,
                PrimaryEnergyFactor = 1.01,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Community biogas repeats the individual Biogas row's CO2 of 0.098 and primary energy
            // of 1.1. It uses EFA 1.0206 where that row uses 1.047. It is the last row at the 4.24
            // rate.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 39,
                FuelCode = 32,
                FuelCodeOLD = 44,
                Order = 43,
                FuelCategory = "Community",
                FuelType = "Community scheme - boilers (Biogas)",
                AdditionalPrice = 120,
                UnitPrice = 4.24,
                CO2Emissions = 0.098,
                CO2EmissionsTER = 0.098,
                PrimaryEnergyFactor = 1.1,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 4.68,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // The three heat-source rows from Order 44 to 46 all set FuelCode to 0, so FuelCode 0
            // matches all three, and only Code or FuelCodeOLD (45, 46, 48) tells them apart. They
            // share the lower community unit price of 2.97 rising to 3.28, an increase of 0.31.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 40,
                FuelCode = 0,
                FuelCodeOLD = 45,
                Order = 44,
                FuelCategory = "Community",
                FuelType = "Waste heat from power stations",
                AdditionalPrice = 120,
                UnitPrice = 2.97,
                CO2Emissions = 0.058,
                CO2EmissionsTER = 0.058,
                PrimaryEnergyFactor = 1.34,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 3.28,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Geothermal shares CO2 0.041 and primary energy 1.24 with the Heat from CHP row
            // below. Waste heat above uses 0.058 and 1.34.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 41,
                FuelCode = 0,
                FuelCodeOLD = 46,
                Order = 45,
                FuelCategory = "Community",
                FuelType = "Geothermal heat source",
                AdditionalPrice = 120,
                UnitPrice = 2.97,
                CO2Emissions = 0.041,
                CO2EmissionsTER = 0.041,
                PrimaryEnergyFactor = 1.24,
                FuelFactor = 1,
                EFA = 1.0206,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 3.28,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // Heat from CHP matches geothermal in every price and emission value. FuelFactor and
            // EFA are 0, as on the sold-to-grid row, so any value multiplied by either factor is 0
            // for this row.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 42,
                FuelCode = 0,
                FuelCodeOLD = 48,
                Order = 46,
                FuelCategory = "Community",
                FuelType = "Heat from CHP",
                AdditionalPrice = 120,
                UnitPrice = 2.97,
                CO2Emissions = 0.041,
                CO2EmissionsTER = 0.041,
                PrimaryEnergyFactor = 1.24,
                FuelFactor = 0,
                EFA = 0,
                AdditionalPriceLatest = 116,
                UnitPriceLatest = 3.28,
                DateUpdated = ParseSeedDate("05/12/2013 12:44:00")
            });
            // The last two rows are electricity entries in the Community category. All four price
            // columns are 0, CO2 0.519 and primary energy 3.07 are kept, and FuelFactor and EFA
            // are 0. They share the 17/05/2010 date with the displaced-from-grid row and are the
            // only Community rows without the 120 standing charge.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 43,
                FuelCode = 25,
                FuelCodeOLD = 49,
                Order = 47,
                FuelCategory = "Community",
                FuelType = "Electricity generated by CHP",
                AdditionalPrice = 0,
                UnitPrice = 0,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 0,
                EFA = 0,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 0,
                DateUpdated = ParseSeedDate("17/05/2010 00:00:00")
            });
            // This row is identical to the one above except for Code 44, Order 48, FuelCodeOLD 50
            // and FuelType. It is the final insert, after which the method returns without writing
            // anything else.
            db.Insert(new EntityPCDF_FuelPrices()
            {
                Code = 44,
                FuelCode = 25,
                FuelCodeOLD = 50,
                Order = 48,
                FuelCategory = "Community",
                FuelType = "Electricity for pumping in distribution network",
                AdditionalPrice = 0,
                UnitPrice = 0,
                CO2Emissions = 0.519,
                CO2EmissionsTER = 0.519,
                PrimaryEnergyFactor = 3.07,
                FuelFactor = 0,
                EFA = 0,
                AdditionalPriceLatest = 0,
                UnitPriceLatest = 0,
                DateUpdated = ParseSeedDate("17/05/2010 00:00:00")
            });
        }
        #endregion
    }
}
