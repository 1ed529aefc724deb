/*
 * Seeds an SQLite table with a fixed list of measure records, one hard-coded row per Insert call
 * on the connection it is given. The single method writes 46 rows keyed by Code 1 through 46. Each
 * row pairs a short RecType label with a LifeTime, three text eligibility flags (CERO, CSCO,
 * HHCRO), an InUseFactor and a DateUpdated timestamp. The connection must already be open and the
 * EntityPCDF_ECOMeasures table must already exist, since nothing here creates or clears it.
 */
using System;
using SQLite;
using DralaVio.Access.Entities;

namespace DralaVio.Access
{

    public partial class DralaVioDatabase_FillTablesSAP
    {

        /// <summary>
        /// The method opens no transaction itself, so each Insert commits on its own. Unless the
        /// caller wraps the call in a transaction, an exception from any row leaves the earlier
        /// rows written and skips the rest. The connection is passed by ref but is only used, never
        /// replaced, so the caller's variable is unchanged after the call.
        /// </summary>
        public static void FillPCDF_ECOMeasures(ref SQLiteConnection db)
        {
            // Every DateUpdated string is written day first as dd/MM/yyyy HH:mm:ss and read that
            // way whatever the device's current culture. New rows must keep the same layout.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 1, RecType = "A", LifeTime = 42, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.65, DateUpdated = ParseSeedDate("18/03/2013 09:29:00") });
            // Codes rise by one per row in call order with no gaps, from 1 here to 46 at the end,
            // so the next unused Code after this list is 47.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 2, RecType = "A1", LifeTime = 42, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.65, DateUpdated = ParseSeedDate("21/06/2013 16:29:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 3, RecType = "A2", LifeTime = 20, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.85, DateUpdated = ParseSeedDate("18/03/2013 09:29:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 4, RecType = "A3", LifeTime = 42, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.75, DateUpdated = ParseSeedDate("18/03/2013 09:29:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 5, RecType = "A4", LifeTime = 42, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.65, DateUpdated = ParseSeedDate("22/04/2013 10:02:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 6, RecType = "B", LifeTime = 42, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.65, DateUpdated = ParseSeedDate("18/03/2013 09:29:00") });
            // The eligibility columns are free text, not booleans. Across all rows CEROEligible
            // takes only "Yes", "No" or "Yes - Secondary Measure Only", and the other two take
            // only "Yes" or "No". A new row spelled or spaced differently would read back as a
            // distinct value to any code that compares these strings.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 7, RecType = "B1", LifeTime = 42, CEROEligible = "Yes", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.65, DateUpdated = ParseSeedDate("21/06/2013 15:48:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 8, RecType = "B2", LifeTime = 36, CEROEligible = "Yes", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.65, DateUpdated = ParseSeedDate("21/06/2013 15:48:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 9, RecType = "B3", LifeTime = 36, CEROEligible = "Yes", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.65, DateUpdated = ParseSeedDate("21/06/2013 15:48:00") });
            // Codes 10 (C) and 41 (X) are the only rows whose HHCROEligible is "No". Row C remains
            // CSCO-eligible, with an InUseFactor of 0.85.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 10, RecType = "C", LifeTime = 10, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "No", InUseFactor = 0.85, DateUpdated = ParseSeedDate("18/03/2013 09:19:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 11, RecType = "D", LifeTime = 10, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.85, DateUpdated = ParseSeedDate("18/03/2013 09:21:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 12, RecType = "D2", LifeTime = 15, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.9, DateUpdated = ParseSeedDate("22/04/2013 10:02:00") });
            // From here through Code 22, CERO and CSCO are both "No" and InUseFactor is 0. Checked
            // across the whole table, InUseFactor is 0 on exactly the rows whose CEROEligible is
            // "No", and each of those rows also has CSCOEligible "No". Rows with any CERO
            // eligibility carry a factor between 0.65 and 0.9.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 13, RecType = "G", LifeTime = 12, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 14, RecType = "H", LifeTime = 12, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 15, RecType = "I", LifeTime = 12, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            // I1 and I2 hold the smallest lifetimes in the table, 1 and 2. At the other end, the
            // A, B and W rows reach 42. For example, A is 42, C is 10 and I3 is back to 12.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 16, RecType = "I1", LifeTime = 1, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("22/04/2013 10:02:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 17, RecType = "I2", LifeTime = 2, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("22/04/2013 10:02:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 18, RecType = "I3", LifeTime = 12, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("22/04/2013 10:02:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 19, RecType = "J", LifeTime = 20, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 20, RecType = "K", LifeTime = 20, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 21, RecType = "L", LifeTime = 20, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 22, RecType = "M", LifeTime = 20, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            // O, O2, O3 and P share LifeTime 20, InUseFactor 0.85 and CERO "Yes - Secondary
            // Measure Only". The distinct InUseFactor values in the table are 0, 0.65, 0.67, 0.75,
            // 0.85 and 0.9, with 0.9 appearing only on D2.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 23, RecType = "O", LifeTime = 20, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.85, DateUpdated = ParseSeedDate("18/03/2013 09:31:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 24, RecType = "O2", LifeTime = 20, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.85, DateUpdated = ParseSeedDate("18/07/2013 15:15:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 25, RecType = "O3", LifeTime = 20, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.85, DateUpdated = ParseSeedDate("08/05/2013 10:26:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 26, RecType = "P", LifeTime = 20, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.85, DateUpdated = ParseSeedDate("18/03/2013 09:31:00") });
            // The Q labels start at Q3, so a lookup by RecType "Q", "Q1" or "Q2" finds no row
            // here. Q3 through Q6 alternate InUseFactor 0.67 and 0.75, and the later Q rows stay
            // at 0.75.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 27, RecType = "Q3", LifeTime = 36, CEROEligible = "Yes", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.67, DateUpdated = ParseSeedDate("18/03/2013 09:29:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 28, RecType = "Q4", LifeTime = 36, CEROEligible = "Yes", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.75, DateUpdated = ParseSeedDate("18/03/2013 09:29:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 29, RecType = "Q5", LifeTime = 36, CEROEligible = "Yes", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.67, DateUpdated = ParseSeedDate("18/03/2013 09:29:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 30, RecType = "Q6", LifeTime = 36, CEROEligible = "Yes", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.75, DateUpdated = ParseSeedDate("18/03/2013 09:29:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 31, RecType = "Q7", LifeTime = 36, CEROEligible = "Yes", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.75, DateUpdated = ParseSeedDate("21/06/2013 16:29:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 32, RecType = "Q8", LifeTime = 36, CEROEligible = "Yes", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.75, DateUpdated = ParseSeedDate("21/06/2013 16:29:00") });
            // Q9 is the only Q row whose LifeTime is 30 rather than 36.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 33, RecType = "Q9", LifeTime = 30, CEROEligible = "Yes", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.75, DateUpdated = ParseSeedDate("22/07/2013 12:30:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 34, RecType = "R", LifeTime = 12, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:38:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 35, RecType = "S", LifeTime = 12, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:38:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 36, RecType = "T", LifeTime = 12, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:38:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 37, RecType = "T2", LifeTime = 12, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 38, RecType = "U", LifeTime = 25, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 39, RecType = "V", LifeTime = 10, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            // W is the last row with a non-zero InUseFactor. Every row after it has a factor of 0.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 40, RecType = "W", LifeTime = 42, CEROEligible = "Yes - Secondary Measure Only", CSCOEligible = "Yes", HHCROEligible = "Yes", InUseFactor = 0.85, DateUpdated = ParseSeedDate("18/03/2013 09:29:00") });
            // X is the only row that is "No" in all three eligibility columns. It keeps a LifeTime
            // of 30 even though its InUseFactor is 0.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 41, RecType = "X", LifeTime = 30, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "No", InUseFactor = 0, DateUpdated = ParseSeedDate("15/08/2013 10:42:00") });
            // The Z rows take Codes 42 to 46 in the order Z1, Z4, Z3, Z2, Z5, so Code order does
            // not follow RecType order. For example, Z2 is Code 45, not 43. Mapping between a
            // label and its Code has to read the row rather than count from Z1.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 42, RecType = "Z1", LifeTime = 20, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 43, RecType = "Z4", LifeTime = 20, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 44, RecType = "Z3", LifeTime = 15, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 45, RecType = "Z2", LifeTime = 20, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
            // Z5 at Code 46 is the final row. Every RecType in the list is distinct, so each label
            // matches exactly one Code in this data.
            db.Insert(new EntityPCDF_ECOMeasures() { Code = 46, RecType = "Z5", LifeTime = 20, CEROEligible = "No", CSCOEligible = "No", HHCROEligible = "Yes", InUseFactor = 0, DateUpdated = ParseSeedDate("18/03/2013 09:51:00") });
        }

    }

}
