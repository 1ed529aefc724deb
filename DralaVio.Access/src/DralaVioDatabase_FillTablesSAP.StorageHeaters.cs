/*
 * Seeds the storage-heater product table by inserting eighteen fixed rows through the SQLite
 * connection passed in, one Insert call per row. The single static method holds every row inline
 * as an object initializer and runs straight through, with no branching, reads or lookups, so the
 * rows are written in exactly the order shown. Every date goes through ParseSeedDate, a helper not
 * defined in this file, while all other values are literals. The rows form three blocks: twelve
 * GDC Group products under manufacturer 20046, five test products under 300009, and one
 * illustrative product under 300900.
 */
using System;

using SQLite;

using DralaVio.Access.Entities;

namespace DralaVio.Access
{
    public partial class DralaVioDatabase_FillTablesSAP
    {
        /// <summary>
        /// Each Insert runs on its own, with no transaction and no check for rows already present.
        /// Calling this method twice therefore tries to add the same eighteen BoilerCode values
        /// again. An exception partway through leaves the rows inserted before it in place. The
        /// connection must already hold the table mapped from EntityPCDF_MH_StorageHeaters, because
        /// sqlite-net's Insert writes into that mapped table. The row count that Insert returns is
        /// discarded on every call.
        /// </summary>
        public static void FillPCDF_MH_StorageHeaters(ref SQLiteConnection db)
        {
            // These day-first strings such as "21/05/2014" are parsed with a fixed day/month/year
            // pattern, so the result does not depend on the device's current culture.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230001,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Dimplex",
                Model = "Quantum",
                Version = "QM 070",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 11.61,
                OutputPower = 700,
                BoostOutput = 630,
                HeatRetention = 46,
                HighHeatRetention = "Yes"
            });

            // The Quantum sizes share one pattern. The digits in Version, times ten, give
            // OutputPower: QM 070 stores 700 and QM 100 stores 1000. StorageCapacity and
            // HeatRetention both rise with size, from 11.61 and 46 at 070 to 15.42 and 49 here.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230002,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Dimplex",
                Model = "Quantum",
                Version = "QM 100",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 15.42,
                OutputPower = 1000,
                BoostOutput = 880,
                HeatRetention = 49,
                HighHeatRetention = "Yes"
            });

            // QM 125 follows the same scale, 125 × 10 = 1250 for OutputPower, with HeatRetention
            // 52. These four size figures reappear unchanged under the Creda and Heatstore brands
            // below.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230003,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Dimplex",
                Model = "Quantum",
                Version = "QM 125",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 19.45,
                OutputPower = 1250,
                BoostOutput = 1130,
                HeatRetention = 52,
                HighHeatRetention = "Yes"
            });

            // QM 150 is the largest Dimplex size, with StorageCapacity 23.1 and HeatRetention 54.
            // LastYearOfManufacture holds the word "current" rather than a year on every row, so
            // code that reads the year fields as numbers must handle that text.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230004,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Dimplex",
                Model = "Quantum",
                Version = "QM 150",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 23.1,
                OutputPower = 1500,
                BoostOutput = 1380,
                HeatRetention = 54,
                HighHeatRetention = "Yes"
            });

            // The Creda rows keep ManufacturerCode 20046 and OriginalManufacturer "GDC Group Ltd"
            // from the Dimplex rows, so that code follows the original maker, not the Brand. They
            // differ only in Brand, the CQH version prefix, and a FirstYearOfManufacture of 2014
            // instead of 2013.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230005,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Creda",
                Model = "Quantum",
                Version = "CQH 070",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 11.61,
                OutputPower = 700,
                BoostOutput = 630,
                HeatRetention = 46,
                HighHeatRetention = "Yes"
            });

            // CQH 100 copies the QM 100 figures exactly: 15.42, 1000, 880 and 49. Performance
            // values alone cannot tell these brands apart; BoilerCode is the field that separates
            // the rows.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230006,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Creda",
                Model = "Quantum",
                Version = "CQH 100",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 15.42,
                OutputPower = 1000,
                BoostOutput = 880,
                HeatRetention = 49,
                HighHeatRetention = "Yes"
            });

            // CQH 125 matches QM 125 value for value. BoilerCode continues the sequence from
            // 230001, one step per row, and no two rows in this method share a BoilerCode.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230007,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Creda",
                Model = "Quantum",
                Version = "CQH 125",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 19.45,
                OutputPower = 1250,
                BoostOutput = 1130,
                HeatRetention = 52,
                HighHeatRetention = "Yes"
            });

            // CQH 150 closes the Creda set with the capacity 23.1, output 1500 and retention 54 of
            // QM 150.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230008,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Creda",
                Model = "Quantum",
                Version = "CQH 150",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 23.1,
                OutputPower = 1500,
                BoostOutput = 1380,
                HeatRetention = 54,
                HighHeatRetention = "Yes"
            });

            // The Heatstore rows, with the HSDQ prefix, are the third brand under manufacturer
            // 20046, again first made in 2014. HSDQ 070 repeats the 070 figures 11.61, 700, 630
            // and 46.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230009,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Heatstore",
                Model = "Quantum",
                Version = "HSDQ 070",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 11.61,
                OutputPower = 700,
                BoostOutput = 630,
                HeatRetention = 46,
                HighHeatRetention = "Yes"
            });

            // HSDQ 100 carries the same 15.42 capacity, 1000 output and 49 retention as the QM 100
            // and CQH 100 rows.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230010,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Heatstore",
                Model = "Quantum",
                Version = "HSDQ 100",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 15.42,
                OutputPower = 1000,
                BoostOutput = 880,
                HeatRetention = 49,
                HighHeatRetention = "Yes"
            });

            // HSDQ 125 again stores 19.45, 1250 and 52, so each of the three brands has one row
            // for each of the four sizes, twelve rows in all.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230011,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Heatstore",
                Model = "Quantum",
                Version = "HSDQ 125",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 19.45,
                OutputPower = 1250,
                BoostOutput = 1130,
                HeatRetention = 52,
                HighHeatRetention = "Yes"
            });

            // HSDQ 150 is the last row of the 2300xx block. Every row in that block carries Status
            // "Actual", Efficiency 100, Fuel "Electricity" and HighHeatRetention "Yes".
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 230012,
                ManufacturerCode = 20046,
                Status = "Actual",
                DateUpdated = ParseSeedDate("21/05/2014 00:00:00"),
                OriginalManufacturer = "GDC Group Ltd",
                Brand = "Heatstore",
                Model = "Quantum",
                Version = "HSDQ 150",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 23.1,
                OutputPower = 1500,
                BoostOutput = 1350,
                HeatRetention = 54,
                HighHeatRetention = "Yes"
            });

            // The Test storage heaters rows use another manufacturer code and an earlier
            // DateUpdated, 30/09/2013. That date is also day-first and is parsed the same way as
            // the rows above. BoostOutput is 0 on all of these rows, so code reading this field
            // must accept zero as a stored value.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 497101,
                ManufacturerCode = 300009,
                Status = "Actual",
                DateUpdated = ParseSeedDate("30/09/2013 00:00:00"),
                OriginalManufacturer = "Test storage heaters",
                Brand = "Example storage heater",
                Model = "size 1",
                Version = "Unknown",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 8.5,
                OutputPower = 500,
                BoostOutput = 0,
                HeatRetention = 52,
                HighHeatRetention = "Yes"
            });

            // In the test block, HeatRetention falls as size grows, from 52 at size 1 to 50 here.
            // This is the reverse of the Quantum rows, where it climbs from 46 to 54.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 497102,
                ManufacturerCode = 300009,
                Status = "Actual",
                DateUpdated = ParseSeedDate("30/09/2013 00:00:00"),
                OriginalManufacturer = "Test storage heaters",
                Brand = "Example storage heater",
                Model = "size 2",
                Version = "Unknown",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 15.3,
                OutputPower = 800,
                BoostOutput = 0,
                HeatRetention = 50,
                HighHeatRetention = "Yes"
            });

            // Size 3 stores 20.4 and 1250 with HeatRetention 48. Its OutputPower matches the 125
            // Quantum sizes, but its capacity differs, 20.4 against 19.45.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 497103,
                ManufacturerCode = 300009,
                Status = "Actual",
                DateUpdated = ParseSeedDate("30/09/2013 00:00:00"),
                OriginalManufacturer = "Test storage heaters",
                Brand = "Example storage heater",
                Model = "size 3",
                Version = "Unknown",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 20.4,
                OutputPower = 1250,
                BoostOutput = 0,
                HeatRetention = 48,
                HighHeatRetention = "Yes"
            });

            // Size 4 has the highest OutputPower in the method, 1800, and HeatRetention 46, which
            // ends the falling 52, 50, 48, 46 series. Its StorageCapacity of 24.8 is also the
            // largest stored here.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 497104,
                ManufacturerCode = 300009,
                Status = "Actual",
                DateUpdated = ParseSeedDate("30/09/2013 00:00:00"),
                OriginalManufacturer = "Test storage heaters",
                Brand = "Example storage heater",
                Model = "size 4",
                Version = "Unknown",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 24.8,
                OutputPower = 1800,
                BoostOutput = 0,
                HeatRetention = 46,
                HighHeatRetention = "Yes"
            });

            // Only this row stores HighHeatRetention "No". In this method the field holds the text
            // "Yes" or "No" rather than a bool, and this row's 10.0 capacity and 950 output sit
            // outside the size 1 to 4 series. Its Model, "non-qualifying", is the only Model here
            // that is not a size label.
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 497105,
                ManufacturerCode = 300009,
                Status = "Actual",
                DateUpdated = ParseSeedDate("30/09/2013 00:00:00"),
                OriginalManufacturer = "Test storage heaters",
                Brand = "Example storage heater",
                Model = "non-qualifying",
                Version = "Unknown",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 10.0,
                OutputPower = 950,
                BoostOutput = 0,
                HeatRetention = 47,
                HighHeatRetention = "No"
            });

            // This is the one row with Status "Illustrative" instead of "Actual". It has its own
            // ManufacturerCode 300900, a BoilerCode of 697101 and a DateUpdated of 19/10/2013, the
            // only date not shared with another row. BoostOutput is 0 here, as on the test rows,
            // and the other values repeat the common Efficiency 100 and Fuel "Electricity".
            db.Insert(new EntityPCDF_MH_StorageHeaters()
            {
                BoilerCode = 697101,
                ManufacturerCode = 300900,
                Status = "Illustrative",
                DateUpdated = ParseSeedDate("19/10/2013 00:00:00"),
                OriginalManufacturer = "SAP Illustrative Products",
                Brand = "Illustrative Storage Heater",
                Model = "medium",
                Version = "Unknown",
                FirstYearOfManufacture = "2013",
                LastYearOfManufacture = "current",
                Fuel = "Electricity",
                Efficiency = 100,
                StorageCapacity = 12.0,
                OutputPower = 1000,
                BoostOutput = 0,
                HeatRetention = 50,
                HighHeatRetention = "Yes"
            });
        }
    }
}
