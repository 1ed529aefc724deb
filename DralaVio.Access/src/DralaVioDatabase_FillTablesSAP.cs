/*
 * Seeds the secondary-heating lookup table. One static method writes a fixed set of rows, with one
 * SQLite-net Insert per row, through the connection the caller passes in. Each row pairs a fuel
 * (HeatingType1) with an appliance description (HeatingType2) under a shared HeatingCode, and adds
 * an Efficiency, a separate HetasEfficiency, a flue description and two flags. Rows go in by
 * ascending HeatingCode, starting with the "None" row. The table has to exist on the connection
 * first, because Insert writes into it but does not create it.
 */
using System;
using System.Globalization;
using SQLite;
using DralaVio.Access.Entities;

namespace DralaVio.Access
{
    public partial class DralaVioDatabase_FillTablesSAP
    {
        /// <summary>
        /// SAP secondary heating
        /// </summary>
        public static void FillSAP_SecondaryHeating(ref SQLiteConnection db)
        {
            // This row is the "no secondary heating" choice. It is the only row with HeatingCode
            // 0, so a lookup by HeatingCode 0 finds just this row, with every number zeroed, both
            // flags false and FlueType "Not Applicable". Each Insert runs on its own unless the
            // caller has begun a transaction on db, so a failure part way through keeps the rows
            // already written. The method never reassigns db, so the caller's reference is left as
            // it was.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 483, Order1 = 0, Order2 = 0, HeatingCode = 0, HeatingType1 = "None", HeatingType2 = "N/A", Efficiency = 0, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Not Applicable" });
            // Gas-fire rows come in groups of up to three that share one HeatingCode, one row each
            // for "Gas", "LPG" and "Bottled LPG". HeatingType2 repeats word for word within a
            // group, while Code differs on every row. For example, HeatingCode 601 is written as
            // Codes 490, 27 and 60, all at Efficiency 50.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 490, Order1 = 3, Order2 = 1, HeatingCode = 601, HeatingType1 = "Bottled LPG", HeatingType2 = "Gas fire, open flue, pre-1980 (open fronted)", Efficiency = 50, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 27, Order1 = 1, Order2 = 1, HeatingCode = 601, HeatingType1 = "Gas", HeatingType2 = "Gas fire, open flue, pre-1980 (open fronted)", Efficiency = 50, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 60, Order1 = 2, Order2 = 1, HeatingCode = 601, HeatingType1 = "LPG", HeatingType2 = "Gas fire, open flue, pre-1980 (open fronted)", Efficiency = 50, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            // HeatingCode 602 is the 601 appliance with a back boiler added. Its Efficiency stays
            // at 50 for all three fuels, so here the boiler does not change the figure.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 505, Order1 = 1, Order2 = 4, HeatingCode = 602, HeatingType1 = "Gas", HeatingType2 = "Gas fire, open flue, pre-1980, (open fronted), with back boiler", Efficiency = 50, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 506, Order1 = 2, Order2 = 4, HeatingCode = 602, HeatingType1 = "LPG", HeatingType2 = "Gas fire, open flue, pre-1980, (open fronted), with back boiler", Efficiency = 50, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 507, Order1 = 3, Order2 = 4, HeatingCode = 602, HeatingType1 = "Bottled LPG", HeatingType2 = "Gas fire, open flue, pre-1980, (open fronted), with back boiler", Efficiency = 50, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            // Efficiency can differ by fuel within one HeatingCode. For 603, Bottled LPG and LPG
            // carry 64 while Gas two rows down carries 63, so a lookup has to match on fuel as
            // well as HeatingCode to get the right number.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 489, Order1 = 3, Order2 = 2, HeatingCode = 603, HeatingType1 = "Bottled LPG", HeatingType2 = "Gas fire, open flue, post-1980 (open fronted)", Efficiency = 64, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 61, Order1 = 2, Order2 = 2, HeatingCode = 603, HeatingType1 = "LPG", HeatingType2 = "Gas fire, open flue, post-1980 (open fronted)", Efficiency = 64, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 28, Order1 = 1, Order2 = 2, HeatingCode = 603, HeatingType1 = "Gas", HeatingType2 = "Gas fire, open flue, post-1980 (open fronted)", Efficiency = 63, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 30, Order1 = 1, Order2 = 4, HeatingCode = 604, HeatingType1 = "Gas", HeatingType2 = "Gas fire, open flue, post-1980, (open fronted), sealed to chimney, with back boiler", Efficiency = 63, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 63, Order1 = 2, Order2 = 4, HeatingCode = 604, HeatingType1 = "LPG", HeatingType2 = "Gas fire, open flue, post-1980, (open fronted), sealed to chimney, with back boiler", Efficiency = 64, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 488, Order1 = 3, Order2 = 4, HeatingCode = 604, HeatingType1 = "Bottled LPG", HeatingType2 = "Gas fire, open flue, post-1980, (open fronted), sealed to chimney, with back boiler", Efficiency = 64, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            // HeatingCodes 605 to 607 are seeded for Bottled LPG and Gas only, two rows each.
            // Bottled LPG always sits one point above Gas: 41 against 40 for 605 and 606, and 46
            // against 45 for the fan-assisted 607.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 492, Order1 = 3, Order2 = 8, HeatingCode = 605, HeatingType1 = "Bottled LPG", HeatingType2 = "Flush fitting live fuel effect gas fire, (open fronted), sealed to chimney", Efficiency = 41, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 344, Order1 = 1, Order2 = 8, HeatingCode = 605, HeatingType1 = "Gas", HeatingType2 = "Flush fitting live fuel effect gas fire, (open fronted), sealed to chimney", Efficiency = 40, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 493, Order1 = 3, Order2 = 5, HeatingCode = 606, HeatingType1 = "Bottled LPG", HeatingType2 = "Flush fitting live fuel effect gas fire, (open fronted), sealed to chimney, with back boiler", Efficiency = 41, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 482, Order1 = 1, Order2 = 5, HeatingCode = 606, HeatingType1 = "Gas", HeatingType2 = "Flush fitting live fuel effect gas fire, (open fronted), sealed to chimney, with back boiler", Efficiency = 40, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 494, Order1 = 3, Order2 = 9, HeatingCode = 607, HeatingType1 = "Bottled LPG", HeatingType2 = "Flush fitting live fuel effect gas fire, (open fronted), fan assisted, sealed to chimney", Efficiency = 46, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 345, Order1 = 1, Order2 = 9, HeatingCode = 607, HeatingType1 = "Gas", HeatingType2 = "Flush fitting live fuel effect gas fire, (open fronted), fan assisted, sealed to chimney", Efficiency = 45, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            // HeatingCodes 609 and 610 are the first rows with FlueType "Balanced". The LPG rows
            // again sit above Gas: 60 against 58 for 609, and 73 against 72 for 610.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 62, Order1 = 2, Order2 = 3, HeatingCode = 609, HeatingType1 = "LPG", HeatingType2 = "Gas fire/wall heater, balanced flue", Efficiency = 60, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Balanced" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 29, Order1 = 1, Order2 = 3, HeatingCode = 609, HeatingType1 = "Gas", HeatingType2 = "Gas fire/wall heater, balanced flue", Efficiency = 58, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Balanced" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 491, Order1 = 3, Order2 = 3, HeatingCode = 609, HeatingType1 = "Bottled LPG", HeatingType2 = "Gas fire/wall heater, balanced flue", Efficiency = 60, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Balanced" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 487, Order1 = 3, Order2 = 6, HeatingCode = 610, HeatingType1 = "Bottled LPG", HeatingType2 = "Gas fire, closed fronted, fan-assisted", Efficiency = 73, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Balanced" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 350, Order1 = 1, Order2 = 6, HeatingCode = 610, HeatingType1 = "Gas", HeatingType2 = "Gas fire, closed fronted, fan-assisted", Efficiency = 72, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Balanced" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 351, Order1 = 2, Order2 = 5, HeatingCode = 610, HeatingType1 = "LPG", HeatingType2 = "Gas fire, closed fronted, fan-assisted", Efficiency = 73, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Balanced" });
            // The condensing gas fire, 611, is a case where the fuel makes no difference: all
            // three of its rows carry Efficiency 85.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 31, Order1 = 1, Order2 = 7, HeatingCode = 611, HeatingType1 = "Gas", HeatingType2 = "Condensing gas fire", Efficiency = 85, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Balanced" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 64, Order1 = 2, Order2 = 6, HeatingCode = 611, HeatingType1 = "LPG", HeatingType2 = "Condensing gas fire", Efficiency = 85, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Balanced" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 484, Order1 = 3, Order2 = 7, HeatingCode = 611, HeatingType1 = "Bottled LPG", HeatingType2 = "Condensing gas fire", Efficiency = 85, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Balanced" });
            // HeatingCode 612 is the first with FlueType "Chimney". It also has the lowest gas
            // Efficiency in the table, 20, on each of its three rows.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 485, Order1 = 3, Order2 = 10, HeatingCode = 612, HeatingType1 = "Bottled LPG", HeatingType2 = "Decorative fuel effect gas fire, open to chimney", Efficiency = 20, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 503, Order1 = 3, Order2 = 10, HeatingCode = 612, HeatingType1 = "LPG", HeatingType2 = "Decorative fuel effect gas fire, open to chimney", Efficiency = 20, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 346, Order1 = 1, Order2 = 10, HeatingCode = 612, HeatingType1 = "Gas", HeatingType2 = "Decorative fuel effect gas fire, open to chimney", Efficiency = 20, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            // The three 613 rows are the only ones with FluelessGasFire true, and they pair it
            // with FlueType "None". Efficiency is 90 for Gas and 92 for both LPG rows.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 347, Order1 = 1, Order2 = 11, HeatingCode = 613, HeatingType1 = "Gas", HeatingType2 = "Flueless gas fire, secondary heating only", Efficiency = 90, HetasEfficiency = 0, FluelessGasFire = true, ExcludeRDSAP = false, FlueType = "None" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 501, Order1 = 3, Order2 = 11, HeatingCode = 613, HeatingType1 = "LPG", HeatingType2 = "Flueless gas fire, secondary heating only", Efficiency = 92, HetasEfficiency = 0, FluelessGasFire = true, ExcludeRDSAP = false, FlueType = "None" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 486, Order1 = 3, Order2 = 11, HeatingCode = 613, HeatingType1 = "Bottled LPG", HeatingType2 = "Flueless gas fire, secondary heating only", Efficiency = 92, HetasEfficiency = 0, FluelessGasFire = true, ExcludeRDSAP = false, FlueType = "None" });
            // Oil rows 621 to 625 have one row per HeatingCode, all with HeatingType1 "Oil" and
            // Order1 11, and Order2 counts 1 to 5 in insertion order. Moving from pre-2000 to
            // post-2000 adds 5 points: 55 becomes 60, and 65 becomes 70 with a boiler.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 496, Order1 = 11, Order2 = 1, HeatingCode = 621, HeatingType1 = "Oil", HeatingType2 = "Room heater, pre-2000", Efficiency = 55, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 497, Order1 = 11, Order2 = 2, HeatingCode = 622, HeatingType1 = "Oil", HeatingType2 = "Room heater, pre-2000, with boiler, (no radiators)", Efficiency = 65, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 498, Order1 = 11, Order2 = 3, HeatingCode = 623, HeatingType1 = "Oil", HeatingType2 = "Room heater, post-2000", Efficiency = 60, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 499, Order1 = 11, Order2 = 4, HeatingCode = 624, HeatingType1 = "Oil", HeatingType2 = "Room heater, post-2000, with boiler, (no radiators)", Efficiency = 70, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            // This row has FlueType "None" but FluelessGasFire false. The flag and the flue text
            // are seeded separately, so a row can have no flue without counting as a flueless gas
            // fire.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 500, Order1 = 11, Order2 = 5, HeatingCode = 625, HeatingType1 = "Oil", HeatingType2 = "Bioethanol heater, secondary heating only", Efficiency = 94, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "None" });
            // From HeatingCode 631 on, the solid-fuel rows carry a nonzero HetasEfficiency next to
            // Efficiency. Every gas, oil and electric row stores 0 there. For the 631 open fire,
            // the pair is 32 and 37 on each of its five fuel rows.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 495, Order1 = 6, Order2 = 3, HeatingCode = 631, HeatingType1 = "Anthracite nuts", HeatingType2 = "Open fire in grate", Efficiency = 32, HetasEfficiency = 37, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 422, Order1 = 9, Order2 = 1, HeatingCode = 631, HeatingType1 = "Dual fuel (mineral and wood)", HeatingType2 = "Open fire in grate", Efficiency = 32, HetasEfficiency = 37, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 84, Order1 = 4, Order2 = 1, HeatingCode = 631, HeatingType1 = "House coal", HeatingType2 = "Open fire in grate", Efficiency = 32, HetasEfficiency = 37, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 142, Order1 = 5, Order2 = 1, HeatingCode = 631, HeatingType1 = "Smokeless fuel", HeatingType2 = "Open fire in grate", Efficiency = 32, HetasEfficiency = 37, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 175, Order1 = 7, Order2 = 1, HeatingCode = 631, HeatingType1 = "Wood logs", HeatingType2 = "Open fire in grate", Efficiency = 32, HetasEfficiency = 37, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            // HeatingCode 632 is the only solid-fuel code where Efficiency and HetasEfficiency are
            // equal, both 50. Adding the back boiler lifts Efficiency from 32 to 50 over 631.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 177, Order1 = 7, Order2 = 2, HeatingCode = 632, HeatingType1 = "Wood logs", HeatingType2 = "Open fire with back boiler, (no radiators)", Efficiency = 50, HetasEfficiency = 50, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 144, Order1 = 5, Order2 = 3, HeatingCode = 632, HeatingType1 = "Smokeless fuel", HeatingType2 = "Open fire with back boiler, (no radiators)", Efficiency = 50, HetasEfficiency = 50, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 86, Order1 = 4, Order2 = 2, HeatingCode = 632, HeatingType1 = "House coal", HeatingType2 = "Open fire with back boiler, (no radiators)", Efficiency = 50, HetasEfficiency = 50, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 421, Order1 = 9, Order2 = 2, HeatingCode = 632, HeatingType1 = "Dual fuel (mineral and wood)", HeatingType2 = "Open fire with back boiler, (no radiators)", Efficiency = 50, HetasEfficiency = 50, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Chimney" });
            // HeatingCode 633 carries 60 and 65 on all five fuels. The flue text changes from
            // "Chimney" for the open fires to "Open" for the closed room heaters.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 477, Order1 = 6, Order2 = 1, HeatingCode = 633, HeatingType1 = "Anthracite nuts", HeatingType2 = "Closed room heater", Efficiency = 60, HetasEfficiency = 65, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 478, Order1 = 9, Order2 = 3, HeatingCode = 633, HeatingType1 = "Dual fuel (mineral and wood)", HeatingType2 = "Closed room heater", Efficiency = 60, HetasEfficiency = 65, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 479, Order1 = 4, Order2 = 3, HeatingCode = 633, HeatingType1 = "House coal", HeatingType2 = "Closed room heater", Efficiency = 60, HetasEfficiency = 65, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 480, Order1 = 7, Order2 = 3, HeatingCode = 633, HeatingType1 = "Wood logs", HeatingType2 = "Closed room heater", Efficiency = 60, HetasEfficiency = 65, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 145, Order1 = 5, Order2 = 3, HeatingCode = 633, HeatingType1 = "Smokeless fuel", HeatingType2 = "Closed room heater", Efficiency = 60, HetasEfficiency = 65, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            // HeatingCode 634 adds a boiler to 633, raising the pair from 60 and 65 to 65 and 67
            // on each of its five fuel rows.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 146, Order1 = 5, Order2 = 4, HeatingCode = 634, HeatingType1 = "Smokeless fuel", HeatingType2 = "Closed room heater with boiler, (no radiators)", Efficiency = 65, HetasEfficiency = 67, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 157, Order1 = 6, Order2 = 2, HeatingCode = 634, HeatingType1 = "Anthracite nuts", HeatingType2 = "Closed room heater with boiler, (no radiators)", Efficiency = 65, HetasEfficiency = 67, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 179, Order1 = 7, Order2 = 4, HeatingCode = 634, HeatingType1 = "Wood logs", HeatingType2 = "Closed room heater with boiler, (no radiators)", Efficiency = 65, HetasEfficiency = 67, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 88, Order1 = 4, Order2 = 4, HeatingCode = 634, HeatingType1 = "House coal", HeatingType2 = "Closed room heater with boiler, (no radiators)", Efficiency = 65, HetasEfficiency = 67, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 420, Order1 = 9, Order2 = 4, HeatingCode = 634, HeatingType1 = "Dual fuel (mineral and wood)", HeatingType2 = "Closed room heater with boiler, (no radiators)", Efficiency = 65, HetasEfficiency = 67, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            // Pellet stoves 635 and 636 carry the same 63 and 65 pair. Unlike 633 and 634, the
            // boiler version keeps the same figures.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 373, Order1 = 8, Order2 = 1, HeatingCode = 635, HeatingType1 = "Wood pellets", HeatingType2 = "Stove (pellet fired)", Efficiency = 63, HetasEfficiency = 65, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 504, Order1 = 8, Order2 = 1, HeatingCode = 636, HeatingType1 = "Wood pellets", HeatingType2 = "Stove (pellet fired), with boiler, (no radiators)", Efficiency = 63, HetasEfficiency = 65, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Open" });
            // Electric rows 691 to 694 all use Efficiency 100, HetasEfficiency 0 and FlueType "Not
            // Applicable", with Order1 10 and Order2 counting 1 to 4.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 255, Order1 = 10, Order2 = 1, HeatingCode = 691, HeatingType1 = "Electricity", HeatingType2 = "Panel, convector or radiant heaters", Efficiency = 100, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Not Applicable" });
            // ExcludeRDSAP is true only on this row and the next (Codes 374 and 256). Every other
            // row stores false, so a query that filters on the flag drops just these two.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 374, Order1 = 10, Order2 = 2, HeatingCode = 692, HeatingType1 = "Electricity", HeatingType2 = "Fan heaters", Efficiency = 100, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = true, FlueType = "Not Applicable" });
            db.Insert(new EntitySAP_SecondaryHeating { Code = 256, Order1 = 10, Order2 = 3, HeatingCode = 693, HeatingType1 = "Electricity", HeatingType2 = "Portable electric heaters", Efficiency = 100, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = true, FlueType = "Not Applicable" });
            // This is the last row. The method reads nothing back and ignores the row counts that
            // Insert returns.
            db.Insert(new EntitySAP_SecondaryHeating { Code = 502, Order1 = 10, Order2 = 4, HeatingCode = 694, HeatingType1 = "Electricity", HeatingType2 = "Water or oil filled radiators", Efficiency = 100, HetasEfficiency = 0, FluelessGasFire = false, ExcludeRDSAP = false, FlueType = "Not Applicable" });
        }

        /// <summary>
        /// A seed date written day first ("21/05/2014 00:00:00"), read the same whatever the
        /// device's culture.
        /// </summary>
        private static DateTime ParseSeedDate(string value)
        {
            // ParseExact accepts only this exact pattern: a two-digit day, a two-digit month, a
            // four-digit year and a 24-hour time with seconds. InvariantCulture makes '/' and ':'
            // literal, so a device set to a month-first or dot-separated culture reads the same
            // value. A string off the pattern, such as a one-digit day or no time part, throws
            // FormatException, and null throws ArgumentNullException. The result has
            // DateTimeKind.Unspecified.
            return DateTime.ParseExact(value, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
