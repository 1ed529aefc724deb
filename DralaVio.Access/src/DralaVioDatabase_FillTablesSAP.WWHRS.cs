/*
 * Seeds the EntityPCDF_WWHRS table of a SQLite database with a fixed list of product records.
 * FillPCDF_WWHRS makes one Insert call per record on the connection the caller passes in. Most
 * rows, 100 of the 110, describe instantaneous units. The other ten are storage units, with Type
 * 'Storage', SystemType 'Not Applicable', a 'Combined' or 'Separate' StorageType, and non-zero
 * volumes and Electricity. Status is 'Actual' for most rows, 'Illustrative' for the 695xxx rows,
 * and 'Under Investigation' or 'INVALID' for 491121 and 491122. The only other member used is
 * ParseSeedDate, called once per row to produce the DateUpdated value; the method opens no
 * transaction of its own, so the table must already exist and an exception part way leaves the
 * earlier rows in place unless the caller has a transaction open.
 */
using System;
using SQLite;
using DralaVio.Access.Entities;

namespace DralaVio.Access
{
    public partial class DralaVioDatabase_FillTablesSAP
    {
        /// <summary>
        /// Each of the 110 rows is built as a new entity with the same 20 properties set, and is
        /// handed straight to Insert, so no object is shared between rows. sqlite-net's Insert
        /// issues a plain INSERT per call and checks nothing beforehand. Running this method on a
        /// table that already holds these rows therefore either adds a second copy or stops with an
        /// exception, depending on the table's own key constraints. FirstYearOfManufacture and
        /// LastYearOfManufacture are text in every row, and the latter is 'current' throughout, so
        /// neither can be read as a number without handling that word.
        /// </summary>
        public static void FillPCDF_WWHRS(ref SQLiteConnection db)
        {
            // Every DateUpdated text in this method is day/month/year, and is read that way
            // whatever the current culture. This
            // row also sets the pattern every instantaneous row follows: StorageType "Not
            // Applicable", Fraction 0.766, and zero for TestVolume, LowVolume, HighVolume and
            // Electricity. Efficiency is on a 0 to 100 scale (16.2 to 69.3 across the method),
            // while Factor stays between 0.862 and 1.0 and Fraction between 0.766 and 1.0. Reading
            // 37.6 on the same scale as 0.979 would be out by a factor of 100.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80001,
                ManufacturerCode = 20064,
                Status = "Actual",
                DateUpdated = ParseSeedDate("23/10/2013 00:00:00"),
                OriginalManufacturer = "Hei-tech b.v.",
                Brand = "Shower-save",
                Model = "Recoh-tray RT1",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 37.6,
                Factor = 0.979,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Row 80002 keeps 80001's manufacturer 20064, its System A pairing and its
            // DateUpdated; only ProductCode, Model and Efficiency change. Efficiency rises from
            // 37.6 to 51.8 while Factor stays at 0.979, so Factor is not computed from Efficiency
            // anywhere here, and each column has to be edited on its own. The text 23/10/2013 has
            // a first field above 12, like 15/05, 17/07 and 15/04 later on, so it cannot be read
            // month-first at all, whereas 01/05/2013 and 04/09/2014 are valid either way round.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80002,
                ManufacturerCode = 20064,
                Status = "Actual",
                DateUpdated = ParseSeedDate("23/10/2013 00:00:00"),
                OriginalManufacturer = "Hei-tech b.v.",
                Brand = "Shower-save",
                Model = "Recoh-vert RV2",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 51.8,
                Factor = 0.979,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Rows 80003 to 80005 hold one Model in three Versions. Across the whole method,
            // System A always carries SystemType 'Shower and Combi Boiler/HWS', System B 'Shower
            // Only' and System C 'Combi Boiler/HWS Only'. A new version row has to keep that
            // pairing to stay consistent with the rest. Factor 0.973 here is lower than the 0.979
            // of the two rows above, even though Efficiency is higher at 61.2.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80003,
                ManufacturerCode = 20064,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Hei-tech b.v.",
                Brand = "Shower-save",
                Model = "Recoh-vert RV3",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 61.2,
                Factor = 0.973,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // System B of the model in 80003 has Efficiency 48.2 against A's 61.2, about 0.788 of
            // it (48.2 / 61.2). In every A/B/C triple in this method, B has the lowest Efficiency
            // of the three. In every triple whose Status is 'Actual', B also has the lowest
            // Factor, here 0.961 against A's 0.973.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80004,
                ManufacturerCode = 20064,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Hei-tech b.v.",
                Brand = "Shower-save",
                Model = "Recoh-vert RV3",
                Version = "System B",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 48.2,
                Factor = 0.961,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // System C of the same model falls between A and B on both columns: Efficiency 52.4
            // (about 0.856 of A's 61.2) and Factor 0.965. That order, A above C above B, holds for
            // Efficiency in all eleven triples here and for Factor in the ten 'Actual' triples.
            // The 'Illustrative' triple 695001 to 695003 reverses it for Factor.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80005,
                ManufacturerCode = 20064,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Hei-tech b.v.",
                Brand = "Shower-save",
                Model = "Recoh-vert RV3",
                Version = "System C",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Combi Boiler/HWS Only",
                StorageType = "Not Applicable",
                Efficiency = 52.4,
                Factor = 0.965,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Manufacturer 20014 starts here with two System A rows, 80006 and 80007. Their B and
            // C versions are not next to them but at 80086 to 80089, after other manufacturers'
            // rows. A model's versions are therefore found by matching Model and Version, not by a
            // fixed step in ProductCode. Factor = 0.96, written with two decimals, is the same
            // double as 0.960.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80006,
                ManufacturerCode = 20014,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "ITHO UK Ltd",
                Brand = "ITHO",
                Model = "SHRU 50",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 43.1,
                Factor = 0.96,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Second System A row for manufacturer 20014, with Efficiency 56.8 against 43.1 for
            // 80006 and Factor 0.974 against 0.96. Its B and C versions are 80087 and 80089,
            // interleaved with 80006's at 80086 and 80088. The code step from a System A row to
            // its B row is 80 here, but 5 for manufacturer 20075 and 1 for 20064.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80007,
                ManufacturerCode = 20014,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "ITHO UK Ltd",
                Brand = "ITHO",
                Model = "SHRU 60",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 56.8,
                Factor = 0.974,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Rows 80008 to 80070 form the largest block: 63 consecutive System A rows for
            // manufacturer 20063, and the only rows with FirstYearOfManufacture '2011'. The block
            // splits by Model prefix into five runs of 13, 13, 14, 9 and 14 rows. Within each run
            // Efficiency starts low and ends high; this first run, 80008 to 80020, opens at 19.4
            // with Factor 0.934.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80008,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-24",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 19.4,
                Factor = 0.934,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency = 26 is an integer literal. Other rows assign values such as 37.6 to the
            // same property, so it holds a floating type and stores this as 26.0. In the run 80008
            // to 80020, Efficiency rises at every row, from 19.4 up to 60.9. Factor instead goes
            // up from 0.934 to 0.939 here and then falls overall to 0.912.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80009,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-30",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 26,
                Factor = 0.939,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency rises from 26 to 29.4 while Factor drops from 0.939 to 0.937, a worked
            // case of the two columns moving apart. Every row sets each column as a literal and
            // nothing else in the method reads it, so correcting one figure means editing only
            // that row.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80010,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-36",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 29.4,
                Factor = 0.937,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 34.3 with Factor 0.937, the same Factor as 80010. Equal Factors are
            // common in this block, and equal Efficiencies occur across manufacturers, so neither
            // column tells rows apart. ProductCode is the only column whose value differs in every
            // row of the method.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80011,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-42",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 34.3,
                Factor = 0.937,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 34.4 is only 0.1 above 80011's 34.3, the smallest step in this run, and
            // Factor drops to 0.931. Throughout the method Efficiency is written with at most one
            // decimal and Factor with at most three, and this code stores each as written without
            // rounding.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80012,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-48",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 34.4,
                Factor = 0.931,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 38.6 with Factor 0.931, unchanged from 80012. The same Efficiency 38.6
            // returns at 80076 for manufacturer 20075, there with SystemType 'Shower Only' and
            // Factor 0.963. A lookup by Efficiency alone can therefore match rows of different
            // manufacturers.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80013,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-54",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 38.6,
                Factor = 0.931,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Seventh of the thirteen rows in 80008 to 80020, with Efficiency 43.8 and Factor
            // 0.933. Factor rises by 0.002 from 80013 while Efficiency rises by 5.2. This is one
            // of only two places in the run, with 80009, where Factor goes up from the row before.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80014,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-60",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 43.8,
                Factor = 0.933,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 45.3 with Factor 0.931, the third row in this run at that Factor, after
            // 80012 and 80013. From here to the end of the run, the Efficiency steps are 4.8, 2.7,
            // 5.0, 2.4 and 0.7, so the gains shrink unevenly towards the end.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80015,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-66",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 45.3,
                Factor = 0.931,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 50.1 and Factor 0.929. From this row to the end of the run, Factor only
            // falls (0.929, 0.925, 0.922, 0.917, 0.912) while Efficiency keeps rising. These last
            // five rows are the part of the run where the two columns move in opposite directions
            // at every row.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80016,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-72",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 50.1,
                Factor = 0.929,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 52.8, a step of 2.7 above 80016, with Factor 0.925. Factor 0.925 alone
            // also appears at 80028 and 80039 in the next two runs, where it sits beside other
            // Efficiencies.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80017,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-84",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 52.8,
                Factor = 0.925,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 57.8, a step of 5.0 from 80017, with Factor 0.922. The same Factor 0.922
            // is used in the storage test rows 491101 and 491102, so Factor values are shared
            // between 'Instantaneous' and 'Storage' rows.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80018,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-96",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 57.8,
                Factor = 0.922,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 60.2 with Factor 0.917, which is 0.005 below 80018's. The same Factor is
            // used at 80030 in the next run, where Efficiency is 58, so equal Factors do not imply
            // equal Efficiencies.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80019,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-108",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 60.2,
                Factor = 0.917,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Last row of the first run: Efficiency 60.9, only 0.7 above 80019, and Factor 0.912,
            // the run's lowest. Across 80008 to 80020, Efficiency spans 41.5 points (19.4 to 60.9)
            // while Factor spans 0.027 (0.912 to 0.939).
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80020,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R2-120",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 60.9,
                Factor = 0.912,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // The second run, 80021 to 80033, also has 13 rows. Efficiency = 25 is an integer
            // literal stored as 25.0. Position for position, this run's Efficiency is higher than
            // the first run's: 25 against 19.4 here, and 64.6 against 60.9 at the last row.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80021,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-24",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 25,
                Factor = 0.939,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 30.4 with Factor 0.937. The matching second row of the previous run,
            // 80009, had 26 and 0.939, so the higher Efficiency here comes with a slightly lower
            // Factor.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80022,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-30",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 30.4,
                Factor = 0.937,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 35.3 with Factor 0.938, which is above 80022's 0.937 even as Efficiency
            // rises. Within a run, Factor therefore does not simply fall row by row.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80023,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-36",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 35.3,
                Factor = 0.938,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 39.6 with Factor 0.936, a step of 4.3 from 80023. This run's Efficiency
            // steps range from 0 at its last row up to 5.4 between 80021 and 80022.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80024,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-42",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 39.6,
                Factor = 0.936,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 44.5 with Factor 0.936, the same Factor as 80024. This value is 10.1
            // above the first run's fifth row (80012, 34.4), the widest gap between those two runs
            // at any position.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80025,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-48",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 44.5,
                Factor = 0.936,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 46.3, only 1.8 above 80025, with Factor 0.929, a drop of 0.007. Factor
            // 0.929 was also the value of 80016 in the first run, where Efficiency is 50.1.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80026,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-54",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 46.3,
                Factor = 0.929,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Factor = 0.93 is written with two decimals and equals 0.930, a little above 80026's
            // 0.929, while Efficiency rises to 50.9. With 80023 and 80029, this is one of three
            // rows in the run where Factor rises from the row before.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80027,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-60",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 50.9,
                Factor = 0.93,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 52.2 with Factor 0.925, down 0.005 from 80027. The Efficiency step here
            // is 1.3, the smallest non-zero step in this run.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80028,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-66",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 52.2,
                Factor = 0.925,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 55.8 with Factor 0.926, which is 0.001 above 80028. This is the last row
            // of the run where Factor rises; from 80030 on, it falls at every row down to 0.9.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80029,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-72",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 55.8,
                Factor = 0.926,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency = 58 is an integer literal stored as 58.0. Factor 0.917 is 0.009 below
            // 80029's 0.926, the largest single fall in this run's Factor.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80030,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-84",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 58,
                Factor = 0.917,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 63.1 with Factor 0.913. Efficiency 63.1 is also used at 80056 in the
            // fourth run, where Factor is 0.88, another case of equal Efficiency with a different
            // Factor.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80031,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-96",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 63.1,
                Factor = 0.913,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 64.6 and Factor 0.907, a fall of 0.006 from 80031. The next row repeats
            // this Efficiency exactly.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80032,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-108",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 64.6,
                Factor = 0.907,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // The last row of the second run keeps Efficiency at 64.6, equal to 80032, so this run
            // never decreases but is not strictly rising. A sort by Efficiency alone leaves 80032
            // and 80033 tied. Factor = 0.9 is written with one decimal, equals 0.900 and is the
            // run's lowest.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80033,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R3-120",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 64.6,
                Factor = 0.9,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // The third run, 80034 to 80047, has 14 rows against 13 in each earlier run, so its
            // positions do not line up one to one with theirs. Efficiency 19.3 is the lowest of
            // the whole 20063 block, 0.1 below 80008's 19.4, and Factor is 0.931.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80034,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-18",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 19.3,
                Factor = 0.931,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 28.8 is a step of 9.5 from 80034, the largest in this run, and Factor
            // rises to 0.934.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80035,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-24",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 28.8,
                Factor = 0.934,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 37.8 with Factor 0.934, unchanged from 80035. The same Efficiency 37.8 is
            // used at 80085 for a System C row of manufacturer 20075, where Factor is 0.961.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80036,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-30",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 37.8,
                Factor = 0.934,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 39.5, only 1.7 above 80036, with Factor 0.928, a fall of 0.006.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80037,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-36",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 39.5,
                Factor = 0.928,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency = 43 is an integer literal stored as 43.0, with Factor 0.924. From this
            // fifth row of the run, the Efficiency steps are 6.8, 2.3, 3.4, 1.4, 3.1, 3.7, 2.1,
            // 0.6 and 2.9.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80038,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-42",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 43,
                Factor = 0.924,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 49.8 with Factor 0.925, up 0.001 from 80038. After this row, Factor falls
            // at every row of the run down to 0.882.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80039,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-48",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 49.8,
                Factor = 0.925,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 52.1 and Factor 0.921, 0.004 below 80039. This Efficiency is 0.1 from
            // 80028's 52.2 in the previous run, where Factor is 0.925.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80040,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-54",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 52.1,
                Factor = 0.921,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 55.5 with Factor 0.918. The same Efficiency reappears at 80065 in the
            // fifth run with Factor 0.882, which is 0.036 lower.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80041,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-60",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 55.5,
                Factor = 0.918,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 56.9 with Factor 0.914. The value 56.9 also appears at 80067, the one row
            // in the fifth run whose Efficiency is below the row before it.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80042,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-66",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 56.9,
                Factor = 0.914,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency = 60 is an integer literal stored as 60.0. Factor 0.908 is a fall of
            // 0.006 from 80042.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80043,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-72",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 60,
                Factor = 0.908,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 63.7 with Factor 0.905, the last Factor at or above 0.9 in this run. The
            // three rows after it fall to 0.897, 0.888 and 0.882.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80044,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-84",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 63.7,
                Factor = 0.905,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 65.8 with Factor 0.897, the first value below 0.9 in the third run. From
            // here to 80047, Factor drops by 0.015 while Efficiency rises by 3.5.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80045,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-96",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 65.8,
                Factor = 0.897,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 66.4, only 0.6 above 80045 and the run's smallest step, with Factor
            // 0.888, a fall of 0.009.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80046,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-108",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 66.4,
                Factor = 0.888,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // This last row of the third run holds the highest Efficiency in the method, 69.3,
            // paired with Factor 0.882. Across 80034 to 80047, Efficiency spans 50.0 points (19.3
            // to 69.3), the widest span of the five runs.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80047,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "R4-120",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 69.3,
                Factor = 0.882,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // The fourth run, 80048 to 80056, has only 9 rows. Every Factor in it lies between
            // 0.880 and 0.907, below all Factors in the first run, whose lowest is 0.912.
            // Efficiency starts at 21.8 here with Factor 0.903.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80048,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C3-30",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 21.8,
                Factor = 0.903,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 28.2 with Factor 0.907, the highest Factor of this run, shared with
            // 80050.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80049,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C3-36",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 28.2,
                Factor = 0.907,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 38.1, a step of 9.9 from 80049 and the largest in this run. Factor stays
            // at 0.907, so this step brings no change in Factor at all.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80050,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C3-48",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 38.1,
                Factor = 0.907,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 43.3 with Factor 0.902, 0.005 below 80050.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80051,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C3-60",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 43.3,
                Factor = 0.902,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency = 45 is an integer literal stored as 45.0, only 1.7 above 80051. Factor
            // 0.893 is also the value of the next row.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80052,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C3-72",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 45,
                Factor = 0.893,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 52.6 with Factor 0.893, unchanged from 80052 although Efficiency rises by
            // 7.6. Efficiency 52.6 also appears at 80094, a System C row, with Factor 0.968.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80053,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C3-84",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 52.6,
                Factor = 0.893,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 57.1 and Factor 0.889. Factor 0.889 recurs at 80062 in the next run,
            // where Efficiency is 46.7.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80054,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C3-96",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 57.1,
                Factor = 0.889,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 59.4 with Factor 0.883, down 0.006 from 80054.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80055,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C3-108",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 59.4,
                Factor = 0.883,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Last of the nine rows: Efficiency 63.1 and Factor = 0.88, equal to 0.880 and the
            // run's lowest. Over 80048 to 80056, Efficiency climbs 41.3 points while Factor falls
            // 0.023 from the first row's 0.903.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80056,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C3-120",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 63.1,
                Factor = 0.88,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // The fifth and last run of the 20063 block, 80057 to 80070, has 14 rows. Every Factor
            // in it is below 0.9, from 0.862 to 0.899. Efficiency opens at 25.2 with Factor 0.898.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80057,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-30",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 25.2,
                Factor = 0.898,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 31.6 with Factor 0.899, the run's highest Factor, shared with 80059. This
            // is one of two rows in the run, with 80068, where Factor rises from the row before.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80058,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-36",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 31.6,
                Factor = 0.899,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 37.2 with Factor 0.899, unchanged from 80058 although Efficiency rises by
            // 5.6.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80059,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-42",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 37.2,
                Factor = 0.899,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 39.9, 2.7 above 80059, with Factor 0.894.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80060,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-48",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 39.9,
                Factor = 0.894,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 44.2 and Factor 0.893. Factor 0.893 also appears at 80052 and 80053 in
            // the fourth run.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80061,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-54",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 44.2,
                Factor = 0.893,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 46.7 with Factor 0.889, 0.004 below 80061.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80062,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-60",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 46.7,
                Factor = 0.889,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 48.9 with Factor 0.886; the Efficiency step from 80062 is 2.2.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80063,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-66",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 48.9,
                Factor = 0.886,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 53.4 and Factor 0.885, a step of 4.5 in Efficiency for a fall of only
            // 0.001 in Factor.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80064,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-72",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 53.4,
                Factor = 0.885,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 55.5, the same as 80041 in the third run, but with Factor 0.882 against
            // 0.918 there.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80065,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-78",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 55.5,
                Factor = 0.882,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 59.6 with Factor 0.882, unchanged from 80065. The next row is lower, so
            // 59.6 is the last value before the run's one fall in Efficiency.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80066,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-84",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 59.6,
                Factor = 0.882,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 56.9 is 2.7 below 80066's 59.6. This is the only row in 80008 to 80070
            // whose Efficiency is lower than the previous row of its own run. Factor 0.873 is
            // followed by a higher 0.875 at 80068.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80067,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-90",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 56.9,
                Factor = 0.873,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 62.4 with Factor 0.875, 0.002 above 80067. This is one of two rows in
            // this run, with 80058, where Factor rises from the row before.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80068,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-96",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 62.4,
                Factor = 0.875,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 65.7 with Factor 0.869, a fall of 0.006.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80069,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-108",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 65.7,
                Factor = 0.869,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Last row of the 20063 block: Efficiency 67.6 and Factor 0.862, the lowest Factor in
            // the method. Over 80057 to 80070, Efficiency spans 42.4 points (25.2 to 67.6) and
            // Factor spans 0.037 (0.862 to 0.899).
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80070,
                ManufacturerCode = 20063,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "RenewABILITY Energy Inc.",
                Brand = "Power-pipe",
                Model = "C4-120",
                Version = "System A",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 67.6,
                Factor = 0.862,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Manufacturer 20075 starts a block of 15 rows, 80071 to 80085. Five System A rows
            // come first, then the same five models as System B at 80076 to 80080 and as System C
            // at 80081 to 80085, in the same order. A model's B row is therefore its A code plus 5
            // and its C row plus 10, for example 80071, 80076 and 80081. Efficiency 48.2 here
            // equals that of 80004.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80071,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Drain+",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 48.2,
                Factor = 0.975,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Second model of the group, with Efficiency 56.6 and Factor 0.974. Its B and C rows
            // are 80077 and 80082, five and ten codes on.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80072,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Pipe+",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 56.6,
                Factor = 0.974,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency = 66.0 is written with a trailing zero and stores the same value as 66.
            // It is the highest of the five System A rows in this group (48.2, 56.6, 66.0, 18.4,
            // 42). Its B and C rows are 80078 and 80083.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80073,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Propipe+",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 66.0,
                Factor = 0.975,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency 18.4 is the lowest of any System A row in the method. Yet Factor 0.979
            // equals the highest Factor on any 'Instantaneous' row, also found at 80001, 80002 and
            // 80091. Its B and C rows are 80079 and 80084.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80074,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Retrofit+",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 18.4,
                Factor = 0.979,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Efficiency = 42 is an integer literal stored as 42.0, with Factor 0.968. This is the
            // last System A row of the group; the next row begins the B rows in the same model
            // order.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80075,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Tray+",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 42,
                Factor = 0.968,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // B row for the model at 80071 (80071 + 5). Efficiency 38.6 is about 0.801 of A's
            // 48.2, and Factor is 0.963 against 0.975.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80076,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Drain+",
                Version = "System B",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 38.6,
                Factor = 0.963,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // B row for 80072. Efficiency 44.8 is about 0.792 of A's 56.6, and Factor is 0.962
            // against 0.974.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80077,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Pipe+",
                Version = "System B",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 44.8,
                Factor = 0.962,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // B row for 80073. Efficiency 51.7 is about 0.783 of A's 66.0, the smallest B-to-A
            // ratio in this group, with Factor 0.964.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80078,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Propipe+",
                Version = "System B",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 51.7,
                Factor = 0.964,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // B row for 80074. Efficiency 16.2 is the lowest in the method, about 0.880 of A's
            // 18.4. Factor = 0.970 carries a trailing zero and equals 0.97.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80079,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Retrofit+",
                Version = "System B",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 16.2,
                Factor = 0.970,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // B row for 80075. Efficiency = 34.0 equals 34, about 0.810 of A's 42. Factor 0.953 is
            // the lowest Factor of the 15 rows in this group.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80080,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Tray+",
                Version = "System B",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 34.0,
                Factor = 0.953,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // First C row, for 80071 (80071 + 10). Efficiency 42.8 lies between B's 38.6 and A's
            // 48.2, and Factor 0.968 lies between 0.963 and 0.975.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80081,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Drain+",
                Version = "System C",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Combi Boiler/HWS Only",
                StorageType = "Not Applicable",
                Efficiency = 42.8,
                Factor = 0.968,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // C row for 80072. Efficiency 49.1 is about 0.868 of A's 56.6, with Factor 0.967.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80082,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Pipe+",
                Version = "System C",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Combi Boiler/HWS Only",
                StorageType = "Not Applicable",
                Efficiency = 49.1,
                Factor = 0.967,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // C row for 80073. Efficiency 55.6 is about 0.842 of A's 66.0, with Factor 0.967,
            // equal to 80082's.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80083,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Propipe+",
                Version = "System C",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Combi Boiler/HWS Only",
                StorageType = "Not Applicable",
                Efficiency = 55.6,
                Factor = 0.967,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // C row for 80074. Efficiency 17.6 lies between B's 16.2 and A's 18.4, with Factor
            // 0.976. The three versions of this model differ by only 2.2 in Efficiency, the
            // narrowest spread of any triple in the method.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80084,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Retrofit+",
                Version = "System C",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Combi Boiler/HWS Only",
                StorageType = "Not Applicable",
                Efficiency = 17.6,
                Factor = 0.976,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // C row for 80075 and last of the 15-row group. Efficiency 37.8 is exactly 0.9 of A's
            // 42, with Factor 0.961. The next rows return to manufacturer 20014.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80085,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Tray+",
                Version = "System C",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Combi Boiler/HWS Only",
                StorageType = "Not Applicable",
                Efficiency = 37.8,
                Factor = 0.961,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // B row for 80006 of manufacturer 20014, 80 codes after it. Efficiency 34.8 is about
            // 0.807 of A's 43.1, and Factor 0.941 is the lowest of that manufacturer's six rows.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80086,
                ManufacturerCode = 20014,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "ITHO UK Ltd",
                Brand = "ITHO",
                Model = "SHRU 50",
                Version = "System B",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 34.8,
                Factor = 0.941,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // B row for 80007. Efficiency 44.9 is about 0.790 of A's 56.8, with Factor 0.963.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80087,
                ManufacturerCode = 20014,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "ITHO UK Ltd",
                Brand = "ITHO",
                Model = "SHRU 60",
                Version = "System B",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 44.9,
                Factor = 0.963,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // C row for 80006. Efficiency 38.7 is about 0.898 of A's 43.1, and Factor 0.951 lies
            // between B's 0.941 and A's 0.96.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80088,
                ManufacturerCode = 20014,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "ITHO UK Ltd",
                Brand = "ITHO",
                Model = "SHRU 50",
                Version = "System C",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Combi Boiler/HWS Only",
                StorageType = "Not Applicable",
                Efficiency = 38.7,
                Factor = 0.951,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // C row for 80007 and the last row for manufacturer 20014. Efficiency 49.3 is about
            // 0.868 of A's 56.8, with Factor 0.967. The rows after it return to manufacturer 20075
            // with a different DateUpdated.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80089,
                ManufacturerCode = 20014,
                Status = "Actual",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "ITHO UK Ltd",
                Brand = "ITHO",
                Model = "SHRU 60",
                Version = "System C",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Combi Boiler/HWS Only",
                StorageType = "Not Applicable",
                Efficiency = 49.3,
                Factor = 0.967,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Two models start here: version A at 80090 and 80091, B at 80092
            // and 80093, C at 80094 and 80095. Each model's codes therefore step by 2.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80090,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("15/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Pipe+ HE",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 61.5,
                Factor = 0.975,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // Second of the two models introduced at 80090. DateUpdated 15/05/2013 is used only by
            // rows 80090 to 80095. Efficiency is 45.4, and Factor 0.979 equals the highest Factor
            // on any 'Instantaneous' row.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80091,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("15/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Tray+ DSS-S2",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 45.4,
                Factor = 0.979,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // B row for 80090. Efficiency 48.4 is about 0.787 of A's 61.5, with Factor 0.964.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80092,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("15/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Pipe+ HE",
                Version = "System B",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 48.4,
                Factor = 0.964,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // B row for 80091. Efficiency 36.5 is about 0.804 of A's 45.4, with Factor 0.969.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80093,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("15/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Tray+ DSS-S2",
                Version = "System B",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 36.5,
                Factor = 0.969,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // C row for 80090. Efficiency 52.6 is about 0.855 of A's 61.5, the same Efficiency as
            // 80053 but here with Factor 0.968.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80094,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("15/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Pipe+ HE",
                Version = "System C",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Combi Boiler/HWS Only",
                StorageType = "Not Applicable",
                Efficiency = 52.6,
                Factor = 0.968,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // C row for 80091. Efficiency 40.6 is about 0.894 of A's 45.4, with Factor 0.974. This
            // is the last 'Instantaneous' row with Status 'Actual'; storage rows follow.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80095,
                ManufacturerCode = 20075,
                Status = "Actual",
                DateUpdated = ParseSeedDate("15/05/2013 00:00:00"),
                OriginalManufacturer = "Recoup Energy Solutions Ltd",
                Brand = "RECOUP",
                Model = "Tray+ DSS-S2",
                Version = "System C",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Combi Boiler/HWS Only",
                StorageType = "Not Applicable",
                Efficiency = 40.6,
                Factor = 0.974,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0,
            });

            // ReAqua+ (080001)
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80096,
                ManufacturerCode = 20086,
                Status = "Actual",
                DateUpdated = ParseSeedDate("17/07/2013 00:00:00"),
                OriginalManufacturer = "Reaqua Systems Ltd",
                Brand = "reAqua",
                Model = "reAqua+",
                Version = "080001",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Type = "Storage",
                SystemType = "Not Applicable",
                StorageType = "Combined",
                Efficiency = 36.3,
                Factor = 1.0,
                Fraction = 1.0,
                TestVolume = 85,
                LowVolume = 22,
                HighVolume = 85,
                Electricity = 0.2273
            });

            // ReAqua+ (080001-L)
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80097,
                ManufacturerCode = 20086,
                Status = "Actual",
                DateUpdated = ParseSeedDate("17/07/2013 00:00:00"),
                OriginalManufacturer = "Reaqua Systems Ltd",
                Brand = "reAqua",
                Model = "reAqua+",
                Version = "080001-L",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Type = "Storage",
                SystemType = "Not Applicable",
                StorageType = "Combined",
                Efficiency = 36.4,
                Factor = 1.0,
                Fraction = 1.0,
                TestVolume = 85,
                LowVolume = 22,
                HighVolume = 85,
                Electricity = 0.2317
            });

            // ReAqua+ (080002)
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80098,
                ManufacturerCode = 20086,
                Status = "Actual",
                DateUpdated = ParseSeedDate("17/07/2013 00:00:00"),
                OriginalManufacturer = "Reaqua Systems Ltd",
                Brand = "reAqua",
                Model = "reAqua+",
                Version = "080002",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Type = "Storage",
                SystemType = "Not Applicable",
                StorageType = "Combined",
                Efficiency = 36.6,
                Factor = 1.0,
                Fraction = 1.0,
                TestVolume = 85,
                LowVolume = 22,
                HighVolume = 85,
                Electricity = 0.2446
            });

            // ReAqua+ (080002-L)
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 80099,
                ManufacturerCode = 20086,
                Status = "Actual",
                DateUpdated = ParseSeedDate("17/07/2013 00:00:00"),
                OriginalManufacturer = "Reaqua Systems Ltd",
                Brand = "reAqua",
                Model = "reAqua+",
                Version = "080002-L",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Type = "Storage",
                SystemType = "Not Applicable",
                StorageType = "Combined",
                Efficiency = 36.7,
                Factor = 1.0,
                Fraction = 1.0,
                TestVolume = 85,
                LowVolume = 22,
                HighVolume = 85,
                Electricity = 0.249
            });

            // Test WWHRS for storage systems
            // first one combined systems - separate systems
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 491101,
                ManufacturerCode = 300006,
                Status = "Actual",
                DateUpdated = ParseSeedDate("15/04/2013 00:00:00"),
                OriginalManufacturer = "Test WW heat recovery",
                Brand = "Test WWHRS",
                Model = "storage WWHRS",
                Version = "combined",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Type = "Storage",
                SystemType = "Not Applicable",
                StorageType = "Combined",
                Efficiency = 45,
                Factor = 0.922,
                Fraction = 1.0,
                TestVolume = 120,
                LowVolume = 35,
                HighVolume = 120,
                Electricity = 0.1
            });

            // Second storage test row for manufacturer 300006, with StorageType 'Separate'.
            // Compared with the combined row 491101, it keeps Efficiency 45 and Factor 0.922 but
            // sets Fraction 0.955 instead of 1.0, TestVolume 102 instead of 120, LowVolume 32,
            // HighVolume 110 and Electricity 0.202, about twice 0.1. HighVolume above TestVolume
            // occurs only on this row and the two after it.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 491102,
                ManufacturerCode = 300006,
                Status = "Actual",
                DateUpdated = ParseSeedDate("15/04/2013 00:00:00"),
                OriginalManufacturer = "Test WW heat recovery",
                Brand = "Test WWHRS",
                Model = "storage WWHRS",
                Version = "separate",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Type = "Storage",
                SystemType = "Not Applicable",
                StorageType = "Separate",
                Efficiency = 45,
                Factor = 0.922,
                Fraction = 0.955,
                TestVolume = 102,
                LowVolume = 32,
                HighVolume = 110,
                Electricity = 0.202
            });

            // Status 'Under Investigation' sets this row apart from the 'Actual' rows; this method
            // only stores Status and does not act on it. Every value matches 491102 except
            // ProductCode, Status, Model, Version, Factor (0.933 instead of 0.922) and Fraction
            // (0.944 instead of 0.955).
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 491121,
                ManufacturerCode = 300006,
                Status = "Under Investigation",
                DateUpdated = ParseSeedDate("15/04/2013 00:00:00"),
                OriginalManufacturer = "Test WW heat recovery",
                Brand = "Test WWHRS",
                Model = "validity",
                Version = "under investigation",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Type = "Storage",
                SystemType = "Not Applicable",
                StorageType = "Separate",
                Efficiency = 45,
                Factor = 0.933,
                Fraction = 0.944,
                TestVolume = 102,
                LowVolume = 32,
                HighVolume = 110,
                Electricity = 0.202
            });
            // Status 'INVALID' is the only Status written in capitals, so a case-sensitive
            // comparison has to use this exact text. All numeric values, the date and StorageType
            // equal those of 491121; only ProductCode, Status and Version differ.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 491122,
                ManufacturerCode = 300006,
                Status = "INVALID",
                DateUpdated = ParseSeedDate("15/04/2013 00:00:00"),
                OriginalManufacturer = "Test WW heat recovery",
                Brand = "Test WWHRS",
                Model = "validity",
                Version = "not valid",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Type = "Storage",
                SystemType = "Not Applicable",
                StorageType = "Separate",
                Efficiency = 45,
                Factor = 0.933,
                Fraction = 0.944,
                TestVolume = 102,
                LowVolume = 32,
                HighVolume = 110,
                Electricity = 0.202
            });

            //SAP illustrative WWHRS definitions
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 695001,
                ManufacturerCode = 300900,
                Status = "Illustrative",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "SAP Illustrative Products",
                Brand = "Illustrative WWHRS",
                Model = "Instantaneous WWHRS",
                Version = "System A",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 47.6,
                Factor = 0.92,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0
            });

            // Illustrative System B: Efficiency 39.2 is about 0.824 of A's 47.6. Factor 0.96 is
            // above A's 0.92, the reverse of every 'Actual' triple, where B has the lowest Factor.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 695002,
                ManufacturerCode = 300900,
                Status = "Illustrative",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "SAP Illustrative Products",
                Brand = "Illustrative WWHRS",
                Model = "Instantaneous WWHRS",
                Version = "System B",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 39.2,
                Factor = 0.96,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0
            });

            // Illustrative System C: Efficiency 42.9 is about 0.901 of A's 47.6, and Factor 0.97
            // is the highest of these three rows. Manufacturer 300900's instantaneous rows end
            // here; 695004 and 695005 are storage rows.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 695003,
                ManufacturerCode = 300900,
                Status = "Illustrative",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "SAP Illustrative Products",
                Brand = "Illustrative WWHRS",
                Model = "Instantaneous WWHRS",
                Version = "System C",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Combi Boiler/HWS Only",
                StorageType = "Not Applicable",
                Efficiency = 42.9,
                Factor = 0.97,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0
            });

            // Illustrative combined storage row. Like the four 20086 rows, it has Factor and
            // Fraction both 1.0. Like every 'Combined' row in the method (80096 to 80099, 491101
            // and this one), its TestVolume equals HighVolume, here 90, with LowVolume 25 below
            // it. Electricity 0.25 is the highest on any storage row.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 695004,
                ManufacturerCode = 300900,
                Status = "Illustrative",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "SAP Illustrative Products",
                Brand = "Illustrative WWHRS",
                Model = "Storage WWHRS",
                Version = "C1",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Storage",
                SystemType = "Not Applicable",
                StorageType = "Combined",
                Efficiency = 36,
                Factor = 1.0,
                Fraction = 1.0,
                TestVolume = 90,
                LowVolume = 25,
                HighVolume = 90,
                Electricity = 0.25
            });

            // Illustrative separate storage row with the smallest volumes in the method:
            // TestVolume and HighVolume 45, LowVolume 20. In the three separate test rows
            // HighVolume 110 exceeds TestVolume 102, but here the two are equal, and Fraction is
            // 1.0 rather than 0.955 or 0.944. Separate rows therefore follow no fixed volume or
            // Fraction pattern.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 695005,
                ManufacturerCode = 300900,
                Status = "Illustrative",
                DateUpdated = ParseSeedDate("01/05/2013 00:00:00"),
                OriginalManufacturer = "SAP Illustrative Products",
                Brand = "Illustrative WWHRS",
                Model = "Storage WWHRS",
                Version = "S1",
                FirstYearOfManufacture = "2012",
                LastYearOfManufacture = "current",
                Type = "Storage",
                SystemType = "Not Applicable",
                StorageType = "Separate",
                Efficiency = 34,
                Factor = 1.0,
                Fraction = 1.0,
                TestVolume = 45,
                LowVolume = 20,
                HighVolume = 45,
                Electricity = 0.2
            });

            // Manufacturer 300901 and ProductCode 695101 start a final pair of rows. DateUpdated
            // 04/09/2014 and FirstYearOfManufacture '2014' appear only on this pair. Factor 0.92
            // matches the illustrative System A row 695001, while Efficiency is 45 against 47.6
            // there.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 695101,
                ManufacturerCode = 300901,
                Status = "Illustrative",
                DateUpdated = ParseSeedDate("04/09/2014 00:00:00"),
                OriginalManufacturer = "notional dwelling",
                Brand = "notional dwelling",
                Model = "Scotland 2015",
                Version = "System A",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower and Combi Boiler/HWS",
                StorageType = "Not Applicable",
                Efficiency = 45,
                Factor = 0.92,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0
            });

            // System B for manufacturer 300901 keeps Efficiency 45 and Factor 0.92 from System A.
            // It is the only A/B pair in the method where B does not fall below A on Efficiency.
            // No System C row is written for this manufacturer.
            db.Insert(new EntityPCDF_WWHRS()
            {
                ProductCode = 695102,
                ManufacturerCode = 300901,
                Status = "Illustrative",
                DateUpdated = ParseSeedDate("04/09/2014 00:00:00"),
                OriginalManufacturer = "notional dwelling",
                Brand = "notional dwelling",
                Model = "Scotland 2015",
                Version = "System B",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                Type = "Instantaneous",
                SystemType = "Shower Only",
                StorageType = "Not Applicable",
                Efficiency = 45,
                Factor = 0.92,
                Fraction = 0.766,
                TestVolume = 0,
                LowVolume = 0,
                HighVolume = 0,
                Electricity = 0
            });

            // Reaching this line means all 110 Insert calls ran without an exception. The method
            // returns no count, so a caller that needs to confirm the rows must query the table.
            return;
        }
    }
}
