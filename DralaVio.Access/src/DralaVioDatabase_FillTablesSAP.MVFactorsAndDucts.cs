/*
 * Seeds two lookup tables through the given SQLite connection, using one sqlite-net Insert call
 * per row with every value written out as a literal. FillPCDF_MV_Factors writes four factor rows
 * with Code 1 to 4, and FillPCDF_MVHR_Ducts writes eighteen duct rows with ProductCode 520001 to
 * 520018. The two methods share no state and neither reads the other's table, so they can run in
 * either order. Nothing here creates the tables, so each table must exist before its method is
 * called. Every DateUpdated comes from ParseSeedDate, fed a day-first date-time string.
 */
using DralaVio.Access.Entities;
using SQLite;
using System;

namespace DralaVio.Access
{
    public partial class DralaVioDatabase_FillTablesSAP
    {
        /// <summary>
        /// Inserts four rows in Code order. Each row holds two parallel sets of five factors, the
        /// columns suffixed _1 and the columns suffixed _2, and a set covers the flexible, rigid
        /// and none SFP columns plus the insulated and uninsulated MVHR columns. A zero marks a
        /// combination that has no factor in that row. Nothing checks for rows already present, so
        /// a second call tries to insert Codes 1 to 4 again. Unless the caller opens a transaction,
        /// any rows inserted before a failing call stay in the table.
        /// </summary>
        public static void FillPCDF_MV_Factors(ref SQLiteConnection db)
        {
            // In the first row both MVHR columns and SFP_None are zero in both sets. The _2 set
            // sits 0.1 below the _1 set for flexible (1.7 to 1.6) and rigid (1.4 to 1.3).
            db.Insert(new EntityPCDF_MV_Factors
            {
                Code = 1,
                MainType = "Mechanical extract (centralised)",
                SFP_Flexible_1 = 1.7,
                SFP_Rigid_1 = 1.4,
                SFP_None_1 = 0,
                MVHR_Insulated_1 = 0,
                MVHR_Uninsulated_1 = 0,
                SFP_Flexible_2 = 1.6,
                SFP_Rigid_2 = 1.3,
                SFP_None_2 = 0,
                MVHR_Insulated_2 = 0,
                MVHR_Uninsulated_2 = 0,
                DateUpdated = ParseSeedDate("16/12/2011 00:00:00"),
            });

            // The second row's two sets are identical (1.45, 1.3, 1.15), so the suffix makes no
            // difference here. Of the first three rows, it is the only one with a nonzero
            // SFP_None, and its MVHR columns stay zero.
            db.Insert(new EntityPCDF_MV_Factors
            {
                Code = 2,
                MainType = "Mechanical extract (decentralised)",
                SFP_Flexible_1 = 1.45,
                SFP_Rigid_1 = 1.3,
                SFP_None_1 = 1.15,
                MVHR_Insulated_1 = 0,
                MVHR_Uninsulated_1 = 0,
                SFP_Flexible_2 = 1.45,
                SFP_Rigid_2 = 1.3,
                SFP_None_2 = 1.15,
                MVHR_Insulated_2 = 0,
                MVHR_Uninsulated_2 = 0,
                DateUpdated = ParseSeedDate("12/05/2007 00:00:00"),
            });

            // Of the first three rows, only the third has nonzero MVHR factors, 0.85 insulated and
            // 0.7 uninsulated, the same in both sets. Its rigid factor drops by 0.15 (1.4 to 1.25)
            // from _1 to _2 while flexible drops by 0.1. SFP_None_2 is written as 0.0, which is
            // the same double as 0.
            db.Insert(new EntityPCDF_MV_Factors
            {
                Code = 3,
                MainType = "Balanced mechanical",
                SFP_Flexible_1 = 1.7,
                SFP_Rigid_1 = 1.4,
                SFP_None_1 = 0,
                MVHR_Insulated_1 = 0.85,
                MVHR_Uninsulated_1 = 0.7,
                SFP_Flexible_2 = 1.6,
                SFP_Rigid_2 = 1.25,
                SFP_None_2 = 0.0,
                MVHR_Insulated_2 = 0.85,
                MVHR_Uninsulated_2 = 0.7,
                DateUpdated = ParseSeedDate("16/12/2011 00:00:00"),
            });

            // In the fourth row every SFP column is 2.5 and every MVHR column is 0.7 in both sets.
            // A lookup against this row therefore gets the same factor whichever duct column or
            // suffix it picks.
            db.Insert(new EntityPCDF_MV_Factors
            {
                Code = 4,
                MainType = "SAP 2012 Table 4g",
                SFP_Flexible_1 = 2.5,
                SFP_Rigid_1 = 2.5,
                SFP_None_1 = 2.5,
                MVHR_Insulated_1 = 0.7,
                MVHR_Uninsulated_1 = 0.7,
                SFP_Flexible_2 = 2.5,
                SFP_Rigid_2 = 2.5,
                SFP_None_2 = 2.5,
                MVHR_Insulated_2 = 0.7,
                MVHR_Uninsulated_2 = 0.7,
                DateUpdated = ParseSeedDate("15/10/2007 00:00:00"),
            });

        }


        /// <summary>
        /// Inserts eighteen duct rows in ProductCode order, from 520001 to 520018 with no gaps.
        /// Both year fields are strings because LastYearOfManufacture holds the word "current"
        /// rather than a year. Any code that compares or sorts years must therefore handle
        /// non-numeric text. Every row has Status "Actual" and DuctType "Semi-Rigid". As with the
        /// factor table, nothing here skips rows that are already present.
        /// </summary>
        public static void FillPCDF_MVHR_Ducts(ref SQLiteConnection db)
        {
            // ManufacturerCode is not unique across rows. The value 20023 used here appears again
            // on 520010 to 520013, so it groups products by maker, while ProductCode identifies a
            // single row. Version is the text "Unknown" rather than null when no version is
            // recorded.
            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520001,
                ManufacturerCode = 20023,
                Status = "Actual",
                DateUpdated = ParseSeedDate("26/11/2012 00:00:00"),
                OriginalManufacturer = "Ubbink (UK) Ltd",
                Brand = "Air Excellent",
                Model = "AE35",
                Version = "Unknown",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            // This row follows the same field layout as the first row, and only ProductCode,
            // ManufacturerCode and the descriptive text differ.
            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520002,
                ManufacturerCode = 20017,
                Status = "Actual",
                DateUpdated = ParseSeedDate("26/11/2012 00:00:00"),
                OriginalManufacturer = "Airflow Developments Ltd",
                Brand = "Airflex Pro",
                Model = "VFS7563",
                Version = "Unknown",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            // Version here is free text containing slashes and plus signs, so it cannot be read as
            // a number. The column is a label for display or matching, not a numeric field.
            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520003,
                ManufacturerCode = 20081,
                Status = "Actual",
                DateUpdated = ParseSeedDate("26/11/2012 00:00:00"),
                OriginalManufacturer = "M & G Group B.V.",
                Brand = "HB+",
                Model = "Air-duct",
                Version = "92od/75id + 75od/62id",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            // This row has a Version such as "75/Flat 51", which mixes digits and words and
            // confirms that Version is free text.
            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520004,
                ManufacturerCode = 20004,
                Status = "Actual",
                DateUpdated = ParseSeedDate("18/06/2014 00:00:00"),
                OriginalManufacturer = "Zehnder Comfosystems",
                Brand = "Zehnder",
                Model = "Comfotube",
                Version = "75/Flat 51",
                FirstYearOfManufacture = "2011",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            // The DateUpdated on this row is earlier than the one on 520004, so rows are ordered
            // by product code and not by update date.
            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520005,
                ManufacturerCode = 20003,
                Status = "Actual",
                DateUpdated = ParseSeedDate("18/02/2014 00:00:00"),
                OriginalManufacturer = "M & G Group B.V.",
                Brand = "Ductmaster",
                Model = "Radial NRD75",
                Version = "Unknown",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            // Rows 520006 and 520007 differ only in ProductCode and Version. Telling them apart by
            // brand and model alone would match both, so Version or ProductCode is needed to pick
            // one.
            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520006,
                ManufacturerCode = 20002,
                Status = "Actual",
                DateUpdated = ParseSeedDate("10/06/2014 00:00:00"),
                OriginalManufacturer = "Vent Axia Ltd",
                Brand = "Vent Axia",
                Model = "eDUCT",
                Version = "406599",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            // This row uses ManufacturerCode 20002, which is shared with 520006 and 520018.
            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520007,
                ManufacturerCode = 20002,
                Status = "Actual",
                DateUpdated = ParseSeedDate("10/06/2014 00:00:00"),
                OriginalManufacturer = "Vent Axia Ltd",
                Brand = "Vent Axia",
                Model = "eDUCT",
                Version = "406600",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520008,
                ManufacturerCode = 20091,
                Status = "Actual",
                DateUpdated = ParseSeedDate("11/06/2014 00:00:00"),
                OriginalManufacturer = "Lindab Ltd",
                Brand = "Lindab",
                Model = "LFPE 63/75",
                Version = "Unknown",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520009,
                ManufacturerCode = 20041,
                Status = "Actual",
                DateUpdated = ParseSeedDate("13/08/2014 00:00:00"),
                OriginalManufacturer = "Polypipe Ltd",
                Brand = "Polypipe Ventilation",
                Model = "Domus Radial mk1",
                Version = "Unknown",
                FirstYearOfManufacture = "2014",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            // Rows 520010 to 520013 share ManufacturerCode 20023 with 520001 but carry
            // FirstYearOfManufacture "2009", earlier than the "2011" on 520001. Higher product
            // codes therefore do not imply newer products.
            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520010,
                ManufacturerCode = 20023,
                Status = "Actual",
                DateUpdated = ParseSeedDate("20/10/2015 00:00:00"),
                OriginalManufacturer = "Ubbink (UK) Ltd",
                Brand = "Air Excellent",
                Model = "AE34",
                Version = "Unknown",
                FirstYearOfManufacture = "2009",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520011,
                ManufacturerCode = 20023,
                Status = "Actual",
                DateUpdated = ParseSeedDate("20/10/2015 00:00:00"),
                OriginalManufacturer = "Ubbink (UK) Ltd",
                Brand = "Air Excellent",
                Model = "AE45",
                Version = "Unknown",
                FirstYearOfManufacture = "2009",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520012,
                ManufacturerCode = 20023,
                Status = "Actual",
                DateUpdated = ParseSeedDate("20/10/2015 00:00:00"),
                OriginalManufacturer = "Ubbink (UK) Ltd",
                Brand = "Air Excellent",
                Model = "AE48",
                Version = "Unknown",
                FirstYearOfManufacture = "2009",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520013,
                ManufacturerCode = 20023,
                Status = "Actual",
                DateUpdated = ParseSeedDate("20/10/2015 00:00:00"),
                OriginalManufacturer = "Ubbink (UK) Ltd",
                Brand = "Air Excellent",
                Model = "AE55",
                Version = "Unknown",
                FirstYearOfManufacture = "2009",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            // Rows 520014 to 520017 share ManufacturerCode 20106 and differ in Model. The models
            // "VR75-MAN-10H" and "VR75-MAN-10" are distinct rows, so a prefix match on Model would
            // return both.
            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520014,
                ManufacturerCode = 20106,
                Status = "Actual",
                DateUpdated = ParseSeedDate("22/02/2016 00:00:00"),
                OriginalManufacturer = "Verplas Ltd",
                Brand = "VERPLAS RADIAL",
                Model = "VR75-MAN-10H",
                Version = "Unknown",
                FirstYearOfManufacture = "2016",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520015,
                ManufacturerCode = 20106,
                Status = "Actual",
                DateUpdated = ParseSeedDate("22/02/2016 00:00:00"),
                OriginalManufacturer = "Verplas Ltd",
                Brand = "VERPLAS RADIAL",
                Model = "VR75-MAN-14",
                Version = "Unknown",
                FirstYearOfManufacture = "2016",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520016,
                ManufacturerCode = 20106,
                Status = "Actual",
                DateUpdated = ParseSeedDate("22/02/2016 00:00:00"),
                OriginalManufacturer = "Verplas Ltd",
                Brand = "VERPLAS RADIAL",
                Model = "VR75-MAN-10",
                Version = "Unknown",
                FirstYearOfManufacture = "2016",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520017,
                ManufacturerCode = 20106,
                Status = "Actual",
                DateUpdated = ParseSeedDate("22/02/2016 00:00:00"),
                OriginalManufacturer = "Verplas Ltd",
                Brand = "VERPLAS RADIAL",
                Model = "VR75-MAN-6",
                Version = "Unknown",
                FirstYearOfManufacture = "2016",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });

            // This is the last and highest ProductCode, 520018, and the third row under
            // ManufacturerCode 20002 after 520006 and 520007.
            db.Insert(new EntityPCDF_MVHR_Ducts
            {
                ProductCode = 520018,
                ManufacturerCode = 20002,
                Status = "Actual",
                DateUpdated = ParseSeedDate("18/05/2016 00:00:00"),
                OriginalManufacturer = "Vent Axia Ltd",
                Brand = "Vent Axia",
                Model = "Uniflexplus+",
                Version = "Unknown",
                FirstYearOfManufacture = "2016",
                LastYearOfManufacture = "current",
                DuctType = "Semi-Rigid",
            });
        }
    }
}
