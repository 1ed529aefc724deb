/*
 * Seeds two SQLite tables with fixed reference rows through static methods of a partial class.
 * FillPCDF_Version writes one version row, and FillPCDF_Amendments writes forty-one amendment rows
 * with Code values 1 to 41 in order. Each row is built as an entity object and passed to the
 * connection's Insert, with every date given as a day-first text string that ParseSeedDate turns
 * into a date. The connection is taken by ref, but neither method reassigns it, so the caller's
 * connection stays the one in use. The two methods share no state and neither reads the other's
 * table, so they can run in either order.
 */
using System;
using System.Linq;
using DralaVio.Access;
using SQLite;
using DralaVio.Access.Entities;

namespace DralaVio.Access
{
    /// <summary>
    /// DralaVioDatabase_FillTablesSAP
    /// </summary>
    public partial class DralaVioDatabase_FillTablesSAP
    {
        /// <summary>
        /// Fills the PCDF_Version.
        /// </summary>
        public static void FillPCDF_Version(ref SQLiteConnection db)
        {
            // This day-first string reads as 16 September 2017 whatever the device's current
            // culture.
            db.Insert(new EntityPCDF_Version { Code = 1, PCDFVersion = "402", PCDFDate = ParseSeedDate("16/09/2017 00:00:00") });
        }

        /// <summary>
        /// Fills the PCDF_Amendments.
        /// </summary>
        public static void FillPCDF_Amendments(ref SQLiteConnection db)
        {
            // The rows are written one Insert at a time, with no transaction in this method. If a
            // later row fails, the rows before it stay
            // in the table and the rest are missing.
            db.Insert(new EntityPCDF_Amendments { Code = 1, ProductCode = 100011, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("24/07/2012 00:00:00"), DateUpdated = ParseSeedDate("12/04/2013 08:50:00"), AmendmentDescription = "Hot water provision changed from 1 (integrated tank) to 2 (separate controlled immersion tank)", Internet = "" });
            // Codes 1 to 6 share one amendment, with the same dates and description and only
            // ProductCode changing. Read day first, AmendmentDate is 24 July 2012 and DateUpdated
            // is 12 April 2013 at 08:50, so the update comes more than eight months after the
            // amendment.
            db.Insert(new EntityPCDF_Amendments { Code = 2, ProductCode = 100012, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("24/07/2012 00:00:00"), DateUpdated = ParseSeedDate("12/04/2013 08:50:00"), AmendmentDescription = "Hot water provision changed from 1 (integrated tank) to 2 (separate controlled immersion tank)", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 3, ProductCode = 100013, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("24/07/2012 00:00:00"), DateUpdated = ParseSeedDate("12/04/2013 08:50:00"), AmendmentDescription = "Hot water provision changed from 1 (integrated tank) to 2 (separate controlled immersion tank)", Internet = "" });
            // ProductCode moves from the 10001x run to the 10002x run here. Within each run the
            // last digit goes 1, 2, 3, which gives the six rows of this group.
            db.Insert(new EntityPCDF_Amendments { Code = 4, ProductCode = 100021, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("24/07/2012 00:00:00"), DateUpdated = ParseSeedDate("12/04/2013 08:50:00"), AmendmentDescription = "Hot water provision changed from 1 (integrated tank) to 2 (separate controlled immersion tank)", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 5, ProductCode = 100022, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("24/07/2012 00:00:00"), DateUpdated = ParseSeedDate("12/04/2013 08:50:00"), AmendmentDescription = "Hot water provision changed from 1 (integrated tank) to 2 (separate controlled immersion tank)", Internet = "" });
            // This is the last row dated 24 July 2012. The next group's DateUpdated, 12 December
            // 2012, is earlier than this group's, so reading rows in Code order does not give them
            // in DateUpdated order.
            db.Insert(new EntityPCDF_Amendments { Code = 6, ProductCode = 100023, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("24/07/2012 00:00:00"), DateUpdated = ParseSeedDate("12/04/2013 08:50:00"), AmendmentDescription = "Hot water provision changed from 1 (integrated tank) to 2 (separate controlled immersion tank)", Internet = "" });
            // Read day first, "02/12/2012" is 2 December 2012, ten days before this group's
            // DateUpdated.
            db.Insert(new EntityPCDF_Amendments { Code = 7, ProductCode = 100611, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            // Codes 7 to 21 cover ProductCode 100611 to 100653. The tens digit runs 1 to 5 and the
            // units digit 1 to 3, giving five runs of three, which is why this group holds fifteen
            // rows.
            db.Insert(new EntityPCDF_Amendments { Code = 8, ProductCode = 100612, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 9, ProductCode = 100613, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 10, ProductCode = 100621, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            // This row starts the 10062x run. Only ProductCode changes between rows in this group,
            // so any edit to the shared dates or description has to be made on all fifteen lines.
            db.Insert(new EntityPCDF_Amendments { Code = 11, ProductCode = 100622, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 12, ProductCode = 100623, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 13, ProductCode = 100631, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            // This is the 10063x run. No ProductCode appears twice in this method, and every row
            // has AmendmentNumber 1.
            db.Insert(new EntityPCDF_Amendments { Code = 14, ProductCode = 100632, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 15, ProductCode = 100633, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 16, ProductCode = 100641, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            // The 10064x run covers Codes 16 to 18.
            db.Insert(new EntityPCDF_Amendments { Code = 17, ProductCode = 100642, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 18, ProductCode = 100643, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 19, ProductCode = 100651, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            // Codes 19 to 21 finish the 10065x run and this group. DateUpdated, 12 December 2012
            // at 08:41, is the same on all fifteen rows.
            db.Insert(new EntityPCDF_Amendments { Code = 20, ProductCode = 100652, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 21, ProductCode = 100653, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("02/12/2012 00:00:00"), DateUpdated = ParseSeedDate("12/12/2012 08:41:00"), AmendmentDescription = "Correction to efficiency data", Internet = "" });
            // From here ProductCode has five digits instead of six. Both dates on this row are 7
            // August 2013 at midnight, so AmendmentDate equals DateUpdated, unlike the groups
            // above.
            db.Insert(new EntityPCDF_Amendments { Code = 22, ProductCode = 10244, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 00:00:00"), AmendmentDescription = "F3 DHW calculation updated", Internet = "" });
            // ProductCode 10243 follows 10244, so Code order is not ProductCode order. Code is the
            // only sequence the inserts keep.
            db.Insert(new EntityPCDF_Amendments { Code = 23, ProductCode = 10243, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 00:00:00"), AmendmentDescription = "F3 DHW data changed to match new calculation", Internet = "" });
            // Codes 24 to 38 share AmendmentDate 7 August 2013 at midnight, while DateUpdated
            // steps through that afternoon by the minute and never goes back, from 16:49 here to
            // 16:55 at Code 38. On this row the gap between the two dates is 16 hours 49 minutes.
            db.Insert(new EntityPCDF_Amendments { Code = 24, ProductCode = 16952, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:49:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 25, ProductCode = 16955, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:50:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 26, ProductCode = 16957, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:51:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 27, ProductCode = 16982, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:51:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            // This description ends in "Changed" with a capital C, while its neighbours say
            // "changed". C# string equality and SQLite's default text comparison are both
            // case-sensitive, so a match on the exact text treats the two as different.
            db.Insert(new EntityPCDF_Amendments { Code = 28, ProductCode = 16984, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:52:00"), AmendmentDescription = "F3 DHW calculation Changed", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 29, ProductCode = 16985, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:52:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 30, ProductCode = 16986, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:53:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 31, ProductCode = 16987, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:53:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            // From 16:53 on, three rows share each minute of DateUpdated: Codes 30 to 32 at 16:53,
            // Codes 33 to 35 at 16:54 and Codes 36 to 38 at 16:55.
            db.Insert(new EntityPCDF_Amendments { Code = 32, ProductCode = 17001, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:53:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 33, ProductCode = 17005, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:54:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 34, ProductCode = 17013, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:54:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            // ProductCode rises through Codes 24 to 38, from 16952 to 17118, and jumps here from
            // 17013 to 17115.
            db.Insert(new EntityPCDF_Amendments { Code = 35, ProductCode = 17115, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:54:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 36, ProductCode = 17116, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:55:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            db.Insert(new EntityPCDF_Amendments { Code = 37, ProductCode = 17117, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:55:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            // This is the last row of 7 August 2013. The next three rows move both dates to 8
            // August 2013.
            db.Insert(new EntityPCDF_Amendments { Code = 38, ProductCode = 17118, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("07/08/2013 00:00:00"), DateUpdated = ParseSeedDate("07/08/2013 16:55:00"), AmendmentDescription = "F3 DHW calculation changed", Internet = "" });
            // 16983 lies between 16982 and 16984 from the 7 August run, but it is inserted later
            // with Code 39. A sort by ProductCode therefore places it between the rows written
            // with Codes 27 and 28.
            db.Insert(new EntityPCDF_Amendments { Code = 39, ProductCode = 16983, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("08/08/2013 00:00:00"), DateUpdated = ParseSeedDate("08/08/2013 08:27:00"), AmendmentDescription = "F3 DHW calculation Changed", Internet = "" });
            // Codes 39 to 41 share AmendmentDate 8 August 2013 at midnight and DateUpdated 08:27
            // that day. That time is later than every earlier DateUpdated, so DateUpdated never
            // decreases across Codes 22 to 41.
            db.Insert(new EntityPCDF_Amendments { Code = 40, ProductCode = 10239, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("08/08/2013 00:00:00"), DateUpdated = ParseSeedDate("08/08/2013 08:27:00"), AmendmentDescription = "F3 DHW calculation Changed", Internet = "" });
            // This is the final insert. When it returns, this method has written Codes 1 to 41
            // with none skipped or repeated.
            db.Insert(new EntityPCDF_Amendments { Code = 41, ProductCode = 10240, AmendmentNumber = 1, AmendmentDate = ParseSeedDate("08/08/2013 00:00:00"), DateUpdated = ParseSeedDate("08/08/2013 08:27:00"), AmendmentDescription = "F3 DHW calculation Changed", Internet = "" });
        }
    }
}
